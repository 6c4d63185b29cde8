/*
 * Reads the columns and the primary key columns of a named table from INFORMATION_SCHEMA, using
 * two queries run in the constructor. Columns are keyed by name and keep their default text, or
 * null when there is none, together with the data type. Key columns keep the order of the key.
 * Errors from either query are logged by SqlFillTable and are not raised here.
 */
using System.Collections.Generic;
using System.Data;

namespace DiversityWorkbench.Data
{
    /// <summary>
    /// Columns and primary key of a table, read from INFORMATION_SCHEMA
    /// </summary>
    public class Table
    {
        private List<string> _PrimaryKeyColumnList = new List<string>();
        private Dictionary<string, TableColumn> _Columns = new Dictionary<string, TableColumn>();

        public Table(string Name, string ConnectionString)
        {
            ServerConnection S = new ServerConnection(ConnectionString);
            string Error = "";
            DataTable dt = new DataTable();
            // TABLE_CATALOG = DB_NAME() keeps out tables of the same name in other databases, and
            // the rows arrive in column order.
            FormFunctions.SqlFillTable(S, "SELECT COLUMN_NAME, COLUMN_DEFAULT, DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS " +
                "WHERE TABLE_NAME = @P0 AND TABLE_CATALOG = DB_NAME() ORDER BY ORDINAL_POSITION", ref dt, ref Error, Name);
            foreach (DataRow R in dt.Rows)
            {
                TableColumn C = new TableColumn();
                C.Name = R[0].ToString();
                // A DBNull default becomes null rather than "", so a column with no default can be
                // told apart from one whose default is empty text.
                C.ColumnDefault = R.IsNull(1) ? null : R[1].ToString();
                C.DataType = R[2].ToString();
                this._Columns[C.Name] = C;
            }
            dt = new DataTable();
            // The join on constraint name, table and catalog keeps only primary-key usages and
            // drops foreign and unique keys. K.ORDINAL_POSITION gives the key order, e.g. a key
            // (ProjectID, AgentID) lists ProjectID first.
            FormFunctions.SqlFillTable(S, "SELECT K.COLUMN_NAME FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE K " +
                "INNER JOIN INFORMATION_SCHEMA.TABLE_CONSTRAINTS T ON K.CONSTRAINT_NAME = T.CONSTRAINT_NAME " +
                "AND K.TABLE_NAME = T.TABLE_NAME AND K.TABLE_CATALOG = T.TABLE_CATALOG " +
                "WHERE T.CONSTRAINT_TYPE = 'PRIMARY KEY' AND K.TABLE_NAME = @P0 AND K.TABLE_CATALOG = DB_NAME() " +
                "ORDER BY K.ORDINAL_POSITION", ref dt, ref Error, Name);
            foreach (DataRow R in dt.Rows)
                this._PrimaryKeyColumnList.Add(R[0].ToString());
        }

        /// <summary>
        /// Returns the internal list itself, so a caller that changes it changes this table's key.
        /// </summary>
        public List<string> PrimaryKeyColumnList { get { return this._PrimaryKeyColumnList; } }

        public Dictionary<string, TableColumn> Columns { get { return this._Columns; } }
    }

    public class TableColumn
    {
        public string Name;
        public string ColumnDefault;
        public string DataType;
    }
}
