/*
 * Consolidates mapped records into a UCMDB target and imports that target back into local tables.
 * Each Consolidate* method turns the Pivot records of a run into ClassMutation objects and stores
 * them in the shared _mutationCollection. uploadChanges then sends that whole collection, together
 * with a map of field types, through a uCMDBClass client. Afterwards the caller clears only the
 * part it filled, and FinishConsolidate uploads whatever remains and clears everything.
 * CreateAndImportTarget copies target data into a prefixed import table and pivots list attributes
 * into columns. CreateLinks and DeleteLinks send relations in batches of 500. An optional override
 * clears the A_ROOT_ISUPDATEDBYOWNER flag directly in the datasource while records are written.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using SYVIVO.Common;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Webservices.UCMDB;
using LORBEFEN.Datasource;
using LORBEFEN.Webservices;
using Relation = LORBEFEN.Webservices.UCMDB.Relation;

namespace LORBEFEN.Processing
{
    [qx.license.ModuleRequireLicenseAttribute(qx.license.ModuleType.UCMDB, qx.license.LicenseType.Standard)]
    [LORBEFENModule(5, "UCMDB")]
    public class uCMDBConsolidation : ConsolidationServiceBase, IConsolidationService, IMappingMetaService
    {
        /// <summary>
        /// Cached datasource. The md property replaces it whenever the task datasource's
        /// SequenceChangeNumber is higher than the number stamped on this instance.
        /// </summary>
        private LORBEFEN.Datasource.UCMDBDataSource _md = null;
        /// <summary>
        /// Built on the first read of MandatoryFields and then reused for the life of this object.
        /// </summary>
        private List<MandatoryFieldEntry> _mandatoryFields = null;

        /// <summary>
        /// Returns the first consolidation task of the current mappings. It returns null when
        /// _mappings is null or holds no task. StartConsolidate and ChangeA_ROOT_ISUPDATEDBYOWNER
        /// call GetOptions on the result directly, so a task must be present before they run.
        /// </summary>
        ConsolidationTaskEntity CT
        {
            get
            {
                if (this._mappings != null && this._mappings.ConsolidationTask.Count > 0)
                {
                    return this._mappings.ConsolidationTask[0];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Message buffer. StartConsolidate empties it by setting Length to 0 at the start of each
        /// run.
        /// </summary>
        private StringBuilder _b = new StringBuilder();
        /// <summary>
        /// Pending mutations shared by the Consolidate* methods. uploadChanges sends all three of
        /// its tables at once. Each caller must clear the table it filled, or those mutations are
        /// sent again on the next upload.
        /// </summary>
        private MutationCollection _mutationCollection = new MutationCollection();

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="context"></param>
        public uCMDBConsolidation(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// support the filters on the target? true or false
        /// </summary>
        public bool SupportTargetFilter
        {
            get
            {
                //When there is a reference, the filter can work on the refered source, which is target of consolidation.
                //So allways return true here...
                return true;
            }
        }

        /// <summary>
        /// what prefix has to be removed to go to the source name of the target
        /// </summary>
        /// <example>
        /// targetname - prefix = sourcename
        /// </example>
        public string ConsolidationPrefix
        {
            get
            {
                // Used as part of the import table name. For example, with target "Node",
                // CreateAndImportTarget builds the import name "IMPORTED_UCMDB_Node".
                return "UCMDB_";
            }
        }

        /// <summary>
        /// a list of available columns from the target
        /// </summary>  
        public List<string> TargetColumns
        {
            get
            {
                TaskEntity task = this.MainTask;
                List<string> names = new List<string>();
                string target = this._mappings.Target;

                // This is a hard cast: a catalog entry of any other type raises
                // InvalidCastException. The names are then sorted with the default string
                // comparer.
                uDSource sr = (uDSource)this.md.Catalog.FindDSSource(this._mappings.Target, null);
                foreach (MDField field in this.md.GetFields(sr))
                    names.Add(field.Name);

                names.Sort();
                return names;
            }
        }

        /// <summary>
        /// returns a list of targets
        /// </summary>
        /// <returns></returns>
        public List<string> Targets
        {
            get
            {
                // Collects the names of every source in the datasource catalog through the base
                // helper, sorted the same way as TargetColumns.
                List<string> names = this.GetNamesFromSources(this.md.Catalog.GetAllSources());
                names.Sort();
                return names;
            }
        }

        /// <summary>
        /// private link to the source diagram to use for read date, by name
        /// </summary>
        private LORBEFEN.EntityClasses.DiagramEntity getSourceDiagram(string source)
        {
            // Also stores the match in _sourceDiagram. It is reset first, so a failed search
            // leaves null there. Only the first diagram of each solution task is compared,
            // case-insensitively through ToLower, and the first match wins.
            _sourceDiagram = null;

            foreach (TaskEntity task in LORBEFEN.Core.Settings.Solution.Tasks)
            {
                if (task.Diagram.Count > 0)
                {
                    LORBEFEN.EntityClasses.DiagramEntity d = task.Diagram[0];
                    if (d.Name.ToLower() == source.ToLower())
                    {
                        _sourceDiagram = d;
                        return d;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// import link information based on connected functions to the given source
        /// </summary>
        public void ImportLinkInformation(bool ask, string source)
        {
            //find original source
            LORBEFEN.EntityClasses.DiagramEntity d = this.getSourceDiagram(source);

            // When ask is false, ParentAlwaysYes answers parent prompts automatically. The import
            // then recurses from the task that owns the matched diagram.
            Imports imports = new Imports(MainTask, base.the_context);
            RecurseFlags flags = ask ? RecurseFlags.None : RecurseFlags.ParentAlwaysYes;
            imports.RecursiveImport(d.Task, true, flags);
        }

        /// <summary>
        /// get the mandatory fields
        /// </summary>
        public override List<LORBEFEN.Processing.MandatoryFieldEntry> MandatoryFields
        {
            get
            {
                // Built only once, and every read returns the same list instance, so changes a
                // caller makes to it persist.
                if (_mandatoryFields == null)
                {
                    _mandatoryFields = new List<MandatoryFieldEntry>();

                    //entry of CMDB_ID for CMDB_ID is not relevant, because the target __x field allready returns the value 
                    MandatoryFieldEntry field = new MandatoryFieldEntry();
                    // CMDB_ID is compared only for deletes and is exposed under alias "__$PK0".
                    // ConsolidateUpdates and ConsolidateDeletes read that same key from
                    // Pivot.RealPK.
                    field.CompareTargets = MandatoryFieldCompareTarget.Delete;
                    field.Name = "CMDB_ID";
                    field.Alias = "__$PK0";
                    _mandatoryFields.Add(field);
                }

                return _mandatoryFields;
            }
        }

        /// <summary>
        /// Method to handle checks before consolidation
        /// </summary>
        public void StartConsolidate()
        {
            // Resets the message buffer. The warning fires when the task has the
            // overrideOwnedByUser option but the datasource is neither OLEDB nor a linked server
            // with a Direct connection.
            this._b.Length = 0;

            if (this.CT.GetOptions().ContainsKey("overrideOwnedByUser") && !this.ChangeA_ROOT_ISUPDATEDBYOWNER)
            {
                this.AddMsg("Warning: Override workaround can not be enabled because the datasource is not writeable");
            }
        }

        /// <summary>
        /// Method to allow the conlidation engine to finish Consolidate
        /// </summary>
        public void FinishConsolidate()
        {
            // The profiler brackets the final upload. The finally block stops it and saves its log
            // whether or not the upload throws.
            Settings.Solution.Profiler.Start(ProfileActions.uCMDBFinishConsolidate);
            string timestamp = System.DateTime.Now.ToString("yyyyMMddhhmmss");

            try
            {
                // Sends any remaining mutations and then empties all three tables. If the upload
                // throws, ClearData is skipped and the mutations stay queued.
                uploadChanges();
                this._mutationCollection.ClearData();
            }
            catch
            {
                throw;
            }
            finally
            {
                Settings.Solution.Profiler.Stop(ProfileActions.uCMDBFinishConsolidate, "");
                Settings.Solution.Profiler.SaveLogToDisk();
            }
        }

        private void uploadChanges()
        {
            // A new client is built from the connection options on every upload.
            InitiateUCMDBClass(out string url, out uCMDBClass mc);

            // Action Logging
            StringBuilder strb = new StringBuilder();
            strb.AppendFormat("----------------------------------------------------------------------\r\n");
            strb.AppendFormat("-- Consolidation to UCMDB attempted at: {0}\r\n", DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss.fff"));
            strb.AppendFormat("--{0}\r\n", url);
            strb.AppendFormat("----------------------------------------------------------------------\r\n");

            try
            {
                // The type map lets the client type each property value. It is rebuilt from the
                // target's fields on every upload.
                Dictionary<string, AttributeAttrType> mFieldTypes = new Dictionary<string, AttributeAttrType>();
                uDSource source = (uDSource)this.md.Catalog.FindDSSource(this._mappings.Target, null);
                mFieldTypes = GetFieldTypes(source);

                // The whole collection goes out in one call, covering inserts, updates and deletes
                // together, which is why each caller clears its own table afterwards.
                mc.ProcessMutations(this._mutationCollection, mFieldTypes);

                strb.AppendFormat("Items(s) uploaded succesfully!\r\n\r\n");
            }
            catch (Exception ex)
            {
                strb.AppendFormat("The following exception occured: {0}\r\n\r\n", ex.Message);
                this.AddMsg(ex.Message);
                this.AddMsg(ex.StackTrace);
                // The message and stack trace are queued and the exception is rethrown. The
                // finally block writes the log under code 54 in both the success and the failure
                // case.
                throw;
            }
            finally
            {
                DatasourceBase.WriteLog(54, strb.ToString(), null, "UCMDB");
            }
        }

        private void InitiateUCMDBClass(out string url, out uCMDBClass mc)
        {
            // The password is kept hex-encrypted in the connection options and is decrypted here.
            // CallerApp is set only when the CallerApplication option is non-empty; otherwise the
            // client keeps its own default.
            url = this.md.GetConnectionOption("Url");

            string username = this.md.GetConnectionOption("User");
            string password = Encryption.DecryptAsHex(this.md.GetConnectionOption("Password"));

            mc = new uCMDBClass(username, password, url);

            string CallerApplication = this.md.GetConnectionOption("CallerApplication");
            if (!string.IsNullOrEmpty(CallerApplication))
            {
                mc.CallerApp = CallerApplication;
            }
        }

        /// <summary>
        /// Maps each target field name to an AttributeAttrType. Enum.IsDefined is case-sensitive,
        /// so the upper-cased text must equal a member name; Parse then ignores case. Any other
        /// attribute text becomes STRING. A repeated field name makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private Dictionary<string, AttributeAttrType> GetFieldTypes(uDSource source)
        {
            Dictionary<string, AttributeAttrType> mFieldTypes = new Dictionary<string, AttributeAttrType>();
            AttributeAttrType attrType;

            foreach (MDField field in this.md.GetFields(source))
            {
                if (Enum.IsDefined(typeof(AttributeAttrType), field.AttributeType.ToUpper()))
                {
                    attrType = (AttributeAttrType)Enum.Parse(typeof(AttributeAttrType), field.AttributeType, true);
                }
                else
                {
                    attrType = AttributeAttrType.STRING;
                }
                mFieldTypes.Add(field.Name, attrType);
            }

            return mFieldTypes;
        }

        /// <summary>
        /// the update mode for the consolidation target
        /// </summary>
        public void ConsolidateUpdates(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            string sSQL = string.Empty;
            // With the override active, this collects the hex CMDB_IDs of every record whose State
            // is not Unchanged. It selects those still flagged A_ROOT_ISUPDATEDBYOWNER=1, sets
            // their flag to 0, and restores it to 1 after the write. Example: changed ids AB12 and
            // CD34 give "0xAB12,0xCD34". If only AB12 is flagged, the statement targets "IN
            // (0xAB12)".
            if (this.ChangeA_ROOT_ISUPDATEDBYOWNER)
            {
                StringBuilder sb = new StringBuilder();

                foreach (Pivot act in actions._actions)
                {
                    if (act.State != AttributeState.Unchanged)
                    {
                        // The "__$PK0" value is inserted as a binary literal, so its text must be
                        // hex digits.
                        sb.AppendFormat("0x{0},", act.RealPK["__$PK0"]);
                    }
                }

                if (sb.Length > 0)
                {
                // Drops the trailing comma left by the last AppendFormat.
                sb.Length--;
                string sIdentifiers = sb.ToString();

                string sSQLselect = "select CMDB_ID from CDM_ROOT_1 WHERE CMDB_ID IN (" + sIdentifiers + ") AND A_ROOT_ISUPDATEDBYOWNER=1";
                IDataReader dr = this.md.ExecuteReader(sSQLselect);

                string sIdentifiersToRestore = String.Empty;
                sb.Length = 0;

                while (dr.Read())
                {
                    // Converts the binary CMDB_ID column back to text so it can be rebuilt as a 0x
                    // literal.
                    string t = SYVIVO.Common.Encryption.BytesToString(dr.GetValue(0) as byte[]);
                    sb.AppendFormat("0x{0},", t);
                }

                if (sb.Length > 0)
                {
                    sb.Length--;
                    sIdentifiersToRestore = sb.ToString();
                    // sSQL keeps the {0} placeholder so that the same statement can later be
                    // formatted with 0 and then 1. It stays empty when no record was flagged, and
                    // then the finally block restores nothing.
                    sSQL = "UPDATE CDM_ROOT_1 SET A_ROOT_ISUPDATEDBYOWNER={0} WHERE CMDB_ID IN (" + sIdentifiersToRestore + ")";

                    this.md.ExecuteNQ(string.Format(sSQL, 0));
                }
                }
            }

            try
            {
                // The try/finally makes the flags return to 1 even when the write throws.
                this.ConsolidateUpdatesInserts(modification, actions, consolidationType, progressEntry);
            }
            finally
            {
                if (this.ChangeA_ROOT_ISUPDATEDBYOWNER && sSQL != String.Empty)
                {
                    this.md.ExecuteNQ(string.Format(sSQL, 1));
                }
            }
        }

        /// <summary>
        /// the insert mode for the consolidation target
        /// </summary>
        public void ConsolidateInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            // Inserts share the combined path. ModificationType decides which fields are sent and
            // which table is cleared.
            this.ConsolidateUpdatesInserts(modification, actions, consolidationType, progressEntry);
        }

        /// <summary>
        /// the insert or the update mode for the consolidation target
        /// </summary>
        public void ConsolidateUpdatesInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            // Builds one mutation per record, keyed by rec.KeyValue. Index i addresses both
            // MappingLinks and the record's value arrays, so a Pivot's values must line up with
            // MappingLinks, including display-only links that are skipped here.
            for (int j = 0; j < actions.Count; j++)
            {
                Pivot rec = actions[j];
                ClassMutation mut = new ClassMutation(rec, rec.KeyValue, this._mappings.Target);

                bool added = false;

                //collect all info about the export-only columns. These columns do not need to 
                //be imported in the consolidationtask, but may be read from the source (task) datasource.
                //We save them in a list, that the modifier can use to get the values
                ArrayList eolist = new ArrayList();

                //build up the column lists
                for (int i = 0; i < this.MappingLinks.Count; i++)
                {
                    MappingLinkEntity ml = this.MappingLinks[i];

                    if (ml.DisplayOnly) continue;

                    added = false;

                    // The action is set on every non-display-only link. Repeating the same action
                    // is allowed. If every link is display-only, or there are none, no action is
                    // set and the mutation reaches neither table.
                    if (modification == ModificationType.Insert)
                    {
                        added = true; 
                        mut.SetActionToInsert();
                    }
                    else
                    {
                        mut.SetActionToUpdate();
                        added = rec.GetChanged(i);

                        if (ml.ExportOnly)
                        {
                            ExportOnlyItem eo = new ExportOnlyItem(ml, i);
                            eolist.Add(eo);
                        }
                    }

                    // Key columns are always sent. Other columns are sent on insert, or on update
                    // only when GetChanged reports them. The non-short-circuit | evaluates both
                    // sides, with the same result as ||. Two links with one TargetColumn make
                    // AddProperty throw.
                    if (ml.IsKey | added)
                    {
                        mut.AddProperty(ml.TargetColumn, rec.NewValues[i]);
                    }
                }

                // AddInsert and AddUpdate ignore a key already present, so a later record with a
                // duplicate KeyValue is dropped and the first is kept.
                if (mut.IsInsert) this._mutationCollection.AddInsert(mut.Key, mut);
                if (mut.IsUpdate) this._mutationCollection.AddUpdate(mut.Key, mut);
            }

            // Uploads once per call, after all records are built, and advances progress by 1
            // whatever the record count. Update mode clears Updates; every other mode clears
            // Inserts.
            this.uploadChanges();
            progressEntry.AddAmount(1);

            if (modification == ModificationType.Update)
                this._mutationCollection.Updates.Clear();
            else
                this._mutationCollection.Inserts.Clear();
        }

        /// <summary>
        /// True only when the task has the overrideOwnedByUser option and the datasource can run
        /// SQL directly. Because &amp;&amp; binds tighter than ||, the LinkedServer type test and
        /// its Direct check form one term; an OLEDBDataSource passes without further checks.
        /// </summary>
        private bool ChangeA_ROOT_ISUPDATEDBYOWNER
        {
            get
            {
                return
                    this.CT.GetOptions().ContainsKey("overrideOwnedByUser") &&
                    (this.md.DependsOn is LORBEFEN.Datasource.OLEDBDataSource || this.md.DependsOn is LORBEFEN.Datasource.LinkedServer && ((this.md.DependsOn as LORBEFEN.Datasource.LinkedServer).Direct != null));
            }
        }

        /// <summary>
        /// the delete mode for the consolidation target
        /// </summary>
        public void ConsolidateDeletes(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            // Unlike ConsolidateUpdates, this sets the flag to 0 for every record in actions. It
            // runs no select beforehand and no restore afterwards.
            if (this.ChangeA_ROOT_ISUPDATEDBYOWNER)
            {
                StringBuilder sb = new StringBuilder();

                foreach (Pivot act in actions._actions)
                {
                    sb.AppendFormat("0x{0},", act.RealPK["__$PK0"]);
                }
                sb.Length--;

                string sIdentifiers = sb.ToString();
                string sSQL = "UPDATE CDM_ROOT_1 SET A_ROOT_ISUPDATEDBYOWNER={0} WHERE CMDB_ID IN (" + sIdentifiers + ")";

                this.md.ExecuteNQ(string.Format(sSQL, 0));
            }

            // Handle the removes
            for (int j = 0; j < actions.Count; j++)
            {
                Pivot rec = actions[j];
                // The "a" + j key is replaced by rec.KeyValue on the next lines, so deletes are
                // keyed the same way as inserts and updates.
                ClassMutation mut = new ClassMutation(rec, "a" + j.ToString(), this._mappings.Target);

                mut.SetActionToDelete();
                mut.Key = rec.KeyValue;

                for (int i = 0; i < this.MappingLinks.Count; i++)
                {
                    MappingLinkEntity ml = this.MappingLinks[i];
                    if (ml.DisplayOnly) continue;
                    // Deletes carry the old values of every non-display-only column. A null entry
                    // in OldValues makes ToString throw NullReferenceException.
                    mut.AddProperty(ml.TargetColumn, rec.OldValues[i].ToString());
                }

                this._mutationCollection.AddDelete(mut.Key, mut);
            }

            try
            {
                // Deletes is cleared only after a successful upload. On failure the delete
                // mutations stay queued and are sent with the next upload.
                this.uploadChanges();

                progressEntry.AddAmount(1);
                this._mutationCollection.Deletes.Clear();
            }
            catch
            {
                throw;
            }
        }

        ///// <summary>
        ///// Target of the consolidation. This property is an iCM task computed from the given target. Setting this property is not required, therefore default return value is 'null'
        ///// </summary>
        public TaskEntity TargetTask
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Target primary keys
        /// </summary>
        public Hashtable TargetPrimaryKeys
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Creates and imports the consolidation target
        /// </summary>
        /// <param name="targetFilter">target filter</param>
        /// <param name="isServerFilter">is a server filter?</param>
        public override void CreateAndImportTarget(string targetFilter, bool isServerFilter)
        {
            // Splits the mapped columns into list-typed ones and scalar ones. Scalar columns and
            // CMDB_ID come from the main query. List values come one row per value from
            // CDM_LIST_ATTR_PRIMITIVE_1 and are pivoted back into one column per attribute. Both
            // paths end with fixes on tableName.
            List<MDField> flds = new List<MDField>();
            ArrayList multiFlds = new ArrayList();

            uDSource source = (uDSource)this.md.Catalog.FindDSSource(this._mappings.Target, null);

            foreach (MappingLinkEntity ml in this._mappings.MappingLink)
            {
                // A target column missing from the source gives null here, and reading
                // AttributeType then throws NullReferenceException.
                MDField mdf = (MDField)source.Fields.FindField(ml.TargetColumn);

                if (mdf.AttributeType == "string_list" || mdf.AttributeType == "integer_list")
                {
                    multiFlds.Add(mdf);
                }
                else
                {
                    flds.Add(mdf);
                }
            }

            int sourceId = source.RunTimeID;
            Query q = this.md.CollectQuery(sourceId, flds, false);

            string importName = "IMPORTED_" + ConsolidationPrefix + _mappings.Target;
            string prefix = System.Prefix.Value;
            // Example: with target "Node", tableName is the prefix followed by
            // "IMPORTED_UCMDB_Node".
            string tableName = System.Prefix.Value + importName;

            // CMDB_ID is always selected, because FixTableCMDBID and the pivot join on H.CMDB_ID
            // need it.
            LORBEFEN.Datasource.Field cmdbIdField = new LORBEFEN.Datasource.Field(q, (LORBEFEN.Datasource.Source)q.From, "CMDB_ID", "CMDB_ID");
            q.Select.Fields.Add(cmdbIdField);

            if (multiFlds.Count > 0)
            {
                // Selects CMDB_ID, ATTR_NAME and ATTR_VALUE from the list table. It left-joins
                // CCM_ATTRIBUTE on ATTRIBUTE_NAME = ATTR_NAME to fetch ATTRIBUTE_TYPE, and the
                // WHERE restricts rows to the mapped list attributes.
                Query listQuery = new Query();
                listQuery.Select = new LORBEFEN.Datasource.Select(listQuery);
                LORBEFEN.Datasource.Table listTable = new LORBEFEN.Datasource.Table(listQuery, "CDM_LIST_ATTR_PRIMITIVE_1");
                LORBEFEN.Datasource.Table attributeTable = new LORBEFEN.Datasource.Table(listQuery, "CCM_ATTRIBUTE");
                listQuery.From = new LORBEFEN.Datasource.From(listQuery, (LORBEFEN.Datasource.Supplier)listTable);
                LORBEFEN.Datasource.Field attrNameField = new LORBEFEN.Datasource.Field(listQuery, (LORBEFEN.Datasource.Source)listQuery.From, "ATTR_NAME");
                LORBEFEN.Datasource.Field attrValueField = new LORBEFEN.Datasource.Field(listQuery, (LORBEFEN.Datasource.Source)listQuery.From, "ATTR_VALUE");
                LORBEFEN.Datasource.Field listCmdbIdField = new LORBEFEN.Datasource.Field(listQuery, (LORBEFEN.Datasource.Source)listQuery.From, "CMDB_ID");
                LORBEFEN.Datasource.Join attributeJoin = new LORBEFEN.Datasource.Join(listQuery, listQuery.From, LORBEFEN.Datasource.JoinType.Left, (LORBEFEN.Datasource.Supplier)attributeTable);
                LORBEFEN.Datasource.Field attributeNameField = new LORBEFEN.Datasource.Field(listQuery, (LORBEFEN.Datasource.Source)attributeJoin, "ATTRIBUTE_NAME");
                LORBEFEN.Datasource.Field attributeTypeField = new LORBEFEN.Datasource.Field(listQuery, (LORBEFEN.Datasource.Source)attributeJoin, "ATTRIBUTE_TYPE");
                attributeJoin.JoinCondition = new LORBEFEN.Datasource.Condition(listQuery, attributeNameField, LORBEFEN.Datasource.Operator.Equals, attrNameField);
                listQuery.From.Joins = new ArrayList();
                listQuery.From.Joins.Add(attributeJoin);

                string[] listNames = new string[multiFlds.Count];
                StringBuilder columnList = new StringBuilder();
                StringBuilder nameList = new StringBuilder();

                for (int i = 0; i < multiFlds.Count; i++)
                {
                    MDField mf = (MDField)multiFlds[i];
                    // Each name is built in three forms: quoted for the InCondition, bracketed for
                    // the PIVOT columns, and quoted for the SQL IN. Example: Tags and Ports give
                    // columnList "[Tags], [Ports]" and nameList "'Tags', 'Ports'". Setting Length
                    // -= 2 strips the final ", ".
                    listNames[i] = "'" + mf.Name + "'";
                    columnList.AppendFormat("[{0}], ", mf.Name);
                    nameList.AppendFormat("'{0}', ", mf.Name);
                }

                columnList.Length -= 2;
                nameList.Length -= 2;

                LORBEFEN.Datasource.InCondition nameCondition = new LORBEFEN.Datasource.InCondition(listQuery, attrNameField, listNames);
                listQuery.Select.Fields.Add(listCmdbIdField);
                listQuery.Select.Fields.Add(attrNameField);
                listQuery.Select.Fields.Add(attrValueField);
                listQuery.Select.Fields.Add(attributeTypeField);
                listQuery.Where = new LORBEFEN.Datasource.Where(listQuery, nameCondition);

                Imports imports = new Imports(MainTask, the_context);
                string baseName = importName + "_base";
                string listsName = importName + "_lists";

                // A server filter is applied only to the base query. List rows are imported
                // unfiltered, and the later left join keeps only those that match base rows.
                if (targetFilter != "" && isServerFilter)
                {
                    LORBEFEN.Datasource.CustomCondition filterCondition = new LORBEFEN.Datasource.CustomCondition(q, targetFilter, new LORBEFEN.Datasource.SourceField[0]);
                    q.Where = new LORBEFEN.Datasource.Where(q, filterCondition);
                }

                imports.ImportMDMappingData(md, q, baseName, _mappings.Target);

                // The list table is dropped and rebuilt with SELECT INTO from the remote query
                // text. sp_FixCollations then runs on the new table.
                System.Data.OleDb.OleDbConnection connection = DataSourceEntity.ImportConnection(-1);
                string dropSql = SQLBuilder.DropObject(prefix + listsName, "table");
                Job.ExecuteDirectNQ(connection, dropSql, true);

                string remoteSql = md.DependsOn.FormatSQL(listQuery, null);
                string importSql = string.Format("SELECT * INTO dbo.[{0}]\r\n", prefix + listsName) + SQLBuilder.RawImportRemoteFROM(remoteSql, "T", md) + "\r\nEXEC sp_FixCollations N'" + prefix + listsName + "'";
                Job.ExecuteDirectNQ(connection, importSql, true);

                // Builds the final table as base rows H plus one column per list attribute. The
                // LEFT JOIN keeps base rows that have no list values and gives them NULL in those
                // columns.
                StringBuilder pivotSql = new StringBuilder("SELECT ");
                pivotSql.AppendFormat(" H.*, {0} INTO [{1}] FROM [{2}] H ", columnList.ToString(), tableName, prefix + baseName);
                pivotSql.Append("LEFT JOIN (SELECT CMDB_ID, ");
                pivotSql.Append(columnList.ToString());
                pivotSql.Append(" FROM (");
                // For each CMDB_ID and attribute, FOR XML PATH concatenates the values, each
                // preceded by a comma, and STUFF removes the first character. Example: values a
                // and b"c become ,"a","b\"c" and then "a","b\"c".
                pivotSql.Append("SELECT DISTINCT [CMDB_ID], [ATTR_NAME], STUFF(g.y.value(N'.', N'nvarchar(max)'), 1,1,N'') as [x] ");
                pivotSql.AppendFormat("FROM [{0}] as i ", prefix + listsName);
                pivotSql.AppendLine("CROSS APPLY (");
                // integer_list values are joined raw, so 1 and 2 give 1,2. Other values are
                // wrapped in double quotes with backslashes doubled first and quotes then escaped,
                // so the escape character added for quotes is not doubled again.
                pivotSql.Append("SELECT N',' + CASE i.ATTRIBUTE_TYPE WHEN N'integer_list' THEN s.ATTR_VALUE ELSE N'\"' + REPLACE(REPLACE(s.ATTR_VALUE,'\\','\\\\'),'\"' , '\\\"') + '\"' END ");
                pivotSql.AppendFormat("FROM [{0}] AS s ", prefix + listsName);
                pivotSql.Append("WHERE s.CMDB_ID = i.CMDB_ID AND s.ATTR_NAME = i.ATTR_NAME ");
                pivotSql.Append("AND i.ATTR_NAME IN(");
                pivotSql.Append(nameList.ToString());
                pivotSql.Append(") ");
                pivotSql.Append("FOR XML PATH(N''), TYPE ");
                pivotSql.Append(") AS g(y) ");
                pivotSql.Append(") as st ");
                // PIVOT with max(x) turns the one row per attribute into one column per attribute.
                // Because of DISTINCT there is a single concatenated value to take per CMDB_ID and
                // attribute.
                pivotSql.AppendLine("PIVOT (");
                pivotSql.Append(" max(x) ");
                pivotSql.Append("FOR ATTR_NAME IN(");
                pivotSql.Append(columnList.ToString());
                pivotSql.Append(")) AS PT ");
                pivotSql.AppendFormat(") A ON H.CMDB_ID = A.CMDB_ID");
                pivotSql.AppendLine();
                pivotSql.AppendFormat("EXEC sp_FixCollations N'{0}'", tableName);

                // The earlier target table is dropped before SELECT INTO recreates it.
                dropSql = SQLBuilder.DropObject(tableName, "table");
                Job.ExecuteDirectNQ(connection, dropSql, true);
                Job.ExecuteDirectNQ(connection, pivotSql.ToString(), true);
            }
            else
            {
                Imports imports = new Imports(MainTask, the_context);

                if (targetFilter != "" && isServerFilter)
                {
                    LORBEFEN.Datasource.CustomCondition filterCondition = new LORBEFEN.Datasource.CustomCondition(q, targetFilter, new LORBEFEN.Datasource.SourceField[0]);
                    q.Where = new LORBEFEN.Datasource.Where(q, filterCondition);
                }

                imports.ImportMDMappingData(md, q, importName, _mappings.Target);
            }

            this.md.FixTableCMDBID(tableName);

            Dictionary<string, int> dblHash = new Dictionary<string, int>();

            // Collects float columns by name. Assigning through the indexer collapses duplicate
            // names, and FixTableFloats runs only when at least one float column exists.
            foreach (MappingLinkEntity ml in _mappings.MappingLink)
            {
                MDField mdf = (MDField)source.Fields.FindField(ml.TargetColumn);
                if (mdf.AttributeType == "float")
                    dblHash[mdf.Name] = 0;
            }

            if (dblHash.Count > 0)
            {
                this.md.FixTableFloats(tableName, dblHash);
            }

            // A non-server filter is applied after import as a DELETE. The CASE treats false and
            // NULL alike, so rows where the filter is unknown are removed too.
            if (targetFilter != "" && !isServerFilter)
            {
                string sql = "DELETE [" + tableName + "] WHERE NOT (case when (" + targetFilter + ") then 1 else 0 end) = 1";
                Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), sql, true);
            }
        }

        /// <summary>
        /// the main task the consolidation works with/on/is linked to
        /// </summary>
        public override TaskEntity MainTask
        {
            get
            { 
                // Uses the base task while mappings are loaded; otherwise falls back to the task
                // of the consolidation task.
                if (this._mappings != null)
                    return base.MainTask;
                else
                    return this.CT.Task;
            }
        }

        /// <summary>
        /// Returns a UCMDB datasource
        /// </summary>

        private LORBEFEN.Datasource.UCMDBDataSource md
        {
            get
            {
                // Refetches the datasource when none is cached or when its SequenceChangeNumber
                // grows. Any failure in GetDatasource or in the cast is replaced by a generic
                // Exception, and the original exception is not attached.
                DataSourceEntity de = MainTask.DataSource;
                if (this._md == null || this._md.SequenceChangeNumber < de.SequenceChangeNumber)
                {
                    try
                    {
                        _md = (UCMDBDataSource)de.GetDatasource();
                    }
                    catch
                    {
                        throw new Exception("Only datasources of the type HP uCMDB datasource are allowed");
                    }
                    // Stamps the change number on the cached instance so later reads can skip the
                    // refetch.
                    _md.SequenceChangeNumber = de.SequenceChangeNumber;
                 }
                return _md;
            }
        }

        public override bool PrimaryKeyRequired
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The engine writes through the same cached datasource that md returns.
        /// </summary>
        public override DatasourceBase TargetDataSource
        {
            get
            {
                return this.md;
            }
        }

        /// <summary>
        /// One pending change for one record. _action is 0 for none, 1 insert, 2 update, 3 delete.
        /// Each SetActionTo method may repeat its own action but throws when switching to another.
        /// Properties map target column names to value strings.
        /// </summary>
        public class ClassMutation
        {
            private string _typeClass = "";
            private int _action = 0;
            private string _key = "";
            private bool _isCMDB_ID = false;
            private Pivot _rec;

            private Hashtable _properties = new Hashtable();
            private string _ID = "";

            public ClassMutation(Pivot rec, string key, string typeClass)
            {
                this._rec = rec;
                this._key = key;
                this._typeClass = typeClass;
            }
            public ClassMutation(Pivot rec, string key, string typeClass, bool isCMDB_ID)
                : this(rec, key, typeClass)
            {
                this._isCMDB_ID = isCMDB_ID;
            }

            public void SetActionToInsert()
            {
                if (this._action != 0 && this._action != 1)
                {
                    throw new Exception("Action already defined!");
                }
                this._action = 1;
            }
            public bool IsInsert
            {
                get
                {
                    return this._action == 1;
                }
            }

            public void SetActionToUpdate()
            {
                if (this._action != 0 && this._action != 2)
                {
                    throw new Exception("Action already defined!");
                }
                this._action = 2;
            }
            public bool IsUpdate
            {
                get
                {
                    return this._action == 2;
                }
            }

            public void SetActionToDelete()
            {
                if (this._action != 0 && this._action != 3)
                {
                    throw new Exception("Action already defined!");
                }
                this._action = 3;
            }
            public bool IsDelete
            {
                get
                {
                    return this._action == 3;
                }
            }

            public Pivot Record
            {
                get
                {
                    return this._rec;
                }
                set
                {
                    this._rec = value;
                }
            }

            public string ID
            {
                get
                {
                    return this._ID;
                }
                set
                {
                    this._ID = value;
                }
            }

            public string Key
            {
                get
                {
                    return this._key;
                }
                set
                {
                    this._key = value;
                }
            }

            public string TypeClass
            {
                get
                {
                    return this._typeClass;
                }
            }

            public bool IsCMDB_ID
            {
                get
                {
                    return this._isCMDB_ID;
                }
                set
                {
                    this._isCMDB_ID = value;
                }
            }

            /// <summary>
            /// A repeated column name throws instead of overwriting, and GetPropertyValue throws on
            /// a missing name instead of returning null.
            /// </summary>
            public void AddProperty(string sProperty, string sValue)
            {
                if (!this._properties.ContainsKey(sProperty))
                {
                    this._properties.Add(sProperty, sValue);
                }
                else
                {
                    throw new Exception("Item has already been added!");
                }
            }
            public string GetPropertyValue(string sProperty)
            {
                if (!this._properties.ContainsKey(sProperty))
                {
                    throw new Exception("Item does not exists!");
                }
                return (string)this._properties[sProperty];
            }

            /// <summary>
            /// Returns the live table, so changes made by callers affect the mutation itself.
            /// </summary>
            public Hashtable Properties
            {
                get
                {
                    return this._properties;
                }
            }
        }

        /// <summary>
        /// Holds three tables of mutations keyed by mutation key. The Add methods ignore a key
        /// already present, keeping the first mutation. ClearData replaces each table, so a
        /// Hashtable fetched earlier through a property is left empty and no longer attached.
        /// </summary>
        public class MutationCollection
        {
            private Hashtable _inserts = new Hashtable();
            private Hashtable _updates = new Hashtable();
            private Hashtable _deletes = new Hashtable();

            public MutationCollection()
            {
            }

            public void ClearData()
            {
                this._inserts.Clear();
                this._inserts = new Hashtable();

                this._updates.Clear();
                this._updates = new Hashtable();

                this._deletes.Clear();
                this._deletes = new Hashtable();
            }

            public void AddInsert(string key, ClassMutation cm)
            {
                if (!this._inserts.ContainsKey(key))
                {
                    this._inserts.Add(key, cm);
                }
            }
            public Hashtable Inserts
            {
                get
                {
                    return this._inserts;
                }
            }
            public void AddUpdate(string key, ClassMutation cm)
            {
                if (!this._updates.ContainsKey(key))
                {
                    this._updates.Add(key, cm);
                }
            }
            public Hashtable Updates
            {
                get
                {
                    return this._updates;
                }
            }
            public void AddDelete(string key, ClassMutation cm)
            {
                if (!this._deletes.ContainsKey(key))
                {
                    this._deletes.Add(key, cm);
                }
            }
            public Hashtable Deletes
            {
                get
                {
                    return this._deletes;
                }
            }
        }

        /// <summary>
        /// create links
        /// </summary>
        /// <param name="rowSet"></param>
        private void CreateLinks(List<DataRow> rowSet, string relationTypeField, string leftIDField, string rightIDField)
        {
            // The caller application defaults to "UCMDB" when the option is empty, whereas
            // InitiateUCMDBClass leaves the client default in that case.
            string CallerApplication = this.md.GetConnectionOption("CallerApplication");
            if (string.IsNullOrEmpty(CallerApplication))
            {
                CallerApplication = "UCMDB";
            }

            CIsAndRelationsUpdates circ = new CIsAndRelationsUpdates
            {
                relationsForUpdate = new Relation[rowSet.Count],
                CIsForUpdate = null
            };

            int iLoop = 0;

            foreach (DataRow sR in rowSet)
            {
                // The relation type column must hold a string; any other type makes the cast throw
                // InvalidCastException. The end IDs are taken through ToString.
                string stype = (string)sR[relationTypeField];

                // New relations get temporary ids "x0", "x1" and so on. iLoop restarts on every
                // call, so these ids are unique only within one batch.
                ID id = new ID
                {
                    temp = true,
                    Value = "x" + iLoop
                };

                ID id1 = new ID
                {
                    Value = sR[leftIDField].ToString()
                };

                ID id2 = new ID
                {
                    Value = sR[rightIDField].ToString()
                };

                Relation r = new Relation
                {
                    ID = id,
                    type = stype,
                    end1ID = id1,
                    end2ID = id2
                };

                circ.relationsForUpdate[iLoop] = r;
                iLoop++;
            }

            addCIsAndRelations args = new addCIsAndRelations
            {
                cmdbContext = new CmdbContext
                {
                    callerApplication = CallerApplication,
                },
                CIsAndRelationsUpdates = circ,
            };

            string url;
            uCMDBClass mc;

            this.InitiateUCMDBClass(out url, out mc);

            StringBuilder strb = new StringBuilder();
            strb.AppendFormat("----------------------------------------------------------------------\r\n");
            strb.AppendFormat("-- Link Creation to UCMDB attempted at: {0}\r\n", DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss.fff"));
            strb.AppendFormat("-- {0}\r\n", url);
            strb.AppendFormat("----------------------------------------------------------------------\r\n");

            try
            {
                // A failed request is written to the log under code 55 and swallowed. Unlike
                // uploadChanges, the error is not rethrown.
                mc.ApiService.addCIsAndRelations(args);

                strb.AppendFormat("Link(s) created succesfully!\r\n\r\n");
            }
            catch (Exception ex)
            {
                strb.AppendFormat("The following exception occured: {0}\r\n\r\n", ex.Message);
            }
            finally
            {
                DatasourceBase.WriteLog(55, strb.ToString(), null, "UCMDB");
            }
        }

        /// <summary>
        /// delete links
        /// </summary>
        /// <param name="rowSet"></param>
        private void DeleteLinks(List<DataRow> rowSet, string relationTypeField, string linkIDField, string leftIDField, string rightIDField)
        {
            string CallerApplication = this.md.GetConnectionOption("CallerApplication");
            if (string.IsNullOrEmpty(CallerApplication))
            {
                CallerApplication = "UCMDB";
            }

            CIsAndRelationsUpdates circ = new CIsAndRelationsUpdates
            {
                relationsForUpdate = new Relation[rowSet.Count],
                CIsForUpdate = null,
            };

            int iLoop = 0;

            foreach (DataRow sR in rowSet)
            {
                // Deletes address existing relations by the id in linkIDField instead of temporary
                // ids. That column must hold strings.
                string id = (string)sR[linkIDField];
                string stype = (string)sR[relationTypeField];

                ID idv = new ID
                {
                    Value = id
                };

                ID id1 = new ID
                {
                    Value = sR[leftIDField].ToString()
                };

                ID id2 = new ID
                {
                    Value = sR[rightIDField].ToString()
                };

                Relation r = new Relation
                {
                    ID = idv,
                    type = stype,
                    end1ID = id1,
                    end2ID = id2
                };

                circ.relationsForUpdate[iLoop] = r;
                iLoop++;
            }

            deleteCIsAndRelations args = new deleteCIsAndRelations
            {
                cmdbContext = new CmdbContext
                {
                    callerApplication = CallerApplication
                },
                CIsAndRelationsUpdates = circ
            };

            string url;
            uCMDBClass mc;

            this.InitiateUCMDBClass(out url, out mc);

            // Action Logging
            StringBuilder strb = new StringBuilder();
            strb.AppendFormat("----------------------------------------------------------------------\r\n");
            strb.AppendFormat("-- Link Delete to UCMDB attempted at: {0}\r\n", DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss.fff"));
            strb.AppendFormat("-- {0}\r\n", url);
            strb.AppendFormat("----------------------------------------------------------------------\r\n");

            try
            {
                // A failure is written under log code 56 and not rethrown, so the caller cannot
                // tell it apart from success.
                mc.ApiService.deleteCIsAndRelations(args);

                strb.AppendFormat("Link(s) deleted succesfully!\r\n\r\n");
            }
            catch (Exception ex)
            {
                strb.AppendFormat("The following exception occured: {0}\r\n\r\n", ex.Message);
            }
            finally
            {
                DatasourceBase.WriteLog(56, strb.ToString(), null, "UCMDB");
            }
        }

        /// <summary>
        /// create links
        /// </summary>
        /// <param name="rows"></param>
        public void CreateLinks(DataRow[] rows, string relationTypeField, string leftIDField, string rightIDField)
        {
            // Sends rows in batches of 500, each as its own request with its own log entry.
            // Example: 1200 rows give batches of 500, 500 and 200. An empty array makes no
            // request, and a failed batch does not stop later ones.
            List<DataRow> rows2Process = new List<DataRow>();
            int iLoop = 0;

            foreach (DataRow sR in rows)
            {
                rows2Process.Add(sR);
                iLoop++;

                if (iLoop >= 500)
                {
                    this.CreateLinks(rows2Process, relationTypeField, leftIDField, rightIDField);
                    rows2Process.Clear();
                    iLoop = 0;
                }
            }

            if (rows2Process.Count > 0)
            {
                this.CreateLinks(rows2Process, relationTypeField, leftIDField, rightIDField);
            }
        }

        /// <summary>
        /// delete links
        /// </summary>
        /// <param name="rows"></param>
        public void DeleteLinks(DataRow[] rows, string relationTypeField, string linkIDField, string leftIDField, string rightIDField)
        {
            // Batches deletions the same way as CreateLinks, at 500 rows per request, and sends
            // the remainder last.
            List<DataRow> rows2Process = new List<DataRow>();
            int iLoop = 0;

            foreach (DataRow sR in rows)
            {
                rows2Process.Add(sR);
                iLoop++;

                if (iLoop >= 500)
                {
                    this.DeleteLinks(rows2Process, relationTypeField, linkIDField, leftIDField, rightIDField);
                    rows2Process.Clear();
                    iLoop = 0;
                }
            }

            if (rows2Process.Count > 0)
            {
                this.DeleteLinks(rows2Process, relationTypeField, linkIDField, leftIDField, rightIDField);
            }
        }
    }
}
