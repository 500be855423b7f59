/*
 * Exercises FrmEditPlay, opened from the main window's add and edit buttons, by filling its
 * editors by name and pressing OK. The tests check a stored play and how its fields show in the
 * main grid. They check that a plan with two plays refuses a third, and that each invalid field
 * gives one message box. They also check that the keep fields choice is written to the ini file
 * and read back, that an existing row loads and saves, and that the select button follows the play
 * mode. SeedPlay names every week column, so each seeded row must give a value for all seven.
 */
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Avatar.Tests
{
    public class PlayDialogTests
    {
        private const string SeedPlay = "insert into tb_Play (Id, PlanId, Title, BeginTime, EndTime, Week1, Week2, Week3, Week4, Week5, Week6, Week0, FilePath, PlayMode, LoopPlay, Volume) values ";

        /// <summary>
        /// The mode is the index in rgrpPlayMode. These tests show that index 0 is saved as 单曲播放
        /// and that a row stored as 文件夹顺序播放 loads as index 1.
        /// </summary>
        private static void Fill(FrmEditPlay dialog, string title, string begin, string end, int mode, string path)
        {
            Ui.Get<TextEdit>(dialog, "txtTitle").Text = title;
            Ui.Get<TimeEdit>(dialog, "teBeginTime").EditValue = begin;
            Ui.Get<TimeEdit>(dialog, "teEndTime").EditValue = end;
            Ui.Get<RadioGroup>(dialog, "rgrpPlayMode").SelectedIndex = mode;
            Ui.Get<TextEdit>(dialog, "txtFilePath").Text = path;
        }

        [Fact]
        public void AddPlayStoresItAndShowsItInTheMainWindow()
        {
            using (Ui ui = new Ui())
            {
                string file = ui.Wav("morning.wav", 1);
                ui.Dialog<FrmEditPlay>("btnAddPlay", dialog =>
                {
                    Fill(dialog, "早操", "08:00:00", "08:05:00", 0, file);
                    // Loop index 1 is saved as 否.
                    Ui.Get<RadioGroup>(dialog, "rgrpLoopPlay").SelectedIndex = 1;
                    Ui.Get<TrackBarControl>(dialog, "tbVolume").Value = 40;
                    dialog.btnOK.PerformClick();
                    Assert.Equal("增加成功", Ui.Get<LabelControl>(dialog, "lblMsg").Text);
                });
                Assert.Equal(0, ui.MessageBoxes);
                DataGridView grid = ui.Main.dgvPlay;
                Assert.Equal(1, grid.RowCount);
                // The week boxes are left as the dialog opens them. The grid shows Week1 and Week5
                // ticked and Week0 empty, so a new play starts with those days.
                Assert.Equal("早操|08:00:00|08:05:00|√|√||单曲播放|否|40", string.Join("|",
                    DgvHelper.GetString(grid, 0, "Title"), DgvHelper.GetString(grid, 0, "BeginTime"), DgvHelper.GetString(grid, 0, "EndTime"),
                    DgvHelper.GetString(grid, 0, "Week1"), DgvHelper.GetString(grid, 0, "Week5"), DgvHelper.GetString(grid, 0, "Week0"),
                    DgvHelper.GetString(grid, 0, "PlayMode"), DgvHelper.GetString(grid, 0, "LoopPlay"), DgvHelper.GetString(grid, 0, "Volume")));
                Assert.Equal("1", DgvHelper.GetString(grid, 0, "PlanId"));
            }
        }

        [Fact]
        public void UnregisteredPlanTakesNoThirdPlay()
        {
            using (Ui ui = new Ui(SeedPlay + "(1, 1, 'a', '08:00:00', '08:01:00', '√', '', '', '', '', '', '', 'a.wav', '单曲播放', '是', 90)",
                                  SeedPlay + "(2, 1, 'b', '09:00:00', '09:01:00', '√', '', '', '', '', '', '', 'b.wav', '单曲播放', '是', 90)"))
            {
                string file = ui.Wav("c.wav", 1);
                ui.Dialog<FrmEditPlay>("btnAddPlay", dialog =>
                {
                    Fill(dialog, "c", "10:00:00", "10:01:00", 0, file);
                    dialog.btnOK.PerformClick();
                });
                // Plan 1 already has two plays, so the third is refused with one message box and
                // the count stays at 2.
                Assert.Equal(1, ui.MessageBoxes);
                Assert.Equal("2", Ui.Scalar("select count(*) from tb_Play"));
            }
        }

        [Fact]
        public void EachFieldCheckStopsTheInsert()
        {
            using (Ui ui = new Ui())
            {
                string file = ui.Wav("ok.wav", 1);
                string quoted = ui.Wav("it's.wav", 1);
                ui.Dialog<FrmEditPlay>("btnAddPlay", dialog =>
                {
                    CheckedListBoxControl week = Ui.Get<CheckedListBoxControl>(dialog, "chklistWeek");
                    // Each case breaks one rule: an empty title, a begin time equal to the end
                    // time, no weekday ticked, an empty path, a single quote in the path, a
                    // missing file in mode 0, and a missing folder in mode 1.
                    var cases = new (string title, string begin, string end, int mode, string path)[]
                    {
                        ("", "08:00:00", "08:01:00", 0, file),
                        ("t", "08:01:00", "08:01:00", 0, file),
                        ("t", "08:00:00", "08:01:00", 0, null),
                        ("t", "08:00:00", "08:01:00", 0, ""),
                        ("t", "08:00:00", "08:01:00", 0, quoted),
                        ("t", "08:00:00", "08:01:00", 0, Path.Combine(ui.Dir, "missing.wav")),
                        ("t", "08:00:00", "08:01:00", 1, Path.Combine(ui.Dir, "missing")),
                    };
                    foreach (var c in cases)
                    {
                        // The null path case still uses a real file; what it breaks is that no
                        // weekday is ticked.
                        Fill(dialog, c.title, c.begin, c.end, c.mode, c.path ?? file);
                        for (int i = 0; i < 7; i++)
                            week.Items[i].CheckState = c.path == null ? CheckState.Unchecked : CheckState.Checked;
                        int shown = ui.MessageBoxes;
                        dialog.btnOK.PerformClick();
                        Ui.Wait(100);
                        // Exactly one new message box per case shows that each refusal reports
                        // once.
                        Assert.Equal(shown + 1, ui.MessageBoxes);
                    }
                });
                Assert.Equal("0", Ui.Scalar("select count(*) from tb_Play"));
            }
        }

        [Fact]
        public void KeepFieldsChoiceIsWrittenAndReadBack()
        {
            using (Ui ui = new Ui())
            {
                string file = ui.Wav("a.wav", 1);
                string title = null;
                ui.Dialog<FrmEditPlay>("btnAddPlay", dialog =>
                {
                    // Clearing the keep fields box makes a successful add empty the editors
                    // afterwards, as the blank title read back shows.
                    Ui.Get<CheckEdit>(dialog, "chkUnClean").Checked = false;
                    Fill(dialog, "a", "08:00:00", "08:01:00", 0, file);
                    dialog.btnOK.PerformClick();
                    title = Ui.Get<TextEdit>(dialog, "txtTitle").Text;
                });
                Assert.Equal("", title);
                // The default passed is true, so false here can only come from the ini file.
                Assert.False(IniHelper.GetBoolean("Main", "UnClean", true));
                bool keep = true;
                ui.Dialog<FrmEditPlay>("btnAddPlay", dialog => keep = Ui.Get<CheckEdit>(dialog, "chkUnClean").Checked);
                // The next dialog reads the stored choice back, with its box unticked.
                Assert.False(keep);
            }
        }

        [Fact]
        public void EditPlaySavesTheSelectedRowAndCloses()
        {
            using (Ui ui = new Ui(SeedPlay + "(5, 1, '上课', '08:00:00', '08:45:00', '√', '', '√', '', '', '', '√', 'a.wav', '文件夹顺序播放', '否', 70)"))
            {
                string file = ui.Wav("b.wav", 1);
                FrmEditPlay shown = null;
                string loaded = null;
                ui.Dialog<FrmEditPlay>("btnEditPlay", dialog =>
                {
                    shown = dialog;
                    CheckedListBoxControl week = Ui.Get<CheckedListBoxControl>(dialog, "chklistWeek");
                    loaded = string.Join("|", dialog.btnOK.Text, Ui.Get<TextEdit>(dialog, "txtTitle").Text, Ui.Get<TimeEdit>(dialog, "teEndTime").Text,
                        week.Items[0].CheckState, week.Items[1].CheckState, week.Items[6].CheckState,
                        Ui.Get<RadioGroup>(dialog, "rgrpPlayMode").SelectedIndex, Ui.Get<RadioGroup>(dialog, "rgrpLoopPlay").Text,
                        Ui.Get<TrackBarControl>(dialog, "tbVolume").Value);
                    Fill(dialog, "下课", "08:45:00", "08:50:00", 0, file);
                    dialog.btnOK.PerformClick();
                    // An edit closes the dialog after saving, unlike an add, which stays open and
                    // reports in lblMsg.
                    Assert.True(dialog.IsDisposed || !dialog.Visible);
                });
                // The seeded days were Week1, Week3 and Week0. Items 0 and 6 come out ticked and
                // item 1 does not, so item 0 is Week1, item 1 is Week2 and item 6 is Week0.
                Assert.Equal("修改|上课|08:45:00|Checked|Unchecked|Checked|1|否|70", loaded);
                Assert.Equal(1, ui.MessageBoxes);
                Assert.Equal("下课", DgvHelper.GetString(ui.Main.dgvPlay, 0, "Title"));
                // Mode index 0 replaced the stored 文件夹顺序播放 with 单曲播放.
                Assert.Equal("单曲播放", Ui.Scalar("select PlayMode from tb_Play where Id = 5"));
            }
        }

        [Fact]
        public void SelectButtonFollowsThePlayMode()
        {
            using (Ui ui = new Ui())
            {
                ui.Dialog<FrmEditPlay>("btnAddPlay", dialog =>
                {
                    SimpleButton select = Ui.Get<SimpleButton>(dialog, "btnSelect");
                    DevExpress.Utils.ImageCollection images = Ui.Get<DevExpress.Utils.ImageCollection>(dialog, "imageCollection1");
                    // Image 0 is the music picture and image 1 is the folder picture.
                    Assert.Equal(2, images.Images.Count);
                    // Mode 2 switches the button to folder selection with image 1, and mode 0
                    // switches it back to picking music with image 0.
                    Ui.Get<RadioGroup>(dialog, "rgrpPlayMode").SelectedIndex = 2;
                    Assert.Equal("选择文件夹", select.Text);
                    Assert.Same(images.Images[1], select.Image);
                    Ui.Get<RadioGroup>(dialog, "rgrpPlayMode").SelectedIndex = 0;
                    Assert.Equal("选择音乐", select.Text);
                    Assert.Same(images.Images[0], select.Image);
                });
            }
        }
    }
}
