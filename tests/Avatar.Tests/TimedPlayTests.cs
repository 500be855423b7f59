/*
 * Tests scheduled playback of one tb_Play row by calling PlayByTime with chosen times instead of
 * the real clock. Start builds a Ui, stops tmrPlay, inserts the row with the given path, mode and
 * loop values, then calls InitPlay. Each test writes its WAV files with Ui.Wav and checks
 * BASSHelper's static state after each call.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Avatar.Tests
{
    /// <summary>
    /// The main window's player, driven with a given time. 2026-12-14 is a Monday (Week1).
    /// </summary>
    public class TimedPlayTests
    {
        /// <summary>
        /// Midnight of the Monday; the tests add 8 hours and 1 second to land one second inside the
        /// row's 08:00:00 to 08:00:10 span.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2026, 12, 14);

        /// <summary>The main window with its clock stopped and one play of the file or folder in Dir.</summary>
        private static Ui Start(string name, string mode, string loop, params string[] seedSql)
        {
            Ui ui = new Ui(seedSql);
            // Stopped so that playback is driven only by the times the tests pass to PlayByTime.
            Ui.Get<Timer>(ui.Main, "tmrPlay").Stop();
            // Week1 is checked and Week2 is left empty; with an empty name, Path.Combine returns
            // Dir itself, which is how the folder test points the row at a folder.
            Assert.True(DBHelper.Insert(new StringBuilder(string.Format("insert into tb_Play (Id, PlanId, Title, BeginTime, EndTime, Week1, Week2, FilePath, PlayMode, LoopPlay, Volume) values (1, 1, '铃声', '08:00:00', '08:00:10', '√', '', '{0}', '{1}', '{2}', 60)", Path.Combine(ui.Dir, name), mode, loop))));
            ui.Main.InitPlay();
            return ui;
        }

        [Fact]
        public void DuePlayStartsAndItsEndStopsIt()
        {
            using (Ui ui = Start("bell.wav", "单曲播放", "否"))
            {
                string file = ui.Wav("bell.wav", 2);
                ui.Main.PlayByTime(Monday.AddHours(8).AddSeconds(1));
                Assert.Equal(PlayStates.Playing, BASSHelper.PlayState);
                Assert.Equal(file, BASSHelper.FilePath);
                Assert.Equal(60, BASSHelper.Volume);
                // Pumps messages for 200 ms so the window can draw the spectrum image before it is
                // checked.
                Ui.Wait(200);
                Assert.NotNull(((PictureBox)ui.Main.Controls.Find("picSpectrum", true)[0]).Image);
                Assert.StartsWith("铃声", ui.Main.Controls.Find("lblPlaying", true)[0].Text);
                // 08:00:10 is the row's EndTime, so playback is stopped exactly at the end.
                ui.Main.PlayByTime(Monday.AddHours(8).AddSeconds(10));
                Assert.Equal(PlayStates.Stopped, BASSHelper.PlayState);
            }
        }

        [Fact]
        public void HolidayAndUncheckedWeekdayKeepItSilent()
        {
            using (Ui ui = Start("x.wav", "单曲播放", "是", "insert into tb_Holiday (Id, Title, BeginDate, EndDate) values (2, '假', '2026-12-13', '2026-12-14')"))
            {
                ui.Wav("x.wav", 1);
                // The holiday row runs from the day before up to and including Monday, so nothing
                // plays even though Week1 is checked.
                ui.Main.PlayByTime(Monday.AddHours(8).AddSeconds(1));
                Assert.Equal(PlayStates.Stopped, BASSHelper.PlayState);
                // Eight days on is a Tuesday, and the row's Week2 column is empty.
                ui.Main.PlayByTime(Monday.AddDays(8).AddHours(8).AddSeconds(1));
                Assert.Equal(PlayStates.Stopped, BASSHelper.PlayState);
                // Seven days on is the next Monday, outside the holiday, so the row plays.
                ui.Main.PlayByTime(Monday.AddDays(7).AddHours(8).AddSeconds(1));
                Assert.Equal(PlayStates.Playing, BASSHelper.PlayState);
            }
        }

        [Fact]
        public void FolderPlaysInNameOrderToItsLastFile()
        {
            using (Ui ui = Start("", "文件夹顺序播放", "否"))
            {
                // The files are written in reverse name order, next to a .txt file that sorts
                // first, so the test shows that playback follows file names and skips the text
                // file.
                ui.Wav("002.wav", 0.1);
                ui.Wav("001.wav", 0.1);
                File.WriteAllText(Path.Combine(ui.Dir, "000.txt"), "");
                DateTime now = Monday.AddHours(8).AddSeconds(1);
                ui.Main.PlayByTime(now);
                Assert.Equal("001.wav", Path.GetFileName(BASSHelper.FilePath));
                // Each file lasts 0.1 s (800 frames), so after 200 ms it has ended and the next
                // call at the same time moves on to the next file.
                Ui.Wait(200);
                ui.Main.PlayByTime(now);
                Assert.Equal("002.wav", Path.GetFileName(BASSHelper.FilePath));
                Assert.Equal(PlayStates.Playing, BASSHelper.PlayState);
                Ui.Wait(200);
                ui.Main.PlayByTime(now);
                // After the last file, with loop off, playback stays stopped and FilePath still
                // names 002.wav.
                Assert.Equal(PlayStates.Stopped, BASSHelper.PlayState);
                Assert.Equal("002.wav", Path.GetFileName(BASSHelper.FilePath));
            }
        }

        [Fact]
        public void LoopedFileStartsAgainAfterItEnds()
        {
            using (Ui ui = Start("loop.wav", "单曲播放", "是"))
            {
                ui.Wav("loop.wav", 0.1);
                DateTime now = Monday.AddHours(8).AddSeconds(1);
                ui.Main.PlayByTime(now);
                // The 0.1 s file has ended after 200 ms, and because the row loops, the next call
                // at the same time starts it again.
                Ui.Wait(200);
                Assert.Equal(PlayStates.Stopped, BASSHelper.PlayState);
                ui.Main.PlayByTime(now);
                Assert.Equal(PlayStates.Playing, BASSHelper.PlayState);
            }
        }
    }
}
