using System.Data;

namespace LORBEFEN.Datasource
{
	/// <summary>
	/// Interface voor een SQL-gebaseerde datasource
	/// </summary>
	interface ISQLService
	{
		/// <summary>
		/// appName is optional and defaults to an empty string.
		/// </summary>
		IDataReader ExecuteReader(string query, string appName = "");

		/// <summary>
		/// Execute query and return first field of first record
		/// </summary>
		object ExecuteScalar<T>(string query);

		/// <summary>
		/// Execute query without resultset
		/// </summary>
		void ExecuteNQ(string query);
	}
}
