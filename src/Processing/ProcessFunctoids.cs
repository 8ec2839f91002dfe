/*
 * Computes a diagram's functoid values for every row of its imported table and writes them back to
 * the database. Execute sorts functoids after those feeding their parameters, adds an
 * nvarchar(max) column per included functoid, loads the rows into a DataTable and fills one string
 * column per functoid: ordinary functoids run row by row in batches, aggregates over whole row
 * sets. Rows that a functoid splits become new database rows, tied to their parents by a temporary
 * parent-ID column. Values are then bulk-copied to a side table, merged by one UPDATE, and
 * temporary columns and tables dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using LORBEFEN.CodeLibrary;
using LORBEFEN.EntityClasses;
using System.Data;
using LORBEFEN.CollectionClasses;
using System.Threading;
using System.Reflection;
using LORBEFEN.Core;

namespace LORBEFEN.Processing
{
    public class ProcessFunctoids
    {
        /// <summary>
        /// Registers both provider types with the shared factory once, before the class is first
        /// used; the GetMethod, IsAggregate and Execute lookups below all go through that same
        /// factory.
        /// </summary>
        static ProcessFunctoids()
        {
            FunctoidFactory.FF.AddFunctoidProvider(typeof(BaseFunctoids));
            FunctoidFactory.FF.AddFunctoidProvider(typeof(BaseAggregateFunctoids));
        }
        public readonly DiagramEntity Diagram;
        public readonly OleDbConnection Connection;

        public ProcessFunctoids(DiagramEntity diagram, OleDbConnection connection)
        {
            this.Diagram = diagram;
            this.Connection = connection;
        }
        /// <summary>
        /// Escapes the five XML special characters. The ampersand is replaced first; done later, it
        /// would re-escape the entities the other replacements produce, turning "&lt;" into
        /// "&amp;amp;lt;".
        /// </summary>
        public string FixXML(string str)
        {
            return str.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }
        /// <summary>
        /// Returns, in table order, the rows whose state flags all lie within state. DataRowState
        /// values are single bits, so with state = Added | Modified (4 | 16 = 20) an Added row
        /// gives 4 &amp; 20 = 4 and is kept, while an Unchanged row gives 2 &amp; 20 = 0 and is
        /// dropped.
        /// </summary>
        public DataRowList GetChanges(DataTable table, DataRowState state)
        {
            DataRowList result = new DataRowList();
            foreach (DataRow dr in table.Rows)
            {
                if ((dr.RowState & state) == dr.RowState)
                {
                    result.Add(dr);
                }
            }
            return result;
        }
        /// <summary>
        /// Does nothing unless at least one functoid is included. The steps depend on their order:
        /// the result columns exist before the load, split rows get their database keys before the
        /// upload, and the upload fills the side table that the merge reads.
        /// </summary>
        public void Execute()
        {
            bool hasFunctoids = false;
            foreach (FunctoidEntity functoid in Diagram.Functoids)
            {
                if (functoid.Include)
                {
                    hasFunctoids = true;
                    break;
                }
            }
            if (!hasFunctoids)
            {
                return;
            }
            // Select list for the load; it starts with the row key and gains one entry per
            // parameter source column below.
            string rowIDColumn = "ICM_RowID";

            // The working table, and the side table that holds computed values until the merge.
            string armTable = System.Prefix.Value + "IMPORTED_" + Diagram.Name;
            string tableNameNewValues = armTable + "_newvalues";
            string sql = "ALTER TABLE [" + armTable + "] ADD ";
            // paramNr numbers only included functoids, p1, p2, ...; the merge UPDATE and the bulk
            // copy mappings count them the same way, so all three must skip the same functoids in
            // the same order.
            int paramNr = 1;
            ArrayList functoids = new ArrayList();
            ArrayList dest = new ArrayList();
            functoids.AddRange(Diagram.Functoids);
            // Fills dest in dependency order and empties the functoids list; every later loop
            // walks dest, so a functoid's inputs are computed before it is.
            SortFunctoids(functoids, dest);
            ArrayList usedValueFunctoids = new ArrayList();
            int newCount = 0;
            // Column list of the side table: the row key followed by p1..pN. Example: two included
            // functoids give "__ICM_NV_ID_ INT, p1 nvarchar(max), p2 nvarchar(max)".
            string sqlParamList = "__ICM_NV_ID_ INT";
            foreach (FunctoidEntity functoid in dest)
            {
                if (functoid.Include)
                {
                    sql += "\r\n[" + functoid.Name + "] nvarchar(max),";
                    sqlParamList += string.Format(", p{0} nvarchar(max)", paramNr++);
                    newCount++;
                }
                foreach (ParamValueSourceItemEntity pv in functoid.ParamValueSourceItem)
                {
                    // A selected source item reads its caption column under the alias
                    // __SYS_ICM_FP{TempName}_{FunctoidParam}; any other source item reads an
                    // existing column of that name, listed once however many functoids use it.
                    if (pv.SourceItem.IsSelected)
                    {
                        rowIDColumn += string.Format(", [{0}] [__SYS_ICM_FP{1}_{2}]", pv.SourceItem.Caption, pv.SourceItem.Source.TempName, pv.SourceItem.FunctoidParam);
                    }
                    else
                    {
                        if (usedValueFunctoids.IndexOf(pv.SourceItem) == -1)
                        {
                            rowIDColumn += string.Format(", [__SYS_ICM_FP{0}_{1}]", pv.SourceItem.Source.TempName, pv.SourceItem.FunctoidParam);
                            usedValueFunctoids.Add(pv.SourceItem);
                        }
                    }
                }
            }
            // Emptied so the same list can track, after the merge, which value columns have
            // already been dropped.
            usedValueFunctoids.Clear();
            // Removes the trailing comma; the early return guarantees an included functoid, so at
            // least one column remains in the statement.
            sql = sql.Substring(0, sql.Length - 1);
            // Removes a side table left by an earlier run, so the CREATE TABLE in
            // ProcessFunctoidsUpload does not meet an existing one.
            Job.ExecuteDirectNQ(this.Connection, SQLBuilder.DropObject(tableNameNewValues, "table"), true);
            if (dest.Count > 0)
            {
                // The returned exception, if any, is rethrown here, stopping the run before any
                // row is loaded.
                Exception x = Job.ExecuteDirectNQ_EX(this.Connection, sql);
                if (x != null)
                {
                    throw x;
                }
            }
            // The loaded rows hold the key and every parameter source column, under the names and
            // aliases built above.
            DataTable table = Job.ExecuteDirectDT(this.Connection, "SELECT " + rowIDColumn + " FROM [" + armTable + "] ORDER BY ICM_RowID");
            int cur_col = 0;
            Hashtable functoisParamName = new Hashtable();
            
            foreach (FunctoidEntity functoid in dest)
            {
                // Each functoid gets an in-memory column __SYS_ICM_FN1, __SYS_ICM_FN2, ... in dest
                // order; its results are written there and later mapped to its p column.
                functoid.ParamName = "__SYS_ICM_FN" + ++cur_col;
                table.Columns.Add(functoid.ParamName, typeof(string));
                functoisParamName.Add(functoid.ParamName, functoid.Name);
                functoid.LoadParamValues();
            }
            Hashtable runHT = new Hashtable();
            // The per-thread table is reachable through BaseFunctoids.RunHT while the functoids
            // run; the finally removes the entry even when a functoid throws, so a later run on
            // the same thread can add its key again.
            BaseFunctoids.RunHT.Add(Thread.CurrentThread, runHT);
            Settings.Solution.Profiler.Start(ProfileActions.FunctoidsCalculation);
            try
            {
                CalculateFunctoids(dest, table.Rows);
            }
            finally
            {
                runHT.Clear();
                BaseFunctoids.RunHT.Remove(Thread.CurrentThread);
                Settings.Solution.Profiler.Stop(ProfileActions.FunctoidsCalculation);
            }
            string tableNameTempCounts = "";
            string tableNameCountNumbers = "";
            bool rowsInserted = false;
            // DuplicateRow appends its copies at the end of the table in the Added state, so when
            // any row was split the last row is Added.
            if (table.Rows.Count > 0 )
            {
                if (table.Rows[table.Rows.Count - 1].RowState == DataRowState.Added)
                {
                    // Sorting by ICM_RowID groups each parent's copies together, since a copy
                    // carries its parent's key. Example: copies keyed 7, 3, 7 sort to 3, 7, 7.
                    DataRowList rowsToInsert = GetChanges(table, DataRowState.Added);
                    rowsToInsert.Sort();
                    // The parent-ID column is set to NULL on every existing row, so after the
                    // insert only the new rows have a value in it.
                    string tableSql = string.Format("ALTER TABLE [{0}] ADD [__$parentRowID$__] int", armTable);
                    Job.ExecuteDirectNQ(this.Connection, tableSql, true);
                    Job.ExecuteDirectNQ(this.Connection, string.Format("UPDATE [{0}] SET [__$parentRowID$__] = NULL", armTable), true);
                    rowsInserted = true;
                    // Two helper tables drive the insert: one holds per parent the number of
                    // copies, the other for each distinct number n exactly n rows of value n.
                    tableNameTempCounts = string.Format("{0}__tmp_count__", System.Prefix.Value);
                    Job.ExecuteDirectNQ(this.Connection, SQLBuilder.DropObject(tableNameTempCounts, "table"), true);
                    tableSql = string.Format("CREATE TABLE [{0}] (RowID int, ExtraCount int)", tableNameTempCounts);
                    Job.ExecuteDirectNQ(this.Connection, tableSql, true);
                    tableNameCountNumbers = string.Format("{0}__countNumbers__", System.Prefix.Value);
                    Job.ExecuteDirectNQ(this.Connection, SQLBuilder.DropObject(tableNameCountNumbers, "table"), true);
                    tableSql = string.Format("CREATE TABLE [{0}] (ExtraCount int)", tableNameCountNumbers);
                    Job.ExecuteDirectNQ(this.Connection, tableSql, true);
                    ProcessCountTables(tableNameTempCounts, tableNameCountNumbers, rowsToInsert);

                    // Now we have a parent ID, we can insert it
                    OleDbCommand cmd = new OleDbCommand("SELECT c.Name FROM syscolumns c JOIN sysobjects o ON o.id = c.id WHERE o.name = ? ORDER BY c.colid", this.Connection);
                    // Reads the table's column names in column order from the system catalogs, so
                    // the insert can copy every column except the key and the parent ID.
                    cmd.Parameters.AddWithValue("name", armTable);
                    if (this.Connection.State != ConnectionState.Open)
                    {
                        this.Connection.Open();
                    }
                    IDataReader dr = cmd.ExecuteReader();
                    StringBuilder names = new StringBuilder();
                    StringBuilder names2 = new StringBuilder();

                    while (dr.Read())
                    {
                        string s = dr.GetString(0);
                        if (s != "ICM_RowID" && s != "__$parentRowID$__")
                        {
                            names.AppendFormat("[{0}], ", s);
                            names2.AppendFormat("A.[{0}], ", s);
                        }
                    }
                    dr.Close();
                    // Trims the last ", "; the functoid columns added above guarantee the lists
                    // are not empty.
                    names.Length = names.Length - 2;
                    names2.Length = names2.Length - 2;

                    StringBuilder sb = new StringBuilder();
                    // The LEFT JOIN repeats each parent once per matching number row. Example:
                    // parent 7 with two copies has count row (7, 2) and the number table holds two
                    // rows of 2, so row 7 is inserted twice with parent ID 7, its key left to the
                    // database.
                    sb.AppendFormat("INSERT INTO [{0}]({1}, [__$parentRowID$__])\r\n", armTable, names.ToString());
                    sb.AppendFormat("SELECT {0}, A.ICM_RowID FROM [{1}] A\r\n", names2.ToString(), armTable);
                    sb.AppendFormat("INNER JOIN [{0}] TC ON TC.RowID = A.ICM_RowID\r\n", tableNameTempCounts);
                    sb.AppendFormat("LEFT JOIN [{0}] C ON TC.ExtraCount = C.ExtraCount\r\n", tableNameCountNumbers);
                    Job.ExecuteDirectNQ(this.Connection, sb.ToString(), true);

                    // Lists the new rows by parent, then by key, which lines them up with
                    // rowsToInsert, also sorted by parent: the k-th row read here belongs to the
                    // k-th copy.
                    string s0 = "SELECT ICM_RowID, [__$parentRowID$__] FROM [" + armTable + "] where [__$parentRowID$__] IS NOT NULL ORDER BY 2,1";
                    OleDbCommand cmd0 = new OleDbCommand(s0, this.Connection);

                    if (this.Connection.State != ConnectionState.Open)
                    {
                        this.Connection.Open();
                    }
                    IDataReader dr0 = cmd0.ExecuteReader();
                    int y = 0;
                    while (dr0.Read())
                    {
                        int v = dr0.GetInt32(0);
                        int parentID = dr0.GetInt32(1);
                        // A mismatch means the database rows and the copies are out of step; the
                        // run stops rather than write values to the wrong rows.
                        if ((int) rowsToInsert[y]["ICM_RowID"] != parentID)
                        {
                            throw new Exception("ID's dont match");
                        }
                        // The copy takes its new row's key, so the merge updates the inserted row
                        // and not its parent.
                        rowsToInsert[y]["ICM_RowID"] = v;
                        y++;
                    }
                    dr0.Close();
                }

            }
            // Runs whether or not rows were split; it uploads every added or modified row.
            ProcessFunctoidsUpload(tableNameNewValues, dest, sqlParamList, table);

            Settings.Solution.Profiler.Start(ProfileActions.FunctoidsMerge);
            try
            {
                StringBuilder SbSql = new StringBuilder();
                // Builds an UPDATE ... FROM joining the working table to the side table on the
                // key. Example: included functoids A and B give SET [A] = p1,[B] = p2 FROM [side]
                // WHERE ICM_RowID = __ICM_NV_ID_.
                SbSql.AppendFormat("UPDATE [{0}] SET ", armTable);
                paramNr = 1;
                foreach (FunctoidEntity functoid in dest)
                {
                    if (functoid.Include)
                    {
                        SbSql.AppendFormat("[{0}] = p{1},", functoid.Name, paramNr++);
                    }
                }
                // Removes the trailing comma; the early return guarantees at least one assignment.
                SbSql.Length = SbSql.Length - 1;
                SbSql.AppendFormat(" FROM [{0}] WHERE ICM_RowID = __ICM_NV_ID_", tableNameNewValues);
                if (dest.Count > 0)
                {
                    Exception xx = Job.ExecuteDirectNQ_EX(this.Connection, SbSql.ToString());
                    if (xx != null)
                    {
                        throw xx;
                    }
                }
                // Drops the value columns read from the table, each once; columns of selected
                // source items were only aliases in the load and are not dropped.
                sql = "ALTER TABLE [" + armTable + "] DROP COLUMN \r\n";
                bool rowsdropped = false;
                foreach (var functoid in dest)
                {
                    foreach (ParamValueSourceItemEntity pv in (functoid as FunctoidEntity).ParamValueSourceItem)
                    {
                        if (!pv.SourceItem.IsSelected)
                        {
                            if (usedValueFunctoids.IndexOf(pv.SourceItem) == -1)
                            {
                                sql += string.Format("[__SYS_ICM_FP{0}_{1}],", pv.SourceItem.Source.TempName, pv.SourceItem.FunctoidParam);
                                rowsdropped = true;
                                usedValueFunctoids.Add(pv.SourceItem);
                            }
                        }
                    }
                }
                // Only when a column was listed, since otherwise the statement would name no
                // column.
                if (rowsdropped)
                {
                    sql = sql.Substring(0, sql.Length - 1);
                    Job.ExecuteDirectNQ(this.Connection, sql, true);
                }
                usedValueFunctoids.Clear();
                // The temporary tables and the parent-ID column are removed only when every step
                // above succeeded; a failure leaves them in place.
                Job.ExecuteDirectNQ(this.Connection, SQLBuilder.DropObject(tableNameNewValues, "table"), true);
                Job.ExecuteDirectNQ(this.Connection, SQLBuilder.DropObject(tableNameTempCounts, "table"), true);
                Job.ExecuteDirectNQ(this.Connection, SQLBuilder.DropObject(tableNameCountNumbers, "table"), true);

                if (rowsInserted)
                {
                    Job.ExecuteDirectNQ(this.Connection, "ALTER TABLE [" + armTable + "] DROP COLUMN [__$parentRowID$__]\r\n", true);
                }
            }
            finally
            {
                Settings.Solution.Profiler.Stop(ProfileActions.FunctoidsMerge);
            }

        }

        /// <summary>
        /// Creates the side table from the column list built in Execute and bulk-copies every added
        /// or modified row into it over SqlBulkCopy's own connection, with a table lock for the
        /// copy. Rows left Unchanged are not uploaded and keep their stored values.
        /// </summary>
        private void ProcessFunctoidsUpload(string tableNamenNewValues, ArrayList dest, string sqlParamList, DataTable table)
        {
            Settings.Solution.Profiler.Start(ProfileActions.FunctoidsUpload);
            try
            {
                // Create a SQL table for values and add all ordered functoids as columns
                string newValuesTableSql = string.Format("CREATE TABLE [{0}] ({1})\r\n", tableNamenNewValues, sqlParamList);
                Job.ExecuteDirectNQ(this.Connection, newValuesTableSql, true);

                int x = 0;

                // setup bulkcopy to functoid new values table
                using (System.Data.SqlClient.SqlBulkCopy copy = new System.Data.SqlClient.SqlBulkCopy(DataSourceEntity.SqlClientImportConnectionString(null), System.Data.SqlClient.SqlBulkCopyOptions.TableLock))
                {
                    copy.DestinationTableName = string.Format("[{0}]", tableNamenNewValues);
                    copy.BulkCopyTimeout = LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA;

                    DataRowList rowsToInsert = GetChanges(table, DataRowState.Added | DataRowState.Modified);
                    copy.ColumnMappings.Clear();
                    DataRow[] rows = new DataRow[rowsToInsert.Count];
                    foreach (DataRow dr in rowsToInsert)
                    {
                        // Column mappings are built while handling the first row only; later rows
                        // just fill the array. The key goes to __ICM_NV_ID_ and each included
                        // functoid's in-memory column to p1, p2, ... in the same order as the side
                        // table's columns.
                        bool doadd = copy.ColumnMappings.Count == 0;
                        if (doadd)
                        {
                            copy.ColumnMappings.Add("ICM_RowID", "__ICM_NV_ID_");
                        }
                        int y = 1;

                        foreach (FunctoidEntity functoid in dest)
                        {
                            if (functoid.Include)
                            {
                                if (doadd)
                                {
                                    copy.ColumnMappings.Add(functoid.ParamName, "p" + y);
                                }
                                y++;
                            }
                        }

                        rows[x] = dr;
                        x++;

                    }
                    // With no rows, no mapping is added and an empty array is written.
                    copy.WriteToServer(rows);
                    copy.Close();
                }
            }
            finally
            {
                Settings.Solution.Profiler.Stop(ProfileActions.FunctoidsUpload);
            }
        }

        /// <summary>
        /// Expects rowsToInsert non-empty and sorted by ICM_RowID. It counts each run of equal
        /// keys, which are the copies of one parent, and bulk-copies the two helper tables that the
        /// insert in Execute joins. Example: keys 3, 3, 5 give count rows (3, 2) and (5, 1), and
        /// number rows 2, 2, 1.
        /// </summary>
        private static void ProcessCountTables(string tcName, string cnName, DataRowList rowsToInsert)
        {
            DataTable countNumbers = new DataTable(cnName);
            countNumbers.Columns.Add(new DataColumn("ExtraCount", typeof(int)));
            DataTable tmpCount = new DataTable(tcName);
            tmpCount.Columns.Add(new DataColumn("RowID", typeof(int)));
            tmpCount.Columns.Add(new DataColumn("ExtraCount", typeof(int)));
            ArrayList counts = new ArrayList();

            int currCount = 0;
            // Seeding with the first key makes the first row start a run instead of closing an
            // empty one.
            int currRowID = (int)(rowsToInsert[0]["ICM_RowID"]);
            foreach (DataRow dr in rowsToInsert)
            {
                int icmrid = (int)(dr["ICM_RowID"]);
                if (icmrid == currRowID)
                {
                    currCount = currCount + 1;
                }
                else
                {
                    CalculateInsertCount(counts, currCount, currRowID, countNumbers, tmpCount);
                    currCount = 1;
                    currRowID = icmrid;
                }
            }
            // Records the last run, which the loop never closes.
            CalculateInsertCount(counts, currCount, currRowID, countNumbers, tmpCount);
            // One bulk copy object writes both tables in turn by changing its destination; with no
            // column mappings, columns match by position, RowID then ExtraCount, as the tables
            // were created in Execute.
            using (System.Data.SqlClient.SqlBulkCopy copy = new System.Data.SqlClient.SqlBulkCopy(DataSourceEntity.SqlClientImportConnectionString(null), System.Data.SqlClient.SqlBulkCopyOptions.TableLock))
            {
                copy.BulkCopyTimeout = LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA;
                copy.DestinationTableName = string.Format("[{0}]", tmpCount.TableName);
                copy.WriteToServer(tmpCount);

                copy.DestinationTableName = string.Format("[{0}]", countNumbers.TableName);
                copy.WriteToServer(countNumbers);
                copy.Close();
            }
        }

        /// <summary>
        /// Records one parent's copy count and, the first time a count n appears, adds n number
        /// rows of value n, so the join in Execute matches each parent with that count exactly n
        /// times. counts remembers the values already written, so a second parent with the same
        /// count reuses those rows.
        /// </summary>
        private static void CalculateInsertCount(ArrayList counts, int currCount, int currRowID, DataTable countNumbers, DataTable tmpCount)
        {
            if (counts.IndexOf(currCount) == -1 && currCount != 0)
            {
                counts.Add(currCount);
                for (int j = 0; j < currCount; j++)
                {
                    countNumbers.LoadDataRow(new object[] { currCount }, true);
                }
            }
            tmpCount.LoadDataRow(new object[] { currRowID, currCount }, true);
        }

        /// <summary>
        /// Passes the whole XML text as the single parameter data of the named stored procedure,
        /// run on this instance's Connection. The finally closes Connection whether or not it was
        /// open on entry, so code after this call that needs it open must reopen it.
        /// </summary>
        public void CommitXmlData(OleDbConnection connection, StringBuilder xmlData, string procedureName)
        {
            OleDbCommand cmd = new OleDbCommand(procedureName, Connection);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("data", xmlData.ToString());
            try
            {
                if (this.Connection.State == ConnectionState.Closed)
                {
                    this.Connection.Open();
                }
                cmd.ExecuteNonQuery();
            }
            finally
            {
                Connection.Close();
            }
        }
        
        /// <summary>
        /// Walks dest in dependency order, collecting runs of ordinary functoids and calculating
        /// each run row by row just before the next aggregate, so an aggregate sees every value
        /// computed before it. Example: A, B, G (aggregate), C runs SubCalculateFunctoids over A
        /// and B, then G over the rows, then C. An aggregate whose first parameter is an earlier
        /// aggregate with a GroupValue result is calculated once per group's row list instead of
        /// over all rows.
        /// </summary>
        public void CalculateFunctoids(ArrayList dest, DataRowCollection rows)
        {
            ArrayList subFunctoids = new ArrayList();

            Hashtable aggKeyValues = new Hashtable();

            //kijk in de dest lijst naar aggregat functoids
            //als we er een tegenkomen herhaal door alle rows

            foreach (FunctoidEntity functoid in dest)
            {
                if (FunctoidFactory.FF.IsAggregate(functoid.ClassName)) //bundle & grouping value
                {
                    //first process groups of non aggregated functoids
                    if (subFunctoids.Count > 0)
                    {
                        SubCalculateFunctoids(subFunctoids, rows);
                    }
                    subFunctoids.Clear();

                    if (functoid.ParamValueFunctoids.Count > 0) //(validate aggregate has argument)
                    {
                        //threats nesting
                        //key van de aggregaat functoids moet uit groups kunnen komen
                        FunctoidEntity keyFunctoid = functoid.ParamValueFunctoids[0].ValueFunctoid;
                        BaseAggregateFunctoids.GroupValue groupValue = aggKeyValues[keyFunctoid] as BaseAggregateFunctoids.GroupValue;
                        // Per-group results are not stored in aggKeyValues, so only aggregates
                        // calculated over all rows can group later ones.
                        if (groupValue != null)
                        {
                            foreach (DictionaryEntry group in groupValue.groups)
                            {
                                ArrayList list = group.Value as ArrayList;
                                CalculateAggregateFunctoid(functoid, list);                                
                            }
                        }
                        else
                        {
                            AggregateValue aggValue = CalculateAggregateFunctoid(functoid, rows);
                            // Add throws on a duplicate key; each functoid occurs once in dest, so
                            // it is added at most once.
                            aggKeyValues.Add(functoid, aggValue);
                        }
                    }
                    else
                    {
                        AggregateValue aggValue = CalculateAggregateFunctoid(functoid, rows);
                        aggKeyValues.Add(functoid, aggValue);
                    }
                }
                else
                {
                    subFunctoids.Add(functoid);
                }
            }

            if (subFunctoids.Count > 0)
            {
                SubCalculateFunctoids(subFunctoids, rows);
            }
        }
                
        /// <summary>
        /// Returns the row followed by repeat copies with equal values, key included, appended to
        /// the end of the same table in the Added state; repeat 0 returns just the row. Appending
        /// lets the row loop in SubCalculateFunctoids reach the copies later, and the shared key
        /// lets Execute group them by parent.
        /// </summary>
        public ArrayList DuplicateRow(DataRow row, int repeat)
        {
            ArrayList rows = new ArrayList();
            rows.Add(row);
            for (int i = 0; i < repeat; i++)
            {
                DataRow newRow = row.Table.Rows.Add(row.ItemArray);
                rows.Add(newRow);
            }
            return rows;
        }


        /// <summary>
        /// Runs each functoid of the batch on one row at a time, writing its result into the row's
        /// column for it. rows.Count is re-read on each pass, so copies appended by a splitting
        /// functoid are visited too, and the batch runs on them from the start. Any failure is
        /// rethrown with the diagram name, row index and the functoid being run.
        /// </summary>
        public void SubCalculateFunctoids(ArrayList dest, DataRowCollection rows)
        {
            int rowNr = 0;
            FunctoidEntity traceFunctoid = null;

            Hashtable toDupRowBy = new Hashtable();
            Hashtable transpose = new Hashtable();
            int transposeNr = 1;
            foreach (FunctoidEntity functoid in dest)
            {
                // Transpose functoids are numbered 1, 2, ... in batch order; the numbers decide
                // which of them a copy skips.
                if (functoid.ClassName == "Transpose")
                {
                    transpose[functoid] = transposeNr++;
                }
            }
            Hashtable paramHt = new Hashtable();
            try
            {
                while (rows.Count > rowNr)
                {
                    {
                        DataRow row = rows[rowNr];
                        foreach (FunctoidEntity functoid in dest)
                        {
                            if (functoid.ClassName == "Note")
                            {
                                continue; //note doesnt do anything
                            }

                            // A copy skips the Transpose functoid that made it and any earlier
                            // one, since running them again would split the copy again without
                            // end. Example: T1 splits a row into three; on both copies T1 is
                            // skipped while T2 still runs and may split them further.
                            if (row.RowState == DataRowState.Added && transpose.ContainsKey(functoid))
                            {
                                FunctoidEntity prev = toDupRowBy[row] as FunctoidEntity;

                                if (prev != null && transpose.ContainsKey(prev) && (int)transpose[prev] >= (int)transpose[functoid])
                                {
                                    continue;
                                }
                            }


                            //voor elke param:
                            //dit is een waarde is of functoid...
                            traceFunctoid = functoid;
                            // The block after this check is not an else branch; an aggregate
                            // always throws before reaching it.
                            if (FunctoidFactory.FF.IsAggregate(functoid.ClassName))
                                throw new Exception("Internal error: Aggregate Functoids cannot be subprocessed in a batch");
                            {
                                MethodInfo method = FunctoidFactory.FF.GetMethod(functoid.ClassName);
                                ParameterInfo[] paramInfo = method.GetParameters();
                                object[] param = new object[paramInfo.Length];
                                //maak een array op basis van waarden
                                for (int i = 0; i < paramInfo.Length; i++)
                                {
                                    // Functoid parameters receive values by position, ParamValue
                                    // being 1-based. A final string[] collects all remaining
                                    // values: with four values and a method (string a, string[]
                                    // rest), a gets value 1 and rest values 2 to 4.
                                    if (GP.IsFuncParamType(paramInfo[i].ParameterType))
                                    {
                                        if (i == paramInfo.Length - 1 && paramInfo[i].ParameterType == typeof(string[]))
                                        {
                                            string[] paramStringArray = new string[functoid.ParamValuesCount - i];
                                            for (int j = 0; j < functoid.ParamValuesCount - i; j++)
                                            {
                                                object paramObj = ParamToString(functoid.ParamValue(j + i + 1, row));
                                                paramStringArray[j] = paramObj != null ? paramObj.ToString() : null; //throw all object params into the 'string[] other' realm
                                            }
                                            param[i] = paramStringArray;
                                        }
                                        else
                                        {
                                            param[i] = ParamToString(functoid.ParamValue(i + 1, row));
                                        }
                                    }
                                    else //debug parameter
                                    {

                                        // Any other parameter type receives one object per
                                        // functoid, built with its parameterless constructor on
                                        // first use and passed again on every later row, so it can
                                        // carry state across rows.
                                        object o = paramHt[functoid];
                                        if (o == null)
                                        {
                                            o = paramInfo[i].ParameterType.GetConstructor(new Type[0]).Invoke(new object[0]);
                                            paramHt[functoid] = o;
                                        }
                                        param[i] = o;
                                    }
                                }

                                object ret = FunctoidFactory.FF.Execute(method, param);

                                // A string[] result splits the row: the row keeps the first value
                                // and each copy takes the next, marked with the functoid so the
                                // Transpose check above can skip it. Example: {"a","b","c"} leaves
                                // a on the row and gives two copies holding b and c.
                                if (ret is string[])
                                {
                                    string[] col = (string[])ret;
                                    ArrayList dupRows = DuplicateRow(row, col.Length - 1);
                                    int j = 0;
                                    foreach (DataRow newrow in dupRows)
                                    {
                                        newrow[functoid.ParamName] = ParamToString(col[j]);
                                        if (j != 0)
                                        {
                                            toDupRowBy[newrow] = functoid;
                                        }
                                        j++;
                                    }
                                }
                                else
                                {
                                    row[functoid.ParamName] = ParamToString(ret);
                                }
                            }
                        }
                    }
                    rowNr++;
                }
            }
            catch (Exception ex)
            {
                // traceFunctoid holds the last functoid started, so the message names the one that
                // failed.
                string trace = System.Procedures.ExceptionInfo(ex);
                throw new Exception("Diagram: " + this.Diagram.Name + "\r\nError in functiod calculation.\r\nRow: " + rowNr + ", Functoid: " + traceFunctoid.Name + " (" + traceFunctoid.ClassName + ")\r\n" + trace, ex);
            }
        }

        /// <summary>
        /// Threads an AggregateValue through the rows: each call gets the previous result, null for
        /// the first row, then the row and the parameter values as strings, and returns the next. A
        /// second pass writes FinalValue for each row into the functoid's column. With no rows both
        /// passes are skipped and null is returned.
        /// </summary>
        public AggregateValue CalculateAggregateFunctoid(FunctoidEntity functoid, System.Collections.ICollection rows)
        {
            //voor elke param:
            //dit is een waarde is of functoid...

            AggregateValue aggValue = null;
            foreach (DataRow row in rows)
            {
                MethodInfo method = FunctoidFactory.FF.GetMethod(functoid.ClassName);
                ParameterInfo[] paramInfo = method.GetParameters();
                //maak een array op basis van waarden
                object[] param = new object[functoid.ParamValuesCount + 1 + 1];
                // Two leading slots hold the running value and the row, then parameter values 1..n
                // follow; three values make an array of five.
                param[0] = aggValue;
                param[1] = row;
                for (int i = 0; i < functoid.ParamValuesCount; i++)
                {
                    param[i + 1 + 1] = ParamToString(functoid.ParamValue(i + 1, row));
                }

                aggValue = FunctoidFactory.FF.Execute(method, param) as AggregateValue;
            }
            foreach (DataRow row in rows)
            {
                row[functoid.ParamName] = aggValue.FinalValue(row);
            }
            return aggValue;
        }

        /// <summary>
        /// Converts a value for a string column: DateTime to the pattern year.month.day
        /// hours:minutes:seconds.milliseconds, null and DBNull to an empty string, byte arrays
        /// unchanged, the BaseFunctoids.NullValue marker to null, anything else through ToString. A
        /// plain null thus stores an empty string, while NullValue stores a real null.
        /// </summary>
        public object ParamToString(object obj)
        {
            if (obj is DateTime)
            {
                return ((DateTime)obj).ToString("yyyy.MM.dd HH:mm:ss.fff");
            }
            else if (obj == null || obj == DBNull.Value)
            {
                return string.Empty;
            }
            else if (obj is byte[])
            {
                return obj;
            }
            else if (obj == BaseFunctoids.NullValue)
            {
                return null;
            }
            else
            {
                return obj.ToString();
            }
        }
        /// <summary>
        /// Counts SortFunctoidItem calls over the whole sort rather than its depth; SortFunctoids
        /// resets it.
        /// </summary>
        static int recurse = 0;

        /// <summary>
        /// Moves every functoid from source to dest so each comes after the functoids feeding its
        /// parameters; source is empty on return. Example: source C, A, B with C using A gives dest
        /// A, C, B.
        /// </summary>
        public static void SortFunctoids(ArrayList source, ArrayList dest)
        {
            recurse = 0;
            while (source.Count > 0)
            {
                SortFunctoidItem(source, dest, source[0] as FunctoidEntity);
            }
        }

        /// <summary>
        /// Depth first: places each dependency not yet in dest, then the functoid, and removes it
        /// from source; removing a dependency absent from source changes nothing. A cycle such as A
        /// using B and B using A never reaches dest and recurses until the counter hits 1000; since
        /// the count covers all calls, the limit applies to the whole sort.
        /// </summary>
        private static void SortFunctoidItem(ArrayList source, ArrayList dest, FunctoidEntity functoid)
        {
            recurse++;
            if (recurse == 1000)
            {
                throw new Exception("Recursive nested functoids (1)");
            }
            foreach (ParamValueFunctoidEntity pvf in functoid.ParamValueFunctoids)
            {
                if (!dest.Contains(pvf.ValueFunctoid))
                {
                    SortFunctoidItem(source, dest, pvf.ValueFunctoid);
                }
            }
            dest.Add(functoid);
            source.Remove(functoid);
        }
    }

    /// <summary>
    /// An ArrayList of DataRows that is its own comparer: Sort orders rows by the integer
    /// ICM_RowID, which must hold a boxed int. The indexer only reads, casting each element to
    /// DataRow.
    /// </summary>
    public class DataRowList : ArrayList, IComparer
    {
        new public DataRow this[int index]
        {
            get
            {
                return (DataRow)base[index];
            }
        }

        #region IComparer Members

        public int Compare(object x, object y)
        {
            int left = (int)((DataRow)x)["ICM_RowID"];
            int right = (int)((DataRow)y)["ICM_RowID"];
            return left.CompareTo(right);
        }

        #endregion

        public override void Sort()
        {
            base.Sort(this);
        }
    }

}
