/*
 * Frontbase datasource that goes through the MSDASQL OLE DB provider. Table, view and field lists
 * come from Frontbase-specific SQL run through ExecuteTable with retries, and Catalog turns the
 * results into source and field objects. It also builds a single-quoted ODBC connection string,
 * either for an existing DSN or from the individual connection options.
 */
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System;
using qx.license;
using LORBEFEN.CodeLibrary;

namespace LORBEFEN.Datasource
{
    [ModuleRequireLicense(ModuleType.Datasource, LicenseType.Development)]
    [DSCatalogInfo("Frontbase", "Database - Frontbase", typeof (FrontbaseDatasource), null, 16, "MSDASQL")]
    public class FrontbaseDatasource : OLEDBDataSource
    {
        private ArrayList _catalogs=new ArrayList();

        public FrontbaseDatasource()
        {
        }

        protected override void Cleanup()
        {
            // Resets the catalog list before the base cleanup runs.
            _catalogs=new ArrayList();
            base.Cleanup();
        }

        public override Sources GetSources(string sourceGroup)
        {
            return GetSources(sourceGroup, "");
        }

        /// <summary>
        /// The source group is matched case-insensitively: "TABLES" and "VIEWS" each run their
        /// query, and any other value throws. A non-empty owner is assigned to
        /// LocalizedSQL.DefaultOwner.
        /// </summary>
        public override Sources GetSources(string sourceGroup, string owner)
        {
            if (owner != "")
            {
                LocalizedSQL.DefaultOwner = owner;
            }
            DataTable resultTable;
            switch(sourceGroup.ToUpper())
            {
                case "TABLES":
                    resultTable = RetryWrapper.WithRetry(() => this.ExecuteTable(string.Format(this.LocalizedSQL.SelectTablesFormat)));
                    break;
                case "VIEWS":
                    resultTable = RetryWrapper.WithRetry(() => this.ExecuteTable(string.Format(this.LocalizedSQL.SelectViewsFormat)));
                    break;
                default:
                    throw new Exception("Unknown sourcegroup type!");
            }

            return Catalog.SourceObjects(resultTable, sourceGroup);
        }

		public override string OpenRowSetConnectionString
		{
            get
            {
                // The DSN form is used only when the DSNExists option is exactly "1"; any other
                // value builds the string from Server, driver, Database and credentials.
                string dsnexists = GetConnectionOption("DSNExists");
                if (dsnexists != "" && dsnexists == "1")
                {
                    return string.Format("'dsn={0};option=512'", GetConnectionOption("Data Source"));
                }

                var mServer = GetConnectionOption("Server");
                // The ODBC driver name is wrapped in braces.
                var mDriver = "{" + GetConnectionOption("ODBCDriver") + "}";
                var mDb = GetConnectionOption("Database");
                var mDatabasePW = GetConnectionOption("DatabasePassword");
                var mUid = GetConnectionOption("User");
                var mPwd = GetConnectionOption("Password");

                string connectionString = new ConnectionStringHelper(true)
                    .Assign(new { Driver = mDriver, Option = 512, Database = mDb, Server = mServer, DatabasePassword = mDatabasePW, User = mUid, Password = mPwd }).SafeConnectionString();
                // The string is returned as a quoted SQL literal, with embedded single quotes
                // doubled so a value such as a password containing ' still parses.
                return string.Format("'{0}'", connectionString.Replace("'", "''"));
            }
		}

		public override string Provider
		{
			get { return "MSDASQL"; }
		}

		public override Fields GetFields(DSSource source)
		{
            // The source's owner and name are substituted into the field query, which runs with
            // retries.
            DataTable resultTable = RetryWrapper.WithRetry(() => this.ExecuteTable(string.Format(this.LocalizedSQL.SelectFieldsFormat, source.Owner, source.Name)));

		    return Catalog.FieldObjects(resultTable, source, 0);
		}

        public override LocalizedSQL LocalizedSQL
        {
            get
            {
                // Returns a new LocalizedFrontbaseServer on every access.
                return new LocalizedFrontbaseServer();
            }
        }


    }
}
