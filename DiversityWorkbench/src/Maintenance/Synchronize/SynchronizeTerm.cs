/*
 * Matches the text in rows of a configurable table against the terms of a separate terms database,
 * and writes the chosen term text and URI back. The caller configures it through the set methods
 * (database, terminology, language, hierarchy, filter, project and restriction value). StartSearch
 * then builds a result table and a parallel key list, and Update uses both row by row to rewrite
 * the checked rows. In linked mode, rows that already hold a URI are compared with the term it
 * points to and listed when the text differs. In unlinked mode, rows without a URI get the first
 * term whose compared value equals their text. Table and column names are bracket-quoted into the
 * SQL, while values are bound as parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DiversityWorkbench.Maintenance.Synchronize
{
    /// <summary>
    /// Links rows of a table that hold a term as text (TextColumn with URIColumn, restricted by
    /// RestrictionColumn, within a main table with key MainTablePKcolumnName) to the terms of a
    /// DiversityScientificTerms database, or compares linked rows with their terms.
    /// </summary>
    public class SynchronizeTerm
    {
        /// <summary>
        /// None compares plain text. TopDetail and DetailTop compare the path of broader terms
        /// joined by " -&gt; ", from the root down or from the term up. SelectionMissing makes
        /// StartSearch return no rows.
        /// </summary>
        public enum Hierarchy { None, TopDetail, DetailTop, SelectionMissing }

        #region Parameter

        /// <summary>
        /// True works on rows that already have a URI and checks them; false looks for terms for
        /// rows without one.
        /// </summary>
        private bool _Linked;
        private string _Table;
        private string _TextColumn;
        private string _URIColumn;
        private string _RestrictionColumn;
        private string _RestrictionTable;
        private string _RestrictionDisplayColumn;
        private string _RestrictionText;
        private string _MainTable;
        private string _MainTablePKcolumnName;
        private string _MainTableDisplayColumn;

        private UserControlSynchronizeTerm _UserControl;
        private ServerConnection _TermsDatabase;
        /// <summary>
        /// Stays -1 until setTerminology is called, and is bound as a parameter as it stands.
        /// </summary>
        private int _TerminologyID = -1;
        private string _Language = "";
        private Hierarchy _Hierarchy = Hierarchy.None;
        /// <summary>
        /// LIKE pattern for display texts, applied only in unlinked searches and only when it is
        /// non-empty.
        /// </summary>
        private string _TermRestriction = "";
        /// <summary>
        /// Null means the number of result rows is not limited.
        /// </summary>
        private int? _MaxResults;
        private bool _IncludeMainTable;
        /// <summary>
        /// The value that RestrictionColumn must equal, both in the search and in the WHERE of the
        /// update.
        /// </summary>
        private string _TableRestriction = "";
        /// <summary>
        /// Stays -1 until setProjectID is called; it is the main-table key whose rows are searched.
        /// </summary>
        private int _ProjectID = -1;
        private bool _SynchronizeViaExternalID;

        /// <summary>
        /// _Result and _ResultKeys stay index-aligned: row i of the result is written back using
        /// key i, which holds the main key and the original text.
        /// </summary>
        private DataTable _Result;
        private List<object[]> _ResultKeys = new List<object[]>();

        #endregion

        #region Construction

        public SynchronizeTerm(bool Linked, string Table, string TextColumn, string URIColumn, string RestrictionColumn,
            string RestrictionTable, string RestrictionDisplayColumn, string RestrictionText, string MainTable, string MainTablePKcolumnName, string MainTableDisplayColumn)
        {
            this._Linked = Linked;
            this._Table = Table;
            this._TextColumn = TextColumn;
            this._URIColumn = URIColumn;
            this._RestrictionColumn = RestrictionColumn;
            this._RestrictionTable = RestrictionTable;
            this._RestrictionDisplayColumn = RestrictionDisplayColumn;
            this._RestrictionText = RestrictionText;
            this._MainTable = MainTable;
            this._MainTablePKcolumnName = MainTablePKcolumnName;
            this._MainTableDisplayColumn = MainTableDisplayColumn;
        }

        /// <summary>
        /// Optional: without a user control, searches and updates run with no grid, progress bar or
        /// result text.
        /// </summary>
        public void setUserControl(UserControlSynchronizeTerm UserControl) { this._UserControl = UserControl; }

        public bool Linked { get { return this._Linked; } }

        public string MainTablePKcolumnName { get { return this._MainTablePKcolumnName; } }

        /// <summary>
        /// Matters only for unlinked searches without a hierarchy, where the term's external ID is
        /// compared with the row text in place of its display text.
        /// </summary>
        public bool SynchronizeViaExternalID
        {
            get { return this._SynchronizeViaExternalID; }
            set { this._SynchronizeViaExternalID = value; }
        }

        #endregion

        #region Options

        public Image RestrictionImage { get { return Properties.Resources.Filter; } }

        public string RestrictionText { get { return this._RestrictionText; } }

        /// <summary>
        /// The entries of the restriction table: Value, Display
        /// </summary>
        public DataTable TableRestriction()
        {
            DataTable dt = new DataTable();
            string Error = "";
            // Runs against the current database, not the terms database; a failure returns an
            // empty table.
            FormFunctions.SqlFillTable("SELECT " + QuoteName(this._RestrictionColumn) + " AS Value, " + QuoteName(this._RestrictionDisplayColumn) + " AS Display FROM "
                + QuoteName(this._RestrictionTable) + " ORDER BY " + QuoteName(this._RestrictionDisplayColumn), ref dt, ref Error);
            return dt;
        }

        public void setTableRestriction(string Value) { this._TableRestriction = Value; }

        /// <summary>
        /// The projects holding rows to compare: ProjectID, Project
        /// </summary>
        public DataTable ProjectList(bool Linked)
        {
            DataTable dt = new DataTable();
            string Error = "";
            // Lists each main-table row that has at least one row in the table with a URI (Linked)
            // or without one; DISTINCT removes the repeats the join produces.
            FormFunctions.SqlFillTable("SELECT DISTINCT M." + QuoteName(this._MainTablePKcolumnName) + ", M." + QuoteName(this._MainTableDisplayColumn) + " AS Project FROM "
                + QuoteName(this._MainTable) + " M INNER JOIN " + QuoteName(this._Table) + " T ON T." + QuoteName(this._MainTablePKcolumnName) + " = M." + QuoteName(this._MainTablePKcolumnName)
                + " WHERE " + this.LinkedCondition(Linked) + " ORDER BY Project", ref dt, ref Error);
            return dt;
        }

        public void setProjectID(int ProjectID) { this._ProjectID = ProjectID; }

        public void setDatabase(string Database)
        {
            // A name that is not among the configured DiversityScientificTerms connections leaves
            // no terms database, so StartSearch finds nothing and DatabaseNameDST returns "".
            Dictionary<string, ServerConnection> L = WorkbenchUnit.GlobalWorkbenchUnitList()["DiversityScientificTerms"].ServerConnectionList(false);
            this._TermsDatabase = L.ContainsKey(Database) ? L[Database] : null;
        }

        public string DatabaseNameDST() { return this._TermsDatabase == null ? "" : this._TermsDatabase.DatabaseName; }

        /// <summary>
        /// The terminologies of the terms database: TerminologyID, DisplayText
        /// </summary>
        public DataTable getTerminologies()
        {
            DataTable dt = new DataTable();
            string Error = "";
            FormFunctions.SqlFillTable(this._TermsDatabase, "SELECT TerminologyID, DisplayText FROM Terminology ORDER BY DisplayText", ref dt, ref Error);
            return dt;
        }

        public void setTerminology(int TerminologyID) { this._TerminologyID = TerminologyID; }

        /// <summary>
        /// The languages of the terms in the terminology: Value, Display
        /// </summary>
        public DataTable DtLanguages()
        {
            DataTable dt = new DataTable();
            string Error = "";
            // Uses the terminology chosen by setTerminology, so that call must come first.
            FormFunctions.SqlFillTable(this._TermsDatabase, "SELECT DISTINCT LanguageCode AS Value, LanguageCode AS Display FROM Term WHERE TerminologyID = @P0 ORDER BY LanguageCode", ref dt, ref Error, this._TerminologyID);
            return dt;
        }

        public void setLanguage(string Language) { this._Language = Language; }

        public void setHierarchy(Hierarchy Hierarchy) { this._Hierarchy = Hierarchy; }

        public void setTermRestriction(string Restriction) { this._TermRestriction = Restriction; }

        public void setMaxResults(int? Max) { this._MaxResults = Max; }

        public void IncludeMainTable(bool Include) { this._IncludeMainTable = Include; }

        #endregion

        #region Search

        private string LinkedCondition(bool Linked)
        {
            // NULL and '' both count as having no URI, and any non-empty value counts as linked,
            // even one from another database.
            return Linked ? "ISNULL(T." + QuoteName(this._URIColumn) + ", '') <> ''" : "ISNULL(T." + QuoteName(this._URIColumn) + ", '') = ''";
        }

        /// <summary>
        /// Fills the grid with the rows found and returns their number
        /// </summary>
        public int StartSearch()
        {
            // The result is rebuilt on every search. The main-table columns come first only when
            // IncludeMainTable was set, and each new row starts checked for update.
            this._Result = new DataTable();
            this._ResultKeys.Clear();
            if (this._IncludeMainTable)
            {
                this._Result.Columns.Add(this._MainTablePKcolumnName, typeof(int));
                this._Result.Columns.Add(this._MainTable, typeof(string));
            }
            this._Result.Columns.Add("Text", typeof(string));
            this._Result.Columns.Add("Term", typeof(string));
            this._Result.Columns.Add("URI", typeof(string));
            this._Result.Columns.Add("Update", typeof(bool));
            try
            {
                // Without a terms database, or with SelectionMissing, the empty result is still
                // shown and 0 is returned.
                if (this._TermsDatabase != null && this._Hierarchy != Hierarchy.SelectionMissing)
                {
                    string Error = "";
                    // The base URL followed by a TermID forms a term URI; if it cannot be read it
                    // is "", and URIs then consist of the ID alone.
                    string BaseURL = FormFunctions.SqlExecuteScalar(this._TermsDatabase, "SELECT TOP 1 BaseURL FROM DatabaseInfo", ref Error);
                    // Terms must run before any comparison, because it also fills _AllTerms, which
                    // the hierarchy paths use.
                    Dictionary<int, DataRow> Terms = this.Terms();
                    DataTable dtRows = new DataTable();
                    // Selects rows of the chosen project and restriction value in the chosen
                    // linked state, ordered by text. Columns 0 to 3 are key, text, URI and main
                    // display, and AddResult reads them by these positions.
                    FormFunctions.SqlFillTable("SELECT T." + QuoteName(this._MainTablePKcolumnName) + ", T." + QuoteName(this._TextColumn) + ", T." + QuoteName(this._URIColumn)
                        + ", M." + QuoteName(this._MainTableDisplayColumn) + " FROM " + QuoteName(this._Table) + " T INNER JOIN " + QuoteName(this._MainTable) + " M ON M." + QuoteName(this._MainTablePKcolumnName)
                        + " = T." + QuoteName(this._MainTablePKcolumnName) + " WHERE " + this.LinkedCondition(this._Linked) + " AND T." + QuoteName(this._MainTablePKcolumnName)
                        + " = @P0 AND T." + QuoteName(this._RestrictionColumn) + " = @P1 ORDER BY T." + QuoteName(this._TextColumn), ref dtRows, ref Error, this._ProjectID, this._TableRestriction);
                    foreach (DataRow R in dtRows.Rows)
                    {
                        // The limit counts result rows, not rows examined: with a limit of 10,
                        // many rows may be read before ten results are found.
                        if (this._MaxResults != null && this._Result.Rows.Count >= this._MaxResults) break;
                        string Text = R[1].ToString();
                        if (this._Linked)
                        {
                            int TermID;
                            string URI = R[2].ToString();
                            // A URI is skipped when it lies outside this base, has a non-numeric
                            // tail, or names a term that was not loaded. Example: base B and URI B
                            // followed by 17 give TermID 17.
                            if (!URI.StartsWith(BaseURL) || !int.TryParse(URI.Substring(BaseURL.Length), out TermID) || !Terms.ContainsKey(TermID)) continue;
                            string Now = this.Compared(Terms[TermID]);
                            // A linked row is listed only when the term's current value differs
                            // from its text. The proposed text is that value and the URI stays the
                            // same, so Update rewrites only the text.
                            if (Now != Text) this.AddResult(R, Text, Now, URI);
                        }
                        else
                        {
                            // Terms are compared in enumeration order and the first equal one is
                            // used; any further matches are ignored.
                            foreach (KeyValuePair<int, DataRow> T in Terms)
                            {
                                if (this.Compared(T.Value) == Text)
                                {
                                    // The proposed text is always the display text, even when the
                                    // match was made on the external ID or the path.
                                    this.AddResult(R, Text, T.Value["DisplayText"].ToString(), BaseURL + T.Key.ToString());
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { ExceptionHandling.WriteToErrorLogFile(ex); }
            // The grid gets the result even after an error, with whatever rows were added before
            // it.
            if (this._UserControl != null)
            {
                this._UserControl.DataGridView.DataSource = this._Result;
                this._UserControl.ProgressBar.Value = 0;
            }
            return this._Result.Rows.Count;
        }

        private void AddResult(DataRow R, string Text, string Term, string URI)
        {
            // The main key and the original text are stored in _ResultKeys so that Update can find
            // the table row again after the text is changed.
            DataRow N = this._Result.NewRow();
            if (this._IncludeMainTable)
            {
                N[this._MainTablePKcolumnName] = R[0];
                N[this._MainTable] = R[3];
            }
            N["Text"] = Text;
            N["Term"] = Term;
            N["URI"] = URI;
            N["Update"] = true;
            this._Result.Rows.Add(N);
            this._ResultKeys.Add(new object[] { R[0], Text });
        }

        /// <summary>
        /// The terms of the terminology (in the language and matching the filter when searching for new links)
        /// </summary>
        private Dictionary<int, DataRow> Terms()
        {
            DataTable dt = new DataTable();
            string Error = "";
            // Linked mode loads every language with no filter, because a stored URI may point to
            // any term of the terminology.
            string SQL = "SELECT TermID, BroaderTermID, DisplayText, ExternalID, LanguageCode FROM Term WHERE TerminologyID = @P0";
            if (!this._Linked)
            {
                SQL += " AND LanguageCode = @P1";
                if (this._TermRestriction.Length > 0) SQL += " AND DisplayText LIKE @P2";
            }
            // All three values are always bound, but the SQL uses only the parameters that its
            // clauses added.
            FormFunctions.SqlFillTable(this._TermsDatabase, SQL, ref dt, ref Error, this._TerminologyID, this._Language, this._TermRestriction);
            Dictionary<int, DataRow> Terms = new Dictionary<int, DataRow>();
            // A later row with the same TermID replaces an earlier one.
            foreach (DataRow R in dt.Rows) Terms[(int)R["TermID"]] = R;
            // _AllTerms is built only here, so hierarchy paths in Compared rely on Terms having
            // run first.
            if (this._Hierarchy != Hierarchy.None)
            {
                // broader terms outside the language or filter are still needed for the path
                DataTable dtAll = new DataTable();
                FormFunctions.SqlFillTable(this._TermsDatabase, "SELECT TermID, BroaderTermID, DisplayText, ExternalID, LanguageCode FROM Term WHERE TerminologyID = @P0", ref dtAll, ref Error, this._TerminologyID);
                this._AllTerms = new Dictionary<int, DataRow>();
                foreach (DataRow R in dtAll.Rows) this._AllTerms[(int)R["TermID"]] = R;
            }
            return Terms;
        }

        private Dictionary<int, DataRow> _AllTerms;

        /// <summary>
        /// What the row's text is compared with: the display text or external ID of the term, or its
        /// hierarchy path
        /// </summary>
        private string Compared(DataRow Term)
        {
            // Without a hierarchy, the external ID is used only in unlinked mode with
            // SynchronizeViaExternalID set; linked comparison always uses the display text.
            if (this._Hierarchy == Hierarchy.None)
                return (!this._Linked && this._SynchronizeViaExternalID ? Term["ExternalID"] : Term["DisplayText"]).ToString();
            List<string> Path = new List<string>();
            DataRow T = Term;
            // Climbs from the term through BroaderTermID until an ID is missing or unknown; the
            // 100-step limit stops cycles. Example: C under B under A gives "C -> B -> A" for
            // DetailTop and "A -> B -> C" for TopDetail.
            while (T != null && Path.Count < 100)
            {
                Path.Add(T["DisplayText"].ToString());
                int Broader;
                T = int.TryParse(T["BroaderTermID"].ToString(), out Broader) && this._AllTerms.ContainsKey(Broader) ? this._AllTerms[Broader] : null;
            }
            if (this._Hierarchy == Hierarchy.TopDetail) Path.Reverse();
            return string.Join(" -> ", Path);
        }

        #endregion

        #region Update

        public void SelectAllRows() { this.CheckAllRows(true); }

        public void DeselectAllRows() { this.CheckAllRows(false); }

        private void CheckAllRows(bool Check)
        {
            // Before the first search there are no rows to check.
            if (this._Result == null) return;
            foreach (DataRow R in this._Result.Rows) R["Update"] = Check;
        }

        /// <summary>
        /// Writes URI and text of the checked rows
        /// </summary>
        public void Update()
        {
            if (this._Result == null) return;
            // EndEdit commits a pending checkbox edit in the grid so that the loop below sees it.
            if (this._UserControl != null) this._UserControl.DataGridView.EndEdit();
            int Done = 0;
            string Error = "";
            ProgressBar P = this._UserControl == null ? null : this._UserControl.ProgressBar;
            // The maximum is at least 1 so that an empty result still gives a valid range.
            if (P != null) { P.Maximum = Math.Max(1, this._Result.Rows.Count); P.Value = 0; }
            for (int i = 0; i < this._Result.Rows.Count; i++)
            {
                DataRow R = this._Result.Rows[i];
                // Rows that are unchecked or DBNull are skipped. The WHERE uses the stored key,
                // the original text and the restriction, so every table row with that project,
                // text and restriction value is changed. Done counts statements that succeeded,
                // not rows.
                if (R["Update"] != DBNull.Value && (bool)R["Update"]
                    && FormFunctions.SqlExecuteNonQuery("UPDATE " + QuoteName(this._Table) + " SET " + QuoteName(this._TextColumn) + " = @P0, " + QuoteName(this._URIColumn) + " = @P1 WHERE "
                    + QuoteName(this._MainTablePKcolumnName) + " = @P2 AND " + QuoteName(this._TextColumn) + " = @P3 AND " + QuoteName(this._RestrictionColumn) + " = @P4",
                    ref Error, R["Term"], R["URI"], this._ResultKeys[i][0], this._ResultKeys[i][1], this._TableRestriction))
                    Done++;
                if (P != null) P.Value = i + 1;
            }
            if (this._UserControl != null)
            {
                // The label shows the count together with all collected error messages, and the
                // update button is disabled after a run.
                this._UserControl.LabelResult.Text = Done.ToString() + " updated" + (Error.Length > 0 ? ": " + Error : "");
                this._UserControl.UpdateButton.Enabled = false;
            }
        }

        #endregion

        #region Details

        /// <summary>
        /// Shows the data of the main table's row in a window of the given size
        /// </summary>
        public void ShowDetails(int ID, int Width, int Height)
        {
            DataTable dt = new DataTable();
            string Error = "";
            // An unknown ID shows an empty grid; Show is non-modal, so the window stays open next
            // to the caller.
            FormFunctions.SqlFillTable("SELECT * FROM " + QuoteName(this._MainTable) + " WHERE " + QuoteName(this._MainTablePKcolumnName) + " = @P0", ref dt, ref Error, ID);
            Form F = new Form() { Text = this._MainTable + " " + ID.ToString(), Width = Width, Height = Height, StartPosition = FormStartPosition.CenterParent };
            F.Controls.Add(new DataGridView() { Dock = DockStyle.Fill, DataSource = dt, ReadOnly = true });
            F.Show();
        }

        #endregion

        /// <summary>
        /// Encloses the name in brackets and doubles any closing bracket, e.g. a]b becomes [a]]b];
        /// a null name throws.
        /// </summary>
        private static string QuoteName(string Name) { return "[" + Name.Replace("]", "]]") + "]"; }
    }
}
