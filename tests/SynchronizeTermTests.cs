/*
 * Tests the terms synchronisation controls of the maintenance window against a live terms database
 * and project database. The constructor creates a terminology with a two-level hierarchy (Rosa
 * under Plants) and a project with two descriptors, 'Rosa' and 'Plants -> Rosa'. Control selects
 * these in a control from the window, and Search presses its search button and counts the grid
 * rows. Dispose removes the terms rows again. The tests set options, search, and assert on hit
 * counts and on what an update writes back to ProjectDescriptor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DiversityWorkbench;
using DiversityWorkbench.Maintenance.Synchronize;
using Xunit;

namespace DiversityProjects.Tests
{
    /// <summary>
    /// xUnit does not run tests that share this collection in parallel with each other, so they
    /// don't interfere on the shared databases.
    /// </summary>
    [Collection("Database")]
    public class SynchronizeTermTests : IDisposable
    {
        private readonly DatabaseFixture _Db;
        private readonly ServerConnection _Terms;
        /// <summary>
        /// Eight hex digits from a GUID without hyphens keep the display texts of each test
        /// instance apart.
        /// </summary>
        private readonly string _Suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
        private int _TerminologyID, _RosaID, _ProjectID;
        private bool _BaseURLAdded;

        public SynchronizeTermTests(DatabaseFixture Db)
        {
            this._Db = Db;
            WorkbenchUnit.GlobalWorkbenchUnitList()["DiversityScientificTerms"].Databases = new List<string>() { "DiversityScientificTerms" };
            // The first connection of the terms unit is used for every terms query and for the
            // Database combo box.
            this._Terms = new List<ServerConnection>(WorkbenchUnit.GlobalWorkbenchUnitList()["DiversityScientificTerms"].ServerConnectionList(false).Values)[0];
            string Error = "";
            // The && short-circuits, so the base URL is inserted only when DatabaseInfo is empty.
            // The flag is true only if that insert ran, and Dispose uses it to delete just this
            // row.
            this._BaseURLAdded = FormFunctions.SqlExecuteScalar(this._Terms, "SELECT COUNT(*) FROM DatabaseInfo", ref Error) == "0"
                && FormFunctions.SqlExecuteNonQuery(this._Terms, "INSERT INTO DatabaseInfo (BaseURL) VALUES ('https://terms.test/')", ref Error);
            this._TerminologyID = int.Parse(FormFunctions.SqlExecuteScalar(this._Terms, "INSERT INTO Terminology (DisplayText) VALUES (@P0); SELECT SCOPE_IDENTITY()", ref Error, "Plants " + this._Suffix));
            int Plants = int.Parse(FormFunctions.SqlExecuteScalar(this._Terms, "INSERT INTO Term (TerminologyID, DisplayText, LanguageCode) VALUES (@P0, 'Plants', 'en'); SELECT SCOPE_IDENTITY()", ref Error, this._TerminologyID));
            // Rosa gets Plants as its broader term, which gives the hierarchy that the second test
            // relies on.
            this._RosaID = int.Parse(FormFunctions.SqlExecuteScalar(this._Terms, "INSERT INTO Term (TerminologyID, BroaderTermID, DisplayText, LanguageCode) VALUES (@P0, @P1, 'Rosa', 'en'); SELECT SCOPE_IDENTITY()", ref Error, this._TerminologyID, Plants));
            this._ProjectID = this._Db.Form.InsertProject("Roses " + this._Suffix, null, ref Error);
            this._Db.Execute("INSERT INTO ProjectDescriptor (ProjectID, Language, ElementID, Content) VALUES (@P0, 'en', 1, 'Rosa')", this._ProjectID);
            // This descriptor's text is written as a hierarchy path, so it is expected to match
            // only once a top-down hierarchy search is chosen.
            this._Db.Execute("INSERT INTO ProjectDescriptor (ProjectID, Language, ElementID, Content) VALUES (@P0, 'en', 1, 'Plants -> Rosa')", this._ProjectID);
        }

        /// <summary>
        /// The terms database is left as the test found it
        /// </summary>
        public void Dispose()
        {
            string Error = "";
            // Term rows are deleted before the Terminology row they refer to.
            FormFunctions.SqlExecuteNonQuery(this._Terms, "DELETE FROM Term WHERE TerminologyID = @P0; DELETE FROM Terminology WHERE TerminologyID = @P0" +
                (this._BaseURLAdded ? "; DELETE FROM DatabaseInfo WHERE BaseURL = 'https://terms.test/'" : ""), ref Error, this._TerminologyID);
        }

        /// <summary>
        /// The control of the maintenance window for the test's database, terminology and project
        /// </summary>
        private UserControlSynchronizeTerm Control(FormMaintenance F, int Tab)
        {
            // Setting the Checked property in code does not raise Click, so the tests call the
            // click handlers themselves after changing options.
            F.Show();
            UserControlSynchronizeTerm C = F.SynchronizeTermControls[Tab];
            ComboBox Database = DatabaseFixture.Field<ComboBox>(C, "comboBoxDatabase");
            Database.SelectedItem = this._Terms.DisplayText;
            DatabaseFixture.Field<ComboBox>(C, "comboBoxTerminology").SelectedValue = this._TerminologyID;
            DatabaseFixture.Field<ComboBox>(C, "comboBoxProject").SelectedValue = this._ProjectID;
            DatabaseFixture.Field<ComboBox>(C, "comboBoxTableRestriction").SelectedValue = 1;
            return C;
        }

        private int Search(UserControlSynchronizeTerm C)
        {
            // The handler is invoked by name with null sender and arguments, as if the button had
            // been clicked.
            DatabaseFixture.Call(C, "buttonSearch_Click", null, null);
            return C.DataGridView.Rows.Count;
        }

        [Fact]
        public void UnlinkedDescriptorIsLinkedAndALaterChangeOfItsTermIsUpdated()
        {
            using (FormMaintenance F = new FormMaintenance())
            {
                UserControlSynchronizeTerm C = this.Control(F, 0);
                // Without hierarchy, only the plain 'Rosa' descriptor is expected to match.
                Assert.Equal(1, this.Search(C));
                DatabaseFixture.Call(C, "buttonUpdate_Click", null, null);
                Assert.Equal("https://terms.test/" + this._RosaID.ToString(), this._Db.Scalar("SELECT ContentURI FROM ProjectDescriptor WHERE ProjectID = @P0 AND Content = 'Rosa'", this._ProjectID));
            }
            string Error = "";
            // The linked term is renamed, so the next search should find the descriptor whose text
            // no longer matches.
            FormFunctions.SqlExecuteNonQuery(this._Terms, "UPDATE Term SET DisplayText = 'Rosa canina' WHERE TermID = @P0", ref Error, this._RosaID);
            using (FormMaintenance F = new FormMaintenance())
            {
                UserControlSynchronizeTerm C = this.Control(F, 1);
                Assert.Equal(1, this.Search(C));
                DatabaseFixture.Call(C, "buttonUpdate_Click", null, null);
                // The update is expected to copy the new term text into the descriptor.
                Assert.Equal("1", this._Db.Scalar("SELECT COUNT(*) FROM ProjectDescriptor WHERE ProjectID = @P0 AND Content = 'Rosa canina'", this._ProjectID));
                // A repeat search then finds nothing left to update.
                Assert.Equal(0, this.Search(C));
            }
        }

        [Fact]
        public void HierarchyAndTermFilterChangeWhatIsFound()
        {
            using (FormMaintenance F = new FormMaintenance())
            {
                UserControlSynchronizeTerm C = this.Control(F, 0);
                CheckBox Hierarchy = DatabaseFixture.Field<CheckBox>(C, "checkBoxHierarchy");
                Hierarchy.Checked = true;
                DatabaseFixture.Call(C, "checkBoxHierarchy_Click", null, null);
                // With the hierarchy option in its initial direction, neither descriptor is
                // expected to match.
                Assert.Equal(0, this.Search(C));
                DatabaseFixture.Field<RadioButton>(C, "radioButtonHierarchyTopDown").Checked = true;
                DatabaseFixture.Call(C, "radioButtonHierarchyTopDown_Click", null, null);
                Assert.Equal(1, this.Search(C));
                // The hit is the descriptor written as a path, not the plain 'Rosa' one.
                Assert.Equal("Plants -> Rosa", C.DataGridView.Rows[0].Cells["Text"].Value);
                DatabaseFixture.Field<CheckBox>(C, "checkBoxTermRestriction").Checked = true;
                DatabaseFixture.Field<TextBox>(C, "textBoxTermRestriction").Text = "Tulip%";
                DatabaseFixture.Call(C, "checkBoxTermRestriction_Click", null, null);
                // No term in the test terminology starts with Tulip, so the term filter is
                // expected to drop the hit.
                Assert.Equal(0, this.Search(C));
            }
        }
    }
}
