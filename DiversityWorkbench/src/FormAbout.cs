/*
 * Builds a fixed-size About dialog showing the entry program's name and version, with a
 * description label that fills the rest of the form and that subclasses may fill in.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DiversityWorkbench
{
    /// <summary>
    /// Shows product, version and description of the program; subclasses may set labelDescription
    /// </summary>
    public class FormAbout : Form
    {
        protected Label labelProduct;
        protected Label labelVersion;
        protected Label labelDescription;

        public FormAbout()
        {
            // When there is no entry assembly, the name and version come from the assembly
            // declaring the runtime type, which for a subclass is the subclass's own assembly.
            Assembly A = Assembly.GetEntryAssembly() ?? this.GetType().Assembly;
            this.labelProduct = new Label() { Dock = DockStyle.Top, Height = 24, Font = new System.Drawing.Font(this.Font.FontFamily, 12F), Name = "labelProduct" };
            this.labelVersion = new Label() { Dock = DockStyle.Top, Height = 20, Name = "labelVersion" };
            this.labelDescription = new Label() { Dock = DockStyle.Fill, Name = "labelDescription" };
            this.labelProduct.Text = A.GetName().Name;
            this.labelVersion.Text = "Version " + A.GetName().Version.ToString();
            // Docking works from the last added control back to the first, so the product label
            // lands on top, the version below it, and the Fill label, added first, takes the
            // remaining space.
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProduct);
            this.Text = "About";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Padding = new Padding(12);
        }

        /// <summary>
        /// Sizes the form to its content
        /// </summary>
        public void setSeize()
        {
            // Subclasses call this after building their own controls.
            this.ClientSize = new System.Drawing.Size(420, 180);
        }
    }
}
