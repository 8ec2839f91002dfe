using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using LORBEFEN.CollectionClasses;
using LORBEFEN.EntityClasses;
using SYVIVO.Common;

namespace LORBEFEN.Core
{
	/// <summary>
	/// Application settings: the Setting table (keys like "General.Scheduler.CleanupPeriod") grouped by
	/// the prefixes of the SettingGroup table, the current solution and the UI hooks.
	/// </summary>
	public static class Settings
	{
		private static readonly Dictionary<string, string> _settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private static readonly Dictionary<string, string> _groupPrefixes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Solution of the task that runs now; set by the Performer.</summary>
		public static SolutionEntity Solution;

		/// <summary>DataType of the settings whose Value is stored encrypted (Versioning encrypts them).</summary>
		private const byte PasswordDataType = 9;

		/// <summary>Reads the Setting and SettingGroup tables through the data layer.</summary>
		public static void LoadSettings()
		{
			SettingCollection settings = new SettingCollection();
			settings.GetMulti(null);
			SettingGroupCollection groups = new SettingGroupCollection();
			groups.GetMulti(null);
			lock (_settings)
			{
				_settings.Clear();
				foreach (SettingEntity setting in settings)
				{
					if (setting.Key != null)
						_settings[setting.Key] = setting.DataType == PasswordDataType ? Decrypted(setting.Value) : setting.Value;
				}
				_groupPrefixes.Clear();
				foreach (SettingGroupEntity group in groups)
				{
					if (group.Name != null && group.Prefix != null)
						_groupPrefixes[group.Name] = group.Prefix;
				}
			}
		}

		/// <summary>The stored value decrypted; a value that is not an encrypted one (NULL, empty, the placeholder
		/// Versioning inserts) is kept as it is stored.</summary>
		private static string Decrypted(string value)
		{
			try
			{
				return Encryption.DecryptAsBase64(value);
			}
			catch (Exception e)
			{
				if (!(e is FormatException || e is ArgumentException || e is CryptographicException))
					throw;
				return value;
			}
		}

		public static bool HasSetting(string key)
		{
			lock (_settings)
				return _settings.ContainsKey(key);
		}

		/// <summary>The value of key, or null when the key is not in the Setting table.</summary>
		public static string Setting(string key)
		{
			return Setting(key, null);
		}

		public static string Setting(string key, string defaultValue)
		{
			string value;
			lock (_settings)
			{
				if (_settings.TryGetValue(key, out value) && value != null)
					return value;
			}
			return defaultValue;
		}

		/// <summary>An ARGB color of the "Colors" setting group (prefix "Customization.Colors.").</summary>
		public static int ColorSetting(string key, int defaultValue)
		{
			string prefix;
			lock (_settings)
			{
				if (!_groupPrefixes.TryGetValue("Colors", out prefix))
					prefix = "Customization.Colors.";
			}
			int color;
			return int.TryParse(Setting(prefix + key), out color) ? color : defaultValue;
		}

		/// <summary>Without a UI errors and warnings go to the console and questions get their default.</summary>
		public static void AddError(string message)
		{
			Console.Error.WriteLine(message);
		}

		public static void AddWarning(string message)
		{
			Console.Error.WriteLine(message);
		}

		public static bool AskYesNo(string question, bool defaultValue)
		{
			return defaultValue;
		}

		/// <summary>Command timeout in seconds for the staging database (setting General.SqlTimeOut_ICM_Data).</summary>
		public static int GetSqlTimeOut_ICM_DATA
		{
			get
			{
				int timeOut;
				return int.TryParse(Setting("General.SqlTimeOut_ICM_Data"), out timeOut) ? timeOut : 120;
			}
		}

		/// <summary>OLE DB provider that replaces SQLOLEDB in the connection strings of the ICM databases.</summary>
		public static string OleDBProviderForSqlServer
		{
			get { return Setting("General.OleDBProviderForSqlServer", "SQLOLEDB"); }
		}

		/// <summary>False only on Windows versions older than XP (5.1).</summary>
		public static bool OsMinimalXP
		{
			get
			{
				OperatingSystem os = Environment.OSVersion;
				switch (os.Platform)
				{
					case PlatformID.Win32NT: return os.Version >= new Version(5, 1);
					case PlatformID.Win32S:
					case PlatformID.Win32Windows:
					case PlatformID.WinCE: return false;
					default: return true;
				}
			}
		}

		private static TextWriter _generalErrorLog, _debugSQL, _uCMDBLog, _smLog, _planonLog;

		/// <summary>Log files in the DEBUG.SQLLogLocation folder, opened on first use; callers lock them while writing.</summary>
		public static TextWriter InternalGeneralErrorLogWriter { get { return OpenLog(ref _generalErrorLog, "GeneralError.log"); } }
		public static TextWriter InternalDebugSQLWriter { get { return OpenLog(ref _debugSQL, "DebugSQL.log"); } }
		public static TextWriter InternaluCMDBLogWriter { get { return OpenLog(ref _uCMDBLog, "uCMDB.log"); } }
		public static TextWriter InternalSMLogWriter { get { return OpenLog(ref _smLog, "SM.log"); } }
		public static TextWriter InternalPlanonLogWriter { get { return OpenLog(ref _planonLog, "Planon.log"); } }

		private static TextWriter OpenLog(ref TextWriter writer, string fileName)
		{
			lock (_groupPrefixes)
			{
				if (writer == null)
				{
					string folder = Setting("DEBUG.SQLLogLocation", AppDomain.CurrentDomain.BaseDirectory);
					Directory.CreateDirectory(folder);
					writer = new StreamWriter(Path.Combine(folder, fileName), true);
				}
				return writer;
			}
		}
	}
}
