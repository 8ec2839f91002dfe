/*
 * Connects to Oracle through OLE DB, lists tables and views, and loads each source's fields,
 * flagging DATE and TIMESTAMP columns as dates. When the "CLOB Handling" option starts with
 * "Optimized", PreFormatSourceSQL rewrites a select so each CLOB column is fetched as a series of
 * substring columns named _SUB$index$fragment. It records the split in SplittedFields and sets
 * mFixTables. FixTables must then run on the same instance after the import: it joins the
 * fragments back into the original column on the import connection and drops them. Two subclasses
 * change only the provider string or the localized SQL dialect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Collections;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing;

namespace LORBEFEN.Datasource
{
    [qx.license.ModuleRequireLicense(qx.license.ModuleType.SAPIM1, qx.license.LicenseType.Full)]
    [DSCatalogInfo("Oracle", "Database - Oracle (Microsoft Driver)", typeof(OracleDatasource), typeof(LORBEFEN.Processing.TableConsolidationOracle), 11, "MSDAORA")]
    public class OracleDatasource: OLEDBDataSource
        {
    #region "Internal Members"
            #region "Fields"
            /// <summary>
            /// Created on first read of LocalizedSQL and cleared by Cleanup, so the next read
            /// builds a fresh one.
            /// </summary>
            LocalizedOracleServer mLocalizedOracleServer;
            /// <summary>
            /// Set by PreFormatSourceSQL when at least one CLOB column was split; cleared at the
            /// start of each PreFormatSourceSQL call and by FixTables, so reassembly runs once per
            /// split query.
            /// </summary>
            bool mFixTables = false;

            #endregion

            #region "Properties"
            public override bool HasConsolidation
            {
                get
                {
                    return true;
                }

            }
            #endregion

            #region "Methods"
            /// <summary>
            /// Drops the catalog list and the localized SQL object so both are rebuilt on next use,
            /// then runs the base cleanup.
            /// </summary>
            protected override void Cleanup()
            {
                this.mCatalogs = new System.Collections.ArrayList();
                mLocalizedOracleServer = null;
                base.Cleanup();
            }
            #endregion

    #endregion

    #region "Implementation of abstract members"
            #region "Methods"

            public override Sources GetSources(string sourceGroup)
            {
                return GetSources(sourceGroup, string.Empty);
            }
            /// <summary>
            /// A non-empty owner overwrites DefaultOwner on the shared LocalizedSQL and stays in
            /// effect for later calls; an empty owner leaves it as it was. The group is matched
            /// case-insensitively, and anything other than TABLES or VIEWS throws.
            /// </summary>
            public override Sources GetSources(string sourceGroup, string owner)
            {
                System.Data.DataTable dt;

                if (owner != string.Empty)
                    this.LocalizedSQL.DefaultOwner = owner;
                switch (sourceGroup.ToUpper())
                {
                    case "TABLES":
                        {
                            dt = LORBEFEN.CodeLibrary.RetryWrapper.WithRetry(() =>
                            {
                                return ExecuteTable(string.Format(this.LocalizedSQL.SelectTablesFormat));
                            });
                            break;
                        }

                    case "VIEWS":
                        {
                            dt = LORBEFEN.CodeLibrary.RetryWrapper.WithRetry(() =>
                            {
                                return ExecuteTable(string.Format(this.LocalizedSQL.SelectViewsFormat));
                            });
                            break;
                        }

                    default:
                        {
                            throw new System.Exception("Unknown sourcegroup type!");
                        }
                }
                // The catalog turns the raw rows into Sources tagged with the requested group.
                return this.Catalog.SourceObjects(dt, sourceGroup);
            }

            public override Fields GetFields(DSSource source)
            {
                var dt = LORBEFEN.CodeLibrary.RetryWrapper.WithRetry(() =>
                {
                    return ExecuteTable(string.Format(LocalizedSQL.SelectFieldsFormat, source.Owner, source.Name));
                });

                var res = Catalog.FieldObjects(dt, source, 0);


                // Only the exact string "True" turns Julian handling on; "true" or "TRUE" leave it
                // off.
                var julianHandling = this.GetConnectionOption("JulianDateHandling", "False") == "True";

                // Second catalog query listing the source's DATE and TIMESTAMP(...) columns; owner
                // and name have single quotes doubled before being placed in the literals.
                var sqlDates = "SELECT COLUMN_NAME FROM all_tab_columns WHERE owner = '{0}' AND table_name = '{1}' AND (DATA_TYPE = 'DATE' OR DATA_TYPE LIKE 'TIMESTAMP%')";

                var dateCols = new System.Collections.Generic.Dictionary<string, int>();

                using (var reader = ExecuteReader(string.Format(sqlDates, (source.Owner ?? string.Empty).Replace("'", "''"), (source.Name ?? string.Empty).Replace("'", "''"))))
                while(reader.Read())
                {
                    // Used as a set of column names; lookups below are case-sensitive, so names
                    // must match the field names produced by the catalog exactly.
                    dateCols[reader.GetString(0)] = 1;
                }

                // Only matching date columns get IsDate and the Julian flag; other fields keep
                // what FieldObjects gave them.
                foreach(DSField field in res)
                {
                    if (dateCols.ContainsKey(field.Name))
                    {
                        field.JulianDateHandling = julianHandling;
                        field.IsDate = true;
                    }
                }
                return res;
            }
            #endregion

            #region "Properties"
            public override string Provider
            {
                get
                {
                    return "MSDAORA";
                }
            }

            public override int MaxAllowedFieldLength
            {
                get
                {
                    return 30;
                }
            }

            /// <summary>
            /// Built on first use, so a subclass overriding this property supplies its own dialect
            /// instead.
            /// </summary>
            public override LocalizedSQL LocalizedSQL
            {
                get
                {
                    if (mLocalizedOracleServer == null)
                        mLocalizedOracleServer = new LocalizedOracleServer();
                    return mLocalizedOracleServer;
                }
            }

            #endregion

            #endregion

    #region "Other Members"
            public override void PreFormatSourceSQL(LORBEFEN.CodeLibrary.SQLBuilder.FormatContext ctx)
            {
                // Resetting here stops a split from an earlier query leaking into this one; when
                // the option is not "Optimized" the query stays untouched and FixTables does
                // nothing.
                this.mFixTables = false;
                this.SplittedFields = null;
                
                if(!GetConnectionOption("CLOB Handling","Normal").StartsWith("Optimized"))
                   return;

                // Fragment lengths in characters, 3000 by default and 2000 for Unicode CLOBs; a
                // non-numeric option value makes int.Parse throw.
                var fragmentSize = int.Parse(GetConnectionOption("Fragment Size", "3000"));
                var fragmentSizeUnicode = int.Parse(GetConnectionOption("Fragment Size Unicode", "2000"));

                    var sbfull = new System.Text.StringBuilder();
                    var sbfallback = new System.Text.StringBuilder();

                // Keyed by column name, so two selected CLOB fields with the same column name keep
                // only the last one.
                var queryClobStr = new System.Collections.Generic.Dictionary<string,Field>();

                foreach (var f in ctx.Query.Select.Fields)
                {
                    var formf = f as Field;

                    if (formf != null)
                    {
                        // Names are corrected against the catalog before IsA_CLOB and Column are
                        // read.
                        formf.CorrectName(Catalog);

                        if (formf.IsA_CLOB)
                        {
                            queryClobStr[formf.Column] = formf;

                            if (sbfull.Length > 0)
                            {
                                sbfull.Append("UNION\r\n");
                                sbfallback.Append("UNION\r\n");
                            }

                                // One SELECT per CLOB column returning its name and the longest
                                // LOB length; the parts are joined with UNION so all sizes come
                                // back in one round trip.
                                var sql = string.Format("SELECT '{0}' as NAME, MAX(dbms_lob.getlength(\"{0}\")) as MAXSIZE FROM \"{1}\".\"{2}\" {3} \r\n",
                                    formf.Column, 
                                    formf.Owner,
                                    formf.Source.Name, 
                                    formf.Source.Alias);

                                // The full variant appends the source's filters, so the maximum
                                // covers only rows that will be fetched; the fallback scans the
                                // whole table.
                                sbfull.AppendFormat("{0} {1}", sql, ctx.Builder.ApplyFilters(ctx.Source));

                                sbfallback.Append(sql);
                            }
                        }
                    }

                    if (queryClobStr.Count == 0)
                    return;

                    // From here FixesTables reports true.
                    this.mFixTables = true;
                            
                        var tablesSize = new System.Collections.Generic.Dictionary<string, int>();

                    System.Data.IDataReader dr;

                        try
                        {
                            // If the full query fails, a warning is logged and the unfiltered
                            // fallback is run; an error from the fallback is not caught.
                            dr = ExecuteReader(sbfull.ToString());
                        }
                        catch(System.Exception e)
                        {
                            DatasourceBase.WriteLog(32, "This is a WARNING, will fall back to query with non-optimal performance:\r\n" + System.Procedures.ExceptionInfo(e), GetPassword(), "PreFormatSourceSQL");

                            //If there is any other error when retrieving the CLOB sizes (possibly LONG datatype) try again and use the fallback method:
                            dr = ExecuteReader(sbfallback.ToString());
                        }

                        using (dr)
                        {
                            while (dr.Read())
                            {
                                int size = 0;
                                // A NULL maximum (no rows or only NULL values) becomes 0, which
                                // still yields one fragment below.
                                if (!dr.IsDBNull(1))
                                {
                                    var str = dr.GetValue(1).ToString();
                                    size = int.Parse(str);
                                }

                                tablesSize[(string)dr.GetString(0)] = size;
                            }
                        }

                        // Maps each split column to (fragment count, split index); FixTables uses
                        // the index to find the column behind a _SUB$index$ group.
                        SplittedFields = new System.Collections.Generic.Dictionary<string, System.Tuple<int, int>>();

                        int idx = 0;

                        foreach(var name in tablesSize.Keys)
                {
                            
                    //for the later substitution (cannot refer to $-fields directly from OleDBReader)
                            var origField = queryClobStr[name];
                            // An empty literal keeps the original alias and position in the select
                            // list, so the column still exists in the result; FixTables fills it
                            // later.
                            var litfield = new LiteralField(ctx.Query, "") { Alias = origField.Column };

                            var index = ctx.Query.Select.Fields.IndexOf((FieldBase)origField);

                            ctx.Query.Select.Fields.RemoveAt(index);
                            ctx.Query.Select.Fields.Insert(index, litfield);

                            var size = tablesSize[name];

                            var from = 0;
                            var fnum = 0;

                            // Unicode CLOBs use the smaller fragment size.
                            var fsize = origField.IsUnicodeCLOB ? fragmentSizeUnicode : fragmentSize;

                            // Example: size 7000 with fsize 3000 gives fragments (len 3000, start
                            // 1), (3000, 3001), (1000, 6001) named _SUB$0$1 to _SUB$0$3, and fnum
                            // ends at 3. Size 0 gives one fragment of length 0 so the column is
                            // still fetched once.
                            while(size > 0 || fnum == 0) //special case for empty values, the value must be fetched once
                    {
                                var len = size > fsize ? fsize : size;

                                var alias = "_SUB$" + idx + "$" + ++fnum;

                                // SubStringField takes a 1-based start, hence from + 1.
                                var subfield = new SubStringField(ctx.Query, origField.Source, len, from + 1, origField.Column, alias);

                                //Add it at the end of the query:
                                ctx.Query.Select.Fields.Add(subfield);
                                
                                size -= len;
                                from += len;
                            }


                            SplittedFields[origField.Column] = System.Tuple.Create(fnum, idx);

                            idx++;
                        }

            }

            public override bool FixesTables
            {
                get
                {
                    return mFixTables;
                }
            }
            
            private System.Collections.ArrayList mCatalogs = new System.Collections.ArrayList();

            /// <summary>
            /// Runs at most once per split query because the flag is cleared before any work.
            /// </summary>
            public override void FixTables(DiagramEntity diagram)
            {
                if (!mFixTables)
                                    return;

                mFixTables = false;

                // Fragment columns landed in the import database, so reassembly runs there, in
                // T-SQL (bracketed names, varchar(max), syscolumns/sysobjects).
                var cn = DataSourceEntity.ImportConnection();

                foreach(var k in diagram.FixTables.Keys)
                {
                    // Lists the table's _SUB$...$... columns; the table name has single quotes
                    // doubled.
                    var sqlInfo = "select c.name from syscolumns c " +
" inner join sysobjects o on o.id = c.id " +
"where o.name = '"+k.Replace("'", "''")+"' and c.name like '_SUB$%$%' ";

                    var idx = new System.Collections.Generic.Dictionary<string, int>();

                    using (var dr = Job.ExecuteReader(cn, sqlInfo))
                    {
                        while (dr.Read())
                        {
                            var name = dr.GetString(0);
                            
                            // Example: "_SUB$0$3" gives sidx 7, spart "0" (the split index) and
                            // "3" (the fragment number).
                            var sidx = name.LastIndexOf('$') + 1;
                            var spart = name.Substring(("_SUB$").Length, sidx - "_SUB$".Length - "$".Length);

                            int subidx;

                            if(int.TryParse(name.Substring(sidx), out subidx))
                            {
                                int maxidx;

                                // A missing key leaves maxidx at 0, so the first fragment seen
                                // always sets the maximum.
                                idx.TryGetValue(spart, out maxidx);

                                if (subidx > maxidx)
                                    idx[spart] = subidx;
                }
                    }
                    }

                    foreach(var num in idx.Keys)
                                {

                        var sbAdd = new System.Text.StringBuilder();
                        var sbDrop = new System.Text.StringBuilder();
                        var sbUpdateNonNull = new System.Text.StringBuilder();

                        int subIdx = int.Parse(num);

                        // Finds the original column whose split index matches; First throws if
                        // SplittedFields has no such entry.
                        var field = SplittedFields.First(x => x.Value.Item2 == subIdx).Key;

                        // The original column is widened to varchar(max), then set to an empty
                        // string plus every fragment in order, e.g. [NOTES] = CAST('' as
                        // varchar(max)) + [_SUB$0$1] + [_SUB$0$2] + [_SUB$0$3].
                        sbAdd.AppendFormat("ALTER TABLE [{0}] ALTER COLUMN [{1}] varchar(max)\r\n", k, field);
                        sbAdd.AppendFormat("UPDATE [{0}] SET [{1}] = CAST('' as varchar(max)) ", k, field);

                        for(int i = 1; i <= idx[num]; i++)
                        {
                            string alias = "_SUB$" + num + "$" + i;
                            
                            sbAdd.AppendFormat("+ [{0}] ", alias);

                            sbDrop.AppendFormat("ALTER TABLE [{0}] DROP COLUMN [{1}]\r\n", k, alias);

                            // Fragments after the first are set from NULL to '' so that one NULL
                            // fragment does not turn the whole concatenation into NULL.
                            if (i > 1)
                                sbUpdateNonNull.AppendFormat("UPDATE [{0}] SET [{1}] = '' WHERE [{1}] IS NULL\r\n", k, alias);
                        }

                        // Order matters: NULL fixes first, then concatenation, and only then
                        // dropping the fragments; dropping earlier would lose the data.
                        Job.ExecuteDirectNQ(cn, sbUpdateNonNull.ToString(), true);
                        Job.ExecuteDirectNQ(cn, sbAdd.ToString(), true);
                        Job.ExecuteDirectNQ(cn, sbDrop.ToString(), true);
                            }
                            }
                }
            #endregion
    }

    [qx.license.ModuleRequireLicense(qx.license.ModuleType.SAPIM1, qx.license.LicenseType.Full)]
    [DSCatalogInfo("Oracle2", "Database - Oracle (Oracle Driver)", typeof(OracleDatasource2), typeof(LORBEFEN.Processing.TableConsolidationOracle), 18, "ORAOLEDB.ORACLE")]
    public class OracleDatasource2: OracleDatasource
        {
        /// <summary>
        /// Same behaviour as the base Oracle datasource, only with the OraOLEDB.Oracle provider.
        /// </summary>
        public override string Provider
            {
                get
                {
                return "OraOLEDB.Oracle";
                }
            }

        /// <summary>
        /// Delegates unchanged to the base formatting.
        /// </summary>
        public override string FormatSQL(Query query, LORBEFEN.CodeLibrary.SQLBuilder.FormatContext ctx = null)
            {
            string sql = base.FormatSQL(query, ctx);
            return sql;
            }
        }

    [qx.license.ModuleRequireLicense(qx.license.ModuleType.SAPIM1, qx.license.LicenseType.Full)]
    [DSCatalogInfo("OracleNonAnsi", "Database - Oracle (Microsoft Driver Non Ansi)", typeof(OracleDatasourceNA), typeof(LORBEFEN.Processing.TableConsolidationOracle), 15, "MSDAORA")]
    public class OracleDatasourceNA: OracleDatasource
        {
        /// <summary>
        /// Created on first read of LocalizedSQL and cleared by Cleanup, replacing the base class's
        /// dialect for this datasource.
        /// </summary>
        LocalizedOracleNAServer mLocalizedOracleNAServer;
        /// <summary>
        /// Clears this class's dialect, then the base cleanup resets the parent's state as well.
        /// </summary>
        protected override void Cleanup()
                {
            mLocalizedOracleNAServer = null;
            base.Cleanup();
                }

        public override LocalizedSQL LocalizedSQL
                    {
            get
                    {
                if (mLocalizedOracleNAServer == null)
                    mLocalizedOracleNAServer = new LocalizedOracleNAServer();
                return mLocalizedOracleNAServer;
            }
                    }
    }
                }
