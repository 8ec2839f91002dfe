using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing;

namespace LORBEFEN.Datasource
{
    /// <summary>
    /// TOPdesk on its SQL Server database (the DependsOn data source). Newer TOPdesk databases keep
    /// unids as binary guids, older ones as base-62 strings; UseGuid tells which one this is.
    /// </summary>
    public abstract class TOPdesk : VirtualDataSource
    {
        private bool? _useGuid;

        protected override void Cleanup()
        {
            _useGuid = null;
            base.Cleanup();
        }

        /// <summary>True when the unid columns of the TOPdesk database are binary (guid) columns.</summary>
        public bool UseGuid
        {
            get
            {
                if (_useGuid == null)
                {
                    DataTable t = DependsOn.ExecuteTable(
                        "SELECT TOP 1 DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'unid'");
                    string type = t != null && t.Rows.Count > 0 ? t.Rows[0][0].ToString().ToLower() : "";
                    _useGuid = type.Contains("binary") || type == "uniqueidentifier";
                }
                return _useGuid.Value;
            }
        }

        /// <summary>
        /// Turns the binary unid columns of an imported table into their hex text, the form in
        /// which the consolidation compares and writes unids. Nothing changes for string unids.
        /// </summary>
        public void FixTableForBinaryUnids(string tableName)
        {
            if (!UseGuid) return;

            List<string> columns = new List<string>();
            using (SqlConnection con = DataSourceEntity.SqlClientImportConnection)
            using (SqlCommand cmd = new SqlCommand(
                "SELECT c.name FROM sys.columns c JOIN sys.types t ON t.user_type_id = c.user_type_id " +
                "WHERE c.object_id = OBJECT_ID(@table) AND t.name IN ('binary', 'varbinary')", con))
            {
                cmd.Parameters.AddWithValue("@table", "dbo.[" + tableName.Replace("]", "]]") + "]");
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read()) columns.Add(rdr.GetString(0));
                }
            }

            string table = "[" + tableName.Replace("]", "]]") + "]";
            foreach (string column in columns)
            {
                string col = "[" + column.Replace("]", "]]") + "]";
                string tmp = "[" + (column + "__hex").Replace("]", "]]") + "]";
                Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), string.Format("ALTER TABLE dbo.{0} ADD {1} varchar(34) NULL", table, tmp), true);
                Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), string.Format("UPDATE dbo.{0} SET {1} = LOWER(CONVERT(varchar(34), {2}, 2))", table, tmp, col), true);
                Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), string.Format("ALTER TABLE dbo.{0} DROP COLUMN {1}", table, col), true);
                Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), string.Format("EXEC sp_rename N'dbo.{0}.{1}', N'{2}', 'COLUMN'",
                    table.Replace("'", "''"), tmp.Replace("'", "''"), column.Replace("'", "''")), true);
            }
        }
    }
}
