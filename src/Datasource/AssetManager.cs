/*
 * Data source that reads its schema through short-lived AMAPI connections, each released in a
 * finally block. Tables that have at least one primary-key field go to the "Tables" group; the
 * rest go to "Links". Both lists are cached together. FormatSQL rewrites a query on these sources
 * into one on the DependsOn data source, using the SQL names stored in CustomID.
 * ConvertSourceNames rewrites stored Source rows between table labels and SQL names in the
 * application database, then reloads the affected diagrams.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using LORBEFEN.EntityClasses;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Core;
using System.Data.OleDb;
using LORBEFEN.HelperClasses;
using System.Reflection;
using System.Linq;
using static LORBEFEN.CodeLibrary.SQLBuilder;
using System.Data.SqlClient;

namespace LORBEFEN.Datasource
{
    /// <summary>
    /// Class for HP Asset Manager
    /// 
    /// Notes:
    ///   the name of the table is the friendly name, the custom id is the SQL name
    ///   the owner value contains the label "AM"
    /// </summary>
    [qx.license.ModuleRequireLicenseAttribute(qx.license.ModuleType.AssetManager, qx.license.LicenseType.Execute)]
    [DSCatalogInfo("AssetManager", "Application - HP Asset Manager", typeof(AssetManager), typeof(LORBEFEN.Processing.AssetManagerConsolidation), 73)]
    public class AssetManager : VirtualDataSource
    {
        /// <summary>
        /// Filled together by GetSources. Only _sources is tested as the cache marker, so once
        /// Cleanup nulls it, the next call reloads both lists.
        /// </summary>
        private Sources _sources;
        private Sources _links;

        public override bool HasConsolidation
        {
            get
            {
                return true;
            }
        }

        protected override void Cleanup()
        {
            _sources = null;

            base.Cleanup();
        }

        public override PrimaryKeys GetPrimaryKeys(DSSource source)
        {
            // We cannot consolidate as we cannot find the primary key from the API
            // We need some UI to define the primary key so we can we some replace update
            return new PrimaryKeys();
        }

        /// <summary>
        /// Returns list of source groups (in priority order) for AssetManager: 
        /// Tables, Links
        /// </summary>
        public override string[] SourceGroups
        {
            get
            {
                return new string[] { "Tables", "Links" };
            }
        }

        /// <summary>
        /// Success means the AMAPI constructor did not throw. A connection failure surfaces as an
        /// exception, not as false.
        /// </summary>
        public override bool TestConnection()
        {
            this.OpenConnection().ReleaseConnection();
            return true;
        }

        /// <summary>
        /// When sqlAsKey is true the keys are SQL names and the values are labels; otherwise the
        /// reverse. A duplicate key overwrites the earlier entry, so the last table wins. Table
        /// handles are not released one by one; they are closed by ReleaseConnection.
        /// </summary>
        public Dictionary<string, string> GetTables(bool sqlAsKey)
        {
            var lst = new Dictionary<string, string>();
            AMAPI amapi = this.OpenConnection();
            try
            {
                int tableCount = amapi.GetTableCount();
                for (int t = 0; t < tableCount; t++)
                {
                    int th = amapi.GetTable(t);
                    string friendlyName = amapi.GetTableLabel(th);
                    string sqlName = amapi.GetTableSqlName(th);
                    if (sqlAsKey)
                        lst[sqlName] = friendlyName;
                    else
                        lst[friendlyName] = sqlName;
                }
            }
            finally
            {
                amapi.ReleaseConnection();
            }
            return lst;
        }

        public override Sources GetSources(string sourceGroup)
        {
            // sources could have been loaded already, return them
            if (_sources != null)
            {
                // With the cache loaded, any group name other than these two falls through,
                // reloads from the API and returns the tables list.
                if (sourceGroup == "Tables") return _sources;
                if (sourceGroup == "Links") return _links;
            }

            AMAPI amapi = this.OpenConnection();
            try
            {
                _sources = new Sources();
                _links = new Sources();

                // Connection option "1" makes SQL names the visible source names; any other value
                // uses labels. CustomID always holds the SQL name.
                bool useSqlTableNames = GetConnectionOption("UseSqlTableNames", "0") == "1";

                int tableCount = amapi.GetTableCount();
                for (int t = 0; t < tableCount; t++)
                {
                    int th = amapi.GetTable(t);
                    string friendlyName = amapi.GetTableLabel(th);
                    string sqlName = amapi.GetTableSqlName(th);
                    var source = new AmSource(useSqlTableNames ? sqlName : friendlyName, "AM", this.Catalog);
                    source.CustomID = sqlName; // store the SQL name as CustomID, we use the name as the friendly name
                    bool isPrimary = false;

                    int fieldCount = amapi.GetFieldCount(th);
                    for (int f = 0; f < fieldCount; f++)
                    {
                        int fh = amapi.GetField(th, f);
                        // Name and CustomID are both the field's SQL name, so SqlField equals
                        // Name.
                        var fld = new AmField(amapi.GetFieldSqlName(fh));
                        fld.CustomID = fld.Name;
                        fld.FieldType = amapi.GetFieldType(fh);

                        source.Fields.Add(fld);

                        if (amapi.IsFieldPrimaryKey(fh))
                        {
                            source.PrimaryKeys.Add(new dsPrimaryKey(fld.Name, source));
                            isPrimary = true;
                        }
                    }
                    // A table with at least one primary-key field is listed under Tables; a table
                    // with none is listed under Links.
                    if (isPrimary)
                        _sources.Add(source);
                    else
                        _links.Add(source);
                }
            }
            finally
            {
                amapi.ReleaseConnection();
            }
            // Any group other than "Links" returns the tables list.
            if (sourceGroup == "Links") return _links;
            return _sources;
        }

        public override Sources GetSources(string sourceGroup, string owner)
        {
            return this.GetSources(sourceGroup);
        }

        public override string GetCustomFieldName(string sourceID, SourceItemEntity sourceItem)
        {
            return sourceItem.Origin;
        }

        public override string FormatSQL(Query query, FormatContext ctx = null)
        {
            return FormatSQL(query, true, ctx, null);
        }

        /// <summary>
        /// Converted query which was built to real data.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="useAlias"></param>
        /// <returns></returns>
        public string FormatSQL(Query query, bool useAlias, FormatContext ctx = null, MappingEntity mapping = null)
        {
            // convert to query on real data
            Query realQuery = new Query();
            // When a mapping is given, the key fields are also added to the select list under
            // __$PK aliases.
            var forCons = mapping != null;
            // The query's source is found under owner "AM". Its SQL table name then locates the
            // matching source in the DependsOn data source.
            AmSource source = FindDSSource(query.From.Name, "AM") as AmSource;
            var realSource = DependsOn.FindDSSource(source.SqlTable, null);
            realQuery.From = new From(realQuery, new Table(realQuery, realSource.Name, realSource.Owner));

            // select
            realQuery.Select = new Select(realQuery);
            realQuery.Select.Distinct = query.Select.Distinct;
            foreach (Field f in query.Select.Fields)
            {
                // Each selected column is mapped from the AM field to its SQL field and then to
                // the real field. With useAlias, the output keeps the AM field name as its alias.
                var amf = source.Fields.FindField(f.Column) as AmField;
                var realField = realSource.Fields.FindField(amf.SqlField);
                Field newF;
                if (useAlias)
                {
                    newF = new Field(realQuery, realQuery.From, realField.Name, amf.Name);
                }
                else
                {
                    newF = new Field(realQuery, realQuery.From, realField.Name);
                }

                realQuery.Select.Fields.Add(newF);
            }

            // where
            CompositCondition noEmptyRec = null;
            {
                // Key columns come from the source's primary keys. When it has none, they come
                // from the mapping links flagged IsKey, and those are always selected.
                var keys = source.PrimaryKeys;
                if (keys != null && keys.Count > 0)
                {
                    int idx = 0;
                    foreach (dsPrimaryKey key in source.PrimaryKeys)
                    {
                        AddKeyField(realQuery, ref noEmptyRec, ref idx, key.Name, forCons);
                    }
                }
                else if (mapping != null)
                {
                    int idx = 0;
                    foreach (MappingLinkEntity link in mapping.MappingLink)
                    {
                        if (link.IsKey)
                            AddKeyField(realQuery, ref noEmptyRec, ref idx, link.Name, true);
                    }
                }
            }

            CustomCondition customCondition = null;
            // Only a CustomCondition is carried over, as its raw filter text; a where clause of
            // any other kind adds no custom condition.
            if (query.Where != null && query.Where.Condition is CustomCondition)
            {
                customCondition = new CustomCondition(realQuery, ((CustomCondition)query.Where.Condition).Filter, new SourceField[0]);
            }
            // Picks whichever conditions exist. When both exist, they are joined as custom filter
            // AND key checks; when neither exists, the query has no where clause.
            if (customCondition != null && noEmptyRec == null)
            {
                realQuery.Where = new Where(realQuery, customCondition);
            }
            else if (customCondition == null && noEmptyRec != null)
            {
                realQuery.Where = new Where(realQuery, noEmptyRec);
            }
            else if (customCondition != null && noEmptyRec != null)
            {
                CompositCondition comp = new CompositCondition(realQuery);
                comp.AddCondition(customCondition, BoolOperator.None);
                comp.AddCondition(noEmptyRec, BoolOperator.And);
                realQuery.Where = new Where(realQuery, comp);
            }
            if (realQuery.Where != null)
            {
                realQuery.Where.MarkStart = true;
            }
            if (ctx != null)
            {
                ctx.Query = realQuery;
            }
            // The SQL text is produced by the dependent data source's own formatter, in its
            // dialect.
            return DependsOn.FormatSQL(realQuery, ctx);
        }

        /// <summary>
        /// Adds a "key &lt;&gt; 0" condition per key column, joined with AND. Example: keys A and B
        /// produce aliases __$PK0 and __$PK1 and the condition A &lt;&gt; 0 AND B &lt;&gt; 0. The
        /// columns are selected only when forCons is set.
        /// </summary>
        private static void AddKeyField(Query realQuery, ref CompositCondition noEmptyRec, ref int idx, string name, bool forCons)
        {
            var fld = new Field(realQuery, realQuery.From, name, "__$PK" + idx);
            realQuery.Select.Fields.Find(x => ((Field)x).Column == name);
            if (forCons)
            {
                realQuery.Select.Fields.Add(fld);
            }
            idx++;
            // where table.record is not null
            Condition c = new Condition(realQuery, fld, Operator.NotEquals, "0");
            if (noEmptyRec == null)
            {
                noEmptyRec = new CompositCondition(realQuery);
                noEmptyRec.AddCondition(c, BoolOperator.None);
            }
            else
            {
                noEmptyRec.AddCondition(c, BoolOperator.And);
            }
        }


        public override string GetPassword()
        {
            return this.GetConnectionOption("Password");
        }

        public string GetVersion()
        {
            // The default implementation name is used when no Version option is set.
            return this.GetConnectionOption("Version", "aamapi51");
        }

        public AMAPI OpenConnection()
        {
            var amapi = new AMAPI(this.GetServer(), this.GetUserName(), this.GetPassword(), this.GetVersion());
            if (!amapi.Connected) throw new Exception("Unable to connect to Asset Manager");
            return amapi;
        }

        /// <summary>
        /// Change the Source names. At this time no logging, and requires
        /// a re-load of the schema (using friendly names).
        /// </summary>
        /// <param name="convert"></param>
        public void ConvertSourceNames(AMConvertSourceNames convert)
        {
            // Per the summary, the schema must be reloaded for the new names to show; None changes
            // nothing.
            switch (convert)
            {
                case AMConvertSourceNames.None:
                    break;
                case AMConvertSourceNames.FriendlyToSql:
                    FriendlyToSql();
                    break;
                case AMConvertSourceNames.SqlToFriendly:
                    SqlToFriendly();
                    break;
            }
        }

        private void FriendlyToSql()
        {
            // Maps label to SQL name, so stored names that equal a label are replaced by that
            // table's SQL name.
            var dict = GetTables(false);
            UpdateNames(dict);
        }

        private void SqlToFriendly()
        {
            var dict = GetTables(true);
            UpdateNames(dict);
        }

        /// <summary>
        /// First saves every diagram task of this data source, so that in-memory diagrams are
        /// written before their Source rows are rewritten. Next it reads this data source's Source
        /// rows through the Diagram and Task joins. It then sends one batch of UPDATE statements,
        /// drops cached entities and reloads each diagram.
        /// </summary>
        private void UpdateNames(Dictionary<string, string> dict)
        {
            DataSourceEntity dse = this.DataSourceEntity;
            if (Settings.Solution != null)
            {
                foreach (TaskEntity task in Settings.Solution.Tasks)
                {
                    if (task.DataSourceID == dse.RowID)
                    {
                        if (task.Diagram.Count > 0)
                        {
                            task.Save(true);
                        }
                    }
                }
            }

            StringBuilder sqlbuilder = new StringBuilder();
            sqlbuilder.Append("select S.RowID, S.Name, s.Alias FROM Source S LEFT JOIN Diagram D ON S.DiagramID = D.RowID ");
            sqlbuilder.Append("LEFT JOIN Task T on D.TaskID = T.RowID LEFT JOIN DataSource DS on T.DataSourceID = DS.RowID ");
            sqlbuilder.AppendFormat("where DS.RowID = {0}", dse.RowID);
            var lstSources = new List<Tuple<int, string, string>>();

            using (SqlConnection conn = DbUtils.CreateConnection())
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sqlbuilder.ToString(), conn);
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        int sourceid = rdr.GetInt32(0);
                        string name = rdr.GetString(1);
                        string alias = rdr.GetString(2);
                        Tuple<int, string, string> item = new Tuple<int, string, string>(sourceid, name, alias);
                        lstSources.Add(item);
                    }
                }
                sqlbuilder.Clear();

                foreach (var src in lstSources)
                {
                    string newName;
                    // Names not found in the dictionary are left unchanged. Quotes are doubled for
                    // the SQL literal, so O'Neil becomes 'O''Neil'.
                    if (dict.TryGetValue(src.Item2, out newName) == false) continue;
                    newName = newName.Replace("'", "''");
                    sqlbuilder.Append("UPDATE Source SET ");
                    // The alias is renamed only when it still equals the old name; a user-set
                    // alias is kept.
                    if (src.Item2 == src.Item3)
                    {
                        // only do both when the alias is the same as the name (unchanged)
                        sqlbuilder.AppendFormat("Alias = '{0}', ", newName);
                    }
                    sqlbuilder.AppendFormat("Name = '{0}' ", newName);
                    sqlbuilder.AppendFormat("WHERE RowID = {0}\r\n", src.Item1);
                }


                // When no name matched, the batch stays empty and no update is sent.
                if (sqlbuilder.Length > 0)
                {
                    new SqlCommand(sqlbuilder.ToString(), conn).ExecuteNonQuery();
                }
            }
            // Cached entity instances are dropped before the diagrams are fetched again, so they
            // are rebuilt from the updated rows.
            DbUtils.ClearAllInstances();

            if (Settings.Solution != null)
            {
                foreach (TaskEntity task in Settings.Solution.Tasks)
                {
                    if (task.DataSourceID == dse.RowID)
                    {
                        if (task.Diagram.Count > 0)
                        {
                            task.GetMultiDiagram(true);
                        }
                    }
                }
            }
            System.Procedures.CheckCurrentPluginEvent.Invoke(dse);
        }
    }
}
