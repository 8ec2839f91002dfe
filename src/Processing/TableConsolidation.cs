/*
 * Writes consolidation results into a SQL Server target table that a solution diagram describes.
 * It finds the target diagram by the mapping's target name, turns each pivot row into UPDATE,
 * INSERT or DELETE text, and runs the whole batch as one transaction over a SqlClient connection
 * derived from the diagram's OLE DB connection string. FindTargetDiagram sets _targetDiagram,
 * which ExecuteQuery, FixNull, StartConsolidate and GetPrimairyKeys then read. TargetColumns fills
 * _sourceItemMappings, keyed by caption, and the statement builders resolve every mapped column
 * through it. Optional steps create an index on the key columns before consolidating and truncate
 * the target table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using LORBEFEN.Core;
using LORBEFEN.Datasource;
using qx.license;
using SimpleImpersonation;

#region UsingDirectives2 file

using LORBEFEN.EntityClasses;

#endregion UsingDirectives2 file

namespace LORBEFEN.Processing
{
    [ModuleRequireLicense(ModuleType.Table, LicenseType.UserGroupModule)]
    [LORBEFENModule(ICMModuleID.Table, "Table")]
    public class TableConsolidation : ConsolidationServiceBase, IConsolidationService, IMappingMetaService
    {
        /// <summary>
        /// Set by FindTargetDiagram, which first resets it to null. Members that read it do not
        /// check for null, so a failed lookup shows up as a NullReferenceException.
        /// </summary>
        public DiagramEntity _targetDiagram = null;
        /// <summary>
        /// Lazily built map from SourceEntity to an ArrayList of primary key column names.
        /// FindTargetDiagram nulls it, so every diagram lookup forces a rebuild on the next access.
        /// </summary>
        private Hashtable _targetPrimaryKeys = null;
        public System.Collections.ArrayList keyIdx = new System.Collections.ArrayList();
        public System.Collections.ArrayList realkeys = new System.Collections.ArrayList();
        /// <summary>
        /// Caches, for each "[owner].[table].[column]" string, whether the column's .NET type is a
        /// value type. The cache lives as long as the instance and is never cleared.
        /// </summary>
        private System.Collections.Hashtable _fixNullHT = new System.Collections.Hashtable();

        //----------------------------------------------------------------------------------
        public TableConsolidation(Context context) : base(context)
        {
        }

        #region IConsolidationService Members

        public string ConsolidationPrefix
        {
            get { return ""; }
        }

        /// <summary>
        /// Takes the first diagram's name from each task whose class name is "diagram" in any
        /// letter case. Tasks without a diagram are skipped, and the list is sorted with the
        /// default string comparer.
        /// </summary>
        public List<string> Targets
        {
            get
            {
                List<string> l = new List<string>();

                foreach (TaskEntity t in Settings.Solution.Tasks)
                {
                    if (t.ClassName.ToLower() == "diagram" && t.Diagram.Count > 0)
                    {
                        l.Add(t.Diagram[0].Name);
                    }
                }
                l.Sort();
                return l;
            }
        }

        public bool SupportTargetFilter
        {
            get { return false; }
        }

        /// <summary>
        /// Has side effects. It calls FindTargetDiagram, which also drops the primary key cache,
        /// and it rebuilds _sourceItemMappings from the captions of the selected source items
        /// across all sources. Callers that ignore the returned list still need this call to fill
        /// the mappings.
        /// </summary>
        public List<string> TargetColumns
        {
            get
            {
                FindTargetDiagram();
                this._sourceItemMappings.Clear();
                List<string> result = new List<string>();
                if (this._targetDiagram != null)
                {
                    foreach (SourceEntity s in _targetDiagram.Sources)
                    {
                        foreach (SourceItemEntity si in s.SourceItems)
                        {
                            if (si.IsSelected)
                            {
                                result.Add(si.Caption);
                                this._sourceItemMappings.Add(si.Caption, si);
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Runs the lookup again on every access. It returns null when no diagram matches and
        /// resets the primary key cache each time.
        /// </summary>
        public DiagramEntity TargetDiagram
        {
            get { return FindTargetDiagram(); }
        }

        /// <summary>
        /// Throws a NullReferenceException when no diagram matches the mapping target.
        /// </summary>
        public TaskEntity TargetTask
        {
            get { return TargetDiagram.Task; }
        }

        public Hashtable TargetPrimaryKeys
        {
            get
            {
                // Built only once per diagram lookup. Any later FindTargetDiagram call discards
                // the result.
                if (this._targetPrimaryKeys == null)
                {
                    try
                    {
                        DiagramEntity td = TargetDiagram;
                        this._targetPrimaryKeys = new Hashtable();
                        Catalog c = td.DSB.Catalog;

                        foreach (SourceEntity s in td.Sources)
                        {
                            // Reuses an existing list if the same source is visited twice, so its
                            // key names accumulate in a single list.
                            System.Collections.ArrayList pks = (System.Collections.ArrayList)_targetPrimaryKeys[s];
                            if (pks == null)
                            {
                                pks = new System.Collections.ArrayList();
                                _targetPrimaryKeys.Add(s, pks);
                            }

                            // Key names come from the data source catalog, not from the diagram. A
                            // source with no catalog keys keeps an empty list.
                            LORBEFEN.Datasource.PrimaryKeys ispks = c.FindDSSource(s.Name, s.Owner).PrimaryKeys;

                            if (ispks != null)
                            {
                                foreach (LORBEFEN.Datasource.dsPrimaryKey pk in ispks)
                                {
                                    pks.Add(pk.Name);
                                }
                            }
                        }
                    }
                    catch
                    {
                        throw;
                    }
                }
                return this._targetPrimaryKeys;
            }
        }

        #endregion IConsolidationService Members

        /// <summary>
        /// Compares the first diagram of each task with the mapping target, ignoring case, and the
        /// first match wins. Both cached fields are cleared first, so a miss leaves _targetDiagram
        /// null.
        /// </summary>
        public DiagramEntity FindTargetDiagram()
        {
            this._targetDiagram = null;
            this._targetPrimaryKeys = null;
            foreach (TaskEntity task in Settings.Solution.Tasks)
            {
                if (task.Diagram.Count > 0)
                {
                    DiagramEntity diagram = task.Diagram[0];
                    if (diagram.Name.ToLower() == this._mappings.Target.ToLower())
                    {
                        this._targetDiagram = diagram;
                        return diagram;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing when useTruncate is false. The target task is matched on an exact,
        /// case-sensitive name, unlike FindTargetDiagram, and only the first source of its first
        /// diagram is truncated.
        /// </summary>
        public void TruncateTargetTable(bool useTruncate)
        {
            if (useTruncate)
            {
                the_context.UpdateActivity(MainTask.Solution.Name, MainTask.Name, "Truncate table");

                try
                {
                    TaskEntity targetTask = null;
                    foreach (TaskEntity taskn in MainTask.Solution.Tasks)
                    {
                        if (taskn.Name == this.MainTask.Mapping[0].Target)
                        {
                            targetTask = taskn;
                            break;
                        }
                    }
                    if (targetTask != null)
                    {
                        // The owner becomes a bracketed prefix only when it is non-empty. Owner
                        // "dbo" and name "Orders" give "Truncate table [dbo].[Orders]". An empty
                        // owner gives "Truncate table [Orders]".
                        string source = targetTask.Diagram[0].Sources[0].Owner;
                        if (source != null && source != "")
                            source = "[" + source + "].";
                        else
                            source = "";
                        source = source + "[" + targetTask.Diagram[0].Sources[0].Name + "]";
                        string truncateString = "Truncate table " + source;
                        // The data source is either an OLE DB source or a LinkedServer whose
                        // Direct member supplies one. Any other type fails the cast with an
                        // InvalidCastException.
                        OLEDBDataSource am = targetTask.Diagram[0].DSB as OLEDBDataSource;
                        if (am == null)
                        {
                            am = ((LinkedServer)targetTask.Diagram[0].DSB).Direct;
                        }
                        SqlConnection data = new SqlConnection(DataSourceEntity.SqlClientImportConnectionString(am.OLEDBConnectionString));

                        data.Open();
                        using (SqlCommand cmd = new SqlCommand(truncateString, data))
                        {
                            cmd.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // Caught by the handler below, so it is logged like any other failure
                        // before being rethrown.
                        throw new Exception("No target table found to truncate!");
                    }
                }
                catch (Exception e)
                {
                    DatasourceBase.WriteLog(26, "An exception occurred during the truncate action:\r\n" + e.Message, "", "RetrieveDifferences", true);
                    throw;
                }
                finally
                {
                    // Clears the activity text on success and on failure alike.
                    the_context.UpdateActivity(MainTask.Solution.Name, MainTask.Name, null);
                }
            }
        }

        /// <summary>
        /// Creates the key index only when the consolidation task's DB options ask for one.
        /// getCreateIndexString returns an empty string otherwise, and then no connection is
        /// opened.
        /// </summary>
        public void StartConsolidate()
        {
            FindTargetDiagram();
            string createIndexString = getCreateIndexString();
            if (createIndexString != "")
            {
                OLEDBDataSource ds = this._targetDiagram.DSB as OLEDBDataSource;
                if (ds == null)
                {
                    ds = ((LinkedServer)this._targetDiagram.DSB).Direct;
                }

                SqlConnection data = new SqlConnection(DataSourceEntity.SqlClientImportConnectionString(ds.OLEDBConnectionString));

                data.Open();
                using (SqlCommand cmd = new SqlCommand(createIndexString, data))
                {
                    cmd.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;
                    cmd.ExecuteNonQuery();
                }
                data.Close();
            }
        }

        public void FinishConsolidate()
        {
        }

        /// <summary>
        /// Ignores both filter arguments. It rebuilds the target by re-importing the target
        /// diagram's task with forced recursion.
        /// </summary>
        public override void CreateAndImportTarget(string targetFilter, bool isServerFilter)
        {
            DiagramEntity d = FindTargetDiagram();
            Imports i = new Imports(this.MainTask, this.the_context);
            var res = i.RecursiveImport(d.Task, true, RecurseFlags.ForceRecurse);
        }

        /// <summary>
        /// Inserts and updates share one builder, and the ModificationType passed through decides
        /// whether INSERT or UPDATE statements are produced.
        /// </summary>
        public void ConsolidateInserts(ModificationType modification, ConsolidationActions inserts,ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            ConsolidateUpdates_Regular(modification, inserts, consolidateType, progressEntry);
        }

        public void ConsolidateUpdates(ModificationType modification, ConsolidationActions updates, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            ConsolidateUpdates_Regular(modification, updates, consolidateType, progressEntry);
        }

        public void ConsolidateDeletes(ModificationType modification, ConsolidationActions deletes, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            ConsolidateDeletes_Regular(modification, deletes, consolidateType, progressEntry);
        }

        /// <summary>
        /// Builds a single "BEGIN TRAN ... COMMIT TRAN" script holding one statement set per pivot
        /// row, then executes it in one command. Progress advances by the row count only after the
        /// whole batch succeeds.
        /// </summary>
        public void ConsolidateUpdates_Regular(ModificationType modification, ConsolidationActions updates, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            // Called to refill _sourceItemMappings, which the column lookups below depend on.
            List<string> ttColumns = TargetColumns;
            StringBuilder query = new StringBuilder();
            query.Append("BEGIN TRAN\r\n");
            Hashtable sets = new Hashtable();
            Hashtable inserts_v = new Hashtable();
            Hashtable inserts_c = new Hashtable();

            Hashtable pivotValues = new Hashtable();

            // Climbs parent links from the diagram's first source to its root table.
            SourceEntity childTar = FindTargetDiagram().Sources[0];
            while (childTar.SourceSourceAsChild.Count > 0)
            {
                childTar = childTar.SourceSourceAsChild[0].Parent;
            }

            // Only a root table with no child relations is accepted, so multi-table diagrams are
            // rejected before any SQL is built.
            if (hasChildren(childTar))
            {
                throw new Exception("There are related tables in the diagram, this is not allowed");
            }

            for (int i = 0; i < updates.Count; i++)
            {
                Pivot p = updates[i];
                ArrayList exportonlys = new ArrayList();
                // The index j ties a mapping link to its pivot column. It selects GetChanged(j),
                // IsBlocked(j), NewValues[j] and the "S"+j / "T"+j type entries.
                for (int j = 0; j < MappingLinks.Count; j++)
                {
                    MappingLinkEntity mi = MappingLinks[j];
                    if (!mi.DisplayOnly)
                    {
                        bool changed = false;
                        string c;
                        string d;
                        // For inserts, every non-auxiliary column is written. Auxiliary columns go
                        // through the same change test as updates.
                        if (modification == ModificationType.Insert && !mi.Auxiliary)
                        {
                            changed = true;
                        }
                        else
                        {
                            // Make sure the type of item changed, and is not just blocked-out.
                            changed = p.GetChanged(j);
                            // An unchanged value still counts as changed when the source and
                            // target type names differ, unless the column is auxiliary or blocked.
                            // Missing names count as empty, so "System.String" against no target
                            // type is a change.
                            if (!changed)
                            {
                                if (!mi.Auxiliary && !p.IsBlocked(j))
                                {
                                    c = (string)p.ColumnTypes["S" + j];
                                    if (c == null)
                                        c = String.Empty;
                                    d = (string)p.ColumnTypes["T" + j] ?? String.Empty;
                                    if (c != d)
                                        changed = true;
                                }
                            }

                            // Export-only links are collected whatever their changed state and are
                            // appended as SET entries after this loop. That only affects UPDATE
                            // output.
                            if (mi.ExportOnly)
                            {
                                ExportOnlyItem exportonly = new ExportOnlyItem(mi, j);
                                exportonlys.Add(exportonly);
                            }
                        }

                        // si.Source decides which table's statement the column belongs to.
                        SourceItemEntity si = _sourceItemMappings[mi.TargetColumn] as SourceItemEntity;
                        SourceEntity sei = si.Source;
                        if (changed)
                        {
                            c = (String)p.ColumnTypes["S" + j];

                            string value;
                            // "System.DBNull" becomes an unquoted NULL. A byte array's text is
                            // used as it stands, or NULL when empty. Anything else gets its single
                            // quotes doubled and is then quoted by FixNull, for example O'Brien
                            // becomes 'O''Brien'.
                            if (c == "System.DBNull")
                            {
                                value = "NULL";
                            }
                            else if (c == "System.Byte[]")
                            {
                                value = p.NewValues[j];
                                if (string.IsNullOrEmpty(value))
                                {
                                    value = "NULL";
                                }
                            }
                            else
                            {
                                value = p.NewValues[j].Replace("'", "''");
                                value = this.FixNull(value, si);
                            }

                            if (modification != ModificationType.Insert)
                            {
                                string set = string.Format("[{0}] = ", si.Name);
                                // Embedded NUL characters are spliced out of the quoted literal.
                                // 'a\0b' becomes 'a' + CHAR(0) + 'b' in T-SQL.
                                if (value.Contains("\0"))
                                {
                                    set += string.Format("{0}", value.Replace("\0", @"' + CHAR(0) + '"));
                                }
                                else
                                {
                                    set += string.Format("{0}", value);
                                }

                                // Several changed columns of the same table are joined into one
                                // comma-separated SET list.
                                if (!sets.ContainsKey(sei))
                                {
                                    sets.Add(sei, set);
                                }
                                else
                                {
                                    sets[sei] = sets[sei] + ", " + set;
                                }
                            }
                            else
                            {
                                // Column names and values are kept in two parallel tables,
                                // appended in the same order, so they line up in the INSERT.
                                string name = string.Format("[{0}]", ((SourceItemEntity)_sourceItemMappings[mi.TargetColumn]).Name);
                                var insertVal = string.Empty;
                                if (value.Contains("\0"))
                                {
                                    insertVal = string.Format("{0}", value.Replace("\0", @"' + CHAR(0) + '"));
                                }
                                else
                                {
                                    insertVal = string.Format("{0}", value);
                                }
                                if (!inserts_v.ContainsKey(sei))
                                {
                                    inserts_v.Add(sei, insertVal);
                                    inserts_c.Add(sei, name);
                                }
                                else
                                {
                                    inserts_v[sei] = inserts_v[sei] + ", " + insertVal;
                                    inserts_c[sei] = inserts_c[sei] + ", " + name;
                                }
                            }
                        }
                    }
                }
                foreach (ExportOnlyItem item in exportonlys)
                {
                    SourceItemEntity si = _sourceItemMappings[item.MappingLinkEntityItem.TargetColumn] as SourceItemEntity;
                    SourceEntity sei = si.Source;
                    string value = p.NewValues[item.IndexOfItem].Replace("'", "''");
                    string set = string.Format("[{0}] = {1}", si.Name, FixNull(value, si));
                    if (!sets.ContainsKey(sei))
                    {
                        sets.Add(sei, set);
                    }
                    else
                    {
                        sets[sei] = sets[sei] + ", " + set;
                    }
                }

                // One UPDATE is emitted per table that has SET entries. Rows are matched on the
                // key columns' new values, and a null key value becomes IS NULL.
                foreach (SourceEntity sei in sets.Keys)
                {
                    StringBuilder where = new StringBuilder("WHERE");
                    TaskEntity tt = TargetTask;
                    string name = "";
                    for (int j = 0; j < MappingLinks.Count; j++)
                    {
                        MappingLinkEntity mi = MappingLinks[j];
                        if (!mi.DisplayOnly && mi.IsKey)
                        {
                            name = ((LORBEFEN.EntityClasses.SourceItemEntity)_sourceItemMappings[mi.TargetColumn]).Name;
                            if (p.NewValues[j] != null)
                            {
                                where.AppendFormat(
                                    " [{0}] = '{1}' AND",
                                    name,
                                    p.NewValues[j].Replace("'", "''").Replace("\0", @"' + CHAR(0) + '"));
                            }
                            else
                                where.AppendFormat(" [{0}] IS NULL AND", name);
                        }
                    }
                    where.Length = where.Length - 4;
                    if (where.Length < 5)
                    {
                        where.Length = 0;
                        where.Append("");
                    }
                    if (sei.Owner == null || sei.Owner == "")
                        query.AppendFormat("UPDATE [{0}] SET {1}\r\n{2}", sei.Name, sets[sei], where.ToString() + "\r\n");
                    else
                        query.AppendFormat("UPDATE [{0}].[{1}] SET {2}\r\n{3}", sei.Owner, sei.Name, sets[sei], where.ToString() + "\r\n");
                }

                // Inserts are written only for the root table found above, with the owner prefix
                // added when one is set.
                if (inserts_v.ContainsKey(childTar))
                {
                    if (childTar.Owner == null || childTar.Owner == "")
                        query.AppendFormat("INSERT INTO [{0}] ({1}) VALUES ({2})\r\n", childTar.Name, (string)inserts_c[childTar], (string)inserts_v[childTar]);
                    else
                        query.AppendFormat("INSERT INTO [{0}].[{1}] ({2}) VALUES ({3})\r\n", childTar.Owner, childTar.Name, (string)inserts_c[childTar], (string)inserts_v[childTar]);
                }

                // Per-row collections are cleared so the next pivot row starts empty.
                sets.Clear();
                inserts_v.Clear();
                inserts_c.Clear();
                pivotValues.Clear();
            }

            query.Append("COMMIT TRAN");

            try
            {
                string qu = query.ToString();
                qu = qu.PrefixQuoted(false);
                ExecuteQuery(qu);
                // Reached only when ExecuteQuery did not throw.
                progressEntry.AddAmount(updates.Count);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs a whole script against the target. The connection string is converted from OLE DB
        /// form, and CheckAndLogonUser may rewrite it by ref when impersonation applies. The
        /// connection and the impersonation are both released when their using blocks end.
        /// </summary>
        private void ExecuteQuery(string query)
        {
            OLEDBDataSource ds = this._targetDiagram.DSB as OLEDBDataSource;
            if (ds == null)
            {
                ds = ((LinkedServer)this._targetDiagram.DSB).Direct;
            }
            string conString = DataSourceEntity.SqlClientImportConnectionString(ds.OLEDBConnectionString);

            using (var impersonation = Impersonation.CheckAndLogonUser(ds, ref conString))
                using (SqlConnection data = new SqlConnection(conString))
                {
                    data.Open();
                    using (IDbCommand cmd = new SqlCommand(query, data))
                    {
                        cmd.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
        }

        /// <summary>
        /// Builds one DELETE per pivot row against the root table, matching on the key columns' old
        /// values, and runs them all in one transaction.
        /// </summary>
        public void ConsolidateDeletes_Regular(ModificationType modification, ConsolidationActions deletes, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            List<string> ttColumns = TargetColumns;
            StringBuilder query = new StringBuilder();
            query.Append("BEGIN TRAN\r\n");

            SourceEntity childTar = FindTargetDiagram().Sources[0];
            while (childTar.SourceSourceAsChild.Count > 0)
            {
                childTar = childTar.SourceSourceAsChild[0].Parent;
            }

            if (hasChildren(childTar))
            {
                throw new Exception("There are related tables in the diagram, this is not allowed");
            }

            for (int i = 0; i < deletes.Count; i++)
            {
                Pivot p = deletes[i];
                StringBuilder where = new StringBuilder("WHERE");
                for (int j = 0; j < MappingLinks.Count; j++)
                {
                    MappingLinkEntity mi = MappingLinks[j];
                    if (!mi.DisplayOnly && mi.IsKey)
                    {

                        string name = ((LORBEFEN.EntityClasses.SourceItemEntity)_sourceItemMappings[mi.TargetColumn]).Name;
                        // A null old key matches IS NULL. When the pivot does not tell null from
                        // empty, an empty key matches either: ([Code] = '' OR [Code] IS NULL).
                        // Other values match exactly, with quotes doubled.
                        if (p.OldValues[j] == null)
                        {
                            where.AppendFormat(" [{0}] IS NULL AND", name);
                        }
                        else if (!p.DiffNullAndEmpty && p.OldValues[j] == "")
                        {
                            where.AppendFormat(" ([{0}] = '{1}' OR [{0}] IS NULL) AND", name, p.OldValues[j].Replace("'", "''"));
                        }
                        else
                        {
                            where.AppendFormat(" [{0}] = '{1}' AND", name, p.OldValues[j].Replace("'", "''"));
                        }
                    }
                }
                where.Length = where.Length - 4;

                if (childTar.Owner == null || childTar.Owner == "")
                    query.AppendFormat("DELETE FROM [{0}] {1}\r\n", childTar.Name, where.ToString());
                else
                    query.AppendFormat("DELETE FROM [{0}].[{1}] {2}\r\n", childTar.Owner, childTar.Name, where.ToString());
            }

            query.Append("COMMIT TRAN");

            try
            {
                string qu = query.ToString();
                qu = qu.PrefixQuoted(false);
                ExecuteQuery(qu);
                // Progress is counted only after the batch has executed.
                progressEntry.AddAmount(deletes.Count);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns a list of primairy keys
        /// </summary>
        /// <returns></returns>
        private Hashtable GetPrimairyKeys()
        {
            // Temporarily reselects and renames items so that an import yields a table of key
            // values. Primary keys become P<TempName>_n, child-relation columns F..._n and
            // parent-relation columns R..._n, and all other items are deselected. Each mapping key
            // column is then renamed K_0, K_1 and so on. The original selection and captions are
            // restored after the import.
            this._targetDiagram.Save(true);
            List<string> ttColumns = TargetColumns;
            System.Collections.Hashtable oldselected = new System.Collections.Hashtable();
            foreach (SourceEntity s in this._targetDiagram.Sources)
            {
                int pktel = 0, fktel = 0, rktel = 0;
                ArrayList pks = TargetPrimaryKeys[s] as ArrayList;
                if (pks == null)
                {
                    pks = new ArrayList();
                }

                foreach (SourceItemEntity si in s.SourceItems)
                {
                    oldselected.Add(si, new object[] { si.IsSelected, si.Caption });

                    if (pks != null && pks.Contains(si.Name))
                    {
                        si.IsSelected = true;
                        // Counters run per source. With TempName "T1", the second primary key
                        // column becomes "PT1_1".
                        si.Caption = "P" + s.TempName + "_" + (pktel++).ToString();
                    }
                    else if (si.SourceRelationsAsChild.Count > 0)
                    {
                        si.IsSelected = true;
                        si.Caption = "F" + s.TempName + "_" + (fktel++).ToString();
                    }
                    else if (si.SourceRelationsAsParent.Count > 0 )
                    {
                        si.IsSelected = true;
                        si.Caption = "R" + s.TempName + "_" + (rktel++).ToString();
                    }
                    else
                        si.IsSelected = false;

                }
            }

            int nr = 0;
            int antKeys = MappingLinks.Count;
            ArrayList targetCols = new ArrayList(antKeys);
            ArrayList posts = new ArrayList(antKeys);
            for (int i = 0; i < antKeys; i++)
            {
                MappingLinkEntity mi = MappingLinks[i];
                if (mi.IsKey)
                {
                    if (!targetCols.Contains(mi.TargetColumn))
                        targetCols.Add(mi.TargetColumn);
                    SourceItemEntity si = _sourceItemMappings[mi.TargetColumn] as SourceItemEntity;
                    si.IsSelected = true;
                    // Key captions override any P/F/R caption given above, so the imported table
                    // exposes the keys as K_0, K_1 and so on, in mapping order.
                    si.Caption = "K_"+(nr++);
                    if (!posts.Contains(si.Caption))
                        posts.Add(si.Caption);
                }
            }

            Imports i1 = new Imports(this.MainTask, this.the_context);
            // The import writes to a table named from the diagram name plus "__$PRIMARY_KEYS". The
            // name read below adds the system prefix and "IMPORTED_".
            i1.ImportDiagram(this._targetDiagram, _targetDiagram.Name + "__$PRIMARY_KEYS");

            string isuffix = "IMPORTED_" + this._targetDiagram.Name + "__$PRIMARY_KEYS";
            string t = System.Prefix.Value + isuffix;

            DataTable dt = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(-1), "SELECT * FROM [" + t + "] order by 1,2");
            Hashtable pivotValues = new Hashtable();
            string key = "";

            //reconnect selected to columns
            foreach (SourceItemEntity si in oldselected.Keys)
            {
                // Marks restored items as saved, so the temporary renaming is not treated as a
                // pending change.
                si.IsSelected = (bool)((object[])oldselected[si])[0];
                si.Caption = (string)((object[])oldselected[si])[1];
                si.FlagAsSaved();
            }

            foreach (DataRow r in dt.Rows)
            {
                key = "";
                // Grows the key one K_ column at a time and stores each prefix. With K_0 "A" and
                // K_1 "B", both "A#" and "A#B#" map to the row. The first row seen for a key wins,
                // and empty values add nothing to the key.
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    if (r.Table.Columns.Contains("K_" + j))
                    {
                        string value = r["K_" + j].ToString();
                        if (value != "")
                            key += value + "#";
                        if (!pivotValues.ContainsKey(key))
                            pivotValues.Add(key, r);
                    }
                }
            }
            // Drops the temporary imported table once its rows are in memory.
            i1.ExecuteSQL("DROP TABLE [" + t + "]");
            return pivotValues;
        }

        /// <summary>
        /// keyList must end in ", ", which is cut off. An empty list makes Substring throw. "[Id],
        /// [Code], " gives the column list "[Id], [Code]" and the name part "Id_ Code".
        /// </summary>
        private string createIndex(string tableName, string keyList)
        {
            string ret = "";
            keyList = keyList.Substring(0, keyList.Length - 2);
            string keyName = keyList.Replace(",", "_").Replace("[", "").Replace("]", "");

            // AND binds tighter than OR, so creation is skipped when the table already has a
            // clustered index (indid 1) or an index with the generated name exists anywhere.
            // Otherwise a nonclustered index is built on the PRIMARY filegroup.
            ret = "if(select count(1)\r\n" +
                "FROM SYSINDEXES idx\r\n" +
                "INNER JOIN SYSOBJECTS tbl ON idx.[id] = tbl.[id]\r\n" +
                "WHERE tbl.name = N'" + tableName + "' and idx.indid = 1\r\n" +
                "or idx.name = N'" + tableName + "_" + keyName + "_idx')=0\r\n";

            ret += "CREATE INDEX[" + tableName + "_" + keyName + "_idx] ON [" + tableName + "](" + keyList + ") ON [PRIMARY]";
            return ret;
        }

        private string getCreateIndexAndKeys(string indexTable)
        {
            // Refills _sourceItemMappings before key columns are resolved through it. Non-display
            // key links are listed in mapping order.
            List<string> ttColumns = TargetColumns;
            string keyList = "";
            foreach (MappingLinkEntity mti in MappingLinks)
            {
                if (!mti.DisplayOnly && mti.IsKey)
                {
                    keyList += "[" + ((SourceItemEntity)_sourceItemMappings[mti.TargetColumn]).Name + "], ";
                }
            }
            return createIndex(indexTable, keyList);
        }

        private string getCreateIndexString()
        {
            bool index;
            int tn;
            bool bn;
            // Only the index flag is used here. The other two options are read and ignored.
            this.MainTask.ConsolidationTask[0].GetDBOptions(out index, out tn, out bn);

            if (index)
            {
                // The index goes on the diagram's first source table, named without an owner.
                string targetTable = FindTargetDiagram().Sources[0].Name;
                return getCreateIndexAndKeys(targetTable);
            }
            return "";
        }

        /// <summary>
        /// True when the source is the parent of at least one relation, meaning it has child
        /// tables.
        /// </summary>
        private bool hasChildren(SourceEntity source)
        {
            if (source.SourceSourceAsParent.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects the source and then all of its descendants, depth first, with each parent
        /// listed before its children.
        /// </summary>
        internal void GetChildSources(SourceEntity source, ArrayList sources)
        {
            sources.Add(source);
            foreach (SourceSourceEntity src in source.SourceSourceAsParent)
            {
                GetChildSources(src.Child, sources);
            }
        }
        /// <summary>
        /// A non-blank value is simply quoted, since its quotes were already doubled. A blank or
        /// whitespace value becomes NULL for value-type columns such as int or DateTime. For
        /// reference-type columns it stays a quoted string, so "  " gives '  '.
        /// </summary>
        private string FixNull(string val, SourceItemEntity si)
        {
            if (val.Trim().Length > 0)
            {
                return string.Format("'{0}'", val);
            }

            // The cache key keeps empty brackets for a missing owner, for example
            // "[].[Orders].[Qty]".
            string key = string.Format(@"[{0}].[{1}].[{2}]", si.Source.Owner, si.Source.Name, si.Name);
            if (!_fixNullHT.ContainsKey(key))
            {
                OLEDBDataSource ds = this._targetDiagram.DSB as OLEDBDataSource;
                if (ds == null)
                {
                    ds = ((LinkedServer)this._targetDiagram.DSB).Direct;
                }

                using (SqlConnection data = new SqlConnection(DataSourceEntity.SqlClientImportConnectionString(ds.OLEDBConnectionString)))
                {
                    // TOP 0 returns no rows but still yields the column's schema. A one-part table
                    // name is used when there is no owner.
                    string sql = string.Format(@"SELECT TOP 0 Field = [{2}] FROM [{0}].[{1}]", si.Source.Owner, si.Source.Name, si.Name);
                    if (si.Source.Owner == null || si.Source.Owner == "")
                        sql = string.Format(@"SELECT TOP 0 Field = [{1}] FROM [{0}]", si.Source.Name, si.Name);

                    data.Open();
                    using (IDbCommand cmd = new SqlCommand(sql, data))
                    {
                        // CloseConnection makes closing the reader close the connection as well.
                        using (IDataReader r = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            // Read returns false here because there are no rows. The schema table
                            // is still available afterwards.
                            r.Read();
                            string dtString = r.GetSchemaTable().Rows[0]["DataType"].ToString();
                            var dt = Type.GetType(dtString);
                            // Value types cannot hold a blank string, so a blank is written as
                            // NULL for them.
                            this._fixNullHT[key] = dt.IsValueType;
                            r.Close();
                        }
                    }
                }
            }

            if ((bool)this._fixNullHT[key])
            {
                return "NULL";
            }
            else
            {
                return "'" + val + "'";
            }
        }
    }
}
