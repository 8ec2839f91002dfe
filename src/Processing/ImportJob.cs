/*
 * Runs one diagram's import over an OLE DB connection as a fixed sequence of steps: an optional
 * first clean-up script, the raw source script (after table-prefix checking and a table fix-up),
 * the final merge script, functoid processing, an optional distinct/filter rebuild of the imported
 * table, and a closing clean-up. A null query skips its step. Failures in the clean-up, raw import
 * and merge steps are rethrown wrapped with the diagram name and a step label. Failures in the
 * distinct/filter rebuild are reported to the shared context and not thrown. Each timed step pairs
 * profiler start and stop in try/finally, so the timing closes even when the step fails.
 */
using System;
using System.Data;
using System.Data.OleDb;

using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Datasource;

using LORBEFEN.Core;
using System.Linq;

namespace LORBEFEN.Processing
{
	public class ImportJob : Job
	{
		/// <summary>
		/// Shared progress and statistics context. The import reports option progress to it and,
		/// when it is recursive, pushes one statistics entry per source.
		/// </summary>
		private Context the_context;

		public readonly OleDbConnection Connection;
		public readonly string RawSourceQuery;
		public readonly string FinalMergeQuery;
		public readonly string CleanUpQuery;
		public DataTable Exceptions;
		public readonly DiagramEntity Diagram;

		public DataTable Result;

		public ImportJob(Context contex, OleDbConnection connection, DiagramEntity diagram, string rawSourceQuery, string finalMergeQuery, string cleanUpQuery) 
		{
			the_context = contex;
			
			// Empty strings become null so that Execute's null checks treat "" and null alike. A
			// whitespace-only string is kept and would be executed.
			if(rawSourceQuery == string.Empty)
				rawSourceQuery = null;

			if(finalMergeQuery == string.Empty)
				finalMergeQuery = null;

			if(cleanUpQuery == string.Empty)
				cleanUpQuery = null;

			Connection = connection;
			RawSourceQuery = rawSourceQuery;
			FinalMergeQuery = finalMergeQuery;
			CleanUpQuery = cleanUpQuery;
			Diagram = diagram;
		}


		public override void Execute()
		{
			Execute(true);
		}

		/// <summary>
		/// initCleanup controls only the first clean-up. The closing clean-up runs whenever
		/// CleanUpQuery is set. The parameterless Execute passes true.
		/// </summary>
		public void Execute(bool initCleanup)
		{
			// A failure while logging the combined script is itself logged and does not stop the
			// import. Null parts concatenate as empty text, so a null clean-up gives a leading
			// line break.
			try
			{
				string loggedSql = CleanUpQuery + "\r\n" + RawSourceQuery + "\r\n" + FinalMergeQuery;
				DatasourceBase.WriteLog(85, loggedSql, Diagram.DSB.GetPassword(), "ICM.Processing.ImportJob.Execute");
			}
			catch(Exception ex)
			{
				DatasourceBase.WriteLog(86, ex.Message, "", "ICM.Processing.ImportJob.Execute");
			}

			if (initCleanup) 
			{
				try 
				{
					if (CleanUpQuery != null) 
					{
						OleDbHelper.ExecuteNonQuery(Connection, CleanUpQuery, CommandType.Text);
					}
				} 
				catch(Exception e) 
				{
					throw new Exception("Diagram: " + Diagram.Name + "\r\nImport: CleanUp1\r\n" + e.Message, e);
				}
			}
				
			try 
			{
				if (RawSourceQuery != null) 
				{
					Settings.Solution.Profiler.Start(ProfileActions.RawImportDiagram);

					try
					{
						string str = RawSourceQuery;
						
						// The prefix check may rewrite the local copy through ref. RawSourceQuery
						// itself keeps its text.
						System.Procedures.CheckTablePrefixes(ref str, this.Diagram.DSB);
						
						OleDbHelper.ExecuteNonQuery(Connection, str, CommandType.Text);
						the_context.UpdateOption("Fix tables", -1);

						Diagram.DSB.FixTables(Diagram);
					}
					finally
					{
						Settings.Solution.Profiler.Stop(ProfileActions.RawImportDiagram);

						// This loop sits in the finally block, so it runs after the raw import
						// even when that import threw. For each source it reads the row count of
						// the prefixed temp table, pushes a SubSource entry, fills its keys and
						// pops it.
						if (the_context.IsRecursive)
						{
							foreach (SourceEntity source in Diagram.Sources) 
							{
								int count = Imports.GetRowCount(System.Prefix.Value + source.TempName);
								the_context.Push(StatisticsFactory.EntityType.SubSource);
								the_context[StatisticsKey.TaskID] = this.Diagram.Task.GetUID();
								the_context[StatisticsKey.SubSourceID] = source.GetUID();
								the_context[StatisticsKey.Alias] = source.Alias;
								the_context[StatisticsKey.Name] = source.Name;
								the_context[StatisticsKey.Filter] = source.Filter;
								the_context[StatisticsKey.Count] = count;
								the_context.Pop(StatisticsKey.ImportTaskID);
							}
						}
					}
				}
			} 
			catch(Exception e) 
			{
				throw new Exception("Diagram: " + Diagram.Name + "\r\nImport: RawImport\r\n" + e.Message, e);
			}
			
			try 
			{
				if (FinalMergeQuery != null) 
				{
					Settings.Solution.Profiler.Start(ProfileActions.FinalImportDiagram);
					try
					{
						OleDbHelper.ExecuteNonQuery(Connection, FinalMergeQuery, CommandType.Text);
					}
					finally
					{
						Settings.Solution.Profiler.Stop(ProfileActions.FinalImportDiagram);
					}
				}
			} 
			catch(Exception e) 
			{
				throw new Exception("Diagram: " + Diagram.Name + "\r\nImport: FinalMerge\r\n" + e.Message, e);
			}
			
			// Functoid processing is needed only if at least one functoid has a class name other
			// than "Note". A diagram with only notes, or with no functoids, skips it.
			bool clientFunctoids = false;
			foreach (FunctoidEntity fdr in Diagram.Functoids)
			{
				if ("Note" != fdr.ClassName)
				{
					clientFunctoids = true;
					break;
				}
			}

			if (clientFunctoids) 
			{
				Settings.Solution.Profiler.Start(ProfileActions.FunctoidsAll);
				try
				{
					the_context.UpdateOption("Processing functoids", -1);
					the_context.UpdateOption(null, Diagram.Functoids.Count);
					ProcessFunctoids functProc = new ProcessFunctoids(Diagram, Connection);
					functProc.Execute();
				}
				finally
				{
					// The profiler receives the number of functoids processed, or "0" when the
					// diagram or its list is null.
					if(Diagram == null || Diagram.Functoids == null)
						Settings.Solution.Profiler.Stop(ProfileActions.FunctoidsAll, "0");
					else
						Settings.Solution.Profiler.Stop(ProfileActions.FunctoidsAll, Diagram.Functoids.Count.ToString());
				}
			}

			// Rebuilds the imported table when distinct output is requested or a filter is set. It
			// drops the primary key and the ICM_RowID column so that DISTINCT compares only the
			// data columns. It then copies the selected rows into a "$distinct" table, renames
			// that table into place and adds ICM_RowID back as a new identity primary key. Filter
			// must be non-null, because its Length is read.
			if (Diagram.DistinctOutputInd || Diagram.Filter.Length > 0)
			{
				Settings.Solution.Profiler.Start(ProfileActions.DistinctOrFilter);
				try
				{
					// Example: with prefix P and diagram Sales, the table is PIMPORTED_Sales and
					// the work table is PIMPORTED_Sales$distinct, quoted as
					// [PIMPORTED_Sales$distinct].
					string tableName = System.Prefix.Value + "IMPORTED_" + Diagram.Name;
					string quotedTable = QuoteIdentifier(tableName);
					string distinctTable = QuoteIdentifier(tableName + "$distinct");

					// Looks up the name of the table's PK constraint in sys.objects and runs a
					// dynamic ALTER TABLE … DROP CONSTRAINT for it. ExecuteDirectNQ logs errors
					// and returns false instead of throwing, so a failure here does not stop the
					// sequence.
					Job.ExecuteDirectNQ(Connection, 
						"DECLARE @droppk  NVARCHAR(1000) SELECT @droppk = " + QuoteLiteral("ALTER TABLE " + quotedTable + " DROP CONSTRAINT ") + " + QUOTENAME(d.name) from sys.objects d where type = 'PK' and d.parent_object_id = OBJECT_ID(" + QuoteLiteral(quotedTable) + ") EXEC(@droppk)",
						true);

					Job.ExecuteDirectNQ(Connection, "ALTER TABLE " + quotedTable + " DROP COLUMN ICM_RowID", true);

					string distinctStr = "";
					string maxdopStr = "";
					string filterStr = "";
				
					if(Diagram.DistinctOutputInd)
					{
						distinctStr = "DISTINCT";
						// The DISTINCT copy runs with MAXDOP 1, which limits the statement to one
						// processor.
						maxdopStr = " option(maxdop 1)";
					}
					if(Diagram.Filter.Length > 0)
					{
						// The diagram filter text is placed verbatim as the WHERE condition.
						filterStr = "WHERE " + Diagram.Filter;
					}

					try
					{
						// Removes a $distinct table left from an earlier run, because SELECT INTO
						// fails when its target already exists.
						Job.ExecuteDirectNQ(Connection, String.Format("if (select count(1) from sysobjects where xtype = N'U' and name = {0}) = 1 drop table {1}\r\n", QuoteLiteral(tableName + "$distinct"), distinctTable), true);
					}
					catch{}

					the_context.UpdateOption("Perform distinct & filter", -1);

					try
					{
						// The return values are not checked. When a statement fails, the next one
						// still runs.
						Job.ExecuteDirectNQ(Connection, "SELECT " + distinctStr + " * INTO [dbo]." + distinctTable + " FROM " + quotedTable + "  " + filterStr + " " + maxdopStr, true);
						Job.ExecuteDirectNQ(Connection, "DROP TABLE" + quotedTable, true);
						Job.ExecuteDirectNQ(Connection, "EXEC sp_rename " + QuoteLiteral(distinctTable) + ", " + QuoteLiteral(tableName), true);
						Job.ExecuteDirectNQ(Connection, "ALTER TABLE " + quotedTable + " ADD ICM_RowID INT identity(1,1)", true);
						Job.ExecuteDirectNQ(Connection, "ALTER TABLE " + quotedTable + " ADD PRIMARY KEY(ICM_RowID)\r\n", true);
						
						try
						{
							// The new row count updates the progress total. COUNT returns int,
							// which matches the cast. Any failure here is ignored.
							string q = String.Format("SELECT COUNT(1) FROM {0}", quotedTable);
							int x = (int) OleDbHelper.ExecuteScaler(Connection, q, CommandType.Text, Settings.GetSqlTimeOut_ICM_DATA, null);
							the_context.UpdateOption(null, x);
						}
						catch{}
					}
					catch(Exception ex)
					{
						the_context.SetOptionError(ex);
					}
				}
				finally
				{
					Settings.Solution.Profiler.Stop(ProfileActions.DistinctOrFilter);
				}
			}
		

			// Runs independently of initCleanup. Its error text puts the diagram name in brackets,
			// unlike the first clean-up.
			try 
			{
				if (CleanUpQuery != null) 
				{
					OleDbHelper.ExecuteNonQuery(Connection, CleanUpQuery, CommandType.Text);
				}
			} 
			catch(Exception e) 
			{
				throw new Exception("Import: CleanUp2 [" + Diagram.Name + "]\r\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Brackets an identifier and doubles any "]", e.g. a]b becomes [a]]b].
		/// </summary>
		private static string QuoteIdentifier(string name)
		{
			return "[" + name.Replace("]", "]]") + "]";
		}

		/// <summary>
		/// Builds a Unicode N'…' literal and doubles any quote, e.g. O'Neil becomes N'O''Neil'.
		/// </summary>
		private static string QuoteLiteral(string value)
		{
			return "N'" + value.Replace("'", "''") + "'";
		}
	}
}
