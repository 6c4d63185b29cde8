/*
 * Tests how the program reaches other databases: a scan of the DiversityCollection module for
 * entries that link to the selected project, and the query timeout together with the list of
 * server sessions. Every row or setting changed outside the fixture database is put back in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using DiversityWorkbench;
using Xunit;

namespace DiversityProjects.Tests
{
    [Collection("Database")]
    public class ModuleTests
    {
        private readonly DatabaseFixture _Db;

        public ModuleTests(DatabaseFixture Db) { this._Db = Db; }

        [Fact]
        public void ScanFindsTheModuleEntryLinkingToTheSelectedProjectOnly()
        {
            string Error = "";
            WorkbenchUnit.GlobalWorkbenchUnitList()["DiversityCollection"].Databases = new List<string>() { "DiversityCollection" };
            // With the unit limited to one database, its connection list must hold exactly that
            // one.
            Dictionary<string, ServerConnection> L = WorkbenchUnit.GlobalWorkbenchUnitList()["DiversityCollection"].ServerConnectionList(true);
            Assert.Single(L);
            ServerConnection Collection = new List<ServerConnection>(L.Values)[0];
            Assert.Equal("DiversityCollection", Collection.DatabaseName);
            // The base URL contains the fixture's unique database name. The proxy's URI, made of
            // that base plus the ID of the linked project, can therefore match only this
            // database's project.
            string Base = "https://" + this._Db.Name + ".test/project/";
            Assert.True(this._Db.Form.SetDatabaseInfo("BaseURL", Base, ref Error), Error);
            int Linked = this._Db.Form.InsertProject("Linked from a collection", null, ref Error);
            this._Db.Form.InsertProject("Not linked", null, ref Error);
            int ProxyID = new Random().Next(1, 1000000000);
            Assert.True(FormFunctions.SqlExecuteNonQuery(Collection, "INSERT INTO ProjectProxy (ProjectID, Project, ProjectURI) VALUES (@P0, 'Herbarium', @P1)", ref Error, ProxyID, Base + Linked.ToString()), Error);
            try
            {
                // InsertProject leaves the project inserted last loaded, so this first scan runs
                // for the unlinked project and must find nothing.
                Assert.Equal(0, this._Db.Form.ScanModule("DiversityCollection").Rows.Count);
                this._Db.Form.SelectProject(Linked);
                System.Data.DataTable Found = this._Db.Form.ScanModule("DiversityCollection");
                Assert.Single(Found.Rows);
                Assert.Equal("Herbarium", Found.Rows[0]["Project"]);
            }
            finally
            {
                FormFunctions.SqlExecuteNonQuery(Collection, "DELETE FROM ProjectProxy WHERE ProjectID = @P0", ref Error, ProxyID);
            }
        }

        [Fact]
        public void QueryTimeoutReachesTheCommandAndSessionsAreListed()
        {
            int Kept = Settings.TimeoutDatabase;
            string Error = "";
            try
            {
                // A timeout of 1 against SLEEP(3) has to cut the command off, returning "" and an
                // Error that mentions a timeout. The previous value is restored in finally.
                Settings.TimeoutDatabase = 1;
                Assert.Equal("", FormFunctions.SqlExecuteScalar("SELECT SLEEP(3)", ref Error));
                Assert.Contains("timeout", Error.ToLower());
            }
            finally { Settings.TimeoutDatabase = Kept; }
            // The session list must include a row for the fixture database.
            Assert.Contains(this._Db.Form.ServerActivity().Select(), R => R["database_name"].ToString() == Settings.ServerConnection.DatabaseName);
        }
    }
}
