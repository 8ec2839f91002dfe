/*
 * Reaches MySQL through the MSDASQL ODBC provider by sending OPENROWSET queries to the SQL Server
 * behind the import connection. OpenRowSetConnectionString picks either a DSN or a driver-based
 * connection string from the options. ExecuteTable wraps each query in OPENROWSET and runs it with
 * SqlClient over a cleaned copy of the import connection string. The dialect and the catalog
 * methods are inherited from MySqlOledbServerDatasource.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using LORBEFEN.Datasource;
using qx.license;

namespace LORBEFEN.Datasource
{
    #region MySqlODBCDatasource
    [DSCatalogInfo("MySqlODBC", "Database - MySQL ODBC", typeof(MySqlODBCDatasource), null, 17, "MSDASQL")]
    [ModuleRequireLicenseAttribute(ModuleType.MySQLDatasource, LicenseType.Use)]
    public class MySqlODBCDatasource : MySqlOledbServerDatasource
    {
        private ArrayList _catalogs = new ArrayList();

        #region Constructor
        #endregion
        #region Cleanup

        /// <summary>
        /// Replaces _catalogs with a fresh empty list before base cleanup.
        /// </summary>
        protected override void Cleanup()
        {
            this._catalogs = new ArrayList();
            base.Cleanup();
        }
        #endregion

        /// <summary>
        /// A DSNExists value of "1" uses the DSN named in Data Source. Any other value builds a
        /// driver string from Server, Port, User and Password, with the driver name in braces.
        /// </summary>
        public override string OpenRowSetConnectionString
        {
            get
            {
                string dsnExists = this.GetConnectionOption("DSNExists");
                string dsnNonExists = this.GetConnectionOption("DSNNonExists");

                if (dsnExists != "" && dsnExists == "1")
                {
                    return string.Format("'dsn={0};option=512'", GetConnectionOption("Data Source"));
                }
                else
                {
                    string server = this.GetConnectionOption("Server");
                    string driver = "{" + this.GetConnectionOption("ODBCDriver") + "}";
                    string port = this.GetConnectionOption("Port");
                    string username = this.GetConnectionOption("User");
                    string password = this.GetConnectionOption("Password");
                    string defaultDb = this.GetConnectionOption("DefaultSchema");

                    string connectionString = new ConnectionStringHelper(true).Assign(new { Driver = driver, Option = 512, Server = server, Port = port, User = username, Password = password }).SafeConnectionString();

                    // Doubles single quotes and quotes the whole string so it can be placed
                    // directly as an OPENROWSET argument.
                    return string.Format("'{0}'", connectionString.Replace("'", "''"));
                }
            }
        }

        public override string Provider
        {
            get
            {
                return "MSDASQL";
            }
        }

        /// <summary>
        /// SqlClient does not accept OLE DB keywords, so Provider, NullKeys and EnableNoLock
        /// entries are removed and the doubled separators they leave are collapsed.
        /// </summary>
        string CleanConnectionString
        {
            get
            {
                return LORBEFEN.EntityClasses.DataSourceEntity.ImportConnection(-1).ConnectionString
                    .Replace("Provider=SQLOLEDB.1;", "")
                    .Replace("NullKeys=0", "")
                    .Replace("NullKeys=1", "")
                    .Replace("EnableNoLock=False", "")
                    .Replace("EnableNoLock=True", "")
                    .Replace(";;", ";")
                    .Replace("Provider=SQLOLEDB;", "");
            }
        }

        public override DataTable ExecuteTable(string query)
        {
            // When IsIcm_Data is set, the query goes unchanged to the import SQL Server; otherwise
            // it is wrapped so SQL Server forwards it through MSDASQL.
            if (!IsIcm_Data)
            {
                query = string.Format("SELECT * FROM OPENROWSET('{0}',{1},'{2}') A\r\n", Provider, OpenRowSetConnectionString, query.Replace("'", "''"));
            }
            System.Procedures.CheckTablePrefixes(ref query, this);
            WriteLog(31, query, GetPassword(), "ICM.Datasource.DatasourceBase.ExecuteTable");
            try
            {

                string stringConnection = CleanConnectionString;

                // SqlDataAdapter opens and closes its own connection from this string during Fill.
                SqlDataAdapter myDataAdapter1 = new SqlDataAdapter(query, stringConnection);
                DataTable result = new DataTable();

                myDataAdapter1.Fill(result);

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    #endregion
}
