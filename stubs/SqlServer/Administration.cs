// Part of the SQL Server stand-in (see StandIn.cs): the administration statements the program
// sends (rename, backup, logins, password) mapped onto MariaDB's own, doing the real work.
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    internal static class Administration
    {
        private const string Name = @"\[((?:[^\]]|\]\])+)\]";
        private const string Text = @"N?'((?:[^']|'')*)'";
        private static readonly RegexOptions O = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        /// <summary>
        /// Returns the statement to hand on; statements done here return DO 0.
        /// </summary>
        public static string Run(MySqlConnection Connection, string Sql)
        {
            Match m;
            if ((m = Regex.Match(Sql, @"^\s*ALTER\s+DATABASE\s+" + Name + @"\s+MODIFY\s+NAME\s*=\s*" + Name + @"\s*;?\s*$", O)).Success)
            {
                Rename(Connection, Unquote(m.Groups[1].Value), Unquote(m.Groups[2].Value));
                return "DO 0";
            }
            if ((m = Regex.Match(Sql, @"^\s*BACKUP\s+DATABASE\s+" + Name + @"\s+TO\s+DISK\s*=\s*" + Text + @"\s*;?\s*$", O)).Success)
            {
                Backup(Connection, Unquote(m.Groups[1].Value), m.Groups[2].Value.Replace("''", "'"));
                return "DO 0";
            }
            // Makes a MariaDB account reachable from any host ('%'), where SQL Server makes a
            // server login.
            if ((m = Regex.Match(Sql, @"^\s*CREATE\s+LOGIN\s+" + Name + @"\s+WITH\s+PASSWORD\s*=\s*" + Text, O)).Success)
                return "CREATE USER " + Account(m.Groups[1].Value) + " IDENTIFIED BY '" + m.Groups[2].Value + "'";
            // Does nothing in this stub, unlike SQL Server, where it makes a database user for the
            // login.
            if (Regex.IsMatch(Sql, @"^\s*CREATE\s+USER\s+" + Name + @"\s+FOR\s+LOGIN\s+" + Name, O))
                return "DO 0";
            if ((m = Regex.Match(Sql, @"^\s*ALTER\s+ROLE\s+\[?(db_datareader|db_datawriter)\]?\s+ADD\s+MEMBER\s+" + Name, O)).Success)
            {
                string rights = m.Groups[1].Value.ToLower() == "db_datareader" ? "SELECT" : "SELECT, INSERT, UPDATE, DELETE";
                return "GRANT " + rights + " ON `" + Connection.Database.Replace("`", "``") + "`.* TO " + Account(m.Groups[2].Value);
            }
            // Checks the old password with the named login but then changes the password of the
            // connected account, where SQL Server changes the named login's password.
            if ((m = Regex.Match(Sql, @"^\s*ALTER\s+LOGIN\s+" + Name + @"\s+WITH\s+PASSWORD\s*=\s*" + Text + @"\s+OLD_PASSWORD\s*=\s*" + Text, O)).Success)
            {
                string login = Unquote(m.Groups[1].Value);
                MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(Connection.ConnectionString);
                b.UserID = login;
                b.Password = m.Groups[3].Value.Replace("''", "'");
                b.Pooling = false;
                using (MySqlConnection check = new MySqlConnection(b.ConnectionString))
                    check.Open(); // throws when the old password is wrong
                return "SET PASSWORD FOR CURRENT_USER() = PASSWORD('" + m.Groups[2].Value + "')";
            }
            return Sql;
        }

        private static string Unquote(string Name) { return Name.Replace("]]", "]"); }

        private static string Account(string Login) { return "'" + Unquote(Login).Replace("'", "''") + "'@'%'"; }

        /// <summary>
        /// Makes the new database, moves each table and drops the old one, where SQL Server renames
        /// the database in place.
        /// </summary>
        private static void Rename(MySqlConnection Connection, string From, string To)
        {
            string f = "`" + From.Replace("`", "``") + "`", t = "`" + To.Replace("`", "``") + "`";
            Execute(Connection, "CREATE DATABASE " + t);
            System.Collections.Generic.List<string> tables = new System.Collections.Generic.List<string>();
            using (MySqlCommand c = new MySqlCommand("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = @D", Connection))
            {
                c.Parameters.AddWithValue("@D", From);
                using (MySqlDataReader r = c.ExecuteReader())
                    while (r.Read()) tables.Add(r.GetString(0));
            }
            foreach (string table in tables)
                Execute(Connection, "RENAME TABLE " + f + ".`" + table.Replace("`", "``") + "` TO " + t + ".`" + table.Replace("`", "``") + "`");
            // the users of the database keep their rights under its new name, as on SQL Server
            using (MySqlCommand c = new MySqlCommand("UPDATE mysql.db SET Db = @T WHERE Db = @D; FLUSH PRIVILEGES", Connection))
            {
                c.Parameters.AddWithValue("@D", From);
                c.Parameters.AddWithValue("@T", To);
                c.ExecuteNonQuery();
            }
            Execute(Connection, "DROP DATABASE " + f);
        }

        /// <summary>
        /// Writes a mariadb-dump SQL text file, not a SQL Server backup file.
        /// </summary>
        private static void Backup(MySqlConnection Connection, string Database, string File)
        {
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(Connection.ConnectionString);
            ProcessStartInfo p = new ProcessStartInfo("mariadb-dump",
                "--protocol=tcp -h " + b.Server + " -P " + b.Port + " -u \"" + b.UserID + "\" --result-file=\"" + File + "\" \"" + Database + "\"");
            p.UseShellExecute = false;
            p.RedirectStandardError = true;
            p.EnvironmentVariables["MYSQL_PWD"] = b.Password;
            using (Process d = Process.Start(p))
            {
                string error = d.StandardError.ReadToEnd();
                d.WaitForExit();
                if (d.ExitCode != 0) throw new InvalidOperationException("Backup failed: " + error);
            }
        }

        private static void Execute(MySqlConnection Connection, string Sql)
        {
            using (MySqlCommand c = new MySqlCommand(Sql, Connection)) c.ExecuteNonQuery();
        }
    }
}
