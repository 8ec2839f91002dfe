// Plain stand-in for TaskList of the Task Scheduler library (the part that src/TaskScheduler and
// src/TaskSchedulerInterop lack). Windows' Task Scheduler is not on these machines: the list only
// keeps the name of the computer whose tasks it stands for.
namespace TaskScheduler
{
    public class TaskList
    {
        /// <summary>The computer whose scheduled tasks the list stands for; null means this one.</summary>
        public string TargetComputer { get; set; }
    }
}
