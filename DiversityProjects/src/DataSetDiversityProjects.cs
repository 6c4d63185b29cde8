/*
 * Gives the main window one empty DataTable per project table and the adapters that load and save
 * them. A table gets its columns from the database on its first Fill, which also records the key
 * columns for later saves and removes all constraints from the DataTable. Update then walks the
 * pending rows and sends one INSERT, UPDATE or DELETE per row. After an INSERT, the new identity
 * value is copied into matching rows of the other tables in the same DataSet. Each subclass only
 * fixes a table name and the condition that selects one project's rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DiversityWorkbench;

namespace DiversityProjects
{
    /// <summary>
    /// The tables of one project as the main window edits them; the columns are read from the
    /// database (FillSchema) once connected
    /// </summary>
    public class DataSetDiversityProjects : DataSet
    {
        /// <summary>
        /// Each name becomes an empty table in the constructor; an adapter fills its columns later.
        /// </summary>
        public static readonly string[] TableNames = new string[] { "Project", "ProjectSetting", "ProjectAgent", "ProjectAgentRole",
            "ProjectIdentifierType", "ProjectLicense", "ProjectResource", "ProjectDescriptor", "ProjectDescriptorElement",
            "ProjectIdentifier", "ProjectArchive", "ProjectReference", "Language_Enum", "ProjectArchiveIdentifier" };

        public DataSetDiversityProjects()
        {
            this.DataSetName = "DataSetDiversityProjects";
            // Only the names are added; Fill reads the columns from the database when a table
            // still has none.
            foreach (string T in TableNames) this.Tables.Add(T);
        }
    }
}

namespace DiversityProjects.DataSetDiversityProjectsTableAdapters
{
    /// <summary>
    /// Fills a table with the rows of a condition and saves its changes back with parameterised
    /// commands built from the table's key columns
    /// </summary>
    public class TableAdapterBase
    {
        #region Construction

        /// <summary>
        /// Table name, put between brackets in every statement this adapter builds.
        /// </summary>
        private string _Table;
        private string _ProjectCondition;
        /// <summary>
        /// Key column names read by FillSchema; Update builds the WHERE of its UPDATE and DELETE
        /// statements from them.
        /// </summary>
        private List<string> _Keys = new List<string>();

        /// <param name="ProjectCondition">the condition for the rows of one project (@P0), null for a whole list table</param>
        public TableAdapterBase(string Table, string ProjectCondition)
        {
            this._Table = Table;
            this._ProjectCondition = ProjectCondition;
            // Refilling a table replaces its rows instead of adding them to the rows already
            // there.
            this.ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        public string TableName { get { return this._Table; } }

        #endregion

        #region Fill

        /// <summary>
        /// The rows of the project, or all rows of a list table
        /// </summary>
        public int Fill(DataTable dataTable, int ProjectID)
        {
            // A table without a project condition is read without a WHERE clause and ignores the
            // ProjectID.
            if (this._ProjectCondition == null) return this.Fill(dataTable, null);
            return this.Fill(dataTable, this._ProjectCondition, ProjectID);
        }

        public int Fill(DataTable dataTable, string Condition, params object[] Values)
        {
            // Clearing happens before the connection opens, so the table is emptied even if the
            // query then fails.
            if (this.ClearBeforeFill) dataTable.Clear();
            using (DbConnection C = FormFunctions.Connection(Settings.ServerConnection))
            using (DbDataAdapter A = FormFunctions.Factory.CreateDataAdapter())
            {
                // The values are passed with the command, and the condition refers to them as @P0,
                // @P1 and so on.
                A.SelectCommand = FormFunctions.Command(C, "SELECT * FROM [" + this._Table + "]" + (Condition == null ? "" : " WHERE " + Condition), Values);
                // The schema is read only while the table has no columns, so the keys are recorded
                // only by the first Fill of an empty table. Update therefore needs this adapter to
                // have filled the table first.
                if (dataTable.Columns.Count == 0)
                {
                    A.FillSchema(dataTable, SchemaType.Source);
                    this._Keys.Clear();
                    // The keys are copied out before PrimaryKey is set to null below; after that,
                    // the table no longer knows them.
                    foreach (DataColumn K in dataTable.PrimaryKey) this._Keys.Add(K.ColumnName);
                    // the key is kept here, the database checks the rows when they are saved
                    dataTable.PrimaryKey = null;
                    // With no constraints, rows can be added or left incomplete in the editor; the
                    // database checks them when they are saved.
                    dataTable.Constraints.Clear();
                    foreach (DataColumn Col in dataTable.Columns)
                    {
                        // Every column accepts null while editing, whatever the database allows.
                        Col.AllowDBNull = true;
                        if (!Col.AutoIncrement) continue;
                        // New rows get -1, -2, -3 and so on, so they are easy to tell apart from
                        // saved rows until the database assigns the real value.
                        Col.AutoIncrementSeed = -1;
                        Col.AutoIncrementStep = -1;
                        // The value must stay writable so Update can put the database's identity
                        // into the row.
                        Col.ReadOnly = false;
                    }
                }
                // The returned number is the number of rows that Fill loaded.
                return A.Fill(dataTable);
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Writes the added, changed and deleted rows; an added row gets its identity value back
        /// </summary>
        public int Update(DataTable dataTable)
        {
            int Count = 0;
            List<DataColumn> Keys = new List<DataColumn>();
            // Turns the key names recorded by Fill into this table's columns. The column is
            // matched by name, so the table passed in must have the same columns.
            foreach (string K in this._Keys) Keys.Add(dataTable.Columns[K]);
            using (DbConnection C = FormFunctions.Connection(Settings.ServerConnection))
            {
                // Unchanged rows are skipped. Deleted rows are included, and only their original
                // values can still be read.
                foreach (DataRow R in dataTable.Select("", "", DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent | DataViewRowState.Added))
                {
                    List<object> Values = new List<object>();
                    string SQL;
                    // The parameter names follow the positions in Values, so @P0 is Values[0]. An
                    // UPDATE continues the numbering into its key condition.
                    if (R.RowState == DataRowState.Added)
                    {
                        List<string> Columns = new List<string>();
                        List<string> Parameters = new List<string>();
                        DataColumn Identity = null;
                        foreach (DataColumn Col in dataTable.Columns)
                        {
                            // The identity column is left out of the INSERT because the database
                            // assigns it.
                            if (Col.AutoIncrement) { Identity = Col; continue; }
                            Columns.Add("[" + Col.ColumnName + "]");
                            Parameters.Add("@P" + Values.Count.ToString());
                            Values.Add(R[Col]);
                        }
                        SQL = "INSERT INTO [" + this._Table + "] (" + string.Join(", ", Columns) + ") VALUES (" + string.Join(", ", Parameters) + ")";
                        // A table without an identity column falls through to the shared
                        // ExecuteNonQuery below.
                        if (Identity != null)
                        {
                            // The insert and SCOPE_IDENTITY run as one batch on the same
                            // connection, so the value returned is the one just generated.
                            object ID = FormFunctions.Command(C, SQL + "; SELECT SCOPE_IDENTITY()", Values.ToArray()).ExecuteScalar();
                            // The temporary value (for example -1) is kept so the rows that refer
                            // to it can be found after it is overwritten.
                            object Temporary = R[Identity];
                            // SCOPE_IDENTITY returns a decimal, so it is converted to the column's
                            // type, for example Int32.
                            R[Identity] = Convert.ChangeType(ID, Identity.DataType);
                            // the rows added under the new row (its roles, its archive identifiers) get the key the database gave it
                            if (dataTable.DataSet != null)
                                foreach (DataTable Child in dataTable.DataSet.Tables)
                                    if (Child != dataTable && Child.Columns.Contains(Identity.ColumnName))
                                        foreach (DataRow Row in Child.Select("[" + Identity.ColumnName + "] = " + Temporary.ToString()))
                                            Row[Identity.ColumnName] = R[Identity];
                            // Counts one row per insert, instead of adding ExecuteNonQuery's
                            // count.
                            Count++;
                            continue;
                        }
                    }
                    else if (R.RowState == DataRowState.Modified)
                    {
                        List<string> Set = new List<string>();
                        foreach (DataColumn Col in dataTable.Columns)
                        {
                            if (Col.AutoIncrement) continue;
                            // Every column except the identity is written, including key columns.
                            // If a key value changed, the WHERE clause still finds the row by its
                            // original value.
                            Set.Add("[" + Col.ColumnName + "] = @P" + Values.Count.ToString());
                            Values.Add(R[Col]);
                        }
                        // Example: columns ProjectID (key) and Name give "SET [ProjectID] = @P0,
                        // [Name] = @P1 WHERE [ProjectID] = @P2".
                        SQL = "UPDATE [" + this._Table + "] SET " + string.Join(", ", Set) + " WHERE " + this.KeyCondition(R, Keys, Values);
                    }
                    else
                        SQL = "DELETE FROM [" + this._Table + "] WHERE " + this.KeyCondition(R, Keys, Values);
                    // Added rows without an identity column and all updates and deletes end here;
                    // Count adds up the rows the database reports.
                    Count += FormFunctions.Command(C, SQL, Values.ToArray()).ExecuteNonQuery();
                }
            }
            // Runs only after every row has been sent. If a command throws, AcceptChanges is not
            // reached and all changes of the table stay pending.
            dataTable.AcceptChanges();
            return Count;
        }

        private string KeyCondition(DataRow R, List<DataColumn> Keys, List<object> Values)
        {
            List<string> Where = new List<string>();
            foreach (DataColumn K in Keys)
            {
                Where.Add("[" + K.ColumnName + "] = @P" + Values.Count.ToString());
                Values.Add(R[K, DataRowVersion.Original]);
            }
            return string.Join(" AND ", Where);
        }

        #endregion
    }

    public class ProjectTableAdapter : TableAdapterBase { public ProjectTableAdapter() : base("Project", "ProjectID = @P0") { } }
    public class ProjectSettingTableAdapter : TableAdapterBase { public ProjectSettingTableAdapter() : base("ProjectSetting", "ProjectID = @P0") { } }
    public class ProjectAgentTableAdapter : TableAdapterBase { public ProjectAgentTableAdapter() : base("ProjectAgent", "ProjectID = @P0") { } }
    public class ProjectAgentRoleTableAdapter : TableAdapterBase { public ProjectAgentRoleTableAdapter() : base("ProjectAgentRole", "ProjectID = @P0") { } }
    /// <summary>
    /// A list table without ProjectID is read whole (condition null).
    /// </summary>
    public class ProjectIdentifierTypeTableAdapter : TableAdapterBase { public ProjectIdentifierTypeTableAdapter() : base("ProjectIdentifierType", null) { } }
    public class ProjectLicenseTableAdapter : TableAdapterBase { public ProjectLicenseTableAdapter() : base("ProjectLicense", "ProjectID = @P0") { } }
    public class ProjectResourceTableAdapter : TableAdapterBase { public ProjectResourceTableAdapter() : base("ProjectResource", "ProjectID = @P0") { } }
    public class ProjectDescriptorTableAdapter : TableAdapterBase { public ProjectDescriptorTableAdapter() : base("ProjectDescriptor", "ProjectID = @P0") { } }
    public class ProjectDescriptorElementTableAdapter : TableAdapterBase { public ProjectDescriptorElementTableAdapter() : base("ProjectDescriptorElement", null) { } }
    public class ProjectIdentifierTableAdapter : TableAdapterBase { public ProjectIdentifierTableAdapter() : base("ProjectIdentifier", "ProjectID = @P0") { } }
    public class ProjectArchiveTableAdapter : TableAdapterBase { public ProjectArchiveTableAdapter() : base("ProjectArchive", "ProjectID = @P0") { } }
    public class ProjectReferenceTableAdapter : TableAdapterBase { public ProjectReferenceTableAdapter() : base("ProjectReference", "ProjectID = @P0") { } }
    public class Language_EnumTableAdapter : TableAdapterBase { public Language_EnumTableAdapter() : base("Language_Enum", null) { } }
    public class ProjectArchiveIdentifierTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Archive identifiers have no ProjectID, so they are selected through the archives that
        /// belong to the project.
        /// </summary>
        public ProjectArchiveIdentifierTableAdapter() : base("ProjectArchiveIdentifier", "ArchiveID IN (SELECT ArchiveID FROM ProjectArchive WHERE ProjectID = @P0)") { }
    }
}
