/*
 * Connects to Oracle directly with the managed Oracle client, opening a new connection per call
 * from the data source, User ID and Password options. Catalog methods format LocalizedOracleServer
 * queries and run them through ExecuteTable with retries. ExecuteReader and GetDataReaderInContext
 * both stream rows with sequential access. The first leaves the open connection to whoever closes
 * the reader; the second keeps it only while a callback runs.
 */
using System;
using System.Data;
using LORBEFEN;
using LORBEFEN.CodeLibrary;
using Oracle.ManagedDataAccess.Client;
using qx.license;

namespace LORBEFEN.Datasource
{
    [DSCatalogInfo("OracleDirect", "Database - Oracle (Direct)", typeof(OracleDirectDatasource), typeof(LORBEFEN.Processing.TableConsolidationOracle), 21)]
    [ModuleRequireLicenseAttribute(ModuleType.OracleDirectDatasource, LicenseType.Use)]
    public class OracleDirectDatasource : DatasourceBase, IDirectSupportContext
    {
        private LocalizedSQL localizedSQL;

        private string GetConnectionString()
        {
            return new ConnectionStringHelper().Assign(new { Data__Source = Options["data source"], User__ID = Options["User ID"],
                Password = Options["Password"] }).SafeConnectionString();
        }

        /// <summary>
        /// Returns an unopened connection; callers open it and are responsible for disposing of it.
        /// </summary>
        internal OracleConnection GetConnection()
        {
            var connectionString = GetConnectionString();
            return new OracleConnection(connectionString);
        }

        /// <summary>
        /// Fixed groups, matching the two cases that GetSources accepts.
        /// </summary>
        public override string[] SourceGroups
        {
            get
            {
                return new string[] { "Tables", "Views" };
            }
        }

        public override Fields GetFields(DSSource source)
        {
            var fields = RetryWrapper.WithRetry(() =>
            {
                return this.ExecuteTable(string.Format(this.LocalizedSQL.SelectFieldsFormat, source.Owner, source.Name));
            });

            return this.Catalog.FieldObjects(fields, source);
        }

        /// <summary>
        /// Returns null when the dialect has no owners query; otherwise it runs the query with
        /// retries.
        /// </summary>
        public override Owners GetOwners()
        {
            if (this.LocalizedSQL.SelectOwnersFormat == null)
            {
                return null;
            }
            var owners = RetryWrapper.WithRetry(() =>
            {
                return this.ExecuteTable(string.Format(this.LocalizedSQL.SelectOwnersFormat));
            });
            return this.Catalog.OwnerObjects(owners);
        }

        public override Sources GetSources(string sourceGroup)
        {
            return this.GetSources(sourceGroup, string.Empty);
        }

        /// <summary>
        /// Each call opens and disposes its own connection; the table is filled before disposal, so
        /// it stays usable afterwards.
        /// </summary>
        public override DataTable ExecuteTable(string query)
        {
            using (var connection = GetConnection())
            {
                connection.Open();
                var result = new DataTable();
                using (var myDataAdapter = new OracleDataAdapter(query, connection))
                {
                    myDataAdapter.Fill(result);
                    return result;
                }
            }
        }

        /// <summary>
        /// A non-empty owner changes the cached dialect's DefaultOwner for later calls; the group
        /// is matched case-insensitively, and unknown groups throw with their name.
        /// </summary>
        public override Sources GetSources(string sourceGroup, string owner)
        {
            if (owner != string.Empty)
            { this.LocalizedSQL.DefaultOwner = owner; }

            DataTable sources;
            switch (sourceGroup.ToUpper())
            {
                case "TABLES":
                    sources = RetryWrapper.WithRetry(() => this.ExecuteTable(string.Format(this.LocalizedSQL.SelectTablesFormat)));
                    break;
                case "VIEWS":
                    sources = RetryWrapper.WithRetry(() => this.ExecuteTable(string.Format(this.LocalizedSQL.SelectViewsFormat)));
                    break;
                default:
                    throw new Exception(string.Format("Unknown sourcegroup {0}!", sourceGroup));
            }
            // No owner is passed to SourceObjects here.
            return this.Catalog.SourceObjects(sources, sourceGroup);
        }

        /// <summary>
        /// The connection opened here closes only when the caller closes the reader;
        /// SequentialAccess requires columns to be read in order.
        /// </summary>
        public override IDataReader ExecuteReader(string query)
        {
            var connection = GetConnection();
            connection.Open();
            var myCommand = new OracleCommand(query, connection);
            myCommand.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
            return myCommand.ExecuteReader(CommandBehavior.SequentialAccess | CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The reader and connection are valid only inside action and are disposed when it returns;
        /// the method returns this, so calls can be chained.
        /// </summary>
        public IDirectSupportContext GetDataReaderInContext(string query, Action<IDataReader> action)
        {
            using (var connection = GetConnection())
            {
                connection.Open();
                var myCommand = new OracleCommand(query, connection);
                myCommand.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
                using (var reader = myCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    action(reader);
                }
            }
            return this;
        }

        public override LocalizedSQL LocalizedSQL
        {
            get
            {
                // Created on first use and kept for the life of the instance.
                return this.localizedSQL ?? (this.localizedSQL = new LocalizedOracleServer());
            }
        }

        public bool UseDirect
        {
            get
            {
                return true;
            }
        }
    }
}
