/*
 * Presents a uCMDB database, reached through the DependsOn data source, as a catalog of class and
 * link sources whose fields come from uCMDB metadata tables. GetSources builds both source lists
 * on first use, with the loader chosen by which metadata tables exist, and GetFields builds each
 * class's fields from its own and its ancestors' attributes. FormatSQL rewrites a query over a
 * class into a physical query through CollectQuery, which joins the class tables on cmdb_id and
 * gives each list attribute its own join. After import, FixTables rewrites the copied tables in
 * place: binary-valued columns become nvarchar text, millisecond counts after 1970 become datetime
 * and float columns become real. Each column is rewritten by adding a temporary column, filling
 * it, dropping the original and renaming.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;

using qx.license;

using LORBEFEN.CodeLibrary;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using ICM.Managers;
using LORBEFEN.Webservices;
using LORBEFEN.Webservices.UCMDB;
using LORBEFEN.Processing;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;

#endregion

namespace LORBEFEN.Datasource
{
    [ModuleRequireLicense(ModuleType.cAppProcessing, LicenseType.cUseLicensedDataProcessing)]
    [DSCatalogInfo("UCMDB", "Application - HP uCMDB", typeof(UCMDBDataSource), typeof(uCMDBConsolidation), 60)]

    public class UCMDBDataSource : VirtualDataSource
    {
        #region Protected fields

        /// <summary>
        /// Owner list behind the Owners property. It is null until first read and is reset by
        /// Cleanup. Its first entry becomes the owner of every source the loaders build.
        /// </summary>
        private ArrayList _owners;
        // In-memory containers
        private Sources _objects;
        /// <summary>
        /// Link sources, filled in the same pass as _objects. GetSources only tests _objects for
        /// null, so both lists must always be built together.
        /// </summary>
        private Sources _links;
        #endregion

        #region Public properties

        public override bool HasConsolidation
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Drops the cached owner list and both source lists, so the next GetSources call detects
        /// the schema version again and reloads every class. The base class cleans up afterwards.
        /// </summary>
        protected override void Cleanup()
        {
            _owners = null;
            _entities = new Hashtable();
            _objects = null;
            _links = null;
            base.Cleanup();
        }

        public override bool FixesTables => true;

        /// <summary>
        /// After the base fix-up, each fix table of the diagram is rewritten in place in three
        /// passes.
        /// </summary>
        public override void FixTables(DiagramEntity diagram)
        {
            base.FixTables(diagram);
            foreach (string fixTable in diagram.FixTables.Keys)
            {
                // ID conversion runs first and opens its own connection. The date and float passes
                // follow, each on a fresh connection.
                FixTableCMDBID(fixTable);
                // GetSourceItemCols reads se.DSSource.Fields, so a missing DSSource is filled from
                // the fix-table entry before it is called.
                if (diagram.FixTables[fixTable].SourceEntity.DSSource == null)
                {
                    diagram.FixTables[fixTable].SourceEntity.DSSource = diagram.FixTables[fixTable].DSSource;
                }
                // Only selected items whose metadata type is DATE or FLOAT are converted. The
                // dictionary values stay 0 because these passes use only the {key} placeholder.
                var cols = GetSourceItemCols(diagram.FixTables[fixTable].SourceEntity, AttributeAttrType.DATE);
                FixTableDates(fixTable, cols);
                cols = GetSourceItemCols(diagram.FixTables[fixTable].SourceEntity, AttributeAttrType.FLOAT);
                FixTableFloats(fixTable, cols);
            }
        }

        /// <summary>
        /// Replaces each listed column with a datetime column holding the stored number read as
        /// milliseconds after 1970-01-01 00:00:00. QueryAll runs each statement for every column
        /// before the next statement starts, so all temporary columns exist before any update runs.
        /// </summary>
        public void FixTableDates(string table, Dictionary<string ,int> cols)
        {            
            using (OleDbConnection connection = DataSourceEntity.ImportConnection(IntegrationID.cuNone))
            {
                connection.Open();
                QueryAll(cols, connection, "ALTER TABLE [{0}] ADD [$${key}_new$$] datetime", table);
                // X - rest of division
                // X / 1000 - division returns numeric
                // Y => DATEADD(s, X, DATE '1970-01-01') - adds X seconds
                // Z => DATEADD(ms, X % 1000, Y) - adds X % 1000 ms
                QueryAll(cols, connection, "UPDATE A SET [$${key}_new$$] = DATEADD(ms, CAST(A.[{key}] AS numeric)%1000, DATEADD(s, CAST(A.[{key}] AS numeric)/1000, '1970-01-01 00:00:00.000')) FROM [{0}] as A", table);                
                // The update above turns a stored 1500 into 1970-01-01 00:00:01.500: 1500/1000 is
                // 1.5, DATEADD truncates it to one second, and 1500 % 1000 adds 500 ms. The
                // original column is dropped only after its values have been copied.
                QueryAll(cols, connection, "ALTER TABLE [{0}] DROP COLUMN [{key}]", table);
                // sp_rename gives the temporary column the original name, which is free only
                // because of the drop above. The table is addressed in the dbo schema.
                QueryAll(cols, connection, "EXECUTE sp_rename N'dbo.[{0}].[$${key}_new$$]', N'{key}', 'COLUMN' ", table);
              }
        }

        /// <summary>
        /// Uses the same add, copy, drop and rename sequence as FixTableDates. Each listed column
        /// becomes real through a plain assignment, which leaves the conversion to SQL Server.
        /// </summary>
        public void FixTableFloats(string table, Dictionary<string, int> cols)
        {
            using (OleDbConnection connection = DataSourceEntity.ImportConnection(IntegrationID.cuNone))
            {
                connection.Open();
                QueryAll(cols, connection, "ALTER TABLE [{0}] ADD [$${key}_new$$] real", table);
                QueryAll(cols, connection, "UPDATE A SET [$${key}_new$$] = [A].[{key}] FROM [{0}] as A", table);
                QueryAll(cols, connection, "ALTER TABLE [{0}] DROP COLUMN [{key}]", table);
                QueryAll(cols, connection, "EXECUTE sp_rename N'dbo.[{0}].[$${key}_new$$]', N'{key}', 'COLUMN' ", table);
            }
        }

        /// <summary>
        /// Collects the selected items of a source entity whose metadata attribute type matches
        /// attrType, keyed by field name with a value of 0.
        /// </summary>
        private Dictionary<string, int> GetSourceItemCols(SourceEntity se, AttributeAttrType attrType)
        {
            Dictionary<string, int> cols = new Dictionary<string, int>();
            foreach (SourceItemEntity sie in se.SelectedSourceItems(null))
            {
                // The metadata type is upper-cased before it is compared with the text of
                // attrType, so a type stored as "date" matches DATE.
                if ((se.DSSource.Fields.FindField(sie.FieldName) as MDField).AttributeType.ToUpper() == attrType.ToString())
                {
                    // Dictionary.Add throws on a repeated key, so each field name may appear only
                    // once among the selected items.
                    cols.Add(sie.FieldName, 0);
                }
            }
            return cols;
        }

        /// <summary>
        /// Turns every binary-valued column of the imported table into nvarchar text. The distinct
        /// values from all such columns are streamed through ConvUCMDBIDReader into a temporary
        /// lookup table of binary/text pairs. Each column is then replaced by a text column filled
        /// by joining on that table.
        /// </summary>
        public void FixTableCMDBID(string table)
        {
            using (OleDbConnection connection = DataSourceEntity.ImportConnection(IntegrationID.cuNone))
            {
                connection.Open();
                // Lists the table's columns of xtype 165 with their stored lengths. The table name
                // is quoted by doubling single quotes, and a null name becomes an empty one.
                string getColLengths = "select c.name, CAST(c.length as INT) from syscolumns c "
                    + " inner join sysobjects o on o.id = c.id "
                    + " where c.xtype = 165 and o.name = N'" + (table ?? string.Empty).Replace("'", "''") + "'";
                Dictionary<string, int> cols = new Dictionary<string, int>();
                int maxLength =0;
                using (IDataReader reader = Job.ExecuteReader(connection, getColLengths, Settings.GetSqlTimeOut_ICM_DATA))
                {
                    while (reader.Read())
                    {
                        // The length is doubled. Each column keeps its own doubled value for its
                        // new nvarchar column, and the largest value sizes both columns of the
                        // lookup table. For example, lengths 16 and 24 give 32 and 48, and the
                        // lookup table is created with 48.
                        int length = reader.GetInt32(1) * 2;
                        cols[reader.GetString(0)] = length;
                        if (length > maxLength)
                        {
                            maxLength = length;
                        }
                    }
                    reader.Close();
                }
                if (cols.Count == 0) // Id's are already fixed, return.
                {
                    return;
                }
                // The lookup table is named after the target, so "Hosts" gives "Hosts_NewValues".
                // Any leftover copy is dropped before the table is created.
                string lutable = "" + table + "_NewValues";
                Job.ExecuteDirectNQ(connection, SQLBuilder.DropObject(lutable, "table"), true);
                string command2 = string.Format("CREATE TABLE [{0}] (binData varbinary({1}), StringData nvarchar({2}))", lutable,
                    maxLength, maxLength);
                Job.ExecuteDirectNQ(connection, command2, true);
                try
                {
                    StringBuilder sb = new StringBuilder();
                    // One SELECT per column, joined by UNION, yields a single column of values
                    // from all of them. UNION removes duplicates across the branches.
                    foreach (string key in cols.Keys)
                    {
                        sb.AppendFormat("SELECT [{0}] FROM [{1}]\r\nUNION ",
                            key, table);
                    }
                    // Removes the trailing "UNION " (six characters) after the last SELECT,
                    // leaving only its line break.
                    sb.Length -= 6;
                    using (IDataReader reader = Job.ExecuteReader(connection, sb.ToString(), Settings.GetSqlTimeOut_ICM_DATA))
                    {

                        // ConvUCMDBIDReader wraps the union reader, and its first two columns are
                        // bulk copied into binData and StringData.
                        ConvUCMDBIDReader convUCMDBIDReader = new ConvUCMDBIDReader(reader);
                        // Bulk copy uses a separate SqlClient connection string rather than the
                        // open OleDb connection, and it holds a table lock while writing.
                        using (SqlBulkCopy copy = new SqlBulkCopy(DataSourceEntity.SqlClientImportConnectionString(), SqlBulkCopyOptions.TableLock))
                        {
                            copy.DestinationTableName = string.Format("[{0}]", lutable);
                            copy.ColumnMappings.Add(0, 0);
                            copy.ColumnMappings.Add(1, 1);
                            copy.BulkCopyTimeout = Settings.GetSqlTimeOut_ICM_DATA;
                            copy.WriteToServer(convUCMDBIDReader);
                            copy.Close();
                        }
                        convUCMDBIDReader.Close();
                    }
                    // Each column gets a temporary nvarchar column sized by its own doubled
                    // length, supplied through the {value} placeholder.
                    QueryAll(cols, connection, "ALTER TABLE [{0}] ADD [$${key}_new$$] nvarchar({value})", table);                    
                    // Rows are matched on the binary value. A NULL original, or a value with no
                    // lookup row, leaves the new column NULL.
                    QueryAll(cols, connection, "UPDATE A SET [$${key}_new$$] = B.StringData FROM [{0}] A JOIN [{1}] B ON A.[{key}] = B.binData", table, lutable);                    
                    QueryAll(cols, connection, "ALTER TABLE [{0}] DROP COLUMN [{key}]", table);
                    QueryAll(cols, connection, "EXECUTE sp_rename N'dbo.[{0}].[$${key}_new$$]', N'{key}', 'COLUMN' ", table);
                }
                finally
                {
                    // The lookup table is dropped whether the conversion succeeds or throws.
                    Job.ExecuteDirectNQ(connection, SQLBuilder.DropObject(lutable, "table"), true);
                }
              }
        }

        /// <summary>
        /// Runs one statement per dictionary entry on the given connection. {key} and {value} are
        /// replaced as text first, then string.Format fills {0} and {1} from pars. For key "A_ID",
        /// value 64 and pars "Hosts", the text "ALTER TABLE [{0}] ADD [$${key}_new$$]
        /// nvarchar({value})" becomes "ALTER TABLE [Hosts] ADD [$$A_ID_new$$] nvarchar(64)".
        /// </summary>
        public void QueryAll(Dictionary<string, int> dict, OleDbConnection con, string query, params object[] pars)
        {
            foreach (string key in dict.Keys)
            {
                int value = dict[key];
                string command = string.Format(query.Replace("{key}", key).Replace("{value}", value.ToString()), pars);
                Job.ExecuteDirectNQ(con, command, true);
            }
        }

        /// <summary>
        /// No keys come from here. Each source gets its CMDB_ID primary key when a loader builds
        /// it.
        /// </summary>
        public override PrimaryKeys GetPrimaryKeys(DSSource source)
        {
            return new PrimaryKeys();
        }

        /// <summary>
        /// Both lists are built in one pass on first use. "Classes" returns the class sources, and
        /// any other group name, including "Links", returns the link sources.
        /// </summary>
        public override Sources GetSources(string sourceGroup)
        {
            if (_objects == null)
            {
                GetAllSources();
            }

            if (sourceGroup == "Classes")
            {
                return this._objects;
            }
            else
            {
                return this._links;
            }
        }

        /// <summary>
        /// Detects the schema from which metadata tables DependsOn exposes: if ccm_map_class is
        /// present it returns 8, else if ccm_classes is present it returns 9, else 10. It is
        /// evaluated on every call, so GetAllSources and GetFields each check again.
        /// </summary>
        private int UCMDBVersion()
        {
            if (DependsOn.FindDSSource("ccm_map_class") == null)
            {
                if (DependsOn.FindDSSource("ccm_classes") == null)
                {
                    return 10;
                }
                return 9;
            }
            return 8;
        }

        private void GetAllSources()
        {
            // Each loader replaces both lists. UCMDBVersion returns only 8, 9 or 10, so one case
            // always runs.
            switch (UCMDBVersion())
            {
                case 8:
                    GetAllSourcesPre9();
                    break;
                case 9:
                    GetAllSources9();
                    break;
                case 10:
                    GetAllSources10();
                    break;
            }
        }

        /// <summary>
        /// Loads every class joined with its ccm_map_class mapping, ordered by class name, and
        /// builds one source per row with CMDB_ID as its key. Null IDs become -1 and a null class
        /// name becomes "unknown". Rows whose class type is "object", ignoring case, go to the
        /// class list, and every other row goes to the link list.
        /// </summary>
        private void GetAllSourcesPre9()
        {
            _objects = new Sources();
            _links = new Sources();

            cQueryFiller filler = new cQueryFiller(new Query());
            filler.AddSource("c", DependsOn.FindDSSource("ccm_classes"), JoinType.None);
            filler.AddSource("m", DependsOn.FindDSSource("ccm_map_class"), JoinType.Inner);
            filler.AddField("c", "class_id");
            filler.AddField("c", "class_name");
            filler.AddField("c", "Display_name");
            // parent_id is read back under the alias ParentID.
            filler.AddField("c", "parent_id", "ParentID");
            filler.AddField("c", "class_type");
            filler.AddField("m", "table_name");
            filler.AddJoinCondition("c", "class_id", "m", "class_id");
            filler.AddOrderBy("class_name", OrderByDirection.Ascending);

            DataTable dt = DependsOn.ExecuteTable(filler.query);
            foreach (DataRow dr in dt.Rows)
            {
                int CLASS_ID = -1;
                string CLASS_NAME = null;
                string DISPLAY_NAME = null;
                int PARENT_ID = -1;
                string CLASS_TYPE = null;
                string TABLE_NAME = null;
                if (dr["class_id"] != DBNull.Value)
                    CLASS_ID = Convert.ToInt32(dr["class_id"].ToString());
                if (dr["class_name"] != DBNull.Value)
                    CLASS_NAME = dr["class_name"].ToString();
                else
                    CLASS_NAME = "unknown";
                if (dr["display_name"] != DBNull.Value)
                    DISPLAY_NAME = dr["display_name"].ToString();
                if (dr["parentID"] != DBNull.Value)
                    PARENT_ID = Convert.ToInt32(dr["parentID"].ToString());
                if (dr["class_type"] != DBNull.Value)
                    CLASS_TYPE = dr["class_type"].ToString();
                if (dr["table_name"] != DBNull.Value)
                    TABLE_NAME = dr["table_name"].ToString();

                // Every source takes the first owner, which the Owners property sets to "UCMDB".
                uDSource source = new uDSource(CLASS_ID, CLASS_NAME, this.Owners[0].ToString(), this.Catalog, CLASS_TYPE, PARENT_ID, DISPLAY_NAME, TABLE_NAME);
                source.PrimaryKeys.Add(new dsPrimaryKey("CMDB_ID", source));
                Sources targetSources = source.ClassType.ToLower() == "object" ? (this._objects) : (this._links);
                targetSources.Add(source);

            }
        }

        /// <summary>
        /// Works like GetAllSourcesPre9, but reads mappings from ccm_mapping_classes. There a
        /// class's table name comes from one of two columns, chosen by is_isolated.
        /// </summary>
        private void GetAllSources9()
        {
            _objects = new Sources();
            _links = new Sources();

            cQueryFiller filler = new cQueryFiller(new Query());
            filler.AddSource("c", DependsOn.FindDSSource("ccm_classes"), JoinType.None);
            filler.AddSource("m", DependsOn.FindDSSource("ccm_mapping_classes"), JoinType.Inner);
            filler.AddField("c", "class_id");
            filler.AddField("c", "class_name");
            filler.AddField("c", "Display_name");
            filler.AddField("c", "parent_id", "ParentID");
            filler.AddField("c", "class_type");
            filler.AddField("m", "separate_name");
            filler.AddField("m", "unified_name");
            filler.AddField("m", "is_isolated");
            filler.AddJoinCondition("c", "class_id", "m", "class_id");
            filler.AddOrderBy("class_name", OrderByDirection.Ascending);

            DataTable dt = DependsOn.ExecuteTable(filler.query);
            foreach (DataRow dr in dt.Rows)
            {
                int CLASS_ID = -1;
                string CLASS_NAME = null;
                string DISPLAY_NAME = null;
                int PARENT_ID = -1;
                string CLASS_TYPE = null;
                string TABLE_NAME = null;
                bool IS_ISOLATED = false;
                if (dr["class_id"] != DBNull.Value)
                    CLASS_ID = Convert.ToInt32(dr["class_id"].ToString());
                if (dr["class_name"] != DBNull.Value)
                    CLASS_NAME = dr["class_name"].ToString();
                else
                    CLASS_NAME = "unknown";
                if (dr["display_name"] != DBNull.Value)
                    DISPLAY_NAME = dr["display_name"].ToString();
                if (dr["parentID"] != DBNull.Value)
                    PARENT_ID = Convert.ToInt32(dr["parentID"].ToString());
                if (dr["class_type"] != DBNull.Value)
                    CLASS_TYPE = dr["class_type"].ToString();
                // is_isolated is read before the table name because it decides which mapping
                // column supplies that name. A value of 1 selects separate_name, while any other
                // value or NULL selects unified_name. A NULL in the selected column leaves the
                // table name null.
                if (dr["is_isolated"] != DBNull.Value)
                    IS_ISOLATED = Convert.ToInt32(dr["is_isolated"].ToString()) == 1 ? true : false;
                if (dr["separate_name"] != DBNull.Value && IS_ISOLATED)
                    TABLE_NAME = dr["separate_name"].ToString();
                if (dr["unified_name"] != DBNull.Value && !IS_ISOLATED)
                    TABLE_NAME = dr["unified_name"].ToString();

                uDSource source = new uDSource(CLASS_ID, CLASS_NAME, this.Owners[0].ToString(), this.Catalog, CLASS_TYPE, PARENT_ID, DISPLAY_NAME, TABLE_NAME);
                source.PrimaryKeys.Add(new dsPrimaryKey("CMDB_ID", source));
                Sources targetSources = source.ClassType.ToLower() == "object" ? (this._objects) : (this._links);
                targetSources.Add(source);

            }
        }
     
            /// <summary>
            /// Reads class definitions from URM_RESOURCES, joined to CLASS_MODEL_ENCODING for each
            /// class's table, and parses each definition's XML. It then links classes to their base
            /// classes and builds the class sources, followed by the link sources. The parsed
            /// ResourceData stays on each source as RD for GetFields10.
            /// </summary>
            private void GetAllSources10()
        {
            _objects = new Sources();
            _links = new Sources();

            cQueryFiller filler = new cQueryFiller(new Query());
            filler.AddSource("r", DependsOn.FindDSSource("URM_RESOURCES"), JoinType.None);
            filler.AddSource("m", DependsOn.FindDSSource("CLASS_MODEL_ENCODING"), JoinType.Inner);
            filler.AddField("r", "REAL_ID");
            filler.AddField("r", "RESOURCE_ID");
            filler.AddField("r", "TEXT_DATA");
            filler.AddField("m", "TABLE_BY_CLASS");
            filler.AddJoinCondition("r", "RESOURCE_ID", "m", "CLASS_NAME");
            filler.AddCompositeCondition("xx");
            // Only rows of type CM_CLASS or CM_VALID_LINK are read. The values are written with
            // their SQL quotes.
            filler.AddWhereInCondition("r", "TYPE", new string[] { "'CM_CLASS'", "'CM_VALID_LINK'" }, "xx", BoolOperator.None);
            filler.AddConditionToWhere("xx");
            filler.AddOrderBy("RESOURCE_ID", OrderByDirection.Ascending);

            DataTable dt = DependsOn.ExecuteTable(filler.query);
            Dictionary<string, ResourceData> ResourceList = new Dictionary<string, ResourceData>();
            foreach (DataRow dr in dt.Rows)
            {
                // A resource ID that appears on several rows is parsed once, from its first row.
                // The key check matches because ParseResourceDataForSource stores the resource ID
                // as ClassName.
                if (!ResourceList.ContainsKey(dr["RESOURCE_ID"].ToString()))
                {
                    ResourceData rr = ParseResourceDataForSource(dr);
                    ResourceList.Add(rr.ClassName, rr);
                }
            }

            foreach (ResourceData rr in ResourceList.Values)
            {
                ResourceData parent = null;
                // Parents are resolved by class name after all rows are parsed, so row order does
                // not matter. A base class that is not in the list leaves ParentResource null, and
                // the source then gets parent ID -1.
                if (ResourceList.TryGetValue(rr.BaseClass, out parent))
                {
                    rr.ParentResource = parent;
                }
            }

            foreach (ResourceData rr in ResourceList.Values)
            {
                // Only the "object" and "link" types, compared ignoring case, are kept. Resources
                // of any other class type get no source.
                if (rr.ObjectType.ToLower() == "object")
                {
                    uDSource source = new uDSource(rr.ClassID, rr.ClassName, this.Owners[0].ToString(), this.Catalog, rr.ObjectType,
                        rr.ParentResource != null ? rr.ParentResource.ClassID : -1, rr.ClassName, rr.TableName);
                    source.RD = rr;
                    source.PrimaryKeys.Add(new dsPrimaryKey("CMDB_ID", source));
                    this._objects.Add(source);
                }
            }

            // Class sources are sorted by name with a culture-sensitive string.Compare. Link
            // sources keep the dictionary's enumeration order.
            this._objects.Sort((x,y) => string.Compare(x.Name, y.Name));

            foreach (ResourceData rr in ResourceList.Values)
            {
                if (rr.ObjectType.ToLower() == "link")
                {
                    uDSource source = new uDSource(rr.ClassID, rr.ClassName, this.Owners[0].ToString(), this.Catalog, rr.ObjectType,
                        rr.ParentResource != null ? rr.ParentResource.ClassID : -1, rr.ClassName, rr.TableName);
                    source.RD = rr;
                    source.PrimaryKeys.Add(new dsPrimaryKey("CMDB_ID", source));
                    this._links.Add(source);
                }
            }
        }

        /// <summary>
        /// Builds one ResourceData from a row: the resource ID becomes ClassName, REAL_ID becomes
        /// the class ID, and TEXT_DATA is kept as the XML Doc. The first Class-Type element gives
        /// the object type, and the class-name attribute of the first Derived-From element gives
        /// the base class. Both must exist, since SelectSingleNode returns null when nothing
        /// matches and the reads then throw. int.Parse also throws on a non-numeric REAL_ID.
        /// </summary>
        private ResourceData ParseResourceDataForSource(DataRow dr)
        {
            string ResourceId = dr["RESOURCE_ID"].ToString();
            string TableName = dr["TABLE_BY_CLASS"].ToString();
            string XmlDefinition = dr["TEXT_DATA"].ToString();
            int ClassId = int.Parse(dr["REAL_ID"].ToString());
            XmlDocument temp = new XmlDocument();
            temp.LoadXml(XmlDefinition);
            string classType = temp.SelectSingleNode("//Class-Type").InnerText;
            string extends = temp.SelectSingleNode("//Derived-From/@class-name").Value;

            return new ResourceData() { Doc = temp, ClassID = ClassId, BaseClass = extends, ObjectType = classType, ClassName = ResourceId, TableName = TableName };
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Maps a logical item to the physical column recorded in its MDField, found through the
        /// source that has the item's source name.
        /// </summary>
        public override string GetPhysicalFieldName(SourceItemEntity sourceItem)
        {
            return (FindDSSource(sourceItem.Source.Name).Fields.FindField(sourceItem.Name) as MDField).ColumnName;
        }

        /// <summary>
        /// Formats without the __$PK alias handling.
        /// </summary>
        public override string FormatSQL(Query query, SQLBuilder.FormatContext ctx = null)
        {
            return FormatSQL(query, false, ctx);
        }

        /// <summary>
        /// Rewrites a logical query over one class into a physical query over its tables, then lets
        /// DependsOn produce the SQL.
        /// </summary>
        public string FormatSQL(Query query, bool useAlias, SQLBuilder.FormatContext ctx = null)
        {

            uDSource uCMDBSource = this.Catalog.GetAllSources().FindSource(query.From.Name) as uDSource;
            List<MDField> selection = new List<MDField>();
            foreach (Field f in query.Select.Fields)
            {
                MDField fld = (MDField)(uCMDBSource.Fields.FindField(f.Column));
                selection.Add(fld);
            }
            // The rewritten query replaces the caller's query. Only the MDField objects matching
            // its selected columns carry over.
            Query fullSelectQuery = CollectQuery(uCMDBSource.RunTimeID, selection, false);
            int fieldsCount = query.Select.Fields.Count;
            // When aliases are requested and the caller's last field has a __$PK alias, that alias
            // is copied onto the last field of the rewritten query. The rewritten query has one
            // field per selected field.
            if (useAlias && query.Select.Fields[fieldsCount - 1].Alias.StartsWith("__$PK"))
            {
                fieldsCount = fullSelectQuery.Select.Fields.Count;
                fullSelectQuery.Select.Fields[fieldsCount - 1].Alias = query.Select.Fields[fieldsCount - 1].Alias;
            }
            // The context is pointed at the rewritten query before DependsOn formats it.
            if (ctx != null)
                ctx.Query = fullSelectQuery;
            return DependsOn.FormatSQL(fullSelectQuery, ctx);
        }

        /// <summary>
        /// Builds a physical query for class id that selects the given fields and groups them by
        /// the table of the class declaring each one.
        /// </summary>
        public Query CollectQuery(int id, List<MDField> selection, bool useAlias)
        {
            // Without ccm_map_attr, CollectQuery9 builds the query against the queried class's own
            // table only.
            if (DependsOn.FindDSSource("ccm_map_attr") == null)
            {
                return CollectQuery9(id, selection, useAlias);
            }
            cQueryFiller filler = new cQueryFiller(new Query());
            uDSource source = this.Catalog.GetAllSources().FindSourceID(id) as uDSource;
            Hashtable tables = new Hashtable();

            // The class's own table is registered first, with an empty list, and aliased a0. It is
            // therefore the base of every join even when no selected field lives there.
            tables.Add(source.TableName, new ArrayList());
            filler.AddSource("a0", DependsOn.FindDSSource(source.TableName), JoinType.None);
            foreach (MDField fld in selection)
            {
                // Each field is grouped under the table of the class that declares it, which for
                // an inherited attribute is an ancestor's table.
                uDSource si = (uDSource)this.Catalog.GetAllSources().FindSourceID(fld.BelongsToClassID);

                if (!tables.ContainsKey(si.TableName))
                {
                    ArrayList cols = new ArrayList();
                    cols.Add(fld);
                    tables.Add(si.TableName, cols);
                }
                else
                {
                    (tables[si.TableName] as ArrayList).Add(fld);
                }
            }

           

            // Aliases come from i, which advances for every table, including the base table that
            // reuses a0, so numbers can be skipped. Field order follows the Hashtable's
            // enumeration of tables, then selection order within each table.
            int i = 1;
            int ccIndex = 0;
            foreach (DictionaryEntry kv in tables)
            {
                string n = "a" + i.ToString();
                ArrayList flds = kv.Value as ArrayList;
                if (kv.Key.ToString() != source.TableName)
                {
                    filler.AddSource(n, DependsOn.FindDSSource(kv.Key.ToString()), JoinType.Inner);
                    // Every other table is inner-joined to a0 on cmdb_id, so a row appears only
                    // when each involved table has a matching row.
                    filler.AddJoinCondition("a0", "cmdb_id", n, "cmdb_id");
                }
                else
                {
                    n = "a0";
                }
                foreach (MDField fld in flds)
                {
                    string colName = fld.ColumnName;
                    string sourceName = n;
                    // List attributes are read from CDM_LIST_ATTR_PRIMITIVE_1, each through its
                    // own left join aliased b0, b1 and so on across all tables. Each join matches
                    // on cmdb_id and on attr_name equal to the field name, and the value comes
                    // from attr_value. The left join keeps rows that have no list entry.
                    if ((fld.AttributeType == "string_list") || (fld.AttributeType == "integer_list"))
                    {
                        string lt = "b" + ccIndex.ToString();
                        filler.AddSource(lt, DependsOn.FindDSSource("CDM_LIST_ATTR_PRIMITIVE_1"), JoinType.Left);
                        filler.AddCompositeCondition("cc" + ccIndex);
                        filler.AddJoinCondition("a0", "cmdb_id", lt, "cmdb_id", "cc" + ccIndex, BoolOperator.None);
                        filler.AddJoinCondition(lt, "attr_name", Operator.Equals, fld.Name, "cc" + ccIndex, BoolOperator.And);
                        colName = "attr_value";
                        sourceName = lt;
                        ccIndex++;
                    }

                    // The output column is named by DisplayName when aliases are requested,
                    // otherwise by the field's Name.
                    if (useAlias)
                    {
                        filler.AddField(sourceName, colName, fld.DisplayName);
                    }
                    else
                    {
                        filler.AddField(sourceName, colName, fld.Name);
                    }

                }
                i++;
            }


            return filler.query;

        }

        /// <summary>
        /// Builds the query the same way as CollectQuery, except that every field is assigned to
        /// the queried class's own table. The table map therefore holds one entry, all plain
        /// columns come from a0, and only list attributes add joins.
        /// </summary>
        public Query CollectQuery9(int id, List<MDField> selection, bool useAlias)
        {
            cQueryFiller filler = new cQueryFiller(new Query());
            uDSource source = this.Catalog.GetAllSources().FindSourceID(id) as uDSource;
            Hashtable tables = new Hashtable();

            tables.Add(source.TableName, new ArrayList());
            filler.AddSource("a0", DependsOn.FindDSSource(source.TableName), JoinType.None);
            foreach (MDField fld in selection)
            {
                uDSource si = source;

                if (!tables.ContainsKey(si.TableName))
                {
                    ArrayList cols = new ArrayList();
                    cols.Add(fld);
                    tables.Add(si.TableName, cols);
                }
                else
                {
                    (tables[si.TableName] as ArrayList).Add(fld);
                }
            }

            int i = 1;
            int ccIndex = 0;
            foreach (DictionaryEntry kv in tables)
            {
                string n = "a" + i.ToString();
                ArrayList cols = kv.Value as ArrayList;
                if (kv.Key.ToString() != source.TableName)
                {
                    filler.AddSource(n, DependsOn.FindDSSource(kv.Key.ToString()), JoinType.Inner);
                    filler.AddJoinCondition("a0", "cmdb_id", n, "cmdb_id");
                }
                else
                {
                    n = "a0";
                }
                foreach (MDField fld in cols)
                {
                    string colName = fld.ColumnName;
                    string sourceName = n;
                    if ((fld.AttributeType == "string_list") || (fld.AttributeType == "integer_list"))
                    {
                        string lt = "b" + ccIndex.ToString();
                        filler.AddSource(lt, DependsOn.FindDSSource("CDM_LIST_ATTR_PRIMITIVE_1"), JoinType.Left);
                        filler.AddCompositeCondition("cc" + ccIndex);
                        filler.AddJoinCondition("a0", "cmdb_id", lt, "cmdb_id", "cc" + ccIndex, BoolOperator.None);
                        filler.AddJoinCondition(lt, "attr_name", Operator.Equals, fld.Name, "cc" + ccIndex, BoolOperator.And);
                        colName = "attr_value";
                        sourceName = lt;
                        ccIndex++;
                    }

                    if (useAlias)
                    {
                        filler.AddField(sourceName, colName, fld.DisplayName);
                    }
                    else
                    {
                        filler.AddField(sourceName, colName, fld.Name);
                    }

                }
                i++;
            }


            return filler.query;

        }

             /// <summary>
             /// Lazily creates a single-entry list holding "UCMDB". Cleanup resets it to null, so
             /// it is created again on the next read.
             /// </summary>
             public ArrayList Owners
        {
            get
            {
                if (this._owners == null)
                {
                    this._owners = new ArrayList();
                    this._owners.Add("UCMDB");
                }
                return _owners;
            }
        }



        /// <summary>
        /// These group names match the ones GetSources tests. A new array is returned on every
        /// read.
        /// </summary>
        public override string[] SourceGroups
        {
            get
            {
                return new string[] { "Classes", "Links" };
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns the class's runtime ID followed by each ancestor's, found by following ParentID
        /// until it is 0 or less. For class 42, whose parent 7 has parent -1, the result is "42",
        /// "7". The IDs feed the class_id IN condition in GetFieldsPre10.
        /// </summary>
        private object[] getInheritedClasses(DSSource source)
        {
            uDSource ds = (uDSource)this.Catalog.FindDSSource(source.Name);
            string IDs = ds.RunTimeID.ToString();
            while (ds.ParentID > 0)
            {
                ds = (uDSource)this.Catalog.GetAllSources().FindSourceID(ds.ParentID);
                IDs = IDs + "," + ds.RunTimeID.ToString();
            }
            return IDs.Split(',');
        }

        /// <summary>
        /// Versions 8 and 9 share the metadata-table loader, and version 10 reads the parsed class
        /// definitions. The final null is reached only for other versions, which UCMDBVersion never
        /// returns. Version 10 needs a uDSource built by GetAllSources10, since only that loader
        /// sets RD.
        /// </summary>
        public override Fields GetFields(DSSource source)
        {
            switch (UCMDBVersion())
            {
                case 8:
                case 9:
                    return GetFieldsPre10(source);
                case 10:
                    return GetFields10(source as uDSource);
            }
            return null;
        }

        /// <summary>
        /// Reads the attributes of the class and its ancestors from the metadata tables and keeps
        /// those backed by a physical column or a list table. It then appends the synthetic
        /// link-end and ID fields.
        /// </summary>
        public Fields GetFieldsPre10(DSSource source)
        {
            DSSource attributes = DependsOn.FindDSSource("ccm_map_attr");
            // The presence of ccm_map_attr decides how column names are found: with it they are
            // read from the mapping table, and without it they are derived from the attribute
            // name.
            bool v9 = attributes != null;

            // Attributes of the class and of every ancestor are gathered, so inherited fields
            // appear on each subclass.
            object[] classesIDs = getInheritedClasses(source);
            Query q = new Query();
            if (v9)
            {
                cQueryFiller filler = new cQueryFiller(q);
                filler.query.Select.Distinct = true;
                filler.AddSource("a", DependsOn.FindDSSource("ccm_attribute"), JoinType.None);
                filler.AddSource("m", attributes, JoinType.Inner);
                filler.AddSource("t", DependsOn.FindDSSource("ccm_type_defs"), JoinType.Left);
                filler.AddField("a", "attribute_id");
                filler.AddField("a", "attribute_name");
                filler.AddField("a", "attribute_type");
                filler.AddField("a", "display_name");
                filler.AddField("a", "class_id");
                filler.AddField("t", "type_def_type");
                filler.AddField("m", "column_name");
                filler.AddJoinCondition("m", "attribute_id", "a", "attribute_id");
                filler.AddJoinCondition("t", "type_def_name", "a", "attribute_type");
                filler.AddCompositeCondition("cc");
                filler.AddInCondition("a", "class_id", "cc", BoolOperator.None, classesIDs);
                filler.AddConditionToWhere("cc");
                filler.AddOrderBy("attribute_name", OrderByDirection.Ascending);
            }
            else
            {
                // This hand-built query has no mapping table, so it selects no column name. It
                // also skips attributes that have no display name.
                From FromClauseHP = new From(q, new Table(q, "ccm_attribute"));
                q.From = FromClauseHP;
                q.Select = new Select(q);
                q.Select.Distinct = true;
                q.Select.Fields.Add(new Field(q, FromClauseHP, "ATTRIBUTE_ID", "attribute_id"));
                Field fldAttName = new Field(q, FromClauseHP, "ATTRIBUTE_NAME", "attribute_name");
                q.Select.Fields.Add(fldAttName);
                Field fldAttType = new Field(q, FromClauseHP, "ATTRIBUTE_TYPE", "attribute_type");
                q.Select.Fields.Add(fldAttType);
                Field fldDispName = new Field(q, FromClauseHP, "DISPLAY_NAME", "display_name");
                q.Select.Fields.Add(fldDispName);
                Field fldClassID = new Field(q, FromClauseHP, "CLASS_ID", "class_id");
                q.Select.Fields.Add(fldClassID);
                Join tdefs = new Join(q, FromClauseHP, JoinType.Left, new Table(q, "CCM_TYPE_DEFS"));
                Field propNames = new Field(q, tdefs, "TYPE_DEF_NAME");
                tdefs.JoinCondition = new Condition(q, fldAttType, Operator.Equals, propNames);
                q.Select.Fields.Add(new Field(q, tdefs, "TYPE_DEF_TYPE", "type_def_type"));
                q.Where = new Where(q);
                CompositCondition comp = new CompositCondition(q);
                UnaryCondition ucond = new UnaryCondition(q, fldDispName, UnaryOperator.NotIsNull);
                comp.AddCondition(ucond, BoolOperator.None);
                InCondition icond = new InCondition(q, fldClassID, classesIDs);
                comp.AddCondition(icond, BoolOperator.And);
                q.Where.Condition = comp;
                q.OrderBy = new OrderBy(q);
                q.OrderBy.Fields.Add(new OrderByField(fldAttName, OrderByDirection.Ascending ));
            }
            DataTable dt = ExecuteTable(q);



            //Create data source's fields container
            Fields fields = new Fields();

            //Get a reference to the uCMDB Source of the class
            uDSource uCMDBSource = (uDSource)this.Catalog.FindDSSource(source.Name);
            // and the correspondant physical table + column
            DSSource dbSource = DependsOn.FindDSSource(uCMDBSource.TableName);



            //Iterate source's fields and add them a new field to the metadata source
            foreach (DataRow dr in dt.Rows)
            {
                int ATTRIBUTE_ID = -1;
                string ATTRIBUTE_NAME = null;
                string ATTRIBUTE_TYPE = null;
                string DISPLAY_NAME = null;
                string COLUMN_NAME = null;
                int CLASS_ID = -1;
                if (dr["attribute_name"] != DBNull.Value)
                    ATTRIBUTE_NAME = dr["attribute_name"].ToString();
                else
                    ATTRIBUTE_NAME = "unknown";
                if (v9)
                {
                    if (dr["column_name"] != DBNull.Value)
                        COLUMN_NAME = dr["column_name"].ToString();
                }
                else
                {
                    // The column name is derived, so attribute "host_name" maps to column
                    // "A_HOST_NAME".
                    COLUMN_NAME = "A_" + ATTRIBUTE_NAME.ToUpper();
                }
                // A type definition's type, when present, overrides the raw attribute type.
                if (dr["type_def_type"] == DBNull.Value)
                {
                    if (dr["attribute_type"] != DBNull.Value)
                        ATTRIBUTE_TYPE = dr["attribute_type"].ToString();
                }
                else
                {
                    ATTRIBUTE_TYPE = dr["type_def_type"].ToString();
                }                          

                // An attribute is kept only if its column exists in the class's physical table or
                // its type ends in "_list". CollectQuery reads the values of such list types from
                // the list table instead.
                if (dbSource.Fields.FindField(COLUMN_NAME) != null ||
                    ATTRIBUTE_TYPE.ToLower().EndsWith("_list"))
                {
                    if (dr["attribute_id"] != DBNull.Value)
                        ATTRIBUTE_ID = Convert.ToInt32(dr["attribute_id"].ToString());
                    if (dr["display_name"] != DBNull.Value)
                        DISPLAY_NAME = dr["display_name"].ToString();
                    if (dr["class_id"] != DBNull.Value)
                        CLASS_ID = Convert.ToInt32(dr["class_id"].ToString());

                    MDField fld = new MDField(ATTRIBUTE_NAME, ATTRIBUTE_ID, DISPLAY_NAME, COLUMN_NAME, CLASS_ID, ATTRIBUTE_TYPE);
                    fields.Add(fld);
                }
            }
                                                                 
            //linkID1 + linkID2 fields for link sources

            if (((uDSource)source).ClassType.ToLower() == "link")
            {
                // Link sources also get the two end columns, credited to the "link" class. Each
                // synthetic field uses its own fixed negative attribute ID.
                int CLASS_ID = (this.Catalog.FindDSSource("link") as uDSource).RunTimeID;
                MDField fldLink = new MDField("END1_ID", -4, "END1_ID", "END1_ID", CLASS_ID, "string");
                fields.Add(fldLink);
                MDField fldLink2 = new MDField("END2_ID", -3, "END2_ID", "END2_ID", CLASS_ID, "string");
                fields.Add(fldLink2);
            }
            //cmdb_id field - alternate key
            MDField fldCMDB_ID = new MDField("ID", -5, "ID", "CMDB_ID", ((uDSource)source).RunTimeID, "string");
            // The ID field reads the CMDB_ID column, belongs to this class, and is added to every
            // source after any link ends.
            fields.Add(fldCMDB_ID);

            //Add the fields to the source and return them
            if (source.FieldCount == 0)
            {
                ((uDSource)source).Fields = fields;
            }
            // The list is stored on the source only when the source had no fields yet. It is
            // returned either way.
            return fields;
        }

        /// <summary>
        /// Builds fields from the attribute list of the class's parsed definition. Each field's
        /// column name is derived, and the synthetic fields are added as in GetFieldsPre10.
        /// </summary>
        public Fields GetFields10(uDSource source)
        {
            Fields fields = new Fields();

            ResourceData rd = source.RD;
            DSSource dbSource = DependsOn.FindDSSource(source.TableName);

            // Attributes are requested from the resource data before Attributes is read.
            rd.GetAllAtts();

            // If the class's table is missing from DependsOn, no attributes are added and the
            // source gets only the synthetic fields below.
            if (dbSource != null)
            {
                foreach (ResourceAtt ra in rd.Attributes)
                {
                    // Attribute ID is 0 for every field here, and the column name is derived as in
                    // the older schema, so "name" becomes "A_NAME".
                    MDField fld = new MDField(ra.Name, 0, ra.Name, ("A_" + ra.Name.ToUpper()), rd.ClassID, ra.TypeName);
                    if (dbSource.Fields.FindField(fld.ColumnName) != null ||
                        fld.AttributeType.ToLower().EndsWith("_list"))
                    {
                        fields.Add(fld);
                    }
                }
            }
            if (source.ClassType.ToLower() == "link")
            {
                int CLASS_ID = (this.Catalog.FindDSSource("link") as uDSource).RunTimeID;
                MDField fldLink = new MDField("END1_ID", -4, "END1_ID", "END1_ID", CLASS_ID, "string");
                fields.Add(fldLink);
                MDField fldLink2 = new MDField("END2_ID", -3, "END2_ID", "END2_ID", CLASS_ID, "string");
                fields.Add(fldLink2);
            }
            MDField fldCMDB_ID = new MDField("ID", -5, "ID", "CMDB_ID", source.RunTimeID, "string");
            fields.Add(fldCMDB_ID);

            // Unlike GetFieldsPre10, this always replaces the source's fields.
            source.Fields = fields;
            return fields;
        }


        #endregion

        #region Private fields

        private Hashtable _entities = new Hashtable();


        #endregion
    }

    
}
