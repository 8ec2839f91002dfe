/*
 * Discovers which link tables exist in the data source and which two columns link them, caches
 * that map by table name, and deletes rows from a link table. The Links getter calls
 * RetrieveLinkObjects lazily, so any empty map triggers a new query on the next access.
 * RetrieveLinkObjects gets the data source through the delegate and reads catalog metadata:
 * INFORMATION_SCHEMA on the SQL Server path, or Oracle ALL_* views imported through SQLBuilder on
 * the other path. CSV entries are then merged in, even when the query fails or returns early.
 */
using LORBEFEN.Datasource;
using SimpleImpersonation;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using LORBEFEN.EntityClasses;
using LORBEFEN.Core;

using LORBEFEN.Processing;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Datasource.TOPdeskClasses;

namespace LORBEFEN.Processing.Consolidation
{
    class TOPdeskLinks
    {
        /// <summary>
        /// The delegate is stored rather than invoked, so each call to RetrieveLinkObjects or
        /// DeleteLinks resolves the data source at that moment.
        /// </summary>
        public TOPdeskLinks(Func<VirtualDataSource> getTDS)
        {
            this.getTDS = getTDS;
        }

        private Func<VirtualDataSource> getTDS;

        /// <summary>
        /// Maps a link table name to its pair of column names. The two names are in ascending order
        /// because the query sorts by table and column.
        /// </summary>
        private Dictionary<String, Tuple<String, String>> _links = new Dictionary<String, Tuple<String, String>>();
        public Dictionary<String, Tuple<String, String>> Links
        {
            get
            {
                // An empty map counts as not loaded. If discovery finds nothing, every read of
                // Links runs the query and the CSV merge again.
                if (_links.Count == 0)
                    RetrieveLinkObjects();
                return _links;
            }
        }

        public void RetrieveLinkObjects()
        {
            // load link tables metadata - when missing or not valid the collection stays basically empty

            // list of sql statements to create the link objects
            VirtualDataSource tds = getTDS.Invoke();
            try
            {
                ISQLService sqlSvc;
                string query;
                // Tables ending in "link" qualify in two ways. One is a table with UNIQUE
                // constraint columns. The other is a table without such a constraint whose columns
                // end in "id", excluding "unid". Tables that do not end up with exactly two
                // columns, and views, are removed.
                if (tds.DependsOn.LocalizedSQL.MainType != "oracle")
                {
                    query = "DECLARE @tmp TABLE(tableNm NVARCHAR(1000), columnNm NVARCHAR(1000))" +
                          " INSERT INTO @tmp " +
                          " SELECT CU.TABLE_NAME, COLUMN_NAME FROM " +
                          "INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE CU JOIN " +
                          "INFORMATION_SCHEMA.TABLE_CONSTRAINTS TC ON TC.CONSTRAINT_NAME = CU.CONSTRAINT_NAME " +
                          "WHERE CU.TABLE_NAME LIKE '%link' AND TC.CONSTRAINT_TYPE = 'UNIQUE' " +
                          "INSERT INTO @tmp SELECT TABLE_NAME, COLUMN_NAME " +
                          "FROM INFORMATION_SCHEMA.COLUMNS " +
                          " WHERE COLUMN_NAME LIKE '%id' AND COLUMN_NAME <> 'unid' " +
                          "AND TABLE_NAME " +
                          " NOT IN (SELECT tableNm FROM @tmp) " +
                          "AND TABLE_NAME like '%link' " +
                          "DELETE T FROM @tmp T WHERE T.tableNm IN (SELECT tableNm FROM @tmp GROUP BY tableNm HAVING COUNT(1) <> 2) " +
                          "DELETE T FROM @tmp T WHERE T.tableNm IN (SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE <> 'BASE TABLE') " +
                          "SELECT * FROM @tmp ORDER BY 1,2";

                    sqlSvc = tds.DependsOn as ISQLService;
                }
                else
                {
                    // The owner is the first non-blank value among the virtual source, the
                    // physical source and a fixed fallback. Single quotes are doubled because the
                    // owner is spliced into SQL string literals.
                    var owner = new[] { tds.DefaultSearchOwner, tds.DependsOn.DefaultSearchOwner, "TOPDESK" }.First(
                                                                      o => !string.IsNullOrWhiteSpace(o)).Replace("'", "''");
                    query = @"DECLARE @tmp TABLE(tableNm NVARCHAR(1000), columnNm NVARCHAR(1000)) 
DECLARE @tmp2 TABLE(tableNm NVARCHAR(1000))
INSERT INTO @tmp2
SELECT TABLE_NAME " + SQLBuilder.RawImportRemoteFROM(@"SELECT TABLE_NAME FROM ALL_TABLES WHERE OWNER='" + owner + "' ", @"A", tds.DependsOn) + @"
INSERT INTO @tmp  
SELECT * 
" + SQLBuilder.RawImportRemoteFROM(@"SELECT CU.TABLE_NAME, COLUMN_NAME FROM ALL_CONS_COLUMNS CU JOIN " +
@"ALL_CONSTRAINTS TC ON TC.CONSTRAINT_NAME = CU.CONSTRAINT_NAME " +
@"WHERE CU.TABLE_NAME LIKE '%link' AND TC.CONSTRAINT_TYPE = 'U' AND TC.OWNER = '" + owner + @"' ", @"A", tds.DependsOn) + @"
INSERT INTO @tmp 
SELECT * 
" + SQLBuilder.RawImportRemoteFROM(@"SELECT TABLE_NAME, COLUMN_NAME " +
@"FROM ALL_TAB_COLUMNS " +
@"WHERE COLUMN_NAME LIKE '%id' AND COLUMN_NAME <> 'unid' " +
@"AND TABLE_NAME like '%link' AND OWNER = '" + owner+@"' ", @"A", tds.DependsOn) + @"
WHERE TABLE_NAME collate SQL_Latin1_General_CP1_CS_AS NOT IN (SELECT tableNm FROM @tmp) 
DELETE T FROM @tmp T WHERE T.tableNm IN (SELECT tableNm FROM @tmp GROUP BY tableNm HAVING COUNT(1) <> 2) 
DELETE T FROM @tmp T WHERE T.tableNm NOT IN (SELECT tableNm FROM @tmp2)
SELECT * FROM @tmp ORDER BY 1,2
";

                    // The Oracle variant is still T-SQL with table variables. It runs on the
                    // ICM_Data datasource, which pulls the catalog rows in through the remote FROM
                    // clauses.
                    sqlSvc = DataSourceEntity.ICM_Data.GetDatasource() as ISQLService;
                }

                // Returning here still runs the finally block, so the CSV links are loaded even
                // without a usable SQL service.
                if (sqlSvc == null)
                    return;

                string username = "";
                // CheckAndLogonUser may set username. The name is passed on to ExecuteReader, and
                // the returned object is disposed after the read.
                using (Impersonation.CheckAndLogonUser(tds.DependsOn, ref username))
                {
                    using (var r = sqlSvc.ExecuteReader(query, username))
                    {
                        while (r.Read())
                        {
                            String nm = r.GetString(0);
                            string col = r.GetString(1);
                            // The second Read is unchecked. It relies on the query keeping exactly
                            // two consecutive rows per table, for example ("a_link","x_id")
                            // followed by ("a_link","y_id").
                            r.Read();
                            string col2 = r.GetString(1);
                            var val = new Tuple<String, String>(col, col2);
                            // The indexer overwrites any existing entry, so a repeated table name
                            // keeps the last pair read.
                            _links[nm] = val;
                        }
                    }
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                try
                {
                    // take any missing one from the csv files
                    var tdp = new TDTranslationParser(tds.DataSourceEntity.Name);
                    // Each CSV tuple is (table, column1, column2). It replaces any entry of the
                    // same name already read from the database. Errors while parsing the CSV are
                    // ignored.
                    foreach (var s in tdp.GetExternalLinks(tds.DataSourceEntity.Name + "_links.csv","links.csv"))
                    {
                        _links[s.Item1] = new Tuple<String, String>(s.Item2, s.Item3);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Deletes one row per entry in rows, matching either the unid column (field1) or the two
        /// link columns (field1, field2) against cols. Each row is a separate statement, and
        /// progressEntry advances by one per row.
        /// </summary>
        public void DeleteLinks(MappingEntity mappings, Tuple<String,string> cols , AddMessage addMsg, IEnumerable rows
                                                                                                 , bool useUnid
                                                                                                 , String field1
                                                                                                 , String field2
                                                                                                 , ProgressEntryBase progressEntry = null)
        {
            VirtualDataSource tds = getTDS.Invoke();
            // field1 is always required. field2 is required only when matching on the column pair.
            if (String.IsNullOrEmpty(field1) || (!useUnid && String.IsNullOrEmpty(field2)))
                throw new ArgumentException("Invalid arguments in TOPdeskConsolidation.DeleteLinks");

            // database service of the physical datasource
            LORBEFEN.Datasource.ISQLService msgTableSvc = tds.DependsOn as LORBEFEN.Datasource.ISQLService;
            if (msgTableSvc == null)
                throw new ApplicationException("Physical datasource is not supported for database update");

            string sql;
            if (useUnid)
            {
                // by unid
                sql = String.Format("DELETE [{0}] WHERE unid ='{{0}}'"
                                                          , mappings.Target);
            }
            else
            {
                // by the pair of link columns
                sql = String.Format("DELETE [{0}] WHERE {1} ='{{0}}' AND {2} = '{{1}}'"
                                                          , mappings.Target, cols.Item1 ,  cols.Item2);
            }
            foreach (DataRow r in rows)
            {
                string s;
                if(useUnid)
                    s = String.Format(sql, Convert.ToString(r[field1]).Replace("'", "''") );
                else
                    s = String.Format(sql, Convert.ToString(r[field1]).Replace("'", "''"), Convert.ToString(r[field2]).Replace("'", "''") );
                msgTableSvc.ExecuteNQ(s);
                if (progressEntry != null)
                    progressEntry.AddAmount(1);
            }

            // Reported only after every row succeeds. An exception from ExecuteNQ stops the loop
            // without this message.
            addMsg("Delete links completed");
        }

    }
}
