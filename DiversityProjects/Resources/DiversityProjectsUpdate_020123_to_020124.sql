-- #####################################################################################################################
-- ######   02.01.23 to 02.01.24: agent roles of the GFBio import, client version   ######################################
-- #####################################################################################################################

INSERT INTO ProjectAgentRole_Enum (Code, DisplayText) VALUES ('Submitter', 'Submitter')
GO
INSERT INTO ProjectAgentRole_Enum (Code, DisplayText) VALUES ('Publisher', 'Publisher')
GO

UPDATE DatabaseInfo SET Version = '02.01.24', ClientVersion = '4.1.5'
GO
