/*
 * Reaches MySQL through the MySqlProv OLE DB provider, with a lazily created LocalizedMySql
 * dialect supplying the catalog queries. GetOwners, GetSources and GetFields format that dialect's
 * queries and run them through ExecuteTable under RetryWrapper. When no owner is given, it
 * defaults to the DefaultSchema option. OpenRowSetConnectionString builds the quoted provider
 * string used when queries go through OPENROWSET.
 */
using System;
using System.Data;
using qx.license;

namespace LORBEFEN.Datasource
{
	#region MySqlOleDbSqlServerDatasource

	[DSCatalogInfo("MySqlOleDb", "Database - MySQL OLEDB", typeof(MySqlOledbServerDatasource), null, 14, "MySqlProv")]
	[ModuleRequireLicenseAttribute(ModuleType.MySQLDatasource, LicenseType.Use)]
	public class MySqlOledbServerDatasource : OLEDBDataSource
	{
		private LocalizedSQL _localizedSql;
		
		#region Constructors / Destructor
		#endregion
		#region Properties

		public override string Provider
		{
			get
			{
				return "MySqlProv";
			}
		}
		/// <summary>
		/// One LocalizedMySql per instance; GetSources writes DefaultOwner into it, so the owner
		/// persists between calls.
		/// </summary>
		public override LocalizedSQL LocalizedSQL
		{
			get
			{
				if (this._localizedSql == null)
				{
					_localizedSql = new LocalizedMySql();
				}
				return this._localizedSql;
			}
		}
		#endregion
		#region Methods

		/// <summary>
		/// Combines Data Source and DefaultSchema, e.g. host db1 with schema sales gives
		/// SERVER=db1;DB=sales.
		/// </summary>
		public override string GetServer()
		{
			return "SERVER=" + GetConnectionOption("Data Source") + ";DB=" + GetConnectionOption("DefaultSchema");
		}

        protected void OnCurrentCatalogChanged()
        {
        }
        
        public override Sources GetSources(string sourceGroup)
		{
			return GetSources(sourceGroup, "");
		}
		public override string OpenRowSetConnectionString
		{
			get 
			{
				string location = GetConnectionOption("Location");
				// Any non-empty Integrated Security option selects a trusted connection that
				// carries only the provider and the location.
				if (GetConnectionOption("Integrated Security") != "") 
				{
					string connectionString = new ConnectionStringHelper().Assign(new { Provider = this.Provider, Location = location, Trusted_Connection = "yes" }).SafeConnectionString();
					return string.Format("'{0}'", connectionString);
				}
				else
				{
					// A password option made of two double-quote characters is treated as an empty
					// password.
					string password = GetConnectionOption("Password") == "\"\"" ? "" : GetConnectionOption("Password");
					string userId = GetConnectionOption("User ID");
					string defaultDb = GetConnectionOption("DefaultSchema");

					// The default schema, not the server, is assigned to Data__Source here, and
					// single quotes are doubled before the string is quoted.
					string connectionString = new ConnectionStringHelper().Assign(new { Data__Source = defaultDb, User__Id = userId, Password = password, Location = location }).SafeConnectionString();

					return string.Format("'{0}'", connectionString.Replace("'", "''"));
				}
			}
		}
	    /// <summary>
	    /// Formats the dialect's owners query without arguments and runs it with retries.
	    /// </summary>
	    public override Owners GetOwners() {
	        var owners = LORBEFEN.CodeLibrary.RetryWrapper.WithRetry(() =>
	        {
	            return this.ExecuteTable(string.Format(this.LocalizedSQL.SelectOwnersFormat));
	        });
	        return this.Catalog.OwnerObjects(owners);
        }

		/// <summary>
		/// An empty owner falls back to DefaultSchema, and the call throws when both are empty. The
		/// table and view queries receive the Data Source option as {0}.
		/// </summary>
		public override Sources GetSources(string sourceGroup, string owner)
		{
			string databaseName = (string) GetConnectionOption("DefaultSchema");
			if (owner == "")
				owner = databaseName;

			if (owner == "")
				throw new Exception("Please enter the default schema in the mysql configuration form.");

            LocalizedSQL.DefaultOwner = owner;

            DataTable sources;
            switch (sourceGroup.ToUpper())
            {
                case "TABLES":
                    sources = LORBEFEN.CodeLibrary.RetryWrapper.WithRetry(() => this.ExecuteTable(string.Format(LocalizedSQL.SelectTablesFormat, GetConnectionOption("Data Source"))));
                    return this.Catalog.SourceObjects(sources, sourceGroup, owner);
                case "VIEWS":
                    sources = LORBEFEN.CodeLibrary.RetryWrapper.WithRetry(() => this.ExecuteTable(string.Format(LocalizedSQL.SelectViewsFormat, GetConnectionOption("Data Source"))));
                    return this.Catalog.SourceObjects(sources, sourceGroup, owner);
                default:
                    throw new Exception("Unknown sourcegroup type!");
            }
		}

		/// <summary>
		/// The owner and source name fill {0} and {1} of the dialect's fields query.
		/// </summary>
		public override Fields GetFields(DSSource source)
		{
            var fields = LORBEFEN.CodeLibrary.RetryWrapper.WithRetry(() =>
            {
                return this.ExecuteTable(string.Format(this.LocalizedSQL.SelectFieldsFormat, source.Owner, source.Name));
            });
            return this.Catalog.FieldObjects(fields, source);
        }
		#endregion
	}

	#endregion
}
