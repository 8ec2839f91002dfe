using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using LORBEFEN.CodeLibrary;
using LORBEFEN.CollectionClasses;
using LORBEFEN.Core;
using LORBEFEN.Datasource;
using LORBEFEN.EntityClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.Streaming;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.Processing
{
    public class ConsolidationEngine
    {
        /// <summary>
        /// Updates, Inserts and Deletes are set by both compare paths through GetSchemaTable, so
        /// they hold the column layout of a view over the service's result table as returned by
        /// Job.ExecuteSchemaDT, with TableName set to the view name.
        /// </summary>
        public DataTable Updates;
        public DataTable Inserts;
        public DataTable Deletes;
        /// <summary>
        /// Unlike the other three, this is loaded with SELECT * and so holds the exception rows
        /// themselves. The SQL path reads the table named by SQLDiff, the streamed path the one
        /// named by the service.
        /// </summary>
        public DataTable Exceptions;

        public string ConnectionString;
        /// <summary>
        /// Null until GetDBOptions runs; the GetCaseSensitivity property loads it on first read,
        /// and later reads reuse the cached value for the life of this engine.
        /// </summary>
        private bool? caseSensitivity;
        /// <summary>
        /// Filled by the same GetDBOptions call, so whichever of GetCaseSensitivity or
        /// DecimalSeparator is read first loads both. ProcessInputs reads this field directly when
        /// it copies the culture, which works there because GetCaseSensitivity is read earlier in
        /// that method and fills it.
        /// </summary>
        private string decimalSeparator;
        /// <summary>
        /// Running item number passed to Audit.Add. CheckPivot increments it once per call and
        /// nothing in this class resets it, so numbering continues across modification types and
        /// batches.
        /// </summary>
        private int ProcessedItemsCount;
        /// <summary>
        /// Set when a batch or a single item fails while processing continues, or when
        /// PerformStreamedConsolidate catches an exception; its finally block then calls
        /// Audit.FailAudit. Every assignment in this class sets it to true.
        /// </summary>
        private bool consolidateFailures;
        private int updatedCount;
        private int insertedCount;
        private int deletedCount;

        /// <summary>
        /// Number of pivots collected before PerformStreamedConsolidate hands them to ProcessBatch.
        /// It is also the initial capacity of the pivot list and the total printed in per-item
        /// failure messages.
        /// </summary>
        private int batchSize = 500;

        /// <summary>
        /// LogOnly makes consolidation record an audit change log without calling the service's
        /// StartConsolidate, FinishConsolidate or commit methods. ContinueOnFailedBatch turns a
        /// failed batch from a thrown BatchExecutionException into a message plus
        /// consolidateFailures, and ContinueBatchPerItem additionally retries the failed batch one
        /// item at a time.
        /// </summary>
        public ConsolidationEngine(IConsolidationService service, bool performAudit, bool logOnly, bool continueOnFailedBatch, bool continueBatchPerItem)
        {
            Service = service;
            PerformAudit = performAudit;
            LogOnly = logOnly;
            ContinueOnFailedBatch = continueOnFailedBatch;
            ContinueBatchPerItem = continueBatchPerItem;
        }

        /// <summary>
        /// Leaves LogOnly, ContinueOnFailedBatch and ContinueBatchPerItem false, so a failed batch
        /// stops consolidation with an exception.
        /// </summary>
        public ConsolidationEngine(IConsolidationService service, bool performAudit)
            : this(service, performAudit, false, false, false)
        {
        }

        /// <summary>
        /// Positions in this collection are the link indexes used throughout: the i in the S{i},
        /// T{i} and C{i} column aliases, and the index into Pivot.OldValues and NewValues in
        /// CheckPivot.
        /// </summary>
        MappingLinkCollection MappingLinks {
            get { return Service.Mappings.MappingLink; }
        }

        public IConsolidationService Service { get; private set; }
        public Audit Audit { get; set; }
        public bool LogOnly { get; set; }
        public bool ContinueOnFailedBatch { get; set; }
        public bool ContinueBatchPerItem { get; set; }

        /// <summary>
        /// When true, PerformStreamedConsolidate creates an Audit; LogOnly also creates one
        /// regardless of this flag.
        /// </summary>
        bool PerformAudit { get; set; }

        /// <summary>
        /// Helper method to get a DataSource independent list of available and programmed
        /// action types.
        /// </summary>
        public DataTable GetActionTypes()
        {
            // Row IDs 0 to 5 are fixed here and do not come from any data source. AcceptChanges
            // marks the rows Unchanged, so users of the table do not see them as pending
            // additions.
            var result = new DataTable("ActionTypes");
            result.Columns.Add("RowID", typeof(int));
            result.Columns.Add("Name");

            result.Rows.Add(new object[] { 0, "Default" });
            result.Rows.Add(new object[] { 1, "Export Once" });
            result.Rows.Add(new object[] { 2, "Ignore Once" });
            result.Rows.Add(new object[] { 3, "Export Always" });
            result.Rows.Add(new object[] { 4, "Ignore Always" });
            result.Rows.Add(new object[] { 5, "Export Unconditional" });
            result.AcceptChanges();
            return result;
        }

        /// <summary>
        /// Expects keyList to end with a two-character separator as produced by the key-list
        /// builders. For example "[A], [B], " becomes "[A], [B]", and the index name part becomes
        /// "A_ B" once commas turn into underscores and brackets are dropped. The returned script
        /// creates &lt;table&gt;_&lt;part&gt;_idx only when sysindexes has no index of that name,
        /// so running it a second time does nothing. A list shorter than two characters makes
        /// Substring throw; the message is logged and the exception rethrown.
        /// </summary>
        private string createIndex(string tableName, string keyList)
        {
            string indexSql = "";
            
            try
            {
                keyList = keyList.Substring(0, keyList.Length - 2);
                string name = keyList.Replace(",", "_").Replace("[", "").Replace("]","");
                indexSql = "IF(select count(1) from sysindexes where name = N'" + tableName + "_" + name + "_idx') = 0\r\n";
                indexSql += "CREATE INDEX[" + tableName + "_" + name + "_idx] ON [" + tableName + "]("+keyList+") ON [PRIMARY]";
            }
            catch (Exception indexException)
            {
                DebugOutput.Write(indexException.Message);
                throw;
            }

            return indexSql;
        }

        /// <summary>
        /// Collects the target column names of key links that are not display-only, each bracketed
        /// and followed by ", ", which is the trailing separator createIndex strips.
        /// </summary>
        private string getCreateIndexAndKeysTarget(string indexTable)
        {
            StringBuilder keysTarget = new StringBuilder();

            foreach (MappingLinkEntity element in MappingLinks)
            {
                if (!element.DisplayOnly && element.IsKey)
                {
                    keysTarget.AppendFormat("[{0}], ", element.TargetColumn);
                }
            }

            return createIndex(indexTable, keysTarget.ToString());
        }

        /// <summary>
        /// Same as getCreateIndexAndKeysTarget but with the source column names, for indexing the
        /// imported source table.
        /// </summary>
        private string getCreateIndexAndKeysSource(string indexTable)
        {
            StringBuilder keysSource = new StringBuilder();

            foreach (MappingLinkEntity element in MappingLinks)
            {
                if (!element.DisplayOnly && element.IsKey)
                {
                    keysSource.AppendFormat("[{0}], ", element.SourceColumn);
                }
            }

            return createIndex(indexTable, keysSource.ToString());
        }

        /// <summary>
        /// Both compare paths call this before building key lists. With no link that is both a key
        /// and not display-only there is nothing to sort or join on, so it throws
        /// NoPartOfKeySelectedException. Passing it also means the key lists later handed to
        /// createIndex and FilterStringFields are not empty.
        /// </summary>
        private void CheckPartOfKeyPresence()
        {
            bool noKeys = true;
            foreach (MappingLinkEntity link in MappingLinks)
            {
                if (!link.DisplayOnly && link.IsKey)
                {
                    noKeys = false;
                    break;
                }
            }

            if (noKeys)
            {
                throw new NoPartOfKeySelectedException();
            }
        }

        /// <summary>
        /// Records a Compare activity for the run, and the outer finally clears it whatever
        /// happens. With OptimizedCompare set it delegates to StreamedRetrieveDifferences.
        /// Otherwise it runs the SQL compare below, where isScheduled decides whether
        /// UpdateChangedColumn fills the changed-state column of the update table.
        /// </summary>
        public void RetrieveDifferences(bool isScheduled)
        {
            Service.TheContext.UpdateActivity(Settings.Solution.Name, Service.MainTask.Name,
                                              "Compare");
            try
            {
                if (Service.Mappings.OptimizedCompare)
                {
                    StreamedRetrieveDifferences(isScheduled);
                    return;
                }

                // The statements below run on one OLE DB connection in a fixed sequence: setup and
                // indexes, generated keys, null and duplicate cleanup, the compare itself, then
                // reading results. The connection is closed in the inner finally.
                DatasourceBase.WriteLog((int)EventLogId.OptimizedCompareStarted, "\r\nSTART COMPARE\r\n", "", "ICM.Processing.ConsolidationEngine.RetrieveDifferences");
                SQLDiff diff = new SQLDiff(Service);

                OleDbConnection conn = DataSourceEntity.ImportConnection();
                string prefix = Service.ConsolidationPrefix;

                string exceptionTable = diff.GetExceptionTableName;
                // Drops the exception table named by SQLDiff only when sysobjects lists it as a
                // user table (xtype U), so a first run without that table does not fail.
                string col = "IF (SELECT COUNT(1) FROM sysobjects where name = N'" + exceptionTable + "' AND xtype = N'U') = 1 DROP TABLE [" + exceptionTable + "]";
                Job.ExecuteDirectNQ(conn, col, true);

                CheckPartOfKeyPresence();
                // The imported source table is indexed on its key source columns, and the imported
                // target table, whose name includes the consolidation prefix, on its key target
                // columns. The same variable holds both names in turn.
                string importedSourceTable = Prefix.Value + "IMPORTED_" + Service.Mappings.Source;

                StringBuilder createIndexQuery = new StringBuilder();
                createIndexQuery.AppendLine(getCreateIndexAndKeysSource(importedSourceTable));

                importedSourceTable = Prefix.Value + "IMPORTED_" + Service.ConsolidationPrefix + Service.Mappings.Target;
                createIndexQuery.AppendLine(getCreateIndexAndKeysTarget(importedSourceTable));

                // A failure to create the indexes is only logged; the compare continues without
                // them.
                Exception force = Job.ExecuteDirectNQ_EX(conn, createIndexQuery.ToString());
                if (force != null)
                {
                    DatasourceBase.WriteLog((int)EventLogId.OptimizedCompareFailed, "\r\nSTART COMPARE\r\n", "", "Could not create indexes: "+force.Message);
                }

                try
                {
                    MappingEntity mappings = Service.Mappings;
                    string sourceTable = Prefix.Value + "IMPORTED_" + mappings.Source;
                    string targetTable = Prefix.Value + "IMPORTED_" + prefix + mappings.Target;
                    // Named after the first task of the mapping. PrepareConsolidation puts the
                    // removal of generated key columns from this exceptions table into the script
                    // it returns.
                    string to = Prefix.Value + "IMPORTED_" + prefix + Service.Mappings.Task[0].Name + "_EXCEPTIONS";

                    // Adds and fills the generated ICM_KEY columns now and returns the script that
                    // removes them, which runs only after the result schemas are read.
                    string postExec = PrepareConsolidation(mappings, sourceTable, targetTable, to);

                    NullKeyHandling nullKeyHandling = GetNullKeyHandling();

                    LORBEFEN.CodeLibrary.SQLBuilder sqlBuilder = new SQLBuilder(null);
                    // Both temporary tables are dropped before TempAndExceptionsSQL builds them
                    // again, so that script starts without tables left by an earlier run.
                    string SQLDropStaticKeyPartitionTempTable = LORBEFEN.CodeLibrary.SQLBuilder.DropObject(diff.GetTmpName, "table")
                                                                + "\r\n"
                                                                + LORBEFEN.CodeLibrary.SQLBuilder.DropObject(diff.GetNullsTableName, "table");
                    Job.ExecuteDirectNQ(conn, SQLDropStaticKeyPartitionTempTable, true);

                    string sql = diff.TempAndExceptionsSQL + diff.GenerateNullKeyFix(nullKeyHandling);
                    Job.ExecuteDirectNQ(conn, sql, true);
                    sql = diff.FetchNullsInKeyTable();

                    // Maps each key field reported by FetchNullsInKeyTable to its type name; a
                    // field reported twice keeps the last type read. RemoveDoublesWithNulls builds
                    // its cleanup statement from this map.
                    Dictionary<string, string> stringKeyFields = new Dictionary<string, string>();
                    using (IDataReader nulls = Job.ExecuteReader(conn, sql))
                    {
                        int colIndex = nulls.GetOrdinal("fieldName");
                        int typeIndex = nulls.GetOrdinal("typeName");

                        while (nulls.Read())
                        {
                            stringKeyFields[nulls.GetString(colIndex)] = nulls.GetString(typeIndex);
                        }
                    }

                    sql = diff.RemoveDoublesWithNulls(stringKeyFields);
                    Job.ExecuteDirectNQ(conn, sql, true);

                    string compareSQL = diff.CompareSQL();
                    // Unlike the preparation steps, a failing compare statement is rethrown and
                    // ends the run.
                    Exception e = Job.ExecuteDirectNQ_EX(conn, compareSQL);
                    if (e != null) throw e;

                    DatasourceBase.WriteLog((int)EventLogId.OptimizedCompareExecuted, compareSQL, "", "ICM.Processing.ConsolidationEngine.RetrieveDifferences");
                    // Scheduled runs skip UpdateChangedColumn, so this method does not fill the
                    // changed-state column of the update table for them.
                    if (!isScheduled)
                    {
                        UpdateChangedColumn(conn);
                    }
                    Updates = GetSchemaTable(conn, Service.UpdateTableName,true);
                    Inserts = GetSchemaTable(conn, Service.InsertTableName,true);
                    Deletes = GetSchemaTable(conn, Service.DeleteTableName,true);

                    // Runs the drop script returned by PrepareConsolidation, removing the ICM_KEY
                    // columns added before the compare.
                    Job.ExecuteDirectNQ(conn, postExec.ToString(), true);

                    Exceptions = Job.ExecuteDirectDT(conn, string.Format("SELECT * FROM [{0}]", exceptionTable));

                }
                finally
                {
                    // Closes the connection whether the compare succeeded or threw.
                    conn.Close();
                    DatasourceBase.WriteLog((int)EventLogId.OptimizedCompareEnded, "\r\nEND COMPARE\r\n", "", "ICM.Processing.ConsolidationEngine.RetrieveDifferences");
                }
            }
            finally
            {
                Service.TheContext.UpdateActivity(Settings.Solution.Name, Service.MainTask.Name,
                                                  null);
            }
        }

        /// <summary>
        /// Chooses the data source whose options decide null-key handling: the service's target
        /// data source when the main task's data source is named icm_data in any letter case,
        /// otherwise the main task's own data source. Any exception while locating it or reading
        /// the NullKeys option is swallowed. A missing or non-numeric option leaves result at 0, so
        /// the enum's zero value is returned, while a value of "2" becomes (NullKeyHandling)2.
        /// </summary>
        private NullKeyHandling GetNullKeyHandling()
        {
            int result = 0;
            object nullOptionTemp = null;
            try
            {
                DatasourceBase ds;
                if (Service.MainTask.DataSource.Name.ToLower() == "icm_data")
                {
                    ds = Service.TargetDataSource;
                }
                else
                {
                    ds = Service.MainTask.DataSource.GetDatasource();
                }

                if (ds != null)
                {
                    nullOptionTemp = ds.Options["NullKeys"];
                }
            }
            catch
            {
            }

            if (nullOptionTemp != null)
            {
                int.TryParse(nullOptionTemp.ToString(), out result);
            }

            return (NullKeyHandling)result;
        }

        /// <summary>
        /// Records the start time and a Compare timer in the statistics context and resets the
        /// progress amount. On any exception it stops the timer, stores FAIL plus the exception
        /// details as the compare result and rethrows; on success it stores OK. The service's
        /// exception table and its _TARGET companion are dropped first, each only if it exists as a
        /// user table.
        /// </summary>
        public void StreamedRetrieveDifferences(bool isScheduled)
        {
            Service.TheContext[StatisticsKey.StartCompare] = DateTime.Now;
            Service.TheContext.Start(StatisticsKey.Compare);
            Service.TheContext.UpdateAmount(0, false);
            try
            {
                DatasourceBase.WriteLog((int)EventLogId.PseudoCompareStarted, "\r\nSTART COMPARE\r\n", "", "ICM.Processing.ConsolidationEngine.StreamedRetrieveDifferences");
                using (OleDbConnection conn = DataSourceEntity.ImportConnection())
                {
                    string exceptionTable = Service.GetExceptionTableName;
                    string col = "IF (SELECT COUNT(1) FROM sysobjects where name = N'" + exceptionTable + "' AND xtype = N'U') = 1 DROP TABLE [" + exceptionTable + "]";
                    Job.ExecuteDirectNQ(conn, col, true);
                    col = "IF (SELECT COUNT(1) FROM sysobjects where name = N'" + exceptionTable + "_TARGET' AND xtype = N'U') = 1 DROP TABLE [" + exceptionTable + "_TARGET]";
                    Job.ExecuteDirectNQ(conn, col, true);
                }

                CheckPartOfKeyPresence();

                try
                {
                    string prefix = Service.ConsolidationPrefix;
                    MappingEntity mps = Service.Mappings;
                    string source = Prefix.Value + "IMPORTED_" + mps.Source;
                    string target = Prefix.Value + "IMPORTED_" + prefix + mps.Target;
                    string exceptions = Prefix.Value + "IMPORTED_" + prefix + Service.Mappings.Task[0].Name;

                    StringBuilder keysSource = new StringBuilder(); // Sort columns for source
                    StringBuilder keysTarget = new StringBuilder(); // Sort columns for target
                    List<string> sourceKeyColumns = new List<string>(); // Fields from source that are part of keys
                    List<string> targetKeyColumns = new List<string>(); // Fields from target that are part of keys

                    // Unlike CheckPartOfKeyPresence, this takes every key link, display-only ones
                    // included, in link order. Both lists are handed to FilterStringFields to
                    // learn the column types.
                    foreach (MappingLinkEntity link in MappingLinks)
                    {
                        if (link.IsKey)
                        {
                            sourceKeyColumns.Add(link.SourceColumn);
                            targetKeyColumns.Add(link.TargetColumn);
                        }
                    }

                    // Each dictionary maps a key column found in that table to its lowercased SQL
                    // type name. FormatReadOrderByField compares the two sides' types so both
                    // reads sort the same way.
                    Dictionary<string, string> sourceStringColumns = FilterStringFields(source, sourceKeyColumns);
                    Dictionary<string, string> targetStringColumns = FilterStringFields(target, targetKeyColumns);


                    // The source select and the target select are built side by side, and ordSrc
                    // and ordTgt record each column's position in its select for ProcessInputs to
                    // use as ordinals. For example, key link A to X and display-only link B to Z
                    // give select "[A],[B],[Z]" and targetOrder "[X]", with ordSrc A=0, B=1, Z=2
                    // and ordTgt X=0.
                    StringBuilder select = new StringBuilder(); // Build Select header
                    StringBuilder targetOrder = new StringBuilder(); // Build Select header
                    int sourceIndex = 0;
                    int targetIndex = 0;
                    Dictionary<string, int> ordSrc = new Dictionary<string, int>();
                    Dictionary<string, int> ordTgt = new Dictionary<string, int>();
                    foreach (MappingLinkEntity element in MappingLinks)
                    {
                        // A source column used by several links is selected once, and the guard
                        // keeps the ordinal of its first use.
                        if (!ordSrc.ContainsKey(element.SourceColumn))
                        {
                            select.AppendFormat("[{0}],", element.SourceColumn);
                            ordSrc.Add(element.SourceColumn, sourceIndex);
                            sourceIndex++;
                        }

                        // A display-only link's target value is read from the source table rather
                        // than the target. When the link has no target column, a NULL column named
                        // by DummyName takes its place.
                        if (element.DisplayOnly)
                        {
                            if (!string.IsNullOrEmpty(element.TargetColumn))
                            {
                                if (!ordSrc.ContainsKey(element.TargetColumn))
                                {
                                    select.AppendFormat("[{0}],", element.TargetColumn);
                                    ordSrc.Add(element.TargetColumn, sourceIndex);
                                    sourceIndex++;
                                }
                            }
                            else
                            {
                                select.AppendFormat("NULL [{0}],", element.DummyName);
                                // Add throws ArgumentException if this DummyName, or the
                                // ConditionalColumn further down, is already in ordSrc, so those
                                // names must differ from every other selected column.
                                ordSrc.Add(element.DummyName, sourceIndex);
                                sourceIndex++;
                            }
                        }

                        // Order-only links put a NULL placeholder under DummyName into the target
                        // read instead of a real target column, so the target row still has a slot
                        // for them.
                        if (!element.OrderOnly)
                        {
                            if (!element.DisplayOnly)
                            {
                                if (!ordTgt.ContainsKey(element.TargetColumn))
                                {
                                    targetOrder.AppendFormat("[{0}],", element.TargetColumn);
                                    ordTgt.Add(element.TargetColumn, targetIndex);
                                    targetIndex++;
                                }
                            }

                            if (!string.IsNullOrEmpty(element.ConditionalColumn))
                            {
                                select.AppendFormat("[{0}],", element.ConditionalColumn);
                                ordSrc.Add(element.ConditionalColumn, sourceIndex);
                                sourceIndex++;
                            }
                        }
                        else
                        {
                            targetOrder.AppendFormat("NULL [{0}],", element.DummyName);
                            ordTgt.Add(element.DummyName, targetIndex);
                            targetIndex++;
                        }

                        // Key terms are added in link order to both ORDER BY lists, so source and
                        // target are sorted on the same key sequence, as a merge of two streams by
                        // key needs.
                        if (element.IsKey)
                        {
                            // Build keysSource and keysTarget
                            string orderByField = FormatReadOrderByField(sourceStringColumns, element.SourceColumn, targetStringColumns);
                            keysSource.AppendFormat(orderByField);
                            orderByField = FormatReadOrderByField(targetStringColumns, element.TargetColumn, sourceStringColumns);
                            keysTarget.AppendFormat(orderByField);
                        }
                    }

                    // Removes the trailing comma each builder ends with. Every builder has at
                    // least one entry, because each link adds its source column and at least one
                    // link is a non-display-only key.
                    select.Length--;
                    targetOrder.Length--;
                    keysSource.Length--;
                    keysTarget.Length--;

                    // Add mandatory fields
                    foreach (MandatoryFieldEntry field in Service.MandatoryFields)
                    {
                        targetOrder.AppendFormat(",[{0}]", field.Name);
                    }

                    using (SqlConnection conn = DataSourceEntity.SqlClientImportConnection) // Make a sorted read of source.
                    {
                        // The sum of both row counts becomes the progress maximum for the merge.
                        int totalSrcTgt = (int)(new SqlCommand(string.Format("select (Select COUNT(1) from [{0}]) + (Select COUNT(1) from [{1}] ) ", source, target), conn).ExecuteScalar());
                        Service.TheContext.UpdateMax(totalSrcTgt);

                        SqlCommand cmd = new SqlCommand(string.Format("Select {0} from [{1}] order by {2} ", select, source, keysSource), conn);
                        cmd.CommandTimeout = 3600;// 1 hours

                        // Source and target readers stay open together on two separate
                        // connections, since a SqlConnection without MARS serves only one open
                        // reader at a time.
                        using (IDataReaderEx reader = new DataReaderEx(cmd.ExecuteReader()))
                        {
                            using (SqlConnection conn2 = DataSourceEntity.SqlClientImportConnection) // Make a sorted read of target.
                            {
                                SqlCommand cmdTarget = new SqlCommand(string.Format("Select {0} from [{1}] order by {2} ", targetOrder, target, keysTarget), conn2);
                                cmdTarget.CommandTimeout = 3600;// 1 hours

                                using (IDataReaderEx readerTarget = new DataReaderEx(cmdTarget.ExecuteReader()))
                                {
                                    ProcessInputs(reader, readerTarget, ordSrc, ordTgt);
                                }
                            }
                        }
                    }

                    // Each result schema is read over its own fresh OLE DB connection, which the
                    // using block opens and disposes.
                    using (OleDbConnection conn = DataSourceEntity.ImportConnection()) // Query the table structures using schema.
                    {
                        Updates = GetSchemaTable(conn, Service.UpdateTableName,true);
                    }

                    using (OleDbConnection conn = DataSourceEntity.ImportConnection()) // Query the table structures using schema.
                    {
                        Inserts = GetSchemaTable(conn, Service.InsertTableName, true);
                    }

                    using (OleDbConnection conn = DataSourceEntity.ImportConnection()) // Query the table structures using schema.
                    {
                        Deletes = GetSchemaTable(conn, Service.DeleteTableName, true);
                    }

                    using (OleDbConnection conn = DataSourceEntity.ImportConnection()) // Query the table structures using schema.
                    {
                        Exceptions = Job.ExecuteDirectDT(conn, string.Format("SELECT * FROM [{0}]", Service.GetExceptionTableName));
                    }
                }
                finally
                {
                    DatasourceBase.WriteLog((int)EventLogId.PseudoCompareEnded, "\r\nEND COMPARE\r\n", "", "ICM.Processing.ConsolidationEngine.StreamedRetrieveDifferences");
                }
            }
            catch (Exception e)
            {
                Service.TheContext.Stop(StatisticsKey.Compare);
                Service.TheContext[StatisticsKey.CompareResult] = "FAIL: " + Procedures.ExceptionInfo(e);
                throw e;
            }

            Service.TheContext.Stop(StatisticsKey.Compare);
            Service.TheContext[StatisticsKey.CompareResult] = "OK";
        }

        /// <summary>
        /// Builds one ORDER BY term, ending in a comma, for a key column, so that the source and
        /// target reads sort the same way. Columns without a known type are just bracketed. A type
        /// that differs from the same-named column on the other side is cast to VARCHAR(1000)
        /// unless it is already varchar or nvarchar. Otherwise text and ntext become
        /// (N)VARCHAR(MAX), and uniqueidentifier on either side becomes an upper-cased VARCHAR(50).
        /// Character types are upper-cased on a case-insensitive database, and all character and
        /// text types get a binary collation.
        /// </summary>
        private string FormatReadOrderByField(Dictionary<string, string> stringKeyFields, string column, Dictionary<string, string> otherStringKeyFields)
        {
            string orderSource;
            string sourceColumnType;
            if (stringKeyFields.TryGetValue(column, out sourceColumnType))
            {
                orderSource = column;
                string targetColumnType;
                bool useOrderBySpecialCast = false;
                // Only a column with the same name on both sides is matched here. Example on a
                // case-insensitive database: source K is int and target K is varchar, so the
                // source term is "CAST([K] as VARCHAR(1000)),". The target term keeps its varchar
                // type and becomes "UPPER([K]) COLLATE LATIN1_GENERAL_BIN2,".
                if (otherStringKeyFields.TryGetValue(column, out targetColumnType))
                {
                    if (sourceColumnType != targetColumnType)
                    {
                        // This may be slower since the sorting field will be read as String
                        if (sourceColumnType != "nvarchar" && sourceColumnType != "varchar")
                        {
                            orderSource = string.Format("CAST([{0}] as VARCHAR(1000))", orderSource);
                            useOrderBySpecialCast = true;
                        }
                    }
                }

                if (!useOrderBySpecialCast)
                {
                    if (sourceColumnType == "text")
                    {
                        orderSource = string.Format("CAST([{0}] as VARCHAR(MAX))", orderSource);
                        // The type is rewritten so the later case and collation steps treat the
                        // cast value as varchar; the ntext branch does the same for nvarchar.
                        sourceColumnType = "varchar";
                    }
                    else if (sourceColumnType == "ntext")
                    {
                        orderSource = string.Format("CAST([{0}] as NVARCHAR(MAX))", orderSource);
                        sourceColumnType = "nvarchar";
                    }
                    else if (sourceColumnType == "uniqueidentifier" || targetColumnType == "uniqueidentifier")
                    {
                        orderSource = string.Format("UPPER(CAST([{0}] as VARCHAR(50)))", orderSource);
                        useOrderBySpecialCast = true;
                    }
                    else
                    {
                        orderSource = string.Format("[{0}]", orderSource);
                    }
                }

                // On a case-insensitive database the upper-cased value is what gets sorted, so
                // keys that differ only in letter case sit next to each other in both reads.
                if (!GetCaseSensitivity)
                {
                    if (sourceColumnType == "varchar" || sourceColumnType == "nvarchar" || sourceColumnType == "char" || sourceColumnType == "nchar")
                    {
                        orderSource = string.Format("UPPER({0})", orderSource);
                    }
                }

                // BIN2 orders by code values instead of the database's default collation, giving
                // both reads one ordering for these types regardless of their column collations.
                if (sourceColumnType.Contains("text") || sourceColumnType.Contains("char"))
                {
                    orderSource = string.Format("{0} COLLATE LATIN1_GENERAL_BIN2,", orderSource);
                }
                else
                {
                    orderSource = string.Format("{0},", orderSource);
                }
            }
            else
            {
                orderSource = string.Format("[{0}],", column);
            }

            return orderSource;
        }

        /// <summary>
        /// Returns each of the given columns found in the named table with its lowercased type
        /// name, of any type; columns not found are simply absent. The join keeps only systypes
        /// rows whose xtype equals xusertype, so each column yields one type name. Names are quoted
        /// by doubling single quotes. The field list must not be empty, or removing the trailing
        /// comma would strip the opening parenthesis.
        /// </summary>
        private Dictionary<string, string> FilterStringFields(string table, List<string> fields)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            // Query the field types
            StringBuilder SqlQueryTypes = new StringBuilder("select c.name, lower(t.name) typename from syscolumns c inner join sysobjects o on o.id = c.id inner join systypes t on c.xtype = t.xtype and t.xtype = t.xusertype where c.name in (");
            foreach (string field in fields)
            {
                SqlQueryTypes.AppendFormat("'{0}',", field.Replace("'", "''"));
            }
            SqlQueryTypes.Length--;
            SqlQueryTypes.AppendFormat(") and o.name = '{0}'", table.Replace("'", "''"));

            using (OleDbConnection conn = DataSourceEntity.ImportConnection())
            {
                conn.Open();
                OleDbCommand cmdTypes = new OleDbCommand(SqlQueryTypes.ToString(), conn);
                using (IDataReader nameAndCodeXtype = cmdTypes.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    while (nameAndCodeXtype.Read())
                    {
                        result[nameAndCodeXtype.GetString(0)] = nameAndCodeXtype.GetString(1);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// This will compare source and target reader inputs. Then sort the resulting pieces of data into their respective tables.
        /// </summary>
        private void ProcessInputs(IDataReaderEx sourceReader, IDataReaderEx targetReader, Dictionary<string, int> sourceFields, Dictionary<string, int> targetFields)
        {
            MappingEntity mappings = Service.Mappings;

            // The three result tables share this base name with _INSERT, _UPDATE and _DELETE
            // suffixes, while the exceptions table follows the imported-table naming.
            string baseTableName = string.Format("{0}T_{1}_{2}", Prefix.Value, Service.ConsolidationPrefix, Service.Mappings.Task[0].Name);
            string exceptionName = string.Format("{0}IMPORTED_{1}{2}_EXCEPTIONS", Prefix.Value, Service.ConsolidationPrefix, Service.Mappings.Task[0].Name);

            // The result tables are dropped and recreated empty before any loader thread starts,
            // so each run writes into fresh tables.
            string SQLCreateTable = CreateCompareTables(mappings, baseTableName, exceptionName, Service.ConsolidationPrefix);
            using (SqlConnection conn = DataSourceEntity.SqlClientImportConnection)
            {
                new SqlCommand(SQLCreateTable, conn).ExecuteNonQuery();
            }
            List<int> sourceKey = new List<int>();
            List<int> targetKey = new List<int>();
            // One option set is shared by all non-date keys, while date keys are compared with
            // AsDateTime alone, without the case, newline or empty-string options. options stays
            // parallel to sourceKey and targetKey.
            FieldCompareOptions optionSet = FieldCompareOptions.None;

            // Create list of key ordinals
            bool caseSensitive = GetCaseSensitivity;
            List<FieldCompareOptions> options = new List<FieldCompareOptions>();
            if (caseSensitive) optionSet |= FieldCompareOptions.CaseSensitive;
            if (mappings.NewLineCorrection) optionSet |= FieldCompareOptions.NewLineCorrection;
            if (mappings.TreatEmptyStringAsString) optionSet |= FieldCompareOptions.TreatEmptyAsNull;

            // Source ordinals of links whose final empty handling requires a source value;
            // CheckMandatory tests these for each row headed to insert or update.
            List<int> ManSourceKey = new List<int>();
            // Holds pairs: the field's position in the source stream, then in the target stream.
            List<int> ManSourceOrElseTargetKey = new List<int>();

            int index = 0;
            foreach (MappingLinkEntity link in mappings.MappingLink)
            {
                if (link.IsKey)
                {
                    // Key ordinals come from the readers themselves, in link order, including
                    // display-only keys.
                    sourceKey.Add(sourceReader.GetOrdinal(link.SourceColumn));
                    targetKey.Add(targetReader.GetOrdinal(link.TargetColumn));
                    if (link.IsDateTime)
                    {
                        options.Add(FieldCompareOptions.AsDateTime);
                    }
                    else
                    {
                        options.Add(optionSet);
                    }
                }

                switch (link.FinalEmptyHandling)
                {
                    case ConsEmptyFieldHandling.ManSource:
                        // sourceFields and targetFields are the ordinal maps built together with
                        // the select lists, so these positions match the reader rows.
                        ManSourceKey.Add(sourceFields[link.SourceColumn]);
                        break;
                    case ConsEmptyFieldHandling.ManSourceOrElseTarget:
                        ManSourceOrElseTargetKey.Add(sourceFields[link.SourceColumn]);
                        ManSourceOrElseTargetKey.Add(targetFields[link.TargetColumn]);
                        break;
                }
                index++;
            }

            // Null-key handling, key ordinals with their options, the decimal separator and the
            // mandatory-field ordinals all go to the CompareContext built next, which walks both
            // readers.
            NullKeyHandling nullKeyHandling = GetNullKeyHandling();

            // Prepare for comparing every row. this is the main class handling the steps needed for this part
            CompareContext context = new CompareContext(sourceReader, targetReader, sourceKey.ToArray(), targetKey.ToArray(), options.ToArray(), nullKeyHandling, DecimalSeparator,
                Service.TheContext, ManSourceKey.ToArray(), ManSourceOrElseTargetKey.ToArray());

            CompareResult compare = CompareResult.None;

            // Counters for rows to Insert
            int insertCount = 0;
            // Rows are gathered in lists of up to 1000 and handed to a loader through
            // BulkProcessing.AddBuffer. For each link the insert loader takes its source column,
            // followed by its conditional column if it has one.
            List<object[]> insertBulk = new List<object[]>(1000);

            BufferedReader insertInstructor = new BufferedReader(mappings.MappingLink.Count);
            List<int> insertIndexes = new List<int>();
            foreach (MappingLinkEntity link in mappings.MappingLink)
            {
                insertIndexes.Add(sourceReader.GetOrdinal(link.SourceColumn));
                if (!string.IsNullOrEmpty(link.ConditionalColumn))
                {
                    insertIndexes.Add(sourceReader.GetOrdinal(link.ConditionalColumn));
                }
            }

            // Loader threads are created now but started only after every index list is complete.
            Thread insertThread = BulkProcessing.CreateSqlBulkLoadThread(string.Format("[{0}_INSERT]", baseTableName), insertIndexes, insertInstructor);

            // Counters for rows to Update
            int totalUpdatedCount = 0;
            int unchanged = 0;

            List<object[]> updateBulk = new List<object[]>(1000);

            // Positions into the combined update row, where source values come first and target
            // values follow at an offset of SourceLength; with SourceLength 3, target ordinal 1
            // maps to position 4. Order-only links take their target dummy, and display-only links
            // take the target value read from the source table, or its dummy. Other links take
            // their real target value plus any conditional source column.
            List<int> updateIndexes = new List<int>();
            foreach (MappingLinkEntity link in mappings.MappingLink)
            {
                updateIndexes.Add(sourceReader.GetOrdinal(link.SourceColumn));
                if (link.OrderOnly)
                {
                    updateIndexes.Add(targetReader.GetOrdinal(link.DummyName) + context.SourceLength);
                }
                else if (link.DisplayOnly)
                {
                    if (!string.IsNullOrEmpty(link.TargetColumn))
                    {
                        updateIndexes.Add(sourceReader.GetOrdinal(link.TargetColumn));
                    }
                    else
                    {
                        updateIndexes.Add(sourceReader.GetOrdinal(link.DummyName));
                    }
                }
                else
                {
                    updateIndexes.Add(targetReader.GetOrdinal(link.TargetColumn) + context.SourceLength);
                    if (!string.IsNullOrEmpty(link.ConditionalColumn))
                    {
                        updateIndexes.Add(sourceReader.GetOrdinal(link.ConditionalColumn));
                    }
                }
            }

            List<string> mandatoryUpdate = new List<string>();
            foreach (MandatoryFieldEntry update in Service.MandatoryFields)
            {
                if (update.CompareTargets.HasFlag(MandatoryFieldCompareTarget.Update))
                {
                    mandatoryUpdate.Add(update.Name);
                }
            }

            // Add mandatory fields at the end of the target "stream"
            foreach (string mf in mandatoryUpdate)
            {
                // Mandatory update fields sit at the end of the target read, so their combined
                // position is the source field count plus their target ordinal.
                updateIndexes.Add(sourceReader.FieldCount + targetReader.GetOrdinal(mf));
            }

            // These two needs to be added for Update.
            updateIndexes.Add(-1);
            updateIndexes.Add(context.SourceLength + context.TargetLength + mandatoryUpdate.Count);

            // The width matches the array built for each update row in the main loop.
            BufferedReader updateInstructor = new BufferedReader(context.SourceLength + context.TargetLength + 1 + mandatoryUpdate.Count); // +1 because of extra value for SourceIndex.

            Thread updateThread = BulkProcessing.CreateSqlBulkLoadThread(string.Format("[{0}_UPDATE]", baseTableName), updateIndexes, updateInstructor);

            // Counters for rows to Delete
            int deleteCount = 0;
            List<object[]> deleteBulk = new List<object[]>(1000);

            // Instructions for Deletes
            List<string> mandatoryDelete = new List<string>();
            foreach (MandatoryFieldEntry delete in Service.MandatoryFields)
            {
                if (delete.CompareTargets.HasFlag(MandatoryFieldCompareTarget.Delete))
                {
                    mandatoryDelete.Add(delete.Name);
                }
            }

            // Delete rows carry target values only. Display-only links and conditional columns get
            // -1, because the delete table holds NULL for them, and order-only links use their
            // target dummy.
            BufferedReader deleteInstructor = new BufferedReader(mappings.MappingLink.Count + mandatoryDelete.Count);
            List<int> deleteIndexes = new List<int>();
            foreach (MappingLinkEntity link in mappings.MappingLink)
            {
                if (link.OrderOnly)
                {
                    deleteIndexes.Add(targetReader.GetOrdinal(link.DummyName));
                }
                else if (link.DisplayOnly)
                {
                    deleteIndexes.Add(-1); // Data is to be ignored
                }
                else
                {
                    deleteIndexes.Add(targetReader.GetOrdinal(link.TargetColumn));
                    if (!string.IsNullOrEmpty(link.ConditionalColumn))
                    {
                        deleteIndexes.Add(-1);
                    }
                }
            }

            foreach (string mf in mandatoryDelete)
            {
                deleteIndexes.Add(targetReader.GetOrdinal(mf));
            }

            Thread deleteThread = BulkProcessing.CreateSqlBulkLoadThread(string.Format("[{0}_DELETE]", baseTableName), deleteIndexes, deleteInstructor);

            // Counters for Exceptions
            int duplicateCount = 0;
            int nullKeyCount = 0;

            List<object[]> exceptionBulk = new List<object[]>(1000);

            // With empty handling each exception row is shifted one slot right to make room for
            // the reason text, which is why each source ordinal below gets extraOffset added.
            BufferedReader exceptionInstructor = new BufferedReader(mappings.MappingLink.Count + ((Service.SupportsEmptyHandling) ? 1 : 0));

            // Instructions for Exceptions
            List<int> exceptionIndexes = new List<int>();
            int extraOffset = 0;

            if (Service.SupportsEmptyHandling)
            {
                exceptionIndexes.Add(0); // In this case ID0 to the procedure will be sent a string 'Empty' or 'Duplicate'
                extraOffset = 1;
            }

            foreach (MappingLinkEntity link in mappings.MappingLink)
            {
                exceptionIndexes.Add(sourceFields[link.SourceColumn] + extraOffset); // We need to relate to the sortKey from the original source query
            }

            Thread exceptionThread = BulkProcessing.CreateSqlBulkLoadThread(string.Format("[{0}]", exceptionName), exceptionIndexes, exceptionInstructor);

            // Names each position of the combined update row so Pivot can pair source and target
            // values. First comes S{i} per link, with C{i} after a conditional link and T{i} after
            // a display-only link; then T{i} for the remaining links, then the mandatory update
            // fields. For example, links L0 plain and L1 display-only give S0, S1, T1, T0.
            List<string> columns = new List<string>();

            // displaysOnly is simply the link index here, matching the i in the column aliases.
            int displaysOnly = 0;
            foreach (MappingLinkEntity link in mappings.MappingLink)
            {
                columns.Add("S" + displaysOnly);
                if (!string.IsNullOrEmpty(link.ConditionalColumn))
                {
                    columns.Add("C" + displaysOnly);
                }

                if (link.DisplayOnly)
                {
                    columns.Add("T" + displaysOnly);
                }

                displaysOnly++;
            }

            displaysOnly = 0;
            foreach (MappingLinkEntity link in mappings.MappingLink)
            {
                if (!link.DisplayOnly)
                {
                    columns.Add("T" + displaysOnly);
                }

                displaysOnly++;
            }

            foreach (string mf in mandatoryUpdate)
            {
                columns.Add(mf);
            }

            string[] outputSchematic = columns.ToArray(); // convert the list to a static array for performance.

            // All four loaders run alongside the merge loop below and take the buffers it fills.
            insertThread.Start();
            updateThread.Start();
            deleteThread.Start();
            exceptionThread.Start();

            CultureInfo cultureInfo = CultureInfo.CurrentCulture;

            // A copy of the culture with the database decimal separator is used while values are
            // converted, and the original is restored after the loop.
            CultureInfo tempCultureInfo = (cultureInfo.Clone() as CultureInfo);
            // Changing CurrentCulture affects only this thread; the loader threads started above
            // keep their own culture.
            tempCultureInfo.NumberFormat.NumberDecimalSeparator = decimalSeparator;
            tempCultureInfo.NumberFormat.CurrencyDecimalSeparator = decimalSeparator;
            Thread.CurrentThread.CurrentCulture = tempCultureInfo;

            Exception ex = null;
            try
            {
                // Handle all inputs
                while (context.SourceOrTargetAvailable)
                {
                    // Each pass classifies the current source and target rows and then advances
                    // one or both readers; the loop ends once SourceOrTargetAvailable turns false.
                    compare = context.CompareKeys();
                    switch (compare)
                    {
                        case CompareResult.Insert:
                            // A source row missing a mandatory value goes to the exception loader
                            // instead of the insert loader and counts as a null-key exception.
                            // When the service supports empty handling, it is tagged "Empty field"
                            // in a leading slot.
                            if (context.CheckMandatory(context.MandatorySource, context.SourceValues, null) || context.CheckMandatory(context.MandatorySourceOrElseTarget, context.SourceValues, context.TargetValues))
                            {
                                nullKeyCount++;
                                object[] bulk;
                                if (Service.SupportsEmptyHandling)
                                {
                                    bulk = new object[context.SourceValues.Length + 1]; // one more position for the sourceKey
                                    Array.Copy(context.SourceValues, 0, bulk, 1, context.SourceValues.Length);
                                    bulk[0] = "Empty field";
                                }
                                else
                                {
                                    bulk = context.SourceValues;
                                }

                                BulkProcessing.AddBuffer(bulk, exceptionBulk, exceptionInstructor);
                            }
                            else
                            {
                                insertCount++;
                                BulkProcessing.AddBuffer(context.SourceValues, insertBulk, insertInstructor);
                            }

                            // Only the source advances, so the current target row is compared
                            // again with the next source row.
                            context.AdvanceSource();
                            break;

                        case CompareResult.Update:
                        case CompareResult.UpdateKeepSource:
                            {
                                // The same mandatory check as for inserts: a failing row goes to
                                // the exceptions instead of the update table.
                                if (context.CheckMandatory(context.MandatorySource, context.SourceValues, null) || context.CheckMandatory(context.MandatorySourceOrElseTarget, context.SourceValues, context.TargetValues))
                                {
                                    nullKeyCount++;
                                    object[] bulk;
                                    if (Service.SupportsEmptyHandling)
                                    {
                                        bulk = new object[context.SourceValues.Length + 1]; // one more position for the sourceKey
                                        Array.Copy(context.SourceValues, 0, bulk, 1, context.SourceValues.Length);
                                        bulk[0] = "Empty field";
                                    }
                                    else
                                    {
                                        bulk = context.SourceValues;
                                    }

                                    BulkProcessing.AddBuffer(bulk, exceptionBulk, exceptionInstructor);
                                }
                                else
                                {
                                    // The combined row holds source values, then target values,
                                    // then room for mandatory fields and a final state slot; Pivot
                                    // reads it through outputSchematic.
                                    object[] bulk = new object[context.SourceLength + context.TargetLength + 1 + mandatoryUpdate.Count]; // one more position for changed state.
                                    context.SourceValues.CopyTo(bulk, 0);
                                    context.TargetValues.CopyTo(bulk, context.SourceValues.Length);

                                    Pivot pivot = new Pivot(outputSchematic, bulk, mappings.MappingLink, mappings.DiffNullAndEmpty, mappings.NewLineCorrection);
                                    // Rows whose pivot state is Empty or Unchanged are still
                                    // written, with state 0, and counted as unchanged. Other rows
                                    // store their state as an int.
                                    if (pivot.State != AttributeState.Empty && pivot.State != AttributeState.Unchanged)
                                    {
                                        bulk[bulk.Length - 1] = (int)pivot.State;
                                        totalUpdatedCount++;
                                    }
                                    else
                                    {
                                        unchanged++;
                                        bulk[bulk.Length - 1] = 0;
                                    }

                                    BulkProcessing.AddBuffer(bulk, updateBulk, updateInstructor);
                                }

                                // UpdateKeepSource moves only the target forward, so the same
                                // source row is compared with the next target row; a plain Update
                                // consumes both.
                                if (compare == CompareResult.Update)
                                {
                                    context.AdvanceSource();
                                }

                                context.AdvanceTarget();
                                break;
                            }
                        // A target row with no source match goes to the delete loader with its
                        // target values only.
                        case CompareResult.Delete:
                            deleteCount++;
                            BulkProcessing.AddBuffer(context.TargetValues, deleteBulk, deleteInstructor);
                            context.AdvanceTarget();
                            break;

                        // Duplicate and null source keys are counted apart but both go to the
                        // exception loader. With empty handling the leading slot holds "Duplicate"
                        // for either kind, and only the source advances.
                        case CompareResult.SourceDupEx:
                        case CompareResult.SourceNullKeyEx:
                            if (compare == CompareResult.SourceDupEx)
                                duplicateCount++;
                            else
                                nullKeyCount++;

                            object[] dupKeyData;
                            if (Service.SupportsEmptyHandling)
                            {
                                dupKeyData = new object[context.SourceValues.Length + 1]; // one more position for the sourceKey
                                Array.Copy(context.SourceValues, 0, dupKeyData, 1, context.SourceValues.Length);
                                dupKeyData[0] = "Duplicate";
                            }
                            else
                            {
                                dupKeyData = context.SourceValues;
                            }

                            BulkProcessing.AddBuffer(dupKeyData, exceptionBulk, exceptionInstructor);
                            context.AdvanceSource();
                            break;

                        // The target row is passed over without writing or counting anything.
                        case CompareResult.SkipTarget:
                            context.AdvanceTarget();
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is held so the culture is restored, loaders get their last rows,
                // threads are joined and statistics are stored before it is rethrown.
                ex = e;
            }

            context.ReportAmount();

            Thread.CurrentThread.CurrentCulture = cultureInfo;

            // Each loader receives its remaining partial buffer through Finalize, and Join then
            // waits for all four threads to finish writing.
            insertInstructor.Finalize(insertBulk);
            updateInstructor.Finalize(updateBulk);
            deleteInstructor.Finalize(deleteBulk);
            exceptionInstructor.Finalize(exceptionBulk);

            insertThread.Join();
            updateThread.Join();
            deleteThread.Join();
            exceptionThread.Join();

            // Counts are stored both as options under the key's name and as statistics entries;
            // the exception total is duplicates plus null keys.
            Service.TheContext.UpdateOption(StatisticsKey.FoundEqualCount.ToString(), unchanged);
            Service.TheContext.UpdateOption(StatisticsKey.FoundUpdateCount.ToString(), totalUpdatedCount);
            Service.TheContext.UpdateOption(StatisticsKey.FoundInsertCount.ToString(), insertCount);
            Service.TheContext.UpdateOption(StatisticsKey.FoundDeleteCount.ToString(), deleteCount);
            Service.TheContext[StatisticsKey.FoundEqualCount] = unchanged;
            Service.TheContext[StatisticsKey.FoundUpdateCount] = totalUpdatedCount;
            Service.TheContext[StatisticsKey.FoundInsertCount] = insertCount;
            Service.TheContext[StatisticsKey.FoundDeleteCount] = deleteCount;
            Service.TheContext[StatisticsKey.SourceDuplicateCount] = duplicateCount;
            Service.TheContext[StatisticsKey.SourceNullCount] = nullKeyCount;
            Service.TheContext[StatisticsKey.SourceExceptionCount] = duplicateCount + nullKeyCount;

            if (ex != null)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads both database options on first use; the cast relies on GetDBOptions having set the
        /// field.
        /// </summary>
        private bool GetCaseSensitivity
        {
            get
            {
                if (caseSensitivity == null)
                    GetDBOptions();

                return (bool)caseSensitivity;
            }
        }

        /// <summary>
        /// Loaded together with the case sensitivity by GetDBOptions on first use.
        /// </summary>
        private string DecimalSeparator
        {
            get
            {
                if (decimalSeparator == null)
                    GetDBOptions();
                return (string)decimalSeparator;
            }
        }

        /// <summary>
        /// One query reads both options. CC is 0 when 'A' equals 'a' under the database's default
        /// collation, so caseSensitivity is true only for a case-sensitive collation. DS casts 0.5
        /// as float to text and takes its second character, so "0.5" gives ".", the separator the
        /// server writes decimals with.
        /// </summary>
        private void GetDBOptions()
        {
            using (OleDbConnection conn = DataSourceEntity.ImportConnection())
            {
                conn.Open();
                OleDbCommand info = conn.CreateCommand();
                info.CommandText = "select CC = case when 'A' = 'a' then 0 else 1 end, DS = substring(CAST((CAST(1 as float)/2) as varchar(10)),2,1)";
                using (IDataReader dataReader = info.ExecuteReader(CommandBehavior.SingleRow))
                {
                    dataReader.Read();
                    caseSensitivity = (dataReader.GetInt32(0) != 0);
                    decimalSeparator = dataReader.GetString(1);
                }
            }
        }

        /// <summary>
        /// Returns one script that drops and recreates four empty tables with SELECT TOP 0 ...
        /// INTO, copying column types from the imported source and target tables but no rows.
        /// Columns are aliased by link index, S{i} for source values, T{i} for target values and
        /// C{i} for conditional columns, matching the names ProcessInputs builds. The insert,
        /// update and delete tables get an identity ICM_RowID with a clustered primary key on it;
        /// the exceptions table gets the identity but no key.
        /// </summary>
        private string CreateCompareTables(MappingEntity mappings, string baseTableName, string exceptionName, string consPrefix)
        {
            string insertTable = string.Format("{0}_INSERT", baseTableName);
            string updateTable = string.Format("{0}_UPDATE", baseTableName);
            string deleteTable = string.Format("{0}_DELETE", baseTableName);
            string commonExceptionTable = exceptionName;
            string targetExceptionTable = string.Format("{0}_TARGET", exceptionName);
            StringBuilder SQLCreateTable = new StringBuilder("");
            StringBuilder SQLCreateTableUpdate = new StringBuilder("");
            StringBuilder SQLCreateTableDelete = new StringBuilder("");
            StringBuilder SQLCreateTableException = new StringBuilder("");

            SQLCreateTable.AppendFormat("IF OBJECT_ID(N'[{0}]', N'U') IS NOT NULL DROP TABLE [{0}] ", insertTable);
            SQLCreateTableUpdate.AppendFormat("IF OBJECT_ID(N'[{0}]', N'U') IS NOT NULL DROP TABLE [{0}] ", updateTable);
            SQLCreateTableDelete.AppendFormat("IF OBJECT_ID(N'[{0}]', N'U') IS NOT NULL DROP TABLE [{0}] ", deleteTable);
            SQLCreateTableException.AppendFormat("IF OBJECT_ID(N'[{0}]', N'U') IS NOT NULL DROP TABLE [{0}] ", commonExceptionTable);

            SQLCreateTable.Append(" SELECT TOP 0 ");
            SQLCreateTableUpdate.Append(" SELECT TOP 0 ");
            SQLCreateTableDelete.Append(" SELECT TOP 0 ");
            SQLCreateTableException.Append(" SELECT TOP 0 ");

            // The optional leading [<type>] column of up to 100 characters holds the reason text
            // that ProcessInputs places in slot 0 of exception rows.
            if (Service.SupportsEmptyHandling)
                SQLCreateTableException.Append("CAST('' as varchar(100)) [<type>],");

            int keyIndex = 0;


            // Loop the fields and if there is a conflict there will also be a clash with the automatic generated alias on 'MandatoryFields'
            HashSet<string> fieldsAdded = new HashSet<string>();
            foreach (MappingLinkEntity link in mappings.MappingLink)
            {
                SQLCreateTable.AppendFormat("[{0}] S{1},", link.SourceColumn, keyIndex);
                if (!fieldsAdded.Contains(link.SourceColumn))
                {
                    SQLCreateTableException.AppendFormat("[{0}],", link.SourceColumn);
                    fieldsAdded.Add(link.SourceColumn);
                }

                // Order-only links have no target column, so the update and delete tables get NULL
                // T{i}. Display-only links take their update T{i} from the source table, or NULL
                // when no target column is set.
                if (link.OrderOnly)
                {
                    SQLCreateTableUpdate.AppendFormat("S.[{0}] S{1},NULL T{1},", link.SourceColumn, keyIndex);
                    SQLCreateTableDelete.AppendFormat("NULL T{0},", keyIndex);
                }
                else if (link.DisplayOnly)
                {
                    if (string.IsNullOrEmpty(link.TargetColumn))
                    {
                        SQLCreateTableUpdate.AppendFormat("S.[{0}] S{1},NULL T{1},", link.SourceColumn, keyIndex);
                    }
                    else
                    {
                        SQLCreateTableUpdate.AppendFormat("S.[{0}] S{2},S.[{1}] T{2},", link.SourceColumn, link.TargetColumn, keyIndex);
                    }
                    SQLCreateTableDelete.AppendFormat("NULL T{0},", keyIndex);
                }
                else
                {
                    SQLCreateTableUpdate.AppendFormat("S.[{0}] S{2},T.[{1}] T{2},", link.SourceColumn, link.TargetColumn, keyIndex);
                    SQLCreateTableDelete.AppendFormat("[{0}] T{1},", link.TargetColumn, keyIndex);
                    // Only links with a real target column carry a conditional column here, and
                    // the delete table gets a C{i} column for it that is always NULL.
                    if (!String.IsNullOrEmpty(link.ConditionalColumn))
                    {
                        SQLCreateTable.AppendFormat("[{0}] C{1},", link.ConditionalColumn, keyIndex);
                        SQLCreateTableException.AppendFormat("[{0}],", link.ConditionalColumn);
                        SQLCreateTableUpdate.AppendFormat("[{0}] C{1},", link.ConditionalColumn, keyIndex);
                        SQLCreateTableDelete.AppendFormat("NULL C{0},", keyIndex);
                    }
                }

                keyIndex++;
            }


            // IDENTITY(int) in SELECT INTO creates an identity column; ICM_RowID is the row id
            // that UpdateChangedColumn joins on and PerformStreamedConsolidate looks actions up
            // by.
            SQLCreateTable.Append("IDENTITY (int) AS ICM_RowID ");
            SQLCreateTable.AppendFormat("INTO [{0}] ", insertTable);
            SQLCreateTable.AppendFormat("FROM [{0}IMPORTED_{1}]\r\n", Prefix.Value, mappings.Source);

            SQLCreateTableException.Append("IDENTITY (int) AS ICM_RowID ");
            SQLCreateTableException.AppendFormat("INTO [{0}] ", commonExceptionTable);
            SQLCreateTableException.AppendFormat("FROM [{0}IMPORTED_{1}]\r\n", Prefix.Value, mappings.Source);


            // Mandatory fields come from the target table and are appended under their aliases:
            // the delete fields to the delete script, then the update fields to the update script.
            foreach (MandatoryFieldEntry field in Service.MandatoryFields)
            {
                if (field.CompareTargets.HasFlag(MandatoryFieldCompareTarget.Delete))
                {
                    SQLCreateTableDelete.AppendFormat("[{0}] [{1}],", field.Name, field.Alias);
                }
            }

            foreach (MandatoryFieldEntry field in Service.MandatoryFields)
            {
                if (field.CompareTargets.HasFlag(MandatoryFieldCompareTarget.Update))
                {
                    SQLCreateTableUpdate.AppendFormat("[{0}] [{1}],", field.Name, field.Alias);
                }
            }

            SQLCreateTableUpdate.Append("IDENTITY (int) AS ICM_RowID, ");
            // __$ICM_Changed$ starts as an int column holding 0; ProcessInputs or
            // UpdateChangedColumn writes the pivot state into it.
            SQLCreateTableUpdate.Append("0 as [__$ICM_Changed$] ");
            SQLCreateTableUpdate.AppendFormat("INTO [{0}] ", updateTable);
            SQLCreateTableUpdate.AppendFormat("FROM [{0}IMPORTED_{1}] S ", Prefix.Value, mappings.Source);
            SQLCreateTableUpdate.AppendFormat("JOIN [{0}IMPORTED_{1}{2}] T ", Prefix.Value, consPrefix, mappings.Target);
            // Joining source and target ON 1=2 yields no rows but lets one SELECT INTO take column
            // types from both tables.
            SQLCreateTableUpdate.Append(" ON 1=2 \r\n");

            SQLCreateTableDelete.Append("IDENTITY (int) AS ICM_RowID ");
            SQLCreateTableDelete.AppendFormat("INTO [{0}] ", deleteTable);
            SQLCreateTableDelete.AppendFormat("FROM [{0}IMPORTED_{1}{2}] \r\n", Prefix.Value, consPrefix, mappings.Target);

            SQLCreateTable.AppendFormat("ALTER TABLE dbo.[{0}] ADD CONSTRAINT [PK_{0}] PRIMARY KEY CLUSTERED (ICM_RowID) WITH (IGNORE_DUP_KEY = OFF, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]\r\n", insertTable);
            SQLCreateTableUpdate.AppendFormat("ALTER TABLE dbo.[{0}] ADD CONSTRAINT [PK_{0}] PRIMARY KEY CLUSTERED (ICM_RowID) WITH (IGNORE_DUP_KEY = OFF, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]\r\n ", updateTable);
            SQLCreateTableDelete.AppendFormat("ALTER TABLE dbo.[{0}] ADD CONSTRAINT [PK_{0}] PRIMARY KEY CLUSTERED (ICM_RowID) WITH (IGNORE_DUP_KEY = OFF, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]\r\n ", deleteTable);

            // The four scripts are concatenated and run as one command by ProcessInputs.
            return SQLCreateTable.ToString() + SQLCreateTableUpdate.ToString() + SQLCreateTableDelete.ToString() + SQLCreateTableException.ToString();
        }

        /// <summary>
        /// Fills __$ICM_Changed$ of the update table for the SQL compare path.
        /// Environment.ProcessorCount readers split the update table and produce (ID, State) rows
        /// through the stream controller, whose buffer holds four rounds of every reader's 100-row
        /// buffer; 8 cores give 3200. The rows are bulk copied with a table lock into a temporary
        /// table, which is indexed on ID, joined to the update table on ICM_RowID and then dropped.
        /// Nothing happens when CreateReaders returns false.
        /// </summary>
        private void UpdateChangedColumn(OleDbConnection conn)
        {
            // Multithreaded feed of a sqlTable
            StreamController controller = new StreamController();
            SimplePartionInputStreamForStates.StreamInfo info = new SimplePartionInputStreamForStates.StreamInfo
            {
                Count = Environment.ProcessorCount,
                Controller = controller,
                ConnectionString = DataSourceEntity.SqlClientImportConnectionString(),
                TableName = Service.UpdateTableName,
                StreamBufferSize = 100,
                Mappings = Service.Mappings
            };
            controller.BufferSize = info.Count * info.StreamBufferSize * 4;

            if (SimplePartionInputStreamForStates.CreateReaders(info))
            {
                // The name is "<prefix>Temp<RunID>", so runs of one solution side by side each
                // have their own table.
                string tempTable = string.Format("{0}Temp{1}", Prefix.Value, Prefix.RunID);

                string SQLDropTmpTable = LORBEFEN.CodeLibrary.SQLBuilder.DropObject(tempTable,"table");
                Job.ExecuteDirectNQ(conn, SQLDropTmpTable, true);
                string SQLCreateTable = string.Format("CREATE TABLE [{0}] (ID INT NOT NULL, State INT NOT NULL)", tempTable);
                Job.ExecuteDirectNQ(conn, SQLCreateTable, true);

                // The two-column BufferReader matches the ID and State columns of the temporary
                // table and is the data reader that SqlBulkCopy drains.
                controller.Output = new BufferReader(2, info);
                controller.StartInputs();

                using (SqlBulkCopy bulk = new SqlBulkCopy(DataSourceEntity.SqlClientImportConnectionString(), SqlBulkCopyOptions.TableLock))
                {
                    bulk.BulkCopyTimeout = Settings.GetSqlTimeOut_ICM_DATA;
                    bulk.DestinationTableName = "[" + tempTable + "]";
                    bulk.WriteToServer(controller.Output);
                }

                // The trailing ", " is what createIndex strips before naming the index.
                string indexSql = createIndex(tempTable,"ID, ");
                Job.ExecuteDirectNQ(conn, indexSql, true);

                // I.ID carries the update table's ICM_RowID and I.State the value written into
                // __$ICM_Changed$.
                SQLCreateTable = string.Format("UPDATE T SET [__$ICM_Changed$] = I.State FROM [{0}] T INNER JOIN [{1}] I ON I.ID = T.ICM_RowID",
                    Service.UpdateTableName, tempTable);
                Job.ExecuteDirectNQ(conn, SQLCreateTable, true);

                SQLDropTmpTable = LORBEFEN.CodeLibrary.SQLBuilder.DropObject(tempTable,"table");
                Job.ExecuteDirectNQ(conn, SQLDropTmpTable, true);
            }
        }

        /// <summary>
        /// Creates or replaces a view over the table that lists its columns in column order. Binary
        /// columns are shown as a checksum string and time columns as text. It returns false
        /// without creating anything when the column reader reports zero records affected.
        /// </summary>
        private static bool CreateView(string tableName, string viewName)
        {
            StringBuilder SQLCreateView = new StringBuilder("CREATE VIEW ");
            SQLCreateView.AppendFormat("[{0}] AS SELECT ", viewName);
            string SQLGetTable =
                "SELECT c.name, CAST(c.xtype as INT) FROM syscolumns c JOIN sysobjects o on o.id = c.id where o.name = N'" +
                tableName.Replace("'", "''") + "'";
            
            SQLGetTable += " order by colid";
            using (IDataReader cols = Job.ExecuteReader(DataSourceEntity.ImportConnection(), SQLGetTable))
            {
                if (cols.RecordsAffected == 0)
                {
                    return false;
                }

                while (cols.Read())
                {
                    switch (cols.GetInt32(1))
                    {
                        case 41: // time
                            SQLCreateView.AppendFormat("CAST( [{0}] as VARCHAR(100) ) [{0}], ", cols.GetString(0));
                            break;

                        case 34: // image
                            SQLCreateView.AppendFormat("'Binary, crc:' + CAST(CHECKSUM (CAST([{0}] as varbinary(MAX))) as varchar(20)) [{0}], ", cols.GetString(0));
                            break;

                        case 165: // varbinary
                            SQLCreateView.AppendFormat("'Binary, crc:' + CAST(CHECKSUM ([{0}]) as varchar(20)) [{0}], ", cols.GetString(0));
                            break;

                        default:
                            SQLCreateView.AppendFormat("[{0}], ", cols.GetString(0));
                            break;
                    }
                }
            }

            // Removes the final ", " left by the column loop.
            SQLCreateView.Length -= 2;
            SQLCreateView.AppendFormat(" FROM [{0}]", tableName);

            LORBEFEN.CodeLibrary.SQLBuilder sqlBuilder = new SQLBuilder(null);
            // The old view is dropped first, since CREATE VIEW fails when the name already exists.
            Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(), 
                                LORBEFEN.CodeLibrary.SQLBuilder.DropObject(viewName,"view"), 
                                true);
            Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(), 
                                SQLCreateView.ToString(),
                                true);

            return true;
        }

        /// <summary>
        /// With createView the schema comes from a view whose name inserts VIEW_ after every
        /// occurrence of Prefix.Value in the table name; with prefix P_ the table P_T_X_UPDATE
        /// gives P_VIEW_T_X_UPDATE. The returned schema table is renamed to the view name.
        /// </summary>
        private DataTable GetSchemaTable(OleDbConnection conn, string tableName, bool createView)
        {
            if (createView)
            {
                string viewName = tableName.Replace(Prefix.Value, Prefix.Value + "VIEW_");
                CreateView(tableName,viewName);
                DataTable schema = Job.ExecuteSchemaDT(conn, string.Format("select * from [{0}]", viewName));
                schema.TableName = viewName;
                return schema;
            }

            return Job.ExecuteSchemaDT(conn, string.Format("select * from [{0}]", tableName));
        }

        /// <summary>
        /// WHERE 1=2 returns no rows, so the reader yields only the target's column layout, read
        /// through the first diagram data source of the target task.
        /// </summary>
        private DataTable GetTargetSchema(string target)
        {
            string SQLTargetSchema = string.Format("Select * from {0} WHERE 1=2", target);

            using (IDataReader targetData = Service.TargetTask.Diagram[0].DSB.ExecuteReader(SQLTargetSchema))
            {
                return targetData.GetSchemaTable();
            }
        }

        /// <summary>
        /// For each key link not marked HandleAsIs, adds an nvarchar(max) ICM_KEY{n} column to both
        /// imported tables and fills it with the key's text, with NULL becoming an empty string.
        /// Date keys are then rewritten with CONVERT style 21 so both sides share one text format.
        /// n counts every key link, so with a HandleAsIs first key and a plain second key only
        /// ICM_KEY1 is created. The returned script drops these columns from source, target and the
        /// exceptions table.
        /// </summary>
        private string PrepareConsolidation(MappingEntity mps, string source, string target, string exceptions)
        {
            OleDbConnection conn = DataSourceEntity.ImportConnection();

            StringBuilder addGeneratedkeys = new StringBuilder();
            StringBuilder fillKeysFromExistingFields = new StringBuilder();
            StringBuilder fillKeysFromDateFields = new StringBuilder();
            StringBuilder removeGeneratedKeys = new StringBuilder();

            int keyIndex = 0;


            foreach (MappingLinkEntity link in mps.MappingLink)
            {
                if (link.IsKey)
                {
                    if (!link.HandleAsIs) // if not, we can take the value directly
                    {
                        addGeneratedkeys.AppendFormat("alter table [{0}] add ICM_KEY{1} nvarchar(max) \r\n", source, keyIndex);
                        addGeneratedkeys.AppendFormat("alter table [{0}] add ICM_KEY{1} nvarchar(max) \r\n", target, keyIndex);
                        removeGeneratedKeys.AppendFormat("alter table [{0}] drop column ICM_KEY{1} \r\n", source, keyIndex);
                        removeGeneratedKeys.AppendFormat("alter table [{0}] drop column ICM_KEY{1} \r\n", target, keyIndex);

                        fillKeysFromExistingFields.AppendFormat("update [{0}] set ICM_KEY{1} = ISNULL(CAST([{2}] AS nvarchar(max)), N'') \r\n", source, keyIndex, link.SourceColumn);
                        fillKeysFromExistingFields.AppendFormat("update [{0}] set ICM_KEY{1} = ISNULL(CAST([{2}] AS nvarchar(max)), N'') \r\n", target, keyIndex, link.TargetColumn);

                        removeGeneratedKeys.AppendFormat("alter table [{0}] drop column ICM_KEY{1} \r\n", exceptions, keyIndex);
                    }

                    if (link.IsDateTime)
                    {
                        fillKeysFromDateFields.AppendFormat("update [{0}] set ICM_KEY{1} = isnull(CONVERT(nvarchar(max), CAST([{2}] AS DATETIME), 21), '')\r\n", source, keyIndex, link.SourceColumn);
                        fillKeysFromDateFields.AppendFormat("update [{0}] set ICM_KEY{1} = isnull(CONVERT(nvarchar(max), CAST([{2}] AS DATETIME), 21), '')\r\n", target, keyIndex, link.TargetColumn);
                    }

                    keyIndex++;
                }
            }

            string preExecKeys = addGeneratedkeys.ToString();
            // Each of the three scripts runs even if the one before it failed; failures are
            // reported as service messages instead of being thrown.
            Exception e = Job.ExecuteDirectNQ_EX(conn, preExecKeys, Settings.GetSqlTimeOut_ICM_DATA);
            if (e != null)
            {
                Service.AddMsg("Failed to create ICM_KEY's: " + e.Message);
            }

            string PostExecKeys = fillKeysFromExistingFields.ToString();
            e = Job.ExecuteDirectNQ_EX(conn, PostExecKeys, Settings.GetSqlTimeOut_ICM_DATA);
            if (e != null)
            {
                Service.AddMsg("Failed to fill ICM_KEY's: " + e.Message);
            }

            // The date script is sent only when at least one key is a date.
            if(fillKeysFromDateFields.Length > 0)
            {
                string PostExecKeysFromDate = fillKeysFromDateFields.ToString();
                Exception ex = Job.ExecuteDirectNQ_EX(conn, PostExecKeysFromDate, Settings.GetSqlTimeOut_ICM_DATA);
                if (ex != null)
                {
                    Service.AddMsg("Failed to fill date related ICM_KEY's: " + ex.Message);
                }
            }
            return removeGeneratedKeys.ToString();
        }

        /// <summary>
        /// Returns true when the pivot must be acted on: inserts and deletes always, updates only
        /// when CalcChanges marks at least one non-display-only column as changed. The key value
        /// joins the non-empty key fields, each followed by #, taken from NewValues for inserts and
        /// OldValues otherwise; keys "10" and "" give "10#". Each changed column is audited under
        /// its target column name with the running ProcessedItemsCount.
        /// </summary>
        public bool CheckPivot(Pivot pivot, bool auto, bool manual, ModificationType modification)
        {
            bool result = false;

            if (modification == ModificationType.Insert || modification == ModificationType.Delete) result = true; // This tell us that something is happening, or something NEED to happen.

            string keyValue = string.Empty;
            for (int i = 0; i < MappingLinks.Count; i++)
            {
                MappingLinkEntity link = MappingLinks[i];

                if (!link.DisplayOnly && link.IsKey)
                {
                    string keyField = ((modification == ModificationType.Insert) ? pivot.NewValues[i] : pivot.OldValues[i]);

                    if (keyField != string.Empty)
                        keyValue = string.Format("{0}{1}{2}", keyValue, keyField, "#");
                }
            }

            pivot.KeyValue = keyValue;
            pivot.CalcChanges(auto, manual, LogOnly);
            for (int index = 0; index < MappingLinks.Count; index++)
            {
                MappingLinkEntity link = MappingLinks[index];
                if (!link.DisplayOnly)
                {
                    bool change = pivot.GetChanged(index);
                    result |= change;
                    if (change && Audit != null)
                    {
                        string field = link.TargetColumn;
                        Audit.Add(keyValue, field, pivot.OldValues[index], pivot.NewValues[index], ProcessedItemsCount);
                    }
                }
            }

            ProcessedItemsCount++;
            return result;
        }

        /// <summary>
        /// Consolidates one modification type at a time for every key in allActions except All and
        /// Unknown, reading the matching service table with the row selection and ordering set
        /// below. Statistics are stamped before any work, and LogOnly skips the service's start,
        /// commit and finish calls, keeping only the audit.
        /// </summary>
        public void PerformStreamedConsolidate(Dictionary<ModificationType, UpdateActions> allActions, ConsolidateType consolidateType)
        {
            string consolidateTypeName;
            if (consolidateType == ConsolidateType.Both)
            {
                consolidateTypeName = "Automatic and manual";
            }
            else
            {
                consolidateTypeName = consolidateType.ToString();
            }
            Service.TheContext.UpdateActivity(Settings.Solution.Name, Service.MainTask.Name, "Consolidate, " + consolidateTypeName);

            try
            {
                // Only the first consolidation task of the main task is used for names and for the
                // statistics source and target.
                ConsolidationTaskEntity task = Service.MainTask.ConsolidationTask[0];
                TaskEntity mainTask = task.Task;
                SolutionEntity solution = mainTask.Solution;
                // Actual counts start at 0, so types that are skipped still report a value.
                Service.TheContext.Start(StatisticsKey.Consolidate);
                Service.TheContext[StatisticsKey.ActualUpdated] = 0;
                Service.TheContext[StatisticsKey.ActualInserted] = 0;
                Service.TheContext[StatisticsKey.ActualDeleted] = 0;
                Service.TheContext[StatisticsKey.ConsolidationStart] = DateTime.Now;

                // Each lookup by RowID unboxes the scalar as a Guid, so the solution, task and
                // data source rows must exist.
                using (SqlConnection conn = DbUtils.CreateConnection())
                {
                    conn.Open();
                    Service.TheContext[StatisticsKey.Description] = string.Format("{0}.{1}", solution.Name, mainTask.Name);

                    SqlCommand command = new SqlCommand("SELECT UID FROM Solution WHERE RowID = " + solution.RowID,conn);
                    Service.TheContext[StatisticsKey.SolutionID] = (Guid)command.ExecuteScalar();
                    command.CommandText = "SELECT UID FROM Task WHERE RowID = " + mainTask.RowID;
                    Service.TheContext[StatisticsKey.TaskID] = (Guid)command.ExecuteScalar();
                    command.CommandText = "SELECT UID FROM DataSource WHERE RowID = " + mainTask.DataSourceID;
                    Service.TheContext[StatisticsKey.DataSourceID] = (Guid)command.ExecuteScalar();
                    Service.TheContext[StatisticsKey.SolutionName] = solution.Name;
                    Service.TheContext[StatisticsKey.TaskName] = mainTask.Name;
                    Service.TheContext[StatisticsKey.DataSourceName] = mainTask.DataSource.Name;
                    Service.TheContext[StatisticsKey.Source] = task.Mapping.Source;
                    Service.TheContext[StatisticsKey.Target] = task.Mapping.Target;
                    Service.TheContext[StatisticsKey.Options] = Service.Mappings.Options;
                    // Falls back to the service's class name when the service type carries no
                    // module name.
                    string module = LORBEFENModuleAttribute.GetModuleName(Service);
                    if (module == null)
                    {
                        module = Service.GetType().Name;
                    }
                    
                    Service.TheContext[StatisticsKey.ConnectorType] = module;
                }

                try
                {
                    MappingLinkCollection mappings = null;
                    // When the task sets a decimal separator, the current culture's separator is
                    // changed in place for the whole consolidation and restored in the finally
                    // below; an empty setting leaves it as it is.
                    CultureInfo ci = CultureInfo.CurrentCulture;

                    string oldSymbol = ci.NumberFormat.NumberDecimalSeparator;
                    string newSymbol = Service.MainTask.ConsolidationTask[0].DecimalSeparator;

                    if (newSymbol != string.Empty)
                    {
                        ci.NumberFormat.NumberDecimalSeparator = newSymbol;
                    }

                    try
                    {
                        // An audit is kept when PerformAudit is set, and in every LogOnly run,
                        // where nothing is sent to the service. The finally block stops it and,
                        // for LogOnly, commits it as a change log.
                        if (PerformAudit || LogOnly)
                        {
                            Audit = new Audit(Service.TypeID, AuditItemType.Attribute,
                                                       Service.Name + "." + Service.Mappings.Target);
                            Audit.Start();
                        }
                        else
                        {
                            Audit = null;
                        }
                        if (!LogOnly)
                        {
                            Service.StartConsolidate();
                        }

                        // Each flag is true when its bit is set in consolidateType, so a type
                        // carrying both bits sets both.
                        bool auto = ((consolidateType & ConsolidateType.Automatic) == ConsolidateType.Automatic);
                        bool manual = ((consolidateType & ConsolidateType.Manual) == ConsolidateType.Manual);

                        // One pivot list is reused for all modification types; ProcessBatch
                        // empties it after every batch.
                        List<Pivot> pivots = new List<Pivot>(batchSize);

                        using (SqlConnection conn = new SqlConnection(DataSourceEntity.SqlClientImportConnectionString()))
                        {
                            conn.Open();
                            foreach (ModificationType modification in allActions.Keys)
                            {
                                if (modification == ModificationType.All || modification == ModificationType.Unknown)
                                {
                                    continue;
                                }

                                string viewName = null;

                                switch (modification)
                                {
                                    case ModificationType.Update:
                                        viewName = Service.UpdateTableName;
                                        break;
                                    case ModificationType.Insert:
                                        viewName = Service.InsertTableName;
                                        break;
                                    case ModificationType.Delete:
                                        viewName = Service.DeleteTableName;
                                        break;
                                }

                                // Each modification type gets its own progress entry, whose count
                                // later becomes the actual statistic, and the progress amount is
                                // reset.
                                ProgressEntryBase progressEntry = Service.TheContext.CreateProgressEntry(modification.ToString());

                                Service.TheContext.UpdateAmount(0, false);
                                UpdateActions actions = allActions[modification];
                                // Automatic updates read every row of the update table. Otherwise
                                // a type is processed only when it has actions, and skipped types
                                // keep their statistics at 0.
                                bool readAllRows = (modification == ModificationType.Update & auto);
                                if (readAllRows || !actions.IsEmpty)
                                {
                                    var SQLOrderBy = GetConsolidationOrderBy();
                                    // Deletes are read unordered except for two specific targets.
                                    // For those, delete rows are sorted by [__$PK0] ascending and
                                    // [__$PK1] descending, and insert rows by the S{i} aliases of
                                    // the keys targeting Activity_ObjectId and Activity_Index.
                                    if (viewName == Service.DeleteTableName)
                                    {
                                        if ((Service.Mappings.Target == "Activity_SuggestedDaysInWeek") || (Service.Mappings.Target == "ActivityTemplate_SuggestedDaysInweek"))
                                        {//ref. ICM-654
                                            SQLOrderBy = " ORDER BY [__$PK0] ASC, [__$PK1] DESC";
                                        }
                                        else
                                        {
                                            SQLOrderBy = "";
                                        }
                                    }
                                    else 
                                    if (viewName == Service.InsertTableName)
                                    {
                                        if ((Service.Mappings.Target == "Activity_SuggestedDaysInWeek") || (Service.Mappings.Target == "ActivityTemplate_SuggestedDaysInweek"))
                                        {//ref. ICM-654
                                            string S_Activity_ObjectId = "";
                                            string S_Activity_Index = "";
                                            MappingLinkCollection mappings2 = Service.Mappings.MappingLink;
                                            for (int i = 0; i < mappings2.Count; i++)
                                            {
                                                MappingLinkEntity link = mappings2[i];
                                                if (link.IsKey)
                                                {
                                                    if (link.TargetColumn == "Activity_ObjectId") { S_Activity_ObjectId = "S" + i; };
                                                    if (link.TargetColumn == "Activity_Index") { S_Activity_Index = "S" + i; };
                                                }
                                            }
                                            SQLOrderBy = " ORDER BY [" + S_Activity_ObjectId + "] ASC, [" + S_Activity_Index + "] ASC";
                                        }
                                    }

                                    string SQLCmd;
                                    // A full update read selects all rows from the view through
                                    // alias A, which the ORDER BY terms from
                                    // GetConsolidationOrderBy refer to; other reads let the
                                    // service build the SQL from the actions.
                                    if (readAllRows)
                                    {
                                        SQLCmd = string.Format("Select  A.* from [{0}] A {1}", viewName, SQLOrderBy);
                                    }
                                    else
                                    {
                                        SQLCmd = Service.PrepareSelectionAndSql(actions, viewName, SQLOrderBy, conn);
                                    }

                                    SqlCommand cmd = new SqlCommand(SQLCmd, conn);

                                    // SequentialAccess works here because GetValues reads every
                                    // column once, in order.
                                    using (SqlDataReader data = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                                    {
                                        // The column names of this result set let PivotProvider
                                        // find each S, T and C value by name.
                                        string[] read = new string[data.FieldCount]; // Ordinals for this resultset;
                                        for (int i = 0; i < read.Length; i++)
                                        {
                                            read[i] = data.GetName(i);
                                        }

                                        PivotProvider provider = new PivotProvider(Service.Mappings, read);

                                        int idOrd = data.GetOrdinal("ICM_RowID");

                                        while (data.Read())
                                        {
                                            object[] row = new object[data.FieldCount];
                                            data.GetValues(row);

                                            // ICM_RowID is the row id the actions are keyed on.
                                            int contextID = (int)row[idOrd];
                                            // Do not create a Pivot for this row if we have nothing to do
                                            bool createPivot;
                                            UpdateAction action = actions.GetAction(contextID);

                                            // Decides whether the row becomes a pivot. Log-only
                                            // runs take every row, manual-only runs take
                                            // ExportOnce and PersistSetting rows, and automatic
                                            // runs take everything not ignored. Ignored updates
                                            // are dropped, and other rows again need ExportOnce or
                                            // PersistSetting. Example: a manual-only run with a
                                            // Default insert action reaches the last branch and
                                            // creates no pivot, and an automatic run with
                                            // IgnoreAlways on an insert creates none either.
                                            if (LogOnly)
                                            {
                                                createPivot = true;
                                            }
                                            else if (manual
                                                     && !auto &&
                                                     (action == UpdateAction.ExportOnce ||
                                                      action == UpdateAction.PersistSetting))
                                            {
                                                createPivot = true;
                                            }
                                            else if (auto &&
                                                     action != UpdateAction.IgnoreOnce &&
                                                     action != UpdateAction.IgnoreAlways)
                                            {
                                                createPivot = true;
                                            }
                                            else if (modification == ModificationType.Update)
                                            {
                                                createPivot = false; // Unchanged update
                                            }
                                            else
                                            {
                                                createPivot = (action == UpdateAction.ExportOnce || action == UpdateAction.PersistSetting); // Honor Default and ask user
                                            }

                                            if (createPivot)
                                            {
                                                Pivot pivot = provider.CreatePivot(row, mappings);
                                                pivot.Action = action;
                                                // Only pivots that CheckPivot reports as needing
                                                // work join the batch.
                                                if (CheckPivot(pivot, auto, manual, modification))
                                                {
                                                    pivots.Add(pivot);
                                                }
                                            }

                                            // A full batch is processed at once, and ProcessBatch
                                            // clears the list so collection restarts from zero.
                                            if (pivots.Count == batchSize)
                                            {
                                                PrepareBatch(consolidateType, pivots, modification, progressEntry);
                                            }
                                        }
                                    }

                                    // Handles the last partial batch after the reader is
                                    // exhausted.
                                    if (pivots.Count > 0)
                                    {
                                        PrepareBatch(consolidateType, pivots, modification, progressEntry);
                                    }

                                    // The progress entry's count becomes the actual number for
                                    // this modification type, stored both as a statistic and as an
                                    // option.
                                    switch (modification)
                                    {
                                        case ModificationType.Update:
                                            Service.TheContext[StatisticsKey.ActualUpdated] = progressEntry.Count;
                                            Service.TheContext.UpdateOption(StatisticsKey.ActualUpdated.ToString(), progressEntry.Count);
                                            break;

                                        case ModificationType.Insert:
                                            Service.TheContext[StatisticsKey.ActualInserted] = progressEntry.Count;
                                            Service.TheContext.UpdateOption(StatisticsKey.ActualInserted.ToString(), progressEntry.Count);
                                            break;

                                        case ModificationType.Delete:
                                            Service.TheContext[StatisticsKey.ActualDeleted] = progressEntry.Count;
                                            Service.TheContext.UpdateOption(StatisticsKey.ActualDeleted.ToString(), progressEntry.Count);
                                            break;
                                    }
                                }
                            }
                        }

                        // FinishConsolidate runs only after every modification type was processed
                        // without an exception.
                        if (!LogOnly)
                        {
                            Service.FinishConsolidate();
                        }
                    }
                    catch
                    {
                        // Marks the run failed so the finally block fails the audit, then
                        // rethrows.
                        consolidateFailures = true;
                        throw;
                    }
                    finally
                    {
                        if (Audit != null)
                        {
                            // Services that implement IAuditFailList and provide a fail list pass
                            // it to Audit.Stop; other services stop the audit without one.
                            IAuditFailList list = Service as IAuditFailList;

                            if (list != null)
                            {
                                if (list.FailList != null)
                                {
                                    Audit.Stop(list.FailList);
                                }
                                else
                                {
                                    Audit.Stop();
                                }
                            }
                            else
                            {
                                Audit.Stop();
                            }

                            if (LogOnly)
                            {
                                Audit.CommitAsChangeLog();
                            }

                            if (consolidateFailures)
                            {
                                Audit.FailAudit();
                            }
                        }

                        // Restores the decimal separator changed before the try, on success and
                        // failure alike.
                        ci.NumberFormat.NumberDecimalSeparator = oldSymbol;
                    }
                }
                catch (Exception e)
                {
                    // Outer failures stop the Consolidate timer and store Fail with the exception
                    // details before rethrowing; the context is committed only on success.
                    Service.TheContext.Stop(StatisticsKey.Consolidate);
                    Service.TheContext[StatisticsKey.ConsolidateResult] = "Fail: " + Procedures.ExceptionInfo(e);
                    throw e;
                }

                Service.TheContext.Stop(StatisticsKey.Consolidate);
                Service.TheContext[StatisticsKey.ConsolidateResult] = "OK";
                Service.TheContext.Commit();
            }
            finally
            {
                Service.TheContext.UpdateActivity(Settings.Solution.Name, Service.MainTask.Name,
                                                  null);
            }
        }

        /// <summary>
        /// Builds an ORDER BY over the update row aliases from links whose OrderNr is not -1, in
        /// OrderNr order; of two links with the same OrderNr the later one is kept. Each term names
        /// the link's S{index} column on alias A, cast to INT for Integer links, followed by ASC or
        /// DESC. Link 2 with OrderNr 1, Integer, ascending and link 0 with OrderNr 3, descending
        /// give "ORDER BY CAST(A.S2 AS INT) ASC,A.S0 DESC". Returns an empty string when ordering
        /// is off or no link has an order number.
        /// </summary>
        protected String GetConsolidationOrderBy()
        {
            if (Service.Mappings.OrderedConsolidation)
            {
                StringBuilder SQLOrderBy = new StringBuilder();
                SortedDictionary<int, MappingLinkEntity> orderedMappings = new SortedDictionary<int, MappingLinkEntity>();
                foreach (MappingLinkEntity mappingLinkEntity in Service.Mappings.MappingLink)
                {
                    if (mappingLinkEntity.OrderNr != -1)
                    {
                        orderedMappings[mappingLinkEntity.OrderNr] = mappingLinkEntity;
                    }
                }
                if (orderedMappings.Count > 0)
                {
                    SQLOrderBy.Append("ORDER BY ");
                    foreach (KeyValuePair<int, MappingLinkEntity> keyValuePair in orderedMappings)
                    {
                        int column = Service.Mappings.MappingLink.IndexOf(keyValuePair.Value);
                        if (keyValuePair.Value.DataType == MappingLinkEntity.ConsolidationOrderDataType.Integer)
                        {
                            SQLOrderBy.AppendFormat("CAST(A.S{0} AS INT) ", column);
                        }
                        else
                        {
                            SQLOrderBy.AppendFormat("A.S{0} ", column);
                        }
                        if (keyValuePair.Value.SortOperator == SortOperator.Ascending)
                        {
                            SQLOrderBy.Append("ASC,");
                        }
                        else
                        {
                            SQLOrderBy.Append("DESC,");
                        }
                    }
                    SQLOrderBy.Length--;
                }
                return SQLOrderBy.ToString();
            }
            return "";
        }
        
        /// <summary>
        /// Returns true in every case; a failed batch shows up as an exception or in
        /// consolidateFailures, not in this value.
        /// </summary>
        private bool PrepareBatch(ConsolidateType consolidateType, List<Pivot> list, ModificationType modification, ProgressEntryBase progressEntry)
        {
            ProcessBatch(consolidateType, list, modification, progressEntry);
            return true;
        }

        /// <summary>
        /// Sends the batch to the service unless LogOnly, then, whether it succeeded or not, clears
        /// the list and flushes the audit batch. An empty list returns before the try, so nothing
        /// is cleared or flushed.
        /// </summary>
        private void ProcessBatch(ConsolidateType consolidateType, List<Pivot> list, ModificationType modification, ProgressEntryBase progressEntry)
        {
            if (list.Count == 0)
            {
                return;
            }

            ConsolidationActions actions = new ConsolidationActions(list);

            try
            {
                if (!LogOnly)
                {
                    CommitConsolidate(modification, actions, consolidateType, progressEntry);
                }

                return;
            }
            catch (Exception e)
            {
                // A failure message containing batchstart=<n>. tells which item failed, so "...
                // batchstart=37. ..." sets LastIndex to 37. Without the tag, or with text that is
                // not an integer, the failed item stays unknown and LastIndex keeps the value
                // ConsolidationActions holds.
                string msg = e.Message;
                bool failedItemUnknown = true;
                const string TAG = "batchstart=";
                int index = msg.IndexOf(TAG);
                if (index != -1)
                {
                    index += TAG.Length;
                    int ix = msg.IndexOf('.', index);
                    int batchIndex;
                    if (ix != -1 && int.TryParse(msg.Substring(index, ix - index), out batchIndex))
                    {
                        actions.LastIndex = batchIndex;
                        failedItemUnknown = false;
                    }
                }

                // Without ContinueOnFailedBatch the audit batch is failed and the exception is
                // wrapped, with its stack trace added to the message, ending the consolidation.
                if (!ContinueOnFailedBatch)
                {
                    if (Audit != null)
                    {
                        Audit.FailBatch();
                    }
                    throw new BatchExecutionException("Batch Execution Failed: " + e.Message + e.StackTrace, e);
                }

                // Per-item retry starts at LastIndex, and items before it are not resent. When the
                // tag gave the index, that item is retried like the rest; otherwise the item at
                // LastIndex is only reported with its key value. Each item failure is logged and
                // sets consolidateFailures without stopping the loop, while without per-item retry
                // or with LastIndex at -1 the whole batch is logged as failed.
                if (ContinueBatchPerItem && actions.LastIndex != -1)
                {
                    for (int i = actions.LastIndex; i < actions.Count; i++)
                    {
                        if (failedItemUnknown && i == actions.LastIndex)
                        {
                            Service.AddMsg(string.Format("Batch Item {0} of {1} Failed", i, batchSize));
                            Service.AddMsg(actions[i].KeyValue);
                        }
                        else
                        {
                            var batchItem = new ConsolidationActions(new List<Pivot> { actions[i] });
                            try
                            {
                                CommitConsolidate(modification, batchItem, consolidateType, progressEntry);
                            }
                            catch
                            {
                                Service.AddMsg("A BatchItem Failed: " + e.Message);
                                consolidateFailures = true;
                            }
                        }
                    }
                }
                else
                {
                    Service.AddMsg("A Batch Failed: " + e.Message);
                    consolidateFailures = true;
                }
            }
            finally
            {
                list.Clear();
                if (Audit != null)
                {
                    Audit.FlushAuditBatch();
                }
            }
        }

        /// <summary>
        /// Dispatches to the service method for the modification type; any other type does nothing.
        /// </summary>
        private  void CommitConsolidate(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            switch (modification)
            {
                case ModificationType.Update:
                    Service.ConsolidateUpdates(modification, actions, consolidateType, progressEntry);
                    break;

                case ModificationType.Insert:
                    Service.ConsolidateInserts(modification, actions, consolidateType, progressEntry);
                    break;

                case ModificationType.Delete:
                    Service.ConsolidateDeletes(modification, actions, consolidateType, progressEntry);
                    break;
            }
        }
    }
}
