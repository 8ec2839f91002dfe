using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using LORBEFEN.EntityClasses;

namespace LORBEFEN.Processing
{
	public static class StatisticsFactory
	{
		/// <summary>The kind of a statistics record; stored as Audit.AuditType, so the values stay as they are.</summary>
		public enum EntityType
		{
			Audit = 1,
			Environment = 2,
			ImportTask = 3,
			SubSource = 4
		}

		/// <summary>Statistics of the given kind for owner (a consolidation service, an import, ...).</summary>
		public static IStatistics CreateStatistics(object owner, EntityType type)
		{
			return new Statistics(type);
		}
	}

	/// <summary>
	/// Statistics of one record (a consolidation run) with its nested records (Push/Pop, for instance
	/// the import tasks and their sub sources), written to the Audit and AuditData tables of the
	/// staging database: one Audit row (UID, EntityHash, AuditType) and one AuditData row per key.
	/// </summary>
	public class Statistics : IStatistics
	{
		private class Record
		{
			public readonly StatisticsFactory.EntityType Type;
			public readonly Guid UID = Guid.NewGuid();
			public readonly SortedDictionary<StatisticsKey, object> Values = new SortedDictionary<StatisticsKey, object>();
			public readonly Dictionary<StatisticsKey, Stopwatch> Timers = new Dictionary<StatisticsKey, Stopwatch>();
			public Record(StatisticsFactory.EntityType type) { Type = type; }
		}

		private readonly Stack<Record> _records = new Stack<Record>();

		public Statistics(StatisticsFactory.EntityType type)
		{
			_records.Push(new Record(type));
		}

		private Record Current { get { return _records.Peek(); } }

		public object this[StatisticsKey key]
		{
			set { Current.Values[key] = value; }
		}

		/// <summary>Whether nested records (import tasks, sub sources) are gathered.</summary>
		public bool IsRecursive { get; set; }

		public void Clear()
		{
			while (_records.Count > 1)
				_records.Pop();
			Current.Values.Clear();
			Current.Timers.Clear();
		}

		public void Start(StatisticsKey name)
		{
			Current.Timers[name] = Stopwatch.StartNew();
		}

		/// <summary>Stores the milliseconds since Start(name) under name.</summary>
		public void Stop(StatisticsKey name)
		{
			Stopwatch timer;
			if (Current.Timers.TryGetValue(name, out timer))
			{
				timer.Stop();
				Current.Values[name] = timer.ElapsedMilliseconds;
				Current.Timers.Remove(name);
			}
		}

		public bool Contains(StatisticsKey name)
		{
			return Current.Values.ContainsKey(name);
		}

		public void Push(StatisticsFactory.EntityType type)
		{
			_records.Push(new Record(type));
		}

		/// <summary>Writes the nested record with the UID of its parent stored under name.</summary>
		public void Pop(StatisticsKey name)
		{
			if (_records.Count < 2)
				return;
			Record record = _records.Pop();
			record.Values[name] = Current.UID;
			Write(record);
		}

		/// <summary>Writes the record with an Environment record (stored under EnvironmentID) describing where it ran.</summary>
		public void WriteAudit()
		{
			Record root = _records.Last();
			if (!root.Values.ContainsKey(StatisticsKey.EnvironmentID))
			{
				Record environment = new Record(StatisticsFactory.EntityType.Environment);
				FillEnvironment(environment.Values);
				Write(environment);
				root.Values[StatisticsKey.EnvironmentID] = environment.UID;
			}
			Write(root);
		}

		public void Commit()
		{
			WriteAudit();
			Clear();
		}

		private static void FillEnvironment(IDictionary<StatisticsKey, object> values)
		{
			values[StatisticsKey.Hostname] = Environment.MachineName;
			values[StatisticsKey.UserName] = Environment.UserName;
			values[StatisticsKey.UserDomain] = Environment.UserDomainName;
			values[StatisticsKey.OSVersion] = Environment.OSVersion.VersionString;
			values[StatisticsKey.ServicePack] = Environment.OSVersion.ServicePack;
			values[StatisticsKey.Platform] = Environment.OSVersion.Platform.ToString();
			values[StatisticsKey.CLRVersion] = Environment.Version.ToString();
			values[StatisticsKey.Is64BitOperatingSystem] = Environment.Is64BitOperatingSystem;
			values[StatisticsKey.Is64BitProcess] = Environment.Is64BitProcess;
			values[StatisticsKey.ProcessorCount] = Environment.ProcessorCount;
			values[StatisticsKey.ProcessID] = Process.GetCurrentProcess().Id;
			values[StatisticsKey.ICMVersion] = typeof(Statistics).Assembly.GetName().Version.ToString();
			if (Core.Settings.Solution != null)
			{
				values[StatisticsKey.SolutionID] = Core.Settings.Solution.UID;
				values[StatisticsKey.SolutionName] = Core.Settings.Solution.Name;
			}
		}

		/// <summary>Hex SHA1 of the key/value pairs, so that equal records have equal hashes.</summary>
		private static string Hash(Record record)
		{
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<StatisticsKey, object> pair in record.Values)
				text.Append(pair.Key).Append('=').Append(pair.Value).Append('\n');
			using (SHA1 sha = SHA1.Create())
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text.ToString()))).Replace("-", "");
		}

		private static void Write(Record record)
		{
			using (SqlConnection conn = DataSourceEntity.SqlClientImportConnection)
			using (SqlTransaction tran = conn.BeginTransaction())
			{
				SqlCommand cmd = new SqlCommand("INSERT INTO Audit ([UID], EntityHash, AuditType) VALUES (@uid, @hash, @type); SELECT CAST(SCOPE_IDENTITY() AS int)", conn, tran);
				cmd.Parameters.AddWithValue("@uid", record.UID);
				cmd.Parameters.AddWithValue("@hash", Hash(record));
				cmd.Parameters.AddWithValue("@type", (int)record.Type);
				int auditID = (int)cmd.ExecuteScalar();
				foreach (KeyValuePair<StatisticsKey, object> pair in record.Values)
				{
					object value = pair.Value;
					if (value != null && !(value is string || value is DateTime || value is Guid || value is bool || value.GetType().IsPrimitive || value is decimal))
						value = value.ToString();
					// sql_variant holds at most 8000 bytes: nvarchar(4000)
					string text = value as string;
					if (text != null && text.Length > 4000)
						value = text.Substring(0, 4000);
					cmd = new SqlCommand("INSERT INTO AuditData (AuditID, [Key], Value) VALUES (@id, @key, @value)", conn, tran);
					cmd.Parameters.AddWithValue("@id", auditID);
					cmd.Parameters.AddWithValue("@key", pair.Key.ToString());
					cmd.Parameters.Add("@value", System.Data.SqlDbType.Variant).Value = value ?? DBNull.Value;
					cmd.ExecuteNonQuery();
				}
				tran.Commit();
			}
		}
	}
}
