/*
 * Builds SQL Server T-SQL text, without running it, that compares an imported source table with an
 * imported target table according to one consolidation service's mapping links. The constructor
 * fixes both table names, and most generators walk the non-display key links again to build their
 * column, join and null-test lists. The batches share named tables, so their order matters.
 * TempAndExceptionsSQL creates the GetTmpName table of repeated source keys and copies those rows
 * to the exceptions table; CompareSQL joins that table while building the update, insert and
 * delete tables, then drops it. FetchNullsInKeyTable creates the nulls table that
 * RemoveDoublesWithNulls reads and drops, and the key-table statements create an empty key table
 * and fill it with distinct keys in TOP-sized batches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.CodeLibrary;
using SD.LLBLGen.Pro.DQE.SqlServer;
using LORBEFEN.EntityClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.Datasource;
using System.Collections;
using LORBEFEN.FactoryClasses;
using Prefix = System.Prefix;

namespace LORBEFEN.Processing
{
    /// <summary>
    /// An instance is bound to one service at construction; the generators read the captured
    /// mapping on every call, so changes to that mapping object show up in later calls except in
    /// the two cached batches.
    /// </summary>
    public class SQLDiff
    {
        /// <summary>
        /// Read on every call to list key, value, conditional and ordering columns, while the
        /// exception and nulls table names read the service's Mappings again each time.
        /// </summary>
        private MappingEntity _mappings;
        private System.String _sourceTable;
        private System.String _targetTable;
        private IConsolidationService _service;
        /// <summary>
        /// Caches for the duplicate-key and exception-table batches. An empty string means not
        /// built yet; once filled, they are returned unchanged for the rest of the instance's life
        /// even if the mappings change.
        /// </summary>
        string dublicatePKTableSql = string.Empty;
        string exceptionTableSql = string.Empty;

        public SQLDiff(IConsolidationService service)
        {
            _service = service;
            this._mappings = service.Mappings;
            // Both names are fixed here. The source uses only Prefix.Value and the mapping's
            // Source, while the target also carries the service's ConsolidationPrefix: prefix P,
            // source Src, consolidation prefix C and target Tgt give PIMPORTED_Src and
            // PIMPORTED_CTgt.
            _sourceTable = Prefix.Value + "IMPORTED_" + service.Mappings.Source;
            _targetTable = Prefix.Value + "IMPORTED_" + service.ConsolidationPrefix + service.Mappings.Target;
        }
        /// <summary>
        /// Returns the SQL that selects the rows that need to be updated
        /// </summary>
        public String UpdateListSQL
        {
            // Rebuilt on every read; the statements select into the service's UpdateTableName and,
            // unlike CompareSQL, are not wrapped in EXEC.
            get
            {
                return GenerateUpdateListSQL();
            }
        }

        /// <summary>
        /// Regenerated on each read: a table of source rows whose keys find no match in the target,
        /// named by the service's InsertTableName.
        /// </summary>
        public String InsertListSQL
        {
            get
            {
                return GenerateInsertListSQL();
            }
        }

        /// <summary>
        /// Regenerated on each read: a table of target rows whose keys find no match in the source,
        /// named by the service's DeleteTableName.
        /// </summary>
        public String DeleteListSQL
        {
            
            get
            {
                return GenerateDeleteListSQL();
            }
        }
        /// <summary>
        /// Joins the three list batches into one dynamic statement. The batch reads the GetTmpName
        /// table in its joins and then drops it, so the table from TempAndExceptionsSQL has to
        /// exist before this runs and is gone afterwards.
        /// </summary>
        public string CompareSQL()
        {
            string sql = GenerateUpdateListSQL() + GenerateInsertListSQL() + GenerateDeleteListSQL();
            sql += "\r\n" + String.Format("DROP TABLE {0}", GetTmpName);
            // Doubling every single quote lets the whole batch sit inside one N'...' literal for
            // EXEC; for example N'x' in the text becomes N''x'', which EXEC reads back as N'x'.
            sql = sql.Replace("'", "''");
            sql = "EXEC(N'" + sql + "')";
            return sql;
        }

        /// <summary>
        /// Returns an empty string for Ignore. Otherwise it builds three statements: one copies
        /// source rows with null key columns into the exceptions table, and two delete such rows
        /// from the source and the target table. Only non-display key links take part.
        /// </summary>
        public String GenerateNullKeyFix(NullKeyHandling nkh)
        {
            if (nkh == NullKeyHandling.Ignore)
                return "";

            StringBuilder sql = new StringBuilder();

            // MoveIfAny chains the null tests with OR, so a row qualifies when any key column is
            // null; any other non-Ignore value chains them with AND, so every key column must be
            // null.
            String op = nkh == NullKeyHandling.MoveIfAny ? "or " : "and ";

            StringBuilder srcNull = new StringBuilder();
            StringBuilder tgtNull = new StringBuilder();
            for (int i = 0; i < _mappings.MappingLink.Count; i++)
            {
                MappingLinkEntity mapping = _mappings.MappingLink[i];
                if (!mapping.DisplayOnly && mapping.IsKey)
                {
                    // Each key link adds one test to both lists, so the source and target
                    // conditions always have the same number of tests.
                    srcNull.AppendFormat("[{0}] is null {1}", mapping.SourceColumn, op);
                    tgtNull.AppendFormat("[{0}] is null {1}", mapping.TargetColumn, op);
                }
            }

            if (srcNull.Length > 0) // then also tgtNull.Length > 0
            {
                // Drops the trailing operator, whose length depends on the mode. With keys a and b
                // and MoveIfAny, '[a] is null or [b] is null or ' loses 3 characters; with AND it
                // loses 4.
                srcNull.Length -= op.Length;
                tgtNull.Length -= op.Length;
            }

            // separate nulls from keys

            sql.AppendLine();

            // The copy into the exceptions table comes before the source delete, so the removed
            // source rows are kept there; target rows with null keys are deleted without being
            // copied.
            sql.AppendFormat("INSERT INTO [{0}] SELECT * FROM [{1}] WHERE {2}", GetExceptionTableName, _sourceTable, srcNull);

            sql.AppendFormat("DELETE [{0}] WHERE {1}", _sourceTable, srcNull);
            sql.AppendFormat("DELETE [{0}] WHERE {1}", _targetTable, tgtNull);

            sql.AppendLine();
            sql.AppendLine();

            return sql.ToString();
        }

        /// <summary>
        /// -- get 'rows' with nulls in keys
        /// </summary>
        /// <returns></returns>
        public string FetchNullsInKeyTable()
        {
            // Builds a batch with two parts. The first is a SELECT INTO that copies every source
            // row with a null in any key column into the nulls table. The second is a metadata
            // query that returns the name and type name of each of those key columns in the new
            // table.
            StringBuilder sbSql = new StringBuilder();
            Dictionary<string, string> keyFields = new Dictionary<string, string>();
            for (int i = 0; i < _mappings.MappingLink.Count; i++)
            {
                MappingLinkEntity mapping = _mappings.MappingLink[i];
                if (!mapping.DisplayOnly && mapping.IsKey)
                {
                    // A source column mapped as a key more than once is listed only once.
                    keyFields[mapping.SourceColumn] = null;
                }
            }
            string tableName = GetNullsTableName;
            // select * also copies the source's ICM_RowID values, which RemoveDoublesWithNulls
            // later uses to find the same rows in the source.
            sbSql.AppendFormat("select * into [{0}] from [{1}] where ", tableName, _sourceTable);
            // columns are the union of all key fields
            foreach (string col in keyFields.Keys)
            {
                sbSql.AppendFormat(" [{0}] is null or", col);
            }

            // Removes the final 'or' after the last test; here the tests are always joined with
            // OR, whatever NullKeyHandling is in force elsewhere.
            sbSql.Length -= 2;

            sbSql.AppendLine();

            // find the datatypes in order to handle the change detections of rows with duplicate keys
            sbSql.AppendLine(@"select c.name fieldName, t.name typeName from sysobjects o join syscolumns c on c.id = o.id join systypes t on t.xtype = c.xtype ");
            // The metadata query filters on the nulls table's name, so it finds columns only
            // because the SELECT INTO earlier in the same batch has created that table.
            sbSql.AppendFormat(@"where o.name = '{0}' and c.name in (", tableName);

            foreach (string col in keyFields.Keys)
            {
                sbSql.AppendFormat("'{0}',", col);
            }

            // Removes the trailing comma of the quoted name list, so 'a','b', becomes 'a','b'
            // before the closing parenthesis.
            sbSql.Length--;

            sbSql.AppendLine(")");

            return sbSql.ToString();
        }

        /// <summary>
        /// removes the doubles among sets with null keys for instance:
        /// id contents of ean       mapping
        /// 1   null      1          primary key and null
        /// 2   null      2          primary key and null
        /// 3   1         3          duplicated
        /// 4   1         1          duplicated
        /// 5   2         7          duplicated
        /// 
        /// rank by pk and remove the bigger
        /// </summary>
        /// <param name="pkFields">primary keys with their type (varchar(512))</param>
        public string RemoveDoublesWithNulls(Dictionary<string, string> pkFields)
        {
            // Every row in a run of rows with equal keys is moved, including the first row of the
            // run, with nulls counting as equal to nulls. Rows are read in key order, and each is
            // compared only with the row fetched before it.
            StringBuilder sbSql = new StringBuilder();
            sbSql.AppendLine("SET NOCOUNT ON");
            int totalFields = pkFields.Count;

            // @pkN holds the current row's key N and @pkN_last holds the previous row's. N follows
            // the enumeration of pkFields.Keys, which every loop below repeats on the unchanged
            // dictionary, so each number names the same column throughout the script.
            sbSql.AppendLine("declare @icm_rowid int");
            sbSql.AppendLine("declare @icm_rowid_last int");

            // {0} = "" or "_last" for field declaration (pk0 pk1, pk2, pk0_last, pk1_last, ...)
            foreach (string whichPk in new string[] { string.Empty, "_last" })
            {
                int pkIdx = 0;
                foreach (string pkField in pkFields.Keys)
                {
                    // The dictionary value is pasted in as the SQL type, so it must be a complete
                    // type such as varchar(512). With two keys this emits @pk0, @pk1, @pk0_last
                    // and @pk1_last.
                    sbSql.AppendFormat("declare @pk{0}{1} {2}\r\n", pkIdx, whichPk, pkFields[pkField]);
                    pkIdx++;
                }
            }

            // declare "is null"s
            // {0} = "_isnull" or "_isnull_last" for field declaration
            foreach (string whichPk in new string[] { "_isnull", "_isnull_last" })
            {
                int pkIdx = 0;
                foreach (string pkField in pkFields.Keys)
                {
                    // The null flags let the script treat two nulls in the same column as equal,
                    // which a plain <> comparison would not.
                    sbSql.AppendFormat("declare @pk{0}{1} bit\r\n", pkIdx, whichPk);
                    pkIdx++;
                }
            }
            // flags
            sbSql.AppendLine("declare @first bit set @first = 1");
            sbSql.AppendLine("declare @firstInSet bit set @firstInSet = 1");
            sbSql.AppendLine("declare @changed bit");
            sbSql.AppendLine("declare @ids table (id int)");

            sbSql.AppendLine();
            sbSql.AppendLine();

            // A static cursor reads a snapshot of the nulls table, so its rows stay fixed while
            // the loop runs.
            sbSql.AppendLine("declare reader cursor static for");
            sbSql.Append("select ICM_RowID");

            foreach (string pk in pkFields.Keys)
            {
                sbSql.AppendFormat(", [{0}]", pk);
            }

            sbSql.AppendLine();

            // Orders by select-list positions 2 to n+1, skipping ICM_RowID at position 1; with
            // three keys this gives 'order by 2,3,4'. Sorting puts equal keys next to each other,
            // so comparing each row with the previous one finds every duplicate.
            sbSql.AppendFormat("from [{0}] order by ", GetNullsTableName);

            for (int i = 0; i < totalFields; i++)
            {
                sbSql.AppendFormat("{0},", 2 + i);
            }

            sbSql.Length--;

            sbSql.AppendLine();

            sbSql.AppendLine("OPEN reader");

            sbSql.Append("FETCH NEXT FROM reader INTO @icm_rowid");

            for (int i = 0; i < totalFields; i++)
            {
                sbSql.AppendFormat(", @pk{0}", i);
            }
            sbSql.AppendLine();
            sbSql.AppendLine();

            sbSql.AppendLine("WHILE @@FETCH_STATUS = 0");
            sbSql.AppendLine("BEGIN");

            sbSql.AppendLine("  select @changed = 0");

            for (int i = 0; i < totalFields; i++)
            {
                // Each null-flag line starts with a comma, so it extends the same select that
                // resets @changed.
                sbSql.AppendFormat("         ,@pk{0}_isnull = case when @pk{0} is null then 1 else 0 end\r\n", i);
            }

            sbSql.AppendLine();
            sbSql.AppendLine("  if @first = 0");
            sbSql.AppendLine("  begin");

            // A row differs from the previous one when any key is null in one row but not in the
            // other. Only when all null patterns match does the else-if chain compare the non-null
            // keys one by one.
            sbSql.Append("  if (");
            for (int i = 0; i < totalFields; i++)
            {
                sbSql.AppendFormat(" @pk{0}_isnull <> @pk{0}_isnull_last or", i);
            }

            sbSql.Length -= 2;
            sbSql.AppendLine(") set @changed = 1");

            for (int i = 0; i < totalFields; i++)
            {
                // Keys that are null in both rows are skipped, so (null, 5) after (null, 5) leaves
                // @changed at 0 and counts as a duplicate.
                sbSql.AppendFormat("    else if @pk{0}_isnull = 0 and @pk{0} <> @pk{0}_last set @changed = 1", i);
                // cmp pk
                sbSql.AppendLine();
            }

            sbSql.AppendLine("  end");
            sbSql.AppendLine("  else");
            sbSql.AppendLine("  begin");
            // The first row always sets @changed, so it can join @ids only later, as the previous
            // row of a duplicate run.
            sbSql.AppendLine("      select @first = 0, @changed = 1");
            sbSql.AppendLine("  end");
            // Trace with keys (null,1) for ids 10 and 11, then (null,2) for id 12. Row 11 matches
            // row 10, so 10 and 11 go into @ids and @firstInSet drops to 0. Row 12 differs, so
            // @firstInSet returns to 1 and the next run starts afresh.
            sbSql.AppendLine("  if @changed = 0");
            sbSql.AppendLine("  begin");
            sbSql.AppendLine("    if @firstInSet = 1");
            sbSql.AppendLine("    begin");
            sbSql.AppendLine("      insert into @ids VALUES(@icm_rowid_last)");
            sbSql.AppendLine("      set @firstInSet = 0");
            sbSql.AppendLine("    end");
            sbSql.AppendLine("    insert into @ids VALUES(@icm_rowid)");
            sbSql.AppendLine("  end");
            sbSql.AppendLine("  else");
            sbSql.AppendLine("  set @firstInSet = 1");

            // The current values become the previous ones only after the comparison, so each row
            // is checked against the row fetched just before it.
            sbSql.AppendLine("  select @icm_rowid_last = @icm_rowid");

            for (int i = 0; i < totalFields; i++)
            {
                sbSql.AppendFormat(", @pk{0}_last = @pk{0}\r\n", i);
            }
            for (int i = 0; i < totalFields; i++)
            {
                sbSql.AppendFormat("     , @pk{0}_isnull_last = @pk{0}_isnull\r\n", i);
            }

            sbSql.AppendLine();

            sbSql.Append("  FETCH NEXT FROM reader INTO @icm_rowid");

            for (int i = 0; i < totalFields; i++)
            {
                sbSql.AppendFormat(", @pk{0}", i);
            }
            sbSql.AppendLine();
            sbSql.AppendLine();
            sbSql.AppendLine("END");

            sbSql.AppendLine("CLOSE reader");
            sbSql.AppendLine("DEALLOCATE reader");

            sbSql.AppendLine();

            // After the cursor ends, rows whose ids were collected are copied from the source, not
            // from the nulls table, into the exceptions table and then deleted from the source.
            // The ids match because the nulls table was filled by select * from that source.
            sbSql.AppendFormat("insert into [{0}]\r\n", GetExceptionTableName);
            sbSql.AppendFormat("select S.* from [{0}] S\r\n", _sourceTable);
            sbSql.AppendLine("join @ids I ON I.id = S.ICM_RowID");

            sbSql.AppendLine();

            sbSql.AppendLine("delete N");
            sbSql.AppendFormat("FROM [{0}] N ", _sourceTable);
            sbSql.Append("JOIN @ids I ON I.id = N.ICM_RowID");
            sbSql.AppendLine();

            // The nulls table is dropped at the end, so FetchNullsInKeyTable's SELECT INTO must
            // run again before another pass.
            sbSql.AppendFormat("DROP TABLE [{0}]", GetNullsTableName);
            sbSql.AppendLine();
            sbSql.AppendLine();

            return sbSql.ToString();
        }

        public string TempAndExceptionsSQL
        {
            get
            {
                // The duplicate-key table is created first because the exception-table part reads
                // from it. Neither part is wrapped in EXEC, and both come from the instance caches
                // after the first read.
                String sql = "SET NOCOUNT ON\r\n" + GetSQLForTempDuplicatePKTable() + GetSQLForExceptionTable();
                return sql;
            }
        }

        /// <summary>
        /// Wraps the source-side key-table fill in EXEC with doubled quotes, in the same way as
        /// CompareSQL.
        /// </summary>
        public String FillkeyTableSQLWithSource(String keyTableName, Int32 topCount)
        {
            String sql = GeneratefillKeyTableSource(keyTableName, _sourceTable, topCount);
            sql = sql.Replace("'", "''");
            sql = "EXEC(N'" + sql + "')";
            return sql;
        }

        /// <summary>
        /// Same wrapping for the target side, where the key columns are the target columns of the
        /// key links.
        /// </summary>
        public String FillkeyTableSQLWithTarget(String keyTableName, Int32 topCount)
        {
            String sql = GeneratefillKeyTableTarget(keyTableName, _targetTable, topCount);
            sql = sql.Replace("'", "''");
            sql = "EXEC(N'" + sql + "')";
            return sql;
        }

        /// <summary>
        /// Creates the empty source-side key table; the statement is guarded so it does nothing
        /// when an object of that name already exists.
        /// </summary>
        public String CreatekeyTableSourceSQL(String keyTableName)
        {
            String sql = generateCreateKeyTableSourceSQL(keyTableName, _sourceTable);
            sql = sql.Replace("'", "''");
            sql = "EXEC(N'" + sql + "')";
            return sql;
        }

        public String CreatekeyTableTargetSQL(String keyTableName)
        {
            String sql = generateCreateKeyTableTargetSQL(keyTableName, _targetTable);
            sql = sql.Replace("'", "''");
            sql = "EXEC(N'" + sql + "')";
            return sql;
        }

        /// <summary>
        /// Builds a guarded SELECT TOP 0 ... INTO that creates the key table with only the distinct
        /// target key columns and no rows, taking their types from the given table. Any object of
        /// that name in sysobjects, not only a table, skips the creation.
        /// </summary>
        private String generateCreateKeyTableTargetSQL(String keyTableName, string targetTable)
        {
            ArrayList distinctKeys = new ArrayList(_mappings.MappingLink.Count);

            for (Int32 i = 0; i < _mappings.MappingLink.Count; i++)
            {
                MappingLinkEntity mapping = this._mappings.MappingLink[i];
                if (!mapping.DisplayOnly && mapping.IsKey && !distinctKeys.Contains(mapping.TargetColumn))
                {
                    distinctKeys.Add(mapping.TargetColumn);
                }
            }

            StringBuilder sql;

            sql = new StringBuilder();
            sql.AppendFormat("IF (SELECT COUNT(1) FROM sysobjects where name = N'{0}') = 0\r\n" +
                     "Select top 0 ", keyTableName);
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sql.AppendFormat(" [{0}], ", distinctKeys[i].ToString());
            }
            // Trims the ', ' after the last column. The key table name itself is not bracketed,
            // unlike the column and table names.
            sql.Length -= 2;
            sql.AppendFormat(" INTO {0}\r\n", keyTableName);
            sql.AppendFormat(" FROM [{0}]\r\n\r\n", targetTable);
            return sql.ToString();
        }

        /// <summary>
        /// Same as the target variant but with the source key columns, so the two key tables differ
        /// only in column names and types.
        /// </summary>
        private String generateCreateKeyTableSourceSQL(String keyTableName, string sourceTable)
        {
            ArrayList distinctKeys = new ArrayList(_mappings.MappingLink.Count);

            for (Int32 i = 0; i < _mappings.MappingLink.Count; i++)
            {
                MappingLinkEntity mapping = this._mappings.MappingLink[i];
                if (!mapping.DisplayOnly && mapping.IsKey && !distinctKeys.Contains(mapping.SourceColumn))
                {
                    distinctKeys.Add(mapping.SourceColumn);
                }
            }

            StringBuilder sql;

            sql = new StringBuilder();
            sql.AppendFormat("IF (SELECT COUNT(1) FROM sysobjects where name = N'{0}') = 0\r\n" +
                     "Select top 0 ", keyTableName);
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sql.AppendFormat(" [{0}], ", distinctKeys[i].ToString());
            }
            sql.Length -= 2;
            sql.AppendFormat(" INTO {0}\r\n", keyTableName);
            sql.AppendFormat(" FROM [{0}]\r\n\r\n", sourceTable);
            return sql.ToString();
        }

        /// <summary>
        /// Adds up to topCount distinct source key combinations that are not yet in the key table,
        /// taking the lowest first in ascending key order. Repeated calls walk through the keys
        /// batch by batch: with topCount 1000, the first call adds the first thousand combinations
        /// and the second call the next thousand.
        /// </summary>
        private String GeneratefillKeyTableSource(String keyTableName, string sourceTable, Int32 topCount)
        {
            ArrayList distinctKeys = new ArrayList(_mappings.MappingLink.Count);

            for (Int32 i = 0; i < _mappings.MappingLink.Count; i++)
            {
                MappingLinkEntity mapping = _mappings.MappingLink[i];
                if (!mapping.DisplayOnly && mapping.IsKey && !distinctKeys.Contains(mapping.SourceColumn))
                {
                    distinctKeys.Add(mapping.SourceColumn);
                }

            }

            StringBuilder sql;
            sql = new StringBuilder("INSERT ");
            sql.AppendFormat(" INTO {0}\r\n", keyTableName);
            sql.AppendFormat(" SELECT DISTINCT TOP {0} ", topCount);
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sql.AppendFormat(" S.[{0}], ", distinctKeys[i].ToString());
            }
            sql.Length -= 2;
            sql.AppendFormat(" from [{0}] S \r\n", sourceTable);
            // The LEFT JOIN, with every key column of K required to be null, keeps only
            // combinations that are missing from the key table.
            sql.AppendFormat(" LEFT JOIN {0} K ON ", keyTableName);
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sql.AppendFormat("S.[{0}] = K.[{0}] AND ", distinctKeys[i].ToString());
            }
            // Removes the trailing 'AND ' (4 characters), leaving the space before the line break.
            sql.Length -= 4;
            sql.Append("\r\n");
            sql.Append(" WHERE ");

            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sql.AppendFormat("K.[{0}] IS NULL AND ", distinctKeys[i].ToString());
            }
            sql.Length -= 4;
            sql.Append("\r\n");
            sql.Append(" ORDER BY ");
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sql.AppendFormat("S.[{0}] ASC , ", distinctKeys[i].ToString());
            }
            sql.Length -= 2;
            return sql.ToString();
        }

        /// <summary>
        /// Identical to the source version apart from using the target key columns. The table
        /// argument named sourceTable receives the target table from FillkeyTableSQLWithTarget.
        /// </summary>
        private String GeneratefillKeyTableTarget(String keyTableName, string sourceTable, Int32 topCount)
        {
            ArrayList distinctKeys = new ArrayList(_mappings.MappingLink.Count);

            for (Int32 i = 0; i < _mappings.MappingLink.Count; i++)
            {
                MappingLinkEntity mapping = _mappings.MappingLink[i];
                if (!mapping.DisplayOnly && mapping.IsKey && !distinctKeys.Contains(mapping.TargetColumn))
                {
                    distinctKeys.Add(mapping.TargetColumn);
                }

            }

            StringBuilder sql;
            sql = new StringBuilder("INSERT ");
            sql.AppendFormat(" INTO {0}\r\n", keyTableName);
            sql.AppendFormat(" SELECT DISTINCT TOP {0} ", topCount);
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sql.AppendFormat(" S.[{0}], ", distinctKeys[i].ToString());
            }
            sql.Length -= 2;
            sql.AppendFormat(" from [{0}] S \r\n", sourceTable);
            sql.AppendFormat(" LEFT JOIN {0} K ON ", keyTableName);
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sql.AppendFormat("S.[{0}] = K.[{0}] AND ", distinctKeys[i].ToString());
            }
            sql.Length -= 4;
            sql.Append("\r\n");
            sql.Append(" WHERE ");

            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sql.AppendFormat("K.[{0}] IS NULL AND ", distinctKeys[i].ToString());
            }
            sql.Length -= 4;
            sql.Append("\r\n");
            sql.Append(" ORDER BY ");
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sql.AppendFormat("S.[{0}] ASC , ", distinctKeys[i].ToString());
            }
            sql.Length -= 2;
            return sql.ToString();
        }

        private String GenerateUpdateListSQL()
        {
            return GenerateUpdateListSQL(string.Empty, false);
        }

        /// <summary>
        /// Selects source/target pairs that share a key into the service's update table; neither
        /// parameter affects the output. Each non-display, non-order-only link adds its source and
        /// target columns as S{i} and T{i}, where i is the link's position in the mapping list, so
        /// the aliases can skip numbers.
        /// </summary>
        private String GenerateUpdateListSQL(String keyTableName, Boolean hasRunOnce)
        {
            keyTableName += "_source";
            StringBuilder skeys = new StringBuilder("SELECT ");
            StringBuilder jkeys = new StringBuilder();
            StringBuilder wkeys = new StringBuilder(" WHERE ");
            StringBuilder orderBy = new StringBuilder(" ORDER BY ");

            // The MERGE join hints make SQL Server use merge joins for both the target match and
            // the later temp-table join.
            jkeys.AppendFormat("FROM [{0}] A\r\nINNER MERGE JOIN [{1}] B ON ", _sourceTable, _targetTable);

            MappingLinkCollection mappingLinkCollection = _mappings.MappingLink;
            int mappingLinkCount = mappingLinkCollection.Count;

            System.Collections.ArrayList keys = new System.Collections.ArrayList(mappingLinkCount);

            // Counts key links in mapping order to choose ICM_KEY columns. With key links at
            // positions 1 (HandleAsIs) and 3, position 1 compares A.[s1] with B.[t1] and position
            // 3 compares A.ICM_KEY1 with B.ICM_KEY1, because the HandleAsIs link also advanced the
            // counter.
            int actualKeyIndex = 0;

            HashSet<string> requiredFields = new HashSet<string>();

            for (int i = 0; i < mappingLinkCount; i++)
            {
                MappingLinkEntity mapping = mappingLinkCollection[i];

                if (mapping.DisplayOnly)
                    continue;

                if (!mapping.OrderOnly)
                {
                    if (mapping.IsKey)
                    {
                        // keys keeps each source key column only once; it drives the join to the
                        // temp table.
                        if (!keys.Contains(mapping.SourceColumn))
                        {
                            keys.Add(mapping.SourceColumn);
                        }

                        // HandleAsIs compares the raw source and target columns; other keys
                        // compare ICM_KEY columns, which must already exist on both tables.
                        if (mapping.HandleAsIs)
                        {
                            jkeys.AppendFormat("A.[{0}] = B.[{1}] AND ",
                                mapping.SourceColumn,
                                mapping.TargetColumn);
                        }
                        else
                        {
                            jkeys.AppendFormat("A.ICM_KEY{0} = B.ICM_KEY{0} AND ", actualKeyIndex);
                        }

                        actualKeyIndex++;

                        skeys.AppendFormat("A.[{1}] S{0}, B.[{2}] T{0}, ", i, mapping.SourceColumn, mapping.TargetColumn);
                    }
                    else
                        skeys.AppendFormat("A.[{1}] S{0}, B.[{2}] T{0}, ", i, mapping.SourceColumn, mapping.TargetColumn);

                    // A conditional column is taken from the source side under the alias C{i},
                    // with the same index as its link.
                    if (!string.IsNullOrEmpty(mapping.ConditionalColumn))
                        skeys.AppendFormat("A.[{0}] C{1}, ", mapping.ConditionalColumn, i);

                    // Required fields go into a set, so a field named by several links is selected
                    // only once.
                    if (!string.IsNullOrEmpty(mapping.RequiresField))
                        requiredFields.Add(mapping.RequiresField);
                }

                // Ordering columns come from any non-display link with OrderNr >= 0, order-only
                // links included. They are appended in mapping-list order, so OrderNr decides
                // which columns are used but not their sequence.
                if (_mappings.OrderedConsolidation && mapping.OrderNr >= 0)
                {
                    string order = mapping.SortOperator == SortOperator.Ascending ? "ASC" : "DESC";
                    string format = "A.[{0}] {1}, ";

                    // Integer-typed order columns are cast so they sort numerically; '10' then
                    // sorts after '9' rather than before it.
                    if (mapping.DataType == MappingLinkEntity.ConsolidationOrderDataType.Integer)
                    {
                        format = "CAST(A.[{0}] as INTEGER) {1}, ";
                    }

                    orderBy.AppendFormat(format, mapping.SourceColumn, order);
                }
            }
            // Primary-key columns are taken from B, the target side, because GeneratePKs looks
            // them up on the mapping's target data source.
            GeneratePKs(skeys, "B");
            String tableName = _service.UpdateTableName;

            // Required fields are emitted without a table alias, so each name must be unambiguous
            // across the joined tables.
            foreach(var field in requiredFields)
            {
                skeys.AppendFormat("[{0}], ", field);
            }

            // IDENTITY(int) in SELECT INTO numbers the rows as ICM_RowID, the column
            // GetPrimaryKeySql makes the clustered key; __$ICM_Changed$ starts at 0 for every row.
            skeys.Append(" IDENTITY (int) AS ICM_RowID, (CAST(0 as int)) AS [__$ICM_Changed$] \r\n");

            skeys.AppendFormat("INTO [{0}]\r\n", tableName);

            jkeys.Length -= 4;
            jkeys.Append("\r\n");
            // The temp table is joined once on each distinct source key column.
            jkeys.AppendFormat("LEFT MERGE JOIN {0} T ON ", GetTmpName);

            for (int i = 0; i < keys.Count; i++)
            {
                jkeys.AppendFormat("A.[{0}] = T.[{0}] AND ", keys[i]);
            }
            jkeys.Length -= 4;

            jkeys.Append("\r\n");

            // The update list has no WHERE filter: the builder is emptied and refilled with only a
            // line break and the optional ORDER BY.
            wkeys.Length = 0;
            wkeys.Append("\r\n");

            // ' ORDER BY ' is 10 characters, so a longer builder means at least one order column
            // was added. Removing 2 drops the trailing ', ', so ' ORDER BY A.[x] ASC, ' becomes '
            // ORDER BY A.[x] ASC'.
            if (_mappings.OrderedConsolidation && orderBy.Length > 10)
            {
                orderBy.Length -= 2;
                wkeys.Append(orderBy);
                wkeys.Append("\r\n");
            }

            // The SQLBuilder.DropObject text for the table comes before the SELECT INTO, and the
            // primary key is added after the table has been created.
            return "SET NOCOUNT ON\r\n" + SQLBuilder.DropObject(tableName, "table") + skeys.ToString() + jkeys.ToString() + wkeys.ToString() + GetPrimaryKeySql(tableName);
        }

        private String GenerateInsertListSQL()
        {
            return GenerateInsertListSQL(string.Empty);
        }

        /// <summary>
        /// Selects source rows without a target match into the service's insert table. Unlike the
        /// update list, it selects only source columns (S{i}) and keeps a WHERE clause that
        /// requires every key column on the B side to be null after the LEFT MERGE JOIN. The
        /// keyTableName parameter does not affect the output.
        /// </summary>
        private String GenerateInsertListSQL(String keyTableName)
        {
            SQLBuilder sb = new SQLBuilder(null);

            keyTableName += "_source";
            StringBuilder skeys = new StringBuilder("SELECT ");
            StringBuilder jkeys = new StringBuilder();
            StringBuilder wkeys = new StringBuilder(" WHERE ");
            StringBuilder orderBy = new StringBuilder(" ORDER BY ");

            jkeys.AppendFormat("FROM [{0}] A\r\nLEFT MERGE JOIN [{1}] B ON ", _sourceTable, _targetTable);

            MappingLinkCollection mappingLinkCollection = _mappings.MappingLink;
            int mappingLinkCount = mappingLinkCollection.Count;

            System.Collections.ArrayList keys = new ArrayList(mappingLinkCount);

            int actualKeyIndex = 0;

            HashSet<string> requiredFields = new HashSet<string>();

            for (int i = 0; i < mappingLinkCount; i++)
            {
                MappingLinkEntity mapping = mappingLinkCollection[i];

                if (mapping.DisplayOnly)
                    continue;

                if (!mapping.OrderOnly)
                {
                    if (mapping.IsKey)
                    {
                        if (!keys.Contains(mapping.SourceColumn))
                        {
                            keys.Add(mapping.SourceColumn);
                        }

                        if (mapping.HandleAsIs)
                        {
                            jkeys.AppendFormat("A.[{0}] = B.[{1}] AND ",
                                mapping.SourceColumn,
                                mapping.TargetColumn);
                            // Each key adds its null test together with its join term, so the
                            // WHERE clause checks exactly the columns used for matching.
                            wkeys.AppendFormat("B.[{0}] IS NULL AND ",
                                mapping.TargetColumn);
                        }
                        else
                        {
                            jkeys.AppendFormat("A.ICM_KEY{0} = B.ICM_KEY{0} AND ", actualKeyIndex);
                            wkeys.AppendFormat("B.ICM_KEY{0} IS NULL AND ", actualKeyIndex);
                        }

                        actualKeyIndex++;
                    }

                    skeys.AppendFormat("A.[{0}] S{1}, ", mapping.SourceColumn, i);

                    if (!string.IsNullOrEmpty(mapping.ConditionalColumn))
                        skeys.AppendFormat("A.[{0}] C{1}, ", mapping.ConditionalColumn, i);

                    if (!string.IsNullOrEmpty(mapping.RequiresField))
                        requiredFields.Add(mapping.RequiresField);
                }

                if (_mappings.OrderedConsolidation && mapping.OrderNr >= 0)
                {
                    string order = mapping.SortOperator == SortOperator.Ascending ? "ASC" : "DESC";
                    string format = "A.[{0}] {1}, ";

                    if (mapping.DataType == MappingLinkEntity.ConsolidationOrderDataType.Integer)
                    {
                        format = "CAST(A.[{0}] as INTEGER) {1}, ";
                    }

                    orderBy.AppendFormat(format, mapping.SourceColumn, order);
                }
            }

            // For uCMDBConsolidation services, two source columns named by mapping options are
            // added as __$SYS_SourceCI_ and __$SYS_Relation_, but only when both options are
            // non-empty.
            if (_service is uCMDBConsolidation)
            {
                string ciName = _mappings.GetOption("UcmdbRelatedCICol", "");
                string relationName = _mappings.GetOption("UcmdbRelationCol", "");
                if (ciName != "" && relationName != "")
                {
                    skeys.AppendFormat("A.[{0}] __$SYS_SourceCI_, A.[{1}] __$SYS_Relation_, ", ciName, relationName);
                }
            }

            string tableName = _service.InsertTableName;

            foreach (var field in requiredFields)
            {
                skeys.AppendFormat("[{0}], ", field);
            }

            skeys.Append(" IDENTITY (int) AS ICM_RowID \r\n");

            skeys.AppendFormat("INTO [{0}]\r\n", tableName);

            jkeys.Length -= 4;
            jkeys.Append("\r\n");
            jkeys.AppendFormat("LEFT JOIN {0} T ON ", GetTmpName);

            for (int i = 0; i < keys.Count; i++)
            {
                jkeys.AppendFormat("A.[{0}] = T.[{0}] AND ", keys[i].ToString());
            }
            jkeys.Length -= 4;

            jkeys.Append("\r\n");

            // Removes the trailing 'AND ' from the key tests; ' WHERE ' itself stays as the start
            // of the clause.
            wkeys.Length -= 4;
            wkeys.Append("\r\n");

            if (_mappings.OrderedConsolidation && orderBy.Length > 10)
            {
                orderBy.Length -= 2;
                wkeys.Append(orderBy);
                wkeys.Append("\r\n");
            }

            return "SET NOCOUNT ON\r\n" + SQLBuilder.DropObject(tableName, "table") + skeys.ToString() + jkeys.ToString() + wkeys.ToString() + GetPrimaryKeySql(tableName);
        }

        /// <summary>
        /// Makes ICM_RowID the clustered primary key of the new table, naming the constraint PK_
        /// plus the table name. The IDENTITY values from SELECT INTO are unique, so the constraint
        /// can be created.
        /// </summary>
        private static string GetPrimaryKeySql(string targetTableName)
        {
            StringBuilder statementSql = new StringBuilder("\r\n");

            statementSql.AppendFormat("ALTER TABLE [{0}] ADD CONSTRAINT ", targetTableName);

            statementSql.AppendFormat("[PK_{0}] PRIMARY KEY CLUSTERED (\t[ICM_RowID] ) ", targetTableName);
            statementSql.Append("WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]\r\n");

            return statementSql.ToString();
        }

        /// <summary>
        /// Builds, once per instance, a SELECT INTO of the GetTmpName table that holds each
        /// distinct source key combination occurring more than once. COUNT(column) skips nulls, so
        /// a group with a null key column counts 0 for it and is left out: with keys a and b, two
        /// rows (1, 2) qualify but two rows (1, null) do not.
        /// </summary>
        private string GetSQLForTempDuplicatePKTable()
        {
            if (dublicatePKTableSql != string.Empty)
                return dublicatePKTableSql;
            ArrayList distinctKeys = null;

            distinctKeys = new ArrayList(_mappings.MappingLink.Count);

            for (Int32 i = 0; i < _mappings.MappingLink.Count; i++)
            {
                MappingLinkEntity mapping = this._mappings.MappingLink[i];
                if (!mapping.DisplayOnly && mapping.IsKey && !distinctKeys.Contains(mapping.SourceColumn))
                {
                    distinctKeys.Add(mapping.SourceColumn);
                }
            }

            StringBuilder sbSql;
            StringBuilder sbGroupBy;

            sbSql = new StringBuilder("SELECT ");
            sbGroupBy = new StringBuilder();

            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sbSql.AppendFormat("[{0}], ", distinctKeys[i].ToString());
            }
            sbSql.Length -= 2;
            sbSql.AppendFormat(" INTO {0}", GetTmpName);
            sbSql.Append("\r\n");
            sbGroupBy.AppendFormat("FROM [{0}]", _sourceTable);
            sbGroupBy.Append("\r\n");
            sbGroupBy.Append("GROUP BY ");
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sbGroupBy.AppendFormat("[{0}], ", distinctKeys[i].ToString());
            }
            sbGroupBy.Length -= 2;
            sbGroupBy.Append("\r\n");
            sbGroupBy.Append("HAVING (");
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sbGroupBy.AppendFormat("COUNT([{0}])>1 ", distinctKeys[i].ToString());
                sbGroupBy.Append("AND ");
            }
            sbGroupBy.Length -= 4;
            sbGroupBy.Append(")");
            sbGroupBy.Append("\r\n\r\n");

            dublicatePKTableSql = sbSql.ToString() + sbGroupBy.ToString();
            return sbSql.ToString() + sbGroupBy.ToString();
        }

        /// <summary>
        /// Built from Prefix.Value, the consolidation prefix and the name of Task[0], so the
        /// mapping must have at least one task.
        /// </summary>
        public string GetExceptionTableName
        {
            get { return Prefix.Value + "IMPORTED_" + _service.ConsolidationPrefix + _service.Mappings.Task[0].Name + "_EXCEPTIONS"; }
        }

        /// <summary>
        /// Same pattern as the exceptions table with a _NULL suffix; FetchNullsInKeyTable creates
        /// this table and RemoveDoublesWithNulls drops it.
        /// </summary>
        public string GetNullsTableName
        {
            get { return Prefix.Value + "IMPORTED_" + _service.ConsolidationPrefix + _service.Mappings.Task[0].Name + "_NULL"; }
        }

        /// <summary>
        /// Depends only on Prefix.Value, so every instance with the same prefix names the same temp
        /// table; the name is not bracketed where it is used.
        /// </summary>
        public string GetTmpName
        {
            get { return Prefix.Value + "_TMP"; }
        }

        /// <summary>
        /// Builds, once per instance, the batch that copies source rows whose key combination is in
        /// the temp table into the exceptions table. If a user table (xtype U) of that name exists,
        /// it inserts only rows whose key is not already there; otherwise it creates the table
        /// under dbo by SELECT INTO with the source's columns.
        /// </summary>
        private string GetSQLForExceptionTable()
        {
            if (exceptionTableSql != string.Empty)
                return exceptionTableSql;
            ArrayList distinctKeys = null;

            distinctKeys = new ArrayList(_mappings.MappingLink.Count);

            for (Int32 i = 0; i < _mappings.MappingLink.Count; i++)
            {
                MappingLinkEntity mapping = this._mappings.MappingLink[i];
                if (!mapping.DisplayOnly && mapping.IsKey && !distinctKeys.Contains(mapping.SourceColumn))
                {
                    distinctKeys.Add(mapping.SourceColumn);
                }

            }
            StringBuilder sbSql;

            string tableName1 = GetExceptionTableName;

            sbSql = new StringBuilder();
            sbSql.Append("\r\n\r\n");
            sbSql.AppendFormat("IF (SELECT COUNT(1) FROM sysobjects where name = N'{0}' AND xtype = N'U') = 1", tableName1);
            sbSql.Append("\r\n");
            sbSql.Append("BEGIN");
            sbSql.Append("\r\n");
            sbSql.Append("\t");
            sbSql.AppendFormat("INSERT INTO [{0}]", tableName1);
            sbSql.Append("\r\n");
            sbSql.Append("\t");
            sbSql.Append("SELECT T.*");
            sbSql.Append("\r\n");
            sbSql.Append("\t");
            sbSql.AppendFormat("FROM {0} TMP", GetTmpName);
            sbSql.Append("\r\n");
            sbSql.Append("\t");
            sbSql.AppendFormat("INNER JOIN [{0}] T ON ", _sourceTable);
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sbSql.AppendFormat("T.[{0}] = TMP.[{0}] AND ", distinctKeys[i].ToString());
            }
            sbSql.Length -= 4;
            sbSql.Append("\r\n");
            sbSql.Append("\t");
            // The LEFT JOIN to the exceptions table, with its keys required to be null, skips key
            // combinations already recorded, so running the batch again does not add them a second
            // time.
            sbSql.AppendFormat("LEFT JOIN [{0}] E ON ", tableName1);
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sbSql.AppendFormat("E.[{0}] = TMP.[{0}] AND ", distinctKeys[i].ToString());
            }
            sbSql.Length -= 4;
            sbSql.Append("\r\n");
            sbSql.Append("\t");
            sbSql.Append("WHERE ");
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sbSql.AppendFormat("E.[{0}] IS NULL AND ", distinctKeys[i].ToString());
            }
            sbSql.Length -= 4;
            sbSql.Append("\r\n");
            sbSql.Append("END");
            sbSql.Append("\r\n");
            sbSql.Append("ELSE");
            sbSql.Append("\r\n");
            sbSql.Append("BEGIN");
            sbSql.Append("\r\n");
            sbSql.Append("\t");
            sbSql.Append("SELECT T.*");
            sbSql.Append("\r\n");
            sbSql.Append("\t");
            sbSql.AppendFormat("INTO [dbo].[{0}]", tableName1);
            sbSql.Append("\r\n");
            sbSql.Append("\t");
            sbSql.AppendFormat("FROM {0} TMP", GetTmpName);
            sbSql.Append("\r\n");
            sbSql.Append("\t");
            sbSql.AppendFormat("INNER JOIN [{0}] T ON ", _sourceTable);
            for (int i = 0; i < distinctKeys.Count; i++)
            {
                sbSql.AppendFormat("T.[{0}] = TMP.[{0}] AND ", distinctKeys[i].ToString());
            }
            sbSql.Length -= 4;
            sbSql.Append("\r\n");
            sbSql.Append("END");
            sbSql.Append("\r\n\r\n");
            exceptionTableSql = sbSql.ToString();
            return sbSql.ToString();
        }

        private String GenerateDeleteListSQL()
        {
            return GenerateDeleteListSQL(string.Empty);
        }

        /// <summary>
        /// Selects target rows with no source match into the service's delete table, so here the
        /// target is A and the source is B, the reverse of the other lists. Each non-display key
        /// link joins on B and is tested for null there. Every non-display link, order-only ones
        /// included, adds its target column as T{i}, and conditional columns are read from B.
        /// </summary>
        private String GenerateDeleteListSQL(String keyTableName)
        {
            SQLBuilder sb = new SQLBuilder(null);

            keyTableName += "_target";
            StringBuilder skeys = new StringBuilder("SELECT ");
            StringBuilder jkeys = new StringBuilder();
            StringBuilder wkeys = new StringBuilder("WHERE ");

            jkeys.AppendFormat("FROM [{0}] A\r\nLEFT JOIN [{1}] B ON ", _targetTable, _sourceTable);

            MappingLinkCollection mappingLinkCollection = _mappings.MappingLink;

            int mappingLinkCount = mappingLinkCollection.Count;

            System.Collections.ArrayList keys = new System.Collections.ArrayList(mappingLinkCount);
            System.Collections.ArrayList targetKeys = new ArrayList(mappingLinkCount);

            int actualKeyIndex = 0;

            for (int i = 0; i < mappingLinkCount; i++)
            {
                MappingLinkEntity mapping = mappingLinkCollection[i];

                if (mapping.DisplayOnly)
                    continue;

                if (mapping.IsKey)
                {
                    if (!keys.Contains(mapping.SourceColumn))
                    {
                        keys.Add(mapping.SourceColumn);
                    }
                    if (!targetKeys.Contains(mapping.TargetColumn))
                    {
                        targetKeys.Add(mapping.TargetColumn);
                    }

                    if (mapping.HandleAsIs)
                    {
                        jkeys.AppendFormat("B.[{0}] = A.[{1}] AND ", mapping.SourceColumn, mapping.TargetColumn);
                        wkeys.AppendFormat("B.[{0}] IS NULL AND ",
                            mapping.SourceColumn);
                    }
                    else
                    {
                        jkeys.AppendFormat("A.ICM_KEY{0} = B.ICM_KEY{0} AND ", actualKeyIndex);
                        wkeys.AppendFormat("B.ICM_KEY{0} IS NULL AND ", actualKeyIndex);
                    }
                    actualKeyIndex++;

                }

                skeys.AppendFormat("A.[{0}] T{1}, ", mapping.TargetColumn, i);

                if (!string.IsNullOrEmpty(mapping.ConditionalColumn))
                    skeys.AppendFormat("B.[{0}] C{1}, ", mapping.ConditionalColumn, i);

            }

            GeneratePKs(skeys, "A");

            String tableName = _service.DeleteTableName;

            skeys.Append(" IDENTITY (int) AS ICM_RowID \r\n");

            skeys.AppendFormat("INTO [{0}]\r\n", tableName);

            jkeys.Length -= 4;
            jkeys.Append("\r\n");
            // The temp table is joined on B's key columns, and all of them must also be null in T,
            // in addition to the B-side null tests added in the loop.
            jkeys.AppendFormat("LEFT JOIN {0} T ON ", GetTmpName);

            for (int i = 0; i < keys.Count; i++)
            {
                jkeys.AppendFormat("B.[{0}] = T.[{0}] AND ", keys[i].ToString());
            }

            jkeys.Length -= 4;
            jkeys.Append("\r\n");

            for (int i = 0; i < keys.Count; i++)
            {
                wkeys.AppendFormat("T.[{0}] IS NULL AND ", keys[i].ToString());
            }

            wkeys.Length -= 4;
            wkeys.Append("\r\n");

            return "SET NOCOUNT ON\r\n" + SQLBuilder.DropObject(tableName, "table") + skeys.ToString() + jkeys.ToString() + wkeys.ToString() + GetPrimaryKeySql(tableName);
        }

        /// <summary>
        /// Appends the target's primary-key columns, numbered __$PK0, __$PK1 and so on in
        /// PrimaryKeys order, to the given select list under the given alias. Nothing is added
        /// unless the service requires a primary key, has a target data source, and that source
        /// finds the mapping target with a primary-key list.
        /// </summary>
        private void GeneratePKs(StringBuilder select, string prefix)
        {
            if (!_service.PrimaryKeyRequired)
                return;

            if (_service.TargetDataSource == null)
                return;

            DSSource source = _service.TargetDataSource.FindDSSource(_mappings.Target, null);
            if (source != null)
            {
                if (source.PrimaryKeys != null)
                {
                    int counter = 0;
                    // With UseRealPrimaryKeyName, each real key column is aliased to __$PKn;
                    // otherwise the table must already have columns named __$PKn.
                    if (_service.UseRealPrimaryKeyName)
                    {
                        foreach (dsPrimaryKey pkName in source.PrimaryKeys)
                        {
                            select.AppendFormat("{2}.[{0}] [__$PK{1}], ", pkName.Name, counter, prefix);
                            counter++;
                        }
                    }
                    else
                    {
                        foreach (dsPrimaryKey pkName in source.PrimaryKeys)
                        {
                            select.AppendFormat("{1}.[__$PK{0}], ", counter, prefix);
                            counter++;
                        }
                    }
                }
            }
        }
    }
}
