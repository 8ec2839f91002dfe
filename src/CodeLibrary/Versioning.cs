/*
 * Compares the version recorded in the database's version table with the level this build expects,
 * and then lets startup continue, upgrades the schema and data forward one step at a time, or ends
 * the process. Check is the entry point. It reads the first version row and throws one of three
 * marker exceptions on a mismatch. Each marker becomes an error message, a yes/no prompt for
 * administrators, or a call to UpgradeDatabase. UpgradeDatabase first reassigns table owners to
 * dbo, then walks a switch keyed on the stored version string, saving the version row before every
 * step and once more at the end. IsDatabaseUp2date makes the same comparison without side effects.
 */
namespace LORBEFEN.CodeLibrary
{
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.Data.SqlClient;
	using System.Diagnostics;
	using System.IO;
	using System.Text;
	using LORBEFEN.CollectionClasses;
	using LORBEFEN.Core;
	using LORBEFEN.HelperClasses;
	using SYVIVO.Common;
	using System.Xml;
	using System.Data;
	using SD.LLBLGen.Pro.DQE.SqlServer;
	using LORBEFEN.EntityClasses;

/// <summary>
/// The class holds no instance fields, so every instance behaves the same and each method works
/// only through the database, the configuration file and the Settings calls it makes.
/// </summary>
public class Versioning
{
	/// <summary>
	/// The checks in this class compare against DatabaseCompatibilityLevel, not this value, so the
	/// build version can move ahead of the schema (here 2.4.1821.1 against 2.4.1720.1) without
	/// asking for an upgrade.
	/// </summary>
	public const string CurrentVersion = "2.4.1821.1";
	public const string CurrentVersionAssembly = "2.4.1821.1";
	/// <summary>
	/// This is the exact schema level this build accepts: a stored version below it asks for an
	/// upgrade and one above it asks for a newer application. It must equal the version that the
	/// last case of UpgradeDatabase writes, otherwise a freshly upgraded database would fail the
	/// comparison again on the next start.
	/// </summary>
	public const string DatabaseCompatibilityLevel = "2.4.1720.1";
	public const string ApplicationCompatibilityLevel = "2.4.1720.1";
	/// <summary>
	/// These messages serve as internal markers. Check recognises them first by their shared prefix
	/// and then by full text in a switch, so each must keep that prefix and stay distinct from the
	/// others.
	/// </summary>
	private const string SNoVersion = "$InternalError$no version found";
	private const string SDBUpgrade = "$InternalError$database upgrade required";
	private const string SAppUpgrade = "$InternalError$application upgrade required";
	public const string Copyright = "Copyright © Jalrotra 2004 - 2018";

	
	public static bool IsDatabaseUp2date(out string version)
	{
		version = "2.0.0.0";
		try
		{
			// read the current database version as stored in the versions table
			VersionCollection vc = new VersionCollection();
			vc.GetMulti(null);
			// An empty version table is treated the same as a failed read.
			if (vc.Count == 0)
				throw new Exception(SNoVersion);

			version = vc[0].DatabaseVersion;
			// System.Version throws on text that is not two to four numeric components, and the
			// catch below turns that into false while the out value keeps the raw stored text.
			var dbV = new Version(version);

			// compare to the intended database version 
			var iV = new Version(DatabaseCompatibilityLevel);
			if (dbV.CompareTo(iV) < 0)
				throw new Exception(SDBUpgrade);
			if (dbV.CompareTo(iV) > 0)
				throw new Exception(SAppUpgrade);
		}
		catch 
		{
			// The exception is discarded, so a caller cannot tell a missing row from a version
			// mismatch or a connection failure.
			return false; // no information; assume no
		}
		return true; // all is well
	}


	/// <summary>
	/// This is the startup gate. When the versions match, it encrypts the configured connection
	/// string and returns. On any failure it reports an error and ends the current process, unless
	/// an administrator agrees to an upgrade and that upgrade completes. After a successful upgrade
	/// the method returns without calling EncryptConnectionString.
	/// </summary>
	public void Check()
	{
		try
		{
			// read the current database version as stored in the versions table
			VersionCollection vc = new VersionCollection();
			vc.GetMulti(null);
			if (vc.Count == 0)
				throw new Exception(SNoVersion);

			// Unlike in IsDatabaseUp2date, unparsable version text here raises an exception whose
			// message lacks the marker prefix, so it lands in the connection-failure branch below.
			var dbV = new Version(vc[0].DatabaseVersion);
			// compare to the intended database version 
			var iV = new Version(DatabaseCompatibilityLevel);
			// Only exact equality passes both tests; a newer database is rejected just as an older
			// one is, with a different message.
			if (dbV.CompareTo(iV) < 0)
				throw new Exception(SDBUpgrade);
			if (dbV.CompareTo(iV) > 0)
				throw new Exception(SAppUpgrade);
			
			//--------------------------------------------------------
			// alles ok
			//--------------------------------------------------------
			EncryptConnectionString();
		}
		catch(Exception e)
		{
			// The flag defaults to ending the process. Only the upgrade path sets it to false, and
			// only after that path has run without an exception.
			bool kill = true;
			try
			{
				// A message with this prefix means the retrieval of the version rows hit SQL
				// Server's missing-object error, so the version table itself is absent. That case
				// gets the same message as an empty table.
				if (e.Message.StartsWith("An exception was caught during the execution of a retrieval query: Invalid object name"))
				{
					Settings.AddError("This version of the ICM Database is incompatible for an automated upgrade. Please contact support.");
				}
				else
					if ( e.Message.StartsWith("$InternalError$") )
				{
					// Marker messages are handled by their exact text. A message that has the
					// prefix but no matching case adds no error and still ends the process.
					switch (e.Message)
					{
						case SNoVersion:
							Settings.AddError("This version of the ICM Database is incompatible for an automated upgrade. Please contact support.");
							break;

						case SDBUpgrade:
							
							// Users without administrator mode are not offered the upgrade. They
							// only get a message, and the process then ends.
							if (RunMode.Admin)
							{
								// Declining the prompt leaves kill set, so the process ends
								// without touching the database.
								if (Settings.AskYesNo("Old version of the ICM Database detected!\r\n\r\nThe ICM Database must be upgraded before the ICM can continue. This will make the database incompatible with older versions of the ICM.\r\nYou should make a backup of the database before upgrading.\r\n\r\nDo you want to upgrade the database ?", false))
								{
									try
									{
										// Try to upgrade the database, save new version and continue
										UpgradeDatabase();
										// Settings are reloaded because several upgrade steps
										// rewrite the Setting and SettingGroup tables. Kill is
										// cleared only once both the upgrade and this reload have
										// returned.
										Settings.LoadSettings();
										kill = false;
									}
									catch(Exception ex)
									{
										// A failed upgrade leaves the stored version at the last
										// step whose change was saved at the top of the upgrade
										// loop, so the next attempt resumes from there.
										Settings.AddError("Upgrade failed, please contact support.\r\n" + ex.Message);
									}
								}
							
							}
							else
							{
								Settings.AddError("The ICM Database needs to be upgraded, but this requires Administrator access to the program.");
							}
							break;

						case SAppUpgrade:
							Settings.AddError("This version of the ICM application is not compatible with the version of the database\r\nPlease contact support for a new version of the software.");
							break;
					}

				}
				else
				{
					// Any other exception lands here with its raw message appended, including an
					// unreachable server and version text that does not parse.
					Settings.AddError("Could not connect to the database, please check your settings and make sure the database server is running and has the ICM database installed\r\nSystem error: " + e.Message);
				}
			}
			finally
			{
				// The finally block ends the process even when reporting the error throws, so
				// nothing after Check runs once the flag is still set.
				if (kill)
					Process.GetCurrentProcess().Kill();
			}
		}
	}

	/// <summary>
	/// Encrypt connection string
	/// </summary>
	public void EncryptConnectionString()
	{
		// Converts a plain main connection string in the configuration file into an entry under
		// the key with the .Encrypted suffix. Every error is swallowed, so Check continues
		// normally even when the file cannot be read or written.
		try
		{

			// read connection string
			string cs = ConfigurationSettings.AppSettings["Main.ConnectionString"];
			// The file beside the executing assembly, the one DbUtils reads, is read and rewritten.
			string config = Path.ChangeExtension(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "ICM") , "exe.config");

			// Cs is null if encrypted; get the old one
			if (cs == null)
			{
				// With no plain value among the loaded application settings, the file is parsed
				// directly. The XPath matches only an element whose key attribute is exactly
				// Main.ConnectionString, so a file that holds just the .Encrypted key makes the
				// method return without rewriting anything.
				XmlDocument doc = new XmlDocument();
				doc.Load(config);
				var xpath = "//*[@key='Main.ConnectionString']";
				var node = doc.SelectSingleNode(xpath);
				if (node == null)
					return;

				// An element that has the key but no value attribute makes the indexer return
				// null, and the resulting exception is swallowed by the catch.
				cs = node.Attributes["value"].Value;
			}

			// read source file
			string[] fs = File.ReadAllLines(config);

			//---------------------------------------
			// encrypt
			//---------------------------------------
			string ec = Encryption.EncryptAsHex(cs);

			// Rewriting works on lines, not on XML. Each line that mentions the key, after
			// trimming, and neither starts nor ends a comment is replaced as a whole by a single
			// add element. For example, <add key="Main.ConnectionString" value="..."/> becomes
			// <add key="Main.ConnectionString.Encrypted" value="<hex>"/>, and the original
			// indentation is not kept. A line already carrying the .Encrypted key also contains
			// the text and is rewritten too.
			for (int i = 0; i < fs.Length; i++)
			{
				string l = fs[i].Trim();
				if (l.Contains("Main.ConnectionString") && !l.StartsWith("<!--") && !l.EndsWith("-->"))
				{
					fs[i] = string.Format(@"<add key=""Main.ConnectionString.Encrypted"" value=""{0}""/>", ec);
				}
			}

			// The whole file is rewritten; lines that did not match are written back unchanged.
			File.WriteAllLines(config, fs);
		}

		catch 
		{
		}
	}

	/// <summary>
	/// Moves each colour channel halfway towards 255 using integer division, so a channel c becomes
	/// (c + 255) / 2, and forces full opacity. For example, -128 is 0xFFFFFF80: blue 128 becomes
	/// 191, while green and red stay 255, giving 0xFFFFFFBF, which is -65. An input of 0 becomes
	/// 0xFF7F7F7F, which is -8421505.
	/// </summary>
	private void MakeLighter(ref int color)
	{
		uint blue = (uint)((((color & 255) + 255) / 2) & 255);
		uint green = (uint)((((((color & 65280) >> 8) + 255) / 2)) & 255);
		uint red = (uint)((((((color & 16711680) >> 16) + 255) / 2)) & 255);
		// Alpha comes from the constant rather than from the input. The sum cannot overflow,
		// because each shifted channel is at most 255.
		color = unchecked((int)0xff000000) + (int)blue + ((int)green << 8) + ((int)red << 16);
	}

	/// <summary>
	/// Collects every user table whose owner is not dbo and moves them all to dbo in one generated
	/// batch of sp_changeobjectowner calls. When no such table exists, no second command runs.
	/// </summary>
	public void FixOwners()
	{
		string sql = @"select u.name + '.' + o.name 
from sysobjects o
join sysusers u on u.uid = o.uid
where o.xtype = 'U' and u.name <> 'dbo'
";

		SqlConnection connection = DbUtils.CreateConnection();
		connection.Open();
		SqlCommand cmd=new SqlCommand(sql,connection);
		// CommandBehavior.CloseConnection closes the connection when the reader closes, which is
		// why the connection is opened again below before the generated batch runs.
		SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection );

		string newSql="";
		while(dr.Read ())
		{
			// Each row yields owner.table. Single quotes are doubled so the name stays inside the
			// string literal; for example, table o'x owned by sales gives EXEC
			// sp_changeobjectowner 'sales.o''x', 'dbo'.
			newSql=newSql+"EXEC sp_changeobjectowner '" + dr.GetString (0).Replace("'", "''") + "', 'dbo'\r\n";
		}
		dr.Close ();
		connection.Open ();
		if(newSql!="")
		{
			cmd=new SqlCommand(newSql, connection );
			cmd.ExecuteNonQuery ();
		}
		
	}
	/// <summary>
	/// Attempts to upgrade the database to the correct version.
	/// Only goes forward.
	/// </summary>
	public void UpgradeDatabase()
	{
		// Each case runs its SQL on the shared connection and then sets both version fields to the
		// next known version. The save at the top of the loop stores that version before the next
		// case runs. For a stored 2.4.1604.1 the loop saves, runs that case and sets 2.4.1626.1.
		// It then saves 2.4.1626.1, runs the last case, sets 2.4.1720.1 together with the flag,
		// and the version is saved once more after the loop.
		VersionCollection vc = new VersionCollection();
		vc.GetMulti(null);
		if (vc.Count == 0)
			throw new Exception(SNoVersion);

		// Owners are fixed before any step, so that statements qualified with dbo. find tables
		// that were created under another owner.
		FixOwners ();
		// This flag marks completion. Only the last case sets it, and the loop runs until then.
		bool firstRun = false;
		// we need some sql stuff
		SqlConnection con = DbUtils.CreateConnection();
		// One open connection serves every step. Each reader used by a case is closed before that
		// case issues its next command on the same connection.
		con.Open();

		// perform upgrade step by step
		while (!firstRun)
		{
			// The version is read from the in-memory entity, not from the database; the version
			// reached by the previous step is stored here before the next step runs.
			vc.SaveMulti(true);
			// Only the first version row is used. The switch matches the exact string, so a
			// version written in a different form, even one that is numerically equal, falls to
			// the default case.
			String version = vc[0].DatabaseVersion;

			switch (version)
			{

			case "2.0.0.0":
				// Most steps run plain DDL without existence checks. Saving the version before
				// each step is what keeps a completed step from running a second time.
				new SqlCommand("ALTER TABLE [ConsolidationTask] ADD Options varchar(7000) NULL", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.0.611.3";
				vc[0].DatabaseVersion = "2.0.611.3";
				break;

			case "2.0.611.3":
				// The stored class name is renamed in place; rows that already carry the new name
				// are not touched.
				new SqlCommand("UPDATE Functoid SET ClassName='DateDiffToSysDate' WHERE ClassName='DateDiff'", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.0.611.4";
				vc[0].DatabaseVersion = "2.0.611.4";
				break;

			case "2.0.611.4":
				// The foreign key cascades deletes from Task to that task's grid customisation
				// rows.
				new SqlCommand("CREATE TABLE dbo.[GridCustomization] ( [RowID] [int] IDENTITY (1, 1) NOT NULL ,[TaskID] [int] NOT NULL ,[GridTag] [varchar] (1000) NULL ,[ColumnName] [varchar] (1000) NOT NULL ,[VisibleIndex] [int] NOT NULL ,[OrderNr] [int] NULL ,[GroupBy] [int] NULL ,[Filter] [varchar] (1000) NULL ,[WidthPercent] [float] NULL ,CONSTRAINT [PK_GridCustomization] PRIMARY KEY  CLUSTERED ( [RowID] )  ON [PRIMARY] ,\tCONSTRAINT [FK_GridCustomization_Task] FOREIGN KEY ( [TaskID] ) REFERENCES [Task] ([RowID] ) ON DELETE CASCADE ) ON [PRIMARY]", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.0.611.6";
				vc[0].DatabaseVersion = "2.0.611.6";
				break;

			case "2.0.611.6":
				// The created table has no foreign key to the mapping it names, so its rows are
				// not removed when a mapping is deleted.
				new SqlCommand("CREATE TABLE dbo.[ExportFieldSelection] ( \t[RowID] [int] IDENTITY (1, 1) NOT NULL , \t[MappingID] [int] NOT NULL , \t[FieldName] [varchar] (2000) NULL , \tCONSTRAINT [PK_ExportFieldSelection] PRIMARY KEY  CLUSTERED \t( [RowID] ) ON [PRIMARY] ) ON [PRIMARY]", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.0.612.1";
				vc[0].DatabaseVersion = "2.0.612.1";
				break;

			case "2.0.612.1":
				// Unlike the steps around it, this creation is guarded by an existence test on
				// sysobjects, so a database that already has the table still passes this step.
				new SqlCommand("if not exists (select * from dbo.sysobjects where id = object_id(N'dbo.[QuerySource]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\nCREATE TABLE dbo.[QuerySource] (\r\n[RowID] [int] IDENTITY (1, 1) NOT NULL ,\r\n[Name] [varchar] (100) NOT NULL ,\r\n[Query] [varchar] (7800) NOT NULL ,\r\nCONSTRAINT [PK_QuerySource] PRIMARY KEY  CLUSTERED \r\n([RowID])  ON [PRIMARY] ) ON [PRIMARY]\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.0.619.2";
				vc[0].DatabaseVersion = "2.0.619.2";
				break;

			case "2.0.619.2":
			{
				SqlCommand cmd;
				string sql = "";
				// Each schema change has its own empty catch, so a change that is already present,
				// or a constraint or column that is already gone, does not stop the step. The
				// statements after these blocks have no such protection.
				try
				{
					sql = "ALTER TABLE Setting ADD [Key] varchar(250) NULL";
					cmd = new SqlCommand(sql, con);
					cmd.ExecuteNonQuery();
				}
				catch {}
				try
				{
					sql = "ALTER TABLE SettingGroup ADD Prefix varchar(200) NULL";
					cmd = new SqlCommand(sql, con);
					cmd.ExecuteNonQuery();
				}
				catch {}
				try
				{
					sql = "ALTER TABLE Setting DROP CONSTRAINT FK_Setting_SettingGroup";
					cmd = new SqlCommand(sql, con);
					cmd.ExecuteNonQuery();
				}
				catch {}
				try
				{
					sql = "ALTER TABLE Setting DROP COLUMN GroupID";
					cmd = new SqlCommand(sql, con);
					cmd.ExecuteNonQuery();
				}
				catch {}
				try
				{
					sql = "ALTER TABLE SourceItem ADD [Origin] varchar(500) NULL";
					cmd = new SqlCommand(sql, con);
					cmd.ExecuteNonQuery();
				}
				catch {}
				try
				{
					sql = "ALTER TABLE Source alter column Name varchar(500)";
					cmd = new SqlCommand(sql, con);
					cmd.ExecuteNonQuery();
				}
				catch {}
				try
				{
					sql = "ALTER TABLE Source ADD Owner varchar(50) NULL";
					cmd = new SqlCommand(sql, con);
					cmd.ExecuteNonQuery();
				}
				catch {}

				// settings are now kept in the database
				sql = "DELETE SETTING\r\n" +
					"DELETE SettingGroup\r\n" +
					"INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Service Desk', NULL, 'CMDB.')\r\n" +
					"INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Exception handling', NULL, 'UnhandledExceptionManager.')\r\n" +
					"INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Debugging', NULL, 'DEBUG.')\r\n" +
					"INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Audits Logfileparsing', NULL, 'Audit.Attributes.LogFile.')\r\n" +
					"INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Optimized Oracle', NULL, 'Oracle.')\r\n" +
					"INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Colors', NULL, 'Customization.Colors.')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('SD Application Server', NULL, 'servicedesk', 'CMDB.Server', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Username', NULL, 'system', 'CMDB.User', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Password', NULL, 'PASSWORD_PLACEHOLDER', 'CMDB.Password', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('WEBAPI Folder', NULL, 'C:\\ICMImports', 'CMDB.WebApiFolder', '8')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Servicedesk Client Folder', NULL, '', 'CMDB.ServiceDeskFolder', '8')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Import/Export Folder', NULL, 'C:\\ICMImports', 'CMDB.ImportFolder', '8')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Batchsize', NULL, '750', 'CMDB.ExportBatchSize', '2')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('BCP Folder', NULL, 'c:\\bcp', 'Oracle.BcpFolder', '8')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Delete request file?', NULL, 'False', 'Oracle.DeleteRequest', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Delete dumpfile ?', NULL, 'False', 'Oracle.DeleteBcp', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Email to', NULL, NULL, 'UnhandledExceptionManager.EmailTo', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('ContactInfo', NULL, 'Jalrotra BV', 'UnhandledExceptionManager.ContactInfo', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('IgnoreDebug', NULL, 'False', 'UnhandledExceptionManager.IgnoreDebug', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('SendEmail', NULL, 'False', 'UnhandledExceptionManager.SendEmail', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('LogToFile', NULL, 'True', 'UnhandledExceptionManager.LogToFile', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('LogToEventLog', NULL, 'False', 'UnhandledExceptionManager.LogToEventLog', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('TakeScreenshot', NULL, 'True', 'UnhandledExceptionManager.TakeScreenshot', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('DisplayDialog', NULL, 'True', 'UnhandledExceptionManager.DisplayDialog', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('EmailScreenshot', NULL, 'False', 'UnhandledExceptionManager.EmailScreenshot', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('KillAppOnException', NULL, 'False', 'UnhandledExceptionManager.KillAppOnException', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('SkipSDTables', NULL, 'False', 'DEBUG.SkipSDTables', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('FullLoad', NULL, 'False', 'DEBUG.FullLoad', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Mappingname line', NULL, 'Import mappings set for ', 'Audit.Attributes.LogFile.MappingNameLine', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Begin log line', NULL, 'Following problems encountered while loading entities:', 'Audit.Attributes.LogFile.Strings.BeginLog', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Section', NULL, '================', 'Audit.Attributes.LogFile.Strings.Section', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Processing a mapping', NULL, 'Processing {0} (id = ', 'Audit.Attributes.LogFile.Strings.ProcessingMapping', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Processing a entity', NULL, 'While processing {0} (id = {1})', 'Audit.Attributes.LogFile.Strings.WhileProcessingEntity', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Processing a attribute', NULL, ' while processing attribute', 'Audit.Attributes.LogFile.Strings.ProcessingAttribute', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Relations - Changed', NULL, '-3610886', 'Customization.Colors.Relations.Changed', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Relations - Changed Child', NULL, '-1644806', 'Customization.Colors.Relations.ChangedChild', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Relations - Error', NULL, '-65536', 'Customization.Colors.Relations.Error', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Relations - Error Child', NULL, '-29696', 'Customization.Colors.Relations.ErrorChild', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed', NULL, '-128', 'Customization.Colors.Attributes.Changed', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Automatic', NULL, '-3610881', 'Customization.Colors.Attributes.ChangedAutomatic', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Both', NULL, '-6893188', 'Customization.Colors.Attributes.ChangedBoth', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Export Only', NULL, '-878467', 'Customization.Colors.Attributes.ChangedExportOnly', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Diagram', NULL, '-12822409', 'Customization.Colors.Task.Diagram', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Attributes', NULL, '-10608065', 'Customization.Colors.Task.Attributes', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Mapping', NULL, '-3782574', 'Customization.Colors.Task.Mapping', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - RelationMapping', NULL, '-12215144', 'Customization.Colors.Task.RelationMapping', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Relations', NULL, '-15710133', 'Customization.Colors.Task.Relations', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Excel', NULL, '-16736985', 'Customization.Colors.Task.Excel', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Categories', NULL, '-5273324', 'Customization.Colors.Task.Categories', '5')\r\n";
				// All setting rows and groups are deleted before the defaults go in, so values
				// held before this step are replaced rather than merged.
				cmd = new SqlCommand(sql, con);
				cmd.ExecuteNonQuery();

				// Data sources of type 1 are split into types 10, 11 and 12 according to the
				// provider named in their connection string; rows that match none of the three
				// patterns keep type 1. A failure of this batch is ignored.
				sql = "update datasource set DataSourceType = 10 where DataSourceType = 1 and ConnectionString like '%Provider=SQLOLEDB%' update datasource set DataSourceType = 11 where DataSourceType = 1 and ConnectionString like '%Provider=MSDAORA%' update datasource set DataSourceType = 12 where DataSourceType = 1 and ConnectionString like '%Provider=Microsoft.Jet.OLEDB%' ";
				cmd = new SqlCommand(sql, con);
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch {}

				// the configuration file only keeps the encrypted main connection string, the one DbUtils reads from it
				string mainConnectionString = DbUtils.CreateConnection().ConnectionString;
				// The old configuration file is moved aside only when no backup exists yet. If one
				// exists, the current file is simply overwritten by CreateText below. File.Move
				// throws when the current file is missing, which ends the upgrade inside this
				// step.
				string basePath = AppDomain.CurrentDomain.BaseDirectory;
				if (!File.Exists(basePath + "\\icm.exe.config_old"))
					File.Move(basePath + "\\icm.exe.config", basePath + "\\icm.exe.config_old");

				// The connection string is read from a connection object that DbUtils builds. It
				// becomes the only application setting in the new file, under the encrypted key.
				string encrypted = Encryption.EncryptAsHex(mainConnectionString);
				StreamWriter writer = File.CreateText(Path.Combine(basePath, "ICM.exe.config"));
				// This WriteLine overload treats the text as a format string, so {0} is replaced
				// by the hex value and does not appear in the file.
				writer.WriteLine("<?xml version=\"1.0\"?>\r\n<configuration>\r\n<appSettings>\r\n<add key=\"Main.ConnectionString.Encrypted\" value=\"{0}\"/>\r\n</appSettings>\r\n</configuration>\r\n", encrypted);
				writer.Close();
				Settings.AddWarning("Settings have been moved to the database, please re-enter your settings under Tools/options\r\nConfiguration file is renamed to ICM.EXE.CONFIG_OLD, new configuration will only be used for the (encrypted) ICM main connection string");
				// The version advances before the data-source encryption below. If that encryption
				// throws, the change is lost, because saving only happens at the top of the next
				// loop pass, so a rerun repeats this whole step.
				vc[0].ApplicationVersion = "2.1.619.4";
				vc[0].DatabaseVersion = "2.1.619.4";

				// encrypt the connection strings of the data sources
				sql = "select RowID, ConnectionString from Datasource where DataSourceType >= 10 and DataSourceType < 20";
				// Only data sources with types 10 to 19 are encrypted, which is the range the
				// remapping above produces. All rows are loaded into a DataTable first and then
				// updated through one generated batch.
				SqlDataAdapter adapter = new SqlDataAdapter(sql, con);
				DataTable table = new DataTable();
				adapter.Fill(table);
				sql = "";
				foreach (DataRow row in table.Rows)
				{
					// A NULL connection string arrives as DBNull, makes this cast throw, and stops
					// the step.
					string encryptedConnectionString = Encryption.EncryptAsBase64((string)row["ConnectionString"]);
					int rowId = (int)row["RowID"];
					sql += string.Format("UPDATE DataSource set ConnectionString = '{0}' WHERE RowID = {1}\r\n", encryptedConnectionString, rowId);
				}
				// When no rows match, the batch stays empty and no command is sent.
				if (sql != "")
				{
					cmd = new SqlCommand(sql, con);
					cmd.ExecuteNonQuery();
				}
				break;
			}

			case "2.1.619.4":
			{
				// Settings named Password are retyped to 9 first, so the select below picks them
				// up together with any rows already of that type. Every selected value is then
				// replaced by its encrypted form.
				string sql = "UPDATE Setting set DataType = 9 where name = 'Password'";
				new SqlCommand(sql, con).ExecuteNonQuery();

				// encrypt the password settings
				sql = "select RowID, Value from Setting where DataType = 9";
				SqlDataAdapter adapter = new SqlDataAdapter(sql, con);
				DataTable table = new DataTable();
				adapter.Fill(table);
				sql = "";
				foreach (DataRow row in table.Rows)
				{
					string encryptedValue = Encryption.EncryptAsBase64((string)row["Value"]);
					int rowId = (int)row["RowID"];
					sql += string.Format("UPDATE Setting set Value = '{0}' WHERE RowID = {1}\r\n", encryptedValue, rowId);
				}
				if (sql != "")
					new SqlCommand(sql, con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.619.5";
				vc[0].DatabaseVersion = "2.1.619.5";
				break;
			}

			case "2.1.619.5":
				// The task table is created before the node-option table, because the node-option
				// foreign key references it.
				new SqlCommand("CREATE TABLE dbo.[LDAPTask] ( \r\n" +
					"\t[RowID] [int] IDENTITY (1, 1) NOT NULL , \r\n" +
					"\t[TaskID] [int] NOT NULL , \r\n" +
					"\t[RootDSEType] [tinyint] NOT NULL CONSTRAINT [DF_LDAPTask_RootDSEType] DEFAULT (1), \r\n" +
					"\t[ConfigurationInd] [bit] NULL CONSTRAINT [DF_LDAPTask_ConfigurationInd] DEFAULT (0), \r\n" +
					"\t[SchemaInd] [bit] NULL CONSTRAINT [DF_LDAPTask_SchemaInd] DEFAULT (0), \r\n" +
					"\t[RootPath] [varchar] (6000) NULL , \r\n" +
					"\t[Port] [smallint] NULL CONSTRAINT [DF_ADRootOption_Port] DEFAULT (389), \r\n" +
					"\t[MaxResult] [int] NULL , \r\n" +
					"\t[DefaultFilter] [varchar] (3000) NULL , \r\n" +
					"\t[SearchScope] [tinyint] NULL , \r\n" +
					"\t[SSPIAuthenticationInd] [bit] NOT NULL CONSTRAINT [DF_LDAPTask_SSPIAuthenticationInd] DEFAULT (1), \r\n" +
					"\t[UserName] [varchar] (2000) NULL , \r\n" +
					"\t[Password] [nchar] (200) NULL , \r\n" +
					"\t[SelectedFields] [varchar] (8000) NULL, \r\n" +
					"\tCONSTRAINT [PK_ADTask] PRIMARY KEY  CLUSTERED ( [RowID] )  ON [PRIMARY] , \r\n" +
					"\tCONSTRAINT [FK_ADTask_Task] FOREIGN KEY ( [TaskID] ) REFERENCES [Task] ([RowID] ) \r\n" +
					") ON [PRIMARY] \r\n", con).ExecuteNonQuery();
				new SqlCommand("CREATE TABLE dbo.[LDAPNodeOption] ( \r\n" +
					"\t[RowID] [int] IDENTITY (1, 1) NOT NULL , \r\n" +
					"\t[LDAPTaskID] [int] NOT NULL , \r\n" +
					"\t[Filter] [varchar] (4000) NULL , \r\n" +
					"\t[SearchCode] [tinyint] NULL , \r\n" +
					"\tCONSTRAINT [PK_LDAPNodeOption] PRIMARY KEY  CLUSTERED  ( [RowID] ) ON [PRIMARY] ,  \r\n" +
					"\tCONSTRAINT [FK_LDAPNodeOption_LDAPRootOption] FOREIGN KEY ( [LDAPTaskID] ) REFERENCES [LDAPTask] ( [RowID] )\r\n" +
					") ON [PRIMARY] \r\n\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.622.1";
				vc[0].DatabaseVersion = "2.1.622.1";
				break;

			case "2.1.622.1":
				// The column and its default are added by two separate commands. The default
				// applies only to rows inserted later, so existing rows keep NULL.
				new SqlCommand("ALTER TABLE dbo.SourceRelation ADD Operator int NULL", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE dbo.SourceRelation ADD CONSTRAINT DF_SourceRelation_Operator DEFAULT 1 FOR Operator", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.624.3";
				vc[0].DatabaseVersion = "2.1.624.3";
				break;

			case "2.1.624.3":
				// Adds a group whose prefix matches the keys of the four boolean settings inserted
				// with it.
				new SqlCommand("INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('SD Allowed types', NULL, 'Datasource.SD.AllowedTypes.')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Microsoft SQL Server', NULL, 'True', 'Datasource.SD.AllowedTypes.SQLServer', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Oracle Database Server', NULL, 'True', 'Datasource.SD.AllowedTypes.Oracle', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('MySql oledb Database Server', NULL, 'False', 'Datasource.SD.AllowedTypes.MySqlOleDb', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Microsoft Access', NULL, 'False', 'Datasource.SD.AllowedTypes.MSAccess', '4')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.626.1";
				vc[0].DatabaseVersion = "2.1.626.1";
				break;

			case "2.1.626.1":
				new SqlCommand("INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('General', NULL, 'General.')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('AdminPassword', NULL, 'ADMIN_PASSWORD_PLACEHOLDER', 'General.AdminPassword', '9')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Oracle NA', NULL, 'True', 'Datasource.SD.AllowedTypes.OracleNonAnsi', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Sql logging on', NULL, 'False', 'DEBUG.SQL_LOG_ON', '4')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.630.6";
				vc[0].DatabaseVersion = "2.1.630.6";
				break;

			case "2.1.630.6":
			{
				new SqlCommand("ALTER TABLE Functoid alter column Description varchar(1000)\r\n", con).ExecuteNonQuery();
				// Keys are renamed before the reload and the colour lookups that follow, so those
				// lookups use the renamed entries.
				new SqlCommand("UPDATE Setting Set Name = 'Attributes - Changed Manual', [Key] = 'Customization.Colors.Attributes.Manual' WHERE [Key] = 'Customization.Colors.Attributes.Changed'\r\n" +
					"UPDATE Setting Set [Key] = 'Customization.Colors.Attributes.Auto' WHERE [Key] = 'Customization.Colors.Attributes.ChangedAutomatic'\r\n" +
					"UPDATE Setting Set [Key] = 'Customization.Colors.Attributes.Both' WHERE [Key] = 'Customization.Colors.Attributes.ChangedBoth'\r\n" +
					"UPDATE Setting Set [Key] = 'Customization.Colors.Attributes.ExportOnly' WHERE [Key] = 'Customization.Colors.Attributes.ChangedExportOnly'\r\n", con).ExecuteNonQuery();
				Settings.LoadSettings();

				// blocked colors are lighter versions of the normal ones
				int autoColor = Settings.ColorSetting("Attributes.Auto", 0);
				int manualColor = Settings.ColorSetting("Attributes.Manual", 0);
				int bothColor = Settings.ColorSetting("Attributes.Both", 0);
				int exportOnlyColor = Settings.ColorSetting("Attributes.ExportOnly", 0);
				MakeLighter(ref autoColor);
				MakeLighter(ref manualColor);
				MakeLighter(ref bothColor);
				MakeLighter(ref exportOnlyColor);
				// The lightened colours are concatenated into the SQL as signed decimal integers,
				// so each value is only digits and possibly a minus sign.
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Manual (Blocked)', NULL, '" + manualColor + "', 'Customization.Colors.Attributes.ManualBlocked', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Auto (Blocked)', NULL, '" + autoColor + "', 'Customization.Colors.Attributes.AutoBlocked', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Both (Blocked)', NULL, '" + bothColor + "', 'Customization.Colors.Attributes.BothAutoBlocked', '5')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Export Only (Blocked)', NULL, '" + exportOnlyColor + "', 'Customization.Colors.Attributes.ExportOnlyBlocked', '5')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.631.1";
				vc[0].DatabaseVersion = "2.1.631.1";
				break;
			}

			case "2.1.631.1":
				// Moves the SQL logging setting from the developer prefix to DEBUG., removes the
				// hide-password entries under both prefixes, and removes the developer group.
				new SqlCommand("UPDATE Setting Set Name = 'Sql logging on', [Key] = 'DEBUG.SQL_LOG_ON' WHERE [Key] = 'DEVELOPER.DEBUG.SQL_LOG_ON'\r\n", con).ExecuteNonQuery();
				new SqlCommand("DELETE FROM Setting WHERE [Key] = 'DEVELOPER.DEBUG.HIDE_PWD'\r\nDELETE FROM Setting WHERE [Key] = 'DEBUG.HIDE_PWD'\r\nDELETE FROM SettingGroup where [prefix] = 'DEVELOPER.DEBUG'\r\n", con).ExecuteNonQuery();
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Sql log file location', NULL, 'C:\\ICMImports', 'DEBUG.SQLLogLocation', '8')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Enable SD Diagnostics', NULL, 'False', 'DEBUG.ENABLE_DIAGNOSTICS', '4')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.632.4";
				vc[0].DatabaseVersion = "2.1.632.4";
				break;

			case "2.1.632.4":
				// Rebuilds LDAPTask with new column names through a temporary table. The defaults
				// and the Task foreign key are dropped first so their names can be reused on the
				// new table. Rows are copied with IDENTITY_INSERT so RowID values stay the same.
				// The node-option foreign key is dropped because LDAPTask cannot be dropped while
				// another table references it. The whole script runs as one batch.
				new SqlCommand("ALTER TABLE dbo.LDAPTask DROP CONSTRAINT FK_ADTask_Task \r\n" +
					"ALTER TABLE dbo.LDAPTask DROP CONSTRAINT DF_LDAPTask_RootDSEType \r\n" +
					"ALTER TABLE dbo.LDAPTask DROP CONSTRAINT DF_LDAPTask_ConfigurationInd \r\n" +
					"ALTER TABLE dbo.LDAPTask DROP CONSTRAINT DF_LDAPTask_SchemaInd \r\n" +
					"ALTER TABLE dbo.LDAPTask DROP CONSTRAINT DF_ADRootOption_Port \r\n" +
					"ALTER TABLE dbo.LDAPTask DROP CONSTRAINT DF_LDAPTask_SSPIAuthenticationInd \r\n" +
					"CREATE TABLE dbo.Tmp_LDAPTask \r\n" +
					"\t( \r\n" +
					"\tRowID int NOT NULL IDENTITY (1, 1), \r\n" +
					"\tTaskID int NOT NULL, \r\n" +
					"\tRootDSEType tinyint NOT NULL, \r\n" +
					"\tShowContainerInd bit NULL, \r\n" +
					"\tShowSchemaInd bit NULL, \r\n" +
					"\tRootPath varchar(2000) NULL, \r\n" +
					"\tPort smallint NULL, \r\n" +
					"\tMaxResult int NULL, \r\n" +
					"\tDefaultFilter varchar(3000) NULL, \r\n" +
					"\tSearchScope tinyint NULL, \r\n" +
					"\tSSPIAuthenticationInd bit NOT NULL, \r\n" +
					"\tUserName varchar(1000) NULL, \r\n" +
					"\tPassword varchar(1000) NULL )  ON [PRIMARY] \r\n" +
					"ALTER TABLE dbo.Tmp_LDAPTask ADD CONSTRAINT DF_LDAPTask_RootDSEType DEFAULT (1) FOR RootDSEType \r\n" +
					"ALTER TABLE dbo.Tmp_LDAPTask ADD CONSTRAINT\tDF_LDAPTask_ConfigurationInd DEFAULT (0) FOR ShowContainerInd \r\n" +
					"ALTER TABLE dbo.Tmp_LDAPTask ADD CONSTRAINT\tDF_LDAPTask_SchemaInd DEFAULT (0) FOR ShowSchemaInd \r\n" +
					"ALTER TABLE dbo.Tmp_LDAPTask ADD CONSTRAINT\tDF_ADRootOption_Port DEFAULT (389) FOR Port \r\n" +
					"ALTER TABLE dbo.Tmp_LDAPTask ADD CONSTRAINT\tDF_LDAPTask_SSPIAuthenticationInd DEFAULT (1) FOR SSPIAuthenticationInd \r\n" +
					"SET IDENTITY_INSERT dbo.Tmp_LDAPTask ON \r\n" +
					"IF EXISTS(SELECT * FROM dbo.LDAPTask) \r\n" +
					"EXEC('INSERT INTO dbo.Tmp_LDAPTask (RowID, TaskID, RootDSEType, ShowContainerInd, ShowSchemaInd, RootPath, Port, MaxResult, DefaultFilter, SearchScope, SSPIAuthenticationInd, UserName, Password) \r\n" +
					"SELECT RowID, TaskID, RootDSEType, ConfigurationInd, SchemaInd, CONVERT(varchar(2000), RootPath), Port, MaxResult, DefaultFilter, SearchScope, SSPIAuthenticationInd, CONVERT(varchar(1000), UserName), CONVERT(varchar(1000), Password) FROM dbo.LDAPTask TABLOCKX') \r\n" +
					"SET IDENTITY_INSERT dbo.Tmp_LDAPTask OFF \r\n" +
					"ALTER TABLE dbo.LDAPNodeOption DROP CONSTRAINT FK_LDAPNodeOption_LDAPRootOption \r\n" +
					"DROP TABLE dbo.LDAPTask \r\n" +
					"EXECUTE sp_rename N'Tmp_LDAPTask', N'LDAPTask', 'OBJECT' \r\n" +
					"ALTER TABLE dbo.LDAPTask ADD CONSTRAINT PK_ADTask PRIMARY KEY CLUSTERED ( RowID ) ON [PRIMARY] \r\n" +
					"ALTER TABLE dbo.LDAPTask WITH NOCHECK ADD CONSTRAINT FK_ADTask_Task FOREIGN KEY\t(TaskID) REFERENCES dbo.Task ( RowID ) \r\n" +
					"ALTER TABLE dbo.LDAPNodeOption WITH NOCHECK ADD CONSTRAINT \r\n" +
					"FK_LDAPNodeOption_LDAPRootOption FOREIGN KEY( LDAPTaskID ) REFERENCES dbo.LDAPTask ( RowID ) \r\n" +
					"CREATE TABLE dbo.[LDAPField] ( \r\n" +
					"\t[RowID] [int] IDENTITY (1, 1) NOT NULL , \r\n" +
					"\t[LDAPTaskID] [int] NOT NULL , \r\n" +
					"\t[Field] [varchar] (2000) COLLATE SQL_Latin1_General_CP1_CI_AS NULL , \r\n" +
					"\tCONSTRAINT [PK_LDAPField] PRIMARY KEY  CLUSTERED ([RowID] ) ON [PRIMARY] ) ON [PRIMARY] \r\n" +
					"ALTER TABLE dbo.LDAPNodeOption DROP CONSTRAINT FK_LDAPNodeOption_LDAPRootOption \r\n" +
					"CREATE TABLE dbo.Tmp_LDAPNodeOption \r\n" +
					"( \r\n" +
					"\tRowID int NOT NULL IDENTITY (1, 1), \r\n" +
					"\tLDAPTaskID int NOT NULL, \r\n" +
					"\tEntry varchar(2000) NULL \r\n" +
					")  ON [PRIMARY] \r\n" +
					"SET IDENTITY_INSERT dbo.Tmp_LDAPNodeOption ON \r\n" +
					"IF EXISTS(SELECT * FROM dbo.LDAPNodeOption) \r\n" +
					"\t EXEC('INSERT INTO dbo.Tmp_LDAPNodeOption (RowID, LDAPTaskID, Entry) \r\n" +
					"\t\tSELECT RowID, LDAPTaskID, CONVERT(varchar(2000), Filter) FROM dbo.LDAPNodeOption TABLOCKX') \r\n" +
					"SET IDENTITY_INSERT dbo.Tmp_LDAPNodeOption OFF \r\n" +
					"DROP TABLE dbo.LDAPNodeOption \r\n" +
					"EXECUTE sp_rename N'Tmp_LDAPNodeOption', N'LDAPNodeOption', 'OBJECT' \r\n" +
					"ALTER TABLE dbo.LDAPNodeOption ADD CONSTRAINT PK_LDAPNodeOption PRIMARY KEY CLUSTERED (RowID ) ON [PRIMARY] \r\n" +
					"ALTER TABLE dbo.LDAPNodeOption WITH NOCHECK ADD CONSTRAINT \r\n" +
					"FK_LDAPNodeOption_LDAPRootOption FOREIGN KEY ( LDAPTaskID ) REFERENCES dbo.LDAPTask ( RowID ) \r\n" +
					"exec sp_rename 'LDAPNodeOption', 'LDAPEntry'\r\n", con).ExecuteNonQuery();
				// In the script above, each copy sits inside EXEC so it is compiled only when
				// reached, after its temporary table exists. The node-option foreign key is added
				// back after the rename and dropped again before LDAPNodeOption gets the same
				// rebuild, and that table ends up renamed to LDAPEntry.
				vc[0].ApplicationVersion = "2.1.632.5";
				vc[0].DatabaseVersion = "2.1.632.5";
				break;

			case "2.1.632.5":
				// Applies the same rebuild pattern to ParamValueSource, keeping RowID values. The
				// foreign keys are restored WITH NOCHECK, so existing rows are not validated
				// against them. The LDAPField key added first points at the LDAPTask table rebuilt
				// in the previous step.
				new SqlCommand("ALTER TABLE dbo.LDAPField ADD CONSTRAINT\r\n" +
					"FK_LDAPField_LDAPTask FOREIGN KEY ( LDAPTaskID ) REFERENCES dbo.LDAPTask ( RowID )\r\n" +
					"ALTER TABLE dbo.ParamValueSource DROP CONSTRAINT FK_ParamValueSource_Source\r\n" +
					"ALTER TABLE dbo.ParamValueSource DROP CONSTRAINT FK_ParamValueSource_Functoid\r\n" +
					"CREATE TABLE dbo.Tmp_ParamValueSource\r\n" +
					"(\r\n" +
					"RowID int NOT NULL IDENTITY (1, 1),\r\n" +
					"FunctoidID int NOT NULL,\r\n" +
					"ParamCode int NOT NULL,\r\n" +
					"SourceID int NOT NULL\r\n" +
					")  ON [PRIMARY]\r\n" +
					"SET IDENTITY_INSERT dbo.Tmp_ParamValueSource ON\r\n" +
					"IF EXISTS(SELECT * FROM dbo.ParamValueSource)\r\n" +
					"EXEC('INSERT INTO dbo.Tmp_ParamValueSource (RowID, FunctoidID, ParamCode, SourceID)\r\n" +
					"SELECT RowID, FunctoidID, ParamCode, SourceID FROM dbo.ParamValueSource WITH (HOLDLOCK TABLOCKX)')\r\n" +
					"SET IDENTITY_INSERT dbo.Tmp_ParamValueSource OFF\r\n" +
					"DROP TABLE dbo.ParamValueSource\r\n" +
					"EXECUTE sp_rename N'dbo.Tmp_ParamValueSource', N'ParamValueSource', 'OBJECT' \r\n" +
					"ALTER TABLE dbo.ParamValueSource ADD CONSTRAINT\r\n" +
					"PK_ParamValueSource PRIMARY KEY CLUSTERED (RowID) ON [PRIMARY]\r\n" +
					"ALTER TABLE dbo.ParamValueSource WITH NOCHECK ADD CONSTRAINT FK_ParamValueSource_Functoid FOREIGN KEY\r\n" +
					"( FunctoidID ) REFERENCES dbo.Functoid ( RowID)\r\n" +
					"ALTER TABLE dbo.ParamValueSource WITH NOCHECK ADD CONSTRAINT\r\n" +
					"FK_ParamValueSource_Source FOREIGN KEY (SourceID ) REFERENCES dbo.Source ( RowID )\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.634.1";
				vc[0].DatabaseVersion = "2.1.634.1";
				break;

			case "2.1.634.1":
				// Adds one empty literal with parameter code 4 for each functoid of that class,
				// using the functoid's RowID as FunctoidID.
				new SqlCommand("INSERT INTO ParamValueLiteral (FunctoidID, ParamCode, Literal)\r\nSELECT RowID, 4, '' \r\nFROM functoid\r\nWHERE ClassName = 'DateTimeAdd'", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.634.4";
				vc[0].DatabaseVersion = "2.1.634.4";
				break;

			case "2.1.634.4":
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Daylight savings start', NULL, 'False', 'General.ShowDeprecatedTasks', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Daylight savings end', NULL, 'False', 'General.ShowBarcodeManager', '4')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.635.1";
				vc[0].DatabaseVersion = "2.1.635.1";
				break;

			case "2.1.635.1":
				// Port changes from smallint to int by renaming the old column, adding a new one,
				// copying the values and dropping the old column. The three commands are separate
				// because a batch that names the new Port column fails to compile before that
				// column exists. The old default constraint moved with the renamed column, so it
				// must be dropped before that column can be.
				new SqlCommand("EXECUTE sp_rename N'LDAPTask.Port', N'Tmp_Port', 'COLUMN' \r\n", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE dbo.LDAPTask ADD Port int NULL\r\n", con).ExecuteNonQuery();
				new SqlCommand("UPDATE LDAPTask SET Port = tmp_port\r\nALTER TABLE dbo.LDAPTask DROP CONSTRAINT DF_ADRootOption_Port\r\nALTER TABLE dbo.LDAPTask DROP COLUMN TMP_Port\r\n\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.635.2";
				vc[0].DatabaseVersion = "2.1.635.2";
				break;

			case "2.1.635.2":
				// The second table's foreign key refers to the rule table, so the rule table must
				// be created first.
				new SqlCommand("CREATE TABLE [dbo].[DaylightSavingRule] (\r\n[RowID] [int] IDENTITY (1, 1) NOT NULL ,\r\n[StartTime] [datetime] NULL ,\r\n[StartDay] [smallint] NULL , \r\n[StartMonth] [smallint] NULL ,\t  \r\n[StartDayInMonth] [smallint] NULL ,\r\n[EndTime] [datetime] NULL ,\r\n[EndDay] [smallint] NULL ,\r\n[EndMonth] [smallint] NULL ,\r\n[EndDayInMonth] [smallint] NULL ,\r\n[UTC_Plus_ST] [smallint] NULL ,\r\n[CountryDescription] [varchar] (150) NULL ,\r\n[SundayIsNumberInWeek] [smallint] NULL ,\r\n[ValidFromYear] [int] NULL ,\r\n[ValidTillYear] [int] NULL ,\r\nCONSTRAINT [PK_DaylightSavingRule] PRIMARY KEY  CLUSTERED ( [RowID] ) ON [PRIMARY] ) ON [PRIMARY]", con).ExecuteNonQuery();
				new SqlCommand("CREATE TABLE [dbo].[DaylightSavingTimeZone] (\r\n[RowID] [int] IDENTITY (1, 1) NOT NULL ,\r\n[DaylightSavingRuleID] [int] NOT NULL ,\r\n[TimeZoneOID] [decimal](18, 0) NOT NULL ,\r\nCONSTRAINT [PK_DaylightSavingTimeZone] PRIMARY KEY  CLUSTERED \r\n( [RowID] ) ON [PRIMARY] ,\r\nCONSTRAINT [FK_DaylightSavingTimeZone_DaylightSavingRule] FOREIGN KEY \r\n( [DaylightSavingRuleID] ) REFERENCES [DaylightSavingRule] ( [RowID] )\r\n) ON [PRIMARY]", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.636.1";
				vc[0].DatabaseVersion = "2.1.636.1";
				break;

			case "2.1.636.1":
				new SqlCommand("ALTER TABLE dbo.SourceSource ADD PrioJoinInd bit NOT NULL CONSTRAINT DF_SourceSource_PrioJoinInd DEFAULT 0", con).ExecuteNonQuery();
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Default prio join', NULL, 'False', 'General.DefaultPrioJoin', '4')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.636.2";
				vc[0].DatabaseVersion = "2.1.636.2";
				break;

			case "2.1.636.2":
				// A NOT NULL column with a default fills every existing diagram row with 1.
				new SqlCommand("ALTER TABLE dbo.Diagram ADD CorrectTZInd bit NOT NULL CONSTRAINT DF_Diagram_CorrectTZInd DEFAULT 1", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.637.1";
				vc[0].DatabaseVersion = "2.1.637.1";
				break;

			case "2.1.637.1":
				// The two settings get their display names by key, whatever names they were
				// inserted with, and the settings are then loaded again.
				new SqlCommand("UPDATE Setting SET Name ='Show Deprecated 2.0 Tasks' WHERE [Key] = 'General.ShowDeprecatedTasks'\r\n " +
					"UPDATE Setting SET Name ='Show Barcode Manager Task' WHERE [Key] = 'General.ShowBarcodeManager'\r\n ", con).ExecuteNonQuery();
				Settings.LoadSettings();
				vc[0].ApplicationVersion = "2.1.642.6";
				vc[0].DatabaseVersion = "2.1.642.6";
				break;

			case "2.1.642.6":
				// This batch is idempotent. A SELECT assignment leaves the variable unchanged when
				// no row matches, so @id and @idType stay 0 exactly when the caption is missing,
				// and only then is a row inserted. The group is created first because every type
				// row points to its id. The inserts give no column list and rely on the tables'
				// column order.
				new SqlCommand("declare @id int\r\n" +
					"declare @idType int\r\n" +
					"set @id = 0\r\n" +
					"select @id = rowid from dbo.CategoryTypeGroup where caption = 'software'\r\n" +
					"if @id = 0\r\n" +
					"begin\r\n" +
					"insert into dbo.CategoryTypeGroup values('Software')\r\n" +
					"select @id = scope_identity()\r\n" +
					"end\r\n" +
					"set @idType = 0\r\n" +
					"select @idType = rowid from dbo.CategoryType  where caption = 'Unknown'\r\n" +
					"if @idType = 0\r\n" +
					"insert into dbo.CategoryType values(@id, 'Unknown',1)\r\n" +
					"set @idType = 0\r\n" +
					"select @idType = rowid from dbo.CategoryType  where caption = 'Registered'\r\n" +
					"if @idType = 0\r\n" +
					"insert into dbo.CategoryType values(@id, 'Registered',2)\r\n" +
					"set @idType = 0\r\n" +
					"select @idType = rowid from dbo.CategoryType  where caption = 'Ignore'\r\n" +
					"if @idType = 0\r\n" +
					"insert into dbo.CategoryType values(@id, 'Ignore',3)\r\n" +
					"set @idType = 0\r\n" +
					"select @idType = rowid from dbo.CategoryType  where caption = 'Pending'\r\n" +
					"if @idType = 0\r\n" +
					"insert into dbo.CategoryType values(@id, 'Pending',4)\r\n" +
					"set @idType = 0\r\n" +
					"select @idType = rowid from dbo.CategoryType  where caption = 'Recycle Bin'\r\n" +
					"if @idType = 0\r\n" +
					"insert into dbo.CategoryType values(@id, 'Recycle Bin',6)\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.646.1";
				vc[0].DatabaseVersion = "2.1.646.1";
				break;

			case "2.1.646.1":
			{
				// The first three changes must succeed. Adding Origin to Source is allowed to
				// fail, for example when the column already exists.
				string sql = "ALTER TABLE dbo.CustomImportField ALTER COLUMN [Name] varchar(500) \r\nALTER TABLE dbo.CustomImportField ADD Origin varchar(500)\r\nALTER TABLE dbo.LDAPField ADD Separator varchar(20)\r\n";
				SqlCommand cmd = new SqlCommand(sql, con);
				cmd.ExecuteNonQuery();
				try
				{
					sql = "ALTER TABLE dbo.Source ADD Origin varchar(500) NULL \r\n";
					cmd = new SqlCommand(sql, con);
					cmd.ExecuteNonQuery();
				}
				catch {}

				// drop the default constraint on the port column before changing its type
				sql = "select o.name from sysobjects o join syscolumns c on c.cdefault = o.id join sysobjects o2 on o2.id = o.parent_obj where c.name = 'Port' and o2.Name = 'LDAPTask'";
				// The system tables give the name of any default constraint bound to
				// LDAPTask.Port, because ALTER COLUMN fails while a default depends on the column.
				// When no default exists, ExecuteScalar yields null and the drop is skipped.
				cmd.CommandText = sql;
				string constraintName = cmd.ExecuteScalar() as string;
				if (constraintName != null)
				{
					// Closing brackets in the name are doubled, so a name containing ] stays a
					// single bracketed identifier.
					sql = "ALTER TABLE dbo.LDAPTask DROP constraint [" + constraintName.Replace("]", "]]") + "]";
					cmd.CommandText = sql;
					cmd.ExecuteNonQuery();
				}
				sql = "ALTER TABLE dbo.LDAPTask ALTER COLUMN Port int";
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.647.1";
				vc[0].DatabaseVersion = "2.1.647.1";
				break;
			}

			case "2.1.647.1":
				// In this step and the ones after it, each setting is deleted by key before it is
				// inserted, so rerunning an insert does not create a duplicate key.
				new SqlCommand("Delete from [Setting] where [key] = 'General.SqlTimeOut'\r\n", con).ExecuteNonQuery();
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Time out Sql server (seconds)', NULL, '3600', 'General.SqlTimeOut', '1')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.649.1";
				vc[0].DatabaseVersion = "2.1.649.1";
				break;

			case "2.1.649.1":
				new SqlCommand("Delete from [Setting] where [key] = 'General.UseFastLDAP'\r\n", con).ExecuteNonQuery();
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Fast LDAP import (usercred. mandatory)', NULL, 'false', 'General.UseFastLDAP', '4')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.701.1";
				vc[0].DatabaseVersion = "2.1.701.1";
				break;

			case "2.1.701.1":
				new SqlCommand("Delete from [Setting] where [key] = 'General.SqlTimeOut_ICM_Data'\r\n", con).ExecuteNonQuery();
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Time out Sql server ICM_Data', NULL, '120', 'General.SqlTimeOut_ICM_Data', '1')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.704.2";
				vc[0].DatabaseVersion = "2.1.704.2";
				break;

			case "2.1.704.2":
				new SqlCommand("Delete from [Setting] where [key] = 'CMDB.UseExternalProcessRedirect'\r\n", con).ExecuteNonQuery();
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Capture process messages', NULL, 'true', 'CMDB.UseExternalProcessRedirect', '4')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.715.2";
				vc[0].DatabaseVersion = "2.1.715.2";
				break;

			case "2.1.715.2":
				new SqlCommand("Delete from [Setting] where [key] = 'CMDB.ProcessTimeOut'\r\n", con).ExecuteNonQuery();
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Process time out(milliseconds)', NULL, '60000', 'CMDB.ProcessTimeOut', '1')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.717.4";
				vc[0].DatabaseVersion = "2.1.717.4";
				break;

			case "2.1.717.4":
				// Replaces the same key as the previous step, this time with a value of 0.
				new SqlCommand("Delete from [Setting] where [key] = 'CMDB.ProcessTimeOut'\r\n", con).ExecuteNonQuery();
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Process time out(milliseconds)', NULL, '0', 'CMDB.ProcessTimeOut', '1')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.726.1";
				vc[0].DatabaseVersion = "2.1.726.1";
				break;

			case "2.1.726.1":
				new SqlCommand("Delete from [Setting] where [key] = 'General.maximumCharactersPerColumn'\r\n", con).ExecuteNonQuery();
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Maximum characters per column', NULL, '0', 'General.maximumCharactersPerColumn', '1')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.738.2";
				vc[0].DatabaseVersion = "2.1.738.2";
				break;

			case "2.1.738.2":
				new SqlCommand("Delete from [Setting] where [key] = 'General.DataDeletionWithoutConfirmation'\r\n", con).ExecuteNonQuery();
				new SqlCommand("Delete from [Setting] where [key] = 'General.UseFastLDAP'\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.744.1";
				vc[0].DatabaseVersion = "2.1.744.1";
				break;

			case "2.1.744.1":
				// The custom action table is created before the schedule-step columns and foreign
				// key that reference it. The trigger then deletes a step's custom action whenever
				// that step is deleted.
				new SqlCommand("CREATE TABLE [dbo].[CustomAction]( [RowID] [int] IDENTITY(1,1) NOT NULL, [ActionTypeID] [int] NOT NULL, [TemplateInd] [bit] NOT NULL, [Data] [varchar](6900) NULL, [Params] [varchar](1000) NULL, CONSTRAINT [PK_CustomAction] PRIMARY KEY CLUSTERED ( [RowID] ASC ) ON [PRIMARY] ) ON [PRIMARY]", con).ExecuteNonQuery();
				// The NOT NULL columns get defaults, so existing schedule steps receive EnabledInd
				// 1 and ErrorHandlingType 0.
				new SqlCommand("ALTER TABLE dbo.ScheduleStep ADD CustomActionID int NULL, EnabledInd bit NOT NULL CONSTRAINT DF_ScheduleStep_EnabledInd DEFAULT 1, ErrorHandlingType int NOT NULL CONSTRAINT DF_ScheduleStep_ErrorHandlingType DEFAULT 0, ErrorHandlingID int NULL", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE dbo.ScheduleStep ADD CONSTRAINT FK_ScheduleStep_ErrorHandlingID FOREIGN KEY ( ErrorHandlingID ) REFERENCES dbo.ScheduleStep ( RowID )", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE ScheduleJob ADD Options varchar(2000) NULL", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE dbo.ScheduleStep ADD CONSTRAINT FK_ScheduleStep_CustomAction FOREIGN KEY ( CustomActionID ) REFERENCES dbo.CustomAction ( RowID )", con).ExecuteNonQuery();
				new SqlCommand("CREATE TRIGGER [TR_DeleteCustomAction] ON [dbo].[ScheduleStep] AFTER DELETE AS BEGIN \tSET NOCOUNT ON \tDELETE ca FROM CustomAction ca INNER JOIN deleted d on ca.RowID = d.CustomActionID END", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE Solution ADD SystemInd bit NOT NULL CONSTRAINT DF_SolutionSystemInd DEFAULT 0", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.748.1";
				vc[0].DatabaseVersion = "2.1.748.1";
				break;

			case "2.1.748.1":
				// The name lists the three accepted values 0, 1 and 2; the stored default is 1.
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Show Task Lines (0 = None, 1 = Selected, 2 = All)', NULL, '1', 'General.SolutionLines', '1')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.749.5";
				vc[0].DatabaseVersion = "2.1.749.5";
				break;

			case "2.1.749.5":
				// JobGroup refers to itself through ParentGroupID, forming a tree. All foreign
				// keys are added after the three tables exist.
				new SqlCommand("CREATE TABLE [dbo].[JobGroup]( \t[RowID] [int] IDENTITY(1,1) NOT NULL, \t[ParentGroupID] [int] NULL, \t[ParallelInd] [bit] NOT NULL, \t[GroupNm] [varchar](300) NULL, \t[OrderNr] [int] NULL,\t  CONSTRAINT [PK_JobGroup] PRIMARY KEY CLUSTERED  ( \t[RowID] ASC ) ON [PRIMARY] ) ON [PRIMARY] ", con).ExecuteNonQuery();
				new SqlCommand("CREATE TABLE [dbo].[JobGroupItem]( \t[RowID] [int] IDENTITY(1,1) NOT NULL, \t[JobID] [int] NOT NULL, \t[GroupID] [int] NOT NULL, \t[OrderNr] [int] NULL,  CONSTRAINT [PK_JobGroupItem] PRIMARY KEY CLUSTERED  ( \t[RowID] ASC ) ON [PRIMARY] ) ON [PRIMARY] ", con).ExecuteNonQuery();
				new SqlCommand("CREATE TABLE [dbo].[JobStepResult]( \t[RowID] [int] IDENTITY(1,1) NOT NULL, \t[ErrorHandlingTypeID] [int] NULL, \t[Description] [varchar](50) NULL,  CONSTRAINT [PK_JobStepResult] PRIMARY KEY CLUSTERED  ( \t[RowID] ASC ) ON [PRIMARY] ) ON [PRIMARY] ", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE [dbo].[JobGroup]  WITH CHECK ADD  CONSTRAINT [FK_JobGroup_JobGroup] FOREIGN KEY([ParentGroupID]) REFERENCES [dbo].[JobGroup] ([RowID]) ", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE [dbo].[JobGroupItem]  WITH CHECK ADD  CONSTRAINT [FK_JobGroupItem_JobGroup] FOREIGN KEY([GroupID]) REFERENCES [dbo].[JobGroup] ([RowID]) ", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE [dbo].[JobGroupItem]  WITH CHECK ADD  CONSTRAINT [FK_JobGroupItem_ScheduleJob] FOREIGN KEY([JobID]) REFERENCES [dbo].[ScheduleJob] ([RowID]) ", con).ExecuteNonQuery();
				// Several ALTER statements share this batch. NoErrorInd is NOT NULL with a
				// default, so existing steps receive 0.
				new SqlCommand("ALTER TABLE dbo.ScheduleStep ADD\tNoErrorInd bit NOT NULL CONSTRAINT DF_ScheduleStep_NoErrorInd DEFAULT 0 ALTER TABLE dbo.ScheduleLog ADD ProcessID int NULL ALTER TABLE dbo.ScheduleLog ADD ReturnCode int NULL ALTER TABLE dbo.ScheduleLogItem ADD ResultCode int null ", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.803.1";
				vc[0].DatabaseVersion = "2.1.803.1";
				break;

			case "2.1.803.1":
				new SqlCommand("INSERT dbo.JobGroup (ParallelInd, GroupNm, OrderNr) VALUES (0, 'All Jobs', 1)\r\nINSERT dbo.JobGroup (ParallelInd, GroupNm, OrderNr) VALUES (0, 'Flows', 2)\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.1.805.1";
				vc[0].DatabaseVersion = "2.1.805.1";
				break;

			case "2.1.805.1":
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Date format', NULL, '', 'General.CultureInfo.DateTimeFormat.ShortDatePattern', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Time format', NULL, '', 'General.CultureInfo.DateTimeFormat.LongTimePattern', '1')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.831.2";
				vc[0].DatabaseVersion = "2.2.831.2";
				break;

			case "2.2.831.2":
				// The statements run in order, and the Name column is cut last, because Alias and
				// Description are compared with the full original name. For a name abc::def,
				// charindex returns 4 and substring(Name, 1, 3) gives abc. Rows without :: or with
				// another owner are left alone.
				new SqlCommand("update Source Set Alias = substring([Name], 1, charindex('::', [name])-1) where [name] like '%::%' and [owner] = 'SM7' and alias = [name] update Source Set [Description] = substring([Name], 1, charindex('::', [name])-1) where [name] like '%::%' and [owner] = 'SM7' and [Description] = [name] update Source Set [Name] = substring([Name], 1, charindex('::', [name])-1) where [name] like '%::%' and [owner] = 'SM7' ", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.840.1";
				vc[0].DatabaseVersion = "2.2.840.1";
				break;

			case "2.2.840.1":
				// Removes every '3' and then every '10' anywhere in the class name; for example,
				// Sum310 becomes Sum10 and then Sum.
				new SqlCommand("update Functoid set ClassName = Replace(Replace(ClassName, '3', ''), '10', '')", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.844.1";
				vc[0].DatabaseVersion = "2.2.844.1";
				break;

			case "2.2.844.1":
				new SqlCommand("update Task set ClassName = 'uCMDBConsolidation' where ClassName = 'MercuryConsolidation'", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.918.1";
				vc[0].DatabaseVersion = "2.2.918.1";
				break;

			case "2.2.918.1":
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Decimal Seperator', NULL, '', 'General.CultureInfo.NumberDecimalSeparator', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Group Seperator', NULL, '', 'General.CultureInfo.NumberGroupSeperator', '1')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.918.2";
				vc[0].DatabaseVersion = "2.2.918.2";
				break;

			case "2.2.918.2":
				new SqlCommand("if(select count(1) from dbo.JobGroup where GroupNm = 'All Jobs') = 0\r\nbegin\r\nINSERT dbo.JobGroup (ParallelInd, GroupNm, OrderNr) VALUES (0, 'All Jobs', 1)\r\nINSERT dbo.JobGroup (ParallelInd, GroupNm, OrderNr) VALUES (0, 'Flows', 2)\r\nend\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.923.1";
				vc[0].DatabaseVersion = "2.2.923.1";
				break;

			case "2.2.923.1":
			{
				SqlCommand cmd = new SqlCommand("ALTER TABLE dbo.Category ADD GID varchar(40) NULL", con);
				cmd.ExecuteNonQuery();
				// Builds a 34-character id. newid() without dashes gives 32 hex digits, and six
				// zeros are put in front. Reversing, taking 32 characters and reversing again
				// keeps the last 32, which are the hex digits. A '#' is added at each end, so the
				// value fits the varchar(40) column.
				cmd.CommandText = "UPDATE Category SET GID = '#' + reverse(substring( reverse('000000' + replace(newid(),'-', '')),1,32)) + '#'";
				cmd.ExecuteNonQuery();
				// For each literal of a functoid with class unify that starts with a task id and a
				// semicolon, the literal is replaced by the GID of that task's category. For 17;x
				// the task 17 is joined; a literal without a semicolon maps to -1, which matches
				// no RowID.
				cmd.CommandText = "update p set Literal = GID from paramvalueliteral p join functoid f on p.functoidid = f.rowid join task t on t.rowid = case charindex(';', literal) when 0 then -1 else substring(literal, 1, charindex(';', literal)-1) end join category c on c.taskid = t.rowid where f.classname = 'unify' ";
				cmd.ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.927.1";
				vc[0].DatabaseVersion = "2.2.927.1";
				break;
			}

			case "2.2.927.1":
				// The new NOT NULL column has a default, so existing group items receive
				// ErrorHandlingType 0.
				new SqlCommand("ALTER TABLE dbo.JobGroupItem ADD ErrorHandlingType int NOT NULL CONSTRAINT DF_JobGroupItem_ErrorHandlingType DEFAULT 0, ErrorHandlingID int NULL", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.930.1";
				vc[0].DatabaseVersion = "2.2.930.1";
				break;

			case "2.2.930.1":
			{
				// root job for the favorites
				int favoritesRoot = (int)new SqlCommand("INSERT INTO ScheduleJob (JobSysName, JobName) VALUES ('###FAV###','###FAV###') SELECT CAST(SCOPE_IDENTITY() as int)", con).ExecuteScalar();
				new SqlCommand("INSERT [Setting] (Name, Value, [Key], DataType) VALUES ('FavoritesRoot', '" + favoritesRoot + "', 'Favorites.Root', '1')", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.938.1";
				vc[0].DatabaseVersion = "2.2.938.1";
				break;
			}

			case "2.2.938.1":
			{
				StringBuilder sb = new StringBuilder();
				// Union is a reserved word in T-SQL, so the table name is bracketed wherever it
				// appears.
				sb.AppendLine("CREATE TABLE [Union](");
				sb.AppendLine("\t[RowID] [int] IDENTITY(1,1) NOT NULL,");
				sb.AppendLine("\t[TaskID] [int] NOT NULL,");
				sb.AppendLine("\t[DistinctInd] [bit] NOT NULL CONSTRAINT [DF_Union_DistinctInd]  DEFAULT ((0)),");
				sb.AppendLine(" CONSTRAINT [PK_Union] PRIMARY KEY CLUSTERED ([RowID] ASC )");
				sb.AppendLine("WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] ) ON [PRIMARY]");
				sb.AppendLine("CREATE TABLE [UnionItem](");
				sb.AppendLine("\t[RowID] [int] IDENTITY(1,1) NOT NULL,");
				sb.AppendLine("\t[UnionID] [int] NOT NULL,");
				sb.AppendLine("\t[Name] [varchar](500) NOT NULL,");
				sb.AppendLine("\t[Order] [int] NOT NULL,");
				sb.AppendLine("\t[DefaultValue] [varchar](500) NULL,");
				sb.AppendLine(" CONSTRAINT [PK_UnionItem] PRIMARY KEY CLUSTERED ( [RowID] ASC )");
				sb.AppendLine("WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] ) ON [PRIMARY]");
				sb.AppendLine("CREATE TABLE [UnionMapping](");
				sb.AppendLine("\t[RowID] [int] IDENTITY(1,1) NOT NULL,");
				sb.AppendLine("\t[UnionItemID] [int] NOT NULL,");
				sb.AppendLine("\t[UnionSourceID] [int] NOT NULL,");
				sb.AppendLine("\t[Name] [varchar](500) NOT NULL,");
				sb.AppendLine("\t[DefaultValue] [varchar](500) NULL,");
				sb.AppendLine(" CONSTRAINT [PK_UnionMapping] PRIMARY KEY CLUSTERED ( [RowID] ASC )");
				sb.AppendLine("WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] ) ON [PRIMARY]");
				sb.AppendLine("CREATE TABLE [UnionSource](");
				sb.AppendLine("\t[RowID] [int] IDENTITY(1,1) NOT NULL,");
				sb.AppendLine("\t[UnionID] [int] NOT NULL,");
				sb.AppendLine("\t[Name] [varchar](500) NOT NULL,");
				sb.AppendLine("\t[Alias] [varchar](500) NOT NULL,");
				sb.AppendLine(" CONSTRAINT [PK_UnionSource] PRIMARY KEY CLUSTERED ( [RowID] ASC )");
				sb.AppendLine("WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] ) ON [PRIMARY]");
				// Foreign keys are added after all four tables exist, because UnionMapping refers
				// to both UnionItem and UnionSource.
				sb.AppendLine("ALTER TABLE [Union]  WITH CHECK ADD  CONSTRAINT [FK_Union_Task] FOREIGN KEY([TaskID]) REFERENCES [Task] ([RowID])");
				sb.AppendLine("ALTER TABLE [UnionItem]  WITH CHECK ADD  CONSTRAINT [FK_UnionItem_Union] FOREIGN KEY([UnionID]) REFERENCES [Union] ([RowID])");
				sb.AppendLine("ALTER TABLE [UnionMapping]  WITH CHECK ADD  CONSTRAINT [FK_UnionMapping_UnionItem] FOREIGN KEY([UnionItemID]) REFERENCES [UnionItem] ([RowID])");
				sb.AppendLine("ALTER TABLE [UnionMapping]  WITH CHECK ADD  CONSTRAINT [FK_UnionMapping_UnionSource] FOREIGN KEY([UnionSourceID]) REFERENCES [UnionSource] ([RowID])");
				sb.AppendLine("ALTER TABLE [UnionSource]  WITH CHECK ADD  CONSTRAINT [FK_UnionSource_Union] FOREIGN KEY([UnionID]) REFERENCES [Union] ([RowID])");
				new SqlCommand(sb.ToString(), con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.940.1";
				vc[0].DatabaseVersion = "2.2.940.1";
				break;
			}

			case "2.2.940.1":
				// nvarchar(MAX) stores option text of any length.
				new SqlCommand("ALTER TABLE dbo.Mapping ADD Options nvarchar(MAX) NULL ", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE dbo.MappingLink ADD OrderNr int NULL, SortOperator [varchar](50) NULL", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.1016.1";
				vc[0].DatabaseVersion = "2.2.1016.1";
				break;

			case "2.2.1016.1":
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Job based ScheduleLog Cleanup', NULL, 'False', 'General.Scheduler.JobBasedLogCleanup', '4')" + Environment.NewLine +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Cleanup SchedulerLog Older than (days)', NULL, '31', 'General.Scheduler.CleanupPeriod', '2')", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.1016.2";
				vc[0].DatabaseVersion = "2.2.1016.2";
				break;

			case "2.2.1016.2":
				new SqlCommand("ALTER TABLE MappingLink ADD Options nvarchar(max) NULL", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.1017.3";
				vc[0].DatabaseVersion = "2.2.1017.3";
				break;

			case "2.2.1017.3":
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Normal User Scheduler Access', NULL, 'False', 'General.Scheduler.AllowUserToRunJob', '4')", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.1021.1";
				vc[0].DatabaseVersion = "2.2.1021.1";
				break;

			case "2.2.1021.1":
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Unicode NCHAR Replace', NULL, 'True', 'Oracle.NCharLiteralReplace', '4')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.2.1031.1";
				vc[0].DatabaseVersion = "2.2.1031.1";
				break;

			case "2.2.1031.1":
			{
				StringBuilder sb = new StringBuilder();
				// This table cascades deletes from Task. The 2.4.1222.1 step later moves its rows
				// into ConsolidationTask and drops it.
				sb.AppendLine("CREATE TABLE [dbo].[Email](");
				sb.AppendLine("  [RowID] [int] IDENTITY(1,1) NOT NULL,");
				sb.AppendLine("  [TaskID] [int] NOT NULL,");
				sb.AppendLine("  [MappingID] [int] NULL,");
				sb.AppendLine("  [DataSourceID] [int] NOT NULL,");
				sb.AppendLine("  [Options] [nvarchar](max) NULL,");
				sb.AppendLine(" CONSTRAINT [PK_Email] PRIMARY KEY  CLUSTERED ( [RowID] ) ON [PRIMARY],");
				sb.AppendLine(" CONSTRAINT [FK_Email_Task] FOREIGN KEY");
				sb.AppendLine("  ([TaskID]) REFERENCES [Task] ([RowID] ) ON DELETE CASCADE,");
				sb.AppendLine(" CONSTRAINT [FK_Email_DataSource] FOREIGN KEY");
				sb.AppendLine("  ([DataSourceID]) REFERENCES [dbo].[DataSource] ([RowID] ),");
				sb.AppendLine(" CONSTRAINT [FK_Email_Mapping] FOREIGN KEY");
				sb.AppendLine("  ([MappingID]) REFERENCES [dbo].[Mapping] ([RowID])");
				sb.AppendLine(") ON [PRIMARY]");
				new SqlCommand(sb.ToString(), con).ExecuteNonQuery();

				// connection strings become nvarchar(max)
				new SqlCommand("ALTER TABLE dbo.DataSource ADD ConnectionStringNew nvarchar(MAX) NULL", con).ExecuteNonQuery();
				// The copy runs as its own command after the column is added, because a batch
				// naming ConnectionStringNew would not compile before that column exists. The old
				// column is then dropped and the new one takes its name, so the column now sits at
				// the end of the table.
				new SqlCommand("UPDATE A SET [ConnectionStringNew] = B.ConnectionString FROM [dbo].[DataSource] A JOIN [dbo].[DataSource] B ON A.[RowID] = B.RowID", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE [dbo].[DataSource] DROP COLUMN [ConnectionString]", con).ExecuteNonQuery();
				new SqlCommand("EXECUTE sp_rename N'dbo.DataSource.ConnectionStringNew', N'ConnectionString', 'COLUMN'", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE [dbo].[SourceItem] ALTER COLUMN [DataType] nvarchar(100) NULL", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1044.1";
				vc[0].DatabaseVersion = "2.4.1044.1";
				break;
			}

			case "2.4.1044.1":
				new SqlCommand("ALTER TABLE Category ADD Options nvarchar(max) NULL", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1051.1";
				vc[0].DatabaseVersion = "2.4.1051.1";
				break;

			case "2.4.1051.1":
				// COL_LENGTH returns NULL when the column is missing, so this step also passes on
				// a database that already has the column.
				new SqlCommand("IF COL_LENGTH('Source','SourceDiagramID') IS NULL ALTER TABLE Source ADD SourceDiagramID INT NULL", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1134.3";
				vc[0].DatabaseVersion = "2.4.1134.3";
				break;

			case "2.4.1134.3":
				// The override table is created first; its key and the cascading foreign key to
				// DataSource are added by separate commands.
				new SqlCommand("CREATE TABLE ConsolidateActionOverride(RowID int NOT NULL IDENTITY (1, 1), DataSourceID int NOT NULL, TargetName nvarchar(1000) NOT NULL, KeyValue nvarchar(1000) NOT NULL, Action int NOT NULL ) ON [PRIMARY]", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE ConsolidateActionOverride ADD CONSTRAINT PK_ConsolidateActionOverride PRIMARY KEY CLUSTERED ( RowID ) WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]", con).ExecuteNonQuery();
				new SqlCommand("ALTER TABLE ConsolidateActionOverride ADD CONSTRAINT FK_ConsolidateActionOverride_DataSource FOREIGN KEY (DataSourceID) REFERENCES DataSource ( RowID ) ON UPDATE NO ACTION ON DELETE CASCADE", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1149.4";
				vc[0].DatabaseVersion = "2.4.1149.4";
				break;

			case "2.4.1149.4":
			{
				// names in the connection strings of these data sources are upper case
				Dictionary<int, string> connectionStrings = new Dictionary<int, string>();
				// Rows are read into a dictionary first because the open reader occupies the
				// connection; the updates below run only after it closes. A NULL connection string
				// makes GetString throw.
				using (IDataReader reader = new SqlCommand("select RowID, ConnectionString from DataSource where DataSourceType = 40", con).ExecuteReader())
				{
					while (reader.Read())
					{
						int rowId = reader.GetInt32(0);
						string connectionString = reader.GetString(1);
						connectionStrings[rowId] = connectionString;
					}
				}
				foreach (int rowId in connectionStrings.Keys)
				{
					string connectionString = connectionStrings[rowId];
					string[] parts = connectionString.Split(';');
					for (int p = 0; p < parts.Length; p++)
					{
						string part = parts[p];
						// Only the first part starting with Name= or NameManual= is upper-cased,
						// and then the loop stops. The match is case-sensitive, so name=abc is not
						// touched. For Name=abc;NameManual=x the result is Name=ABC;NameManual=x.
						if (part.StartsWith("Name=") || part.StartsWith("NameManual="))
						{
							// Splitting into at most two pieces keeps any further '=' in the
							// value, so Name=a=b gives the value a=b.
							string[] pair = part.Split(new char[] { '=' }, 2);
							if (part.StartsWith("Name="))
								parts[p] = string.Format("Name={0}", pair[1].ToUpper());
							else
								parts[p] = string.Format("NameManual={0}", pair[1].ToUpper());
							// Quotes are doubled only for the SQL literal. Rows with no matching
							// part are not updated at all.
							connectionString = string.Join(";", parts).Replace("'", "''");
							new SqlCommand(string.Format("UPDATE DataSource SET ConnectionString='{0}' WHERE RowID = {1}", connectionString, rowId), con).ExecuteNonQuery();
							break;
						}
					}
				}
				vc[0].ApplicationVersion = "2.4.1213.4";
				vc[0].DatabaseVersion = "2.4.1213.4";
				break;
			}

			case "2.4.1213.4":
				// For data sources of type 60, Origin is cleared on their sources and on those
				// sources' items, reached through diagram and task.
				new SqlCommand("update S SET Origin = NULL FROM Source S JOIN Diagram D ON D.RowID = S.DiagramID JOIN Task T ON T.RowID = D.TaskID JOIN DataSource DS ON DS.RowID = T.DataSourceID where DS.DataSourceType = 60 update SI SET Origin = NULL FROM SourceItem SI JOIN Source S ON S.RowID = SI.SourceID JOIN Diagram D ON D.RowID = S.DiagramID JOIN Task T ON T.RowID = D.TaskID JOIN DataSource DS ON DS.RowID = T.DataSourceID where DS.DataSourceType = 60", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1214.3";
				vc[0].DatabaseVersion = "2.4.1214.3";
				break;

			case "2.4.1214.3":
				// REPLACE works on the raw option text, so every occurrence of the word is
				// renamed, including occurrences inside longer words.
				new SqlCommand("UPDATE Mapping SET Options = REPLACE(Options, 'IncludeAttachments', 'AttachmentsFromFilesystem')", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1222.1";
				vc[0].DatabaseVersion = "2.4.1222.1";
				break;

			case "2.4.1222.1":
				// Email tasks take over their email row's data source, the mapping and options are
				// copied into ConsolidationTask, and the email table is then dropped, all in one
				// batch.
				new SqlCommand("UPDATE T SET DataSourceID = E.DataSourceID FROM Task T JOIN Email E ON E.TaskID = T.RowID WHERE T.ClassName = 'Email'\r\nINSERT INTO ConsolidationTask (TaskID, MappingID, Options) SELECT TaskID, MappingID, Options FROM Email\r\nDROP TABLE Email", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1222.2";
				vc[0].DatabaseVersion = "2.4.1222.2";
				break;

			case "2.4.1222.2":
			{
				// every table gets a unique identifier column
				List<string> tables = new List<string>
				{
					"ActiveDirectorySource",
					"AttributeLoadList",
					"AttributesCustomSource",
					"AuditAttribute",
					"AuditConsolidate",
					"AuditRelation",
					"Category",
					"CategoryNode",
					"CategoryType",
					"CategoryTypeGroup",
					"ConsolidateActionOverride",
					"ConsolidationTask",
					"CustomAction",
					"CustomImportField",
					"CustomImportSetting",
					"CustomImportSource",
					"CustomSource",
					"DataSource",
					"DaylightSavingRule",
					"DaylightSavingTimeZone",
					"Diagram",
					"ExcelSheet",
					"ExcelSource",
					"ExportFieldSelection",
					"Functoid",
					"GridCustomization",
					"JobGroup",
					"JobGroupItem",
					"JobStepResult",
					"LDAPEntry",
					"LDAPField",
					"LDAPTask",
					"Mapping",
					"MappingAction",
					"MappingLink",
					"Output",
					"ParamValueFunctoid",
					"ParamValueLiteral",
					"ParamValueSource",
					"ParamValueSourceItem",
					"QuerySource",
					"ScheduleJob",
					"ScheduleLog",
					"ScheduleLogItem",
					"ScheduleStep",
					"Scripting_Exclude",
					"Scripting_TableData",
					"Scripting_Version",
					"Setting",
					"SettingGroup",
					"Solution",
					"Source",
					"SourceItem",
					"SourceRelation",
					"Task",
					"TaskAuditOptions",
					"TaskOutput",
					"Union",
					"UnionItem",
					"UnionMapping",
					"UnionSource",
					"Version",
					"SourceSource"
				};
				// A single batch adds a UID column to every listed table, and the newid() default
				// fills each existing row. The command timeout is raised to 1800 seconds (30
				// minutes) from the 30-second default. A listed table that does not exist makes
				// the whole batch fail.
				StringBuilder sb = new StringBuilder();
				foreach (string table in tables)
				{
					// For Task the line reads ALTER TABLE [Task] ADD UID uniqueidentifier NOT NULL
					// CONSTRAINT [DF_Task_UID] DEFAULT newid().
					sb.AppendFormat("ALTER TABLE [{0}] ADD UID uniqueidentifier NOT NULL CONSTRAINT [DF_{0}_UID] DEFAULT newid()\r\n", table);
				}
				SqlCommand cmd = new SqlCommand(sb.ToString(), con);
				cmd.CommandTimeout = 1800;
				cmd.ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1237.2";
				vc[0].DatabaseVersion = "2.4.1237.2";
				break;
			}

			case "2.4.1237.2":
				// Creates the group first and then five settings whose keys start with its prefix.
				new SqlCommand("INSERT INTO SettingGroup (Name, Prefix) VALUES  ('OIP Integration', 'OIP.')\r\n INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('OIP Server', NULL, 'http://localhost:4502', 'OIP.OIPServer', '1')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Register to OIP Process Monitor', NULL, 'False', 'OIP.OIPProgress', '4')" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Monitor event queue folder', NULL, '', 'OIP.ProgressQueueFolder', '8')" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Monitor update interval (ms)', NULL, '1000', 'OIP.ProgressUpdateInterval', '1')" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Monitor keepalive interval (ms)', NULL, '5000', 'OIP.ProgressIdleInterval', '1')", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1243.1";
				vc[0].DatabaseVersion = "2.4.1243.1";
				break;

			case "2.4.1243.1":
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Documentation base URL', NULL, '', 'General.DocumentationBaseUrl', '1')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1249.1";
				vc[0].DatabaseVersion = "2.4.1249.1";
				break;

			case "2.4.1249.1":
				// Lower() makes the name match regardless of case.
				new SqlCommand("UPDATE DataSource SET DataSourceType=20 WHERE Lower(Name) = 'icm_data'", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1251.2";
				vc[0].DatabaseVersion = "2.4.1251.2";
				break;

			case "2.4.1251.2":
				// Renames the task class in place; tasks with other class names are not touched.
				new SqlCommand("UPDATE Task SET ClassName='InfraVSM' WHERE ClassName='Infra'", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1306.1";
				vc[0].DatabaseVersion = "2.4.1306.1";
				break;

			case "2.4.1306.1":
				new SqlCommand("ALTER TABLE dbo.DataSource ADD Options nvarchar(MAX) NULL", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1525.1";
				vc[0].DatabaseVersion = "2.4.1525.1";
				break;

			case "2.4.1525.1":
				new SqlCommand("update [Mapping] set Options = REPLACE(Options, 'SkipEmptySource=False', 'EmptyHandling=1') update [Mapping] set Options = REPLACE(Options, 'SkipEmptySource=True', 'EmptyHandling=2') update [MappingLink] set Options = REPLACE(Options, 'SkipEmtpySource=False', 'EmptyHandling=1') update [MappingLink] set Options = REPLACE(Options, 'SkipEmtpySource=True', 'EmptyHandling=2')", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1536.1";
				vc[0].DatabaseVersion = "2.4.1536.1";
				break;

			case "2.4.1536.1":
				// This is the only Setting insert in this method that supplies its own UID, so the
				// row gets a fixed identifier instead of one from the column default.
				new SqlCommand("insert into Setting(Name, Value, DataType, [Key], [UID]) VALUES('Diagram - Lines of selected elements', -2025699, 5, 'Customization.Colors.Diagram.LinesOfSelected', '35182C4D-2A7E-43F1-9A31-087CECC3E798')", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1604.1";
				vc[0].DatabaseVersion = "2.4.1604.1";
				break;

			case "2.4.1604.1":
			{
				// Adds the column, then collects every solution's id and UID before writing
				// anything, because the reader must close before other commands can use the
				// connection.
				new SqlCommand("ALTER TABLE [Solution] ADD Password varchar(MAX) NULL", con).ExecuteNonQuery();

				// every solution gets an (empty) encoded password, written in batches of 100
				SqlCommand selectCmd = new SqlCommand("SELECT RowID, UID from Solution", con);
				StringBuilder batch = new StringBuilder();
				int count = 0;
				Dictionary<int, Guid> solutions = new Dictionary<int, Guid>();
				using (SqlDataReader reader = selectCmd.ExecuteReader())
				{
					while (reader.Read())
					{
						int rowId = reader.GetInt32(0);
						Guid uid = reader.GetGuid(1);
						solutions.Add(rowId, uid);
					}
				}
				foreach (int rowId in solutions.Keys)
				{
					Guid uid = solutions[rowId];
					// Each solution gets the encoded form of an empty password, computed from its
					// own UID and RowID.
					string password = SolutionEntity.EncodePwData("", uid, rowId, null);
					batch.Append("UPDATE Solution SET Password = '").Append(password).Append("' WHERE RowID =").Append(rowId).AppendLine();
					count++;
					// Updates go out in batches of 100. With 250 solutions, two batches are sent
					// inside the loop and the last 50 after it.
					if (count == 100)
					{
						new SqlCommand(batch.ToString(), con).ExecuteNonQuery();
						count = 0;
						batch.Clear();
					}
				}
				if (count > 0)
					new SqlCommand(batch.ToString(), con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1626.1";
				vc[0].DatabaseVersion = "2.4.1626.1";
				break;
			}

			case "2.4.1626.1":
				new SqlCommand("INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Return negative codes for failed steps', NULL, 'False', 'General.GlobalNegateFailedJobs', '4')\r\n" +
					"INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('MS DBCC TRACEON hack enabling decimal places support for Oracle OLEDB', NULL, 'False', 'General.DBCCTRACEONHack', '4')\r\n", con).ExecuteNonQuery();
				vc[0].ApplicationVersion = "2.4.1720.1";
				vc[0].DatabaseVersion = "2.4.1720.1";
				// Only this last case sets the flag. A new step must take over setting it, and its
				// target version must equal DatabaseCompatibilityLevel.
				firstRun = true;
				break;

			// Any version without a matching case stops the upgrade; the steps already run are not
			// undone and the stored version is the one reached by the last completed step.
			default:
				// This is also reached for a database already at 2.4.1720.1, because no case
				// handles the final version.
				throw new Exception ("Dont know how to upgrade this database (" + vc[0].DatabaseVersion + ") !" );
				
			}
		}

		// close connection
		con.Close();

		// save version
		vc.SaveMulti(true);
		// The last version change was still only in memory until the save just before this call.
		// FixOwners then runs again so that tables created during the steps end up owned by dbo.
		FixOwners();
	}
	
	
}
}
