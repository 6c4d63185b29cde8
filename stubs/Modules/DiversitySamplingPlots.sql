-- Stand-in: the plainest schema of a DiversitySamplingPlots database (another program's), only what Scan modules
-- reads: its projects and the URI linking each to a project of DiversityProjects. No rows.
CREATE TABLE ProjectProxy (ProjectID INT NOT NULL PRIMARY KEY, Project NVARCHAR(255) NOT NULL, ProjectURI NVARCHAR(500) NULL);
