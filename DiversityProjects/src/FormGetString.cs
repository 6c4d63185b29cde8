using System;
using System.Windows.Forms;

namespace DiversityProjects
{
    /// <summary>
    /// Asks the user for a text (or a number, or a choice when a list is given)
    /// </summary>
    public class FormGetString : Form
    {
        private Label labelText;
        private ComboBox comboBoxValue;
        private TextBox textBoxValue;

        public FormGetString(string Title, string Text, string Value, params string[] List)
        {
            this.Text = Title;
            this.labelText = new Label() { Text = Text, Dock = DockStyle.Top, Height = 36 };
            this.textBoxValue = new TextBox() { Text = Value, Dock = DockStyle.Top, Name = "textBoxValue", Visible = List.Length == 0 };
            this.comboBoxValue = new ComboBox() { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Visible = List.Length > 0 };
            this.comboBoxValue.Items.AddRange(List);
            this.comboBoxValue.SelectedItem = Value;
            if (this.comboBoxValue.SelectedIndex < 0 && List.Length > 0) this.comboBoxValue.SelectedIndex = 0;
            AddOKCancel(this);
            this.Controls.Add(this.comboBoxValue);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.labelText);
            this.ActiveControl = List.Length > 0 ? (Control)this.comboBoxValue : this.textBoxValue;
            this.ClientSize = new System.Drawing.Size(380, 100);
            this.Padding = new Padding(6);
        }

        /// <summary>
        /// OK and Cancel at the bottom of a dialog, centered on its owner
        /// </summary>
        internal static void AddOKCancel(Form Dialog)
        {
            Button OK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button Cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel Buttons = new Panel() { Dock = DockStyle.Bottom, Height = 28 };
            Buttons.Controls.Add(OK);
            Buttons.Controls.Add(Cancel);
            Dialog.Controls.Add(Buttons);
            Dialog.AcceptButton = OK;
            Dialog.CancelButton = Cancel;
            Dialog.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// A control in a new row of the table, behind its label
        /// </summary>
        internal static C Row<C>(TableLayoutPanel T, string Label, C Control) where C : Control
        {
            T.Controls.Add(new Label() { Text = Label, AutoSize = true, Anchor = AnchorStyles.Left });
            Control.Dock = DockStyle.Fill;
            T.Controls.Add(Control);
            return Control;
        }

        public string Value
        {
            get { return this.comboBoxValue.Items.Count > 0 ? (this.comboBoxValue.SelectedItem ?? "").ToString() : this.textBoxValue.Text; }
        }

        /// <summary>
        /// Asks for a whole number; null when cancelled or not a number
        /// </summary>
        public static int? Number(IWin32Window Owner, string Title, string Text, int Value)
        {
            FormGetString f = new FormGetString(Title, Text, Value.ToString());
            int N;
            if (f.ShowDialog(Owner) == DialogResult.OK && int.TryParse(f.Value, out N) && N >= 0) return N;
            return null;
        }
    }
}
