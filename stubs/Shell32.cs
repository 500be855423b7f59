// Stand-in for the Shell32 COM interop (Windows shell), which neither a registry nor this machine
// has: folders and their items by path; an item's details text names its size and, for a WAV file
// that the audio stand-in can read, its length as h:mm:ss.
using System.IO;
using Un4seen.Bass;

namespace Shell32
{
    public interface Shell
    {
        Folder NameSpace(object vDir);
    }

    public class ShellClass : Shell
    {
        /// <summary>The folder at that path, or null when there is none.</summary>
        public Folder NameSpace(object vDir)
        {
            string path = vDir as string;
            return path != null && Directory.Exists(path) ? new Folder(path) : null;
        }
    }

    public class Folder
    {
        private readonly string path;

        public Folder(string path)
        {
            this.path = path;
        }

        public FolderItem ParseName(string bName)
        {
            string file = Path.Combine(path, bName);
            return File.Exists(file) ? new FolderItem(file) : null;
        }

        public string GetDetailsOf(object vItem, int iColumn)
        {
            FolderItem item = vItem as FolderItem;
            if (item == null)
                return "";
            byte[] data = File.ReadAllBytes(item.Path);
            string details = "Size: " + data.Length + " bytes";
            Wav sound = Wav.Read(data);
            if (sound != null)
            {
                int seconds = (int)sound.Seconds;
                details += "\nLength: " + string.Format("{0}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
            }
            return details;
        }
    }

    public class FolderItem
    {
        public FolderItem(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }
}
