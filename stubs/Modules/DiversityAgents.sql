-- Stand-in: the plainest schema of a DiversityAgents database (another program's), only what this
-- program reads and writes (Agent.MergeAgent, the GFBio import's project choice, Scan modules). No rows.
CREATE TABLE DatabaseInfo (BaseURL NVARCHAR(500) NOT NULL);
CREATE TABLE Agent (AgentID INT AUTO_INCREMENT PRIMARY KEY, GivenName NVARCHAR(255), InheritedName NVARCHAR(255), AgentType NVARCHAR(50));
CREATE TABLE AgentContactInformation (AgentID INT NOT NULL, DisplayOrder INT NOT NULL, Email NVARCHAR(255), Address NVARCHAR(500), PRIMARY KEY (AgentID, DisplayOrder));
CREATE TABLE ProjectProxy (ProjectID INT NOT NULL PRIMARY KEY, Project NVARCHAR(255) NOT NULL, ProjectURI NVARCHAR(500) NULL);
CREATE TABLE AgentProject (AgentID INT NOT NULL, ProjectID INT NOT NULL, PRIMARY KEY (AgentID, ProjectID));
