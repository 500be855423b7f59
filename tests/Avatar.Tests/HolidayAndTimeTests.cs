/*
 * Opens the holiday dialog and the plan time shift dialog from buttons on the main window through
 * ui.Dialog. The editors are filled by the names that Ui.Get finds. The holiday tests check that a
 * blank title and an end date before the begin date are each refused with a message box. They also
 * check that a valid holiday lands in the holiday grid, and that editing loads the selected row
 * and then saves it. The shift tests seed tb_Play rows and check that every play moves by the
 * chosen minutes, wrapping across midnight, and that the main grid follows.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Avatar.Tests
{
    public class HolidayAndTimeTests
    {
        private static void Fill(FrmEditHoliday dialog, string title, string begin, string end)
        {
            Ui.Get<TextEdit>(dialog, "txtTitle").Text = title;
            Ui.Get<DateEdit>(dialog, "deBeginDate").EditValue = begin;
            Ui.Get<DateEdit>(dialog, "deEndDate").EditValue = end;
        }

        [Fact]
        public void AddHolidayChecksItsFieldsAndStoresIt()
        {
            using (Ui ui = new Ui())
            {
                ui.Dialog<FrmEditHoliday>("btnAddHoliday", dialog =>
                {
                    Assert.Equal("增加", dialog.btnOK.Text);
                    // A title of only a space is refused as empty.
                    Fill(dialog, " ", "2026-10-01", "2026-10-07");
                    dialog.btnOK.PerformClick();
                    // An end date one day before the begin date is refused with a second message
                    // box.
                    Fill(dialog, "国庆", "2026-10-08", "2026-10-07");
                    dialog.btnOK.PerformClick();
                    Ui.Wait(100);
                    Assert.Equal(2, ui.MessageBoxes);
                    // Neither refused attempt stored a row.
                    Assert.Equal(0, FrmMain.Instance.dgvHoliday.RowCount);
                    Fill(dialog, "国庆", "2026-10-01", "2026-10-07");
                    dialog.btnOK.PerformClick();
                });
                // The valid add shows no message box, so the count stays at 2.
                Assert.Equal(2, ui.MessageBoxes);
                Assert.Equal("国庆", DgvHelper.GetString(ui.Main.dgvHoliday, 0, "Title"));
                Assert.Equal(new System.DateTime(2026, 10, 7), System.Convert.ToDateTime(DgvHelper.GetString(ui.Main.dgvHoliday, 0, "EndDate")));
            }
        }

        [Fact]
        public void EditHolidaySavesTheSelectedRow()
        {
            using (Ui ui = new Ui("insert into tb_Holiday (Id, Title, BeginDate, EndDate) values (3, '元旦', '2027-01-01', '2027-01-01')"))
            {
                string loaded = null;
                ui.Dialog<FrmEditHoliday>("btnEditHoliday", dialog =>
                {
                    loaded = dialog.btnOK.Text + "|" + Ui.Get<TextEdit>(dialog, "txtTitle").Text + "|" + Ui.Get<DateEdit>(dialog, "deBeginDate").DateTime.ToString("yyyy-MM-dd");
                    Fill(dialog, "新年", "2027-01-01", "2027-01-03");
                    dialog.btnOK.PerformClick();
                });
                // The dialog opens in edit mode, with the seeded title and begin date loaded.
                Assert.Equal("修改|元旦|2027-01-01", loaded);
                // Saving an edit shows one message box.
                Assert.Equal(1, ui.MessageBoxes);
                Assert.Equal("新年", DgvHelper.GetString(ui.Main.dgvHoliday, 0, "Title"));
            }
        }

        private const string SeedPlay = "insert into tb_Play (Id, PlanId, Title, BeginTime, EndTime, Week1, FilePath, PlayMode, LoopPlay, Volume) values ";

        [Fact]
        public void ShiftAllListedPlaysLaterAndEarlierAcrossMidnight()
        {
            using (Ui ui = new Ui(SeedPlay + "(1, 1, 'a', '08:00:00', '08:00:10', '√', 'a.wav', '单曲播放', '否', 90)",
                                  SeedPlay + "(2, 1, 'b', '23:58:00', '23:59:00', '√', 'b.wav', '单曲播放', '否', 90)"))
            {
                // Pressing OK with the dialog's starting values moves every play 5 minutes later:
                // 08:00 becomes 08:05, and 23:58 and 23:59 wrap to 00:03 and 00:04.
                ui.Dialog<FrmChangePlanTime>("btnChangePlanTime", dialog =>
                {
                    Ui.Get<SimpleButton>(dialog, "btnOK").PerformClick();
                    Assert.Equal("08:05:00 08:05:10 00:03:00 00:04:00", Ui.Scalar("select group_concat(BeginTime || ' ' || EndTime, ' ') from (select * from tb_Play order by Id)"));
                    // Moving 10 minutes earlier takes 08:05 back to 07:55, and wraps 00:03 and
                    // 00:04 back to 23:53 and 23:54.
                    Ui.Get<RadioButton>(dialog, "rbtnEarlier").Checked = true;
                    Ui.Get<NumericUpDown>(dialog, "udMinute").Value = 10;
                    Ui.Get<SimpleButton>(dialog, "btnOK").PerformClick();
                    Assert.Equal("调整成功", Ui.Get<LabelControl>(dialog, "lblMsg").Text);
                });
                Assert.Equal("07:55:00 07:55:10 23:53:00 23:54:00", Ui.Scalar("select group_concat(BeginTime || ' ' || EndTime, ' ') from (select * from tb_Play order by Id)"));
                Assert.Equal("07:55:00", DgvHelper.GetString(ui.Main.dgvPlay, 0, "BeginTime"));
                // A successful shift reports in lblMsg, not in a message box.
                Assert.Equal(0, ui.MessageBoxes);
            }
        }

        [Fact]
        public void ShiftWithNoPlaysGivesAnError()
        {
            using (Ui ui = new Ui())
            {
                // With no plays to shift, OK gives one error box.
                ui.Dialog<FrmChangePlanTime>("btnChangePlanTime", dialog => Ui.Get<SimpleButton>(dialog, "btnOK").PerformClick());
                Assert.Equal(1, ui.MessageBoxes);
            }
        }
    }
}
