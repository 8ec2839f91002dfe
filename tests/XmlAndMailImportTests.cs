/*
 * Tests the diagram, XML, directory, BarcodeManager, Infra, e-mail and category import paths,
 * mostly by checking how far each step gets before a licence check, the missing staging database
 * or a refusing directory server stops it. Data source classes whose constructors check licences
 * are created with FormatterServices.GetUninitializedObject, which runs no constructor or field
 * initialiser, and then configured through ReInit. Private fields are set by reflection so
 * diagrams read the in-memory sources. Dependency tests build diagrams that name other tasks'
 * staging tables, then read which task was imported first from the NotLicensedException message.
 * Other tests check generated SQL, OPENROWSET connection strings, schema-derived XML fields, the
 * XML row reader and recorded statistics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using LORBEFEN;
using LORBEFEN.Datasource;
using LORBEFEN.Datasource.Connector;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing;
using qx.license;
using Xunit;

namespace ICM.Tests
{
	/// <summary>Jobs 9, 11, 12, 14-18: diagrams and their dependencies, directories, BarcodeManager XML, Infra, e-mail, and the decoding of tree-shaped sources.</summary>
	public class XmlAndMailImportTests
	{
		private static DataSourceEntity Source(int rowId, DataSourceType type)
		{
			// The data source type is stored as its int value. The name is "DS" followed by the
			// row id, for example "DS11".
			var ds = ImportFixture.New<DataSourceEntity>(DataSourceFieldIndex.RowID, rowId, DataSourceFieldIndex.Name, "DS" + rowId,
				DataSourceFieldIndex.DataSourceType, (int)type);
			ds.ConnectionString = "Server=localhost";   // stored encrypted for some types
			return ds;
		}

		/// <summary>
		/// Each name becomes a source on the task's single diagram. A name such as "_7$IMPORTED_B"
		/// is another task's staging table, which is how the tests set up a dependency between
		/// tasks. ds may be null.
		/// </summary>
		private static TaskEntity DiagramTask(SolutionEntity solution, string name, DataSourceEntity ds, params string[] sourceNames)
		{
			var task = ImportFixture.Task(solution, name, "Diagram");
			task.DataSource = ds;
			var diagram = ImportFixture.New<DiagramEntity>();
			diagram.Task = task;
			foreach (string s in sourceNames)
				ImportFixture.New<SourceEntity>(SourceFieldIndex.Name, s).Diagram = diagram;
			return task;
		}

		[Fact]
		public void DiagramStepIsRefusedAtItsDataSourceLicence()
		{
			var solution = ImportFixture.Solution();
			// A diagram over a mailbox (the e-mail reader): its data source's constructor checks the server licence.
			var report = DiagramTask(solution, "Report", Source(11, DataSourceType.Email));
			var e = Assert.IsType<NotLicensedException>(ImportFixture.Run(solution,
				() => new Performer(Context.Empty).Perform_diagram(ImportFixture.Step("Recursive=false"), report)));
			// The refusal names the data source class whose constructor ran the licence check.
			Assert.Contains("EmailDatasource", e.Message);
		}

		[Fact]
		public void OdbcSourceWithoutDsnHandsOpenRowSetAQuotedDriverString()
		{
			// MySQL and Frontbase over an ODBC driver (no DSN), set up as GetDatasource does, without their (licence-checking) constructors.
			var mysql = (MySqlODBCDatasource)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MySqlODBCDatasource));
			// The expected result below is a worked example. The driver goes in braces, a missing
			// Port stays empty, and the password containing ';' is wrapped in braces. Its single
			// quote is doubled because the whole string becomes one quoted T-SQL literal.
			mysql.ReInit("ODBCDriver=MariaDB Unicode;Server=db;User=icm;Password=\"pa;ss'w\"");
			Assert.Equal("'Driver={MariaDB Unicode};Option=512;Server=db;Port=;User=icm;Password={pa;ss''w}'", mysql.OpenRowSetConnectionString);
			var frontbase = (FrontbaseDatasource)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FrontbaseDatasource));
			// For Frontbase, Database comes before Server, and DatabasePassword and User stay
			// empty when the connection string has none.
			frontbase.ReInit("ODBCDriver=FrontBase ODBC;Server=db;Database=crm;Password=\"pa;ss'w\"");
			Assert.Equal("'Driver={FrontBase ODBC};Option=512;Database=crm;Server=db;DatabasePassword=;User=;Password={pa;ss''w}'", frontbase.OpenRowSetConnectionString);
		}

		[Fact]
		public void OleDbSourcesHandOpenRowSetTheirCredentialsQuoted()
		{
			// DB2 and MySQL over OLE DB, set up as GetDatasource does, without their (licence-checking) constructors.
			var db2 = (DB2DataSource)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(DB2DataSource));
			// The DB2 result is three OPENROWSET arguments: the provider string, the user and the
			// password. Each is in single quotes, with inner quotes doubled, so o'neil becomes
			// 'o''neil'.
			db2.ReInit("Provider={IBM DB2 ODBC DRIVER};Location=db;Port=50000;DefaultSchema=crm;User ID=o'neil;Password=\"pa;ss'w\"");
			Assert.Equal("'Driver={IBM DB2 ODBC DRIVER};Protocol=TCPIP;Database=crm;Hostname=db;Port=50000';'o''neil';'pa;ss''w'", db2.OpenRowSetConnectionString);
			var mysql = (MySqlOledbServerDatasource)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MySqlOledbServerDatasource));
			// For MySQL over OLE DB, DefaultSchema becomes Data Source, and the user and password
			// go in double quotes with single quotes doubled.
			mysql.ReInit("Location=db;DefaultSchema=crm;User ID=o'neil;Password=\"pa;ss'w\"");
			Assert.Equal("'Data Source=crm;User Id=\"o''neil\";Password=\"pa;ss''w\";Location=db'", mysql.OpenRowSetConnectionString);
		}

		[Fact]
		public void XmlDiagramFindsTheSelectedFieldsInTheSchema()
		{
			string dir = ImportFixture.TempDir();
			try
			{
				// The schema file sits in the folder that SchemaPath points to.
				// FindDSSource("calls", "XML") is expected to find the element declared there.
				File.WriteAllText(Path.Combine(dir, "calls.xsd"), "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">" +
					"<xs:element name=\"calls\" type=\"Calls\"/><xs:complexType name=\"Calls\"><xs:sequence>" +
					"<xs:element name=\"who\" type=\"xs:string\"/><xs:element name=\"what\" type=\"xs:string\"/></xs:sequence></xs:complexType></xs:schema>");
				// The XML data source over the schema folder, set up as GetDatasource does, without its (licence-checking) constructor.
				var xml = (XmlDatasource)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(XmlDatasource));
				xml.ReInit("SchemaPath=" + dir);
				var solution = ImportFixture.Solution();
				var source = ImportFixture.New<SourceEntity>(SourceFieldIndex.Name, "calls");
				source.DSSource = xml.FindDSSource("calls", "XML");
				// The item is named "calls_what", and the test expects it to be resolved to the
				// schema field whose physical name is "what".
				var item = ImportFixture.New<SourceItemEntity>(SourceItemFieldIndex.Name, "calls_what", SourceItemFieldIndex.IsSelected, true);
				item.Source = source;

				var imports = new Imports(ImportFixture.Task(solution, "Calls", "Diagram"), Context.Empty);
				ImportFixture.AssertStoppedAtStaging(ImportFixture.Run(solution, () => imports.GetSelectedItemsAndCreateXmlTable("_7$T1", source)));
				// The item's Field is expected to be resolved while the table is being prepared,
				// before the step reaches staging.
				Assert.Equal("what", ((XmlField)item.Field).PhysicalName);
			}
			finally { Directory.Delete(dir, true); }
		}

		[Fact]
		public void XmlSourceFieldsFollowElementReferencesAndAttributeGroups()
		{
			string dir = ImportFixture.TempDir();
			try
			{
				// The record element is declared globally and referenced; the root's attribute comes from a group.
				File.WriteAllText(Path.Combine(dir, "calls.xsd"), "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">" +
					"<xs:element name=\"calls\" type=\"Calls\"/><xs:complexType name=\"Calls\"><xs:sequence><xs:element ref=\"call\" maxOccurs=\"unbounded\"/>" +
					"</xs:sequence><xs:attributeGroup ref=\"stamp\"/></xs:complexType><xs:attributeGroup name=\"stamp\"><xs:attribute name=\"day\" type=\"xs:date\"/></xs:attributeGroup>" +
					"<xs:element name=\"call\"><xs:complexType><xs:sequence><xs:element name=\"who\" type=\"xs:string\"/><xs:element name=\"what\" type=\"xs:string\"/></xs:sequence></xs:complexType></xs:element></xs:schema>");
				var xml = (XmlDatasource)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(XmlDatasource));
				xml.ReInit("SchemaPath=" + dir);
				var fields = new List<string>();
				foreach (XmlField field in xml.FindDSSource("calls", "XML").Fields)
					fields.Add(field.PhysicalName + ":" + field.FieldType);
				// The expected order puts the root's group attribute first, then the referenced
				// record element as a structure, then its two child elements. The root element
				// itself is not among the fields.
				Assert.Equal(new[] { "day:Attribute", "call:Structure", "who:Element", "what:Element" }, fields);
			}
			finally { Directory.Delete(dir, true); }
		}

		[Fact]
		public void UnionIsImportedAfterTheTasksItCombines()
		{
			var solution = ImportFixture.Solution();
			// Users is a text-file task with one import source. All is a union over Users' staging
			// table, and Report's diagram reads All's table, giving the chain Report → All →
			// Users.
			ImportFixture.New<CustomImportSourceEntity>().Task = ImportFixture.Task(solution, "Users", "TextFile");
			var all = ImportFixture.Task(solution, "All", "Union");
			var union = ImportFixture.New<UnionEntity>();
			union.Task = all;
			ImportFixture.New<UnionSourceEntity>(UnionSourceFieldIndex.Name, "_7$IMPORTED_Users").Union = union;
			var report = DiagramTask(solution, "Report", null, "_7$IMPORTED_All");

			// Report needs All, All needs Users: Users is imported first and refused at its import licence.
			var e = Assert.IsType<NotLicensedException>(ImportFixture.Run(solution,
				() => new Performer(Context.Empty).Perform_diagram(ImportFixture.Step("Recursive=true"), report)));
			// Each refusal message starts with the task's class name, which identifies the task
			// that was reached first.
			Assert.StartsWith("TextFile", e.Message);
			// One level deep, the union itself is the first.
			e = Assert.IsType<NotLicensedException>(ImportFixture.Run(solution,
				() => new Performer(Context.Empty).Perform_diagram(ImportFixture.Step("Recursive=true,MaxLevel=1"), report)));
			Assert.StartsWith("Union", e.Message);
		}

		[Fact]
		public void DiagramStepRejectsDiagramsThatDependOnEachOther()
		{
			var solution = ImportFixture.Solution();
			// A reads B's table and B reads A's. A recursive import starting from B must detect
			// the cycle instead of recursing forever.
			DiagramTask(solution, "A", null, "_7$IMPORTED_B");
			var b = DiagramTask(solution, "B", null, "_7$IMPORTED_A");

			Exception e = ImportFixture.Run(solution, () => new Performer(Context.Empty).Perform_diagram(ImportFixture.Step("Recursive=true"), b));
			Assert.Equal("Cyclic tasks detected, cannot import this task!", e.Message);
		}

		/// <summary>A data source of collected rows, made without its (licence-checking) constructor.</summary>
		private class CollectingSource : DatasourceBase
		{
			/// <summary>
			/// Set when GetCollectedData is called, so a test can tell whether collection started.
			/// The collected data is one row, "Ann", at key 0.
			/// </summary>
			public bool Collected;
			public override Sources GetSources(string sourceGroup) { return null; }
			public override string[] SourceGroups { get { return new string[0]; } }
			public override Fields GetFields(DSSource source) { return null; }
			public override Owners GetOwners() { return null; }
			public override Dictionary<int, System.Data.DataRow> GetCollectedData()
			{
				Collected = true;
				var table = new System.Data.DataTable();
				table.Columns.Add("Name");
				return new Dictionary<int, System.Data.DataRow> { { 0, table.Rows.Add("Ann") } };
			}
		}

		/// <summary>The diagram of the task reads its data source's object dsb, as if made from it.</summary>
		private static DiagramEntity DiagramOver(TaskEntity task, DatasourceBase dsb)
		{
			// The diagram created by DiagramTask is given dsb directly. Its private oldDatasource
			// and oldSeq are set to the task's data source and that source's current
			// SequenceChangeNumber, matching a diagram that had built dsb from that source.
			var diagram = task.Diagram[0];
			diagram.DSB = dsb;
			typeof(DiagramEntity).GetField("oldDatasource", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(diagram, task.DataSource);
			typeof(DiagramEntity).GetField("oldSeq", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(diagram, task.DataSource.SequenceChangeNumber);
			return diagram;
		}

		[Fact]
		public void CollectedDataDiagramDropsTheOldTableBeforeCollecting()
		{
			var solution = ImportFixture.Solution();
			var task = DiagramTask(solution, "Collected", Source(13, DataSourceType.CollectedData), "Rows");
			var source = (CollectingSource)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CollectingSource));
			var diagram = DiagramOver(task, source);

			Exception e = ImportFixture.Run(solution, () => new Imports(task, Context.Empty).ImportDiagram(diagram, null));
			// Stopped at the staging database (ImportDiagram rethrows, so the stack names only itself).
			Assert.IsType<System.Data.SqlClient.SqlException>(e);
			// Collected staying false shows that the drop reaches staging, and fails, before any
			// data is collected.
			Assert.False(source.Collected);   // the drop of the old table goes to staging first
		}

		/// <summary>The SQL database of HP Service Manager: SQL Server's SQL, with no server to ask.</summary>
		private class SmDatabase : DatasourceBase, IDirectSupportContext
		{
			/// <summary>
			/// Tests set UseDirect to choose between the two query paths. GetDataReaderInContext
			/// throws, so any attempt to read rows through this database fails visibly.
			/// </summary>
			public bool UseDirect { get; set; }
			public IDirectSupportContext GetDataReaderInContext(string query, Action<System.Data.IDataReader> action) { throw new NotSupportedException(); }
			public override LocalizedSQL LocalizedSQL { get { return new LocalizedSQLServer("SM", 10); } }
			/// <summary>
			/// Queries are rendered with the SQL Server dialect that LocalizedSQL returns, so tests
			/// can inspect the SQL text without a server.
			/// </summary>
			public override string FormatSQL(Query query, LORBEFEN.CodeLibrary.SQLBuilder.FormatContext ctx = null) { return query.ToString(LocalizedSQL); }
			public override Sources GetSources(string sourceGroup) { return null; }
			public override string[] SourceGroups { get { return new string[0]; } }
			public override Fields GetFields(DSSource source) { return null; }
			public override Owners GetOwners() { return null; }
		}

		/// <summary>
		/// A diagram over an HP Service Manager data source (made without its licence: its constructor runs on it and is
		/// refused) on that database, of the file probsummary as its dbdict lays it out: number in table m1 (the key),
		/// contact.name and description in the tables a1 and a2. The diagram selects all three.
		/// </summary>
		private static SourceEntity ServiceManagerFile(bool direct, string filter)
		{
			// Reflection invokes the constructor on the already-made object. Invoke wraps what the
			// constructor throws in a TargetInvocationException, so InnerException carries the
			// licence refusal.
			var sm = (ServiceManager)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ServiceManager));
			Assert.IsType<NotLicensedException>(Record.Exception(() => typeof(ServiceManager).GetConstructor(Type.EmptyTypes).Invoke(sm, null)).InnerException);
			// DependsOn is set both as a connection option and as the object, pointing at the
			// SmDatabase that renders the SQL.
			sm.SetConnectionOption("DependsOn", "1");
			sm.DependsOn = (SmDatabase)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(SmDatabase));
			((SmDatabase)sm.DependsOn).UseDirect = direct;
			// SqlTables maps each table alias to a table name. Each field carries its alias and
			// column, and number is registered as the key.
			var file = new SmSource("probsummary", "SM", sm.Catalog);
			file.SqlTables["m1"] = "PROBSUMMARYM1";
			file.SqlTables["a1"] = "PROBSUMMARYA1";
			file.SqlTables["a2"] = "PROBSUMMARYA2";
			var number = new SmField("number", file) { TableAlias = "m1", ColumnName = "NUMBER" };
			file.Fields = new Fields { number, new SmField("contact.name", file) { TableAlias = "a1", ColumnName = "CONTACT_NAME" },
				new SmField("description", file) { TableAlias = "a2", ColumnName = "DESCRIPTION" } };
			file.SmKey.Add(new SmPrimaryKey("number", number));
			// Replacing the private _files list makes the data source serve this one file.
			typeof(ServiceManager).GetField("_files", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(sm, new Sources { file });

			var task = DiagramTask(ImportFixture.Solution(), "Problems", Source(14, (DataSourceType)77), "probsummary");
			SourceEntity source = DiagramOver(task, sm).Sources[0];
			// The filter uses the file's field names in brackets. ServerFilter puts it into the
			// SQL sent to the database.
			source.Filter = filter;
			source.ServerFilter = true;
			// Every field becomes a selected item whose name and caption are the field's name.
			foreach (DSField f in file.Fields)
				ImportFixture.New<SourceItemEntity>(SourceItemFieldIndex.Name, f.Name, SourceItemFieldIndex.Caption, f.Name, SourceItemFieldIndex.IsSelected, true).Source = source;
			return source;
		}

		[Fact]
		public void ServiceManagerServerFilterNamesTheColumnInItsTable()
		{
			SourceEntity source = ServiceManagerFile(false, "[contact.name] = 'x'");
			string sql = new LORBEFEN.CodeLibrary.SQLBuilder(source.Diagram).BaseQuery(source, null);
			// Example: [contact.name] is rewritten to its table alias and column, giving
			// a1.[CONTACT_NAME].
			Assert.EndsWith("WHERE a1.[CONTACT_NAME] = 'x'", sql.Trim());
		}

		[Fact]
		public void ServiceManagerDirectImportStreamsTheColumnsUnderTheItemNames()
		{
			SourceEntity source = ServiceManagerFile(true, "");
			string streamed = null;
			// The callback receives each query that would be streamed, and the test keeps the last
			// one.
			new LORBEFEN.CodeLibrary.SQLBuilder(source.Diagram).RawImportFiltered((query, table) => streamed = query);
			// The column is aliased with the item's name, so rows arrive under the names the
			// diagram uses.
			Assert.Contains("a1.[CONTACT_NAME] [contact.name]", streamed);
		}

		[Fact]
		public void EmailStepIsRefusedAtTheEmailReaderLicence()
		{
			var solution = ImportFixture.Solution();
			var mail = ImportFixture.Task(solution, "Mail", "Email");
			var mapping = ImportFixture.New<MappingEntity>(MappingFieldIndex.Source, "Users", MappingFieldIndex.Target, "Mail");
			var ct = ImportFixture.New<ConsolidationTaskEntity>();
			ct.Task = mail;
			ct.Mapping = mapping;

			Assert.IsType<NotLicensedException>(ImportFixture.Run(solution,
				() => new Performer(Context.Empty).Perform_email(ImportFixture.Step("<none>"), mail)));
		}

		/// <summary>The tasks of a data source's mails join DataSource through Email, so its RowID can filter them.</summary>
		[Fact]
		public void TasksOfADataSourcesMailsJoinTheDataSourceThroughEmail()
		{
			var capture = new StartAndSchedulingTests.CommandCapture();
			var tasks = new LORBEFEN.CollectionClasses.TaskCollection { Transaction = capture };
			// The collection uses the capture as its transaction, so the generated command is
			// recorded even though the call throws.
			Assert.Throws<InvalidOperationException>(() => tasks.GetMultiManyToManyUsingDataSourceCollectionViaEmail(new DataSourceEntity { RowID = 11 }));
			Assert.Contains("INNER JOIN [dbo].[Email] ON [dbo].[Task].[RowID] = [dbo].[Email].[TaskID] INNER JOIN [dbo].[DataSource] ON [dbo].[DataSource].[RowID] = [dbo].[Email].[DataSourceID]", capture.Last.CommandText);
		}

		[Fact]
		public void InfraStepIsRefusedAtItsDataSource()
		{
			// The global certificate validation callback is saved and restored in finally, so
			// anything the Infra step sets doesn't reach other tests.
			var callback = ServicePointManager.ServerCertificateValidationCallback;
			try
			{
				var solution = ImportFixture.Solution();
				var infra = ImportFixture.Task(solution, "Calls", "Infra");
				infra.DataSource = Source(12, (DataSourceType)86);
				var mapping = ImportFixture.New<MappingEntity>(MappingFieldIndex.Source, "Users", MappingFieldIndex.Target, "CreateCall");
				var ct = ImportFixture.New<ConsolidationTaskEntity>();
				ct.Task = infra;
				ct.Mapping = mapping;

				Exception e = ImportFixture.Run(solution, () => new Performer(Context.Empty).Perform_infra(ImportFixture.Step("<none>"), infra));
				Assert.Equal("Only datasources of the type InfraDatasource are allowed", e.Message);
				// Calling GetDatasource directly exposes the licence refusal that the step reports
				// only as a type mismatch.
				Assert.Throws<NotLicensedException>(() => infra.DataSource.GetDatasource());   // the cause the message hides
			}
			finally { ServicePointManager.ServerCertificateValidationCallback = callback; }
		}

		[Fact]
		public void BarcodeManagerStepReadsTheXmlAndStopsAtStaging()
		{
			string dir = ImportFixture.TempDir();
			try
			{
				string xml = Path.Combine(dir, "scan.xml");
				// A small document with a created date and one location holding two exp elements,
				// one of them without res.
				File.WriteAllText(xml, "<servicedesk><created>2026-12-01</created><locations>" +
					"<location id=\"L1\"><exp code=\"A\" res=\"1\"/><exp code=\"B\"/></location></locations></servicedesk>");
				var solution = ImportFixture.Solution();
				var task = ImportFixture.Task(solution, "Scans", "BarcodeManager");
				var cis = ImportFixture.New<CustomImportSourceEntity>(CustomImportSourceFieldIndex.ImportReference, xml);
				cis.Task = task;

				ImportFixture.AssertStoppedAtStaging(ImportFixture.Run(solution,
					() => new Performer(Context.Empty).Perform_barcodemanager(ImportFixture.Step("<none>"), task)));

				// Without a file nothing is imported.
				cis.ImportReference = "";
				// With an empty ImportReference, ImportBarcodeManager returns "" without touching
				// a file or staging.
				Assert.Equal("", new Imports(task, Context.Empty).ImportBarcodeManager(cis));
			}
			finally { Directory.Delete(dir, true); }
		}

		[Fact]
		public void BarcodeManagerScansAreImportedBeforeTheDiagramOverThem()
		{
			var solution = ImportFixture.Solution();
			ImportFixture.New<CustomImportSourceEntity>().Task = ImportFixture.Task(solution, "Scans", "BarcodeManager");
			var report = DiagramTask(solution, "Report", null, "_7$IMPORTED_Scans");

			var e = Assert.IsType<NotLicensedException>(ImportFixture.Run(solution,
				() => new Performer(Context.Empty).Perform_diagram(ImportFixture.Step("Recursive=true"), report)));
			// The refusal names BarcodeManager, so the Scans task was reached before Report's own
			// import.
			Assert.StartsWith("BarcodeManager", e.Message);
		}

		[Fact]
		public void CategoryNodeImportAsksStagingForTheCollationFirstAndRecyclesNothingWhenTheValuesCannotBeRead()
		{
			var category = ImportFixture.New<CategoryEntity>();
			var start = ImportFixture.New<CategoryNodeEntity>(CategoryNodeFieldIndex.Caption, "Start");
			var recycle = ImportFixture.New<CategoryNodeEntity>(CategoryNodeFieldIndex.Caption, "Recycle");
			var sales = ImportFixture.New<CategoryNodeEntity>(CategoryNodeFieldIndex.Caption, "Sales");
			sales.Parent = start;
			start.Childs.Add(sales);
			var imports = new Imports(ImportFixture.Task(ImportFixture.Solution(), "Users", "Diagram"), Context.Empty);
			// With the category's collation still unknown, the first thing the import does is
			// query staging for it.
			ImportFixture.AssertStoppedAtStaging(Record.Exception(() => imports.ImportCategoryNodes(category, "_7$IMPORTED_Users", "Dept", start, recycle)));

			// With the collation known, the failed read of the distinct values is passed on and the existing node stays.
			typeof(CategoryEntity).GetField("_isCaseSensitive", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(category, (bool?)false);
			ImportFixture.AssertStoppedAtStaging(Record.Exception(() => imports.ImportCategoryNodes(category, "_7$IMPORTED_Users", "Dept", start, recycle)));
			// Sales stays under Start and Recycle stays empty, so no node was moved when the
			// values could not be read.
			Assert.Same(start, sales.Parent);
			Assert.Empty(recycle.Childs);
		}

		/// <summary>A loopback port nothing listens on: a directory server that is not there, refused at once.</summary>
		private static int ClosedPort()
		{
			// Port 0 lets the system choose a free loopback port. The listener is stopped at once,
			// leaving a port where connections are refused.
			var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		[Fact]
		public void ActiveDirectoryStepSearchesTheDirectoryServer()
		{
			var solution = ImportFixture.Solution();
			var task = ImportFixture.Task(solution, "People", "ActiveDirectory");
			ImportFixture.New<ActiveDirectorySourceEntity>(ActiveDirectorySourceFieldIndex.Host, "127.0.0.1", ActiveDirectorySourceFieldIndex.Port, ClosedPort(),
				ActiveDirectorySourceFieldIndex.DistinguishedName, "dc=example,dc=org", ActiveDirectorySourceFieldIndex.Filter, "(objectClass=person)",
				ActiveDirectorySourceFieldIndex.UserName, "", ActiveDirectorySourceFieldIndex.Password, "", ActiveDirectorySourceFieldIndex.CustomLDAP, "",
				ActiveDirectorySourceFieldIndex.SearchScope, (byte)2, ActiveDirectorySourceFieldIndex.PageSize, 0, ActiveDirectorySourceFieldIndex.MaxResult, 0,
				ActiveDirectorySourceFieldIndex.SelectFields, "").Task = task;

			Exception e = ImportFixture.Run(solution, () => new Performer(Context.Empty).Perform_activedirectory(ImportFixture.Step("<none>"), task));
			// DirectorySearcher on the failure's stack shows the step built a search and sent it
			// to the closed port.
			Assert.Contains("System.DirectoryServices.DirectorySearcher", e.StackTrace);
		}

		[Fact]
		public void LdapStepSkipsTheRootDseEntryAndSearchesTheOthers()
		{
			var solution = ImportFixture.Solution();
			var task = ImportFixture.Task(solution, "People", "LDAP");
			var ldap = ImportFixture.New<LDAPTaskEntity>(LDAPTaskFieldIndex.RootPath, "127.0.0.1", LDAPTaskFieldIndex.DefaultFilter, "(objectClass=person)",
				LDAPTaskFieldIndex.UserName, "", LDAPTaskFieldIndex.Password, "", LDAPTaskFieldIndex.SSPIAuthenticationInd, false, LDAPTaskFieldIndex.MaxResult, 0);
			ldap.Task = task;
			ImportFixture.New<LDAPFieldEntity>(LDAPFieldFieldIndex.Field, "cn", LDAPFieldFieldIndex.Separator, "").LDAPTask = ldap;
			ImportFixture.New<LDAPEntryEntity>(LDAPEntryFieldIndex.Entry, "LDAP://RootDSE").LDAPTask = ldap;
			Action step = () => new Performer(Context.Empty).Perform_ldap(ImportFixture.Step("<none>"), task);

			// Only a RootDSE entry exists, which the step skips, so it finishes without error.
			Assert.Null(ImportFixture.Run(solution, step));   // no server asked, no rows, nothing staged

			ImportFixture.New<LDAPEntryEntity>(LDAPEntryFieldIndex.Entry, "LDAP://127.0.0.1:" + ClosedPort() + "/dc=example,dc=org").LDAPTask = ldap;
			// Once a second entry points at the closed port, the step searches it and fails inside
			// DirectorySearcher.
			Assert.Contains("System.DirectoryServices.DirectorySearcher", ImportFixture.Run(solution, step).StackTrace);
		}

		/// <summary>
		/// The XML import's row reader (internal, so made through its type) over fields as the XML data source derives them
		/// from a schema: root "calls" holding "call" records of an attribute, two elements and an array of items.
		/// </summary>
		private static List<string> ReadXmlRows(string xml)
		{
			// Builds the field tree below: root calls (Array) holds call (Structure), which holds
			// attribute id, elements who and what, and the Array items of item elements.
			var root = new HierarchicalField("calls") { PhysicalName = "calls", FieldType = "Array" };
			var call = new XmlField("calls_call") { ParentField = root, PhysicalName = "call", FieldType = "Structure" };
			root.ChildFields.Add(call);
			var id = new XmlField("call_id") { ParentField = call, PhysicalName = "id", FieldType = "Attribute" };
			var who = new XmlField("call_who") { ParentField = call, PhysicalName = "who", FieldType = "Element" };
			var items = new XmlField("call_items") { ParentField = call, PhysicalName = "items", FieldType = "Array" };
			var item = new XmlField("call_items_item") { ParentField = items, PhysicalName = "item", FieldType = "Element" };
			var what = new XmlField("call_what") { ParentField = call, PhysicalName = "what", FieldType = "Element" };
			call.ChildFields.AddRange(new DSField[] { id, who, items, what });
			items.ChildFields.Add(item);
			var source = new XmlSource("calls", "XML", null) { RootField = root, Fields = new Fields { call, id, who, items, item, what } };
			// The selected order fixes the reader's columns, so GetValue(0) through GetValue(3)
			// give id, who, item and what.
			var selected = new List<DSField> { id, who, item, what };

			// The type is looked up by name with throwOnError true, and constructed from the
			// source, the selected fields and the stream.
			Type readerType = typeof(Imports).Assembly.GetType("LORBEFEN.Datasource.Connector.XmlRowReader", true);
			var rows = new List<string>();
			using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)))
			using (var reader = (System.Data.IDataReader)Activator.CreateInstance(readerType, source, selected, stream))
				while (reader.Read())
					rows.Add(string.Join("|", reader.GetValue(0), reader.GetValue(1), reader.GetValue(2), reader.GetValue(3)));
			return rows;
		}

		[Fact]
		public void XmlRowReaderReadsEmptyElementsAndSkipsComments()
		{
			var rows = ReadXmlRows("<calls><call id=\"1\"><who/><items><item>a</item></items><what>Printer</what></call>" +
				"<call id=\"2\"><!-- moved --><who>Bob</who><items/></call></calls>");
			// In call 1, the empty who gives "". Call 2's comment is skipped, and its empty items
			// and missing what give two empty values.
			Assert.Equal(new[] { "1||a|Printer", "2|Bob||" }, rows);
		}

		[Fact]
		public void XmlRowReaderTurnsEachRecordIntoRowsOnePerArrayItem()
		{
			var rows = ReadXmlRows("<calls><call id=\"1\"><who>Ann</who><items><item>a</item><item>b</item></items><what>Printer</what></call>" +
				"<call id=\"2\"><who>Bob</who><items/></call></calls>");
			// Call 1 has two items, so it yields two rows that repeat id, who and what. Call 2's
			// empty array still yields one row.
			Assert.Equal(new[] { "1|Ann|a|Printer", "1|Ann|b|Printer", "2|Bob||" }, rows);

			// A document of another root is not this source's: no rows.
			Assert.Empty(ReadXmlRows("<orders><call id=\"1\"/></orders>"));
		}

		/// <summary>Statistics that keep the values set on them.</summary>
		private class KeptStatistics : IStatistics
		{
			/// <summary>
			/// Values stored through the set-only indexer are kept in Values, and Contains reports
			/// them. Every other member does nothing.
			/// </summary>
			public readonly Dictionary<StatisticsKey, object> Values = new Dictionary<StatisticsKey, object>();
			public object this[StatisticsKey key] { set { Values[key] = value; } }
			public void Clear() { }
			public void WriteAudit() { }
			public void Start(StatisticsKey name) { }
			public void Stop(StatisticsKey name) { }
			public void Commit() { }
			public bool Contains(StatisticsKey name) { return Values.ContainsKey(name); }
			public void Push(StatisticsFactory.EntityType type) { }
			public void Pop(StatisticsKey name) { }
			public bool IsRecursive { get; set; }
		}

		[Fact]
		public void FailedRecursiveImportIsRecordedAsFailed()
		{
			var solution = ImportFixture.Solution();
			ImportFixture.New<CustomImportSourceEntity>().Task = ImportFixture.Task(solution, "Users", "TextFile");
			var report = DiagramTask(solution, "Report", null, "_7$IMPORTED_Users");
			var statistics = new KeptStatistics();

			// Users is refused at its import licence, so the import of Report fails.
			Assert.IsType<NotLicensedException>(ImportFixture.Run(solution,
				() => new Imports(report, new Context(false) { Statistics = statistics }).RecursiveImport(report, true, RecurseFlags.ForceRecurse)));
			// The failure is expected to be recorded under ImportSourceResult with the prefix
			// "FAIL: ", even though the exception still propagates to the caller.
			Assert.StartsWith("FAIL: ", (string)statistics.Values[StatisticsKey.ImportSourceResult]);
		}
	}
}
