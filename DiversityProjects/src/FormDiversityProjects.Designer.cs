using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace DiversityProjects
{
    partial class FormDiversityProjects
    {
        private void InitializeComponentMenuAndForm()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDiversityProjects));
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionToolStripMenuItem,
            this.dataToolStripMenuItem,
            this.administrationToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.updateToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(1004, 24);
            this.menuStripMain.TabIndex = 2;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // connectionToolStripMenuItem
            // 
            this.connectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createDatabaseToolStripMenuItem,
            this.databaseToolStripMenuItem,
            this.moduleConnectionsToolStripMenuItem,
            this.transferPreviousSettingsToolStripMenuItem,
            this.currentServerActivityToolStripMenuItem,
            this.queryTimeoutToolStripMenuItem,
            this.connectionTimeoutToolStripMenuItem,
            this.toolStripMenuItemSeparatorQuit,
            this.quitToolStripMenuItem});
            this.connectionToolStripMenuItem.Name = "connectionToolStripMenuItem";
            this.connectionToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.connectionToolStripMenuItem.Text = "Connection";
            // 
            // createDatabaseToolStripMenuItem
            // 
            this.createDatabaseToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.DatabaseAdd;
            this.createDatabaseToolStripMenuItem.Name = "createDatabaseToolStripMenuItem";
            this.createDatabaseToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.createDatabaseToolStripMenuItem.Text = "Create database...";
            this.createDatabaseToolStripMenuItem.Click += new System.EventHandler(this.createDatabaseToolStripMenuItem_Click);
            // 
            // databaseToolStripMenuItem
            // 
            this.databaseToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Database;
            this.databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
            this.databaseToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.databaseToolStripMenuItem.Text = "Database ...";
            this.databaseToolStripMenuItem.Click += new System.EventHandler(this.databaseToolStripMenuItem_Click);
            // 
            // moduleConnectionsToolStripMenuItem
            // 
            this.moduleConnectionsToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.DataSource;
            this.moduleConnectionsToolStripMenuItem.Name = "moduleConnectionsToolStripMenuItem";
            this.moduleConnectionsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.moduleConnectionsToolStripMenuItem.Text = "Module connections ...";
            this.moduleConnectionsToolStripMenuItem.Click += new System.EventHandler(this.moduleConnectionsToolStripMenuItem_Click);
            // 
            // transferPreviousSettingsToolStripMenuItem
            // 
            this.transferPreviousSettingsToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Settings;
            this.transferPreviousSettingsToolStripMenuItem.Name = "transferPreviousSettingsToolStripMenuItem";
            this.transferPreviousSettingsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.transferPreviousSettingsToolStripMenuItem.Text = "Transfer previous settings";
            this.transferPreviousSettingsToolStripMenuItem.Click += new System.EventHandler(this.transferPreviousSettingsToolStripMenuItem_Click);
            // 
            // currentServerActivityToolStripMenuItem
            // 
            this.currentServerActivityToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.ServerIO;
            this.currentServerActivityToolStripMenuItem.Name = "currentServerActivityToolStripMenuItem";
            this.currentServerActivityToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.currentServerActivityToolStripMenuItem.Text = "Current server activity ...";
            this.currentServerActivityToolStripMenuItem.Click += new System.EventHandler(this.currentServerActivityToolStripMenuItem_Click);
            // 
            // queryTimeoutToolStripMenuItem
            // 
            this.queryTimeoutToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Time;
            this.queryTimeoutToolStripMenuItem.Name = "queryTimeoutToolStripMenuItem";
            this.queryTimeoutToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.queryTimeoutToolStripMenuItem.Text = "Query timeout";
            this.queryTimeoutToolStripMenuItem.Click += new System.EventHandler(this.queryTimeoutToolStripMenuItem_Click);
            // 
            // connectionTimeoutToolStripMenuItem
            // 
            this.connectionTimeoutToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Time;
            this.connectionTimeoutToolStripMenuItem.Name = "connectionTimeoutToolStripMenuItem";
            this.connectionTimeoutToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.connectionTimeoutToolStripMenuItem.Text = "Connection timeout";
            this.connectionTimeoutToolStripMenuItem.Click += new System.EventHandler(this.connectionTimeoutToolStripMenuItem_Click);
            // 
            // toolStripMenuItemSeparatorQuit
            // 
            this.toolStripMenuItemSeparatorQuit.Name = "toolStripMenuItemSeparatorQuit";
            this.toolStripMenuItemSeparatorQuit.Size = new System.Drawing.Size(204, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Exit;
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // dataToolStripMenuItem
            // 
            this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.importToolStripMenuItem,
            this.tableEditorToolStripMenuItem,
            this.backupDatabaseToolStripMenuItem,
            this.xMLarchiveToolStripMenuItem,
            this.scanModulesToolStripMenuItem});
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            this.dataToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.dataToolStripMenuItem.Text = "Data";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportWizardToolStripMenuItem,
            this.exportDatabaseAsCsvbcpToolStripMenuItem});
            this.exportToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Export;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // exportWizardToolStripMenuItem
            // 
            this.exportWizardToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.ExportWizard;
            this.exportWizardToolStripMenuItem.Name = "exportWizardToolStripMenuItem";
            this.exportWizardToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.exportWizardToolStripMenuItem.Text = "Export wizard";
            this.exportWizardToolStripMenuItem.Click += new System.EventHandler(this.exportWizardToolStripMenuItem_Click);
            // 
            // exportDatabaseAsCsvbcpToolStripMenuItem
            // 
            this.exportDatabaseAsCsvbcpToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.CSV;
            this.exportDatabaseAsCsvbcpToolStripMenuItem.Name = "exportDatabaseAsCsvbcpToolStripMenuItem";
            this.exportDatabaseAsCsvbcpToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.exportDatabaseAsCsvbcpToolStripMenuItem.Text = "Export database as csv (bcp) ...";
            this.exportDatabaseAsCsvbcpToolStripMenuItem.Click += new System.EventHandler(this.exportDatabaseAsCsvbcpToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gFBioToolStripMenuItem,
            this.importWizardToolStripMenuItem});
            this.importToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Import;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importToolStripMenuItem.Text = "Import";
            // 
            // gFBioToolStripMenuItem
            // 
            this.gFBioToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.IcoGFBio1;
            this.gFBioToolStripMenuItem.Name = "gFBioToolStripMenuItem";
            this.gFBioToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.gFBioToolStripMenuItem.Text = "GFBio";
            this.gFBioToolStripMenuItem.Click += new System.EventHandler(this.gFBioToolStripMenuItem_Click);
            // 
            // importWizardToolStripMenuItem
            // 
            this.importWizardToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.ImportWizard2;
            this.importWizardToolStripMenuItem.Name = "importWizardToolStripMenuItem";
            this.importWizardToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.importWizardToolStripMenuItem.Text = "Import wizard ...";
            this.importWizardToolStripMenuItem.Click += new System.EventHandler(this.importWizardToolStripMenuItem_Click);
            // 
            // tableEditorToolStripMenuItem
            // 
            this.tableEditorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectToolStripMenuItem,
            this.agentToolStripMenuItem,
            this.descriptorsToolStripMenuItem,
            this.iDsToolStripMenuItem,
            this.iPRToolStripMenuItem,
            this.labelToolStripMenuItem,
            this.keywordsToolStripMenuItem,
            this.referencesToolStripMenuItem,
            this.resourcesToolStripMenuItem,
            this.projectSettingsToolStripMenuItem});
            this.tableEditorToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.EditInSpeadsheet;
            this.tableEditorToolStripMenuItem.Name = "tableEditorToolStripMenuItem";
            this.tableEditorToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.tableEditorToolStripMenuItem.Text = "Table editor";
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Project;
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.projectToolStripMenuItem.Text = "Project...";
            this.projectToolStripMenuItem.Click += new System.EventHandler(this.projectToolStripMenuItem_Click);
            // 
            // agentToolStripMenuItem
            // 
            this.agentToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Agent;
            this.agentToolStripMenuItem.Name = "agentToolStripMenuItem";
            this.agentToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.agentToolStripMenuItem.Text = "Agent...";
            this.agentToolStripMenuItem.Click += new System.EventHandler(this.agentToolStripMenuItem_Click);
            // 
            // descriptorsToolStripMenuItem
            // 
            this.descriptorsToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.KeyBlue;
            this.descriptorsToolStripMenuItem.Name = "descriptorsToolStripMenuItem";
            this.descriptorsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.descriptorsToolStripMenuItem.Text = "Descriptors...";
            this.descriptorsToolStripMenuItem.Click += new System.EventHandler(this.descriptorsToolStripMenuItem_Click);
            // 
            // iDsToolStripMenuItem
            // 
            this.iDsToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Identifier;
            this.iDsToolStripMenuItem.Name = "iDsToolStripMenuItem";
            this.iDsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.iDsToolStripMenuItem.Text = "IDs";
            this.iDsToolStripMenuItem.Click += new System.EventHandler(this.iDsToolStripMenuItem_Click);
            // 
            // iPRToolStripMenuItem
            // 
            this.iPRToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Document;
            this.iPRToolStripMenuItem.Name = "iPRToolStripMenuItem";
            this.iPRToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.iPRToolStripMenuItem.Text = "IPR...";
            this.iPRToolStripMenuItem.Click += new System.EventHandler(this.iPRToolStripMenuItem_Click);
            // 
            // labelToolStripMenuItem
            // 
            this.labelToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Note;
            this.labelToolStripMenuItem.Name = "labelToolStripMenuItem";
            this.labelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.labelToolStripMenuItem.Text = "Label";
            this.labelToolStripMenuItem.Visible = false;
            this.labelToolStripMenuItem.Click += new System.EventHandler(this.labelToolStripMenuItem_Click);
            // 
            // keywordsToolStripMenuItem
            // 
            this.keywordsToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.KeyBig;
            this.keywordsToolStripMenuItem.Name = "keywordsToolStripMenuItem";
            this.keywordsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.keywordsToolStripMenuItem.Text = "Keywords";
            this.keywordsToolStripMenuItem.Visible = false;
            this.keywordsToolStripMenuItem.Click += new System.EventHandler(this.keywordsToolStripMenuItem_Click);
            // 
            // referencesToolStripMenuItem
            // 
            this.referencesToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.References;
            this.referencesToolStripMenuItem.Name = "referencesToolStripMenuItem";
            this.referencesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.referencesToolStripMenuItem.Text = "References";
            this.referencesToolStripMenuItem.Click += new System.EventHandler(this.referencesToolStripMenuItem_Click);
            // 
            // resourcesToolStripMenuItem
            // 
            this.resourcesToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Resource;
            this.resourcesToolStripMenuItem.Name = "resourcesToolStripMenuItem";
            this.resourcesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.resourcesToolStripMenuItem.Text = "Resources";
            this.resourcesToolStripMenuItem.Click += new System.EventHandler(this.resourcesToolStripMenuItem_Click);
            // 
            // backupDatabaseToolStripMenuItem
            // 
            this.backupDatabaseToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.DatabaseBackup;
            this.backupDatabaseToolStripMenuItem.Name = "backupDatabaseToolStripMenuItem";
            this.backupDatabaseToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.backupDatabaseToolStripMenuItem.Text = "Backup database ...";
            this.backupDatabaseToolStripMenuItem.Click += new System.EventHandler(this.backupDatabaseToolStripMenuItem_Click);
            // 
            // xMLarchiveToolStripMenuItem
            // 
            this.xMLarchiveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.administrateArchivesToolStripMenuItem,
            this.createArchiveToolStripMenuItem,
            this.resetDatabaseToolStripMenuItem,
            this.restoreArchiveToolStripMenuItem,
            this.createSchemaToolStripMenuItem});
            this.xMLarchiveToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Archiv;
            this.xMLarchiveToolStripMenuItem.Name = "xMLarchiveToolStripMenuItem";
            this.xMLarchiveToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.xMLarchiveToolStripMenuItem.Text = "Archive";
            // 
            // administrateArchivesToolStripMenuItem
            // 
            this.administrateArchivesToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Archiv;
            this.administrateArchivesToolStripMenuItem.Name = "administrateArchivesToolStripMenuItem";
            this.administrateArchivesToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.administrateArchivesToolStripMenuItem.Text = "Administrate archives ...";
            this.administrateArchivesToolStripMenuItem.Click += new System.EventHandler(this.administrateArchivesToolStripMenuItem_Click);
            // 
            // createArchiveToolStripMenuItem
            // 
            this.createArchiveToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.ArchivCreate;
            this.createArchiveToolStripMenuItem.Name = "createArchiveToolStripMenuItem";
            this.createArchiveToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.createArchiveToolStripMenuItem.Text = "Create archive ...";
            this.createArchiveToolStripMenuItem.Click += new System.EventHandler(this.createArchiveToolStripMenuItem_Click);
            // 
            // resetDatabaseToolStripMenuItem
            // 
            this.resetDatabaseToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.CleanDatabase;
            this.resetDatabaseToolStripMenuItem.Name = "resetDatabaseToolStripMenuItem";
            this.resetDatabaseToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.resetDatabaseToolStripMenuItem.Text = "Reset database ...";
            this.resetDatabaseToolStripMenuItem.Click += new System.EventHandler(this.resetDatabaseToolStripMenuItem_Click);
            // 
            // restoreArchiveToolStripMenuItem
            // 
            this.restoreArchiveToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.ArchivRestore;
            this.restoreArchiveToolStripMenuItem.Name = "restoreArchiveToolStripMenuItem";
            this.restoreArchiveToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.restoreArchiveToolStripMenuItem.Text = "Restore archive ...";
            this.restoreArchiveToolStripMenuItem.Click += new System.EventHandler(this.restoreArchiveToolStripMenuItem_Click);
            // 
            // createSchemaToolStripMenuItem
            // 
            this.createSchemaToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.ArchivOpen;
            this.createSchemaToolStripMenuItem.Name = "createSchemaToolStripMenuItem";
            this.createSchemaToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.createSchemaToolStripMenuItem.Text = "Create schema ...";
            this.createSchemaToolStripMenuItem.Click += new System.EventHandler(this.createSchemaToolStripMenuItem_Click);
            // 
            // scanModulesToolStripMenuItem
            // 
            this.scanModulesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diversityAgentsToolStripMenuItem,
            this.diversityCollectionToolStripMenuItem,
            this.diversityDescriptionsToolStripMenuItem,
            this.diversityGazetteerToolStripMenuItem,
            this.diversityReferencesToolStripMenuItem,
            this.diversitySamplingPlotsToolStripMenuItem,
            this.diversityScientificTermsToolStripMenuItem,
            this.diversityTaxonNamesToolStripMenuItem});
            this.scanModulesToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Workbench;
            this.scanModulesToolStripMenuItem.Name = "scanModulesToolStripMenuItem";
            this.scanModulesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.scanModulesToolStripMenuItem.Text = "Scan modules";
            // 
            // diversityAgentsToolStripMenuItem
            // 
            this.diversityAgentsToolStripMenuItem.Name = "diversityAgentsToolStripMenuItem";
            this.diversityAgentsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.diversityAgentsToolStripMenuItem.Text = "DiversityAgents";
            this.diversityAgentsToolStripMenuItem.Click += new System.EventHandler(this.diversityAgentsToolStripMenuItem_Click);
            // 
            // diversityCollectionToolStripMenuItem
            // 
            this.diversityCollectionToolStripMenuItem.Name = "diversityCollectionToolStripMenuItem";
            this.diversityCollectionToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.diversityCollectionToolStripMenuItem.Text = "DiversityCollection";
            this.diversityCollectionToolStripMenuItem.Click += new System.EventHandler(this.diversityCollectionToolStripMenuItem_Click);
            // 
            // diversityDescriptionsToolStripMenuItem
            // 
            this.diversityDescriptionsToolStripMenuItem.Name = "diversityDescriptionsToolStripMenuItem";
            this.diversityDescriptionsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.diversityDescriptionsToolStripMenuItem.Text = "DiversityDescriptions";
            this.diversityDescriptionsToolStripMenuItem.Click += new System.EventHandler(this.diversityDescriptionsToolStripMenuItem_Click);
            // 
            // diversityGazetteerToolStripMenuItem
            // 
            this.diversityGazetteerToolStripMenuItem.Name = "diversityGazetteerToolStripMenuItem";
            this.diversityGazetteerToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.diversityGazetteerToolStripMenuItem.Text = "DiversityGazetteer";
            this.diversityGazetteerToolStripMenuItem.Click += new System.EventHandler(this.diversityGazetteerToolStripMenuItem_Click);
            // 
            // diversityReferencesToolStripMenuItem
            // 
            this.diversityReferencesToolStripMenuItem.Name = "diversityReferencesToolStripMenuItem";
            this.diversityReferencesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.diversityReferencesToolStripMenuItem.Text = "DiversityReferences";
            this.diversityReferencesToolStripMenuItem.Click += new System.EventHandler(this.diversityReferencesToolStripMenuItem_Click);
            // 
            // diversitySamplingPlotsToolStripMenuItem
            // 
            this.diversitySamplingPlotsToolStripMenuItem.Name = "diversitySamplingPlotsToolStripMenuItem";
            this.diversitySamplingPlotsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.diversitySamplingPlotsToolStripMenuItem.Text = "DiversitySamplingPlots";
            this.diversitySamplingPlotsToolStripMenuItem.Click += new System.EventHandler(this.diversitySamplingPlotsToolStripMenuItem_Click);
            // 
            // diversityScientificTermsToolStripMenuItem
            // 
            this.diversityScientificTermsToolStripMenuItem.Name = "diversityScientificTermsToolStripMenuItem";
            this.diversityScientificTermsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.diversityScientificTermsToolStripMenuItem.Text = "DiversityScientificTerms";
            this.diversityScientificTermsToolStripMenuItem.Click += new System.EventHandler(this.diversityScientificTermsToolStripMenuItem_Click);
            // 
            // diversityTaxonNamesToolStripMenuItem
            // 
            this.diversityTaxonNamesToolStripMenuItem.Name = "diversityTaxonNamesToolStripMenuItem";
            this.diversityTaxonNamesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.diversityTaxonNamesToolStripMenuItem.Text = "DiversityTaxonNames";
            this.diversityTaxonNamesToolStripMenuItem.Click += new System.EventHandler(this.diversityTaxonNamesToolStripMenuItem_Click);
            // 
            // administrationToolStripMenuItem
            // 
            this.administrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.archiveFormatsToolStripMenuItem,
            this.archiveMimeTypesToolStripMenuItem,
            this.changePasswordToolStripMenuItem,
            this.databaseAdministrationToolStripMenuItem,
            this.descriptorTypesToolStripMenuItem,
            this.identifierTypesToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.resourcesDirectoryToolStripMenuItem,
            this.stableIdentifierToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.applicationsToolStripMenuItem});
            this.administrationToolStripMenuItem.Name = "administrationToolStripMenuItem";
            this.administrationToolStripMenuItem.Size = new System.Drawing.Size(98, 20);
            this.administrationToolStripMenuItem.Text = "Administration";
            this.administrationToolStripMenuItem.Visible = false;
            // 
            // archiveFormatsToolStripMenuItem
            // 
            this.archiveFormatsToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.OAIS_16;
            this.archiveFormatsToolStripMenuItem.Name = "archiveFormatsToolStripMenuItem";
            this.archiveFormatsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.archiveFormatsToolStripMenuItem.Text = "OAIP formats ...";
            this.archiveFormatsToolStripMenuItem.Click += new System.EventHandler(this.archiveFormatsToolStripMenuItem_Click);
            // 
            // archiveMimeTypesToolStripMenuItem
            // 
            this.archiveMimeTypesToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.OAIS_16;
            this.archiveMimeTypesToolStripMenuItem.Name = "archiveMimeTypesToolStripMenuItem";
            this.archiveMimeTypesToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.archiveMimeTypesToolStripMenuItem.Text = "OAIP mime types ...";
            this.archiveMimeTypesToolStripMenuItem.Click += new System.EventHandler(this.archiveMimeTypesToolStripMenuItem_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.KeyBig;
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.changePasswordToolStripMenuItem.Text = "Change password ...";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // databaseAdministrationToolStripMenuItem
            // 
            this.databaseAdministrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.documentationToolStripMenuItem,
            this.loginsToolStripMenuItem,
            this.renameDatabaseToolStripMenuItem,
            this.setPublishedAddressToolStripMenuItem,
            this.databaseToolsToolStripMenuItem});
            this.databaseAdministrationToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Database;
            this.databaseAdministrationToolStripMenuItem.Name = "databaseAdministrationToolStripMenuItem";
            this.databaseAdministrationToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.databaseAdministrationToolStripMenuItem.Text = "Database";
            // 
            // documentationToolStripMenuItem
            // 
            this.documentationToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.sqltut;
            this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            this.documentationToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.documentationToolStripMenuItem.Text = "Documentation ...";
            this.documentationToolStripMenuItem.Click += new System.EventHandler(this.documentationToolStripMenuItem_Click);
            // 
            // loginsToolStripMenuItem
            // 
            this.loginsToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Login;
            this.loginsToolStripMenuItem.Name = "loginsToolStripMenuItem";
            this.loginsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.loginsToolStripMenuItem.Text = "Logins ...";
            this.loginsToolStripMenuItem.Click += new System.EventHandler(this.loginsToolStripMenuItem_Click);
            // 
            // renameDatabaseToolStripMenuItem
            // 
            this.renameDatabaseToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.RenameDB;
            this.renameDatabaseToolStripMenuItem.Name = "renameDatabaseToolStripMenuItem";
            this.renameDatabaseToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.renameDatabaseToolStripMenuItem.Text = "Rename database ...";
            this.renameDatabaseToolStripMenuItem.Click += new System.EventHandler(this.renameDatabaseToolStripMenuItem_Click);
            // 
            // setPublishedAddressToolStripMenuItem
            // 
            this.setPublishedAddressToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.RenameDB;
            this.setPublishedAddressToolStripMenuItem.Name = "setPublishedAddressToolStripMenuItem";
            this.setPublishedAddressToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.setPublishedAddressToolStripMenuItem.Text = "Set published address ...";
            this.setPublishedAddressToolStripMenuItem.Click += new System.EventHandler(this.setPublishedAddressToolStripMenuItem_Click);
            // 
            // databaseToolsToolStripMenuItem
            // 
            this.databaseToolsToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.SystemTools;
            this.databaseToolsToolStripMenuItem.Name = "databaseToolsToolStripMenuItem";
            this.databaseToolsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.databaseToolsToolStripMenuItem.Text = "Database tools ...";
            this.databaseToolsToolStripMenuItem.Click += new System.EventHandler(this.databaseToolsToolStripMenuItem_Click);
            // 
            // descriptorTypesToolStripMenuItem
            // 
            this.descriptorTypesToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.KeyBlue;
            this.descriptorTypesToolStripMenuItem.Name = "descriptorTypesToolStripMenuItem";
            this.descriptorTypesToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.descriptorTypesToolStripMenuItem.Text = "Descriptor types...";
            this.descriptorTypesToolStripMenuItem.Click += new System.EventHandler(this.descriptorTypesToolStripMenuItem_Click);
            // 
            // identifierTypesToolStripMenuItem
            // 
            this.identifierTypesToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Identifier;
            this.identifierTypesToolStripMenuItem.Name = "identifierTypesToolStripMenuItem";
            this.identifierTypesToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.identifierTypesToolStripMenuItem.Text = "Identifier types ...";
            this.identifierTypesToolStripMenuItem.Click += new System.EventHandler(this.identifierTypesToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Settings;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.settingsToolStripMenuItem.Text = "Settings ...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // resourcesDirectoryToolStripMenuItem
            // 
            this.resourcesDirectoryToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Files;
            this.resourcesDirectoryToolStripMenuItem.Name = "resourcesDirectoryToolStripMenuItem";
            this.resourcesDirectoryToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.resourcesDirectoryToolStripMenuItem.Text = "Resources directory ...";
            this.resourcesDirectoryToolStripMenuItem.Click += new System.EventHandler(this.resourcesDirectoryToolStripMenuItem_Click);
            // 
            // stableIdentifierToolStripMenuItem
            // 
            this.stableIdentifierToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.QRcode;
            this.stableIdentifierToolStripMenuItem.Name = "stableIdentifierToolStripMenuItem";
            this.stableIdentifierToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.stableIdentifierToolStripMenuItem.Text = "Stable identifier ...";
            this.stableIdentifierToolStripMenuItem.Click += new System.EventHandler(this.stableIdentifierToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.databaseToolStripMenuItem1});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.toolsToolStripMenuItem.Text = "Tools";
            this.toolsToolStripMenuItem.Visible = false;
            // 
            // databaseToolStripMenuItem1
            // 
            this.databaseToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.descriptionToolStripMenuItem,
            this.loggingToolStripMenuItem,
            this.proceduresToolStripMenuItem});
            this.databaseToolStripMenuItem1.Name = "databaseToolStripMenuItem1";
            this.databaseToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.databaseToolStripMenuItem1.Text = "Database";
            this.databaseToolStripMenuItem1.Visible = false;
            // 
            // descriptionToolStripMenuItem
            // 
            this.descriptionToolStripMenuItem.Name = "descriptionToolStripMenuItem";
            this.descriptionToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.descriptionToolStripMenuItem.Text = "Description ...";
            // 
            // loggingToolStripMenuItem
            // 
            this.loggingToolStripMenuItem.Name = "loggingToolStripMenuItem";
            this.loggingToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.loggingToolStripMenuItem.Text = "Logging ...";
            // 
            // proceduresToolStripMenuItem
            // 
            this.proceduresToolStripMenuItem.Name = "proceduresToolStripMenuItem";
            this.proceduresToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.proceduresToolStripMenuItem.Text = "Procedures ...";
            // 
            // applicationsToolStripMenuItem
            // 
            this.applicationsToolStripMenuItem.Name = "applicationsToolStripMenuItem";
            this.applicationsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.applicationsToolStripMenuItem.Text = "Applications ...";
            this.applicationsToolStripMenuItem.Visible = false;
            this.applicationsToolStripMenuItem.Click += new System.EventHandler(this.applicationsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualToolStripMenuItem,
            this.feedbackToolStripMenuItem,
            this.feedbackHistoryToolStripMenuItem,
            this.editFeedbackToolStripMenuItem,
            this.websitesToolStripMenuItem,
            this.infoToolStripMenuItem,
            this.errorLogToolStripMenuItem,
            this.clearErrorlogToolStripMenuItem,
            this.metadataToolStripMenuItem,
            this.windowSizeToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Manual;
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.manualToolStripMenuItem.Text = "Manual ...";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // feedbackToolStripMenuItem
            // 
            this.feedbackToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Feedback;
            this.feedbackToolStripMenuItem.Name = "feedbackToolStripMenuItem";
            this.feedbackToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.feedbackToolStripMenuItem.Text = "Feedback ...";
            this.feedbackToolStripMenuItem.Click += new System.EventHandler(this.feedbackToolStripMenuItem_Click);
            // 
            // feedbackHistoryToolStripMenuItem
            // 
            this.feedbackHistoryToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.FeedbackHistory;
            this.feedbackHistoryToolStripMenuItem.Name = "feedbackHistoryToolStripMenuItem";
            this.feedbackHistoryToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.feedbackHistoryToolStripMenuItem.Text = "Feedback history ...";
            this.feedbackHistoryToolStripMenuItem.Click += new System.EventHandler(this.feedbackHistoryToolStripMenuItem_Click);
            // 
            // editFeedbackToolStripMenuItem
            // 
            this.editFeedbackToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.FeedbackEdit;
            this.editFeedbackToolStripMenuItem.Name = "editFeedbackToolStripMenuItem";
            this.editFeedbackToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.editFeedbackToolStripMenuItem.Text = "Edit feedback ...";
            this.editFeedbackToolStripMenuItem.Click += new System.EventHandler(this.editFeedbackToolStripMenuItem_Click);
            // 
            // websitesToolStripMenuItem
            // 
            this.websitesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadApplicationsToolStripMenuItem,
            this.informationModelToolStripMenuItem});
            this.websitesToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Browse;
            this.websitesToolStripMenuItem.Name = "websitesToolStripMenuItem";
            this.websitesToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.websitesToolStripMenuItem.Text = "Websites";
            // 
            // downloadApplicationsToolStripMenuItem
            // 
            this.downloadApplicationsToolStripMenuItem.Name = "downloadApplicationsToolStripMenuItem";
            this.downloadApplicationsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.downloadApplicationsToolStripMenuItem.Text = "Download applications ...";
            this.downloadApplicationsToolStripMenuItem.Click += new System.EventHandler(this.downloadApplicationsToolStripMenuItem_Click);
            // 
            // informationModelToolStripMenuItem
            // 
            this.informationModelToolStripMenuItem.Name = "informationModelToolStripMenuItem";
            this.informationModelToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.informationModelToolStripMenuItem.Text = "Information model ...";
            this.informationModelToolStripMenuItem.Click += new System.EventHandler(this.informationModelToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.infoToolStripMenuItem.Text = "Info ...";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // errorLogToolStripMenuItem
            // 
            this.errorLogToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.keepErrorlogToolStripMenuItem,
            this.clearErrorlogAtProgramStartToolStripMenuItem});
            this.errorLogToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.IcoErrorLog;
            this.errorLogToolStripMenuItem.Name = "errorLogToolStripMenuItem";
            this.errorLogToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.errorLogToolStripMenuItem.Text = "ErrorLog";
            this.errorLogToolStripMenuItem.Click += new System.EventHandler(this.errorLogToolStripMenuItem_Click);
            // 
            // keepErrorlogToolStripMenuItem
            // 
            this.keepErrorlogToolStripMenuItem.Name = "keepErrorlogToolStripMenuItem";
            this.keepErrorlogToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.keepErrorlogToolStripMenuItem.Text = "Keep Errorlog";
            this.keepErrorlogToolStripMenuItem.Click += new System.EventHandler(this.keepErrorlogToolStripMenuItem_Click);
            // 
            // clearErrorlogAtProgramStartToolStripMenuItem
            // 
            this.clearErrorlogAtProgramStartToolStripMenuItem.Name = "clearErrorlogAtProgramStartToolStripMenuItem";
            this.clearErrorlogAtProgramStartToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.clearErrorlogAtProgramStartToolStripMenuItem.Text = "Clear Errorlog at program start";
            this.clearErrorlogAtProgramStartToolStripMenuItem.Click += new System.EventHandler(this.clearErrorlogAtProgramStartToolStripMenuItem_Click);
            // 
            // clearErrorlogToolStripMenuItem
            // 
            this.clearErrorlogToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.IcoErrorLogClear;
            this.clearErrorlogToolStripMenuItem.Name = "clearErrorlogToolStripMenuItem";
            this.clearErrorlogToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.clearErrorlogToolStripMenuItem.Text = "Clear Errorlog";
            this.clearErrorlogToolStripMenuItem.Click += new System.EventHandler(this.clearErrorlogToolStripMenuItem_Click);
            // 
            // metadataToolStripMenuItem
            // 
            this.metadataToolStripMenuItem.Name = "metadataToolStripMenuItem";
            this.metadataToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.metadataToolStripMenuItem.Text = "Metadata ...";
            this.metadataToolStripMenuItem.Click += new System.EventHandler(this.metadataToolStripMenuItem_Click);
            // 
            // windowSizeToolStripMenuItem
            // 
            this.windowSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xGA1024X768ToolStripMenuItem});
            this.windowSizeToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.HD;
            this.windowSizeToolStripMenuItem.Name = "windowSizeToolStripMenuItem";
            this.windowSizeToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.windowSizeToolStripMenuItem.Text = "Window size";
            // 
            // xGA1024X768ToolStripMenuItem
            // 
            this.xGA1024X768ToolStripMenuItem.Name = "xGA1024X768ToolStripMenuItem";
            this.xGA1024X768ToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.xGA1024X768ToolStripMenuItem.Text = "XGA (1024 x 768)";
            this.xGA1024X768ToolStripMenuItem.Click += new System.EventHandler(this.xGA1024X768ToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateDatabaseToolStripMenuItem,
            this.updateClientToolStripMenuItem});
            this.updateToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Update;
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.updateToolStripMenuItem.Text = "Update";
            this.updateToolStripMenuItem.Visible = false;
            // 
            // updateDatabaseToolStripMenuItem
            // 
            this.updateDatabaseToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.UpdateDatabase;
            this.updateDatabaseToolStripMenuItem.Name = "updateDatabaseToolStripMenuItem";
            this.updateDatabaseToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.updateDatabaseToolStripMenuItem.Text = "Update database ...";
            this.updateDatabaseToolStripMenuItem.Click += new System.EventHandler(this.updateDatabaseToolStripMenuItem_Click);
            // 
            // updateClientToolStripMenuItem
            // 
            this.updateClientToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.UpdateClient;
            this.updateClientToolStripMenuItem.Name = "updateClientToolStripMenuItem";
            this.updateClientToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.updateClientToolStripMenuItem.Text = "Update client ...";
            this.updateClientToolStripMenuItem.Click += new System.EventHandler(this.updateClientToolStripMenuItem_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // projectArchiveIdentifierTableAdapter
            // 
            this.projectArchiveIdentifierTableAdapter.ClearBeforeFill = true;
            // 
            // userControlDialogPanel
            // 
            this.userControlDialogPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.userControlDialogPanel.Location = new System.Drawing.Point(0, 694);
            this.userControlDialogPanel.Name = "userControlDialogPanel";
            this.userControlDialogPanel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.userControlDialogPanel.Size = new System.Drawing.Size(1004, 27);
            this.userControlDialogPanel.TabIndex = 3;
            this.userControlDialogPanel.Visible = false;
            // 
            // projectTableAdapter
            // 
            this.projectTableAdapter.ClearBeforeFill = true;
            // 
            // projectSettingTableAdapter
            // 
            this.projectSettingTableAdapter.ClearBeforeFill = true;
            // 
            // projectAgentTableAdapter
            // 
            this.projectAgentTableAdapter.ClearBeforeFill = true;
            // 
            // projectAgentRoleTableAdapter
            // 
            this.projectAgentRoleTableAdapter.ClearBeforeFill = true;
            // 
            // projectIdentifierTypeTableAdapter
            // 
            this.projectIdentifierTypeTableAdapter.ClearBeforeFill = true;
            // 
            // projectLicenseTableAdapter
            // 
            this.projectLicenseTableAdapter.ClearBeforeFill = true;
            // 
            // projectResourceTableAdapter
            // 
            this.projectResourceTableAdapter.ClearBeforeFill = true;
            // 
            // projectDescriptorTableAdapter
            // 
            this.projectDescriptorTableAdapter.ClearBeforeFill = true;
            // 
            // projectDescriptorElementTableAdapter
            // 
            this.projectDescriptorElementTableAdapter.ClearBeforeFill = true;
            // 
            // projectIdentifierTableAdapter
            // 
            this.projectIdentifierTableAdapter.ClearBeforeFill = true;
            // 
            // projectArchiveTableAdapter
            // 
            this.projectArchiveTableAdapter.ClearBeforeFill = true;
            // 
            // projectReferenceTableAdapter
            // 
            this.projectReferenceTableAdapter.ClearBeforeFill = true;
            // 
            // language_EnumTableAdapter
            // 
            this.language_EnumTableAdapter.ClearBeforeFill = true;
            // 
            // projectSettingsToolStripMenuItem
            // 
            this.projectSettingsToolStripMenuItem.Image = global::DiversityProjects.Properties.Resources.Settings;
            this.projectSettingsToolStripMenuItem.Name = "projectSettingsToolStripMenuItem";
            this.projectSettingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.projectSettingsToolStripMenuItem.Text = "Settings";
            this.projectSettingsToolStripMenuItem.Click += new System.EventHandler(this.projectSettingsToolStripMenuItem_Click);
            // 
            // FormDiversityProjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 721);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.userControlDialogPanel);
            this.Controls.Add(this.menuStripMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FormDiversityProjects";
            this.Text = "DiversityProjects";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDiversityProjects_FormClosing);
            this.Load += new System.EventHandler(this.FormDiversityProjects_Load);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerData.Panel1.ResumeLayout(false);
            this.splitContainerData.Panel1.PerformLayout();
            this.splitContainerData.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerData)).EndInit();
            this.splitContainerData.ResumeLayout(false);
            this.toolStripHierarchy.ResumeLayout(false);
            this.toolStripHierarchy.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDiversityProjects)).EndInit();
            this.splitContainerSettings.Panel1.ResumeLayout(false);
            this.splitContainerSettings.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSettings)).EndInit();
            this.splitContainerSettings.ResumeLayout(false);
            this.splitContainerDetailsAndAgents.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDetailsAndAgents)).EndInit();
            this.splitContainerDetailsAndAgents.ResumeLayout(false);
            this.tableLayoutPanelProject.ResumeLayout(false);
            this.tableLayoutPanelProject.PerformLayout();
            this.splitContainerNotesAndLabel.Panel1.ResumeLayout(false);
            this.splitContainerNotesAndLabel.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerNotesAndLabel)).EndInit();
            this.splitContainerNotesAndLabel.ResumeLayout(false);
            this.tabControlSettingsAgentsResources.ResumeLayout(false);
            this.tabPageSettings.ResumeLayout(false);
            this.tableLayoutPanelSettings.ResumeLayout(false);
            this.tableLayoutPanelSettings.PerformLayout();
            this.toolStripSettings.ResumeLayout(false);
            this.toolStripSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectSettingBindingSource)).EndInit();
            this.tabPageAgents.ResumeLayout(false);
            this.splitContainerAgents.Panel1.ResumeLayout(false);
            this.splitContainerAgents.Panel1.PerformLayout();
            this.splitContainerAgents.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAgents)).EndInit();
            this.splitContainerAgents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectAgentBindingSource)).EndInit();
            this.toolStripAgents.ResumeLayout(false);
            this.toolStripAgents.PerformLayout();
            this.tableLayoutPanelAgent.ResumeLayout(false);
            this.tableLayoutPanelAgent.PerformLayout();
            this.toolStripRoles.ResumeLayout(false);
            this.toolStripRoles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectAgentRoleBindingSource)).EndInit();
            this.tabPageLicenses.ResumeLayout(false);
            this.splitContainerLicense.Panel1.ResumeLayout(false);
            this.splitContainerLicense.Panel1.PerformLayout();
            this.splitContainerLicense.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLicense)).EndInit();
            this.splitContainerLicense.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectLicenseBindingSource)).EndInit();
            this.toolStripLicense.ResumeLayout(false);
            this.toolStripLicense.PerformLayout();
            this.groupBoxLicenseNotes.ResumeLayout(false);
            this.groupBoxLicenseNotes.PerformLayout();
            this.groupBoxCopyright.ResumeLayout(false);
            this.tableLayoutPanelCopyrightHolder.ResumeLayout(false);
            this.tableLayoutPanelCopyrightHolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCopyrightHolder)).EndInit();
            this.groupBoxIPR.ResumeLayout(false);
            this.tableLayoutPanelIPR.ResumeLayout(false);
            this.tableLayoutPanelIPR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIPRHolder)).EndInit();
            this.groupBoxLicense.ResumeLayout(false);
            this.tableLayoutPanelLicense.ResumeLayout(false);
            this.tableLayoutPanelLicense.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLicenseHolder)).EndInit();
            this.tabPageResources.ResumeLayout(false);
            this.splitContainerResources.Panel1.ResumeLayout(false);
            this.splitContainerResources.Panel1.PerformLayout();
            this.splitContainerResources.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerResources)).EndInit();
            this.splitContainerResources.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectResourceBindingSource)).EndInit();
            this.toolStripResources.ResumeLayout(false);
            this.toolStripResources.PerformLayout();
            this.tableLayoutPanelResources.ResumeLayout(false);
            this.tableLayoutPanelResources.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxResource)).EndInit();
            this.tabPageReferences.ResumeLayout(false);
            this.splitContainerReference.Panel1.ResumeLayout(false);
            this.splitContainerReference.Panel1.PerformLayout();
            this.splitContainerReference.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerReference)).EndInit();
            this.splitContainerReference.ResumeLayout(false);
            this.tableLayoutPanelReferenceLists.ResumeLayout(false);
            this.tableLayoutPanelReferenceLists.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectReferenceBindingSource)).EndInit();
            this.toolStripCitations.ResumeLayout(false);
            this.toolStripCitations.PerformLayout();
            this.toolStripReference.ResumeLayout(false);
            this.toolStripReference.PerformLayout();
            this.tableLayoutPanelReference.ResumeLayout(false);
            this.tableLayoutPanelReference.PerformLayout();
            this.tabPageDescriptor.ResumeLayout(false);
            this.splitContainerDescriptor.Panel1.ResumeLayout(false);
            this.splitContainerDescriptor.Panel1.PerformLayout();
            this.splitContainerDescriptor.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDescriptor)).EndInit();
            this.splitContainerDescriptor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectDescriptorBindingSource)).EndInit();
            this.toolStripDescriptor.ResumeLayout(false);
            this.toolStripDescriptor.PerformLayout();
            this.tableLayoutPanelDescriptor.ResumeLayout(false);
            this.tableLayoutPanelDescriptor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.languageEnumBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectDescriptorElementBindingSource)).EndInit();
            this.tabPageID.ResumeLayout(false);
            this.splitContainerID.Panel1.ResumeLayout(false);
            this.splitContainerID.Panel1.PerformLayout();
            this.splitContainerID.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerID)).EndInit();
            this.splitContainerID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectIdentifierBindingSource)).EndInit();
            this.toolStripID.ResumeLayout(false);
            this.toolStripID.PerformLayout();
            this.tableLayoutPanelID.ResumeLayout(false);
            this.tableLayoutPanelID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectIdentifierTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIdentifierLocked)).EndInit();
            this.tabPageArchive.ResumeLayout(false);
            this.splitContainerArchive.Panel1.ResumeLayout(false);
            this.splitContainerArchive.Panel1.PerformLayout();
            this.splitContainerArchive.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerArchive)).EndInit();
            this.splitContainerArchive.ResumeLayout(false);
            this.toolStripArchive.ResumeLayout(false);
            this.toolStripArchive.PerformLayout();
            this.tableLayoutPanelArchive.ResumeLayout(false);
            this.tableLayoutPanelArchive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectArchiveBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxArchiveDataWithholdingReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxArchivePublished)).EndInit();
            this.toolStripArchiveIdentier.ResumeLayout(false);
            this.toolStripArchiveIdentier.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectArchiveIdentifierBindingSource)).EndInit();
            this.tabPageModules.ResumeLayout(false);
            this.tabControlModules.ResumeLayout(false);
            this.tabPageDiversityAgents.ResumeLayout(false);
            this.tabPageDiversityCollection.ResumeLayout(false);
            this.tabPageDiversityDescriptions.ResumeLayout(false);
            this.tabPageDiversityGazetteer.ResumeLayout(false);
            this.tabPageDiversityReferences.ResumeLayout(false);
            this.tabPageDiversitySamplingPlots.ResumeLayout(false);
            this.tabPageDiversityScientificTerms.ResumeLayout(false);
            this.tabPageDiversityTaxonNames.ResumeLayout(false);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
