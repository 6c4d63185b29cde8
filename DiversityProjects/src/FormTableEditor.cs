/*
 * Edits the rows that a condition selects from one table through a TableAdapterBase made for that
 * table, or shows a given DataTable read only. Both constructors share the grid and the Cancel and
 * OK buttons. The editing constructor chains to the read-only one with a null table, which leaves
 * the grid editable, and then adds its adapter, fills the table and adds the Add and Delete
 * buttons. OK saves through the adapter and closes the dialog only on success.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DiversityWorkbench;

namespace DiversityProjects
{
    /// <summary>
    /// A grid over the rows of a table (or of a query when read only), saved on OK through the
    /// table's adapter
    /// </summary>
    public class FormTableEditor : Form
    {
        private DataGridView dataGridView;
        /// <summary>
        /// This is null in the read-only case, which makes Save do nothing and makes Table return
        /// the grid's source.
        /// </summary>
        private DataSetDiversityProjectsTableAdapters.TableAdapterBase _Adapter;
        private DataTable _Table = new DataTable();

        /// <param name="Condition">the rows shown, with the values as @P0, @P1, ...</param>
        public FormTableEditor(string Title, string Table, string Condition, params object[] Values)
            : this(Title, null)
        {
            this._Adapter = new DataSetDiversityProjectsTableAdapters.TableAdapterBase(Table, null);
            this._Adapter.Fill(this._Table, Condition, Values);
            this.dataGridView.DataSource = this._Table;
            this.AddButton("Add", delegate { this._Table.Rows.Add(this._Table.NewRow()); });
            // The grid index is mapped through DefaultView, so the deleted row is the one shown
            // even after sorting; deletions are written by Save.
            this.AddButton("Delete", delegate { if (this.dataGridView.CurrentRow != null) this._Table.DefaultView[this.dataGridView.CurrentRow.Index].Delete(); });
        }

        /// <summary>
        /// A read only grid over the result of a query
        /// </summary>
        public FormTableEditor(string Title, DataTable Table)
        {
            this.Text = Title;
            // ReadOnly depends on whether a table is given; null leaves the grid editable for the
            // source set afterwards.
            this.dataGridView = new DataGridView() { Dock = DockStyle.Fill, AllowUserToAddRows = false, DataSource = Table, ReadOnly = Table != null, Name = "dataGridView" };
            // Cell conversion errors are swallowed so that a bad value typed into a cell does not
            // throw.
            this.dataGridView.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            this.Controls.Add(this.dataGridView);
            // The panel is named so AddButton can find it; the right-to-left flow puts Cancel, the
            // first button added, at the right.
            FlowLayoutPanel Buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 30, FlowDirection = FlowDirection.RightToLeft, Name = "Buttons" };
            this.Controls.Add(Buttons);
            this.AddButton("Cancel", delegate { this.DialogResult = DialogResult.Cancel; });
            this.AddButton("OK", delegate
            {
                string Error = "";
                if (this.Save(ref Error)) this.DialogResult = DialogResult.OK;
                else MessageBox.Show(Error, "Saving failed");
            });
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(800, 500);
        }

        private void AddButton(string Text, EventHandler Click)
        {
            Button B = new Button() { Text = Text, AutoSize = true };
            B.Click += Click;
            this.Controls["Buttons"].Controls.Add(B);
        }

        public DataTable Table { get { return this._Adapter == null ? (DataTable)this.dataGridView.DataSource : this._Table; } }

        /// <summary>
        /// Writes the changes of the grid
        /// </summary>
        internal bool Save(ref string Error)
        {
            if (this._Adapter == null) return true;
            try
            {
                // Validate and EndCurrentEdit commit the cell and row still being edited; without
                // them the last change would be missing from the table that Update writes.
                this.Validate();
                this.BindingContext[this._Table].EndCurrentEdit();
                this._Adapter.Update(this._Table);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHandling.WriteToErrorLogFile(ex);
                Error += ex.Message;
                return false;
            }
        }
    }
}
