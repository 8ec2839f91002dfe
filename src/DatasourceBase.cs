/*
 * Defines the datasource layer: a base that holds connection options, a lazily built catalog and
 * license checks, an OLE DB subclass that runs SQL through an adapter or command, and a virtual
 * subclass that forwards most work to another datasource it depends on. Queries pass through
 * FormatSQL, which corrects them, applies the NoLock option and checks table prefixes before
 * execution. Static helpers find concrete datasource types by reflection over the executing
 * assembly and read their catalog attributes. Logging masks the password, traces when the trace
 * point is enabled and, when a setting is on, writes to shared file writers under a lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using LORBEFEN.CodeLibrary;
using static LORBEFEN.CodeLibrary.SQLBuilder;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using SYVIVO.Common;
using SYVIVO.Trace;
using qx.interfaces;
using qx.license;

namespace LORBEFEN
{
  namespace Datasource
  {
    public abstract class DatasourceBase {
      public Dictionary<string, Tuple<int, int>> SplittedFields;

      private int _sequenceChangeNumber;

      private string _defaultSearchOwner;
      private ConnectionStringHelper _connectionOptions = new ConnectionStringHelper();

      private Catalog _catalog;
      /// <summary>
      /// Cache of datasource type IDs, filled on the first read of GetDatasourceIds; being static,
      /// it is shared by every instance.
      /// </summary>
      public static List<int> _datasourceIDs;
      private static List<Type> _datasourceTypes;

      /// <summary>
      /// Construction throws NotLicensedException unless IsLicensed reports a server license for
      /// the concrete type, so this check runs before any subclass constructor body.
      /// </summary>
      public DatasourceBase() {
        if (!IsLicensed(LicenseType.Server))
          throw new NotLicensedException(GetType().Name,
            LicenseType.Server);
      }

      /// <summary>
      /// True when both the Data Source and Initial Catalog pairs appear, case-insensitively and
      /// each followed by a semicolon, inside the ICM_Data connection string. Example: options Data
      /// Source=srv1 and Initial Catalog=db match "...data source=srv1;initial catalog=db"; the
      /// semicolon appended to that string lets its last pair match too.
      /// </summary>
      public bool IsIcm_Data {
        get {
          string csLower = (DataSourceEntity.ICM_Data.ConnectionString + ";").ToLower();
          string lcStrLower = "Data Source=" + GetConnectionOption("Data Source") + ";";
          lcStrLower = lcStrLower.ToLower();
          if (csLower.IndexOf(lcStrLower) == -1)
            return false;
          lcStrLower = "Initial Catalog=" + GetConnectionOption("Initial Catalog") + ";";
          lcStrLower = lcStrLower.ToLower();
          if (csLower.IndexOf(lcStrLower) == -1)
            return false;

          return true;
        }
      }

      public virtual bool HasConsolidation => false;

      public virtual bool IsLicensed(LicenseType licenseType) {
        // An active license-settings mode short-circuits every check; otherwise the license
        // attributes on this instance decide.
        if (SYVIVOLicense.Instance.SettingsActive) return true;
        return ModuleRequireLicenseAttribute.HasLicense(this, licenseType);
      }

      // Info from Catalog
      public DSCatalogInfoAttribute GetInfo => GetDSCatalog(GetType());

      /// <summary>
      /// Returns the first DSCatalogInfoAttribute found on the type or its base types, or null when
      /// there is none.
      /// </summary>
      public static DSCatalogInfoAttribute GetDSCatalog(Type type) {
        var atts = type.GetCustomAttributes(typeof(DSCatalogInfoAttribute), true);
        foreach (DSCatalogInfoAttribute att in atts)
          return att;
        return null;
      }

      /// <summary>
      /// Linear search over every discovered datasource type for a catalog attribute with the
      /// matching type ID; null when no type declares it.
      /// </summary>
      private static DSCatalogInfoAttribute CatalogInfo(int dataSourceType) {
        foreach (var type in GetDatasourceTypes) {
          foreach (DSCatalogInfoAttribute cat in type.GetCustomAttributes(typeof(DSCatalogInfoAttribute), true)) {
            if (cat.DatasourceTypeID == dataSourceType)
              return cat;
          }
        }
        return null;
      }

      /// <summary>
      /// For Server it reads license attributes declared directly on the matching datasource type.
      /// For Consolidation it reads those on the catalog's ConsolidationType. Any other license
      /// type, or no match, yields null.
      /// </summary>
      public static ModuleRequireLicenseAttribute
        LicenseInfo(int dataSourceType, LicenseType licenseType) {
        foreach (var type in GetDatasourceTypes) {
          foreach (DSCatalogInfoAttribute cat in type.GetCustomAttributes(typeof(DSCatalogInfoAttribute), true)) {
            if (cat.DatasourceTypeID == dataSourceType) {
              if (licenseType == LicenseType.Server) {
                foreach (ModuleRequireLicenseAttribute att in
                  type.GetCustomAttributes(typeof(ModuleRequireLicenseAttribute), false)) {
                  if (att.LicenseType == licenseType)
                    return att;
                }
              } else if (licenseType == LicenseType.Consolidation && cat.ConsolidationType != null) {
                foreach (ModuleRequireLicenseAttribute att in
                  cat.ConsolidationType.GetCustomAttributes(typeof(ModuleRequireLicenseAttribute), false)) {
                  if (att.LicenseType == licenseType)
                    return att;
                }
              }
            }
          }
        }

        return null;
      }

      /// <summary>
      /// Falls back to "Unknown" when no datasource type declares the ID; otherwise returns the
      /// catalog's friendly name.
      /// </summary>
      public static string TypeDescription(int dataSourceType) {
        var cat = CatalogInfo(dataSourceType);
        if (cat == null)
          return "Unknown";
        return cat.FiendlyName;
      }

      /// <summary>
      /// Same lookup as TypeDescription, but returns the catalog's type name.
      /// </summary>
      public static string TypeName(int dataSourceType) {
        var cat = CatalogInfo(dataSourceType);
        if (cat == null)
          return "Unknown";
        return cat.TypeName;
      }

      public virtual bool CanKeepSelectionOnRefresh => false;

      public virtual void Init() { }

      /// <summary>
      /// Cleans up the datasource, applies the given options string and calls Init
      /// </summary>
      public void ReInit(string initString) {
        // Cleanup runs before the catalog is dropped and the options are replaced, so subclasses
        // can release resources built from the old configuration. The catalog is then rebuilt
        // lazily from the new options.
        Cleanup();
        _catalog = null;
        OptionsString = initString;
        Init();
      }

      /// <summary>
      /// Overrides release their own state and then call this base, which resets the connection
      /// options and the default owner.
      /// </summary>
      protected virtual void Cleanup() {
        // Last chance to do datasource housekeeping
        _connectionOptions = new ConnectionStringHelper();

        _defaultSearchOwner = null;
      }

      public int SequenceChangeNumber {
        get => _sequenceChangeNumber;
        set => _sequenceChangeNumber = value;
      }

      public string DefaultSearchOwner {
        // Never returns null; an unset owner reads as an empty string.
        get => _defaultSearchOwner ?? string.Empty;
        set => _defaultSearchOwner = value;
      }

      /// <summary>
      /// By default the item's FieldName is used; the source ID is available for subclasses that
      /// compute the name differently.
      /// </summary>
      public virtual string GetCustomFieldName(string sourceID, SourceItemEntity sourceItem) {
        return sourceItem.FieldName;
      }

      public virtual bool FixesTables => false;

      public virtual void FixTables(DiagramEntity diagram) { }

      /// <summary>
      /// Reports true if the connection can be opened with the current configuration
      /// </summary>
      public virtual bool TestConnection() {
        return false;
      }

      /// <summary>
      /// Replaces the password with asterisks, first in its quote-doubled form as it appears inside
      /// OPENROWSET strings, then in its plain form. Example: password p'w turns PWD=p''w into
      /// PWD=*******. A null, empty or whitespace password leaves the text unchanged, and any
      /// exception is swallowed, leaving the empty result.
      /// </summary>
      static string logText(string text, string passWord) {
        string ret = "";
        try {
          string lwStr = passWord;
          if (string.IsNullOrWhiteSpace(lwStr)) ret = text;
          // mask password with asterisk, also as quoted (quotes doubled) into OPENROWSET
          else ret = text.Replace(lwStr.Replace("'", "''"), "*******").Replace(lwStr, "*******");
        } catch {
          //Ignore
        }

        return ret;
      }

      /// <summary>
      /// Shorthand for the variant with generalError false, which logs to the SQL debug writer.
      /// </summary>
      public static void WriteLog(int id, string msg, string passWord, string source) {
        WriteLog(id, msg, passWord, source, false);
      }

      public static void WriteLog(int id, string msg, string passWord, string source, bool generalError) {
        SYVIVO.Trace.TP tpI = SYVIVO.Trace.TP.Instance();
        ITracer lt = SYVIVO.Trace.TRC.Tracer(tpI);
        // The trace point code is the ETL debug-log base code plus the caller's id, so id 41
        // selects the item registered at base + 41.
        uint tpu = SYVIVO.Trace.TP.ETL_DBGLOG_ENTRY.TPCode + (UInt32) id;
        TraceItem ltpi = tpI.TPCode2TraceItems[tpu];

        // Masking happens before both the trace and the file output, so neither receives the
        // password.
        msg = logText(msg, passWord);

        if (ltpi.Enabled) {
          // Characters with codes 1 and 2 become spaces only in the traced text; the file entry
          // keeps them.
          lt.Trace(ltpi, generalError ? "Error" : "Debug", source, msg.Replace((char) 1, ' ').Replace((char) 2, ' '));
        }

        // File logging is opt-in through the DEBUG.SQL_LOG_ON setting, which defaults to False;
        // Convert.ToBoolean throws on a value other than true or false.
        if (!Convert.ToBoolean(Settings.Setting("DEBUG.SQL_LOG_ON", "False")))
          return;

        // Each file entry is a dashed header with a millisecond timestamp and the source, then the
        // message and a blank line.
        StringBuilder txtBuilder = new StringBuilder();

        txtBuilder.AppendFormat("----------------------------------------------------------------------\r\n");
        txtBuilder.AppendFormat("-- Write {0} \r\n", DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss.fff"));
        txtBuilder.AppendFormat("-- Executed in {0} \r\n", source);
        txtBuilder.AppendFormat("----------------------------------------------------------------------\r\n");
        txtBuilder.Append(msg + "\r\n\r\n");
        // The writers are shared, so each write and flush runs under a lock on the writer itself.
        // Errors go to the general error log, everything else to the SQL debug log.
        if (generalError) {
          lock (Settings.InternalGeneralErrorLogWriter) {
            Settings.InternalGeneralErrorLogWriter.Write(txtBuilder);
            Settings.InternalGeneralErrorLogWriter.Flush();
          }
        } else {
          lock (Settings.InternalDebugSQLWriter) {
            Settings.InternalDebugSQLWriter.Write(txtBuilder);
            Settings.InternalDebugSQLWriter.Flush();
          }
        }
      }

      /// <summary>
      /// Variant routed by an error-type string, which labels the trace entry and picks the file
      /// writer.
      /// </summary>
      public static void WriteLog(int id, string msg, string passWord, string source, string errorType) {
        SYVIVO.Trace.TP tpI = SYVIVO.Trace.TP.Instance();
        ITracer lt = SYVIVO.Trace.TRC.Tracer(tpI);
        uint tpu = SYVIVO.Trace.TP.ETL_DBGLOG_ENTRY.TPCode + (UInt32) id;
        TraceItem ltpi = tpI.TPCode2TraceItems[tpu];

        // Masking inside this branch covers only the trace output; the file path masks the message
        // separately below.
        if (ltpi.Enabled) {
          msg = logText(msg, passWord);
          lt.Trace(ltpi, errorType, source, msg);
        }

        if (!Convert.ToBoolean(Settings.Setting("DEBUG.SQL_LOG_ON", "False")))
          return;

        StringBuilder txtBuilder = new StringBuilder();
        msg = logText(msg, passWord);
        // File entries here are single lines: timestamp, bracketed source, message.
        txtBuilder.AppendFormat("{0} [{1}] {2} \r\n", DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss.fff"), source, msg);

        // Comparisons are ordinal and case-sensitive. SQL, XML and EMAIL share the SQL debug
        // writer, three other named types each have their own writer, and any other value,
        // including a different spelling, falls through to the general error log.
        if (errorType.Equals("SQL") || errorType.Equals("XML") || errorType.Equals("EMAIL")) {
          lock (Settings.InternalDebugSQLWriter) {
            Settings.InternalDebugSQLWriter.Write(txtBuilder);
            Settings.InternalDebugSQLWriter.Flush();
          }
        } else if (errorType.Equals("PLANON")) {
          lock (Settings.InternalPlanonLogWriter) {
            Settings.InternalPlanonLogWriter.Write(txtBuilder);
            Settings.InternalPlanonLogWriter.Flush();
          }
        } else if (errorType.Equals("SM")) {
          lock (Settings.InternalSMLogWriter) {
            Settings.InternalSMLogWriter.Write(txtBuilder);
            Settings.InternalSMLogWriter.Flush();
          }
        } else if (errorType.Equals("UCMDB")) {
          lock (Settings.InternaluCMDBLogWriter) {
            Settings.InternaluCMDBLogWriter.Write(txtBuilder);
            Settings.InternaluCMDBLogWriter.Flush();
          }
        } else {
          lock (Settings.InternalGeneralErrorLogWriter) {
            Settings.InternalGeneralErrorLogWriter.Write(txtBuilder);
            Settings.InternalGeneralErrorLogWriter.Flush();
          }
        }
      }

    
      /// <summary>
      /// Built from GetDatasourceTypes on first access and cached. Types without a catalog
      /// attribute are skipped, so this list can be shorter than the type list.
      /// </summary>
      public static List<int> GetDatasourceIds {
        get {
          if (_datasourceIDs == null) {
            _datasourceIDs = new List<int>();
            foreach (Type type in GetDatasourceTypes) {
              DSCatalogInfoAttribute ci = GetDSCatalog(type);
              if (ci != null)
                _datasourceIDs.Add(ci.DatasourceTypeID);
            }
          }

          return _datasourceIDs;
        }
      }

      /// <summary>
      /// On first access, scans the executing assembly for non-abstract classes derived from
      /// DatasourceBase at any depth; IsSubclassOf excludes DatasourceBase itself. The cached list
      /// is not rebuilt afterwards.
      /// </summary>
      public static List<Type> GetDatasourceTypes {
        get {
          if (_datasourceTypes == null) {
            _datasourceTypes = new List<Type>();

            foreach (var type in Assembly.GetExecutingAssembly().GetTypes()) {
              if (type.IsSubclassOf(typeof(DatasourceBase))) {
                if (!type.IsAbstract) {
                  _datasourceTypes.Add(type);
                }
              }
            }
          }

          return _datasourceTypes;
        }
      }

      public virtual int MaxAllowedFieldLength => 255;

      /// <summary>
      /// Filters the catalog's sources of one group to a single owner, comparing through ToUpper so
      /// case is ignored; the owner argument and each source owner must be non-null.
      /// </summary>
      public virtual Sources GetSources(string sourceGroup, string owner) {
        var sources = new Sources();
        var dsss = Catalog.GetSources(sourceGroup);
        foreach (DSSource ds in dsss) {
          if (ds.Owner.ToUpper() == owner.ToUpper())
            sources.Add(ds);
        }

        return sources;
      }

      public bool EncryptedConnection {
        get => throw new Exception("Not yet implemented");
        set => throw new Exception("Not yet implemented");
      }
      /// <summary>
      /// Each concrete datasource supplies its own source listing, group names, field lists and
      /// owner list.
      /// </summary>
      public abstract Sources GetSources(string sourceGroup);
      public abstract string[] SourceGroups { get; }
      public abstract Fields GetFields(DSSource source);
      public abstract Owners GetOwners();


      /// <summary>
      /// The base returns null. Subclasses that can run SQL override this string overload, and the
      /// Query overload formats through FormatSQL and then delegates to it.
      /// </summary>
      public virtual DataTable ExecuteTable(string query) {
        return null;
      }

      public virtual DataTable ExecuteTable(Query query) {
        string sql = FormatSQL(query);
        return ExecuteTable(sql);
      }

      public virtual void ExecuteNQ(string query) { }

      public virtual IDataReader ExecuteReader(string query) {
        return null;
      }

      public virtual IDataReader ExecuteReader(Query query) {
        string sql = FormatSQL(query);
        return ExecuteReader(sql);
      }

      public virtual LocalizedSQL LocalizedSQL => null;

      /// <summary>
      /// Gets a dictionary with all collected data
      /// </summary>
      public virtual Dictionary<int, DataRow> GetCollectedData() {
        return null;
      }

      /// <summary>
      /// Send which columns from the current query shall be shown in the UI.
      /// Use a column index, not the name.
      /// </summary>
      public virtual ArrayList GetSelectedColumns() {
        return null;
      }

      /// <summary>
      /// When owner is null and this is not a virtual datasource, a non-empty DefaultSearchOwner
      /// replaces it; otherwise the null owner passes to the catalog lookup unchanged.
      /// </summary>
      public virtual DSSource FindDSSource(string name, string owner) {
        if (!(this is VirtualDataSource) && owner == null) {
          //Default Search owner must be set to empty "" for the User to Search in all Visible tables.
          // e.g. for Select Table in RollupAnalytics    
          if ((DefaultSearchOwner != null) && (DefaultSearchOwner != ""))
            owner = DefaultSearchOwner;
        }

        return Catalog.FindDSSource(name, owner);
      }

      /// <summary>Finds a source by name in any owner, DefaultSearchOwner first.</summary>
      public DSSource FindDSSource(string name) {
        return FindDSSource(name, null);
      }

      public virtual void PreFormatSourceSQL(FormatContext ctx) { }
      /// <summary>
      /// Correction runs before any SQL text is produced; when a context is given,
      /// PreFormatSourceSQL can adjust it after correction. EnableNoLock comes from the connection
      /// option with default "false", and bool.Parse throws on anything but true or false in any
      /// case. CheckTablePrefixes gets the text by ref, so it may change the returned SQL.
      /// </summary>
      public virtual string FormatSQL(Query query, FormatContext ctx = null) {
        // all DataSources shall call Corrector.Correct() before translating a query to SQL.
        cQueryCorrector corrector = new cQueryCorrector(query, this);
        corrector.Correct();
        if (ctx != null) PreFormatSourceSQL(ctx);

        string enableNoLock = GetConnectionOption("EnableNoLock", "false");
        query.EnableNoLock = bool.Parse(enableNoLock);

        string sql = query.ToString(LocalizedSQL);
        Procedures.CheckTablePrefixes(ref sql, this);
        return sql;
      }

      /// <summary>
      /// Reads and writes the options through the helper's safe connection string form; the OLE DB
      /// subclass also discards its cached connection on set.
      /// </summary>
      public virtual string OptionsString {
        get => _connectionOptions.SafeConnectionString();
        set => _connectionOptions.SetSafeConnectionString(value);
      }

      public virtual ConnectionStringHelper Options => _connectionOptions;

      /// <summary>
      /// Any exception from the change hook is swallowed, so the option stays stored even if the
      /// hook fails.
      /// </summary>
      public void SetConnectionOption(string option, string value) {
        _connectionOptions[option] = value;
        try {
          OnConnectionOptionsChanged();
        } catch {
          // ignored
        }
      }

      /// <summary>
      /// A missing or non-string option reads as an empty string; the two-argument overload returns
      /// the caller's default instead.
      /// </summary>
      public string GetConnectionOption(string option) {
        if (_connectionOptions[option] is string ls)
          return ls;

        return "";
      }

      public string GetConnectionOption(string option, string defaultValue) {
        if (_connectionOptions[option] is string ls)
          return ls;
        return defaultValue;
      }

      /// <summary>
      /// Scans every source group for sources matching the entity, by hierarchical ID for
      /// SDDataSource and by name otherwise, appending them to the caller's list. A list of more
      /// than one entry returns true and leaves the entity untouched. Otherwise a non-empty matched
      /// owner is saved on the entity and false is returned. Any exception returns false. The list
      /// is not cleared first, so entries already in it count toward the total.
      /// </summary>
      public static bool FixOwner(SourceEntity se, DatasourceBase dsb, ArrayList list) {
        bool fix = false;
        try {
          string owner = "";
          Catalog from = dsb.Catalog;
          // Exact type comparison, so a subclass of SDDataSource takes the name-matching path.
          var isSddatasource = dsb.GetType() == typeof(SDDataSource);
          for (int i = 0; i < from.SourceGroups.Length; i++) {
            var fd = dsb.GetSources(from.SourceGroups[i]);
            foreach (DSSource ds in fd) {
              if (isSddatasource) {
                if (se.Origin.ToString() == ((DSSourceHierarchical) ds).ID.ToString()) {
                  owner = ds.Owner;
                  list.Add(ds);
                }
              } else {
                if (se.Name == ds.Name) {
                  owner = ds.Owner;
                  list.Add(ds);
                }
              }
            }
          }

          if (list.Count > 1) {
            fix = true;
          } else if (owner != "") {
            se.Owner = owner;
            se.Save(true);
          }
        } catch {
          fix = false;
        }

        return fix;
      }

      public void RemoveConnectionOption(string option) {
        _connectionOptions.Remove(option);
      }

      public virtual void OnConnectionOptionsChanged() { }

      /// <summary>
      /// Credentials and server are read from the connection options; the virtual datasource
      /// overrides the password to come from its dependency.
      /// </summary>
      public virtual string GetPassword() {
        return GetConnectionOption("Password");
      }
      public virtual string GetServer() {
        return GetConnectionOption("Data source");
      }

      public virtual string GetUserName() {
        return GetConnectionOption("User ID");
      }

      /// <summary>
      /// Created from this datasource on first use and kept until ReInit clears it.
      /// </summary>
      public virtual Catalog Catalog {
        get {
          if (_catalog == null)
            _catalog = new Catalog(this);

          return _catalog;
        }
      }

      /// <summary>
      /// Returns null when the localized SQL has no primary-key query or when execution or parsing
      /// throws. Otherwise the format gets the source name as {0} and the owner as {1} and runs
      /// with retries.
      /// </summary>
      public virtual PrimaryKeys GetPrimaryKeys(DSSource source) {
        string selectpk = LocalizedSQL.SelectPrimaryKeysFormat;
        if ((selectpk == null) || (selectpk == ""))
          return null;
        try {
          DataTable table = RetryWrapper.WithRetry(() => ExecuteTable(string.Format(selectpk, source.Name, source.Owner)));
          return Catalog.PrimaryKeyObjects(table, source);
        } catch {
          return null;
        }
      }

      public virtual Relations GetRelations(DSSource source) {
        return null;
      }


      public DataSourceEntity DataSourceEntity { get; set; }

      public virtual DSSource CheckQuerySource(string name, string owner) {
        return null;
      }

      public string TempName { get; set; }
    }
    /// <summary>
    /// Reaches its database through OLE DB. Table and reader queries use the datasource entity's
    /// import connection and are wrapped in OPENROWSET unless the options point at the ICM_Data
    /// database. Non-query commands use a connection of its own built from the options.
    /// </summary>
    public abstract class OLEDBDataSource : DatasourceBase {
      protected OleDbConnection _connection;

      /// <summary>
      /// The base constructor runs the license check first; then the Provider option is set from
      /// the abstract property, whose override runs before the derived constructor body.
      /// </summary>
      protected OLEDBDataSource()
        : base() {
        SetConnectionOption("Provider", Provider);
      }

      public abstract string Provider { get; }

      /// <summary>
      /// Closes and releases the own connection before the base resets the options.
      /// </summary>
      protected override void Cleanup() {
        if (_connection != null) {
          if (_connection.State == ConnectionState.Open)
            _connection.Close();
          _connection = null;
        }

        base.Cleanup();
      }

      /// <summary>
      /// For a database other than ICM_Data, the query becomes the third OPENROWSET argument with
      /// single quotes doubled, so WHERE a='x' is embedded as WHERE a=''x''. Against ICM_Data it
      /// runs unchanged. Prefix checking runs on the final text, and the logged text has the
      /// password masked.
      /// </summary>
      public override DataTable ExecuteTable(string query) {
        if (!IsIcm_Data) {
          query = string.Format(
            "SELECT * FROM OPENROWSET(N'{0}',{1},N'{2}') A" +
            "\r\n", Provider, OpenRowSetConnectionString,
            query.Replace("'", "''"));
        }

        Procedures.CheckTablePrefixes(ref query, this);

        WriteLog(41, query,
          GetPassword(), "ICM.Datasource.DatasourceBase.ExecuteTable");
        var oda = new OleDbDataAdapter(query,
          DataSourceEntity.ImportConnection());
        oda.SelectCommand.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;
        DataTable table = new DataTable();
        oda.Fill(table);
        return table;
      }

      /// <summary>
      /// Same wrapping as ExecuteTable but without the N prefixes. The import connection is opened
      /// if closed, and the reader is returned open, so closing it is up to the caller.
      /// </summary>
      public override IDataReader ExecuteReader(string query) {
        if (!IsIcm_Data) {
          query = string.Format(
            "SELECT * FROM OPENROWSET('{0}',{1},'{2}') A" +
            "\r\n", Provider, OpenRowSetConnectionString,
            query.Replace("'", "''"));
        }

        Procedures.CheckTablePrefixes(ref query, this);

        WriteLog(42, query,
          GetPassword(), "ICM.Datasource.DatasourceBase.ExecuteReader");
        var command = new OleDbCommand(query,
          DataSourceEntity.ImportConnection());
        if (command.Connection.State == ConnectionState.Closed)
          command.Connection.Open();
        command.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;
        return command.ExecuteReader();
      }

      /// <summary>
      /// Non-queries are not wrapped in OPENROWSET and run on this datasource's own connection
      /// rather than the import connection.
      /// </summary>
      public override void ExecuteNQ(string query) {
        Procedures.CheckTablePrefixes(ref query, this);

        var command = new OleDbCommand(query, Connection);
        if (command.Connection.State == ConnectionState.Closed)
          command.Connection.Open();
        command.ExecuteNonQuery();
      }

      /// <summary>
      /// Hides the base property with the same test, so callers holding a DatasourceBase reference
      /// get the base version.
      /// </summary>
      public new bool IsIcm_Data {
        get {
          string csLower = (DataSourceEntity.ICM_Data.ConnectionString + ";").ToLower();
          string lcStrLower = "Data Source=" + GetConnectionOption("Data Source") + ";";
          lcStrLower = lcStrLower.ToLower();
          if (csLower.IndexOf(lcStrLower) == -1)
            return false;
          lcStrLower = "Initial Catalog=" + GetConnectionOption("Initial Catalog") + ";";
          lcStrLower = lcStrLower.ToLower();
          if (csLower.IndexOf(lcStrLower) == -1)
            return false;

          return true;
        }
      }

      public override string[] SourceGroups => LocalizedSQL.SourceGroups;

      /// <summary>
      /// Builds the OPENROWSET connection argument, doubling single quotes in server, user and
      /// password. Any non-empty Integrated Security value selects a trusted connection. Encrypt
      /// equal to exactly "True" adds encryption and maps TrustServerCertificate to yes or no.
      /// Otherwise the result is three quoted arguments: server s, user u and password p give
      /// 's';'u';'p'. A password of two double-quote characters counts as empty.
      /// </summary>
      public virtual string OpenRowSetConnectionString {
        get {
          string lcServer = GetConnectionOption("Data Source").Replace("'", "''");
          string lcPass;
          if (!string.IsNullOrEmpty(GetConnectionOption("Integrated Security"))) {
            if (GetConnectionOption("Encrypt") == "True") {
              bool trusted = GetConnectionOption("TrustServerCertificate") == "True";
              return string.Format("'Provider={0};Server={1};Trusted_Connection=yes;Encrypt=yes;TrustServerCertificate={2}'", Provider, lcServer, trusted ? "yes" : "no");
            }

            return string.Format("'Provider={0};Server={1};Trusted_Connection=yes'", Provider, lcServer);
          }

          lcPass = GetConnectionOption("Password") == "\"\"" ? "" : GetConnectionOption("Password");
          string lcUID = GetConnectionOption("User ID").Replace("'", "''");
          if (GetConnectionOption("Encrypt") == "True") {
            bool trusted = GetConnectionOption("TrustServerCertificate") == "True";
            return string.Format("'Server={0};UID={1};PWD={2};Encrypt=yes;TrustServerCertificate={3}'", lcServer, lcUID, lcPass.Replace("'", "''"), trusted ? "yes" : "no");
          }

          return string.Format("'{0}';'{1}';'{2}'", lcServer, lcUID, lcPass.Replace("'", "''"));
        }
      }

      /// <summary>
      /// Setting the options also discards the cached connection, so the next use of Connection
      /// opens with the new string.
      /// </summary>
      public override string OptionsString {
        get => base.OptionsString;
        set {
          base.OptionsString = value;
          OnConnectionOptionsChanged();
        }
      }

      public string OLEDBConnectionString => OptionsString;

      /// <summary>
      /// Derived from the OLE DB string by the entity's converter.
      /// </summary>
      public string SqlClientConnectionString => DataSourceEntity.SqlClientImportConnectionString(OLEDBConnectionString);

      /// <summary>
      /// Opened lazily on first access and reopened whenever it is found not open, so callers
      /// receive an open connection or an exception.
      /// </summary>
      public virtual OleDbConnection Connection {
        get {
          if (_connection == null) {
            _connection = new OleDbConnection(OLEDBConnectionString);
            _connection.Open();
          }
          if (_connection.State != ConnectionState.Open)
            _connection.Open();

          return _connection;
        }
      }

      /// <summary>
      /// Closes and discards the cached connection so the next access builds one from the changed
      /// options.
      /// </summary>
      public override void OnConnectionOptionsChanged() {
        if (_connection == null)
          return;
        if (_connection.State != ConnectionState.Closed)
          _connection.Close();
        _connection = null;
      }

      /// <summary>
      /// Null when the localized SQL has no owner query; otherwise the owner list is read with
      /// retries and turned into catalog owner objects.
      /// </summary>
      public override Owners GetOwners() {
        if (LocalizedSQL.SelectOwnersFormat == null)
          return null;
        DataTable table = RetryWrapper.WithRetry(() => ExecuteTable(string.Format(LocalizedSQL.SelectOwnersFormat)));
        return Catalog.OwnerObjects(table);
      }
    }
    /// <summary>
    /// Datasource layered over another one selected by the DependsOn option. It forwards execution,
    /// SQL formatting, schema listing and the password to that datasource, and keeps field aliases
    /// and its own catalog lookups.
    /// </summary>
    public abstract class VirtualDataSource : DatasourceBase, IDirectSupportContext {
      /// <summary>
      /// Reset to an empty map by Cleanup together with the dependency.
      /// </summary>
      public Dictionary<string, string> FieldAlias = new Dictionary<string, string>();
      private DatasourceBase _dependsOn;

      protected override void Cleanup() {
        _dependsOn = null;
        FieldAlias = new Dictionary<string, string>();
        base.Cleanup();
      }

      /// <summary>
      /// Resolves lazily by matching the DependsOn option's row ID against all datasource entities,
      /// caching the first match and passing the DefaultOwner option to both this datasource and
      /// the target. The option is converted on every read, so an empty or non-numeric value throws
      /// even after a dependency was cached or set; no match throws with the ID in the message.
      /// </summary>
      public DatasourceBase DependsOn {
        get {
          int dependsOnID = Convert.ToInt32(GetConnectionOption("DependsOn"));
          if (_dependsOn == null) {
            foreach (DataSourceEntity ds in DataSourceEntity.DataSources) {
              if (ds.RowID == dependsOnID) {
                _dependsOn = ds.GetDatasource();
                string owner = GetConnectionOption("DefaultOwner", "");
                if (owner != "")
                  DefaultSearchOwner = owner;
                // Runs even when the option is empty, which leaves the target's default owner
                // empty.
                _dependsOn.DefaultSearchOwner = owner;
                break;
              }
            }
          }

          if (_dependsOn == null) {
            throw new Exception("Unable to find the dependend datasource in with RowID: " + dependsOnID);
          }

          return _dependsOn;
        }

        // Takes the dependency as given; the target's owner is overwritten only for one specific
        // subclass checked by type.
        set {
          _dependsOn = value;
          string owner = GetConnectionOption("DefaultOwner", "");
          if (owner != "")
            DefaultSearchOwner = owner;
          if (_dependsOn != null && (this is TOPdesk))
            _dependsOn.DefaultSearchOwner = owner;
        }
      }


      /// <summary>
      /// Searches this datasource's own catalog first, then the dependency with a null owner so
      /// that the dependency's DefaultSearchOwner applies.
      /// </summary>
      public override DSSource FindDSSource(string name, string owner) {
        var matchInself = base.FindDSSource(name, owner);
        if (matchInself != null) return matchInself;

        return DependsOn.FindDSSource(name, null);
      }

      /// <summary>
      /// Formats with the dependency's rules, then passes the text to the string overload, which
      /// also forwards to the dependency.
      /// </summary>
      public override DataTable ExecuteTable(Query query) {
        string sql = DependsOn.FormatSQL(query);
        return ExecuteTable(sql);
      }

      public override string GetPassword() {
        return DependsOn.GetPassword();
      }

      public override LocalizedSQL LocalizedSQL => DependsOn.LocalizedSQL;

      public override Owners GetOwners() {
        return Catalog.Owners;
      }

      public virtual string GetPhysicalFieldName(SourceItemEntity sourceItem) {
        return sourceItem.Name;
      }

      /// <summary>
      /// Restricts the listing to the dependency's default owner when one is set.
      /// </summary>
      public override Sources GetSources(string sourceGroup) {
        if ((DependsOn.DefaultSearchOwner != null) && (DependsOn.DefaultSearchOwner != ""))
          return DependsOn.GetSources(sourceGroup, DependsOn.DefaultSearchOwner);

        return DependsOn.GetSources(sourceGroup);
      }

      public override Fields GetFields(DSSource source) {
        return DependsOn.GetFields(source);
      }

      public override string[] SourceGroups => DependsOn.SourceGroups;

      /// <summary>
      /// True only when the dependency supports direct access and has it enabled.
      /// </summary>
      public bool UseDirect {
        get {
          var ds = DependsOn as IDirectSupportContext;
          return ((ds != null) && (ds.UseDirect));
        }
      }

      public override void ExecuteNQ(string query) {
        DependsOn.ExecuteNQ(query);
      }

      public override IDataReader ExecuteReader(string query) {
        return DependsOn.ExecuteReader(query);
      }

      public override DataTable ExecuteTable(string query) {
        return DependsOn.ExecuteTable(query);
      }

      public override IDataReader ExecuteReader(Query query) {
        return DependsOn.ExecuteReader(query);
      }

      public override void FixTables(DiagramEntity diagram) {
        if ((DependsOn != null))
          DependsOn.FixTables(diagram);
      }

      /// <summary>
      /// Throws ApplicationException unless the dependency supports direct access and has it
      /// enabled; otherwise the dependency runs the query and hands its reader to the action.
      /// </summary>
      public IDirectSupportContext GetDataReaderInContext(string query
     , Action<IDataReader> action) {
        var ds = DependsOn as IDirectSupportContext;
        if ((ds == null) || (!ds.UseDirect)) {
          throw new ApplicationException("Invalid datasource type or configuration to call GetDataReaderInContext on!");
        }

        return ds.GetDataReaderInContext(query, action);
      }
    }
  }
  }
