/*
 * Handles the Data menu of the main window. Export writes tables as tab-separated text, either one
 * table limited to chosen projects or every table whole. Import inserts the lines of such a file
 * into one table. The archive functions write the project tables as XML with schema into a
 * time-stamped folder and read them back in a fixed parent-before-child order with the stored IDs.
 * A reset empties those tables in the reverse order. All statements that name a table or column
 * quote the name with QuoteName and pass values as @P parameters.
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
    /// Export, import and the XML archive of the Data menu
    /// </summary>
    public partial class FormDiversityProjects
    {
        #region Export

        /// <summary>
        /// The tables of the database
        /// </summary>
        internal List<string> Tables()
        {
            DataTable dt = new DataTable();
            string Error = "";
            // The tables of the current database only, sorted by name.
            FormFunctions.SqlFillTable("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_CATALOG = DB_NAME() ORDER BY TABLE_NAME", ref dt, ref Error);
            List<string> L = new List<string>();
            foreach (DataRow R in dt.Rows) L.Add(R[0].ToString());
            return L;
        }

        private void exportWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The table list of the database is offered as choices, with Project as the default.
            FormGetString Table = new FormGetString("Export wizard", "Table to export (the rows of the selected project):", "Project", this.Tables().ToArray());
            if (Table.ShowDialog(this) != DialogResult.OK) return;
            FormGetString Columns = new FormGetString("Export wizard", "Columns to export, separated by commas:",
                string.Join(", ", new DiversityWorkbench.Data.Table(Table.Value, Settings.ConnectionString).Columns.Keys));
            if (Columns.ShowDialog(this) != DialogResult.OK) return;
            SaveFileDialog f = new SaveFileDialog() { FileName = Table.Value + ".txt", InitialDirectory = Settings.ResourcesDirectory };
            if (f.ShowDialog(this) != DialogResult.OK) return;
            string Error = "";
            // Only the selected project is exported.
            int Count = this.ExportTable(Table.Value, f.FileName, new List<int>() { this._ProjectID }, ref Error, Columns.Value.Split(','));
            // Error is shown after the count, so a message appears even when rows were written.
            MessageBox.Show(Count.ToString() + " rows written to " + f.FileName + "\r\n" + Error, "Export wizard");
        }

        /// <summary>
        /// Writes the rows of the projects as a tab-separated file with a header line; tables without
        /// ProjectID are written whole. Returns the number of rows.
        /// </summary>
        internal int ExportTable(string Table, string File, List<int> ProjectIDs, ref string Error, params string[] Columns)
        {
            DataTable dt = new DataTable();
            DiversityWorkbench.Data.Table T = new DiversityWorkbench.Data.Table(Table, Settings.ConnectionString);
            List<string> Selected = new List<string>();
            // Each requested name is trimmed, and empty entries (for example from a trailing
            // comma) are skipped.
            foreach (string C in Columns)
            {
                if (C.Trim().Length == 0) continue;
                // One unknown column stops the export before any query, and 0 is returned.
                if (!T.Columns.ContainsKey(C.Trim())) { Error = "The table " + Table + " has no column " + C.Trim(); return 0; }
                Selected.Add(QuoteName(C.Trim()));
            }
            // No named columns means all columns, for example " ProjectID, Project" gives "SELECT
            // [ProjectID], [Project] FROM [Project]".
            string SQL = "SELECT " + (Selected.Count == 0 ? "*" : string.Join(", ", Selected)) + " FROM " + QuoteName(Table);
            object[] Values = new object[0];
            // Tables without a ProjectID column are exported whole, and Values stays empty.
            if (T.Columns.ContainsKey("ProjectID"))
                SQL += " WHERE ProjectID IN " + InList(ProjectIDs, out Values);
            if (!FormFunctions.SqlFillTable(SQL, ref dt, ref Error, Values)) return 0;
            this.WriteDelimited(dt, File);
            // The number of rows written, not counting the header line.
            return dt.Rows.Count;
        }

        /// <summary>
        /// Writes a header line of column names and then one line per row. Tabs, carriage returns
        /// and line feeds inside values become spaces, so each row stays on one line.
        /// </summary>
        private void WriteDelimited(DataTable dt, string File)
        {
            StringBuilder S = new StringBuilder();
            List<string> Line = new List<string>();
            foreach (DataColumn C in dt.Columns) Line.Add(C.ColumnName);
            S.Append(string.Join("\t", Line) + "\r\n");
            foreach (DataRow R in dt.Rows)
            {
                Line.Clear();
                foreach (object O in R.ItemArray)
                    Line.Add((O is DateTime ? ((DateTime)O).ToString("yyyy-MM-dd HH:mm:ss") : O.ToString()).Replace("\t", " ").Replace("\r", " ").Replace("\n", " "));
                S.Append(string.Join("\t", Line) + "\r\n");
            }
            // An existing file is overwritten.
            System.IO.File.WriteAllText(File, S.ToString(), Encoding.UTF8);
        }

        private void exportDatabaseAsCsvbcpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog f = new FolderBrowserDialog() { SelectedPath = Settings.ResourcesDirectory };
            if (f.ShowDialog(this) != DialogResult.OK) return;
            string Error = "";
            int Count = this.ExportDatabase(f.SelectedPath, ref Error);
            MessageBox.Show(Count.ToString() + " tables written to " + f.SelectedPath + "\r\n" + Error, "Export database");
        }

        /// <summary>
        /// Every table of the database to one tab-delimited file in the folder; returns the number of tables
        /// </summary>
        internal int ExportDatabase(string Folder, ref string Error)
        {
            int Count = 0;
            // A table that cannot be read is skipped and not counted, so the count can be lower
            // than the number of tables.
            foreach (string T in this.Tables())
            {
                DataTable dt = new DataTable();
                if (!FormFunctions.SqlFillTable("SELECT * FROM " + QuoteName(T), ref dt, ref Error)) continue;
                // The files are tab-separated even though their extension is .csv, and each one is
                // named after its table.
                this.WriteDelimited(dt, Path.Combine(Folder, T + ".csv"));
                Count++;
            }
            return Count;
        }

        #endregion

        #region Import

        private void gFBioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Error = "";
            // Saves the open project before the import dialog can change the data.
            this.SaveProject(ref Error);
            GFBio.FormGFBio f = new GFBio.FormGFBio();
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // On OK, the project that the dialog reports becomes the selected one.
            this._ProjectID = f.ProjectID;
            this.FillProjectTree();
        }

        private void importWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The shared dialog is reset, so no file or filter from an earlier use carries over.
            this.openFileDialog.FileName = "";
            this.openFileDialog.Filter = "Tab separated text|*.txt;*.tsv;*.csv|All files|*.*";
            if (this.openFileDialog.ShowDialog(this) != DialogResult.OK) return;
            FormGetString Table = new FormGetString("Import wizard", "Table the rows are inserted into:", "Project", this.Tables().ToArray());
            if (Table.ShowDialog(this) != DialogResult.OK) return;
            string Report = "";
            this.ImportFile(this.openFileDialog.FileName, Table.Value, ref Report);
            MessageBox.Show(Report, "Import wizard");
            this.FillProjectTree();
        }

        /// <summary>
        /// Inserts the rows of a tab-separated file with a header line of column names into the table;
        /// a header naming a column the table lacks imports nothing. Returns the number of rows inserted.
        /// </summary>
        internal int ImportFile(string File, string Table, ref string Report)
        {
            string[] Lines = System.IO.File.ReadAllLines(File, Encoding.UTF8);
            // An empty file imports nothing.
            if (Lines.Length == 0) { Report = "The file is empty"; return 0; }
            string[] Header = Lines[0].Split('\t');
            DiversityWorkbench.Data.Table T = new DiversityWorkbench.Data.Table(Table, Settings.ConnectionString);
            List<string> Parameters = new List<string>();
            // Every header name must be a column of the table. One unknown name imports no rows at
            // all.
            foreach (string C in Header)
            {
                if (!T.Columns.ContainsKey(C.Trim()))
                {
                    Report = "The table " + Table + " has no column " + C + ": nothing imported";
                    return 0;
                }
                // One parameter per header column, @P0, @P1 and so on, in header order.
                Parameters.Add("@P" + Parameters.Count.ToString());
            }
            List<string> Columns = new List<string>();
            foreach (string C in Header) Columns.Add(QuoteName(C.Trim()));
            string SQL = "INSERT INTO " + QuoteName(Table) + " (" + string.Join(", ", Columns) + ") VALUES (" + string.Join(", ", Parameters) + ")";
            int Done = 0, Failed = 0;
            string Errors = "";
            // Starts after the header line. Blank lines are skipped, and a failed row is reported
            // without stopping the others.
            for (int i = 1; i < Lines.Length; i++)
            {
                if (Lines[i].Trim().Length == 0) continue;
                string[] Cells = Lines[i].Split('\t');
                object[] Values = new object[Header.Length];
                // Missing trailing cells and empty cells become null, and cells beyond the header
                // are ignored. For example, "5\t" under two columns gives ["5", null].
                for (int c = 0; c < Header.Length; c++) Values[c] = c < Cells.Length && Cells[c].Length > 0 ? Cells[c] : null;
                string Error = "";
                if (FormFunctions.SqlExecuteNonQuery(SQL, ref Error, Values)) Done++;
                else { Failed++; Errors += "Line " + (i + 1).ToString() + ": " + Error + "\r\n"; }
            }
            Report = Done.ToString() + " rows imported, " + Failed.ToString() + " errors\r\n" + Errors;
            return Done;
        }

        #endregion

        #region Archive

        /// <summary>
        /// The tables of a project archive in the order they are restored
        /// </summary>
        private static readonly string[] ArchiveTables = new string[] { "Project", "ProjectSetting", "ProjectAgent", "ProjectAgentRole", "ProjectLicense",
            "ProjectResource", "ProjectReference", "ProjectDescriptor", "ProjectIdentifier", "ProjectArchive", "ProjectArchiveIdentifier" };

        /// <summary>
        /// The condition for the rows of a table that belong to the projects of ProjectCondition
        /// (e.g. "IN (@P0)"); archive identifiers belong to them through their archive
        /// </summary>
        private static string ProjectRows(string Table, string ProjectCondition)
        {
            // For example, ProjectRows("ProjectAgent", "IN (@P0)") gives "ProjectID IN (@P0)";
            // archive identifiers are selected through the ProjectArchive rows of those projects.
            return Table == "ProjectArchiveIdentifier" ? "ArchiveID IN (SELECT ArchiveID FROM ProjectArchive WHERE ProjectID " + ProjectCondition + ")" : "ProjectID " + ProjectCondition;
        }

        internal string ArchiveDirectory
        {
            // Creates the folder whenever it is missing, so the path returned always exists.
            get { return Directory.CreateDirectory(Path.Combine(Settings.ResourcesDirectory, "Archive")).FullName; }
        }

        private void createArchiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Error = "";
            // Saves first, so the archive contains what is shown in the main window.
            this.SaveProject(ref Error);
            string Folder = this.CreateArchive(this.ProjectIDs(), ref Error);
            MessageBox.Show((Folder == null ? "" : "The archive is written to " + Folder + "\r\n") + Error, "Create archive");
        }

        /// <summary>
        /// All tables' rows of the projects to XML files (with their schema) in a new folder of the
        /// archive directory; returns the folder
        /// </summary>
        internal string CreateArchive(List<int> ProjectIDs, ref string Error)
        {
            // The time stamp goes down to milliseconds, so each archive gets its own folder.
            string Folder = Path.Combine(this.ArchiveDirectory, Settings.ServerConnection.DatabaseName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
            Directory.CreateDirectory(Folder);
            object[] Values;
            // One IN list and its values are used for every table, since every condition refers to
            // the same parameters.
            string In = InList(ProjectIDs, out Values);
            foreach (string T in ArchiveTables)
            {
                DataTable dt = new DataTable(T);
                // The adapter's own condition is not used; the condition comes from ProjectRows in
                // the Fill call.
                DataSetDiversityProjectsTableAdapters.TableAdapterBase A = new DataSetDiversityProjectsTableAdapters.TableAdapterBase(T, null);
                A.Fill(dt, ProjectRows(T, "IN " + In), Values);
                // The schema goes into each file, so RestoreArchive can read the columns and types
                // without the database.
                dt.WriteXml(Path.Combine(Folder, T + ".xml"), XmlWriteMode.WriteSchema);
            }
            return Folder;
        }

        private void restoreArchiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog f = new FolderBrowserDialog() { SelectedPath = this.ArchiveDirectory };
            if (f.ShowDialog(this) != DialogResult.OK) return;
            string Report = "";
            this.RestoreArchive(f.SelectedPath, ref Report);
            MessageBox.Show(Report, "Restore archive");
            this.FillProjectTree();
        }

        /// <summary>
        /// Reads the XML files of an archive folder back into the database, keeping the IDs
        /// </summary>
        internal bool RestoreArchive(string Folder, ref string Report)
        {
            bool OK = true;
            // Tables are restored in array order, so parent rows exist before the rows that refer
            // to them. A missing file is skipped.
            foreach (string T in ArchiveTables)
            {
                string File = Path.Combine(Folder, T + ".xml");
                if (!System.IO.File.Exists(File)) continue;
                DataTable dt = new DataTable();
                dt.ReadXml(File);
                int Done = 0;
                foreach (DataRow R in dt.Rows)
                {
                    List<string> Columns = new List<string>(), Parameters = new List<string>();
                    foreach (DataColumn C in dt.Columns) { Columns.Add(QuoteName(C.ColumnName)); Parameters.Add("@P" + Parameters.Count.ToString()); }
                    // The listed tables have identity columns. IDENTITY_INSERT lets the archived
                    // IDs be inserted, which keeps the references between the tables valid.
                    bool Identity = T == "Project" || T == "ProjectAgent" || T == "ProjectResource" || T == "ProjectReference" || T == "ProjectArchive";
                    string SQL = (Identity ? "SET IDENTITY_INSERT " + QuoteName(T) + " ON; " : "") + "INSERT INTO " + QuoteName(T) + " (" + string.Join(", ", Columns) + ") VALUES (" + string.Join(", ", Parameters) + ")";
                    string Error = "";
                    // The row's values are passed in column order, which matches the parameter
                    // numbering built above.
                    if (FormFunctions.SqlExecuteNonQuery(SQL, ref Error, R.ItemArray)) Done++;
                    else { OK = false; Report += T + ": " + Error + "\r\n"; }
                }
                Report += T + ": " + Done.ToString() + " rows restored\r\n";
            }
            return OK;
        }

        private void resetDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete the data of all projects, so that an archive can be restored?", "Reset database", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            string Error = "";
            if (!this.ResetDatabase(ref Error)) MessageBox.Show(Error);
        }

        /// <summary>
        /// Deletes the project data of every archived table
        /// </summary>
        internal bool ResetDatabase(ref string Error)
        {
            bool OK = true;
            // Deletes from the last table back to the first, so rows that refer to other rows are
            // removed before the rows they refer to.
            for (int i = ArchiveTables.Length - 1; i >= 0; i--)
                OK = FormFunctions.SqlExecuteNonQuery("DELETE FROM " + QuoteName(ArchiveTables[i]), ref Error) && OK;
            // No project stays selected, and the data is reloaded.
            this._ProjectID = -1;
            this.initData();
            return OK;
        }

        private void administrateArchivesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] Archives = Directory.GetDirectories(this.ArchiveDirectory);
            // Only the folder names are offered as choices.
            for (int i = 0; i < Archives.Length; i++) Archives[i] = Path.GetFileName(Archives[i]);
            if (Archives.Length == 0) { MessageBox.Show("There is no archive in " + this.ArchiveDirectory); return; }
            FormGetString Archive = new FormGetString("Administrate archives", "Archive in " + this.ArchiveDirectory + ":", Archives[0], Archives);
            if (Archive.ShowDialog(this) != DialogResult.OK) return;
            FormGetString Action = new FormGetString("Administrate archives", "Archive " + Archive.Value + ":", "Open", "Open", "Delete");
            if (Action.ShowDialog(this) != DialogResult.OK) return;
            string Folder = Path.Combine(this.ArchiveDirectory, Archive.Value);
            if (Action.Value == "Open") this.OpenAddress(Folder);
            else Directory.Delete(Folder, true);
        }

        private void createSchemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("The schema is written to " + this.CreateSchema(), "Create schema");
        }

        /// <summary>
        /// The XML schema of the archived tables; returns the file
        /// </summary>
        internal string CreateSchema()
        {
            DataSet S = new DataSet("DiversityProjectsArchive");
            foreach (string T in ArchiveTables)
            {
                DataTable dt = new DataTable(T);
                // The condition "1 = 0" returns no rows. Because the table has no columns yet,
                // Fill still reads its schema.
                new DataSetDiversityProjectsTableAdapters.TableAdapterBase(T, null).Fill(dt, "1 = 0");
                S.Tables.Add(dt);
            }
            string File = Path.Combine(this.ArchiveDirectory, "DiversityProjectsArchive.xsd");
            // The schema file is written to the archive directory, replacing an earlier one.
            S.WriteXmlSchema(File);
            return File;
        }

        #endregion
    }
}
