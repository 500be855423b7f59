/*
 * Drives the static BASSHelper player through Bass, using WAV files that the Ui fixture writes.
 * The tests check play states, volume attributes, EQ and reverb effects, time text, channel peaks,
 * spectrum drawing, devices, plugins and error boxes. BASSHelper keeps its switches and current
 * settings in static members, so Dispose sets them back before disposing the fixture. Without
 * that, a test that turns on a fade or changes the tempo would change the streams of later tests.
 * Play must set FilePath before calling BASSHelper.Play, because that is the file BASSHelper.Play
 * opens.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Un4seen.Bass;
using Xunit;

namespace Avatar.Tests
{
    /// <summary>
    /// The player's calls, on WAV files, with the main window started as the program starts it.
    /// </summary>
    public class BassHelperTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own Ui, with the main
        /// window and the directory that ui.Dir and ui.Wav use.
        /// </summary>
        private readonly Ui ui = new Ui();

        public void Dispose()
        {
            // The chained assignment sets all four switches to false in one statement.
            BASSHelper.IsAutoFadeIn = BASSHelper.IsAutoFadeOut = BASSHelper.IsTalkFade = BASSHelper.IsEnableEQ = false;
            BASSHelper.CurTempo = BASSHelper.DEF_TEMPO;
            BASSHelper.CurSampleRate = BASSHelper.DEF_SAMPLERATE;
            BASSHelper.CurReverb = BASSHelper.DEF_REVERB;
            ui.Dispose();
        }

        /// <summary>
        /// Passing true as the first argument opens FilePath anew. The tests pass false to resume a
        /// paused stream.
        /// </summary>
        private void Play(double seconds = 2, bool effect = false)
        {
            BASSHelper.FilePath = ui.Wav("song.wav", seconds);
            BASSHelper.Play(true, effect);
        }

        private static float Attribute(BASSAttribute attribute)
        {
            // The value starts at -1, so an attribute that was never read cannot look like a real
            // volume of 0 or 1.
            float value = -1;
            Assert.True(Bass.BASS_ChannelGetAttribute(BASSHelper.Stream, attribute, ref value));
            return value;
        }

        [Fact]
        public void PlayPauseResumeAndStop()
        {
            Play();
            Assert.Equal(PlayStates.Playing, BASSHelper.PlayState);
            Ui.Wait(100);
            BASSHelper.Pause();
            Assert.Equal(PlayStates.Paused, BASSHelper.PlayState);
            // The position is read twice, 100 ms apart, while paused. The two reads must be equal,
            // and the first must be past 0 because the song already played for 100 ms.
            long position = Bass.BASS_ChannelGetPosition(BASSHelper.Stream);
            Ui.Wait(100);
            Assert.Equal(position, Bass.BASS_ChannelGetPosition(BASSHelper.Stream));
            Assert.True(position > 0);
            BASSHelper.Play(false, false);
            Assert.Equal(PlayStates.Playing, BASSHelper.PlayState);
            Ui.Wait(50);
            Assert.True(Bass.BASS_ChannelGetPosition(BASSHelper.Stream) > position);
            BASSHelper.Stop();
            // False here means Stop left no Bass error to report.
            Assert.False(BASSHelper.ShowBASSError());
            Assert.Equal(PlayStates.Stopped, BASSHelper.PlayState);
        }

        [Fact]
        public void AutoFadeOutSlidesToSilenceBeforePauseAndStop()
        {
            BASSHelper.IsAutoFadeOut = true;
            BASSHelper.FadeOutTime = 0.2m;
            Play();
            Stopwatch watch = Stopwatch.StartNew();
            BASSHelper.Pause();
            // The fade-out lasts 0.2 s, so Pause must block about that long before it returns. The
            // 10 ms below 200 allows for timer rounding.
            Assert.True(watch.ElapsedMilliseconds >= 190);
            Assert.Equal(PlayStates.Paused, BASSHelper.PlayState);
            // The volume is back at 1 after the fade, so a resumed song is not silent.
            Assert.Equal(1, Attribute(BASSAttribute.BASS_ATTRIB_VOL));
            BASSHelper.Play(false, false);
            watch.Restart();
            BASSHelper.Stop();
            Assert.True(watch.ElapsedMilliseconds >= 190);
            // A stop after a fade-out frees the stream, which leaves the handle at 0.
            Assert.Equal(0, BASSHelper.Stream);
            Assert.Equal(PlayStates.Stopped, BASSHelper.PlayState);
        }

        [Fact]
        public void AutoFadeInRisesFromSilenceOnPlayAndResume()
        {
            BASSHelper.IsAutoFadeIn = true;
            BASSHelper.FadeInTime = 0.2m;
            Play();
            // Right after Play the fade-in has barely started. After 250 ms, which is longer than
            // the 0.2 s fade, the volume must have reached full.
            Assert.True(Attribute(BASSAttribute.BASS_ATTRIB_VOL) < 0.5f);
            Ui.Wait(250);
            Assert.Equal(1, Attribute(BASSAttribute.BASS_ATTRIB_VOL));
            BASSHelper.Pause();
            BASSHelper.Play(false, false);
            // Resuming starts a new fade from silence, not at full volume.
            Assert.True(Attribute(BASSAttribute.BASS_ATTRIB_VOL) < 0.5f);
        }

        [Fact]
        public void TalkFadeOutDucksAndTalkFadeInRestores()
        {
            BASSHelper.IsTalkFade = true;
            BASSHelper.TalkVolume = 10;
            BASSHelper.TalkFadeTime = 0.1m;
            Play();
            // TalkVolume 10 ducks the stream to 0.1 of full volume as soon as it starts, because
            // IsTalkFade is on.
            Assert.Equal(0.1f, Attribute(BASSAttribute.BASS_ATTRIB_VOL));
            BASSHelper.TalkFadeIn();
            // TalkFadeIn turns the talk switch off and slides back to full volume within the 0.1 s
            // fade time. The test therefore checks after 150 ms.
            Assert.False(BASSHelper.IsTalkFade);
            Ui.Wait(150);
            Assert.Equal(1, Attribute(BASSAttribute.BASS_ATTRIB_VOL));
        }

        [Fact]
        public void VolumeIsTheGlobalStreamVolumeInHundredths()
        {
            BASSHelper.Volume = 50;
            // Bass counts the global stream volume from 0 to 10000, so Volume 50 is stored as
            // 5000.
            Assert.Equal(5000, Bass.BASS_GetConfig(BASSConfig.BASS_CONFIG_GVOL_STREAM));
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_GVOL_STREAM, 7000);
            // The getter reads the Bass setting each time and keeps no copy of its own, so a
            // change made straight in Bass (7000) reads back as 70.
            Assert.Equal(70, BASSHelper.Volume);
        }

        [Fact]
        public void EqBandsFollowUpdatesUntilClosed()
        {
            // The gain is set before the stream exists, and OpenEQ picks it up.
            BASSHelper.EQ1000 = 4;
            Play();
            BASSHelper.IsEnableEQ = true;
            BASSHelper.OpenEQ();
            BASS_DX8_PARAMEQ band = new BASS_DX8_PARAMEQ();
            // FxEQ[5] is the 1000 Hz band: center 1000, bandwidth 18, gain 4 from EQ1000.
            Assert.True(Bass.BASS_FXGetParameters(BASSHelper.FxEQ[5], band));
            Assert.Equal(new[] { 1000f, 18f, 4f }, new[] { band.fCenter, band.fBandwidth, band.fGain });
            BASSHelper.UpdateEQ(5, 7);
            Assert.True(Bass.BASS_FXGetParameters(BASSHelper.FxEQ[5], band));
            Assert.Equal(7, band.fGain);
            BASSHelper.CloseEQ();
            BASSHelper.UpdateEQ(5, 9);
            // After CloseEQ the effect handle is gone. UpdateEQ does not create it again, so
            // reading its parameters fails.
            Assert.False(Bass.BASS_FXGetParameters(BASSHelper.FxEQ[5], band));
            // Dispose does not reset this gain, so the test clears it itself.
            BASSHelper.EQ1000 = 0;
        }

        [Fact]
        public void EffectStreamTakesTempoSampleRateAndReverb()
        {
            BASSHelper.CurTempo = 20;
            BASSHelper.CurSampleRate = 22050;
            BASSHelper.CurReverb = 10;
            Play(2, true);
            Assert.Equal(PlayStates.Playing, BASSHelper.PlayState);
            // A CurTempo of 20 shows up as a tempo attribute of 0.2, compared to 5 decimal places.
            Assert.Equal(0.2f, Attribute(BASSAttribute.BASS_ATTRIB_TEMPO), 5);
            Assert.Equal(22050, Attribute(BASSAttribute.BASS_ATTRIB_TEMPO_FREQ));
            BASS_DX8_REVERB reverb = new BASS_DX8_REVERB();
            Assert.True(Bass.BASS_FXGetParameters(BASSHelper.ReverbHandle, reverb));
            // A CurReverb of 10 is expected to give a reverb mix of -12, compared to 3 decimal
            // places.
            Assert.Equal(-12f, reverb.fReverbMix, 3);
        }

        [Fact]
        public void RmsGivesTheLeftAndRightPeaks()
        {
            Play();
            double rms = BASSHelper.RMS(BASSHelper.Stream, out int left, out int right);
            // The peaks come from the samples in the file that ui.Wav writes. This test expects
            // the left channel to peak at twice the right.
            Assert.Equal(16384, left);
            Assert.Equal(8192, right);
            Assert.True(rms > 0);
        }

        [Fact]
        public void TimesAndSeekFollowTheFile()
        {
            Play(3);
            // For a 3 second file, both the total time text and TotalSeconds give 3.
            Assert.Equal("00:00:03", BASSHelper.TotalTime);
            Assert.Equal(3, BASSHelper.TotalSeconds);
            BASSHelper.Pause();
            // Seeking to 2 s while paused moves the current time to 00:00:02 and leaves 00:00:01
            // remaining.
            BASSHelper.CurrentPosition = 2;
            Assert.Equal(2, BASSHelper.CurrentPosition);
            Assert.Equal("00:00:02", BASSHelper.CurrentTime);
            Assert.Equal("00:00:01", BASSHelper.RemainingTime);
            // Unlike the other time texts, GetMusicTime does not pad the hour to two digits.
            Assert.Equal("0:00:03", BASSHelper.GetMusicTime(BASSHelper.FilePath));
        }

        [Fact]
        public void MissingFileLeavesNoStreamAndPlaysNothing()
        {
            // A stream is playing first, so the test shows that a failed load frees the old stream
            // as well as opening nothing.
            Play();
            BASSHelper.FilePath = Path.Combine(ui.Dir, "missing.wav");
            BASSHelper.Play(true, false);
            Assert.Equal(0, BASSHelper.Stream);
            Assert.Equal(PlayStates.Stopped, BASSHelper.PlayState);
        }

        [Fact]
        public void EachSpectrumStyleDrawsThePicture()
        {
            PictureBox picture = new PictureBox { Width = 120, Height = 40 };
            BASSHelper.DrawSpectrum(picture);
            // With no stream, DrawSpectrum leaves the picture without an image.
            Assert.Null(picture.Image);
            Play();
            // The loop tries all thirteen styles, from 12 down to 0.
            for (int style = 12; style >= 0; style--)
            {
                BASSHelper.SpecIdx = style;
                // The image is cleared before each draw, so the size check cannot pass on the
                // bitmap from the style before.
                picture.Image = null;
                BASSHelper.DrawSpectrum(picture);
                Assert.Equal(picture.Size, picture.Image.Size);
            }
        }

        [Fact]
        public void DevicesPluginsAndErrors()
        {
            Assert.True(BASSHelper.GetDevices().Length > 1);
            BASSHelper.SetDeviceId(1, IntPtr.Zero);
            Assert.Equal(1, BASSHelper.GetDeviceId());
            // Device 99 does not exist, so the current device stays 1.
            BASSHelper.SetDeviceId(99, IntPtr.Zero);
            Assert.Equal(1, BASSHelper.GetDeviceId());
            Assert.False(BASSHelper.LoadPlugin(Path.Combine(ui.Dir, "bass_ape.dll")));
            // A file written by ui.Wav under a plugin name is expected to load. The bass_ape.dll
            // and missing.dll paths point to files that were not written.
            Assert.True(BASSHelper.LoadPlugin(ui.Wav("plugin.dll", 0)));
            Assert.False(BASSHelper.ShowBASSError());
            Assert.False(BASSHelper.LoadPlugin(Path.Combine(ui.Dir, "missing.dll")));
            Assert.True(BASSHelper.ShowBASSError(1));
            Ui.Wait(100);
            // After a 100 ms wait, the fixture must have counted three message boxes in this test.
            Assert.Equal(3, ui.MessageBoxes);
            Play();
            BASSHelper.Dispose();
            Assert.Equal(PlayStates.Stopped, BASSHelper.PlayState);
            // Dispose stops the player and leaves no device, so GetDeviceId reads -1.
            Assert.Equal(-1, BASSHelper.GetDeviceId());
        }
    }
}
