/*
 * Loads data from many kinds of sources into tables of the import SQL Server database: SQL-built
 * diagrams, Excel workbooks, delimited text, XML, e-mail folders, LDAP and Active Directory,
 * barcode XML, unions and mapping queries. Most target names are built from Prefix.Value, often
 * followed by "IMPORTED_" and the task name. RecursiveImport resolves the tasks a task depends on
 * by matching consumed and produced source names, orders them depth-first in a DeepImport, and
 * passes each to ImportSource. ImportSource checks licences and picks an importer from the task
 * class name. Importers usually drop the target table, create it, then bulk-copy or SELECT INTO
 * the rows, while statistics and progress go to the shared Context. Imports is also its own
 * ImportLog and ISQLExecuter, so exporters built with `this` log and run SQL through it.
 */
namespace LORBEFEN.Processing
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Configuration;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.OleDb;
	using System.Diagnostics;
	using System.DirectoryServices;
	using System.IO;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Xml;
	using System.Xml.Schema;

	using GemBox.Spreadsheet;
	using qx.license;

	using LORBEFEN.CodeLibrary;
	using LORBEFEN.CollectionClasses;
	using LORBEFEN.Core;
	using LORBEFEN.Datasource;
	using LORBEFEN.Datasource.Connector;
	using LORBEFEN.EntityClasses;
	using LORBEFEN.HelperClasses;
	using LORBEFEN.Processing.Streaming;
	using LORBEFEN.Webservices;
	using LORBEFEN.Webservices.UCMDB;

	public class Imports : ImportLog, ISQLExecuter
	{
		/// <summary>
		/// Deletes all IMPORT views and functions from import database for a given solution 
		/// </summary>
		/// <param name="solutionID">Solution to clear IMPORT of</param>
		public static void DeleteImportedData(int solutionID)
		{
			// Removes every table, view and table-valued function that belongs to one solution's
			// import data. Names are found in sysobjects, and all DROP statements go to the server
			// as a single script.
			using (OleDbConnection conn = DataSourceEntity.ImportConnection(-1))
			{
				conn.Open();

				//Build deletion script

				//script for selecting all functions and views in the IMPORT database
				string selectionQuery = string.Format(
					"SELECT xtype, name from sysobjects where xtype in ('U', 'TF', 'V') AND [name] LIKE '[_]' + '{0}' + '$%' ORDER BY xtype DESC",
					solutionID);

				// The LIKE pattern "[_]12$%" (solutionID 12) matches "_12$Orders" but not
				// "_123$Orders", because the bracketed underscore is a literal and '$' must follow
				// the id. Sorting xtype descending yields V, then U, then TF, so views are dropped
				// before the tables and functions they may read from.
				using (IDataReader reader = Job.ExecuteReader(conn, selectionQuery))
				{
					StringBuilder deleteScript = new StringBuilder();

					while (reader.Read())
					{
						string type;

						//build the appropriate drop statement for the current datase object
						switch (reader.GetString(0).Trim())
						{
							case "U": type = "TABLE"; break;
							case "V": type = "VIEW"; break;
							case "TF": type = "FUNCTION"; break;
							default: continue; //unknown database object type. skip
						}

						string name = reader.GetString(1);

						// Each object gets its own DROP line with its name in brackets, so names
						// with spaces or reserved words still parse.
						deleteScript.Append(string.Format("DROP {0} [{1}]\r\n", type, name));
					}
					// The script runs only after every row has been read, on the same connection
					// the reader came from. If nothing matched, the script is an empty string.
					Job.ExecuteDirectNQ(conn, deleteScript.ToString(), true);
				}
			}
		}

		#region Public Variables

		/// <summary>
		/// Maximum level for recursion. Default value 1001
		/// </summary>
		public int MaxLevel = 1001;
		#endregion

		private Context the_context;
		private TaskEntity _owner;
		/// <summary>
		/// Target of the Add and AddLine forwarding below. It is either this instance or a log
		/// supplied by the caller, and ImportDiagram checks it for null before writing.
		/// </summary>
		private ImportLog Log;

		#region Imports Constructors

		private Imports()
		{
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="context"></param>
		public Imports(TaskEntity owner, Context context)
		{
			// With Log pointing at itself, Add and AddLine forward to their own object; the caller
			// checks in those methods return as soon as a method is re-entered from itself.
			this.Log = this;
			the_context = context;
			_owner = owner;
		}

		/// <summary>
		/// Constructor for Import process, allows a circoumvention of the default observer pattern
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="log"></param>
		/// <param name="context"></param>
		public Imports(TaskEntity owner, ImportLog log, Context context)
		{
			// Lets a caller collect the import messages in a separate log. A null log is tolerated
			// in ImportDiagram, which only writes when Log is set.
			this.Log = log;
			the_context = context;
			_owner = owner;
		}

		#endregion

		/// <summary>
		/// Cached method handles for the public Add and AddLine; they are compared with the calling
		/// frame to detect re-entry.
		/// </summary>
		private static MethodInfo miAdd = typeof(Imports).GetMethod("Add");
		private static MethodInfo miAddLine = typeof(Imports).GetMethod("AddLine");

		/// <summary>
		/// Reads all sources of type Task in the solution and returns a hashtable with sourcename-Task pair
		/// </summary>
		/// <param name="solution"></param>
		/// <returns></returns>
		public Hashtable GetTaskSources(SolutionEntity solution)
		{
			// Maps every source name produced by any task of the solution to the task that
			// produces it. InternalGetDep later matches names against these keys without regard to
			// case.
			Hashtable dict = new Hashtable();

			foreach (TaskEntity task in solution.Tasks)
			{
				task.GetProducedSources(dict);
			}
			return dict;
		}

		/// <summary>
		/// Load
		/// </summary>
		/// <param name="task"></param>
		/// <param name="results"></param>
		/// <param name="sequence"></param>
		/// <param name="allSources"></param>
		/// <param name="level"></param>
		private void InternalGetDep(TaskEntity task, Hashtable results, ArrayList sequence, Hashtable allSources, int level)
		{
			// Reaching MaxLevel ends this branch silently. The exception below can only fire at a
			// depth above 1000 that is still below MaxLevel, which needs MaxLevel raised above
			// 1001.
			if (level >= this.MaxLevel)
			{
				return;
			}

			// A cycle makes the recursion climb without end, because a source enters results only
			// after its producer's recursion returns. This depth guard is the only thing that
			// stops such a climb.
			if (level > 1000)
			{
				throw new Exception("Cyclic tasks detected, cannot import this task!");
			}

			// Depth-first walk: for each source this task consumes, the producer's dependencies
			// are resolved first and then the source is appended. Producers therefore come before
			// consumers in sequence. Example: if C consumes B's source and B consumes A's, the
			// sequence becomes A's source, then B's source.
			ArrayList taken = new ArrayList();
			task.GetConsumedSources(taken);

			foreach (string s in taken)
			{
				foreach (string s1 in allSources.Keys)
				{
					// Matching is case-insensitive, but results and sequence store the consumer's
					// spelling s, not the producer's key s1.
					if (s.ToLower() == s1.ToLower())
					{
						// A source already resolved through another path is neither visited nor
						// added again, so each producer appears once in the sequence.
						if (results.ContainsKey(s))
							break;
						// Recursing before the Add is what puts the deeper producers earlier in
						// the sequence.
						InternalGetDep(allSources[s1] as TaskEntity, results, sequence, allSources, level + 1);
						sequence.Add(s);
						results.Add(s, allSources[s1]);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns all Task classes which will be depended on from input argument, either sources used in a diagram, or consumed sources
		/// this structure uses maximum recursion of <see cref="Imports.MaxLevel">maxlevel</see> wich is initially 1001
		/// </summary>
		/// <param name="task"></param>
		/// <returns></returns>
		public DeepImport GetDependedTaskSources(TaskEntity task)
		{
			// DeepImport carries TaskList (source name to producing task) and Sequence (the import
			// order). Only dependencies are collected here; RecursiveImport adds the start task
			// itself when asked to.
			DeepImport dimport = new DeepImport();
			Hashtable allSources = GetTaskSources(task.Solution);

			InternalGetDep(task, dimport.TaskList, dimport.Sequence, allSources, 0);
			return dimport;
		}

		/// <summary>
		/// Imports all tasks that a task is depend on and this modules itselfs, where this is a recurse import
		/// </summary>
		/// <param name="starttask"></param>
		/// <param name="own">Wether to import the modules data before the depending so ist included in the import</param>
		/// <returns></returns>
		public bool RecursiveImport(TaskEntity starttask, bool own, RecurseFlags flags)
		{
			// The activity line shows the owner task's name when one was given, otherwise the
			// start task's name.
			the_context.UpdateActivity(Settings.Solution.Name, this._owner != null ? this._owner.Name : starttask.Name, "Import");
			the_context.UpdateAmount(0, false);

			try
			{
				DeepImport dimport = GetDependedTaskSources(starttask);
				// The user is asked only when no flag was given and dependencies exist; answering
				// yes switches to ForceRecurse for the rest of this call.
				if (flags == RecurseFlags.None && dimport.TaskList.Count > 0)
				{
					if (Settings.AskYesNo("This Task is depended on other Tasks, do you wish to import the depended Tasks as well?", true))
						flags = RecurseFlags.ForceRecurse;
				}

				// Statistics are recorded only when the context has a statistics sink; the same
				// check guards the result and stop calls below.
				if (the_context.Statistics != null)
				{
					the_context[StatisticsKey.StartImportSource] = DateTime.Now;
					the_context.Start(StatisticsKey.ImportSource);
				}
				try
				{
					Settings.Solution.Profiler.Start(ProfileActions.ImportDiagramTotal);
					try
					{
						// The start task is appended after its dependencies, so in recursive mode
						// it is imported last.
						if (own)
						{
							dimport.TaskList.Add(starttask.Name, starttask);
							dimport.Sequence.Add(starttask.Name);
						}

						// Dependencies are imported in Sequence order. A false result from a
						// dependency is ignored, and only a false result for the start task itself
						// ends the method with false.
						if (flags == RecurseFlags.ForceRecurse)
						{
							foreach (string sourceNm in dimport.Sequence)
							{
								if (!ImportSource(dimport, sourceNm))
								{
									if (sourceNm == starttask.Name)
										return false;
								}
							}
						}	// if recurse
						else
						{
							// Without recursion only the start task is imported. If own is false,
							// its name is normally absent from TaskList, so ImportSource finds no
							// task and returns false.
							return ImportSource(dimport, starttask.Name);
						}
					}
					finally
					{
						if (starttask == null)
							Settings.Solution.Profiler.Stop(ProfileActions.ImportDiagramTotal, "startTask unknown");
						else
							Settings.Solution.Profiler.Stop(ProfileActions.ImportDiagramTotal, starttask.Name);
					}
				}
				catch (Exception exc)
				{
					if (the_context.Statistics != null)
					{
						// Records the failure with exception details; the finally block below
						// writes "OK" only when no result was stored earlier.
						the_context[StatisticsKey.ImportSourceResult] = "FAIL: " + Procedures.ExceptionInfo(exc);
					}
					throw exc;
				}
				finally
				{
					if (the_context.Statistics != null)
					{
						the_context.Stop(StatisticsKey.ImportSource);
						if (!the_context.Contains(StatisticsKey.ImportSourceResult))
							the_context[StatisticsKey.ImportSourceResult] = "OK";
					}
				}
				// Reached in recursive mode when the start task did not report a failure.
				return true;
			}
			finally
			{
				// Runs on success and on exceptions alike. It sums the row counts of every table
				// the start task produces, reports that total, and then clears the activity text
				// by passing null.
				if (Context.DoProgress)
				{
					Hashtable prod = new Hashtable();
					starttask.GetProducedSources(prod);
					int RowCount = 0;
					foreach (String key in prod.Keys)
						RowCount += GetRowCount(key);

					the_context.UpdateActivity(Settings.Solution.Name, this._owner != null ? this._owner.Name : starttask.Name, "Import done");
					the_context.UpdateAmount(RowCount, false);
					the_context.UpdateActivity(Settings.Solution.Name, this._owner != null ? this._owner.Name : starttask.Name, null);
				}
			}
		}

		/// <summary>
		/// Imports one task looked up by source name in the DeepImport and returns true only when a
		/// type-specific importer ran. A missing task gives false at once. Licences are checked on
		/// the task's data source and on the module type.
		/// </summary>
		public bool ImportSource(DeepImport di, string sourceNm)
		{
			TaskEntity taskDep = di.TaskList[sourceNm] as TaskEntity;

			if (taskDep == null)
				return false;

			// This check runs before any statistics frame is pushed, so an unlicensed data source
			// throws without leaving a frame open.
			if ((taskDep.DataSource != null) && (!taskDep.DataSource.GetDatasource().IsLicensed(LicenseType.Import)))
				throw new NotLicensedException(taskDep.DataSource.TypeDescription, LicenseType.Import);

			// A statistics frame is pushed only in recursive statistics mode; the finally block
			// pops it under the same condition, keeping push and pop paired even when the import
			// throws.
			bool recursiveStatistics = the_context.Statistics != null && the_context.IsRecursive;
			if (recursiveStatistics)
			{
				the_context.Push(StatisticsFactory.EntityType.ImportTask);
				the_context[StatisticsKey.TaskType] = taskDep.ClassName;
				the_context[StatisticsKey.TaskID] = EntityExtentions.GetUID(taskDep);
				the_context[StatisticsKey.SolutionID] = EntityExtentions.GetUID(taskDep.Solution);
				the_context[StatisticsKey.DataSourceID] = EntityExtentions.GetUID(taskDep.DataSource);
				the_context[StatisticsKey.Description] = taskDep.Description;
				the_context[StatisticsKey.SolutionName] = taskDep.Solution.Name;
				the_context[StatisticsKey.TaskName] = taskDep.Name;
				the_context[StatisticsKey.DataSourceName] = taskDep.DataSource.Name;
				the_context.Start(StatisticsKey.Duration);
				the_context[StatisticsKey.StartTime] = DateTime.Now;
			}

			the_context.UpdateActivity(Settings.Solution.Name, taskDep.Name, "Import task");
			the_context.UpdateAmount(0, false);

			try
			{
				// The outer switch only checks licences. "email" needs the EmailReader licence,
				// other class names need the Import licence for the ModuleType parsed from the
				// class name, and diagram, infra and infravsm need no licence check. All of them
				// then reach the inner switch.
				switch (taskDep.ClassName.ToLower())
				{
					case "email":
						// Enum.Parse throws ArgumentException when the class name is not a
						// ModuleType member, so unknown task classes fail here, before any import.
						if (!ModuleRequireLicenseAttribute.HasLicense((ModuleType)Enum.Parse(typeof(ModuleType), taskDep.ClassName), LicenseType.EmailReader))
							throw new NotLicensedException(taskDep.ClassName, LicenseType.EmailReader);
						goto case "diagram";

					// Every class name not listed explicitly comes here, including excel,
					// activedirectory, ldap, textfile, barcodemanager and union, so each needs an
					// Import licence for its module.
					default:
						// Check if plugin is licensed.
						if (!ModuleRequireLicenseAttribute.HasLicense((ModuleType)Enum.Parse(typeof(ModuleType), taskDep.ClassName), LicenseType.Import))
							throw new NotLicensedException(taskDep.ClassName, LicenseType.Import);
						goto case "diagram";

					case "diagram":
					case "infra":
					case "infravsm":
						// The inner switch dispatches on the same lower-cased name. Each branch
						// imports only the first entity of its collection and returns true; an
						// empty collection, or a name with no branch such as infravsm, falls
						// through and the method returns false.
						switch (taskDep.ClassName.ToLower())
						{
							case "diagram":
								if (taskDep.Diagram.Count > 0)
								{
									DiagramEntity dia = taskDep.Diagram[0];
									if (recursiveStatistics)
									{
										the_context[StatisticsKey.Filter] = dia.Filter;
									}
									// A null custom target lets the SQL builder choose its own
									// target table name.
									ImportDiagram(dia, null);

									return true;
								}
								break;
							case "excel":
								if (taskDep.ExcelSource.Count > 0)
								{
									ExcelSourceEntity excel = taskDep.ExcelSource[0];
									// false keeps the stored sheet list instead of re-reading the
									// sheet names from the workbook.
									ImportExcel(excel, false);
									return true;
								}
								break;
							case "activedirectory":
								if (taskDep.ActiveDirectorySource.Count > 0)
								{
									ActiveDirectorySourceEntity activeDirectory = taskDep.ActiveDirectorySource[0];
									ImportActiveDirectory(activeDirectory);
									return true;
								}
								break;
							case "ldap":
								if (taskDep.LDAPTask.Count > 0)
								{
									ImportLDAP(taskDep);
									return true;
								}
								break;
							case "textfile":
								if (taskDep.CustomImportSource.Count > 0)
								{
									CustomImportSourceEntity textFile = taskDep.CustomImportSource[0];
									ImportTextFile(textFile);
									return true;
								}
								break;
							case "barcodemanager":
								if (taskDep.CustomImportSource.Count > 0)
								{
									CustomImportSourceEntity barcode = taskDep.CustomImportSource[0];
									ImportBarcodeManager(barcode);
									return true;
								}
								break;
							case "union":
								if (taskDep.Union.Count > 0)
								{
									ImportUnion(taskDep.Union[0]);
									return true;
								}
								break;
							case "email":
								if (taskDep.ConsolidationTask.Count > 0)
								{
									ImportEmailToSend(taskDep);
									return true;
								}
								break;
							case "infra":
								// Execute Consolidation Task
								if (taskDep.ConsolidationTask.Count > 0)
								{
									this.ExecuteInfra(taskDep);
									return true;
								}
								break;
						}
						break;
				}
			}
			finally
			{
				// Row counts stay at -1 unless progress or statistics need them, which avoids one
				// count query per produced table.
				int RowCount = -1;
				if (Context.DoProgress || recursiveStatistics)
				{
					RowCount = 0;
					Hashtable dic = new Hashtable();
					taskDep.GetProducedSources(dic);
					foreach (Object key in dic.Keys)
						RowCount += GetRowCount(key.ToString());
				}
				// Duration and row count are recorded even when the import threw, because this
				// runs in the finally block.
				if (recursiveStatistics)
				{
					the_context.Stop(StatisticsKey.Duration);
					the_context[StatisticsKey.Count] = RowCount;
					the_context.Pop(StatisticsKey.AuditID);
				}
				if (Context.DoProgress)
				{
					the_context.UpdateAmount(RowCount, false);
				}
			}

			// Reached when no importer ran for the task.
			return false;
		}

		/// <summary>
		/// Counts the rows of a user table in the import database. SET NOCOUNT ON suppresses
		/// row-count messages so ExecuteScalar receives the SELECT result. A missing table yields 0
		/// instead of an error, because OBJECT_ID with type 'U' returns NULL for it.
		/// </summary>
		public static int GetRowCount(string tablename)
		{
			string s = String.Format(
				"SET NOCOUNT ON " +
				"IF OBJECT_ID(N'[{0}]', N'U') IS NOT NULL " +
				"SELECT COUNT(1) FROM [{0}] " +
				"ELSE SELECT CAST(0 as INT)",
				tablename);

			using (SqlConnection conn = DataSourceEntity.SqlClientImportConnection)
			{
				SqlCommand cmd = new SqlCommand(s, conn);
				return (int)cmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// Replaces a target table with the contents of a DataTable. The old table is dropped
		/// first, and the export only runs when there are rows, so an empty DataTable leaves no
		/// target table at all.
		/// </summary>
		public void ImportDataTable(DataTable table, string simpleName, string targetName)
		{
			string dropTableScript =
				String.Format(
					"if (select count(1) from sysobjects where xtype = 'U' and name = '{0}') = 1 drop table [{0}]\r\n",
					targetName);

			Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), dropTableScript, true);
			if (table.Rows.Count > 0)
			{
				DataTableImport dimport = new DataTableImport(table);
				DataBlock db = dimport.GetDataBlock();
				// Name labels the data block, while TableName is the physical SQL table the
				// exporter writes.
				db.Name = simpleName;
				db.TableName = targetName;
				SQLServerExport exporter = new SQLServerExport(this);
				exporter.ExportToSQL(db);
			}
		}

		/// <summary>
		/// Imports the data for one diagram
		/// </summary>
		/// <param name="diagram"></param>
		/// <param name="customTargetName"></param>
		public void ImportDiagram(DiagramEntity diagram, string customTargetName)
		{
			// Imports one diagram. Each data source type fills the diagram's temp tables in its
			// own way, or builds importSql for ImportJob to run. Then the merge and temp-table
			// cleanup scripts are built and ImportJob executes them. Errors are logged and
			// rethrown, and the profiler entry is closed in every case.
			Settings.Solution.Profiler.Start(ProfileActions.ImportDiagramSingle);
			try
			{
				// A null importSql means the branch below has already moved the rows itself, or
				// that nothing needs importing.
				string importSql = null;
				string mergeSql = string.Empty;
				string deleteTempTablesSql = string.Empty;
				// Set only in the default branch when a direct-streaming context is used; it
				// changes the flag passed to ImportJob.Execute.
				bool hasImortMethod = false;

				try
				{
					SQLBuilder builder = new SQLBuilder(diagram);
					// Clears earlier entries before the builder and the import steps run.
					diagram.FixTables.Clear();
					// All the import logic is put into the LORBEFEN Framework (SQLBuilder)
					switch (diagram.Task.DataSource.DataSourceType)
					{
						// E-mail sources are read into one temp table per diagram source: an
						// identity ICM_RowID key followed by one typed column per selected item.
						case (byte)DataSourceType.Email:
							{
								// Temp table names
								string tableName = null;

								// CREATE A_CONNECTION
								foreach (SourceEntity source in diagram.Sources)
								{
									// The temp table name is the prefix followed by the source's
									// TempName, and the builder's merge script later reads from
									// that same name.
									tableName = Prefix.Value + source.TempName;
									// The data source definition is looked up lazily and cached on
									// the source; an unknown name stops the import.
									if (source.DSSource == null)
									{
										source.DSSource = diagram.DSB.FindDSSource(source.Name, source.Owner);
										if (source.DSSource == null)
											throw new Exception("Email Source not found");
									}

									StringBuilder sbA_CONNECTION = new StringBuilder();
									sbA_CONNECTION.AppendLine(SQLBuilder.DropObject(tableName, "TABLE"));
									sbA_CONNECTION.AppendLine("CREATE TABLE [dbo].[" + tableName + "](");
									sbA_CONNECTION.AppendLine("[ICM_RowID] [int] IDENTITY (1, 1) PRIMARY KEY");

									List<DSField> selectedFields = new List<DSField>();
									foreach (SourceItemEntity item in source.SourceItems)
									{
										if (item.IsSelected)
										{
											// Item data types map to SQL types: integer to int,
											// datetime, float and varbinary(max) keep their names,
											// and anything else becomes nvarchar(max).
											if (item.DataType == "integer")
												sbA_CONNECTION.AppendFormat(", [{0}] int", item.FieldName);
											else
												if (item.DataType == "datetime")
													sbA_CONNECTION.AppendFormat(", [{0}] datetime", item.FieldName);
												else
													if (item.DataType == "float")
														sbA_CONNECTION.AppendFormat(", [{0}] float", item.FieldName);
													else
														if (item.DataType == "varbinary(max)")
															sbA_CONNECTION.AppendFormat(", [{0}] varbinary(max)", item.FieldName);
														else
															sbA_CONNECTION.AppendFormat(", [{0}] nvarchar(max)", item.FieldName); // default

											// selectedFields follows the column order after
											// ICM_RowID, which the ordinal mapping in ImportEmail
											// depends on.
											item.Field = source.DSSource.Fields.FindField(item.FieldName);

											selectedFields.Add(item.Field);
										}
									}

									sbA_CONNECTION.AppendLine(")");

									Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), sbA_CONNECTION.ToString(), true);

									// The e-mail files are located under a relative path
									// "<solution RowID>\<task RowID>", built with Path.Combine.
									string wholePath = System.IO.Path.Combine(diagram.Task.Solution.RowID.ToString(), diagram.Task.RowID.ToString());
									ImportEmail(source.DSSource, selectedFields, tableName, wholePath);
								}
								break;
							}
						// Plain SQL import with no streaming callback; ImportJob runs it.
						case (byte)DataSourceType.Raw:
							importSql = builder.RawImportFiltered(null);
							break;

						// Data already lives in the import database, so nothing is copied and
						// importSql stays null.
						case (byte)DataSourceType.ImportDatabase:
							break;

						// One OLE DB connection to the workbook, taken from the data source
						// options, is shared by all sources of the diagram.
						case (byte)DataSourceType.MSExcelDAO:
							OleDbConnection conn = new OleDbConnection(diagram.DSB.OptionsString);

							foreach (SourceEntity source in diagram.Sources)
							{
								string importRaw = builder.RawImportFilteredDirect(source);
								string tblNm = Prefix.Value + source.TempName;

								// Copies the rows of each source's filtered raw query from the
								// workbook connection into its temp table in the import database.
								new Inserter(tblNm, importRaw, conn, DataSourceEntity.ImportConnection(-1)).Execute();
							}
							break;

						// Each source is imported straight into its temp table by the data source
						// object, which receives the names of only the items the diagram needs.
						case (byte)DataSourceType.SyllabusPlus:
							SyllabusPlus plusSrc = diagram.DSB as SyllabusPlus;

							// Prepare data, retrieve all selected items.
							foreach (SourceEntity source in diagram.Sources)
							{
								string destTable = Prefix.Value + source.TempName;
								List<SourceItemEntity> tmpSel = source.ItemsRequiredForDiagram();

								List<string> selectedItems = new List<string>();
								foreach (SourceItemEntity item in tmpSel)
								{
									selectedItems.Add(item.Name);
								}

								DSSource dsSrc = plusSrc.FindDSSource(source.Name, null);

								// Get table name of TypeOf(SyllabusPlus)Source and [for SPLinkSource] TypeOf(SyllabusPlus)LinkSource.Name
								string sSource = null;
								string sLink = null;

								// A plain source passes its entity name; a link source passes its
								// entity name plus its own name as the link; any other kind passes
								// null for both.
								SyllabusPlusSource spSrc = dsSrc as SyllabusPlusSource;
								if (spSrc != null)
									sSource = spSrc.Entity.Name;
								else
								{
									SyllabusPlusLinkSource splSrc = dsSrc as SyllabusPlusLinkSource;
									if (splSrc != null)
									{
										sSource = splSrc.Entity.Name;
										sLink = splSrc.Name;
									}
								}

								// The filter goes to the server only when the source is marked for
								// server-side filtering; otherwise null is passed.
								plusSrc.Import(
									selectedItems,
									destTable,
									sSource,
									sLink,
									(source.ServerFilter ? source.Filter : null)
								);
							}
							break;

						// All three XML source kinds share one path: create the temp table from
						// the selected fields, then read the XML rows into it.
						case (byte)DataSourceType.XML: // XML
						case (byte)DataSourceType.XMLDirectory:
						case (byte)DataSourceType.XMLDatabase:
							#region XML
							// Temp table names
							string tableName_XML = null;

							// CREATE A_CONNECTION
							foreach (SourceEntity source in diagram.Sources)
							{
								tableName_XML = Prefix.Value + source.TempName;
								// retrieve the datasource when not retrieved earlier.

								if (source.DSSource == null)
								{
									source.DSSource = diagram.DSB.FindDSSource(source.Name, source.Owner);
									if (source.DSSource == null)
										throw new Exception("Xml Source not found");
								}

								// The returned list follows the created column order after
								// ICM_RowID, which ImportXml's bulk-copy mapping depends on.
								List<DSField> selectedItems = GetSelectedItemsAndCreateXmlTable(tableName_XML, source);
								ImportXml((XmlSource)source.DSSource, selectedItems, tableName_XML);
							}
							#endregion
							break;

						// For each source, a table is created from the columns of the collected
						// rows, and those rows are inserted into it.
						case (byte)DataSourceType.CollectedData:
							foreach (SourceEntity source in diagram.Sources)
							{
								string collectTable = Prefix.Value + source.TempName;
								ExecuteSQL(SQLBuilder.DropObject(collectTable, "table"));
								// The collected rows are fetched once for every source; the key 0
								// must exist, because its row supplies the column list.
								Dictionary<int, DataRow> collected = diagram.DSB.GetCollectedData();

								StringBuilder createScript = new StringBuilder();
								// Every column becomes NVARCHAR(255), named after the DataColumn
								// caption.
								createScript.AppendFormat("CREATE TABLE [{0}] (", collectTable);
								foreach (DataColumn column in collected[0].Table.Columns)
								{
									createScript.AppendFormat("[{0}] NVARCHAR(255), ", column.Caption);
								}
								// Removes the trailing ", ". Columns A and B give "CREATE TABLE
								// [t] ([A] NVARCHAR(255), [B] NVARCHAR(255))".
								createScript.Length = createScript.Length - 2;
								createScript.Append(")");
								ExecuteSQL(createScript.ToString());

								// Inserts the collected rows into the new table through the import
								// connection.
								new InserterExt(collectTable, DataSourceEntity.ImportConnection(-1), collected.Values, null).Execute();
							}
							break;

						// Any other source type gets import SQL from the builder. When the data
						// source, or the source it depends on, supports direct mode, the builder
						// also receives a callback that streams each query result into its table.
						default:
							IDirectSupportContext directContext;
							hasImortMethod = Imports.CheckImportMethod(diagram, out directContext);
							if (hasImortMethod)
							{
								importSql = builder.RawImportFiltered(CreateImportSource(directContext));
							}
							else
							{
								importSql = builder.RawImportFiltered(null);
							}
							break;
					}

					// Replaces #PREFIX(name) markers with the owner-qualified source names.
					Procedures.CheckTablePrefixes(ref importSql, diagram.DSB);

					// The merge script writes to customTargetName when it is given; the temp-table
					// cleanup script is built separately.
					mergeSql = builder.FinalMerge(true, customTargetName);
					deleteTempTablesSql = builder.DeleteTempTables();

					// Logs all three scripts together; a placeholder stands in when the rows were
					// already loaded without import SQL.
					if (this.Log != null)
						Log.AddLine((importSql == null ? "<other RAW import>" : importSql) + "\r\n\r\n" + mergeSql + "\r\n\r\n" + deleteTempTablesSql);

					// The flag is true only when importSql exists and no direct-streaming callback
					// was attached. The Email, ImportDatabase, MSExcelDAO, SyllabusPlus, XML and
					// CollectedData branches leave importSql null, so they pass false.
					new ImportJob(the_context, DataSourceEntity.ImportConnection(-1), diagram, importSql, mergeSql, deleteTempTablesSql).Execute(importSql != null && !hasImortMethod);
				}
				catch (Exception exc)
				{
					// Logs the message, plus the inner exception's message when there is one,
					// before rethrowing.
					DatasourceBase.WriteLog(58, exc.Message + "", "", "ImportDiagram");
					if (this.Log != null)
						Log.AddLine(exc.Message);

					if (exc.InnerException != null && this.Log != null)
					{
						Log.AddLine(exc.InnerException.Message);
					}
					throw exc;
				}
			}
			finally
			{
				if (diagram == null)
					Settings.Solution.Profiler.Stop(ProfileActions.ImportDiagramSingle, "unknown");
				else
					Settings.Solution.Profiler.Stop(ProfileActions.ImportDiagramSingle, diagram.Name);
			}
		}

		/// <summary>
		/// Decides whether a diagram's data can be streamed directly. The diagram's data source
		/// must implement IDirectSupportContext with UseDirect set, or be a VirtualDataSource whose
		/// DependsOn does. When false is returned, dsc may still hold a non-direct context or null,
		/// so callers must go by the return value.
		/// </summary>
		public static bool CheckImportMethod(DiagramEntity diagram, out IDirectSupportContext dsc)
		{
			VirtualDataSource vds = diagram.DSB as VirtualDataSource;
			dsc = diagram.DSB as IDirectSupportContext;

			bool res = dsc != null && dsc.UseDirect;
			if (!res && vds != null)
			{
				dsc = vds.DependsOn as IDirectSupportContext;
				res = dsc != null && dsc.UseDirect;
			}

			return res;
		}

		/// <summary>
		/// Returns a callback the SQL builder calls with a query and a target table. Each data
		/// reader that the context supplies for the query is streamed into that table through a new
		/// SQL bulk writer. One Streamer instance is shared by all calls of the returned callback.
		/// </summary>
		public static Action<string, string> CreateImportSource(IDirectSupportContext dsc)
		{
			return (string query, string tableName) =>
			{
				// As in the other bulk copies of this class, null selects the import database as
				// destination.
				string dstConnectionString = DataSourceEntity.SqlClientImportConnectionString(null);
				Streamer streamer = new Streamer();

				// Each query result is bulk-streamed into tableName, skipping the ICM_RowID
				// column.
				dsc.GetDataReaderInContext(query, delegate(IDataReader reader)
				{
					// The writer is disposed as soon as its reader has been streamed, so each
					// result set is completed before the next one starts.
					using (IBulkWriter writer = new SqlBulkWriter(dstConnectionString, tableName))
					{
						streamer.Execute(reader, writer, true, "ICM_RowID");
					}
				});
			};
		}

		/// <summary>
		/// Collects the fields of the selected source items, looking up and caching any field not
		/// yet resolved, then creates the temp table with those fields. The returned order equals
		/// the table's column order after ICM_RowID.
		/// </summary>
		public List<DSField> GetSelectedItemsAndCreateXmlTable(string tableName, SourceEntity source)
		{
			// Get source items
			List<DSField> onlySelected = new List<DSField>();
			foreach (SourceItemEntity item in source.SourceItems)
			{
				if (item.IsSelected)
				{
					if (item.Field == null)
					{
						item.Field = source.DSSource.Fields.FindField(item.FieldName);
					}
					onlySelected.Add(item.Field);
				}
			}

			CreateXmlTable(tableName, onlySelected);

			return onlySelected;
		}

		public void CreateXmlTable(string tableName, List<DSField> selectedItems)
		{
			// Drops and recreates the XML temp table with an identity ICM_RowID key and one column
			// per field. Each list element is cast to XmlField by the foreach, so any other
			// DSField type throws InvalidCastException. Unlike the e-mail table there is no
			// varbinary mapping: everything other than integer, datetime and float becomes
			// nvarchar(max).
			StringBuilder sbA_CONNECTION = new StringBuilder();

			sbA_CONNECTION.AppendLine(SQLBuilder.DropObject(tableName, "table"));
			sbA_CONNECTION.AppendLine("CREATE TABLE [dbo].[" + tableName + "](");
			sbA_CONNECTION.AppendLine("[ICM_RowID] [int] IDENTITY (1, 1) PRIMARY KEY");

			foreach (XmlField field in selectedItems)
			{
				if (field.DataType == "integer")
					sbA_CONNECTION.AppendFormat(", [{0}] int", field.Name);
				else
					if (field.DataType == "datetime")
						sbA_CONNECTION.AppendFormat(", [{0}] datetime", field.Name);
					else
						if (field.DataType == "float")
							sbA_CONNECTION.AppendFormat(", [{0}] float", field.Name);
						else
							sbA_CONNECTION.AppendFormat(", [{0}] nvarchar(max)", field.Name); // default 

			}

			sbA_CONNECTION.AppendLine(")");

			Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), sbA_CONNECTION.ToString(), true);
		}

		/// <summary>
		/// Imports a barcode manager xml file
		/// </summary>
		/// <param name="cis"></param>
		/// <returns></returns>
		public string ImportBarcodeManager(CustomImportSourceEntity cis)
		{
			// Reads a barcode XML file in two passes. The first pass finds all attribute names
			// under locations; the second builds one row per location child with Location and
			// Created appended. The rows are exported to the task's IMPORTED_ table, and that
			// table name is returned. An empty or null path returns "" and touches no table.
			string path = cis.ImportReference;
			if (path == null || path == "")
				return "";

			XmlDocument dom = new XmlDocument();
			// With no resolver, external resources such as DTDs or entities referenced by the file
			// are not fetched while loading.
			dom.XmlResolver = null;
			dom.Load(path);

			// Wanted Attributes
			XmlNodeList allLocations = dom.GetElementsByTagName("servicedesk");
			string created = "";
			ArrayList fnames = new ArrayList();
			Hashtable htIndex = new Hashtable();
			//time, resolution...

			foreach (XmlNode xn in allLocations[0].ChildNodes)
			{
				if (xn.Name == "locations")
				{
					foreach (object loc in xn.ChildNodes)
					{
						//locaction
						foreach (object xa in ((XmlNode)loc).ChildNodes)
						{
							//exp
							foreach (XmlAttribute atr in ((XmlNode)xa).Attributes)
							{
								if (fnames.IndexOf(atr.Name) == -1)
								{
									htIndex.Add(atr.Name, fnames.Count);

									fnames.Add(atr.Name);
								}
							}
						}
					}
				}
			}
			// Every attribute column comes first in first-seen order, followed by Location and
			// then Created as the last two columns.
			fnames.Add("Location");
			fnames.Add("Created");

			DataTable dt = new DataTable();
			foreach (string s in fnames)
				dt.Columns.Add(s);

			// created is taken when its element is met, so it fills the rows only of locations
			// listed after it in document order.
			foreach (XmlNode xn in allLocations[0].ChildNodes)
			{
				if (xn.Name == "created")
					created = xn.InnerText;
				else
					if (xn.Name == "locations")
					{
						foreach (XmlNode loc in xn.ChildNodes)
						{
							//Attributes of location
							foreach (XmlNode xa in loc)
							{
								// One row per child of a location; the location's id attribute is
								// required, because it fills the Location column.
								object[] row = new object[fnames.Count];

								// Example: if the first child has attributes time and resolution,
								// the columns are time (0), resolution (1), Location (2) and
								// Created (3).
								row[row.Length - 1] = created;

								// ID = Loction of calibrated task
								row[row.Length - 2] = loc.Attributes["id"].Value;

								// Get all attributes of value
								foreach (XmlAttribute atr in xa.Attributes)
								{
									// htIndex gives each attribute's column index; attributes
									// missing from a child leave that cell null.
									int index = (int)htIndex[atr.Name];

									row[index] = atr.Value;
								}

								dt.Rows.Add(row);
							}
						}
					}
			}

			DataTableImport dimport = new DataTableImport(dt);

			DataBlock db = dimport.GetDataBlock();
			db.Name = "BarcodeManager";
			// The table name is the prefix, then "IMPORTED_", then the task name, which is the
			// naming the other importers also use.
			db.TableName = Prefix.Value + "IMPORTED_" + cis.Task.Name;
			SQLServerExport exporter = new SQLServerExport(this);
			exporter.ExportToSQL(db);

			return db.TableName;
		}

		/// <summary>
		/// Import Delimited CustomImportSource
		/// </summary>
		/// <param name="cis"></param>
		/// <exception cref="OutOfMemoryException">Thrown when the file takes too much system memory</exception>
		/// <exception cref="DelimitedTextException">Thrown when there are formatting problems with the import data</exception>
		/// <returns></returns>
		public DataTable ImportCurrentTextFile(CustomImportSourceEntity cis, ref string[] extraColumns, string actionCol)
		{
			// Reads a whole delimited file into an in-memory DataTable. The columns are the
			// scanned headers, followed by extraColumns unless a header equals actionCol.
			// ColumnCount tells the reader how many values each row has. Example: headers A, B, C
			// with extraColumns {"X"} give ColumnCount 4. If B equals actionCol, the caller's
			// extraColumns is replaced by an empty array and ColumnCount stays 3.
			DelimitedText deltext = new DelimitedText(cis.ImportReference);
			deltext.LoadSettings(cis);
			string[] headerLines = deltext.ScanHeaders();

			DataTable result = new DataTable();

			foreach (string hLine in headerLines)
			{
				result.Columns.Add(hLine);
				if (hLine == actionCol)
				{
					extraColumns = new string[0];
				}
			}
			deltext.ColumnCount = headerLines.Length;

			if (extraColumns != null)
			{
				foreach (string col in extraColumns)
				{
					result.Columns.Add(col);
				}
				deltext.ColumnCount += extraColumns.Length;
			}

			foreach (object[] row in deltext.Import())
				result.Rows.Add(row);

			deltext.Close();

			return result;
		}

		/// <summary>
		/// Turns every schema validation event, warnings included, into the exception carried by
		/// the event, which stops validation at the first problem.
		/// </summary>
		protected void XsdValidationEventHandle(object o, ValidationEventArgs vea)
		{
			System.DebugOutput.Write("Warning Validation Error");
			throw vea.Exception;
		}

		#region XML

		public void ImportEmail(DSSource source, List<DSField> selectedItems, string tableName, string relativePath)
		{
			// At least one field is required, because the target table is bulk-filled by column
			// position.
			if (selectedItems.Count == 0)
			{
				throw new Exception("No Fields Selected");
			}

			using (EmailFolderReader extReader = new EmailFolderReader(source, selectedItems, relativePath))
			{
				// TableLock takes a bulk-update lock on the target table for the whole copy.
				using (SqlBulkCopy bulkCopy = new SqlBulkCopy(DataSourceEntity.SqlClientImportConnectionString(null), SqlBulkCopyOptions.TableLock))
				{
					// Set the timeout
					bulkCopy.BulkCopyTimeout = Settings.GetSqlTimeOut_ICM_DATA;

					int i = 0;
					// Maps reader ordinal i to table ordinal i+1, skipping ICM_RowID at 0. The
					// arguments are evaluated left to right, so with 3 fields the pairs are (0,1),
					// (1,2) and (2,3).
					while (i < selectedItems.Count)
						bulkCopy.ColumnMappings.Add(i, ++i); // Source->Dest
					bulkCopy.DestinationTableName = string.Format("[{0}]", tableName);
					bulkCopy.WriteToServer((IDataReader)extReader);

					bulkCopy.Close();
				}
			}
		}

		public void ImportXml(XmlSource source, List<DSField> selectedItems, string tableName)
		{
			// The Processing option's display text selects the mode; a value matching neither
			// entry imports nothing.
			string processMethod = source.Catalog.Datasource.GetConnectionOption("Processing");
			Dictionary<string, string> optionValues = new Dictionary<string, string>();

			optionValues.Add("Directory Based Processing", "DirectoryBased");
			optionValues.Add("Database Based Processing", "DatabaseBased");

			string option = string.Empty;
			if (optionValues.TryGetValue(processMethod, out option))
			{
				if (option == "DirectoryBased")
				{
					// Directory mode lists the files, orders them as ProcessBy asks, and
					// bulk-loads each non-empty file into the table.
					string filePath = source.Catalog.Datasource.GetConnectionOption("FilePath");

					string processBy = source.Catalog.Datasource.GetConnectionOption("ProcessBy");
					bool processOnlySingleFile = false;

					bool.TryParse(source.Catalog.Datasource.GetConnectionOption("ProcessSingeFile"), out processOnlySingleFile);

					// Retrieve all files.
					string[] files = Base.Model.IOMeta.GetFiles(filePath);

					#region order by chosen method
					// Array.Sort with a key array reorders files in step with the keys, so files
					// come out in ascending date, name or number order.
					if (processBy.Contains("Date"))
					{

						DateTime[] dateTimes = new DateTime[files.Length];

						for (int i = 0; i < files.Length; i++)
						{
							switch (processBy)
							{
								case "Creation Date":
									dateTimes[i] = new FileInfo(files[i]).CreationTime;
									break;
								case "Modification Date":
									dateTimes[i] = new FileInfo(files[i]).LastWriteTime;
									break;
							}
						}

						// Creation or modification time becomes the sort key; for other ProcessBy
						// values containing "Date", every key stays at its default value.
						Array.Sort<DateTime, string>(dateTimes, files);
					}
					else
						if (processBy == "String")
					{
						// Sorts on the file name alone, so the directory part plays no part in the
						// order.
						string[] fileNames = new string[files.Length];
						for (int i = 0; i < files.Length; i++)
						{
							fileNames[i] = new FileInfo(files[i]).Name;
						}

						Array.Sort<string, string>(fileNames, files);
					}
					else
						if (processBy == "Numerical")
					{
						// Sorts on the first four characters of the name as a number. Names
						// shorter than four characters make Substring throw. A prefix that does
						// not parse becomes 0, because int.TryParse sets its result to 0 on
						// failure: "0012_a.xml" sorts as 12 and "repo.xml" as 0.
						int[] fileNames = new int[files.Length];
						for (int i = 0; i < files.Length; i++)
						{
							int nr = int.MinValue;
							int.TryParse(new FileInfo(files[i]).Name.Substring(0, 4), out nr);
							fileNames[i] = nr;
						}

						Array.Sort<int, string>(fileNames, files);
					}
					#endregion
					// adjust -- the right order of importing states

					// Import the files
					for (int i = 0; i < files.Length; i++)
					{

						// In single-file mode only the first file in sort order is considered. If
						// that file is empty it is skipped, and the method returns at the second
						// file, so nothing is imported.
						if (processOnlySingleFile)
							if (i != 0)
								return;

						string fileName = files[i];

						// get schema path
						string schemaPath = source.Catalog.Datasource.GetConnectionOption("SchemaPath");

						// If fileName is already a rooted path, Path.Combine returns it unchanged
						// and the schema path has no effect.
						using (Stream xmlStream = new FileStream(Path.Combine(schemaPath, fileName), FileMode.Open, FileAccess.Read, FileShare.Read))
						{
							// Empty files are logged and skipped instead of being handed to the
							// XML reader.
							if (xmlStream.Length == 0)
							{
								DatasourceBase.WriteLog(59, "Empty" + ": " + Path.Combine(schemaPath, fileName) + " Ignored", "", "XML");
								continue;
							}

							using (XmlRowReader xmlReader = new XmlRowReader(source, selectedItems, xmlStream))
							{
								using (SqlBulkCopy bulkCopy = new SqlBulkCopy(DataSourceEntity.SqlClientImportConnectionString(null), SqlBulkCopyOptions.TableLock))
								{
									// Set the timeout
									bulkCopy.BulkCopyTimeout = Settings.GetSqlTimeOut_ICM_DATA;

									// Same ordinal shift as in ImportEmail: field i goes to column
									// i+1, after ICM_RowID.
									int i1 = 0;
									while (i1 < selectedItems.Count)
										bulkCopy.ColumnMappings.Add(i1, ++i1); // Source->Dest
									bulkCopy.DestinationTableName = string.Format("[{0}]", tableName);
									bulkCopy.WriteToServer((IDataReader)xmlReader);
									bulkCopy.Close();
								}
							}
						}
					}
				}
				else
					if (option == "DatabaseBased")
				{
					// Database mode reads XML instances from one column of a table that belongs to
					// the data source named by the DependsOn option, looked up by its lower-cased
					// id.
					string id = source.Catalog.Datasource.GetConnectionOption("DependsOn");
					string tableXML = source.Catalog.Datasource.GetConnectionOption("SourceName");
					string columnofXML = source.Catalog.Datasource.GetConnectionOption("SourceField");

					DatasourceBase ds = DataSourceEntity.DataSourcesDict[id.ToLower()].GetDatasource();
					DSSource tableDataSource = null;
					DSField columnDataSource = null;

					tableDataSource = ds.FindDSSource(tableXML, null);
					if (tableDataSource != null)
						columnDataSource = tableDataSource.Fields.FindField(columnofXML);

					if (columnDataSource == null)
						throw new Exception("error field uncontained");

					// The query runs on the import connection, using the table and column names of
					// the referenced data source.
					string query = string.Format("SELECT [{0}] FROM [{1}]", columnDataSource.Name, tableDataSource.Name);
					using (IDataReader idr = Job.ExecuteReader(DataSourceEntity.ImportConnection(-1), query))
					{
						while (idr.Read())
						{
							string schemaPath = source.Catalog.Datasource.GetConnectionOption("SchemaPath");

							string instance = idr.GetString(0);

							// Each stored XML instance is encoded as UTF-8 (the XML writer's encoding) before it is parsed.
							using (Stream xmlStream = new MemoryStream(Encoding.UTF8.GetBytes(instance)))
							{
								// A stored empty string gives a zero-length stream and is logged
								// and skipped.
								if (xmlStream.Length == 0)
								{
									DatasourceBase.WriteLog(60, "Empty" + ": " + instance + " Ignored", "", "XML");

									continue;
								}

								using (XmlRowReader xmlReader = new XmlRowReader(source, selectedItems, xmlStream))
								{
									using (SqlBulkCopy bulkCopy = new SqlBulkCopy(DataSourceEntity.SqlClientImportConnectionString(null), SqlBulkCopyOptions.TableLock))
									{
										// Set the timeout
										bulkCopy.BulkCopyTimeout = Settings.GetSqlTimeOut_ICM_DATA;

										int i = 0;
										while (i < selectedItems.Count)
											bulkCopy.ColumnMappings.Add(i, ++i); // Source->Dest
										bulkCopy.DestinationTableName = string.Format("[{0}]", tableName);
										bulkCopy.WriteToServer((IDataReader)xmlReader);
										bulkCopy.Close();
									}
								}
							}
						}
					}
				}
			}
		}

		#endregion

		public string ImportTextFile(CustomImportSourceEntity cis)
		{
			// The returned table name is the prefix, then "IMPORTED_", then the task name.
			string temptableName = Prefix.Value + "IMPORTED_" + cis.Task.Name;

			// Only an empty reference is rejected here; the file itself is opened by the reader
			// below.
			if (cis.ImportReference == string.Empty)
				throw new FileNotFoundException("Excpected " + cis.Task.Name);

			using (TextFileDataReader extReader = new TextFileDataReader(cis))
			{
				// The column layout follows the reader's included fields. Each ImportDataTypes
				// member name is prefixed with "System." to get a CLR type, and Type.GetType
				// returns null when no such type exists.
				DataBlock db = new DataBlock(extReader.FieldCount, temptableName, temptableName);
				for (int i = 0; i < extReader.Columns.Count; i++)
				{
					string importDataType = Enum.GetName(typeof(ImportDataTypes), extReader.Columns[i].DataType);
					db.SetColumnInfo(i, extReader.Columns[i].Name, Type.GetType("System." + importDataType));
				}

				SQLServerExport exporter = new SQLServerExport(this);
				// Only creates the table; the rows are then streamed in by bulk copy instead of
				// going through the exporter.
				exporter.ExportCreateTable(db);

				using (SqlBulkCopy bulkCopy = new SqlBulkCopy(DataSourceEntity.SqlClientImportConnectionString(null), SqlBulkCopyOptions.TableLock))
				{
					bulkCopy.ColumnMappings.Clear();
					int i = 0;
					// Each reader ordinal is mapped to the destination column by name, so column
					// order in the table does not matter.
					foreach (ColumnInfo ci in db.Meta)
						bulkCopy.ColumnMappings.Add(i++, ci.Name);

					bulkCopy.DestinationTableName = string.Format("[{0}]", temptableName);
					bulkCopy.BulkCopyTimeout = Settings.GetSqlTimeOut_ICM_DATA;
					bulkCopy.WriteToServer((IDataReader)extReader);
				}

				extReader.Close();
			}

			// received the new name of the temptable
			return temptableName;
		}

		/// <summary>
		/// Imports an excel sheet, as it is defined in the excelsourceentity
		/// </summary>
		/// <param name="excel"></param>
		/// <param name="CreateSheets"></param>
		public void ImportExcel(ExcelSourceEntity excel, bool CreateSheets)
		{
			// Excel imports always take the GemBox path; the Jet-based path is only reached
			// through ImportExcelJet.
			ImportExcelGemBox(excel, CreateSheets);
		}

		public void ImportExcelGemBox(ExcelSourceEntity excel, bool CreateSheets)
		{
			try
			{
				// Any failure, including one from table creation or loading, is logged and
				// rethrown as one generic invalid-file message that keeps the original text.
				ExcelImportGB egb = new ExcelImportGB(excel.FileName);
				if (CreateSheets == true)
				{
					CreateSheetsFromFileGB(excel, egb);
				}
				ImportExcelFile(excel, egb);
			}
			catch (Exception e)
			{
				DatasourceBase.WriteLog(61, e.Message + "", "", "ImportExcelGemBox");
				throw new Exception("Error: File does not appear to be valid, or it cannot be opened:\r\n" + e.Message);
			}
		}

		/// <summary>
		/// Jet-based variant: it optionally refreshes the sheet list from the workbook schema, then
		/// lets ExcelImport load every sheet.
		/// </summary>
		public void ImportExcelJet(ExcelSourceEntity excel, bool CreateSheets)
		{
			// Import the sheets names from the Excel Diagram represenation if specified.
			if (CreateSheets == true)
			{
				CreateSheetsFromFile(excel);
			}

			// Process the Excel sheets
			ImportExcelFile(excel);

		}

		/// <summary>
		/// Rebuilds excel.Sheets to match the workbook's worksheets while keeping each sheet's
		/// Headers flag by name; sheets new to the list default to false. The deletion loop relies
		/// on Delete removing the entity from excel.Sheets, and duplicate sheet names in the old
		/// list make Hashtable.Add throw.
		/// </summary>
		public void CreateSheetsFromFileGB(ExcelSourceEntity excel, ExcelImportGB egb)
		{
			// create copy of table
			Hashtable copy = new Hashtable();

			foreach (ExcelSheetEntity excelSheet in excel.Sheets)
			{
				copy.Add(excelSheet.SheetName, excelSheet.Headers);
			}

			// remove the imported sheets
			while (excel.Sheets.Count > 0)
				excel.Sheets[0].Delete();

			// copy
			foreach (ExcelWorksheet eSheet in egb.File.Worksheets)
			{
				// Sheets are re-added in workbook order, not in the order of the old list.
				string sSheetName = eSheet.Name;

				// Add a new sheet
				ExcelSheetEntity newSheet = new ExcelSheetEntity();

				// Check and copy old value
				if (copy.ContainsKey(sSheetName))
				{
					newSheet.Headers = (bool)copy[sSheetName];
				}
				else
				{
					newSheet.Headers = false; // set default
				}

				// set correct name
				newSheet.SheetName = sSheetName;

				// and append
				excel.Sheets.Add(newSheet);
			}
		}

		public void CreateSheetsFromFile(ExcelSourceEntity excel)
		{
			// Same rebuild as CreateSheetsFromFileGB, but the sheet names come from ExcelImport's
			// schema read; any failure there is replaced by one generic message.
			ExcelImport excelImport = new ExcelImport();
			excelImport.Filename = excel.FileName;

			string[] sheetNames = null;

			// Don't default to HRESULT E_FAIL: Open Error...
			try
			{
				// Load the schema names of the Excelwork book
				sheetNames = excelImport.LoadSchemaFromFile();
			}
			catch
			{
				throw new Exception("Error: File does not appear to be valid, or it cannot be opened");
			}

			// create copy of table
			Hashtable copy = new Hashtable();

			foreach (ExcelSheetEntity excelSheet in excel.Sheets)
			{
				copy.Add(excelSheet.SheetName, excelSheet.Headers);
			}

			// remove the imported sheets
			while (excel.Sheets.Count > 0)
				excel.Sheets[0].Delete();

			// copy
			foreach (string s in sheetNames)
			{
				// Add a new sheet
				ExcelSheetEntity newSheet = new ExcelSheetEntity();

				// Check and copy old value
				if (copy.ContainsKey(s))
				{
					newSheet.Headers = (bool)copy[s];
				}
				else
				{
					newSheet.Headers = false; // set default
				}

				// set correct name
				newSheet.SheetName = s;

				// and append
				excel.Sheets.Add(newSheet);
			}
		}

		public void ImportExcelFile(ExcelSourceEntity excel, ExcelImportGB gb)
		{
			// Fix the sheetname
			foreach (ExcelSheetEntity sheet in excel.Sheets)
			{
				// First sets each sheet's target table name to prefix, then "IMPORTED_", task
				// name, "_" and sheet name, so every later step can find the table.
				sheet.TableName = String.Format("{0}IMPORTED_{1}_{2}", Prefix.Value, excel.Task.Name, sheet.SheetName);
			}

			// Clean up.
			StringBuilder scriptString = new StringBuilder("");
			foreach (ExcelSheetEntity sheet in excel.Sheets)
			{
				// Single quotes are doubled because the name sits inside a string literal in the
				// existence check.
				scriptString.AppendFormat("if (select count(1) from sysobjects where name = '{0}')=1\r\n", sheet.TableName.Replace("'", "''"));
				scriptString.AppendFormat("drop table [{0}]\r\n", sheet.TableName);
			}

			// This one opened connection runs both the drop script and the create script.
			OleDbConnection metaConnection = DataSourceEntity.ImportConnection(-1);

			metaConnection.Open();

			// Get the schema from the actual object.
			Job.ExecuteDirectNQ(metaConnection, scriptString.ToString(), true);

			// Cleanup
			scriptString.Length = 0;

			Hashtable wsHeaders = new Hashtable();

			Hashtable wsTables = new Hashtable();

			// Create the tables.
			foreach (ExcelSheetEntity sheet in excel.Sheets)
			{
				// Looks the worksheet up by its exact name, then with every '$' removed; lookup
				// exceptions are swallowed, and sheets that are still not found are skipped in
				// both passes.
				ExcelWorksheet ws = null;
				try
				{
					ws = gb.File.Worksheets[sheet.SheetName];
				}
				catch
				{
				}
				if (ws == null)
					try
					{
						ws = gb.File.Worksheets[sheet.SheetName.Replace("$", "")];
					}
					catch
					{
					}
				if (ws != null)
				{
					// The column count is the largest number of allocated cells in any row; a
					// sheet with no allocated cells gets no table and is skipped in the second
					// pass.
					int maxCounts = 0;
					int headerCounts = 0;

					// Get the maximum number of columns used.
					foreach (ExcelRow row in ws.Rows)
					{
						headerCounts = row.AllocatedCells.Count;
						if (headerCounts > maxCounts)
						{
							maxCounts = headerCounts;
						}
					}

					if (maxCounts == 0)
					{
						continue;
					}

					// Stores the column count per worksheet object; the second pass sizes its row
					// buffer from this value.
					wsTables.Add(ws, maxCounts);

					scriptString.Append("CREATE TABLE [dbo].[" + sheet.TableName + "](\r\n");
					scriptString.Append("[ICM_RowID] [int] IDENTITY (1, 1) PRIMARY KEY\r\n\r\n");

					// The counter is shared by all columns and never reset, so generated suffixes
					// only grow across a sheet.
					int fieldCounter = 1;

					ArrayList headerNames = new ArrayList();

					// Header names come from the first row: brackets are stripped, an empty cell
					// becomes F<n>, and a repeated name gets the counter appended until it is
					// unique. Example: "Name", "Name", "" becomes Name, Name1, F1.
					if (sheet.Headers == true)
					{
						// Get the real amount of columns
						if (ws.Rows.Count > 0)
						{
							ExcelRow row = ws.Rows[0];

							for (int i = 0; i < maxCounts; i++)
							{
								// Scan for valid names
								object oCellValue = row.Cells[i].Value;

								string headerName = "";
								if (oCellValue != null)
									headerName = oCellValue.ToString().Replace("[", "").Replace("]", "");

								// If not valid then create 'FXXX'
								if (headerName == "")
								{
									headerName = "F" + fieldCounter;

									while (headerNames.IndexOf(headerName) != -1)
									{
										fieldCounter++;
										headerName = "F" + fieldCounter;
									}
								}
								else
								{
									string originalHeaderName = headerName;
									headerName = originalHeaderName + fieldCounter;
									if (headerNames.Contains(originalHeaderName))
									{
										while (headerNames.IndexOf(headerName) != -1)
										{
											fieldCounter++;
											headerName = originalHeaderName + fieldCounter;
										}
									}
									else
										headerName = originalHeaderName;
								}

								headerNames.Add(headerName);
							}
						}
					}
					else
					{
						// Without a header row the columns are named F1 to F<maxCounts>.
						for (int i = 1; i <= maxCounts; i++)
						{
							string headerName = "F" + i;

							headerNames.Add(headerName);
						}
					}

					// Every column is a string in the DataTable and nvarchar(max) NULL in SQL, so
					// cell values are stored as their ToString text.
					DataTable dataTable = new DataTable(sheet.TableName);

					foreach (string header in headerNames)
					{
						// The leading comma continues the column list after the ICM_RowID line.
						scriptString.Append(",[" + header + "] [nvarchar] (max) NULL");
						dataTable.Columns.Add(new DataColumn(header, typeof(string)));
					}

					wsHeaders.Add(ws, dataTable);

					scriptString.Append(")");
					scriptString.Append("\r\n");
				}
			}

			// All CREATE TABLE statements run as one batch, after every drop has completed.
			Job.ExecuteDirectNQ(metaConnection, scriptString.ToString(), true);
			scriptString = null;

			// iteration two
			foreach (ExcelSheetEntity sheet in excel.Sheets)
			{
				ExcelWorksheet ws = null;
				try
				{
					ws = gb.File.Worksheets[sheet.SheetName];
				}
				catch
				{
				}
				if (ws == null)
					try
					{
						ws = gb.File.Worksheets[sheet.SheetName.Replace("$", "")];
					}
					catch
					{
					}
				if (ws != null)
				{
					if (wsTables.ContainsKey(ws))
					{
						if (wsHeaders.ContainsKey(ws))
						{
							DataTable dataTable = wsHeaders[ws] as DataTable;

							// Read all data into the table
							string[] row = new string[(int)wsTables[ws]];

							// With headers on, the first row is skipped because it supplied the
							// column names.
							bool isHeader = sheet.Headers;

							foreach (ExcelRow xRow in ws.Rows)
							{
								if (isHeader)
								{
									isHeader = false;
									continue;
								}

								int colCnt = 0;

								// Initialize has no effect on a string array; the loop after the
								// cells blanks the tail, so no value from the previous row is
								// carried over.
								row.Initialize();
								// Allocated cells are placed by their position in the enumeration,
								// starting at buffer index 0.
								foreach (ExcelCell xCell in xRow.AllocatedCells)
								{
									if ((xCell.Value != null))
									{
										row[colCnt] = xCell.Value.ToString();
									}
									else
									{
										row[colCnt] = "";
									}
									colCnt++;
								}
								for (int i = colCnt; i < row.Length; i++)
									row[i] = "";

								// With no primary key on the DataTable, every call adds a new row.
								dataTable.LoadDataRow(row, true);
							}

							using (SqlBulkCopy bulkCopy = new SqlBulkCopy(DataSourceEntity.SqlClientImportConnectionString(null), SqlBulkCopyOptions.TableLock))
							{
								// Set the timeout
								bulkCopy.BulkCopyTimeout = Settings.GetSqlTimeOut_ICM_DATA;

								// Maps DataTable column i-1 to table ordinal i, skipping ICM_RowID
								// at 0.
								int i = 1;
								foreach (DataColumn col in dataTable.Columns)
									bulkCopy.ColumnMappings.Add(i - 1, i++); // Source->Dest
								bulkCopy.DestinationTableName = string.Format("[{0}]", dataTable.TableName);
								bulkCopy.WriteToServer(dataTable);
								// Removing the worksheet means a second sheet entry resolving to
								// the same worksheet is not loaded a second time.
								wsHeaders.Remove(ws);
								bulkCopy.Close();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Imports an excel sheet, as it is defined in the excelsourceentity
		/// </summary>
		/// <param name="excel"></param>
		public void ImportExcelFile(ExcelSourceEntity excel)
		{
			// Jet-based load: ExcelImport gets the import connection string plus per-sheet header
			// flags and table names. Unlike the GemBox path, no Prefix.Value is added to the
			// names. The table names are read back after Import, because the sheet entities take
			// whatever names ExcelImport reports.
			ExcelImport excelImport = new ExcelImport();
			excelImport.Filename = excel.FileName;
			excelImport.DatabaseConnectionstring = DataSourceEntity.ImportConnectionString();
			excelImport.Headers.Clear();
			foreach (ExcelSheetEntity sheet in excel.Sheets)
			{
				excelImport.Headers.Add(sheet.SheetName, sheet.Headers);
				excelImport.TableNames.Add(sheet.SheetName, "IMPORTED_" + excel.Task.Name + "_" + sheet.SheetName);
			}

			excelImport.Import();
			foreach (ExcelSheetEntity sheet in excel.Sheets)
			{
				sheet.TableName = excelImport.TableNames[sheet.SheetName].ToString();
			}
		}

		public void ImportMDMappingData(UCMDBDataSource md, Query query, string target, string sourceName)
		{
			try
			{
				// Drops the target, formats the query in the dialect of the data source it depends
				// on, copies the remote result with SELECT INTO and runs the collation stored
				// procedure. DATE-typed selected fields are then passed to FixTableDates.
				OleDbConnection olecon = DataSourceEntity.ImportConnection(-1);
				string dropTable = SQLBuilder.DropObject(new SQLBuilder(null).PF + target, "table");
				Job.ExecuteDirectNQ(olecon, dropTable, true);

				string newQuery = md.DependsOn.FormatSQL(query, null);

				string pref = Prefix.Value;
				string fullQuery =
					string.Format("SELECT * INTO dbo.[{0}]\r\n", pref + target) +
					SQLBuilder.RawImportRemoteFROM(newQuery, "T", md) +
					"\r\nEXEC sp_FixCollations N'" + pref + target + "'";

				Job.ExecuteDirectNQ(olecon, fullQuery, true);

				Dictionary<string, int> map = new Dictionary<string, int>();
				uDSource mdSource = (uDSource)md.Catalog.FindDSSource(sourceName, null);

				foreach (Field field in query.Select.Fields)
				{
					// A field is identified by its alias when it has one, otherwise by its column
					// name.
					string fldNm = field.Alias ?? field.Column;
					MDField mdf = mdSource.Fields.FindField(fldNm) as MDField;
					// The attribute type is compared in upper case against the DATE member name;
					// every match is passed on with the value 0.
					if ((mdf != null) && (mdf.AttributeType.ToUpper() == AttributeAttrType.DATE.ToString()))
					{
						map.Add(mdf.Name, 0);
					}
				}

				md.FixTableDates(pref + target, map);
			}
			catch (Exception exc)
			{
				// Logs the message and stack trace, then every inner exception, and rethrows with
				// the original stack trace kept.
				DatasourceBase.WriteLog(62, exc.Message + "", "", "ImportMDMappingData");
				Exception e2 = exc.InnerException;
				DatasourceBase.WriteLog(63, exc.StackTrace + "", "", "ImportMDMappingData");

				// Errors are logged together with every inner exception and then passed on to the
				// caller.
				while (e2 != null)
				{
					DatasourceBase.WriteLog(64, e2.Message + "", "", "ImportMDMappingData");
					DatasourceBase.WriteLog(65, e2.StackTrace + "", "", "ImportMDMappingData");

					e2 = e2.InnerException;
				}
				throw;
			}
		}

		public void ImportSMMappingData(ServiceManager md, Query query, string target, string fileName, Dictionary<SmField, List<SmField>> dict, Dictionary<SmField, string> aliases, bool isFile)
		{
			try
			{
				OleDbConnection olecon = DataSourceEntity.ImportConnection(-1);
				string dropTable = SQLBuilder.DropObject(new SQLBuilder(null).PF + target, "table");
				Job.ExecuteDirectNQ(olecon, dropTable, true);

				string newQuery = md.DependsOn.FormatSQL(query, null);

				// Unlike the other mapping importers, pref here already includes the target, so it
				// is the full table name.
				string pref = Prefix.Value + target;

				string exStringStm = "*";

				// The connection option must parse as a boolean, because bool.Parse throws
				// otherwise. When it is true, empty attachment file-name and data columns are
				// added to the copied table.
				if (bool.Parse(md.GetConnectionOption("UseSM7WS", "False")))
				{
					//add externalMiddleware fields
					exStringStm = exStringStm + ", CAST ('' AS nvarchar(1)) [_LORBEFEN_attach_filename], CAST ('' AS varbinary) [_LORBEFEN_attach_data]";
				}

				// identity(int) numbers the copied rows in a new LORBEFEN_RowID column.
				string fullQuery =
					string.Format("SELECT identity(int) as LORBEFEN_RowID, {0} INTO dbo.[{1}]\r\n", exStringStm, pref) +
					SQLBuilder.RawImportRemoteFROM(newQuery, "T", md) +
					"\r\nEXEC sp_FixCollations '" + pref + "'";

				// This execute call returns the exception instead of throwing it, so it is
				// rethrown here explicitly.
				Exception xc = Job.ExecuteDirectNQ_EX(olecon, fullQuery);

				if (xc != null)
					throw xc;

				// The non-file case converts structured arrays before the columns are renamed; the
				// file case does it after renaming. TextP4Tags is swapped for a fresh instance
				// during the conversion and restored afterwards.
				if (!isFile)
				{
					TextP4Tags tagLoader = md.TextP4Tags;
					md.TextP4Tags = new TextP4Tags();
					md.FixTableStructuredArraysToTextForExtAccess(pref, (SmSource)md.FindDSSource(fileName), dict, aliases);
					md.TextP4Tags = tagLoader;
				}

				#region Fix aliases

				// Each aliased field's column is renamed to its alias with sp_rename, all in one
				// batch.
				string sqlTemplate = "EXECUTE sp_rename N'dbo.[{0}].[{1}]', N'{2}', 'COLUMN' \r\n";
				StringBuilder finalSql = new StringBuilder();

				foreach (SmField field in aliases.Keys)
				{
					// With no column name, the field's name is used, or the physical field's
					// column for string arrays and for fields whose parent has an attachment file
					// name.
					if (field.ColumnName == null)
					{
						string colNm = field.Name;
						if (field.IsStringArray || ((SmField)field.ParentField).SaAttrFileName != null)
							colNm = field.PhysicalField.ColumnName;


						finalSql.AppendFormat(sqlTemplate, pref, colNm, aliases[field]);
					}
					else
						finalSql.AppendFormat(sqlTemplate, pref, field.ColumnName, aliases[field]);
				}
				// The rename batch runs only when at least one alias exists.
				if (finalSql.Length > 0)
					Job.ExecuteDirectNQ(olecon, finalSql.ToString(), true);

				#endregion

				if (isFile)
				{
					TextP4Tags tagLoader = md.TextP4Tags;
					md.TextP4Tags = new TextP4Tags();
					md.FixTableStructuredArraysToText(pref, md.FindDSSource(fileName), true);
					md.TextP4Tags = tagLoader;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void ImportAMMappingData(AssetManager amds, Query query, string target, MappingEntity mapping)
		{
			try
			{
				OleDbConnection olecon = DataSourceEntity.ImportConnection(-1);
				string dropTable = SQLBuilder.DropObject(new SQLBuilder(null).PF + target, "table");
				Job.ExecuteDirectNQ(olecon, dropTable, true);

				// Drops the target, formats the query with the mapping, then copies the remote
				// result with SELECT INTO and runs the collation stored procedure.
				AmSource targetDSSource = amds.FindDSSource(((Table)query.From.Supplier).Name, null) as AmSource;
				string newQuery = amds.FormatSQL(query, true, (SQLBuilder.FormatContext)null, mapping);

				// When the setting is on, the DBCC TRACEON (7311) statement is placed in front of
				// the SELECT INTO in the same batch.
				bool useHack = ApplyTRACEON7311;

				string pref = Prefix.Value;
				string fullQuery =
					string.Format(
					(useHack ? "DBCC TRACEON (7311) " : "") +
					" SELECT * INTO dbo.[{0}]\r\n", pref + target) +
					SQLBuilder.RawImportRemoteFROM(newQuery, "T", amds) +
					"\r\nEXEC sp_FixCollations '" + pref + target + "'";

				Job.ExecuteDirectNQ(olecon, fullQuery, true);
			}
			catch
			{
				throw;
			}
		}

		private static bool ApplyTRACEON7311
		{
			// True only when the setting's text is "true" in any case; it defaults to "False".
			get
			{
				return Settings.Setting("General.DBCCTRACEONHack", "False").ToLower() == "true";
			}
		}

		/// <summary>
		/// test method to apply the new local sql importcode to the framwerk.
		/// this code should use the localized sql.
		/// </summary>
		/// <param name="vd"></param>
		/// <param name="query"></param>
		/// <param name="target"></param>
		public void ImportTDMappingData(VirtualDataSource vd, Query query, string target)
		{
			try
			{
				// vd must be of the subtype cast to below; for any other VirtualDataSource the
				// `as` yields null and reading DependsOn throws.
				OleDbConnection olecon = DataSourceEntity.ImportConnection(-1);
				string dropTable = SQLBuilder.DropObject(new SQLBuilder(null).PF + target, "table");
				Job.ExecuteDirectNQ(olecon, dropTable, true);

				string newQuery = vd.DependsOn.FormatSQL(query, null);
				SQLServerDatasource sdsSource = (vd as TOPdesk).DependsOn as SQLServerDatasource;
				ExecuteImportMappingData(vd, target, olecon, newQuery, sdsSource);
			}
			catch
			{
				throw;
			}
		}


		/// <summary>
		/// ImportTD2MappingData
		/// </summary>
		/// <param name="vd"></param>
		/// <param name="query"></param>
		/// <param name="target"></param>
		public void ImportTD2MappingData(VirtualDataSource vd, Query query, string target)
		{
			try
			{
				// The subtype's own FormatSQL is used when vd is of that type; otherwise the
				// generic FormatSQL is used and no SQL Server source is passed, so the SELECT INTO
				// path is taken.
				OleDbConnection olecon = DataSourceEntity.ImportConnection(-1);
				string dropTable = SQLBuilder.DropObject(new SQLBuilder(null).PF + target, "table");
				Job.ExecuteDirectNQ(olecon, dropTable, true);

				TOPdesk2 td2 = vd as TOPdesk2;
				string newQuery = td2 != null ? td2.FormatSQL(query, true) : vd.FormatSQL(query, null);
				SQLServerDatasource sdsSource = td2 != null ? td2.DependsOn as SQLServerDatasource : null;

				ExecuteImportMappingData(vd, target, olecon, newQuery, sdsSource);
			}
			catch
			{
				throw;
			}
		}

		private static void ExecuteImportMappingData(VirtualDataSource vd, string target, OleDbConnection conn, string newQuery, SQLServerDatasource sds)
		{
			// Either streams the query from the SQL Server source straight into the target table,
			// or runs SELECT INTO over the remote FROM clause. Both paths end with the collation
			// stored procedure.
			string tablePrefix = Prefix.Value;

			// Streaming needs a SQL Server source with direct mode on; every other case uses the
			// SELECT INTO branch.
			if ((sds != null) && (sds.UseDirect))
			{
				Streamer streamer = new Streamer();
				string dstConnectionString = DataSourceEntity.SqlClientImportConnectionString(null);

				// The source connection string is built from the data source options. The
				// impersonation scope may change it, and it stays in effect for the whole read.
				string sourceConnectionString = DataSourceEntity.SqlClientImportConnectionString(sds.OptionsString);
				using (SimpleImpersonation.Impersonation.CheckAndLogonUser(sds, ref sourceConnectionString))
				{
					using (SqlConnection sourceConnection = new SqlConnection(sourceConnectionString))
					{
						sourceConnection.Open();

						SqlCommand sourceCommand = new SqlCommand(newQuery, sourceConnection);
						sourceCommand.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;

						using (IBulkWriter targetWriter = new SqlBulkWriter(dstConnectionString, tablePrefix + target))
						{
							// SequentialAccess reads columns in order, which lets large values
							// stream without buffering each whole row; LORBEFEN_RowID is left out
							// of the copy.
							using (IDataReader sourceReader = sourceCommand.ExecuteReader(CommandBehavior.SequentialAccess))
							{
								streamer.Execute(sourceReader, targetWriter, true, "LORBEFEN_RowID");
							}
						}
					}
				}
				// Runs after the impersonation scope has ended, on the import connection.
				Job.ExecuteDirectNQ(conn, "EXEC sp_FixCollations '" + tablePrefix + target + "'", true);
				return;
			}
			else
			{
				string fullQuery =
					string.Format("SELECT * INTO dbo.[{0}]\r\n", tablePrefix + target) +
					SQLBuilder.RawImportRemoteFROM(newQuery, "T", vd) +
					"\r\nEXEC sp_FixCollations '" + tablePrefix + target + "'";
				Job.ExecuteDirectNQ(conn, fullQuery, true);
			}
		}

		public void ImportPNMappingData(VirtualDataSource vd, Query query, string target)
		{
			try
			{
				OleDbConnection olecon = DataSourceEntity.ImportConnection(-1);
				string dropTable = SQLBuilder.DropObject(new SQLBuilder(null).PF + target, "table");
				Job.ExecuteDirectNQ(olecon, dropTable, true);

				// Same drop, format and SELECT INTO sequence as the other mapping importers, using
				// the format of the data source vd depends on.
				string newQuery = vd.DependsOn.FormatSQL(query, null);

				string pref = Prefix.Value;
				string fullQuery =
					string.Format("SELECT * INTO dbo.[{0}]\r\n", pref + target) +
					SQLBuilder.RawImportRemoteFROM(newQuery, "T", vd) +
					"\r\nEXEC sp_FixCollations '" + pref + target + "'";

				Job.ExecuteDirectNQ(olecon, fullQuery, true);
			}
			catch
			{
				throw;
			}
		}

		public void ImportSDMappingData(SDDataSource sd, Query query, string target)
		{
			try
			{
				OleDbConnection olecon = DataSourceEntity.ImportConnection(-1);
				string dropTable = SQLBuilder.DropObject(new SQLBuilder(null).PF + target, "table");
				Job.ExecuteDirectNQ(olecon, dropTable, true);

				// Same sequence as ImportPNMappingData; in addition the full query is logged
				// before it runs, and any error message is logged before rethrow.
				string newQuery = sd.DependsOn.FormatSQL(query, null);

				string pref = Prefix.Value;
				string fullQuery =
					string.Format("SELECT * INTO dbo.[{0}]\r\n", pref + target) +
					SQLBuilder.RawImportRemoteFROM(newQuery, "T", sd) +
					"\r\nEXEC sp_FixCollations '" + pref + target + "'";
				DatasourceBase.WriteLog(66, fullQuery + "", "", "IMportSDMappingData");

				Job.ExecuteDirectNQ(olecon, fullQuery, true);
			}
			catch (Exception exc)
			{
				DatasourceBase.WriteLog(67, exc.Message + "", "", "ImportSDMappingData");
				throw;
			}
		}

		private DataTable createTable(Hashtable transposes, LDAPTaskCollection ldapTasks)
		{
			// Builds one string column per distinct LDAP field across all tasks, plus
			// objectCategory.
			DataTable table = new DataTable();
			DataColumn columnx = null;

			foreach (LDAPTaskEntity ldapTask in ldapTasks)
			{
				foreach (LDAPFieldEntity ldapField in ldapTask.LDAPField)
				{
					// Only a field's first occurrence creates a column, so only that occurrence's
					// separator is registered, and Hashtable.Add never sees a duplicate key.
					if (!table.Columns.Contains(ldapField.Field))
					{
						columnx = new DataColumn(ldapField.Field);
						table.Columns.Add(columnx);
						if (!string.IsNullOrEmpty(ldapField.Separator))
						{
							transposes.Add(ldapField.Field, ldapField.Separator);
						}
					}
				}
			}

			if (!table.Columns.Contains("objectCategory"))
			{
				columnx = new DataColumn("objectCategory");
				table.Columns.Add(columnx);
			}
			return table;
		}

		private void retrieval(DataTable table, LDAPTaskCollection ldapTasks, Hashtable transposes)
		{
			foreach (LDAPTaskEntity ldapTask in ldapTasks)
			{
				try
				{
					// The count starts at 0 for each task, so MaxResult limits each task
					// separately.
					int count = 0;

					// Empty credentials become null and others are trimmed.
					string username = ldapTask.UserName == "" ? null : ldapTask.UserName.Trim();
					string password = ldapTask.Password == "" ? null : ldapTask.Password.Trim();
					// Without the SSPI flag both credentials are dropped, so DirectoryEntry binds
					// with the current security context.
					if (ldapTask.SSPIAuthenticationInd == false)
					{
						username = null;
						password = null;
					}

					processEntries(table, ldapTask, username, password, count, transposes);
				}
				catch (Exception exc)
				{
					DatasourceBase.WriteLog(68, exc.Message + "", "", "LORBEFEN.Processing.Imports.retrieval");
					throw;
				}
			}
		}

		private void processEntries(DataTable table, LDAPTaskEntity task, string user, string password, int count, Hashtable transposes)
		{
			DirectoryEntry de = null;
			// A root path starting with "s" in any case adds Encryption to the Secure bind flags.
			bool sectionSign = task.RootPath.ToLower().StartsWith("s");

			foreach (LDAPEntryEntity ldapEntry in task.LDAPEntry)
			{
				DirectorySearcher ds = null;

				try
				{
					// The rootDSE entry, matched case-insensitively, is skipped and never
					// searched.
					if (ldapEntry.Entry.ToLower() != "ldap://rootdse")
					{
						AuthenticationTypes secureAuthenticationTypes = AuthenticationTypes.Secure;
						if (sectionSign)
							secureAuthenticationTypes |= AuthenticationTypes.Encryption;

						de = new DirectoryEntry(ldapEntry.Entry, user, password, secureAuthenticationTypes);

						ds = new DirectorySearcher(de);
						ds.Filter = task.DefaultFilter;
						ds.SearchScope = SearchScope.Subtree;
						// Results are paged 125 at a time; the server may spend at most 75 minutes
						// on the search and 3 minutes on each page.
						ds.PageSize = 125;
						ds.ServerTimeLimit = new TimeSpan(0, 75, 0);
						ds.ServerPageTimeLimit = new TimeSpan(0, 3, 0);
						count += processChilds(ds, table, task, transposes);
						// MaxResult 0 means no limit. The check runs after each whole entry, so
						// the total can exceed the limit: with MaxResult 100 and entries giving 80
						// and 50 rows, count reaches 130 before returning.
						if ((task.MaxResult != 0 && count >= task.MaxResult))
							return;
					}
				}
				catch (Exception exc)
				{
					DatasourceBase.WriteLog(69, exc.Message + "", "", "Lorbefen.Processing.Imports.processEntries");
					throw;
				}
				finally
				{
					// Each entry's DirectoryEntry is disposed before the next entry is bound, even
					// when the search threw.
					if (de != null)
					{
						de.Dispose();
						de = null;
					}
				}
			}
		}

		private DirectoryEntry initChild(SearchResult result)
		{
			return result.GetDirectoryEntry();
		}

		private ActiveDs.IADsPropertyList initPropertyList(DirectoryEntry deChild)
		{
			return deChild.NativeObject as ActiveDs.IADsPropertyList;
		}

		/// <summary>
		/// Adds a search result to the table. With no transposed fields the row is added as is.
		/// Otherwise one copy is added for each value Transpose yields for each transposed field,
		/// with that field replaced, and the original row itself is not added.
		/// </summary>
		private void processNewRow(Hashtable transposes, DataRow row, DataTable table)
		{
			if (transposes.Count == 0)
			{
				table.Rows.Add(row);
				return;
			}

			// Fields are handled one after another, not combined: copies made for one field keep
			// the other fields' untransposed values.
			foreach (string field in transposes.Keys)
			{
				string propertyValue = row[field] as string;
				if (propertyValue == null)
				{
					propertyValue = "";
				}
				string separator = (string)transposes[field];

				foreach (string transposedProperty in BaseFunctoids.Transpose(propertyValue, separator))
				{
					DataRow newRow = table.Rows.Add(row.ItemArray);

					newRow[field] = transposedProperty;
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="table"></param>
		/// <param name="task"></param>
		/// <param name="transposes"></param>
		private int processChilds(DirectorySearcher ds, DataTable table, LDAPTaskEntity task, Hashtable transposes)
		{
			// Number of search results that produced a row; transposed copies of one result count
			// once.
			int count = 0;
			DirectoryEntry deChild;
			ActiveDs.IADsPropertyList propertyList;
			SearchResultCollection searchResultCollection = null;

			try
			{
				// Only the table's columns are requested, which keeps the searched property set
				// equal to the columns being filled.
				foreach (DataColumn col in table.Columns)
				{
					ds.PropertiesToLoad.Add(col.ColumnName);
				}
				searchResultCollection = ds.FindAll();
				foreach (SearchResult prodNode in searchResultCollection)
				{
					ResultPropertyCollection adProperties;
					DataRow row = table.NewRow();
					deChild = null;
					bool rowSucceeded = false;

					// first try
					try
					{
						adProperties = prodNode.Properties;
						deChild = initChild(prodNode);
						try
						{
							// Errors while refreshing the cache are swallowed, so properties
							// already loaded can still be read.
							deChild.RefreshCache(searchResultCollection.PropertiesLoaded);    // Huge memory leak inside
						}
						catch
						{
						}
						// The native property list supplies each property's ADs type, which
						// PropertyToString uses to convert its value.
						propertyList = initPropertyList(deChild);

						foreach (string adPropNm in adProperties.PropertyNames)
						{
							// secondtry
							try
							{
								// Properties that are not table columns are ignored. A failure on
								// one property is logged and the remaining properties are still
								// read.
								if (table.Columns.Contains(adPropNm))
								{
									// ADSTYPE_UNKNOWN leaves the choice of value type to the
									// provider.
									ActiveDs.IADsPropertyEntry propRec = propertyList.GetPropertyItem(adPropNm, (int)ActiveDs.ADSTYPEENUM.ADSTYPE_UNKNOWN) as ActiveDs.IADsPropertyEntry;
									int iType = propRec.ADsType;

									// A root entry is obtained for every property conversion, and
									// PropertyToString receives it.
									DirectoryEntry deRoot = task.ConnectEntry();
									string propVal = LDAPTaskEntity.PropertyToString(deChild, propRec, iType, deRoot);

									row[adPropNm] = propVal;
									rowSucceeded = true;
								}
							}
							catch (Exception exc)
							{
								// Ignore exceptions in reading of properties
								DatasourceBase.WriteLog(70, exc.Message + "", "", "Lorbefen.Processing.Imports.processChilds");
							}
						}
					}
					catch (Exception exc)
					{
						// Ignore exceptions in reading of properties
						DatasourceBase.WriteLog(71, exc.Message + "", "", "Lorbefen.Processing.Imports.processChilds");
					}
					finally
					{
						adProperties = null;
						if (deChild != null)
						{
							deChild.Dispose();
							deChild = null;
						}

						propertyList = null;
					}

					// A result becomes a row only when at least one property was read
					// successfully.
					if (rowSucceeded == true)
					{
						processNewRow(transposes, row, table);
						count++;
					}
				}
			}
			catch (Exception exc)
			{
				DatasourceBase.WriteLog(72, exc.Message + "", "", "Lorbefen.Processing.Imports.processChilds");
				throw;
			}
			finally
			{
				// The result collection is disposed even when enumeration threw.
				if (searchResultCollection != null)
				{
					searchResultCollection.Dispose();
					searchResultCollection = null;
				}
			}
			return count;
		}

		public void ImportLDAP(TaskEntity taskEntity)
		{
			// Passes null for the second argument.
			ImportLDAP(taskEntity, null);
		}

		public void ImportLDAP(TaskEntity taskEntity, object lc)
		{
			// Builds the column set from all LDAP tasks, fills rows from every task's entries,
			// then exports to the IMPORTED_ table. With no rows, nothing is exported and any
			// earlier table is left as it was.
			LDAPTaskCollection ldapTasks = taskEntity.LDAPTask;

			try
			{
				// Creates the data and the data set and the tables in the dataset.
				Hashtable transposes = new Hashtable();
				DataTable table = createTable(transposes, ldapTasks);

				// Add rows to the data table
				retrieval(table, ldapTasks, transposes);

				if (table.Rows.Count > 0)
				{
					DataTableImport dimport = new DataTableImport(table);

					DataBlock db = dimport.GetDataBlock();
					db.Name = "LDAP";
					db.TableName = Prefix.Value + "IMPORTED_" + taskEntity.Name;
					SQLServerExport exporter = new SQLServerExport(this);
					exporter.ExportToSQL(db);
				}
			}
			catch (Exception exc)
			{
				DatasourceBase.WriteLog(73, exc.Message + "", "", "Lorbefen.Processing.Imports.ImportLDAP");
				throw;
			}
		}

		public void ExecuteInfra(TaskEntity taskEntity)
		{
			// Uses the mappings of the first consolidation task. Logout runs after the import and
			// execute even when they throw, but a failed login skips it.
			InfraVSM vsm = new InfraVSM(the_context);
			vsm.Mappings = taskEntity.ConsolidationTask[0].Mapping;
			LORBEFEN.Datasource.Connector.InfraDatasource inf = vsm.Datasource<LORBEFEN.Datasource.Connector.InfraDatasource>();
			vsm.Login(inf);

			try
			{
				vsm.Import(false, 0);
				vsm.Execute(null);
			}
			finally
			{
				vsm.Logout();
			}
		}

		public void ImportEmailToSend(TaskEntity taskEntity)
		{
			// The builder produces the raw import statement for the task; when it is empty, the
			// existing IMPORTED_ table is left untouched.
			string tablePrefix = Prefix.Value + "IMPORTED_" + taskEntity.Name;

			SQLBuilder builder = new SQLBuilder(null);
			string rawImportStatement = builder.RawImportEmail(taskEntity);

			if (!string.IsNullOrEmpty(rawImportStatement))
			{
				using (OleDbConnection c = DataSourceEntity.ImportConnection(-1))
				{
					c.Open();

					// The target is dropped first so the raw import statement can create it anew.
					Job.ExecuteDirectNQ(c, SQLBuilder.DropObject(tablePrefix, "table"), true);
					Job.ExecuteDirectNQ(c, rawImportStatement, true);

					c.Close();
				}
			}
		}

		public void ImportUnion(UnionEntity union)
		{
			// Unlike ImportEmailToSend, the table is dropped and the statement run even when the
			// generated statement is empty.
			string tablename = Prefix.Value + "IMPORTED_" + union.Task.Name;
			SQLBuilder builder = new SQLBuilder(null);
			string instruction = builder.RawImportUnion(union);

			using (OleDbConnection conn = DataSourceEntity.ImportConnection(-1))
			{
				conn.Open();
				Job.ExecuteDirectNQ(conn, SQLBuilder.DropObject(tablename, "table"), true);
				Job.ExecuteDirectNQ(conn, instruction, true);
				conn.Close();
			}
		}

		/// <summary>
		/// Formatting the option needs better support.
		/// </summary>
		/// <param name="activeDirectory"></param>
		public void ImportActiveDirectory(ActiveDirectorySourceEntity activeDirectory)
		{
			// A limit of -1 means no row limit.
			ImportActiveDirectory(activeDirectory, -1);
		}

		public static string ToHexString(byte[] bytes)
		{
			// Writes two upper-case hex digits per byte, high nibble first: {0x1F, 0xA0} becomes
			// "1FA0", and an empty array gives "".
			char[] hexDigits = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
			char[] chars = new char[bytes.Length * 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				int b = bytes[i];
				chars[i * 2] = hexDigits[b >> 4];
				chars[i * 2 + 1] = hexDigits[b & 0xF];
			}
			return new string(chars);
		}

		/// <summary>
		/// Reads directory entries, collects their property values into a DataTable and exports it.
		/// Int32.MaxValue as limit is a special case: SelectFields is ignored so every property is
		/// kept, and the target is the TMP_ table instead of the IMPORTED_ table.
		/// </summary>
		public void ImportActiveDirectory(ActiveDirectorySourceEntity activeDirectory, int limit)
		{
			ActiveDirectorySourceEntity activeDir = activeDirectory;

			// Empty credentials become null.
			string username = activeDirectory.UserName == "" ? null : activeDirectory.UserName;
			string password = activeDirectory.Password == "" ? null : activeDirectory.Password;

			string ldap;

			if ((activeDirectory.CustomLDAP != null) && (activeDirectory.CustomLDAP != ""))
			{
				ldap = activeDirectory.CustomLDAP;
			}
			else
			{
				ldap = "LDAP://" + activeDirectory.Host + ":" + activeDirectory.Port + "/" + activeDirectory.DistinguishedName;
			}

			// The entry binds with Secure authentication and the given credentials.
			DirectoryEntry deroot = new DirectoryEntry(ldap, username, password, AuthenticationTypes.Secure);

			ArrayList searchResults = new ArrayList();

			ArrayList resultsCollection = new ArrayList();

			Hashtable dictionaryResults = new Hashtable();

			// With a filter, a searcher returns matching entries in the configured scope; without
			// one, only the root's direct children are read.
			if ((activeDirectory.Filter != null) && (activeDirectory.Filter != ""))
			{
				DirectorySearcher ds = new DirectorySearcher(deroot);

				// The stored integer is cast straight to SearchScope, so it must be one of that
				// enum's values.
				ds.SearchScope = (SearchScope)activeDirectory.SearchScope;

				// Page size and result limit are applied only when they are positive.
				if (activeDirectory.PageSize > 0)
				{
					ds.PageSize = activeDirectory.PageSize;
				}

				if (activeDirectory.MaxResult > 0)
				{
					ds.SizeLimit = activeDirectory.MaxResult;
				}

				if ((activeDirectory.Filter != null) && (activeDirectory.Filter != ""))
					ds.Filter = activeDirectory.Filter;

				foreach (SearchResult searchResult in ds.FindAll())
				{
					searchResults.Add(searchResult.GetDirectoryEntry());
				}
			}
			else
			{
				foreach (DirectoryEntry directoryEntry in deroot.Children)
				{
					searchResults.Add(directoryEntry);
				}
			}

			Hashtable fieldHash = null;

			// The selected field names are lower-cased and trimmed, and duplicates are skipped.
			if ((limit != Int32.MaxValue) && (activeDirectory.SelectFields != null) && (activeDirectory.SelectFields != ""))
			{
				string[] fieldNames = activeDirectory.SelectFields.Split(',');

				fieldHash = new Hashtable();

				foreach (string s in fieldNames)
				{
					string key = s.ToLower().Trim();
					if ((s != "") && (!fieldHash.ContainsKey(key)))
						fieldHash.Add(key, null);
				}
			}

			// Holds one entry's property names by position, up to 5000; an entry with more
			// properties throws IndexOutOfRangeException.
			string[] headers = new string[5000];

			int resultCounter = 0;

			foreach (DirectoryEntry searchResult in searchResults)
			{
				int columnCounter = 0;
				// Wanted property names are collected across all entries; a name keeps the case of
				// its first sighting and becomes one table column.
				foreach (string propertyName in searchResult.Properties.PropertyNames)
				{
					headers[columnCounter++] = propertyName;
					if ((fieldHash == null) || (fieldHash.ContainsKey(propertyName.ToLower())))
					{
						if (!dictionaryResults.ContainsKey(propertyName))
						{
							dictionaryResults.Add(propertyName, null);
						}
					}
				}

				columnCounter = 0;
				Hashtable valueHash = new Hashtable(dictionaryResults.Count);

				foreach (PropertyValueCollection valueCollection in searchResult.Properties.Values)
				{
					// Each value collection is paired with the name at the same position in the
					// property name enumeration.
					string propertyName = headers[columnCounter++];

					if ((fieldHash == null) || (fieldHash.ContainsKey(propertyName.ToLower())))
					{
						if (valueCollection.Value != null)
						{
							// Byte data is retrieved in ADType.  This is ADType.ADTYPE_OCTET_STRING
							if (valueCollection.Value is byte[])
							{
								// Byte arrays are stored as hex text.
								byte[] buffer = (byte[])valueCollection.Value;
								valueHash.Add(propertyName, ToHexString(buffer));
							}
							else if (valueCollection.Value.ToString() == "System.__ComObject")
							{
								// Large integers are rebuilt as a 64-bit file time from the high
								// part shifted left 32 bits, ORed with the low part. The low part
								// is cast to UInt32 so a negative value such as -1 adds only
								// 0xFFFFFFFF, instead of sign-extending and filling the high bits.
								// FromFileTime returns local time.
								IADsLargeInteger o = valueCollection.Value as IADsLargeInteger;

								// Check if the value is a IADSLargeInteger
								if (o != null)
								{
									// Decode the date and add it to the hashtable
									DateTime date = System.DateTime.FromFileTime(((Int64)o.HighPart) << 32 | (UInt32)o.LowPart);
									valueHash.Add(propertyName, date);
								}
								else
								{
									valueHash.Add(propertyName, valueCollection.Value.ToString());
								}
							}
							else
							{
								valueHash.Add(propertyName, valueCollection.Value.ToString());
							}
						}
						else
						{
							valueHash.Add(propertyName, "");
						}
					}
				}

				columnCounter = 0;

				resultsCollection.Add(valueHash);
				// Each entry is closed after its values are copied; a positive limit stops reading
				// once that many entries are done.
				searchResult.Close();

				resultCounter++;

				if (limit != -1 && resultCounter >= limit)
					break;
			}

			// Create table..
			string dataTableName = "";

			// The table gets an empty name; the exported block sets its own table name below.
			DataTable table = new DataTable(dataTableName);

			// Add columns

			foreach (String s in dictionaryResults.Keys)
			{
				table.Columns.Add(s);
			}

			// the current row..
			object[] currentRow = new object[dictionaryResults.Count];

			// currentRow is reused for every row; Rows.Add copies its values into the new row, so
			// clearing it afterwards leaves the added row unchanged.
			int ordinal = 0;

			// Iteration for all rows

			foreach (Hashtable values in resultsCollection)
			{
				// iteration for filling rows
				foreach (String key in dictionaryResults.Keys)
				{
					// Both loops walk the same unchanged key collection, so each ordinal matches
					// its column; properties an entry lacks stay null.
					if (values.ContainsKey(key))
					{
						currentRow[ordinal] = values[key].ToString();
					}

					ordinal++;
				}

				// reset ordinal
				ordinal = 0;

				// Add current row to table
				table.Rows.Add(currentRow);

				//clear
				for (int i = 0; i < currentRow.Length; i++)
					currentRow[i] = null;
			}

			// Export datatable with DIMPORT
			DataTableImport dimport = new DataTableImport(table);
			// The data block is built from the finished table and exported to SQL Server below.
			DataBlock db = dimport.GetDataBlock();
			db.Name = "ActiveDirectory";

			// The limit value chooses between the TMP_ and IMPORTED_ table names.
			if (limit == Int32.MaxValue)
			{
				db.TableName = Prefix.Value + "TMP_" + activeDirectory.Task.Name;
			}
			else
			{
				db.TableName = Prefix.Value + "IMPORTED_" + activeDirectory.Task.Name;
			}

			SQLServerExport exporter = new SQLServerExport(this);
			exporter.ExportToSQL(db);
		}

		#region ImportLog
		/// <summary>
		/// NoInlining and NoOptimization keep this method's own stack frame, so StackFrame(1)
		/// reliably identifies the caller. A call coming from Add itself returns without logging.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public void Add(string msg)
		{
			if ((new StackFrame(1)).GetMethod() == miAdd) return;
			this.Log.Add(msg);
		}

		/// <summary>
		/// Same re-entry guard as Add, applied to AddLine.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public void AddLine(string msg)
		{
			if ((new StackFrame(1)).GetMethod() == miAddLine) return;
			this.Log.AddLine(msg);
		}
		#endregion

		#region ISQLExecuter

		/// <summary>
		/// Runs a text command on the import connection; the exporters and the CollectedData branch
		/// create and drop tables through it.
		/// </summary>
		public void ExecuteSQL(string sql)
		{
			OleDbHelper.ExecuteNonQuery(DataSourceEntity.ImportConnection(-1), sql, CommandType.Text);
		}

		/// <summary>
		/// Converts each SQLParam to an OLE DB parameter by name and value, then runs the stored
		/// procedure on the import connection with the data timeout.
		/// </summary>
		public void ExecuteSP(string procedureName, SQLParam[] spparams)
		{
			OleDbParameter[] oleparams = new OleDbParameter[spparams.Length];

			int i = 0;
			foreach (SQLParam p in spparams)
			{
				oleparams[i++] = new OleDbParameter(p.Name, p.Data);
			}

			OleDbHelper.ExecuteNonQuery(DataSourceEntity.ImportConnection(-1), procedureName, CommandType.StoredProcedure, Settings.GetSqlTimeOut_ICM_DATA, oleparams, true);
		}
		#endregion

		#region ImportCategoryNodes

		/// <summary>
		/// Keeps startNode's children in step with the distinct values of one column. A value with
		/// no matching child and no IconIndex 5 node anywhere in the category becomes a new, saved
		/// child with IconIndex 5. Children whose caption never appears are moved under
		/// recycleNode, and the category is then saved. Caption matching ignores case only when the
		/// category is not case sensitive.
		/// </summary>
		public void ImportCategoryNodes(CategoryEntity category, string tableName, string field, CategoryNodeEntity startNode, CategoryNodeEntity recycleNode)
		{
			// We want case insensitive
			StringComparer cmpr = category.IsCaseSensitive ? 
				System.StringComparer.CurrentCulture : 
				System.StringComparer.CurrentCultureIgnoreCase;

			// Children of startNode whose captions have not appeared in the data yet; whatever is
			// left at the end gets recycled.
			Dictionary<string, CategoryNodeEntity> uncheckedCategories = new Dictionary<string, CategoryNodeEntity>(cmpr);
			Dictionary<string, CategoryNodeEntity> affectedCatdict = new Dictionary<string, CategoryNodeEntity>(cmpr);

			//Store the start level
			foreach (CategoryNodeEntity node in startNode.Childs)
			{
				// Assigning by caption means that when two children share a caption, only the last
				// one is tracked.
				uncheckedCategories[node.Caption] = node;
			}

			// Get affected nodes
			foreach (CategoryNodeEntity node in category.CategoryNodes)
			{
				// The Icon Index of a node is triplicate check value = 5
				if (node.IconIndex == 5)
				{
					// Includes IconIndex 5 nodes anywhere in the category, even under recycleNode,
					// so a value that returns is neither re-created nor moved back.
					affectedCatdict[node.Caption] = node;
				}
			}

			// The table and column names are placed in brackets inside the SELECT DISTINCT text.
			string valueSQL = string.Format("SELECT DISTINCT [{1}] FROM [{0}]", tableName, field);

			try
			{
				using (IDataReader ids = Job.ExecuteReader(DataSourceEntity.ImportConnection(-1), valueSQL))
				{
					while (ids.Read())
					{
						// NULL values never create or keep a node; the column must be of a
						// character type for GetString to succeed.
						if (ids.IsDBNull(0))
							continue;
						string val = ids.GetString(0);

						// A matched value removes its node from the unchecked set, which keeps
						// that node from being recycled.
						if (uncheckedCategories.ContainsKey(val))
						{
							// Remove the key when value exist within the dictionary, what is not needed anymore.
							uncheckedCategories.Remove(val);
						}
						else if (!affectedCatdict.ContainsKey(val))
						{
							// Filter is not found, so add it
							CategoryNodeEntity newNode = new CategoryNodeEntity();
							newNode.Caption = val;
							newNode.IconIndex = 5;
							newNode.Parent = startNode;
							newNode.Category = category;

							startNode.Childs.Add(newNode);

							newNode.Save();
							category.CategoryNodes.Add(newNode);
						}
					}
				}
			}
			catch
			{
				throw;
			}

			// Recylce the Nodes within the dictionary
			foreach (CategoryNodeEntity cne in uncheckedCategories.Values)
			{
				// The node is moved in memory only; the category save below is the only save after
				// the moves.
				cne.Parent.Childs.Remove(cne);
				cne.Parent = recycleNode;
				recycleNode.Childs.Add(cne);
			}

			category.Save(true);
		}
		#endregion

		/// <summary>
		/// The classes are specifically suited for reading many Delimited Txt documents, and returning them in a dynamic way
		/// </summary>
		public class TextFileDataReader : CustomDataReader
		{
			/// <summary>
			/// Reads the delimited file row by row through its header scan and field settings.
			/// </summary>
			private DelimitedText deltext;
			/// <summary>
			/// Maps each output ordinal to a column index in the file.
			/// </summary>
			private int[] colRef;
			/// <summary>
			/// One buffer reused for every row; GetValue reads the row loaded by the latest Read.
			/// </summary>
			private object[] importRow;
			/// <summary>
			/// The included import fields, in output order; the text importer takes names and data
			/// types from them.
			/// </summary>
			public readonly List<CustomImportFieldEntity> Columns;
			private int count = 0;

			/// <summary>
			/// Opens and configures the delimited file, keeps only the included fields, and maps
			/// each field to a file column by matching its Origin against the scanned headers.
			/// </summary>
			public TextFileDataReader(CustomImportSourceEntity cis)
				: base(0)
			{
				this.deltext = new DelimitedText(cis.ImportReference);
				this.deltext.LoadSettings(cis);
				string[] headerLines = deltext.ScanHeaders();

				ArrayList headers = new ArrayList();
				foreach (string hl in headerLines)
					headers.Add(hl);

				this.Columns = new List<CustomImportFieldEntity>();
				foreach (CustomImportFieldEntity ccf in cis.CustomImportField)
					if (ccf.Include) Columns.Add(ccf);

				// The field count is set after construction, once the included fields are known.
				base._fieldCount = this.Columns.Count;

				// Colls references to origins
				this.colRef = new int[this.Columns.Count];

				// Build Col reference to header entries
				int i = 0;
				// A field whose Origin is not among the headers falls back to the column at its
				// own ordinal. Example: headers Id, Name, Date and fields with origins Date, Id,
				// Missing give colRef 2, 0, 2.
				foreach (CustomImportFieldEntity ccf in this.Columns)
				{
					// not found, fixup ref for later use
					if (headers.IndexOf(ccf.Origin) == -1)
						colRef[i] = i;
					else
						colRef[i] = headers.IndexOf(ccf.Origin);

					i++;
				}

				// Prealloc row data
				this.importRow = new object[this.FieldCount];
				// Init runs after the header scan, before the first ReadValues call.
				deltext.Init();
			}

			/// <summary>
			/// Loads the next record into the shared buffer through colRef; a null result from
			/// ReadValues marks the end of the file.
			/// </summary>
			public override bool Read()
			{
				object[] data = this.deltext.ReadValues();
				if (data == null)
					return false;

				for (int r = 0; r < this.colRef.Length; r++)
				{
					if (this.colRef[r] != -1)
						this.importRow[r] = data[this.colRef[r]];
				}

				return true;
			}

			public override object GetValue(int i)
			{
				return this.importRow[i];
			}

			/// <summary>
			/// Closes the base reader first, then the delimited file.
			/// </summary>
			public override void Close()
			{
				base.Close();
				deltext.Close();
			}
		}
	}
}
