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
        private TextBox textBoxServer, textBoxPort, textBoxLogin, textBoxPassword;
        private CheckBox checkBoxIntegrated;
        private ComboBox comboBoxDatabase;

        public FormConnection(ServerConnection Server)
        {
            this.Text = "Connection";
            TableLayoutPanel T = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2 };
            this.textBoxServer = this.Row(T, "Server:", new TextBox() { Text = Server.DatabaseServer });
            this.textBoxPort = this.Row(T, "Port:", new TextBox() { Text = Server.Port > 0 ? Server.Port.ToString() : "" });
            this.checkBoxIntegrated = this.Row(T, "", new CheckBox() { Text = "Integrated security", Checked = Server.IsTrustedConnection });
            this.textBoxLogin = this.Row(T, "Login:", new TextBox() { Text = Server.LoginName });
            this.textBoxPassword = this.Row(T, "Password:", new TextBox() { Text = Server.Password, UseSystemPasswordChar = true });
            this.comboBoxDatabase = this.Row(T, "Database:", new ComboBox() { Text = Server.DatabaseName });
            this.comboBoxDatabase.DropDown += new EventHandler(this.comboBoxDatabase_DropDown);
            this.checkBoxIntegrated.CheckedChanged += delegate { this.textBoxLogin.Enabled = this.textBoxPassword.Enabled = !this.checkBoxIntegrated.Checked; };
            this.textBoxLogin.Enabled = this.textBoxPassword.Enabled = !Server.IsTrustedConnection;
            Button OK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button Cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel Buttons = new Panel() { Dock = DockStyle.Bottom, Height = 28 };
            Buttons.Controls.Add(OK);
            Buttons.Controls.Add(Cancel);
            this.Controls.Add(T);
            this.Controls.Add(Buttons);
            this.AcceptButton = OK;
            this.CancelButton = Cancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(360, 220);
        }

        private C Row<C>(TableLayoutPanel T, string Label, C Control) where C : Control
        {
            T.Controls.Add(new Label() { Text = Label, AutoSize = true, Anchor = AnchorStyles.Left });
            Control.Dock = DockStyle.Fill;
            T.Controls.Add(Control);
            return Control;
        }

        public ServerConnection ServerConnection
        {
            get
            {
                ServerConnection S = new ServerConnection();
                S.DatabaseServer = this.textBoxServer.Text.Trim();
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
            FormFunctions.SqlFillTable(this.ServerConnection.Copy(""), "SELECT name FROM sys.databases ORDER BY name", ref dt, ref Error);
            string Current = this.comboBoxDatabase.Text;
            this.comboBoxDatabase.Items.Clear();
            foreach (DataRow R in dt.Rows) this.comboBoxDatabase.Items.Add(R[0].ToString());
            this.comboBoxDatabase.Text = Current;
        }
    }
}
