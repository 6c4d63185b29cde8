/*
 * Keeps one shared instance per module name and stores every module's chosen databases in a single
 * settings string of lines of the form module, tab, database. The Databases getter reads only this
 * module's lines, and its setter rewrites only those lines, leaving the other modules' lines
 * untouched. ServerConnectionList turns the names into connections through the current
 * connection's Copy, optionally keeping only those that answer a query.
 */
using System.Collections.Generic;

namespace DiversityWorkbench
{
    /// <summary>
    /// A module of the workbench and the databases on the current server chosen for it under
    /// Connection > Module connections, kept in the user settings
    /// </summary>
    public class WorkbenchUnit
    {
        #region Global list

        public static readonly string[] ModuleNames = new string[] { "DiversityAgents", "DiversityCollection", "DiversityDescriptions",
            "DiversityGazetteer", "DiversityReferences", "DiversitySamplingPlots", "DiversityScientificTerms", "DiversityTaxonNames" };

        private static Dictionary<string, WorkbenchUnit> _GlobalWorkbenchUnitList;

        public static Dictionary<string, WorkbenchUnit> GlobalWorkbenchUnitList()
        {
            // The dictionary is built on the first call and the same instances are returned
            // afterwards.
            if (_GlobalWorkbenchUnitList == null)
            {
                _GlobalWorkbenchUnitList = new Dictionary<string, WorkbenchUnit>();
                foreach (string M in ModuleNames)
                    _GlobalWorkbenchUnitList.Add(M, new WorkbenchUnit(M));
            }
            return _GlobalWorkbenchUnitList;
        }

        #endregion

        #region Unit

        private string _Name;

        /// <summary>
        /// Private, so instances come only from the global list.
        /// </summary>
        private WorkbenchUnit(string Name) { this._Name = Name; }

        public string Name { get { return this._Name; } }

        /// <summary>
        /// The names of the databases chosen for this module
        /// </summary>
        public List<string> Databases
        {
            get
            {
                List<string> L = new List<string>();
                // For example,
                // "DiversityAgents\tDA1\nDiversityCollection\tDC\nDiversityAgents\tDA2" gives DA1
                // and DA2 for DiversityAgents; lines without exactly one tab, or with a blank
                // database, are skipped, and Trim removes any trailing carriage return.
                foreach (string Line in Properties.Settings.Default.ModuleConnections.Split('\n'))
                {
                    string[] P = Line.Split('\t');
                    if (P.Length == 2 && P[0] == this._Name && P[1].Trim().Length > 0) L.Add(P[1].Trim());
                }
                return L;
            }
            set
            {
                List<string> Lines = new List<string>();
                foreach (string Line in Properties.Settings.Default.ModuleConnections.Split('\n'))
                    if (Line.Length > 0 && !Line.StartsWith(this._Name + "\t")) Lines.Add(Line);
                // The new names are written as given, untrimmed and with duplicates kept.
                foreach (string D in value) Lines.Add(this._Name + "\t" + D);
                Properties.Settings.Default.ModuleConnections = string.Join("\n", Lines);
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// The chosen databases of this module on the current server, by display text
        /// </summary>
        /// <param name="AvailableOnly">keep only the databases that answer now</param>
        public Dictionary<string, ServerConnection> ServerConnectionList(bool AvailableOnly)
        {
            Dictionary<string, ServerConnection> List = new Dictionary<string, ServerConnection>();
            // Without a current connection the list is empty.
            if (Settings.ServerConnection == null) return List;
            foreach (string D in this.Databases)
            {
                ServerConnection S = Settings.ServerConnection.Copy(D);
                string Error = "";
                // With AvailableOnly, a database is left out unless SELECT 1 returns "1"; the
                // error text is not used.
                if (AvailableOnly && FormFunctions.SqlExecuteScalar(S, "SELECT 1", ref Error) != "1") continue;
                // If two databases give the same display text, the first one wins.
                if (!List.ContainsKey(S.DisplayText)) List.Add(S.DisplayText, S);
            }
            return List;
        }

        #endregion
    }
}
