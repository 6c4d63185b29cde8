/*
 * Runs the main window: on load it connects with the saved connection, and Connect is the common
 * end point of loading, choosing a connection, creating a database and updating one. Connect tests
 * the server, stores the connection without its password, shows or hides the administration and
 * update menus, and loads data only when the database version equals the version in the settings.
 * CreateDatabase and the update menu both run UpdateDatabase, which walks the chained version
 * scripts from the database's current version, and then connect again so the title, menus and data
 * follow the new version.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DiversityWorkbench;

namespace DiversityProjects
{
    public partial class FormDiversityProjects : Form
    {
        #region Construction

        /// <summary>
        /// -1 means no project is selected; Connect sets it back to -1 whenever it succeeds.
        /// </summary>
        private int _ProjectID = -1;

        public FormDiversityProjects()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A new array is built on each get, holding fourteen adapters from the project table
        /// through the archive identifiers.
        /// </summary>
        private DataSetDiversityProjectsTableAdapters.TableAdapterBase[] Adapters
        {
            get
            {
                return new DataSetDiversityProjectsTableAdapters.TableAdapterBase[] { this.projectTableAdapter, this.projectSettingTableAdapter,
                    this.projectAgentTableAdapter, this.projectAgentRoleTableAdapter, this.projectIdentifierTypeTableAdapter, this.projectLicenseTableAdapter,
                    this.projectResourceTableAdapter, this.projectDescriptorTableAdapter, this.projectDescriptorElementTableAdapter, this.projectIdentifierTableAdapter,
                    this.projectArchiveTableAdapter, this.projectReferenceTableAdapter, this.language_EnumTableAdapter, this.projectArchiveIdentifierTableAdapter };
            }
        }

        #endregion

        #region Form events

        private void FormDiversityProjects_Load(object sender, EventArgs e)
        {
            // The log is cleared only when the workbench setting asks for it, and before the error
            // log options are set.
            if (DiversityWorkbench.Properties.Settings.Default.ClearErrorLogAtStart)
                ExceptionHandling.ClearErrorLogFile();
            this.setErrorLogOptions();
            string Error = "";
            // A failed connection only warns; the form stays open with the administration and
            // update menus hidden by Connect, so a database can still be chosen or created.
            if (!this.Connect(this.SavedConnection(), ref Error))
                MessageBox.Show("The connection to the database failed:\r\n" + Error + "\r\n\r\nPlease choose Connection > Database ... or Create database ...",
                    "Connection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void FormDiversityProjects_FormClosing(object sender, FormClosingEventArgs e)
        {
            string Error = "";
            // A failed save is shown but does not stop the closing, since e.Cancel is never set.
            if (!this.SaveProject(ref Error))
                MessageBox.Show("Saving the project failed:\r\n" + Error);
            // Both settings stores are written: the workbench one, which holds the connection
            // string, and the submission import settings.
            DiversityWorkbench.Properties.Settings.Default.Save();
            GFBio.SettingsGFBio.Default.Save();
        }

        private void xGA1024X768ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            // A maximized window does not take a new size, so it is set to Normal first.
            this.Size = new System.Drawing.Size(1024, 768);
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Connection

        /// <summary>
        /// The connection of the last session, at first start the one of App.config
        /// </summary>
        internal ServerConnection SavedConnection()
        {
            // An empty saved string, as at the first start, falls back to the test connection
            // string of the application settings.
            string Saved = DiversityWorkbench.Properties.Settings.Default.ConnectionString;
            return new ServerConnection(Saved.Length > 0 ? Saved : Properties.Settings.Default.DiversityProjects_TestConnectionString);
        }

        /// <summary>
        /// Connects to the database, shows the menus that need a connection and fills the project tree
        /// </summary>
        internal bool Connect(ServerConnection Server, ref string Error)
        {
            // Any result but the text 1 counts as failure, and Settings.ServerConnection is then
            // left unchanged.
            string Result = FormFunctions.SqlExecuteScalar(Server, "SELECT 1", ref Error);
            if (Result != "1")
            {
                this.administrationToolStripMenuItem.Visible = false;
                this.updateToolStripMenuItem.Visible = false;
                return false;
            }
            // This is set before DatabaseVersion and ClientIsCurrent run below, because they query
            // without being given a server.
            Settings.ServerConnection = Server;
            // A copy with an empty password is what goes into the saved setting; the live Server
            // keeps its password.
            ServerConnection Kept = Server.Copy(Server.DatabaseName);
            Kept.Password = "";
            DiversityWorkbench.Properties.Settings.Default.ConnectionString = Kept.ConnectionString;
            DiversityWorkbench.Properties.Settings.Default.Save();
            this.Text = "DiversityProjects - " + Server.DisplayText;
            this.administrationToolStripMenuItem.Visible = true;
            string Version = this.DatabaseVersion();
            string Required;
            // Update is offered when the database is older than the expected version, for example
            // 02.01.23 against 02.01.24, which a string compare orders correctly because of the
            // fixed two-digit form; it is also offered when the database asks for a newer client.
            this.updateToolStripMenuItem.Visible = string.Compare(Version, Properties.Settings.Default.DatabaseVersion) < 0 || !this.ClientIsCurrent(out Required);
            this._ProjectID = -1;
            // Data is loaded only on an exact version match; an older or newer database leaves the
            // form without data, with only the menus usable.
            if (Version == Properties.Settings.Default.DatabaseVersion)
                this.initData();
            return true;
        }

        /// <summary>
        /// The version of the database, 00.00.00 for an empty one
        /// </summary>
        internal string DatabaseVersion()
        {
            string Error = "";
            // An empty result maps to 00.00.00, the first from-version in UpdateScripts, so a new
            // database goes through the whole update chain.
            string Version = FormFunctions.SqlExecuteScalar("SELECT TOP 1 Version FROM DatabaseInfo", ref Error);
            return Version.Length == 0 ? "00.00.00" : Version;
        }

        private void databaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts from the live connection, or from the saved one if no connection
            // has succeeded yet.
            FormConnection f = new FormConnection(Settings.ServerConnection ?? this.SavedConnection());
            if (f.ShowDialog(this) != DialogResult.OK) return;
            string Error = "";
            // The current project is saved to the old database before switching; its error is
            // dropped and Error is reset, so only connection errors are shown.
            this.SaveProject(ref Error);
            Error = "";
            if (!this.Connect(f.ServerConnection, ref Error))
                MessageBox.Show("The connection to the database failed:\r\n" + Error, "Connection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void createDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGetString f = new FormGetString("Create database", "Name of the new database:", "DiversityProjects");
            if (f.ShowDialog(this) != DialogResult.OK) return;
            string Report = "";
            bool OK = this.CreateDatabase(f.Value, ref Report);
            MessageBox.Show(Report, "Create database", MessageBoxButtons.OK, OK ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        /// <summary>
        /// Creates the database on the current server, brings it to the current version and connects to it
        /// </summary>
        internal bool CreateDatabase(string Name, ref string Report)
        {
            // The name goes into the CREATE DATABASE statement as text, so it is checked first.
            if (!ValidDatabaseName(Name, ref Report)) return false;
            ServerConnection Server = (Settings.ServerConnection ?? this.SavedConnection()).Copy(Name);
            string Error = "";
            // The statement runs on a copy with an empty database name, since the new database
            // cannot be the target before it exists.
            if (!FormFunctions.SqlExecuteNonQuery(Server.Copy(""), "CREATE DATABASE [" + Name + "]", ref Error))
            {
                Report = "The database could not be created:\r\n" + Error;
                return false;
            }
            // The new database becomes the shared connection before UpdateDatabase runs, because
            // its queries are not given a server.
            Settings.ServerConnection = Server;
            bool OK = this.UpdateDatabase(ref Report);
            if (OK && this.Connect(Server, ref Error))
                Report += "Connected to " + Server.DisplayText;
            // Success needs both the update and the connection; Error stays empty only if creation
            // and Connect reported nothing.
            return OK && Error.Length == 0;
        }

        /// <summary>
        /// A database name of letters, digits and underscores, starting with a letter
        /// </summary>
        internal static bool ValidDatabaseName(string Name, ref string Message)
        {
            // Example: Projects_2 and _x pass, while 2Projects, my-db and an empty string fail.
            if (Name != null && Regex.IsMatch(Name, @"^[A-Za-z_][A-Za-z0-9_]*$")) return true;
            Message = "Please give a name of letters, digits and underscores, starting with a letter";
            return false;
        }

        #endregion

        #region Update

        /// <summary>
        /// The update scripts: from version, to version, resource
        /// </summary>
        private static readonly string[][] UpdateScripts = new string[][] {
            new string[] { "00.00.00", "02.01.22", "DiversityProjectsUpdate_000000_to_020122" },
            new string[] { "02.01.22", "02.01.23", "DiversityProjectsUpdate_020122_to_020123" },
            new string[] { "02.01.23", "02.01.24", "DiversityProjectsUpdate_020123_to_020124" } };

        private void updateDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Report = "";
            // The connection is made again even after a failed update, so the title and menus show
            // the version the database has now.
            bool OK = this.UpdateDatabase(ref Report);
            string Error = "";
            this.Connect(Settings.ServerConnection, ref Error);
            MessageBox.Show(Report + Error, "Update database", MessageBoxButtons.OK, OK ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        /// <summary>
        /// Runs the update scripts from the database's version up to the current one, in order; the
        /// scripts are split into batches on GO lines
        /// </summary>
        internal bool UpdateDatabase(ref string Report)
        {
            // One pass through the chain: each step whose from-version equals the current Version
            // runs and moves Version forward. From 00.00.00 all three scripts run in array order;
            // from 02.01.23 only the last runs. This works only because the steps are listed in
            // ascending order.
            string Version = this.DatabaseVersion();
            foreach (string[] Step in UpdateScripts)
            {
                if (Step[0] != Version) continue;
                string Script = Properties.Resources.ResourceManager.GetString(Step[2]);
                // GO is a batch separator of client tools and not T-SQL, so lines holding only GO
                // split the script; Multiline makes ^ and $ match at each line.
                foreach (string Batch in Regex.Split(Script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    string Error = "";
                    // Empty batches and batches made only of -- comment lines are skipped. The
                    // first failing batch stops the update, and the batches and steps before it
                    // stay applied.
                    if (Batch.Trim().Length > 0 && !Regex.IsMatch(Batch, @"^(\s*--[^\n]*\n?)*\s*$") && !FormFunctions.SqlExecuteNonQuery(Batch, ref Error))
                    {
                        Report += "Update from " + Step[0] + " to " + Step[1] + " failed:\r\n" + Error + "\r\n";
                        return false;
                    }
                }
                Report += "Update from " + Step[0] + " to " + Step[1] + " done\r\n";
                Version = Step[1];
            }
            // A database already at the expected version matches no step and returns true with an
            // empty report; a version the table does not lead to the expected one is reported as a
            // failure.
            if (Version != Properties.Settings.Default.DatabaseVersion)
            {
                Report += "No update found for version " + Version + "\r\n";
                return false;
            }
            return true;
        }

        private void updateClientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Required;
            if (this.ClientIsCurrent(out Required))
                MessageBox.Show("The client " + this.ClientVersion.ToString() + " is up to date", "Update client");
            else if (MessageBox.Show("The database needs the client version " + Required + " (this is " + this.ClientVersion.ToString() + ").\r\nOpen the download page?",
                "Update client", MessageBoxButtons.YesNo) == DialogResult.Yes)
                this.OpenAddress(Properties.Settings.Default.DownloadAddress);
        }

        /// <summary>
        /// This is the assembly version of this program, which is compared with the ClientVersion
        /// stored in the database.
        /// </summary>
        private Version ClientVersion
        {
            get { return typeof(FormDiversityProjects).Assembly.GetName().Version; }
        }

        /// <summary>
        /// Whether this program is not older than the client version the database asks for
        /// </summary>
        internal bool ClientIsCurrent(out string Required)
        {
            string Error = "";
            Required = FormFunctions.SqlExecuteScalar("SELECT TOP 1 ClientVersion FROM DatabaseInfo", ref Error);
            Version V;
            return !System.Version.TryParse(Required, out V) || this.ClientVersion >= V;
        }

        #endregion
    }
}
