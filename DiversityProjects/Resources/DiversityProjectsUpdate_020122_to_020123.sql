-- #####################################################################################################################
-- ######   02.01.22 to 02.01.23: lists of the OAIP archive formats and mime types   ###################################
-- #####################################################################################################################

CREATE TABLE ProjectArchiveFormat_Enum (
	Code NVARCHAR(50) NOT NULL PRIMARY KEY,
	DisplayText NVARCHAR(255) NULL)
GO

CREATE TABLE ProjectArchiveMimeType_Enum (
	Code NVARCHAR(100) NOT NULL PRIMARY KEY,
	DisplayText NVARCHAR(255) NULL)
GO

UPDATE DatabaseInfo SET Version = '02.01.23'
GO
