using System;
using System.Collections.Generic;
using SYVIVO.Trace;

namespace LORBEFEN.Processing
{
	/// <summary>
	/// Progress monitor and statistics of a running job (trace category ETLMonitor): the current
	/// activity, the option values with their amounts, and the statistics that are written to the
	/// Audit tables.
	/// </summary>
	public class Context : IStatistics
	{
		/// <summary>Whether the jobs started by the scheduler report their progress.</summary>
		public static bool DoProgress;

		/// <summary>A context that reports nothing and gathers no statistics.</summary>
		public static readonly Context Empty = new Context(false);

		private readonly qx.interfaces.ITracer _tracer = TRC.Tracer(TP.Instance());
		private readonly Dictionary<string, int> _options = new Dictionary<string, int>();
		private bool _doProgress;
		private string _option;
		private int _amount;

		public Context(bool doProgress)
		{
			_doProgress = doProgress;
		}

		/// <summary>While set, UpdateActivity calls are ignored (a long step keeps its activity text).</summary>
		public bool BlockActivityUpdates { get; set; }

		public IStatistics Statistics { get; set; }

		public void UpdateActivity(string solution, string task, string activity)
		{
			if (BlockActivityUpdates)
				return;
			if (_doProgress && TP.ETL_M_UPDATEACTIVITY.Enabled)
				_tracer.Trace(TP.ETL_M_UPDATEACTIVITY, solution, task, activity);
		}

		/// <summary>Makes option the current one (null keeps the current one) and sets its amount; -1 only selects it.</summary>
		public void UpdateOption(string option, int amount)
		{
			if (option != null)
				_option = option;
			if (_option == null || amount < 0)
				return;
			int old;
			_options.TryGetValue(_option, out old);
			_options[_option] = amount;
			if (_doProgress && TP.ETL_M_UPDATEOPTION.Enabled)
				_tracer.Trace(TP.ETL_M_UPDATEOPTION, old, amount);
		}

		/// <summary>Sets the amount done, or adds to it when add is set.</summary>
		public void UpdateAmount(int amount, bool add)
		{
			_amount = add ? _amount + amount : amount;
			if (_doProgress && TP.ETL_M_UPDATEAMOUNT.Enabled)
				_tracer.Trace(TP.ETL_M_UPDATEAMOUNT, _amount);
		}

		public void UpdateMax(int max)
		{
		}

		public void SetOptionError(Exception error)
		{
			if (TP.ETL_M_SETOPTIONERROR.Enabled)
				_tracer.Trace(TP.ETL_M_SETOPTIONERROR, (_option == null ? "" : _option + ": ") + Procedures.ExceptionInfo(error));
		}

		public ProgressEntryBase CreateProgressEntry(string name)
		{
			return new ProgressEntryBase(this);
		}

		/// <summary>Ends the monitoring of the job; later updates are no longer reported.</summary>
		public void StopMonitor()
		{
			_doProgress = false;
		}

		#region IStatistics, handed on to Statistics (nothing is gathered without one)

		public object this[StatisticsKey key]
		{
			set { if (Statistics != null) Statistics[key] = value; }
		}

		public void Clear() { if (Statistics != null) Statistics.Clear(); }
		public void WriteAudit() { if (Statistics != null) Statistics.WriteAudit(); }
		public void Start(StatisticsKey name) { if (Statistics != null) Statistics.Start(name); }
		public void Stop(StatisticsKey name) { if (Statistics != null) Statistics.Stop(name); }
		public void Commit() { if (Statistics != null) Statistics.Commit(); }
		public bool Contains(StatisticsKey name) { return Statistics != null && Statistics.Contains(name); }
		public void Push(StatisticsFactory.EntityType type) { if (Statistics != null) Statistics.Push(type); }
		public void Pop(StatisticsKey name) { if (Statistics != null) Statistics.Pop(name); }

		public bool IsRecursive
		{
			get { return Statistics != null && Statistics.IsRecursive; }
			set { if (Statistics != null) Statistics.IsRecursive = value; }
		}

		#endregion
	}

	/// <summary>Progress of one pass (for instance the updates of a consolidation): counts the items done.</summary>
	public class ProgressEntryBase
	{
		private readonly Context _context;
		private int _count;

		public ProgressEntryBase(Context context)
		{
			_context = context;
		}

		public int Count { get { return _count; } }

		public void AddAmount(int amount)
		{
			_count += amount;
			if (_context != null)
				_context.UpdateAmount(amount, true);
		}
	}
}
