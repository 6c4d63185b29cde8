-- #####################################################################################################################
-- ######   DiversityProjects: the schema of version 02.01.22 on an empty database   ###################################
-- #####################################################################################################################

CREATE TABLE DatabaseInfo (
	Version NVARCHAR(8) NOT NULL,
	ClientVersion NVARCHAR(20) NULL,
	PublishedAddress NVARCHAR(500) NULL,
	BaseURL NVARCHAR(500) NULL)
GO
INSERT INTO DatabaseInfo (Version, ClientVersion) VALUES ('02.01.22', '4.1.0')
GO

CREATE TABLE Project (
	ProjectID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	Project NVARCHAR(255) NOT NULL,
	ProjectParentID INT NULL,
	ProjectDescription NVARCHAR(MAX) NULL)
GO

CREATE TABLE Setting (
	SettingID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	ParentSettingID INT NULL,
	DisplayText NVARCHAR(255) NOT NULL)
GO

CREATE TABLE ProjectSetting (
	ProjectID INT NOT NULL,
	SettingID INT NOT NULL,
	Value NVARCHAR(MAX) NULL,
	PRIMARY KEY (ProjectID, SettingID))
GO

CREATE TABLE ProjectAgentRole_Enum (
	Code NVARCHAR(50) NOT NULL PRIMARY KEY,
	DisplayText NVARCHAR(50) NULL)
GO
INSERT INTO ProjectAgentRole_Enum (Code, DisplayText) VALUES ('Author', 'Author')
GO

CREATE TABLE ProjectAgent (
	ProjectAgentID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	ProjectID INT NOT NULL,
	AgentName NVARCHAR(255) NOT NULL,
	AgentURI NVARCHAR(255) NULL,
	AgentType NVARCHAR(50) NULL,
	AgentSequence INT NULL)
GO

CREATE TABLE ProjectAgentRole (
	ProjectID INT NOT NULL,
	AgentName NVARCHAR(255) NOT NULL,
	AgentURI NVARCHAR(255) NOT NULL,
	AgentRole NVARCHAR(50) NOT NULL,
	ProjectAgentID INT NULL,
	PRIMARY KEY (ProjectID, AgentName, AgentURI, AgentRole))
GO

CREATE TABLE ProjectIdentifierType (
	Type NVARCHAR(50) NOT NULL PRIMARY KEY)
GO

CREATE TABLE ProjectIdentifier (
	ProjectID INT NOT NULL,
	Identifier NVARCHAR(255) NOT NULL,
	Type NVARCHAR(50) NULL,
	PRIMARY KEY (ProjectID, Identifier))
GO

CREATE TABLE Language_Enum (
	Code NVARCHAR(10) NOT NULL PRIMARY KEY,
	DisplayText NVARCHAR(100) NULL)
GO
INSERT INTO Language_Enum (Code, DisplayText) VALUES ('en', 'English')
GO

CREATE TABLE ProjectDescriptorElement (
	ElementID INT NOT NULL PRIMARY KEY,
	DisplayText NVARCHAR(255) NOT NULL)
GO
INSERT INTO ProjectDescriptorElement (ElementID, DisplayText) VALUES (1, 'Keyword')
GO
INSERT INTO ProjectDescriptorElement (ElementID, DisplayText) VALUES (2, 'Title')
GO

CREATE TABLE ProjectDescriptor (
	ProjectID INT NOT NULL,
	Language NVARCHAR(10) NOT NULL,
	ElementID INT NOT NULL,
	Content NVARCHAR(500) NOT NULL,
	ContentURI NVARCHAR(500) NULL,
	PRIMARY KEY (ProjectID, Content))
GO

CREATE TABLE ProjectLicense (
	ProjectID INT NOT NULL PRIMARY KEY,
	LicenseType NVARCHAR(255) NULL,
	LicenseHolder NVARCHAR(255) NULL,
	LicenseHolderAgentURI NVARCHAR(255) NULL,
	IPRHolder NVARCHAR(255) NULL,
	IPRHolderAgentURI NVARCHAR(255) NULL)
GO

CREATE TABLE ProjectResource (
	ResourceID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	ProjectID INT NOT NULL,
	DisplayText NVARCHAR(255) NULL,
	URI NVARCHAR(500) NULL)
GO

CREATE TABLE ProjectReference (
	ReferenceID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	ProjectID INT NOT NULL,
	ReferenceTitle NVARCHAR(500) NULL,
	ReferenceURI NVARCHAR(500) NULL)
GO

CREATE TABLE ProjectArchive (
	ArchiveID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	ProjectID INT NOT NULL,
	ArchiveDate DATETIME NULL DEFAULT GETDATE(),
	ArchiveFormat NVARCHAR(50) NULL,
	MimeType NVARCHAR(100) NULL)
GO

CREATE TABLE ProjectArchiveIdentifier (
	ArchiveID INT NOT NULL,
	Identifier NVARCHAR(255) NOT NULL,
	PRIMARY KEY (ArchiveID, Identifier))
GO
