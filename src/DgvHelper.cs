using System;
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// Reads cells of a grid by column name. An empty cell gives "" or 0.
    /// </summary>
    public class DgvHelper
    {
        public static string GetString(DataGridView dgv, string column)
        {
            return GetString(dgv, dgv.CurrentRow.Index, column);
        }

        public static string GetString(DataGridView dgv, int row, string column)
        {
            object value = dgv.Rows[row].Cells[column].Value;
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static int GetInt(DataGridView dgv, string column)
        {
            string value = GetString(dgv, column);
            return value.Length == 0 ? 0 : Convert.ToInt32(value);
        }
    }
}
