/*
 * Gives each test a temporary folder with its own database and ini file and points the static
 * DBHelper and IniHelper paths at it. It then runs the seed SQL and shows FrmMain. A 30 ms timer
 * closes and counts any open form whose namespace isn't exactly Avatar, so pop-ups don't wait for
 * a user. Because those paths are static, the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Avatar.Tests
{
    /// <summary>
    /// A fresh database and ini file in a folder of their own, the main window started on them, and
    /// every message box closed (and counted) as soon as it opens.
    /// </summary>
    public class Ui : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "avatar-tests-" + Guid.NewGuid().ToString("N"));
        public readonly FrmMain Main;
        public int MessageBoxes;
        private readonly Timer closer = new Timer { Interval = 30 };

        public Ui(params string[] seedSql)
        {
            Directory.CreateDirectory(Dir);
            // Set before the seed SQL runs and before FrmMain is constructed, so both use this
            // folder's files.
            DBHelper.DbPath = Path.Combine(Dir, "test.db");
            IniHelper.FilePath = Path.Combine(Dir, "test.ini");
            foreach (string sql in seedSql)
                Assert.True(DBHelper.Insert(new StringBuilder(sql)));
            closer.Tick += (s, e) =>
            {
                // ToList takes a copy first, because closing a form changes Application.OpenForms
                // during the loop; forms of Avatar.Tests are closed too.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace != "Avatar").ToList())
                {
                    form.Close();
                    MessageBoxes++;
                }
            };
            closer.Start();
            Main = new FrmMain();
            Main.Show();
            Application.DoEvents();
        }

        public static T Get<T>(object owner, string name)
        {
            // Looks up an instance field on the object's runtime type; an unknown name makes
            // GetField return null and GetValue then throws, and a wrong T fails the cast.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Searches all child controls and clicks the first match; if nothing matches, the index
        /// throws.
        /// </summary>
        public void Click(string button)
        {
            ((Button)Main.Controls.Find(button, true)[0]).PerformClick();
        }

        /// <summary>Clicks a button of the main window and works in the dialog that it opens.</summary>
        public void Dialog<T>(string button, Action<T> inside) where T : Form
        {
            Exception error = null;
            // Started before the click because, if the dialog is shown modally, Click only returns
            // once it closes, so the polling has to already be running inside that dialog's
            // message loop.
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                // The exception is kept and rethrown after Click returns, rather than escaping
                // from the timer handler.
                try { inside(dialog); }
                catch (Exception ex) { error = ex; }
                if (!dialog.IsDisposed) dialog.Close();
            };
            timer.Start();
            Click(button);
            timer.Dispose();
            if (error != null) throw error;
        }

        public static void Wait(int milliseconds)
        {
            // Calls DoEvents every 10 ms until the deadline, so UI timers keep firing while the
            // test waits.
            for (DateTime end = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        /// <summary>
        /// Writes a 16 bit PCM WAV file in Dir: left samples 16384 (0.5), right samples 8192 (0.25).
        /// </summary>
        public string Wav(string name, double seconds, int rate = 8000)
        {
            string path = Path.Combine(Dir, name);
            // Truncated toward zero: 0.1 s at 8000 Hz gives 800 frames of 4 bytes, so the data
            // chunk is 3200 bytes and the RIFF size is 3236.
            int frames = (int)(seconds * rate);
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + frames * 4);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                // The fmt chunk is 16 bytes: format 1 (PCM), two channels, the rate, a byte rate
                // of rate*4 and a block align of 4 for two 16-bit samples per frame.
                w.Write(16);
                w.Write((short)1);
                w.Write((short)2);
                w.Write(rate);
                w.Write(rate * 4);
                w.Write((short)4);
                w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(frames * 4);
                for (int i = 0; i < frames; i++)
                {
                    w.Write((short)16384);
                    w.Write((short)8192);
                }
            }
            return path;
        }

        /// <summary>
        /// Returns the first column of the first row as a string; an empty result throws.
        /// </summary>
        public static string Scalar(string sql)
        {
            return DBHelper.GetDataTable(new StringBuilder(sql)).Rows[0][0].ToString();
        }

        public void Dispose()
        {
            // The closer stops first, then the window is closed and disposed before its folder,
            // with the database and ini file, is deleted.
            closer.Stop();
            Main.Close();
            Main.Dispose();
            Directory.Delete(Dir, true);
        }
    }
}
