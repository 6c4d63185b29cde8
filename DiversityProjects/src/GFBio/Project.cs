/*
 * Imports a list of GFBioValue entries into one project of the current database. ImportData first
 * checks that every referenced identifier type exists, then collects the rows of the Agent,
 * AgentContactInformation and ProjectAgentRole tables into _AgentValues via AddAgentInfo, lets
 * ImportAgents pass each agent to DiversityWorkbench.Agent.MergeAgent and link it through
 * ProjectAgent and ProjectAgentRole, and finally routes every other value to InsertValue,
 * InsertSetting or InsertIdentifier. All steps append to one shared Error string, and a non-empty
 * Error makes the import fail. Settings are filed under a parent setting named GFBio, whose ID
 * SettingIdForGFBio looks up or creates once and caches.
 */
using DiversityWorkbench;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DiversityProjects.GFBio
{
    /// <summary>
    /// One instance serves one target project; _AgentValues and the cached GFBio setting ID live as
    /// long as the instance, so a second ImportData call gathers its agents into the same
    /// dictionary as the first.
    /// </summary>
    public class Project
	{
        #region Private

        private List<GFBioValue> _GFBioValues;
		private int _ProjectID;
        private ServerConnection _SCAgents;
        /// <summary>
        /// Must hold a value whenever any agent row is collected, because ImportAgents casts it to
        /// int for MergeAgent and also passes it as ProjectID among the agent values.
        /// </summary>
        private int? _AgentsProjectID;
        /// <summary>
        /// Keyed by the number parsed from GFBioValue.Identifier; ImportAgents stores that key as
        /// AgentSequence, so identifier "2" gives sequence 2.
        /// </summary>
        private Dictionary<int, AgentValue> _AgentValues;
        /// <summary>
        /// Null until SettingIdForGFBio has read a GFBio setting ID; after that no further lookup
        /// runs.
        /// </summary>
        private int? _SettingIdForGFBio;

        #endregion

        #region Construction

        /// <summary>
        /// Values is kept as the same list object, not copied, so changes the caller makes to it
        /// before ImportData are seen by the import.
        /// </summary>
        public Project( int ProjectID, List<GFBioValue> Values, ServerConnection AgentsDatabase = null, int? AgentsProjectID = null)
		{
			this._GFBioValues = Values;
			this._ProjectID = ProjectID;
            if (AgentsDatabase != null) this._SCAgents = AgentsDatabase;
            if (AgentsProjectID != null) this._AgentsProjectID = AgentsProjectID;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Error must not be null, since its Length is read at the end, and any text it holds on
        /// entry already makes the result false. A failed agent step, an exception in the loop or
        /// any text a step appends to Error all give false, even when that step itself returned
        /// true.
        /// </summary>
        public bool ImportData(ref string Error)
		{
			bool OK = true;

            // Runs before any write, so a missing identifier type leaves the database untouched;
            // the check shows its own message boxes.
            if (!IdentifierTypeAvailable(this._GFBioValues))
            {
                Error = "Identifier type is missing";
                return false;
            }

			// Describes the value being written when an exception occurs; it stays empty during
			// the agent phase, as only the second loop fills it.
			string Position = "";

			try
			{
                // Add values for agent to array
				foreach( GFBioValue Value in _GFBioValues)
				{
					// Agent rows are only gathered here and written later by ImportAgents, so the
					// columns of one agent, which arrive as separate values, are joined first.
					if( Value.Table == "Agent" || Value.Table == "AgentContactInformation" || Value.Table == "ProjectAgentRole")
					{
						AddAgentInfo( Value);
					}
				}
                // Import agent
				OK = this.ImportAgents(ref Error);

				// Import the rest
				foreach (GFBioValue Value in this._GFBioValues)
				{
					// Agent tables are skipped because ImportAgents has handled them, and so are
					// values that are null, empty, whitespace or the word null in any case, such
					// as " NULL ". The inserts' return values are not checked; their failures
					// reach the result only through Error, while OK keeps what ImportAgents
					// returned.
					if (Value.Table != "Agent" && Value.Table != "AgentContactInformation" && Value.Table != "ProjectAgentRole" 
						&& Value.Value != null && Value.Value.Trim().ToLower() != "null" && Value.Value.Trim().Length > 0)
					{
						Position = "Table: " + Value.Table + "; ";
						if( Value.Column != null)
						{
							Position += "Column: " + Value.Column + "; ";
						}
						if(Value.Setting != null)
						{
							Position += "Setting: " + Value.Setting + "; ";
						}
						if(Value.Identifier != null)
						{
							Position += "Identifier: " + Value.Identifier + "; ";
						}
						Position += "Value: " + Value.Value;
						if(Value.Setting != null && Value.Setting.Length > 0 && Value.Table == "ProjectAgentRole" )
						{
							this.InsertValue(Value.Table, Value.Column, Value.Setting, "AgentName", Value.Value, ref Error);
						}
						else if(Value.Table == "ProjectLicense" && Value.Column == "LicenseHolder")
						{
                            // The license holder text goes into its own column, and the URI from
                            // the user settings is added only when that setting is non-empty.
                            this.InsertValue(Value.Table, Value.Column, Value.Value, ref Error);
                            if ((SettingsGFBio.Default.LicenseHolderURI != null) && (SettingsGFBio.Default.LicenseHolderURI.Length > 0))
                                this.InsertValue(Value.Table, "LicenseHolderAgentURI", SettingsGFBio.Default.LicenseHolderURI, ref Error);
                        }
                        else if (Value.Table == "ProjectLicense" && Value.Column == "IPR")
                        {
                            // An IPR value is stored in the IPRHolder column, with the optional
                            // URI from the settings handled as for the license holder.
                            this.InsertValue(Value.Table, "IPRHolder", Value.Value, ref Error);
                            if ((SettingsGFBio.Default.IPRURI != null) && (SettingsGFBio.Default.IPRURI.Length > 0))
                                this.InsertValue(Value.Table, "IPRHolderAgentURI", SettingsGFBio.Default.IPRURI, ref Error);
                        }
                        else if(Value.Setting != null && Value.Setting.Length > 0)
						{
							// This test comes before the identifier test, so a value carrying both
							// a setting and an identifier is stored as a ProjectSetting row.
							this.InsertSetting(Value.Setting, Value.Value, ref Error);
						}
						else if( Value.Identifier != null && Value.Identifier.Length > 0)
						{
							this.InsertIdentifier(Value.Identifier, Value.Column, Value.Value, ref Error);
						}
						else
						{
							this.InsertValue(Value.Table, Value.Column, Value.Value, ref Error);
						}
					}
				}
			}
			catch(Exception ex)
			{
				// An exception ends the loop, so values after the failing one are not written,
				// while those before it stay in the database.
				OK = false;
				Error += ex.Message + "\r\nCurrent position: " + Position;
			}

			if( Error.Length > 0) OK = false;

			return OK;
		}

        /// <summary>
        /// Adding a value of the array for agent
        /// </summary>
        /// <param name="Value"></param>
        private void AddAgentInfo( GFBioValue Value)
		{
			try
			{
                // Created lazily, so the dictionary stays null when the list has no agent rows and
                // ImportAgents returns at once.
                if (this._AgentValues == null) 
                    this._AgentValues = new Dictionary<int, AgentValue>();
                int ProjectAgentID;
                // Values whose Identifier is not an integer are dropped without any message.
                if( Int32.TryParse( Value.Identifier, out ProjectAgentID))
                {
                    if (!this._AgentValues.ContainsKey(ProjectAgentID))
                    {
                        // The entry is created before the column is checked, so a value with an
                        // unknown column still yields an agent whose members stay unset.
                        this._AgentValues.Add(ProjectAgentID, new AgentValue());
                    }
                    AgentValue aV;
                    // Each case reads the entry, changes one member and stores it back under the
                    // same key; values are trimmed, and a null value throws, which the catch below
                    // only logs.
                    switch (Value.Column)
                    {
                        case "GivenName":
                            aV = this._AgentValues[ProjectAgentID];
                            aV.GivenName = Value.Value.Trim();
                            this._AgentValues[ProjectAgentID] = aV;
                            break;
                        case "InheritedName":
                            aV = this._AgentValues[ProjectAgentID];
                            aV.InheritedName = Value.Value.Trim();
                            this._AgentValues[ProjectAgentID] = aV;
                            break;
                        case "Email":
                            aV = this._AgentValues[ProjectAgentID];
                            aV.Email = Value.Value.Trim();
                            this._AgentValues[ProjectAgentID] = aV;
                            break;
                        case "Institution":
                            aV = this._AgentValues[ProjectAgentID];
                            aV.Address = Value.Value.Trim();
                            this._AgentValues[ProjectAgentID] = aV;
                            break;
                        case "AgentRole":
                            aV = this._AgentValues[ProjectAgentID];
                            // Roles accumulate, so several AgentRole rows for one identifier give
                            // several roles; repeats are kept here and later skipped by the
                            // existence check in ImportAgents.
                            if (aV.AgentRoles == null) aV.AgentRoles = new List<string>();
                            aV.AgentRoles.Add(Value.Value.Trim());
                            this._AgentValues[ProjectAgentID] = aV;
                            break;
                        case "AgentType":
                            aV = this._AgentValues[ProjectAgentID];
                            aV.AgentType = Value.Value.Trim();
                            this._AgentValues[ProjectAgentID] = aV;
                            break;
                    }
                }
			}
			catch(Exception ex)
			{
                // Errors go to the log file only, so a failing value neither sets Error nor stops
                // ImportData.
                ExceptionHandling.WriteToErrorLogFile(ex);
                return;
			}
		}
        /// <summary>
        /// Import the agent data
        /// </summary>
        /// <param name="Error"></param>
        /// <returns></returns>
        private bool ImportAgents( ref string Error)
        {
            if (this._AgentValues == null) return true;
            bool OK = true;    
            string SQL = "";
            try
            {
                DataTable dtAgentRole = new DataTable();
                SQL = "SELECT Code, DisplayText FROM ProjectAgentRole_Enum ORDER BY Code ";
                string ErrorAgentRole = "";
                // The role table is read once for all agents; its error goes to a local string, so
                // a failed read shows only as roles that match nothing and open the selection
                // dialog.
                FormFunctions.SqlFillTable(SQL, ref dtAgentRole, ref ErrorAgentRole);
                foreach (KeyValuePair<int, AgentValue> V in this._AgentValues)
                {
                    Dictionary<string, string> Values = new Dictionary<string, string>();
                    Values.Add("ProjectID", this._AgentsProjectID.ToString());
                    Values.Add("GivenName", V.Value.GivenName);
                    Values.Add("InheritedName", V.Value.InheritedName);
                    Values.Add("Address", V.Value.Address);
                    Values.Add("Email", V.Value.Email);
                    Values.Add("AgentType", V.Value.AgentType);
                    List<string> MostImportant = new List<string>();
                    MostImportant.Add("GivenName");
                    MostImportant.Add("AgentType");
                    // Only the exact text Person adds InheritedName and Email to the fields
                    // MergeAgent is given as most important; other types use GivenName and
                    // AgentType alone.
                    if (V.Value.AgentType == "Person")
                    {
                        MostImportant.Add("InheritedName");
                        MostImportant.Add("Email");
                    }
                    // first merge agent and get the URI and the agent string
                    
                    string AgentURI = "";
                    string AgentName = "";
                    // The cast throws when _AgentsProjectID is null; the catch below then records
                    // the error and ends the agent loop.
                    OK = DiversityWorkbench.Agent.MergeAgent( ref AgentURI, ref AgentName, this._SCAgents, Values, MostImportant, (int)this._AgentsProjectID);
                    // a failed merge is kept in Error, as a later agent sets OK again
                    if (!OK) Error += "\r\nThe agent " + V.Value.GivenName + " " + V.Value.InheritedName + " could not be merged into the agents database\r\n";
                    if (OK)
                    {
                        // Name and URI are escaped once by doubling single quotes and reused in
                        // every statement for this agent; a null from MergeAgent counts as an
                        // empty string.
                        string AgentNameSql = (AgentName ?? "").Replace("'", "''");
                        string AgentURISql = (AgentURI ?? "").Replace("'", "''");
                        // Check if the agent uri exists in projectagent
                        SQL = "SELECT COUNT(*) FROM ProjectAgent " +
                            " WHERE ProjectID = " + this._ProjectID.ToString() + 
                            " AND AgentName = '" + AgentNameSql + "' AND AgentURI = '" + AgentURISql + "'";
                        // The link is matched on project, name and URI together, so importing the
                        // same agent again adds no second ProjectAgent row.
                        if (FormFunctions.SqlExecuteScalar(SQL, false) == "0")
                        {
                            SQL = "INSERT INTO ProjectAgent (ProjectID, AgentName, AgentURI, AgentType, AgentSequence) VALUES (" + this._ProjectID.ToString() + 
                                ", '" + AgentNameSql + "', '" + AgentURISql + "', '" + (V.Value.AgentType ?? "").Replace("'", "''") + "', " + V.Key + ") ";
                            // A failed insert sets OK to false, which skips the role step below
                            // for this agent.
                            if (!FormFunctions.SqlExecuteNonQuery(SQL, ref Error)) OK = false;
                        }
                        if (OK)
                        {
                            // The ID is read back by the same match, so it works for a new row and
                            // for an existing one; it is placed unquoted into the ProjectAgentRole
                            // insert.
                            SQL = "SELECT TOP 1 ProjectAgentID FROM ProjectAgent " +
                            " WHERE ProjectID = " + this._ProjectID.ToString() +
                            " AND AgentName = '" + AgentNameSql + "' AND AgentURI = '" + AgentURISql + "'";
                            string ProjectAgentID = FormFunctions.SqlExecuteScalar(SQL, false);

                            if (V.Value.AgentRoles != null)
                            {
                                foreach (string R in V.Value.AgentRoles)
                                {
                                    string AgentRole = R;
                                    // A role is looked up first as a Code and then as a
                                    // DisplayText; exactly one DisplayText match is replaced by
                                    // its Code, while no match or several matches ask the user to
                                    // choose.
                                    DataRow[] Rs = dtAgentRole.Select("Code = '" + AgentRole.Replace("'", "''") + "'");
                                    if (Rs.Length == 0)
                                    {
                                        Rs = dtAgentRole.Select("DisplayText = '" + AgentRole.Replace("'", "''") + "'");
                                        if (Rs.Length == 1)
                                        {
                                            AgentRole = Rs[0]["Code"].ToString();
                                        }
                                        else
                                        {
                                            FormGetStringFromList f = new FormGetStringFromList(dtAgentRole,
                                                "Code", "Code", "Wrong role",
                                                "The role " + AgentRole + " does not exist. Please select a valid role from the list");
                                            // Cancelling returns false at once; rows already
                                            // written for earlier agents and roles stay in place.
                                            f.ShowDialog();
                                            if (f.DialogResult == DialogResult.OK)
                                                AgentRole = f.SelectedString;
                                            else
                                            {
                                                MessageBox.Show("Import stoped");
                                                return false;
                                            }
                                        }
                                    }
                                    string AgentRoleSql = (AgentRole ?? "").Replace("'", "''");
                                    // Check if the agent role exists for the projectagentname
                                    SQL = "SELECT COUNT(*) FROM ProjectAgentRole " +
                                        " WHERE ProjectID = " + this._ProjectID.ToString() +
                                        " AND AgentName = '" + AgentNameSql + "' AND AgentURI = '" + AgentURISql + "' AND AgentRole = '" + AgentRoleSql + "'";
                                    // A role row is inserted only when the same project, name, URI
                                    // and role are not yet present, so a role repeated in the
                                    // input adds one row.
                                    if (FormFunctions.SqlExecuteScalar(SQL, ref Error) == "0")
                                    {
                                        SQL = "INSERT INTO ProjectAgentRole (ProjectID, AgentName, AgentURI, AgentRole, ProjectAgentID) VALUES (" +
                                        this._ProjectID.ToString() + ", '" + AgentNameSql + "', '" + AgentURISql + "', '" + AgentRoleSql + "', " + ProjectAgentID + ")";
                                        if (!FormFunctions.SqlExecuteNonQuery(SQL, ref Error)) OK = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch( Exception ex)
            {
                // The exception is logged with the failing SQL and appended to Error, so
                // ImportData fails even if OK is still true.
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile( ex, SQL);
                Error = Error + "\r\nError importing agents: " + ex.Message + "\r\nSQL: " + SQL + "\r\n";
            }
            return OK;
        }
        /// <summary>
        /// Always returns true; the SQL result is not checked, so a failure shows up only as text
        /// in Error.
        /// </summary>
        private bool InsertSetting( string Setting, string Value, ref string Error)
		{
			bool OK = true;
			// SettingID runs while the statement is built, so the Setting row is found or created
			// before the ProjectSetting insert.
			string SQL = "INSERT INTO ProjectSetting (ProjectID, SettingID, Value) "
				+ "VALUES(" + this._ProjectID.ToString() + ", " + SettingID(Setting, ref Error).ToString() + ", '" 
				+ Value.Replace("'", "''") + "')";
			FormFunctions.SqlExecuteNonQuery( SQL, ref Error);

			return OK;
		}

        /// <summary>
        /// Finds the child of the GFBio setting with this display text, creating it when absent;
        /// MIN picks the lowest ID if duplicates exist, and 0 is returned when the final read can't
        /// be parsed.
        /// </summary>
        private int SettingID(string SettingDisplayText, ref string Error)
        {
            int ID = 0;
            // All three statements use the parent ID, which only the first call of
            // SettingIdForGFBio reads from the database.
            string SQL = "SELECT COUNT(*) FROM Setting S WHERE S.DisplayText = '" + SettingDisplayText.Replace("'", "''")
                + "' AND S.ParentSettingID = " + this.SettingIdForGFBio(ref Error).ToString();
            if (FormFunctions.SqlExecuteScalar(SQL, ref Error, false, false) == "0")
            {
                SQL = "INSERT INTO Setting (DisplayText, ParentSettingID) VALUES ('" +
                    SettingDisplayText.Replace("'", "''") + "', " + this.SettingIdForGFBio(ref Error).ToString() + ")";
                FormFunctions.SqlExecuteNonQuery(SQL, ref Error);
            }
            SQL = "SELECT MIN(S.SettingID) FROM Setting S WHERE S.DisplayText = '" + SettingDisplayText.Replace("'", "''")
                + "' AND S.ParentSettingID = " + this.SettingIdForGFBio(ref Error).ToString();
            Int32.TryParse(FormFunctions.SqlExecuteScalar(SQL, ref Error, false, false), out ID);
            return ID;
        }

        /// <summary>
        /// Looks up or creates the root setting named GFBio, matched by display text alone, and
        /// caches its ID for all later calls.
        /// </summary>
        private int SettingIdForGFBio(ref string Error)
        {
            if (this._SettingIdForGFBio == null)
            {
                int ID = 0;
                string SQL = "SELECT COUNT(*) FROM Setting S WHERE S.DisplayText = 'GFBio'";
                if (FormFunctions.SqlExecuteScalar(SQL, ref Error, false, false) == "0")
                {
                    SQL = "INSERT INTO Setting (DisplayText) VALUES ('GFBio')";
                    FormFunctions.SqlExecuteNonQuery(SQL, ref Error);
                }
                SQL = "SELECT MIN(S.SettingID) FROM Setting S WHERE S.DisplayText = 'GFBio'";
                if (Int32.TryParse(FormFunctions.SqlExecuteScalar(SQL, ref Error, false, false), out ID))
                {
                    this._SettingIdForGFBio = ID;
                }
            }
            // The cast throws when the ID could not be read, because the cache is then still null.
            return (int)this._SettingIdForGFBio;
        }

        /// <summary>
        /// Checks existence of identifier types
        /// </summary>
        /// <param name="Values"></param>
        /// <returns></returns>
        public static bool IdentifierTypeAvailable(List<GFBioValue> Values)
        {
            // Checks every value and gathers all missing types into one message box, so the user
            // sees the full list at once; the result is false if any value fails.
            bool OK = true;
            string Error = "";
            string Message = "";
            try
            {
                foreach( GFBioValue V in Values)
                {
                    // each value gets its own error text, so an error is shown once, by the check of its value
                    string ErrorValue = "";
                    bool ok = Project.IdentifierTypeAvailable(V, ref ErrorValue, ref Message);
                    if (!ok) OK = ok;
                }
                if (Message.Length > 0)
                    MessageBox.Show(Message, "Missing identifier types", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch( Exception ex)
            {
                OK = false;
                Error += ex.Message;
            }
            if( Error.Length > 0)
            {
                MessageBox.Show("Import procuded errors:\r\n" + Error);
                OK = false;
            }
            return OK;
        }

        public static bool IdentifierTypeAvailable(GFBioValue Value, ref string Error, ref string Message)
        {
            bool OK = true;
            try
            {
                // Only values with an identifier and the column Type are checked; the type counts
                // as present when the scalar read back equals the value ignoring case, so "Abc"
                // matches "abc".
                if (Value.Identifier != null && Value.Identifier.Length > 0
                    && Value.Column == "Type"
                    && FormFunctions.SqlExecuteScalar("SELECT Type FROM ProjectIdentifierType WHERE Type = '" 
                    + Value.Value.Replace("'", "''") + "'", ref Error, false, false).ToLower() != Value.Value.ToLower())
                {
                    OK = false;
                    if (Message.Length > 0) Message += "\r\n\r\n";
                    Message += "An identifier type is missing:\r\n" + Value.Value + "\r\nPlease insert this type to enable the import";
                }
            }
            catch (Exception ex)
            {
                OK = false;
                Error += ex.Message;
            }
            // Any error text gets its own message box here, before the list check shows the
            // missing types.
            if (Error.Length > 0)
            {
                MessageBox.Show("Import procuded errors:\r\n" + Error);
                OK = false;
            }
            return OK;
        }

        /// <summary>
        /// Inserts or updates one column of the ProjectIdentifier row for this project and
        /// identifier, matched after trimming, so values of one identifier that arrive as separate
        /// entries fill one row. Always returns true; failures go only to Error.
        /// </summary>
        private bool InsertIdentifier(string Identifier, string Column, string Value, ref string Error)
        {
            bool OK = true;
            string SQL;
            SQL = "SELECT COUNT(*) FROM ProjectIdentifier P WHERE ProjectID = " + this._ProjectID.ToString()
                + " AND Identifier = '" + Identifier.Replace("'", "''").Trim() + "'";
            if (FormFunctions.SqlExecuteScalar(SQL, false) == "0")
            {
                SQL = "INSERT INTO ProjectIdentifier (ProjectID, Identifier, " + QuoteName(Column) + ") VALUES ("
                    + this._ProjectID.ToString() + ", '" + Identifier.Replace("'", "''").Trim() + "', '"
                    + Value.Replace("'", "''").Trim() + "')";
            }
            else
            {
                SQL = "UPDATE P SET " + QuoteName(Column) + " = '" + Value.Replace("'", "''").Trim() + "' "
                    + "FROM ProjectIdentifier P WHERE ProjectID = " + this._ProjectID.ToString()
                    + " AND Identifier = '" + Identifier.Replace("'", "''").Trim() + "'";
            }
            FormFunctions.SqlExecuteNonQuery(SQL, ref Error);
            return OK;
        }

        /// <summary>
        /// Label and keyword values go to ProjectDescriptor; any other table is counted for the
        /// project and gets an insert when no row exists or an update when exactly one does, so
        /// with two or more rows nothing is written. Always returns true; failures are logged and
        /// appended to Error.
        /// </summary>
        private bool InsertValue(string Table, string Column, string Value, ref string Error)
        {
            bool OK = true;
            string SQL = "";
			try
			{
				if (Table == "ProjectLabel" || Table == "ProjectKeyword")
				{
					if( Value != null && Value.Length > 0)
					{
						// saving label in another table
						SQL = "SELECT COUNT(*) FROM ProjectDescriptor WHERE ProjectID = " + this._ProjectID.ToString() 
							+ " AND Content = '" + Value.Replace("'", "''") + "'";
						// A descriptor with the same content for the project is not added again,
						// whether it came as a label or a keyword.
						if (FormFunctions.SqlExecuteScalar(SQL, false) == "0")
						{
							string ElementID = "1";
							if (Table == "ProjectLabel") ElementID = "2"; // Title
							SQL = "INSERT INTO ProjectDescriptor (ProjectID, Language, ElementID, [Content], ContentURI) "
								+ "VALUES (" + this._ProjectID.ToString() + ", 'en', " 
								+ ElementID + ", '" + Value.Replace("'", "''") + "', '')";
						}
					}
				}
				else
				{
					// The table's metadata supplies its primary key columns, which decide how far
					// the count and the update are narrowed.
					DiversityWorkbench.Data.Table TTT = new DiversityWorkbench.Data.Table(Table, DiversityWorkbench.Settings.ConnectionString);
					SQL = "SELECT COUNT(*) FROM "
						+ QuoteName(Table) + " WHERE ProjectID = " + this._ProjectID.ToString();
					// When Column is part of the key, only the row with this value counts, so a
					// new key value gives a new row; otherwise every row of the project counts.
					// For example, rows with key values A and B and a new value C count 0, and C
					// is inserted.
					if( TTT.PrimaryKeyColumnList.Contains( Column))
					{
						SQL += " AND " + QuoteName(Column) + " = '" + Value.Replace("'", "''") + "'";
					}
					string RowsAvalaible = FormFunctions.SqlExecuteScalar(SQL, ref Error, false, false);
					if (RowsAvalaible == "0")
					{
						SQL = "INSERT INTO " + QuoteName(Table) + " (ProjectID, " + QuoteName(Column) + ") "
							+ "VALUES (" + this._ProjectID.ToString() + ", '" + Value.Replace("'", "''") + "')";
					}
					else if (RowsAvalaible == "1")
					{
						// a key column is restricted to its value like the count, so the other rows of the project stay
						SQL = "UPDATE " + QuoteName(Table) + " SET " + QuoteName(Column) + " = '" + Value.Replace("'", "''")
							+ "' WHERE ProjectID = " + this._ProjectID.ToString()
							+ (TTT.PrimaryKeyColumnList.Contains(Column) ? " AND " + QuoteName(Column) + " = '" + Value.Replace("'", "''") + "'" : "");
					}
				}
				FormFunctions.SqlExecuteNonQuery(SQL, ref Error);
			}
			catch( Exception ex)
			{
				DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex, SQL);
				Error += "\r\n" + ex.Message + "\r\nSQL: " + SQL;
			}
			return OK;
        }

        /// <summary>
        /// Like the shorter overload, but the row is also matched on KeyColumn equal to KeyValue;
        /// when no row matches, it is inserted with ProjectID, key and value, and every further key
        /// column without a default gets an empty string.
        /// </summary>
        private bool InsertValue(string Table, string Column, string KeyValue, string KeyColumn, string Value, ref string Error)
        {
            bool OK = true;
            string SQL = "";
            try
            {
                DiversityWorkbench.Data.Table TTT = new DiversityWorkbench.Data.Table(Table, DiversityWorkbench.Settings.ConnectionString);
                SQL = "SELECT COUNT(*) FROM "
                    + QuoteName(Table) + " WHERE ProjectID = " + this._ProjectID.ToString();
                if (TTT.PrimaryKeyColumnList.Contains(Column))
                {
                    SQL += " AND " + QuoteName(Column) + " = '" + Value.Replace("'", "''") + "'";
                }
                if (TTT.PrimaryKeyColumnList.Contains(KeyColumn))
                {
                    SQL += " AND " + QuoteName(KeyColumn) + " = '" + KeyValue.Replace("'", "''") + "'";
                }
                string RowsAvalaible = FormFunctions.SqlExecuteScalar(SQL, ref Error, false, false);
                if (RowsAvalaible == "0")
                {
                    // further key columns without a default get an empty value
                    Dictionary<string, string> MissingKeys = new Dictionary<string, string>();
                    foreach (string KeyCol in TTT.PrimaryKeyColumnList)
                    {
                        if (KeyCol != "ProjectID" && KeyCol != Column && KeyCol != KeyColumn && TTT.Columns[KeyCol].ColumnDefault == null)
                        {
                            MissingKeys.Add(KeyCol, "");
                        }
                    }
                    SQL = "INSERT INTO " + QuoteName(Table) + "(ProjectID, " + QuoteName(KeyColumn) + ", " + QuoteName(Column);
                    foreach (KeyValuePair<string, string> KV in MissingKeys)
                    {
                        SQL += ", " + QuoteName(KV.Key);
                    }
                    SQL += ") VALUES (" + this._ProjectID.ToString() + ", '" + KeyValue.Replace("'", "''") + "', '" + Value.Replace("'", "''") + "'";
                    foreach (KeyValuePair<string, string> KV in MissingKeys)
                    {
                        SQL += ", '" + KV.Value + "'";
                    }
                    SQL += ")";
                }
                else if (RowsAvalaible == "1")
                {
                    // KeyColumn is always part of the WHERE clause, even when it isn't a key
                    // column of the table, while Column joins it only when it is one.
                    SQL = "UPDATE " + QuoteName(Table) + " SET " + QuoteName(Column) + " = '" + Value.Replace("'", "''")
                        + "' WHERE ProjectID = " + this._ProjectID.ToString()
                        + " AND " + QuoteName(KeyColumn) + " = '" + KeyValue.Replace("'", "''") + "'"
                        + (TTT.PrimaryKeyColumnList.Contains(Column) ? " AND " + QuoteName(Column) + " = '" + Value.Replace("'", "''") + "'" : "");
                }
                FormFunctions.SqlExecuteNonQuery(SQL, ref Error);
            }
            catch (Exception ex)
            {
                // The exception is only logged and Error stays unchanged, so the caller sees no
                // failure from this overload.
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex, SQL);
            }
            return OK;
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket, so "a]b" becomes [a]]b]
        /// and null becomes [].
        /// </summary>
        private static string QuoteName(string Name)
        {
            return "[" + (Name ?? "").Replace("]", "]]") + "]";
        }
        #endregion
    }
}
