/*
 * Connection helper that runs as a COM+ serviced component requiring a transaction, so its calls
 * join or start a COM+ transaction. It reads the connection string from appSettings on every call
 * instead of caching it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.EnterpriseServices;
using SD.LLBLGen.Pro.DQE.SqlServer;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Config = System.Configuration;

namespace LORBEFEN.HelperClasses
{
	/// <summary>Class containing temporarily helper functions for the generated code</summary>
	[Transaction (TransactionOption.Required)]
	public class DbUtilsComPlus : ServicedComponent
	{
		private const string connectionKeyString = "Main.ConnectionString";

		private static int _commandTimeOut = 30;
		public DbUtilsComPlus() {}

		public SqlConnection CreateConnection(string connectionString) { return new SqlConnection(connectionString); }

		public SqlConnection CreateConnection()
		{
			Config.AppSettingsReader delcr = new Config.AppSettingsReader();
			string connectionString = delcr.GetValue(connectionKeyString,typeof(String)).ToString();
			return CreateConnection(connectionString);
		}

		/// <summary>
		/// Writes the same DynamicQueryEngine.CommandTimeOut as DbUtils, though each class keeps
		/// its own stored value.
		/// </summary>
		public static int CommandTimeOut
		{
			get
			{
				return (_commandTimeOut);
			}
			set
			{
				_commandTimeOut = value;
				DynamicQueryEngine.CommandTimeOut = _commandTimeOut;
			}
		}
	}
}
