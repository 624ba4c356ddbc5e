// Stand-in for System.Data.OleDb (Jet): Mono has no OleDb, so the calls go to SQLite through
// Mono.Data.Sqlite; the .mdb named by "Data Source" is a SQLite file.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
            jet.ConnectionString = connectionString;
            SqliteConnectionStringBuilder b = new SqliteConnectionStringBuilder();
            b.DataSource = jet["Data Source"].ToString().Replace('\\', Path.DirectorySeparatorChar);
            b.FailIfMissing = true;
            Sqlite = new SqliteConnection(b.ToString());
        }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }

        // "Tables" lists the user tables as Jet does; sqlite_sequence is left out.
        public DataTable GetSchema(string collectionName)
        {
            DataTable dt = new DataTable("Tables");
            foreach (string c in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" })
                dt.Columns.Add(c);
            using (SqliteCommand cmd = new SqliteCommand("select name from sqlite_master where type='table'"
                + " and name not like 'sqlite!_%' escape '!' order by name collate nocase", Sqlite))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                    dt.Rows.Add(null, null, r.GetString(0), "TABLE");
            }
            return dt;
        }

        // Jet's "AUTOINCREMENT PRIMARY KEY" column; the rest of the SQL is the same in SQLite.
        internal static string FromJet(string sql)
        {
            return Regex.Replace(sql, @"\bAUTOINCREMENT\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        }
    }
}
