/*
 * Serves Microsoft SQL Server through SqlClient using the native provider name. Each query runs on
 * a connection built from the options string with the provider entry removed. Unless the
 * datasource is ICM data, the query is first wrapped in OPENROWSET, so the server runs it through
 * the SQLNCLI provider against the connection described by OpenRowSetConnectionString. The SQL
 * dialect is built lazily from the server version and drives source, owner and field lookups.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using qx;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing;
using qx.license;

namespace LORBEFEN.Datasource
{
	/// <summary>
	/// This class extends the DatasourceBase to provide a datasource
	/// for a SQL Server.
	/// </summary>
	[
		ModuleRequireLicense(ModuleType.SQLServer, LicenseType.Commercial),
		DSCatalogInfo(
		"SQLServer",
		"Database - Microsoft SQL Server Native Provider",
		typeof(SQLServerNativeDatasource),
		typeof(TableConsolidation),
		100,
		"SQLNCLI")
	]
	public class SQLServerNativeDatasource : DatasourceBase
	{
		/// <summary>
		/// Dialect cache filled on the first read of LocalizedSQL and cleared by Cleanup.
		/// </summary>
		private LocalizedSQLServer _localizedSqlServer;

		protected override void Cleanup()
		{
			_localizedSqlServer = null;
			base.Cleanup();
		}

		public override void Init()
		{
			// The provider option must be set before base initialization reads the connection
			// options.
			SetConnectionOption("Provider", Provider);
			base.Init();
		}
     
		/// <summary>
		/// Builds the already-quoted connection argument for OPENROWSET. Windows authentication is
		/// used when "Integrated Security" is non-empty; otherwise user ID and password are sent.
		/// Single quotes inside values are doubled, so "ab'c" becomes "ab''c".
		/// </summary>
		public string OpenRowSetConnectionString
		{
			get
			{
				string server = GetConnectionOption("Data Source");
                
				var builder = new ConnectionStringHelper();

				if (GetConnectionOption("Integrated Security") != "")	// we are using windows authentication
				{
					builder.Assign( new { Provider = Provider, Server = server, Trusted_Connection = "yes" } );

					if (GetConnectionOption("Encrypt") == "True")
					{
						var tsc = GetConnectionOption("TrustServerCertificate") == "True";
						return
							string.Format("'Provider={0};Server={1};Trusted_Connection=yes;Encrypt=yes;TrustServerCertificate={2};'", Provider,
								server.Replace("'", "''"),
								tsc ? "yes" : "no");
					}
					else
						return string.Format("'Provider={0};Server={1};Trusted_Connection=yes'", Provider, server.Replace("'", "''"));
				}


				// A password stored as two double-quote characters is treated as empty.
				string password = GetConnectionOption("Password") == "\"\"" ? "" : GetConnectionOption("Password");
				string user = GetConnectionOption("User ID");

				if (GetConnectionOption("Encrypt") == "True")
				{
					var tsc = GetConnectionOption("TrustServerCertificate") == "True";

					return
                    string.Format("'Server={0};UID={1};PWD={2};Encrypt=yes;TrustServerCertificate={3};'", server.Replace("'", "''"), user.Replace("'", "''"),
                        password.Replace("'", "''"), tsc ? "yes" : "no");
				}
				else
					return string.Format("'{0}';'{1}';'{2}'", server.Replace("'", "''"), user.Replace("'", "''"), password.Replace("'", "''"));
			}
		}

		/// <summary>
		/// Returns an open connection that the caller owns and must close or dispose.
		/// </summary>
		private SqlConnection createNativeSqlConnection()
		{
			// The provider entry is removed so SqlClient accepts the string; the key is matched
			// ignoring case, and the other values (the password included) keep theirs.
			SqlConnection result = new SqlConnection(System.Text.RegularExpressions.Regex.Replace(OptionsString, ";provider=" + Provider, "", System.Text.RegularExpressions.RegexOptions.IgnoreCase));
			result.Open();
			return result;
		}

        public override DataTable ExecuteTable(string query)
		{
			if (!IsIcm_Data)
			{
				// The inner query becomes a string literal, so its quotes are doubled: select 'a'
				// becomes 'select ''a''' inside OPENROWSET.
				query =
					string.Format(
						"SELECT * FROM OPENROWSET('{0}',{1},'{2}') A\r\n", Provider, OpenRowSetConnectionString,
						query.Replace("'", "''"));
			}

			// Prefixes are checked after wrapping, so they apply to the whole final text.
			Procedures.CheckTablePrefixes(ref query, this);

			WriteLog(37, query, GetPassword(), "ICM.Datasource.DatasourceBase.ExecuteTable");

			// The adapter uses the connection from createNativeSqlConnection, which is disposed
			// once the table is filled.
			using (SqlConnection conn = createNativeSqlConnection())
			{
				SqlDataAdapter adap = new SqlDataAdapter(query, conn);
				adap.SelectCommand.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;

				DataTable dt = new DataTable();
				adap.Fill(dt);
				return dt;
			}
		}

		/// <summary>
		/// The connection lives as long as the reader; closing the reader closes it through
		/// CloseConnection.
		/// </summary>
		public SqlDataReader ExecuteReader(string query)
		{
			if (!IsIcm_Data)
			{
				query =
					string.Format(
						"SELECT * FROM OPENROWSET('{0}',{1},'{2}') A\r\n", Provider, OpenRowSetConnectionString,
						query.Replace("'", "''"));
			}

			Procedures.CheckTablePrefixes(ref query, this);

			WriteLog(38, query, GetPassword(), "ICM.Datasource.DatasourceBase.ExecuteReader");
			SqlCommand cmd = new SqlCommand(query, createNativeSqlConnection());

            // The connection arrives already open, so this branch runs only if it was closed in
            // between.
            if (cmd.Connection.State == ConnectionState.Closed)
            {
                cmd.Connection.Open();
            }

			cmd.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Each '?' is replaced in order by a quoted, escaped value. For example, "a=? and b=?"
		/// with "x" and "y'z" becomes "a='x' and b='y''z'". The number of values must equal the
		/// number of '?': extra values run past the split parts, and missing ones drop the text
		/// after the unused marks.
		/// </summary>
		public SqlDataReader ExecuteReader(string query, params string[] sqlparams)
		{
			string[] queryparts = query.Split('?');
			query = queryparts[0];
			int index = 1;

			foreach (string sqlparam in sqlparams)
			{
				query += "'" + sqlparam.Replace("'", "''") + "'" + queryparts[index++];
			}

			if (!IsIcm_Data)
			{
				query =
					string.Format(
						"SELECT * FROM OPENROWSET('{0}',{1},'{2}') A\r\n", Provider, OpenRowSetConnectionString,
						query.Replace("'", "''"));
			}

			Procedures.CheckTablePrefixes(ref query, this);

			WriteLog(39, query, GetPassword(), "ICM.Datasource.DatasourceBase.ExecuteReader");
			SqlCommand result = new SqlCommand(query, createNativeSqlConnection());
			WriteLog(40, query, GetPassword(), "ICM.Datasource.SqlServerNativeDataSource.ExecuteReader");
			result.CommandText = query;
			if (result.Connection.State == ConnectionState.Closed)
			{
				result.Connection.Open();
			}
			result.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;
			return result.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public string Provider => "SQLNCLI";

	    public override LocalizedSQL LocalizedSQL
		{
			get
			{
				if (_localizedSqlServer == null)
				{
			        using SqlDataReader r = ExecuteReader("select CAST(substring(LTRIM(replace(@@VERSION, 'Microsoft SQL Server', '')), 1, 4) as int) Version");
				    r.Read();

					int version = r.GetInt32(0);

					_localizedSqlServer = new LocalizedSQLServer(GetConnectionOption("Initial Catalog"), version);
				}

				return _localizedSqlServer;
			}
		}

		public override Owners GetOwners()
		{
			// A dialect without an owner query means owners are not listed, and null is returned.
			if (LocalizedSQL.SelectOwnersFormat == null)
			{
				return null;
			}
			DataTable dtroles = RetryWrapper.WithRetry(() => ExecuteTable(string.Format(LocalizedSQL.SelectOwnersFormat)));
			return Catalog.OwnerObjects(dtroles);
		}

		public override Sources GetSources(string sourceGroup)
		{
			return GetSources(sourceGroup, "");
		}
		/// <summary>
		/// Only TABLES and VIEWS are supported here; any other group throws.
		/// </summary>
		public override Sources GetSources( string sourceGroup, string owner)
		{
			if (owner != "")
			{
				LocalizedSQL.DefaultOwner = owner;
			}
         
		    switch (sourceGroup.ToUpper())
			{
			  
				case "TABLES":
					DataTable dt = RetryWrapper.WithRetry(() => ExecuteTable( LocalizedSQL.SelectTablesFormat));
					return Catalog.SourceObjects(dt, sourceGroup);
               
				case "VIEWS":
					DataTable dw = RetryWrapper.WithRetry(() => ExecuteTable( LocalizedSQL.SelectViewsFormat) );
					return Catalog.SourceObjects(dw, sourceGroup);
               
				default:
					throw new Exception("Unknown sourceGroup type!");
			}
		}
	    /// <summary>
	    /// Reading this triggers the version query on first access.
	    /// </summary>
	    public override string[] SourceGroups => LocalizedSQL.SourceGroups;

	    protected void OnCurrentCatalogChanged()
		{
		}
      
		public override Fields GetFields(DSSource source)
		{
			// Unlike the OLE DB datasource, no audit sources are special-cased; every source is
			// looked up in the database.
			DataTable dtf = RetryWrapper.WithRetry(() => ExecuteTable(string.Format(LocalizedSQL.SelectFieldsFormat, source.Owner, source.Name)));
			return Catalog.FieldObjects(dtf, source,0);

		}

		#region Active Directory Server Search

		/// <summary>
		/// Returns the names of the SQL Servers in the network.
		/// </summary>
		public static System.Collections.ArrayList GetServers()
		{
			// When the lookup finds nothing, a single placeholder entry is returned.
			var lst = NetApi32.GetServerList(NetApi32.SV_101_TYPES.SV_TYPE_SQLSERVER);

			if (lst.Count == 0 )
			{
				lst.Add("<No available SQL Servers>");
			}

			lst.Sort();
			return lst;
		}

		/// <summary>
		/// Returns the names of the databases on the given server.
		/// </summary>
		/// <param name="server">Address of server</param>
		/// <param name="user">Username for connection</param>
		/// <param name="password">Password for connection</param>
		/// <returns>a list of available databases</returns>
		public static System.Collections.ArrayList GetDatabases(string server, string user, string password, bool intSec, bool encrypt, bool trustServerCertificate)
		{
			// Database listing always uses the fixed native provider name.
			return SqlServerDBLister.GetDatabases("SQLNCLI", server, user, password, intSec, encrypt, trustServerCertificate);
		}
      
		#endregion

	} // end of class
}
