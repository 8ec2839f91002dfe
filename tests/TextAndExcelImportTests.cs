/*
 * Tests the text-file and Excel import steps against entity graphs built in memory instead of
 * fetched from the repository. ImportFixture.New creates an entity, marks its relations as
 * fetched, and fills fields from index/value pairs. Run installs the solution and table prefix the
 * way the performer does, records whatever the step throws, and restores both settings. Most steps
 * are expected to run until they open the staging database, which AssertStoppedAtStaging
 * recognises from the exception text. The remaining tests drive the text reader, the SQL Server
 * export and a hand-built .xlsx directly, in temporary folders that are deleted in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using LORBEFEN;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Xunit;

namespace ICM.Tests
{
	/// <summary>Entity graphs in memory, as the repository would hand them to the import steps, and the steps' common checks.</summary>
	internal static class ImportFixture
	{
		/// <summary>Marks every relation of the entity as already fetched, so the step reads the graph built here and not the repository.</summary>
		public static T Fetched<T>(T entity) where T : EntityBase
		{
			// GetFields on a derived type does not return the private fields of its base classes,
			// so the loop walks up each base type. DeclaredOnly keeps each level to its own
			// fields, and every bool field named _alreadyFetched… is set to true.
			for (Type t = entity.GetType(); t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.FieldType == typeof(bool) && f.Name.StartsWith("_alreadyFetched"))
						f.SetValue(entity, true);
			return entity;
		}

		/// <summary>
		/// The arguments alternate between a field index (anything Convert.ToInt32 accepts, such as
		/// an enum member) and its value. For example, (RowID, 7, Name, "Sol") sets RowID to 7 and
		/// Name to "Sol". With an odd count, the last index reads past the array and throws.
		/// </summary>
		public static T New<T>(params object[] indexValuePairs) where T : EntityBase, new()
		{
			// Relations are flagged as fetched before any field is set, so later graph navigation
			// finds only what the test attaches.
			T e = Fetched(new T());
			for (int i = 0; i < indexValuePairs.Length; i += 2)
				e.SetNewFieldValue(Convert.ToInt32(indexValuePairs[i]), indexValuePairs[i + 1]);
			return e;
		}

		public static SolutionEntity Solution()
		{
			// Run copies this RowID of 7 into Prefix.ID, which is why the staging table names in
			// these tests start with "_7$".
			return New<SolutionEntity>(SolutionFieldIndex.RowID, 7, SolutionFieldIndex.Name, "Sol");
		}

		public static TaskEntity Task(SolutionEntity solution, string name, string className)
		{
			TaskEntity task = New<TaskEntity>(TaskFieldIndex.Name, name, TaskFieldIndex.ClassName, className);
			task.Solution = solution;
			return task;
		}

		public static ScheduleStepEntity Step(string options)
		{
			return New<ScheduleStepEntity>(ScheduleStepFieldIndex.Options, options);
		}

		/// <summary>Runs a step the way Performer.ExecuteStep sets it up (current solution and table prefix), restoring both afterwards.</summary>
		public static Exception Run(SolutionEntity solution, Action step)
		{
			// The solution and prefix are static, so they are saved here and restored in finally.
			// Otherwise one test's solution would leak into the next test.
			SolutionEntity oldSolution = Settings.Solution;
			int oldId = Prefix.ID;
			Settings.Solution = solution;
			Prefix.ID = solution.RowID;
			// Record.Exception returns null when the step completes and the thrown exception when
			// it fails, so callers assert on the return value.
			try { return Record.Exception(step); }
			finally { Settings.Solution = oldSolution; Prefix.ID = oldId; }
		}

		/// <summary>The step got as far as opening the staging database (ICM_DATA), which is not on these machines.</summary>
		public static void AssertStoppedAtStaging(Exception e)
		{
			Assert.NotNull(e);
			// The check runs against ToString, which includes the stack trace, so it matches when
			// ImportConnectionString appears anywhere on the call path, not only in the message.
			Assert.Contains("DataSourceEntity.ImportConnectionString", e.ToString());
		}

		public static string TempDir()
		{
			// A GUID in "N" format (32 hex digits, no hyphens) gives every call its own folder, so
			// tests that run side by side don't share files.
			string dir = Path.Combine(Path.GetTempPath(), "icmtest_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}
	}

	/// <summary>Jobs 10 and 13: Excel workbooks and delimited text files into staging.</summary>
	public class TextAndExcelImportTests
	{
		/// <summary>
		/// fieldNameOrigin holds pairs of field name and origin column. A field named "skip" is
		/// created with Include false. Each setting becomes a CustomImportSettingEntity attached to
		/// the source.
		/// </summary>
		private static CustomImportSourceEntity TextSource(TaskEntity task, string file, Dictionary<string, string> settings, params string[] fieldNameOrigin)
		{
			var cis = ImportFixture.New<CustomImportSourceEntity>(CustomImportSourceFieldIndex.ImportReference, file);
			cis.Task = task;
			foreach (var kv in settings)
				ImportFixture.New<CustomImportSettingEntity>(CustomImportSettingFieldIndex.SettingName, kv.Key, CustomImportSettingFieldIndex.SettingValue, kv.Value).CustomImportSource = cis;
			for (int i = 0; i < fieldNameOrigin.Length; i += 2)
				ImportFixture.New<CustomImportFieldEntity>(
					CustomImportFieldFieldIndex.Name, fieldNameOrigin[i], CustomImportFieldFieldIndex.Origin, fieldNameOrigin[i + 1],
					CustomImportFieldFieldIndex.Include, fieldNameOrigin[i] != "skip", CustomImportFieldFieldIndex.DataType, 1).CustomImportSource = cis;
			return cis;
		}

		[Fact]
		public void TextFileStepReadsTheFileAndStopsAtStaging()
		{
			string dir = ImportFixture.TempDir();
			try
			{
				string csv = Path.Combine(dir, "users.csv");
				File.WriteAllText(csv, "Name,Mail\r\nAnn,ann@x.org\r\n");
				var solution = ImportFixture.Solution();
				var task = ImportFixture.Task(solution, "Users", "TextFile");
				TextSource(task, csv, new Dictionary<string, string>(), "Name", "Name", "Mail", "Mail");

				// With the file present, the step reads it and gets as far as the staging
				// connection.
				Exception e = ImportFixture.Run(solution, () => new Performer(Context.Empty).Perform_textfile(ImportFixture.Step("<none>"), task));
				ImportFixture.AssertStoppedAtStaging(e);

				// After the file is deleted, the same step fails with FileNotFoundException, which
				// shows the file is opened before staging is reached.
				File.Delete(csv);
				e = ImportFixture.Run(solution, () => new Performer(Context.Empty).Perform_textfile(ImportFixture.Step("<none>"), task));
				Assert.IsType<FileNotFoundException>(e);
			}
			finally { Directory.Delete(dir, true); }
		}

		/// <summary>Keeps the SQL that an export to staging runs.</summary>
		private class SqlLog : ISQLExecuter
		{
			/// <summary>
			/// Statements passed to ExecuteSQL are kept in order. ExecuteSP keeps only the first
			/// parameter's data, as a string.
			/// </summary>
			public readonly List<string> Sql = new List<string>();
			public void ExecuteSQL(string sql) { Sql.Add(sql); }
			public string Data;
			public void ExecuteSP(string procedureName, SQLParam[] spparams) { Data = (string)spparams[0].Data; }
		}

		[Fact]
		public void TextFileTableCarriesTheRowIdThatTheConsolidationReads()
		{
			// The staging table of a text file as ImportTextFile creates it: the consolidation reads its rows by ICM_RowID.
			var block = new DataBlock(1, "_7$IMPORTED_Users", "_7$IMPORTED_Users");
			block.SetColumnInfo(0, "Name", typeof(string));
			var log = new SqlLog();
			new SQLServerExport(log).ExportCreateTable(block);
			// The test expects CREATE TABLE to be the second statement the export issues, with the
			// identity key ICM_RowID as its first column.
			Assert.StartsWith("CREATE TABLE dbo.[_7$IMPORTED_Users] (\r\n[ICM_RowID] [int] IDENTITY (1, 1) PRIMARY KEY", log.Sql[1]);
		}

		[Fact]
		public void StagingExportKeepsLineBreaksAndTabsOfAValue()
		{
			// The rows go to the staging procedure as XML attributes, which the XML parser reads back.
			var block = new DataBlock(1, "_7$IMPORTED_Users", "_7$IMPORTED_Users");
			block.SetColumnInfo(0, "Note", typeof(string));
			// The value holds CR, LF and a tab. An XML parser normalises these to spaces inside
			// attribute values unless they are written as character references, so an exact match
			// shows the export escapes them.
			block.AddRow("line1\r\nline2\tend");
			var log = new SqlLog();
			new SQLServerExport(log).ExportToSQL(block);
			// The test expects each row as an element x, with the first column in attribute p0.
			Assert.Equal("line1\r\nline2\tend", System.Xml.Linq.XElement.Parse(log.Data).Element("x").Attribute("p0").Value);
		}

		[Fact]
		public void TextFileTargetIsReadPastABlankLine()
		{
			string dir = ImportFixture.TempDir();
			try
			{
				string csv = Path.Combine(dir, "users.csv");
				// The blank line between Ann and Bob must not end the read; two rows are expected.
				File.WriteAllText(csv, "Name,Mail\r\nAnn,ann@x.org\r\n\r\nBob,bob@x.org\r\n");
				var task = ImportFixture.Task(ImportFixture.Solution(), "Users", "TextFile");
				var cis = TextSource(task, csv, new Dictionary<string, string>(), "Name", "Name", "Mail", "Mail");

				// As TextFileConsolidation reads the target file it compares with.
				string[] extra = new string[0];
				var table = new Imports(task, Context.Empty).ImportCurrentTextFile(cis, ref extra, "");
				Assert.Equal(2, table.Rows.Count);
				Assert.Equal("Bob", table.Rows[1]["Name"]);
			}
			finally { Directory.Delete(dir, true); }
		}

		/// <summary>
		/// Reads every row of the reader into an object array, one value per column. The using
		/// block closes the file before the folder is deleted.
		/// </summary>
		private static List<object[]> ReadAll(CustomImportSourceEntity cis)
		{
			var rows = new List<object[]>();
			using (var reader = new Imports.TextFileDataReader(cis))
				while (reader.Read())
				{
					var row = new object[reader.FieldCount];
					for (int i = 0; i < row.Length; i++)
						row[i] = reader.GetValue(i);
					rows.Add(row);
				}
			return rows;
		}

		[Fact]
		public void TextFileReaderMapsFieldsToHeadersAndUnquotesValues()
		{
			string dir = ImportFixture.TempDir();
			try
			{
				string csv = Path.Combine(dir, "users.csv");
				// The first line is a title, and StartRow 1 makes the header come from the second
				// line. In the file, the first quoted value contains the delimiter, and in the
				// second, a backslash escapes a quote. The empty Age at the end of the last line
				// is expected as "".
				File.WriteAllText(csv, "Export of 2026\r\nName;Mail;Age\r\n\"Doe; John\";john@x.org;41\r\n\"A\\\"nn\";ann@x.org;\r\n", Encoding.UTF8);
				var task = ImportFixture.Task(ImportFixture.Solution(), "Users", "TextFile");
				var settings = new Dictionary<string, string> { { "delimitertoken", ";" }, { "StartRow", "1" } };
				// Fields in another order than the file and one left out.
				var cis = TextSource(task, csv, settings, "Age", "Age", "skip", "Mail", "Who", "Name");

				using (var reader = new Imports.TextFileDataReader(cis))
					Assert.Equal(new[] { "Age", "Who" }, reader.Columns.ConvertAll(c => c.Name));
				var rows = ReadAll(cis);
				Assert.Equal(2, rows.Count);
				Assert.Equal(new object[] { "41", "Doe; John" }, rows[0]);
				Assert.Equal(new object[] { "", "A\"nn" }, rows[1]);
			}
			finally { Directory.Delete(dir, true); }
		}

		[Fact]
		public void TextFileReaderDecodesTheCodePageAndKeepsQuotedLineBreaksWhenAsked()
		{
			string dir = ImportFixture.TempDir();
			try
			{
				string csv = Path.Combine(dir, "notes.csv");
				// The file is written in code page 1252. The "Encoding" setting tells the reader
				// to decode it that way, so the Ä survives.
				File.WriteAllText(csv, "Name,Note\r\n\u00c4nn,\"line1\r\nline2\"\r\nBob,x\r\n", Encoding.GetEncoding(1252));
				var task = ImportFixture.Task(ImportFixture.Solution(), "Notes", "TextFile");
				var cis = TextSource(task, csv, new Dictionary<string, string> { { "Encoding", "1252" } }, "Name", "Name", "Note", "Note");

				var rows = ReadAll(cis);
				Assert.Equal(new object[] { "\u00c4nn", "line1line2" }, rows[0]);   // a quoted line break joins the lines
				Assert.Equal(new object[] { "Bob", "x" }, rows[1]);

				// The setting is added to the same source after the first read. ReadAll builds a
				// new reader, which sees KeepNewLines and keeps the CR LF inside the quoted value.
				ImportFixture.New<CustomImportSettingEntity>(CustomImportSettingFieldIndex.SettingName, "KeepNewLines", CustomImportSettingFieldIndex.SettingValue, "True").CustomImportSource = cis;
				Assert.Equal("line1\r\nline2", ReadAll(cis)[0][1]);
			}
			finally { Directory.Delete(dir, true); }
		}

		[Fact]
		public void TextFileReaderCarriesALineCutAtTheReadWindowIntoTheNextWindow()
		{
			string dir = ImportFixture.TempDir();
			try
			{
				// More than the parser's 10 MB read window, so a line is cut at its end.
				string csv = Path.Combine(dir, "big.csv");
				int count = 0;
				using (var w = new StreamWriter(csv, false, new UTF8Encoding(false)))
				{
					w.Write("Nr,Text\r\n");
					// Rows are written until the stream position passes 11 MB, and count ends as
					// the number of data rows. Position counts only bytes flushed from the
					// writer's buffer, so the file ends at or a little past that size.
					for (; w.BaseStream.Position < 11 * 1024 * 1024; count++)
						w.Write(count + ",row number " + count + " of the big file\r\n");
				}
				var task = ImportFixture.Task(ImportFixture.Solution(), "Big", "TextFile");
				var cis = TextSource(task, csv, new Dictionary<string, string>(), "Nr", "Nr", "Text", "Text");

				var rows = ReadAll(cis);
				// Checking every row number in order, plus the full text of the last row, shows
				// that no line is lost or split where one read window ends and the next begins.
				Assert.Equal(count, rows.Count);
				for (int i = 0; i < count; i++)
					Assert.Equal(i.ToString(), rows[i][0]);
				Assert.Equal("row number " + (count - 1) + " of the big file", rows[count - 1][1]);
			}
			finally { Directory.Delete(dir, true); }
		}

		/// <summary>A minimal .xlsx: one sheet of inline strings, rows given as cell texts.</summary>
		private static void WriteWorkbook(string path, string sheetName, params string[][] rows)
		{
			// Builds the five parts of a minimal package. These are the content types, the root
			// relationship to the workbook, the workbook naming one sheet, the workbook's
			// relationship to sheet1, and the sheet itself. Inline strings mean no shared-strings
			// part is needed. Column letters come from 'A'+c, which allows at most 26 columns.
			// Cell text and sheetName are inserted unescaped, so they must not contain XML markup
			// characters.
			var sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
			for (int r = 0; r < rows.Length; r++)
			{
				sheet.AppendFormat("<row r=\"{0}\">", r + 1);
				for (int c = 0; c < rows[r].Length; c++)
					sheet.AppendFormat("<c r=\"{0}{1}\" t=\"inlineStr\"><is><t>{2}</t></is></c>", (char)('A' + c), r + 1, rows[r][c]);
				sheet.Append("</row>");
			}
			sheet.Append("</sheetData></worksheet>");
			var parts = new Dictionary<string, string>
			{
				{ "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>" },
				{ "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" },
				{ "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"" + sheetName + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>" },
				{ "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
				{ "xl/worksheets/sheet1.xml", sheet.ToString() },
			};
			// Each part is written as a zip entry through a StreamWriter, which encodes it as
			// UTF-8.
			using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
				foreach (var part in parts)
					using (var w = new StreamWriter(zip.CreateEntry(part.Key).Open()))
						w.Write(part.Value);
		}

		[Fact]
		public void ExcelStepLoadsTheWorkbookNamesTheSheetTablesAndStopsAtStaging()
		{
			string dir = ImportFixture.TempDir();
			try
			{
				string book = Path.Combine(dir, "people.xlsx");
				WriteWorkbook(book, "People", new[] { "Name", "Age" }, new[] { "Ann", "41" });
				var solution = ImportFixture.Solution();
				var task = ImportFixture.Task(solution, "Book", "Excel");
				var excel = ImportFixture.New<ExcelSourceEntity>(ExcelSourceFieldIndex.FileName, book);
				excel.Task = task;
				var sheet = ImportFixture.New<ExcelSheetEntity>(ExcelSheetFieldIndex.SheetName, "People", ExcelSheetFieldIndex.Headers, true);
				sheet.ExcelSource = excel;

				Exception e = ImportFixture.Run(solution, () => new Performer(Context.Empty).Perform_excel(ImportFixture.Step("<none>"), task));
				// The test expects the step to fail with this message even for this workbook, but
				// only after the sheet's table has been named.
				Assert.StartsWith("Error: File does not appear to be valid", e.Message);
				Assert.Equal("_7$IMPORTED_Book_People", sheet.TableName);   // named only after the workbook was read

				// A file that is no workbook fails before any table is named.
				File.WriteAllText(book, "not a zip");
				// The name from the first run is cleared, so the next run shows whether naming
				// happens before the file is rejected.
				sheet.SetNewFieldValue((int)ExcelSheetFieldIndex.TableName, null);
				e = ImportFixture.Run(solution, () => new Performer(Context.Empty).Perform_excel(ImportFixture.Step("<none>"), task));
				Assert.StartsWith("Error: File does not appear to be valid", e.Message);
				// The table name is read through Fields[...].CurrentValue to confirm it is still
				// null after the failed load.
				Assert.Null(sheet.Fields[(int)ExcelSheetFieldIndex.TableName].CurrentValue);
			}
			finally { Directory.Delete(dir, true); }
		}
	}
}
