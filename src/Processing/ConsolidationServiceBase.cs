/*
 * Base class for consolidation services. The constructor refuses to build an unlicensed service.
 * Import first runs the inherited source import, then has the derived class import the target.
 * During the target import it switches the number decimal separator, records start, result and row
 * count in the context statistics, and restores the separator afterwards. Exception and work table
 * names combine the global prefix, the service's ConsolidationPrefix and the first mapping task's
 * name, so derived classes must implement IConsolidationService.
 */
using LORBEFEN.CodeLibrary;
using LORBEFEN.Core;
using LORBEFEN.Datasource;
using LORBEFEN.EntityClasses;
using qx.license;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

namespace LORBEFEN.Processing
{
    public abstract class ConsolidationServiceBase : MappingMetaEngine
    {
        /// <summary>
        /// Messages gathered during mapping; GetMessages hands them over and starts a fresh list.
        /// </summary>
        private List<string> _msges = new List<string>();


        public ConsolidationServiceBase(Context context)
            : base(context)
        {
            // IsLicensed is virtual and runs here, so a derived override executes before the
            // derived constructor body has set any of its own fields.
            if (!IsLicensed(LicenseType.Runtime))
            {
                throw new NotLicensedException(GetType().Name, LicenseType.Runtime);
            }
        }

        public new Context TheContext { get { return the_context; } }
       
        public virtual bool IsLicensed(LicenseType type)
        {
            // Active license settings grant every license type without checking the module
            // attribute.
            if (qx.license.SYVIVOLicense.Instance.SettingsActive) { return true; }
            return ModuleRequireLicenseAttribute.HasLicense(this, type);
        }

        /// <summary>
        /// Returns the Table Name of the Exception Table
        /// </summary>
        public string GetExceptionTableName
        {
            get 
            {
                var thiscontext = this as IConsolidationService;
                // With prefix "P_", ConsolidationPrefix "C" and first task "Orders", this yields
                // "P_IMPORTED_COrders_EXCEPTIONS"; Mappings.Task must hold at least one entry.
                return System.Prefix.Value + "IMPORTED_" + thiscontext.ConsolidationPrefix + thiscontext.Mappings.Task[0].Name + "_EXCEPTIONS"; 
            }
        }

        /// <summary>
        /// Gets a list of strings from a list of source names
        /// </summary>
        /// <param name="list">the ArrayList containing column source names</param>
        /// <returns>a List<string> containing strings</returns>
        protected List<string> GetNamesFromSources(System.Collections.IEnumerable list)
        {
            var simpleList=new List<string>();
            foreach (object o in list)
            {
                // Each item is reduced to its ToString text, so any enumerable of source objects
                // works; a null item would throw here.
                simpleList.Add(o.ToString());
            }
            return simpleList;
        }

        #region IMapingMetaService & IConsolidationService Implementation

        //FIELDS
        private List<MandatoryFieldEntry> _emptyMFEList = new List<MandatoryFieldEntry>();

        /// <summary>
        /// Adds a message to the message list
        /// </summary>
        /// <param name="msg"></param>
        public void AddMsg(string msg)
        {
            _msges.Add(msg);
        }

        /// <summary>
        /// Returns the messages generated on the mapping process
        /// </summary>
        /// <returns>a List of strings with the messages</returns>
        public List<string> GetMessages()
        {
            // Swapping in a new list means each message is returned by exactly one call, and a
            // second call right after returns an empty list.
            List<string> toReturn = _msges;
            _msges = new List<string>();
            return toReturn;
        }

        /// <summary>
        /// Returns true if the service needs a Primary Key property for operation
        /// </summary>
        public virtual bool PrimaryKeyRequired
        {
            get { return false; }
        }

        /// <summary>
        /// Does the consolidation engine rename the Primary Key?
        /// </summary>
        public virtual bool UseRealPrimaryKeyName
        {
            get { return true; }
        }
        /// <summary>
        /// Are supported the handling of empty cells?
        /// </summary>
        public virtual bool SupportsEmptyHandling
        {
            get { return false; }
        }

        /// <summary>
        /// Returns a list of Mapping fields prohibited to be empty.
        /// </summary>
        public virtual List<MandatoryFieldEntry> MandatoryFields
        {
            // The same empty list instance is returned on every call, so callers adding to it
            // would change it for later callers too.
            get { return _emptyMFEList; }
        }

        
        #endregion


        #region IConsolidationServiceImplementation

        public virtual DatasourceBase TargetDataSource
        {
            get
            {
               // Picks the first task whose first diagram's name matches the mapping target,
               // ignoring case; tasks without diagrams are skipped and null is returned when
               // nothing matches.
               foreach(TaskEntity t in Settings.Solution.Tasks)
                {
                    if(t.Diagram.Count>0)
                    {
                        DiagramEntity diag = t.Diagram[0];
                        if(diag.Name.ToLower()==_mappings.Target.ToLower())
                        {
                            return diag.DSB;
                        }
                    }
                }
                return null;
            }
        }

        public override void Import(bool ask, int maxLevel)
        {
            // Only the first consolidation task of the main task drives this import.
            ConsolidationTaskEntity cte = this.MainTask.ConsolidationTask[0];
            this.the_context.UpdateActivity(Settings.Solution.Name, cte.Task.Name, "Import source");
            // Blocking activity updates keeps the source import from overwriting the "Import
            // source" activity; the finally block unblocks it even when the import throws.
            this.the_context.BlockActivityUpdates = true;
            try
            {
                base.Import(ask, maxLevel);
            }
            finally
            {
                this.the_context.BlockActivityUpdates = false;
            }

            var ci = CultureInfo.CurrentCulture;
            var dec = ci.NumberFormat.NumberDecimalSeparator;
            string decSep = cte.DecimalSeparator;
            // An empty configured separator leaves the culture's own separator in place.
            if (decSep != "")
            {
                ci.NumberFormat.NumberDecimalSeparator = decSep;
            }

            try
            {
                // The filter with its table prefixes resolved for the target data source.
                string targetFilter = cte.GetTargetFilter();
                // The call may rewrite targetFilter through the ref parameter before it is passed
                // on.
                System.Procedures.CheckTablePrefixes(ref targetFilter, TargetDataSource);
                the_context[StatisticsKey.StartImportTarget] = System.DateTime.Now;
                the_context.Start(StatisticsKey.ImportTarget);
                this.the_context.UpdateActivity(Settings.Solution.Name, cte.Task.Name, "Import target");
                // This amount is replaced by the counted target rows in the finally block below.
                this.the_context.UpdateAmount(9999, false);
                this.the_context.BlockActivityUpdates = true;
                try
                {
                    CreateAndImportTarget(targetFilter, cte.IsTargetFilterServerSide());
                }
                catch (System.Exception e)
                {
                    the_context.Stop(StatisticsKey.ImportTarget);
                    the_context[StatisticsKey.ImportTargetResult] = "FAIL: " + System.Procedures.ExceptionInfo(e);
                    // The failure is recorded in the statistics before rethrowing, and the finally
                    // block still counts rows and unblocks activity.
                    throw e;
                }
                finally
                {
                    // Unlike the exception table, this name uses the mapping target rather than
                    // the first task's name.
                    string localPrefix = (this as IConsolidationService).ConsolidationPrefix;
                    var localMapping = Mappings;
                    var tableName = System.Prefix.Value + "IMPORTED_" + localPrefix + localMapping.Target;
                    using (var sql = DataSourceEntity.SqlClientImportConnection)
                    {
                        // The query returns -1 instead of failing when the imported target table
                        // does not exist, for example after an import that failed before creating
                        // it.
                        var cmd = new SqlCommand(string.Format(
                            "IF OBJECT_ID(N'[{0}]', N'U') IS NOT NULL SELECT COUNT(1) FROM [{0}] ELSE SELECT CAST(-1 as INT)", tableName), sql);
                        int count = (int)cmd.ExecuteScalar();
                        the_context[StatisticsKey.TargetCount] = count.ToString();
                        the_context.UpdateAmount(count, false);
                    }

                    // Updates are unblocked before the activity is cleared with null, so that
                    // reset is not suppressed.
                    this.the_context.BlockActivityUpdates = false;
                    this.the_context.UpdateActivity(Settings.Solution.Name, cte.Task.Name, null);
                }
                // Reached only when CreateAndImportTarget succeeded, so "OK" is never written
                // after a failure.
                the_context.Stop(StatisticsKey.ImportTarget);
                the_context[StatisticsKey.ImportTargetResult]="OK";
            }
            finally
            {
                // The original separator is restored whether the target import succeeds or throws.
                ci.NumberFormat.NumberDecimalSeparator = dec;
            }
        }

        public bool Streaming { get { return true; }  }

        /// <summary>
        /// For prefix "P_", ConsolidationPrefix "C" and task "Orders" this gives
        /// "P_T_C_Orders_UPDATE"; the insert and delete names differ only in the suffix.
        /// </summary>
        public string UpdateTableName { get{ return string.Format("{0}T_{1}_{2}_UPDATE", System.Prefix.Value, (this as IConsolidationService).ConsolidationPrefix, _mappings.Task[0].Name); } }
        public string InsertTableName { get{ return string.Format("{0}T_{1}_{2}_INSERT", System.Prefix.Value, (this as IConsolidationService).ConsolidationPrefix, _mappings.Task[0].Name); } }
        public string DeleteTableName { get{ return string.Format("{0}T_{1}_{2}_DELETE", System.Prefix.Value, (this as IConsolidationService).ConsolidationPrefix, _mappings.Task[0].Name); } }
        /// <summary>
        /// Called by Import with the filter after its table prefixes are resolved, plus whether the
        /// filter should be applied on the server.
        /// </summary>
        public abstract void CreateAndImportTarget(string targetFilter, bool isServerFilter);

        #endregion
    }
}
