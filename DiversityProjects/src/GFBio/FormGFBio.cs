/*
 * Imports a submission ticket from a JSON file as a new project. The form edits and saves the
 * import settings, and picks the file, the agents database connection and the project that new
 * agents join; then it calls Import. Import reads the file and uses Rows to turn the ticket fields
 * into a flat list of values, each naming its target table, column, setting or identifier. It then
 * checks that agents and identifier types can be placed, inserts the project row and hands the
 * list to Project.ImportData. Rows reads the settings, so they are saved before the import starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DiversityWorkbench;

namespace DiversityProjects.GFBio
{
    /// <summary>
    /// The import of a GFBio submission: the settings, the submission file and the DiversityAgents
    /// database with the project new agents join
    /// </summary>
    public class FormGFBio : Form
    {
        #region Construction

        /// <summary>
        /// Text boxes are keyed by the setting they edit; the import writes each one back under the
        /// same key.
        /// </summary>
        private Dictionary<string, TextBox> _Settings = new Dictionary<string, TextBox>();
        private ComboBox comboBoxNameGeneration, comboBoxAgentsDatabase, comboBoxAgentsProject;
        private TextBox textBoxFile;

        public FormGFBio()
        {
            this.Text = "GFBio import";
            this.Size = new System.Drawing.Size(560, 520);
            this.StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel T = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            T.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            T.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // The names are read and written through the settings indexer by name, so each must be
            // a property of SettingsGFBio.
            foreach (string S in new string[] { "User", "LicenseHolder", "LicenseHolderURI", "IPR", "IPRURI", "Submitter", "SubmitterURI", "Publisher", "PublisherURI" })
                this._Settings[S] = FormGetString.Row(T, S + ":", new TextBox() { Text = (string)SettingsGFBio.Default[S] });
            this.comboBoxNameGeneration = FormGetString.Row(T, "Project name:", new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList });
            this.comboBoxNameGeneration.Items.AddRange(new object[] { "Title", "Ticket key", "Ticket key and title" });
            // A stored value outside 0 to 2 is clamped, so the list always has a selection.
            this.comboBoxNameGeneration.SelectedIndex = Math.Max(0, Math.Min(2, SettingsGFBio.Default.ProjectNameGeneration));
            this.textBoxFile = FormGetString.Row(T, "Submission file:", new TextBox());
            Button Browse = FormGetString.Row(T, "", new Button() { Text = "Choose file ..." });
            Browse.Click += delegate
            {
                OpenFileDialog f = new OpenFileDialog() { Filter = "JSON|*.json|All files|*.*" };
                if (f.ShowDialog(this) == DialogResult.OK) this.textBoxFile.Text = f.FileName;
            };
            this.comboBoxAgentsDatabase = FormGetString.Row(T, "DiversityAgents:", new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList });
            // The list holds the names of the known agents connections; AgentsDatabase maps the
            // selected name back to its connection.
            foreach (string D in WorkbenchUnit.GlobalWorkbenchUnitList()["DiversityAgents"].ServerConnectionList(false).Keys) this.comboBoxAgentsDatabase.Items.Add(D);
            this.comboBoxAgentsProject = FormGetString.Row(T, "Project of new agents:", new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList });
            // Each change of database reloads that database's projects into the second list, whose
            // SelectedValue then gives a ProjectID.
            this.comboBoxAgentsDatabase.SelectedIndexChanged += delegate
            {
                DataTable dt = new DataTable();
                string Error = "";
                FormFunctions.SqlFillTable(this.AgentsDatabase, "SELECT ProjectID, Project FROM ProjectProxy ORDER BY Project", ref dt, ref Error);
                this.comboBoxAgentsProject.DataSource = dt;
                this.comboBoxAgentsProject.DisplayMember = "Project";
                this.comboBoxAgentsProject.ValueMember = "ProjectID";
            };
            // Selecting the first database fires the handler above, so the project list is filled
            // when the form opens.
            if (this.comboBoxAgentsDatabase.Items.Count > 0) this.comboBoxAgentsDatabase.SelectedIndex = 0;
            Button Import = new Button() { Text = "Import", Dock = DockStyle.Bottom, Image = global::DiversityProjects.Properties.Resources.IcoGFBio1, TextImageRelation = TextImageRelation.ImageBeforeText };
            Import.Click += new EventHandler(this.buttonImport_Click);
            this.Controls.Add(T);
            this.Controls.Add(Import);
        }

        private ServerConnection AgentsDatabase
        {
            get
            {
                Dictionary<string, ServerConnection> L = WorkbenchUnit.GlobalWorkbenchUnitList()["DiversityAgents"].ServerConnectionList(false);
                // Returns null when nothing is chosen or when the chosen name is not in the
                // freshly read list.
                return this.comboBoxAgentsDatabase.SelectedItem != null && L.ContainsKey(this.comboBoxAgentsDatabase.SelectedItem.ToString()) ? L[this.comboBoxAgentsDatabase.SelectedItem.ToString()] : null;
            }
        }

        /// <summary>
        /// The project of the last import
        /// </summary>
        public int ProjectID = -1;

        #endregion

        #region Import

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The settings are saved first because Rows reads LicenseHolder, IPR, Submitter and
            // Publisher from them.
            foreach (KeyValuePair<string, TextBox> S in this._Settings) SettingsGFBio.Default[S.Key] = S.Value.Text.Trim();
            SettingsGFBio.Default.ProjectNameGeneration = this.comboBoxNameGeneration.SelectedIndex;
            SettingsGFBio.Default.Save();
            string Error = "";
            // With no project selected this is null, which Import rejects only when the submission
            // yields agents.
            int? AgentsProjectID = this.comboBoxAgentsProject.SelectedValue == null ? (int?)null : Convert.ToInt32(this.comboBoxAgentsProject.SelectedValue);
            this.ProjectID = Import(this.textBoxFile.Text, this.AgentsDatabase, AgentsProjectID, ref Error);
            // Import returns -1 on every failure, so any other ID closes the dialog with OK and
            // leaves ProjectID for the caller.
            if (this.ProjectID > -1)
            {
                MessageBox.Show("The submission is imported", "GFBio import");
                this.DialogResult = DialogResult.OK;
            }
            else MessageBox.Show(Error, "GFBio import", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Reads the submission file into a new project; returns its ID, -1 when the import failed
        /// </summary>
        public static int Import(string File, ServerConnection AgentsDatabase, int? AgentsProjectID, ref string Error)
        {
            RootObject Ticket;
            // A missing file and malformed JSON both end here with the exception's message.
            try { Ticket = Newtonsoft.Json.JsonConvert.DeserializeObject<RootObject>(System.IO.File.ReadAllText(File)); }
            catch (Exception ex) { Error = "The submission file could not be read: " + ex.Message; return -1; }
            if (Ticket == null || Ticket.fields == null) { Error = "The file holds no submission"; return -1; }
            List<GFBioValue> Values = Rows(Ticket);
            bool HasAgents = Values.Exists(delegate (GFBioValue V) { return V.Table == "Agent"; });
            // Authors, the submitter and the publisher all become Agent values, and they need a
            // target database and project; without any of them, the import runs without both.
            if (HasAgents && (AgentsDatabase == null || AgentsProjectID == null))
            {
                Error = "Please choose the DiversityAgents database and the project new agents join";
                return -1;
            }
            if (!Project.IdentifierTypeAvailable(Values))
            {
                Error = "Identifier type is missing";
                return -1;
            }
            // The summary is preferred over customfield_10201 for the title.
            string Title = Ticket.fields.summary ?? Ticket.fields.customfield_10201 ?? "";
            // A ProjectNameGeneration of 0 uses the title, 1 the ticket key and 2 both; for
            // example, key ABC-12 and title Soil give ABC-12 Soil.
            string Name = SettingsGFBio.Default.ProjectNameGeneration == 1 ? Ticket.key
                : SettingsGFBio.Default.ProjectNameGeneration == 2 ? Ticket.key + " " + Title : Title;
            int ProjectID;
            // The insert and SCOPE_IDENTITY run in one batch, so the ID is the one this insert
            // created; a result that is not a number returns -1.
            if (!int.TryParse(FormFunctions.SqlExecuteScalar("INSERT INTO Project (Project) VALUES (@P0); SELECT SCOPE_IDENTITY()", ref Error,
                Name.Trim().Length > 0 ? Name.Trim() : "GFBio submission"), out ProjectID))
                return -1;
            // The new ID is returned only when ImportData writes all the values.
            return new Project(ProjectID, Values, AgentsDatabase, AgentsProjectID).ImportData(ref Error) ? ProjectID : -1;
        }

        /// <summary>
        /// The values of the submission and where they go
        /// </summary>
        internal static List<GFBioValue> Rows(RootObject Ticket)
        {
            Fields F = Ticket.fields;
            List<GFBioValue> L = new List<GFBioValue>();
            // Null and blank values are dropped here and the rest are trimmed, so the lines below
            // need no checks of their own.
            Action<string, string, string, string, object> Add = delegate (string Table, string Column, string Setting, string Identifier, object Value)
            {
                if (Value != null && Value.ToString().Trim().Length > 0)
                    L.Add(new GFBioValue() { Table = Table, Column = Column, Setting = Setting, Identifier = Identifier, Value = Value.ToString().Trim() });
            };
            Add("ProjectLabel", null, null, null, F.summary ?? F.customfield_10201);
            foreach (string Label in F.customfield_10308 ?? new List<string>()) Add("ProjectKeyword", null, null, null, Label);
            // Categories are comma separated; empty parts drop out in Add.
            foreach (string Category in (F.customfield_10313 ?? "").Split(',')) Add("ProjectKeyword", null, null, null, Category);
            Add("Project", "ProjectDescription", null, null, F.description ?? F.customfield_10208);
            // The ticket key becomes the Identifier, and the fixed text becomes the value of the
            // Type column.
            Add("ProjectIdentifier", "Type", null, Ticket.key, "GFBio");
            Add("ProjectSetting", null, "Embargo", null, F.customfield_10200);
            Add("ProjectSetting", null, "Data collection time", null, F.customfield_10311);
            Add("ProjectSetting", null, "Broker submission ID", null, F.customfield_10303);
            // Each line becomes one entry joined with "; " and empty lines are removed, so two
            // publications on two lines give A; B.
            Add("ProjectSetting", null, "Related publications", null, F.customfield_10307 == null ? null : string.Join("; ", F.customfield_10307.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)));
            Add("ProjectSetting", null, "Legal requirements", null, F.customfield_10216 == null ? null : string.Join(", ", F.customfield_10216.ConvertAll(delegate (Customfield10216 C) { return C.value; })));
            Add("ProjectSetting", null, "Metadata schema", null, F.customfield_10229 == null ? null : string.Join(", ", F.customfield_10229.ConvertAll(delegate (Customfield10229 C) { return C.value; })));
            Add("ProjectSetting", null, "Download URL", null, F.customfield_10600);
            Add("ProjectLicense", "LicenseType", null, null, F.customfield_10202 == null ? null : F.customfield_10202.value);
            Add("ProjectLicense", "LicenseHolder", null, null, SettingsGFBio.Default.LicenseHolder);
            Add("ProjectLicense", "IPR", null, null, SettingsGFBio.Default.IPR);
            int Agent = 0;
            // One author per line, as inherited name, given name and email separated by commas.
            // Each author gets the next number as its Identifier, which ties its Agent, contact
            // and role values together.
            foreach (string Author in (F.customfield_10205 ?? "").ToString().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] Parts = Author.Split(',');
                if (Author.Trim().Length == 0) continue;
                string Id = (++Agent).ToString();
                Add("Agent", "InheritedName", null, Id, Parts[0]);
                // A missing part gives an empty string, which Add drops.
                Add("Agent", "GivenName", null, Id, Parts.Length > 1 ? Parts[1] : "");
                Add("AgentContactInformation", "Email", null, Id, Parts.Length > 2 ? Parts[2] : "");
                Add("Agent", "AgentType", null, Id, "Person");
                Add("ProjectAgentRole", "AgentRole", null, Id, "Author");
            }
            // The submitter and publisher continue the same numbering, so the Identifiers stay
            // distinct across all agents; with two authors, the submitter gets 3.
            if (SettingsGFBio.Default.Submitter.Trim().Length > 0)
            {
                string Id = (++Agent).ToString();
                Add("Agent", "GivenName", null, Id, SettingsGFBio.Default.Submitter);
                Add("Agent", "AgentType", null, Id, "Person");
                Add("ProjectAgentRole", "AgentRole", null, Id, "Submitter");
            }
            if (SettingsGFBio.Default.Publisher.Trim().Length > 0)
            {
                string Id = (++Agent).ToString();
                Add("Agent", "GivenName", null, Id, SettingsGFBio.Default.Publisher);
                Add("Agent", "AgentType", null, Id, "Organization");
                Add("ProjectAgentRole", "AgentRole", null, Id, "Publisher");
            }
            return L;
        }

        #endregion
    }
}
