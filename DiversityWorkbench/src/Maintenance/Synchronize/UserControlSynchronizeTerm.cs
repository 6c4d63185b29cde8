/*
 * Gathers the choices for synchronising terms against a DiversityScientificTerms database and
 * passes each one to the SynchronizeTerm object it was given; that object does the searching, row
 * selection and updating. The constructor builds the controls, adapts them to the object's Linked
 * mode, fills the database, restriction and project lists, and then registers itself with the
 * object. The control's grid, progress bar, result label, update button and restriction controls
 * are exposed for that object to use. Choices cascade: a database fills the terminology list, and
 * a terminology fills the language list unless Linked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DiversityWorkbench.Maintenance.Synchronize
{
    public partial class UserControlSynchronizeTerm : UserControl
    {
        #region Construction

        /// <summary>
        /// Receives every setting chosen here and runs the search, selection and update.
        /// </summary>
        private SynchronizeTerm _SynchronizeTerm;
        /// <summary>
        /// Used only to size the details window in buttonShowDetails_Click.
        /// </summary>
        private iMaintenanceForm _MaintenanceForm;

        /// <summary>
        /// InitializeComponent must run first because InitControl writes to the controls.
        /// setUserControl comes last, so the object only receives the control once it is fully set
        /// up.
        /// </summary>
        public UserControlSynchronizeTerm(SynchronizeTerm synchronizeTerm, iMaintenanceForm maintenanceForm)
        {
            this.InitializeComponent();
            this._SynchronizeTerm = synchronizeTerm;
            this._MaintenanceForm = maintenanceForm;
            this.InitControl();
            synchronizeTerm.setUserControl(this);

        }

        /// <summary>
        /// In Linked mode the language, max-results, term-restriction and text-or-ID options are
        /// hidden, and the hierarchy and search captions change to the compare wording.
        /// </summary>
        private void InitControl()
        {
            this.labelLanguage.Visible = !this._SynchronizeTerm.Linked;
            this.comboBoxLanguage.Visible = !this._SynchronizeTerm.Linked;
            this.checkBoxMaxResults.Visible = !this._SynchronizeTerm.Linked;
            this.numericUpDownMaxResults.Visible = !this._SynchronizeTerm.Linked;
            this.checkBoxTermRestriction.Visible = !this._SynchronizeTerm.Linked;
            this.textBoxTermRestriction.Visible = !this._SynchronizeTerm.Linked;
            if (this._SynchronizeTerm.Linked)
            {
                this.checkBoxHierarchy.Text = "Compare hierarchy";
                this.buttonSearch.Text = "Search for differences";
            }
            this.panelTextOrIdentifier.Visible = !this._SynchronizeTerm.Linked;
            this.setTableRestrictionLabel();
            this.setTableRestrictionSource();
            this.initDatabase();
            this.initProjects();
        }

        private void setTableRestrictionLabel()
        {
            this.labelTableRestriction.Image = this._SynchronizeTerm.RestrictionImage;
            // The spacer leaves room for the label's image, which sits at its left edge.
            this.labelTableRestriction.Text = this._LabelImageSpacer + this._SynchronizeTerm.RestrictionText;
        }

        private void setTableRestrictionSource()
        {
            // Setting DataSource can raise SelectedIndexChanged before ValueMember is assigned,
            // and SelectedValue is then the DataRowView itself. This is why the handlers check for
            // DataRowView and read its first column.
            this.comboBoxTableRestriction.DataSource = this._SynchronizeTerm.TableRestriction();
            this.comboBoxTableRestriction.DisplayMember = "Display";
            this.comboBoxTableRestriction.ValueMember = "Value";
        }

        private void initDatabase()
        {
            // The combo box items are the dictionary's keys added as plain strings. Adding items
            // selects nothing, so no database is set until the user picks one.
            System.Collections.Generic.Dictionary<string, ServerConnection> synTermsServerConnections = DiversityWorkbench.WorkbenchUnit.GlobalWorkbenchUnitList()["DiversityScientificTerms"].ServerConnectionList(false);
            foreach (System.Collections.Generic.KeyValuePair<string, ServerConnection> key in synTermsServerConnections)
            {
                this.comboBoxDatabase.Items.Add(key.Key);
            }
        }

        private void initProjects()
        {
            // The project list passed in depends on the Linked flag.
            this.comboBoxProject.DataSource = this._SynchronizeTerm.ProjectList(this._SynchronizeTerm.Linked);
            this.comboBoxProject.DisplayMember = "Project";
            this.comboBoxProject.ValueMember = "ProjectID";
        }
        #endregion

        #region Interface

        /// <summary>
        /// These properties expose the controls that the SynchronizeTerm registered in the
        /// constructor works with.
        /// </summary>
        public System.Windows.Forms.ProgressBar ProgressBar
        {
            get { return this.progressBar; }
        }
        public System.Windows.Forms.DataGridView DataGridView
        {
            get { return this.dataGridView; }
        }
        public System.Windows.Forms.Label LabelResult
        {
            get { return this.labelResult; }
        }
        public System.Windows.Forms.Button UpdateButton
        {
            get { return this.buttonUpdate; }
        }

        public System.Windows.Forms.Label LabelRestrictionTable { get  { return this.labelTableRestriction; } }
        public System.Windows.Forms.ComboBox ComboboxRestrictionTable { get { return this.comboBoxTableRestriction; } }
        #endregion

        #region Events

        private void comboBoxDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string Database = "";
                // For the string items added in initDatabase the else branch applies. With no
                // selection, SelectedItem is null, and the resulting exception is logged by the
                // catch.
                if (this.comboBoxDatabase.SelectedItem.GetType() == typeof(DataRowView))
                    Database = ((DataRowView)this.comboBoxDatabase.SelectedValue)[0].ToString();
                else Database = this.comboBoxDatabase.SelectedItem.ToString();
                this._SynchronizeTerm.setDatabase(Database);
                this.labelDatabase.Text = this._LabelImageSpacer + this._SynchronizeTerm.DatabaseNameDST();
                // The terminology list is rebound only after setDatabase, so it is fetched with
                // the new database already set.
                this.setTerminologySource();
            }
            catch (Exception ex) { ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        private void setTerminologySource()
        {
            try
            {
                // Binding may raise comboBoxTerminology_SelectedIndexChanged right away. Any
                // exception during binding is logged rather than shown.
                this.comboBoxTerminology.DataSource = this._SynchronizeTerm.getTerminologies();
                this.comboBoxTerminology.DisplayMember = "DisplayText";
                this.comboBoxTerminology.ValueMember = "TerminologyID";
            }
            catch (Exception ex) { ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        private void comboBoxTerminology_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = -1;
            // The value is tried first as a number (ValueMember bound) and then as the first
            // column of a DataRowView (binding still in progress).
            if (int.TryParse(this.comboBoxTerminology.SelectedValue.ToString(), out i))
                this._SynchronizeTerm.setTerminology(i);
            else  if (this.comboBoxTerminology.SelectedValue.GetType() == typeof(DataRowView) &&
                int.TryParse(((DataRowView)this.comboBoxTerminology.SelectedValue)[0].ToString(), out i))
                this._SynchronizeTerm.setTerminology(i);
            // The language list is only loaded when not Linked, because the language controls are
            // hidden in Linked mode.
            if (i > -1 && !this._SynchronizeTerm.Linked)
                this.setLanguageSource();
        }

        private void checkBoxHierarchy_Click(object sender, EventArgs e)
        {
            this.setHierarchy();
        }
        
        private void radioButtonHierarchyTopDown_Click(object sender, EventArgs e)
        {
            this.setHierarchy();
        }

        private void radioButtonHierarchyButtomUp_Click(object sender, EventArgs e)
        {
            this.setHierarchy();
        }

        /// <summary>
        /// All three hierarchy controls route here, so the mode sent always reflects the checkbox
        /// and radio buttons together. Neither radio button starts checked, so ticking the box
        /// alone sends SelectionMissing.
        /// </summary>
        private void setHierarchy()
        {
            if (this.checkBoxHierarchy.Checked)
            {
                if (this.radioButtonHierarchyTopDown.Checked)
                    this._SynchronizeTerm.setHierarchy(SynchronizeTerm.Hierarchy.TopDetail);
                else if (this.radioButtonHierarchyButtomUp.Checked)
                    this._SynchronizeTerm.setHierarchy(SynchronizeTerm.Hierarchy.DetailTop);
                else this._SynchronizeTerm.setHierarchy(SynchronizeTerm.Hierarchy.SelectionMissing);
            }
            else
                this._SynchronizeTerm.setHierarchy(SynchronizeTerm.Hierarchy.None);
        }

        private void checkBoxTermRestriction_Click(object sender, EventArgs e)
        {
            this.setTermRestriction();
        }

        private void textBoxTermRestriction_TextChanged(object sender, EventArgs e)
        {
            this.setTermRestriction();
        }

        /// <summary>
        /// While the box is unchecked, typing in the text box still sends an empty restriction. The
        /// text takes effect only when the box is checked.
        /// </summary>
        private void setTermRestriction()
        {
            if (this.checkBoxTermRestriction.Checked)
                this._SynchronizeTerm.setTermRestriction(this.textBoxTermRestriction.Text);
            else this._SynchronizeTerm.setTermRestriction("");
        }

        private void radioButtonSynchronizeViaText_Click(object sender, EventArgs e)
        {
            // Both radio handlers read the ID button, so after either click the flag equals
            // whether ID comparison is selected. Until one is clicked, this control does not set
            // the flag.
            this._SynchronizeTerm.SynchronizeViaExternalID = this.SynchronizeViaID;
        }

        private void radioButtonSynchronizeViaID_Click(object sender, EventArgs e)
        {
            this._SynchronizeTerm.SynchronizeViaExternalID = this.SynchronizeViaID;
        }

        private bool SynchronizeViaID { get { return this.radioButtonSynchronizeViaID.Checked; } }

        private void checkBoxMaxResults_Click(object sender, EventArgs e)
        {
            this.setMax();
        }

        private void numericUpDownMaxResults_ValueChanged(object sender, EventArgs e)
        {
            this.setMax();
        }

        /// <summary>
        /// The spinner allows 50 to 1000 in steps of 50, so the cast to int is exact. An unchecked
        /// box sends null, meaning no limit is passed.
        /// </summary>
        private void setMax()
        {
            if (this.checkBoxMaxResults.Checked)
                this._SynchronizeTerm.setMaxResults((int)this.numericUpDownMaxResults.Value);
            else this._SynchronizeTerm.setMaxResults(null);
        }

        private void checkBoxIncludeMainTable_Click(object sender, EventArgs e)
        {
            // The details button is visible only while the main table is included.
            this.buttonShowDetails.Visible = this.checkBoxIncludeMainTable.Checked;
            this._SynchronizeTerm.IncludeMainTable(this.checkBoxIncludeMainTable.Checked);
        }

        private void buttonShowDetails_Click(object sender, EventArgs e)
        {
            if (this.dataGridView.SelectedCells.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select a dataset");
                return;
            }
            int MainTableID = 0;
            // Only the row of the first selected cell is used.
            int i = this.dataGridView.SelectedCells[0].RowIndex;
            bool isDataTable = false;
            // Details need a DataTable source that has the main table's key column. For any other
            // source, or a key that does not parse, a message is shown instead.
            if (this.dataGridView.DataSource.GetType() == typeof(System.Data.DataTable))
                isDataTable = ((System.Data.DataTable)this.dataGridView.DataSource).Columns.Contains(this._SynchronizeTerm.MainTablePKcolumnName);
            // The window is 40 pixels smaller than the form each way; for example, a 1000 x 700
            // form gives 960 x 660.
            if (isDataTable && int.TryParse(this.dataGridView.Rows[i].Cells[this._SynchronizeTerm.MainTablePKcolumnName].Value.ToString(), out MainTableID))
                this._SynchronizeTerm.ShowDetails(MainTableID, this._MaintenanceForm.FormWidth() - 40, this._MaintenanceForm.FormHeight() - 40);
            else
                System.Windows.Forms.MessageBox.Show("Dataset in database can only be checked if you include the accession number before searching");
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // The search runs on the UI thread, so the wait cursor shows until StartSearch returns
            // its count.
            this.Cursor = Cursors.WaitCursor;
            int count = this._SynchronizeTerm.StartSearch();
            this.Cursor = Cursors.Default;
            // Update is enabled only for a positive count. For example, 3 shows "3 matches found",
            // while 0 shows "No match found" and disables Update.
            if (count > 0)
            {
                this.labelResult.Text = count.ToString() + " matches found";
                this.buttonUpdate.Enabled = true;
            }
            else
            {
                this.labelResult.Text = "No match found";
                this.buttonUpdate.Enabled = false;
            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            this._SynchronizeTerm.SelectAllRows();
        }

        private void buttonSelectNone_Click(object sender, EventArgs e)
        {
            this._SynchronizeTerm.DeselectAllRows();
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            this._SynchronizeTerm.Update();
        }

        private void comboBoxTableRestriction_SelectedIndexChanged(object sender, EventArgs e)
        {
            string Table = "";
            // The same DataRowView check as the other bound lists covers the call raised while
            // binding is still in progress.
            if (this.comboBoxTableRestriction.SelectedValue.GetType() == typeof(DataRowView))
                Table = ((DataRowView)this.comboBoxTableRestriction.SelectedValue)[0].ToString();
            else Table = this.comboBoxTableRestriction.SelectedValue.ToString();
            this._SynchronizeTerm.setTableRestriction(Table);
        }

        private void comboBoxProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = 0;
            // If neither parse succeeds, setProjectID is not called and the previous project stays
            // set.
            if (int.TryParse(this.comboBoxProject.SelectedValue.ToString(), out i))
                this._SynchronizeTerm.setProjectID(i);
            else if (this.comboBoxProject.SelectedValue.GetType() == typeof(DataRowView) &&
                int.TryParse(((DataRowView)this.comboBoxProject.SelectedValue)[0].ToString(), out i))
                this._SynchronizeTerm.setProjectID(i);
        }

        private void setLanguageSource()
        {
            this.comboBoxLanguage.DataSource = this._SynchronizeTerm.DtLanguages();
            this.comboBoxLanguage.DisplayMember = "Display";
            this.comboBoxLanguage.ValueMember = "Value";
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            string Language = "";
            if (this.comboBoxLanguage.SelectedValue.GetType() == typeof(DataRowView))
                Language = ((DataRowView)this.comboBoxLanguage.SelectedValue)[0].ToString();
            else Language = this.comboBoxLanguage.SelectedValue.ToString();
            this._SynchronizeTerm.setLanguage(Language);
            // The language label's image is updated to match the selected language.
            this.setLanguageImage(Language);
        }

        private void setLanguageImage(string Language)
        {
            this.labelLanguage.Image = DiversityWorkbench.Language.Image(Language);
        }
        #endregion
    }
}
