/*
 * Finds an agent in a separate agents database or creates it, using one open connection for every
 * step. The lookup query is built from the columns the caller names. When nothing matches, the
 * code inserts the agent, an optional contact row and the link to the project. Any value missing
 * from the dictionary counts as an empty string, both for matching and for inserting. A failure is
 * logged with the last SQL attempted and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace DiversityWorkbench
{
    /// <summary>
    /// Agents of a DiversityAgents database
    /// </summary>
    public static class Agent
    {
        /// <summary>
        /// Finds the agent whose MostImportant values equal the given ones or inserts it (name parts,
        /// type, e-mail and address as contact information) and adds it to the project ProjectID of
        /// the agents database. Returns its URI (stable identifier base + AgentID) and display name.
        /// </summary>
        public static bool MergeAgent(ref string AgentURI, ref string AgentName, ServerConnection AgentsDatabase, Dictionary<string, string> Values, List<string> MostImportant, int ProjectID)
        {
            string SQL = "";
            try
            {
                using (DbConnection C = FormFunctions.Connection(AgentsDatabase))
                {
                    List<object> Parameters = new List<object>();
                    // WHERE 1 = 1 lets each chosen column append an AND clause. With an empty
                    // MostImportant list, MIN gives the lowest AgentID of all agents, or NULL when
                    // there are none.
                    SQL = "SELECT MIN(A.AgentID) FROM Agent A LEFT OUTER JOIN AgentContactInformation I ON I.AgentID = A.AgentID WHERE 1 = 1";
                    foreach (string Column in MostImportant)
                    {
                        // Email and Address are matched in the contact table and every other
                        // column in Agent. ISNULL makes a stored NULL equal to an empty or missing
                        // value. Example: GivenName then Email gives "AND ISNULL(A.[GivenName],
                        // '') = @P0 AND ISNULL(I.[Email], '') = @P1".
                        SQL += " AND ISNULL(" + (Column == "Email" || Column == "Address" ? "I." : "A.") + "[" + Column + "], '') = @P" + Parameters.Count.ToString();
                        Parameters.Add(Value(Values, Column));
                    }
                    object ID = FormFunctions.Command(C, SQL, Parameters.ToArray()).ExecuteScalar();
                    // When no agent matches, SCOPE_IDENTITY returns the new AgentID, which becomes
                    // the tail of the URI.
                    if (ID == null || ID == DBNull.Value)
                    {
                        SQL = "INSERT INTO Agent (GivenName, InheritedName, AgentType) VALUES (@P0, @P1, @P2); SELECT SCOPE_IDENTITY()";
                        ID = FormFunctions.Command(C, SQL, Value(Values, "GivenName"), Value(Values, "InheritedName"), Value(Values, "AgentType")).ExecuteScalar();
                        // A contact row is written only when the e-mail or the address is
                        // non-empty.
                        if (Value(Values, "Email").Length > 0 || Value(Values, "Address").Length > 0)
                        {
                            SQL = "INSERT INTO AgentContactInformation (AgentID, DisplayOrder, Email, Address) VALUES (@P0, 1, @P1, @P2)";
                            FormFunctions.Command(C, SQL, ID, Value(Values, "Email"), Value(Values, "Address")).ExecuteNonQuery();
                        }
                        SQL = "INSERT INTO AgentProject (AgentID, ProjectID) VALUES (@P0, @P1)";
                        FormFunctions.Command(C, SQL, ID, ProjectID).ExecuteNonQuery();
                    }
                    // The base URL is read on both paths, for a found agent as well as a new one,
                    // so every success yields a URI.
                    SQL = "SELECT TOP 1 BaseURL FROM DatabaseInfo";
                    object BaseURL = FormFunctions.Command(C, SQL).ExecuteScalar();
                    // A missing base leaves just the ID as text. Example: base B and ID 42 give B
                    // followed by 42.
                    AgentURI = (BaseURL == null ? "" : BaseURL.ToString()) + ID.ToString();
                    // A person with an inherited name is shown as "Inherited, Given"; any other
                    // agent shows only the given name.
                    AgentName = Value(Values, "AgentType") == "Person" && Value(Values, "InheritedName").Length > 0
                        ? Value(Values, "InheritedName") + ", " + Value(Values, "GivenName")
                        : Value(Values, "GivenName");
                }
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHandling.WriteToErrorLogFile(ex, SQL);
                return false;
            }
        }

        /// <summary>
        /// A missing key and a null value both yield "", so callers can test Length and bind
        /// non-null parameters.
        /// </summary>
        private static string Value(Dictionary<string, string> Values, string Key)
        {
            string V;
            return Values.TryGetValue(Key, out V) && V != null ? V : "";
        }
    }
}
