/*
 * Most tests drive one job until it stops at the repository database, which no test connects to (a
 * SqlException), or at the licence check, which the qx.license stub makes refuse every module.
 * Each test then checks what the job did before that point. Input files and the temp program
 * folder are made in the temp directory and deleted in finally blocks. Process-wide state that a
 * job may touch is either checked to be unchanged or restored by the test itself: the culture, the
 * current directory and RunMode.DebugLog.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Core;
using LORBEFEN.Datasource;
using LORBEFEN.EntityClasses;
using LORBEFEN.ImportExport;
using LORBEFEN.Processing;
using LORBEFEN.HelperClasses;
using qx.license;
using Xunit;
using IE = LORBEFEN.ImportExport.ImportExport;

namespace ICM.Tests
{
	/// <summary>Solution, admin and design-time jobs (21-26) and the logs (28-29), up to the repository or the licence check.</summary>
	public class AdminTests
	{
		/// <summary>An export file as Export writes it: header, optional password seed, one table's columns.</summary>
		static string WriteEtl(int magic = 558711625, char kind = 'B', int version = 4, byte[] seed = null, string type = "Solution", string table = "Solution")
		{
			// A new name on each call, so no two files collide; the caller deletes the file.
			string file = Path.Combine(Path.GetTempPath(), "icm-" + Guid.NewGuid().ToString("n") + ".etl");
			var w = new Writer(file);
			w.WriteInteger(magic);
			w.WriteChar(kind);
			w.WriteInteger(version);
			// Only version 4 and later carry the seed block, a flag byte (0 none, 1 present)
			// followed by the seed bytes, so WriteEtl(version: 3) writes neither.
			if (version >= 4)
			{
				w.WriteByte((byte)(seed == null ? 0 : 1));
				if (seed != null) w.WriteBytes(seed);
			}
			w.WriteLong(DateTime.Now.ToFileTimeUtc());
			w.WriteString("2.4.1821.1");
			w.WriteString(type);
			w.WriteString("Sales");
			w.WriteInteger(7);
			w.WriteString(table);
			w.WriteInteger(1);
			w.WriteString(table);
			// Two columns follow as name and type-byte pairs; Import copies each type byte into
			// ExportField.xtype.
			w.WriteInteger(2);
			w.WriteString("name");              // file order differs from the database order
			w.WriteByte(231);
			w.WriteString("RowID");
			w.WriteByte(56);
			w.Close();
			return file;
		}

		[Fact]
		public void SolutionImportReadsHeaderSeedAndSchemaThenReachesTheRepository()
		{
			// Eighty distinct bytes 0..79, so the callback can be checked to receive exactly the
			// seed that was written.
			byte[] seed = Enumerable.Range(0, 80).Select(i => (byte)i).ToArray();
			string file = WriteEtl(seed: seed);
			try
			{
				var ie = new IE(file);
				// ObjectName comes from the header alone, so the constructor has already parsed
				// it.
				Assert.Equal("Sales", ie.ObjectName());

				// the schema as Initialize reads it from the repository
				var table = new ExportTable(ie, "Solution");
				// The constructor registers each field with its table, so no variable is kept; the
				// repository order here is RowID, Name, Obsolete.
				new ExportField(table, "RowID") { Autonumber = true };
				new ExportField(table, "Name");
				new ExportField(table, "Obsolete");
				ie.Connection = DbUtils.CreateConnection();

				byte[] given = null;
				// Import reaches the password callback and the schema step before its first
				// repository call throws, so the captured seed and the reordered fields show how
				// far it got.
				Assert.ThrowsAny<SqlException>(() => ie.Import(s => { given = s; return true; }));
				Assert.Equal(seed, given);
				// The fields end in file order, the file's "name" matches "Name" despite the case,
				// and Obsolete, which the file does not list, is dropped.
				Assert.Equal(new[] { "Name", "RowID" }, table.Fields.Cast<ExportField>().Select(f => f.Name));
				Assert.Equal(231, ((ExportField)table.Fields[0]).xtype);

				// Initialize reads the schema from the repository, so it fails there.
				Assert.ThrowsAny<SqlException>(() => new IE(file).Initialize());

				// a field the file lists but Export wrote no value for (blocked) is dropped too
				var task = new ExportTable(ie, "Task");
				new ExportField(task, "A");
				new ExportField(task, "B");
				task.BlockField("B");
				// The keys are lower case and in the reverse order; B is listed but blocked, so
				// only A is left.
				task.ReorderFields(new System.Collections.Specialized.ListDictionary { { "b", (byte)56 }, { "a", (byte)231 } });
				Assert.Equal(new[] { "A" }, task.Fields.Cast<ExportField>().Select(f => f.Name));
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void SolutionImportRefusesForeignFilesAndRestoresTheCulture()
		{
			var culture = Thread.CurrentThread.CurrentCulture;
			// A culture other than the default, so the check at the end shows that Import leaves
			// the caller's culture as it was, even when it fails.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			// One file per refusal: wrong magic, wrong kind, a newer version, version 3 without a
			// seed, and a table the repository lacks.
			string[] files =
			{
				WriteEtl(magic: 1), WriteEtl(kind: 'X'), WriteEtl(version: 5), WriteEtl(version: 3), WriteEtl(table: "Nonexistent"),
			};
			try
			{
				// The callback returns false only for file 3. File 4 (version 4, flag 0) also
				// gives a null seed but is accepted, so its import goes on to the table check.
				Func<int, string> import = i => Assert.ThrowsAny<Exception>(() => new IE(files[i]).Import(s => { Assert.Null(s); return i != 3; })).Message;
				Assert.Equal("Specified file is not an ETL file", import(0));
				Assert.Equal("Specified file is not an ETL binary file", import(1));
				Assert.Equal("Specified file is not compatible with this version of ETL", import(2));
				Assert.Equal("Import failed", import(3));  // the password callback refuses
				Assert.Contains("Table Nonexistent does not exist", import(4));
				Assert.Equal("de-DE", Thread.CurrentThread.CurrentCulture.Name);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				foreach (var f in files) File.Delete(f);
			}
		}

		[Fact]
		public void ExportFileSharesRepeatedStringsAndRejectsBadBackReferences()
		{
			var ms = new MemoryStream();
			var w = new Writer(ms, true);
			w.WriteString("Solution");
			w.WriteInteger(42);
			w.WriteString("Solution");          // written once more as a back reference
			w.WriteDouble(1.5);
			w.WriteBoolean(true);
			w.WriteInteger(int.MinValue + 3);   // a back reference to a string never written
			w.Close();
			// The sum traces the layout: 4 + 8 for the first "Solution" (a prefix plus its eight
			// characters), 4 for 42, 4 for the repeated string, 8 for the double, 1 for the
			// boolean, 4 for the last integer.
			Assert.Equal(4 + 8 + 4 + 4 + 8 + 1 + 4, ms.Length);

			ms.Position = 0;
			var r = new Reader(ms, true);
			// The replacement applies to strings as they are read, including one resolved from a
			// back reference, so both reads give "Resution".
			r.AddReplace("Sol", "Res");
			Assert.Equal("Resution", r.ReadString());
			Assert.Equal(42, r.ReadInteger());
			Assert.Equal("Resution", r.ReadString());
			Assert.Equal(1.5, r.ReadDouble());
			Assert.True(r.ReadBoolean());
			// The raw int.MinValue + 3 is read as a back reference to a string that was never
			// written, and the reader throws.
			Assert.Throws<InvalidDataException>(() => r.ReadString());
		}

		[Fact]
		public void DatabaseVersionCheckWithoutRepositoryIsNotUpToDate()
		{
			Assert.False(Versioning.IsDatabaseUp2date(out string version));
			Assert.Equal("2.0.0.0", version);
		}

		/// <summary>Runs in a separate AppDomain whose program folder is a temp copy, so the real config stays untouched;
		/// the assemblies lie in its bin folder, so the file beside them (the one DbUtils reads) differs from the base folder.
		/// The domain runs with the program's own ICMJOB.exe.config, as the job runner does.</summary>
		[Fact]
		public void EncryptConnectionStringRewritesTheConfigFile()
		{
			string dir = Path.Combine(Path.GetTempPath(), "icm-" + Guid.NewGuid().ToString("n"));
			string bin = Path.Combine(dir, "bin");
			Directory.CreateDirectory(bin);
			AppDomain domain = null;
			try
			{
				// Only .dll and .exe files are copied, so bin holds no config but the one written
				// next.
				foreach (var f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
					if (f.EndsWith(".dll") || f.EndsWith(".exe"))
						File.Copy(f, Path.Combine(bin, Path.GetFileName(f)));
				string cs = "Data Source=db1;Initial Catalog=ICM;User ID=icm;Password=s3cret";
				string config = Path.Combine(bin, "ICM.exe.config");
				File.WriteAllLines(config, new[]
				{
					"<configuration><appSettings>",
					"<!-- <add key=\"Main.ConnectionString\" value=\"old\" /> -->",
					"  <add key=\"Main.ConnectionString\" value=\"" + cs + "\" />",
					"</appSettings></configuration>",
				});
				// The domain runs on the program's ICMJOB.exe.config from the test folder, while
				// the ICM.exe.config in bin is the file that EncryptConnectionString edits.
				string ownConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ICMJOB.exe.config");
				domain = AppDomain.CreateDomain("encrypt", null, new AppDomainSetup { ApplicationBase = dir, PrivateBinPath = "bin", ConfigurationFile = ownConfig });
				domain.DoCallBack(() => new Versioning().EncryptConnectionString());
				// Nothing appears in the base folder: the file beside the assemblies is the one
				// rewritten.
				Assert.False(File.Exists(Path.Combine(dir, "ICM.exe.config")));

				string[] lines = File.ReadAllLines(config);
				// The commented-out line with the same key stays as it was; only the live setting
				// is rewritten.
				Assert.Equal("<!-- <add key=\"Main.ConnectionString\" value=\"old\" /> -->", lines[1]);
				var encrypted = System.Xml.Linq.XElement.Parse(lines[2]);
				Assert.Equal("Main.ConnectionString.Encrypted", (string)encrypted.Attribute("key"));
				// The new value is hex that Encryption.DecryptAsHex turns back into the plain
				// connection string.
				Assert.Equal(cs, SYVIVO.Common.Encryption.DecryptAsHex((string)encrypted.Attribute("value")));
			}
			finally
			{
				// Unloaded before the folder is deleted, because the domain loaded its assemblies
				// from there.
				if (domain != null) AppDomain.Unload(domain);
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void PreviewNamesTheStageThatFailed()
		{
			OleDbConnection con = null;  // Mono has no OLE DB: its OleDbConnection constructor throws
			// Execute fails on the null connection, and the message names the first stage it
			// tried; with a clean-up statement, CleanUp1 comes before the raw import.
			var e = Assert.ThrowsAny<Exception>(() => new PreviewJob(con, "select 1 into T1", "select * from T1", "drop table T1").Execute());
			Assert.StartsWith("PreviewJob: CleanUp1", e.Message);
			// Without a clean-up statement, the first stage is RawImport.
			e = Assert.ThrowsAny<Exception>(() => new PreviewJob(con, "select 1 into T1", "select * from T1", null).Execute());
			Assert.StartsWith("PreviewJob: RawImport", e.Message);
			// With no raw-import statement and Execute(false), PreviewQuery is the first stage
			// reached.
			e = Assert.ThrowsAny<Exception>(() => new PreviewJob(con, null, "select 1", null).Execute(false));
			Assert.StartsWith("PreviewJob: PreviewQuery", e.Message);
		}

		[Fact]
		public void CleanupTempTablesReachesTheRepositoryForTheStagingSource()
		{
			// The staging source is looked up in the repository, so the call fails there.
			Assert.ThrowsAny<SqlException>(() => Procedures.CleanupTempTablesAndViews());
		}

		[Fact]
		public void DataSourceTestConnectionIsRefusedByTheLicence()
		{
			var ds = new DataSourceEntity { Name = "CRM", DataSourceType = 100, ConnectionString = "Data Source=db1;Initial Catalog=CRM" };
			ds.RowID = 12;
			// The licence check refuses every module, so GetDatasource throws
			// NotLicensedException.
			Assert.Throws<NotLicensedException>(() => ds.GetDatasource());
			Assert.Equal("", new DataSourceEntity { DataSourceType = 40 }.LicenseInfo);
		}

		[Fact]
		public void SqlClientImportConnectionStringIsTakenBySqlClient()
		{
			foreach (string login in new[] { "User ID=icm;Password=icm", "Integrated Security=SSPI" })
			{
				var ds = new DataSourceEntity { Name = "Staging", DataSourceType = 20, ConnectionString = "Provider=SQLOLEDB.1;Data Source=db1;Initial Catalog=ICM_DATA;" + login };
				// SqlConnection's constructor rejects keywords it does not know, such as Provider,
				// so getting ICM_DATA back shows the converted string is accepted and keeps the
				// catalog, for both logins.
				Assert.Equal("ICM_DATA", new SqlConnection(DataSourceEntity.SqlClientImportConnectionString(ds.ConnectionString)).Database);
			}
		}

		class FeedBack : IImportFeedBack
		{
			public Exception Error;
			public void Start() { }
			public void SetMaxValue(int max) { }
			public void NewValue(int value) { }
			public void ProcessCompleted() { }
			public void ProcessCanceled() { }
			/// <summary>
			/// The only callback that keeps anything; the test reads Error.
			/// </summary>
			public void UnexpectedError(Exception exception) { Error = exception; }
			public void AddText(string text) { }
		}

		[Fact]
		public void ServiceDeskImportReportsAMissingClientToTheFeedBack()
		{
			string cwd = Environment.CurrentDirectory;
			var fb = new FeedBack();
			// StartImport reports the missing client through UnexpectedError instead of throwing,
			// and puts the current directory back.
			new ServiceDesk().StartImport("map.xml", "data.txt", "log", fb, null);
			Assert.NotNull(fb.Error);
			Assert.Equal(cwd, Environment.CurrentDirectory);
		}

		[Fact]
		public void DebugErrorLogAppendsOnlyInDebugLogMode()
		{
			string log = Path.Combine(Path.GetTempPath(), "ICM", "ICM.log");
			string msg = "probe " + Guid.NewGuid();
			// The mode and whether the log existed are saved, so both can be restored.
			bool was = RunMode.DebugLog, existed = File.Exists(log);
			try
			{
				RunMode.DebugLog = false;
				Procedures.DebugErrorLog(msg + " off");
				RunMode.DebugLog = true;
				Procedures.DebugErrorLog(msg);
			}
			finally { RunMode.DebugLog = was; }
			// Read after the finally block has restored the mode.
			string text = File.ReadAllText(log);
			// Deleted only if this test created it.
			if (!existed) File.Delete(log);
			// The logged line puts ": " before the message.
			Assert.Contains(": " + msg, text);
			Assert.DoesNotContain(msg + " off", text);
		}

		class Log : ImportLog
		{
			public string Text = "";
			public void Add(string msg) { Text += msg; }
			public void AddLine(string msg) { Text += msg + "\n"; }
		}

		[Fact]
		public void ImportLogGoesToTheGivenLog()
		{
			var log = new Log();
			// Imports forwards Add and AddLine to the given log, giving "ab\n".
			var imports = new Imports(new TaskEntity(), log, null);
			imports.Add("a");
			imports.AddLine("b");
			Assert.Equal("ab\n", log.Text);
		}
	}
}
