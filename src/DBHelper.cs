/*
 * Each call opens its own SQLite connection to DbPath and disposes it afterwards, so no connection
 * outlives a statement. Open builds the tables from the embedded Schema.sql script when the file
 * is missing. GetDataTable reads through a data adapter with bound parameters. Insert and Update
 * both go through Execute, which binds none, so their values must already be written into the SQL
 * text.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace Avatar
{
    /// <summary>
    /// Runs SQL on the SQLite database. The file is created from Schema.sql when it is missing. A
    /// failed statement shows its error and gives false or an empty table.
    /// </summary>
    public class DBHelper
    {
        /// <summary>
        /// Lies beside the program and is named after AHelper.SOFTNAME. Because it is a public
        /// field, it can be pointed elsewhere before the first query.
        /// </summary>
        public static string DbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AHelper.SOFTNAME + ".db");

        private static SqliteConnection Open()
        {
            // Checked before the connection opens, because opening creates an empty file and the
            // check would then never see a new database.
            bool isNew = !File.Exists(DbPath);
            SqliteConnection conn = new SqliteConnection("Data Source=" + DbPath);
            conn.Open();
            if (isNew)
            {
                // Once this point is reached the file exists, so the script is not run again on
                // later calls, even if it fails here.
                using (StreamReader reader = new StreamReader(typeof(DBHelper).Assembly.GetManifestResourceStream("Avatar.Schema.sql")))
                using (SqliteCommand cmd = new SqliteCommand(reader.ReadToEnd(), conn))
                    cmd.ExecuteNonQuery();
            }
            return conn;
        }

        public static DataTable GetDataTable(StringBuilder sb, params SqliteParameter[] parameters)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqliteConnection conn = Open())
                using (SqliteCommand cmd = new SqliteCommand(sb.ToString(), conn))
                using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
                {
                    cmd.Parameters.AddRange(parameters);
                    da.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                MT.Error(ex.Message);
            }
            return dt;
        }

        public static bool Insert(StringBuilder sb)
        {
            return Execute(sb);
        }

        /// <summary>
        /// Several statements separated by ';' run in one call.
        /// </summary>
        public static bool Update(StringBuilder sb)
        {
            return Execute(sb);
        }

        private static bool Execute(StringBuilder sb)
        {
            try
            {
                using (SqliteConnection conn = Open())
                using (SqliteCommand cmd = new SqliteCommand(sb.ToString(), conn))
                    cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MT.Error(ex.Message);
                return false;
            }
        }
    }
}
