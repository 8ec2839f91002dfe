/*
 * Wraps a TaskList, optionally aimed at a named computer; TargetComputer reads and writes the
 * list's own setting, so the scheduler keeps no other state.
 */
using TaskSchedulerInterop;

namespace TaskScheduler
{
    public class Scheduler
	{
		#region Fields

        private readonly TaskList tasks;

		#endregion

		#region Constructors
        public Scheduler()
        {
			tasks = new TaskList();
		}

        public Scheduler(string computer)
        {
			tasks = new TaskList();
			this.TargetComputer = computer;
		}
		#endregion

		#region Properties
        public string TargetComputer
        {
            get { return tasks.TargetComputer; }
			set { tasks.TargetComputer = value; }
		}

        public TaskList Tasks
        {
            get { return tasks; }
		}
        #endregion
    }
}
