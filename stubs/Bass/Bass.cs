// Stand-in for Bass.Net (Un4seen.Bass and its Fx, Ape and Flac add-ons), which no registry serves.
// There is no sound device: it decodes RIFF WAV files with 8 or 16 bit PCM samples into float
// samples (no MP3, APE, FLAC or other codec) and keeps each channel's position, state, attributes
// and effects as the calls set them; a playing channel's position moves with the clock. No sound is
// made and effects change no samples.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;

namespace Un4seen.Bass
{
    public static class Bass
    {
        private class Attribute
        {
            public float From, To;
            public double Start;
            public int Milliseconds;

            /// <summary>Moves linearly from From to To over Milliseconds, reaching To exactly.</summary>
            public float Value
            {
                get
                {
                    double done = Milliseconds <= 0 ? 1 : (Clock - Start) * 1000 / Milliseconds;
                    return done >= 1 ? To : (float)(From + (To - From) * done);
                }
            }
        }

        private class Channel
        {
            public Wav Sound;
            public bool Decode;
            public int Source;
            public BASSActive State = BASSActive.BASS_ACTIVE_STOPPED;
            public long BasePosition;
            public double BaseTime;
            public readonly Dictionary<BASSAttribute, Attribute> Attributes = new Dictionary<BASSAttribute, Attribute>();

            /// <summary>
            /// Positions and lengths here count 4 bytes per float sample on every channel. BASS
            /// counts 2 bytes per 16-bit sample unless the stream is made with BASS_SAMPLE_FLOAT.
            /// </summary>
            public long Length { get { return Sound.Samples.LongLength * 4; } }
            public int FrameBytes { get { return Sound.Channels * 4; } }

            public float Get(BASSAttribute attribute)
            {
                Attribute value;
                if (Attributes.TryGetValue(attribute, out value)) return value.Value;
                return attribute == BASSAttribute.BASS_ATTRIB_VOL ? 1 : attribute == BASSAttribute.BASS_ATTRIB_TEMPO_FREQ ? Sound.Rate : 0;
            }

            /// <summary>The position now; a playing channel that reaches its end stops there.</summary>
            public long Position()
            {
                if (State != BASSActive.BASS_ACTIVE_PLAYING) return BasePosition;
                double speed = 1 + Get(BASSAttribute.BASS_ATTRIB_TEMPO) / 100;
                long position = BasePosition + (long)((Clock - BaseTime) * Sound.Rate * speed) * FrameBytes;
                if (position < Length) return position;
                State = BASSActive.BASS_ACTIVE_STOPPED;
                return BasePosition = Length;
            }

            public void Rebase()
            {
                BasePosition = Position();
                BaseTime = Clock;
            }
        }

        private class Effect
        {
            public int Channel;
            public object Parameters;
        }

        private static readonly Stopwatch watch = Stopwatch.StartNew();
        private static readonly BASS_DEVICEINFO[] devices =
        {
            new BASS_DEVICEINFO { name = "No sound" },
            new BASS_DEVICEINFO { name = "Stand-in output (silent)" }
        };
        private static readonly HashSet<int> initialized = new HashSet<int>();
        private static readonly Dictionary<int, Channel> channels = new Dictionary<int, Channel>();
        private static readonly Dictionary<int, Effect> effects = new Dictionary<int, Effect>();
        private static readonly Dictionary<BASSConfig, int> config = new Dictionary<BASSConfig, int> { { BASSConfig.BASS_CONFIG_GVOL_STREAM, 10000 } };
        private static int device = -1;
        private static int lastHandle;
        private static BASSError error;

        private static double Clock { get { return watch.Elapsed.TotalSeconds; } }

        private static bool Done(BASSError code = BASSError.BASS_OK)
        {
            error = code;
            return code == BASSError.BASS_OK;
        }

        private static Channel Find(int handle)
        {
            Channel channel;
            Done(channels.TryGetValue(handle, out channel) ? BASSError.BASS_OK : BASSError.BASS_ERROR_HANDLE);
            return channel;
        }

        public static BASSError BASS_ErrorGetCode()
        {
            return error;
        }

        public static BASS_DEVICEINFO[] BASS_GetDeviceInfos()
        {
            return devices;
        }

        /// <summary>-1 is the default device, the stand-in output.</summary>
        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win)
        {
            if (device == -1) device = 1;
            if (device < 0 || device >= devices.Length) return Done(BASSError.BASS_ERROR_DEVICE);
            if (!initialized.Add(device)) return Done(BASSError.BASS_ERROR_ALREADY);
            Bass.device = device;
            return Done();
        }

        public static int BASS_GetDevice()
        {
            return Done(device == -1 ? BASSError.BASS_ERROR_INIT : BASSError.BASS_OK) ? device : -1;
        }

        public static bool BASS_SetDevice(int device)
        {
            if (device < 0 || device >= devices.Length) return Done(BASSError.BASS_ERROR_DEVICE);
            if (!initialized.Contains(device)) return Done(BASSError.BASS_ERROR_INIT);
            Bass.device = device;
            return Done();
        }

        public static bool BASS_Stop()
        {
            foreach (Channel channel in channels.Values)
            {
                channel.Rebase();
                channel.State = BASSActive.BASS_ACTIVE_STOPPED;
            }
            return Done();
        }

        public static bool BASS_Free()
        {
            // Only the device's record is dropped and its channels stay usable, unlike BASS_Free
            // in BASS, which frees the device's streams.
            if (!initialized.Remove(device)) return Done(BASSError.BASS_ERROR_INIT);
            device = initialized.Count > 0 ? initialized.First() : -1;
            return Done();
        }

        public static int BASS_PluginLoad(string file)
        {
            // Any existing file gives a new handle here. BASS loads the file as a plugin and fails
            // on a file that is not one.
            return Done(File.Exists(file) ? BASSError.BASS_OK : BASSError.BASS_ERROR_FILEOPEN) ? ++lastHandle : 0;
        }

        public static int BASS_GetConfig(BASSConfig option)
        {
            Done();
            // An option that was never set, meaning any option but BASS_CONFIG_GVOL_STREAM, throws
            // KeyNotFoundException here, where BASS returns its current value.
            return config[option];
        }

        public static bool BASS_SetConfig(BASSConfig option, int newvalue)
        {
            config[option] = newvalue;
            return Done();
        }

        private static int Create(byte[] data, BASSFlag flags)
        {
            Wav sound = Wav.Read(data);
            if (sound == null)
            {
                Done(BASSError.BASS_ERROR_FILEFORM);
                return 0;
            }
            channels[++lastHandle] = new Channel { Sound = sound, Decode = (flags & BASSFlag.BASS_STREAM_DECODE) != 0 };
            Done();
            return lastHandle;
        }

        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            // offset and length are ignored and the whole file is read, unlike BASS, which reads
            // only that part.
            if (File.Exists(file)) return Create(File.ReadAllBytes(file), flags);
            Done(BASSError.BASS_ERROR_FILEOPEN);
            return 0;
        }

        public static int BASS_StreamCreateURL(string url, int offset, BASSFlag flags, DOWNLOADPROC proc, IntPtr user)
        {
            byte[] data;
            try
            {
                // offset is ignored, proc is never called, and the whole download finishes before
                // a handle is returned, where BASS streams the data as it arrives.
                if (new Uri(url).IsFile) throw new WebException("not a network URL");
                using (WebClient client = new WebClient())
                    data = client.DownloadData(url);
            }
            catch (Exception)
            {
                Done(BASSError.BASS_ERROR_FILEOPEN);
                return 0;
            }
            return Create(data, flags);
        }

        /// <summary>A playable channel over the samples of a decoding channel.</summary>
        internal static int TempoCreate(int source, BASSFlag flags)
        {
            Channel channel = Find(source);
            if (channel == null) return 0;
            channels[++lastHandle] = new Channel
            {
                Sound = channel.Sound,
                Decode = (flags & BASSFlag.BASS_STREAM_DECODE) != 0,
                Source = (flags & BASSFlag.BASS_FX_FREESOURCE) != 0 ? source : 0
            };
            return lastHandle;
        }

        public static bool BASS_StreamFree(int handle)
        {
            Channel channel = Find(handle);
            if (channel == null) return false;
            channels.Remove(handle);
            foreach (int fx in effects.Where(e => e.Value.Channel == handle).Select(e => e.Key).ToList())
                effects.Remove(fx);
            if (channel.Source != 0) BASS_StreamFree(channel.Source);
            return Done();
        }

        public static long BASS_ChannelGetLength(int handle)
        {
            Channel channel = Find(handle);
            return channel == null ? -1 : channel.Length;
        }

        public static long BASS_ChannelGetPosition(int handle)
        {
            Channel channel = Find(handle);
            return channel == null ? -1 : channel.Position();
        }

        public static bool BASS_ChannelSetPosition(int handle, long pos)
        {
            Channel channel = Find(handle);
            if (channel == null) return false;
            if (pos < 0 || pos > channel.Length) return Done(BASSError.BASS_ERROR_POSITION);
            channel.BasePosition = pos - pos % channel.FrameBytes;
            channel.BaseTime = Clock;
            return true;
        }

        public static long BASS_ChannelSeconds2Bytes(int handle, double pos)
        {
            Channel channel = Find(handle);
            return channel == null ? -1 : (long)(pos * channel.Sound.Rate) * channel.FrameBytes;
        }

        public static double BASS_ChannelBytes2Seconds(int handle, long pos)
        {
            Channel channel = Find(handle);
            return channel == null ? -1 : (double)pos / channel.FrameBytes / channel.Sound.Rate;
        }

        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            Channel channel = Find(handle);
            if (channel == null) return false;
            if (channel.Decode) return Done(BASSError.BASS_ERROR_DECODE);
            if (restart) channel.BasePosition = 0;
            channel.BaseTime = Clock;
            channel.State = BASSActive.BASS_ACTIVE_PLAYING;
            return true;
        }

        public static bool BASS_ChannelPause(int handle)
        {
            Channel channel = Find(handle);
            if (channel == null) return false;
            channel.Rebase();
            if (channel.State != BASSActive.BASS_ACTIVE_PLAYING) return Done(BASSError.BASS_ERROR_NOPLAY);
            channel.State = BASSActive.BASS_ACTIVE_PAUSED;
            return true;
        }

        public static bool BASS_ChannelStop(int handle)
        {
            Channel channel = Find(handle);
            if (channel == null) return false;
            channel.Rebase();
            channel.State = BASSActive.BASS_ACTIVE_STOPPED;
            return true;
        }

        /// <summary>A freed or unknown handle reports stopped.</summary>
        public static BASSActive BASS_ChannelIsActive(int handle)
        {
            Channel channel = Find(handle);
            if (channel == null) return BASSActive.BASS_ACTIVE_STOPPED;
            channel.Position();
            return channel.State;
        }

        public static bool BASS_ChannelSetAttribute(int handle, BASSAttribute attrib, float value)
        {
            return BASS_ChannelSlideAttribute(handle, attrib, value, 0);
        }

        public static bool BASS_ChannelGetAttribute(int handle, BASSAttribute attrib, ref float value)
        {
            Channel channel = Find(handle);
            if (channel == null) return false;
            value = channel.Get(attrib);
            return true;
        }

        public static bool BASS_ChannelSlideAttribute(int handle, BASSAttribute attrib, float value, int time)
        {
            Channel channel = Find(handle);
            if (channel == null) return false;
            channel.Rebase();
            channel.Attributes[attrib] = new Attribute { From = channel.Get(attrib), To = value, Start = Clock, Milliseconds = time };
            return true;
        }

        /// <summary>Copies the samples at the current position; the bytes copied, or -1.</summary>
        public static int BASS_ChannelGetData(int handle, float[] buffer, int length)
        {
            Channel channel = Find(handle);
            if (channel == null) return -1;
            long first = channel.Position() / 4;
            // length is taken as a plain byte count, so the BASS_DATA_FFT and other mode flags are
            // not handled. A decoding channel's position also does not move here as it does in
            // BASS.
            int count = (int)Math.Min(Math.Min(length / 4, buffer.Length), channel.Sound.Samples.LongLength - first);
            Array.Copy(channel.Sound.Samples, first, buffer, 0, count);
            return count * 4;
        }

        public static int BASS_ChannelSetFX(int handle, BASSFXType type, int priority)
        {
            if (Find(handle) == null) return 0;
            effects[++lastHandle] = new Effect { Channel = handle };
            return lastHandle;
        }

        public static bool BASS_ChannelRemoveFX(int handle, int fx)
        {
            Effect effect;
            if (!effects.TryGetValue(fx, out effect) || effect.Channel != handle) return Done(BASSError.BASS_ERROR_HANDLE);
            effects.Remove(fx);
            return Done();
        }

        public static bool BASS_FXSetParameters(int handle, object par)
        {
            Effect effect;
            if (!effects.TryGetValue(handle, out effect)) return Done(BASSError.BASS_ERROR_HANDLE);
            // The public fields are stored as given. BASS checks the values and fails with
            // BASS_ERROR_ILLPARAM on a bad one.
            effect.Parameters = Activator.CreateInstance(par.GetType());
            CopyFields(par, effect.Parameters);
            return Done();
        }

        public static bool BASS_FXGetParameters(int handle, object par)
        {
            Effect effect;
            if (!effects.TryGetValue(handle, out effect)) return Done(BASSError.BASS_ERROR_HANDLE);
            // Before any set call, par is left as it was, where BASS fills in the effect's current
            // values, which start as its defaults.
            if (effect.Parameters != null) CopyFields(effect.Parameters, par);
            return Done();
        }

        private static void CopyFields(object from, object to)
        {
            foreach (var field in from.GetType().GetFields())
                field.SetValue(to, field.GetValue(from));
        }
    }

    /// <summary>A RIFF WAV file with 8 or 16 bit PCM samples, decoded to floats.</summary>
    internal class Wav
    {
        public float[] Samples;
        public int Rate;
        public int Channels;

        public double Seconds { get { return (double)Samples.Length / Channels / Rate; } }

        /// <summary>Null when the data is not such a file.</summary>
        public static Wav Read(byte[] data)
        {
            if (data.Length < 12 || BitConverter.ToUInt32(data, 0) != 0x46464952 || BitConverter.ToUInt32(data, 8) != 0x45564157)
                return null;
            Wav sound = null;
            int bits = 0;
            for (int at = 12; at + 8 <= data.Length; )
            {
                string id = System.Text.Encoding.ASCII.GetString(data, at, 4);
                int size = (int)Math.Min(BitConverter.ToUInt32(data, at + 4), (uint)(data.Length - at - 8));
                int body = at + 8;
                if (id == "fmt " && size >= 16 && BitConverter.ToUInt16(data, body) == 1)
                {
                    sound = new Wav { Channels = BitConverter.ToUInt16(data, body + 2), Rate = BitConverter.ToInt32(data, body + 4) };
                    bits = BitConverter.ToUInt16(data, body + 14);
                }
                else if (id == "data" && sound != null && sound.Channels > 0 && sound.Rate > 0 && (bits == 8 || bits == 16))
                {
                    int frames = size / (bits / 8) / sound.Channels;
                    sound.Samples = new float[frames * sound.Channels];
                    for (int i = 0; i < sound.Samples.Length; i++)
                        sound.Samples[i] = bits == 8 ? (data[body + i] - 128) / 128f : BitConverter.ToInt16(data, body + 2 * i) / 32768f;
                    return sound;
                }
                at = body + size + (size & 1);
            }
            return null;
        }
    }
}

namespace Un4seen.Bass.AddOn.Fx
{
    public static class BassFx
    {
        public static int BASS_FX_TempoCreate(int channel, BASSFlag flags)
        {
            return Bass.TempoCreate(channel, flags);
        }

        /// <summary>The stand-in keeps no beat detection, so there is nothing to free.</summary>
        public static bool BASS_FX_BPM_BeatFree(int handle)
        {
            return true;
        }
    }
}

namespace Un4seen.Bass.AddOn.Ape
{
    /// <summary>The stand-in decodes no APE: only a WAV file under this name opens.</summary>
    public static class BassApe
    {
        public static int BASS_APE_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            return Bass.BASS_StreamCreateFile(file, offset, length, flags);
        }
    }
}

namespace Un4seen.Bass.AddOn.Flac
{
    /// <summary>The stand-in decodes no FLAC: only a WAV file under this name opens.</summary>
    public static class BassFlac
    {
        public static int BASS_FLAC_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            return Bass.BASS_StreamCreateFile(file, offset, length, flags);
        }
    }
}
