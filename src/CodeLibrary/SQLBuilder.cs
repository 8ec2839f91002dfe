/*
 * Generates T-SQL text for a diagram's import and merge workflow. It copies each source into a
 * prefixed staging table from a remote or local datasource, applies filters, combines sources with
 * UNION, links sources through relation tables in a final merge, and maintains category tables.
 * Filter text passes from ProcessFilter through template translation, lookup execution and field
 * qualification to ParseSql. FinalMerge orders relations with GetPaths and renders them with
 * GetFromFromPath and BuildSelect. Instances share the Diagram, the PF prefix captured at
 * construction, and the filterTemplates cache, which the RawImportFiltered entry points reset to
 * null so templates are reread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace LORBEFEN.CodeLibrary
{
    public class SQLBuilder {
        public readonly EntityClasses.DiagramEntity Diagram;
        /// <summary>
        /// Lazily filled map from a lowercased "name|maintype" key, or "name|" for a generic
        /// template, to the template text. Null means the file has not been read yet, and
        /// TranslateFilterTemplate calls ReadFilterTemplates in that case.
        /// </summary>
        Dictionary<string, string> filterTemplates;

        /// <summary>
        /// RawImportUnionDebug sets this to true when a union column is resolved only by matching
        /// the source name. This class only sets it and never clears it, so it stays true for the
        /// rest of the process.
        /// </summary>
        public static bool DEBUG_UNION_ALL_ALT_FOUND = false;

        public SQLBuilder(EntityClasses.DiagramEntity diagram) {
            Diagram = diagram;
        }

        /// <summary>
        /// Maps objectType case-insensitively to a SQL Server OBJECT_ID type code and wraps a DROP
        /// in an existence check. An empty name returns an empty string, and an unsupported type
        /// throws. Example: ("Foo", "Table") gives IF OBJECT_ID(N'[Foo]', N'U') IS NOT NULL DROP
        /// TABLE [Foo].
        /// </summary>
        public static string DropObject(string objectName, string objectType) {
            if (String.IsNullOrEmpty(objectName))
                return String.Empty;

            string sqlObjectType;
            switch (objectType.ToLower()) {
                case "table":
                    sqlObjectType = "U";
                    break;
                case "function":
                    sqlObjectType = "TF";
                    break;
                case "procedure":
                    sqlObjectType = "P";
                    break;
                case "view":
                    sqlObjectType = "V";
                    break;
                default:
                    throw new Exception("objectType " + objectType + " not supported");
            }

            StringBuilder builder = new StringBuilder();
            // The DROP keyword is the caller's objectType upper-cased, so "procedure" becomes DROP
            // PROCEDURE. The name is bracketed both in the OBJECT_ID literal and in the DROP.
            builder.AppendFormat("IF OBJECT_ID(N'[{0}]', N'{1}') IS NOT NULL \r\nDROP {2} [{0}] \r\n", objectName, sqlObjectType, objectType.ToUpper());
            return builder.ToString();
        }
        /// <summary>
        /// Same existence guard as DropObject, but it truncates instead of dropping, so the table
        /// and its structure remain. An empty name returns an empty string.
        /// </summary>
        public static string EmptyTable(string tableName) {
            if (String.IsNullOrEmpty(tableName))
                return String.Empty;

            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("IF OBJECT_ID(N'[{0}]', N'U') IS NOT NULL \r\nTRUNCATE TABLE [{0}] \r\n", tableName);
            return builder.ToString();
        }

        public string RawImportRemoteFROM(string query, string alias) {
            // Uses the datasource held by the diagram. The static overload does the type dispatch.
            return RawImportRemoteFROM(query, alias, Diagram.DSB);
        }

        /// <summary>
        /// Picks the FROM clause by the datasource's runtime type, checked in this order: linked
        /// server, OLEDB, virtual, native SQL. The OPENQUERY and OPENROWSET forms embed the query
        /// inside a quoted literal, so apostrophes are doubled. The inline "FROM (query)" form used
        /// when IsIcm_Data is set is not quoted and keeps the query as is. Example: query "select
        /// 'x'" with alias A on linked server L gives FROM OPENQUERY([L],'select ''x''') A.
        /// </summary>
        public static string RawImportRemoteFROM(string query, string alias, Datasource.DatasourceBase dsb) {
            Datasource.LinkedServer ls = dsb as Datasource.LinkedServer;
            if (ls != null) {
                return String.Format("FROM OPENQUERY([{0}],'{1}') {2}\r\n", ls.LinkedServerName, query.Replace("'", "''"), alias);
            }
            Datasource.OLEDBDataSource ols = dsb as Datasource.OLEDBDataSource;
            if (ols != null) {
                if (ols.IsIcm_Data) {
                    return string.Format("FROM ({0}) {1}\r\n",query, alias);
                }
                return String.Format("FROM OPENROWSET('{0}',{1},'{2}') {3}\r\n", ols.Provider, ols.OpenRowSetConnectionString, query.Replace("'", "''"), alias);
            }
            Datasource.VirtualDataSource virt = dsb as Datasource.VirtualDataSource;
            if (virt != null) {
                // A virtual datasource is rendered through the datasource it DependsOn, either a
                // linked server or OLEDB. Any other dependency falls through to the remaining
                // checks.
                Datasource.LinkedServer depLs = virt.DependsOn as Datasource.LinkedServer;
                if (depLs != null) {
                    return String.Format("FROM OPENQUERY([{0}],'{1}') {2}\r\n", depLs.LinkedServerName, query.Replace("'", "''"), alias);
                }
                Datasource.OLEDBDataSource depOls = virt.DependsOn as Datasource.OLEDBDataSource;
                if (depOls != null) {
                    return String.Format("FROM OPENROWSET('{0}',{1},'{2}') {3}\r\n", depOls.Provider, depOls.OpenRowSetConnectionString, query.Replace("'", "''"), alias);
                }
            }
            Datasource.SQLServerNativeDatasource sqlDS = dsb as Datasource.SQLServerNativeDatasource;
            if (sqlDS != null) {
                if (sqlDS.IsIcm_Data) {
                    return String.Format("FROM ({0}) {1}\r\n", query, alias);
                }
                return String.Format("FROM OPENROWSET('{0}',{1},'{2}') {3}\r\n", sqlDS.Provider, sqlDS.OpenRowSetConnectionString, query.Replace("'", "''"), alias);
            }

            // Any datasource type not handled above ends here, and the message names its runtime
            // type.
            throw new Exception("Non OleDB Datasource " + dsb.GetType().Name + " not supported yet for imports");
        }

        /// <summary>
        /// Clears the template cache so FilterTemplates.txt is reread. Passing a null builder makes
        /// the three-argument overload create its own and return its text, even when importSource
        /// is supplied.
        /// </summary>
        public string RawImportFiltered(EntityClasses.SourceEntity source, Action<string,string> importSource = null) {
            this.filterTemplates = null;
            return RawImportFiltered(source, null, importSource);
        }
		
        /// <summary>
        /// The filter fields are handed to BaseQueryObject so columns used only in the filter are
        /// part of the query object. The datasource formats that object into SQL, and ApplyFilters
        /// then appends custom-source and server-side conditions.
        /// </summary>
        public string BaseQuery(EntityClasses.SourceEntity source, CollectionClasses.SourceItemCollection filterItems) {
            var queryObject = Datasource.ObjectSQL.BaseQueryObject(source, filterItems);
            Datasource.DatasourceBase dsb = Diagram.DSB;
            // The context gives the datasource formatter access back to this builder, the source
            // and the query object.
            var ctx = new FormatContext { Query = queryObject, Source = source, Builder = this };

            string sqlStatement = dsb.FormatSQL(queryObject, ctx);

            sqlStatement = this.ApplyFilters(source, sqlStatement);
            return sqlStatement;
        }

        public string ApplyFilters(EntityClasses.SourceEntity source, string inputQuery = "") {
            string first = string.Empty;
            string second = string.Empty;
            string third = string.Empty;

            // Control if there is a initial "where" to put the additional conditions
            bool containsStart = inputQuery.Contains("/*STARTWHERE*/");

            if (source.CustomSource != null) {
                // ic-246
                if (!string.IsNullOrEmpty(source.CustomSource.InputFilter)) {
                    first = "WHERE (" + source.CustomSource.InputFilter + ")";
                }

                // The link fields are inserted verbatim against the hard-coded alias a0. That is
                // the alias passed to ProcessFilter below and the one ParseSql substitutes for
                // {source}.
                if (source.CustomSource?.LinkMasterSource is string lms && lms.Length > 0) {
                    string linkMasterString = Diagram.GetFullName(lms);
                    second = string.Format(", {0}", linkMasterString);

                    third = string.Format("({0}.{1} = {2}.{3})",
                        linkMasterString,
                        source.CustomSource.LinkToFields,
                        "a0",
                        source.CustomSource.LinkFromFields
                    );
                }
            }

            // The link condition joins the input filter with AND, or starts the WHERE on its own
            // when there is no input filter.
            if (third.Length > 0) {
                if (first.Length == 0) {
                    first = "WHERE " + third;
                } else {
                    first += " AND " + third;
                }
            }

            // Only server-side filters are applied here. Client-side filters are added later by
            // RawImportFiltered as a WHERE on the imported rows.
            if (source.ServerFilter && source.Filter.Length > 0) {
                string filter = ProcessFilter(source, "a0");

                // A filter beginning with a join keyword is an extra join clause, so it goes after
                // the FROM items rather than into the WHERE.
                if (StartsWithJoinType(filter)) {
                    second += " " + filter;
                } else if (source.ServerFilter) {
                    string inputfilter = filter;

                    // Control of only if there is an input filter
                    if (first.Length == 0 && !containsStart) {
                        first = "WHERE " + inputfilter;
                    } else {
                        first += " AND ( " + inputfilter + ")";
                    }                    
                }
            }

            // Spaces are always added, even when both parts are empty, so the query text ends with
            // two extra spaces in that case.
            inputQuery += " " + second + " " + first;

            // The marker is removed only after the clauses are composed, because its presence
            // decided how they were joined.
            if (containsStart) {
                inputQuery = inputQuery.Replace("/*STARTWHERE*/", "");
            }
            return inputQuery;
        }

        /// <summary>
        /// Resets the cache to an empty dictionary before checking the file. If FilterTemplates.txt
        /// is missing next to the executing assembly, later lookups find nothing and return null
        /// instead of rereading. A line in brackets starts a template, and the lines that follow
        /// form its body, each followed by a line break. Keys are lowercased, and a header without
        /// '|' gets a trailing '|' so it becomes the generic key. A repeated header overwrites the
        /// earlier one.
        /// </summary>
        public void ReadFilterTemplates() {
            this.filterTemplates = new Dictionary<string, string>();
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\FilterTemplates.txt";
            if (!System.IO.File.Exists(path))
                return;

            using (System.IO.StreamReader sr = new System.IO.StreamReader(path)) {
                StringBuilder content = null;
                string templateID = null;
                string line;
                while ((line = sr.ReadLine()) != null) {
                    if (line.StartsWith("[") && line.EndsWith("]")) {
                        // Stores the template collected so far before the new header starts
                        // another one.
                        if (content != null)
                            this.filterTemplates[templateID] = content.ToString();
                        templateID = line.Substring(1, line.Length - 2).ToLower();
                        if (!templateID.Contains("|")) {
                            templateID = templateID = templateID + "|";
                        }

                        content = new StringBuilder();
                    }
                    else
                        content.AppendLine(line);
                }

                // The last template has no following header, so it is stored after the loop.
                if(content != null)
                    this.filterTemplates[templateID] = content.ToString();
            }
        }

        public string TranslateFilterTemplate(string func, string param) {
            if (this.filterTemplates == null)
                this.ReadFilterTemplates();

            var parameters = param.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            string replacement;
            string funcKey = String.Format("{0}|{1}", func, Diagram.DSB.LocalizedSQL.MainType).ToLower();
            if (!this.filterTemplates.TryGetValue(funcKey, out replacement))
                if (!this.filterTemplates.TryGetValue((func + "|").ToLower(), out replacement))
                    return replacement; // template not found, return null

            // Placeholders are replaced from the highest index down so "@1" cannot overwrite the
            // start of "@10". Each value is trimmed first.
            for (int i = parameters.Length - 1; i >= 0; i--) {
                string p = parameters[i].Trim();
                replacement = replacement.Replace("@" + i, p);
            }

            return replacement;
        }


        /// <summary>
        /// Replaces {source}, in any case, with the alias a0. Each {!Name} token becomes the
        /// Initial Catalog of the datasource with that name, and a missing catalog throws. An
        /// unterminated "{!" ends the scan. Example: "from {!Main}.dbo.T" with catalog DB1 becomes
        /// "from DB1.dbo.T".
        /// </summary>
        string ParseSql(string sql) {
            sql = Regex.Replace(sql, "{source}", "a0", RegexOptions.IgnoreCase);
            int index = 0;
            while ((index = sql.IndexOf("{!", index)) != -1) {
                int end = sql.IndexOf("}", index);
                if (end == -1)
                    break;
                string ds = sql.Substring(index + 2, end - index - 2);
                string cat = EntityClasses.DataSourceEntity.GetValue(ds, "Initial Catalog");
                if (cat == null)
                    throw new Exception("DataSource " + ds + " does not exist or isn't a SQL Server DataSource");
                sql = sql.Remove(index, end - index + 1).Insert(index, cat);
                // Scanning resumes after the inserted catalog name, so text inside it is never
                // reprocessed as a token.
                index += cat.Length;
            }
            return sql;
        }

        /// <summary>
        /// After ParseSql, each {lookup:datasource:query} token runs its query against the named
        /// datasource. The token is replaced with the first column of the first row as a SQL
        /// literal. Strings, chars and DateTime values are quoted with apostrophes doubled, other
        /// types use ToString, and no row or DBNull gives NULL. The first '}' ends the token, so
        /// the query cannot contain one. Example: {lookup:Main:select max(id) from T} returning 42
        /// becomes 42.
        /// </summary>
        public string ExecuteLookup(string sourceFilter) {
            int index = 0;
            sourceFilter = ParseSql(sourceFilter);
            while ((index = sourceFilter.IndexOf("{lookup:", index)) != -1) {
                int end = sourceFilter.IndexOf("}", index);
                if (end == -1)
                    break;

                // The search for the separator starts after the eight characters of "{lookup:".
                // The datasource key is then trimmed and lowercased before the dictionary lookup.
                int sepIndex = sourceFilter.IndexOf(":", index + 8);

                string dataSource = sourceFilter.Substring(index + 8, sepIndex - index - 8).Trim().ToLower();
                string query = sourceFilter.Substring(sepIndex+1, end - sepIndex - 1);
                string lookupRes;
                using (IDataReader readRes = EntityClasses.DataSourceEntity.DataSourcesDict[dataSource].GetDatasource().ExecuteReader(query)) {
                    if (readRes.Read() && !readRes.IsDBNull(0)) {
                        object val = readRes.GetValue(0);
                        lookupRes = readRes.GetValue(0).ToString();
                        if(val is DateTime || val is String || val is Char) {
                            lookupRes = "'" + lookupRes.Replace("'", "''") + "'";
                        }
                    } else {
                        lookupRes = "NULL";
                    }
                }
                sourceFilter = sourceFilter.Remove(index, end - index + 1).Insert(index, lookupRes);
                // Scanning continues after the inserted value, so a returned value containing
                // "{lookup:" is not executed again.
                index += lookupRes.Length;
            }
            return sourceFilter;
        }

        /// <summary>
        /// The check is case-insensitive, and each keyword includes a trailing space. So "LEFT JOIN
        /// X ON ..." matches while a field name such as "leftcol = 1" does not.
        /// </summary>
        bool StartsWithJoinType(string input) {
            return StartsWithAny(input.ToLower(), "left ", "right ", "inner ", "join ");
        }

        bool StartsWithAny(string input, params string[] starts) {
            foreach(var str in starts) {
                if(input.StartsWith(str))
                    return true;
            }
            return false;
        }		

        /// <summary>
        /// Builds the query used when an import callback runs SQL directly. Server filters are
        /// already inside BaseQuery through ApplyFilters. A client filter wraps the query as Select
        /// * from (query ) A WHERE filter. There is no header comment, INTO clause or remote FROM
        /// wrapper here.
        /// </summary>
        public string RawImportFilteredDirect(EntityClasses.SourceEntity source) {
            // This was because in the previous code there were a lot of SQLs in use that were apparently wrong.
            // As this breaks all down-level configurations we return to the old situation for DataDrivenImport.

            var builder = new StringBuilder();
            var filterItems = new CollectionClasses.SourceItemCollection();
            // Filter fields are collected so BaseQuery includes columns the client filter refers
            // to.
            this.GatherFilterFields(source, filterItems);
            var query = this.BaseQuery(source, filterItems);
            string filter = (source.ServerFilter) ? "" : this.ProcessFilter(source, "A");
            builder.Append(query);
            if (filter != string.Empty) {
                StringBuilder newBuilder = new StringBuilder();
                newBuilder.AppendFormat("Select * from ({0} ", builder.ToString());
                newBuilder.Append(") A ");
                newBuilder.AppendFormat("WHERE {0}\r\n", filter);
                builder = newBuilder;
            }
            builder.Append("\r\n\r\n");
            return builder.ToString();
        }
        
        /// <summary>
        /// Appends the import script for one source: a header comment, the base or pivot query, a
        /// SELECT ... INTO dbo.PF+TempName wrapped in the remote FROM, an optional client WHERE,
        /// and sp_FixCollations. With importSource, the query goes to the callback and no SELECT or
        /// FROM is written, though the WHERE and collation call still are. The text is returned
        /// only when this method created the builder; otherwise it returns null and the caller's
        /// builder holds the result.
        /// </summary>
        public string RawImportFiltered(EntityClasses.SourceEntity source, StringBuilder builder, Action<string,string> importSource) {
            bool returnVal = false;
            if (builder == null) {
                builder = new StringBuilder();
                returnVal = true;
            }

            builder.AppendFormat("\r\n{0}Import Source '{1}'$${2}{3}\r\n", "/*\x01", source.Name, PF + source.TempName, "\x02*/");
            var filterItems = new CollectionClasses.SourceItemCollection();
            GatherFilterFields(source, filterItems);

            // DSSource is resolved once and cached on the source for later calls.
            if (source.DSSource == null)
                source.DSSource = Diagram.DSB.FindDSSource(source.Name, source.Owner);

            // imports pivot table
            string query;
            if (source.DSSource is Datasource.PivotSource) {
                query = RawImportPivot(source, null);
            } else {
                query = BaseQuery(source, filterItems);
            }

            if (importSource == null) {
                // For a ServiceManager datasource, the select list is built from each selected
                // item's field, resolved lazily and cast to SmField. The SortedDictionary orders
                // columns by SmField's comparison, and Add throws ArgumentException if two items
                // resolve to the same field.
                if (Diagram.DSB is Datasource.ServiceManager) {
                    var serviceManager = Diagram.DSB as Datasource.ServiceManager;
                    var displayFields = new SortedDictionary<Datasource.SmField, string>();
                    foreach (EntityClasses.SourceItemEntity item in source.SelectedSourceItems(filterItems)) {
                        if ((item.Field) == null)
                            item.Field = source.DSSource.Fields.FindField(item.Name);
                        var smField = (Datasource.SmField)(item.Field);
                        displayFields.Add(smField, item.Name);
                    }
                    string selEntityHash = serviceManager.CreateSelectString(displayFields, serviceManager.DependsOn.SplittedFields);
                    builder.Append(selEntityHash);
                    builder.AppendFormat(" INTO dbo.{0}\r\n", PF + source.TempName);
                } else {
                    // IDENTITY numbers the imported rows as ICM_RowID. FinalMerge uses that column
                    // as the join key between sources.
                    builder.AppendFormat("SELECT IDENTITY (int) AS ICM_RowID, * INTO dbo.{0}\r\n", PF + source.TempName);
                }
            } else { // directly run code
                importSource(query, (PF + source.TempName));
            }

            // When the datasource fixes tables, the prefixed temp table is registered in
            // Diagram.FixTables with a fresh FindDSSource lookup.
            if (Diagram != null && Diagram.DSB.FixesTables) {
                Diagram.FixTables[PF + source.TempName] = new EntityClasses.FixTableEntry(Diagram.DSB.FindDSSource(source.Name, source.Owner), source);
            }


            if (importSource == null)
            {
                var select = RawImportRemoteFROM(query, "A");
                builder.Append(select);
            }

            // Client-side filters are applied to the rows selected from the remote FROM through
            // the alias A.
            if (source.Filter != string.Empty && !source.ServerFilter) {
                string filter = ProcessFilter(source, "A");
                // A filter starting with a join keyword is not written here at all.
                if (!this.StartsWithJoinType(filter)) {
                    builder.AppendFormat("WHERE {0}\r\n", filter);
                }
            }
            builder.Append("\r\n\r\n");
            builder.AppendFormat("exec sp_FixCollations '{0}'\r\n", PF + source.TempName);
            if (returnVal)
                return builder.ToString();
            return null;
        }

        /// <summary>
        /// Builds a PIVOT over AuditData joined to Audit for the source's audit type. [UID] is
        /// always the first output column, EntityHash and RowID pass through unchanged, and each
        /// other selected item becomes a pivot column cast to its field type. A null type defaults
        /// to nvarchar(max). Example: Amount with decimal(18,2) gives "CAST([Amount] AS
        /// decimal(18,2)) [Amount]" plus pivot column "[Amount]".
        /// </summary>
        public string RawImportPivot(EntityClasses.SourceEntity source, StringBuilder builder) {
            if (builder == null) {
                builder = new StringBuilder();
            }

            Datasource.PivotSource ds = (Datasource.PivotSource)(source.DSSource);
            var filterItems = new CollectionClasses.SourceItemCollection();
            GatherFilterFields(source, filterItems);
            builder.AppendLine();

            //columns: column name in query result
            StringBuilder columns = new StringBuilder();

            // rows: row fields(will not modify pivot result)
            StringBuilder rows = new StringBuilder();
            rows.Append("[UID],");
            foreach (EntityClasses.SourceItemEntity item in source.SelectedSourceItems(filterItems)) {
                // UID is skipped because it was already added as the first row column.
                if (item.Name == "UID")
                    continue;
                
                if (item.Name == "EntityHash" || item.Name == "RowID") {
                    rows.AppendFormat("[{0}],", item.Name);
                    continue;
                }
                string dbColName = ds.GetFieldType(item.Name);
                if (dbColName == null)
                    dbColName = "nvarchar(max)";
                // Types ending in "char", such as varchar or nvarchar, get "(max)" appended so the
                // cast has a length.
                if (dbColName.ToLower().EndsWith("char"))
                    dbColName = dbColName + "(max)";
                rows.AppendFormat("CAST([{0}] AS {1}) [{0}],", item.Name, dbColName);

                columns.AppendFormat("[{0}],", item.Name);
            }
            // rows always starts with "[UID],", so trimming one character leaves at least "[UID]".
            rows.Length--; //remove last comma

            // The pivot source is cast to AuditSource to read its Type; a source of another type
            // throws InvalidCastException.
            var pivotAuditType = (int)((Datasource.AuditSource)ds).Type;
            // No pivot columns means only system columns were selected, so they are read straight
            // from AUDIT without a PIVOT.
            if (columns.Length > 0) {
                columns.Length--; //remove last comma
                builder.AppendFormat("SELECT {0} FROM (SELECT A.[UID], A.EntityHash, A.RowID, D.[Key], D.Value FROM AuditData D join Audit A on D.AuditID = A.RowID AND A.AuditType = {1}) AS p PIVOT( Max(Value) FOR [Key] IN  (", rows.ToString(), pivotAuditType);
                builder.Append(columns.ToString());
                builder.AppendLine(") ) AS pvt");
            } else {
                builder.AppendFormat("SELECT {0} FROM AUDIT WHERE AuditType = {1}", rows.ToString(), pivotAuditType);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Runs over every source in the diagram. With a callback, each source's direct query goes
        /// to it and the returned string stays empty. Without one, all import scripts are appended
        /// into one builder and returned together.
        /// </summary>
        public string RawImportFiltered(Action<string,string> importSource = null) {
            this.filterTemplates = null;
            StringBuilder builder = new StringBuilder();
            foreach(EntityClasses.SourceEntity source in Diagram.Sources) {
                if (importSource != null) {
                    var query = RawImportFilteredDirect(source);
                    importSource(query, (PF + source.TempName));
                } else {
                    RawImportFiltered(source, builder, importSource);

                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Copies the first consolidation task's mapping source table into PF+"IMPORTED_"+task name
        /// with a new ICM_RowID primary key. Each mapped column is aliased to its mapping name, and
        /// links whose source column is "Ignore" are skipped. If every link is ignored, it returns
        /// an empty string. Example: links Col1→A and Ignore→B select only "[Col1] [A]".
        /// </summary>
        public string RawImportEmail(EntityClasses.TaskEntity task) {
            StringBuilder builder = new StringBuilder();
            string tempName = PF + "IMPORTED_" + task.Name;
            builder.AppendFormat("SELECT IDENTITY (int) [ICM_RowID], * into [{0}] FROM (", tempName);
            builder.Append("SELECT ");
            StringBuilder builder2 = new StringBuilder();
            foreach(EntityClasses.MappingLinkEntity mappingLink in task.ConsolidationTask[0].Mapping.MappingLink) {
                if (mappingLink.SourceColumn != "Ignore")
                    builder2.AppendFormat(" [{0}] [{1}], ", mappingLink.SourceColumn, mappingLink.Name);
            }
            if (builder2.Length != 0) {
                // Removes the trailing ", " left by the last column.
                builder2.Length -= 2;
                builder.Append(builder2);
            } else {
                return string.Empty;
            }
            builder.AppendFormat(" FROM [{0}IMPORTED_{1}]", PF, task.ConsolidationTask[0].Mapping.Source);
            builder.AppendLine(") A ");
            builder.AppendFormat("ALTER TABLE [{0}] ADD PRIMARY KEY(ICM_RowID)\r\n", tempName);
            return builder.ToString();
        }

        /// <summary>
        /// Produces the same SQL as RawImportUnion but logs each mapping decision and the final
        /// query to Union.log under DEBUG.SQLLogLocation, creating the folder if needed. The step
        /// counter records the last point reached, and any exception is rethrown as an
        /// ApplicationException carrying that number.
        /// </summary>
        public string RawImportUnionDebug(EntityClasses.UnionEntity union) {
            int step = 0;
            try {


                step = 1;

                string logFolder = Core.Settings.Setting("DEBUG.SQLLogLocation");
                if (!System.IO.Directory.Exists(logFolder))
                    System.IO.Directory.CreateDirectory(logFolder);

                step = 2;

                string logPath = System.IO.Path.Combine(logFolder, "Union.log");

                StringBuilder builder = new StringBuilder();
                StringBuilder debug = new StringBuilder();

                step = 3;
                debug.AppendLine($"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}: RawImportUnion, ID {union.RowID}");

                step = 4;
                string tempName = PF + "IMPORTED_" + union.Task.Name;
                builder.AppendFormat("SELECT IDENTITY (int) [ICM_RowID], * into [{0}] FROM (", tempName);
                bool first = true;
                step = 5;
                SortedList<int, EntityClasses.UnionItemEntity> sortedUnionItems = new SortedList<int, EntityClasses.UnionItemEntity>();
                foreach (EntityClasses.UnionItemEntity ui in union.UnionItem) {
                    // Items are keyed by Order, so a repeated Order keeps only the last item with
                    // that order.
                    sortedUnionItems[ui.Order] = ui;
                    step = 6;
                    var mappingList = new List<EntityClasses.UnionMappingEntity>();
                    foreach(EntityClasses.UnionMappingEntity um in ui.UnionMapping) {
                        mappingList.Add(um);
                        step = 7;
                    }
                    step = 8;
                    debug.AppendLine("Register UnionItem: " + ui.Name + "/" + ui.Order + "/" + ui.UnionMapping.Count + "/" + string.Join(",", mappingList.Select(x => x.UnionSource.Name + "." + x.Name)));
                    step = 9;
                }
                step = 10;
                foreach (EntityClasses.UnionSourceEntity us in union.UnionSource) {
                    debug.AppendLine("UnionSourceEntity: " + us.Name);
                    builder.Append("SELECT ");
                    foreach (var kvp in sortedUnionItems) {
                        var ui = kvp.Value;
                        //check if there is a specific mapping for this source
                        string name = null;
                        debug.AppendLine("Searching mapping for " + ui.Name);
                        foreach (EntityClasses.UnionMappingEntity um in ui.UnionMapping) {
                            if (um.UnionSource == us) {
                                name = um.Name;
                                debug.AppendLine("Found at " + um.Name);
                                step = 11;
                                break;
                            }
                        }
                        //check if there was no mapping for this source, check if we have a default mapping
                        if (name == null) {
                            debug.AppendLine("No mapping found for field " + ui.Name + " using default method");
                            foreach (EntityClasses.UnionMappingEntity um in ui.UnionMapping) {
                                step = 12;
                                if (um.UnionSource.Name == us.Name) {
                                    name = um.Name;
                                    DEBUG_UNION_ALL_ALT_FOUND = true;

                                    step = 13;
                                    break;
                                }
                                step = 14;
                            }
                            if (name == null) {
                                debug.AppendLine("No mapping found for field " + ui.Name + " using alternative method");
                            } else {
                                debug.AppendLine("NOTE: Mapping found for field " + ui.Name + " using alternative method  !!");
                            }
                            step = 15;
                        }


                        if (name == null) {
                            builder.AppendFormat(first ? "null [{0}], " : "null, ", ui.Name);
                        } else {
                            builder.AppendFormat(first ? "[{0}] [{1}], " : "[{0}], ", name, ui.Name);
                        }
                    }
                    step = 16;
                    first = false;
                    builder.Length -= 2; //remove the last commas
                    builder.AppendFormat(" FROM [{0}]", us.Name);
                    if (union.DistinctInd) {
                        builder.Append(" UNION ");
                    } else {
                        builder.Append(" UNION ALL ");
                    }
                }
                builder.Length -= (union.DistinctInd) ? 7 : 11; //first remove last "union", then remove last "union all "
                builder.Append(") A");

                step = 17;
                debug.AppendLine("Final query:");
                debug.AppendLine(builder.ToString());
                debug.AppendLine();

                // The log is appended, so it grows with each debug run.
                System.IO.File.AppendAllText(logPath, debug.ToString());


                return builder.ToString();
            } catch (Exception ex) {
                throw new ApplicationException("Unexpected error at " + step, ex);
            }
        }
        /// <summary>
        /// Builds SELECT IDENTITY ... INTO from one SELECT per union source, with one column per
        /// union item in Order. A column uses the mapping whose UnionSource is the same object,
        /// else one whose source has the same Name, else null. Aliases appear only in the first
        /// SELECT because UNION takes column names from its first branch. Example: S1 maps Id and
        /// Name, S2 maps only Id as Key, giving "SELECT [id1] [Id], [n1] [Name] FROM [S1] UNION ALL
        /// SELECT [Key], null FROM [S2]".
        /// </summary>
        public string RawImportUnion(EntityClasses.UnionEntity union) {

            // The setting defaults to "False". A value that is not boolean text makes
            // Convert.ToBoolean throw.
            if (Convert.ToBoolean(Core.Settings.Setting("DEBUG.UnionDebugging", false.ToString()))) {
                return RawImportUnionDebug(union);
            }


            StringBuilder builder = new StringBuilder();
            string tempName = PF + "IMPORTED_" + union.Task.Name;
            builder.AppendFormat("SELECT IDENTITY (int) [ICM_RowID], * into [{0}] FROM (", tempName);
            bool first = true;

            SortedList<int, EntityClasses.UnionItemEntity> sortedUnionItems = new SortedList<int, EntityClasses.UnionItemEntity>();
            foreach (EntityClasses.UnionItemEntity ui in union.UnionItem) {
                sortedUnionItems[ui.Order] = ui;
            }
            foreach (EntityClasses.UnionSourceEntity us in union.UnionSource) {
                builder.Append("SELECT ");           
                foreach (var kvp in sortedUnionItems) {
                    var ui = kvp.Value;
                    //check if there is a specific mapping for this source
                    string name = null;
                    foreach (EntityClasses.UnionMappingEntity um in ui.UnionMapping) {
                        if (um.UnionSource == us) {
                            name = um.Name;
                            break;
                        }
                    }
                    //check if there was no mapping for this source, check if we have a default mapping
                    if (name == null) {
                        // The fallback matches by name, so it finds a mapping that points to a
                        // different source object with the same name.
                        foreach (EntityClasses.UnionMappingEntity um in ui.UnionMapping) {
                            if (um.UnionSource.Name == us.Name) {
                                name = um.Name;
                                break;
                            }
                        }
                    }

                    if (name == null) {
                        builder.AppendFormat(first ? "null [{0}], " : "null, ", ui.Name);
                    } else {
                        builder.AppendFormat(first ? "[{0}] [{1}], " : "[{0}], ", name, ui.Name);
                    }
                }
                // From the second source on, columns are written without aliases.
                first = false;
                builder.Length -= 2; //remove the last commas
                builder.AppendFormat(" FROM [{0}]", us.Name);
                if (union.DistinctInd) {
                    builder.Append(" UNION ");
                } else {
                    builder.Append(" UNION ALL ");
                }
            }
            // Seven is the length of " UNION " and eleven the length of " UNION ALL ", so this
            // strips the connector after the last source.
            builder.Length -= (union.DistinctInd) ? 7 : 11; //first remove last "union", then remove last "union all "
            builder.Append(") A");
            return builder.ToString();
        }

        /// <summary>
        /// First clears FunctoidParam on every item of every source, then lists the selected items
        /// with unique captions. Each selected item's Caption and FunctoidParam become that name.
        /// Unselected items that feed parameter values get a running number and a hidden alias
        /// __SYS_ICM_FP&lt;temp&gt;_&lt;n&gt;. With DistinctInputInd, the select uses DISTINCT and
        /// no identity; FinalMerge adds ICM_RowID afterwards.
        /// </summary>
        public string BuildSelect(Hashtable aliasses) {
            StringBuilder builder = new StringBuilder("SELECT ");
            string prefix;
            if (Diagram.DistinctInputInd) {
                builder.Append("DISTINCT ");
                // In the non-DISTINCT case the identity follows the captured prefix. So the length
                // test below is always true, and with no fields it trims the identity's own
                // trailing comma.
                prefix = builder.ToString();
            } else {
                prefix = builder.ToString();
                builder.Append(" IDENTITY (int) AS ICM_RowID, ");
            }

            string name;
            ArrayList columns = new ArrayList();
            var counter = 0;
            foreach (EntityClasses.SourceEntity source in Diagram.Sources) {
                foreach (EntityClasses.SourceItemEntity sourceItem in source.SourceItems) {
                    sourceItem.FunctoidParam = string.Empty;
                }
            }
            foreach (EntityClasses.SourceEntity source in Diagram.Sources) {
                foreach (EntityClasses.SourceItemEntity sourceItem in source.SourceItems) {
                    if (sourceItem.IsSelected) {
                        var sourceName = sourceItem.Name;
                        // For items with an Origin and a non-null GetCurrentFieldValue(2), the
                        // column name comes from the datasource's GetCustomFieldName using the
                        // source's Origin.
                        if (sourceItem.GetCurrentFieldValue(2) != null && sourceItem.Origin != string.Empty) {
                            //custom field
                            sourceName = Diagram.DSB.GetCustomFieldName(source.Origin, sourceItem);
                        }

                        // The columns list is shared across all sources, so a caption used in two
                        // sources becomes Name and Name_2.
                        name = GetUniqueColumnName(columns, sourceItem.Caption);
                        sourceItem.Caption = name;
                        if (name != sourceName) {
                            builder.AppendFormat("[{0}].[{1}] AS [{2}], ", source.TempName, sourceName, name);
                        } else {
                            builder.AppendFormat("[{0}].[{1}], ", source.TempName, name);
                        }

                        sourceItem.FunctoidParam = name;
                    } else if (sourceItem.ParamValueSourceItems.Count > 0) {

                        // The counter is shared across sources, so parameter numbers are unique
                        // across the whole diagram.
                        sourceItem.FunctoidParam = (++counter).ToString();
                        builder.AppendFormat("[{0}].[{1}] AS [__SYS_ICM_FP{2}_{3}], ",
                            source.TempName, sourceItem.Name, source.TempName, sourceItem.FunctoidParam);
                    }
                }
            }

            if (builder.Length > prefix.Length) {
                builder.Length = builder.Length - 2; //trim last ", "
            } else {
                builder.Append("CAST(1 as INT) AS DummyColumn"); //needed to prevent error in sql
            }
            builder.Append("\r\n");
            return builder.ToString();
        }

        /// <summary>
        /// Emits the merge script: per source pair, #TA collects matching row pairs for each
        /// relation item and #TB keeps each pair's lowest Prio. GetPaths orders the relations, and
        /// BuildSelect with GetFromFromPath writes the merged SELECT INTO PF+"IMPORTED_"+target.
        /// The primary key on ICM_RowID is added last. An empty customTargetName falls back to the
        /// diagram name.
        /// </summary>
        public string FinalMerge(bool isImport, string customTargetName) {
            if(string.IsNullOrEmpty(customTargetName))
                customTargetName = Diagram.Name;

            string tempImport = PF + "IMPORTED_" + customTargetName;

            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("{0}Final merge$${1}{2}", "/*\x01", tempImport, "\x02*/");
            builder.Append("SET NOCOUNT ON\r\n");
            foreach (EntityClasses.SourceSourceEntity sourceSource in Diagram.SourceSources) {
                // Existing temp tables are dropped first so a rerun in the same session starts
                // empty.
                builder.AppendFormat("IF OBJECT_ID(N'tempdb..#TA_{0}_{1}', N'U') IS NOT NULL DROP TABLE #TA_{0}_{1}\r\n", sourceSource.Parent.TempName, sourceSource.Child.TempName);
                builder.AppendFormat("IF OBJECT_ID(N'tempdb..#TB_{0}_{1}', N'U') IS NOT NULL DROP TABLE #TB_{0}_{1}\r\n", sourceSource.Parent.TempName, sourceSource.Child.TempName);
                builder.AppendFormat("CREATE TABLE #TA_{0}_{1} (RowID int identity(1,1), ID1 INT, ID2 INT, Prio INT)\r\n", sourceSource.Parent.TempName, sourceSource.Child.TempName);
                builder.AppendFormat("CREATE TABLE #TB_{0}_{1} (ID1 INT, ID2 int, Prio INT)\r\n", sourceSource.Parent.TempName, sourceSource.Child.TempName);
            }
            builder.Append("\r\n");

            foreach (EntityClasses.SourceSourceEntity sourceSource in Diagram.SourceSources) {
                ArrayList newSortedRelationItems = new ArrayList();
                newSortedRelationItems.AddRange(sourceSource.RelationItems);
                newSortedRelationItems.Sort(); //sorted by priority
                foreach (EntityClasses.SourceRelationEntity relationItem in newSortedRelationItems) {
                    string parentCaption;
                    string childCaption;
                    // Only the parent's Origin decides whether both sides use custom field names.
                    if (!string.IsNullOrEmpty(relationItem.Parent.Origin)) {
                        parentCaption = Diagram.DSB.GetCustomFieldName(relationItem.Parent.Source.Origin, relationItem.Parent);
                        childCaption = Diagram.DSB.GetCustomFieldName(relationItem.Child.Source.Origin, relationItem.Child);
                    } else {
                        parentCaption = relationItem.Parent.FieldName;
                        childCaption = relationItem.Child.FieldName;
                    }
                    builder.AppendFormat("INSERT INTO #TA_{0}_{1}(ID1, ID2, Prio)\r\n",
                        sourceSource.Parent.TempName, sourceSource.Child.TempName);
                    builder.AppendFormat("SELECT A.ICM_RowID, B.ICM_RowID, {0}\r\n", relationItem.Prio);
                    builder.AppendFormat("FROM {0} A\r\n", PF + sourceSource.Parent.TempName);
                    string joinString = relationItem.OperatorString(parentCaption, childCaption);

                    string joinType = "";
                    // Only when OperatorString returns exactly "Equals" is a HASH join hint added;
                    // otherwise it is a plain INNER JOIN.
                    if(joinString == "Equals") {
                        joinType = "HASH";
                    }

                    builder.AppendFormat("INNER {0} JOIN {1} B ", joinType, PF + sourceSource.Child.TempName);
                    builder.AppendFormat("ON {0}\r\n", joinString);

                    // With PrioJoinInd and RelationType 1 or 2, parent rows already in #TA from
                    // earlier relation items are excluded through JL.ID1 IS NULL. RelationType 3
                    // or 2 does the same for child rows through JR.ID2.
                    if (sourceSource.PrioJoinInd) {
                        if (sourceSource.RelationType == 1 || sourceSource.RelationType == 2)
                            builder.AppendFormat("LEFT JOIN #TA_{0}_{1} JL ON A.ICM_RowID = JL.ID1\r\n",
                                sourceSource.Parent.TempName,
                                sourceSource.Child.TempName);
                    }

                    if (sourceSource.PrioJoinInd) {
                        if (sourceSource.RelationType == 3 || sourceSource.RelationType == 2)
                            builder.AppendFormat("LEFT JOIN #TA_{0}_{1} JR ON B.ICM_RowID = JR.ID2\r\n",
                                sourceSource.Parent.TempName,
                                sourceSource.Child.TempName);
                    }

                    // Rows whose key is null or empty on either side are never paired.
                    builder.AppendFormat("WHERE (ISNULL(CAST(A.[{0}] AS nvarchar(max)), '') <> '') AND (ISNULL(CAST(B.[{1}] AS nvarchar(max)), '') <> '')\r\n", parentCaption, childCaption);

                    if (sourceSource.PrioJoinInd) {
                        if (sourceSource.RelationType == 1 || sourceSource.RelationType == 2)
                            builder.Append("AND JL.ID1 IS NULL\r\n");
                    }
                    if (sourceSource.PrioJoinInd) {
                        if (sourceSource.RelationType == 3 || sourceSource.RelationType == 2)
                            builder.Append("AND JR.ID2 IS NULL\r\n");
                    }
                }
            }

            builder.Append("\r\n");
            foreach (EntityClasses.SourceSourceEntity sourceSource in Diagram.SourceSources) {
                builder.AppendFormat("INSERT INTO #TB_{0}_{1}\r\n",
                    sourceSource.Parent.TempName,
                    sourceSource.Child.TempName);
                // Collapses pairs found by several relation items into one row holding the
                // smallest Prio.
                builder.Append("SELECT ID1, ID2, MIN(Prio)\r\n");
                builder.AppendFormat("FROM #TA_{0}_{1}\r\n",
                    sourceSource.Parent.TempName,
                    sourceSource.Child.TempName);
                builder.Append("GROUP BY ID1, ID2\r\n");
            }
            builder.Append("\r\n");

            var relations = new ArrayList();

            foreach (EntityClasses.SourceSourceEntity sourceSource in Diagram.SourceSources) {
                relations.Add(new Relation(sourceSource.Parent.TempName, sourceSource.Child.TempName, sourceSource.RelationType));
            }

            // GetPaths stops at the first complete ordering, so paths holds at most one entry. It
            // is empty when the relations cannot all be chained together.
            ArrayList paths = GetPaths(relations);
            // With several sources and no connecting path, no SELECT INTO is written, but the
            // ALTER TABLE statements below still are.
            if (paths.Count > 0 || Diagram.Sources.Count == 1) {
                Hashtable aliasses = new Hashtable();
                string fromPath;
                if (paths.Count > 0) {
                    fromPath = GetFromFromPath(paths[0] as ArrayList, aliasses);
                } else {
                    fromPath = String.Format("FROM {0} {1}\r\n", PF + Diagram.Sources[0].TempName, Diagram.Sources[0].TempName);
                }
                // When isImport is false, the select is written without the DROP, INTO or FROM.
                if (isImport) {
                    builder.Append(DropObject(tempImport, "table"));
                }
                builder.Append(BuildSelect(aliasses));
                if (isImport) {
                    builder.AppendFormat("INTO [dbo].[{0}]\r\n", tempImport);
                    builder.Append(fromPath);
                }
            }
            // A DISTINCT select has no identity column, so ICM_RowID is added to the created table
            // here.
            if (Diagram.DistinctInputInd) {
                builder.AppendFormat("\r\nALTER TABLE [{0}] ADD ICM_RowID int identity(1,1)\r\n\r\n", tempImport);
            }
            builder.AppendFormat("ALTER TABLE  dbo.[{0}] ADD PRIMARY KEY(ICM_RowID)\r\n", tempImport);

            return builder.ToString();
        }

        /// <summary>
        /// Drops each source's prefixed temp table if exactly one user table with that name exists
        /// in sysobjects.
        /// </summary>
        public string DeleteTempTables() {
            StringBuilder builder = new StringBuilder("/*\u0001Delete temporary tables\u0002*/");
            foreach (EntityClasses.SourceEntity source in Diagram.Sources) {
                builder.AppendFormat("if (select count(1) from sysobjects where xtype = N'U' and name = N'{0}') = 1 drop table [{0}]\r\n", PF + source.TempName);
            }
            return builder.ToString();
        }

        /// <summary>
        /// The first step's S, prefixed with PF and aliased as itself, is the base table. For each
        /// later step, every relation first joins #TB_&lt;A&gt;_&lt;B&gt; on the placed side's
        /// ICM_RowID, then joins the step's table on the opposite ID column, ANDing the conditions.
        /// Dir 1, 2 and 3 choose LEFT, INNER and RIGHT. Example: relation P,C and step C with Dir 1
        /// give "LEFT JOIN #TB_P_C TB_P_C ON P.ICM_RowID = TB_P_C.ID1" then "LEFT JOIN &lt;PF&gt;C
        /// C on C.ICM_RowID = TB_P_C.ID2".
        /// </summary>
        public string GetFromFromPath(ArrayList path, Hashtable aliasses) {
            StringBuilder builder = new StringBuilder();
            if (path.Count == 0)
                return string.Empty;

            var startStep = path[0] as Step;

            builder.AppendFormat("FROM {0} {1}\r\n", PF + startStep.S, startStep.S);

            foreach (Step step in path) {
                string joinType;
                if (step.Dir == 1)
                    joinType = " LEFT JOIN ";
                else if (step.Dir == 2)
                    joinType = " INNER JOIN ";
                else if (step.Dir == 3)
                    joinType = " RIGHT JOIN ";
                else
                    joinType = " ???? JOIN ";
                if (step != startStep) {
                    string thisStep = step.S;
                    string onClause = string.Empty;
                    foreach (Relation relation in step.relations) {
                        string startName = relation.A;
                        string endName = relation.B;
                        string tableName = "TB_" + startName + "_" + endName;
                        if (thisStep == startName) {
                            builder.AppendFormat("{3} #{0} {0} ON {1}.ICM_RowID = {0}.ID{2}\r\n", tableName, endName, 2, joinType);
                        } else {
                            builder.AppendFormat("{3} #{0} {0} ON {1}.ICM_RowID = {0}.ID{2}\r\n", tableName, startName, 1, joinType);
                        }
                        if (onClause != string.Empty) {
                            onClause += " AND ";
                        }
                        if (thisStep == startName) {
                            onClause += string.Format("{0}.ICM_RowID = {1}.ID{2} ", thisStep, tableName, 1);
                        } else {
                            onClause += string.Format("{0}.ICM_RowID = {1}.ID{2} ", thisStep, tableName, 2);
                        }
                    }
                    builder.AppendFormat("{0}{1} {2} on {3}\r\n", joinType, PF + thisStep, thisStep, onClause);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Starts the recursive search with an empty step list and returns the collected paths.
        /// </summary>
        ArrayList GetPaths(ArrayList list) {
            ArrayList current = new ArrayList();
            ArrayList paths = new ArrayList();
            GetPaths(list, current, paths);
            return paths;
        }

        /// <summary>
        /// Backtracking search that orders relations into steps, each new one touching a table
        /// already placed. A relation with one placed end adds a step for the other end, using
        /// rel.Dir or its mirror when reached from B. A relation with both ends placed is attached
        /// to the later step if the directions agree. Relations touching no placed table are
        /// skipped. When no relations remain, a copy of current is stored and the search ends.
        /// </summary>
        public void GetPaths(ArrayList list, ArrayList current, ArrayList paths) {
            // Once one path exists, every recursion level returns immediately.
            if (paths.Count > 0)
                return;
            for (int index = 0; index < list.Count; index++) {
                Step newStep = null;
                Step startStep = null;
                Relation rel = list[index] as Relation;
                // The relation is removed so deeper calls cannot reuse it, and it is reinserted at
                // the same index when this branch is abandoned.
                list.RemoveAt(index);
                bool goBack = false;

                // An empty step list starts a path at this relation's A side with Dir 1.
                if (current.Count == 0) {
                    startStep = new Step();
                    startStep.Dir = 1;
                    startStep.S = rel.A;
                    current.Add(startStep);
                }

                int counter = 0;
                int fromIndex = -1;
                int toIndex = -1;
                foreach (Step step in current) {
                    if (step.S == rel.A)
                        fromIndex = counter;
                    else if (step.S == rel.B)
                        toIndex = counter;
                    counter++;
                    if (fromIndex != -1 && toIndex != -1)
                        break;
                }
                if (fromIndex != -1 || toIndex != -1) {
                    if (fromIndex != -1 && toIndex != -1) {
                        Step reverseStep;
                        var switchVal = 1;
                        if (fromIndex < toIndex) //index is the most important compare variable
                            reverseStep = (Step)current[toIndex];
                        else
                            reverseStep = (Step)current[fromIndex];
                        // If the later step is rel.A's table, the relation is seen reversed, so
                        // its direction is mirrored before comparing. Example: rel.Dir 1 requires
                        // that step's Dir to be 3.
                        if (reverseStep.S == rel.A)
                            switchVal = -1;
                        if (!reverseStep.relations.Contains(rel) && reverseStep.Dir == Switch(rel.Dir, switchVal)) {
                            reverseStep.relations.Add(rel);
                            goBack = true;
                            GetPaths(list, current, paths);
                        }
                    } else {
                        newStep = new Step();
                        if (fromIndex == -1) {
                            newStep.S = rel.A;
                            // Reaching A from an already placed B reverses the relation, so the
                            // mirrored direction is stored.
                            newStep.Dir = Switch(rel.Dir);
                        } else {
                            newStep.S = rel.B;
                            newStep.Dir = rel.Dir;
                        }
                        newStep.relations.Add(rel);
                        current.Add(newStep);
                        goBack = true;
                        GetPaths(list, current, paths);
                    }
                }
                // Success only when this call placed the relation and nothing is left; the
                // snapshot is copied so backtracking cannot alter it.
                if (goBack && list.Count == 0) {
                    ArrayList newItem = new ArrayList();
                    newItem.AddRange(current);
                    paths.Add(newItem);
                    return;
                }
                // Undoes this iteration: restores the relation and removes any steps it added
                // before trying the next relation.
                list.Insert(index, rel);
                if (newStep != null) {
                    current.Remove(newStep);
                }
                if (startStep != null) {
                    current.Remove(startStep);
                }
            }
        }


        /// <summary>
        /// Checks uniqueness case-insensitively because names are stored lowercased, and the
        /// returned name keeps its original case. On a clash, a numeric suffix after the last
        /// underscore is incremented; otherwise "_2" is appended, recursing until unique. Examples:
        /// Name becomes Name_2, Name_2 becomes Name_3, and a_b becomes a_b_2.
        /// </summary>
        string GetUniqueColumnName(ArrayList columns, string columnName) {
            if (columns.IndexOf(columnName.ToLower()) == -1) {
                columns.Add(columnName.ToLower());
                return columnName;
            }
            int index = columnName.LastIndexOf("_");
            if (index == -1 || index == columnName.Length - 1) {
                return GetUniqueColumnName(columns, columnName + "_2");
            }
            string extra = columnName.Substring(index + 1);
            int newIndex;
            foreach (char c in extra) {
                if (c < '0' || c > '9') {
                    return GetUniqueColumnName(columns, columnName + "_2");
                }
            }
            newIndex = Convert.ToInt32(extra) + 1;
            return GetUniqueColumnName(columns, columnName.Substring(0, index) + "_" + newIndex);
        }

        /// <summary>
        /// The alternatives are tried in order: keywords, quoted strings, operators with a
        /// parenthesised list, and dotted two-part names. Their text is consumed and never reported
        /// as a field. Only the two named "field" groups yield candidates. Example: in "Status =
        /// 'Open' AND t.Id IN (1,2)", only Status is captured as a field.
        /// </summary>
        const string filterRegexp = @"(AND|OR|XOR|NOT|LIKE|INNER|LEFT|RIGHT|JOIN|ON)|(\""[^\""]*\"")|(\'[^\']*\')|((IN|EXISTS|ANY|SOME|ALL|<>|=|>|<|>=|<=)(\s|\n)*\([^\)]*\))|((\[([^\]]*)\]|([a-zA-Z_][a-zA-Z0-9_\-]*))\.(\[([^\]]*)\]|([a-zA-Z_][a-zA-Z0-9_\-]*)))|(?<field>[a-zA-Z_][a-zA-Z0-9_\-]*)|(\[(?<field>[^\]]*)\])";

        /// <summary>
        /// Copied from Prefix.Value when the builder is created. The category-table methods read
        /// Prefix.Value directly at call time instead.
        /// </summary>
        public string PF = Prefix.Value;

        /// <summary>
        /// Carries the builder, source and query object from BaseQuery into the datasource's
        /// FormatSQL.
        /// </summary>
        public class FormatContext {
            public SQLBuilder Builder;
            public EntityClasses.SourceEntity Source;
            public Datasource.Query Query;
        }

        /// <summary>
        /// Matches $Name(params) where params hold only letters, digits, underscores, whitespace,
        /// commas and apostrophes. Example: "$LastDays(7)" gives name LastDays and params 7. Nested
        /// parentheses prevent a match.
        /// </summary>
        Regex regTempl = new Regex(@"(?<func>\$(?<name>[A-Za-z0-9_]*)\((?<params>[A-Za-z0-9_\s\,\']*)\))", RegexOptions.Compiled);

        /// <summary>
        /// Expands templates, runs lookups (which also apply ParseSql), then qualifies each field
        /// reference with an alias and delimiters before a final ParseSql. Names matching an item's
        /// Name take priority over Caption matches, and both comparisons ignore case. Delimiters
        /// default to brackets; server filters use the datasource's localized tokens. For a
        /// VirtualDataSource server filter, names become physical names with their FieldAlias
        /// alias.
        /// </summary>
        string ProcessFilter(EntityClasses.SourceEntity source, string defaultAlias) {
            string filter = source.Filter;
            MatchCollection matches = this.regTempl.Matches(filter);

            try {
                if (matches.Count > 0) {
                    // Matches are replaced from last to first so earlier match indexes stay valid
                    // after the text changes length.
                    for (int i = matches.Count - 1; i >= 0; i--) {
                        var m = matches[i];
                        foreach (Capture cap in m.Groups["func"].Captures) {
                            string name = m.Groups["name"].Value;
                            string pms = m.Groups["params"].Value;
                            string translated = TranslateFilterTemplate(name, pms);
                            if (translated != null) {
                                filter = filter.Remove(cap.Index, cap.Length);
                                filter = filter.Insert(cap.Index, translated);
                            }
                        }
                    }
                }
            } catch {
            }

            // Lookup values are inserted before qualification. Quoted string results are then
            // consumed by the string alternative of filterRegexp and not taken as fields.
            filter = this.ExecuteLookup(filter);
            string startDelimiter = "[", endDelimiter = "]";
            char singleStart = '[', singleEnd = ']';

            if (Diagram != null && Diagram.DSB != null && source.ServerFilter) {
                startDelimiter = this.Diagram.DSB.LocalizedSQL.ObjectStartToken;
                endDelimiter = this.Diagram.DSB.LocalizedSQL.ObjectEndToken;
                singleStart = startDelimiter[0];
                singleEnd = endDelimiter[0];
            }

            MatchCollection matchCollection = new Regex(filterRegexp, RegexOptions.IgnoreCase).Matches(filter);
            // Captures are processed from the end of the filter so edits never shift the positions
            // of captures not yet handled.
            for (int index = matchCollection.Count - 1; index >= 0; index--) {
                Match match = matchCollection[index];
                foreach (Capture capture in match.Groups["field"].Captures) {
                    string fieldName = capture.Value;
                    int captureStart = capture.Index;
                    bool fieldNameMatch = false;
                    foreach (EntityClasses.SourceItemEntity sourceItem in source.SourceItems) {
                        string alias = defaultAlias;
                        if (String.Compare(fieldName, sourceItem.Name, true) == 0) {
                            Datasource.VirtualDataSource vds = Diagram.DSB as Datasource.VirtualDataSource;
                            if (source.ServerFilter && vds != null) {
                                var fieldPhysName = vds.GetPhysicalFieldName(sourceItem);
                                if (!vds.FieldAlias.TryGetValue(fieldPhysName, out alias)) {
                                    alias = defaultAlias;
                                }
                                // A bracketed name, preceded by the localized start token or '[',
                                // is removed together with one delimiter on each side before the
                                // qualified physical name is inserted. A bare name is replaced on
                                // its own.
                                if (captureStart > 0 && 
                                    (filter[captureStart - 1] == singleStart  || filter[captureStart - 1] == '[')) {
                                    filter = filter.Remove(captureStart - 1, fieldName.Length + 2);
                                    filter = filter.Insert(captureStart - 1, alias + "." + startDelimiter + fieldPhysName + endDelimiter);
                                } else {
                                    filter = filter.Remove(captureStart, fieldName.Length);
                                    filter = filter.Insert(captureStart, alias + "." + startDelimiter + fieldPhysName + endDelimiter);
                                }

                            } else {
                                // Outside the virtual case the name is kept. "a0" plus "." goes
                                // before an existing bracket, and a bare name is wrapped in
                                // delimiters. Example: "Qty > 5" becomes "a0.[Qty] > 5", and
                                // "[Qty] > 5" becomes "a0.[Qty] > 5".
                                if (captureStart > 0 
                                    && (filter[captureStart - 1] == singleStart || filter[captureStart - 1] == '[')) {
                                        filter = filter.Insert(captureStart - 1, alias + ".");
                                    } else {
                                        filter = filter.Insert(captureStart + fieldName.Length, endDelimiter);
                                        filter = filter.Insert(captureStart, startDelimiter);
                                        filter = filter.Insert(captureStart, alias + ".");
                                    }
                            }
                            fieldNameMatch = true;
                            break;
                        }
                    }
                    // Only when no item Name matched is the capture compared with item captions.
                    if (!fieldNameMatch) {
                        foreach (EntityClasses.SourceItemEntity sourceItem in source.SourceItems) {
                            if (string.Compare(fieldName, sourceItem.Caption, true) == 0) {
                                string alias = defaultAlias;
                                string physicalFieldName;
                                Datasource.VirtualDataSource vds = Diagram.DSB as Datasource.VirtualDataSource;
                                if (source.ServerFilter && vds != null) {
                                    physicalFieldName = vds.GetPhysicalFieldName(sourceItem);
                                    if (!vds.FieldAlias.TryGetValue(physicalFieldName, out alias)) {
                                        alias = defaultAlias;
                                    }
                                } else if (vds is Datasource.ServiceManager) {
                                    physicalFieldName = vds.GetPhysicalFieldName(sourceItem);
                                } else {
                                    physicalFieldName = sourceItem.Name;
                                }
                                // The caption is removed first, leaving any surrounding brackets
                                // side by side for the checks below.
                                filter = filter.Remove(captureStart, fieldName.Length);

                                if (captureStart > 0 
                                    && (filter[captureStart - 1] == singleStart || filter[captureStart - 1] == '[')) {
                                    // A bracket pair from the filter is replaced with the
                                    // datasource's own delimiters when they differ; otherwise the
                                    // physical name is placed inside the existing brackets.
                                    // Example: "[Order Date] > 0" for an item named ORD_DT becomes
                                    // "a0.[ORD_DT] > 0".
                                    if (filter[captureStart - 1] == '[' && singleStart != '[') {
                                        filter = filter.Remove(captureStart - 1, 2);
                                        filter = filter.Insert(captureStart - 1, alias + "." + startDelimiter + physicalFieldName + endDelimiter);
                                    } else {
                                        filter = filter.Insert(captureStart, physicalFieldName);
                                        filter = filter.Insert(captureStart - 1, alias + ".");
                                    }
                                } else {
                                    filter = filter.Insert(captureStart, alias + "." + startDelimiter + physicalFieldName + endDelimiter);
                                }

                                break;
                            }
                        }
                    }
                }
            }
            return this.ParseSql(filter);
        }

        /// <summary>
        /// Scans the raw filter before template expansion, using the same regex, and adds the first
        /// item whose Name or Caption matches each field capture. Fields that appear only inside a
        /// template are not gathered.
        /// </summary>
        void GatherFilterFields(EntityClasses.SourceEntity source, CollectionClasses.SourceItemCollection usedSourceItems) {
            string filter = source.Filter;

            foreach (Match match in new Regex(filterRegexp, RegexOptions.IgnoreCase).Matches(filter)) {
                foreach (Capture capture in match.Groups["field"].Captures) {
                    string fieldName = capture.Value;
                    foreach (EntityClasses.SourceItemEntity sourceItem in source.SourceItems) {
                        if (string.Compare(fieldName, sourceItem.Name, true) == 0 || string.Compare(fieldName, sourceItem.Caption, true) == 0) {
                            usedSourceItems.Add(sourceItem);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Imports the remote query into dbo.[PF+target] through alias T, with an optional WHERE,
        /// then runs sp_FixCollations on the new table. An empty where adds no clause.
        /// </summary>
        public string RawImportRemote(string query, string target, string where) {
            if (where.Length > 0) { where = "WHERE " + where + "\r\n"; }
            return string.Format("SELECT * INTO dbo.[{0}]\r\n", PF + target) + this.RawImportRemoteFROM(query, "T") + where + "\r\nEXEC sp_FixCollations '" + PF + target + "'";
        }

        public string RawImportRemote(string query, string target) {
            return RawImportRemote(query, target, string.Empty);
        }

        /// <summary>
        /// Selects every column of the table resolved by Diagram.GetFullName. appendPF decides
        /// whether the target name is prefixed with PF.
        /// </summary>
        public string RawImportRemoteTable(string tableName, string target, bool appendPF) {
            string query = "Select * from " + this.Diagram.GetFullName(tableName);
            if (appendPF) {
                return string.Format("SELECT * INTO dbo.[{0}]\r\n", PF + target) + this.RawImportRemoteFROM(query, "T") + "\r\nEXEC sp_FixCollations '" + PF + target + "'";
            } else {
                return string.Format("SELECT * INTO dbo.[{0}]\r\n", target) + this.RawImportRemoteFROM(query, "T") + "\r\nEXEC sp_FixCollations '" + target + "'";
            }
        }

        /// <summary>
        /// Joins the repository tables, resolved through GetFullName, to list attribute-to-column
        /// mappings for one mapping and class name, with apostrophes doubled in both names. The
        /// script drops PF+IMP_MAPPING if present and imports the result into it. Any exception
        /// while building returns null.
        /// </summary>
        public string RawImportMapping(string mappingName, string className) {
            try {
                StringBuilder builder = new StringBuilder();

                string query = string.Format("SELECT rls.rls_name IM_NAME, ree.ree_name ClASS_NAME, rea.rea_name XML_FIELD_NAME, atr.atr_name ATTRIBUTE_NAME, atr.atr_oid, IC.COL_ENT_REF as ent_oid, rea.rea_primarykey UNIQUE_KEY, " +
                "ic.col_name DB_COLUMN_NAME, it.tab_name DB_TABLE_NAME " +
                "FROM {2} REA , {3} REE , {4} RLS , {5} REM , {6} ATR , {7} ENT , {8} ENT_PAR , {9} IC , {10} IT " +
                "WHERE " +
                "REA.REA_REE_OID=REE.REE_OID " +
                "AND RLS.RLS_OID = REE.REE_RLS_OID " +
                "AND REM.REM_REA_OID=REA.REA_OID " +
                "AND REM.rem_atr_oid = ATR.ATR_OID " +
                "AND ATR_ENT_OID = ENT.ENT_OID " +
                "AND REM.rem_atr_oid = ic.col_atr_oid " +
                "AND IC.COL_TAB_OID=IT.TAB_OID " +
                "AND ENT.ENT_ENT_INHERITED_FROM=ENT_PAR.ENT_OID " +
                "and rls.rls_name = '{0}'  " +
                "and ree.ree_name = '{1}'  ", mappingName?.Replace("'", "''"), className?.Replace("'", "''"), 
                    Diagram.GetFullName("REP_EXTERNAL_ATTRIBUTES"), 
                    Diagram.GetFullName("REP_EXTERNAL_ENTITIES"),
                    Diagram.GetFullName("REP_LOAD_SETTINGS"),
                    Diagram.GetFullName("REP_EXTERNATTR_MAPPINGS"),
                    Diagram.GetFullName("IFC_ATTRIBUTES"),
                    Diagram.GetFullName("IFC_ENTITIES"),
                    Diagram.GetFullName("IFC_ENTITIES"),
                    Diagram.GetFullName("IFC_COLUMNS"),
                    Diagram.GetFullName("IFC_TABLES")
                    );

                // The existing mapping table is dropped first because SELECT INTO needs the target
                // table not to exist.
                builder.AppendFormat("IF (SELECT COUNT(1) FROM sysobjects where name = '{0}IMP_MAPPING') = 1 DROP TABLE {0}IMP_MAPPING\r\n", PF);
                builder.Append(RawImportRemote(query, "IMP_Mapping"));

                return builder.ToString();
            } catch (Exception) {
                return null;
            }
        }


        /// <summary>
        /// A switchVal of 1 returns dir unchanged. Any other value mirrors 1 and 3 and keeps 2, and
        /// an unknown dir throws.
        /// </summary>
        public int Switch(int dir, int switchVal) {
            if (switchVal == 1)
                return dir;
            if (dir == 1)
                return 3;
            if (dir == 2)
                return 2;
            if (dir == 3)
                return 1;

            throw new Exception("Direction not expected");
        }

        /// <summary>
        /// Mirrors a direction: 1 and 3 swap, 2 stays, and any other value throws.
        /// </summary>
        public int Switch(int dir) {
            if (dir == 1)
                return 3;
            if (dir == 2)
                return 2;
            if (dir == 3)
                return 1;

            throw new Exception("Direction not expected");
        }

        /// <summary>
        /// Creates CAT&lt;prefix&gt;_&lt;catNr&gt; only when no object of that name exists in
        /// sysobjects, then fixes its collations. The prefix is read from Prefix.Value when called.
        /// </summary>
        public static string GetCreateCategoryTable(int catNr) {
            return string.Format("IF (SELECT COUNT(1) FROM sysobjects where name = 'CAT{0}_{1}') = 0\r\nCREATE TABLE dbo.CAT{0}_{1} (RowID int identity(1,1), ParentID int, Caption nvarchar(2000), IconIndex int)\r\nexec sp_FixCollations 'CAT{0}_{1}'", Prefix.Value, catNr);
        }

        /// <summary>
        /// Apostrophes in the caption are doubled. With returnID, a trailing SELECT returns
        /// SCOPE_IDENTITY() as an int column NewID.
        /// </summary>
        public string GetInsertCategoryTable(int solutionID, int catNr, int parentID, string caption, int IconIndex, bool returnID) {
            string result = string.Format("SET NOCOUNT ON \r\n INSERT INTO CAT{0}_{1} (ParentID, Caption, IconIndex) VALUES ({2}, '{3}', {4} )\r\n", Prefix.Value, catNr, parentID, caption?.Replace("'", "''"), IconIndex, returnID);
            if (returnID)
                result += "SELECT CAST(SCOPE_IDENTITY() as INT) NewID";
            return result;
        }

        public string GetSelectCategoryTable(int catNr, string parentIDs) {
            return GetSelectCategoryTable(catNr, parentIDs, Prefix.ID);
        }

        /// <summary>
        /// Prefix.ID is set to solutionID while Prefix.Value is read and is restored in finally,
        /// even when IntegerList throws. A null or empty parentIDs selects every row.
        /// </summary>
        public string GetSelectCategoryTable(int catNr, string parentIDs, int solutionID) {
            int oldID = Prefix.ID;
            try {
                Prefix.ID = solutionID;
                if (parentIDs == null || parentIDs.Length == 0)
                    return string.Format("SELECT * FROM CAT{0}_{1}", Prefix.Value, catNr);
                return string.Format("SELECT * FROM CAT{0}_{1} WHERE ParentID IN ({2})", Prefix.Value, catNr, IntegerList(parentIDs));
            } finally {
                Prefix.ID = oldID;
            }
        }

        /// <summary>
        /// An empty parentIDs counts every row; otherwise it counts rows whose ParentID is in the
        /// list.
        /// </summary>
        public string GetSelectCategoryTableCount(int catNr, string parentIDs) {
            if (String.IsNullOrEmpty(parentIDs))
                return string.Format("SELECT Count(1) as [Count] FROM CAT{0}_{1}", Prefix.Value, catNr);
            return string.Format("SELECT Count(1) as [Count] FROM CAT{0}_{1} WHERE ParentID IN ({2})", Prefix.Value, catNr, IntegerList(parentIDs));
        }

        /// <summary>
        /// Each comma-separated part is trimmed and parsed as an invariant-culture int, so only
        /// integer text reaches the IN list. Example: " 4, 7" gives "4,7". An empty or non-numeric
        /// part throws FormatException.
        /// </summary>
        private static string IntegerList(string ids) {
            return string.Join(",", ids.Split(',').Select(id => int.Parse(id.Trim(), System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// An empty list deletes every row. Otherwise the given ids are matched against ParentID.
        /// </summary>
        public string GetDeleteCategoryItems(int catNr, string rowIDs) {
            if (String.IsNullOrEmpty(rowIDs))
                return string.Format("DELETE CAT{0}_{1}", Prefix.Value, catNr);
            return string.Format("DELETE CAT{0}_{1} WHERE ParentID IN ({2})", Prefix.Value, catNr, IntegerList(rowIDs));
        }

        /// <summary>
        /// Inserts each distinct, non-blank value of the column from PF+"IMPORTED_"+tableName that
        /// is not already a caption. The new rows take the given parent and icon. The LEFT JOIN
        /// with a null RowID test excludes values already present.
        /// </summary>
        public static string GetImportCategoryItems(string tableName, string columnName, int tableNr, int parentID, int iconIndex) {
            return string.Format(@"INSERT INTO CAT{0}_{1} (ParentID, Caption, IconIndex)
SELECT DISTINCT {2}, I.[{3}], {4}
FROM [{0}IMPORTED_{5}] I 
LEFT JOIN CAT{0}_{1} C ON C.Caption = I.[{3}]
WHERE C.RowID IS NULL AND RTRIM(ISNULL(I.[{3}], '')) <> ''", Prefix.Value, tableNr, parentID, columnName, iconIndex, tableName);
        }

        /// <summary>
        /// Moves one category row under a new parent by its RowID.
        /// </summary>
        public string GetUpdateNode(int parentID, int rowID, int tableNr) {
            return string.Format("UPDATE CAT{0}_{1} SET ParentID = {2} WHERE RowID = {3}", Prefix.Value, tableNr, parentID, rowID);
        }

        public string GetLocalesList() {
            return "SELECT LNG_SHORTTEXT FROM REP_LOCALES";
        }

    }
}
