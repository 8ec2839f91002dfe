/*
 * Runs an import through the batch file sd_import.bat, with command-line arguments built from
 * settings. StartImport stores the feedback and synchronizer, then either runs the batch blocking
 * or hands off to Export. Export starts it through ProcessCaller, whose events report back through
 * the stored feedback. Standard-output lines of "*" advance progress, all output text is
 * forwarded, and completion or cancellation ends the run.
 */
using System;

using System.ComponentModel;
using LORBEFEN.Core;

namespace LORBEFEN.CodeLibrary
{
	public class DataReceivedEventArgs : EventArgs
	{
		public string Text;

		public DataReceivedEventArgs(string text)
		{
			this.Text = text;
		}
	}

	public class ServiceDesk
	{
		/// <summary>
		/// Counts "*" lines seen, capped by Maximum, which StartImport resets to 50.
		/// </summary>
		int Progress;
		int Maximum;
		ProcessCaller processCaller;
		IImportFeedBack FeedBack;
		ISynchronizeInvoke SynchronizeInvoke;

		public ServiceDesk()
		{
		}

		/// <summary>
		/// Uses the SynchronizeInvoke field set by StartImport, so that call must come first.
		/// </summary>
		public void Export(string FileName, string Arguments, string workingDirectory)
		{
			processCaller = new ProcessCaller(SynchronizeInvoke); 

			processCaller.FileName =FileName;
			processCaller.Arguments = Arguments;
			processCaller.WorkingDirectory = workingDirectory;

			processCaller.StdErrReceived += new DataReceivedHandler(processCaller_StdErrReceived);
			processCaller.StdOutReceived += new DataReceivedHandler(writeStreamInfo);

			processCaller.Completed += new EventHandler(processCompletedOrCanceled);
			processCaller.Cancelled += new EventHandler(processCompletedOrCanceled);

			processCaller.Start(); 
		}

		public void StartImport(string mapping, string dataFile, string logFile, IImportFeedBack feedBack, ISynchronizeInvoke synchronizeInvoke)
		{
			FeedBack=feedBack;
			SynchronizeInvoke=synchronizeInvoke;
			Progress=0;
			Maximum = 50;
			string curr_dir=Environment.CurrentDirectory;
			try
			{
				string loggingFolder=Settings.Setting("CMDB.ImportFolder");

				string bat="sd_import.bat";
				string serviceDeskFolder=Settings.Setting("CMDB.ServiceDeskFolder");

				// With no setting the folder is ".\bin"; "C:\SD" becomes "C:\SD\bin".
				if (serviceDeskFolder==null) serviceDeskFolder=".\\bin";
				else serviceDeskFolder+="\\bin";

				string server=Settings.Setting("CMDB.Server","localhost");
				string user=Settings.Setting("CMDB.User","system");
				string password=Settings.Setting("CMDB.Password","");
				string options=Settings.Setting("CMDB.Settings");

				// The log path joins folder, name and ".log": folder "L", name "x" gives
				// "L\x.log".
				string arguments=String.Format("{0} {1} {2} -data=\"{3}\" -mapping=\"{4}\" -logfile=\"{5}\"",user, password,server,dataFile,mapping,loggingFolder+"\\"+logFile+".log");

				if (options!=null) arguments+=" \"/settings="+options+"\"";

				// Without a synchronizer the batch runs blocking from the bin folder, then the
				// prior current directory is restored; no feedback calls happen here.
				if (synchronizeInvoke==null)
				{
					string prevDir=Environment.CurrentDirectory;
					Environment.CurrentDirectory=serviceDeskFolder;
					string stdOut="";
					string stdErr="";
					Procedures.RunProg(bat,serviceDeskFolder,arguments,ref stdOut,ref stdErr, false);
					Environment.CurrentDirectory=prevDir;
					return;
				}

				FeedBack.SetMaxValue(Maximum);
				FeedBack.Start();

				Export(serviceDeskFolder+"\\"+bat, arguments,serviceDeskFolder);
			}
			catch(Exception e)
			{
				feedBack.UnexpectedError(e);
			}
		}

		/// <summary>
		/// Both Completed and Cancelled end here, so feedback cannot tell them apart.
		/// </summary>
		private void processCompletedOrCanceled(object sender, System.EventArgs e) 
		{
			FeedBack.ProcessCompleted();
		}

		private void writeStreamInfo(object sender, DataReceivedEventArgs e) 
		{
			// At most 50 "*" lines move progress; later ones are only added as text.
			if (e.Text == "*" &&  Progress < Maximum) 
			{
				Progress++;
				FeedBack.NewValue(Progress);
			}

			FeedBack.AddText(e.Text);
		}

		private void processCaller_StdErrReceived(object sender, DataReceivedEventArgs e) 
		{
		} 
	}
}
