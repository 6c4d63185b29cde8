/*
 * Tests the administration functions of the form in DatabaseFixture against a live database: the
 * table editor saves edits and new rows, a read-only login can read but not write and can change
 * its own password, a renamed database stays connected and keeps its logins, and database info,
 * backup and the HTML documentation hold what was written. Some tests switch the static
 * Settings.ServerConnection to another login; each puts the original back in a finally block, and
 * the logins they add are dropped there too.
 */
using System;
using System.Data;
using System.IO;
using DiversityWorkbench;
using Xunit;

namespace DiversityProjects.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, which matters because they change
    /// the static Settings.ServerConnection and the database itself.
    /// </summary>
    [Collection("Database")]
    public class AdministrationTests
    {
        private readonly DatabaseFixture _Db;

        /// <summary>
        /// xUnit passes the shared fixture in, so every test works on the same database and form.
        /// </summary>
        public AdministrationTests(DatabaseFixture Db) { this._Db = Db; }

        [Fact]
        public void TableEditorAndListSaveTheirEdits()
        {
            string Error = "";
            int ID = this._Db.Form.InsertProject("Edited in table editor", null, ref Error);
            FormTableEditor Editor = this._Db.Form.TableEditor("Project", null);
            // Finds the new row by the ID InsertProject returned, e.g. ID 7 gives the filter
            // "ProjectID = 7".
            DataRow[] Rows = Editor.Table.Select("ProjectID = " + ID.ToString());
            Rows[0]["Project"] = "Edited";
            Assert.True(Editor.Save(ref Error), Error);
            Assert.Equal("Edited", this._Db.Scalar("SELECT Project FROM Project WHERE ProjectID = @P0", ID));
            // A second editor, opened directly, checks that a row added to its table is inserted
            // on Save.
            FormTableEditor Types = new FormTableEditor("ProjectIdentifierType", "ProjectIdentifierType", null);
            DataRow T = Types.Table.NewRow();
            T["Type"] = "DOI";
            Types.Table.Rows.Add(T);
            Assert.True(Types.Save(ref Error), Error);
            Assert.Equal("DOI", this._Db.Scalar("SELECT Type FROM ProjectIdentifierType WHERE Type = 'DOI'"));
        }

        [Fact]
        public void LoginWithReadAccessCanReadOnlyAndChangesItsPassword()
        {
            // Eight hex digits of a new Guid give the login a name no earlier run used, e.g.
            // "dp_3f2a9c1b".
            string Login = "dp_" + Guid.NewGuid().ToString("N").Substring(0, 8), Error = "";
            ServerConnection Own = Settings.ServerConnection;
            Assert.True(this._Db.Form.AddLogin(Login, "first", false, ref Error), Error);
            // A copy, so that setting the reader's login and password leaves Own unchanged for the
            // restore in finally.
            ServerConnection Reader = Own.Copy(Own.DatabaseName);
            Reader.IsTrustedConnection = false;
            Reader.LoginName = Login;
            Reader.Password = "first";
            try
            {
                Assert.Equal("02.01.24", FormFunctions.SqlExecuteScalar(Reader, "SELECT Version FROM DatabaseInfo", ref Error));
                // The insert must fail, as the login was added with false and so may only read.
                Assert.False(FormFunctions.SqlExecuteNonQuery(Reader, "INSERT INTO Project (Project) VALUES ('x')", ref Error));
                // The password changes below are made while the reader is the current connection.
                Settings.ServerConnection = Reader;
                Error = "";
                Assert.False(this._Db.Form.ChangePassword("wrong", "second", ref Error));
                Error = "";
                Assert.True(this._Db.Form.ChangePassword("first", "second", ref Error), Error);
                // A fresh copy with the new password proves the server now accepts "second".
                Reader = Reader.Copy(Reader.DatabaseName);
                Reader.Password = "second";
                Assert.Equal("1", FormFunctions.SqlExecuteScalar(Reader, "SELECT 1", ref Error));
            }
            finally
            {
                // Restores the test's own login even when an assert fails, so later tests don't
                // run as the reader.
                Settings.ServerConnection = Own;
                // The login was made as an account reachable from any host, so it is dropped under
                // '%'.
                FormFunctions.SqlExecuteNonQuery("DROP USER '" + Login + "'@'%'", ref Error);
            }
        }

        [Fact]
        public void DatabaseRenamedIsConnectedUnderItsNewNameAndKeepsItsLogins()
        {
            string Error = "", Old = Settings.ServerConnection.DatabaseName, Login = "dp_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // An empty name must be refused with a message before anything is renamed.
            Assert.False(this._Db.Form.RenameDatabase("", ref Error));
            Assert.StartsWith("Please give a name", Error);
            Error = "";
            Assert.True(this._Db.Form.AddLogin(Login, "pw-r2", false, ref Error), Error);
            try
            {
                Assert.True(this._Db.Form.RenameDatabase(Old + "_r", ref Error), Error);
                // After the rename the current connection must point at the new name.
                Assert.Equal(Old + "_r", Settings.ServerConnection.DatabaseName);
                Assert.Equal("02.01.24", this._Db.Form.DatabaseVersion());
                // the login keeps its read access under the new name, and none is left under the old one
                ServerConnection Reader = Settings.ServerConnection.Copy(Old + "_r");
                Reader.IsTrustedConnection = false;
                Reader.LoginName = Login;
                Reader.Password = "pw-r2";
                Assert.Equal("02.01.24", FormFunctions.SqlExecuteScalar(Reader, "SELECT Version FROM DatabaseInfo", ref Error));
                Assert.False(FormFunctions.SqlExecuteNonQuery(Reader, "INSERT INTO Project (Project) VALUES ('x')", ref Error));
                // No schema privileges may be left under the old name once the database has moved.
                Assert.Equal("0", this._Db.Scalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.SCHEMA_PRIVILEGES WHERE TABLE_SCHEMA = @P0", Old));
                Error = "";
                // Renames back so later tests find the database under the name the fixture gave
                // it.
                Assert.True(this._Db.Form.RenameDatabase(Old, ref Error), Error);
            }
            finally { FormFunctions.SqlExecuteNonQuery("DROP USER '" + Login + "'@'%'", ref Error); }
        }

        [Fact]
        public void AddressesBackupAndDocumentation()
        {
            string Error = "";
            // The trailing space checks that the stored address comes back trimmed.
            Assert.True(this._Db.Form.SetDatabaseInfo("PublishedAddress", "https://projects.test/db ", ref Error), Error);
            Assert.True(this._Db.Form.SetDatabaseInfo("BaseURL", "https://projects.test/id/", ref Error), Error);
            Assert.Equal("https://projects.test/db", this._Db.Form.DatabaseInfo("PublishedAddress"));
            Assert.Contains("Stable identifier:\thttps://projects.test/id/", this._Db.Form.Metadata());
            this._Db.Form.InsertProject("Kept in backup", null, ref Error);
            // The file is named after the fixture's database in the temp folder, e.g. name Test1
            // gives Test1.bak.
            string File = Path.Combine(Path.GetTempPath(), this._Db.Name + ".bak");
            Assert.True(this._Db.Form.BackupDatabase(File, ref Error), Error);
            // The backup is read as text here, so the project inserted just before must appear in
            // it.
            Assert.Contains("Kept in backup", System.IO.File.ReadAllText(File));
            // WriteDocumentation gives the path of the HTML file it wrote, which must list the
            // ProjectAgent table and its AgentURI column.
            string Html = System.IO.File.ReadAllText(this._Db.Form.WriteDocumentation());
            Assert.Contains("<h2>ProjectAgent</h2>", Html);
            Assert.Contains("<td>AgentURI</td>", Html);
        }
    }
}
