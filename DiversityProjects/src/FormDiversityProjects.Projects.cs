/*
 * Holds the project tree and the data tabs of the selected project. initData rebuilds every table
 * schema and grid column and then calls FillProjectTree. FillProjectTree selects a project and
 * calls SelectProject, which fills every adapter's table for that ID and sets column defaults so
 * new rows belong to it. Edits go back through SaveProject, which runs before any switch, insert
 * or delete so that pending changes are written first. The role grid follows the agent grid and
 * the archive identifier grid follows the archive grid, through binding filters and default values
 * set in the two CurrentChanged handlers. The shared state is _ProjectID, which is -1 when no
 * project is selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DiversityWorkbench;

namespace DiversityProjects
{
    /// <summary>
    /// The project tree and the tabs that edit the selected project
    /// </summary>
    public partial class FormDiversityProjects
    {
        #region Data

        /// <summary>
        /// Reads the columns of the tables and the lists, binds the grids and fills the project tree
        /// </summary>
        private void initData()
        {
            try
            {
                foreach (DataTable T in this.dataSetDiversityProjects.Tables)
                {
                    // Both rows and columns are cleared so the following Fill builds each schema
                    // anew from the adapter.
                    T.Clear();
                    T.Columns.Clear();
                }
                // the filters of the roles and archive identifiers are bound to the columns cleared here: a project selected sets them anew
                this.projectAgentRoleBindingSource.Filter = this.projectArchiveIdentifierBindingSource.Filter = "1 = 0";
                foreach (DataSetDiversityProjectsTableAdapters.TableAdapterBase A in this.Adapters)
                    A.Fill(this.dataSetDiversityProjects.Tables[A.TableName], -1);
                foreach (DataGridView Grid in new DataGridView[] { this.dataGridViewSettings, this.dataGridViewAgents, this.dataGridViewRoles, this.dataGridViewLicense,
                    this.dataGridViewResources, this.dataGridViewReferences, this.dataGridViewDescriptor, this.dataGridViewID, this.dataGridViewArchive, this.dataGridViewArchiveIdentifier })
                {
                    // Setting DataSource to null and back makes each grid regenerate its columns
                    // from the rebuilt table schemas.
                    object Source = Grid.DataSource;
                    Grid.AutoGenerateColumns = true;
                    Grid.DataSource = null;
                    Grid.DataSource = Source;
                }
                this.ComboColumn(this.dataGridViewDescriptor, "Language", this.languageEnumBindingSource, "DisplayText", "Code");
                this.ComboColumn(this.dataGridViewDescriptor, "ElementID", this.projectDescriptorElementBindingSource, "DisplayText", "ElementID");
                this.ComboColumn(this.dataGridViewID, "Type", this.projectIdentifierTypeBindingSource, "Type", "Type");
                this.FillProjectTree();
            }
            catch (Exception ex) { ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        private void ComboColumn(DataGridView Grid, string Column, BindingSource Source, string Display, string Value)
        {
            // A grid without the column is left unchanged, so a schema missing that column does
            // not fail.
            if (!Grid.Columns.Contains(Column)) return;
            DataGridViewComboBoxColumn C = new DataGridViewComboBoxColumn() { CellTemplate = new ComboCell() };
            C.Name = C.DataPropertyName = Column;
            C.HeaderText = Column;
            C.DataSource = Source;
            C.DisplayMember = Display;
            C.ValueMember = Value;
            // The combo column takes the text column's index, so the column order stays as
            // generated.
            int i = Grid.Columns[Column].Index;
            Grid.Columns.RemoveAt(i);
            Grid.Columns.Insert(i, C);
        }

        /// <summary>
        /// A combo box cell that shows the display text of its value and takes the value of the text
        /// chosen (Mono's cell shows and parses the text itself)
        /// </summary>
        private class ComboCell : DataGridViewComboBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter,
                System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                // When no list row has the value, the base formatting is used; for example, a code
                // without an entry in the language list shows as the raw code.
                return this.Find(this.ValueMember, value, this.DisplayMember) ?? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
            {
                return this.Find(this.DisplayMember, formattedValue, this.ValueMember) ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }

            private object Find(string Member, object Value, string Result)
            {
                // This is a linear scan over the rows of the bound list. Equals compares with the
                // stored type, so a value of another type does not match and null is returned.
                foreach (DataRowView R in (BindingSource)this.DataSource)
                    if (R[Member].Equals(Value)) return R[Result];
                return null;
            }
        }

        #endregion

        #region Project tree

        /// <summary>
        /// The projects as a tree of Project.ProjectParentID
        /// </summary>
        internal void FillProjectTree()
        {
            DataTable dt = new DataTable();
            string Error = "";
            FormFunctions.SqlFillTable("SELECT ProjectID, Project, ProjectParentID FROM Project ORDER BY Project", ref dt, ref Error);
            Dictionary<int, TreeNode> Nodes = new Dictionary<int, TreeNode>();
            // All nodes are created in a first pass so that a child sorted before its parent by
            // name can still be attached to it in the second pass. Name holds the ID as text for
            // the lookup by Nodes.Find in SaveProject.
            foreach (DataRow R in dt.Rows)
                Nodes[(int)R["ProjectID"]] = new TreeNode(R["Project"].ToString()) { Tag = (int)R["ProjectID"], Name = R["ProjectID"].ToString() };
            // While this flag is set, AfterSelect ignores the selection changes caused by the
            // rebuild. SelectProject is then called once explicitly at the end.
            this._FillingTree = true;
            this.treeViewProjects.BeginUpdate();
            this.treeViewProjects.Nodes.Clear();
            foreach (DataRow R in dt.Rows)
            {
                TreeNode N = Nodes[(int)R["ProjectID"]];
                // A row becomes a root when its parent is null, is not among the loaded projects,
                // or is the project itself.
                if (!R.IsNull("ProjectParentID") && Nodes.ContainsKey((int)R["ProjectParentID"]) && (int)R["ProjectParentID"] != (int)R["ProjectID"])
                    Nodes[(int)R["ProjectParentID"]].Nodes.Add(N);
                else
                    this.treeViewProjects.Nodes.Add(N);
            }
            this.treeViewProjects.ExpandAll();
            this.treeViewProjects.EndUpdate();
            // The current project stays selected when it still exists; otherwise the first root is
            // selected, and with no projects nothing is selected or filled.
            if (Nodes.ContainsKey(this._ProjectID))
                this.treeViewProjects.SelectedNode = Nodes[this._ProjectID];
            else if (this.treeViewProjects.Nodes.Count > 0)
                this.treeViewProjects.SelectedNode = this.treeViewProjects.Nodes[0];
            this._FillingTree = false;
            if (this.treeViewProjects.SelectedNode != null)
                this.SelectProject((int)this.treeViewProjects.SelectedNode.Tag);
        }

        private bool _FillingTree;

        /// <summary>
        /// The IDs of the projects in the tree
        /// </summary>
        internal List<int> ProjectIDs()
        {
            List<int> IDs = new List<int>();
            Stack<TreeNode> S = new Stack<TreeNode>();
            // This is a depth-first walk using a stack, so the IDs come in stack order rather than
            // in the order shown in the tree.
            foreach (TreeNode N in this.treeViewProjects.Nodes) S.Push(N);
            while (S.Count > 0)
            {
                TreeNode N = S.Pop();
                IDs.Add((int)N.Tag);
                foreach (TreeNode C in N.Nodes) S.Push(C);
            }
            return IDs;
        }

        /// <summary>
        /// "(@P0, @P1, ...)" for the IDs with their values; "(NULL)", which matches no row, when there is none
        /// </summary>
        internal static string InList(List<int> IDs, out object[] Values)
        {
            Values = new object[IDs.Count];
            List<string> Parameters = new List<string>();
            // For IDs [5, 9] this gives "(@P0, @P1)" with Values {5, 9}, so the caller must pass
            // Values as the query's parameters in the same order.
            for (int i = 0; i < IDs.Count; i++) { Parameters.Add("@P" + i.ToString()); Values[i] = IDs[i]; }
            return Parameters.Count == 0 ? "(NULL)" : "(" + string.Join(", ", Parameters) + ")";
        }

        private void treeViewProjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Reselecting the current project does nothing, so an unchanged selection does not
            // trigger a save.
            if (this._FillingTree || e.Node == null || (int)e.Node.Tag == this._ProjectID) return;
            string Error = "";
            // A failed save is reported, but the new project is loaded anyway, and unsaved edits
            // of the previous one are replaced by the fill.
            if (!this.SaveProject(ref Error))
                MessageBox.Show("Saving the project failed:\r\n" + Error);
            this.SelectProject((int)e.Node.Tag);
        }

        /// <summary>
        /// Fills the dataset for the project
        /// </summary>
        internal void SelectProject(int ProjectID)
        {
            try
            {
                // The ID is set before the fills so that an exception part way through still
                // leaves the new project as current.
                this._ProjectID = ProjectID;
                foreach (DataSetDiversityProjectsTableAdapters.TableAdapterBase A in this.Adapters)
                {
                    DataTable T = this.dataSetDiversityProjects.Tables[A.TableName];
                    A.Fill(T, ProjectID);
                    // New rows get the project ID as a default, except in a table whose ProjectID
                    // is generated by auto-increment.
                    if (T.Columns.Contains("ProjectID") && !T.Columns["ProjectID"].AutoIncrement) T.Columns["ProjectID"].DefaultValue = ProjectID;
                }
                DataTable P = this.dataSetDiversityProjects.Tables["Project"];
                this.labelHeader.Text = P.Rows.Count > 0 ? P.Rows[0]["Project"].ToString() : "";
                // Both handlers are called directly so the role and identifier filters match the
                // first agent and archive of the new project.
                this.projectAgentBindingSource_CurrentChanged(null, null);
                this.projectArchiveBindingSource_CurrentChanged(null, null);
            }
            catch (Exception ex) { ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        /// <summary>
        /// Writes the text of the name or description box into the project only where it differs from the stored value
        /// </summary>
        private void textBoxProject_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox Box = (TextBox)sender;
            DataRowView Row = this.projectBindingSource.Current as DataRowView;
            // Writing only when the text differs keeps an unchanged box from writing into the row.
            if (Row != null && Box.Text != Row[Box.DataBindings[0].BindingMemberInfo.BindingField].ToString()) Box.DataBindings[0].WriteValue();
        }

        /// <summary>
        /// Writes the edits of the selected project through the adapters
        /// </summary>
        internal bool SaveProject(ref string Error)
        {
            // Having no project or no connection counts as success, so callers continue without a
            // save.
            if (this._ProjectID < 0 || Settings.ServerConnection == null) return true;
            // Validate commits the focused control, and EndEdit then pushes any pending row edits
            // into the tables before their changes are checked.
            this.Validate();
            foreach (BindingSource B in new BindingSource[] { this.projectBindingSource, this.projectSettingBindingSource, this.projectAgentBindingSource,
                this.projectAgentRoleBindingSource, this.projectLicenseBindingSource, this.projectResourceBindingSource, this.projectReferenceBindingSource,
                this.projectDescriptorBindingSource, this.projectIdentifierBindingSource, this.projectArchiveBindingSource, this.projectArchiveIdentifierBindingSource })
                B.EndEdit();
            bool OK = true;
            foreach (DataSetDiversityProjectsTableAdapters.TableAdapterBase A in this.Adapters)
            {
                // Each table is saved on its own: a failure is logged and added to Error as
                // "Table: message", and the remaining tables are still saved.
                try
                {
                    DataTable T = this.dataSetDiversityProjects.Tables[A.TableName];
                    if (T.GetChanges() != null) A.Update(T);
                }
                catch (Exception ex)
                {
                    ExceptionHandling.WriteToErrorLogFile(ex);
                    Error += A.TableName + ": " + ex.Message + "\r\n";
                    OK = false;
                }
            }
            DataTable P = this.dataSetDiversityProjects.Tables["Project"];
            if (P.Rows.Count > 0)
            {
                // a changed name is shown in the tree
                TreeNode[] Nodes = this.treeViewProjects.Nodes.Find(this._ProjectID.ToString(), true);
                if (Nodes.Length > 0) Nodes[0].Text = P.Rows[0]["Project"].ToString();
            }
            return OK;
        }

        #endregion

        #region New and delete

        private void toolStripButtonNewProject_Click(object sender, EventArgs e)
        {
            this.NewProject(null);
        }

        private void toolStripButtonNewChild_Click(object sender, EventArgs e)
        {
            if (this._ProjectID < 0) MessageBox.Show("Please select a project");
            else this.NewProject(this._ProjectID);
        }

        private void NewProject(int? ParentID)
        {
            FormGetString f = new FormGetString("New project", "Name of the new project:", "");
            if (f.ShowDialog(this) != DialogResult.OK) return;
            string Error = "";
            if (this.InsertProject(f.Value, ParentID, ref Error) < 0)
                MessageBox.Show(Error);
        }

        /// <summary>
        /// Adds a project (a child of ParentID when given) and selects it; returns its ID, -1 on failure
        /// </summary>
        internal int InsertProject(string Name, int? ParentID, ref string Error)
        {
            if (Name == null || Name.Trim().Length == 0)
            {
                Error = "Please give a name for the project";
                return -1;
            }
            // The current project is saved first; a save error only ends up in Error and does not
            // stop the insert.
            this.SaveProject(ref Error);
            int ID;
            // SCOPE_IDENTITY returns the new row's identity, read back as text. An empty or
            // non-numeric result fails TryParse and gives -1.
            if (!int.TryParse(FormFunctions.SqlExecuteScalar("INSERT INTO Project (Project, ProjectParentID) VALUES (@P0, @P1); SELECT SCOPE_IDENTITY()",
                ref Error, Name.Trim(), ParentID), out ID))
                return -1;
            // The ID is set before the tree is refilled, so FillProjectTree selects and loads the
            // new project.
            this._ProjectID = ID;
            this.FillProjectTree();
            return ID;
        }

        private void toolStripButtonDeleteProject_Click(object sender, EventArgs e)
        {
            if (this._ProjectID < 0) return;
            if (MessageBox.Show("Delete the project " + this.labelHeader.Text + " with all its data?", "Delete project", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            string Error = "";
            if (!this.DeleteProject(this._ProjectID, ref Error))
                MessageBox.Show(Error);
        }

        /// <summary>
        /// Deletes the project with its rows in every table; its child projects move to its parent
        /// </summary>
        internal bool DeleteProject(int ProjectID, ref string Error)
        {
            bool OK = true;
            // the tables of the project in reverse order of restoring; the project itself (the first) follows below
            for (int i = ArchiveTables.Length - 1; i > 0; i--)
                OK = FormFunctions.SqlExecuteNonQuery("DELETE FROM " + QuoteName(ArchiveTables[i]) + " WHERE " + ProjectRows(ArchiveTables[i], "= @P0"), ref Error, ProjectID) && OK;
            string Parent = FormFunctions.SqlExecuteScalar("SELECT ProjectParentID FROM Project WHERE ProjectID = @P0", ref Error, ProjectID);
            // An empty result from the lookup becomes null, so the children of a top-level project
            // become top-level projects themselves.
            OK = FormFunctions.SqlExecuteNonQuery("UPDATE Project SET ProjectParentID = @P0 WHERE ProjectParentID = @P1", ref Error, Parent.Length == 0 ? null : Parent, ProjectID) && OK;
            OK = FormFunctions.SqlExecuteNonQuery("DELETE FROM Project WHERE ProjectID = @P0", ref Error, ProjectID) && OK;
            // Resetting the ID makes FillProjectTree select the first remaining root.
            this._ProjectID = -1;
            this.FillProjectTree();
            // With no projects left, SelectProject is not called, so the project tables are
            // cleared here.
            if (this.treeViewProjects.Nodes.Count == 0)
                foreach (DataTable T in this.dataSetDiversityProjects.Tables) if (T.Columns.Contains("ProjectID")) T.Clear();
            return OK;
        }

        #endregion

        #region Tabs

        private void AddRow(BindingSource Source)
        {
            if (this._ProjectID < 0) return;
            // a new role or identifier takes the current agent (as typed so far) or archive, also the first one of a project
            this.dataGridViewAgents.EndEdit();
            this.projectAgentBindingSource_CurrentChanged(null, null);
            this.projectArchiveBindingSource_CurrentChanged(null, null);
            // The binding source's DataMember names the table. The new row takes the column
            // defaults set by SelectProject and the two handlers above.
            DataTable T = this.dataSetDiversityProjects.Tables[Source.DataMember];
            T.Rows.Add(T.NewRow());
            // Moving to the last position selects the added row in its grid.
            Source.Position = Source.Count - 1;
        }

        /// <summary>
        /// The roles follow the selected agent
        /// </summary>
        private void projectAgentBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            DataRowView Agent = this.projectAgentBindingSource.Current as DataRowView;
            DataTable Roles = this.dataSetDiversityProjects.Tables["ProjectAgentRole"];
            // An agent row not yet saved has no ProjectAgentID, so no roles are shown and no
            // defaults are set.
            if (Agent == null || Agent.Row.IsNull("ProjectAgentID") || !Roles.Columns.Contains("ProjectAgentID"))
            {
                this.projectAgentRoleBindingSource.Filter = "1 = 0";
                return;
            }
            // For agent ID 7 the filter is "ProjectAgentID = 7". The defaults below copy the
            // agent's ID, name and URI into each new role, with a null URI becoming an empty
            // string.
            this.projectAgentRoleBindingSource.Filter = "ProjectAgentID = " + Agent["ProjectAgentID"].ToString();
            Roles.Columns["ProjectAgentID"].DefaultValue = Agent["ProjectAgentID"];
            Roles.Columns["AgentName"].DefaultValue = Agent["AgentName"];
            Roles.Columns["AgentURI"].DefaultValue = Agent.Row.IsNull("AgentURI") ? "" : Agent["AgentURI"];
        }

        /// <summary>
        /// The identifiers follow the selected archive
        /// </summary>
        private void projectArchiveBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            DataRowView Archive = this.projectArchiveBindingSource.Current as DataRowView;
            DataTable Identifiers = this.dataSetDiversityProjects.Tables["ProjectArchiveIdentifier"];
            if (Archive == null || Archive.Row.IsNull("ArchiveID") || !Identifiers.Columns.Contains("ArchiveID"))
            {
                this.projectArchiveIdentifierBindingSource.Filter = "1 = 0";
                return;
            }
            // New identifiers get the current ArchiveID as default, so they belong to the archive
            // shown.
            this.projectArchiveIdentifierBindingSource.Filter = "ArchiveID = " + Archive["ArchiveID"].ToString();
            Identifiers.Columns["ArchiveID"].DefaultValue = Archive["ArchiveID"];
        }

        #endregion
    }
}
