/*
 * Checks connecting to and upgrading databases through FormDiversityProjects: the shared fixture
 * database, a fresh database built from the bundled update script and then upgraded, a connection
 * that fails, and an empty name for a new database. Settings.ServerConnection is global and read
 * by every other test class of the "Database" collection, so a test that points it elsewhere puts
 * the previous object back afterwards.
 */
using System;
using DiversityWorkbench;
using Xunit;

namespace DiversityProjects.Tests
{
    [Collection("Database")]
    public class ConnectionTests
    {
        private readonly DatabaseFixture _Db;

        public ConnectionTests(DatabaseFixture Db) { this._Db = Db; }

        [Fact]
        public void CreatedDatabaseIsCurrentAndConnected()
        {
            // The fixture's Report is the failure message, so a failed Create database shows what
            // the program reported instead of a bare false.
            Assert.True(this._Db.Created, this._Db.Report);
            Assert.Equal("02.01.24", this._Db.Form.DatabaseVersion());
            Assert.Equal(this._Db.Name, Settings.ServerConnection.DatabaseName);
            // Create database runs the update steps, and its report must include the step that
            // reaches the version checked just above.
            Assert.Contains("Update from 02.01.23 to 02.01.24 done", this._Db.Report);
            string Required;
            Assert.True(this._Db.Form.ClientIsCurrent(out Required));
            Assert.Equal("4.1.5", Required);
        }

        [Fact]
        public void UpdateFromVersion020122BringsTheLaterTables()
        {
            FormDiversityProjects Form = new FormDiversityProjects();
            ServerConnection Current = Settings.ServerConnection;
            // Ten hex digits of a new Guid give this test a database name that no other run
            // shares.
            string Name = "DPTest_" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string Error = "";
            try
            {
                // CREATE DATABASE goes through a copy of the current connection, and only then
                // does the global connection become a copy naming the new database.
                Assert.True(FormFunctions.SqlExecuteNonQuery(Current.Copy(""), "CREATE DATABASE [" + Name + "]", ref Error), Error);
                Settings.ServerConnection = Current.Copy(Name);
                string Script = Properties.Resources.DiversityProjectsUpdate_000000_to_020122;
                // The script is split at lines holding only GO, which separate batches and are not
                // SQL themselves. Each non-blank batch runs on its own, and the check after the
                // loop reads whatever Error holds once all of them have run.
                foreach (string Batch in System.Text.RegularExpressions.Regex.Split(Script, @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline))
                    if (Batch.Trim().Length > 0) FormFunctions.SqlExecuteNonQuery(Batch, ref Error);
                Assert.Equal("", Error);
                Assert.True(Form.Connect(Settings.ServerConnection, ref Error), Error);
                Assert.Equal("02.01.22", Form.DatabaseVersion());
                Assert.True(DatabaseFixture.Field<System.Windows.Forms.ToolStripMenuItem>(Form, "updateToolStripMenuItem").Available);
                string Report = "";
                // The update menu item was offered for the older version. Updating from 02.01.22
                // runs both later steps in order, each reported on its own line ending in CRLF.
                Assert.True(Form.UpdateDatabase(ref Report), Report);
                Assert.Equal("Update from 02.01.22 to 02.01.23 done\r\nUpdate from 02.01.23 to 02.01.24 done\r\n", Report);
                Assert.Equal("Publisher", FormFunctions.SqlExecuteScalar("SELECT Code FROM ProjectAgentRole_Enum WHERE Code = 'Publisher'", ref Error));
                Assert.Equal("0", FormFunctions.SqlExecuteScalar("SELECT COUNT(*) FROM ProjectArchiveFormat_Enum", ref Error));
                // a database that a newer program has updated asks for a newer client: Update client is offered
                Assert.True(FormFunctions.SqlExecuteNonQuery("UPDATE DatabaseInfo SET ClientVersion = '9.0.0'", ref Error), Error);
                Assert.True(Form.Connect(Settings.ServerConnection, ref Error), Error);
                Assert.True(DatabaseFixture.Field<System.Windows.Forms.ToolStripMenuItem>(Form, "updateToolStripMenuItem").Available);
                // it offers the download page (Mono's message box shows its text but holds no control for it)
                Assert.Equal("Yes\nNo\nUpdate client\n", DatabaseFixture.CloseMessages(delegate { DatabaseFixture.Call(Form, "updateClientToolStripMenuItem_Click", null, null); }));
            }
            finally
            {
                // Cleanup runs even when an assertion above fails: the test database is dropped
                // and the previous connection object is restored for the other tests.
                FormFunctions.SqlExecuteNonQuery(Current.Copy(""), "DROP DATABASE [" + Name + "]", ref Error);
                Settings.ServerConnection = Current;
                Form.Dispose();
            }
        }

        [Fact]
        public void ConnectionThatFailsIsReportedAndKeepsTheCurrentOne()
        {
            ServerConnection Current = Settings.ServerConnection;
            string Error = "";
            // Connect must fail, name the missing database in Error and leave
            // Settings.ServerConnection as the very same object, which Assert.Same compares by
            // reference.
            Assert.False(new FormDiversityProjects().Connect(Current.Copy("NoSuchDatabase_X"), ref Error));
            Assert.Contains("NoSuchDatabase_X", Error);
            Assert.Same(Current, Settings.ServerConnection);
        }

        [Fact]
        public void CreateDatabaseRefusesAnEmptyName()
        {
            string Report = "";
            Assert.False(new FormDiversityProjects().CreateDatabase("", ref Report));
            Assert.StartsWith("Please give a name", Report);
        }
    }
}
