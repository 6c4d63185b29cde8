/*
 * Exercises data moving in and out of the shared fixture database. One test writes a project's
 * rows to a tab-separated file and reads them back, and also checks that a wrong column or a bad
 * value imports nothing. Another answers the archive dialogs from a timer so that a chosen archive
 * folder gets deleted. A third resets the database and restores a project with its agent role and
 * archive identifier from an archive folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DiversityProjects.Tests
{
    [Collection("Database")]
    public class DataTests
    {
        private readonly DatabaseFixture _Db;

        public DataTests(DatabaseFixture Db) { this._Db = Db; }

        [Fact]
        public void ExportedRowsImportBackAndAWrongColumnImportsNothing()
        {
            string Error = "", Report = "";
            int ID = this._Db.Form.InsertProject("Exported", null, ref Error);
            this._Db.Execute("INSERT INTO ProjectResource (ProjectID, DisplayText, URI) VALUES (@P0, 'Site', 'https://site.test')", ID);
            // GetTempFileName creates an empty file, and the same path is reused for every export
            // and import in this test.
            string File = Path.GetTempFileName();
            // A column the table lacks exports no rows (0 is returned), and Error names both the
            // table and the column.
            Assert.Equal(0, this._Db.Form.ExportTable("ProjectResource", File, new List<int>() { ID }, ref Error, "ProjectID", "Colour"));
            Assert.Equal("The table ProjectResource has no column Colour", Error);
            // With valid columns the one resource row is exported. The leading space of "
            // DisplayText" is dropped, as the header line checked next shows.
            Assert.Equal(1, this._Db.Form.ExportTable("ProjectResource", File, new List<int>() { ID }, ref Error, "ProjectID", " DisplayText", "URI"));
            Assert.StartsWith("ProjectID\tDisplayText\tURI\r\n", System.IO.File.ReadAllText(File));
            // The row is deleted first, so the URI read after the import can only come from the
            // file.
            this._Db.Execute("DELETE FROM ProjectResource WHERE ProjectID = @P0", ID);
            Assert.Equal(1, this._Db.Form.ImportFile(File, "ProjectResource", ref Report));
            Assert.Equal("https://site.test", this._Db.Scalar("SELECT URI FROM ProjectResource WHERE ProjectID = @P0", ID));
            // A header with an unknown column makes the whole file import nothing.
            System.IO.File.WriteAllText(File, "ProjectID\tColour\r\n" + ID.ToString() + "\tred\r\n");
            Assert.Equal(0, this._Db.Form.ImportFile(File, "ProjectResource", ref Report));
            Assert.Contains("has no column Colour", Report);
            // A ProjectID that is not a number counts as one error, and the returned count of
            // imported rows stays 0.
            System.IO.File.WriteAllText(File, "ProjectID\tDisplayText\r\nnot a number\tx\r\n");
            Assert.Equal(0, this._Db.Form.ImportFile(File, "ProjectResource", ref Report));
            Assert.StartsWith("0 rows imported, 1 errors", Report);
        }

        [Fact]
        public void ArchiveChosenFromTheListIsDeletedWhenDeleteIsChosen()
        {
            string Error = "";
            this._Db.Form.InsertProject("Archived to delete", null, ref Error);
            string Folder = this._Db.Form.CreateArchive(this._Db.Form.ProjectIDs(), ref Error);
            // the program's dialogs get the choices a user makes
            Queue<string> Choices = new Queue<string>(new string[] { Path.GetFileName(Folder), "Delete" });
            // A Windows Forms timer ticks on the UI thread, so it still fires while a dialog's
            // modal loop pumps messages. OpenForms is copied first because clicking a dialog's
            // accept button can close it and change that collection.
            Timer T = new Timer() { Interval = 200 };
            T.Tick += delegate
            {
                foreach (Form F in new System.Collections.ArrayList(Application.OpenForms))
                    if (F is FormGetString && F.Visible && Choices.Count > 0)
                    {
                        DatabaseFixture.Field<ComboBox>(F, "comboBoxValue").SelectedItem = Choices.Dequeue();
                        ((Button)F.AcceptButton).PerformClick();
                    }
            };
            T.Start();
            // The menu handler runs inside CloseMessages, so any message box it shows is closed
            // too.
            DatabaseFixture.CloseMessages(delegate { DatabaseFixture.Call(this._Db.Form, "administrateArchivesToolStripMenuItem_Click", null, null); });
            T.Stop();
            Assert.False(Directory.Exists(Folder));
        }

        [Fact]
        public void ArchivedProjectsAreRestoredAfterAReset()
        {
            string Error = "", Report = "";
            int ID = this._Db.Form.InsertProject("Archived", null, ref Error);
            this._Db.Execute("INSERT INTO ProjectIdentifier (ProjectID, Identifier) VALUES (@P0, 'A-1')", ID);
            this._Db.Execute("INSERT INTO ProjectAgent (ProjectID, AgentName) VALUES (@P0, 'Berg, Ulla')", ID);
            // The role row is copied from the agent row, so it carries the same ProjectAgentID and
            // the restore has to keep that link.
            this._Db.Execute("INSERT INTO ProjectAgentRole (ProjectID, AgentName, AgentURI, AgentRole, ProjectAgentID) SELECT ProjectID, AgentName, '', 'Author', ProjectAgentID FROM ProjectAgent WHERE ProjectID = @P0", ID);
            this._Db.Execute("INSERT INTO ProjectArchive (ProjectID) VALUES (@P0)", ID);
            this._Db.Execute("INSERT INTO ProjectArchiveIdentifier (ArchiveID, Identifier) SELECT ArchiveID, 'HRZ-1' FROM ProjectArchive WHERE ProjectID = @P0", ID);
            // the project with its agent and archive is shown in the window, then reset and restored as the menu does it
            this._Db.Form.SelectProject(ID);
            string Folder = this._Db.Form.CreateArchive(this._Db.Form.ProjectIDs(), ref Error);
            string Count = this._Db.Scalar("SELECT COUNT(*) FROM Project");
            // Reset must empty Project completely before the restore, which then has to bring the
            // project count back to the value taken above.
            Assert.True(this._Db.Form.ResetDatabase(ref Error), Error);
            Assert.Equal("0", this._Db.Scalar("SELECT COUNT(*) FROM Project"));
            Assert.True(this._Db.Form.RestoreArchive(Folder, ref Report), Report);
            this._Db.Form.FillProjectTree();
            Assert.True(this._Db.Form.SaveProject(ref Error), Error);
            // After the tree is refilled and saved, the role and the archive identifier show
            // again, each exactly once.
            Assert.Single(DatabaseFixture.Field<BindingSource>(this._Db.Form, "projectAgentRoleBindingSource"));
            Assert.Single(DatabaseFixture.Field<BindingSource>(this._Db.Form, "projectArchiveIdentifierBindingSource"));
            Assert.Equal(Count, this._Db.Scalar("SELECT COUNT(*) FROM Project"));
            Assert.Equal("A-1", this._Db.Scalar("SELECT Identifier FROM ProjectIdentifier WHERE ProjectID = @P0", ID));
            // CreateSchema returns a file path, and the schema written there must describe the
            // ProjectIdentifier table.
            Assert.Contains("name=\"ProjectIdentifier\"", File.ReadAllText(this._Db.Form.CreateSchema()));
        }
    }
}
