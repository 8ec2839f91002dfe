using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.IO;
using LORBEFEN;
using LORBEFEN.Datasource;
using LORBEFEN.Processing.DataWriter;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing;
using Xunit;

namespace ICM.Tests
{
	/// <summary>Consolidation into a target (job 19): the step dispatch and the streamed compare.</summary>
	public class ConsolidationTests
	{
		/// <summary>A task with one consolidation task, as the repository would hand it over.</summary>
		private static TaskEntity TaskWithConsolidation(string classname)
		{
			TaskEntity task = ImportFixture.Task(ImportFixture.Solution(), "T1", classname);
			ImportFixture.New<ConsolidationTaskEntity>(ConsolidationTaskFieldIndex.Options, "datasource=Persons").Task = task;
			return task;
		}

		[Fact]
		public void ConsolidationStepIsRefusedAtTheLicenceForEveryTargetKind()
		{
			var kinds = new Dictionary<string, string>
			{
				{ "consolidation", "TableConsolidation" }, { "oracleconsolidation", "TableConsolidationOracle" },
				{ "textfileconsolidation", "TextFileConsolidation" }, { "topdeskconsolidation", "TOPdeskConsolidation" },
				{ "topdesk2consolidation", "TOPdesk2Consolidation" }, { "topdeskapiconsolidation", "TOPdeskAPIConsolidation" },
				{ "servicedeskconsolidation", "ServiceDeskConsolidation" }, { "ucmdbconsolidation", "uCMDBConsolidation" },
				{ "servicemanagerconsolidation", "ServiceManagerConsolidation" }, { "assetmanagerconsolidation", "AssetManagerConsolidation" },
				{ "syllabusplusconsolidation", "SyllabusPlusConsolidation" }, { "xmlconsolidation", "XmlConsolidation" },
				{ "planonconsolidation", "PlanonConsolidation" },
			};
			var performer = new Performer(new Context(false));
			foreach (var kind in kinds)
			{
				// As Performer.ExecuteStep finds the step method: Perform_<ClassName.ToLower()>(step, task).
				MethodInfo mi = typeof(Performer).GetMethod("Perform_" + kind.Key, new[] { typeof(ScheduleStepEntity), typeof(TaskEntity) });
				Assert.NotNull(mi);
				var step = new ScheduleStepEntity { Options = "Automatic=true,InsertItems=true" };
				var e = Assert.Throws<TargetInvocationException>(() => mi.Invoke(performer, new object[] { step, TaskWithConsolidation(kind.Key) }));
				var refused = Assert.IsType<qx.license.NotLicensedException>(e.InnerException);
				Assert.StartsWith(kind.Value + " ", refused.Message);
			}
		}

		[Fact]
		public void RelationStepIsRefusedAtTheLicence()
		{
			// Job 20: attributes off, relations on; each relation pass creates its service, which checks the licence.
			var performer = new Performer(new Context(false));
			var kinds = new Dictionary<string, string>
			{
				{ "assetmanagerconsolidation", "AssetManagerConsolidation" }, { "syllabusplusconsolidation", "SyllabusPlusConsolidation" },
				{ "topdeskapiconsolidation", "TOPdeskAPIConsolidation" },
				// Each TOPdesk kind deletes its links through its own service, as it consolidates.
				{ "topdeskconsolidation", "TOPdeskConsolidation" }, { "topdesk2consolidation", "TOPdesk2Consolidation" },
			};
			foreach (var kind in kinds)
			{
				var step = new ScheduleStepEntity { Options = "Attributes=false,Relations=true,UnrelateItems=true" };
				MethodInfo mi = typeof(Performer).GetMethod("Perform_" + kind.Key, new[] { typeof(ScheduleStepEntity), typeof(TaskEntity) });
				var e = Assert.Throws<TargetInvocationException>(() => mi.Invoke(performer, new object[] { step, TaskWithConsolidation(kind.Key) }));
				Assert.StartsWith(kind.Value + " ", Assert.IsType<qx.license.NotLicensedException>(e.InnerException).Message);
			}
		}

		// ---- CompareContext: the merge of the sorted source and target reads (ConsolidationEngine.ProcessInputs) ----

		private static IDataReaderEx Reader(string[] columns, params object[][] rows)
		{
			var table = new DataTable();
			for (int c = 0; c < columns.Length; c++)
			{
				Type type = typeof(object);
				foreach (object[] r in rows)
				{
					if (r[c] != null && r[c] != DBNull.Value) { type = r[c].GetType(); break; }
				}
				table.Columns.Add(columns[c], type);
			}
			foreach (object[] r in rows)
			{
				object[] values = new object[r.Length];
				for (int c = 0; c < r.Length; c++) values[c] = r[c] ?? DBNull.Value;
				table.Rows.Add(values);
			}
			return new DataReaderEx(table.CreateDataReader());
		}

		private static object[] Row(params object[] values) { return values; }

		private static string S(object value) { return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture); }

		/// <summary>Runs the compare loop as ProcessInputs does and tells what became of each row (first column named).</summary>
		private static string Merge(IDataReaderEx source, IDataReaderEx target, int keys, FieldCompareOptions options,
			NullKeyHandling nullKeys = NullKeyHandling.DontMove, string decimalSeparator = ".", int[] manSource = null, int[] manOrElseTarget = null)
		{
			int[] key = new int[keys];
			var opts = new FieldCompareOptions[keys];
			for (int i = 0; i < keys; i++) { key[i] = i; opts[i] = options; }
			var ctx = new CompareContext(source, target, key, key, opts, nullKeys, decimalSeparator, new Context(false),
				manSource ?? new int[0], manOrElseTarget ?? new int[0]);
			var result = new List<string>();
			int guard = 0;
			while (ctx.SourceOrTargetAvailable && guard++ < 100)
			{
				CompareResult compare = ctx.CompareKeys();
				bool empty = ctx.CheckMandatory(ctx.MandatorySource, ctx.SourceValues, null)
					|| ctx.CheckMandatory(ctx.MandatorySourceOrElseTarget, ctx.SourceValues, ctx.TargetValues);
				switch (compare)
				{
					case CompareResult.Insert:
						result.Add((empty ? "E" : "I") + S(ctx.SourceValues[0]));
						ctx.AdvanceSource();
						break;
					case CompareResult.Update:
					case CompareResult.UpdateKeepSource:
						result.Add((empty ? "E" : "U") + S(ctx.SourceValues[0]) + "=" + S(ctx.TargetValues[0]));
						if (compare == CompareResult.Update) ctx.AdvanceSource();
						ctx.AdvanceTarget();
						break;
					case CompareResult.Delete:
						result.Add("D" + S(ctx.TargetValues[0]));
						ctx.AdvanceTarget();
						break;
					case CompareResult.SourceDupEx:
					case CompareResult.SourceNullKeyEx:
						result.Add((compare == CompareResult.SourceDupEx ? "X" : "N") + S(ctx.SourceValues[0]));
						ctx.AdvanceSource();
						break;
					case CompareResult.SkipTarget:
						result.Add("S" + S(ctx.TargetValues[0]));
						ctx.AdvanceTarget();
						break;
					default:
						throw new InvalidOperationException(compare.ToString());
				}
			}
			return string.Join(" ", result);
		}

		[Fact]
		public void StreamedCompareClassifiesInsertsUpdatesDeletesAndDuplicates()
		{
			// Keys sorted as the engine's ORDER BY: upper-cased, ordinal.
			var source = Reader(new[] { "K", "V" }, Row("a", "1"), Row("b", "2"), Row("B", "dup"), Row("d", "4"), Row("e", "5"));
			var target = Reader(new[] { "K", "V" }, Row("B", "x"), Row("C", "x"), Row("D", "x"), Row("d", "y"));
			Assert.Equal("Ia Ub=B XB DC Ud=D Ud=d Ie", Merge(source, target, 1, FieldCompareOptions.None));

			// Case-sensitive: "A" and "a" differ and sort ordinally; guids still compare upper-cased; CR LF equals CR.
			Guid g = Guid.NewGuid();
			source = Reader(new[] { "K" }, Row("A"), Row("b"));
			target = Reader(new[] { "K" }, Row("a"), Row("b"));
			Assert.Equal("IA Da Ub=b", Merge(source, target, 1, FieldCompareOptions.CaseSensitive));
			source = Reader(new[] { "K" }, Row(g));
			target = Reader(new[] { "K" }, Row(g.ToString().ToLowerInvariant()));
			Assert.Equal("U" + g + "=" + g.ToString().ToLowerInvariant(), Merge(source, target, 1, FieldCompareOptions.CaseSensitive));
			source = Reader(new[] { "K" }, Row("x\r\ny"));
			target = Reader(new[] { "K" }, Row("x\ry"));
			Assert.StartsWith("U", Merge(source, target, 1, FieldCompareOptions.NewLineCorrection));
		}

		[Fact]
		public void NullKeysAreMovedAsTheDataSourceOptionSays()
		{
			Func<IDataReaderEx> source = () => Reader(new[] { "K", "K2" }, Row(null, 1), Row("", 2), Row("a", null), Row("b", 3));
			Func<IDataReaderEx> target = () => Reader(new[] { "K", "K2" }, Row(null, null), Row("b", 3));
			var asNull = FieldCompareOptions.TreatEmptyAsNull;

			// Any null key column: source row to the exceptions, target row skipped ("" counts as null here).
			Assert.Equal("N N Na S Ub=b", Merge(source(), target(), 2, asNull, NullKeyHandling.MoveIfAny));
			// Only when all key columns are null: the (null, null) target row is skipped, the others compare.
			Assert.Equal("S I I Ia Ub=b", Merge(source(), target(), 2, asNull, NullKeyHandling.MoveIfAll));
			// Don't move: null keys sort first and are compared like values.
			Assert.Equal("D I I Ia Ub=b", Merge(source(), target(), 2, asNull, NullKeyHandling.DontMove));

			// The SQL compare's script for null keys asks once for a source column that two key mappings name.
			MappingEntity mapping = Mapping("K:TK:3", "K:TK2:3");
			mapping.Task.Add(ImportFixture.Task(ImportFixture.Solution(), "T1", "consolidation"));
			string sql = new SQLDiff((IConsolidationService)new ServiceProxy(mapping).GetTransparentProxy()).FetchNullsInKeyTable();
			Assert.Contains("from [_0$IMPORTED_Src] where  [K] is null " + Environment.NewLine, sql);
		}

		[Fact]
		public void MandatoryFieldsAndDecimalSeparator()
		{
			// Field M must be filled by the source; field O by the source or else by the matched target row
			// (given as its source and its target position, as ConsolidationEngine gives it).
			var source = Reader(new[] { "K", "M", "O" }, Row(1, "", "o"), Row(2, "m", ""), Row(3, "m", ""), Row(4, "m", ""));
			var target = Reader(new[] { "K", "O", "M" }, Row(2, "t", ""), Row(3, "", "t"));
			Assert.Equal("E1 U2=2 E3=3 E4", Merge(source, target, 1, FieldCompareOptions.None, manSource: new[] { 1 }, manOrElseTarget: new[] { 2, 1 }));

			// Numeric keys of differing types under the same name are sorted as text by the ORDER BY; under other names as numbers.
			Assert.Equal("I10 U9=9", Merge(Reader(new[] { "K" }, Row(10), Row(9)), Reader(new[] { "K" }, Row(9L)), 1, FieldCompareOptions.None));
			Assert.Equal("U9=9 I10", Merge(Reader(new[] { "K" }, Row(9), Row(10)), Reader(new[] { "N" }, Row(9L)), 1, FieldCompareOptions.None));

			// Numbers compared with text keys are written with the server's decimal separator.
			source = Reader(new[] { "K" }, Row(1.5m), Row(10));
			target = Reader(new[] { "K" }, Row("1,5"), Row("10"));
			Assert.Equal("U1.5=1,5 U10=10", Merge(source, target, 1, FieldCompareOptions.None, decimalSeparator: ","));
		}

		// ---- SQLDiff: the SQL compare (the path of mappings without OptimizedCompare) ----

		/// <summary>Answers the few service members that SQLDiff reads; the real services cannot be made without a licence.</summary>
		private class ServiceProxy : System.Runtime.Remoting.Proxies.RealProxy
		{
			private readonly MappingEntity _mappings;
			public ServiceProxy(MappingEntity mappings) : base(typeof(IConsolidationService)) { _mappings = mappings; }

			public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
			{
				var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
				object ret;
				switch (call.MethodName)
				{
					case "get_Mappings": ret = _mappings; break;
					case "get_ConsolidationPrefix": ret = "TB_"; break;
					case "get_UpdateTableName": ret = "UPD"; break;
					case "get_InsertTableName": ret = "INS"; break;
					case "get_DeleteTableName": ret = "DEL"; break;
					case "get_PrimaryKeyRequired": ret = false; break;
					default: throw new NotSupportedException(call.MethodName);
				}
				return new System.Runtime.Remoting.Messaging.ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
			}
		}

		private static MappingEntity Mapping(params string[] links)
		{
			var mapping = ImportFixture.New<MappingEntity>(MappingFieldIndex.Source, "Src", MappingFieldIndex.Target, "Tgt", MappingFieldIndex.Options, "");
			foreach (string link in links)
			{
				string[] p = link.Split(':');   // source:target:mappingType:options
				ImportFixture.New<MappingLinkEntity>(MappingLinkFieldIndex.SourceColumn, p[0], MappingLinkFieldIndex.TargetColumn, p[1],
					MappingLinkFieldIndex.MappingType, int.Parse(p[2]), MappingLinkFieldIndex.Options, p.Length > 3 ? p[3] : "",
					MappingLinkFieldIndex.ConditionalColumn, "").Mapping = mapping;
			}
			return mapping;
		}

		[Fact]
		public void SqlCompareSelectsUpdatesInsertsAndDeletesOnTheKeys()
		{
			// K is the key, V a plain column, D display only.
			var service = (IConsolidationService)new ServiceProxy(Mapping("K:TK:3", "V:TV:0", "D:TD:6")).GetTransparentProxy();
			var diff = new SQLDiff(service);
			string update = diff.UpdateListSQL, insert = diff.InsertListSQL, delete = diff.DeleteListSQL;

			Assert.Contains("SELECT A.[K] S0, B.[TK] T0, A.[V] S1, B.[TV] T1,  IDENTITY (int) AS ICM_RowID, (CAST(0 as int)) AS [__$ICM_Changed$] \r\nINTO [UPD]", update);
			Assert.Contains("FROM [_0$IMPORTED_Src] A\r\nINNER MERGE JOIN [_0$IMPORTED_TB_Tgt] B ON A.ICM_KEY0 = B.ICM_KEY0 \r\nLEFT MERGE JOIN _0$_TMP T ON A.[K] = T.[K] \r\n", update);
			Assert.Contains("SELECT A.[K] S0, A.[V] S1,  IDENTITY (int) AS ICM_RowID \r\nINTO [INS]", insert);
			Assert.Contains("LEFT MERGE JOIN [_0$IMPORTED_TB_Tgt] B ON A.ICM_KEY0 = B.ICM_KEY0 \r\nLEFT JOIN _0$_TMP T ON A.[K] = T.[K] \r\n WHERE B.ICM_KEY0 IS NULL \r\n", insert);
			Assert.Contains("SELECT A.[TK] T0, A.[TV] T1,  IDENTITY (int) AS ICM_RowID \r\nINTO [DEL]\r\nFROM [_0$IMPORTED_TB_Tgt] A\r\nLEFT JOIN [_0$IMPORTED_Src] B ON A.ICM_KEY0 = B.ICM_KEY0 \r\n", delete);
			Assert.Contains("WHERE B.ICM_KEY0 IS NULL AND T.[K] IS NULL \r\n", delete);
			foreach (string sql in new[] { update, insert, delete }) Assert.DoesNotContain("[D]", sql);
			// A batch adds each key combination once to the key table, though several rows share it.
			Assert.Contains("SELECT DISTINCT TOP 100  S.[K] from [_0$IMPORTED_Src] S", diff.FillkeyTableSQLWithSource("KEYS", 100));
			Assert.Contains("SELECT DISTINCT TOP 100  S.[TK] from [_0$IMPORTED_TB_Tgt] S", diff.FillkeyTableSQLWithTarget("KEYS", 100));

			// Compared as is (no ICM_KEY column): the key columns join directly.
			service = (IConsolidationService)new ServiceProxy(Mapping("K:TK:3:HandleAsIs=True")).GetTransparentProxy();
			Assert.Contains("ON B.[K] = A.[TK] \r\n", new SQLDiff(service).DeleteListSQL);
			Assert.Contains("ON A.[K] = B.[TK] \r\n", new SQLDiff(service).InsertListSQL);
		}

		[Fact]
		public void SqlCompareAddsOnlyNewDuplicatesToAnExistingExceptionTable()
		{
			MappingEntity mapping = Mapping("K:TK:3", "V:TV:0");
			mapping.Task.Add(ImportFixture.Task(ImportFixture.Solution(), "T1", "consolidation"));
			string sql = new SQLDiff((IConsolidationService)new ServiceProxy(mapping).GetTransparentProxy()).TempAndExceptionsSQL;
			// The duplicates already in the exception table (E) are left out.
			Assert.Contains("LEFT JOIN [_0$IMPORTED_TB_T1_EXCEPTIONS] E ON E.[K] = TMP.[K] \r\n\tWHERE E.[K] IS NULL \r\nEND", sql);
		}

		[Fact]
		public void ManualConsolidationCountsChangesOfRowsToExport()
		{
			// K is the key, V a manual column whose value differs between source (S1) and target (T1).
			MappingEntity mapping = Mapping("K:TK:3", "V:TV:0");
			Func<UpdateAction, bool> changed = action =>
			{
				var pivot = new Pivot(new[] { "S0", "T0", "S1", "T1" }, new object[] { "1", "1", "new", "old" }, mapping.MappingLink, false, false) { Action = action };
				pivot.CalcChanges(false, true, false);
				return pivot.GetChanged(1);
			};
			// Manual runs export the rows set to export once or always (the rows the engine makes pivots for) ...
			Assert.True(changed(UpdateAction.ExportOnce));
			Assert.True(changed(UpdateAction.PersistSetting));
			// ... and not those set to be ignored.
			Assert.False(changed(UpdateAction.IgnoreAlways));
		}

		[Fact]
		public void TableConsolidationIndexNamesTheKeyColumnsAndNotTheirCaptions()
		{
			// The target table Persons has the items PersId and PersName, captioned Id and Name as the links name them.
			MappingEntity mapping = Mapping("K:Id:3", "V:Name:0");
			SolutionEntity solution = ImportFixture.Solution();
			var diagram = ImportFixture.New<DiagramEntity>();
			diagram.Task = ImportFixture.Task(solution, "Tgt", "Diagram");
			var persons = ImportFixture.New<SourceEntity>(SourceFieldIndex.Name, "Persons");
			persons.Diagram = diagram;
			foreach (string item in new[] { "PersId:Id", "PersName:Name" })
				ImportFixture.New<SourceItemEntity>(SourceItemFieldIndex.Name, item.Split(':')[0], SourceItemFieldIndex.Caption, item.Split(':')[1],
					SourceItemFieldIndex.IsSelected, true).Source = persons;
			var ct = ImportFixture.New<ConsolidationTaskEntity>(ConsolidationTaskFieldIndex.Options, "createClusteredIndex=true");
			ct.Task = ImportFixture.Task(solution, "T1", "consolidation");
			ct.Mapping = mapping;
			// The service, made without its (licence-checking) constructor; StartConsolidate runs the SQL built here.
			var table = (TableConsolidation)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(TableConsolidation));
			typeof(MappingMetaEngine).GetField("_mappings", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(table, mapping);
			typeof(MappingMetaEngine).GetField("_sourceItemMappings", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(table, new System.Collections.Hashtable());
			string sql = null;
			Assert.Null(ImportFixture.Run(solution, () => sql = (string)typeof(TableConsolidation).GetMethod("getCreateIndexString", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, null)));
			Assert.EndsWith("CREATE INDEX[Persons_PersId_idx] ON [Persons]([PersId]) ON [PRIMARY]", sql);
		}

		[Fact]
		public void OracleConsolidationWritesOnlyAWholeTimestampAsADate()
		{
			// K is the key, V a column; formatValue writes V's new value (S1) into the SQL of the regular Oracle path.
			MappingEntity mapping = Mapping("K:TK:3", "V:TV:0");
			var oracle = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(TableConsolidationOracle));
			MethodInfo format = typeof(TableConsolidationOracle).GetMethod("formatValue", BindingFlags.Instance | BindingFlags.NonPublic);
			Func<object, object, string> value = (source, target) => (string)format.Invoke(oracle, new object[] {
				new Pivot(new[] { "S0", "T0", "S1", "T1" }, new object[] { "1", "1", source, target }, mapping.MappingLink, false, false), 1 });
			Assert.Equal("to_timestamp('2020-01-31 10:00:00.000', 'YYYY.MM.DD HH24:MI:SS.FF3')", value("2020.01.31 10:00:00.000", "old"));
			// Text around a timestamp stays quoted text; into a date column its quotes are doubled too.
			Assert.Equal("'2020.01.31 10:00:00.000 o''clock'", value("2020.01.31 10:00:00.000 o'clock", "old"));
			Assert.Equal("to_timestamp('2020-01-31 10:00:00.000 o''clock', 'YYYY.MM.DD HH24:MI:SS.FF3')", value("2020.01.31 10:00:00.000 o'clock", new DateTime(2020, 1, 1)));
			// An emptied date is written as empty text, which Oracle takes as NULL.
			Assert.Equal("''", value(null, new DateTime(2020, 1, 1)));
		}

		[Fact]
		public void TOPdeskCustomUrlTemplateNamesTheSourceColumnsItIsFilledFrom()
		{
			// The service, made without its (licence-checking) constructor; a custom URL fills $(SRC_<source column>).
			var topdesk = (TOPdeskConsolidation)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(TOPdeskConsolidation));
			typeof(MappingMetaEngine).GetField("_mappings", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(topdesk, Mapping("K:TK:3", "V:TV:0"));
			Assert.EndsWith("&field0=TK&value0=$(SRC_K)&field1=TV&value1=$(SRC_V)", topdesk.GenerateInsertUrlParamsTemplate(false));
		}

		// ---- ServiceDesk consolidation: the mapping's fields as read from the repository ----

		/// <summary>The repository database: SQL Server's SQL, whose label table has a language and a language-pack column.</summary>
		private class RepositoryDatabase : DatasourceBase
		{
			public List<string> Sql;
			public override LocalizedSQL LocalizedSQL { get { return new LocalizedSQLServer("SD", 10); } }
			public override string FormatSQL(Query query, LORBEFEN.CodeLibrary.SQLBuilder.FormatContext ctx = null) { return query.ToString(LocalizedSQL); }
			public override DSSource FindDSSource(string name, string owner) { return new DSSource(name, "dbo", null); }
			public override DataTable ExecuteTable(string query)
			{
				Sql.Add(query);
				var table = new DataTable();
				if (!query.Contains("COL_NAME") || !query.Contains("_lng")) return table;   // no subtype columns
				table.Columns.Add("TAB_NAME");
				table.Columns.Add("COL_NAME");
				table.Rows.Add("rep_labels_locale", "lal_lng_oid");
				table.Rows.Add("rep_labels_locale", "lal_lngpack_na");
				return table;
			}
			public override Sources GetSources(string sourceGroup) { return null; }
			public override string[] SourceGroups { get { return new string[0]; } }
			public override Fields GetFields(DSSource source) { return null; }
			public override Owners GetOwners() { return null; }
		}

		/// <summary>The ServiceDesk data source made without its licence (its constructor runs on it and is refused), over the repository database.</summary>
		private static SDDataSource ServiceDesk(out RepositoryDatabase db)
		{
			var sd = (SDDataSource)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(SDDataSource));
			Record.Exception(() => typeof(SDDataSource).GetConstructor(Type.EmptyTypes).Invoke(sd, null));
			sd.SetConnectionOption("DependsOn", "1");
			db = (RepositoryDatabase)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(RepositoryDatabase));
			db.Sql = new List<string>();
			sd.DependsOn = db;
			return sd;
		}

		[Fact]
		public void ServiceDeskMappingFieldsAreReadForTheEntityInTheLanguagePack()
		{
			RepositoryDatabase db;
			SDDataSource sd = ServiceDesk(out db);
			sd.SetConnectionOption("LanguagePack", "EN");

			Assert.Empty(new SDMapping("Persons", "Person", "42", "7", sd).GetSDMappingFields());
			string sql = db.Sql[db.Sql.Count - 1];
			// The entity's attributes, with labels of the language pack (a4 is the label table).
			Assert.Contains("WHERE  (  a0.[rea_ree_oid] = '42' AND a0.[rea_name] IS NOT NULL AND ", sql);
			Assert.Contains("AND  upper(a4.[lal_lngpack_na]) like upper('%EN%')) \r\n", sql);
		}

		/// <summary>Attributes in a table that has no relation from the entity's table are left out, and leave no join behind.</summary>
		[Fact]
		public void ServiceDeskQueryLeavesNoJoinWithoutARelation()
		{
			SDDataSource sd = ServiceDesk(out _);
			// The entity's key is in persons; two of its attributes are in person_ext, which the repository relates to nothing.
			var person = new cEntity(sd, "Person", "7", null);
			var persons = new cTable("persons", "1", "7");
			var ext = new cTable("person_ext", "2", "7");
			new cColumnAttribute(person, person, "21", "id") { Column = persons.addColumn("per_oid", "Id", "11", null) };
			new cColumnAttribute(person, person, "30", "phone") { Column = ext.addColumn("pex_phone", "Phone", "21", null) };
			new cColumnAttribute(person, person, "31", "mail") { Column = ext.addColumn("pex_mail", "Mail", "22", null) };

			// As CollectQuery gathers it, short of the names' correction by the catalog (none here); the repository relates no tables.
			var collector = new cSqlCollector { Relations = new System.Collections.Hashtable() };
			foreach (cAttributeBase a in person.AttributesList) a.SelectedAttribute = true;
			person.CollectSql(collector, new System.Collections.ArrayList { "21", "30", "31" }, true);
			Query query = collector.Query;
			Assert.Empty(query.From.Joins);
			Assert.Equal(new[] { "per_oid" }, query.Select.Fields.ConvertAll(f => ((Field)f).Column).ToArray());
		}

		// ---- XML consolidation's writer ----

		private static HierarchicalField Field(string name, string type, HierarchicalField parent)
		{
			var f = new HierarchicalField(name) { PhysicalName = name.ToLowerInvariant(), FieldType = type, ParentField = parent };
			if (parent != null) parent.ChildFields.Add(f);
			return f;
		}

		private static string WriteXml(bool ignoreEmpty, bool preserveStructure, bool append, Dictionary<string, object> record)
		{
			var root = Field("Persons", "Structure", null);
			var person = Field("Person", "Structure", root);
			Field("Id", "Attribute", person);
			Field("Name", "Element", person);
			Field("Phone", "Element", person);
			Field("Street", "Element", Field("Address", "Structure", person));
			var source = new XmlSource("persons", "", null) { RootField = root };
			var ms = new MemoryStream();
			new XmlRecordWriter(ms, ignoreEmpty, preserveStructure, append).TranslateToXmlDocument(source, record);
			return new StreamReader(new MemoryStream(ms.ToArray())).ReadToEnd();
		}

		[Fact]
		public void XmlRecordWriterWritesARecordAlongTheFieldTree()
		{
			var record = new Dictionary<string, object> { { "Id", 7 }, { "Name", "A&B" } };
			Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?><persons><person id=\"7\"><name>A&amp;B</name><phone /><address><street /></address></person></persons>",
				WriteXml(false, false, false, record));
			// Ignoring empty fields: a container is kept only when a direct child is in the record; appending drops the declaration.
			Assert.Equal("<persons><person id=\"7\"><name>A&amp;B</name></person></persons>", WriteXml(true, false, true, record));
			// Preserving the structure keeps empty containers.
			Assert.Equal("<persons><person id=\"7\"><name>A&amp;B</name><address /></person></persons>", WriteXml(true, true, true, record));
		}

		[Fact]
		public void XmlRecordWriterWritesAttributesBeforeValueAndChildElements()
		{
			// The attributes follow the element's value and a child element in the field tree, as in an XSD.
			var person = Field("Person", "Structure", null);
			var name = Field("Name", "Element", person);
			Field("Lang", "Attribute", name);
			Field("Id", "Attribute", person);
			var source = new XmlSource("persons", "", null) { RootField = person };
			var ms = new MemoryStream();
			new XmlRecordWriter(ms, false, false, true).TranslateToXmlDocument(source, new Dictionary<string, object> { { "Id", 7 }, { "Name", "Ann" }, { "Lang", "en" } });
			Assert.Equal("<person id=\"7\"><name lang=\"en\">Ann</name></person>", new StreamReader(new MemoryStream(ms.ToArray())).ReadToEnd());
		}

		[Fact]
		public void XmlConsolidationHandsTheWriterEveryAttributeOfTheSchema()
		{
			string dir = ImportFixture.TempDir();
			try
			{
				// Only the name is mapped: the id attribute stays out of the record.
				MappingEntity mapping = Mapping("N:Name:0");
				var ct = ImportFixture.New<ConsolidationTaskEntity>(ConsolidationTaskFieldIndex.Options, "targetpath=" + dir + "\0output=%P/%X.%E\0ignoreempty=true");
				ct.Task = ImportFixture.Task(ImportFixture.Solution(), "T1", "xmlconsolidation");
				ct.Mapping = mapping;
				var person = Field("Person", "Structure", Field("Persons", "Structure", null));
				var target = new XmlSource("Tgt", "", null) { RootField = person.ParentField, Fields = new Fields { person, Field("Id", "Attribute", person), Field("Name", "Element", person) } };
				// The service, made without its (licence-checking) constructor, over the mapping and its XSD source.
				var xml = (XmlConsolidation)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(XmlConsolidation));
				typeof(MappingMetaEngine).GetField("_mappings", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(xml, mapping);
				typeof(XmlConsolidation).GetField("_target", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(xml, target);
				var insert = new Pivot(new[] { "S0" }, new object[] { "Ann" }, mapping.MappingLink, false, false);

				xml.StartConsolidate();
				xml.ConsolidateInserts(ModificationType.Insert, new ConsolidationActions(new List<Pivot> { insert }), ConsolidateType.None, new ProgressEntryBase(null));
				xml.FinishConsolidate();
				Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?><Tgt><persons><person id=\"\"><name>Ann</name></person></persons></Tgt>",
					File.ReadAllText(Path.Combine(dir, "Tgt.xml")));
			}
			finally { Directory.Delete(dir, true); }
		}

		// ---- Audit (job 30): the rows the audit writer bulk-copies into AuditAttribute ----

		[Fact]
		public void AuditReaderHandsOnEveryBatchUnderItsAuditID()
		{
			var reader = new AuditDataReader(typeof(AuditAttributeEntity), 42, (int)LORBEFEN.AuditAttributeFieldIndex.AmountOfFields);
			var producer = new System.Threading.Thread(() =>
			{
				for (int b = 0; b < 3; b++)
				{
					var batch = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
					for (int i = 0; i < 2; i++) batch.Add(new AuditAttributeEntity { Key = "k" + b, AttributeName = "a" + i, OldValue = "o", NewValue = "n" });
					reader.AddAudits(batch);
					System.Threading.Thread.Sleep(5);
				}
				reader.AddAudits(new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>());
				reader.Stop();
			});
			producer.Start();
			var read = new List<string>();
			while (reader.Read())
			{
				Assert.Equal(42, reader.GetValue((int)LORBEFEN.AuditAttributeFieldIndex.AuditID));
				read.Add(reader.GetValue((int)LORBEFEN.AuditAttributeFieldIndex.Key) + "." + reader.GetValue((int)LORBEFEN.AuditAttributeFieldIndex.AttributeName));
			}
			producer.Join();
			Assert.Equal("k0.a0 k0.a1 k1.a0 k1.a1 k2.a0 k2.a1", string.Join(" ", read));
		}
	}
}
