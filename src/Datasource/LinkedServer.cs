/*
 * Exposes a SQL Server linked server as a data source by wrapping every query in OPENQUERY and
 * sending it over the import connection, so the remote server is reached through the SQL Server
 * that hosts it. The provider name comes either from manual connection options or from the static
 * list that sp_linkedservers fills. That provider decides which dialect LocalizedSQL builds and
 * which concrete datasource type GetUnderlyingDSType reports. Catalog methods run the dialect's
 * queries through ExecuteTable with retries, while non-query statements go to a separately
 * configured Direct datasource. LinkedServerItem holds one row of the linked server list and
 * resolves ODBC driver names for MSDASQL servers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using LORBEFEN.EntityClasses;
using LORBEFEN.CodeLibrary;

namespace LORBEFEN.Datasource
{
    [DSCatalogInfo("LinkedServer", "Database - Microsoft Linked Server", typeof(LinkedServer), null, 40)]
    public class LinkedServer : DatasourceBase
    {
        /// <summary>
        /// Static, so it is shared by every LinkedServer instance: it is filled once from
        /// sp_linkedservers, and any instance's Cleanup clears it for all of them.
        /// </summary>
        private static Hashtable _linkedServerList;
        /// <summary>
        /// Cached by the Direct getter from the "Direct" option; while it is null, the next Direct
        /// access repeats the lookup.
        /// </summary>
        private OLEDBDataSource _direct;

        #region Constructors / Destructor

        /// <summary>
        /// Dialect cached by LocalizedSQL; while it is null, the next access rebuilds it from the
        /// current provider.
        /// </summary>
        private LocalizedSQL _localizedSql;
        #endregion
        #region Properties and events
        public override bool HasConsolidation
        {
            get { return true; }
        }
        /// <summary>
        /// Drops all three caches before base cleanup, so the next access to LocalizedSQL, Direct
        /// or LinkedServerList rebuilds them from the current options.
        /// </summary>
        protected override void Cleanup()
        {
            this._localizedSql = null;
            _direct = null;
            _linkedServerList = null;
            base.Cleanup();
        }
        /// <summary>
        /// After base initialisation, SQL Server providers ask the remote server for its current
        /// database and store it in Options["Initial Catalog"], which the SQL Server branches of
        /// LocalizedSQL read.
        /// </summary>
        public override void Init()
        {
            base.Init();
            string provider = RemoteProvider;
            // The comparison is exact and upper-case, and RemoteProvider upper-cases only
            // non-manual providers. A versioned name such as SQLOLEDB.1 therefore does not match
            // here.
            if (provider == "SQLNCLI" || provider == "SQLOLEDB" || provider == "SQLNCLI11")
            {
                // Any failure is swallowed and Initial Catalog is left as it was, so Init still
                // completes when the remote server cannot be queried.
                try
                {
                    // Goes through this class's ExecuteReader, so db_name() is evaluated on the
                    // linked server inside OPENQUERY.
                    IDataReader reader = base.ExecuteReader("SELECT db_name() [name]");
                    if (reader.Read())
                        Options["Initial Catalog"] = reader.GetString(0);

                    reader.Close();
                }
                catch
                {
                }
            }
        }

        #region LinkedServerName
        /// <summary>
        /// Reads NameManual when Manual is set, otherwise Name; the result is both the key into
        /// LinkedServerList and the bracketed server name in OPENQUERY.
        /// </summary>
        public string LinkedServerName
        {
            get
            {
                if (((this.Manual)))
                {
                    return (this.GetConnectionOption("NameManual"));
                }
                else
                {
                    return (this.GetConnectionOption("Name"));
                }
            }
        }
        #endregion
        #region LinkedServerList
        /// <summary>
        /// Built lazily from sp_linkedservers. An empty list counts as not loaded, so a server with
        /// no linked servers is queried again on every access.
        /// </summary>
        public static Hashtable LinkedServerList
        {
            get
            {
                if (_linkedServerList == null || _linkedServerList.Count == 0)
                {
                    _linkedServerList = new Hashtable();
                    // CloseConnection ties the connection opened below to the reader's lifetime.
                    using (OleDbCommand command = new OleDbCommand("sp_linkedservers", DataSourceEntity.ImportConnection(5)))
                    {
                        command.CommandTimeout = LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA;
                        command.Connection.Open();
                        IDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                        while (((reader.Read())))
                        {
                            string srv = null;
                            string providerName = null;
                            string providerString = null;
                            string datasource = null;
                            string location = null;

                            // Each DBNull column stays null, so LinkedServerItem receives null for
                            // a missing provider, provider string, data source or location.
                            if (((reader["SRV_NAME"] != System.DBNull.Value)))
                            { srv = reader["SRV_NAME"].ToString(); }

                            if (((reader["SRV_PROVIDERNAME"] != System.DBNull.Value)))
                            { providerName = reader["SRV_PROVIDERNAME"].ToString(); }

                            if (((reader["SRV_PROVIDERSTRING"] != System.DBNull.Value)))
                            { providerString = reader["SRV_PROVIDERSTRING"].ToString(); }

                            if (((reader["SRV_DATASOURCE"] != System.DBNull.Value)))
                            { datasource = reader["SRV_DATASOURCE"].ToString(); }

                            if (((reader["SRV_LOCATION"] != System.DBNull.Value)))
                            { location = reader["SRV_LOCATION"].ToString(); }

                            // Building or adding the item can throw, for example on a name already
                            // in the Hashtable or when the ODBC lookup in the constructor fails.
                            // Such a server is then stored under a marked lower-case key with an
                            // empty provider, e.g. "Remote1" becomes "error - remote1 - error",
                            // and the remaining rows are still read.
                            try
                            {
                                LinkedServerItem item
                                        = new LinkedServerItem(srv, providerName, providerString, datasource, location);

                                _linkedServerList.Add(srv, item);
                            }
                            catch
                            {
                                LinkedServerItem item
                                        = new LinkedServerItem("error -" + (srv.ToLower() + " - error"), ""
                                            , providerString, datasource, location);

                                _linkedServerList.Add("error - " + (srv.ToLower() + " - error"), item);
                            }
                        }
                    }
                }
                return _linkedServerList;
            }
        }
        #endregion
        #region Manual

        /// <summary>
        /// True only when the Manual option is exactly "1"; it switches LinkedServerName and
        /// RemoteProvider to the manually entered options.
        /// </summary>
        public bool Manual
        {
            get
            {
                if (this.GetConnectionOption("Manual") == "1")
                    return true;
                else
                    return false;
            }
        }
        #endregion
        #region Provider

        /// <summary>
        /// Manual servers return the Provider option as typed. Otherwise this returns the provider
        /// recorded for LinkedServerName, upper-cased, or null when the server is not in the list
        /// or has no provider.
        /// </summary>
        public string RemoteProvider
        {
            get
            {
                if (this.Manual)
                {
                    return GetConnectionOption("Provider");
                }
                else
                {
                    if (!LinkedServerList.Contains(LinkedServerName))
                        return null;
                    else
                    {
                        if ((LinkedServerList[LinkedServerName] as LinkedServerItem).Provider != null)
                            return ((LinkedServerItem)LinkedServerList[this.LinkedServerName]).Provider.ToUpper();
                        else
                            return null;
                    }
                }
            }
        }
        #endregion
        #region LocalizedSQL
        /// <summary>
        /// Builds the dialect once per instance and caches it in _localizedSql. Every branch either
        /// assigns the field or throws, so a failed build is attempted again on the next access.
        /// </summary>
        public override LocalizedSQL LocalizedSQL
        {
            get
            {
                if (this._localizedSql != null)
                {
                    return this._localizedSql;
                }
                else
                {
                    System.Text.StringBuilder providerString = new System.Text.StringBuilder();
                    providerString.Append(RemoteProvider);

                    // Strips a two-character version suffix unless the name contains ORAOLEDB:
                    // SQLOLEDB.1 becomes SQLOLEDB, while ORAOLEDB.ORACLE stays whole. A null
                    // provider appends nothing and ends in the default branch, which throws.
                    if (providerString.ToString().ToUpper().IndexOf("ORAOLEDB") < 0)
                        if (providerString.ToString().IndexOf(".") > -1)
                            providerString.Length -= 2;


                    // The Hashtable indexer gives null when LinkedServerName is not in the list.
                    LinkedServerItem item = (LinkedServerList[LinkedServerName] as LinkedServerItem);
                    // Init fills Options["Initial Catalog"], which the SQL Server branches below
                    // pass to LocalizedSQLServer.
                    Init();
                    switch (providerString.ToString().ToUpper())
                    {
                        case "MYSQLPROV":
                            // With MySqlProv, the default owner comes from the linked server's
                            // data source field, and the build stops if that field is empty.
                            if (item.Datasource == null || item.Datasource == "")
                                throw new Exception("Enter the default catalog or schema in the datasource field of the linked server (sql server).");

                            _localizedSql = new LocalizedMySql();
                            _localizedSql.DefaultOwner = item.Datasource;
                            break;
                        case "SQLOLEDB":
                            {
                                // The version query runs remotely through OPENQUERY: @@VERSION
                                // minus the product name, trimmed, has its first four characters
                                // cast to int, e.g. "Microsoft SQL Server 2019 (RTM)..." yields
                                // 2019.
                                int versionA = 0;

                                using IDataReader o = ExecuteReader("select CAST(substring(LTRIM(replace(@@VERSION, 'Microsoft SQL Server', '')), 1, 4) as int) Version");
                                o.Read();
                                versionA = o.GetInt32(0);

                                _localizedSql = new LocalizedSQLServer(Options["Initial Catalog"].ToString(), versionA);
                            }
                            break;
                        // Same remote version lookup as SQLOLEDB, with the reader closed
                        // explicitly.
                        case "SQLNCLI11":
                        case "SQLNCLI":
                            IDataReader externalReaderA = ExecuteReader("select CAST(substring(LTRIM(replace(@@VERSION, 'Microsoft SQL Server', '')), 1, 4) as int) Version");
                            externalReaderA.Read();
                            int versionAA = externalReaderA.GetInt32(0);
                            externalReaderA.Close();
                            _localizedSql = new LocalizedSQLServer(Options["Initial Catalog"].ToString(), versionAA);
                            break;
                        case "MSDASQL":
                            // MSDASQL servers are told apart by the driver name that
                            // LinkedServerItem resolved; it is null when neither a DSN nor a Data
                            // Source entry was found.
                            if (item.ODBC_DriverName == null)
                                throw new Exception("The linked server '" + item.Name + "' has no dsn or connectionstring filled.\r\n");

                            // Upper-cases the driver name and cuts it after the first "ODBC", so
                            // "MySQL ODBC 8.0 Unicode Driver" becomes "MYSQL ODBC"; names without
                            // "ODBC" are matched whole.
                            string odbcDriverName = item.ODBC_DriverName.ToUpper();
                            int ptr = odbcDriverName.IndexOf("ODBC");
                            if (ptr > -1)
                                odbcDriverName = odbcDriverName.Substring(0, ptr + 4);

                            switch (odbcDriverName)
                            {
                                case "FRONTBASE ODBC":
                                    _localizedSql = new LocalizedFrontbaseServer();
                                    break;
                                case "MYSQL ODBC":
                                    // For the MySQL ODBC driver the default owner comes from the
                                    // location field, not the data source field.
                                    if (item.Location == null || item.Location == "")
                                        throw new Exception("Enter the default catalog or schema in the location field of the linked server (sql server).");

                                    _localizedSql = new LocalizedMySql();
                                    _localizedSql.DefaultOwner = item.Location;
                                    break;
                                case "CISCOWORKS EMBEDDED DATABASE":
                                    _localizedSql = new LocalizedCisoWorksServer();
                                    break;
                                case "SERVICENOW":
                                case "SERVICENOW ODBC":
                                    // Cached, so later accesses reuse the same dialect object.
                                    _localizedSql = new LocalizedServiceNowServer();
                                    break;
                                default:
                                    throw new Exception("This (" + odbcDriverName + ") provider has not been implemented yet!");
                            }
                            break;
                        case "MSDAORA":
                            // A NonAnsi option of "1" selects LocalizedOracleNAServer, which
                            // writes outer joins with (+) in the WHERE clause instead of JOIN
                            // syntax.
                            if (this.GetConnectionOption("NonAnsi") == "1")
                                _localizedSql = new LocalizedOracleNAServer();
                            else
                                _localizedSql = new LocalizedOracleServer();
                            break;
                        // This name reaches the switch with its dot intact because of the ORAOLEDB
                        // check above.
                        case "ORAOLEDB.ORACLE":
                            if (this.GetConnectionOption("NonAnsi") == "1")
                                _localizedSql = new LocalizedOracleNAServer();
                            else
                                _localizedSql = new LocalizedOracleServer();
                            break;
                        default:
                            // DB2 providers are matched by prefix; the assignment also caches the
                            // dialect before returning.
                            if (providerString.ToString().ToUpper().StartsWith("IBMDADB2"))
                                return _localizedSql = new LocalizedDB2();
                            else
                                throw new Exception("This provider has not been implemented yet!");
                    }

                    return this._localizedSql;
                }

            }
        }

        #endregion
        #endregion
        #region Methods
        #region SourceGroups

        /// <summary>
        /// Delegates to the dialect, so reading this builds LocalizedSQL and may throw for an
        /// unsupported provider.
        /// </summary>
        public override string[] SourceGroups
        {
            get
            {
                return this.LocalizedSQL.SourceGroups;
            }
        }
        #endregion
        #region GetOwners
        /// <summary>
        /// Returns null when the dialect has no owners query. Otherwise the query, formatted
        /// without arguments, runs through ExecuteTable and therefore inside OPENQUERY.
        /// </summary>
        public override Owners GetOwners()
        {
            if (this.LocalizedSQL.SelectOwnersFormat == null)
            {
                return null;
            }
            else
            {
                var owners = RetryWrapper.WithRetry(() =>
                {
                    return this.ExecuteTable(string.Format(this.LocalizedSQL.SelectOwnersFormat));
                });
                return this.Catalog.OwnerObjects(owners);
            }
        }
        #endregion
        #region GetFields
        /// <summary>
        /// The owner and source name fill {0} and {1} of the dialect's fields query; Oracle-backed
        /// servers then get a second pass that flags date columns.
        /// </summary>
        public override Fields GetFields(DSSource source)
        {
            var fields = RetryWrapper.WithRetry(() =>
            {
                return this.ExecuteTable(string.Format(this.LocalizedSQL.SelectFieldsFormat, source.Owner, source.Name));
            });

            Fields fieldsToReturn = this.Catalog.FieldObjects(fields, source);



            // Only the exact text "True" enables Julian date handling; a missing option counts as
            // "False".
            bool shouldUseJulainDateFormatHandling = this.GetConnectionOption("JulianDateHandling", "False") == "True";
            // Any provider name containing ORA, such as MSDAORA or ORAOLEDB.ORACLE, takes this
            // branch.
            if (RemoteProvider.ToString().ToUpper().Contains("ORA"))
            {
                // Lists the table's DATE and TIMESTAMP columns from Oracle's all_tab_columns.
                // Owner and name are escaped once for this literal, and ExecuteReader doubles the
                // quotes again when it wraps the query in OPENQUERY.
                const string oracleDateTypeQuery = @"SELECT COLUMN_NAME FROM all_tab_columns WHERE owner = '{0}' AND table_name = '{1}' AND (DATA_TYPE = 'DATE' OR DATA_TYPE LIKE 'TIMESTAMP%')";
                // Used as a set of column names; the lookup below is exact and case-sensitive.
                var oracleDateTypeFieldNames = new Dictionary<string, int>();
                var oracleDateTypeReader = ExecuteReader(string.Format(oracleDateTypeQuery, EscapeLiteral(source.Owner), EscapeLiteral(source.Name)));

                while (oracleDateTypeReader.Read()) {
                    oracleDateTypeFieldNames[oracleDateTypeReader.GetString(0)] = 1;
                }
                oracleDateTypeReader.Close();

                foreach (DSField key in fieldsToReturn) {
                    if (oracleDateTypeFieldNames.ContainsKey(key.Name))
                    {
                        // Matched fields are marked as dates and given the Julian setting; all
                        // other fields are left as they are.
                        key.JulianDateHandling = shouldUseJulainDateFormatHandling;
                        key.IsDate = true;
                    }
                }
            }

            return fieldsToReturn;
        }

        /// <summary>
        /// Doubles single quotes for a SQL string literal, e.g. a'b becomes a''b; null passes
        /// through.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets so a name fits inside [ ], e.g. a]b is written as [a]]b].
        /// </summary>
        private static string EscapeBracketedName(string value)
        {
            return value == null ? null : value.Replace("]", "]]");
        }
        #endregion
        #region GetSources
        /// <summary>
        /// An empty owner leaves the dialect's current DefaultOwner in place.
        /// </summary>
        public override Sources GetSources(string sourceGroup)
        {
            return this.GetSources(sourceGroup, "");
        }
        #endregion
        #region GetSources
        /// <summary>
        /// A non-empty owner is written into the cached dialect's DefaultOwner, so it also applies
        /// to later calls. The group name is compared case-insensitively, and only Tables and Views
        /// are accepted.
        /// </summary>
        public override Sources GetSources(string sourceGroup, string owner)
        {
            if (owner != "")
                LocalizedSQL.DefaultOwner = owner;

            DataTable sources;
            switch (sourceGroup.ToUpper())
            {
                case "TABLES":
                    sources = RetryWrapper.WithRetry(() => this.ExecuteTable(this.LocalizedSQL.SelectTablesFormat));
                    return this.Catalog.SourceObjects(sources, sourceGroup, LocalizedSQL.DefaultOwner);

                case "VIEWS":
                    sources = RetryWrapper.WithRetry(() => this.ExecuteTable(this.LocalizedSQL.SelectViewsFormat));
                    return this.Catalog.SourceObjects(sources, sourceGroup, LocalizedSQL.DefaultOwner);

                default:
                    throw new Exception("Unknown sourceGroup type!");
            }
        }
        #endregion
        #region GetUnderlyingDSType

        /// <summary>
        /// Maps the linked server's provider to the datasource class for the same backend, using
        /// the same suffix stripping and driver-name truncation as LocalizedSQL. Returns null when
        /// LinkedServerName is not in LinkedServerList, or when the provider is empty.
        /// </summary>
        public Type GetUnderlyingDSType()
        {
            System.Text.StringBuilder providerString = new System.Text.StringBuilder();
            providerString.Append(RemoteProvider);

            if (providerString.ToString().ToUpper().IndexOf("ORAOLEDB") < 0)
                if (providerString.ToString().IndexOf(".") > -1)
                    providerString.Length -= 2;


            Type resultType = null;

            LinkedServerItem item = (LinkedServerList[LinkedServerName] as LinkedServerItem);

            if (item == null)
                return resultType;

            switch (providerString.ToString().ToUpper())
            {
                case "":
                    break;
                case "MYSQLPROV":
                    if (item.Datasource == null || item.Datasource == "")
                        throw new Exception("Enter the default catalog or schema in the datasource field of the linked server (sql server).");
                    resultType = typeof(MySqlODBCDatasource);
                    break;
                case "SQLOLEDB":
                case "SQLNCLI":
                case "SQLNCLI11":
                    resultType = typeof(SQLServerDatasource);
                    break;
                case "MSDASQL":
                    if (item.ODBC_DriverName == null)
                        throw new Exception("The linked server '" + item.Name + "' has no dsn or connectionstring filled.\r\n");

                    string odbcDriverName = item.ODBC_DriverName.ToUpper();
                    int ptr = odbcDriverName.IndexOf("ODBC");
                    if (ptr > -1)
                        odbcDriverName = odbcDriverName.Substring(0, ptr + 4);

                    switch (odbcDriverName)
                    {
                        case "FRONTBASE ODBC":
                            resultType = typeof(FrontbaseDatasource);
                            break;
                        case "MYSQL ODBC":
                            resultType = typeof(MySqlODBCDatasource);
                            break;
                        case "CISCOWORKS EMBEDDED DATABASE":
                            resultType = typeof(SQLServerDatasource);
                            break;
                        default:
                            throw new Exception("This (" + odbcDriverName + ") ODBC provider has not been implemented yet!");
                    }
                    break;
                case "MSDAORA":
                case "ORAOLEDB.ORACLE":
                    resultType = typeof(OracleDatasource);
                    break;
                default:
                    if (providerString.ToString().ToUpper().StartsWith("IBMDADB2"))
                        resultType = typeof(DB2DataSource);
                    else
                        throw new Exception("This provider (" + providerString + ") has not been implemented yet!");
                    break;
            }

            return resultType;
        }

        #endregion

        #region Execute
        #region ExecuteTable
        public override DataTable ExecuteTable(string query)
        {
            // The prefix check runs on the inner query before the command is built, so its
            // result is part of the command that runs.
            System.Procedures.CheckTablePrefixes(ref query, this);
            // The inner query goes into an N'...' literal with its quotes doubled, and the server
            // name is bracket-escaped: select 'a' on server X becomes SELECT * FROM OPENQUERY([X],
            // N'select ''a''').
            string command = string.Format("SELECT * FROM OPENQUERY([{0}], N'{1}')", EscapeBracketedName(LinkedServerName), query.Replace("'", "''"));
            WriteLog(29, command, GetPassword(), "ICM.Datasource.LinkedServer.ExecuteTable");
            // Runs on the import connection rather than on the remote server; the adapter opens
            // and closes that connection during Fill.
            OleDbDataAdapter myDataAdapter = new OleDbDataAdapter(command, DataSourceEntity.ImportConnection(-1));
            DataTable result = new DataTable();
            myDataAdapter.SelectCommand.CommandTimeout = LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA;
            myDataAdapter.Fill(result);
            return result;
        }
        #endregion
        #region ExecuteNQuery
        /// <summary>
        /// Non-query statements are not wrapped in OPENQUERY; they go to the Direct datasource, and
        /// nothing runs when none is configured.
        /// </summary>
        public override void ExecuteNQ(string query)
        {
            if (Direct != null)
                Direct.ExecuteNQ(query);
        }
        #endregion
        #region ExecuteReader
        public override IDataReader ExecuteReader(string query)
        {
            // Here the query is wrapped before CheckTablePrefixes runs, so the prefix check sees
            // the whole OPENQUERY text.
            query = string.Format("SELECT * FROM OPENQUERY([{0}], N'{1}')", EscapeBracketedName(LinkedServerName), query.Replace("'", "''"));

            System.Procedures.CheckTablePrefixes(ref query, this);
            WriteLog(30, query, GetPassword(), "ICM.Datasource.LinkedServer.ExecuteReader");
            OleDbConnection connection = DataSourceEntity.ImportConnection(-1);
            connection.Open();
            OleDbCommand myCommand = new OleDbCommand(query, connection);
            myCommand.CommandTimeout = LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA;
            // With CloseConnection, the caller must close the returned reader to release the
            // connection opened here.
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }
        #endregion
        #endregion
        #region Direct

        /// <summary>
        /// Resolved lazily from the Direct option, which holds the RowID of another datasource; -1
        /// or a missing option means none, and the getter returns null.
        /// </summary>
        public OLEDBDataSource Direct
        {
            // A value set here is used until Cleanup clears it.
            set
            {
                _direct = value;
            }
            get
            {
                if (_direct == null)
                {
                    int idc;
                    // Convert.ToInt32 throws when the option is not a number.
                    idc = System.Convert.ToInt32(GetConnectionOption("Direct", "-1"));
                    if (idc == -1)
                    {
                        return null;
                    }
                    foreach (DataSourceEntity dsc in DataSourceEntity.DataSources)
                    {
                        if ((dsc.RowID == idc))
                        {
                            // The cast throws when the datasource with that RowID is not an
                            // OLEDBDataSource.
                            _direct = (OLEDBDataSource)(dsc.GetDatasource());
                            break;
                        }
                    }
                    // A RowID that matches no datasource throws, unlike the -1 case, which returns
                    // null.
                    if (_direct == null)
                    {
                        throw (new Exception("Unable to find the dependend datasource in with RowID: " + idc));
                    }
                }
                return _direct;
            }
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// One row from sp_linkedservers. For MSDASQL servers the constructor also resolves the ODBC
    /// DSN and its driver name, which LocalizedSQL and GetUnderlyingDSType switch on.
    /// </summary>
    public class LinkedServerItem : IComparable
    {
        private string _name;
        private string _provider;
        private ODBCDSN _ODBCDsn;
        private string _ODBC_DriverName;
        private string _dataSource;
        private string _location;

        /// <summary>
        /// The provider must not be null, since it is upper-cased; only the exact name MSDASQL
        /// triggers the ODBC lookup.
        /// </summary>
        public LinkedServerItem(string name, string provider, string providerString, string datasource, string location)
        {
            _name = name;
            _provider = provider;
            _dataSource = datasource;
            _location = location;
            if (provider.ToUpper() == "MSDASQL")
            {
                // A non-empty data source is taken as a system DSN name; if no such DSN exists the
                // constructor throws, and LinkedServerList catches that.
                if (datasource != null && datasource != "")
                {
                    _ODBCDsn = ODBCInfo.GetSystemDSN((datasource as string));
                    if (_ODBCDsn != null)
                    {
                        _ODBC_DriverName = _ODBCDsn.GetDSNDriverName();
                    }
                    else
                        throw new Exception("Source " + datasource + " does not exist..");
                }
                else
                {
                    if (providerString != null && providerString != "")
                    {
                        // Without a data source, the DSN name is read from the Data Source entry
                        // of the provider string.
                        int ptr = providerString.IndexOf("Data Source", 0);
                        // Skipped when the provider string has no "Data Source" key.
                        if (ptr > -1 && (_dataSource == null || _dataSource.IndexOf(";", 0) < 0))
                        {
                            // Takes the text after "Data Source=" (12 characters).
                            _dataSource = providerString.Substring(ptr + 12);
                            // The whole remainder is used as both the data source and the DSN
                            // name, so any keys that follow it are included.
                            _ODBCDsn = ODBCInfo.GetSystemDSN((_dataSource as string));
                            _ODBC_DriverName = _ODBCDsn.GetDSNDriverName();
                        }
                    }
                }
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public string Provider
        {
            get
            {
                return _provider;
            }
        }

        public ODBCDSN ODBCDriver
        {
            get
            {
                return _ODBCDsn;
            }
        }

        public string ODBC_DriverName
        {
            get
            {
                return _ODBC_DriverName;
            }
        }

        public override string ToString()
        {
            return _name;
        }

        public string Location
        {
            get
            {
                return _location;
            }
        }

        public string Datasource
        {
            get
            {
                return _dataSource;
            }
        }

        #region IComparable Members

        //sort on name
        public int CompareTo(object obj)
        {
            // Uses culture-sensitive string comparison; obj must be a LinkedServerItem, or the
            // cast throws.
            return this._name.CompareTo(((LinkedServerItem)(obj)).Name);
        }

        #endregion
    }
}
