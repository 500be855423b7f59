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
    }
}
