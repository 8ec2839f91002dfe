using LORBEFEN.CodeLibrary;
using LORBEFEN.CollectionClasses;
using LORBEFEN.Core;
using LORBEFEN.Datasource;
using LORBEFEN.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace LORBEFEN.Processing
{
    public class MappingMetaEngine
    {
        protected Context the_context;
        private DatasourceBase _dsb;
        private ArrayList _sourceColumns = null;
        internal DiagramEntity _sourceDiagram = null;

        // Mapping entity
        protected MappingEntity _mappings;

        /// <summary> On demand loaded </summary>
        private MappingLinkCollection _mappingLinks;

        internal Hashtable _sourceItemMappings = new Hashtable();

        private MappingMetaEngine()
        { // It should not be loaded without context
        }

        public MappingMetaEngine(Context context)
        {
            the_context = context;
        }

        public Context TheContext { get { return the_context; } }

        public virtual bool CanUpdatePartOfKey { get { return false; } }
        public virtual bool SortTargets { get { return true; } }

        /// <summary>
        /// Builds a selection on tableName limited to the rows whose ICM_RowID is a key in
        /// actions.Actions, or to the rows that are not, when actions.Inverted is set. Returns the
        /// SELECT text only; the caller runs it while the temp table still exists. A connection
        /// passed in is opened if closed and left open; one created here is disposed on exit.
        /// </summary>
        public string PrepareSelectionAndSql(UpdateActions actions, string tableName, string orderby, SqlConnection sqlconn = null)
        {
            string sql;
            bool doDispose = sqlconn == null;
            if (doDispose)
            {
                string connstr = DataSourceEntity.SqlClientImportConnectionString(null);
                sqlconn = new SqlConnection(connstr);
            }

            try
            {

                if (sqlconn.State == System.Data.ConnectionState.Closed) { sqlconn.Open(); }

                using (var oleconn = DataSourceEntity.ImportConnection())
                {
                    oleconn.Open();
                    // RunID is part of the name, so runs of one solution side by side each have
                    // their own TempSelection table under the prefix.
                    string tempSel = String.Format("{0}TempSelection{1}", System.Prefix.Value, System.Prefix.RunID);

                    // Dropping first lets a table left by an earlier call be replaced, so CREATE
                    // TABLE does not fail.
                    string dropSQL = SQLBuilder.DropObject(tempSel, "table");
                    Job.ExecuteDirectNQ(oleconn, dropSQL, true);
                    sql = String.Format("CREATE TABLE [{0}] (ID INT NOT NULL, Action INT NOT NULL)", tempSel);

                    Job.ExecuteDirectNQ(oleconn, sql, true);
                    // Each key of actions.Actions becomes one row; ID and Action are filled from
                    // the key and the UpdateAction.
                    var records = new KeyValueReader<int, UpdateAction>(actions.Actions);
                    // TableLock locks the whole table for the bulk copy. That is acceptable
                    // because the table was just created for this call.
                    using (var sbc = new SqlBulkCopy(sqlconn, SqlBulkCopyOptions.TableLock, null))
                    {
                        sbc.DestinationTableName = String.Format("[{0}]", tempSel);
                        sbc.BulkCopyTimeout = Settings.GetSqlTimeOut_ICM_DATA;
                        sbc.WriteToServer(records);
                    }
                    // The index is built after the load, so the copy does not maintain it row by
                    // row. UNIQUE makes the build fail if the same ID arrives twice.
                    sql = String.Format("CREATE UNIQUE NONCLUSTERED INDEX [IX_{0}] ON [{0}] (ID ) WITH( PAD_INDEX = OFF, FILLFACTOR = 100, STATISTICS_NORECOMPUTE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)", tempSel);
                    Job.ExecuteDirectNQ(oleconn, sql, true);
                    // The LEFT JOIN with B.ID IS NULL keeps the rows of tableName that have no
                    // action. The INNER JOIN keeps only those with one.
                    if (actions.Inverted)
                    {
                        sql = String.Format("Select  A.* from [{0}] A LEFT JOIN [{1}] B ON A.ICM_RowID = B.ID WHERE B.ID IS NULL {2}", tableName, tempSel, orderby);
                    }
                    else
                    {
                        sql = String.Format("Select  A.* from [{0}] A INNER JOIN [{1}] B ON A.ICM_RowID = B.ID {2}", tableName, tempSel, orderby);
                    }
                }
            }
            finally
            {
                if (doDispose) {
                    sqlconn.Dispose();
                }
            }
            return sql;
        }

        /// <summary>
        /// Reads the datasource for the source-database.
        /// </summary>

        public TDatasource Datasource<TDatasource>()
            where TDatasource : DatasourceBase
        {
            DataSourceEntity dse = MainTask.DataSource;
            // Reloads the cached datasource when none is held yet or when the task's
            // SequenceChangeNumber has moved past the cached one.
            if (_dsb == null || _dsb.SequenceChangeNumber < dse.SequenceChangeNumber)
            {
                try
                {
                    // Any failure in GetDatasource or in the cast is reported as a wrong
                    // datasource type, and the original exception is lost.
                    _dsb = (DatasourceBase)(TDatasource)dse.GetDatasource();
                }
                catch
                {
                    throw new Exception("Only datasources of the type " + typeof(TDatasource).Name + " are allowed");
                }
                _dsb.SequenceChangeNumber = dse.SequenceChangeNumber;

            }
            return (TDatasource)_dsb;
        }
        /// <summary>
        /// maxLevel -1 keeps the importer's own MaxLevel. When ask is false the import runs with
        /// RecurseFlags.Silent.
        /// </summary>
        public virtual void Import(bool ask, int maxLevel)
        {
            DiagramEntity sourceDiagram = FindSourceDiagram();
            var importer = new Imports(this.MainTask, this.the_context);
            if (maxLevel != -1)
            {
                importer.MaxLevel = maxLevel;
            }

            RecurseFlags flags = ask ? 0 : RecurseFlags.Silent;
            try
            {
                importer.RecursiveImport(sourceDiagram.Task, true, flags);
            }
            finally
            {
                string t = String.Format("{0}IMPORTED_{1}", System.Prefix.Value, sourceDiagram.Task.Name);
                using (var sql = DataSourceEntity.SqlClientImportConnection)
                {
                    var cmd = new SqlCommand(String.Format(
                        "IF OBJECT_ID(N'[{0}]', N'U') IS NOT NULL SELECT COUNT(1) FROM [{0}] ELSE SELECT CAST(-1 as INT)", t), sql);
                    var result = cmd.ExecuteScalar();
                    the_context[StatisticsKey.SourceCount] = result.ToString();
                  
                }
            }
        
        }
        /// <summary>
        /// Searches and checks taskarray for the diagram designated as `source' in the mappings.
        /// The diagram is stored in the 'sourcediagram' member and returned. If there is not (yet)
        /// a diagram that can be used as source, null is returned and the sourcediagram is null.
        /// </summary>
        /// <returns>The diagram to be used as source</returns>
        public DiagramEntity FindSourceDiagram()
        {
            // Cleared first, so a failed search never leaves a diagram from an earlier call.
            _sourceDiagram = null;
            foreach (TaskEntity t in Core.Settings.Solution.Tasks)
            {
                // Only the first diagram of each task is compared, and the name match ignores
                // case. The first matching task wins.
                if (t.Diagram.Count > 0)
                {
                    DiagramEntity dr = t.Diagram[0];
                    if (dr.Name.ToLower() == _mappings.Source.ToLower())
                    {
                        _sourceDiagram = dr;
                        return dr;
                    }
                }
            }
            return null;
        } // FindSourceDiagram

           /// <summary> 
           /// Return the source diagram from source
           /// name.
           /// </summary>
        public DiagramEntity SourceDiagram { get { return FindSourceDiagram(); } }

        /// <summary>
        /// Checks if the source of the current mapping is available.
        /// </summary>
        /// <returns>an empty string if the source is found, otherwise a message</returns>
        public string CheckSourceAvailability()
        {
            string source = this.Mappings.Source;
            // Compares the ToString of each ObjectDef with the mapped source, ignoring case.
            foreach (object s in this.Sources)
            {
                if (s.ToString().ToUpper() == source.ToUpper()) { return string.Empty; }
            }
            return "The source " + source + " is not available.";
        }

        /// <summary>
        /// Checks if the target of the current mapping is available.
        /// </summary>
        /// <returns>an empty string if the target is found, otherwise a message</returns>
        public string CheckTargetAvailability()
        {
            string target = this.Mappings.Target;
            foreach (String s in (this as IMappingMetaService).Targets)
            {
                if (s.ToString().ToUpper() == target.ToUpper()) { return string.Empty; }
            }
            return "The target " + target + " is not available.";
        }

        private bool sourceColumnAvailable(string fieldName)
        {
            // A null or empty field name counts as available, so unmapped sides of a link are not
            // reported.
            if (string.IsNullOrEmpty(fieldName)) { return true; }
            foreach (string s in this.SourceColumns)
            {
                if (s.ToUpper() == fieldName.ToUpper()) { return true; }
            }
            return false;
        }

        private bool targetColumnAvailable(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName)) { return true; }
            foreach (string s in (this as IMappingMetaService).TargetColumns)
            {
                if (s.ToUpper() == fieldName.ToUpper()) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Checks if the fields of the current mapping are still available.
        /// </summary>
        /// <returns>an empty string if all fields are found, otherwise a message listing the missing fields</returns>
        public string CheckMappingsAvailability()
        {
            var sbHeader = new System.Text.StringBuilder();
            sbHeader.Append("The following mapping fields are no longer available, continue?\r\n");
            var sbFields = new System.Text.StringBuilder();
            foreach (MappingLinkEntity m in MappingLinks)
            {
                if (!sourceColumnAvailable(m.SourceColumn)) { sbFields.AppendFormat("source field '{0}'\r\n", m.SourceColumn); }
                // For display-only links the target column is looked up among the source columns,
                // but it is still reported under "source field".
                if (m.DisplayOnly)
                {
                    if (!sourceColumnAvailable(m.TargetColumn)) { sbFields.AppendFormat("source field '{0}'\r\n", m.TargetColumn); }
                }
                else
                {
                    if (!targetColumnAvailable(m.TargetColumn)) { sbFields.AppendFormat("target field '{0}'\r\n", m.TargetColumn); }
                }
            }
            // The header is returned only when at least one field is missing. Otherwise an empty
            // string means all fields are present.
            if (sbFields.Length == 0) { return ""; }
            return (sbHeader.ToString() + sbFields.ToString());
        }

        /// <summary>
        /// Retrieve the list of sources (diagrams)
        /// </summary>
        /// <returns>a list of objectdef objects.</returns>
        public ArrayList Sources
        {
            get
            {
                var list = new ArrayList();
                foreach (TaskEntity task in Core.Settings.Solution.Tasks)
                {
                    // Only tasks whose ClassName is "diagram" count as sources. The list is sorted
                    // by ObjectDef's own ordering.
                    if (task.ClassName.ToLower() == "diagram")
                    {
                        if (task.Diagram.Count > 0)
                        {
                            list.Add(new ObjectDef(task.Diagram[0]));
                        }
                    }
                }
                // Let's sort the list!
                list.Sort();
                return list;
            }
        }

        /// <summary>
        /// Gets or sets the object to insert into.
        /// </summary>
        public MappingEntity Mappings
        {
            get { return _mappings; }
            set
            {
                // The links are replaced only when a different entity is assigned. The statistics
                // check runs on every set, including a repeat of the same value.
                if (_mappings != value)
                {
                    _mappingLinks = value.MappingLink;
                    _mappings = value;
                }
                CheckStatisticsInstance();
            }
        }

        public void CheckStatisticsInstance()
        {
            IStatistics stat = StatisticsFactory.CreateStatistics(this, StatisticsFactory.EntityType.Audit);
            // Keeps the existing statistics object when it already has the type the factory
            // produces, so counters gathered so far are not reset.
            if (the_context.Statistics != null && the_context.Statistics.GetType().Equals(stat.GetType()))
            {
                return;
            }
            the_context.Statistics = stat;

        }                          


        /// <summary>
        /// Gets the iterator to iterate over all mapping-links.
        /// </summary>
        public MappingLinkCollection MappingLinks
        {
            get
            {
                if (_mappingLinks == null)
                {
                    _mappingLinks = _mappings.MappingLink;
                }
                return _mappingLinks;
            }
        }

        public virtual TaskEntity MainTask
        {
            // Expects the mapping to have at least one ConsolidationTask; otherwise the index
            // throws.
            get { return this._mappings.ConsolidationTask[0].Task; }
        }

        /// <summary>
        /// Gets the list of columns of the source-table.
        /// </summary>
        /// Retrieve the source-table column names.
        /// <returns>A list containing the column names.</returns>
        public ArrayList SourceColumns
        {
            get
            {
                // Re-queried from the database on every get, so the result reflects the current
                // IMPORTED_ table.
                _sourceColumns = new ArrayList();
                string tablename = System.Prefix.Value + "IMPORTED_" + _mappings.Source;
                // ICM_RowID is excluded, so the staging row id never shows up as a mappable
                // column.
                string retrieveQry = "SELECT c.[Name] ColName FROM sysobjects o JOIN syscolumns c ON o.id = c.id WHERE o.[Name] = N'{0}' AND c.[name] <> N'ICM_RowID' ORDER BY c.[name]";
                // The single quote is doubled because the table name is placed inside the N'...'
                // literal.
                using (var dr = OleDbHelper.ExecuteReader(DataSourceEntity.ImportConnection(), String.Format(retrieveQry, tablename.Replace("'", "''")), CommandType.Text,
                    Core.Settings.GetSqlTimeOut_ICM_DATA))
                {
                    while (dr.Read()) { _sourceColumns.Add(dr.GetString(0)); }
                    dr.Close();
                }
                return _sourceColumns;
            }
        }

        /// <summary>
        /// Retrieves the type ID belonging to the consolidation.
        /// </summary>
        public int TypeID
        {
            get
            {
                // Both TypeID and Name need an ICMModuleAttribute placed directly on the concrete
                // type, since inherited attributes are not searched.
                object[] a = this.GetType().GetCustomAttributes(typeof(LORBEFENModuleAttribute), false);
                if (a.Length == 0) { throw new Exception("Consolidation has no ConsolidationAttribute"); }
                return ((LORBEFENModuleAttribute)a[0]).TypeID;
            }
        }

        /// <summary>
        /// Retrieves the name belonging to the consolidation.
        /// </summary>
        public string Name
        {
            get
            {
                object[] a = this.GetType().GetCustomAttributes(typeof(LORBEFENModuleAttribute), false);
                if (a.Length == 0) { throw new Exception("Consolidation has no ConsolidationAttribute"); }
                return ((LORBEFENModuleAttribute)a[0]).Name;
            }
        }
       

    } // MappingMetaEngine
}
