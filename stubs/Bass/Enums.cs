// Stand-in for Bass.Net (Un4seen.Bass), which no registry serves: the enums and small types with the
// values that BASSHelper names (the numbers are those of the BASS C API's documented constants).
using System;

namespace Un4seen.Bass
{
    public enum BASSError
    {
        BASS_ERROR_UNKNOWN = -1, BASS_OK = 0, BASS_ERROR_MEM = 1, BASS_ERROR_FILEOPEN = 2, BASS_ERROR_DRIVER = 3,
        BASS_ERROR_BUFLOST = 4, BASS_ERROR_HANDLE = 5, BASS_ERROR_FORMAT = 6, BASS_ERROR_POSITION = 7,
        BASS_ERROR_INIT = 8, BASS_ERROR_START = 9, BASS_ERROR_NOCD = 12, BASS_ERROR_CDTRACK = 13,
        BASS_ERROR_ALREADY = 14, BASS_ERROR_NOPAUSE = 16, BASS_ERROR_NOTAUDIO = 17, BASS_ERROR_NOCHAN = 18,
        BASS_ERROR_ILLTYPE = 19, BASS_ERROR_ILLPARAM = 20, BASS_ERROR_NO3D = 21, BASS_ERROR_NOEAX = 22,
        BASS_ERROR_DEVICE = 23, BASS_ERROR_NOPLAY = 24, BASS_ERROR_FREQ = 25, BASS_ERROR_NOTFILE = 27,
        BASS_ERROR_NOHW = 29, BASS_ERROR_EMPTY = 31, BASS_ERROR_NONET = 32, BASS_ERROR_CREATE = 33,
        BASS_ERROR_NOFX = 34, BASS_ERROR_PLAYING = 35, BASS_ERROR_NOTAVAIL = 37, BASS_ERROR_DECODE = 38,
        BASS_ERROR_DX = 39, BASS_ERROR_TIMEOUT = 40, BASS_ERROR_FILEFORM = 41, BASS_ERROR_SPEAKER = 42,
        BASS_ERROR_VERSION = 43, BASS_ERROR_CODEC = 44, BASS_ERROR_ENDED = 45, BASS_ERROR_BUSY = 46,
        BASS_ERROR_WMA_LICENSE = 1000, BASS_ERROR_WMA_WM9 = 1001, BASS_ERROR_WMA_DENIED = 1002,
        BASS_ERROR_WMA_CODEC = 1003, BASS_ERROR_WMA_INDIVIDUAL = 1004, BASS_ERROR_ACM_CANCEL = 2000,
        BASS_ERROR_CAST_DENIED = 2100, BASS_VST_ERROR_NOINPUTS = 3000, BASS_VST_ERROR_NOOUTPUTS = 3001,
        BASS_VST_ERROR_NOREALTIME = 3002, BASS_ERROR_WASAPI = 5000, BASS_ERROR_WASAPI_BUFFER = 5001,
        BASS_ERROR_WASAPI_CATEGORY = 5002, BASS_ERROR_MP4_NOSTREAM = 6000, BASS_ERROR_WEBM_NOTAUDIO = 8000,
        BASS_ERROR_WEBM_TRACK = 8001
    }

    public enum BASSActive { BASS_ACTIVE_STOPPED = 0, BASS_ACTIVE_PLAYING = 1, BASS_ACTIVE_STALLED = 2, BASS_ACTIVE_PAUSED = 3 }

    [Flags]
    public enum BASSFlag
    {
        BASS_DEFAULT = 0, BASS_SAMPLE_FLOAT = 0x100, BASS_FX_FREESOURCE = 0x10000, BASS_STREAM_DECODE = 0x200000
    }

    [Flags]
    public enum BASSInit { BASS_DEVICE_DEFAULT = 0 }

    public enum BASSAttribute { BASS_ATTRIB_VOL = 2, BASS_ATTRIB_TEMPO = 0x10000, BASS_ATTRIB_TEMPO_FREQ = 0x10002 }

    public enum BASSFXType { BASS_FX_DX8_PARAMEQ = 7, BASS_FX_DX8_REVERB = 8 }

    public enum BASSConfig { BASS_CONFIG_GVOL_STREAM = 5 }

    public delegate void DOWNLOADPROC(IntPtr buffer, int length, IntPtr user);

    public class BASS_DEVICEINFO
    {
        public string name;
    }

    public class BASS_DX8_REVERB
    {
        public float fReverbMix;
    }

    public class BASS_DX8_PARAMEQ
    {
        public float fCenter;
        public float fBandwidth;
        public float fGain;
    }

    /// <summary>A timer that ticks on the UI thread.</summary>
    public class BASSTimer : System.Windows.Forms.Timer
    {
        public BASSTimer()
        {
        }

        public BASSTimer(int interval)
        {
            Interval = interval;
        }
    }

    public static class Utils
    {
        /// <summary>Seconds as HH:MM:SS (the only format BASSHelper asks for); below 0 counts as 0.</summary>
        public static string FixTimespan(double seconds, string format)
        {
            TimeSpan span = TimeSpan.FromSeconds(Math.Max(0, seconds));
            // The format argument is ignored and the text is always hours, minutes and seconds,
            // with hours not wrapping at 24: 3725 seconds gives 01:02:05 and 90000 gives 25:00:00.
            // Bass.Net lays the text out as format asks.
            return string.Format("{0:00}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
        }
    }
}
