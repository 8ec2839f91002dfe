/*
 * Pushes consolidated inserts and updates from mapped source rows into the main task's data
 * source, either as HTTP GET requests to its web forms or, for link targets, as direct SQL
 * inserts. The tds property supplies the data source and reloads it when its change number grows,
 * _securesInternal maps each web target key to one or more table names, and _TDLinks covers the
 * link targets. IsWebTarget picks the path for every Start, Consolidate and Finish call, so a run
 * calls StartConsolidate first, then the per-kind methods, then FinishConsolidate. The web path
 * formats requests from a base URI built in StartConsolidateWeb, while the database path numbers
 * new rows from a counter seeded in ConsolidateInsertsDB. Deletes are refused on both paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Web;
using System.Linq;
using LORBEFEN.Core;
using LORBEFEN.Datasource;
using LORBEFEN.Processing.Consolidation;
using LORBEFEN.EntityClasses;
using LORBEFEN.CodeLibrary;
using qx.license;
using SYVIVO.Common;

namespace LORBEFEN.Processing
{
    /// <summary>
    /// Declares the consolidation module; web targets are the keys of _securesInternal, and every
    /// other non-empty target goes through the SQL path.
    /// </summary>
    [ModuleRequireLicense(ModuleType.IKM0, LicenseType.Import)]
    [LORBEFENModule(ICMModuleID.TOPdesk, "TOPdesk")]
    public class TOPdeskConsolidation : ConsolidationServiceBase, IConsolidationService, IMappingMetaService, ITDDeleteLinks
    {
        #region vars

        /// <summary>
        /// Holds the link targets, the keys of Links, together with the two link columns of each.
        /// </summary>
        TOPdeskLinks _TDLinks;
        /// <summary>
        /// Maps each web target key to its table or module name; a value containing ';' lists
        /// alternatives that GetSecure resolves against the loaded data source.
        /// </summary>
        Dictionary<string, string> _securesInternal = new Dictionary<string, string>();
        /// <summary>
        /// Cached data source, refreshed by the tds property; several members read this field
        /// directly and so depend on tds having been accessed earlier.
        /// </summary>
        TOPdesk _tds;

        #endregion

        /// <summary>
        /// Resolves a target key: an unknown key gives null and a single name is returned as is.
        /// For a ';' list the first candidate the data source can find wins, so 'change' tries its
        /// first name, then 'change'. If neither is found, or the lookup throws, the last candidate
        /// is returned.
        /// </summary>
        string GetSecure(string name)
        {
            if (_securesInternal.TryGetValue(name, out string r))
            {
                if (!r.Contains(";"))
                    return r;

                string[] values = r.Split(';');
                try
                {
                    foreach (string value in values)
                    {
                        if (_tds.FindDSSource(value) != null)
                            return value;
                    }
                }
                catch { }

                return values[values.Length - 1];
            }

            return null;
        }

        bool ContainsSecure(string name)
        {
            return _securesInternal.ContainsKey(name);
        }

        IEnumerable<string> SecureKeys => _securesInternal.Keys;

        /// <summary>
        /// Fills the target table with fixed entries; the keys are also what IsWebTarget checks, so
        /// adding a key here moves that target onto the web path.
        /// </summary>
        public TOPdeskConsolidation(Context context)
            : base(context)
        {
            _securesInternal["hardware"] = "hardware";
            _securesInternal["software"] = "software";
            _securesInternal["configuration"] = "configuratie";
            _securesInternal["free1object"] = "vrij1object";
            _securesInternal["free2object"] = "vrij2object";
            _securesInternal["free3object"] = "vrij3object";
            _securesInternal["free4object"] = "vrij4object";
            _securesInternal["free5object"] = "vrij5object";
            _securesInternal["port"] = "poort";
            _securesInternal["location"] = "locatie";
            _securesInternal["supplier"] = "leverancier";
            _securesInternal["branch"] = "vestiging";
            // Three targets share one list of alternatives, so all three resolve to the same
            // table.
            _securesInternal["change"] = "wijzigingsbeheer;change";
            _securesInternal["newchange"] = "wijzigingsbeheer;change";
            _securesInternal["changeactivity"] = "wijzigingsbeheer;change";
            _securesInternal["incident"] = "incident";
            _securesInternal["problem"] = "probleem";
            _securesInternal["person"] = "persoon";
            _securesInternal["inventory"] = "inventaris";
            _securesInternal["slacontract"] = "dnocontract";
            _securesInternal["slalevel"] = "dnoniveau";
            _securesInternal["slaservice"] = "dnoservice";
            _securesInternal["staffgroup"] = "persoongroep";
            _securesInternal["project"] = "profacboom_project";
            _securesInternal["operator"] = "actiedoor";
            _securesInternal["license"] = "licentie";
            _securesInternal["networkcomponent"] = "netwerkcomponent";
            _securesInternal["changeproject"] = "profacboom_wijziging";
            _securesInternal["telephonesystems"] = "telefonie";
            _securesInternal["user"] = "gebruiker";
            _securesInternal["version"] = "versie";
            _securesInternal["orderrequest"] = "bestelaanvraag";
            _securesInternal["knowledgebasesecure"] = "kennis_systeem";
            _securesInternal["email"] = "emailbericht";
            _securesInternal["changemeeting"] = "wbvergadering";
            _securesInternal["suppliercontact"] = "leveranciercontactpersoon";
            _securesInternal["operationsmanagementactivity"] = "om_activiteit";

            // The lambda calls the tds property on each use, so link handling sees a reloaded data
            // source after its change number increases.
            _TDLinks = new TOPdeskLinks(() => tds);
        }

        /// <summary>
        /// Loads the main task's data source on first use and again whenever its
        /// SequenceChangeNumber exceeds the cached one. Copying the number onto the cached object
        /// is what prevents a reload on the next access. If the data source cannot be cast, the
        /// cast error is replaced by an exception with a fixed message.
        /// </summary>
        private TOPdesk tds
        {
            get
            {
                DataSourceEntity ds = MainTask.DataSource;
                if (_tds == null || _tds.SequenceChangeNumber < ds.SequenceChangeNumber)
                {
                    try
                    {
                        _tds = (TOPdesk)ds.GetDatasource();
                    }
                    catch
                    {
                        throw new Exception("Only datasources of the type TOPdesk are allowed");
                    }
                    _tds.SequenceChangeNumber = ds.SequenceChangeNumber;
                }

                return _tds;
            }
        }

        public bool SupportTargetFilter => true;

        /// <summary>
        /// Lists the columns of the current target's table. A web key is resolved through
        /// GetSecure, a link key is used unchanged, and any other target yields an empty list.
        /// </summary>
        public List<string> TargetColumns
        {
            get
            {
                string target = null;
                string testTarget = _mappings.Target;
                target = GetSecure(testTarget);

                if (target == null && _TDLinks.Links.ContainsKey(testTarget))
                    target = testTarget;

                List<string> columns = new List<string>();
                if (target != null)
                {
                    foreach (DSField column in tds.FindDSSource(target).Fields)
                        columns.Add(column.Name);
                }

                return columns;
            }
        }

        /// <summary>
        /// Returns the pair of link columns for the current target; it only applies when the target
        /// is one of the link keys.
        /// </summary>
        public Tuple<string, string> GetLinkColumns()
        {
            return _TDLinks.Links[_mappings.Target];
        }

        public void DeleteLinks(IEnumerable rows, bool useUnid, string field1, string field2, ProgressEntryBase progressEntry = null)
        {
            // With useUnid no link lookup happens and null is passed on instead of the column
            // pair.
            Tuple<string, string> linkColumns = (!useUnid) ? GetLinkColumns() : null;
            _TDLinks.DeleteLinks(Mappings, linkColumns, new AddMessage(AddMsg), rows, useUnid, field1, field2, progressEntry);
        }

        /// <summary>
        /// Builds the target list: the web keys sorted alphabetically, with newchange and
        /// changeactivity moved directly after change, followed by the sorted link keys. Each
        /// insert goes in right after change, so the run ends up as change, changeactivity,
        /// newchange.
        /// </summary>
        public List<string> Targets
        {
            get
            {
                List<string> list = new List<string>();

                foreach (string key in SecureKeys)
                    list.Add(key);
                list.Sort();
                list.Remove("newchange");
                list.Insert(list.IndexOf("change") + 1, "newchange");
                list.Remove("changeactivity");
                list.Insert(list.IndexOf("change") + 1, "changeactivity");

                List<string> listLinks = _TDLinks.Links.Keys.ToList();
                listLinks.Sort();
                list.AddRange(listLinks);

                return list;
            }
        }

        /// <summary>
        /// Returns false, leaving the order to the list that Targets assembles.
        /// </summary>
        public override bool SortTargets => false;

        /// <summary>
        /// Copies the current target's mapped columns, skipping display-only links, into a local
        /// table named IMPORTED_TD_ plus the target key. A server-side filter becomes the WHERE
        /// clause of the remote query. A client-side filter is applied after the import by deleting
        /// the local rows for which it is not true.
        /// </summary>
        public override void CreateAndImportTarget(string targetFilter, bool isServerFilter)
        {
            Query qd = new Query();
            qd.Select = new Select(qd);

            string defaultOwner = tds.GetConnectionOption("DefaultOwner", "");
            // A key without an entry in the table, such as a link key, is used directly as the
            // table name.
            string target = GetSecure(_mappings.Target);
            if (target == null)
                target = _mappings.Target;

            Table ds = new Table(qd, target, defaultOwner);
            From from = new From(qd, ds);

            for (int i = 0; i < MappingLinks.Count; ++i)
            {
                MappingLinkEntity mappinglink = MappingLinks[i];

                if (!mappinglink.DisplayOnly)
                {
                    Field field = new Field(qd, from, mappinglink.TargetColumn, mappinglink.TargetColumn);
                    qd.Select.Fields.Add(field);
                }
            }

            Imports iho = new Imports(MainTask, the_context);
            string targetTable = "IMPORTED_TD_" + _mappings.Target;

            if (targetFilter != "" & isServerFilter)
            {
                CustomCondition condition = new CustomCondition(qd, targetFilter);
                qd.Where = new Where(qd, condition);
            }
            iho.ImportTDMappingData(tds, qd, targetTable);
            // Runs on the prefixed local table name, the same name that the DELETE below uses.
            tds.FixTableForBinaryUnids(Prefix.Value + targetTable);

            if (targetFilter != "" && !isServerFilter)
            {
                // Because the filter is wrapped in a CASE, rows where it evaluates to NULL are
                // also deleted; a NULL result falls to ELSE 0, and NOT (0 = 1) is true.
                string nonQuery = string.Format("DELETE [{0}{1}] WHERE NOT (case when ({2}) then 1 else 0 end) = 1", Prefix.Value, targetTable, targetFilter);
                Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), nonQuery, true);
            }
        }

        #region web or db logic

        /// <summary>
        /// An empty target or a key of the table means the web path; any other target, such as a
        /// link key, takes the database path.
        /// </summary>
        public bool IsWebTarget()
        {
            if (string.IsNullOrEmpty(_mappings.Target))
                return true;
            return ContainsSecure(_mappings.Target);
        }

        /// <summary>
        /// Each phase checks the current target again, so the target must stay the same from
        /// StartConsolidate to FinishConsolidate. Otherwise a phase reads state that only the other
        /// path prepared.
        /// </summary>
        public void StartConsolidate()
        {
            if (IsWebTarget())
                StartConsolidateWeb();
            else
                StartConsolidateDB();
        }

        public void ConsolidateUpdates(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            if (IsWebTarget())
                ConsolidateUpdatesWeb(modification, actions, consolidationType, progressEntry);
            else
                ConsolidateUpdatesDB(modification, actions, consolidationType, progressEntry);
        }

        public void ConsolidateInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            if (IsWebTarget())
                ConsolidateInsertsWeb(modification, actions, consolidationType, progressEntry);
            else
                ConsolidateInsertsDB(modification, actions, consolidationType, progressEntry);
        }

        public void ConsolidateDeletes(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            if (IsWebTarget())
                ConsolidateDeletesWeb(modification, actions, consolidationType, progressEntry);
            else
                ConsolidateDeletesDB(modification, actions, consolidationType, progressEntry);
        }

        public void FinishConsolidate()
        {
            if (IsWebTarget())
                FinishConsolidateWeb();
            else
                FinishConsolidateDB();
        }

        #endregion

        #region ISynchronizationService

        public string ConsolidationPrefix => "TD_";

        #endregion

        #region database logic

        /// <summary>
        /// SQL service of the data source's underlying connection. StartConsolidateDB sets it and
        /// FinishConsolidateDB clears it, and the DB methods treat it as their "initialized" flag.
        /// </summary>
        ISQLService _sqlService;
        /// <summary>
        /// Cached for the run so that the shared connection counter is advanced only once; null
        /// means no number has been taken yet.
        /// </summary>
        string _connectionPrefix;

        /// <summary>
        /// Advances the shared counter in the connectie table inside a transaction and returns it
        /// in base 62, padded to at least two characters. The no-op update first locks the rows, so
        /// two runs cannot read the same number. A stored number that differs from knownID is
        /// incremented and wraps to start once it reaches eind; for example, with start 1 and eind
        /// 100, the number 99 gives 100, which becomes 1.
        /// </summary>
        string GetConnectionPrefix(int knownID)
        {
            //this logic is inspired based on the local Stored Procedure : IKM_dbo_spDetermineNumber
            string ns = "BEGIN TRAN " +
            "SET NOCOUNT ON " +
            //LOCK for update
            "UPDATE dbo.connectie SET unid = unid " +
            "DECLARE @oldid INT  " +
            "DECLARE @newid INT " +
            "DECLARE @start INT " +
            "DECLARE @end INT " +
            "SELECT @oldid=nummer, @start = start, @end = eind FROM dbo.connectie " +
            "IF @oldid <> " + knownID +
            "BEGIN " +
            "SET @newid = @oldid + 1 " +
            "IF(@newid >= @end) \t" +
                "SET @newid = @start " +
            "UPDATE dbo.connectie SET nummer = @newid WHERE nummer = @oldid " +
            "SELECT @newid " +
            "END " +
            "COMMIT TRAN";

            int newNum;
            using (var reader = _sqlService.ExecuteReader(ns))
            {
                // The SELECT sits inside the IF, so no row comes back when the stored number
                // equals knownID; knownID is used in that case.
                if (reader.Read())
                    newNum = (int)reader.GetValue(0);
                else
                    newNum = knownID;
            }

            string newID = NumberBaseConverter.GetConverter(62).DecimalToOther((ulong)newNum);
            // A counter below 62 converts to a single digit and gets a leading '0'.
            if (newID.Length == 1)
                newID = '0' + newID;
            return newID;
        }

        /// <summary>
        /// Seeds the insert counter with the highest existing unid of the target table in the
        /// '0000' to 'zzzz' range, read as base 62, plus one. An empty table or a table with no
        /// matching unid gives 0 + 1 = 1. The range is a string comparison, so it follows the
        /// column's collation.
        /// </summary>
        ulong GetFirstUnid()
        {
            string sq = string.Format("SELECT MAX(o.[unid]) AS [maxused] FROM [{0}] o WHERE (o.[unid] BETWEEN '{1}' AND '{2}')",
                _mappings.Target,
                "0000",
                "zzzz");

            string unidstr;
            using (var reader = _sqlService.ExecuteReader(sq))
            {
                if (reader.Read() && !reader.IsDBNull(0))
                    unidstr = reader.GetString(0);
                else
                    unidstr = "0";
            }

            return NumberBaseConverter.GetConverter(62).OtherToDecimal(unidstr) + 1;
        }

        /// <summary>
        /// ulong.MaxValue marks the counter as not seeded; FinishConsolidateDB restores this value.
        /// </summary>
        ulong _currentID = ulong.MaxValue;

        /// <summary>
        /// Reads the cached _tds field rather than the tds property, so the data source must
        /// already be loaded. A data source whose DependsOn is not an ISQLService is refused.
        /// </summary>
        public void StartConsolidateDB()
        {
            _sqlService = _tds.DependsOn as ISQLService;
            if (_sqlService == null)
                throw new ApplicationException("Physical datasource is not supported for database update");
        }

        /// <summary>
        /// Only checks that StartConsolidateDB has run; this path issues no update statements.
        /// </summary>
        public void ConsolidateUpdatesDB(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            if (_sqlService == null)
                throw new ApplicationException("consolidation not initialized");
        }

        /// <summary>
        /// Inserts each action with its own INSERT statement, built from a shared template whose
        /// {0} receives the values in mapping order.
        /// </summary>
        public void ConsolidateInsertsDB(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            if (_sqlService == null)
                throw new ApplicationException("consolidation not initialized");

            //DETERMINE NUMBER
            bool isUnidGuid = !tds.UseGuid;
            // On the first batch of a run, the connection counter is advanced and, when isUnidGuid
            // is true (the data source does not use GUIDs), the unid counter is seeded. Later
            // batches continue from _currentID.
            if (_connectionPrefix == null)
            {
                _connectionPrefix = GetConnectionPrefix(-1);
                if (isUnidGuid)
                    _currentID = GetFirstUnid();
            }

            StringBuilder sbTemplate = new StringBuilder("INSERT INTO ");
            sbTemplate.AppendFormat("[{0}] ( ", _mappings.Target);

            for (int i = 0; i < MappingLinks.Count; ++i)
            {
                MappingLinkEntity mappinglink = MappingLinks[i];

                if (!mappinglink.DisplayOnly)
                {
                    sbTemplate.AppendFormat("[{0}], ", mappinglink.TargetColumn);
                }
            }

            // With a generated unid the column list ends in unid; otherwise the trailing ', ' is
            // cut off. For columns a and b this gives 'INSERT INTO [t] ( [a], [b], unid) VALUES
            // ({0})' or 'INSERT INTO [t] ( [a], [b]) VALUES ({0})'.
            if (isUnidGuid)
                sbTemplate.Append("unid) VALUES ({0})");
            else
            {
                sbTemplate.Length -= 2;
                sbTemplate.Append(") VALUES ({0})");
            }

            string sqlInsert = sbTemplate.ToString();

            var multipleEquivalentConverter = NumberBaseConverter.GetConverter(62);

            for (int j = 0; j < actions.Count; j++)
            {
                //for prototyping error reporting
                actions.LastIndex = j;

                Pivot rec = actions[j];

                StringBuilder sbInsertvalues = new StringBuilder("");

                for (int i = 0; i < MappingLinks.Count; ++i)
                {
                    if (!MappingLinks[i].DisplayOnly)
                    {
                        // NewValues is indexed by mapping link position, so it lines up with the
                        // column list only because the same DisplayOnly filter is applied in both
                        // loops.
                        string newValue = rec.NewValues[i];
                        // Single quotes are doubled, so it's becomes 'it''s'; a null or empty
                        // value is written as NULL.
                        if (!string.IsNullOrEmpty(newValue))
                            sbInsertvalues.AppendFormat("'{0}',", newValue.Replace("'", "''"));
                        else
                            sbInsertvalues.AppendFormat("NULL,");
                    }
                }

                if (isUnidGuid)
                {
                    // The unid is the counter in base 62, left-padded with zeros to six
                    // characters, so a three-digit value gains three leading zeros.
                    string idStr = multipleEquivalentConverter.DecimalToOther(_currentID);
                    if (idStr.Length < 6)
                        idStr = new string('0', 6 - idStr.Length) + idStr;
                    sbInsertvalues.AppendFormat("'{0}'", idStr);
                } else
                {
                    // Without a unid, the comma after the last value is removed.
                    sbInsertvalues.Length--;
                }

                // The counter advances for every row, whether or not a unid was written.
                _currentID++;

                string nonQuery = string.Format(sqlInsert, sbInsertvalues.ToString());
                _sqlService.ExecuteNQ(nonQuery);

                progressEntry.AddAmount(1);
            }
        }

        public void ConsolidateDeletesDB(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            throw new ApplicationException("ConsolidateDeletesDB is not supported");
        }

        /// <summary>
        /// Resetting the prefix and the counter makes the next run take a fresh connection number
        /// and seed the counter again from the table.
        /// </summary>
        public void FinishConsolidateDB()
        {
            _sqlService = null;
            //reset id
            _connectionPrefix = null;
            _currentID = ulong.MaxValue;
        }

        #endregion

        // ------------------ WEB Stuff ---------------------

#region WEB code


        private string HttpGET(string uri)
        {
            // Sends one GET through authSession with the configured user and decrypted password
            // and returns the response body. A redirect to message.jsp, or a body containing the
            // editable-form marker, is only logged with the password masked; the body is still
            // returned and the run continues.
            HttpWebResponse httpWebResponse;

            string manualEncPwd = Encryption.DecryptAsHex(tds.GetConnectionOption("Password"));
            string User = tds.GetConnectionOption("User");
            string result = authSession.Process(uri, _proxy, User, manualEncPwd, out httpWebResponse, 600, "Topdesk Error: ", "GET");
            // Masking only matches when the password parameter sits between two '&' characters, as
            // in URIs built from the standard base template.
            string uriUnecrpt = uri.Replace("&j_password=" + manualEncPwd + "&", "&j_password=**********&");

            if (httpWebResponse != null && httpWebResponse.ResponseUri.AbsoluteUri.Contains("message.jsp"))
            {
                AddMsg("Topdesk Error: Response Redirected. On Request:" + Environment.NewLine + uriUnecrpt);
            }

            if (result.Contains("window.document.isEditable = true"))
            {
                AddMsg("Topdesk Error: Form editable. On Request:" + Environment.NewLine + uriUnecrpt);
            }

            if (httpWebResponse != null)
                httpWebResponse.Close();
            return result;
        }

        #endregion

        /// <summary>
        /// Appends one field/value pair for each writable mapping link except unid, numbered by the
        /// link's index, so the numbers can have gaps. For example, link 2 with target column name
        /// and source Name gives '&amp;field2=name&amp;value2=$(SRC_Name)'.
        /// </summary>
        void GenerateAppendFields(StringBuilder result)
        {
            for (int i = 0; i < MappingLinks.Count; ++i)
            {
                MappingLinkEntity mappinglink = MappingLinks[i];

                if (!mappinglink.DisplayOnly && mappinglink.TargetColumn != "unid")
                    result.AppendFormat("&field{0}={1}&value{0}=$(SRC_{2})", i, mappinglink.TargetColumn, mappinglink.SourceColumn);
            }
        }

        /// <summary>
        /// Builds the default text for a custom update URL: fixed edit parameters, the $(USER),
        /// $(PASSWORD) and $(UNID) placeholders, then the field pairs. multiLine puts each
        /// parameter on its own line, and ConsolidateUpdatesInsertsWebCustom turns those line
        /// breaks back into '&amp;'.
        /// </summary>
        public string GenerateUpdateUrlParamsTemplate(bool multiLine)
        {
            StringBuilder result = new StringBuilder();

            result.Append("action=edit&status=1&j_username=$(USER)&j_password=$(PASSWORD)&save=true&validate=false");
            result.AppendFormat("&unid=$(UNID)");

            GenerateAppendFields(result);

            string r = result.ToString();

            if (multiLine)
                return r.Replace("&", "\r\n");

            return result.ToString();
        }

        /// <summary>
        /// Same as the update template, but with action=new and without the unid parameter.
        /// </summary>
        public string GenerateInsertUrlParamsTemplate(bool multiLine)
        {
            StringBuilder result = new StringBuilder();

            result.Append("action=new&status=1&j_username=$(USER)&j_password=$(PASSWORD)&save=true&validate=false");

            GenerateAppendFields(result);

            string r = result.ToString();

            if (multiLine)
                return r.Replace("&", "\r\n");

            return result.ToString();
        }

        /// <summary>
        /// There is no delete template; the result is always an empty string.
        /// </summary>
        public string GenerateDeleteUrlParamsTemplate(bool multiLine)
        {
            return new StringBuilder().ToString();
        }

        /// <summary>
        /// Set by StartConsolidateWeb from the first consolidation task; useCustomUrl decides
        /// whether the URL templates or the standard field parameters are used.
        /// </summary>
        bool useCustomUrl;
        string updateUrl;
        string insertUrl;
        string deleteUrl;
        AuthSession authSession;
        WebProxy _proxy;
        /// <summary>
        /// Composite format string with {0} for the module. In standard mode {1} and {2} take the
        /// action and arguments; in custom mode {1} takes the whole query string.
        /// </summary>
        string _baseUri;

        /// <summary>
        /// Reads the web options and connection settings, then builds _baseUri, the proxy and a new
        /// auth session; it must run before any web insert or update.
        /// </summary>
        public void StartConsolidateWeb()
        {
            MainTask.ConsolidationTask[0].GetTDOptions(out useCustomUrl, out updateUrl, out insertUrl, out deleteUrl);

            var connectionOptions = tds.GetConnectionOption("Server");
            var portOption = tds.GetConnectionOption("Port");
            var userOption = tds.GetConnectionOption("User");
            var encPwd = tds.GetConnectionOption("Password");
            string manualEncPwd = Encryption.DecryptAsHex(encPwd);

            string URI = connectionOptions.Contains("://") ? "" : "http://";

            if (!useCustomUrl)
            {
                _baseUri = string.Format(
                "{8}{0}{1}{2}/tas/secure/{3}?action={7}&status={9}&j_username={4}&j_password={5}&save=true&validate=false{6}",
                    connectionOptions,
                    portOption != "" ? ":" : "",
                    portOption,
                    "{0}", /*module*/
                    userOption,
                    manualEncPwd,
                    "{2}",
                    "{1}",
                    URI,
                    1);
            }
            else
            {
                _baseUri = string.Format(
                "{0}{1}{2}{3}/tas/secure/{4}?{5}",
                    URI,
                    connectionOptions,
                    portOption != "" ? ":" : "",
                    portOption,
                    "{0}", /*module*/
                    "{1}");
            }

            _proxy = WebProxy.GetDefaultProxy();

            authSession = new AuthSession();
        }

        public void FinishConsolidateWeb()
        {

        }

        /// <summary>
        /// Finds the unid of the row whose key columns equal the record's old values, with the
        /// conditions joined by AND. With GUID unids, a binary value is rendered as lowercase hex,
        /// so bytes 0A FF give '0aff'; otherwise the first column is read as a string. If no row
        /// matches, it throws.
        /// </summary>
        public string GetUnid(Pivot rec, MappingEntity mappings)
        {
            Query q = new Query();

            // Reads the cached _tds field, so tds must have been loaded earlier in the run.
            string defaultOwner = _tds.GetConnectionOption("DefaultOwner", "");

            Table table = new Table(q, GetSecure(mappings.Target), defaultOwner);
            From from = new From(q, table);

            Select select = new Select(q);
            Field field = new Field(q, from, "unid");
            select.Fields.Add(field);

            CompositCondition cc = new CompositCondition(q);
            for (int col = 0; col < MappingLinks.Count; ++col)
            {
                if (MappingLinks[col].IsKey)
                {
                    // The column name comes from the link's Name. OldValues is used so that a key
                    // changed by this update still finds the stored row.
                    Condition c = new Condition(q, new Field(q, from, MappingLinks[col].Name), Operator.Equals, rec.OldValues[col].ToString());
                    cc.AddCondition(c, BoolOperator.And);
                }
            }

            q.Where = new Where(q, cc);

            var dr = tds.ExecuteReader(q);

            if (dr.Read())
            {
                if (tds.UseGuid)
                {
                    object oRet = dr.GetValue(0);
                    if (oRet is byte[])
                    {
                        oRet = string.Join("", ((byte[])oRet).Select(x => x.ToString("x2")));
                    }

                    return oRet.ToString();
                }

                return dr.GetString(0);
            }
            throw new Exception("Could find unid!");
        }

        public void ConsolidateUpdatesWeb(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            if (!useCustomUrl)
                ConsolidateUpdatesWebStandard(modification, actions, consolidationType, progressEntry);
            else
                ConsolidateUpdatesInsertsWebCustom(modification, actions, consolidationType, progressEntry);
        }

        /// <summary>
        /// Fills the custom update or insert template for each record. $(UNID) (updates only),
        /// $(PASSWORD), $(USER) and each $(SRC_column) placeholder are replaced as plain text. Line
        /// breaks then become '&amp;', and the resulting query string is inserted into _baseUri
        /// together with the target key.
        /// </summary>
        public void ConsolidateUpdatesInsertsWebCustom(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            string User = tds.GetConnectionOption("User");
            string manualEncPwd = Encryption.DecryptAsHex(tds.GetConnectionOption("Password"));
            Guid guidValue;

            string templateUrl;

            if (modification == ModificationType.Update)
                templateUrl = updateUrl;
            else
                templateUrl = insertUrl;

            for (int j = 0; j < actions.Count; j++)
            {
                //for prototyping error reporting
                actions.LastIndex = j;

                Pivot rec = actions[j];
                string url = templateUrl;

                if (modification == ModificationType.Update)
                {
                    // Dashes are stripped from the unid, so a GUID-formatted unid is sent as 32
                    // hex characters.
                    url = url.Replace("$(UNID)", GetUnid(rec, _mappings).Replace("-", ""));
                }

                url = url.Replace("$(PASSWORD)", manualEncPwd);
                url = url.Replace("$(USER)", User);

                for (int i = 0; i < MappingLinks.Count; ++i)
                {
                    MappingLinkEntity mappinglink = MappingLinks[i];

                    if (!mappinglink.DisplayOnly)
                    {
                        var newValue = rec.NewValues[i];

                        // For inserts, any value that parses as a GUID loses its dashes. For
                        // updates this only happens when the column is typed System.Guid, or typed
                        // System.DBNull and the value parses as a GUID.
                        if (modification == ModificationType.Insert)
                        {
                            if (Guid.TryParse(newValue, out guidValue))
                            {
                                newValue = newValue.Replace("-", "");
                            }
                        }
                        else
                        {
                            object columnType = rec.ColumnTypes["T" + i];
                            if (columnType.Equals("System.Guid") || (columnType.Equals("System.DBNull") && Guid.TryParse(newValue, out guidValue)))
                            {
                                newValue = newValue.Replace("-", "");
                            }
                        }

                        url = url.Replace("$(SRC_" + mappinglink.SourceColumn + ")", newValue);
                    }
                }

                url = url.Replace("\r\n", "&");
                // Normalizes templates written with spaces around the password's '='. A line
                // 'j_password = x' becomes '&j_password = x' after the line-break replacement,
                // then '&j_password= x', and finally '&j_password=x'.
                url = url.Replace("&j_password =", "&j_password=").Replace("&j_password= ", "&j_password=");

                var uri = string.Format(_baseUri, _mappings.Target, url);
                string uriUnecrpt = uri.Replace("&j_password=" + manualEncPwd + "&", "&j_password=**********&");

                // Each request is logged with the password masked before it is sent.
                AddMsg(uriUnecrpt);

                HttpGET(uri);
                progressEntry.AddAmount(1);
            }
        }

        /// <summary>
        /// Sends one edit request per record with its unid, plus only those writable fields that
        /// GetChanged flags and whose new value is non-empty; empty new values are skipped.
        /// </summary>
        public void ConsolidateUpdatesWebStandard(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            Guid guidValue;

            for (int j = 0; j < actions.Count; j++)
            {
                //for prototyping error reporting
                actions.LastIndex = j;

                Pivot rec = actions[j];
                var args = new StringBuilder();
                args.AppendFormat("&unid={0}", GetUnid(rec, _mappings).Replace("-", ""));

                //fields
                for (int i = 0; i < MappingLinks.Count; ++i)
                {
                    MappingLinkEntity mappinglink = MappingLinks[i];

                    if (!mappinglink.DisplayOnly && rec.GetChanged(i))
                    {
                        if (rec.NewValues[i] != null && rec.NewValues[i] != "")
                        {
                            var newValue = rec.NewValues[i];
                            object columnType = rec.ColumnTypes["T" + i];
                            if (columnType.Equals("System.Guid") || (columnType.Equals("System.DBNull") && Guid.TryParse(newValue, out guidValue)))
                            {
                                newValue = newValue.Replace("-", "");
                            }
                            args.AppendFormat("&field{0}={1}&value{0}={2}", i, mappinglink.TargetColumn, newValue);
                        }
                    }
                }


                // Force the gui to always update the field, even if no difference, especially so email because auto serialize is not enabled by default.
                for (int i = 0; i < MappingLinks.Count; ++i)
                {
                    MappingLinkEntity mappinglink = MappingLinks[i];

                    if (!mappinglink.DisplayOnly && mappinglink.ExportOnly)
                    {
                        if (rec.NewValues[i] != null && rec.NewValues[i] != "")
                        {
                            // ExportOnly fields are added whenever the old and new text differ,
                            // even if GetChanged did not flag them.
                            if (rec.NewValues[i] != rec.OldValues[i])
                            {
                                var newValue = rec.NewValues[i];
                                object columnType = rec.ColumnTypes["T" + i];
                                if (columnType.Equals("System.Guid") || (columnType.Equals("System.DBNull") && Guid.TryParse(newValue, out guidValue)))
                                {
                                    newValue = newValue.Replace("-", "");
                                }
                                args.AppendFormat("&field{0}={1}&value{0}={2}", i, mappinglink.TargetColumn, newValue);
                            }
                        }
                    }
                }

                // Fills the module, the action and the argument string into the standard base URI.
                var uri = string.Format(_baseUri, _mappings.Target, "edit" /* always edit when we have unid already*/, args.ToString());
                string manualEncPwd = Encryption.DecryptAsHex(tds.GetConnectionOption("Password"));
                string uriUnecrpt = uri.Replace("&j_password=" + manualEncPwd + "&", "&j_password=**********&");

                AddMsg(uriUnecrpt);

                HttpGET(uri);
                progressEntry.AddAmount(1);
            }
        }

        public void ConsolidateInsertsWeb(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            if (!useCustomUrl)
                ConsolidateInsertsWebStandard(modification, actions, consolidationType, progressEntry);
            else
                ConsolidateUpdatesInsertsWebCustom(modification, actions, consolidationType, progressEntry);
        }

        /// <summary>
        /// Sends one 'new' request per record containing every non-empty writable field; any value
        /// that parses as a GUID loses its dashes.
        /// </summary>
        public void ConsolidateInsertsWebStandard(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            for (int j = 0; j < actions.Count; j++)
            {
                //for prototyping error reporting
                actions.LastIndex = j;

                Pivot rec = actions[j];
                StringBuilder args = new StringBuilder();

                //fields
                for (int i = 0; i < MappingLinks.Count; ++i)
                {
                    MappingLinkEntity mappinglink = MappingLinks[i];

                    if (!mappinglink.DisplayOnly && rec.NewValues[i] != null && rec.NewValues[i] != "")
                    {
                        var newValue = rec.NewValues[i];
                        Guid guidValue;
                        if (Guid.TryParse(newValue, out guidValue))
                        {
                            newValue = newValue.Replace("-", "");
                        }
                        args.AppendFormat("&field{0}={1}&value{0}={2}", i, mappinglink.TargetColumn, newValue);
                    }
                }

                var uri = string.Format(_baseUri, _mappings.Target, "new", args.ToString());
                string manualEncPwd = Encryption.DecryptAsHex(tds.GetConnectionOption("Password"));
                string uriUnecrpt = uri.Replace("&j_password=" + manualEncPwd + "&", "&j_password=**********&");

                AddMsg(uriUnecrpt);

                HttpGET(uri);
                progressEntry.AddAmount(1);
            }
        }

        public void ConsolidateDeletesWeb(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            throw new NotSupportedException("ConsolidateDeletesWeb is not supported");
        }

        /// <summary>
        /// This module supports neither property; reading either one throws.
        /// </summary>
        public TaskEntity TargetTask => throw new NotSupportedException();

        public Hashtable TargetPrimaryKeys => throw new NotSupportedException();
    }
}
