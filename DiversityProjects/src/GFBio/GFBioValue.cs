using System.Collections.Generic;

namespace DiversityProjects.GFBio
{
    /// <summary>
    /// One value of a submission and where it goes: a column of a table, a setting under the GFBio
    /// setting, an identifier, or the numbered agent it belongs to
    /// </summary>
    public class GFBioValue
    {
        public string Table;
        public string Column;
        public string Setting;
        public string Identifier;
        public string Value;
    }

    /// <summary>
    /// The values of one agent gathered from the agent rows before it is merged
    /// </summary>
    public class AgentValue
    {
        public string GivenName;
        public string InheritedName;
        public string Email;
        public string Address;
        public string AgentType;
        public List<string> AgentRoles;
    }
}
