/*
 * Prepares and reads a preview: an optional first clean-up, the raw source script, the preview
 * query loaded into Result, then a closing clean-up. ExecuteNQ follows the same sequence without
 * the preview query. Each failure is rethrown wrapped with its step label. The steps test only for
 * null, except the closing clean-up in ExecuteNQ, which also skips an empty string.
 */
using System;
using System.Data;
using System.Data.OleDb;
using LORBEFEN.CodeLibrary;

namespace LORBEFEN.Processing
{
	public class PreviewJob : Job
	{
		public readonly OleDbConnection Connection;
		public readonly string RawSourceQuery;
		public readonly string PreviewQuery;
		public readonly string CleanUpQuery;

		/// <summary>
		/// Assigned only when PreviewQuery is non-null. Otherwise it keeps its earlier value.
		/// </summary>
		public DataTable Result;

		public PreviewJob(OleDbConnection connection, string rawSourceQuery, string previewQuery, string cleanUpQuery) 
		{
			Connection = connection;
			RawSourceQuery = rawSourceQuery;
			PreviewQuery = previewQuery;
			CleanUpQuery = cleanUpQuery;
		}


		public override void Execute()
		{
			Execute(true);
		}

		public void Execute(bool initCleanup)
		{
			if (initCleanup && CleanUpQuery != null) 
			{
				try 
				{
					OleDbHelper.ExecuteNonQuery(Connection, CleanUpQuery, CommandType.Text);
				} 
				catch (Exception e) 
				{
					throw new Exception("PreviewJob: CleanUp1\r\n" + e.Message, e);
				}
			}

			if (RawSourceQuery != null) 
			{
				try 
				{
					OleDbHelper.ExecuteNonQuery(Connection, RawSourceQuery, CommandType.Text);
				} 
				catch (Exception e) 
				{
					throw new Exception("PreviewJob: RawImport\r\n" + e.Message, e);
				}
			}


			if (PreviewQuery != null) 
			{
				try 
				{
					Result = OleDbHelper.OpenDataTable(Connection, PreviewQuery);
				} 
				catch (Exception e) 
				{
					throw new Exception("PreviewJob: PreviewQuery\r\n" + e.Message, e);
				}
			}

			// Runs whenever CleanUpQuery is set, whatever initCleanup was, and only after Result
			// has been loaded.
			if (CleanUpQuery != null) 
			{
				try 
				{
					OleDbHelper.ExecuteNonQuery(Connection, CleanUpQuery, CommandType.Text);
				} 
				catch (Exception e) 
				{
					throw new Exception("PreviewJob: CleanUp2\r\n" + e.Message, e);
				}
			}
		}
		/// <summary>
		/// Same steps as Execute without loading a result, for raw scripts whose effect is all that
		/// is needed.
		/// </summary>
		public void ExecuteNQ(bool initCleanup)
		{
			if (initCleanup && CleanUpQuery != null) 
			{
				try 
				{
					OleDbHelper.ExecuteNonQuery(Connection, CleanUpQuery, CommandType.Text);
				} 
				catch (Exception e) 
				{
					throw new Exception("PreviewJob: CleanUp1\r\n" + e.Message, e);
				}
			}

			if (RawSourceQuery != null) 
			{
				try 
				{
					OleDbHelper.ExecuteNonQuery(Connection, RawSourceQuery, CommandType.Text);
				} 
				catch (Exception e) 
				{
					throw new Exception("PreviewJob: RawImport\r\n" + e.Message, e);
				}
			}

			// Here an empty clean-up string is skipped, whereas the first clean-up step above
			// would run it.
			if (!String.IsNullOrEmpty(CleanUpQuery)) 
			{
				try 
				{
					OleDbHelper.ExecuteNonQuery(Connection, CleanUpQuery, CommandType.Text);
				} 
				catch (Exception e) 
				{
					throw new Exception("PreviewJob: CleanUp2\r\n" + e.Message, e);
				}
			}
		}
	}
}
