-- Stand-in for the feedback store (the maker's server, which can't be had): the feedback of the
-- users of the workbench's programs. No rows.
CREATE TABLE Feedback (FeedbackID INT AUTO_INCREMENT PRIMARY KEY, UserName NVARCHAR(255) NOT NULL, Program NVARCHAR(255) NOT NULL, Version NVARCHAR(50) NULL, FeedbackDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, Subject NVARCHAR(255) NULL, Text LONGTEXT NOT NULL, Answer LONGTEXT NULL);
