/*
 * Checks the database helpers on the fresh database that each Ui creates. AHelper.AddPlay builds
 * inserts from the static PlanX and PlayX values, and GetPlayCount counts rows by plan name.
 * Single quotes in the title and path are stored intact. A failing statement returns false and
 * shows one message box.
 */
using System.Text;
using Xunit;

namespace Avatar.Tests
{
    public class DataTests
    {
        [Fact]
        public void AddPlayThenGetPlayCountOnAFreshDatabase()
        {
            using (Ui ui = new Ui())
            {
                PlanX.Id = "1";
                PlayX.Title = "it's";
                PlayX.FilePath = "Tom's.wav";
                PlayX.Volume = 80;
                Assert.True(DBHelper.Insert(AHelper.AddPlay()));
                Assert.True(DBHelper.Insert(AHelper.AddPlay()));
                Assert.Equal(2, AHelper.GetPlayCount("默认时间表"));
                // A play's title is not a plan name, so counting by it finds nothing.
                Assert.Equal(0, AHelper.GetPlayCount("it's"));
                Assert.Equal("it's|Tom's.wav|80", Ui.Scalar("select Title || '|' || FilePath || '|' || Volume from tb_Play limit 1"));
                Assert.Equal(0, ui.MessageBoxes);
            }
        }

        [Fact]
        public void FailingStatementShowsItsErrorAndGivesFalse()
        {
            using (Ui ui = new Ui())
            {
                Assert.False(DBHelper.Update(new StringBuilder(" update tb_Nothing set Title = 'a';")));
                Assert.Equal(1, ui.MessageBoxes);
            }
        }
    }
}
