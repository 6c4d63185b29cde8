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
            Assert.Equal("Tree child", D.Tables["Project"].Rows[0]["Project"]);
            this._Db.Execute("INSERT INTO Setting (DisplayText) VALUES ('Colour')");
            DataRow S = D.Tables["ProjectSetting"].NewRow();
            S["SettingID"] = int.Parse(this._Db.Scalar("SELECT MAX(SettingID) FROM Setting"));
            S["Value"] = "blue";
            D.Tables["ProjectSetting"].Rows.Add(S);
            DataRow A = D.Tables["ProjectAgent"].NewRow();
            A["AgentName"] = "Miller, Anna";
            D.Tables["ProjectAgent"].Rows.Add(A);
            D.Tables["Project"].Rows[0]["Project"] = "Tree child renamed";
            this.Choose(Parent);
            Assert.Equal("blue", this._Db.Scalar("SELECT Value FROM ProjectSetting WHERE ProjectID = @P0", Child));
            Assert.Equal("Tree child renamed", this._Db.Scalar("SELECT Project FROM Project WHERE ProjectID = @P0", Child));
            this.Choose(Child);
            Assert.Equal("Miller, Anna", D.Tables["ProjectAgent"].Rows[0]["AgentName"]);
            DatabaseFixture.Field<BindingSource>(F, "projectAgentBindingSource").Position = 0;
            DatabaseFixture.Call(F, "projectAgentBindingSource_CurrentChanged", null, null);
            DataRow R = D.Tables["ProjectAgentRole"].NewRow();
            R["AgentRole"] = "Author";
            D.Tables["ProjectAgentRole"].Rows.Add(R);
            Assert.True(F.SaveProject(ref Error), Error);
            Assert.Equal("Miller, Anna", this._Db.Scalar("SELECT AgentName FROM ProjectAgentRole WHERE ProjectID = @P0 AND AgentRole = 'Author'", Child));
            Assert.True(F.DeleteProject(Child, ref Error), Error);
            Assert.Equal("0", this._Db.Scalar("SELECT COUNT(*) FROM ProjectAgent WHERE ProjectID = @P0", Child));
            Assert.Equal("0", this._Db.Scalar("SELECT COUNT(*) FROM Project WHERE ProjectID = @P0", Child));
        }

        [Fact]
        public void ProjectWithoutNameIsRefused()
        {
            string Error = "";
            Assert.Equal(-1, this._Db.Form.InsertProject(" ", null, ref Error));
            Assert.StartsWith("Please give a name", Error);
        }
    }
}
