using System;

namespace DiversityProjects
{
    public partial class FormDiversityProjects
    {
        private void administrateArchivesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void agentToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void applicationsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void archiveFormatsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void archiveMimeTypesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void backupDatabaseToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void clearErrorlogAtProgramStartToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void clearErrorlogToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void connectionTimeoutToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void createArchiveToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void createSchemaToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void currentServerActivityToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void databaseToolsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void descriptorTypesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void descriptorsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void diversityAgentsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void diversityCollectionToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void diversityDescriptionsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void diversityGazetteerToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void diversityReferencesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void diversitySamplingPlotsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void diversityScientificTermsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void diversityTaxonNamesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void documentationToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void downloadApplicationsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void editFeedbackToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void errorLogToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void exportDatabaseAsCsvbcpToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void exportWizardToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void feedbackHistoryToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void feedbackToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void gFBioToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void iDsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void iPRToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void identifierTypesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void importWizardToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void infoToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void informationModelToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void keepErrorlogToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void keywordsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void labelToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void loginsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void manualToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void metadataToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void moduleConnectionsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void projectSettingsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void projectToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void queryTimeoutToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void referencesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void renameDatabaseToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void resetDatabaseToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void resourcesDirectoryToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void resourcesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void restoreArchiveToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void setPublishedAddressToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void stableIdentifierToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void transferPreviousSettingsToolStripMenuItem_Click(object sender, EventArgs e) { }
    }
}
namespace DiversityProjects
{
    public partial class FormDiversityProjects
    {
        internal void OpenAddress(string Address)
        {
            try { System.Diagnostics.Process.Start(Address); }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        private void setErrorLogOptions() { }
    }
}
