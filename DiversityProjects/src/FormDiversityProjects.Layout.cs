/*
 * Declares the main window's controls, binding sources, data set and table adapters, and builds
 * most of its layout. InitializeComponent first uses reflection to create every still-null field
 * of a Windows Forms or DiversityProjects reference type, then arranges the project tree, the
 * project details and the tab pages. The helpers Grid, AddButton, Split and Group build the parts
 * that repeat: a grid bound to one data set table with Add and Delete buttons, a list beside a
 * details area, and a titled box holding an icon. The text boxes are bound with
 * DataSourceUpdateMode.Never, so edits reach the data only through the Validating handler.
 */
using System.Windows.Forms;

namespace DiversityProjects
{
    /// <summary>
    /// The fields of the main window and the first part of its layout;
    /// InitializeComponentMenuAndForm (FormDiversityProjects.Designer.cs) completes the menu and
    /// resumes the layout.
    /// </summary>
    partial class FormDiversityProjects
    {
        #region Fields

        /// <summary>
        /// BindingSources created in InitializeComponent are registered in this container, so
        /// Dispose releases them with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStripMain;
        private ToolStripMenuItem connectionToolStripMenuItem, createDatabaseToolStripMenuItem, databaseToolStripMenuItem, moduleConnectionsToolStripMenuItem,
            transferPreviousSettingsToolStripMenuItem, currentServerActivityToolStripMenuItem, queryTimeoutToolStripMenuItem, connectionTimeoutToolStripMenuItem,
            quitToolStripMenuItem, dataToolStripMenuItem, exportToolStripMenuItem, exportWizardToolStripMenuItem, exportDatabaseAsCsvbcpToolStripMenuItem,
            importToolStripMenuItem, gFBioToolStripMenuItem, importWizardToolStripMenuItem, tableEditorToolStripMenuItem, projectToolStripMenuItem,
            agentToolStripMenuItem, descriptorsToolStripMenuItem, iDsToolStripMenuItem, iPRToolStripMenuItem, labelToolStripMenuItem, keywordsToolStripMenuItem,
            referencesToolStripMenuItem, resourcesToolStripMenuItem, projectSettingsToolStripMenuItem, backupDatabaseToolStripMenuItem, xMLarchiveToolStripMenuItem,
            administrateArchivesToolStripMenuItem, createArchiveToolStripMenuItem, resetDatabaseToolStripMenuItem, restoreArchiveToolStripMenuItem,
            createSchemaToolStripMenuItem, scanModulesToolStripMenuItem, diversityAgentsToolStripMenuItem, diversityCollectionToolStripMenuItem,
            diversityDescriptionsToolStripMenuItem, diversityGazetteerToolStripMenuItem, diversityReferencesToolStripMenuItem, diversitySamplingPlotsToolStripMenuItem,
            diversityScientificTermsToolStripMenuItem, diversityTaxonNamesToolStripMenuItem, administrationToolStripMenuItem, archiveFormatsToolStripMenuItem,
            archiveMimeTypesToolStripMenuItem, changePasswordToolStripMenuItem, databaseAdministrationToolStripMenuItem, documentationToolStripMenuItem,
            loginsToolStripMenuItem, renameDatabaseToolStripMenuItem, setPublishedAddressToolStripMenuItem, databaseToolsToolStripMenuItem,
            descriptorTypesToolStripMenuItem, identifierTypesToolStripMenuItem, settingsToolStripMenuItem, resourcesDirectoryToolStripMenuItem,
            stableIdentifierToolStripMenuItem, toolsToolStripMenuItem, databaseToolStripMenuItem1, descriptionToolStripMenuItem, loggingToolStripMenuItem,
            proceduresToolStripMenuItem, applicationsToolStripMenuItem, helpToolStripMenuItem, manualToolStripMenuItem, feedbackToolStripMenuItem,
            feedbackHistoryToolStripMenuItem, editFeedbackToolStripMenuItem, websitesToolStripMenuItem, downloadApplicationsToolStripMenuItem,
            informationModelToolStripMenuItem, infoToolStripMenuItem, errorLogToolStripMenuItem, keepErrorlogToolStripMenuItem,
            clearErrorlogAtProgramStartToolStripMenuItem, clearErrorlogToolStripMenuItem, metadataToolStripMenuItem, windowSizeToolStripMenuItem,
            xGA1024X768ToolStripMenuItem, updateToolStripMenuItem, updateDatabaseToolStripMenuItem, updateClientToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItemSeparatorQuit;
        private OpenFileDialog openFileDialog;
        private Panel userControlDialogPanel;
        private SplitContainer splitContainerMain, splitContainerData, splitContainerSettings, splitContainerDetailsAndAgents, splitContainerNotesAndLabel,
            splitContainerAgents, splitContainerLicense, splitContainerResources, splitContainerReference, splitContainerDescriptor, splitContainerID, splitContainerArchive;
        private TableLayoutPanel tableLayoutPanelHeader, tableLayoutPanelProject, tableLayoutPanelSettings, tableLayoutPanelAgent, tableLayoutPanelCopyrightHolder,
            tableLayoutPanelIPR, tableLayoutPanelLicense, tableLayoutPanelResources, tableLayoutPanelReferenceLists, tableLayoutPanelReference,
            tableLayoutPanelDescriptor, tableLayoutPanelID, tableLayoutPanelArchive;
        private ToolStrip toolStripHierarchy, toolStripSettings, toolStripAgents, toolStripRoles, toolStripLicense, toolStripResources, toolStripCitations,
            toolStripReference, toolStripDescriptor, toolStripID, toolStripArchive, toolStripArchiveIdentier;
        private TabControl tabControlSettingsAgentsResources, tabControlModules;
        private TabPage tabPageSettings, tabPageAgents, tabPageLicenses, tabPageResources, tabPageReferences, tabPageDescriptor, tabPageID, tabPageArchive,
            tabPageModules, tabPageDiversityAgents, tabPageDiversityCollection, tabPageDiversityDescriptions, tabPageDiversityGazetteer,
            tabPageDiversityReferences, tabPageDiversitySamplingPlots, tabPageDiversityScientificTerms, tabPageDiversityTaxonNames;
        private GroupBox groupBoxLicenseNotes, groupBoxCopyright, groupBoxIPR, groupBoxLicense;
        private PictureBox pictureBoxCopyrightHolder, pictureBoxIPRHolder, pictureBoxLicenseHolder, pictureBoxResource, pictureBoxIdentifierLocked,
            pictureBoxArchiveDataWithholdingReason, pictureBoxArchivePublished;
        private BindingSource projectBindingSource, projectSettingBindingSource, projectAgentBindingSource, projectAgentRoleBindingSource,
            projectLicenseBindingSource, projectResourceBindingSource, projectReferenceBindingSource, projectDescriptorBindingSource, languageEnumBindingSource,
            projectDescriptorElementBindingSource, projectIdentifierBindingSource, projectIdentifierTypeBindingSource, projectArchiveBindingSource,
            projectArchiveIdentifierBindingSource;
        /// <summary>
        /// Every BindingSource here uses this data set as DataSource and a table name as
        /// DataMember.
        /// </summary>
        private DataSetDiversityProjects dataSetDiversityProjects;
        private DataSetDiversityProjectsTableAdapters.ProjectTableAdapter projectTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectSettingTableAdapter projectSettingTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectAgentTableAdapter projectAgentTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectAgentRoleTableAdapter projectAgentRoleTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectIdentifierTypeTableAdapter projectIdentifierTypeTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectLicenseTableAdapter projectLicenseTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectResourceTableAdapter projectResourceTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectDescriptorTableAdapter projectDescriptorTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectDescriptorElementTableAdapter projectDescriptorElementTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectIdentifierTableAdapter projectIdentifierTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectArchiveTableAdapter projectArchiveTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectReferenceTableAdapter projectReferenceTableAdapter;
        private DataSetDiversityProjectsTableAdapters.Language_EnumTableAdapter language_EnumTableAdapter;
        private DataSetDiversityProjectsTableAdapters.ProjectArchiveIdentifierTableAdapter projectArchiveIdentifierTableAdapter;

        private TreeView treeViewProjects;
        private Label labelHeader;
        private TextBox textBoxProject, textBoxProjectDescription;
        private DataGridView dataGridViewSettings, dataGridViewAgents, dataGridViewRoles, dataGridViewLicense, dataGridViewResources, dataGridViewReferences,
            dataGridViewDescriptor, dataGridViewID, dataGridViewArchive, dataGridViewArchiveIdentifier;
        /// <summary>
        /// The reflection loop first fills these with default buttons, which AddButton then
        /// replaces with the ones actually placed on the hierarchy strip.
        /// </summary>
        private ToolStripButton toolStripButtonNewProject, toolStripButtonNewChild, toolStripButtonDeleteProject;

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Controls are disposed by the base form through its control collection; this releases
            // only the components container.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Layout

        /// <summary>
        /// The loop skips fields that are already set, value types, strings and types outside
        /// Windows Forms and DiversityProjects namespaces; because &amp;&amp; binds tighter than
        /// ||, the namespace test skips only types outside both. For example components is set just
        /// before the loop and is skipped, while each table adapter, being in a DiversityProjects
        /// namespace, is created. Types without a parameterless constructor stay null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            foreach (System.Reflection.FieldInfo F in typeof(FormDiversityProjects).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
            {
                // every control, component and adapter of the window is created here, the fields
                // of the form's state are left to their initialisers
                if (F.GetValue(this) != null || F.FieldType.IsValueType || F.FieldType == typeof(string) || !F.FieldType.Namespace.StartsWith("System.Windows.Forms") && !F.FieldType.Namespace.StartsWith("DiversityProjects"))
                    continue;
                if (F.FieldType == typeof(BindingSource))
                    F.SetValue(this, new BindingSource(this.components));
                else if (F.FieldType.GetConstructor(System.Type.EmptyTypes) != null)
                    F.SetValue(this, System.Activator.CreateInstance(F.FieldType));
            }
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDiversityProjects)).BeginInit();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain: the data (Panel1); Panel2 stays collapsed
            // 
            this.splitContainerMain.Dock = DockStyle.Fill;
            this.splitContainerMain.Panel2Collapsed = true;
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerData);
            this.splitContainerData.Dock = DockStyle.Fill;
            this.splitContainerData.Size = new System.Drawing.Size(1004, 694);
            this.splitContainerData.FixedPanel = FixedPanel.Panel1;
            this.splitContainerData.SplitterDistance = 260;
            // 
            // the project tree under toolStripHierarchy
            // 
            this.treeViewProjects.Dock = DockStyle.Fill;
            this.treeViewProjects.HideSelection = false;
            this.treeViewProjects.AfterSelect += new TreeViewEventHandler(this.treeViewProjects_AfterSelect);
            this.toolStripButtonNewProject = this.AddButton(this.toolStripHierarchy, "New project", global::DiversityProjects.Properties.Resources.New, this.toolStripButtonNewProject_Click);
            this.toolStripButtonNewChild = this.AddButton(this.toolStripHierarchy, "New child project", global::DiversityProjects.Properties.Resources.SetParent, this.toolStripButtonNewChild_Click);
            this.toolStripButtonDeleteProject = this.AddButton(this.toolStripHierarchy, "Delete project", global::DiversityProjects.Properties.Resources.Delete, this.toolStripButtonDeleteProject_Click);
            this.splitContainerData.Panel1.Controls.Add(this.treeViewProjects);
            this.splitContainerData.Panel1.Controls.Add(this.toolStripHierarchy);
            // 
            // header and details of the project
            // 
            this.labelHeader.Dock = DockStyle.Fill;
            this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.tableLayoutPanelHeader.Dock = DockStyle.Top;
            this.tableLayoutPanelHeader.Height = 26;
            this.tableLayoutPanelHeader.Controls.Add(this.labelHeader, 0, 0);
            this.splitContainerData.Panel2.Controls.Add(this.splitContainerSettings);
            this.splitContainerData.Panel2.Controls.Add(this.tableLayoutPanelHeader);
            this.splitContainerSettings.Dock = DockStyle.Fill;
            this.splitContainerSettings.Orientation = Orientation.Horizontal;
            this.splitContainerSettings.Size = new System.Drawing.Size(740, 668);
            this.splitContainerSettings.SplitterDistance = 150;
            this.splitContainerSettings.Panel1.Controls.Add(this.splitContainerDetailsAndAgents);
            this.splitContainerSettings.Panel2.Controls.Add(this.tabControlSettingsAgentsResources);
            this.splitContainerDetailsAndAgents.Dock = DockStyle.Fill;
            this.splitContainerDetailsAndAgents.Panel2Collapsed = true;
            this.splitContainerDetailsAndAgents.Panel1.Controls.Add(this.tableLayoutPanelProject);
            this.tableLayoutPanelProject.Dock = DockStyle.Fill;
            this.tableLayoutPanelProject.ColumnCount = 2;
            this.tableLayoutPanelProject.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanelProject.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelProject.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanelProject.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelProject.Controls.Add(new Label() { Text = "Project:", AutoSize = true, Anchor = AnchorStyles.Right }, 0, 0);
            this.textBoxProject.Dock = DockStyle.Fill;
            this.textBoxProject.DataBindings.Add(new Binding("Text", this.projectBindingSource, "Project", true, DataSourceUpdateMode.Never));
            this.textBoxProject.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxProject_Validating);
            this.tableLayoutPanelProject.Controls.Add(this.textBoxProject, 1, 0);
            this.splitContainerNotesAndLabel.Dock = DockStyle.Fill;
            this.splitContainerNotesAndLabel.Panel2Collapsed = true;
            this.tableLayoutPanelProject.Controls.Add(this.splitContainerNotesAndLabel, 0, 1);
            this.tableLayoutPanelProject.SetColumnSpan(this.splitContainerNotesAndLabel, 2);
            this.textBoxProjectDescription.Dock = DockStyle.Fill;
            this.textBoxProjectDescription.Multiline = true;
            this.textBoxProjectDescription.ScrollBars = ScrollBars.Vertical;
            this.textBoxProjectDescription.DataBindings.Add(new Binding("Text", this.projectBindingSource, "ProjectDescription", true, DataSourceUpdateMode.Never));
            this.textBoxProjectDescription.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxProject_Validating);
            this.splitContainerNotesAndLabel.Panel1.Controls.Add(this.textBoxProjectDescription);
            this.splitContainerNotesAndLabel.Panel1.Controls.Add(new Label() { Text = "Description:", Dock = DockStyle.Top, Height = 16 });
            this.projectBindingSource.DataSource = this.dataSetDiversityProjects;
            this.projectBindingSource.DataMember = "Project";
            // 
            // the tabs: a grid over each table with Add and Delete on its tool strip
            // 
            this.tabControlSettingsAgentsResources.Dock = DockStyle.Fill;
            this.tabControlSettingsAgentsResources.TabPages.AddRange(new TabPage[] { this.tabPageSettings, this.tabPageAgents, this.tabPageLicenses,
                this.tabPageResources, this.tabPageReferences, this.tabPageDescriptor, this.tabPageID, this.tabPageArchive, this.tabPageModules });
            this.tabPageSettings.Text = "Settings";
            this.tabPageSettings.Controls.Add(this.tableLayoutPanelSettings);
            this.tableLayoutPanelSettings.Dock = DockStyle.Fill;
            this.tableLayoutPanelSettings.Controls.Add(this.toolStripSettings, 0, 0);
            this.tableLayoutPanelSettings.Controls.Add(this.Grid(this.dataGridViewSettings, this.projectSettingBindingSource, "ProjectSetting", this.toolStripSettings), 0, 1);
            this.tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tabPageAgents.Text = "Agents";
            this.tabPageAgents.Controls.Add(this.Split(this.splitContainerAgents, this.Grid(this.dataGridViewAgents, this.projectAgentBindingSource, "ProjectAgent", this.toolStripAgents), this.toolStripAgents, this.tableLayoutPanelAgent));
            this.tableLayoutPanelAgent.Dock = DockStyle.Fill;
            this.tableLayoutPanelAgent.Controls.Add(this.toolStripRoles, 0, 0);
            this.tableLayoutPanelAgent.Controls.Add(this.Grid(this.dataGridViewRoles, this.projectAgentRoleBindingSource, "ProjectAgentRole", this.toolStripRoles), 0, 1);
            this.tableLayoutPanelAgent.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanelAgent.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.projectAgentBindingSource.CurrentChanged += new System.EventHandler(this.projectAgentBindingSource_CurrentChanged);
            this.tabPageLicenses.Text = "Licenses";
            this.tabPageLicenses.Controls.Add(this.Split(this.splitContainerLicense, this.Grid(this.dataGridViewLicense, this.projectLicenseBindingSource, "ProjectLicense", this.toolStripLicense), this.toolStripLicense, this.groupBoxLicenseNotes));
            this.Group(this.groupBoxLicense, "License", this.tableLayoutPanelLicense, this.pictureBoxLicenseHolder, this.splitContainerLicense.Panel2);
            this.Group(this.groupBoxCopyright, "Copyright", this.tableLayoutPanelCopyrightHolder, this.pictureBoxCopyrightHolder, this.splitContainerLicense.Panel2);
            this.Group(this.groupBoxIPR, "IPR", this.tableLayoutPanelIPR, this.pictureBoxIPRHolder, this.splitContainerLicense.Panel2);
            this.groupBoxLicenseNotes.Text = "Notes";
            this.groupBoxLicenseNotes.Dock = DockStyle.Fill;
            this.tabPageResources.Text = "Resources";
            this.tabPageResources.Controls.Add(this.Split(this.splitContainerResources, this.Grid(this.dataGridViewResources, this.projectResourceBindingSource, "ProjectResource", this.toolStripResources), this.toolStripResources, this.tableLayoutPanelResources));
            this.tableLayoutPanelResources.Controls.Add(this.pictureBoxResource, 0, 0);
            this.tabPageReferences.Text = "References";
            this.tabPageReferences.Controls.Add(this.Split(this.splitContainerReference, this.tableLayoutPanelReferenceLists, null, this.tableLayoutPanelReference));
            this.tableLayoutPanelReferenceLists.Controls.Add(this.toolStripReference, 0, 0);
            this.tableLayoutPanelReferenceLists.Controls.Add(this.Grid(this.dataGridViewReferences, this.projectReferenceBindingSource, "ProjectReference", this.toolStripReference), 0, 1);
            this.tableLayoutPanelReferenceLists.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanelReferenceLists.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelReference.Controls.Add(this.toolStripCitations, 0, 0);
            this.toolStripCitations.Visible = false;
            this.tabPageDescriptor.Text = "Descriptor";
            this.tabPageDescriptor.Controls.Add(this.Split(this.splitContainerDescriptor, this.Grid(this.dataGridViewDescriptor, this.projectDescriptorBindingSource, "ProjectDescriptor", this.toolStripDescriptor), this.toolStripDescriptor, this.tableLayoutPanelDescriptor));
            this.languageEnumBindingSource.DataSource = this.dataSetDiversityProjects;
            this.languageEnumBindingSource.DataMember = "Language_Enum";
            this.projectDescriptorElementBindingSource.DataSource = this.dataSetDiversityProjects;
            this.projectDescriptorElementBindingSource.DataMember = "ProjectDescriptorElement";
            this.tabPageID.Text = "ID";
            this.tabPageID.Controls.Add(this.Split(this.splitContainerID, this.Grid(this.dataGridViewID, this.projectIdentifierBindingSource, "ProjectIdentifier", this.toolStripID), this.toolStripID, this.tableLayoutPanelID));
            this.tableLayoutPanelID.Controls.Add(this.pictureBoxIdentifierLocked, 0, 0);
            this.projectIdentifierTypeBindingSource.DataSource = this.dataSetDiversityProjects;
            this.projectIdentifierTypeBindingSource.DataMember = "ProjectIdentifierType";
            this.tabPageArchive.Text = "Archive";
            this.tabPageArchive.Controls.Add(this.Split(this.splitContainerArchive, this.Grid(this.dataGridViewArchive, this.projectArchiveBindingSource, "ProjectArchive", this.toolStripArchive), this.toolStripArchive, this.tableLayoutPanelArchive));
            this.tableLayoutPanelArchive.Dock = DockStyle.Fill;
            this.tableLayoutPanelArchive.ColumnCount = 2;
            this.tableLayoutPanelArchive.Controls.Add(this.pictureBoxArchivePublished, 0, 0);
            this.tableLayoutPanelArchive.Controls.Add(this.pictureBoxArchiveDataWithholdingReason, 1, 0);
            this.tableLayoutPanelArchive.Controls.Add(this.toolStripArchiveIdentier, 0, 1);
            this.tableLayoutPanelArchive.Controls.Add(this.Grid(this.dataGridViewArchiveIdentifier, this.projectArchiveIdentifierBindingSource, "ProjectArchiveIdentifier", this.toolStripArchiveIdentier), 0, 2);
            this.tableLayoutPanelArchive.SetColumnSpan(this.toolStripArchiveIdentier, 2);
            this.tableLayoutPanelArchive.SetColumnSpan(this.dataGridViewArchiveIdentifier, 2);
            this.tableLayoutPanelArchive.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanelArchive.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanelArchive.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.projectArchiveBindingSource.CurrentChanged += new System.EventHandler(this.projectArchiveBindingSource_CurrentChanged);
            this.tabPageModules.Text = "Modules";
            this.tabPageModules.Controls.Add(this.tabControlModules);
            this.tabControlModules.Dock = DockStyle.Fill;
            this.tabControlModules.TabPages.AddRange(new TabPage[] { this.tabPageDiversityAgents, this.tabPageDiversityCollection, this.tabPageDiversityDescriptions,
                this.tabPageDiversityGazetteer, this.tabPageDiversityReferences, this.tabPageDiversitySamplingPlots, this.tabPageDiversityScientificTerms, this.tabPageDiversityTaxonNames });
            this.tabPageDiversityAgents.Text = "DiversityAgents";
            this.tabPageDiversityCollection.Text = "DiversityCollection";
            this.tabPageDiversityDescriptions.Text = "DiversityDescriptions";
            this.tabPageDiversityGazetteer.Text = "DiversityGazetteer";
            this.tabPageDiversityReferences.Text = "DiversityReferences";
            this.tabPageDiversitySamplingPlots.Text = "DiversitySamplingPlots";
            this.tabPageDiversityScientificTerms.Text = "DiversityScientificTerms";
            this.tabPageDiversityTaxonNames.Text = "DiversityTaxonNames";
            // 
            // the menu and the form
            // 
            this.InitializeComponentMenuAndForm();
        }

        /// <summary>
        /// A grid over the table of the binding source, with Add and Delete on the tool strip
        /// </summary>
        private DataGridView Grid(DataGridView Grid, BindingSource Source, string Table, ToolStrip ToolStrip)
        {
            // The table name doubles as DataMember, so the grid shows that table of the shared
            // data set.
            Source.DataSource = this.dataSetDiversityProjects;
            Source.DataMember = Table;
            Grid.Dock = DockStyle.Fill;
            Grid.DataSource = Source;
            Grid.AllowUserToAddRows = false;
            // The name is derived from the table, e.g. "ProjectSetting" gives
            // "dataGridViewProjectSetting".
            Grid.Name = "dataGridView" + Table;
            // Setting ThrowException to false keeps the grid from throwing a data error, so bad
            // cell values do not raise an exception.
            Grid.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            // Rows are added only through this button, since the grid's own new-row line is turned
            // off above.
            this.AddButton(ToolStrip, "Add", global::DiversityProjects.Properties.Resources.Add, delegate { this.AddRow(Source); });
            // The check leaves Delete without effect when the source has no current row.
            this.AddButton(ToolStrip, "Delete", global::DiversityProjects.Properties.Resources.Delete, delegate { if (Source.Current != null) Source.RemoveCurrent(); });
            return Grid;
        }

        private ToolStripButton AddButton(ToolStrip ToolStrip, string Text, System.Drawing.Image Image, System.EventHandler Click)
        {
            ToolStripButton B = new ToolStripButton(Text, Image, Click);
            // Spaces are removed from the text, e.g. "New child project" gives
            // "toolStripButtonNewchildproject"; every grid's strip gets buttons with the same
            // names "toolStripButtonAdd" and "toolStripButtonDelete".
            B.Name = "toolStripButton" + Text.Replace(" ", "");
            B.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            ToolStrip.Items.Add(B);
            return B;
        }

        private SplitContainer Split(SplitContainer Split, Control List, ToolStrip ToolStrip, Control Details)
        {
            Split.Dock = DockStyle.Fill;
            Split.Panel1.Controls.Add(List);
            // The strip is added after the list; Windows Forms docks the last-added control first,
            // so the strip takes its docked edge and the list fills the rest. The References tab
            // passes null because its strip sits inside its own table panel.
            if (ToolStrip != null) Split.Panel1.Controls.Add(ToolStrip);
            // Details always fills the second panel, so callers need not dock it.
            Details.Dock = DockStyle.Fill;
            Split.Panel2.Controls.Add(Details);
            return Split;
        }

        private void Group(GroupBox Group, string Text, TableLayoutPanel Panel, PictureBox Picture, Control Parent)
        {
            Group.Text = Text;
            // Each box docks at the top with a fixed 48-pixel height, so several boxes stack in
            // the parent above any control docked Fill, such as the license Notes box.
            Group.Dock = DockStyle.Top;
            Group.Height = 48;
            Panel.Dock = DockStyle.Fill;
            Panel.Controls.Add(Picture, 0, 0);
            // The icon is kept at 16 by 16 pixels in the first cell of the box's panel.
            Picture.Size = new System.Drawing.Size(16, 16);
            Group.Controls.Add(Panel);
            Parent.Controls.Add(Group);
        }

        #endregion
    }
}
