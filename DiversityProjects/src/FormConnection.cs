/*
 * Dialog for the server connection settings. It fills its fields from a given ServerConnection,
 * and its ServerConnection property builds a new ServerConnection from the fields as they stand.
 * Opening the database list runs a query through those current field values, so it lists the
 * databases of the server that has been typed in, even before OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DiversityWorkbench;

namespace DiversityProjects
{
    /// <summary>
    /// Server, port, login or integrated security, and the database from the server's list
    /// </summary>
    public class FormConnection : Form
    {
        /// <summary>
        /// The login and password boxes are enabled only while integrated security is off.
        /// </summary>
        private TextBox textBoxServer, textBoxPort, textBoxLogin, textBoxPassword;
        private CheckBox checkBoxIntegrated;
        private ComboBox comboBoxDatabase;

        public FormConnection(ServerConnection Server)
        {
            this.Text = "Connection";
            TableLayoutPanel T = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2 };
            this.textBoxServer = FormGetString.Row(T, "Server:", new TextBox() { Text = Server.DatabaseServer });
            // Port 0 or less is shown as an empty box.
            this.textBoxPort = FormGetString.Row(T, "Port:", new TextBox() { Text = Server.Port > 0 ? Server.Port.ToString() : "" });
            this.checkBoxIntegrated = FormGetString.Row(T, "", new CheckBox() { Text = "Integrated security", Checked = Server.IsTrustedConnection });
            this.textBoxLogin = FormGetString.Row(T, "Login:", new TextBox() { Text = Server.LoginName });
            this.textBoxPassword = FormGetString.Row(T, "Password:", new TextBox() { Text = Server.Password, UseSystemPasswordChar = true });
            this.comboBoxDatabase = FormGetString.Row(T, "Database:", new ComboBox() { Text = Server.DatabaseName });
            this.comboBoxDatabase.DropDown += new EventHandler(this.comboBoxDatabase_DropDown);
            // Turning integrated security on disables the login fields but leaves their text,
            // which ServerConnection still returns.
            this.checkBoxIntegrated.CheckedChanged += delegate { this.textBoxLogin.Enabled = this.textBoxPassword.Enabled = !this.checkBoxIntegrated.Checked; };
            // Sets the starting state, because CheckedChanged is not raised when Checked is set in
            // the initializer above.
            this.textBoxLogin.Enabled = this.textBoxPassword.Enabled = !Server.IsTrustedConnection;
            this.Controls.Add(T);
            FormGetString.AddOKCancel(this);
            this.ClientSize = new System.Drawing.Size(360, 220);
        }

        /// <summary>
        /// Builds a new object on every read, so changes to it do not affect the dialog.
        /// </summary>
        public ServerConnection ServerConnection
        {
            get
            {
                ServerConnection S = new ServerConnection();
                S.DatabaseServer = this.textBoxServer.Text.Trim();
                // A port that is not a number becomes 0, because TryParse writes 0 to the out
                // field when it fails.
                int.TryParse(this.textBoxPort.Text, out S.Port);
                S.IsTrustedConnection = this.checkBoxIntegrated.Checked;
                S.LoginName = this.textBoxLogin.Text;
                S.Password = this.textBoxPassword.Text;
                S.DatabaseName = this.comboBoxDatabase.Text.Trim();
                return S;
            }
        }

        /// <summary>
        /// The databases of the server
        /// </summary>
        private void comboBoxDatabase_DropDown(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            string Error = "";
            // Queries through a copy of the current field values, so the list belongs to the
            // server that is typed in, not to the connection in Settings.
            FormFunctions.SqlFillTable(this.ServerConnection.Copy(""), "SELECT name FROM sys.databases ORDER BY name", ref dt, ref Error);
            string Current = this.comboBoxDatabase.Text;
            this.comboBoxDatabase.Items.Clear();
            foreach (DataRow R in dt.Rows) this.comboBoxDatabase.Items.Add(R[0].ToString());
            // Puts back the text that was in the box before the list was refilled.
            this.comboBoxDatabase.Text = Current;
        }
    }
}
