/*
 * Tests importing a GFBio submission ticket into a new project, with its agents merged into a
 * DiversityAgents database. Since xUnit builds a new instance for each test, the constructor gives
 * each test its own proxy project there, possibly a base URL, and fixed license settings. Dispose
 * then removes exactly the rows that this test added. Ticket writes the submission file, and
 * Import runs FormGFBio.Import on it with message boxes closed. A random suffix in the ticket's
 * key, title and agent names keeps lookups by name limited to this run's rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DiversityProjects.GFBio;
using DiversityWorkbench;
using Xunit;

namespace DiversityProjects.Tests
{
    [Collection("Database")]
    public class GFBioTests : IDisposable
    {
        private readonly DatabaseFixture _Db;
        private readonly ServerConnection _Agents;
        /// <summary>
        /// A random ID for the proxy project in the agents database; the agents merged during the
        /// test are linked to it and are found again through it in Dispose.
        /// </summary>
        private readonly int _AgentsProjectID = new Random().Next(1, 1000000000);
        private readonly string _Suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly bool _BaseURLAdded;

        public GFBioTests(DatabaseFixture Db)
        {
            this._Db = Db;
            // The agents unit is limited to one database, and the first connection of its list is
            // the one every query and import here uses.
            WorkbenchUnit.GlobalWorkbenchUnitList()["DiversityAgents"].Databases = new List<string>() { "DiversityAgents" };
            this._Agents = new List<ServerConnection>(WorkbenchUnit.GlobalWorkbenchUnitList()["DiversityAgents"].ServerConnectionList(false).Values)[0];
            string Error = "";
            FormFunctions.SqlExecuteNonQuery(this._Agents, "INSERT INTO ProjectProxy (ProjectID, Project) VALUES (@P0, 'GFBio agents')", ref Error, this._AgentsProjectID);
            // A base URL is inserted only when DatabaseInfo is empty, because && skips the insert
            // otherwise. The flag is true only if that insert succeeded, and only then does
            // Dispose delete the row.
            this._BaseURLAdded = FormFunctions.SqlExecuteScalar(this._Agents, "SELECT COUNT(*) FROM DatabaseInfo", ref Error) == "0"
                && FormFunctions.SqlExecuteNonQuery(this._Agents, "INSERT INTO DatabaseInfo (BaseURL) VALUES ('https://agents.test/')", ref Error);
            SettingsGFBio.Default.LicenseHolder = "Museum";
            SettingsGFBio.Default.LicenseHolderURI = "https://agents.test/1";
            SettingsGFBio.Default.IPR = "Museum";
            SettingsGFBio.Default.IPRURI = "https://agents.test/1";
            SettingsGFBio.Default.Submitter = "";
            SettingsGFBio.Default.Publisher = "";
            // Submitter and Publisher are left empty. License holder and IPR holder get the values
            // the license row must show after an import.
            SettingsGFBio.Default.ProjectNameGeneration = 2;
        }

        /// <summary>
        /// The agents database is left as the test found it: its project, the agents merged into it and the stable identifier base
        /// </summary>
        public void Dispose()
        {
            // The contact information and agent deletes find their agents through AgentProject.
            // They must therefore run before the AgentProject rows are deleted, or the subquery
            // would return nothing and those rows would stay.
            string Error = "", Agents = "(SELECT AgentID FROM AgentProject WHERE ProjectID = @P0)";
            FormFunctions.SqlExecuteNonQuery(this._Agents, "DELETE FROM AgentContactInformation WHERE AgentID IN " + Agents + "; DELETE FROM Agent WHERE AgentID IN " + Agents +
                "; DELETE FROM AgentProject WHERE ProjectID = @P0; DELETE FROM ProjectProxy WHERE ProjectID = @P0" +
                (this._BaseURLAdded ? "; DELETE FROM DatabaseInfo WHERE BaseURL = 'https://agents.test/'" : ""), ref Error, this._AgentsProjectID);
        }

        private string Ticket()
        {
            string File = Path.GetTempFileName();
            // The key, summary and description end up as project name, title and description. The
            // custom fields carry keywords, a subject, an embargo, a license and two
            // comma-separated agent lines, the second of which has no e-mail.
            System.IO.File.WriteAllText(File, "{\"key\":\"SAND-" + this._Suffix + "\",\"fields\":{\"summary\":\"Beetles " + this._Suffix + "\",\"description\":\"Beetles of a meadow\"," +
                "\"customfield_10308\":[\"beetles\",\"meadow\"],\"customfield_10313\":\"Zoology\",\"customfield_10200\":\"2027-01-31\"," +
                "\"customfield_10202\":{\"value\":\"CC BY 4.0\"},\"customfield_10205\":\"Käfer" + this._Suffix + ",Karl,karl@x.test\\nMoos" + this._Suffix + ",Mia,\"}}");
            return File;
        }

        private int Import(ref string Error)
        {
            string File = this.Ticket(), E = "";
            int ID = -1;
            // A ref parameter cannot be used inside an anonymous method, so the error is collected
            // in the local E and copied out afterwards. ID stays -1 if Import never returns a
            // value.
            DatabaseFixture.CloseMessages(delegate { ID = FormGFBio.Import(File, this._Agents, this._AgentsProjectID, ref E); });
            Error = E;
            return ID;
        }

        [Fact]
        public void SubmissionIsImportedIntoANewProjectAndItsAgentsAreMerged()
        {
            string Error = "";
            // Without the GFBio identifier type the import must return -1, report the missing type
            // and leave the project count unchanged.
            this._Db.Execute("DELETE FROM ProjectIdentifierType WHERE Type = 'GFBio'");
            string Projects = this._Db.Scalar("SELECT COUNT(*) FROM Project");
            Assert.Equal(-1, this.Import(ref Error));
            Assert.Equal("Identifier type is missing", Error);
            Assert.Equal(Projects, this._Db.Scalar("SELECT COUNT(*) FROM Project"));

            this._Db.Execute("INSERT INTO ProjectIdentifierType (Type) VALUES ('GFBio')");
            int ID = this.Import(ref Error);
            Assert.True(ID > 0, Error);
            // With the settings of the constructor, the project name is the ticket key, a space,
            // then the summary.
            Assert.Equal("SAND-" + this._Suffix + " Beetles " + this._Suffix, this._Db.Scalar("SELECT Project FROM Project WHERE ProjectID = @P0", ID));
            Assert.Equal("Beetles of a meadow", this._Db.Scalar("SELECT ProjectDescription FROM Project WHERE ProjectID = @P0", ID));
            Assert.Equal("2", this._Db.Scalar("SELECT ElementID FROM ProjectDescriptor WHERE ProjectID = @P0 AND Content = @P1", ID, "Beetles " + this._Suffix));
            Assert.Equal("3", this._Db.Scalar("SELECT COUNT(*) FROM ProjectDescriptor WHERE ProjectID = @P0 AND ElementID = 1", ID));
            Assert.Equal("2027-01-31", this._Db.Scalar("SELECT P.Value FROM ProjectSetting P INNER JOIN Setting S ON S.SettingID = P.SettingID INNER JOIN Setting G ON G.SettingID = S.ParentSettingID WHERE P.ProjectID = @P0 AND S.DisplayText = 'Embargo' AND G.DisplayText = 'GFBio'", ID));
            Assert.Equal("GFBio", this._Db.Scalar("SELECT Type FROM ProjectIdentifier WHERE ProjectID = @P0 AND Identifier = @P1", ID, "SAND-" + this._Suffix));
            Assert.Equal("CC BY 4.0|Museum|https://agents.test/1|https://agents.test/1", this._Db.Scalar("SELECT CONCAT(LicenseType, '|', LicenseHolder, '|', LicenseHolderAgentURI, '|', IPRHolderAgentURI) FROM ProjectLicense WHERE ProjectID = @P0", ID));
            // The first agent line's name parts come back as "surname, given name" with the Author
            // role, and only the two agents of the ticket get roles.
            Assert.Equal("Author", this._Db.Scalar("SELECT AgentRole FROM ProjectAgentRole WHERE ProjectID = @P0 AND AgentName = @P1", ID, "Käfer" + this._Suffix + ", Karl"));
            Assert.Equal("2", this._Db.Scalar("SELECT COUNT(*) FROM ProjectAgentRole WHERE ProjectID = @P0", ID));
            // The agent with the e-mail was created in the agents database, linked to this test's
            // proxy project and given that contact row.
            Assert.Equal("1", FormFunctions.SqlExecuteScalar(this._Agents, "SELECT COUNT(*) FROM Agent A INNER JOIN AgentProject P ON P.AgentID = A.AgentID AND P.ProjectID = @P1 INNER JOIN AgentContactInformation I ON I.AgentID = A.AgentID AND I.Email = 'karl@x.test' WHERE A.InheritedName = @P0", ref Error, "Käfer" + this._Suffix, this._AgentsProjectID));

            // Importing the same ticket again makes a newer project, but the agents are matched
            // instead of duplicated: there are still two links in the agents database, and both
            // projects point at the same agent URI.
            int Again = this.Import(ref Error);
            Assert.True(Again > ID, Error);
            Assert.Equal("2", FormFunctions.SqlExecuteScalar(this._Agents, "SELECT COUNT(*) FROM AgentProject WHERE ProjectID = @P0", ref Error, this._AgentsProjectID));
            Assert.Equal("2", this._Db.Scalar("SELECT COUNT(*) FROM ProjectAgentRole WHERE ProjectID = @P0", Again));
            Assert.Equal(this._Db.Scalar("SELECT AgentURI FROM ProjectAgent WHERE ProjectID = @P0 AND AgentSequence = 1", ID),
                this._Db.Scalar("SELECT AgentURI FROM ProjectAgent WHERE ProjectID = @P0 AND AgentSequence = 1", Again));
        }

        [Fact]
        public void AnExistingValueOfAKeyColumnLeavesTheProjectsOtherRowsAlone()
        {
            this._Db.Execute("INSERT INTO Project (Project) VALUES (@P0)", "Keys " + this._Suffix);
            int ID = int.Parse(this._Db.Scalar("SELECT ProjectID FROM Project WHERE Project = @P0", "Keys " + this._Suffix));
            this._Db.Execute("INSERT INTO ProjectIdentifier (ProjectID, Identifier) VALUES (@P0, 'A-1'); INSERT INTO ProjectIdentifier (ProjectID, Identifier) VALUES (@P0, 'B-2')", ID);
            string Error = "";
            // B-2 already exists for the project, so ImportData adds nothing. A-1, the project's
            // other row, is kept, which leaves the count at 2.
            Project P = new Project(ID, new List<GFBioValue>() { new GFBioValue() { Table = "ProjectIdentifier", Column = "Identifier", Value = "B-2" } });
            Assert.True(P.ImportData(ref Error), Error);
            Assert.Equal("1", this._Db.Scalar("SELECT COUNT(*) FROM ProjectIdentifier WHERE ProjectID = @P0 AND Identifier = 'A-1'", ID));
            Assert.Equal("2", this._Db.Scalar("SELECT COUNT(*) FROM ProjectIdentifier WHERE ProjectID = @P0", ID));
        }
    }
}
