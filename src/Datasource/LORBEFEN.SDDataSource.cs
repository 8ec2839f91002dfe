/*
 * Exposes the tables of a metadata repository, reached through the DependsOn data source, as
 * hierarchical entity sources whose queries are rewritten into physical SQL. GetSources lists
 * entities from ifc_entities with localized labels from rep_labels_locale. GetEntity and
 * fillSchema build and cache cEntity objects, and CollectQuery combines them with the foreign-key
 * relations from getRelations into a real query. FormatSQL delegates the final SQL text to
 * DependsOn and records alias-to-column maps that GetPhysicalFieldName reads later, so FormatSQL
 * must run first. After import, FixTables can rewrite date/time columns from UTC into a configured
 * time zone through a temporary staging table. Lookups and entities are cached lazily until
 * Cleanup resets them.
 */
namespace LORBEFEN.Datasource
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.CodeDom;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.Data.Common;
    using System.Text;

    /// <summary>
    /// Registers the class in the data source catalog together with its consolidation processing
    /// type, and ties it to a Professional plugin licence check.
    /// </summary>
    [DSCatalogInfo("ServiceDesk", "Application - HP Service Desk", typeof(SDDataSource), typeof(Processing.ServiceDeskConsolidation), 50),
       qx.license.ModuleRequireLicense(qx.license.ModuleType.Plugins, qx.license.LicenseType.Professional)]
    public class SDDataSource : VirtualDataSource
    {
    
        /// <summary>
        /// Built on first read of Owners and holds the single owner name used for every source.
        /// </summary>
        ArrayList _owners;
        /// <summary>
        /// Cache of cEntity objects keyed by entity oid string; GetEntity reads it, AddEntity
        /// writes it, RemoveFromEntities and FindEntityOnName scan it.
        /// </summary>
        Hashtable _entities = new Hashtable();
        /// <summary>
        /// Replaced by a new table on every getRelations call; maps "tablePK###tableFK" to a table
        /// of link objects keyed by foreign-key column.
        /// </summary>
        Hashtable _htRelations;
        /// <summary>
        /// Cached result of GetSDMappings; null means not loaded yet.
        /// </summary>
        SDMappings _sdMappings;

        /// <summary>
        /// Lazily loaded maps from table name to the single column picked by the matching
        /// Retrieve...Column method; null means not loaded yet.
        /// </summary>
        Hashtable _languageFields;
        Hashtable _languagePackFields;
        Hashtable _subTypeFields;

        /// <summary>
        /// Only exposed through AlteredDefaultValues; nothing else in the class reads it.
        /// </summary>
        Hashtable _alteredDefaultValues = new Hashtable();
        /// <summary>
        /// Maps each select alias to its physical column; rebuilt by every FormatSQL call and read
        /// by GetPhysicalFieldName.
        /// </summary>
        Dictionary<string, string> fieldMappings = new Dictionary<string, string>();

        public override bool HasConsolidation { get { return true; } }

        public SDDataSource()
        {
        }

        /// <summary>
        /// Fields that other members use without a null check (_entities, _alteredDefaultValues,
        /// fieldMappings) are replaced by empty collections, while the lazily loaded ones are set
        /// to null so their next use reloads them from the repository.
        /// </summary>
        protected override void Cleanup()
        {
            _owners = null;
            _htRelations = null;
            _entities = new Hashtable();
            _sdMappings = null;
            _languageFields = null;
            _languagePackFields = null;
            _subTypeFields = null;

            _alteredDefaultValues = new Hashtable();
            fieldMappings = new Dictionary<string, string>();
            base.Cleanup();

        }

        #region Fix UTC

        /// <summary>
        /// Builds T-SQL that creates an index named table_keys_idx unless the table already has a
        /// clustered index (indid = 1) or an index of that name exists. keyList must end in a
        /// two-character separator, which is cut off first. Example: table T and keyList "[a], [b],
        /// " become key list "[a], [b]" and index name "T_a_ b_idx".
        /// </summary>
        private string createIndex(string tableName, string keyList)
        {
            string createnew = "";
            keyList = keyList.Substring(0, keyList.Length - 2);
            string indexname = keyList.Replace(",", "_").Replace("[", "").Replace("]", "").Replace(";", "");
            createnew = "if(select count(1)\r\nFROM SYSINDEXES idx\r\nINNER JOIN SYSOBJECTS tbl ON idx.[id] = tbl.[id]\r\nWHERE tbl.name = '" + tableName.Replace("'", "''") + "' and idx.indid = 1\r\nor idx.name = '" + (tableName + "_" + indexname).Replace("'", "''") + "_idx')=0\r\n";
            createnew += "CREATE  INDEX[" + tableName + "_" + indexname + "_idx] ON [" + tableName + "](" + keyList + ") ON [PRIMARY]";
            return createnew;
        }

        /// <summary>
        /// Creates the staging table with an EH_ROW_ID INT column followed by one nvarchar(50)
        /// column per list entry, then returns a bulk loader with a table lock and a 3600-second
        /// timeout; the caller must set DestinationTableName before writing. Fifty characters is
        /// enough for the 21-character "yyyyMMdd HH:mm:ss:fff" strings that FixTableForUTC stages.
        /// </summary>
        private System.Data.SqlClient.SqlBulkCopy initiateFastLoad(string tableNameNewValues, ArrayList columnList)
        {
            string columnDefinitions = string.Format("EH_ROW_ID INT", columnList[0]);

            for (int i = 0; i < columnList.Count; i++)
            {
                columnDefinitions += string.Format(", [{0}] nvarchar(50)", columnList[i]);
            }

            string x = string.Format("CREATE TABLE [{0}] ({1})\r\n", tableNameNewValues, columnDefinitions);
            Processing.Job.ExecuteDirectNQ(LORBEFEN.EntityClasses.DataSourceEntity.ImportConnection(-1), x, true);
            SqlBulkCopy loader = new SqlBulkCopy(LORBEFEN.EntityClasses.DataSourceEntity.SqlClientImportConnectionString(null), SqlBulkCopyOptions.TableLock)
            {
                BulkCopyTimeout = 3600
            };
            return loader;
        }

        /// <summary>
        /// Converts every date/time value of a table from UTC into the configured zone in bulk.
        /// Each distinct combination of date values is read once, its converted form is computed
        /// here, old and new strings are bulk loaded into tableName_NewValues, and one UPDATE joins
        /// on the old values to write the new ones. The staging table is dropped before and after.
        /// Example: for columns A and B the staging row holds EH_ROW_ID, A, A_new, B, B_new.
        /// </summary>
        public void FixTableForUTC(string tableName)
        {
            // The DaylightSaving option turns daylight-saving adjustment on only when it is
            // exactly "1".
            bool useDaylightSaving = GetConnectionOption("DaylightSaving") == "1";
            string tableNameNewValues = tableName + "_NewValues";

            OleDbConnection conn = LORBEFEN.EntityClasses.DataSourceEntity.ImportConnection(-1);
            conn.Open();
            // Removes any staging table left from an earlier run, so the CREATE TABLE in
            // initiateFastLoad does not fail.
            Processing.Job.ExecuteDirectNQ(conn, LORBEFEN.CodeLibrary.SQLBuilder.DropObject(tableNameNewValues, "table"), true);

            string fitz = GetConnectionOption("Timezone");
            // An empty Timezone option falls back to the index of the machine's current time zone;
            // any other value must parse as an integer index.
            if (fitz == string.Empty)
            {
                fitz = TimeZoneInformation.CurrentTimeZone.Index.ToString();
            }
            TimeZoneItem tzi = new TimeZoneItem(TimeZoneInformation.FromIndex(Convert.ToInt32(fitz)));

            // Finds the names of the table's columns whose system type id is one of the three
            // listed; the reader below reads them with GetDateTime, so only columns readable as
            // DateTime may match.
            string fieldDateTime = "select c.name from syscolumns c " +
            " inner join sysobjects o on o.id = c.id " +
            " where c.xtype in (61, 58, 42) " +
            " and o.name = '" + tableName.Replace("'", "''") + "'";

            DataTable dtDateTime = Processing.Job.ExecuteDirectDT(conn, fieldDateTime);

            // With no date/time columns there is nothing to convert.
            if (dtDateTime.Rows.Count == 0)
            {
                return;
            }

            // DISTINCT means each combination of values is converted and staged only once, however
            // many rows share it.
            StringBuilder sbQueryFix = new StringBuilder();
            sbQueryFix.Append("select distinct ");

            foreach (DataRow dr in dtDateTime.Rows)
            {
                sbQueryFix.AppendFormat("[{0}], ", dr[0]);
            }

            sbQueryFix.Length -= 2;

            sbQueryFix.AppendFormat(" from dbo.[{0}]", tableName);

            // The reader's column order matches the select list, which the column list, staged
            // rows and UPDATE below all follow.
            SqlConnection connSQL = LORBEFEN.EntityClasses.DataSourceEntity.SqlClientImportConnection;
            var commandSQL = new SqlCommand(sbQueryFix.ToString(), connSQL);
            IDataReader dataReaderSource = commandSQL.ExecuteReader();
            StringBuilder fieldsToBeUpdated = new StringBuilder();
            StringBuilder joinParameters = new StringBuilder();
            ArrayList columnList = new ArrayList();
            for (int i = 0; i < dataReaderSource.FieldCount; i++)
            {
                // Nulls are staged as empty strings, so the CASE turns an empty staged value back
                // into NULL when it is written to the table.
                fieldsToBeUpdated.AppendFormat("[{0}] = case when[{1}].[{2}]='' then null else [{1}].[{2}] end\r\n, ", dataReaderSource.GetName(i), tableNameNewValues,
                                              dataReaderSource.GetName(i) + "_new");
                // Both sides are wrapped in isnull(...,'') so that a row with a null original
                // still matches the empty string staged for it.
                joinParameters.AppendFormat("isnull([{0}].[{1}],'') = isnull([{2}].[{1}],'')\r\n and ", tableName, dataReaderSource.GetName(i), tableNameNewValues);
                // The list alternates original and new names, e.g. columns A and B give [A, A_new,
                // B, B_new]; it defines both the staging table columns and the local DataTable
                // columns.
                columnList.Add(dataReaderSource.GetName(i));
                columnList.Add(dataReaderSource.GetName(i) + "_new");
            }
            fieldsToBeUpdated.Length -= 2; //remove the last ', '
            joinParameters.Length -= 5; // remove the last ' and '

            SqlBulkCopy loader = null;
            DataTable localTable = new DataTable();

            try
            {
                // The staging table is created only after the reader is open; if this fails, the
                // reader is closed before the exception is rethrown.
                loader = initiateFastLoad(tableNameNewValues, columnList);
                // The local table's column order must match the staging table's, because the bulk
                // loader has no column mappings and so maps by position.
                localTable.Columns.Add(new DataColumn("EH_ROW_ID", typeof(int)));
                for (int i = 0; i < columnList.Count; i++)
                {
                    localTable.Columns.Add(new DataColumn((string)columnList[i], typeof(string)));
                }
            }
            catch (Exception)
            {
                dataReaderSource.Close();
                throw;
            }
            try
            {
                // Row ids start at 1 and only give each staged row its own number; the UPDATE join
                // does not use them.
                int EHrowId = 1;
                while (dataReaderSource.Read())
                {
                    // One slot for the row id plus two per date column, e.g. two date columns give
                    // five slots.
                    object[] tempRow = new object[columnList.Count + 1];
                    int j = 0;
                    tempRow[j++] = EHrowId++;
                    for (int i = 0; i < dataReaderSource.FieldCount; i++)
                    {
                        // A null becomes two empty strings, so the original-value slot still joins
                        // and the CASE in the UPDATE restores NULL.
                        if (dataReaderSource.IsDBNull(i))
                        {
                            tempRow[j++] = string.Empty;
                            tempRow[j++] = string.Empty;
                        }
                        else
                        {
                            DateTime dt = dataReaderSource.GetDateTime(i);
                            // The original is staged with milliseconds so the join in the UPDATE
                            // can match it back to the table's value.
                            tempRow[j++] = dt.ToString("yyyyMMdd HH:mm:ss:fff");
                            // The converted value uses the time zone and daylight-saving flag read
                            // at the top of the method.
                            tempRow[j++] = fixUTC(dt, tzi, useDaylightSaving).ToString("yyyyMMdd HH:mm:ss:fff");
                        }
                    }
                    localTable.LoadDataRow(tempRow, true);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The bulk write runs in finally, so whatever rows were read before a failure are
                // still staged; the failure is passed on, so the UPDATE below does not run on them.
                loader.DestinationTableName = string.Format("[{0}]", tableNameNewValues);
                loader.WriteToServer(localTable);
                dataReaderSource.Close();
                loader.Close();
            }


            // The UPDATE ... FROM ... INNER JOIN form rewrites each table row from the staging row
            // whose old values match all its date columns, e.g. set [A] = case ... end, [B] = case
            // ... end joined on isnull(T.[A],'') = isnull(T_NewValues.[A],'') and the same for B.
            var updateQuery = new StringBuilder("SET ANSI_NULLS OFF \r\n");
            updateQuery.AppendFormat("Update dbo.[{0}] \r\nset {1} ", tableName, fieldsToBeUpdated.ToString());
            updateQuery.AppendFormat("from {0} \r\n", tableName);
            updateQuery.AppendFormat("inner join {0} on {1}", tableNameNewValues, joinParameters.ToString());
            Processing.Job.ExecuteDirectNQ(conn, updateQuery.ToString(), true);
            // The staging table is dropped only after the update has run.
            Processing.Job.ExecuteDirectNQ(conn, LORBEFEN.CodeLibrary.SQLBuilder.DropObject(tableNameNewValues, "table"), true);
        }

        #endregion

        /// <summary>
        /// Converts one value using the connection's Timezone option; unlike FixTableForUTC there
        /// is no fallback, so an empty or non-numeric option makes Convert.ToInt32 throw a
        /// FormatException.
        /// </summary>
        public DateTime FixUTC(DateTime dc)
        {
            bool useDaylightSaving = GetConnectionOption("DaylightSaving") == "1";
            TimeZoneItem tzi = new TimeZoneItem(TimeZoneInformation.FromIndex(Convert.ToInt32(this.GetConnectionOption("Timezone"))));
            return this.fixUTC(dc, tzi, true);
        }

        /// <summary>
        /// Converts from universal time with the given zone's rules; the flag decides whether
        /// daylight saving is applied.
        /// </summary>
        private DateTime fixUTC(DateTime dc, TimeZoneItem tzi, bool useDaylightSaving)
        {
            return tzi.TZI.FromUniversalTime(dc, useDaylightSaving);
        }

        /// <summary>
        /// Returns the Language connection option, or "1033" when the option is empty; GetSources
        /// uses it to filter label rows.
        /// </summary>
        public string GetLanguageCode
        {
            get
            {
                string languageCode = this.GetConnectionOption("Language");
                if (languageCode == "")
                {
                    languageCode = "1033";
                }

                return languageCode;
            }
        }

        /// <summary>
        /// Returns the LanguagePack option, or "n.a." when it is empty; GetSources treats "n.a." in
        /// any case as "no pack filter".
        /// </summary>
        public string GetLanguagePackType
        {
            get
            {
                string languagepack = this.GetConnectionOption("LanguagePack");
                if (languagepack == "")
                {
                    languagepack = "n.a.";
                }

                return languagepack;
            }
        }

        /// <summary>
        /// On the first call, loads every table whose columns match the LIKE pattern %_subtyp% (in
        /// LIKE, "_" matches any one character) into a table-to-column map; later calls use the
        /// cache until Cleanup. Hashtable.Add throws when a table has two matching columns or the
        /// table name is null. Lookup uses the default case-sensitive string key, so sourceName
        /// must match TAB_NAME exactly.
        /// </summary>
        public string RetrieveSubTypeColumn(string sourceName)
        {
            if (_subTypeFields == null)
            {
                this._subTypeFields = new Hashtable();

                cQueryFiller qry = new cQueryFiller(new Query());
                qry.query.Select.Distinct = true;
                qry.AddSource("t", this.DependsOn.FindDSSource("IFC_TABLES", null), JoinType.None);
                qry.AddSource("c", this.DependsOn.FindDSSource("IFC_COLUMNS", null), JoinType.Inner);
                qry.AddField("t", "TAB_NAME");
                qry.AddField("c", "COL_NAME");
                qry.AddJoinCondition("t", "TAB_OID", "c", "COL_TAB_OID");
                qry.AddWhereCondition("c", "COL_NAME", Operator.Like, "%_subtyp%");
                DataTable dt = this.ExecuteTable(qry.query);
                foreach (DataRow dr in dt.Rows)
                {
                    string colName = null;
                    string tabName = null;

                    if (dr["TAB_NAME"] != System.DBNull.Value)
                    {
                        tabName = dr["TAB_NAME"].ToString();
                    }
                    if (dr["COL_NAME"] != System.DBNull.Value)
                    {
                        colName = dr["COL_NAME"].ToString();
                    }
                    _subTypeFields.Add(tabName, colName);
                }
            }

            if (this._subTypeFields.Contains(sourceName))
            {
                return this._subTypeFields[sourceName].ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Loads its map once, like RetrieveSubTypeColumn, from columns matching %_lng_%, but keeps
        /// only those whose lower-case name contains "lng_oid" after its first character. Example:
        /// "lal_lng_oid" (IndexOf = 4) is kept and "lal_lng_text" is skipped. A null COL_NAME would
        /// throw on ToLower.
        /// </summary>
        public string RetrieveLanguageColumn(string sourceName)
        {
            if (_languageFields == null)
            {
                this._languageFields = new Hashtable();

                cQueryFiller qry = new cQueryFiller(new Query());
                qry.query.Select.Distinct = true;
                qry.AddSource("t", this.DependsOn.FindDSSource("IFC_TABLES", null), JoinType.None);
                qry.AddSource("c", this.DependsOn.FindDSSource("IFC_COLUMNS", null), JoinType.Inner);
                qry.AddField("t", "TAB_NAME");
                qry.AddField("c", "COL_NAME");
                qry.AddJoinCondition("t", "TAB_OID", "c", "COL_TAB_OID");
                qry.AddWhereCondition("c", "COL_NAME", Operator.Like, "%_lng_%");
                DataTable dt = this.ExecuteTable(qry.query);
                foreach (DataRow dr in dt.Rows)
                {
                    string colName = null;
                    string tabName = null;

                    if (dr["TAB_NAME"] != System.DBNull.Value)
                    {
                        tabName = dr["TAB_NAME"].ToString();
                    }
                    if (dr["COL_NAME"] != System.DBNull.Value)
                    {
                        colName = dr["COL_NAME"].ToString();
                    }

                    if (colName.ToLower().IndexOf("lng_oid") > 0)
                    {
                        _languageFields.Add(tabName, colName);
                    }
                }
            }

            if (this._languageFields.Contains(sourceName))
            {
                return this._languageFields[sourceName].ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Works like RetrieveLanguageColumn with the pattern %_lngpack_na% and keeps only names
        /// containing "lngpack" after their first character.
        /// </summary>
        public string RetrieveLanguagePackColumn(string sourceName)
        {
            if (_languagePackFields == null)
            {
                this._languagePackFields = new Hashtable();

                cQueryFiller qry = new cQueryFiller(new Query());
                qry.query.Select.Distinct = true;
                qry.AddSource("t", this.DependsOn.FindDSSource("IFC_TABLES", null), JoinType.None);
                qry.AddSource("c", this.DependsOn.FindDSSource("IFC_COLUMNS", null), JoinType.Inner);
                qry.AddField("t", "TAB_NAME");
                qry.AddField("c", "COL_NAME");
                qry.AddJoinCondition("t", "TAB_OID", "c", "COL_TAB_OID");
                qry.AddWhereCondition("c", "COL_NAME", Operator.Like, "%_lngpack_na%");
                DataTable dt = this.ExecuteTable(qry.query);
                foreach (DataRow dr in dt.Rows)
                {
                    string colName = null;
                    string tabName = null;

                    if (dr["TAB_NAME"] != System.DBNull.Value)
                    {
                        tabName = dr["TAB_NAME"].ToString();
                    }
                    if (dr["COL_NAME"] != System.DBNull.Value)
                    {
                        colName = dr["COL_NAME"].ToString();
                    }

                    if (colName.ToLower().IndexOf("lngpack") > 0)
                    {
                        _languagePackFields.Add(tabName, colName);
                    }
                }
            }

            if (this._languagePackFields.Contains(sourceName))
            {
                return this._languagePackFields[sourceName].ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// An empty group means abstract entities are included as well.
        /// </summary>
        public Sources GetSources()
        {
            return this.GetSources("");
        }

        /// <summary>
        /// Lists every entity from ifc_entities with its label from rep_labels_locale, ordered by
        /// label text, as DSSourceHierarchical items whose ID is the entity oid and whose parent is
        /// the inherited-from oid. When the label table has a language column, only labels in the
        /// configured language (and optionally pack) are joined; otherwise every label of an entity
        /// is joined, so an entity can show up once per label.
        /// </summary>
        public override Sources GetSources(string sourceGroup) 
        {
            cQueryFiller qry = new cQueryFiller(new Query());
            qry.query.Select.Distinct = true;
            qry.AddSource("e", this.DependsOn.FindDSSource("ifc_entities", null), JoinType.None);
            qry.AddSource("l", this.DependsOn.FindDSSource("rep_labels_locale", null), JoinType.Left);
            qry.AddField("l", "lal_text");
            qry.AddField("e", "ent_name");
            qry.AddField("e", "ent_oid");
            qry.AddField("e", "ent_ent_inherited_from", "ParentID");
            qry.AddField("e", "ent_abstract");

            string langCol = this.RetrieveLanguageColumn("rep_labels_locale");
            string langPackCol =  this.RetrieveLanguagePackColumn("rep_labels_locale");
            if (langCol != null)
            {
                // The label join is one composite condition: the label-oid link, then the language
                // code, then optionally the pack, combined with And.
                qry.AddCompositeCondition("comp1");
                qry.AddJoinCondition("e", "ent_lbl_oid", "l", "lal_lbl_oid", "comp1", BoolOperator.None);

                string code = this.GetLanguageCode;
                qry.AddJoinCondition("l", langCol, Operator.Equals, code, "comp1", BoolOperator.And);

                if (langPackCol != null)
                {
                    string pack = this.GetLanguagePackType;
                    if (pack.ToUpper() != "N.A.")
                    {
                        // The pack is matched as an upper-case substring, e.g. pack "abc" becomes
                        // LIKE '%abc%' compared in upper case.
                        qry.AddJoinCondition("l", langPackCol, Operator.LikeUpper, "%" + pack + "%", "comp1", BoolOperator.And);
                    }
                }
            }
            else
            {
                qry.AddJoinCondition("e", "ent_lbl_oid", "l", "lal_lbl_oid");
            }

            qry.AddOrderBy("lal_text", OrderByDirection.Ascending);
            DataTable dt = DependsOn.ExecuteTable(qry.query);
            Sources sources = new Sources();

            foreach (DataRow dr in dt.Rows)
            {
                string labelText = null;
                string name = null;
                string oid = null;
                string lastID = null;
                string isAbstract = null;

                if (dr["lal_text"] != System.DBNull.Value)
                {
                    labelText = dr["lal_text"].ToString();
                }
                if (dr["ent_name"] != System.DBNull.Value)
                {
                    name = dr["ent_name"].ToString();
                }
                else
                {
                    // An entity without a name takes its label text as its name.
                    name = labelText;
                }
                if (dr["ent_oid"] != System.DBNull.Value)
                {
                    oid = dr["ent_oid"].ToString();
                }
                if (dr["ParentID"] != System.DBNull.Value)
                {
                    lastID = dr["ParentID"].ToString();
                }
                else
                {
                    lastID = "";
                }
                if (dr["ent_abstract"] != System.DBNull.Value)
                {
                    isAbstract = dr["ent_abstract"].ToString();
                }
                bool isEntityAbstract = isAbstract == "1";
                // With no label, the name is shown instead; if both are null the source gets a
                // null label.
                if (labelText == null)
                {
                    labelText = name;
                }

                // Owners[0] is always "ServiceDesk"; a missing parent is passed as "" rather than
                // null.
                DSSourceHierarchical source = new DSSourceHierarchical(labelText, (string)this.Owners[0], 0, oid, lastID, isEntityAbstract, Catalog);
                source.CustomID = source.ID;
                // All sources are kept for the empty group; for any named group, abstract entities
                // are left out.
                if ((!source.IsAbstract && sourceGroup != ""  ) || sourceGroup == "")
                    sources.Add(source);
            }

            return sources;
        }

        /// <summary>
        /// Loads the entity only when it is not cached yet, so getAttributes only has an effect on
        /// that first load; a cached entity comes back as it is, attributes or not. Returns null
        /// when nothing was stored under the oid.
        /// </summary>
        public cEntity GetEntity(string ent_oid, bool getAttributes)
        {
            if (!(this._entities[ent_oid] is cEntity))
            {
                this.fillSchema(ent_oid, getAttributes); // bepaalde info opvragen
            }

            return this._entities[ent_oid] as cEntity;
        }

        /// <summary>
        /// Removes the first cache entry holding this exact instance (reference equality); the
        /// break is needed because changing a Hashtable while enumerating it makes the next
        /// MoveNext throw.
        /// </summary>
        public void RemoveFromEntities(cEntity entity)
        {
            foreach (DictionaryEntry de in this._entities)
            {
                if (de.Value == entity)
                {
                    this._entities.Remove(de.Key);
                    break;
                }
            }
        }

        /// <summary>
        /// Case-insensitive linear search over entities that are already cached; it never loads
        /// from the repository and returns null when nothing matches.
        /// </summary>
        public cEntity FindEntityOnName(string name)
        {
            name = name.ToLower();
            foreach (cEntity ent in _entities.Values)
            {
                if (ent.Name.ToLower() == name)
                {
                    return ent;
                }
            }
            return null;
        }

        /// <summary>
        /// Hashtable.Add throws if the oid is already cached.
        /// </summary>
        public void AddEntity(string ent_oid, cEntity entity)
        {
            this._entities.Add(ent_oid, entity);
        }

        public System.Collections.Hashtable AlteredDefaultValues
        {
            get { return _alteredDefaultValues; }
            set { _alteredDefaultValues = value; }
        }

        /// <summary>
        /// Builds a physical query for one entity: it loads the entity with attributes, flags each
        /// attribute whose OID is in the selection, hands the collector freshly queried relations
        /// (getRelations runs on every call), and lets the entity write its SQL. Table owners are
        /// then set before the corrector runs.
        /// </summary>
        public Query CollectQuery(string oid, ArrayList selection)
        {
            cEntity itemEnt = this.GetEntity(oid, true);

            cSqlCollector collector = new cSqlCollector();
            collector.Relations = this.getRelations();

            foreach (cAttributeBase attRef in itemEnt.AttributesList)
            {
                attRef.SelectedAttribute = selection.Contains(attRef.OID);
            }

            itemEnt.CollectSql(collector, selection, true);

            cQueryCorrector correct = new cQueryCorrector(collector.Query, this.DependsOn);
            this.CorrectOwners(collector.Query);

            correct.Correct();

            return collector.Query;
        }

        /// <summary>
        /// Sets the owner of the FROM table and every joined table to the owner of the source of
        /// the same name found by this data source.
        /// </summary>
        public void CorrectOwners(Query query)
        {
            query.From.Owner = this.FindDSSource(query.From.Name, null).Owner;

            foreach (Join j in query.From.Joins)
            {
                j.Owner = this.FindDSSource(j.Name, null).Owner;
            }
        }

        /// <summary>
        /// Rewrites a logical query into physical SQL: From.Origin carries the entity oid and each
        /// selected field's Origin an attribute oid, which CollectQuery turns into the real query
        /// that DependsOn formats. The context's Query is replaced so the caller sees the rewritten
        /// query. Afterwards FieldAlias maps column to source alias and fieldMappings maps select
        /// alias to column, for plain Field entries only.
        /// </summary>
        public override string FormatSQL(Query query, LORBEFEN.CodeLibrary.SQLBuilder.FormatContext ctx = null)
        {
            string oid = query.From.Origin;
            if (oid == "")
            {
                throw new Exception("The column origin has no value, repair the servicedesk connector. See tools menu..");
            }

            ArrayList selection = new ArrayList();

            foreach (Field field in query.Select.Fields)
            {
                selection.Add(field.Origin);
            }

            Query newQuery = this.CollectQuery(oid, selection);

            if (ctx != null)
            {
                ctx.Query = newQuery;
            }

            string sql = this.DependsOn.FormatSQL(newQuery, ctx);

            // Both maps are cleared first, so they only describe the query from the latest
            // FormatSQL call.
            this.FieldAlias.Clear();
            this.fieldMappings.Clear();
            foreach (FieldBase field in newQuery.Select.Fields)
            {
                Field f = field as Field;
                if (f != null)
                {
                    this.FieldAlias[f.Column] = f.Source.Alias;
                    this.fieldMappings[f.Alias] = f.Column;
                }
            }


            return sql;

        }

        /// <summary>
        /// Only valid for names among the aliases of the last FormatSQL query; any other name makes
        /// the Dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public override String GetPhysicalFieldName(LORBEFEN.EntityClasses.SourceItemEntity sourceItem)
        {
            return this.fieldMappings[sourceItem.Name];
        }

        #region Retrieve Relations            

        /// <summary>
        /// Reads every foreign-key column (cfk in table tfk) whose rel_col_to points at a column
        /// cpk in table tpk, and groups the rows by KeyValue "tablePK###tableFK" into a table keyed
        /// by foreign-key column. Example: rows A###B/x and A###B/y give _htRelations["A###B"] =
        /// {x, y}.
        /// </summary>
        public Hashtable getRelations()
        {
            cQueryFiller qry = new cQueryFiller(new Query());           
            qry.query.Select.Distinct = true;
            qry.AddSource("tfk", this.DependsOn.FindDSSource("ifc_tables", null), JoinType.None);
            qry.AddSource("cfk", this.DependsOn.FindDSSource("ifc_columns", null), JoinType.Left);
            qry.AddSource("cpk", this.DependsOn.FindDSSource("ifc_columns", null), JoinType.Left);
            qry.AddSource("tpk", this.DependsOn.FindDSSource("ifc_tables", null), JoinType.Left);
            qry.AddToCompositeField("KeyValue", "tab_name", "tpk");
            qry.AddToCompositeField("KeyValue", "###");
            qry.AddToCompositeField("KeyValue", "tab_name", "tfk");
            qry.AddField("cpk", "col_name", "colPK");
            qry.AddField("cfk", "col_name", "colFK");
            qry.AddField("tpk", "tab_name", "tablePK");
            qry.AddField("tfk", "tab_name", "tableFK");
            qry.AddJoinCondition("cfk", "col_tab_oid", "tfk", "tab_oid");
            qry.AddJoinCondition("cpk", "col_oid", "cfk", "rel_col_to");
            qry.AddJoinCondition("tpk", "tab_oid", "cpk", "col_tab_oid");
            // Relations from a table to itself are left out.
            qry.AddWhereCondition("tpk", "tab_name", Operator.NotEquals, "tfk", "tab_name");
            // Grouping below depends on this order: a new inner table is started only when
            // KeyValue changes from the previous row, so non-adjacent rows with the same key would
            // make the outer Add throw a duplicate-key exception.
            qry.AddOrderBy("KeyValue", OrderByDirection.Ascending);
            DataTable dt = this.ExecuteTable(qry.query);

            _htRelations = new Hashtable();
            Hashtable htLinkObject = null;

            string currentKeyValue = null;

            foreach (DataRow dr in dt.Rows)
            {
                string tmpKeyValue = null;
                string tmpColPK = null;
                string tmpColFK = null;
                string tmpTablePK = null;
                string tmpTableFK = null;

                if (dr["KeyValue"] != System.DBNull.Value)
                {
                    tmpKeyValue = dr["KeyValue"].ToString();
                }
                if (dr["colPK"] != System.DBNull.Value)
                {
                    tmpColPK = dr["colPK"].ToString();
                }
                if (dr["colFK"] != System.DBNull.Value)
                {
                    tmpColFK = dr["colFK"].ToString();
                }
                if (dr["tableFK"] != System.DBNull.Value)
                {
                    tmpTableFK = dr["tableFK"].ToString();
                }
                if (dr["tablePK"] != System.DBNull.Value)
                {
                    tmpTablePK = dr["tablePK"].ToString();
                }


                cLinkObject lnkObj = new cLinkObject();

                lnkObj.ColFK = tmpColFK;
                lnkObj.ColPK = tmpColPK;
                lnkObj.TableFK = tmpTableFK;
                lnkObj.TablePK = tmpTablePK;

                if (tmpKeyValue != currentKeyValue)
                {
                    htLinkObject = new Hashtable();
                    _htRelations.Add(tmpKeyValue, htLinkObject);
                }
                // A second link with the same foreign-key column under one KeyValue makes
                // Hashtable.Add throw.
                htLinkObject.Add(tmpColFK, lnkObj);
                currentKeyValue = tmpKeyValue;


            }
            return _htRelations;
        }

        #endregion

        public SDMappings GetSDMappings()
        {
            return this.GetSDMappings(false);
        }

        /// <summary>
        /// Returns the cache unless it is empty or forceRefetch is set; otherwise it rebuilds it
        /// from external entities joined to their load settings and templates. Each row becomes an
        /// SDMapping with its load-setting name, class name, external entity oid, template entity
        /// oid and a reference back to this data source.
        /// </summary>
        public SDMappings GetSDMappings(bool forceRefetch)
        {
            if (_sdMappings != null && !forceRefetch)
            {
                return this._sdMappings;
            }

            cQueryFiller qry = new cQueryFiller(new Query());
            qry.query.Select.Distinct = true;
            qry.AddSource("ree", this.DependsOn.FindDSSource("REP_EXTERNAL_ENTITIES", null), JoinType.None);
            qry.AddSource("rls", this.DependsOn.FindDSSource("REP_LOAD_SETTINGS", null), JoinType.Inner);
            qry.AddSource("tem", this.DependsOn.FindDSSource("rep_templates", null), JoinType.Inner);
            qry.AddField("rls", "rls_name", "IM_NAME");
            qry.AddField("ree", "ree_name", "CLASS_NAME");
            qry.AddField("ree", "ree_oid");
            qry.AddField("tem", "tem_ent_oid", "ENT_OID");
            qry.AddToCompositeField("showMapping", "ree_name", "ree");
            qry.AddToCompositeField("showMapping", "@");
            qry.AddToCompositeField("showMapping", "rls_name", "rls");
            qry.AddJoinCondition("ree", "ree_rls_oid", "rls", "rls_oid");
            qry.AddJoinCondition("tem", "tem_oid", "ree", "ree_tem_oid");


            DataTable dt = this.ExecuteTable(qry.query);
            this._sdMappings = new SDMappings();

            foreach (DataRow dr in dt.Rows)
            {
                string imName = null;
                string className = null;
                string reeOid = null;
                string entOid = null;

                if (dr["IM_NAME"] != System.DBNull.Value)
                {
                    imName = dr["IM_NAME"].ToString();
                }
                if (dr["CLASS_NAME"] != System.DBNull.Value)
                {
                    className = dr["CLASS_NAME"].ToString();
                }
                if (dr["ree_oid"] != System.DBNull.Value)
                {
                    reeOid = dr["ree_oid"].ToString();
                }
                if (dr["ENT_OID"] != System.DBNull.Value)
                {
                    entOid = dr["ENT_OID"].ToString();
                }

                SDMapping sdmapping = new SDMapping(imName, className, reeOid, entOid, this);

                this._sdMappings.Add(sdmapping);
            }

            return this._sdMappings;
        }

        /// <summary>
        /// Looks up the attribute by the item's Origin oid in the entity's Attributes and returns
        /// its caption, or "" when no cAttributeBase is stored under that oid.
        /// </summary>
        public override string GetCustomFieldName(string sourceID, LORBEFEN.EntityClasses.SourceItemEntity sourceItem)
        {
            string sOid = sourceItem.Origin;
            cAttributeBase att = this.GetEntity(sourceID, true).Attributes[sOid] as cAttributeBase;
            if (att != null)
            {
                return att.Caption;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the entity's name and parent oid and builds a cEntity passing this, loading its
        /// attributes when asked. Nothing here writes to _entities, yet GetEntity reads the oid
        /// back from there right after this call. With no row both values stay null; with several
        /// rows the last one wins.
        /// </summary>
        private void fillSchema(string ent_oid, bool getAttributes)
        {
            cQueryFiller qry = new cQueryFiller(new Query());           
            qry.AddSource("e", this.DependsOn.FindDSSource("ifc_entities", null), JoinType.None);
            qry.AddField("e", "ent_name");            
            qry.AddField("e", "ent_ent_inherited_from", "ent_ent_inherited_from");
            qry.AddWhereCondition("e", "ent_oid", Operator.Equals, ent_oid);
            DataTable dt = this.ExecuteTable(qry.query);

            string sName = null;
            string parentID = null;

            try
            {
                foreach (DataRow dr in dt.Rows)
                {                    
                    // Columns are read by position: 0 is ent_name and 1 is ent_ent_inherited_from,
                    // matching the AddField order above.
                    int i = 0;
                    if (dr[i] != System.DBNull.Value)
                    {
                        sName = dr[i].ToString();
                    }
                    i++;

                    if (dr[i] != System.DBNull.Value)
                    {
                        parentID = dr[i].ToString();
                    }
                }
            }
            catch
            {
                throw;
            }

            cEntity ent = new cEntity(this, sName, ent_oid, parentID);
            if (getAttributes)
            {
                ent.RetrieveAttributes(ent, this);
            }
        }

        public override bool FixesTables
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The base fix runs first; the UTC conversion then runs on each table key in
        /// diagram.FixTables, only when the diagram's time-zone flag is set.
        /// </summary>
        public override void FixTables(LORBEFEN.EntityClasses.DiagramEntity diagram)
        {            
            base.FixTables(diagram);

            if (diagram.CorrectTZInd)
            {                
                foreach (string table in diagram.FixTables.Keys)
                {
                    this.FixTableForUTC(table);
                }
            }
        }

        /// <summary>
        /// Looks the name up under the single "ServiceDesk" owner.
        /// </summary>
        public DSSource FindDSSource(string name)
        {
            return this.FindDSSource(name, "ServiceDesk");
        }

        public ArrayList Owners
        {
            get 
            {
                if (_owners == null)
                {
                    _owners = new ArrayList();
                    _owners.Add("ServiceDesk");
                }

                return _owners;
            }
        }

        /// <summary>
        /// A single group; GetSources with any non-empty group drops abstract entities.
        /// </summary>
        public override string[] SourceGroups
        {
            get
            {
                return new string[] { "Entities" };
            }
        }

        /// <summary>
        /// The source must be a DSSourceHierarchical, since its ID is the entity oid; attributes
        /// whose Column is null are left out of the field list.
        /// </summary>
        public override Fields GetFields(DSSource source)
        {
            cEntity ent = GetEntity(((DSSourceHierarchical)source).ID, true);

            Fields fields = new Fields();

            foreach (DSField f in ent.AttributesList)
            {
                if (((cAttributeBase)f).Column != null)
                {
                    fields.Add(f);
                }
            }

            return fields;
        }

        public override bool CanKeepSelectionOnRefresh
        {
            get { return true; }
        }
    }
}
