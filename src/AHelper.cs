/*
 * Holds shared helpers: app-wide constants, a form icon setter, and two SQL builders that splice
 * values into query text. GetPlayCount runs its query through DBHelper and returns the count.
 * AddPlay only builds an insert from the static PlanX and PlayX state and returns the text for the
 * caller to run. Free-text values pass through SqlText first.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Avatar.Properties;

namespace Avatar
{
    public class AHelper
    {
        public static int SOFTNO = 12;
        public static string SOFTNAME = "seldenix";
        public static string BACKUP_PATH = "D:\\seldenix（备份目录）";
        public const string URL_Taobao = "https://shop.example/item.htm?id=100000";
        public static string TRIAL = "未注册限制：试用7天，保存2个主题";
        public static void SetIcon(Form frm)
        {
            frm.Icon = Resources.music_72;
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Counts tb_Play rows joined to the tb_Plan row whose Content equals PlanName; a name with
        /// no match yields 0, since count(*) still returns one row.
        /// </summary>
        public static int GetPlayCount(string PlanName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" select count(*)           ");
            sb.Append(" from tb_Plan a, tb_Play b ");
            sb.Append(" where a.Id = b.PlanId     ");
            sb.Append(" and  a.Content ='" + SqlText(PlanName) + "'");
            using (DataTable dt = DBHelper.GetDataTable(sb))
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
        }

        /// <summary>
        /// Reads PlanX.Id and the PlayX fields, so both must be set before calling. Values follow
        /// the column list order, with Week0 after Week6. The Id is appended without quotes added
        /// here.
        /// </summary>
        public static StringBuilder AddPlay()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into tb_Play ( ");
            sb.Append(" Id,       ");
            sb.Append(" PlanId,   ");
            sb.Append(" Title,    ");
            sb.Append(" BeginTime,");
            sb.Append(" EndTime,  ");
            sb.Append(" Week1,    ");
            sb.Append(" Week2,    ");
            sb.Append(" Week3,    ");
            sb.Append(" Week4,    ");
            sb.Append(" Week5,    ");
            sb.Append(" Week6,    ");
            sb.Append(" Week0,    ");
            sb.Append(" FilePath, ");
            sb.Append(" PlayMode, ");
            sb.Append(" LoopPlay, ");
            sb.Append(" Volume    ");
            sb.Append(" ) values (");
            sb.Append(GuidHelper.NewGuid(true) + ",'");
            sb.Append(PlanX.Id + "','");
            sb.Append(SqlText(PlayX.Title) + "','");
            sb.Append(PlayX.BeginTime + "','");
            sb.Append(PlayX.EndTime + "','");
            sb.Append(PlayX.Week1 + "','");
            sb.Append(PlayX.Week2 + "','");
            sb.Append(PlayX.Week3 + "','");
            sb.Append(PlayX.Week4 + "','");
            sb.Append(PlayX.Week5 + "','");
            sb.Append(PlayX.Week6 + "','");
            sb.Append(PlayX.Week0 + "','");
            sb.Append(SqlText(PlayX.FilePath) + "','");
            sb.Append(PlayX.PlayMode + "','");
            sb.Append(PlayX.LoopPlay + "','");
            sb.Append(PlayX.Volume.ToString() + "');");
            return sb;
        }
    }
}
