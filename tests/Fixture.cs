/*
 * Supplies the database shared by every test class in the "Database" collection and a few helpers.
 * The database is created through the program's own Create database and is dropped when the
 * fixture is disposed. Scalar and Execute run SQL and fail the calling test on any error.
 * CloseMessages, Field and Call let tests drive form dialogs, private fields and event handlers
 * that have no public entry point.
 */
using System;
using System.Reflection;
using DiversityProjects;
using DiversityWorkbench;
using Xunit;

namespace DiversityProjects.Tests
{
    /// <summary>
    /// A database created through the program (Create database) for the tests of a class, dropped at the end
    /// </summary>
    public class DatabaseFixture : IDisposable
    {
        /// <summary>
        /// This form is shared by all test classes of the collection, so a project one test loads
        /// or edits is still there for the next.
        /// </summary>
        public readonly FormDiversityProjects Form = new FormDiversityProjects();
        /// <summary>
        /// A new Guid makes the database name unique to this run.
        /// </summary>
        public readonly string Name = "DPTest_" + Guid.NewGuid().ToString("N").Substring(0, 10);
        public readonly string Report;

        public DatabaseFixture()
        {
            // the test host does not read the program's application settings: the tests reach the
            // stand-in on this machine with the connection of App.config
            Settings.ServerConnection = new ServerConnection(System.Configuration.ConfigurationManager.ConnectionStrings[
                "DiversityProjects.Properties.Settings.DiversityProjects_TestConnectionString"].ConnectionString);
            string Report = "";
            // A failure is recorded in Created and Report instead of throwing, so ConnectionTests
            // can assert it with the program's own report as the message.
            this.Created = this.Form.CreateDatabase(this.Name, ref Report);
            this.Report = Report;
        }

        public readonly bool Created;

        /// <summary>
        /// Called once after the last test of the collection; it drops the database named by the
        /// global connection, going through a connection copy.
        /// </summary>
        public void Dispose()
        {
            string Error = "";
            FormFunctions.SqlExecuteNonQuery(Settings.ServerConnection.Copy(""), "DROP DATABASE [" + Settings.ServerConnection.DatabaseName + "]", ref Error);
            this.Form.Dispose();
        }

        public string Scalar(string SQL, params object[] Values)
        {
            string Error = "";
            string R = FormFunctions.SqlExecuteScalar(SQL, ref Error, Values);
            Assert.Equal("", Error);
            return R;
        }

        public void Execute(string SQL, params object[] Values)
        {
            string Error = "";
            Assert.True(FormFunctions.SqlExecuteNonQuery(SQL, ref Error, Values), Error);
        }

        /// <summary>
        /// Closes the message boxes the program shows while Action runs and returns their texts
        /// </summary>
        public static string CloseMessages(Action Action)
        {
            string Texts = "";
            // A Windows Forms timer ticks on the UI thread, so it fires while a message box's
            // modal loop pumps messages and can close that box for the blocked Action.
            System.Windows.Forms.Timer T = new System.Windows.Forms.Timer() { Interval = 300 };
            T.Tick += delegate
            {
                // OpenForms is copied before the loop because closing a box changes the
                // collection. Every box found adds each control's text, then its title, each
                // followed by "\n".
                foreach (System.Windows.Forms.Form F in new System.Collections.ArrayList(System.Windows.Forms.Application.OpenForms))
                    if (F.GetType().Name.Contains("MessageBox"))
                    {
                        foreach (System.Windows.Forms.Control C in F.Controls) Texts += C.Text + "\n";
                        Texts += F.Text + "\n";
                        F.Close();
                    }
            };
            T.Start();
            try { Action(); }
            finally { T.Stop(); }
            return Texts;
        }

        public static T Field<T>(object Owner, string Name)
        {
            // Reads instance fields, public or private. A name that is not found leaves GetField
            // returning null, and the call then throws.
            return (T)Owner.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(Owner);
        }

        public static object Call(object Owner, string Name, params object[] Args)
        {
            // Only private-type instance methods are found. A call such as Call(Form, "x_Click",
            // null, null) passes the two nulls as the handler's sender and e.
            return Owner.GetType().GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Owner, Args);
        }
    }

    /// <summary>
    /// Binds the name Database to one DatabaseFixture. xUnit creates it before the first test of
    /// the classes marked with that collection, disposes it after their last, and does not run
    /// those classes in parallel.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
}
