/*
 * Serves Microsoft SQL Server as a datasource built on the OLE DB base class. Catalog lookups for
 * tables, views and fields run through ExecuteTable inside RetryWrapper. ExecuteTable and
 * ExecuteReader use the base OLE DB path unless the "Direct" option is set; then they open a
 * SqlClient connection under an impersonation scope. ExecuteNQ and the ISQLService members always
 * use SqlClient. The SQL dialect object is built on first use from the server's version and cached
 * until Cleanup. Static helpers list SQL Servers on the network and the databases on one server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing;
using qx;
using qx.license;
using SimpleImpersonation;

namespace LORBEFEN.Datasource
{
	/// <summary>
	/// This class extends the OLEDBDataSource to provide a datasource
	/// for a SQL Server.
	/// </summary>
	[
		ModuleRequireLicense(ModuleType.SQLServer, LicenseType.Commercial),
		DSCatalogInfo(
		"SQLServer",
		"Database - Microsoft SQL Server",
		typeof(SQLServerDatasource),
		typeof(TableConsolidation),
		10,
		"ProviderTagNotSupported")
	]
	public class SQLServerDatasource : OLEDBDataSource, ISQLService, IDirectSupportContext
	{
		/// <summary>
		/// Dialect cache filled on the first read of LocalizedSQL; Cleanup clears it, so the next
		/// read queries the server version again.
		/// </summary>
		private LocalizedSQLServer  _localizedSqlServer;
	    public override bool HasConsolidation => true;

	    #region IDirectSupportContext

	    /// <summary>
	    /// The option is compared with object equality, so only the exact string "True" selects
	    /// SqlClient; "true" or any other value keeps the OLE DB path.
	    /// </summary>
	    public bool UseDirect => Equals(Options["Direct"], "True");

	    #endregion

		protected override void Cleanup()
		{
			// Reset before base cleanup so a reused instance does not keep a dialect built for an
			// earlier connection.
			_localizedSqlServer = null;
			base.Cleanup();
		}
  
		public override string Provider => Settings.OleDBProviderForSqlServer;

		public override LocalizedSQL LocalizedSQL
		{
			get
			{
				// The version comes from @@VERSION: the product name is removed, leading spaces
				// are trimmed, and the next four characters are cast to int.
				if (_localizedSqlServer == null)
				{
			        using IDataReader r = ExecuteReader("select CAST(substring(LTRIM(replace(@@VERSION, 'Microsoft SQL Server', '')), 1, 4) as int) Version");
				    r.Read();
					int version = r.GetInt32(0);

					// The dialect is bound to the database named by the "Initial Catalog"
					// connection option.
					_localizedSqlServer = new LocalizedSQLServer(GetConnectionOption("Initial Catalog"), version);
				}

				return _localizedSqlServer;
			}
		}

		public override string[] SourceGroups
		{
			get
			{
				// A datasource flagged as ICM data offers only the Inputs and Audit groups instead
				// of the base list.
				if (IsIcm_Data)
				{
					return new[] { "Inputs", "Audit" };
				}

				return base.SourceGroups;
			}
		}
		public override Sources GetSources( string sourceGroup)
		{
			return GetSources(sourceGroup, "");
		}
      
		public override Sources GetSources(string sourceGroup, string owner)
		{
			// A non-empty owner is stored on the cached dialect and stays in effect for later
			// calls; an empty owner keeps whatever was set before.
			if (owner != "")
			{
				LocalizedSQL.DefaultOwner = owner;
			}
         
			// Group names match case-insensitively, so "tables" from the INPUTS branch reaches the
			// TABLES case.
			switch (sourceGroup.ToUpper())
			{
			  
				case "TABLES":
					DataTable dt = RetryWrapper.WithRetry(() => ExecuteTable(LocalizedSQL.SelectTablesFormat));
					return Catalog.SourceObjects(dt, sourceGroup);
               
				case "VIEWS":
					DataTable dw = RetryWrapper.WithRetry(() => ExecuteTable(LocalizedSQL.SelectViewsFormat));
					return Catalog.SourceObjects(dw, sourceGroup);
               
				// INPUTS lists every table, then keeps the imported-data tables that are not diff
				// tables and not owned by an email task.
				case "INPUTS":

					Sources resultSources = new Sources();
					Sources src = GetSources("tables");
					src.Sort();

					// Collects the import table names of email tasks (class name matched
					// case-insensitively); with no solution loaded nothing is excluded.
					var importTabels = new HashSet<string>();
					if( Settings.Solution != null )
					{
						foreach (TaskEntity each in Settings.Solution.Tasks)
						{
							if (each.ClassName.ToLower() == "email")
							{
								var input = Prefix.Value + "IMPORTED_" + each.Name;
								importTabels.Add( input );
							}
						}
					}

					foreach (DSSource each in src)
					{
						string srcName = each.Name;
						// The prefix test is case-sensitive on "IMPORTED_", while the two
						// diff-table exclusions compare the lower-cased name.
						if( srcName.StartsWith( Prefix.Value + "IMPORTED_") && 
							srcName.ToLower() != Prefix.Value + "imported_cidiff" &&
							srcName.ToLower() != Prefix.Value + "imported_attdiff" &&
							!importTabels.Contains( srcName ) )
						{
							// For a prefix "X_", table "X_IMPORTED_Sales" gets caption "Sales";
							// Replace removes every occurrence of the prefix, not only the leading
							// one.
							var inputName = srcName.Replace( Prefix.Value + "IMPORTED_", string.Empty );	// remove prefix
							each.Caption = inputName;
							resultSources.Add(each);
						}
					}
               
					return resultSources;

				case "AUDIT":
					// Audit sources are a fixed set of four, all owned by dbo; their fields come
					// from the sources themselves.
					return new Sources
					{
						new AuditSource("Audit", "dbo", Catalog, StatisticsFactory.EntityType.Audit),
						new AuditSource("Environment", "dbo", Catalog, StatisticsFactory.EntityType.Environment),
						new AuditSource("AuditImport", "dbo", Catalog, StatisticsFactory.EntityType.ImportTask),
						new AuditSource("AuditImportElement", "dbo", Catalog, StatisticsFactory.EntityType.SubSource)
					};
				default:
					throw new Exception("Unknown sourceGroup type!");
			}
		}
      
		protected void OnCurrentCatalogChanged()
		{
		}
      
		public override Fields GetFields(DSSource source)
		{
			// Audit sources supply their own fields without a database query.
			if (source is AuditSource)
			{
				return ((AuditSource)source).GetFields();
			}
         
			// Owner and name fill placeholders {0} and {1} of the dialect's field query.
			DataTable dtf = RetryWrapper.WithRetry(() => ExecuteTable(string.Format(LocalizedSQL.SelectFieldsFormat, source.Owner, source.Name)));
			return Catalog.FieldObjects(dtf, source,0);
		}

		#region Active Directory Server Search & Db List

		/// <summary>
		/// Returns the names of the SQL Servers in the network.
		/// </summary>
		public static ArrayList GetServers()
		{
			// When the lookup finds nothing, a single placeholder entry is returned so the list is
			// never empty.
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
		public static ArrayList GetDatabases(string server, string user, string password, bool intSec, bool encrypt, bool trustServerCertificate)
		{
			// Uses the OLE DB provider configured for SQL Server.
			return SqlServerDBLister.GetDatabases(Settings.OleDBProviderForSqlServer, server, user, password, intSec, encrypt, trustServerCertificate);
		}
      
		#endregion

		/// <summary>
		/// The application name is appended directly to the converted connection string. No prefix
		/// check or impersonation happens here, and closing the reader closes the connection.
		/// </summary>
		IDataReader ISQLService.ExecuteReader(string query, string appName)
		{
			SqlConnection conn = new SqlConnection(DataSourceEntity.SqlClientImportConnectionString(this.OLEDBConnectionString) + appName);
			conn.Open();

			SqlCommand cmd = new SqlCommand(query, conn);
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// The scalar is cast to T and returned boxed; a null or DBNull result fails the cast when
		/// T is a value type.
		/// </summary>
		object ISQLService.ExecuteScalar<T>(string query)
		{
			using (SqlConnection conn = new SqlConnection(DataSourceEntity.SqlClientImportConnectionString(this.OLEDBConnectionString)))
			{
				conn.Open();
				SqlCommand cmd = new SqlCommand(query, conn);
				return (T)cmd.ExecuteScalar();
			}
		}

		void ISQLService.ExecuteNQ(string query)
		{
			using (SqlConnection conn = new SqlConnection(DataSourceEntity.SqlClientImportConnectionString(this.OLEDBConnectionString)))
			{
				conn.Open();
				SqlCommand cmd = new SqlCommand(query, conn);
				cmd.ExecuteNonQuery();
			}
		}

		public override DataTable ExecuteTable(string query)
		{
			if (!UseDirect)
			{
				return base.ExecuteTable(query);
			}

			// Table prefixes are applied to the query text before it is logged and run.
			Procedures.CheckTablePrefixes(ref query, this);

			WriteLog(35, query, GetPassword(), "ICM.Datasource.SQLServerDatasource.ExecuteTable");
			string connectionString = DataSourceEntity.SqlClientImportConnectionString(this.OLEDBConnectionString);

			// The impersonation call takes the connection string by reference and may rewrite it,
			// so the connection must be created after it.
			using (Impersonation.CheckAndLogonUser(this, ref connectionString))
			{
				// The connection is disposed once the table is filled.
				using (SqlConnection conn = new SqlConnection(connectionString))
				{
					conn.Open();
					SqlDataAdapter adap = new SqlDataAdapter(query, conn);
					adap.SelectCommand.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;

					DataTable dt = new DataTable();
					adap.Fill(dt);
					return dt;
				}
			}
		}

		public override IDataReader ExecuteReader(string query)
		{
			if (!UseDirect)
			{
				return base.ExecuteReader(query);
			}

			Procedures.CheckTablePrefixes(ref query, this);

			WriteLog(36, query, GetPassword(), "ICM.Datasource.DatasourceBase.ExecuteReader");
			string connectionString = DataSourceEntity.SqlClientImportConnectionString( this.OLEDBConnectionString );

			using ( Impersonation.CheckAndLogonUser(this, ref connectionString) )
			{
				SqlConnection conn = new SqlConnection(connectionString);
				conn.Open();
				// The reader is returned after the impersonation scope has been disposed, and
				// closing it closes the connection because CloseConnection behavior is given.
				return new SqlCommand(query, conn) { CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA}.ExecuteReader(CommandBehavior.CloseConnection);
			}
		}

		public override void ExecuteNQ(string query)
		{
			// Unlike reads, non-queries ignore the Direct option and always go through SqlClient.
			Procedures.CheckTablePrefixes(ref query, this);

			WriteLog(36, query, GetPassword(), "ICM.Datasource.DatasourceBase.ExecuteNQ");
			string connectionString = DataSourceEntity.SqlClientImportConnectionString(this.OLEDBConnectionString);

			using (Impersonation.CheckAndLogonUser(this, ref connectionString))
			{
				using (SqlConnection conn = new SqlConnection(connectionString))
				{
					conn.Open();
					new SqlCommand(query, conn) { CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA}.ExecuteNonQuery(); 
				}
			}
		}
		
		#region IDirectSupportContext

		/// <summary>
		/// The reader exists only while action runs and is closed before this returns.
		/// SequentialAccess requires reading columns in ascending order. Returning this lets calls
		/// be chained.
		/// </summary>
		public IDirectSupportContext GetDataReaderInContext(string query, Action<IDataReader> action)
		{
			// This path uses SqlClientConnectionString directly and performs no table prefix
			// check.
			string conString = SqlClientConnectionString;

			using (Impersonation.CheckAndLogonUser(this, ref conString))
			{
				using (var conn = new SqlConnection(conString))
				{
					conn.Open();
					SqlCommand cmd = new SqlCommand(query, conn);
					cmd.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;
					using (IDataReader r = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						action(r);
					}
				}
			}

			return this;
		}

		#endregion
	}

	internal static class SqlServerDBLister
	{
		#region Methods (1) 

		// Public Methods (1) 

		public static ArrayList GetDatabases(string provider, string server, string user, string password, bool intSec, bool encrypt, bool trustServerCertificate)
		{
			// Kept outside the try so the catch can add to a list that was already created.
			ArrayList retList = null;

			try
			{
				ConnectionStringHelper csb = new ConnectionStringHelper();

				if( ! intSec )
				{
					csb.Assign( new { Provider = provider, Persist__Security__Info = "False", User__ID = user, Password = password, Data__Source = server } );
				}
				else
				{
					csb.Assign( new { Provider = provider, Integrated__Security = "SSPI", Persist__Security__Info = "False", Data__Source = server } );
				}
				// Encryption keys are added only when encrypt is true; TrustServerCertificate is
				// written only in that case.
				if( encrypt == true )
				{
					csb.Append( new { Encrypt = bool.TrueString, TrustServerCertificate = trustServerCertificate ? bool.TrueString : bool.FalseString } );
				}

				// The connection is never opened explicitly; the adapter's Fill opens a closed
				// connection and closes it again afterwards.
				SqlConnection conn = new SqlConnection(DataSourceEntity.SqlClientImportConnectionString(csb.SafeConnectionString()));
				retList = new ArrayList();

				SqlDataAdapter dsAdp = new SqlDataAdapter( new SqlCommand 
					{
						CommandType = CommandType.StoredProcedure,
						CommandText = "sp_databases",
						Connection = conn,
						CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA
					});

				DataTable dsDbTbl = new DataTable();
				dsAdp.Fill(dsDbTbl);

				foreach(DataRow dr in dsDbTbl.Rows)
				{
					// The first column of sp_databases holds the database name; null names are
					// skipped.
					if(dr[0] != DBNull.Value)
					{
						retList.Add(dr[0].ToString());
					}
				}

				retList.Sort();
			}
			catch 
			{
				if (retList == null)
				{
					retList = new ArrayList();
				}
				retList.Add("Login failed");
			}

			return retList;
		}

		#endregion Methods 
	}// end of class
	/// <summary>
	/// Registers the same SQL Server behaviour under a separate ICM_DATA catalog entry with rank
	/// 20.
	/// </summary>
	[DSCatalogInfo("ICM_DATA", "Database - ICM_DATA", typeof(ICM_DATA_Datasource), null, 20, "ProviderTagNotSupported")]
	public class ICM_DATA_Datasource : SQLServerDatasource
	{
	}
}
