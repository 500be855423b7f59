/*
 * Wraps the BASS audio library for one player and keeps all state in static fields, so every
 * method works on the single channel handle held in Stream. The usual path is to call BassInit
 * once, set FilePath, then call Play with restart true; Play builds Stream through CreateStream or
 * CreateStream_Effect and then applies the fades. Pause, Stop, the time properties, RMS,
 * DrawSpectrum and the EQ methods all act on whatever Stream holds at the moment they run.
 * CreateStream_Effect reads CurTempo, CurSampleRate, CurReverb and the EQ fields when it builds
 * the stream, and stores the effect handles in ReverbHandle and FxEQ so they can be changed later.
 * Building a file stream also sets _20mslength, which RMS uses as its read size, and ShowBASSError
 * turns the last BASS error code into a message.
 */
using System;
using System.IO;
using Un4seen.Bass;
using System.Windows.Forms;
using Un4seen.Bass.AddOn.Fx;
using Un4seen.Bass.Misc;
using System.Drawing;
using Shell32;
using System.Text.RegularExpressions;
using Un4seen.Bass.AddOn.Ape;
using Un4seen.Bass.AddOn.Flac;


namespace Avatar
{
    /// <summary>
    /// 播放器操控类
    /// </summary>
    public class BASSHelper
    {
        /// <summary>
        /// 播放流
        /// </summary>
        public static int Stream = 0;

        /// <summary>
        /// 是否启用自动淡入
        /// </summary>
        public static bool IsAutoFadeIn = false;

        /// <summary>
        /// 淡入时间单位为秒
        /// </summary>
        public static decimal FadeInTime = 3;

        /// <summary>
        /// 是否启用自动淡出
        /// </summary>
        public static bool IsAutoFadeOut = false;

        /// <summary>
        /// 淡出时间单位为秒
        /// </summary>
        public static decimal FadeOutTime = 3;

        /// <summary>
        /// 是否启用人声自动淡出
        /// </summary>
        public static bool IsTalkFade = false;

        /// <summary>
        /// 人声淡出后恢复时间单位为秒
        /// </summary>
        public static decimal TalkFadeTime = 3;

        /// <summary>
        /// 人声淡出后保留的音量大小
        /// </summary>
        public static float TalkVolume = 10;

        /// <summary>
        /// 速度
        /// </summary>
        public static int CurTempo = 0;

        /// <summary>
        /// 采样率
        /// </summary>
        public static int CurSampleRate = 44100;

        /// <summary>
        /// 混响
        /// </summary>
        public static int CurReverb = 20;

        /// <summary>
        /// 混响句柄
        /// </summary>
        public static int ReverbHandle = 0;

        /// <summary>
        /// 可视化插件
        /// </summary>
        public static Visuals Visual = new Visuals();

        /// <summary>
        /// 频谱选择
        /// </summary>
        public static int SpecIdx = 12;

        /// <summary>
        /// 是否启用均衡器效果
        /// </summary>
        public static bool IsEnableEQ = false;

        /// <summary>
        /// 均衡器句柄数组
        /// </summary>
        public static int[] FxEQ = new int[10];

        /// <summary>
        /// 均衡器80HZ
        /// </summary>
        public static int EQ80 = 0;

        /// <summary>
        /// 均衡器100HZ
        /// </summary>
        public static int EQ100 = 0;

        /// <summary>
        /// 均衡器150HZ
        /// </summary>
        public static int EQ150 = 0;

        /// <summary>
        /// 均衡器250HZ
        /// </summary>
        public static int EQ250 = 0;

        /// <summary>
        /// 均衡器500HZ
        /// </summary>
        public static int EQ500 = 0;

        /// <summary>
        /// 均衡器1000HZ
        /// </summary>
        public static int EQ1000 = 0;

        /// <summary>
        /// 均衡器2000HZ
        /// </summary>
        public static int EQ2000 = 0;

        /// <summary>
        /// 均衡器4000HZ
        /// </summary>
        public static int EQ4000 = 0;

        /// <summary>
        /// 均衡器8000HZ
        /// </summary>
        public static int EQ8000 = 0;

        /// <summary>
        /// 均衡器16000HZ
        /// </summary>
        public static int EQ16000 = 0;


        /// <summary>
        /// Timer that Play starts and that Pause and Stop halt. Nothing in this class assigns it,
        /// so Play starts it only when it is non-null.
        /// </summary>
        public static BASSTimer tmrBASS;

        /// <summary>
        /// 默认速度
        /// </summary>
        public const int DEF_TEMPO = 0;

        /// <summary>
        /// 默认采样率
        /// </summary>
        public const int DEF_SAMPLERATE = 44100;

        /// <summary>
        /// 默认混响
        /// </summary>
        public const int DEF_REVERB = 20;

        /// <summary>
        /// 均衡器80HZ默认增减1
        /// </summary>
        public const int incEQ80 = 1;

        /// <summary>
        /// 均衡器100HZ默认增减2
        /// </summary>
        public const int incEQ100 = 2;

        /// <summary>
        /// 均衡器150HZ默认增减3
        /// </summary>
        public const int incEQ150 = 3;

        /// <summary>
        /// 均衡器250HZ默认增减4
        /// </summary>
        public const int incEQ250 = 4;

        /// <summary>
        /// 均衡器500HZ默认增减3
        /// </summary>
        public const int incEQ500 = 3;

        /// <summary>
        /// 均衡器1000HZ默认增减5
        /// </summary>
        public const int incEQ1000 = 5;

        /// <summary>
        /// 均衡器2000HZ默认增减3
        /// </summary>
        public const int incEQ2000 = 3;

        /// <summary>
        /// 均衡器4000HZ默认增减3
        /// </summary>
        public const int incEQ4000 = 3;

        /// <summary>
        /// 均衡器8000HZ默认增减5
        /// </summary>
        public const int incEQ8000 = 5;

        /// <summary>
        /// 均衡器16000HZ默认增减3
        /// </summary>
        public const int incEQ16000 = 3;

        /// <summary>
        /// 支持的音乐文件过滤器
        /// </summary>
        public const string SUPPORT_EXT = "音乐文件(*.ape,*.flac,*.mp3,*.mp2,*.mp1,*.ogg,*.wav,*.aiff,*.m4a)|*.ape;*.flac;*.mp3;*.mp2;*.mp1;*.ogg;*.wav;*.aiff;*.m4a|全部文件(*.*)|*.*";

        /// <summary>
        /// Byte length of 20 ms of the decoded source, measured before the source is wrapped in the
        /// tempo stream; RMS reads this many bytes per call. Example: 44100 Hz stereo float gives
        /// 0.02 × 44100 = 882 frames × 2 channels × 4 bytes = 7056 bytes. It stays 0 until a file
        /// stream is built, and URL streams leave it at its previous value.
        /// </summary>
        private static int _20mslength = 0;


        /// <summary>
        /// Calls BASS_Init once for the chosen device, rate, flags and window; instances hold no
        /// state, since all player state lives in the static fields.
        /// </summary>
        public BASSHelper(int deviceId, int rate, BASSInit bassInit, IntPtr intPtr)
        {
            if (!Bass.BASS_Init(deviceId, rate, bassInit, intPtr))
            {
                // The error code is compared by its enum name. An already-initialized device is
                // not treated as an error, and every other failure is passed to MT.Error along
                // with that name.
                if (Bass.BASS_ErrorGetCode().ToString() != "BASS_ERROR_ALREADY")
                    MT.Error("Bass初始化出错：" + Bass.BASS_ErrorGetCode().ToString());
            }
        }

        /// <summary>
        /// Cached instance returned by BassInit, so BASS_Init runs through the constructor only
        /// once per process.
        /// </summary>
        private static BASSHelper bassHelper;

        /// <summary>
        /// 初始化Bass
        /// </summary>
        /// <param name="deviceId">设备ID，windows系统音量管理关的设备，0是默认</param>
        /// <param name="rate">采样率 默认使用44100</param>
        /// <param name="bassInit">初始化参数</param>
        /// <param name="intPtr">播放窗口句柄</param>
        public static BASSHelper BassInit(int deviceId, int rate, BASSInit bassInit, IntPtr intPtr)
        {
            // Only the first call's arguments reach BASS_Init. Later calls return the cached
            // instance and ignore their arguments, even after Dispose has freed BASS.
            if (bassHelper == null)
            {
                bassHelper = new BASSHelper(deviceId, rate, bassInit, intPtr);
            }
            return bassHelper;
        }

        /// <summary>
        /// 获取设备对象数组
        /// </summary>
        public static BASS_DEVICEINFO[] GetDevices()
        {
            // The array comes straight from BASS, and the index of each entry is the device number
            // that SetDeviceId and GetDeviceId use.
            return Bass.BASS_GetDeviceInfos();
        }

        /// <summary>
        /// 获取使用设备
        /// </summary>
        /// <returns></returns>
        public static int GetDeviceId()
        {
            // Returns the device number that BASS currently has selected, which is the one set by
            // BASS_Init or by SetDeviceId.
            return Bass.BASS_GetDevice();
        }

        /// <summary>
        /// 设置使用设备，win系统的音量管理，0是默认设备
        /// </summary>
        /// <param name="device"></param>
        public static void SetDeviceId(int device, IntPtr win)
        {
            try
            {
                // The BASS_Init result is not checked. A device that is already initialized fails
                // here with an already-initialized error, and the code still goes on to select it
                // below.
                Bass.BASS_Init(device, DEF_SAMPLERATE, BASSInit.BASS_DEVICE_DEFAULT, win);
                // Success passes a confirmation to MT.Ok. Failure goes to ShowBASSError, which
                // reports the current BASS error code.
                if (Bass.BASS_SetDevice(device))
                    MT.Ok("设置成功！");
                else
                    ShowBASSError();
            }
            catch
            {
                // An exception from either call is handled the same way, reporting whatever BASS
                // error code was last set.
                ShowBASSError();
            }
        }

        /// <summary>
        /// Backing field that CreateStream reads directly. It must be non-null before CreateStream
        /// runs, because StartsWith is called on it without a null check.
        /// </summary>
        private static string filePath;
        /// <summary>
        /// 文件路径
        /// </summary>
        public static string FilePath
        {
            get { return BASSHelper.filePath; }
            set { BASSHelper.filePath = value; }
        }

        /// <summary>
        /// 创建播放流
        /// </summary>
        public static void CreateStream()
        {
            // Zero means no earlier handle exists. Otherwise the old channel is stopped if it is
            // playing or paused and is always freed before Stream is replaced, so the two channels
            // never play together.
            if (Stream != 0)
            {             
                //当前是在播放或者暂停，就把已存在的播放流释放
                if (Bass.BASS_ChannelIsActive(Stream) == BASSActive.BASS_ACTIVE_PLAYING || Bass.BASS_ChannelIsActive(Stream) == BASSActive.BASS_ACTIVE_PAUSED)
                {
                    //停止播放
                    Bass.BASS_ChannelStop(Stream);
                }
                //释放播放流
                Bass.BASS_StreamFree(Stream);
            }

            //含http的网络歌曲用流操作
            if (filePath.StartsWith("http://") || filePath.StartsWith("https://"))
            {
                // Only a path that starts as an http or https URL is a network stream. URL
                // streams are not wrapped in a tempo stream, so tempo, sample rate and the
                // reverb attributes do not apply to them.
                Stream = Bass.BASS_StreamCreateURL(filePath, 0, BASSFlag.BASS_DEFAULT, null, IntPtr.Zero);

                //播放流创建失败就给个提示
                if (Bass.BASS_ErrorGetCode() != 0)
                    MT.Error("这首播放不了哦，请选择下一首吧！");
            }
            else//其他文件按路径打开
            {
                // A missing local file leaves Stream at 0 after the old stream has already been
                // freed, and Play then skips playback.
                if (!File.Exists(filePath))
                {
                    Stream = 0;
                    return;
                }
                // The switch compares extensions case-sensitively, so a name ending in ".APE" or
                // ".FLAC" falls to the default branch and the core BASS creator.
                FileInfo fileInfo = new FileInfo(filePath);
                //判断音乐格式，采样率解码时判断错误会有静电音效
                switch (fileInfo.Extension)
                {
                    case ".ape":
                        // APE and FLAC use their add-on creators. All three branches request float
                        // samples and a decode-only channel, which is not played by itself but
                        // feeds the tempo stream built below.
                        Stream = BassApe.BASS_APE_StreamCreateFile(FilePath, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_DECODE);
                        break;
                    case ".flac":
                        Stream = BassFlac.BASS_FLAC_StreamCreateFile(FilePath, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_DECODE);
                        break;
                    default:
                        // MP3, OGG, WAV and the other types go through the core BASS creator,
                        // which can also use any plugin loaded through LoadPlugin.
                        Stream = Bass.BASS_StreamCreateFile(FilePath, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_DECODE);
                        break;
                }
                // Only a created channel is measured. When creation fails, _20mslength keeps the
                // value from an earlier stream, and the tempo stream is then asked to wrap handle
                // 0.
                if (Stream != 0)
                {
                    // The size is taken from the source channel's format before it is wrapped in
                    // the tempo stream.
                    _20mslength = (int)Bass.BASS_ChannelSeconds2Bytes(Stream, 0.02f);
                }
                //使用变量速率播放，变速不变调，避开静电音效
                Stream = BassFx.BASS_FX_TempoCreate(Stream, BASSFlag.BASS_FX_FREESOURCE);
            }
        }

        /// <summary>
        /// 带音效的播放，会消耗机器性能
        /// </summary>
        public static void CreateStream_Effect()
        {
            //判断状态
            if (Bass.BASS_ChannelIsActive(Stream) == BASSActive.BASS_ACTIVE_PLAYING || Bass.BASS_ChannelIsActive(Stream) == BASSActive.BASS_ACTIVE_PAUSED)
            {
                // Unlike CreateStream, this check runs even when Stream is 0; a zero handle is not
                // playing or paused, so the check passes over it.
                Bass.BASS_ChannelStop(Stream);
            }
            if (Stream != 0)
            {
                Bass.BASS_StreamFree(Stream);
                // Zeroing here means that an early return for a missing file leaves no freed
                // handle in Stream.
                Stream = 0;
            }
            // There is no URL branch here: an http or https path is not an existing file, so the
            // method returns with Stream 0 and Play does not start.
            if (!File.Exists(FilePath)) return;

            FileInfo fileInfo = new FileInfo(FilePath);
            // Same extension choice as CreateStream, including the case-sensitive match.
            switch (fileInfo.Extension)
            {
                case ".ape":
                    Stream = BassApe.BASS_APE_StreamCreateFile(filePath, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_DECODE);
                    // APE files take the add-on path here too, with the same float decode flags,
                    // so that every effect below works on float data.
                    break;
                case ".flac":
                    Stream = BassFlac.BASS_FLAC_StreamCreateFile(filePath, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_DECODE);
                    break;
                default:
                    Stream = Bass.BASS_StreamCreateFile(FilePath, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_DECODE);
                    break;
            }
            if (Stream != 0)
            {
                // Same 20 ms measurement as in CreateStream, taken on the source before tempo
                // wrapping.
                _20mslength = (int)Bass.BASS_ChannelSeconds2Bytes(Stream, 0.02f);
            }
            // BASS_FX_FREESOURCE makes freeing the tempo stream also free the decode source, so
            // only the wrapper handle needs to be kept in Stream.
            Stream = BassFx.BASS_FX_TempoCreate(Stream, BASSFlag.BASS_FX_FREESOURCE);
            //设置播放速度
            Bass.BASS_ChannelSetAttribute(Stream, BASSAttribute.BASS_ATTRIB_TEMPO, CurTempo / 100.00f);
            //设置采样率
            Bass.BASS_ChannelSetAttribute(Stream, BASSAttribute.BASS_ATTRIB_TEMPO_FREQ, CurSampleRate);

            //播放混响处理，用混响播放的话，播放时间要比文件时间长一些
            ReverbHandle = Bass.BASS_ChannelSetFX(Stream, BASSFXType.BASS_FX_DX8_REVERB, 0);
            // Only the mix value is set below; the other reverb fields keep the values that come
            // with a new struct.
            BASS_DX8_REVERB effectReverb = new BASS_DX8_REVERB();
            // The DirectX reverb mix is in decibels from -96 to 0, and the cube makes the level
            // change slowly near 0. The default 20 gives -0.012 × 8000 = -96, the quietest mix,
            // while 10 gives -12 and 0 gives 0.
            effectReverb.fReverbMix = -0.012f * CurReverb * CurReverb * CurReverb;
            // The parameters go to the effect handle kept in ReverbHandle, which later code can
            // use to change the reverb without rebuilding the stream.
            Bass.BASS_FXSetParameters(ReverbHandle, effectReverb);

            // This runs after tempo and reverb are set, so the ten EQ bands are added to the same
            // channel only when IsEnableEQ is true.
            OpenEQ();//均衡器效果开启
        }

        /// <summary>
        /// 播放方法
        /// </summary>
        /// <param name="restart">重启键标志</param>
        /// <param name="enableEffect">启用音效播放，默认不带音效播放</param>
        public static void Play(bool restart, bool enableEffect)
        {
            // The timer starts on every call, even when no stream results and playback is skipped
            // below.
            if (tmrBASS != null)
                tmrBASS.Start();

            // With restart true a new stream is built from FilePath. With false the existing
            // Stream is reused, for example to resume after Pause.
            if (restart == true)
            {
                // The effect variant applies tempo, sample rate, reverb and EQ; plain CreateStream
                // leaves all of those at the stream's defaults.
                if (enableEffect)
                    CreateStream_Effect();
                else
                    CreateStream();
            }

            // Zero means the file was missing or creation failed. FadeIn returns at once while
            // IsTalkFade is set, so at most one of the two volume adjustments below takes effect.
            if (Stream != 0)
            {
                //播放时淡入
                FadeIn();
                //人声淡出后开始播放
                TalkFadeOut(true);

                // BASS uses the restart flag to play from the beginning when true or to resume
                // from the paused position when false.
                Bass.BASS_ChannelPlay(Stream, restart);
            }
        }

        /// <summary>
        /// 暂停方法
        /// </summary>
        public static void Pause()
        {
            // Only a playing channel is paused; a channel that is already paused or stopped is
            // left as it is.
            if (Bass.BASS_ChannelIsActive(Stream) == BASSActive.BASS_ACTIVE_PLAYING)
            {
                // FadeOut only begins a background volume slide, and only when IsAutoFadeOut is
                // set.
                FadeOut(); //暂停时淡出
                if (IsAutoFadeOut)
                {
                    //循环检测音量值
                    float l = 1;
                    // Blocks the calling thread until the volume attribute reads exactly 0, that
                    // is, for about FadeOutTime seconds (3 s by default).
                    while (l != 0)
                    {
                        Bass.BASS_ChannelGetAttribute(Stream, BASSAttribute.BASS_ATTRIB_VOL, ref l);
                    }
                    // Pausing happens only once the fade has reached silence, so playback does not
                    // cut off in the middle of the slide.
                    Bass.BASS_ChannelPause(Stream); //暂停
                    tmrBASS.Stop();
                    // A slide with zero duration puts the volume back to 1 at once, so the paused
                    // channel resumes at full volume on the next Play.
                    Bass.BASS_ChannelSlideAttribute(Stream, BASSAttribute.BASS_ATTRIB_VOL, 1, 0); //归位
                }
                else
                {
                    // Without the auto fade the channel is paused immediately at its current
                    // volume.
                    Bass.BASS_ChannelPause(Stream); //暂停
                    tmrBASS.Stop();
                }
            }
        }

        /// <summary>
        /// 停止方法
        /// </summary>
        public static void Stop()
        {
            // Only a live, non-stopped channel is handled; a stream that has already stopped keeps
            // its handle here.
            if (Stream != 0 && Bass.BASS_ChannelIsActive(Stream) != BASSActive.BASS_ACTIVE_STOPPED)
            {
                // As in Pause, the fade only starts here, and the loop below waits for it when
                // IsAutoFadeOut is set.
                FadeOut();//停止时淡出
                if (IsAutoFadeOut)
                {
                    //循环检测音量值
                    float l = 1;
                    // Waits until the volume slide has reached exactly 0 before stopping the
                    // channel.
                    while (l != 0)
                    {
                        Bass.BASS_ChannelGetAttribute(Stream, BASSAttribute.BASS_ATTRIB_VOL, ref l);
                    }
                    // Both branches free the stream, zero Stream and stop the timer.
                    Bass.BASS_ChannelStop(Stream); //播放停止
                    // Because of BASS_FX_FREESOURCE, freeing the tempo stream also frees its
                    // decode source.
                    Bass.BASS_StreamFree(Stream); //播放资源释放
                    BassFx.BASS_FX_BPM_BeatFree(Stream);
                    // With Stream at 0, Play(false) skips playback and PlayState reports Stopped,
                    // so playing again needs restart true.
                    Stream = 0; //置空
                    tmrBASS.Stop();
                    Bass.BASS_ChannelSlideAttribute(Stream, BASSAttribute.BASS_ATTRIB_VOL, 1, 0); //归位
                }
                else
                {
                    Bass.BASS_ChannelStop(Stream); //播放停止
                    Bass.BASS_StreamFree(Stream); //播放资源释放
                    BassFx.BASS_FX_BPM_BeatFree(Stream);
                    // Once zeroed, later calls such as CurrentPosition and DrawSpectrum act on
                    // handle 0 until a new stream is built.
                    Stream = 0; //置空
                    tmrBASS.Stop();
                }
            }
        }


        /// <summary>
        /// 淡入设置
        /// </summary>
        public static void FadeIn()
        {
            //启用歌曲淡入，并且不是人声淡出状态
            if (IsAutoFadeIn && !IsTalkFade)
            {
                // Volume drops to silence at once, then slides up to 1 over FadeInTime seconds.
                // The decimal is converted to whole milliseconds, so 2.5 becomes 2500 ms and 3
                // becomes 3000 ms.
                Bass.BASS_ChannelSetAttribute(Stream, BASSAttribute.BASS_ATTRIB_VOL, 0);
                Bass.BASS_ChannelSlideAttribute(Stream, BASSAttribute.BASS_ATTRIB_VOL, 1, (int)(FadeInTime * 1000));
            }
        }

        /// <summary>
        /// 淡出设置
        /// </summary>
        public static void FadeOut()
        {
            // The slide runs in the background over FadeOutTime × 1000 ms; Pause and Stop decide
            // whether to wait for it.
            if (IsAutoFadeOut)
                Bass.BASS_ChannelSlideAttribute(Stream, BASSAttribute.BASS_ATTRIB_VOL, 0, (int)(FadeOutTime * 1000));
        }

        /// <summary>
        /// Sample buffer reused across RMS calls. It grows when a larger read is needed and never
        /// shrinks.
        /// </summary>
        static float[] _rmsData = null;

        /// <summary>
        /// 隆重推出人声淡出设置，人声淡出必须是在播放状态才能使用
        /// </summary>
        /// <param name="isPlaying">播放过程中人声淡出</param>
        public static void TalkFadeOut(bool isPlaying = false)
        {
            // This does nothing unless the caller has set IsTalkFade; the method never sets that
            // flag itself.
            if (IsTalkFade)
            {
                // TalkVolume is a percentage, so 10 becomes a volume of 0.1. When called from Play
                // the level is set at once, and otherwise it slides down over TalkFadeTime
                // seconds.
                if (isPlaying)
                    Bass.BASS_ChannelSlideAttribute(Stream, BASSAttribute.BASS_ATTRIB_VOL, TalkVolume / 100, 0); //打开前自动定音量
                else
                    Bass.BASS_ChannelSlideAttribute(Stream, BASSAttribute.BASS_ATTRIB_VOL, TalkVolume / 100, (int)(TalkFadeTime * 1000));
            }
        }

        /// <summary>
        /// 人声淡出后恢复
        /// </summary>
        public static void TalkFadeIn()
        {
            if (IsTalkFade)
            {
                // The flag is cleared first, so the next Play uses the normal FadeIn again instead
                // of the lowered talk volume.
                IsTalkFade = false;
                // Slides back to full volume over TalkFadeTime seconds, for example 3000 ms for
                // the default of 3.
                Bass.BASS_ChannelSlideAttribute(Stream, BASSAttribute.BASS_ATTRIB_VOL, 1, (int)(TalkFadeTime * 1000));
            }
        }

        /// <summary>
        /// 启用声音效果
        /// </summary>
        public static void OpenEQ()
        {
            // All ten bands are added only when IsEnableEQ is set. Each call adds ten new effects
            // and overwrites FxEQ, so only the latest handles stay reachable by UpdateEQ and
            // CloseEQ.
            if (IsEnableEQ)
            {
                BASS_DX8_PARAMEQ paramEQ = new BASS_DX8_PARAMEQ();
                // Each band is a separate DirectX parametric EQ effect. Indexes 0 to 9 follow the
                // frequencies in ascending order, matching EQ80 through EQ16000 and the band
                // argument of UpdateEQ.
                FxEQ[0] = Bass.BASS_ChannelSetFX(Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                FxEQ[1] = Bass.BASS_ChannelSetFX(Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                FxEQ[2] = Bass.BASS_ChannelSetFX(Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                FxEQ[3] = Bass.BASS_ChannelSetFX(Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                FxEQ[4] = Bass.BASS_ChannelSetFX(Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                FxEQ[5] = Bass.BASS_ChannelSetFX(Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                FxEQ[6] = Bass.BASS_ChannelSetFX(Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                FxEQ[7] = Bass.BASS_ChannelSetFX(Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                FxEQ[8] = Bass.BASS_ChannelSetFX(Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                FxEQ[9] = Bass.BASS_ChannelSetFX(Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);

                // DirectX parametric EQ uses bandwidth in semitones, center in hertz and gain in
                // decibels. The bandwidth of 18 stays on the struct and is shared by every band.
                paramEQ.fBandwidth = 18;
                paramEQ.fCenter = 80;
                paramEQ.fGain = EQ80;
                // The same struct is reused for every band, and only the center and gain change
                // between calls.
                Bass.BASS_FXSetParameters(FxEQ[0], paramEQ);
                paramEQ.fCenter = 100;
                paramEQ.fGain = EQ100;
                Bass.BASS_FXSetParameters(FxEQ[1], paramEQ);
                paramEQ.fCenter = 150;
                paramEQ.fGain = EQ150;
                Bass.BASS_FXSetParameters(FxEQ[2], paramEQ);
                paramEQ.fCenter = 250;
                paramEQ.fGain = EQ250;
                Bass.BASS_FXSetParameters(FxEQ[3], paramEQ);
                paramEQ.fCenter = 500;
                paramEQ.fGain = EQ500;
                Bass.BASS_FXSetParameters(FxEQ[4], paramEQ);
                paramEQ.fCenter = 1000;
                paramEQ.fGain = EQ1000;
                Bass.BASS_FXSetParameters(FxEQ[5], paramEQ);
                paramEQ.fCenter = 2000;
                paramEQ.fGain = EQ2000;
                Bass.BASS_FXSetParameters(FxEQ[6], paramEQ);
                paramEQ.fCenter = 4000;
                paramEQ.fGain = EQ4000;
                Bass.BASS_FXSetParameters(FxEQ[7], paramEQ);
                paramEQ.fCenter = 8000;
                paramEQ.fGain = EQ8000;
                Bass.BASS_FXSetParameters(FxEQ[8], paramEQ);
                paramEQ.fCenter = 16000;
                paramEQ.fGain = EQ16000;
                // The highest band takes EQ16000. All the gains come from the int fields as they
                // stand at the moment the stream is built.
                Bass.BASS_FXSetParameters(FxEQ[9], paramEQ);
            }
        }

        /// <summary>
        /// 关闭音响效果
        /// </summary>
        public static void CloseEQ()
        {
            // Removes the ten handles now stored in FxEQ from the current Stream. The array is not
            // cleared, so the handles stay until the next OpenEQ replaces them.
            Bass.BASS_ChannelRemoveFX(Stream, FxEQ[0]);
            Bass.BASS_ChannelRemoveFX(Stream, FxEQ[1]);
            Bass.BASS_ChannelRemoveFX(Stream, FxEQ[2]);
            Bass.BASS_ChannelRemoveFX(Stream, FxEQ[3]);
            Bass.BASS_ChannelRemoveFX(Stream, FxEQ[4]);
            Bass.BASS_ChannelRemoveFX(Stream, FxEQ[5]);
            Bass.BASS_ChannelRemoveFX(Stream, FxEQ[6]);
            Bass.BASS_ChannelRemoveFX(Stream, FxEQ[7]);
            Bass.BASS_ChannelRemoveFX(Stream, FxEQ[8]);
            Bass.BASS_ChannelRemoveFX(Stream, FxEQ[9]);
        }

        /// <summary>
        /// 更新音效
        /// </summary>
        /// <param name="band">波段索引</param>
        /// <param name="gain">波段增减</param>
        public static void UpdateEQ(int band, float gain)
        {
            // band is an index 0 to 9 into FxEQ, with 0 as 80 Hz and 9 as 16000 Hz; any other
            // index throws IndexOutOfRangeException.
            BASS_DX8_PARAMEQ paramEQ = new BASS_DX8_PARAMEQ();
            // Reading the current parameters first keeps the band's center and bandwidth. If the
            // handle is not a live effect the read fails and nothing is changed. The matching EQ
            // field is not updated, so the next OpenEQ uses the old stored gain.
            if (Bass.BASS_FXGetParameters(FxEQ[band], paramEQ))
            {
                paramEQ.fGain = gain;
                Bass.BASS_FXSetParameters(FxEQ[band], paramEQ);
            }
        }

        /// <summary>
        /// 音量
        /// </summary>
        public static int Volume
        {
            get
            {
                // BASS keeps the global stream volume as 0 to 10000, and this property shows it as
                // 0 to 100 with integer division, so 5099 reads as 50.
                return Bass.BASS_GetConfig(BASSConfig.BASS_CONFIG_GVOL_STREAM) / 100;
            }
            set
            {
                // Example: setting 50 stores 5000. This global level affects every stream and is
                // separate from the per-channel volume that the fades slide.
                Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_GVOL_STREAM, value * 100);
            }
        }


        /// <summary>
        /// 获取声道峰值
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="peakL">out参数 左边道最大值</param>
        /// <param name="peakR">out参数 右边道最大值</param>
        /// <returns></returns>
        public static double RMS(int channel, out int peakL, out int peakR)
        {
            // Sums the squares of both channels and divides by the frame count. A stereo signal
            // holding 0.5 on both channels for 882 frames gives sqrt(441 / 882) ≈ 0.707.
            double rms = 0.0;

            //峰值
            float peakLF = 0.0F;
            float peakRF = 0.0F;

            // length 为采样字节长度，采样长度为 20ms
            //一个float采样数据为 4byte
            int length = _20mslength;
            //计算采样数组长度
            int floatArrayLength = length / 4;
            // At 7056 bytes per read this allocates 1764 floats once and then reuses them on later
            // calls.
            if (_rmsData == null || _rmsData.Length < floatArrayLength)
                _rmsData = new float[floatArrayLength];
            try
            {
                // BASS returns the number of bytes actually read, or -1 on error. In C#, -1 / 4 is
                // 0, so the loop then reads nothing and the peaks stay 0.
                length = Bass.BASS_ChannelGetData(channel, _rmsData, length);
                floatArrayLength = length / 4;
                // Samples are interleaved with left at even indexes and right at odd ones, which
                // assumes a two-channel stream. Only positive values can raise a peak because both
                // peaks start at 0.
                for (int i = 0; i < floatArrayLength; i++)
                {
                    rms += _rmsData[i] * _rmsData[i];
                    //不断计算左右平度值
                    if (i % 2 == 0)
                    {
                        if (_rmsData[i] > peakLF)
                            peakLF = _rmsData[i];

                    }
                    else
                    {
                        if (_rmsData[i] > peakRF)
                            peakRF = _rmsData[i];
                    }
                }
            }
            catch { }
            // Scales the float peak to a 16-bit range. A peak of 0.5 gives 16384, and 1.2 gives
            // 39322, which the cap below reduces to 32768.
            peakL = (int)Math.Round(32768F * peakLF);
            //不能超过理论最大值
            if (peakL > 32768)
                peakL = 32768;
            // Same scaling for the right channel. Float samples can go past 1.0, which is why both
            // values are capped.
            peakR = (int)Math.Round(32768F * peakRF);
            //不能超过理论最大值
            if (peakR > 32768)
                peakR = 32768;

            // This is the root mean square over the per-channel sample count. When nothing was
            // read, it is 0.
            return Math.Sqrt(rms / Math.Max(1, floatArrayLength / 2));
        }


        #region 时间和进度处理

        /// <summary>
        /// 播放进度属性
        /// </summary>
        public static int CurrentPosition
        {
            get
            {
                // Converts the byte position of Stream to seconds and truncates, so 125.9 s reads
                // as 125.
                return (int)Bass.BASS_ChannelBytes2Seconds(Stream, Bass.BASS_ChannelGetPosition(Stream));
            }
            set
            {
                // Converts whole seconds to a byte offset on the tempo stream and seeks there, so
                // a seek cannot land between whole seconds.
                Bass.BASS_ChannelSetPosition(Stream, Bass.BASS_ChannelSeconds2Bytes(Stream, value));
            }
        }

        /// <summary>
        /// 从文件获取播放时间,WMA\MP4格式不支持
        /// </summary>
        public static string GetMusicTime(string fullName)
        {
            FileInfo fi = new FileInfo(fullName);
            // Uses the Windows Shell COM object to read file details from the folder rather than
            // opening the audio through BASS.
            Shell32.Shell shell = new Shell32.ShellClass();
            string sFile = Path.GetDirectoryName(fi.FullName);
            Shell32.Folder folder = shell.NameSpace(sFile);
            Shell32.FolderItem file = folder.ParseName(fi.Name);
            // Column -1 returns the shell's info-tip text. The regex takes its first time written
            // as h:mm:ss with a single hour digit, such as 0:03:45; when there is none, Value is
            // empty.
            return Regex.Match(folder.GetDetailsOf(file, -1), @"\d:\d{2}:\d{2}").Value;
        }

        /// <summary>
        /// 总时间秒
        /// </summary>
        public static int TotalSeconds
        {
            get
            {
                // Total length in seconds, with any fraction dropped.
                return (int)Bass.BASS_ChannelBytes2Seconds(Stream, Bass.BASS_ChannelGetLength(Stream));
            }
        }

        /// <summary>
        /// 总时间00:00
        /// </summary>
        public static string TotalTime
        {
            get
            {
                long i = Bass.BASS_ChannelGetLength(Stream);
                double l = Bass.BASS_ChannelBytes2Seconds(Stream, i);
                // FixTimespan already returns a string, so the {0:#0.00} format leaves that text
                // as it is.
                return string.Format("{0:#0.00}", Utils.FixTimespan(l, "HHMMSS"));


            }
        }

        /// <summary>
        /// 当前时间表示例:00:00
        /// </summary>
        public static string CurrentTime
        {
            get
            {
                long i = Bass.BASS_ChannelGetPosition(Stream);
                double d = Bass.BASS_ChannelBytes2Seconds(Stream, i);
                // Same formatting as TotalTime, but for the current play position instead of the
                // length.
                return string.Format("{0:#0.00}", Utils.FixTimespan(d, "HHMMSS"));
            }
        }

        /// <summary>
        /// 剩余时间
        /// </summary>
        public static string RemainingTime
        {
            get
            {
                long i = Bass.BASS_ChannelGetPosition(Stream);
                long y = Bass.BASS_ChannelGetLength(Stream);
                double t = Bass.BASS_ChannelBytes2Seconds(Stream, y);
                double d = Bass.BASS_ChannelBytes2Seconds(Stream, i);
                // Remaining seconds are the length in seconds minus the position in seconds, and
                // both come from the same handle.
                double s = t - d;
                return string.Format("{0:#0.00}", Utils.FixTimespan(s, "HHMMSS"));
            }
        }


        #endregion


        #region 频谱显示处理

        /// <summary>
        /// 频谱显示
        /// </summary>
        /// <param name="picSpectrum">显示的pictureBox对象控件</param>
        public static void DrawSpectrum(PictureBox picSpectrum)
        {
            //不同的频谱展现
            switch (SpecIdx)
            {
                // Each case replaces the control's Image with a new bitmap sized to the control. A
                // SpecIdx outside 0 to 12 matches no case and leaves the old image shown.
                case 0:
                    picSpectrum.Image = Visual.CreateSpectrum(Stream, picSpectrum.Width, picSpectrum.Height, Color.Lime, Color.Red, Color.Empty, false, false, false);
                    break;
                case 1:
                    picSpectrum.Image = Visual.CreateSpectrum(Stream, picSpectrum.Width, picSpectrum.Height, Color.SteelBlue, Color.Pink, Color.Empty, false, true, true);
                    break;
                case 2:
                    picSpectrum.Image = Visual.CreateSpectrumLine(Stream, picSpectrum.Width, picSpectrum.Height, Color.Lime, Color.Red, Color.Empty, 2, 2, false, false, false);
                    break;
                case 3:
                    picSpectrum.Image = Visual.CreateSpectrumLine(Stream, picSpectrum.Width, picSpectrum.Height, Color.SteelBlue, Color.Pink, Color.Empty, 16, 4, false, true, true);
                    break;
                case 4:
                    picSpectrum.Image = Visual.CreateSpectrumEllipse(Stream, picSpectrum.Width, picSpectrum.Height, Color.Lime, Color.Red, Color.Empty, 1, 2, false, false, false);
                    break;
                case 5:
                    picSpectrum.Image = Visual.CreateSpectrumEllipse(Stream, picSpectrum.Width, picSpectrum.Height, Color.SteelBlue, Color.Pink, Color.Empty, 2, 4, false, true, true);
                    break;
                case 6:
                    picSpectrum.Image = Visual.CreateSpectrumDot(Stream, picSpectrum.Width, picSpectrum.Height, Color.Lime, Color.Red, Color.Empty, 1, 0, false, false, false);
                    break;
                case 7:
                    picSpectrum.Image = Visual.CreateSpectrumDot(Stream, picSpectrum.Width, picSpectrum.Height, Color.SteelBlue, Color.Pink, Color.Empty, 2, 1, false, false, true);
                    break;
                case 8:
                    // The two LinePeak styles take an extra color for the peak markers that
                    // Visuals holds between calls.
                    picSpectrum.Image = Visual.CreateSpectrumLinePeak(Stream, picSpectrum.Width, picSpectrum.Height, Color.SeaGreen, Color.LightGreen, Color.Orange, Color.Empty, 2, 1, 2, 10, false, false, false);
                    break;
                case 9:
                    picSpectrum.Image = Visual.CreateSpectrumLinePeak(Stream, picSpectrum.Width, picSpectrum.Height, Color.GreenYellow, Color.RoyalBlue, Color.DarkOrange, Color.Empty, 23, 5, 3, 5, false, true, true);
                    break;
                case 10:
                    picSpectrum.Image = Visual.CreateSpectrumWave(Stream, picSpectrum.Width, picSpectrum.Height, Color.Yellow, Color.Orange, Color.Empty, 1, false, false, false);
                    break;
                case 11:
                    picSpectrum.Image = Visual.CreateSpectrumBean(Stream, picSpectrum.Width, picSpectrum.Height, Color.Chocolate, Color.DarkGoldenrod, Color.Empty, 4, false, false, true);
                    break;
                case 12:
                    // Index 12, the default value of SpecIdx, draws the waveform instead of a
                    // spectrum.
                    picSpectrum.Image = Visual.CreateWaveForm(Stream, picSpectrum.Width, picSpectrum.Height, Color.Green, Color.Red, Color.Gray, Color.Empty, 1, true, false, true);
                    break;
            }
        }

        /// <summary>
        /// 切换频谱样式 
        /// </summary>
        public static void picSpectrum_MouseDown(object sender, MouseEventArgs e)
        {
            // A left click moves to the next style, and any other button moves back.
            if (e.Button == MouseButtons.Left)
                SpecIdx++;
            else
                SpecIdx--;

            // The two checks wrap the index so that all 13 styles form a loop: 13 becomes 0, and
            // -1 becomes 12.
            if (SpecIdx > 12)
                SpecIdx = 0;

            if (SpecIdx < 0)
                SpecIdx = 12;

            (sender as PictureBox).Image = null;
            // Clears the peak markers that Visuals keeps between frames, so they do not carry over
            // into the new style.
            Visual.ClearPeaks();

            //记下索引
            IniHelper.WriteInt("Main", "SpecIdx", SpecIdx);
        }

        #endregion


        #region 播放状态

        public static PlayStates PlayState
        {
            get
            {
                PlayStates ps = PlayStates.Stopped;
                // When Stream is 0 or has been freed, BASS reports the channel as stopped, so the
                // state falls to Stopped.
                switch (Bass.BASS_ChannelIsActive(Stream))
                {
                    case BASSActive.BASS_ACTIVE_PLAYING:
                        ps = PlayStates.Playing;
                        break;
                    case BASSActive.BASS_ACTIVE_PAUSED:
                        ps = PlayStates.Paused;
                        break;
                    case BASSActive.BASS_ACTIVE_STALLED:
                        ps = PlayStates.Stalled;
                        break;
                    case BASSActive.BASS_ACTIVE_STOPPED:
                        ps = PlayStates.Stopped;
                        break;
                }
                // Any BASSActive value that is not listed above leaves the Stopped default in
                // place.
                return ps;
            }
        }

        #endregion

        /// <summary>
        /// 加载音频扩展库
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool LoadPlugin(string path)
        {
            // A non-zero handle means the plugin loaded. After that, the default branch of
            // CreateStream can open the formats it adds. On failure, ShowBASSError can report the
            // cause.
            int handle = Bass.BASS_PluginLoad(path);
            if (handle != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public static void Dispose()
        {

            // Stream is stopped and freed but keeps its old value.
            Bass.BASS_ChannelStop(Stream);//播放流停止
            Bass.BASS_StreamFree(Stream);//播放流释放
            Bass.BASS_Stop();
            // BASS_Free releases the output device. The cached instance in BassInit is not reset,
            // so calling BassInit again does not run BASS_Init.
            Bass.BASS_Free();
        }

        /// <summary>
        /// 显示当前播放的错误状态，返回true 是有错误  返回false是没错误
        /// </summary>
        /// <param name="index"></param>
        public static bool ShowBASSError(int index = 0)
        {
            //返回当前Bass错误
            switch (Bass.BASS_ErrorGetCode())
            {
                // index is placed first in each message so the caller can tell which call site
                // asked for the report; it defaults to 0.
                case BASSError.BASS_ERROR_UNKNOWN://未知错误
                    MT.Error(index.ToString() + " - ShowBASSError：Some other mystery error\t");
                    break;

                // The OK code produces no message, and the check at the end then returns false.
                case BASSError.BASS_OK:
                    break;

                case BASSError.BASS_ERROR_MEM://加载内存错误
                    MT.Error(index.ToString() + " - ShowBASSError：Memory error ");
                    break;

                case BASSError.BASS_ERROR_FILEOPEN://打开文件失败
                    MT.Error(index.ToString() + " - ShowBASSError：Can't open the file\t");
                    break;

                case BASSError.BASS_ERROR_DRIVER://找不到驱动程序
                    MT.Error(index.ToString() + " - ShowBASSError：Can't find a free/valid driver\t");
                    break;

                case BASSError.BASS_ERROR_BUFLOST://示例缓冲区丢失
                    MT.Error(index.ToString() + " - ShowBASSError：The sample buffer was lost\t");
                    break;

                case BASSError.BASS_ERROR_HANDLE://无效的手柄
                    MT.Error(index.ToString() + " - ShowBASSError：Invalid handle\t");
                    break;

                case BASSError.BASS_ERROR_FORMAT://不支持的样本格式
                    MT.Error(index.ToString() + " - ShowBASSError：Unsupported sample format\t");
                    break;

                case BASSError.BASS_ERROR_POSITION://无效的职位
                    MT.Error(index.ToString() + " - ShowBASSError：Invalid playback position\t");
                    break;

                case BASSError.BASS_ERROR_INIT://BASS_Init尚未成功返回
                    MT.Error(index.ToString() + " - ShowBASSError：BASS_Init has not been successfully called\t");
                    break;

                case BASSError.BASS_ERROR_START://BASS_Start还没有成功返回
                    MT.Error(index.ToString() + " - ShowBASSError：BASS_Start has not been successfully called\t");
                    break;

                case BASSError.BASS_ERROR_NOCD://没有CD在驱动器
                    MT.Error(index.ToString() + " - ShowBASSError：No CD in drive\t");
                    break;

                case BASSError.BASS_ERROR_CDTRACK://无效的CD音轨
                    MT.Error(index.ToString() + " - ShowBASSError：Invalid track number\t");
                    break;

                // Here the already-initialized code is reported, unlike the constructor, which
                // skips it.
                case BASSError.BASS_ERROR_ALREADY://已经初始化/暂停/等等
                    MT.Error(index.ToString() + " - ShowBASSError：Already initialized/paused/whatever\t");
                    break;

                case BASSError.BASS_ERROR_NOPAUSE://不暂停
                    MT.Error(index.ToString() + " - ShowBASSError：Not paused\t");
                    break;

                case BASSError.BASS_ERROR_NOTAUDIO://不是一个音频轨道
                    MT.Error(index.ToString() + " - ShowBASSError：Not an audio track\t");
                    break;

                case BASSError.BASS_ERROR_NOCHAN://无法获取空闲通道
                    MT.Error(index.ToString() + " - ShowBASSError：Can't get a free channel\t");
                    break;

                case BASSError.BASS_ERROR_ILLTYPE://指定了一个非法的类型
                    MT.Error(index.ToString() + " - ShowBASSError：An illegal type was specified\t");
                    break;


                case BASSError.BASS_ERROR_ILLPARAM://指定了一个非法参数
                    MT.Error(index.ToString() + " - ShowBASSError：An illegal parameter was specified\t");
                    break;

                case BASSError.BASS_ERROR_NO3D://没有3D支持
                    MT.Error(index.ToString() + " - ShowBASSError：No 3D support\t");
                    break;

                case BASSError.BASS_ERROR_NOEAX:// 没有的EAX支持
                    MT.Error(index.ToString() + " - ShowBASSError：No EAX support\t");
                    break;


                case BASSError.BASS_ERROR_DEVICE://非法设备号
                    MT.Error(index.ToString() + " - ShowBASSError：Illegal device number\t");
                    break;

                case BASSError.BASS_ERROR_NOPLAY://不玩
                    MT.Error(index.ToString() + " - ShowBASSError：Not playing\t");
                    break;

                case BASSError.BASS_ERROR_FREQ://非法采样率
                    MT.Error(index.ToString() + " - ShowBASSError：Illegal sample rate\t");
                    break;


                case BASSError.BASS_ERROR_NOTFILE://流不是文件流
                    MT.Error(index.ToString() + " - ShowBASSError：The stream is not a file stream\t");
                    break;

                case BASSError.BASS_ERROR_NOHW://没有硬件声音可用
                    MT.Error(index.ToString() + " - ShowBASSError：No hardware voices available\t");
                    break;

                case BASSError.BASS_ERROR_EMPTY://@MOD音乐没有序列数据
                    MT.Error(index.ToString() + " - ShowBASSError：The MOD music has no sequence data\t");
                    break;

                case BASSError.BASS_ERROR_NONET://无法打开互联网连接
                    MT.Error(index.ToString() + " - ShowBASSError：No internet connection could be opened\t");
                    break;

                case BASSError.BASS_ERROR_CREATE://无法创建文件
                    MT.Error(index.ToString() + " - ShowBASSError：Couldn't create the file\t");
                    break;

                case BASSError.BASS_ERROR_NOFX://效果是不可用的
                    MT.Error(index.ToString() + " - ShowBASSError：Effects are not available\t");
                    break;

                case BASSError.BASS_ERROR_PLAYING://该频道播放
                    MT.Error(index.ToString() + " - ShowBASSError：The channel is playing\t");
                    break;

                case BASSError.BASS_ERROR_NOTAVAIL://所请求的数据是不可用的
                    MT.Error(index.ToString() + " - ShowBASSError：Requested data is not available\t");
                    break;

                case BASSError.BASS_ERROR_DECODE://信道是一个“解码通道”
                    MT.Error(index.ToString() + " - ShowBASSError：The channel is a 'decoding channel'\t");
                    break;


                case BASSError.BASS_ERROR_DX://没有足够的直达X版本安装
                    MT.Error(index.ToString() + " - ShowBASSError：A sufficient DirectX version is not installed\t");
                    break;

                case BASSError.BASS_ERROR_TIMEOUT://连接超时
                    MT.Error(index.ToString() + " - ShowBASSError：Connection timedout\t");
                    break;

                case BASSError.BASS_ERROR_FILEFORM://不支持的文件格式
                    MT.Error(index.ToString() + " - ShowBASSError：Unsupported file format\t");
                    break;

                case BASSError.BASS_ERROR_SPEAKER://不可用
                    MT.Error(index.ToString() + " - ShowBASSError：Unavailable speaker\t");
                    break;

                case BASSError.BASS_ERROR_VERSION://无效的BASS版本（用于插件）
                    MT.Error(index.ToString() + " - ShowBASSError：Invalid BASS version (used by add-ons)\t");
                    break;

                case BASSError.BASS_ERROR_CODEC://编解码器不可用/不支持
                    MT.Error(index.ToString() + " - ShowBASSError：Codec is not available/supported\t");
                    break;

                case BASSError.BASS_ERROR_ENDED://渠道/文件已经结束
                    MT.Error(index.ToString() + " - ShowBASSError：The channel/file has ended\t");
                    break;

                case BASSError.BASS_ERROR_BUSY://设备正忙（即通过另一个进程的“独家”的使用）
                    MT.Error(index.ToString() + " - ShowBASSError：The device is busy (eg. in \"exclusive\" use by another process)\t");
                    break;

                // The cases from here on come from BASS add-ons, such as the WMA, encoder, VST,
                // WASAPI, AAC and WebM libraries.
                case BASSError.BASS_ERROR_WMA_LICENSE://该文件受版权保护@ BassWma
                    MT.Error(index.ToString() + " - ShowBASSError：BassWma: the file is protected\t");
                    break;

                case BASSError.BASS_ERROR_WMA_WM9://需要WM9
                    MT.Error(index.ToString() + " - ShowBASSError：BassWma: WM9 is required\t");
                    break;

                case BASSError.BASS_ERROR_WMA_DENIED://access denied
                    MT.Error(index.ToString() + " - ShowBASSError：BassWma: access denied (user/pass is invalid)\t");
                    break;

                case BASSError.BASS_ERROR_WMA_CODEC://没有编解码器可安装
                    MT.Error(index.ToString() + " - ShowBASSError：BassWma: no appropriate codec is installed");
                    break;

                case BASSError.BASS_ERROR_WMA_INDIVIDUAL://需要个性化
                    MT.Error(index.ToString() + " - ShowBASSError：BassWma: individualization is needed");
                    break;

                case BASSError.BASS_ERROR_ACM_CANCEL://ACM编解码器选择取消
                    MT.Error(index.ToString() + " - ShowBASSError：BassEnc: ACM codec selection cancelled");
                    break;

                case BASSError.BASS_ERROR_CAST_DENIED://拒绝访问（密码无效）
                    MT.Error(index.ToString() + " - ShowBASSError：BassEnc: Access denied (invalid password)");
                    break;

                case BASSError.BASS_VST_ERROR_NOINPUTS://VST效果没有输入
                    MT.Error(index.ToString() + " - ShowBASSError：BassVst: the given effect has no inputs and is probably a VST instrument and no effect\t");
                    break;

                case BASSError.BASS_VST_ERROR_NOOUTPUTS://VST效果没有输出
                    MT.Error(index.ToString() + " - ShowBASSError：BassVst: the given effect has no outputs");
                    break;

                case BASSError.BASS_VST_ERROR_NOREALTIME://VST效果不支持实时处理
                    MT.Error(index.ToString() + " - ShowBASSError：BassVst: the given effect does not support realtime processing");
                    break;

                case BASSError.BASS_ERROR_WASAPI://WASAPI不可用
                    MT.Error(index.ToString() + " - ShowBASSError：BASSWASAPI: no WASAPI available");
                    break;

                case BASSError.BASS_ERROR_WASAPI_BUFFER://缓冲区大小无效
                    MT.Error(index.ToString() + " - ShowBASSError：BASSWASAPI: buffer size is invalid");
                    break;

                case BASSError.BASS_ERROR_WASAPI_CATEGORY://无法设置类别
                    MT.Error(index.ToString() + " - ShowBASSError：BASSWASAPI: can't set category");
                    break;

                case BASSError.BASS_ERROR_MP4_NOSTREAM://MP4不可流式播放
                    // This message explains the MP4 case: the 'mdat' atom comes before 'moov' in
                    // the file.
                    MT.Error(index.ToString() + " - ShowBASSError：BASS_AAC: non-streamable due to MP4 atom order ('mdat' before 'moov')");
                    break;

                case BASSError.BASS_ERROR_WEBM_NOTAUDIO://WebM不可流式播放
                    MT.Error(index.ToString() + " - ShowBASSError：BASSWEBM: non-streamable WebM audio");
                    break;

                case BASSError.BASS_ERROR_WEBM_TRACK://WebM的音轨编号无效
                    MT.Error(index.ToString() + " - ShowBASSError：BASSWEBM: invalid track number");
                    break;
            }

            // The code is read again here, so any non-OK code returns true, including one that
            // matched no case and printed nothing.
            if (Bass.BASS_ErrorGetCode() != 0)
                return true;
            else
                return false;
        }
    }

}
