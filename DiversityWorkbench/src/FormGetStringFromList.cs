/*
 * Shows a dialog that binds a DataTable to a list box, displaying one column and returning another
 * for the chosen row. OK and Cancel set the dialog result, and Enter and Escape trigger them.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DiversityWorkbench
{
    /// <summary>
    /// Lets the user pick one entry of a table; SelectedString is the value column of the pick
    /// </summary>
    public class FormGetStringFromList : Form
    {
        #region Construction

        private Label labelHeader;
        private ListBox listBox;
        private Button buttonOK;
        private Button buttonCancel;

        public FormGetStringFromList(DataTable Table, string DisplayColumn, string ValueColumn, string Title, string Text)
        {
            this.InitializeComponent();
            this.Text = Title;
            this.labelHeader.Text = Text;
            this.listBox.DataSource = Table;
            this.listBox.DisplayMember = DisplayColumn;
            this.listBox.ValueMember = ValueColumn;
        }

        /// <summary>
        /// The filling list box is added first so that it is docked last and takes the space left
        /// by the header and the button panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelHeader = new Label() { Dock = DockStyle.Top, Height = 40 };
            this.listBox = new ListBox() { Dock = DockStyle.Fill, Name = "listBox" };
            this.buttonOK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Name = "buttonOK" };
            this.buttonCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel Buttons = new Panel() { Dock = DockStyle.Bottom, Height = 28 };
            Buttons.Controls.Add(this.buttonOK);
            Buttons.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(Buttons);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(360, 320);
        }

        #endregion

        public string SelectedString
        {
            // Returns "" when nothing is selected. The value is read even after Cancel, so callers
            // check DialogResult first.
            get { return this.listBox.SelectedValue == null ? "" : this.listBox.SelectedValue.ToString(); }
        }
    }
}
