/*
 * Serves the Help menu: it opens configured addresses with the operating system, stores and edits
 * user feedback in a Feedback table, and shows or configures the error log. Every feedback
 * statement goes through FeedbackDatabase, which is read on each access from the current server
 * connection, and is scoped by FeedbackUser, so sending, listing and editing all see the same
 * user's rows. Editing chains FeedbackHistory, a pick from that table by FeedbackID, two prefilled
 * text dialogs and EditFeedback. The two error-log options share one saved boolean, and
 * setErrorLogOptions keeps their check marks consistent with it.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DiversityWorkbench;

namespace DiversityProjects
{
    /// <summary>
    /// The Help menu: web addresses, feedback, info and the error log
    /// </summary>
    public partial class FormDiversityProjects
    {
        #region Websites

        /// <summary>
        /// Opens a web address or file in the system browser
        /// </summary>
        internal void OpenAddress(string Address)
        {
            // The address is wrapped in quotes on Unix so that one containing spaces reaches
            // xdg-open as a single argument.
            try
            {
                // on Unix the desktop's opener (xdg-open) is asked directly
                if (Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", "\"" + Address + "\"");
                else System.Diagnostics.Process.Start(Address);
            }
            catch (Exception ex)
            {
                // Failures are logged and shown here, so the method does not throw to the menu
                // handlers.
                ExceptionHandling.WriteToErrorLogFile(ex);
                MessageBox.Show(Address + " could not be opened:\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Each address comes from the application settings, so changing a setting changes the
        /// target without touching these handlers.
        /// </summary>
        private void manualToolStripMenuItem_Click(object sender, EventArgs e) { this.OpenAddress(Properties.Settings.Default.ManualAddress); }
        private void downloadApplicationsToolStripMenuItem_Click(object sender, EventArgs e) { this.OpenAddress(Properties.Settings.Default.DownloadAddress); }
        private void informationModelToolStripMenuItem_Click(object sender, EventArgs e) { this.OpenAddress(Properties.Settings.Default.InformationModelAddress); }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormAbout().ShowDialog(this);
        }

        #endregion

        #region Feedback

        /// <summary>
        /// The feedback store on the current server
        /// </summary>
        internal ServerConnection FeedbackDatabase
        {
            get { return Settings.ServerConnection.Copy(Properties.Settings.Default.FeedbackDatabase); }
        }

        private void feedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGetString Subject = new FormGetString("Feedback", "Subject:", "");
            // Cancelling either dialog ends the handler without sending anything.
            if (Subject.ShowDialog(this) != DialogResult.OK) return;
            FormGetString Text = new FormGetString("Feedback", "Your feedback on " + Subject.Value + ":", "");
            if (Text.ShowDialog(this) != DialogResult.OK) return;
            string Error = "";
            // SendFeedback fills Error when it fails, so the box shows either the thanks or that
            // error text.
            MessageBox.Show(this.SendFeedback(Subject.Value, Text.Value, ref Error) ? "Thank you for your feedback" : Error, "Feedback");
        }

        /// <summary>
        /// Stores a feedback with user, program, version and date
        /// </summary>
        internal bool SendFeedback(string Subject, string Text, ref string Error)
        {
            // Empty or whitespace-only text is rejected before any database call; the subject is
            // not checked, so an empty subject is stored as given.
            if (Text == null || Text.Trim().Length == 0)
            {
                Error = "Please write a feedback";
                return false;
            }
            // The values bind to @P0 to @P5 in order: user, the fixed program name, client
            // version, local time, subject and text.
            return FormFunctions.SqlExecuteNonQuery(this.FeedbackDatabase, "INSERT INTO Feedback (UserName, Program, Version, FeedbackDate, Subject, Text) VALUES (@P0, @P1, @P2, @P3, @P4, @P5)",
                ref Error, this.FeedbackUser, "DiversityProjects", this.ClientVersion.ToString(), DateTime.Now, Subject, Text);
        }

        private string FeedbackUser
        {
            // With a trusted connection there is no login name, so the Windows user name is used
            // instead; history and edit filter on this same value.
            get { return Settings.ServerConnection.IsTrustedConnection ? Environment.UserName : Settings.ServerConnection.LoginName; }
        }

        private void feedbackHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormTableEditor("Feedback history", this.FeedbackHistory()).ShowDialog(this);
        }

        /// <summary>
        /// The user's earlier feedback
        /// </summary>
        internal DataTable FeedbackHistory()
        {
            DataTable dt = new DataTable();
            string Error = "";
            // Rows come newest first; the Error text stays local, so callers only get the table as
            // it was filled.
            FormFunctions.SqlFillTable(this.FeedbackDatabase, "SELECT FeedbackID, FeedbackDate, Program, Version, Subject, Text, Answer FROM Feedback WHERE UserName = @P0 ORDER BY FeedbackDate DESC",
                ref dt, ref Error, this.FeedbackUser);
            return dt;
        }

        private void editFeedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dt = this.FeedbackHistory();
            // With no rows there is nothing to pick, so the handler stops with a message.
            if (dt.Rows.Count == 0) { MessageBox.Show("There is no feedback of yours"); return; }
            // The list shows each Subject and returns the chosen row's FeedbackID as a string.
            FormGetStringFromList Pick = new FormGetStringFromList(dt, "Subject", "FeedbackID", "Edit feedback", "Feedback to change or answer:");
            if (Pick.ShowDialog(this) != DialogResult.OK) return;
            // The ID comes from this same table, so the select finds its row.
            DataRow R = dt.Select("FeedbackID = " + Pick.SelectedString)[0];
            FormGetString Text = new FormGetString("Edit feedback", "Feedback:", R["Text"].ToString());
            if (Text.ShowDialog(this) != DialogResult.OK) return;
            // A missing answer is DBNull, whose ToString gives an empty string, so the dialog
            // starts empty.
            FormGetString Answer = new FormGetString("Edit feedback", "Answer:", R["Answer"].ToString());
            if (Answer.ShowDialog(this) != DialogResult.OK) return;
            string Error = "";
            // Success shows no message; only a failure is reported.
            if (!this.EditFeedback(int.Parse(Pick.SelectedString), Text.Value, Answer.Value, ref Error)) MessageBox.Show(Error);
        }

        /// <summary>
        /// Changes the text of one of the user's feedbacks or answers it
        /// </summary>
        internal bool EditFeedback(int FeedbackID, string Text, string Answer, ref string Error)
        {
            // The same rule as in SendFeedback; an empty answer is allowed.
            if (Text == null || Text.Trim().Length == 0)
            {
                Error = "Please write a feedback";
                return false;
            }
            // UserName in the WHERE clause limits the update to the user's own rows, so a foreign
            // FeedbackID changes nothing.
            return FormFunctions.SqlExecuteNonQuery(this.FeedbackDatabase, "UPDATE Feedback SET Text = @P0, Answer = @P1 WHERE FeedbackID = @P2 AND UserName = @P3",
                ref Error, Text, Answer, FeedbackID, this.FeedbackUser);
        }

        #endregion

        #region Error log

        private void errorLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A missing log file is treated like an empty one.
            string Log = File.Exists(ExceptionHandling.ErrorLogFile) ? File.ReadAllText(ExceptionHandling.ErrorLogFile) : "";
            Form F = new Form() { Text = ExceptionHandling.ErrorLogFile, Size = new System.Drawing.Size(800, 500), StartPosition = FormStartPosition.CenterParent };
            F.Controls.Add(new TextBox() { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = Log.Length == 0 ? "The error log is empty" : Log });
            F.ShowDialog(this);
        }

        private void keepErrorlogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving right away makes the choice last across program starts.
            DiversityWorkbench.Properties.Settings.Default.ClearErrorLogAtStart = false;
            DiversityWorkbench.Properties.Settings.Default.Save();
            this.setErrorLogOptions();
        }

        private void clearErrorlogAtProgramStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DiversityWorkbench.Properties.Settings.Default.ClearErrorLogAtStart = true;
            DiversityWorkbench.Properties.Settings.Default.Save();
            this.setErrorLogOptions();
        }

        private void setErrorLogOptions()
        {
            // Both items mirror the one setting, so exactly one of them is checked.
            this.keepErrorlogToolStripMenuItem.Checked = !DiversityWorkbench.Properties.Settings.Default.ClearErrorLogAtStart;
            this.clearErrorlogAtProgramStartToolStripMenuItem.Checked = DiversityWorkbench.Properties.Settings.Default.ClearErrorLogAtStart;
        }

        private void clearErrorlogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This clears the log now, whatever the at-start option says.
            ExceptionHandling.ClearErrorLogFile();
        }

        #endregion
    }
}
