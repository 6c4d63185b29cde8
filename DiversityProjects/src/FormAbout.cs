/*
 * Builds the project's about dialog on the shared workbench about form: it creates a component
 * container, calls the base sizing routine, then shows the assembly's description text.
 */
using System;

namespace DiversityProjects
{
    public class FormAbout : DiversityWorkbench.FormAbout
    {
        private System.ComponentModel.IContainer components;

        public FormAbout()
        {
            InitializeComponent();
            base.setSeize();
            this.setDescription();
        }

        #region description from assembly

        /// <summary>
        /// If the assembly has no description attribute, the label keeps whatever text the base
        /// form gave it.
        /// </summary>
        protected void setDescription()
        {
            System.Reflection.Assembly a = typeof(FormAbout).Assembly;
            if (System.Attribute.IsDefined(a, typeof(System.Reflection.AssemblyDescriptionAttribute)))
            {
                System.Reflection.AssemblyDescriptionAttribute d = (System.Reflection.AssemblyDescriptionAttribute)System.Attribute.GetCustomAttribute(a, typeof(System.Reflection.AssemblyDescriptionAttribute));
                if (d != null)
                {
                    this.labelDescription.Text = d.Description;
                }
            }
        }

        #endregion

        #region Kapseln

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
