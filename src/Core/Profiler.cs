/*
 * Times named steps with one stopwatch per action and buffers a line per finished step until
 * SaveLogToDisk appends the buffer to a file. Start, Stop and SaveLogToDisk all lock _running,
 * which also guards _log. Starting an action again restarts its watch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace LORBEFEN.Core
{
	/// <summary>
	/// Times the steps of a solution (ProfileActions); each Stop adds a line to the log, which
	/// SaveLogToDisk appends to Profiler.log in the DEBUG.SQLLogLocation folder.
	/// </summary>
	public class Profiler
	{
		private readonly Dictionary<ProfileActions, Stopwatch> _running = new Dictionary<ProfileActions, Stopwatch>();
		private readonly StringBuilder _log = new StringBuilder();

		public void Start(ProfileActions action)
		{
			lock (_running)
				_running[action] = Stopwatch.StartNew();
		}

		public void Stop(ProfileActions action)
		{
			Stop(action, null);
		}

		public void Stop(ProfileActions action, string detail)
		{
			lock (_running)
			{
				Stopwatch watch;
				// A Stop with no matching Start logs nothing.
				if (!_running.TryGetValue(action, out watch))
					return;
				_running.Remove(action);
				_log.AppendFormat("{0} {1} {2} ms{3}\r\n", DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss.fff"), action,
					watch.ElapsedMilliseconds, string.IsNullOrEmpty(detail) ? "" : " (" + detail + ")");
			}
		}

		public void SaveLogToDisk()
		{
			lock (_running)
			{
				string folder = Settings.Setting("DEBUG.SQLLogLocation");
				// With no folder set or an absent folder the buffer is kept for a later save.
				if (_log.Length == 0 || folder == null || !Directory.Exists(folder))
					return;
				File.AppendAllText(Path.Combine(folder, "Profiler.log"), _log.ToString());
				// Cleared only after the append succeeds.
				_log.Length = 0;
			}
		}
	}
}
