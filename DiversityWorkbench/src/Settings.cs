using System;
using System.IO;

namespace DiversityWorkbench
{
    /// <summary>
    /// The current connection and the values every command and connection use; kept in the user
    /// settings (Properties.Settings) where they outlive the session.
    /// </summary>
    public static class Settings
    {
        #region Connection

        public static ServerConnection ServerConnection;

        public static string ConnectionString
        {
            get { return Settings.ServerConnection == null ? "" : Settings.ServerConnection.ConnectionString; }
        }

        /// <summary>
        /// Invariant name of the ADO.NET provider (appSettings DatabaseProvider of App.config), System.Data.SqlClient by default
        /// </summary>
        public static string DatabaseProvider
        {
            get { return System.Configuration.ConfigurationManager.AppSettings["DatabaseProvider"] ?? "System.Data.SqlClient"; }
        }

        #endregion

        #region Timeouts (seconds)

        public static int TimeoutDatabase
        {
            get { return Properties.Settings.Default.TimeoutDatabase; }
            set { Properties.Settings.Default.TimeoutDatabase = value; Properties.Settings.Default.Save(); }
        }

        public static int TimeoutConnection
        {
            get { return Properties.Settings.Default.TimeoutConnection; }
            set { Properties.Settings.Default.TimeoutConnection = value; Properties.Settings.Default.Save(); }
        }

        #endregion

        #region Files

        /// <summary>
        /// The folder where the program writes its files (error log, exports, archives)
        /// </summary>
        public static string ResourcesDirectory
        {
            get
            {
                string Dir = Properties.Settings.Default.ResourcesDirectory;
                if (Dir == null || Dir.Length == 0)
                    Dir = AppDomain.CurrentDomain.BaseDirectory;
                Directory.CreateDirectory(Dir);
                return Dir;
            }
            set { Properties.Settings.Default.ResourcesDirectory = value; Properties.Settings.Default.Save(); }
        }

        #endregion
    }
}
