/*
 * Loads a DataBlock into SQL Server through an ISQLExecuter. It drops and recreates a table named
 * after the block, creates a temporary stored procedure that reads an XML parameter with OPENXML
 * and inserts the rows, sends the rows as one XML string, and then drops the procedure. The steps
 * share state in fields: ExportCreateTable fills columnList, ExportCreateProcedure reads it and
 * sets procedureName, and CreateXML writes the xml that ExportXmlData sends. Calls must run in the
 * order Start, PushData, Close. Included columns are numbered p0, p1, … in both the procedure's
 * WITH clause and the XML attributes, so the two numberings must stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace LORBEFEN.CodeLibrary
{
    /// <summary>
    /// A name and value pair passed to ISQLExecuter.ExecuteSP. ExportXmlData gives the name without
    /// "@".
    /// </summary>
    public class SQLParam {
        public readonly string Name;
        public readonly object Data;

        public SQLParam(string name, object data)
        {
            Name = name;
            Data = data;
        }
    }

    public class SQLServerExport
    {
        ISQLExecuter Executer;

        /// <summary>
        /// Block is set by ExportToSQLStart and cleared by ExportToSQLClose, and the parameterless
        /// methods all read it.
        /// </summary>
        DataBlock Block;
        string columnList;
        string xml;
        string procedureName;

        private void ExecuteSQL(string sql)
        {
            Executer.ExecuteSQL(sql);
        }

        private void ExecuteSP(string procedureName, SQLParam[] spparams)
        {
            Executer.ExecuteSP(procedureName, spparams);
        }

        /// <summary>
        /// Doubles "]" so the name stays inside the [..] brackets it is placed in; null passes
        /// through.
        /// </summary>
        private static string EscapeIdentifier(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles "'" for use inside an N'..' string literal.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public SQLServerExport(ISQLExecuter executer)
        {
            Executer = executer;
        }

        public string GetSQLColumnDef(ColumnInfo info)
        {
            return GetSQLColumnDef(info, info.Name);
        }

        public string GetSQLColumnDef(ColumnInfo info, string name)
        {
            name = EscapeIdentifier(name);
            // For example, a string column with Length 50 gives "[Name] nvarchar (50)", Length -1
            // or 8000 gives nvarchar (max), decimals are stored as text, and any type code not
            // listed throws.
            switch (System.Type.GetTypeCode(info.Type))
            {
                case TypeCode.String: return string.Format("[{0}] nvarchar ({1})", name, 
                    (info.Length == 8000 || info.Length == -1) ? "max" : info.Length.ToString());
                case TypeCode.Int32: return string.Format("[{0}] int", name);
                case TypeCode.Int16: return string.Format("[{0}] smallint", name);
                case TypeCode.Int64: return string.Format("[{0}] bigint", name);
                case TypeCode.Boolean: return string.Format("[{0}] bit", name);
                case TypeCode.Double: return string.Format("[{0}] float", name);
                case TypeCode.Single: return string.Format("[{0}] real", name);
                case TypeCode.Decimal: return string.Format("[{0}] nvarchar (200)", name);
                case TypeCode.Byte: return string.Format("[{0}] tinyint", name);
                case TypeCode.DateTime: return string.Format("[{0}] datetime", name);
            }
            throw new Exception(string.Format("Column " + info.Name + " has unknown type " + info.Type.Name));
        }

        /// <summary>
        /// {0} is the procedure name, {1} the table and {2} the WITH column list. OPENXML flag 1
        /// maps the attributes of each /ROOT/x element to the WITH columns, and the selected values
        /// fill the table's non-identity columns by position.
        /// </summary>
        const string cCreateSP = @"CREATE PROCEDURE {0} @data nvarchar(max)
AS
DECLARE @idoc INT
EXEC sp_xml_preparedocument @idoc OUTPUT, @data
INSERT INTO [{1}]
SELECT * FROM OPENXML(@idoc, '/ROOT/x', 1)
WITH ({2})
EXEC sp_xml_removedocument @idoc";
        /// <summary>
        /// Создает таблицу в SQL Server
        /// </summary>
        public void ExportCreateTable()
        {
            ExportCreateTable(Block);
        }

        public void ExportCreateTable(DataBlock block)
        {
            // Only a user table (xtype U) with exactly this name is dropped.
            string sql = string.Format(@"if (select count(1) from sysobjects where name = N'{0}' and xtype = N'U') = 1 drop table [{1}]", EscapeLiteral(block.TableName), EscapeIdentifier(block.TableName));
            ExecuteSQL(sql);

            for (int i = 0; i < block.Meta.Length; i++)
            {
                ColumnInfo info = block.Meta[i];
                if (info.Include)
                {
                    // The index in the message counts all columns, excluded ones too.
                    if (info.Name == null || info.Name == "")
                    {
                        throw new Exception(string.Format("Column {0} not defined and/or has no name", i));
                    }
                }
            }

            StringBuilder def = new StringBuilder();
            def.AppendFormat("CREATE TABLE dbo.[{0}] (\r\n", EscapeIdentifier(block.TableName));
            def.Append("[ICM_RowID] [int] IDENTITY (1, 1) PRIMARY KEY\r\n, ");
            int colNo = 0;
            columnList = "";
            foreach (ColumnInfo info in block.Meta)
            {
                if (info.Include)
                {
                    def.AppendFormat("{0}\r\n, ", GetSQLColumnDef(info));
                    // Uses the same counting order as attrNo in CreateXML, so p0 is always the
                    // first included column.
                    columnList += GetSQLColumnDef(info, "p" + (colNo++)) + "\r\n, ";
                }
            }
            // Strips the trailing ", ". If no column is included, the list is empty and Substring
            // throws.
            columnList = columnList.Substring(0, columnList.Length - 2);
            def.Length -= 2;
            def.Append(")\r\n");
            ExecuteSQL(def.ToString());
        }

        public void ExportCreateProcedure()
        {
            // A fresh GUID in "N" format has no hyphens, so the name needs no quoting.
            // ExportCreateTable must have run first to fill columnList.
            procedureName = "sp_tmp_" + Guid.NewGuid().ToString("N");
            string spDef = string.Format(cCreateSP, procedureName, EscapeIdentifier(Block.TableName), columnList);
            ExecuteSQL(spDef);
        }

        /// <summary>
        /// The arrays are parallel: escapes[i] becomes escapes_codes[i]. The '&amp;' entry comes
        /// first so the '&amp;' of entities added later is not escaped again.
        /// </summary>
        char[] escapes = new char[] { '&', '<', '>', '"', '\'', '\r', '\n', '\t' };
        string[] escapes_codes = new string[] { "&amp;", "&lt;", "&gt;", "&quot;", "&apos;", "&#xD;", "&#xA;", "&#x9;" };

        public string EscapeXml(string str)
        {
            if (str.LastIndexOfAny(escapes) == -1) return str;
            for (int i = 0; i < escapes.Length; i++)
            {
                str = str.Replace(escapes[i].ToString(), escapes_codes[i]);
            }
            return str;
        }

        public void CreateXML()
        {
            // Looks up one XmlConvert.ToString overload per included column type. Types without an
            // exact single-argument overload, such as string, get no entry and fall back to
            // EscapeXml.
            Dictionary<Type, MethodInfo> castMethods = new Dictionary<Type, MethodInfo>();
            foreach (ColumnInfo info in Block.Meta)
            {
                if (info.Include && !castMethods.ContainsKey(info.Type))
                {
                    MethodInfo mi = typeof(System.Xml.XmlConvert).GetMethod("ToString", new[] { info.Type });
                    if (mi != null)
                        castMethods.Add(info.Type, mi);
                }
            }

            try
            {
                if (Block.Data.Count > 0)
                {
                    StringBuilder stb = new StringBuilder();
                    stb.Append("<ROOT>\r\n");
                    foreach (object[] row in Block.Data)
                    {
                        stb.AppendFormat("<x ", row);
                        int colNo = 0;
                        // Loops by index over the row, so Meta must have at least row.Length
                        // entries.
                        for (int i = 0; i < row.Length; i++)
                            if (Block.Meta[i].Include)
                            {
                                // The counter advances even for a null value, so the attribute
                                // numbers stay aligned with columnList.
                                int attrNo = colNo++;
                                object ob = row[i];
                                // A null value writes no attribute, and OPENXML then reads that
                                // column as NULL.
                                if (ob != null)
                                {
                                    Type ob_type = ob.GetType();
                                    string strValue = null;
                                    if (ob_type == typeof(DateTime))
                                    {
                                        // DateTime bypasses XmlConvert and is written with a fixed
                                        // pattern down to milliseconds.
                                        strValue = ((DateTime)ob).ToString("yyyy.MM.dd HH:mm:ss.fff");
                                    }
                                    else
                                    {
                                        MethodInfo mi;
                                        // The lookup uses the value's runtime type, so a value
                                        // whose type differs from its column's type is written
                                        // through EscapeXml.
                                        if (castMethods.TryGetValue(ob_type, out mi))
                                        {
                                            strValue = (string)mi.Invoke(null, new[] { ob });
                                        }
                                        else
                                        {
                                            strValue = EscapeXml(ob.ToString());
                                        }
                                    }
                                    stb.AppendFormat(" p{0}=\"{1}\"", attrNo, strValue);
                                }
                            }
                        stb.Append("></x>\r\n");
                    }
                    stb.Append("</ROOT>\r\n");
                    xml = stb.ToString();
                }
            }
            catch
            {
                throw;
            }
        }

        private void ExportXmlData()
        {
            try
            {
                SQLParam[] spparams = new[] { new SQLParam("data", xml) };
                // Nothing is sent if no procedure was created.
                if (procedureName != null)
                    ExecuteSP(procedureName, spparams);
            }
            catch
            {
                throw;
            }
        }

        public void ExportDropProcedure()
        {
            if (procedureName != null)
            {
                // The name contains only letters, digits and underscores, so it is concatenated
                // unquoted.
                string spDel = "DROP PROCEDURE " + procedureName;
                ExecuteSQL(spDel);
            }
        }



        public void ExportToSQLStart(DataBlock block)
        {
            Block = block;
            // The table must be created before the procedure, because the procedure's definition
            // uses the columnList it builds.
            ExportCreateTable();
            ExportCreateProcedure();
        }

        /// <summary>
        /// Can be called repeatedly. For example, if a caller adds 1000 rows and pushes, then adds
        /// 500 more and pushes again, the second call sends only those 500 because each push clears
        /// Block.Data.
        /// </summary>
        public void ExportToSQLPushData()
        {
            if (Block.Data.Count == 0) return;
            CreateXML();
            ExportXmlData();
            Block.Data.Clear();
        }

        /// <summary>
        /// Drops only the procedure; the table and the rows inserted into it remain.
        /// </summary>
        public void ExportToSQLClose()
        {
            ExportDropProcedure();
            Block = null;
            procedureName = "";
            columnList = "";
            xml = "";
        }

        /// <summary>
        /// The finally block drops the procedure even when pushing fails, but a failure inside
        /// ExportToSQLStart skips Close.
        /// </summary>
        public void ExportToSQL(DataBlock block) { 
            ExportToSQLStart(block);
            try
            {
                ExportToSQLPushData();
            }
            finally
            {
                ExportToSQLClose();
            }
        }
    }

}
