/*
 * Plain data classes that mirror a nested document: RootObject carries id, key, self and expand
 * strings plus a Fields object, and Fields.comment leads to Comment, whose comments list holds
 * Comment2 entries, each naming an Author2 and an UpdateAuthor with their avatar URL objects. The
 * classes hold no logic, and every member is an auto-property with a public getter and setter, so
 * whatever fills them decides all values. Reference-typed properties start as null and lists are
 * not created, so a reader must check each level before walking down, for example
 * RootObject.fields.comment.comments.
 */
using System;
using System.Collections.Generic;

namespace DiversityProjects.GFBio
{
    /// <summary>
    /// Describes the writer of a Comment2 entry; its members match UpdateAuthor by name, but
    /// avatarUrls is typed AvatarUrls6 here and AvatarUrls7 there, so the two classes can't be
    /// assigned to each other.
    /// </summary>
    public class Author2
    {
        public string self { get; set; }
        public string name { get; set; }
        public string key { get; set; }
        public string emailAddress { get; set; }
        public AvatarUrls6 avatarUrls { get; set; }
        public string displayName { get; set; }
        /// <summary>
        /// Typed as object, so any value can be stored and a reader has to test its runtime type
        /// before using it as a flag; active in UpdateAuthor works the same way.
        /// </summary>
        public object active { get; set; }
        public string timeZone { get; set; }
    }

    public class AvatarUrls7
    {
        /// <summary>
        /// All four members are plain strings without checks; each holds whatever text is assigned
        /// and stays null when nothing is.
        /// </summary>
        public string __invalid_name__48x48 { get; set; }
        public string __invalid_name__24x24 { get; set; }
        public string __invalid_name__16x16 { get; set; }
        public string __invalid_name__32x32 { get; set; }
    }

    /// <summary>
    /// Same member set as Author2, reached through Comment2.updateAuthor, differing only in the
    /// type of avatarUrls.
    /// </summary>
    public class UpdateAuthor
    {
        public string self { get; set; }
        public string name { get; set; }
        public string key { get; set; }
        public string emailAddress { get; set; }
        public AvatarUrls7 avatarUrls { get; set; }
        public string displayName { get; set; }
        public object active { get; set; }
        public string timeZone { get; set; }
    }

    /// <summary>
    /// One entry of Comment.comments, linking the body text to two author objects; created and
    /// updated are object, so these classes enforce no date format.
    /// </summary>
    public class Comment2
    {
        public string self { get; set; }
        public string id { get; set; }
        public Author2 author { get; set; }
        public string body { get; set; }
        public UpdateAuthor updateAuthor { get; set; }
        public object created { get; set; }
        public object updated { get; set; }
    }

    /// <summary>
    /// Wraps the list of Comment2 entries together with three counters; the counters are
    /// object-typed and not tied to the list, so comments.Count need not match any of them.
    /// </summary>
    public class Comment
    {
        public List<Comment2> comments { get; set; }
        public object maxResults { get; set; }
        public object total { get; set; }
        public object startAt { get; set; }
    }

    /// <summary>
    /// Holds the field set of a RootObject; most members are object, some are strings, lists or
    /// class-typed. Only the typed members, such as priority, status, assignee, project, attachment
    /// and comment, can be walked without casting.
    /// </summary>
    public class Fields
    {
        public object customfield_10230 { get; set; }
        public List<object> fixVersions { get; set; }
        public object customfield_10231 { get; set; }
        public object customfield_10232 { get; set; }
        public object resolution { get; set; }
        public object customfield_10233 { get; set; }
        public object customfield_10234 { get; set; }
        public object customfield_10500 { get; set; }
        public object customfield_10225 { get; set; }
        public object customfield_10227 { get; set; }
        public object customfield_10228 { get; set; }
        public object customfield_10900 { get; set; }
        /// <summary>
        /// A list of Customfield10229 objects, unlike most custom fields here; it stays null until
        /// assigned, so check it before iterating.
        /// </summary>
        public List<Customfield10229> customfield_10229 { get; set; }
        public List<object> customfield_10901 { get; set; }
        public object customfield_10902 { get; set; }
        public object customfield_10903 { get; set; }
        public object lastViewed { get; set; }
        public object customfield_10220 { get; set; }
        public Priority priority { get; set; }
        public object customfield_10100 { get; set; }
        public object customfield_10221 { get; set; }
        public Customfield10101 customfield_10101 { get; set; }
        public object customfield_10222 { get; set; }
        public object customfield_10223 { get; set; }
        public List<string> labels { get; set; }
        public object customfield_10224 { get; set; }
        public object customfield_10214 { get; set; }
        public object customfield_10215 { get; set; }
        public List<Customfield10216> customfield_10216 { get; set; }
        public object customfield_10217 { get; set; }
        public object customfield_10218 { get; set; }
        public object timeestimate { get; set; }
        public object aggregatetimeoriginalestimate { get; set; }
        public List<object> versions { get; set; }
        public List<object> issuelinks { get; set; }
        public Assignee assignee { get; set; }
        public Status status { get; set; }
        public List<object> components { get; set; }
        public object customfield_10210 { get; set; }
        public object customfield_10203 { get; set; }
        public object customfield_10600 { get; set; }
        public object customfield_10204 { get; set; }
        public object customfield_10205 { get; set; }
        public object customfield_10206 { get; set; }
        public object customfield_10207 { get; set; }
        public object aggregatetimeestimate { get; set; }
        public string customfield_10208 { get; set; }
        public object customfield_10209 { get; set; }
        public Creator creator { get; set; }
        public List<object> subtasks { get; set; }
        public Reporter reporter { get; set; }
        public Aggregateprogress aggregateprogress { get; set; }
        public string customfield_10200 { get; set; }
        public string customfield_10201 { get; set; }
        public Customfield10202 customfield_10202 { get; set; }
        public string customfield_10313 { get; set; }
        public object customfield_10314 { get; set; }
        public object customfield_10315 { get; set; }
        public Progress progress { get; set; }
        public Worklog worklog { get; set; }
        public Issuetype issuetype { get; set; }
        public object timespent { get; set; }
        /// <summary>
        /// Typed ImportProject; this is the only member that links Fields to that class.
        /// </summary>
        public ImportProject project { get; set; }
        public object aggregatetimespent { get; set; }
        public string customfield_10310 { get; set; }
        public string customfield_10311 { get; set; }
        public object customfield_10312 { get; set; }
        public string customfield_10302 { get; set; }
        public string customfield_10303 { get; set; }
        public object customfield_10700 { get; set; }
        public object customfield_10304 { get; set; }
        public object customfield_10305 { get; set; }
        public object customfield_10306 { get; set; }
        public string customfield_10307 { get; set; }
        public List<string> customfield_10308 { get; set; }
        public object resolutiondate { get; set; }
        public string customfield_10309 { get; set; }
        public object workratio { get; set; }
        public Watches watches { get; set; }
        public object created { get; set; }
        public object customfield_10300 { get; set; }
        public object customfield_10301 { get; set; }
        public object updated { get; set; }
        public object timeoriginalestimate { get; set; }
        public object description { get; set; }
        public Customfield10010 customfield_10010 { get; set; }
        public List<object> customfield_10011 { get; set; }
        public Timetracking timetracking { get; set; }
        public object customfield_10800 { get; set; }
        public List<Attachment> attachment { get; set; }
        public string summary { get; set; }
        public object customfield_10000 { get; set; }
        public object customfield_10001 { get; set; }
        public object customfield_10236 { get; set; }
        public object environment { get; set; }
        public object duedate { get; set; }
        /// <summary>
        /// The only path from Fields down to the Comment2 entries and their authors.
        /// </summary>
        public Comment comment { get; set; }
    }

    /// <summary>
    /// Top of the graph; no constructor sets anything, so an empty or partly filled object is valid
    /// and fields may be null.
    /// </summary>
    public class RootObject
    {
        public string expand { get; set; }
        public string id { get; set; }
        public string self { get; set; }
        public string key { get; set; }
        public Fields fields { get; set; }
    }



}
