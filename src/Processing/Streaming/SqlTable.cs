using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using LORBEFEN.Processing.Streaming.Meta;
using System.Text;
using System.Data;

namespace LORBEFEN.Processing.Streaming
{
    /// <summary>
    /// Helper for creating SQL tables without knowing the schema at compile time.
    /// </summary>
    class SqlTable
    {
        /// <summary>
        /// Create a table derived from the metadata info instead of a complied DDL.
        /// </summary>
        /// <param name="con"></param>
        /// <param name="tableNm"></param>
        /// <param name="columns"></param>
        public static void CreateTable(SqlConnection con, string tableNm, List<ColumnInfo> columns)
        {
            StringBuilder sql =new StringBuilder();
            // Drops an existing user table of that name first; the name is escaped both as a
            // string literal and as a bracketed identifier.
            sql.AppendFormat("if (select count(1) from sysobjects where xtype = N'U' and name = N'{0}') = 1 drop table [{1}] \r\n", tableNm.Replace("'", "''"), tableNm.Replace("]", "]]"));
            sql.AppendFormat("CREATE TABLE [{0}](", tableNm.Replace("]", "]]"));
            for (int i = 0; i < columns.Count; i++)
            {
                string typeNm = columns[i].TypeName;
                int size = columns[i].Size;
                // Only char and binary types get a length, for example nvarchar with size 50
                // becomes nvarchar(50).
                string precSize = typeNm.Contains("char") || typeNm.Contains("binary") ? $"({size})" : "";
                if (typeNm == "text")
                {
                    typeNm = "varchar(max)";
                    size = 0;
                }
                if (typeNm == "ntext")
                {
                    typeNm = "nvarchar(max)";
                    size = 0;
                }
                // Sizes over 8000 switch to (max) for char and binary types.
                if (size > 8000 && precSize != "")
                {
                    precSize = "(max)";
                }
                // Decimal columns are created as varchar(384); typeNm has no "char" in it when
                // precSize is chosen, so no length is appended.
                if (typeNm == "decimal")
                {
                    typeNm = "varchar(384)";
                }


                sql.AppendFormat("[{0}] {1}{2}, ", columns[i].Name.Replace("]", "]]"), typeNm, precSize);
            }
            // Removes the trailing ", " left after the last column; an empty column list would cut
            // into the header text.
            sql.Length -= 2;
            sql.Append(")");

            if (con.State != ConnectionState.Open)
                con.Open();

            new SqlCommand(sql.ToString(), con).ExecuteNonQuery();
        }
    }
}
