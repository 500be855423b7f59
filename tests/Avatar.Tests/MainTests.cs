/*
 * Checks the main window that Ui starts. The default plan must be selected, with its plays and the
 * seeded holiday in the grids. The add play dialog must open for that plan. Clicking the spectrum
 * picture must cycle its style, and Escape must close each dialog. OnMouseDown and OnKeyDown are
 * protected members of Control, so the tests call them by reflection to raise the events directly.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Avatar.Tests
{
    public class MainTests
    {
        [Fact]
        public void StartShowsThePlanItsPlaysAndTheHolidays()
        {
            using (Ui ui = new Ui(
                "insert into tb_Play (Id, PlanId, Title, BeginTime, EndTime, Week1, FilePath, PlayMode, LoopPlay, Volume) values (7, 1, '上课', '08:00:00', '08:00:10', '√', 'a.wav', '单曲播放', '否', 90)",
                "insert into tb_Holiday (Id, Title, BeginDate, EndDate) values (8, '国庆', '2026-10-01', '2026-10-07')"))
            {
                Assert.Same(ui.Main, FrmMain.Instance);
                Assert.Equal("默认时间表", ((ComboBox)ui.Main.Controls.Find("cboPlan", true)[0]).Text);
                // PlanX.Id follows the plan that the window selected at start.
                Assert.Equal("1", PlanX.Id);
                Assert.Equal("上课", DgvHelper.GetString(ui.Main.dgvPlay, 0, "Title"));
                Assert.Equal("国庆", DgvHelper.GetString(ui.Main.dgvHoliday, 0, "Title"));
            }
        }

        [Fact]
        public void AddPlayButtonOpensTheDialogForThePlan()
        {
            using (Ui ui = new Ui())
            {
                string caption = null, plan = null;
                ui.Dialog<FrmEditPlay>("btnAddPlay", dialog =>
                {
                    caption = dialog.btnOK.Text;
                    plan = dialog.lblPlan.Text;
                    Ui.Get<TextEdit>(dialog, "txtTitle").Text = "早操";
                    dialog.btnOK.PerformClick();
                });
                Assert.Equal("增加", caption);
                Assert.Equal("默认时间表", plan);
            }
        }

        [Fact]
        public void SpectrumClickWrapsTheStyleAndKeepsIt()
        {
            using (Ui ui = new Ui())
            {
                PictureBox picture = (PictureBox)ui.Main.Controls.Find("picSpectrum", true)[0];
                MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                BASSHelper.SpecIdx = 12;
                // A left click after the last style, 12, wraps to 0.
                mouseDown.Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Assert.Equal(0, BASSHelper.SpecIdx);
                mouseDown.Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
                // Right clicks step backwards: 0 wraps to 12, and the second click gives 11.
                mouseDown.Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
                Assert.Equal(11, BASSHelper.SpecIdx);
                // The static field is changed to 3 by hand. A new window then shows 11, the style
                // the clicks chose, so that choice is kept beyond the static field.
                BASSHelper.SpecIdx = 3;
                using (FrmMain again = new FrmMain())
                {
                    again.Show();
                    Assert.Equal(11, BASSHelper.SpecIdx);
                    again.Close();
                }
            }
        }

        [Fact]
        public void EscapeClosesEachDialog()
        {
            using (Ui ui = new Ui("insert into tb_Play (Id, PlanId, Title, BeginTime, EndTime, Week1, FilePath, PlayMode, LoopPlay, Volume) values (1, 1, 'a', '08:00:00', '08:01:00', '√', 'a.wav', '单曲播放', '否', 90)"))
            {
                MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                Action<Form> escape = dialog =>
                {
                    // With KeyPreview on, the form sees Escape even when a child control has the
                    // focus.
                    Assert.True(dialog.KeyPreview);
                    keyDown.Invoke(dialog, new object[] { new KeyEventArgs(Keys.Escape) });
                    Assert.False(dialog.Visible);
                };
                // Edit needs an existing play, which is why a row is seeded.
                ui.Dialog<FrmEditPlay>("btnEditPlay", escape);
                ui.Dialog<FrmEditHoliday>("btnAddHoliday", escape);
                ui.Dialog<FrmChangePlanTime>("btnChangePlanTime", escape);
            }
        }
    }
}
