using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing;

namespace LORBEFEN.Datasource
{
    /// <summary>How structured values are written as text (the SM "p4" text form of arrays).</summary>
    public class TextP4Tags
    {
        public string ArrayStart = "{";
        public string ArrayEnd = "}";
        public string ArraySep = ", ";
    }

    /// <summary>
    /// HP Service Manager on its SQL database (the DependsOn data source). Files and their fields
    /// come from the dbdict table: each DESCRIPTOR is an RCFM record with the layout the dbdict
    /// unload parser (DbDictTable) reads, so it is rendered to that text form and parsed by it.
    /// Fields are mapped to SQL columns through their table alias (m1, m2, a1, ...).
    /// </summary>
    [DSCatalogInfo("ServiceManager", "Application - HP Service Manager", typeof(ServiceManager), typeof(LORBEFEN.Processing.ServiceManagerConsolidation), 77)]
    public class ServiceManager : VirtualDataSource
    {
        private const string DbDictTable = "dbdictm1";
        private Sources _files;
        private Dictionary<string, byte[]> _descriptors;
        private Dictionary<string, string> _columns = new Dictionary<string, string>();

        public TextP4Tags TextP4Tags { get; set; } = new TextP4Tags();

        /// <summary>Path of the web services on the SM server.</summary>
        public string WSPath { get { return GetConnectionOption("WSPath", "sc62server/PWS"); } }

        protected override void Cleanup()
        {
            _files = null;
            _descriptors = null;
            base.Cleanup();
        }

        public override string[] SourceGroups { get { return new string[] { "Files" }; } }

        public override Sources GetSources(string sourceGroup)
        {
            if (_files == null)
            {
                Query q = new Query();
                q.Select = new Select(q);
                From from = new From(q, new Table(q, DbDictTable, OwnerOrNull));
                q.Select.Fields.Add(new Field(q, from, "name"));
                q.Select.Fields.Add(new Field(q, from, "descriptor"));
                DataTable table = DependsOn.ExecuteTable(q);

                _files = new Sources();
                _descriptors = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow row in table.Rows)
                {
                    string name = row[0].ToString().Trim();
                    _descriptors[name] = row[1] as byte[];
                    _files.Add(new SmSource(name, "SM", Catalog));
                }
            }
            return _files;
        }

        private string OwnerOrNull
        {
            get { return string.IsNullOrEmpty(DependsOn.DefaultSearchOwner) ? null : DependsOn.DefaultSearchOwner; }
        }

        /// <summary>Builds the field tree, keys and SQL tables of a file from its dbdict descriptor.</summary>
        public override Fields GetFields(DSSource source)
        {
            SmSource sm = (SmSource)source;
            GetSources("Files");
            DbDictTable dict = new DbDictTable();
            dict.Initialize(ToText(new RCFM().RCFMWalker(_descriptors[sm.Name], 7), new TextP4Tags { ArraySep = "," }));
            dict.Execute(null);

            Fields fields = new Fields();
            SmField[] levels = new SmField[64];
            SmField root = null;
            foreach (DbDictField df in dict.Fields.Fields)
            {
                SmField f = new SmField(df.FieldName, sm);
                f.Type = (RcfmType)df.Type;
                if (df.ShadowFieldInfo.Shadowed)
                {
                    f.TableAlias = df.ShadowFieldInfo.TableAlias;
                    f.ColumnName = df.ShadowFieldInfo.FieldName;
                    f.RcFormat = df.ShadowFieldInfo.SqlRC;
                }
                if (df.Level > 0 && levels[df.Level - 1] != null)
                {
                    f.ParentField = levels[df.Level - 1];
                    levels[df.Level - 1].ChildFields.Add(f);
                }
                else if (root == null)
                {
                    root = f;
                }
                levels[df.Level] = f;
                fields.Add(f);
            }

            sm.SqlTables.Clear();
            foreach (DbDictShadowTable st in dict.ShadowTables.Tables)
                sm.SqlTables[st.TableAlias] = st.TableName;

            sm.SmKey.Clear();
            DbDictTableKey primary = null;
            foreach (DbDictTableKey key in dict.Keys.Keys)
                if (primary == null || (key.Type == KeyTypes.Primairy && primary.Type != KeyTypes.Primairy))
                    primary = key;
            if (primary != null)
                foreach (DbDictField kf in primary.Fields)
                    sm.SmKey.Add(new SmPrimaryKey(kf.FieldName, (SmField)fields.FindField(kf.FieldName)));

            sm.RootField = root;
            sm.Fields = fields;
            return fields;
        }

        /// <summary>
        /// A query over the SQL tables of a file that selects the columns of the given fields,
        /// each under its ColumnAlias. Other tables of the file are left-joined on the key columns.
        /// </summary>
        public Query CollectQuery(string file, List<object> fieldNames)
        {
            SmSource sm = (SmSource)FindDSSource(file);
            Fields fields = sm.Fields;
            List<SmField> keyColumns = new List<SmField>();
            foreach (SmPrimaryKey pk in sm.SmKey)
                if (pk.Field != null && pk.Field.PhysicalField != null) keyColumns.Add(pk.Field.PhysicalField);

            string mainAlias = keyColumns.Count > 0 ? keyColumns[0].TableAlias : "m1";
            Query q = new Query();
            q.Select = new Select(q);
            From from = new From(q, new Table(q, sm.SqlTables[mainAlias], OwnerOrNull));
            Dictionary<string, Source> sources = new Dictionary<string, Source> { { mainAlias, from } };

            foreach (object o in fieldNames)
            {
                SmField field = (SmField)fields.FindField(o.ToString());
                SmField physical = field.PhysicalField;
                Source src;
                if (!sources.TryGetValue(physical.TableAlias, out src))
                {
                    Join join = new Join(q, from, JoinType.Left, new Table(q, sm.SqlTables[physical.TableAlias], OwnerOrNull));
                    CompositCondition on = new CompositCondition(q);
                    foreach (SmField key in keyColumns)
                        on.AddCondition(new Condition(q, join.GetField(key.ColumnName), Operator.Equals, from.GetField(key.ColumnName)),
                            on.Conditions.Count == 0 ? BoolOperator.None : BoolOperator.And);
                    join.JoinCondition = on;
                    sources[physical.TableAlias] = src = join;
                }
                q.Select.Fields.Add(new Field(q, src, physical.ColumnName, ColumnAlias(field)));
            }
            return q;
        }

        /// <summary>
        /// The name a field's column gets in a query: its own column name, the column of a string
        /// array or attachment, else the field name (the names Imports renames and SQLBuilder filters on).
        /// </summary>
        private static string ColumnAlias(SmField field)
        {
            if (field.ColumnName != null) return field.ColumnName;
            SmField parent = field.ParentField as SmField;
            return field.IsStringArray || (parent != null && parent.SaAttrFileName != null) ? field.PhysicalField.ColumnName : field.Name;
        }

        /// <summary>Runs a query built by CollectQuery on the SM database.</summary>
        public IDataReader SelectQuery(Query query)
        {
            return DependsOn.ExecuteReader(query);
        }

        /// <summary>Translates a query on a file and its field names into the query on its SQL tables.</summary>
        public override string FormatSQL(Query query, LORBEFEN.CodeLibrary.SQLBuilder.FormatContext ctx = null)
        {
            List<object> names = new List<object>();
            foreach (FieldBase f in query.Select.Fields)
            {
                Field field = f as Field;
                if (field != null) names.Add(field.Column);
            }
            Query real = CollectQuery(query.From.Name, names);
            real.Select.Distinct = query.Select.Distinct;
            // The maps of the query formatted last (SQLBuilder's server filters read them). The direct
            // path streams the columns as they are named, so there each takes the name of its field.
            FieldAlias.Clear();
            _columns.Clear();
            for (int i = 0; i < names.Count; i++)
            {
                Field column = (Field)real.Select.Fields[i];
                FieldAlias[column.Column] = column.Source.Alias;
                _columns[names[i].ToString()] = column.Column;
                if (UseDirect) column.Alias = names[i].ToString();
            }
            // The SM database formats (and may split long columns of) the physical query.
            return DependsOn.FormatSQL(real, ctx == null ? null
                : new LORBEFEN.CodeLibrary.SQLBuilder.FormatContext { Builder = ctx.Builder, Source = ctx.Source, Query = real });
        }

        public override string GetPhysicalFieldName(SourceItemEntity sourceItem)
        {
            string column;
            return _columns.TryGetValue(sourceItem.Name, out column) ? column : sourceItem.Name;
        }

        /// <summary>
        /// The select list of an import: every display field under its display name, a column
        /// that was fetched in parts (splittedFields: parts, index) put together again.
        /// </summary>
        public string CreateSelectString(SortedDictionary<SmField, string> displayFields, Dictionary<string, Tuple<int, int>> splittedFields)
        {
            StringBuilder sb = new StringBuilder("SELECT IDENTITY (int) AS ICM_RowID");
            foreach (KeyValuePair<SmField, string> kv in displayFields)
            {
                Tuple<int, int> split = null;
                string column = kv.Key.PhysicalField != null ? kv.Key.PhysicalField.ColumnName : null;
                if (splittedFields != null && column != null) splittedFields.TryGetValue(column, out split);
                sb.Append(", ");
                if (split == null)
                {
                    sb.AppendFormat("A.[{0}]", ColumnAlias(kv.Key).Replace("]", "]]"));
                }
                else
                {
                    sb.Append("CAST('' AS varchar(max))");
                    for (int i = 1; i <= split.Item1; i++)
                        sb.AppendFormat(" + A.[_SUB${0}${1}]", split.Item2, i);
                }
                sb.AppendFormat(" AS [{0}]", kv.Value.Replace("]", "]]"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Replaces the RC-format (binary RCFM) columns of an imported table, named by their fields
        /// (after the import's renames), by their text form in TextP4Tags notation. The table must
        /// have the LORBEFEN_RowID identity of the import.
        /// </summary>
        public void FixTableStructuredArraysToText(string table, DSSource source, bool isFile)
        {
            foreach (DSField f in source.Fields)
            {
                SmField field = f as SmField;
                if (field != null && field.PhysicalField != null && field.PhysicalField.RcFormat)
                    FixColumnToText(table, field.Name);
            }
        }

        /// <summary>
        /// As FixTableStructuredArraysToText for a web-service (extaccess) import, before the renames:
        /// the imported columns carry their ColumnAlias, and the physical columns of the grouped fields too.
        /// </summary>
        public void FixTableStructuredArraysToTextForExtAccess(string table, SmSource source, Dictionary<SmField, List<SmField>> dict, Dictionary<SmField, string> aliases)
        {
            HashSet<string> done = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (SmField field in aliases.Keys)
            {
                SmField physical = field.PhysicalField;
                if (physical != null && physical.RcFormat && done.Add(ColumnAlias(field)))
                    FixColumnToText(table, ColumnAlias(field));
            }
            foreach (KeyValuePair<SmField, List<SmField>> kv in dict)
            {
                SmField physical = kv.Key.PhysicalField;
                if (physical != null && physical.RcFormat && done.Add(physical.ColumnName))
                    FixColumnToText(table, physical.ColumnName);
            }
        }

        private void FixColumnToText(string table, string column)
        {
            Dictionary<int, string> texts = new Dictionary<int, string>();
            using (SqlConnection con = DataSourceEntity.SqlClientImportConnection)
            {
                string t = "[" + table.Replace("]", "]]") + "]";
                string c = "[" + column.Replace("]", "]]") + "]";
                using (SqlCommand cmd = new SqlCommand(
                    "SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID(@t) AND name = @c AND system_type_id IN (34, 165, 173)", con))
                {
                    cmd.Parameters.AddWithValue("@t", "dbo." + t);
                    cmd.Parameters.AddWithValue("@c", column);
                    if ((int)cmd.ExecuteScalar() == 0) return; // no binary column (already text)
                }
                using (SqlCommand cmd = new SqlCommand(string.Format("SELECT LORBEFEN_RowID, {0} FROM dbo.{1} WHERE {0} IS NOT NULL", c, t), con))
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                        texts[rdr.GetInt32(0)] = ToText(new RCFM().RCFMWalker((byte[])rdr.GetValue(1), 7), TextP4Tags);
                }

                string tmp = "[" + (column + "_text").Replace("]", "]]") + "]";
                new SqlCommand(string.Format("ALTER TABLE dbo.{0} ADD {1} nvarchar(max) NULL", t, tmp), con).ExecuteNonQuery();
                using (SqlCommand upd = new SqlCommand(string.Format("UPDATE dbo.{0} SET {1} = @v WHERE LORBEFEN_RowID = @id", t, tmp), con))
                {
                    upd.Parameters.Add("@v", SqlDbType.NVarChar, -1);
                    upd.Parameters.Add("@id", SqlDbType.Int);
                    foreach (KeyValuePair<int, string> kv in texts)
                    {
                        upd.Parameters["@v"].Value = kv.Value;
                        upd.Parameters["@id"].Value = kv.Key;
                        upd.ExecuteNonQuery();
                    }
                }
                new SqlCommand(string.Format("ALTER TABLE dbo.{0} DROP COLUMN {1}", t, c), con).ExecuteNonQuery();
                using (SqlCommand ren = new SqlCommand("EXEC sp_rename @old, @new, 'COLUMN'", con))
                {
                    ren.Parameters.AddWithValue("@old", "dbo." + t + "." + tmp);
                    ren.Parameters.AddWithValue("@new", column);
                    ren.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Writes an RCFM value stream as text: arrays with the tags given, structures in [ ],
        /// strings double-quoted with backslash escapes, empty cells as null.
        /// </summary>
        internal static string ToText(IEnumerable tokens, TextP4Tags tags)
        {
            StringBuilder sb = new StringBuilder();
            Stack<bool> inArray = new Stack<bool>();
            bool first = true;
            foreach (object o in tokens)
            {
                if (o is BlockTags)
                {
                    BlockTags tag = (BlockTags)o;
                    if (tag == BlockTags.EndArray || tag == BlockTags.EndStructure)
                    {
                        sb.Append(tag == BlockTags.EndArray ? tags.ArrayEnd : "]");
                        if (inArray.Count > 0) inArray.Pop();
                        first = false;
                        continue;
                    }
                    if (!first) sb.Append(inArray.Count > 0 && inArray.Peek() ? tags.ArraySep : ",");
                    sb.Append(tag == BlockTags.StartArray ? tags.ArrayStart : "[");
                    inArray.Push(tag == BlockTags.StartArray);
                    first = true;
                    continue;
                }
                if (!first) sb.Append(inArray.Count > 0 && inArray.Peek() ? tags.ArraySep : ",");
                first = false;
                if (o == null) sb.Append("null");
                else if (o is string) sb.Append('"').Append(((string)o).Replace("\\", "\\\\").Replace("\"", "\\\"")).Append('"');
                else if (o is DateTime) sb.Append('"').Append(((DateTime)o).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).Append('"');
                else if (o is bool) sb.Append((bool)o ? "true" : "false");
                else if (o is IEnumerable) sb.Append(ToText((IEnumerable)o, tags));
                else sb.Append(Convert.ToString(o, CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }
    }
}
