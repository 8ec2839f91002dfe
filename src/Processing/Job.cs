/*
 * Abstract base for jobs, plus static helpers that log each SQL statement through
 * DatasourceBase.WriteLog and run it over OLE DB, using the configured ICM data timeout when none
 * is given. The helpers differ in how they report errors. ExecuteReader logs the whole exception
 * chain and rethrows. ExecuteDirectNQ returns false. ExecuteDirectNQ_EX returns the exception.
 * ExecuteDirectDT returns null. ExecuteSchemaDT lets errors from the schema fetch propagate.
 */
using System;
using System.Data;
using System.Data.OleDb;
using LORBEFEN;
using LORBEFEN.Core;
using LORBEFEN.Datasource;

namespace LORBEFEN.Processing
{
	public abstract class Job
	{
		public abstract void Execute();

		public static IDataReader ExecuteReader(OleDbConnection connection, string query)
		{
			DatasourceBase.WriteLog(74, query, "", "ICM.Processing.Job.ExecuteReader");
			try
			{
				return ExecuteReader(connection, query, Settings.GetSqlTimeOut_ICM_DATA);
			}
			catch(Exception ex)
			{
				// Joins the message of the exception and of each inner exception, one per line,
				// for the log.
				string msg = "";
				Exception inner = ex;
				while (inner != null)
				{
					msg += inner.Message + "\r\n";
					inner = inner.InnerException;
				}
				DatasourceBase.WriteLog(75, msg, "", "Exception on ICM.Processing.Job.ExecuteReader");
				throw ex;
			}
		}
		public static IDataReader ExecuteReader(OleDbConnection connection, string query, int timeout)
		{
			return CodeLibrary.OleDbHelper.ExecuteReader(connection, query, CommandType.Text, timeout);
		}

		public static bool ExecuteDirectNQ(OleDbConnection connection, string query, bool closeConnection = true)
		{
			return ExecuteDirectNQ(connection, query, Settings.GetSqlTimeOut_ICM_DATA, closeConnection);
		}
		/// <summary>
		/// Returns true only when a non-empty query ran without exception. A null or empty query
		/// returns false without logging. Any exception, including one from logging, is logged and
		/// returns false.
		/// </summary>
		public static bool ExecuteDirectNQ(OleDbConnection connection, string query, int timeout, bool closeConnection=true)
		{
			try
			{
				if (!string.IsNullOrEmpty(query))
				{
					DatasourceBase.WriteLog(76, query, "", "ICM.Processing.Job.ExecuteDirectNQ");
					CodeLibrary.OleDbHelper.ExecuteNonQuery(connection, query, CommandType.Text, timeout, closeConnection);
				}
				else
				{
					return false;
				}
			}
			catch(Exception e)
			{
				DatasourceBase.WriteLog(77, e.Message, "", "ICM.Processing.Job.ExecuteDirectNQ");
				return false;
			}
			return true;
		}
		public static Exception ExecuteDirectNQ_EX(OleDbConnection connection, string query)
		{
			return Job.ExecuteDirectNQ_EX(connection, query, Settings.GetSqlTimeOut_ICM_DATA);
		}
		/// <summary>
		/// Returns null on success or for an empty query, and the caught exception otherwise. A
		/// failure while logging the query text is logged and does not stop execution. The
		/// close-connection argument is passed as true.
		/// </summary>
		public static Exception ExecuteDirectNQ_EX(OleDbConnection connection, string query, int timeout)
		{
			try
			{
				if (!string.IsNullOrEmpty(query))
				{
					try
					{
						DatasourceBase.WriteLog(78, query, "", "Job.ExecuteDirectNQ_EX");
					}
					catch(Exception e)
					{
						DatasourceBase.WriteLog(79, e.Message, "", "ICM.Processing.Job.ExecuteDirectNQ_EX");
					}
					CodeLibrary.OleDbHelper.ExecuteNonQuery(connection, query, CommandType.Text, timeout, true);
				}
				else
				{
					return null;
				}
			}
			catch(Exception e)
			{
				DatasourceBase.WriteLog(80, e.Message, "", "ICM.Processing.Job.ExecuteDirectNQ_EX");
				return e;
			}
			return null;
		}

		/// <summary>
		/// Builds a new connection from the string on each call.
		/// </summary>
		public static bool ExecuteDirectNQ(string connectionstring, string query)
		{
			return ExecuteDirectNQ(new OleDbConnection(connectionstring), query);
		}

		/// <summary>
		/// Returns an empty Table with the correct metadata
		/// </summary>
		public static DataTable ExecuteSchemaDT(OleDbConnection connection, string query)
		{
			// Logging failures are caught, but exceptions from the schema fetch are not. An empty
			// query returns null.
			if (!string.IsNullOrEmpty(query))
			{
				try
				{
					DatasourceBase.WriteLog(81, query, "", "Job.ExecuteDirectDT");
				}
				catch (Exception e)
				{
					DatasourceBase.WriteLog(82, e.Message, "", "ICM.Processing.Job.ExecuteDirectDT");
				}
				return CodeLibrary.OleDbHelper.OpenDataTableSchema(connection, query);

			}
			return null;
		}

		public static DataTable ExecuteDirectDT(OleDbConnection connection, string query)
		{
			return ExecuteDirectDT(connection, query, Settings.GetSqlTimeOut_ICM_DATA);
		}
		/// <summary>
		/// Any exception, including one from the fetch, returns null, the same result as an empty
		/// query.
		/// </summary>
		public static DataTable ExecuteDirectDT(OleDbConnection connection, string query, int timeout)
		{
			try
			{
				if (!string.IsNullOrEmpty(query))
				{
					try
					{
						DatasourceBase.WriteLog(83, query, "", "Job.ExecuteDirectDT");
					}
					catch(Exception e)
					{
						DatasourceBase.WriteLog(84, e.Message, "", "ICM.Processing.Job.ExecuteDirectDT");
					}
					return CodeLibrary.OleDbHelper.OpenDataTable(connection, query, timeout);
					
				}
			}
			catch {}
			return null;
		}


	}
}
