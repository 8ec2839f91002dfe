using System;
using LORBEFEN.Processing;

namespace LORBEFEN
{
	/// <summary>ICMJOB.exe, the job runner: <c>ICMJOB.exe [-resume|-singlestep|-group] jobID [stepNr] [paramFile...]</c>.</summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			LORBEFEN.Core.Settings.LoadSettings();
			Performer.args = args;
			Performer.ProcessScheduler((msg, type) => Console.WriteLine(type + ": " + msg));
			return Performer.exitCode;
		}
	}
}
