/*
 * Tests the help menu: the About text, the feedback that is sent and kept in a history where it
 * can be edited, and the start option that either keeps or clears the error log. Rows written to
 * the feedback store and the error log setting are put back afterwards, because both outlive the
 * test run.
 */
using System.IO;
using System.Windows.Forms;
using DiversityWorkbench;
using Xunit;

namespace DiversityProjects.Tests
{
    [Collection("Database")]
    public class HelpTests
    {
        private readonly DatabaseFixture _Db;

        public HelpTests(DatabaseFixture Db) { this._Db = Db; }

        [Fact]
        public void AboutShowsTheDescriptionOfTheProgram()
        {
            using (FormAbout F = new FormAbout())
                Assert.StartsWith("DiversityProjects: projects of the Diversity Workbench", DatabaseFixture.Field<Label>(F, "labelDescription").Text);
        }

        [Fact]
        public void FeedbackIsKeptInTheHistoryAndCanBeEdited()
        {
            string Error = "", Subject = "Subject " + System.Guid.NewGuid().ToString("N");
            // Text that is only whitespace is refused with a message, and nothing is sent.
            Assert.False(this._Db.Form.SendFeedback(Subject, " ", ref Error));
            Assert.Equal("Please write a feedback", Error);
            Error = "";
            try
            {
                Assert.True(this._Db.Form.SendFeedback(Subject, "The tree is fine", ref Error), Error);
                // A Guid in the subject makes the filter match this run's feedback only, and the
                // hex digits cannot break the quoted filter string.
                System.Data.DataRow[] Mine = this._Db.Form.FeedbackHistory().Select("Subject = '" + Subject + "'");
                Assert.Single(Mine);
                Assert.Equal("DiversityProjects", Mine[0]["Program"]);
                Assert.True(this._Db.Form.EditFeedback((int)Mine[0]["FeedbackID"], "The tree is very fine", "Thanks", ref Error), Error);
                Assert.Equal("Thanks", this._Db.Form.FeedbackHistory().Select("Subject = '" + Subject + "'")[0]["Answer"]);
            }
            finally
            {
                // the feedback store is left as the test found it
                FormFunctions.SqlExecuteNonQuery(this._Db.Form.FeedbackDatabase, "DELETE FROM Feedback WHERE Subject = @P0", ref Error, Subject);
            }
        }

        [Fact]
        public void ErrorLogIsClearedAtStartOnlyWhenChosen()
        {
            // A separate form is used so the error log option is set and the Load handler is run
            // without touching the shared fixture form.
            FormDiversityProjects F = new FormDiversityProjects();
            ServerConnection Current = Settings.ServerConnection;
            try
            {
                string Error = "";
                F.Connect(Current, ref Error);
                DatabaseFixture.Call(F, "keepErrorlogToolStripMenuItem_Click", null, null);
                File.WriteAllText(ExceptionHandling.ErrorLogFile, "an error\r\n");
                // Load runs inside CloseMessages, so any message it shows on start is closed. With
                // keep chosen, the line written just before must survive.
                DatabaseFixture.CloseMessages(delegate { DatabaseFixture.Call(F, "FormDiversityProjects_Load", null, null); });
                Assert.Equal("an error\r\n", File.ReadAllText(ExceptionHandling.ErrorLogFile));
                DatabaseFixture.Call(F, "clearErrorlogAtProgramStartToolStripMenuItem_Click", null, null);
                DatabaseFixture.CloseMessages(delegate { DatabaseFixture.Call(F, "FormDiversityProjects_Load", null, null); });
                Assert.Equal("", File.ReadAllText(ExceptionHandling.ErrorLogFile));
            }
            finally
            {
                // Keep is chosen again even after a failure, so the option stays off for later
                // runs.
                DatabaseFixture.Call(F, "keepErrorlogToolStripMenuItem_Click", null, null);
                Settings.ServerConnection = Current;
                F.Dispose();
            }
        }
    }
}
