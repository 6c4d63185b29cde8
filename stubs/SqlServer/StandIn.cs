// Stand-in for SQL Server (the server can't be had here): a small ADO.NET provider registered in
// App.config under its own invariant name. It takes SqlClient connection strings, hands every
// command on to the local MariaDB started by start-mariadb.sh (sql_mode=MSSQL, which takes
// [brackets]) through MySqlConnector, and rewrites only the T-SQL forms the program sends that
// MariaDB lacks. Named in the README.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();
        public override DbConnection CreateConnection() { return new StandInConnection(); }
        public override DbCommand CreateCommand() { return new StandInCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new StandInDataAdapter(); }
        /// <summary>
        /// Gives a MySqlParameter, where SqlClientFactory gives a SqlParameter.
        /// </summary>
        public override DbParameter CreateParameter() { return new MySqlParameter(); }
        /// <summary>
        /// Gives a plain DbConnectionStringBuilder, where SqlClientFactory gives a
        /// SqlConnectionStringBuilder with typed properties.
        /// </summary>
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
    }

    public sealed class StandInDataAdapter : DbDataAdapter { }

    public sealed class StandInConnection : DbConnection
    {
        private string _ConnectionString = "";
        internal readonly MySqlConnection Inner = new MySqlConnection();

        public override string ConnectionString
        {
            get { return this._ConnectionString; }
            set { this._ConnectionString = value ?? ""; this.Inner.ConnectionString = ToMariaDb(this._ConnectionString); }
        }

        /// <summary>
        /// Data Source=host,port;Initial Catalog=db;User ID=..;Password=.. or Integrated Security=True
        /// (the local account named as the operating system user, made by start-mariadb.sh).
        /// </summary>
        public static string ToMariaDb(string SqlClientConnectionString)
        {
            DbConnectionStringBuilder s = new DbConnectionStringBuilder();
            s.ConnectionString = SqlClientConnectionString;
            MySqlConnectionStringBuilder m = new MySqlConnectionStringBuilder();
            string source = Value(s, "Data Source", "Server", "Address") ?? "127.0.0.1";
            string[] hostPort = source.Split(',');
            m.Server = hostPort[0].Trim();
            if (hostPort.Length > 1) m.Port = uint.Parse(hostPort[1].Trim());
            m.Database = Value(s, "Initial Catalog", "Database") ?? "";
            string integrated = (Value(s, "Integrated Security", "Trusted_Connection") ?? "").ToLower();
            if (integrated == "true" || integrated == "sspi" || integrated == "yes")
            {
                // Integrated Security logs in as the operating system user name with an empty
                // password, where SqlClient uses Windows authentication.
                m.UserID = Environment.UserName;
                m.Password = "";
            }
            else
            {
                m.UserID = Value(s, "User ID", "UID", "User") ?? "";
                m.Password = Value(s, "Password", "PWD") ?? "";
            }
            string timeout = Value(s, "Connect Timeout", "Connection Timeout", "Timeout");
            if (timeout != null) m.ConnectionTimeout = uint.Parse(timeout);
            m.AllowUserVariables = true;
            m.SslMode = MySqlSslMode.None;
            m.AllowPublicKeyRetrieval = true;
            return m.ConnectionString;
        }

        private static string Value(DbConnectionStringBuilder s, params string[] Keys)
        {
            foreach (string k in Keys)
            {
                object o;
                if (s.TryGetValue(k, out o) && o != null) return o.ToString();
            }
            return null;
        }

        public override string Database { get { return this.Inner.Database; } }
        public override string DataSource { get { return this.Inner.DataSource; } }
        public override string ServerVersion { get { return this.Inner.ServerVersion; } }
        public override ConnectionState State { get { return this.Inner.State; } }
        public override int ConnectionTimeout { get { return this.Inner.ConnectionTimeout; } }
        public override void ChangeDatabase(string databaseName) { this.Inner.ChangeDatabase(databaseName); }
        public override void Close() { this.Inner.Close(); }
        public override void Open() { this.Inner.Open(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return this.Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new StandInCommand() { Connection = this }; }
        protected override void Dispose(bool disposing) { if (disposing) this.Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class StandInCommand : DbCommand
    {
        private readonly MySqlCommand _Inner = new MySqlCommand();
        private StandInConnection _Connection;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return this._Inner.CommandTimeout; } set { this._Inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return this._Inner.CommandType; } set { this._Inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return this._Inner.UpdatedRowSource; } set { this._Inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection
        {
            get { return this._Connection; }
            set { this._Connection = (StandInConnection)value; this._Inner.Connection = this._Connection == null ? null : this._Connection.Inner; }
        }
        protected override DbParameterCollection DbParameterCollection { get { return this._Inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return this._Inner.Transaction; } set { this._Inner.Transaction = (MySqlTransaction)value; } }
        public override void Cancel() { this._Inner.Cancel(); }
        protected override DbParameter CreateDbParameter() { return new MySqlParameter(); }
        /// <summary>
        /// Does nothing here, unlike SqlCommand.Prepare, which prepares the statement on the
        /// server.
        /// </summary>
        public override void Prepare() { }

        private void Prepared()
        {
            this._Inner.CommandText = Administration.Run(this._Connection.Inner, TSql.Rewrite(this.CommandText));
        }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { this.Prepared(); return this._Inner.ExecuteReader(behavior); }
        public override int ExecuteNonQuery() { this.Prepared(); return this._Inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { this.Prepared(); return this._Inner.ExecuteScalar(); }
        protected override void Dispose(bool disposing) { if (disposing) this._Inner.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>
    /// The T-SQL forms of the program's statements that MariaDB lacks, turned into MariaDB's own.
    /// </summary>
    public static class TSql
    {
        private static readonly RegexOptions O = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        /// <summary>
        /// Each view gives only the few columns listed, where SQL Server's sys views have many
        /// more.
        /// </summary>
        private static readonly Dictionary<string, string> SystemViews = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "sys.databases", "(SELECT SCHEMA_NAME AS name FROM INFORMATION_SCHEMA.SCHEMATA)" },
            { "sys.server_principals", "(SELECT DISTINCT User AS name, 'S' AS type FROM mysql.user WHERE User <> '' AND User <> 'mariadb.sys')" },
            { "sys.database_principals", "(SELECT DISTINCT GRANTEE AS name FROM INFORMATION_SCHEMA.SCHEMA_PRIVILEGES WHERE TABLE_SCHEMA = DATABASE())" },
            { "sys.dm_exec_sessions", "(SELECT ID AS session_id, USER AS login_name, HOST AS host_name, DB AS database_name, COMMAND AS status, TIME AS seconds, INFO AS command_text FROM INFORMATION_SCHEMA.PROCESSLIST)" },
        };

        public static string Rewrite(string Sql)
        {
            string s = Sql ?? "";
            foreach (KeyValuePair<string, string> v in SystemViews)
                s = Regex.Replace(s, @"(?<![\w.])" + Regex.Escape(v.Key) + @"(?!\w)", v.Value + " AS " + v.Key.Replace(".", "_"), O);
            // SELECT TOP n ... -> SELECT ... LIMIT n
            Match top = Regex.Match(s, @"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*\(?\s*(\d+)\s*\)?\s+", O);
            if (top.Success)
                s = top.Groups[1].Value + s.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[2].Value;
            // UPDATE A SET ... FROM T A WHERE ... -> UPDATE T A SET ... WHERE ...
            Match upd = Regex.Match(s, @"^\s*UPDATE\s+(\w+)\s+SET\s+(.*?)\s+FROM\s+(\[[^\]]+\]|\w+)\s+(?:AS\s+)?\1\s+(WHERE\s+.*)$", O);
            if (upd.Success)
                s = "UPDATE " + upd.Groups[3].Value + " " + upd.Groups[1].Value + " SET " + upd.Groups[2].Value + " " + upd.Groups[4].Value;
            s = Regex.Replace(s, @"\bSET\s+IDENTITY_INSERT\s+\S+\s+(ON|OFF)\s*;?", "", O);
            s = Regex.Replace(s, @"\bIDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "AUTO_INCREMENT", O);
            s = Regex.Replace(s, @"\bN?VARCHAR\s*\(\s*MAX\s*\)", "LONGTEXT", O);
            s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "CURRENT_TIMESTAMP", O);
            s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)", "LAST_INSERT_ID()", O);
            s = Regex.Replace(s, @"\bDB_NAME\s*\(\s*\)", "DATABASE()", O);
            s = Regex.Replace(s, @"\bSUSER_SNAME\s*\(\s*\)", "SUBSTRING_INDEX(CURRENT_USER(), '@', 1)", O);
            s = Regex.Replace(s, @"\bTABLE_CATALOG\b", "TABLE_SCHEMA", O);
            s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", O);
            s = Regex.Replace(s, @"\bLEN\s*\(", "CHAR_LENGTH(", O);
            return s;
        }
    }
}
