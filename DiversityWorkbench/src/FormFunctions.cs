/*
 * Creates provider-independent connections and parameterised commands, and wraps fill, scalar and
 * non-query execution. A failure there is logged, appended to a caller-held error string and
 * turned into a return value instead of an exception. Overloads without a server argument run
 * against Settings.ServerConnection. Each wrapped call opens its own connection and disposes it at
 * the end. Values bind by position, so the i-th value becomes @Pi.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace DiversityWorkbench
{
    /// <summary>
    /// Commands against the current database (Settings.ServerConnection) or another one. Values
    /// passed on are parameters @P0, @P1, ... of the SQL.
    /// </summary>
    public static class FormFunctions
    {
        #region Connection and commands

        /// <summary>
        /// The factory is looked up again on every access, by the provider name in
        /// Settings.DatabaseProvider.
        /// </summary>
        public static DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory(Settings.DatabaseProvider); }
        }

        /// <summary>
        /// An open connection to the database
        /// </summary>
        public static DbConnection Connection(ServerConnection Server)
        {
            DbConnection C = Factory.CreateConnection();
            // A null server gives an empty connection string, which Open then rejects. The caller
            // owns the open connection and must dispose it.
            C.ConnectionString = Server == null ? "" : Server.ConnectionString;
            C.Open();
            return C;
        }

        /// <summary>
        /// The command is not disposed here; the caller owns it.
        /// </summary>
        public static DbCommand Command(DbConnection Connection, string SQL, params object[] Values)
        {
            DbCommand C = Connection.CreateCommand();
            C.CommandText = SQL;
            C.CommandTimeout = Settings.TimeoutDatabase;
            // A null Values array adds no parameters. Example: values (5, "x") give @P0 = 5 and
            // @P1 = "x".
            for (int i = 0; Values != null && i < Values.Length; i++)
            {
                DbParameter P = C.CreateParameter();
                P.ParameterName = "@P" + i.ToString();
                // A null value becomes DBNull so that it is sent as SQL NULL.
                P.Value = Values[i] ?? DBNull.Value;
                C.Parameters.Add(P);
            }
            return C;
        }

        #endregion

        #region Fill table

        public static bool SqlFillTable(string SQL, ref DataTable dt, ref string Error, params object[] Values)
        {
            return SqlFillTable(Settings.ServerConnection, SQL, ref dt, ref Error, Values);
        }

        public static bool SqlFillTable(ServerConnection Server, string SQL, ref DataTable dt, ref string Error, params object[] Values)
        {
            try
            {
                using (DbConnection C = Connection(Server))
                using (DbDataAdapter A = Factory.CreateDataAdapter())
                {
                    A.SelectCommand = Command(C, SQL, Values);
                    // Fill adds rows to the caller's table, so rows already in dt stay alongside
                    // the new ones.
                    A.Fill(dt);
                }
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHandling.WriteToErrorLogFile(ex, SQL);
                // Error accumulates messages without a separator, so pass an empty string when
                // only this call's message is wanted.
                Error += ex.Message;
                return false;
            }
        }

        #endregion

        #region Scalar

        /// <summary>
        /// The first value of the result as text, "" when there is none or on failure
        /// </summary>
        /// <param name="ShowMessage">whether a failure is shown to the user</param>
        public static string SqlExecuteScalar(string SQL, bool ShowMessage)
        {
            // This overload always logs a failure and discards the error text.
            string Error = "";
            return SqlExecuteScalar(SQL, ref Error, ShowMessage, true);
        }

        public static string SqlExecuteScalar(string SQL, ref string Error, params object[] Values)
        {
            return SqlExecuteScalar(Settings.ServerConnection, SQL, ref Error, Values);
        }

        /// <param name="ShowMessage">whether a failure is shown to the user</param>
        /// <param name="WriteErrorLog">whether a failure is written to the error log</param>
        public static string SqlExecuteScalar(string SQL, ref string Error, bool ShowMessage, bool WriteErrorLog)
        {
            // An empty value array is passed, so the SQL must not use @P0 or any other parameter.
            return SqlExecuteScalar(Settings.ServerConnection, SQL, ref Error, ShowMessage, WriteErrorLog, new object[0]);
        }

        public static string SqlExecuteScalar(ServerConnection Server, string SQL, ref string Error, params object[] Values)
        {
            // Never shows a message box and always logs.
            return SqlExecuteScalar(Server, SQL, ref Error, false, true, Values);
        }

        /// <summary>
        /// This is the only path where logging and the message box can be switched.
        /// </summary>
        private static string SqlExecuteScalar(ServerConnection Server, string SQL, ref string Error, bool ShowMessage, bool WriteErrorLog, object[] Values)
        {
            try
            {
                using (DbConnection C = Connection(Server))
                using (DbCommand Cmd = Command(C, SQL, Values))
                {
                    object O = Cmd.ExecuteScalar();
                    // A NULL value, an empty result set and a failure all give "", so only Error
                    // tells an error apart.
                    return O == null || O == DBNull.Value ? "" : O.ToString();
                }
            }
            catch (Exception ex)
            {
                if (WriteErrorLog) ExceptionHandling.WriteToErrorLogFile(ex, SQL);
                if (ShowMessage) MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Error += ex.Message;
                return "";
            }
        }

        #endregion

        #region Non query

        public static bool SqlExecuteNonQuery(string SQL, ref string Error, params object[] Values)
        {
            return SqlExecuteNonQuery(Settings.ServerConnection, SQL, ref Error, Values);
        }

        public static bool SqlExecuteNonQuery(ServerConnection Server, string SQL, ref string Error, params object[] Values)
        {
            try
            {
                using (DbConnection C = Connection(Server))
                using (DbCommand Cmd = Command(C, SQL, Values))
                    Cmd.ExecuteNonQuery();
                // True means only that no exception occurred; zero affected rows still counts as
                // success.
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHandling.WriteToErrorLogFile(ex, SQL);
                Error += ex.Message;
                return false;
            }
        }

        #endregion
    }
}
