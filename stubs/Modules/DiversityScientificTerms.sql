-- Stand-in: the plainest schema of a DiversityScientificTerms database (another program's), only
-- what Database tools (SynchronizeTerm) and Scan modules read: terminologies, terms with broader
-- term, language and external ID (a term's URI is the stable identifier base + TermID). No rows.
CREATE TABLE DatabaseInfo (BaseURL NVARCHAR(500) NOT NULL);
CREATE TABLE Terminology (TerminologyID INT AUTO_INCREMENT PRIMARY KEY, DisplayText NVARCHAR(255) NOT NULL);
CREATE TABLE Term (TermID INT AUTO_INCREMENT PRIMARY KEY, TerminologyID INT NOT NULL, BroaderTermID INT NULL, DisplayText NVARCHAR(255) NOT NULL, LanguageCode NVARCHAR(10) NOT NULL DEFAULT 'en', ExternalID NVARCHAR(255) NULL);
CREATE TABLE ProjectProxy (ProjectID INT NOT NULL PRIMARY KEY, Project NVARCHAR(255) NOT NULL, ProjectURI NVARCHAR(500) NULL);
