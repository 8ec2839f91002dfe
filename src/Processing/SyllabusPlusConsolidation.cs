/*
 * Writes mapped rows into a SyllabusPlus data source through a proxy, reads target entities back
 * into an import table, and creates or removes relations between entities. A session on the target
 * entity is opened lazily by SylObj with the non-auxiliary mapping columns; the same column order
 * fills nameToValueIndex and selectedFields, which ConsolidateUpdates uses to place each value in
 * its row array. StartConsolidate must run before ConsolidateUpdates so the index and the session
 * exist; FinishConsolidate then commits and closes the session. Inserts and updates share
 * ConsolidateUpdates and go to the proxy in one call, deletes send only keys. CreateLinks and
 * DeleteLinks open their own entity-less session, send relations in batches of 128 and commit it
 * through FinishConsolidate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using LORBEFEN.Datasource;
using LORBEFEN.EntityClasses;
using qx.license;
using SP.Agent;
using SP.Model;
using System.ServiceModel;

namespace LORBEFEN.Processing
{
    [ModuleRequireLicense(ModuleType.SyllabusPlus, LicenseType.Online)]
    [LORBEFENModule(ICMModuleID.SyllabusPlus, "SyllabusPlus")]
    public class SyllabusPlusConsolidation : ConsolidationServiceBase, IConsolidationService, IMappingMetaService
    {
        /// <summary>
        /// Any read throws NotSupportedException.
        /// </summary>
        public LORBEFEN.EntityClasses.TaskEntity TargetTask => throw new NotSupportedException();
        /// <summary>
        /// Any read throws NotSupportedException.
        /// </summary>
        public System.Collections.Hashtable TargetPrimaryKeys => throw new NotSupportedException();
        /// <summary>
        /// Placed between the timetable sources and the group sources in the Targets list.
        /// </summary>
        private const string cSeparator = "--------------";
        /// <summary>
        /// Cached data source; the syl getter replaces it when it is missing or stale.
        /// </summary>
        private SyllabusPlus _syl;
        /// <summary>
        /// Target column name to slot in each value array, counting only non-auxiliary mapping
        /// links, in the same order as selectedFields.
        /// </summary>
        Dictionary<string, int> nameToValueIndex;
        string linkName;
        SyllabusObjectSession _sylObj;
        /// <summary>
        /// Columns of the current session, set each time SylObj opens one; ConsolidateUpdates sizes
        /// its value arrays from it.
        /// </summary>
        List<string> selectedFields;
        /// <summary>
        /// Filter handed to the next session open only, then reset to null.
        /// </summary>
        string readFilter;

        private void DebugLog(string msg) { SyllabusPlus.DebugLog(msg); }
        private bool DebugLogEnabled { get { return SyllabusPlus.DebugLogEnabled; } }

        public SyllabusPlusConsolidation(Context context) : base(context) { }

        private SyllabusPlus syl
        {
            get
            {
                var ds = MainTask.DataSource;
                // Reloads when nothing is cached or the cached copy carries a lower sequence
                // change number, e.g. cached 3 against data source 4.
                if (_syl == null || _syl.SequenceChangeNumber < ds.SequenceChangeNumber)
                {
                    try
                    {
                        _syl = (SyllabusPlus)(object)ds.GetDatasource();
                    }
                    catch
                    {
                        // Any exception from the fetch or the cast ends up as this message.
                        throw new Exception("Only datasources of the type SyllabusPlus are allowed");
                    }
                    // Stamps the copy so later reads reuse it until the data source's number
                    // grows.
                    _syl.SequenceChangeNumber = ds.SequenceChangeNumber;
                }
                return _syl;
            }
        }

        public void StartConsolidate()
        {
            // Clearing the session makes SylObj open a fresh one with the current mappings, which
            // also refreshes selectedFields.
            _sylObj = null;
            // open the object
            SyllabusObjectSession obj = SylObj;

            // The counter moves only on non-auxiliary links, so links A, auxiliary B, C give A=0
            // and C=1, matching the field list built in SylObj.
            nameToValueIndex = new Dictionary<string, int>();
            int i = 0;
            foreach (MappingLinkEntity ml in MappingLinks)
                if (!ml.Auxiliary)
                {
                    nameToValueIndex[ml.TargetColumn] = i;
                    i++;
                }
        }

        private SyllabusObjectSession SylObj
        {
            get
            {
                if (_sylObj == null)
                {
                    List<string> fields = new List<string>();
                    // Entity name comes from the data source's description of the mapping target.
                    string entName = (syl.FindDSSource(_mappings.Target) as SyllabusPlusSource).Entity.Name;
                    foreach (MappingLinkEntity ml in MappingLinks)
                        if (!ml.Auxiliary)
                            fields.Add(ml.TargetColumn);
                    selectedFields = fields;
                    // The proxy result is stored from inside the callback; readFilter is cleared
                    // right after so a filter from CreateAndImportTarget affects this one open
                    // only.
                    syl.RunOnProxy(proxy => _sylObj = proxy.Open(entName, fields, syl.SharedMem, syl.ProgID, readFilter, syl.SkipCheckProblem, syl.SkipCheckTravel));
                    readFilter = null;
                }
                return _sylObj;
            }
        }
        private void CloseSession()
        {
        }

        public void FinishConsolidate()
        { FinishConsolidate(null); }

        /// <summary>
        /// With no session given it uses SylObj, opening one if none is open; it commits with the
        /// WriteBack and SaveImage settings, then closes, and clears the cached session so the next
        /// SylObj opens anew.
        /// </summary>
        private void FinishConsolidate(SyllabusObjectSession obj)
        {
            if (obj == null)
                obj = SylObj;
            // close the object
            syl.RunOnProxy(proxy => { proxy.Commit(obj, syl.WriteBack, syl.SaveImage); proxy.Close(obj); });
            _sylObj = null;
        }

        public void ConsolidateUpdates(ModificationType modification, ConsolidationActions updates, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            // Builds one value array per pivot row, in session column order, and sends all rows in
            // one insert or update call.
            bool needRecord = false;
            Fields fs = syl.FindDSSource(Mappings.Target).Fields;
            Dictionary<string, string> fieldTypes = new Dictionary<string, string>();
            // Maps each target field to its type name; Add throws if two fields share a name.
            fs.ForEach(field => fieldTypes.Add(field.Name, field.DataType));
            List<string> keys = new List<string>();
            List<object[]> allValues = new List<object[]>();
            // Key column derived from the target name: "Activities" becomes "Activity_ObjectId",
            // "Rooms" becomes "Room_ObjectId"; Replace changes every "ies" in the name, not only a
            // trailing one.
            string keyName = Mappings.Target.Replace("ies", "y");
            if (keyName.EndsWith("s"))
                keyName = keyName.Substring(0, keyName.Length - 1);
            keyName += "_ObjectId";
            // Names of the key mapping links, passed to InsertEntities.
            List<string> pokFields = new List<string>();
            for (int j = 0; j < MappingLinks.Count; j++)
            {
                MappingLinkEntity fild = MappingLinks[j];
                if (fild.IsKey)
                    pokFields.Add(fild.Name);
            }
            for (int i = 0; i < updates.Count; i++)
            {
                // Every slot starts as the Null marker, so columns not set below are sent as Null.
                object[] values = new object[selectedFields.Count];
                for (int j = 0; j < values.Length; j++)
                    values[j] = SyllabusSpecialField.Null;

                updates.LastIndex = i;
                Pivot p = updates[i];
                List<ExportOnlyItem> exportOnlyFields = new List<ExportOnlyItem>();
                bool findMlToUpdate = false;
                for (int j = 0; j < MappingLinks.Count; j++)
                {
                    MappingLinkEntity fild = MappingLinks[j];

                    if (fild.DisplayOnly)
                        continue; // internal
                    // On insert every column counts as changed; on update only those the pivot
                    // marks changed.
                    if (modification == ModificationType.Insert)
                        needRecord = true;
                    else
                        needRecord = p.GetChanged(j);
                    // True once any column of the row needs writing.
                    findMlToUpdate |= needRecord;
                    int id = nameToValueIndex[fild.TargetColumn];
                    // Column types are looked up by "T" or "S" plus the slot index; string target
                    // columns start as "" instead of the Null marker.
                    if ((string)p.ColumnTypes["T" + id] == "System.String")
                        values[id] = "";
                    // The key column is never written as a value; its old value goes to the key
                    // list.
                    if (fild.TargetColumn.Equals(keyName))
                        keys.Add(p.OldValues[j]);
                    else if (needRecord)
                    {
                        // A DBNull source leaves the slot at "" or the Null marker.
                        if ((string)p.ColumnTypes["S" + id] != "System.DBNull")
                        {
                            string val = p.NewValues[j];
                            object newVal;
                            // Conversion follows the field's declared type: "int" is parsed ("12"
                            // gives 12, non-numeric text throws FormatException), "bool" is true
                            // only when BoolValue yields "1", anything else is passed as text.
                            switch (fieldTypes[fild.TargetColumn])
                            {
                                case "int":
                                    newVal = int.Parse(val);
                                    break;
                                case "bool":
                                    newVal = BaseFunctoids.BoolValue(val) == "1";
                                    break;
                                case "datetime":
                                    newVal = val;
                                    break;
                                default:
                                    newVal = val;
                                    break;
                            }
                            values[id] = newVal;
                        }
                    }
                    else
                    {
                        // Unchanged columns get the Unchanged marker; export-only ones are
                        // remembered so they can still be sent.
                        if (fild.ExportOnly)
                            exportOnlyFields.Add(new ExportOnlyItem(fild, j));
                        values[id] = SyllabusSpecialField.Unchanged;
                    }
                }
                // Export-only values replace their Unchanged marker only when at least one column
                // of the row changed.
                if (findMlToUpdate)
                {
                    foreach (ExportOnlyItem item in exportOnlyFields)
                    {
                        string ofTargetCol = item.MappingLinkEntityItem.TargetColumn;
                        int id = nameToValueIndex[ofTargetCol];
                        string val = p.NewValues[item.IndexOfItem];
                        object newVal;
                        switch (fieldTypes[ofTargetCol])
                        {
                            case "int":
                                newVal = int.Parse(val);
                                break;
                            case "bool":
                                newVal = BaseFunctoids.BoolValue(val) == "1";
                                break;
                            case "datetime":
                                newVal = val;
                                break;
                            default:
                                newVal = val;
                                break;
                        }
                        values[id] = newVal;
                    }
                }
                // Every pivot row is added, even one with no change, in which case its slots hold
                // markers.
                allValues.Add(values);
                // Updates identify the row by its first real primary key value.
                if (modification == ModificationType.Update)
                    keys.Add((string)p.RealPK["__$PK0"]);
            }
            // One proxy call covers all collected rows.
            if (modification == ModificationType.Insert)
                syl.RunOnProxy(proxy => proxy.InsertEntities(SylObj, pokFields, allValues));
            else
                syl.RunOnProxy(proxy => proxy.UpdateEntities(SylObj, keys, allValues));
        }

        public void ConsolidateInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            // Inserts share the update path; the modification argument chooses insert or update.
            ConsolidateUpdates(modification, actions, consolidationType, progressEntry);
        }

        public void ConsolidateDeletes(ModificationType modification, ConsolidationActions deletes, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            // An empty set makes no proxy call.
            if (deletes.Count == 0)
                return;
            List<string> keys = new List<string>(deletes.Count);
            for (int i = 0; i < deletes.Count; i++)
            {
                deletes.LastIndex = i;
                Pivot p = deletes[i];
                // The two suggested-days targets have a two-part key, joined with a NUL character,
                // e.g. "K1" and "K2" become "K1\0K2".
                if (_mappings.Target != "Activity_SuggestedDaysInWeek" && _mappings.Target != "ActivityTemplate_SuggestedDaysInweek")
                    keys.Add((string)p.RealPK["__$PK0"]);
                else
                    keys.Add((string)p.RealPK["__$PK0"] + "\0" + (string)p.RealPK["__$PK1"]);
            }
            syl.RunOnProxy(proxy => proxy.DeleteEntities(SylObj, keys));
        }

        private List<MandatoryFieldEntry> _mandatoryFields;

        /// <summary>
        /// Every field key of the target entity; the where true clause keeps all of them.
        /// </summary>
        public List<string> TargetColumns
        {
            get
            {
                List<string> targetColumns = new List<string>();
                var dsEntity = syl.FindDSSource(_mappings.Target) as SyllabusPlusSource;
                var fields = from m in dsEntity.Entity.Fields where true select m;
                targetColumns.AddRange(from x in fields select x.Key);
                return targetColumns;
            }
        }

        /// <summary>
        /// Keeps Targets in the order built below instead of sorted.
        /// </summary>
        public override bool SortTargets { get { return false; } }

        public List<string> Targets
        {
            get
            {
                // Timetable sources except Problems and Waivers, sorted by name, then the
                // separator, then group sources sorted by name.
                var sourcesTask = from s in syl.Catalog.GetSources("Timetabler") where s.Name != "Problems" && s.Name != "Waivers" select s;
                var tasks = from x in sourcesTask orderby x.Name select x.Name;
                var groups = from x in syl.Catalog.GetSources("Groups") orderby x.Name select x.Name;
                List<string> res = new List<string>();
                res.AddRange(tasks);
                res.Add(cSeparator);
                res.AddRange(groups);
                return res;
            }
        }

        public bool SupportTargetFilter { get { return true; } }

        public string ConsolidationPrefix
        {
            get
            {
                return "SP_";
            }
        }

        /// <summary>
        /// The two suggested-days targets need both key parts for deletes, others only the first,
        /// matching what ConsolidateDeletes reads.
        /// </summary>
        public override List<MandatoryFieldEntry> MandatoryFields
        {
            get
            {
                if (_mappings.Target == "Activity_SuggestedDaysInWeek" || _mappings.Target == "ActivityTemplate_SuggestedDaysInweek")
                {
                    // Built on first read and returned as is afterwards.
                    if (_mandatoryFields == null)
                        _mandatoryFields = new List<MandatoryFieldEntry>{new MandatoryFieldEntry{CompareTargets = MandatoryFieldCompareTarget.Delete, Name = "__$PK0", Alias = "__$PK0" }
                        , new MandatoryFieldEntry{CompareTargets = MandatoryFieldCompareTarget.Delete, Name = "__$PK1", Alias = "__$PK1" }};
                }
                else
                {
                    if (_mandatoryFields == null)
                        _mandatoryFields = new List<MandatoryFieldEntry>
                        {
                         new MandatoryFieldEntry
                         {
                         CompareTargets = MandatoryFieldCompareTarget.Delete,
                         Name = "__$PK0",
                         Alias = "__$PK0"
                         }
                        };
                }
                return _mandatoryFields;
            }
        }

        public override void CreateAndImportTarget(string targetFilter, bool isServerFilter)
        {
            // Import table name is Prefix, then "IMPORTED_", then "SP_", then the target, e.g.
            // prefix "p_" and target "Rooms" give "p_IMPORTED_SP_Rooms".
            string impTable = string.Format("{0}IMPORTED_{1}{2}", Prefix.Value, ConsolidationPrefix, _mappings.Target);
            // A server filter goes to the session open; otherwise the open gets an empty filter.
            readFilter = !String.IsNullOrEmpty(targetFilter) && isServerFilter ? targetFilter : "";
            _sylObj = null; // never reuse after CreateAndImportTarget
            SyllabusObjectSession obj = SylObj;
            try
            {
                syl.Import(obj, selectedFields, impTable, _mappings.Target, linkName);
                // A client filter is applied after import by deleting rows where it is not true;
                // the case expression makes rows where it is false or NULL both deleted.
                if (!String.IsNullOrEmpty(targetFilter) && !isServerFilter)
                {
                    string sql = string.Format("DELETE [{0}] WHERE NOT (case when ({1}) then 1 else 0 end) = 1", impTable, targetFilter);
                    Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), sql, true);
                }
            }
            finally { CloseSession(); }
        }

        public void CreateLinks(bool isCreateAndRemove, IEnumerable dataRows, string relationNameCol, string periodCol,
            string fromKeyCol, string toKeyCol, string resourceTypeCol, string logFmt = "{0} Link(s) created",
            bool suppressConstraintsAlways = false, bool suppressConstraintsUsually = false, bool suppressConstraintsOther = false, bool suppressConstraintsApp = false
            )
        {
            DebugLog("CreateLinks called, params:");
            // Rows are counted only with debug logging on, so the logged count is -1 otherwise;
            // dataRows must allow being enumerated twice.
            int debugRowsCount = -1;
            Stopwatch stopwatch;
            if (DebugLogEnabled)
            {
                debugRowsCount++;
                foreach (var row in dataRows)
                {
                    debugRowsCount++;
                }
            }
            DebugLog(string.Format("isCreateAndRemove: {0}, dataRows Count: {1}, relationNameCol: {2}, periodCol: {3}," +
                                                    "fromKeyCol: {4}, toKeyCol: {5}, resourceTypeCol: {6}, supConAl: {7}, supConUsa: {8}, supConOth: {9}, supConApp: {10}",
                                                    isCreateAndRemove, debugRowsCount, relationNameCol, periodCol,
            fromKeyCol, toKeyCol, resourceTypeCol, suppressConstraintsAlways, suppressConstraintsUsually, suppressConstraintsOther, suppressConstraintsApp
        ));
            stopwatch = Stopwatch.StartNew();
            try
            {
                // Rows are copied and sorted by from key so relations of one from key sit
                // together, which the batch split below depends on.
                List<DataRow> sortedRows = new List<DataRow>();
                foreach (DataRow dr in dataRows)
                {
                    sortedRows.Add(dr);
                }
                sortedRows.Sort((DataRow x, DataRow y) => {
                    return x[fromKeyCol].ToString().CompareTo(y[fromKeyCol].ToString());
                });
                int count = 0;
                SyllabusObjectSession obj = null;
                // When not already create-and-remove, the first sorted row decides: a name not
                // starting with "Allocate_" turns it on for the whole call; no rows leaves it off.
                if (!isCreateAndRemove)
                {
                    foreach (DataRow dr in sortedRows)
                    {
                        if (!dr[relationNameCol].ToString().StartsWith("Allocate_"))
                            isCreateAndRemove = true;
                        break;
                    }
                }
                try
                {
                    // Session opened with no entity and no fields, used only for relations.
                    syl.RunOnProxy(proxy => obj = proxy.Open("", null, syl.SharedMem, syl.ProgID, null, syl.SkipCheckProblem, syl.SkipCheckTravel));
                    const int BULK_SIZE = 128; // create 128 relation per atomic run
                    List<string> names = new List<string>(BULK_SIZE);
                    // Null when there is no period column, and passed to the proxy as null.
                    List<string> periods = String.IsNullOrEmpty(periodCol) ? null : new List<string>(BULK_SIZE);
                    List<string> fromKeys = new List<string>(BULK_SIZE);
                    List<string> toKeys = new List<string>(BULK_SIZE);
                    List<string> resourceTypes = new List<string>(BULK_SIZE);
                    string feedback = null;
                    for (int i = 0; i < sortedRows.Count; ++i)
                    {
                        var row = sortedRows[i];
                        names.Add(row[relationNameCol].ToString());
                        if (periods != null)
                            periods.Add(row[periodCol].ToString());
                        var fromKey = row[fromKeyCol].ToString();
                        fromKeys.Add(fromKey);
                        if (toKeyCol != null)
                            toKeys.Add(row[toKeyCol].ToString());
                        else
                            toKeys.Add(null);
                        // Resource types are collected only when a resource type column is given.
                        if (!string.IsNullOrEmpty(resourceTypeCol))
                            resourceTypes.Add(row[resourceTypeCol].ToString());
                        // A batch is sent once it holds at least 128 rows and the next row has
                        // another from key, so one from key's relations never split; 128 rows
                        // reached inside key "K" with 10 more "K" rows sends 138.
                        if (names.Count >= BULK_SIZE)
                        {
                            // The last row also ends the batch.
                            if (i == sortedRows.Count - 1 || fromKey != sortedRows[i + 1][fromKeyCol].ToString())
                            {
                                count += names.Count;
                                syl.RunOnProxy(proxy => feedback = proxy.CreateRelations(obj, names, periods, fromKeys, toKeys, resourceTypes, suppressConstraintsAlways, suppressConstraintsUsually, suppressConstraintsOther, suppressConstraintsApp, isCreateAndRemove));
                                names.Clear();
                                if (periods != null)
                                    periods.Clear();
                                fromKeys.Clear();
                                toKeys.Clear();
                                resourceTypes.Clear();
                            }
                        }
                    }
                    // Sends whatever is left after the loop.
                    if (names.Count > 0)
                    {
                        count += names.Count;
                        syl.RunOnProxy(proxy => feedback = proxy.CreateRelations(obj, names, periods, fromKeys, toKeys, resourceTypes, suppressConstraintsAlways, suppressConstraintsUsually, suppressConstraintsOther, suppressConstraintsApp, isCreateAndRemove));
                    }
                }
                finally
                {
                    // The link session is committed and closed even on failure, and the message
                    // reports only rows already sent.
                    FinishConsolidate(obj);
                    // logFmt receives the count, by default giving "{0} Link(s) created".
                    AddMsg(string.Format(logFmt, count));
                }
            }
            catch (Exception ex)
            {
                // Logs the elapsed time and the exception, then rethrows it unchanged.
                DebugLog((string.Format("CreateLinks failed in {0} with exception: {1}", stopwatch.Elapsed, ex.ToString())));
                throw;
            }

            DebugLog(string.Format("CreateLinks finished in {0}", stopwatch.Elapsed));
        }

        public void DeleteLinks(IEnumerable dataRows, string relationNameCol, string fromKeyCol, string toKeyCol, string resourceTypeCol)
        {
            // Unlike CreateLinks, rows are sent in the given order without sorting, and batches
            // are exactly 128 rows.
            DebugLog("DeleteLinks called, params:");
            int debugRowsCount = -1;
            Stopwatch stopwatch;
            if (DebugLogEnabled)
            {
                debugRowsCount++;
                foreach (var row in dataRows)
                {
                    debugRowsCount++;
                }
            }
            DebugLog(string.Format("dataRows Count: {0}, relationNameCol: {1}, " +
                                                    "fromKeyCol: {2}, toKeyCol: {3}, resourceTypeCol: {4}",
                                                    debugRowsCount, relationNameCol,
                      fromKeyCol, toKeyCol, resourceTypeCol));
            stopwatch = Stopwatch.StartNew();
            try
            {
                int count = 0;
                SyllabusObjectSession obj = null;
                try
                {
                    syl.RunOnProxy(proxy => obj = proxy.Open("", null, syl.SharedMem, syl.ProgID, null, syl.SkipCheckProblem, syl.SkipCheckTravel));
                    const int BULK_SIZE = 128; // delete 128 relation per atomic run
                    List<string> names = new List<string>(BULK_SIZE);
                    List<string> fromKeys = new List<string>(BULK_SIZE);
                    List<string> toKeys = new List<string>(BULK_SIZE);
                    List<string> resourceTypes = new List<string>(BULK_SIZE);
                    string feedback = null;
                    foreach (var dr in dataRows)
                    {
                        // Each item must be a DataRow; anything else throws InvalidCastException.
                        DataRow row = ((DataRow)dr);
                        names.Add(row[relationNameCol].ToString());
                        fromKeys.Add(row[fromKeyCol].ToString());
                        if (toKeyCol != null)
                            toKeys.Add(row[toKeyCol].ToString());
                        else
                            toKeys.Add(null);
                        if (!string.IsNullOrEmpty(resourceTypeCol))
                            resourceTypes.Add(row[resourceTypeCol].ToString());
                        // Exactly 128 rows per batch, regardless of from key.
                        if (names.Count == BULK_SIZE)
                        {
                            count += names.Count;
                            syl.RunOnProxy(proxy => feedback = proxy.RemoveRelations(obj, names, fromKeys, toKeys, resourceTypes));
                            names.Clear();
                            fromKeys.Clear();
                            toKeys.Clear();
                            resourceTypes.Clear();
                        }
                    }
                    // Sends whatever is left after the loop.
                    if (names.Count > 0)
                    {
                        count += names.Count;
                        syl.RunOnProxy(proxy => feedback = proxy.RemoveRelations(obj, names, fromKeys, toKeys, resourceTypes));
                    }
                }
                finally
                {
                    // Commits and closes the session even when a removal fails.
                    FinishConsolidate(obj);
                    AddMsg(count + " Link(s) deleted");
                }
            }
            catch (Exception ex)
            {
                DebugLog((string.Format("DeleteLinks failed in {0} with exception: {1}", stopwatch.Elapsed, ex.ToString())));
                throw;
            }

            DebugLog(string.Format("DeleteLinks finished in {0}", stopwatch.Elapsed));
        }
    }
}
