/*
 * Handles the menu commands for module connections, settings, timeouts and database tools, and
 * lists the rows of other modules' databases that link to the selected project. The module
 * connections dialog keeps a module list and a database checklist in step through a local Filling
 * flag. That flag stops the programmatic checks made for a newly selected module from being
 * written back as user edits. ScanModule runs one query per server connection of a module, and
 * ShowScan shows the result in a read-only grid on that module's tab. FormMaintenance builds two
 * term synchronization tabs, one for unlinked and one for linked project descriptors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DiversityWorkbench;

namespace DiversityProjects
{
    /// <summary>
    /// Module connections, server settings, Scan modules and Database tools
    /// </summary>
    public partial class FormDiversityProjects
    {
        #region Connection menu

        private void moduleConnectionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            string Error = "";
            // Only the first column (name) of each row is read when the database checklist is
            // filled below.
            FormFunctions.SqlFillTable(Settings.ServerConnection.Copy(""), "SELECT name FROM sys.databases ORDER BY name", ref dt, ref Error);
            Form F = new Form() { Text = "Module connections", Size = new System.Drawing.Size(520, 400), StartPosition = FormStartPosition.CenterParent };
            ListBox Modules = new ListBox() { Dock = DockStyle.Left, Width = 200, DataSource = WorkbenchUnit.ModuleNames };
            CheckedListBox Databases = new CheckedListBox() { Dock = DockStyle.Fill, CheckOnClick = true };
            foreach (DataRow R in dt.Rows) Databases.Items.Add(R[0].ToString());
            // Set while the checklist is refilled for another module, so that ItemCheck ignores
            // those checks and does not rewrite the module's database list.
            bool Filling = false;
            Modules.SelectedIndexChanged += delegate
            {
                Filling = true;
                List<string> Chosen = WorkbenchUnit.GlobalWorkbenchUnitList()[Modules.SelectedItem.ToString()].Databases;
                for (int i = 0; i < Databases.Items.Count; i++) Databases.SetItemChecked(i, Chosen.Contains(Databases.Items[i].ToString()));
                Filling = false;
            };
            Databases.ItemCheck += delegate (object s, ItemCheckEventArgs a)
            {
                if (Filling) return;
                WorkbenchUnit Unit = WorkbenchUnit.GlobalWorkbenchUnitList()[Modules.SelectedItem.ToString()];
                List<string> Chosen = Unit.Databases;
                // Removing before adding keeps each name at most once, so checking a database that
                // is already listed does not duplicate it.
                Chosen.Remove(Databases.Items[a.Index].ToString());
                // ItemCheck fires before the check state changes, so NewValue rather than the
                // current state tells whether the database is being selected.
                if (a.NewValue == CheckState.Checked) Chosen.Add(Databases.Items[a.Index].ToString());
                // The edited list is written back through the property rather than left as an
                // in-place change.
                Unit.Databases = Chosen;
            };
            F.Controls.Add(Databases);
            F.Controls.Add(Modules);
            F.ShowDialog(this);
        }

        private void transferPreviousSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three settings stores are upgraded, but only two of them are saved afterwards.
            DiversityWorkbench.Properties.Settings.Default.Upgrade();
            GFBio.SettingsGFBio.Default.Upgrade();
            Properties.Settings.Default.Upgrade();
            DiversityWorkbench.Properties.Settings.Default.Save();
            GFBio.SettingsGFBio.Default.Save();
            MessageBox.Show("The settings of the previous version are taken over");
        }

        private void currentServerActivityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormTableEditor("Current server activity", this.ServerActivity()).ShowDialog(this);
        }

        /// <summary>
        /// The current sessions of the server
        /// </summary>
        internal DataTable ServerActivity()
        {
            DataTable dt = new DataTable();
            string Error = "";
            FormFunctions.SqlFillTable("SELECT * FROM sys.dm_exec_sessions", ref dt, ref Error);
            return dt;
        }

        private void queryTimeoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null result leaves the stored timeout unchanged.
            int? T = FormGetString.Number(this, "Query timeout", "Seconds a query may take (0: no limit):", Settings.TimeoutDatabase);
            if (T != null) Settings.TimeoutDatabase = (int)T;
        }

        private void connectionTimeoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int? T = FormGetString.Number(this, "Connection timeout", "Seconds a connection may take to open:", Settings.TimeoutConnection);
            if (T != null) Settings.TimeoutConnection = (int)T;
        }

        private void applicationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Text = "";
            // Each line shows the module name, a tab, then the keys of its server connections
            // separated by commas.
            foreach (KeyValuePair<string, WorkbenchUnit> U in WorkbenchUnit.GlobalWorkbenchUnitList())
                Text += U.Key + ":\t" + string.Join(", ", U.Value.ServerConnectionList(false).Keys) + "\r\n";
            MessageBox.Show(Text, "Applications");
        }

        #endregion

        #region Scan modules

        /// <summary>
        /// The entries of the module's databases that link to the selected project (URI = stable
        /// identifier base + ProjectID)
        /// </summary>
        internal DataTable ScanModule(string Module)
        {
            DataTable dt = new DataTable();
            // The base value and the project ID are joined with no separator added, so the base
            // must supply its own; for ID 12 the URI is the base followed by "12".
            string URI = this.DatabaseInfo("BaseURL") + this._ProjectID.ToString();
            foreach (KeyValuePair<string, ServerConnection> S in WorkbenchUnit.GlobalWorkbenchUnitList()[Module].ServerConnectionList(false))
            {
                string Error = "";
                // The database name is inserted as a literal with its single quotes doubled, so
                // every row shows which database it came from. The URI is passed as parameter @P0,
                // and the same table is handed to every connection's query.
                FormFunctions.SqlFillTable(S.Value, "SELECT '" + S.Value.DatabaseName.Replace("'", "''") + "' AS [Database], ProjectID, Project, ProjectURI FROM ProjectProxy WHERE ProjectURI = @P0",
                    ref dt, ref Error, URI);
            }
            return dt;
        }

        private void ShowScan(string Module, TabPage Page)
        {
            Page.Controls.Clear();
            Page.Controls.Add(new DataGridView() { Dock = DockStyle.Fill, DataSource = this.ScanModule(Module), ReadOnly = true, AllowUserToAddRows = false });
            // Both tab levels are switched so the filled page becomes visible.
            this.tabControlSettingsAgentsResources.SelectedTab = this.tabPageModules;
            this.tabControlModules.SelectedTab = Page;
        }

        private void diversityAgentsToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowScan("DiversityAgents", this.tabPageDiversityAgents); }
        private void diversityCollectionToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowScan("DiversityCollection", this.tabPageDiversityCollection); }
        private void diversityDescriptionsToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowScan("DiversityDescriptions", this.tabPageDiversityDescriptions); }
        private void diversityGazetteerToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowScan("DiversityGazetteer", this.tabPageDiversityGazetteer); }
        private void diversityReferencesToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowScan("DiversityReferences", this.tabPageDiversityReferences); }
        private void diversitySamplingPlotsToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowScan("DiversitySamplingPlots", this.tabPageDiversitySamplingPlots); }
        private void diversityScientificTermsToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowScan("DiversityScientificTerms", this.tabPageDiversityScientificTerms); }
        private void diversityTaxonNamesToolStripMenuItem_Click(object sender, EventArgs e) { this.ShowScan("DiversityTaxonNames", this.tabPageDiversityTaxonNames); }

        #endregion

        #region Database tools

        private void databaseToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Error = "";
            // The open project is saved before the tools window opens, and a save error is not
            // shown.
            this.SaveProject(ref Error);
            new FormMaintenance().Show(this);
        }

        #endregion
    }

    /// <summary>
    /// The maintenance window: the descriptors synchronized with scientific terms, unlinked and linked
    /// </summary>
    public class FormMaintenance : Form, DiversityWorkbench.Maintenance.iMaintenanceForm
    {
        /// <summary>
        /// Index 0 holds the control for unlinked descriptors and index 1 the one for linked
        /// descriptors, matching the first constructor argument i == 1 below.
        /// </summary>
        internal readonly DiversityWorkbench.Maintenance.Synchronize.UserControlSynchronizeTerm[] SynchronizeTermControls =
            new DiversityWorkbench.Maintenance.Synchronize.UserControlSynchronizeTerm[2];

        public FormMaintenance()
        {
            this.Text = "Database tools";
            this.Size = new System.Drawing.Size(900, 640);
            TabControl Tabs = new TabControl() { Dock = DockStyle.Fill };
            for (int i = 0; i < this.SynchronizeTermControls.Length; i++)
            {
                // Both instances get the same table and column names and differ only in the first
                // argument.
                DiversityWorkbench.Maintenance.Synchronize.SynchronizeTerm S = new DiversityWorkbench.Maintenance.Synchronize.SynchronizeTerm(i == 1,
                    "ProjectDescriptor", "Content", "ContentURI", "ElementID", "ProjectDescriptorElement", "DisplayText", "Descriptor:", "Project", "ProjectID", "Project");
                this.SynchronizeTermControls[i] = new DiversityWorkbench.Maintenance.Synchronize.UserControlSynchronizeTerm(S, this) { Dock = DockStyle.Fill };
                TabPage P = new TabPage(i == 0 ? "Link descriptors to terms" : "Differences of linked descriptors");
                P.Controls.Add(this.SynchronizeTermControls[i]);
                Tabs.TabPages.Add(P);
            }
            this.Controls.Add(Tabs);
        }

        /// <summary>
        /// FormWidth and FormHeight give the maintenance interface the window's current size.
        /// </summary>
        public int FormWidth() { return this.Width; }

        public int FormHeight() { return this.Height; }
    }
}
