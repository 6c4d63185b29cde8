/*
 * Handles the Administration menu of the main window. Table editors show rows of the projects in
 * the tree after the open project is saved. List editors show whole lookup tables and reload the
 * lookup data after OK. There are also login and password management, renaming, backup and
 * documentation of the database, and the values kept in the DatabaseInfo table. Statements that
 * cannot take names as parameters are built as text through QuoteName and QuoteText. Each method
 * reports failure through its ref Error string and its return value; the menu handlers show that
 * text in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DiversityWorkbench;

namespace DiversityProjects
{
    /// <summary>
    /// Table editors and the Administration menu
    /// </summary>
    public partial class FormDiversityProjects
    {
        #region Table editor

        /// <summary>
        /// The rows of the table for the projects in the tree, editable, saved on OK
        /// </summary>
        internal FormTableEditor TableEditor(string Table, string Condition)
        {
            string Error = "";
            // Saves first, so the editor reads what is shown in the main window.
            this.SaveProject(ref Error);
            object[] Values;
            // InList builds the list for the IN clause and returns its parameter values; those
            // values are passed on to the editor with the condition.
            string Where = "ProjectID IN " + InList(this.ProjectIDs(), out Values);
            // An extra condition is joined with AND, for example "ProjectID IN (...) AND ElementID
            // = 1".
            return new FormTableEditor(Table, Table, Where + (Condition == null ? "" : " AND " + Condition), Values);
        }

        private void ShowTableEditor(string Table, string Condition)
        {
            // The tree is rebuilt only when the editor was closed with OK.
            if (this.TableEditor(Table, Condition).ShowDialog(this) == DialogResult.OK)
                this.FillProjectTree();
        }

        private void projectToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowTableEditor("Project", null); }
        private void agentToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowTableEditor("ProjectAgent", null); }
        private void descriptorsToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowTableEditor("ProjectDescriptor", null); }
        private void iDsToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowTableEditor("ProjectIdentifier", null); }
        private void iPRToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowTableEditor("ProjectLicense", null); }
        private void labelToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowTableEditor("ProjectDescriptor", "ElementID = 2"); }
        private void keywordsToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowTableEditor("ProjectDescriptor", "ElementID = 1"); }
        private void referencesToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowTableEditor("ProjectReference", null); }
        private void resourcesToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowTableEditor("ProjectResource", null); }
        private void projectSettingsToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowTableEditor("ProjectSetting", null); }

        #endregion

        #region Lists

        private void ShowList(string Table)
        {
            // Lookup data is reloaded after OK only while a connection exists.
            if (new FormTableEditor(Table, Table, null).ShowDialog(this) == DialogResult.OK && Settings.ServerConnection != null)
                this.initData();
        }

        private void archiveFormatsToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowList("ProjectArchiveFormat_Enum"); }
        private void archiveMimeTypesToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowList("ProjectArchiveMimeType_Enum"); }
        private void descriptorTypesToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowList("ProjectDescriptorElement"); }
        private void identifierTypesToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowList("ProjectIdentifierType"); }
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowList("Setting"); }

        #endregion

        #region Logins and password

        /// <summary>
        /// Bracket-quotes a name and doubles any closing bracket, so "a]b" becomes "[a]]b]".
        /// </summary>
        private static string QuoteName(string Name) { return "[" + Name.Replace("]", "]]") + "]"; }

        /// <summary>
        /// Makes a Unicode string literal and doubles single quotes, so O'Neil becomes N'O''Neil'.
        /// </summary>
        private static string QuoteText(string Text) { return "N'" + Text.Replace("'", "''") + "'"; }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks for the current password and then the new one; Cancel on either prompt stops
            // without changing anything.
            FormGetString Old = new FormGetString("Change password", "Current password:", "");
            if (Old.ShowDialog(this) != DialogResult.OK) return;
            FormGetString New = new FormGetString("Change password", "New password:", "");
            if (New.ShowDialog(this) != DialogResult.OK) return;
            string Error = "";
            MessageBox.Show(this.ChangePassword(Old.Value, New.Value, ref Error) ? "The password is changed" : Error);
        }

        /// <summary>
        /// Changes the password of the current login on the server
        /// </summary>
        internal bool ChangePassword(string OldPassword, string NewPassword, ref string Error)
        {
            // An empty new password is refused before anything is sent to the server.
            if (NewPassword.Length == 0) { Error = "Please give a new password"; return false; }
            // The login name comes from the server, so the password is changed for the login of
            // the current connection.
            string Login = FormFunctions.SqlExecuteScalar("SELECT SUSER_SNAME()", ref Error);
            if (!FormFunctions.SqlExecuteNonQuery("ALTER LOGIN " + QuoteName(Login) + " WITH PASSWORD = " + QuoteText(NewPassword) + " OLD_PASSWORD = " + QuoteText(OldPassword), ref Error))
                return false;
            // The stored connection takes the new password only after ALTER LOGIN succeeded, so
            // later connections keep working.
            Settings.ServerConnection.Password = NewPassword;
            return true;
        }

        private void loginsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the existing logins and users first. The prompts that follow add at most one
            // new login, and Cancel at any prompt adds none.
            new FormTableEditor("Logins of the server and users of " + Settings.ServerConnection.DatabaseName, this.Logins()).ShowDialog(this);
            FormGetString Login = new FormGetString("Add login", "Name of a new login (Cancel when none is added):", "");
            if (Login.ShowDialog(this) != DialogResult.OK) return;
            FormGetString Password = new FormGetString("Add login", "Password of " + Login.Value + ":", "");
            if (Password.ShowDialog(this) != DialogResult.OK) return;
            FormGetString Access = new FormGetString("Add login", "Access of " + Login.Value + " to this database:", "Read", "Read", "Edit");
            if (Access.ShowDialog(this) != DialogResult.OK) return;
            string Error = "";
            // Only the answer "Edit" gives write access; any other answer gives read access only.
            MessageBox.Show(this.AddLogin(Login.Value, Password.Value, Access.Value == "Edit", ref Error) ? "The login " + Login.Value + " is added" : Error);
        }

        internal DataTable Logins()
        {
            DataTable dt = new DataTable();
            string Error = "";
            // Type 'S' limits the server list to SQL Server logins. UNION removes duplicate rows,
            // and the result is sorted by Kind, then Name.
            FormFunctions.SqlFillTable("SELECT name AS Name, 'Login' AS Kind FROM sys.server_principals WHERE type = 'S' " +
                "UNION SELECT name, 'User of this database' FROM sys.database_principals ORDER BY Kind, Name", ref dt, ref Error);
            return dt;
        }

        /// <summary>
        /// Adds a login with its password and gives it read or edit access to this database
        /// </summary>
        internal bool AddLogin(string Login, string Password, bool Edit, ref string Error)
        {
            // A login of blanks only or an empty password is refused.
            if (Login.Trim().Length == 0 || Password.Length == 0) { Error = "Please give a login and a password"; return false; }
            // The steps are joined by &&, so the first failing one stops the rest and its message
            // stays in Error. Steps that already ran are not undone.
            return FormFunctions.SqlExecuteNonQuery("CREATE LOGIN " + QuoteName(Login) + " WITH PASSWORD = " + QuoteText(Password), ref Error)
                && FormFunctions.SqlExecuteNonQuery("CREATE USER " + QuoteName(Login) + " FOR LOGIN " + QuoteName(Login), ref Error)
                && FormFunctions.SqlExecuteNonQuery("ALTER ROLE db_datareader ADD MEMBER " + QuoteName(Login), ref Error)
                && (!Edit || FormFunctions.SqlExecuteNonQuery("ALTER ROLE db_datawriter ADD MEMBER " + QuoteName(Login), ref Error));
        }

        #endregion

        #region Database

        private void renameDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGetString f = new FormGetString("Rename database", "New name of the database:", Settings.ServerConnection.DatabaseName);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            string Error = "";
            if (!this.RenameDatabase(f.Value, ref Error)) MessageBox.Show(Error);
        }

        /// <summary>
        /// Renames the database and connects to it under the new name
        /// </summary>
        internal bool RenameDatabase(string Name, ref string Error)
        {
            // ValidDatabaseName checks the name before anything is saved or changed.
            if (!ValidDatabaseName(Name, ref Error)) return false;
            this.SaveProject(ref Error);
            ServerConnection Server = Settings.ServerConnection;
            // The rename runs through Server.Copy(""), and the connection is switched to the new
            // name only if the rename succeeded.
            return FormFunctions.SqlExecuteNonQuery(Server.Copy(""), "ALTER DATABASE " + QuoteName(Server.DatabaseName) + " MODIFY NAME = " + QuoteName(Name), ref Error)
                && this.Connect(Server.Copy(Name), ref Error);
        }

        private void setPublishedAddressToolStripMenuItem_Click(object sender, EventArgs e) { this.AskDatabaseInfo("PublishedAddress", "Address under which the database is published:"); }

        private void stableIdentifierToolStripMenuItem_Click(object sender, EventArgs e) { this.AskDatabaseInfo("BaseURL", "Base of the stable identifiers of the projects (URI = base + ProjectID):"); }

        private void AskDatabaseInfo(string Column, string Text)
        {
            // The current value is offered as the default answer.
            FormGetString f = new FormGetString(Column, Text, this.DatabaseInfo(Column));
            if (f.ShowDialog(this) != DialogResult.OK) return;
            string Error = "";
            if (!this.SetDatabaseInfo(Column, f.Value, ref Error)) MessageBox.Show(Error);
        }

        /// <summary>
        /// A value kept in the database: PublishedAddress or BaseURL (the stable identifier base)
        /// </summary>
        internal string DatabaseInfo(string Column)
        {
            string Error = "";
            // Only the first row of DatabaseInfo is read. The column name is quoted because it
            // cannot be passed as a parameter.
            return FormFunctions.SqlExecuteScalar("SELECT TOP 1 " + QuoteName(Column) + " FROM DatabaseInfo", ref Error);
        }

        internal bool SetDatabaseInfo(string Column, string Value, ref string Error)
        {
            // Updates every row of DatabaseInfo; the trimmed value is passed as parameter @P0.
            return FormFunctions.SqlExecuteNonQuery("UPDATE DatabaseInfo SET " + QuoteName(Column) + " = @P0", ref Error, Value.Trim());
        }

        private void backupDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The suggested file name is the database name plus the date, for example
            // Name_20240131.bak.
            SaveFileDialog f = new SaveFileDialog() { FileName = Settings.ServerConnection.DatabaseName + "_" + DateTime.Now.ToString("yyyyMMdd") + ".bak", InitialDirectory = Settings.ResourcesDirectory };
            if (f.ShowDialog(this) != DialogResult.OK) return;
            string Error = "";
            MessageBox.Show(this.BackupDatabase(f.FileName, ref Error) ? "The database is saved in " + f.FileName : Error);
        }

        internal bool BackupDatabase(string File, ref string Error)
        {
            // BACKUP DATABASE writes the file on the database server's file system, so the path is
            // resolved there.
            return FormFunctions.SqlExecuteNonQuery("BACKUP DATABASE " + QuoteName(Settings.ServerConnection.DatabaseName) + " TO DISK = " + QuoteText(File), ref Error);
        }

        private void resourcesDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog f = new FolderBrowserDialog() { SelectedPath = Settings.ResourcesDirectory };
            if (f.ShowDialog(this) == DialogResult.OK) Settings.ResourcesDirectory = f.SelectedPath;
        }

        private void documentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OpenAddress(this.WriteDocumentation());
        }

        /// <summary>
        /// An HTML file of the tables and their columns; returns its path
        /// </summary>
        internal string WriteDocumentation()
        {
            // The columns of all tables of the current database, sorted so each table's columns
            // come together in their defined order.
            DataTable dt = new DataTable();
            string Error = "";
            FormFunctions.SqlFillTable("SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE, IS_NULLABLE, COLUMN_DEFAULT FROM INFORMATION_SCHEMA.COLUMNS " +
                "WHERE TABLE_CATALOG = DB_NAME() ORDER BY TABLE_NAME, ORDINAL_POSITION", ref dt, ref Error);
            StringBuilder H = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + Settings.ServerConnection.DatabaseName + "</title></head><body>\n<h1>"
                + Settings.ServerConnection.DatabaseName + "</h1>\n");
            string Table = null;
            foreach (DataRow R in dt.Rows)
            {
                // A change of TABLE_NAME starts a new heading and table and closes the previous
                // one. For example, rows A.x, A.y, B.z give table A with two rows and table B with
                // one.
                if (R[0].ToString() != Table)
                {
                    H.Append((Table == null ? "" : "</table>\n") + "<h2>" + R[0] + "</h2>\n<table border=\"1\"><tr><th>Column</th><th>Type</th><th>Nullable</th><th>Default</th></tr>\n");
                    Table = R[0].ToString();
                }
                // Column names and defaults are HTML-encoded; type and nullable are written as
                // they come.
                H.Append("<tr><td>" + System.Net.WebUtility.HtmlEncode(R[1].ToString()) + "</td><td>" + R[2] + "</td><td>" + R[3] + "</td><td>"
                    + System.Net.WebUtility.HtmlEncode(R[4].ToString()) + "</td></tr>\n");
            }
            // Closes the last table, or only the body when the query returned no rows.
            H.Append((Table == null ? "" : "</table>\n") + "</body></html>\n");
            string File = Path.Combine(Settings.ResourcesDirectory, Settings.ServerConnection.DatabaseName + "_Documentation.html");
            // An existing file of the same name is overwritten.
            System.IO.File.WriteAllText(File, H.ToString());
            return File;
        }

        private void metadataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.Metadata(), "Metadata");
        }

        /// <summary>
        /// Server, database, version, published address, stable identifier base and number of projects
        /// </summary>
        internal string Metadata()
        {
            // Without a connection, no query is run.
            if (Settings.ServerConnection == null) return "Not connected";
            string Error = "";
            // The port is shown only when it is above 0.
            return "Server:\t" + Settings.ServerConnection.DatabaseServer + (Settings.ServerConnection.Port > 0 ? ", " + Settings.ServerConnection.Port.ToString() : "")
                + "\r\nDatabase:\t" + Settings.ServerConnection.DatabaseName
                + "\r\nVersion:\t" + this.DatabaseVersion()
                + "\r\nPublished address:\t" + this.DatabaseInfo("PublishedAddress")
                + "\r\nStable identifier:\t" + this.DatabaseInfo("BaseURL")
                + "\r\nProjects:\t" + FormFunctions.SqlExecuteScalar("SELECT COUNT(*) FROM Project", ref Error);
        }

        #endregion
    }
}
