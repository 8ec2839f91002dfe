/*
 * Connects to a Syllabus Plus agent service over WCF net.tcp and imports its entities into SQL
 * Server. One cached channel in the proxy field is reused. TryGetProxy rebuilds it when it is
 * closed or faulted, GetProxy retries that build, and RunOnProxy wraps each service call with one
 * retry on general failures. Import opens an object session on the agent, creates the destination
 * table from the entity's field types, and bulk copies the rows read through SyllabusReader.
 * Sources are the agent's entities split by name suffix into two groups, plus a Links group built
 * from its relations.
 */
using System;
using System.Collections.Generic;
using LORBEFEN.EntityClasses;
using System.ServiceModel;
using System.Threading;
using System.IO;
using System.Configuration;
using LORBEFEN.CodeLibrary;
using SP.Agent;
using System.Data;
using System.Data.SqlClient;
using LORBEFEN.Processing;
using SP.Model;
using System.Data.OleDb;
using LORBEFEN.Core;
using qx.license;

namespace LORBEFEN.Datasource {
    [ModuleRequireLicense(ModuleType.Datasource_SyllabusPlus, LicenseType.Datasaving)]
    [DSCatalogInfo("SyllabusPlus", "Application - Syllabus Plus", typeof(SyllabusPlus), typeof(SyllabusPlusConsolidation), (int)DataSourceType.SyllabusPlus)]
    public class SyllabusPlus : DatasourceBase, ISQLExecuter {

        /// <summary>
        /// Holds the background warm-up thread started by PreStartRegisteredActiveXObjects.
        /// </summary>
        static Thread preLoadThread;
        public static void PreStartRegisteredActiveXObjects() {
            // Runs as a background thread so the warm-up loop does not keep the process alive.
            preLoadThread = new Thread(PreStartRegisteredActiveXObjectsThread);
            preLoadThread.IsBackground = true;
            preLoadThread.Start();
        }

        static string debugLogFile;
        static object debugLogFileLock;
        /// <summary>
        /// Reads the log path once per process; a missing or empty setting disables DebugLog.
        /// </summary>
        static SyllabusPlus() {
            debugLogFileLock = new object();
            debugLogFile = ConfigurationSettings.AppSettings["DebugSyllabusLogFile"];
            SyllabusPlus.DebugLog("Syllabus Consolidation Object Created");
        }

        public static bool DebugLogEnabled {
            get { return !string.IsNullOrEmpty(debugLogFile); }
        }

        public static void DebugLog(string msg) {
            string logFile = debugLogFile;
            if (string.IsNullOrEmpty(logFile)) return;
            // Timestamps are UTC, and the lock keeps concurrent threads from interleaving appends
            // to the file.
            string str = string.Format("{0}: {1}\r\n",
                DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"), msg);
            lock (debugLogFileLock) File.AppendAllText(logFile, str);
        }

        static void PreStartRegisteredActiveXObjectsThread() {
            // Warms the agent for every configured Syllabus data source. Connectors are created
            // once, then retried each second until each has yielded a proxy, and the loop ends
            // when the list is empty.
            List<SyllabusPlus> sps = new List<SyllabusPlus>();

            foreach (DataSourceEntity datasourceEntity in DataSourceEntity.DataSources) {
                if (datasourceEntity.DataSourceType == (int)DataSourceType.SyllabusPlus) {
                    try {
                        // If the created datasource is not a SyllabusPlus, the as-cast gives null
                        // and setting OptionsString throws; the empty catch skips that entry.
                        SyllabusPlus act = datasourceEntity.CreateDatasource() as SyllabusPlus;
                        act.OptionsString = datasourceEntity.ConnectionString;
                        sps.Add(act);
                    }catch { }
                }
            }

            while (true) {
                if (sps.Count == 0) return;

                // Iterating backwards lets RemoveAt drop the current entry without shifting
                // entries not yet visited.
                for (int i = sps.Count - 1; i >= 0; i--) {
                    SyllabusPlus act = sps[i];
                    try {
                        var p = act.TryGetProxy();
                        try {
                            // The connector is removed as soon as a proxy exists, so a failing
                            // Open is not retried; the empty session is opened and closed only to
                            // wake the agent.
                            sps.RemoveAt(i);
                            try {
                                var o = p.Open("", new List<string>(), true, act.ProgID, "", act.SkipCheckProblem, act.SkipCheckTravel);
                                p.Close(o);
                            }
                            catch { }
                        }
                        finally {
                            (p as ICommunicationObject).Abort();
                            (p as ICommunicationObject).Close();
                        }
                    } catch {
                    }
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Endpoint-not-found and timeout errors are rethrown at once. Any other error clears proxy
        /// so the next attempt builds a fresh channel. Trace: the first general failure from run
        /// moves runCount from 0 to 1, sleeps one second and retries; a second failure meets
        /// runCount == 1 and is rethrown, so run executes at most twice. A message containing
        /// "batchstart=" is rethrown without a retry.
        /// </summary>
        public void RunOnProxy(Action<ISyllabusService> run) {
            SyllabusPlus.DebugLog("RunOnProxy called");

            int runCount = 0;
            while(true) {
                try {
                    // The local is not used; reading GetProxy sets the proxy field through
                    // TryGetProxy, and run receives that field.
                    var p = GetProxy;
                } catch(EndpointNotFoundException) {
                    SyllabusPlus.DebugLog("RunOnProxy Failed getting proxy due to endpoint not found");
                    throw;
                } catch(TimeoutException) {
                    SyllabusPlus.DebugLog("RunOnProxy Failed getting proxy due to timeout");
                    throw;
                }catch(Exception) {
                    proxy = null;
                    SyllabusPlus.DebugLog("RunOnProxy Failed getting proxy due to general exception");
                    throw;
                }

                try {
                    run(proxy);
                    SyllabusPlus.DebugLog("RunOnProxy run() success");
                    break;
                }
                catch (EndpointNotFoundException) {
                    SyllabusPlus.DebugLog("RunOnProxy run() failed due to endpoint not found");
                    throw;
                }catch(TimeoutException) {
                    SyllabusPlus.DebugLog("RunOnProxy run() failed due to endpoint timeout");
                    throw;
                }catch(Exception e) {
                    proxy = null;
                    SyllabusPlus.DebugLog("RunOnProxy run() failed due to general exception: "+e.ToString());
                    if (runCount == 1 || (e.Message ?? "").Contains("batchstart=")) { throw; }
                    runCount++;
                    SyllabusPlus.DebugLog("RunOnProxy run() increase runCount to " + runCount);
                    if (runCount == 2) throw;
                    Thread.Sleep(1000);
                    SyllabusPlus.DebugLog("RunOnProxy run() retry");
                }
            }
        }

        /// <summary>
        /// Gives up to two build attempts: the first general failure clears proxy and waits one
        /// second, and the second is rethrown. Endpoint-not-found and timeout errors skip the
        /// retry.
        /// </summary>
        ISyllabusService GetProxy
        {
            get
            {
                int count = 0;
                while (true)
                {
                    try
                    {
						return TryGetProxy();
					}
					catch (EndpointNotFoundException)
					{
						throw;
					}
					catch (TimeoutException)
					{
						throw;
					}
                    catch
                    {
                        proxy = null;
                        count++;
                        if (count == 2) throw;
						Thread.Sleep(1000);
                    }
                }
            }
        }
        ISyllabusService proxy;

		private ISyllabusService TryGetProxy() {
			if (proxy != null) {
				ICommunicationObject pp = proxy as ICommunicationObject;
				// A closed or faulted channel cannot be reused, so it is dropped and rebuilt
				// below.
				if (pp.State == CommunicationState.Closed || pp.State == CommunicationState.Faulted) proxy = null;
			}

			if (proxy is null) {
				// The "Timeout" option is in minutes, with a default of "30", and applies to open,
				// receive and send; int.Parse throws on a non-numeric value.
				string timeoutString = (string)Options["Timeout"] ?? "30";
				SyllabusPlus.DebugLog("TryGetProxy: timeout (mins): "+ timeoutString);
				int timeout = int.Parse(timeoutString);
				NetTcpBinding t = new NetTcpBinding(SecurityMode.None);
				// Raising the message size limit to int.MaxValue lets large entity payloads
				// through, which the binding's smaller default would reject.
				t.MaxReceivedMessageSize = int.MaxValue;
				t.OpenTimeout = new TimeSpan(0, timeout, 0);
				t.ReceiveTimeout = new TimeSpan(0, timeout, 0);
				t.SendTimeout = new TimeSpan(0, timeout, 0);

				object spAgent = Options["SPAgent"];

				// The agent option is placed straight into the host part of the address, so it may
				// carry a host and port.
				ChannelFactory<ISyllabusService> f = new ChannelFactory<ISyllabusService>(t, new EndpointAddress("net.tcp://" + spAgent + "/S4MSPService/rw"));
				proxy = f.CreateChannel();
				(proxy as ICommunicationObject).Open();
			}
			return proxy;
		}

		#region ISQLExecuter Members

		/// <summary>
		/// Runs the text as a non-query on the import connection selected with -1.
		/// </summary>
		public void ExecuteSQL(string sql) {
            OleDbHelper.ExecuteNonQuery(DataSourceEntity.ImportConnection(-1), sql, System.Data.CommandType.Text);
        }
        #endregion

        private SylLang _language;
        public enum SylLang { None, System, English, Dutch }
        /// <summary>
        /// Re-read from the "Language" option on every access: "EN" gives English and "NL" gives
        /// Dutch, compared with case; any other non-empty value or no value gives System. _language
        /// only holds the latest result.
        /// </summary>
        public SylLang Language {
            get {
                object o = Options["Language"];
                if (o != null && o.ToString()!="") {
                    switch (o.ToString()) {
                        case "EN": _language = SylLang.English;
                            break;
                        case "NL": _language = SylLang.Dutch;
                            break;
                        default: _language = SylLang.System;
                            break;
                    }
                } else {
                    _language = SylLang.System;
                }
                return _language;
            }
        }

        public override bool TestConnection() {
            bool ok = false;
            // Agent errors propagate from RunOnProxy; a false result means the agent answered
            // without an active college and is turned into an exception.
            RunOnProxy(x => {
                ok = x.TestConnection(ProgID);
            });
            if(!ok) throw new ApplicationException("ActiveX could be accessed, but there is no active college!");
            return true;
        }

        public void ExecuteSP(string procedureName, SQLParam[] spparams) {
            // The parameters keep the order of spparams and are passed to the stored procedure
            // with the ICM data timeout.
            OleDbParameter[] parameters = new OleDbParameter[spparams.Length];
            int i = 0;
            foreach (SQLParam param in spparams) {
                parameters[i++] = new OleDbParameter(param.Name, param.Data);
            }
            OleDbHelper.ExecuteNonQuery(DataSourceEntity.ImportConnection(-1), procedureName, CommandType.StoredProcedure,
                Settings.GetSqlTimeOut_ICM_DATA, parameters, true);
        }

        public bool TestMode {
            get { return false; }
        }

        public void Import(List<string> columns, string tablename, string entityName, string linkName, string filter) {
            SyllabusObjectSession sylObj = null;
            // Opening the session inside RunOnProxy gives Open the same retry handling; the
            // session is captured through the closure.
            RunOnProxy(p => { 
                sylObj = p.Open(entityName, columns, this.SharedMem, ProgID, filter, SkipCheckProblem, SkipCheckTravel); 
            } );
            Import(sylObj, columns, tablename, entityName, linkName);
        }

        /// <summary>
        /// For an entity import, where linkName is null, a null field list means every field of the
        /// entity, and each Syllabus type name maps to a CLR type; an unlisted type name leaves the
        /// column type null. Link imports make every column a string. The DataBlock then creates
        /// the destination table before the bulk copy.
        /// </summary>
        public void Import(SyllabusObjectSession sylObj, List<string> fields, string tablename, string entityName, string linkName) {
            List<ColumnInfo> columns = new List<ColumnInfo>();
            var dsSource = FindDSSource(entityName, null) as SyllabusPlusBaseSource;
            var entFields = dsSource.Entity.Fields;
            if(linkName==null) {
                if (fields == null) {
                    fields = new List<string>();
                    fields.AddRange(entFields.Keys);
                }
                
                foreach (string fieldName in fields) {
                    SyllabusField sylField = entFields[fieldName];
                    Type t = null;
                    switch (sylField.TypeName) {
                        case "bool":
                            t = typeof(bool);
                            break;
                        case "string":
                            t = typeof(string);
                            break;
                        case "int":
                            t = typeof(int);
                            break;
                        case "DateTime":
                            t = typeof(DateTime);
                            break;
                        case "float":
                            t = typeof(float);
                            break;
                    }
                    ColumnInfo ci = new ColumnInfo(fieldName, t);
                    columns.Add(ci);
                }
                // These two entity names get two key columns; both contain "_", so the check below
                // adds no third.
                if (dsSource.Entity.Name == "Activity_SuggestedDaysInWeek" || dsSource.Entity.Name=="ActivityTemplate_SuggestedDaysInweek") {
                    columns.Add(new ColumnInfo("__$PK0", typeof(string)));
                    columns.Add(new ColumnInfo("__$PK1", typeof(string)));
                }
				// Entity names without an underscore get one key column, __$PK0.
				if (!dsSource.Entity.Name.Contains("_")) {
					columns.Add(new ColumnInfo("__$PK0", typeof(string)));
				}
			} else {
                foreach (string fieldname in fields) {
                    columns.Add(new ColumnInfo(fieldname, typeof(string)));
                }
            }
            
            DataBlock have = new DataBlock(columns, tablename);
            SQLServerExport exporter = new SQLServerExport(this);
            exporter.ExportCreateTable(have);
            // The reader receives RunOnProxy so its own service calls use the same retry handling.
            using (var reader = new SyllabusReader(RunOnProxy, sylObj, columns.Count, linkName)) {
                // TableLock takes a bulk-update lock on the destination table for the whole copy.
                using (SqlBulkCopy bc = new SqlBulkCopy(DataSourceEntity.SqlClientImportConnectionString(), SqlBulkCopyOptions.TableLock)) {
                    bc.BulkCopyTimeout = Settings.GetSqlTimeOut_ICM_DATA;
                    for (int i = 0; i < columns.Count; i++) {
                        // Reader column i goes to table column i + 1, so the table's first column
                        // is never filled from the reader: three reader columns land in ordinals
                        // 1, 2 and 3.
                        bc.ColumnMappings.Add(i, i+1);
                    }
                    bc.DestinationTableName = string.Format("[{0}]",tablename);
                    bc.WriteToServer(reader);
                    bc.Close();
                }
            }
        }

        /// <summary>
        /// These flags come from connection options with string defaults; bool.Parse accepts only
        /// true or false, ignoring case, and throws FormatException on anything else.
        /// </summary>
        public bool SharedMem {
            get { 
                return bool.Parse(GetConnectionOption("SharedMem", "false").ToLower());
            }
        }

        public string ProgID {
            get { return GetConnectionOption("ProgID", "Splus"); }
        }

        public bool WriteBack {
            get {
                // The option key is "WritebackSDB", not the property name.
                return bool.Parse(GetConnectionOption("WritebackSDB", "False"));
            }
        }

        public bool SaveImage {
            get {
                return bool.Parse(GetConnectionOption("SaveImage", "True"));
            }
        }

        public bool SkipCheckProblem {
            get {
                return bool.Parse(GetConnectionOption("SkipCheckProblem", "False"));
            }
        }

        public bool SkipCheckTravel {
            get {
                return bool.Parse(GetConnectionOption("SkipCheckTravel", "False"));
            }
        }

        public override string FormatSQL(Query query, LORBEFEN.CodeLibrary.SQLBuilder.FormatContext ctx = null) {
            // Returns only a SQL comment, because this connector builds no import queries.
            return "-- Syllabus connector does not have import queries";
        }

        /// <summary>
        /// The "Links" group, matched with case, is built from the agent's relations. Any other
        /// group splits the entity list with an XOR. "Timetabler", ignoring case, sets invert, so
        /// it keeps entities whose names do not end in "Group". Every other group name keeps the
        /// names that do end in "Group", so an entity "XGroup" lands in Groups and "X" in
        /// Timetabler.
        /// </summary>
        public override Sources GetSources(string sourceGroup) {
            if(sourceGroup == "Links") {
                Sources result = new Sources();
                List<SyllabusRelation> relations = null;
                RunOnProxy(p => {
                    relations = p.GetRelations(ProgID);
                });
                foreach(SyllabusRelation rel in relations) {
                    SyllabusPlusLinkSource src = new SyllabusPlusLinkSource(rel, this.Catalog);
                    result.Add(src);
                }
                return result;
            } else {
                bool invert = sourceGroup.ToLower() == "timetabler";
                Sources result = new Sources();
                RunOnProxy(p => {
                    p.GetEntities(ProgID)
                            .FindAll(x => (x.Name.EndsWith("Group")) ^ invert)
                            .ForEach(x => result.Add(new SyllabusPlusSource(x, this.Catalog)));
                });
                return result;
            }
        }

        public override string[] SourceGroups {
            get {
                // Catalog caches sources per group name, so these three names are the keys of its
                // cache.
                return new string[] { "Timetabler", "Groups", "Links" };
            }
        }

        public override Fields GetFields(DSSource source) {
            throw new NotSupportedException("The Syllabus connector does not list fields per source.");
        }

        public override Owners GetOwners() {
            // The single owner "SP" is the owner every Syllabus source constructor passes to its
            // base.
            return new Owners() { new DSOwner("SP") };
        }
    }

    /// <summary>
    /// Link fields start with the four fixed endpoint columns. The relation's own fields follow,
    /// except those whose names end in "_ObjectId".
    /// </summary>
    public class SyllabusPlusLinkSource : SyllabusPlusBaseSource {
        public SyllabusPlusLinkSource(SyllabusRelation relEnt, Catalog catalog) : base(relEnt, "SP", catalog) {
            Fields = new Fields();
            Fields.Add(new DSField("FromID", "string"));
            Fields.Add(new DSField("FromKey", "string"));
            Fields.Add(new DSField("ToID", "string"));
            Fields.Add(new DSField("ToKey", "string"));
            foreach (SyllabusField syllabusField in ((SyllabusEntity)relEnt).Fields.Values) {
                if(syllabusField.Name.EndsWith("_ObjectId")) continue;
                Fields.Add(new DSField(syllabusField.Name, syllabusField.TypeName));
            }
        }
    }

    /// <summary>
    /// Keeps the agent entity; Import reads its Fields and Name.
    /// </summary>
    public class SyllabusPlusBaseSource : DSSource {
        
        protected SyllabusPlusBaseSource(SyllabusEntity ent, string owner, Catalog cat) : base(ent.Name, owner, cat) {
            this.Entity = ent;
        }

        public SyllabusEntity Entity { get; private set; }
    }

    public class SyllabusPlusSource : SyllabusPlusBaseSource {

        public SyllabusPlusSource(SyllabusEntity entity, Catalog catalog) : base(entity, "SP", catalog) {
            Fields = new Fields();
            foreach (SyllabusField field in entity.Fields.Values) {
                Fields.Add(new DSField(field.Name, field.TypeName));
            }
            // CustomID keeps the entity name from the agent, so FindSourceByCustomID matches it
            // whatever display language Name returns.
            this.CustomID = entity.Name;
        }

        /// <summary>
        /// The display name follows the connector's current Language option: the English or Dutch
        /// caption of the entity, and otherwise the base name.
        /// </summary>
        public override string Name {
            get {
                switch ((this.Catalog.Datasource as SyllabusPlus).Language) {
                    case SyllabusPlus.SylLang.English: return Entity.EN;
                    case SyllabusPlus.SylLang.Dutch: return Entity.NL;
                }
                return base.Name;
            }
        }
    }
}
