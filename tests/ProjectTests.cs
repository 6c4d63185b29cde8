/*
 * Tests editing projects through the form's DataSet, grids, tabs and tree as a user would. Choose
 * stands in for clicking a node of the project tree, and Add for a tab's Add button. Pending edits
 * in the DataSet are written to the database when another project is chosen or SaveProject is
 * called. That is why most tests change rows or controls first and only afterwards query the
 * database.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace DiversityProjects.Tests
{
    [Collection("Database")]
    public class ProjectTests
    {
        private readonly DatabaseFixture _Db;

        public ProjectTests(DatabaseFixture Db) { this._Db = Db; }

        /// <summary>
        /// Calls the AfterSelect handler with the tree node whose key is the project ID, searching
        /// all levels. A project missing from the tree makes the index throw.
        /// </summary>
        private void Choose(int ProjectID)
        {
            TreeView Tree = DatabaseFixture.Field<TreeView>(this._Db.Form, "treeViewProjects");
            DatabaseFixture.Call(this._Db.Form, "treeViewProjects_AfterSelect", null, new TreeViewEventArgs(Tree.Nodes.Find(ProjectID.ToString(), true)[0]));
        }

        [Fact]
        public void ProjectAddedEditedInItsTabsAndDeletedIsSoInTheDatabase()
        {
            FormDiversityProjects F = this._Db.Form;
            string Error = "";
            int Parent = F.InsertProject("Tree parent", null, ref Error);
            int Child = F.InsertProject("Tree child", Parent, ref Error);
            Assert.Equal(Parent.ToString(), this._Db.Scalar("SELECT ProjectParentID FROM Project WHERE ProjectID = @P0", Child));
            DataSet D = DatabaseFixture.Field<DataSet>(F, "dataSetDiversityProjects");
            // InsertProject loads the new project, so after inserting the child its row is the
            // first one of the Project table.
            Assert.Equal("Tree child", D.Tables["Project"].Rows[0]["Project"]);
            this._Db.Execute("INSERT INTO Setting (DisplayText) VALUES ('Colour')");
            DataRow S = D.Tables["ProjectSetting"].NewRow();
            S["SettingID"] = int.Parse(this._Db.Scalar("SELECT MAX(SettingID) FROM Setting"));
            S["Value"] = "blue";
            D.Tables["ProjectSetting"].Rows.Add(S);
            DataRow A = D.Tables["ProjectAgent"].NewRow();
            A["AgentName"] = "Miller, Anna";
            D.Tables["ProjectAgent"].Rows.Add(A);
            // These DataSet changes are not saved here; choosing the parent must write them, as
            // the database queries after Choose show.
            D.Tables["Project"].Rows[0]["Project"] = "Tree child renamed";
            this.Choose(Parent);
            Assert.Equal("blue", this._Db.Scalar("SELECT Value FROM ProjectSetting WHERE ProjectID = @P0", Child));
            Assert.Equal("Tree child renamed", this._Db.Scalar("SELECT Project FROM Project WHERE ProjectID = @P0", Child));
            this.Choose(Child);
            Assert.Equal("Miller, Anna", D.Tables["ProjectAgent"].Rows[0]["AgentName"]);
            // Making the first agent current and raising CurrentChanged by hand lets the new role
            // row take that agent's name, which the saved role row must show.
            DatabaseFixture.Field<BindingSource>(F, "projectAgentBindingSource").Position = 0;
            DatabaseFixture.Call(F, "projectAgentBindingSource_CurrentChanged", null, null);
            DataRow R = D.Tables["ProjectAgentRole"].NewRow();
            R["AgentRole"] = "Author";
            D.Tables["ProjectAgentRole"].Rows.Add(R);
            Assert.True(F.SaveProject(ref Error), Error);
            Assert.Equal("Miller, Anna", this._Db.Scalar("SELECT AgentName FROM ProjectAgentRole WHERE ProjectID = @P0 AND AgentRole = 'Author'", Child));
            // Deleting the project removes its agent rows as well as the project row.
            Assert.True(F.DeleteProject(Child, ref Error), Error);
            Assert.Equal("0", this._Db.Scalar("SELECT COUNT(*) FROM ProjectAgent WHERE ProjectID = @P0", Child));
            Assert.Equal("0", this._Db.Scalar("SELECT COUNT(*) FROM Project WHERE ProjectID = @P0", Child));
        }

        [Fact]
        public void DescriptorAndIDTabsKeepTheirTextColumnsWhenAProjectIsChosen()
        {
            string Error = "";
            // The form is shown and the Descriptor tab selected before DoEvents processes the
            // pending messages, so the grid lays out its columns before a project is chosen.
            this._Db.Form.Show();
            DatabaseFixture.Field<TabControl>(this._Db.Form, "tabControlSettingsAgentsResources").SelectedTab = DatabaseFixture.Field<TabPage>(this._Db.Form, "tabPageDescriptor");
            Application.DoEvents();
            int First = this._Db.Form.InsertProject("Bog mosses", null, ref Error);
            this._Db.Execute("INSERT INTO ProjectDescriptor (ProjectID, Language, ElementID, Content) VALUES (@P0, 'en', 2, 'Bog mosses')", First);
            this._Db.Form.InsertProject("Fen mosses", null, ref Error);
            this.Choose(First);
            DataGridView Descriptor = DatabaseFixture.Field<DataGridView>(this._Db.Form, "dataGridViewDescriptor");
            Assert.True(Descriptor.Columns.Contains("Content") && Descriptor.Columns.Contains("ContentURI"));
            // the element is shown by its text, and the text chosen is stored as its ID
            DataGridViewCell Element = Descriptor.Rows[0].Cells["ElementID"];
            // The element column shows text for the stored ID and stores an ID for the chosen
            // text: stored 2 shows "Title", and choosing "Keyword" stores 1.
            Assert.Equal("Title", Element.FormattedValue);
            Assert.Equal(1, Element.ParseFormattedValue("Keyword", Element.InheritedStyle, null, null));
            Assert.True(DatabaseFixture.Field<DataGridView>(this._Db.Form, "dataGridViewID").Columns.Contains("Identifier"));
            this._Db.Form.Hide();
        }

        [Fact]
        public void RoleAndArchiveIdentifierAddedUnderNewParentsGetTheirSavedKeys()
        {
            FormDiversityProjects F = this._Db.Form;
            string Error = "";
            int Other = F.InsertProject("Moss survey Tyrol", null, ref Error);
            int ID = F.InsertProject("Moss survey Bavaria", null, ref Error);
            DataSet D = DatabaseFixture.Field<DataSet>(F, "dataSetDiversityProjects");
            // the project has no agent and no archive: the first ones are added with the tabs' own buttons
            F.Show();
            DatabaseFixture.Field<TabControl>(F, "tabControlSettingsAgentsResources").SelectedTab = DatabaseFixture.Field<TabPage>(F, "tabPageAgents");
            // The new project starts with no agent rows, so the first agent comes from the Agents
            // tab's own Add button.
            this.Add("toolStripAgents");
            // the name is still being typed when the role is added
            DataGridView Agents = DatabaseFixture.Field<DataGridView>(F, "dataGridViewAgents");
            Agents.CurrentCell = Agents.Rows[0].Cells["AgentName"];
            Agents.BeginEdit(false);
            Agents.EditingControl.Text = "Miller, Anna";
            this.Add("toolStripRoles");
            D.Tables["ProjectAgentRole"].Rows[0]["AgentRole"] = "Author";
            this.Add("toolStripArchive");
            this.Add("toolStripArchiveIdentier");
            D.Tables["ProjectArchiveIdentifier"].Rows[0]["Identifier"] = "doi:10.5555/2";
            Assert.Single(DatabaseFixture.Field<BindingSource>(F, "projectAgentRoleBindingSource"));
            Assert.Single(DatabaseFixture.Field<BindingSource>(F, "projectArchiveIdentifierBindingSource"));
            // Choosing another project saves everything without showing a message. The saved role
            // and archive identifier must then carry the keys that the database gave their new
            // parent rows.
            Assert.Equal("", DatabaseFixture.CloseMessages(delegate { this.Choose(Other); }));
            Assert.Equal(this._Db.Scalar("SELECT ProjectAgentID FROM ProjectAgent WHERE ProjectID = @P0", ID),
                this._Db.Scalar("SELECT ProjectAgentID FROM ProjectAgentRole WHERE ProjectID = @P0 AND AgentName = 'Miller, Anna'", ID));
            Assert.Equal(this._Db.Scalar("SELECT ArchiveID FROM ProjectArchive WHERE ProjectID = @P0", ID),
                this._Db.Scalar("SELECT ArchiveID FROM ProjectArchiveIdentifier WHERE Identifier = 'doi:10.5555/2'"));
            F.Hide();
        }

        [Fact]
        public void NameAndDescriptionAreWrittenOnlyWhenTyped()
        {
            FormDiversityProjects F = this._Db.Form;
            string Error = "";
            int ID = F.InsertProject("Lichen survey Alps", null, ref Error);
            DataTable P = DatabaseFixture.Field<DataSet>(F, "dataSetDiversityProjects").Tables["Project"];
            TextBox Description = DatabaseFixture.Field<TextBox>(F, "textBoxProjectDescription");
            int Changes = 0;
            // Counts only rows whose values changed, so merely entering and leaving a box does not
            // count.
            DataRowChangeEventHandler Count = delegate (object sender, DataRowChangeEventArgs e) { if (e.Action == DataRowAction.Change) Changes++; };
            P.RowChanged += Count;
            F.Show();
            // both boxes are entered and left for the tree without typing
            F.ActiveControl = Description;
            F.ActiveControl = DatabaseFixture.Field<TextBox>(F, "textBoxProject");
            F.ActiveControl = DatabaseFixture.Field<TreeView>(F, "treeViewProjects");
            // Passing focus through both boxes without typing must not change the row, and the
            // description stays DBNull.
            Assert.True(F.SaveProject(ref Error), Error);
            P.RowChanged -= Count;
            Assert.Equal(0, Changes);
            Assert.Equal(System.DBNull.Value, P.Rows[0]["ProjectDescription"]);
            F.ActiveControl = Description;
            // Typing and then leaving the box is what writes the description, and the save sends
            // it to the database.
            Description.Text = "Crustose lichens";
            F.ActiveControl = DatabaseFixture.Field<TreeView>(F, "treeViewProjects");
            Assert.True(F.SaveProject(ref Error), Error);
            Assert.Equal("Crustose lichens", this._Db.Scalar("SELECT ProjectDescription FROM Project WHERE ProjectID = @P0", ID));
            F.Hide();
        }

        /// <summary>
        /// Clicks the item named toolStripButtonAdd on the given tool strip, the Add button of that
        /// tab.
        /// </summary>
        private void Add(string ToolStrip)
        {
            DatabaseFixture.Field<ToolStrip>(this._Db.Form, ToolStrip).Items["toolStripButtonAdd"].PerformClick();
        }

        [Fact]
        public void ProjectWithoutNameIsRefused()
        {
            string Error = "";
            // A name that is only whitespace is refused: -1 comes back and Error asks for a name.
            Assert.Equal(-1, this._Db.Form.InsertProject(" ", null, ref Error));
            Assert.StartsWith("Please give a name", Error);
        }
    }
}
