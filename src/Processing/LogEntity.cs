/*
 * Defines log categories and the delegate shapes used to pass log messages along.
 */
namespace LORBEFEN.Processing {
	public enum LogType {
		None = 0,
		Job = 1,
		StepProcess = 2,
		Group = 3,
		Performer = 4
	}

	public delegate void LogHandler(object sender,string msg);
	public delegate void LogFunc(string msg,LogType type);
	public delegate void SimpleLogFunc(string msg);
}
