/*
 * Tests the scheduler start, step dispatch, custom actions, parameter files, the job log and job
 * groups. Any path that reaches the repository ends in SqlException, and the tests use that
 * exception as proof the path got that far. WithSchedulerState saves and restores the Performer
 * statics, the culture and the ICM_DATA check flag around tests that change them. StepRunner
 * exposes the protected step dispatch, and CommandCapture lets a test read the SQL a collection
 * builds. The repository test parses Repository.sql with regular expressions and compares it with
 * the data layer's fields and relations, found by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using LORBEFEN;
using LORBEFEN.CollectionClasses;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.Processing;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Xunit;

namespace ICM.Tests
{
	/// <summary>The start, the scheduler, step dispatch, custom actions, job groups and the job log (jobs 1-8, 27).
	/// No SQL Server is here: the repository is reached through ICM.exe.config and ends in SqlException.</summary>
	public class StartAndSchedulingTests
	{
		/// <summary>Reaches the protected dispatch the way DoStep does.</summary>
		class StepRunner : Performer
		{
			public StepRunner() : base(new Context(false)) { }
			/// <summary>
			/// Calls the protected ExecuteStep directly, so whatever it throws reaches the test
			/// unchanged.
			/// </summary>
			public void Run(ScheduleStepEntity step) { ExecuteStep(step); }
		}

		/// <summary>
		/// Builds a step with a CustomAction and no Task, so dispatch goes by the action type; the
		/// empty step in CustomActionStepsAreDispatchedByActionType shows that a step with neither
		/// is refused.
		/// </summary>
		static ScheduleStepEntity ActionStep(CustomActionEntity.Actions type, string data, string pars)
		{
			var step = new ScheduleStepEntity { StepNr = 1, Name = "Action", JobID = 3, Options = "" };
			step.CustomAction = new CustomActionEntity { ActionTypeID = (int)type, Data = data, Params = pars };
			return step;
		}

		static Exception Inner(Action a)
		{
			// Fails the test unless a TargetInvocationException is thrown, then returns the error
			// raised inside the method that was invoked through reflection.
			return Assert.Throws<TargetInvocationException>(a).InnerException;
		}

		/// <summary>A transaction whose open connection only hands out SqlCommands (the last one is kept): a query is
		/// built as against the repository, and its run ends in InvalidOperationException (no server).</summary>
		internal class CommandCapture : DbConnection, ITransaction
		{
			/// <summary>
			/// Each CreateDbCommand overwrites this, so after a query only the last command built
			/// can be inspected.
			/// </summary>
			public SqlCommand Last;
			protected override DbCommand CreateDbCommand() { return Last = new SqlCommand(); }
			/// <summary>
			/// Reported as Open so callers use the connection as it is; Open and Close do nothing.
			/// </summary>
			public override ConnectionState State { get { return ConnectionState.Open; } }
			public override string ConnectionString { get; set; }
			public override string Database { get { return null; } }
			public override string DataSource { get { return null; } }
			public override string ServerVersion { get { return null; } }
			public override void ChangeDatabase(string databaseName) { }
			public override void Open() { }
			public override void Close() { }
			protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return null; }
			/// <summary>
			/// Returning this makes the data layer create its commands here, so they land in Last.
			/// </summary>
			public IDbConnection ConnectionToUse { get { return this; } }
			public IDbTransaction PhysicalTransaction { get { return null; } }
			public void Add(ITransactionalElement elementToAdd) { }
			public void Commit() { }
			public void Rollback() { }
		}

		/// <summary>Runs a with the scheduler's statics saved and restored.</summary>
		static void WithSchedulerState(Action a)
		{
			// Reads every static the tests change before the action runs.
			string[] args = Performer.args;
			bool cancel = Performer.ForceCancel, close = Performer.ForceClose, job = Performer.LogJobDetails, stepDetails = Performer.LogStepDetails;
			bool skip = DataSourceEntity.SkipCheckICM_DATA;
			int exit = Performer.exitCode;
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// The finally restores the values even when the action throws or an assertion fails,
			// so later tests start from the same flags, exit code and culture.
			try { a(); }
			finally
			{
				Performer.args = args; Performer.ForceCancel = cancel; Performer.ForceClose = close;
				Performer.LogJobDetails = job; Performer.LogStepDetails = stepDetails; Performer.exitCode = exit;
				DataSourceEntity.SkipCheckICM_DATA = skip;
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void ProgramEndsInSqlClientConnectionError()
		{
			// Passes only if a SqlException escapes Main, so the start must get as far as the
			// repository connection.
			WithSchedulerState(() => Assert.Throws<SqlException>(() => Program.Main(new[] { "5" })));
		}

		/// <summary>src/Repository.sql creates every table and column that the data layer maps, with its type and nullability,
		/// and a foreign key for each relation of the data layer, as ImportExport follows them.</summary>
		[Fact]
		public void RepositoryScriptDeclaresEveryColumnOfTheDataLayer()
		{
			// declared maps "Table.Column" to the script's type text, such as "[nvarchar](50) NOT
			// NULL"; keys holds foreign keys as "Table.Column -> Table.Column".
			var declared = new Dictionary<string, string>();
			var keys = new HashSet<string>();
			// Holds the last CREATE TABLE name seen, and column lines are filed under it; a column
			// line before any table is filed under a null name.
			string table = null;
			foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Repository.sql")))
			{
				Match m = Regex.Match(line, @"^CREATE TABLE \[dbo\]\.\[(\w+)\]");
				if (m.Success) { table = m.Groups[1].Value; continue; }
				m = Regex.Match(line, @"^ALTER TABLE \[dbo\]\.\[(\w+)\] ADD CONSTRAINT \[\w+\] FOREIGN KEY \(\[(\w+)\]\) REFERENCES \[dbo\]\.\[(\w+)\] \(\[(\w+)\]\)");
				if (m.Success) { keys.Add(m.Groups[1].Value + "." + m.Groups[2].Value + " -> " + m.Groups[3].Value + "." + m.Groups[4].Value); continue; }
				// Column lines begin with a tab. Group 2 takes the bracketed type and an optional
				// size, and the lazy gap stops at the first NULL or NOT NULL, for example
				// "\t[Name] [nvarchar](50) NOT NULL," yields Name and "[nvarchar](50) NOT NULL".
				m = Regex.Match(line, @"^\t\[(\w+)\] (\[\w+\](?:\([\w, ]+\))?).*?(NOT NULL|NULL)");
				if (m.Success) { declared[table + "." + m.Groups[1].Value] = m.Groups[2].Value + " " + m.Groups[3].Value; }
			}
			int fields = 0;
			// Every public static method declared on EntityFieldFactory is invoked once for each
			// value of its first parameter's enum.
			foreach (MethodInfo create in typeof(EntityFieldFactory).GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
			{
				foreach (object index in Enum.GetValues(create.GetParameters()[0].ParameterType))
				{
					var f = (IEntityField)create.Invoke(null, new[] { index });
					if (f == null) { continue; }   // AmountOfFields
					// Size text follows the script's style: a decimal of precision 18 and scale 2
					// gives "(18, 2)", length int.MaxValue gives "(max)", 50 gives "(50)", and 0
					// gives nothing.
					string size = f.SourceColumnDbType == SqlDbType.Decimal ? "(" + f.SourceColumnPrecision + ", " + f.SourceColumnScale + ")"
						: f.SourceColumnMaxLength == 0 ? "" : "(" + (f.SourceColumnMaxLength == int.MaxValue ? "max" : f.SourceColumnMaxLength.ToString()) + ")";
					string column = f.SourceObjectName + "." + f.SourceColumnName, found;
					// found stays null when the script lacks the column.
					declared.TryGetValue(column, out found);
					// Both sides start with the column name, so a failure message names the
					// column.
					Assert.Equal(column + " [" + f.SourceColumnDbType.ToString().ToLower() + "]" + size + (f.SourceColumnIsNullable ? " NULL" : " NOT NULL"), column + " " + found);
					fields++;
				}
			}
			// Without this, reflection that found no field creators would let the test pass with
			// nothing checked.
			Assert.NotEqual(0, fields);
			// Each type in the relation namespace is instantiated, and each of its IEntityRelation
			// properties is checked field by field, which covers relations over several fields.
			foreach (Type relations in typeof(EntityFieldFactory).Assembly.GetTypes())
			{
				if (relations.Namespace != "LORBEFEN.RelationClasses") { continue; }
				foreach (PropertyInfo p in relations.GetProperties())
				{
					if (p.PropertyType != typeof(IEntityRelation)) { continue; }
					var r = (IEntityRelation)p.GetValue(Activator.CreateInstance(relations));
					for (int i = 0; i < r.AmountFields; i++)
					{
						IEntityField pk = r.GetPKEntityFieldCore(i), fk = r.GetFKEntityFieldCore(i);
						Assert.Contains(fk.SourceObjectName + "." + fk.SourceColumnName + " -> " + pk.SourceObjectName + "." + pk.SourceColumnName, keys);
					}
				}
			}
		}

		[Fact]
		public void SchedulerReadsFlagsAndStopsAtAnUnknownOne()
		{
			WithSchedulerState(() =>
			{
				// The flags are read in order: -forcecancel is applied, -bogus stops the reading,
				// so -forceclose after it stays unset.
				Performer.args = new[] { "-forcecancel", "-bogus", "-forceclose" };
				Performer.ProcessScheduler((m, t) => { });      // the error is caught and only written to the event log
				Assert.True(Performer.ForceCancel);
				Assert.False(Performer.ForceClose);
			});
		}

		[Fact]
		public void SchedulerStartCleansUpTheLogInTheRepository()
		{
			// Reaches the private settings dictionary so the test can set scheduler keys; the copy
			// in saved is put back in the finally.
			var settings = (Dictionary<string, string>)typeof(Settings)
				.GetField("_settings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			var saved = new Dictionary<string, string>(settings);
			WithSchedulerState(() =>
			{
				try
				{
					Performer.args = new string[0];
					settings["General.Scheduler.JobBasedLogCleanup"] = "False";
					settings["General.Scheduler.CleanupPeriod"] = "-1";      // keeps every log: no delete
					Performer.ProcessScheduler((m, t) => { });
					settings["General.Scheduler.CleanupPeriod"] = "30";
					// With a 30-day period the start deletes old log rows, which reaches the
					// repository.
					Assert.Throws<SqlException>(() => Performer.ProcessScheduler((m, t) => { }));
				}
				finally
				{
					// Restores the settings under a lock on the dictionary, replacing every entry.
					lock (settings) { settings.Clear(); foreach (var kv in saved) settings[kv.Key] = kv.Value; }
				}
			});
		}

		/// <summary>The start's log cleanup writes its cutoff in the culture SetThreadCulture set (here day first).</summary>
		[Fact]
		public void LogCleanupCutoffGoesAsTheColumnsDate()
		{
			WithSchedulerState(() =>
			{
				// Cloned because the invariant culture is read-only.
				var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
				culture.DateTimeFormat.ShortDatePattern = "dd-MM-yyyy";
				Thread.CurrentThread.CurrentCulture = culture;
				var cmd = new SqlCommand();
				// Under this culture the cutoff text is "14-11-2026". Only a day-first reading can
				// make the parameter 14 November, since 14 is not a month.
				PredicateFactory.CompareValue(ScheduleLogFieldIndex.Start, ComparisonOperator.LesserThan, new DateTime(2026, 11, 14).ToString("d")).ToQueryText(cmd);
				Assert.Equal(SqlDbType.DateTime, cmd.Parameters[0].SqlDbType);
				Assert.Equal(new DateTime(2026, 11, 14), cmd.Parameters[0].Value);
			});
		}

		/// <summary>CustomActionEntity.ScheduleStep_: ScheduleStep joins itself over ErrorHandlingID, the second role under an alias.</summary>
		[Fact]
		public void ErrorHandlingStepsJoinTheirStepUnderAnAlias()
		{
			var capture = new CommandCapture();
			var steps = new ScheduleStepCollection { Transaction = capture };
			// The collection builds its query on the capture connection; running it then fails,
			// and the text stays in Last.
			Assert.Throws<InvalidOperationException>(() => steps.GetMultiManyToManyUsingCustomAction_(new CustomActionEntity { RowID = 5 }));
			Assert.Contains("INNER JOIN [dbo].[ScheduleStep] AS [ScheduleStep_] ON [dbo].[ScheduleStep].[RowID] = [ScheduleStep_].[ErrorHandlingID]", capture.Last.CommandText);
			Assert.Contains("ON [dbo].[CustomAction].[RowID] = [ScheduleStep_].[CustomActionID]", capture.Last.CommandText);
		}

		[Fact]
		public void CustomActionStepsAreDispatchedByActionType()
		{
			var p = new StepRunner();
			Assert.Contains("neither a task or custom action", Assert.Throws<Exception>(() => p.Run(new ScheduleStepEntity { StepNr = 1, Name = "Empty", JobID = 3, Options = "" })).Message);
			// An SP action with an empty type name is refused with this exact message.
			Assert.Equal("Invalid typeName: SP", Assert.Throws<Exception>(() => p.Run(ActionStep(CustomActionEntity.Actions.SP, "", ""))).Message);

			p.Run(ActionStep(CustomActionEntity.Actions.Cleanup, "abc", null));   // not a solution id: only logged
			// A numeric solution id goes through an invoked method, and its error wraps the
			// SqlException from the repository.
			Exception cleanup = Inner(() => p.Run(ActionStep(CustomActionEntity.Actions.Cleanup, "12", null)));
			Assert.StartsWith("Cannot execute cleanup of Solution \"12", cleanup.Message);
			Assert.IsType<SqlException>(cleanup.InnerException);

			// A SQL action on the ICM_DATA connection reaches the repository.
			Assert.IsType<SqlException>(Inner(() => p.Run(ActionStep(CustomActionEntity.Actions.SQL, "select 1", "ICM_DATA"))));
		}

		[Fact]
		public void TaskStepAppliesParameterFilesBeforeDispatch()
		{
			string file = Path.GetTempFileName();
			SolutionEntity savedSolution = Settings.Solution;
			int savedID = Prefix.ID;
			string savedRun = Prefix.RunID;
			try
			{
				// Description is set while Name is still OldSol, so "@!Name@" reads OldSol before
				// the replace line renames it to NewSol. The value after the first "=" is kept
				// whole, including further "=" and ";". sysset expands "@who@" and sets the run id
				// to RWorld.
				File.WriteAllLines(file, new[]
				{
					"var who=World",
					"set Description=Hello @who@ from @!Name@",
					"",
					"replace Name Old New",
					"set StartupTask.Name=Renamed",
					"set Password=Data Source=db1;User ID=sa",
					"sysset runid=R@who@",
					"comment lines with another word are skipped",
				});
				var solution = new SolutionEntity { RowID = 4, Name = "OldSol" };
				solution.StartupTask = new TaskEntity { Name = "Start" };
				var step = new ScheduleStepEntity { StepNr = 1, Name = "Union", JobID = 3, Options = "" };
				step.Task = new TaskEntity { ClassName = "Union", Solution = solution };

				var p = new StepRunner();
				var pars = new ArrayList { file };
				// Execute (job 2) keeps the parameter files, then reads the job from the repository.
				Assert.Throws<SqlException>(() => p.Execute(3, ExecuteMode.Default, -1, null, pars, out string _));

				// union runs only as a dependency of an import: a scheduled union step is refused.
				Assert.Equal("Invalid classname: union", Assert.Throws<Exception>(() => p.Run(step)).Message);
				// The step is refused, yet the solution and its RowID 4 are already current, so
				// the parameter file was applied before the class name check.
				Assert.Same(solution, Settings.Solution);
				Assert.Equal(4, Prefix.ID);
				Assert.Equal("Hello World from OldSol", solution.Description);
				Assert.Equal("NewSol", solution.Name);
				Assert.Equal("Renamed", solution.StartupTask.Name);
				Assert.Equal("Data Source=db1;User ID=sa", solution.Password);
				Assert.Equal("RWorld", Prefix.RunID);
			}
			finally
			{
				File.Delete(file);
				Settings.Solution = savedSolution;
				Prefix.ID = savedID;
				Prefix.RunID = savedRun;
			}
		}

		[Fact]
		public void JobLogGoesToTheRepositoryBeforeTheScreen()
		{
			WithSchedulerState(() =>
			{
				// LogEntity is given a RowID so a group message has a log row to go to.
				var p = new Performer(new Context(false)) { LogEntity = new ScheduleLogEntity { RowID = 1 } };
				var shown = new List<string>();
				p.VisualLog += (m, t) => shown.Add(m);
				Performer.LogJobDetails = false;
				p.SimpleLog("job detail", LogType.Job);           // detail off: dropped
				p.SimpleLog("step message", LogType.Performer);   // kept for the step summary only
				// The group message is written to the repository first; the SqlException comes
				// before VisualLog fires, so nothing is shown.
				Assert.Throws<SqlException>(() => p.SimpleLog("group", LogType.Group));
				Assert.Empty(shown);
			});
		}

		[Fact]
		public void StepSummaryHoldsOnlyTheMessagesOfItsOwnStep()
		{
			WithSchedulerState(() =>
			{
				Performer.LogStepDetails = false;
				var p = new Performer(new Context(false));
				// Logged before the step, so it must not appear in that step's summary.
				p.SimpleLog("message of an earlier step", LogType.Performer);
				// The step runs (an invalid solution id is only logged); the summary then reads the job from the repository.
				Assert.Throws<SqlException>(() => p.DoStep(ActionStep(CustomActionEntity.Actions.Cleanup, "abc", null), null, out string _));
				// Reads the private summary field that DoStep fills for the step.
				string summary = typeof(Performer).GetField("StepEventLogEntry", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p).ToString();
				Assert.DoesNotContain("earlier step", summary);
				Assert.Contains("Invalid SolutionID", summary);
			});
		}

		static ProcessJob ShellJob(ProcessGroup parent, string script, int errorType)
		{
			// The script is wrapped in double quotes inside the argument string, so it must
			// contain none itself.
			return new ProcessJob(parent, 1, "/bin/sh", "-c \"" + script + "\"", errorType);
		}

		static void RunGroup(ProcessGroup root)
		{
			var done = new ManualResetEventSlim();
			// The handler is attached before Start so that an exit which happens at once is not
			// missed.
			root.Exited += (s, e) => done.Set();
			root.Start();
			// Fails if the group has not exited within four seconds.
			Assert.True(done.Wait(4000));
		}

		[Fact]
		public void JobGroupLoadsFromRepositoryAndStopsAfterAFailedJob()
		{
			// Loading a group by name reaches the repository.
			Assert.Throws<SqlException>(() => new ProcessGroup(null, false).Load("Nightly"));

			// The second job creates this unique file, so whether it exists shows whether that job
			// ran.
			string marker = Path.Combine(Path.GetTempPath(), "icm-group-" + Guid.NewGuid().ToString("N"));
			try
			{
				// Error handling 0: a failed job aborts the rest of a sequential group (ICMJOB.exe exits with the failed step number, here 3).
				var root = new ProcessGroup(null, false);
				var failing = ShellJob(root, "exit 3", 0);
				ShellJob(root, "echo > " + marker, 0);
				var logs = new List<string>();
				failing.Log += (s, m) => { lock (logs) logs.Add(m); };
				RunGroup(root);
				// The group reports exit code 1 after the aborted run.
				Assert.Equal(1, root.ExitCode);
				Assert.False(File.Exists(marker));
				Assert.Contains("JobFlow Aborted. Job Execution Failed", logs);

				// Other error handling goes on with the next job.
				root = new ProcessGroup(null, false);
				ShellJob(root, "exit 1", 1);
				ShellJob(root, "echo > " + marker, 0);
				RunGroup(root);
				Assert.Equal(0, root.ExitCode);
				Assert.True(File.Exists(marker));
				File.Delete(marker);

				// A parallel group with an empty subgroup (it ends at once) still starts its jobs.
				root = new ProcessGroup(null, true);
				// The constructor with a parent adds this empty group to root.
				new ProcessGroup(root, false);
				ShellJob(root, "echo > " + marker, 0);
				RunGroup(root);
				Assert.True(File.Exists(marker));
			}
			finally
			{
				File.Delete(marker);
			}
		}

		[Fact]
		public void ParallelGroupExitsOnceWhenItsItemsEndTogether()
		{
			// The race is repeated 2000 times to make a simultaneous end likely.
			for (int round = 0; round < 2000; round++)
			{
				// Two empty subgroups of a parallel group end at the same time on two threads.
				var root = new ProcessGroup(null, true);
				var a = new ProcessGroup(root, false);
				var b = new ProcessGroup(root, false);
				int exits = 0;
				root.Exited += (s, e) => Interlocked.Increment(ref exits);
				// The barrier releases both threads together so that the two subgroups start, and
				// end, at nearly the same moment.
				var together = new Barrier(2);
				var other = new Thread(() => { together.SignalAndWait(); b.Start(); });
				other.Start();
				together.SignalAndWait();
				a.Start();
				other.Join();
				// Exactly one Exited per round: the two items that finish together must not each
				// raise it.
				Assert.Equal(1, exits);
			}
		}
	}
}
