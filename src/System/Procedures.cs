/*
 * Static helpers for error text, debug logging, running external programs, rewriting SQL text and
 * clearing old scheduler logs and temporary tables, plus the RunMode flags. RunMode.DebugLog gates
 * DebugErrorLog, and the Settings store supplies the folders, timeouts, cleanup periods and
 * culture patterns these helpers read. SetThreadCulture copies the configured short date pattern
 * into the thread culture, which is the same pattern CleanupScheduleLogGlobal uses to write its
 * cutoff date. The two SQL helpers only transform strings. The cleanup methods run deletes and
 * drops against the database.
 */
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.CodeLibrary;
using LORBEFEN.CollectionClasses;
using LORBEFEN.Core;
using LORBEFEN.Datasource;
using LORBEFEN.EntityClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;

namespace System
{
	public static class Procedures
	{
		/// <summary>
		/// Opening text of a #PREFIX(name) placeholder, which CheckTablePrefixes replaces with the
		/// catalog source's qualified name.
		/// </summary>
		private const string cPrefixOpen = "#PREFIX(";

		public static Action<DataSourceEntity> CheckCurrentPluginEvent;

		/// <summary>
		/// Walks the InnerException chain from the outermost exception inward and writes one
		/// "TypeName: Message" line per exception, each ending in CRLF. A null exception gives an
		/// empty string, and a wrapper around one inner exception gives two lines.
		/// </summary>
		public static string ExceptionInfo(Exception exception)
		{
			string str = "";
			while (exception != null)
			{
				str = string.Concat(new string[]
				{
					str,
					exception.GetType().Name,
					": ",
					exception.Message,
					"\r\n"
				});
				exception = exception.InnerException;
			}
			return str;
		}

		/// <summary>
		/// Returns at once unless RunMode.DebugLog is set. Otherwise it appends a line stamped to
		/// the millisecond to ICM\ICM.log under the temp folder. If the file write throws, it
		/// writes to the Windows event log under source ICM instead, and a failure there is
		/// swallowed.
		/// </summary>
		public static void DebugErrorLog(string msg)
		{
			if (!RunMode.DebugLog)
			{
				return;
			}
			string line = string.Format("{0}: {1}", DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss.fff"), msg);
			string logPath = Path.GetTempPath();
			logPath = Path.Combine(logPath, "ICM");
			Directory.CreateDirectory(logPath);
			logPath = Path.Combine(logPath, "ICM.log");
			try
			{
				using (StreamWriter streamWriter = new StreamWriter(logPath, true))
				{
					streamWriter.WriteLine(line);
				}
			}
			catch
			{
				try
				{
					EventLog.WriteEntry("ICM", line, EventLogEntryType.Error);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Calls the full overload with useOSCheck true, so whether output is captured also depends
		/// on Settings.OsMinimalXP.
		/// </summary>
		public static void RunProg(string exe, string workingdir, string args, ref string err, ref string output, bool forceRedirect)
		{
			RunProg(exe, workingdir, args, true, ref err, ref output, forceRedirect);
		}

		/// <summary>
		/// Runs exe with args in workingdir and waits for it to exit. It resets err and output,
		/// fills them from the child's streams when capture applies, and appends a record of the
		/// run to a new, uniquely named JavaOutput log file in CMDB.ImportFolder.
		/// </summary>
		public static void RunProg(string exe, string workingdir, string args, bool useOSCheck, ref string err, ref string output, bool forceRedirect)
		{
			string consolidationDirectory = Settings.Setting("CMDB.ImportFolder", ".");
			// Capture is on when the setting is true or the caller forces it; the setting text
			// must parse as a boolean or Convert throws.
			bool redirectOutput = Convert.ToBoolean(Settings.Setting("CMDB.UseExternalProcessRedirect", "true")) | forceRedirect;
			StreamWriter streamWriter = new StreamWriter(consolidationDirectory + "\\JavaOutput_SD_Consolidation_" + Guid.NewGuid().ToString("n") + ".log", true);
			err = "";
			output = "";
			// Environment.CurrentDirectory is process-wide. The outer finally restores it, and it
			// also closes the run log, even when exe is empty or the start fails.
			string currentDirectory = Environment.CurrentDirectory;
			Environment.CurrentDirectory = workingdir;
			try
			{
				if (exe.Length == 0)
				{
					throw new Exception("not run, no exe");
				}
				ProcessStartInfo processStartInfo = new ProcessStartInfo(exe, args);
				processStartInfo.UseShellExecute = false;
				processStartInfo.CreateNoWindow = true;
				// Redirection and the hidden window are set only when the OS check passes or is
				// bypassed; otherwise nothing is captured and the read branch below is skipped.
				if (Settings.OsMinimalXP || !useOSCheck)
				{
					if (redirectOutput)
					{
						processStartInfo.RedirectStandardError = true;
					}
					else
					{
						processStartInfo.RedirectStandardError = false;
					}
					if (redirectOutput)
					{
						processStartInfo.RedirectStandardOutput = true;
					}
					else
					{
						processStartInfo.RedirectStandardOutput = false;
					}
				}
				if (Settings.OsMinimalXP || !useOSCheck)
				{
					processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				}
				processStartInfo.WorkingDirectory = workingdir;
				Process process = new Process();
				process.StartInfo = processStartInfo;
				try
				{
					process.Start();
					if ((Settings.OsMinimalXP || !useOSCheck) && redirectOutput)
					{
						// Stderr is read asynchronously while stdout is read to its end, so a
						// child that fills the stderr pipe cannot stall while this thread waits on
						// stdout.
						System.Threading.Tasks.Task<string> errTask = process.StandardError.ReadToEndAsync();
						output = process.StandardOutput.ReadToEnd();
						err = errTask.Result;
					}
					try
					{
						// The substitutes below are what the caller receives: empty output becomes
						// err, or a hint when err is also empty. Empty err becomes a status text.
						// For example, an empty stdout with stderr "x" returns "x" in both
						// parameters.
						if (output == "")
						{
							if (err != "")
							{
								output = err;
							}
							else
							{
								output = "process output capturing not activated. \r\n See tools/settings menu tab servicedesk to activate this feature.";
							}
						}
						streamWriter.WriteLine(DateTime.Now.ToString());
						if (err == "")
						{
							if (redirectOutput)
							{
								err = "No exceptions have been detected.";
							}
							else
							{
								err = "Error output capturing not activated. \r\n See tools/settings menu tab servicedesk to activate this feature.";
							}
						}
						streamWriter.WriteLine("error : " + err);
						streamWriter.WriteLine("output : " + output + "\r\n");
					}
					catch
					{
					}
					// The timeout is in milliseconds and 0 means wait without limit; after a
					// timed-out wait, Close releases the handle but does not end the child.
					int timeoutMs = Convert.ToInt32(Settings.Setting("CMDB.ProcessTimeOut", "0"));
					if (timeoutMs == 0)
					{
						process.WaitForExit();
					}
					else
					{
						process.WaitForExit(timeoutMs);
					}
				}
				finally
				{
					process.Close();
				}
			}
			finally
			{
				streamWriter.Flush();
				streamWriter.Close();
				Environment.CurrentDirectory = currentDirectory;
			}
		}

		/// <summary>
		/// Puts N before opening single quotes so SQL string literals become Unicode literals. Each
		/// quote toggles inLiteral, and N is added on entry unless the previous character is a
		/// quote or N already. For example, a='x' becomes a=N'x'. When fixLiteralInLiteral is set,
		/// a doubled quote met on leaving a literal toggles inNestedLiteral under the same rule.
		/// Each input character adds at most two output characters, so the buffer cannot overflow.
		/// </summary>
		public static string PrefixQuoted(this string inputString, bool fixLiteralInLiteral)
		{
			char[] chars = inputString.ToCharArray();
			char[] result = new char[chars.Length * 2 + 2];
			int length = 0;
			bool inLiteral = false;
			bool inNestedLiteral = false;
			char quote = '\'';
			char previous = '\0';
			char prefix = 'N';
			for (int i = 0; i < chars.Length; i++)
			{
				char current = chars[i];
				if (current == quote)
				{
					inLiteral = !inLiteral;
					if (inLiteral && previous != quote && previous != prefix)
					{
						result[length++] = prefix;
					}
					else if (fixLiteralInLiteral && i + 1 != chars.Length && current == quote && chars[i + 1] == quote)
					{
						inNestedLiteral = !inNestedLiteral;
						if (inNestedLiteral && previous != quote && previous != prefix)
						{
							result[length++] = prefix;
						}
					}
				}
				result[length++] = current;
				previous = current;
			}
			return new string(result, 0, length);
		}

		/// <summary>
		/// Replaces each #PREFIX(name) marker with the source's owner and name as formatted by
		/// dsb.LocalizedSQL. Null sql or dsb, or no marker, leaves sql unchanged. A marker without
		/// a closing parenthesis ends the loop and stays in place. A name not found in the catalog
		/// ends the method after its marker has already been removed.
		/// </summary>
		public static void CheckTablePrefixes(ref string sql, DatasourceBase dsb)
		{
			if (sql == null || dsb == null)
			{
				return;
			}
			int markerStart = sql.IndexOf(cPrefixOpen);
			if (markerStart == -1)
			{
				return;
			}
			while (true)
			{
				int closeParen = sql.IndexOf(')', markerStart);
				if (closeParen == -1)
				{
					break;
				}
				// For "select * from #PREFIX(Orders)" the marker starts at 14, the name at 22 and
				// the ')' at 28, so 15 characters are removed and the formatted name is inserted
				// at 14.
				int nameStart = markerStart + cPrefixOpen.Length;
				string name = sql.Substring(nameStart, closeParen - nameStart);
				sql = sql.Remove(markerStart, closeParen - markerStart + 1);
				DSSource source = dsb.Catalog.FindDSSource(name, null);
				if (source == null)
				{
					return;
				}
				name = dsb.LocalizedSQL.FormatSource(source.Owner, source.Name);
				sql = sql.Insert(markerStart, name);
				markerStart = sql.IndexOf(cPrefixOpen, nameStart);
				if (markerStart == -1)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Does nothing unless both settings exist; the exact text False selects the global age
		/// cutoff, and any other value selects per-job cleanup.
		/// </summary>
		public static void CleanupSchedulerLog()
		{
			if (Settings.HasSetting("General.Scheduler.CleanupPeriod") && Settings.HasSetting("General.Scheduler.JobBasedLogCleanup"))
			{
				if (Settings.Setting("General.Scheduler.JobBasedLogCleanup") == "False")
				{
					CleanupScheduleLogGlobal();
				}
				else
				{
					CleanupScheduleLogPerJob();
				}
			}
		}

		/// <summary>
		/// Selects every job except the Favorites.Root row whose Options mention CleanupPeriod
		/// without CleanupPeriod=-1. For each such job it runs one reused parameterised batch with
		/// that job's own period, retrying each run through RetryWrapper.
		/// </summary>
		private static void CleanupScheduleLogPerJob()
		{
			IPredicateExpression predicateExpression = new PredicateExpression();
			predicateExpression.Add(PredicateFactory.CompareValue(ScheduleJobFieldIndex.RowID, ComparisonOperator.NotEqual, int.Parse(Settings.Setting("Favorites.Root"))));
			predicateExpression.AddWithAnd(PredicateFactory.Like(ScheduleJobFieldIndex.Options, "%CleanupPeriod%"));
			predicateExpression.AddWithAnd(PredicateFactory.Like(ScheduleJobFieldIndex.Options, "%CleanupPeriod=-1%", true)); // negate

			ScheduleJobCollection coll = new ScheduleJobCollection();
			coll.GetMulti(predicateExpression);

			// Items are deleted before their logs so the join can still find the parent rows; the
			// low deadlock priority makes this batch the preferred victim in a deadlock.
			string query = @"SET DEADLOCK_PRIORITY LOW
delete I from ScheduleLogItem I join ScheduleLog L on L.RowID = I.LogID where L.Start < DATEADD(d, @days, getdate()) and L.JobID = @jobID 
delete ScheduleLog where Start < DATEADD(d, @days, getdate()) and JobID = @jobID ";
			SqlConnection conn = DbUtils.CreateConnection();
			conn.Open();
			SqlCommand cmd = new SqlCommand(query, conn);
			cmd.Parameters.Add("@days", SqlDbType.Int);
			cmd.Parameters.Add("@jobID", SqlDbType.Int);
			foreach (ScheduleJobEntity job in coll)
			{
				int opt = job.Opt_CleanupPeriod;
				// DATEADD needs a negative offset, so a period of 30 gives @days = -30 and removes
				// rows that started more than 30 days ago.
				cmd.Parameters["@days"].Value = -opt;
				cmd.Parameters["@jobID"].Value = job.RowID;
				RetryWrapper.WithRetry(() => cmd.ExecuteNonQuery());
			}
		}

		/// <summary>
		/// Unlike the per-job path, log items are deleted by their own LogDate rather than by their
		/// parent log's start. The cutoff string holds only the date, for example now minus 7 days
		/// for a period of 7.
		/// </summary>
		private static void CleanupScheduleLogGlobal()
		{
			// A period of -1 disables deletion. The cutoff is written with the configured short date
			// pattern; the data layer reads it back as the column's date with the current culture.
			int cleanupDays = Convert.ToInt32(Settings.Setting("General.Scheduler.CleanupPeriod"));
			DateTime dateTime = DateTime.Now;
			dateTime = dateTime.AddDays(-(double)cleanupDays);
			IPredicateExpression predicateScheduleLog = new PredicateExpression(PredicateFactory.CompareValue(ScheduleLogFieldIndex.Start, ComparisonOperator.LesserThan, dateTime.ToString(Settings.Setting("General.CultureInfo.DateTimeFormat.ShortDatePattern"))));
			dateTime = DateTime.Now;
			dateTime = dateTime.AddDays(-(double)cleanupDays);
			IPredicateExpression predicateScheduleLogItem = new PredicateExpression(PredicateFactory.CompareValue(ScheduleLogItemFieldIndex.LogDate, ComparisonOperator.LesserThan, dateTime.ToString(Settings.Setting("General.CultureInfo.DateTimeFormat.ShortDatePattern"))));
			// Both predicates are built in any case; only the deletes depend on the -1 check, and
			// here logs go before items.
			if (cleanupDays != -1)
			{
				ScheduleLogCollection scheduleLogCollection = new ScheduleLogCollection();
				scheduleLogCollection.DeleteMulti(predicateScheduleLog);
				ScheduleLogItemCollection scheduleLogItemCollection = new ScheduleLogItemCollection();
				scheduleLogItemCollection.DeleteMulti(predicateScheduleLogItem);
			}
		}

		/// <summary>
		/// Lists user tables (U) and views (V) whose names start with the configured prefix
		/// followed by VIEW_ or T, then drops them all in one batch on the import connection.
		/// Quotes in the prefix are doubled, and ] in names is doubled inside the brackets. With no
		/// matches, an empty batch is still sent.
		/// </summary>
		public static void CleanupTempTablesAndViews()
		{
			string selectionString = string.Format("select name, xtype from sysobjects where (xtype = N'U' or xtype = N'V') and ( name like N'{0}VIEW_%' or name like N'{0}T%')\r\n", (Prefix.Value ?? "").Replace("'", "''"));
			StringBuilder stringBuilder = new StringBuilder();
			string dropFormat = "drop {0} [{1}]\r\n";
			using (IDataReader dataReader = LORBEFEN.Processing.Job.ExecuteReader(DataSourceEntity.ImportConnection(-1), selectionString))
			{
				while (dataReader.Read())
				{
					// xtype is a fixed-width column, so padding is trimmed before comparing.
					if (dataReader.GetString(1).Trim() == "V")
					{
						stringBuilder.AppendFormat(dropFormat, "view", dataReader.GetString(0).Replace("]", "]]"));
					}
					else if (dataReader.GetString(1).Trim() == "U")
					{
						stringBuilder.AppendFormat(dropFormat, "table", dataReader.GetString(0).Replace("]", "]]"));
					}
				}
			}
			LORBEFEN.Processing.Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), stringBuilder.ToString(), true);
		}
	}

	/// <summary>
	/// Static process-wide flags; the private constructor prevents instances.
	/// </summary>
	public class RunMode
	{
		public const bool IsPoc = false;

		public static bool AdminUser = false;
		public static bool SolutionAuthorized = true;

		public static bool Unicode = true;
		public static bool SystemMode = false;
		public static bool DebugMode = false;
		public static bool DebugLog = false;

		private RunMode()
		{
		}

		/// <summary>
		/// True only when AdminUser and SolutionAuthorized are both set; UserID maps this to Admin
		/// or Normal.
		/// </summary>
		public static bool Admin
		{
			get
			{
				return AdminUser && SolutionAuthorized;
			}
		}

		public static string UserID
		{
			get
			{
				return Admin ? "Admin" : "Normal";
			}
		}

		/// <summary>
		/// Clones the current culture and overrides the short date pattern, long time pattern, and
		/// decimal and group separators from settings, skipping empty ones. The group separator
		/// comes from the key NumberGroupSeperator. The result is assigned to the calling thread
		/// only.
		/// </summary>
		public static void SetThreadCulture()
		{
			CultureInfo ci = (CultureInfo)CultureInfo.CurrentCulture.Clone();
			string pattern = Settings.Setting("General.CultureInfo.DateTimeFormat.ShortDatePattern", "");
			if (pattern != string.Empty)
			{
				ci.DateTimeFormat.ShortDatePattern = pattern;
			}
			string time = Settings.Setting("General.CultureInfo.DateTimeFormat.LongTimePattern", "");
			if (time != string.Empty)
			{
				ci.DateTimeFormat.LongTimePattern = time;
			}
			string decimalsep = Settings.Setting("General.CultureInfo.NumberDecimalSeparator", "");
			if (decimalsep != string.Empty)
			{
				ci.NumberFormat.NumberDecimalSeparator = decimalsep;
			}
			string groupsep = Settings.Setting("General.CultureInfo.NumberGroupSeperator", "");
			if (groupsep != string.Empty)
			{
				ci.NumberFormat.NumberGroupSeparator = groupsep;
			}
			// Unlike the culture, this environment variable applies to the whole process; it is
			// set only when the value is exactly True and is not cleared here.
			string oraCMode = Settings.Setting("Oracle.NCharLiteralReplace");
			if (oraCMode != string.Empty && oraCMode == "True")
			{
				Environment.SetEnvironmentVariable("ORA_NCHAR_LITERAL_REPLACE", "TRUE");
			}
			System.Threading.Thread.CurrentThread.CurrentCulture = ci;
		}
	}
}
