/*
 * Holds one server address, database name and login, and turns them into a SqlClient-style
 * connection string and back through DbConnectionStringBuilder. The string it builds also carries
 * the connect timeout from Settings.TimeoutConnection. The parsing constructor accepts the same
 * keys or their common synonyms, and Copy gives the same server and login for another database.
 */
using System;
using System.Data.Common;

namespace DiversityWorkbench
{
    /// <summary>
    /// A database on a server with the login to reach it, in SqlClient's connection string form
    /// </summary>
    public class ServerConnection
    {
        #region Properties

        public string DatabaseServer = "";
        public int Port;
        public string DatabaseName = "";
        public string LoginName = "";
        public string Password = "";
        public bool IsTrustedConnection;

        public string DisplayText
        {
            // A port is shown only when above zero, e.g. Projects on db01 with port 1433 gives
            // "Projects (db01, 1433)".
            get { return this.DatabaseName + " (" + this.DatabaseServer + (this.Port > 0 ? ", " + this.Port.ToString() : "") + ")"; }
        }

        public string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder B = new DbConnectionStringBuilder();
                // SqlClient takes the port after a comma in Data Source, so db01 with 1433 gives
                // "db01,1433"; Port 0 leaves the bare host.
                B["Data Source"] = this.DatabaseServer + (this.Port > 0 ? "," + this.Port.ToString() : "");
                B["Initial Catalog"] = this.DatabaseName;
                if (this.IsTrustedConnection)
                    B["Integrated Security"] = "True";
                else
                {
                    B["User ID"] = this.LoginName;
                    B["Password"] = this.Password;
                }
                B["Connect Timeout"] = Settings.TimeoutConnection;
                return B.ConnectionString;
            }
        }

        #endregion

        #region Construction

        public ServerConnection() { }

        public ServerConnection(string ConnectionString)
        {
            DbConnectionStringBuilder B = new DbConnectionStringBuilder();
            B.ConnectionString = ConnectionString;
            string Source = this.Value(B, "Data Source", "Server");
            string[] HostPort = Source.Split(',');
            this.DatabaseServer = HostPort[0].Trim();
            // A port that is not a number leaves Port at 0, and the string is then built without a
            // port.
            if (HostPort.Length > 1) int.TryParse(HostPort[1], out this.Port);
            this.DatabaseName = this.Value(B, "Initial Catalog", "Database");
            string Integrated = this.Value(B, "Integrated Security", "Trusted_Connection").ToLower();
            // Any other value, or a missing key (Value gives ""), means a login with name and
            // password.
            this.IsTrustedConnection = Integrated == "true" || Integrated == "sspi" || Integrated == "yes";
            this.LoginName = this.Value(B, "User ID", "UID");
            this.Password = this.Value(B, "Password", "PWD");
        }

        /// <summary>
        /// Gives the value of the first listed key present with a non-null value, else "", so
        /// callers never get null.
        /// </summary>
        private string Value(DbConnectionStringBuilder B, params string[] Keys)
        {
            foreach (string K in Keys)
            {
                object O;
                if (B.TryGetValue(K, out O) && O != null) return O.ToString();
            }
            return "";
        }

        /// <summary>
        /// The same server and login for another database
        /// </summary>
        public ServerConnection Copy(string DatabaseName)
        {
            // All fields are strings, ints and bools, so changing the copy leaves this instance as
            // it was.
            ServerConnection C = (ServerConnection)this.MemberwiseClone();
            C.DatabaseName = DatabaseName;
            return C;
        }

        #endregion
    }
}
