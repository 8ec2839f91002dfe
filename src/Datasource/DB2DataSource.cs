using System;
using System.Data;
using LORBEFEN.EntityClasses;
using LORBEFEN.CodeLibrary;
using SYVIVO.TraceNamespace;

namespace LORBEFEN.Datasource
{
    [qx.license.ModuleRequireLicenseAttribute(qx.license.ModuleType.DB2, qx.license.LicenseType.Execute)]
    [DSCatalogInfo("DB2", "Database - IBM DB2", typeof(DB2DataSource), null, 19)]
    public class DB2DataSource : OLEDBDataSource
    {

        /// <summary>
        /// Cleanup before saving to a XML file
        /// </summary>
        /// <returns></returns>
        protected override void Cleanup()
        {
            _localizedSql = null;
            base.Cleanup();
        }

        private LocalizedSQL _localizedSql;

        public override LocalizedSQL LocalizedSQL
        {
            get
            {
                // Created lazily; Cleanup resets it to null so it is built again.
                if (_localizedSql != null) return _localizedSql;

                _localizedSql = new LocalizedDB2();

                return _localizedSql;
            }
        }

        /// <summary>
        /// OLEDB Provider used by the data source
        /// </summary>
        public override string Provider
        {
            get
            {
                return "IBMDADB2";
            }
        }

        /// <summary>
        /// Get all the objects for the indicated source group
        /// </summary>
        /// <param name="sourceGroup"></param>
        /// <returns></returns>
        public override Sources GetSources(string sourceGroup)
        {
            return GetSources(sourceGroup, "");
        }

        /// <summary>
        /// Get the Sources from the data source for the source group and owner specified
        ///  The catalog will be updated
        /// </summary>
        /// <param name="sourceGroup"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public override Sources GetSources(string sourceGroup, string owner)
        {
            // Change the owner of the LocalizedSQL
            if (owner != "") this.LocalizedSQL.DefaultOwner = owner;

            DataTable dt;
            // The group name is matched case-insensitively; only TABLES and VIEWS are accepted.
            switch (sourceGroup.ToUpper())
            {
                case "TABLES":
                    dt = RetryWrapper.WithRetry(() => this.ExecuteTable(this.LocalizedSQL.SelectTablesFormat));
                    break;
                case "VIEWS":
                    dt = RetryWrapper.WithRetry(() => this.ExecuteTable(this.LocalizedSQL.SelectViewsFormat));
                    break;
                default:
                    throw new Exception("Unknown sourceGroup type!");

            }

            return Catalog.SourceObjects(dt, sourceGroup, this.LocalizedSQL.DefaultOwner);
        }

        /// <summary>
        /// Get the Fields from the data source for the Source specified.
        ///  The catalog will be updated
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public override Fields GetFields(DSSource source)
        {
            // Owner and name go into the SQL format string as they are.
            DataTable dt = RetryWrapper.WithRetry(() => this.ExecuteTable(string.Format(this.LocalizedSQL.SelectFieldsFormat, source.Owner, source.Name)));
            return this.Catalog.FieldObjects(dt, source, 0);
        }

        public override string OpenRowSetConnectionString
        {
            get
            {
                string provider = GetConnectionOption("Provider");
                string ipAddressServer = GetConnectionOption("Location");
                string port = GetConnectionOption("Port");
                string initialCatalog = GetConnectionOption("DefaultSchema");
                // A password stored as two double-quote characters stands for an empty password.
                string password = GetConnectionOption("Password") == "\"\"" ? "" : GetConnectionOption("Password");
                string userId = GetConnectionOption("User ID");
                // Builds the argument list for OPENROWSET: the quoted driver string, then the user
                // id, then the password.
                return string.Format("'Driver={0};Protocol=TCPIP;Database={1};Hostname={2};Port={3}';'{4}';'{5}'", provider, initialCatalog, ipAddressServer, port, userId.Replace("'", "''"), password.Replace("'", "''"));
            }
        }

    }
}
