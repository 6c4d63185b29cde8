using System;
using System.Collections.Generic;

namespace DiversityProjects.GFBio
{
    /// <summary>
    /// The classes of the submission's field block that Fields names. Only the members the import
    /// reads are declared; the other blocks are read as empty objects. Property names copy the JSON
    /// keys exactly.
    /// </summary>
    public class Customfield10229
    {
        public string value { get; set; }
    }

    public class Customfield10216
    {
        public string value { get; set; }
    }

    public class Customfield10202
    {
        public string value { get; set; }
    }

    public class Customfield10010 { }
    public class Customfield10101 { }
    public class Priority { }
    public class Assignee { }
    public class Status { }
    public class Creator { }
    public class Reporter { }
    public class Aggregateprogress { }
    public class Progress { }
    public class Worklog { }
    public class Issuetype { }
    public class ImportProject { }
    public class Watches { }
    public class Timetracking { }
    public class Attachment { }
    public class AvatarUrls6 { }
}
