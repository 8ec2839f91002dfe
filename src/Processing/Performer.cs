/*
 * Runs scheduled jobs from command-line arguments. ProcessScheduler reads job ids, execution
 * modes, step numbers and parameter files from the static args array. For each job id it creates a
 * schedule log row, a Context and a Performer, then calls Execute. Execute loads the job, sorts
 * its steps by StepNr and walks them from a start position, applying each step's error handling
 * when a step fails. Each step goes through DoStep, which runs ExecuteStep and writes a summary of
 * the step. ExecuteStep picks a public Perform_ method by reflection, using the custom action type
 * or the task class name. The static LogJobDetails and LogStepDetails flags decide what SimpleLog
 * saves, and LogEntity must be set before any message reaches Status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using System.Reflection;
using System.IO;
using System.Security.Principal;
using System.Globalization;
using System.Text.RegularExpressions;

using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.Datasource;
using LORBEFEN.Datasource.Connector;
using LORBEFEN.CodeLibrary;
using SYVIVO.Trace;
using LORBEFEN.Processing.Consolidation;

namespace LORBEFEN.Processing
{

	/// <summary>
	/// Implements IJobParams so that JobParams can call back into SetSysVar and GetPropVar while it
	/// applies parameter files. One instance runs one job at a time, and its fields carry the
	/// current step from Execute into DoStep and SimpleLog.
	/// </summary>
	public class Performer : IJobParams
	{
		/// <summary>
		/// Handed to every Imports, VSM and consolidation service created below, and updated with
		/// the job and step activity as the loop moves on.
		/// </summary>
		Context the_context;
		/// <summary>
		/// Optional callback; Status invokes it after saving each log item, and ProcessScheduler
		/// attaches its logFunc here.
		/// </summary>
		public LogFunc VisualLog;

		/// <summary>
		/// The schedule log row that every item saved by Status points to through its RowID; it has
		/// to be assigned before any message is routed to Status.
		/// </summary>
		public ScheduleLogEntity LogEntity;
        /// <summary>
        /// CurrentStep tags the items written by SimpleLog and names the job in DoStep's error
        /// text; both fields are reassigned on each pass of the step loop in Execute.
        /// </summary>
        ScheduleStepEntity CurrentStep, NextStep;

		/// <summary>
		/// Collects the Performer-type messages of one step; DoStep empties it before the step runs
		/// and copies it into the step summary afterwards.
		/// </summary>
		StringBuilder StepEventLogEntry = new StringBuilder();  
		/// <summary>
		/// The parameter file list from the latest Execute call; ExecuteStep reads its Count for
		/// every task step, so it must not be null when such a step runs.
		/// </summary>
		ArrayList _pars = null;

		/// <summary>
		/// Copied from the job's Options only once the job is known to be enabled; ProcessScheduler
		/// copies it into the static exitOption.
		/// </summary>
		public string ExitOptions ;

        private qx.interfaces.ITracer T = TRC.Tracer(TP.Instance()); 
        /// <summary>
        /// Private, so every usable instance is built with a Context through the other constructor.
        /// </summary>
        private Performer()
		{
		}

		public Performer(Context context)
		{
			this.the_context = context;
		}

		/// <summary>
		/// Runs the whole job from its first step in Default mode, with no log entity saved after
		/// each step.
		/// </summary>
		public int Execute(int jobID, ArrayList pars, out string errorMessage)
		{
			return Execute(jobID, ExecuteMode.Default, -1, null, pars, out errorMessage);  
		}

		/// <summary>
		/// Orders steps by StepNr in ascending order for ArrayList.Sort and throws on nulls or on
		/// any other type. Example: StepNr 5 against 2 gives 3, which is positive, so step 5 sorts
		/// after step 2.
		/// </summary>
		private class StepCompare : IComparer 
		{
			public int Compare(Object x, Object y) 
			{
				if (x == null || y == null)
					throw new Exception("Objects can't be null");
				
				ScheduleStepEntity stepx = x as ScheduleStepEntity;
				ScheduleStepEntity stepy = y as ScheduleStepEntity;

				if (stepx == null || stepy == null)
					throw new Exception("Only ScheduleStepEntity objects can be compared here");

				return (stepx.StepNr - stepy.StepNr);
			}
		}
  
		/// <summary>
		/// Returns 0 when the job is disabled, when every step has run or been handled, or when a
		/// SingleStep or RunOtherStepOnce run succeeds. Returns -2 when the start position is out
		/// of range. Otherwise it returns the StepNr of the step that ended the job, negated when
		/// the job's FinalOpt_AltStepError is set. In Resume, Group and SingleStep mode, stepNr is
		/// a 1-based position in the sorted step list.
		/// </summary>
		public int Execute(int jobID, ExecuteMode executeMode, int stepNr, ScheduleLogEntity logEnt, ArrayList pars, out string errorMessage)
		{
			errorMessage = null;
			_pars = pars;

			ScheduleJobEntity jobEntity = new ScheduleJobEntity();
			jobEntity.FetchUsingPK(jobID);

			the_context.UpdateActivity("Job: " + jobEntity.JobName, null, null);

			if (TP.ETL_LOG_JOB_EXECUTE.Enabled)
			{
				T.Trace(TP.ETL_LOG_JOB_EXECUTE,new object[2]{jobEntity.JobName,jobEntity.JobSysName});
			}
			SimpleLog(string.Format("Job: {0} ({1})", jobEntity.JobName, jobEntity.JobSysName), LogType.Job);
			
			if (!jobEntity.Opt_Enabled)
			{
				if (TP.ETL_LOG_JOB_DISABLED.Enabled)
				{
					T.Trace(TP.ETL_LOG_JOB_DISABLED,new object[2]{jobEntity.JobName,jobEntity.JobSysName});
				}
				SimpleLog(string.Format("Job: {0} ({1}) Disabled", jobEntity.JobName, jobEntity.JobSysName), LogType.Job);
				return 0;
			}

			ExitOptions = jobEntity.Options;

            WindowsIdentity.GetCurrent();
            LogEntity.JobName = jobEntity.JobName;

			// The steps are copied into an ArrayList so they can be sorted and then addressed by
			// position. Because of this, stepNr selects a place in this list and not a StepNr
			// value. Example: with steps numbered 10, 20 and 30, a stepNr of 2 gives index 1,
			// which is the step numbered 20.
			ArrayList SortedStepList = new ArrayList();
			foreach (ScheduleStepEntity step in jobEntity.ScheduleStep)
				SortedStepList.Add(step);

			SortedStepList.Sort( new StepCompare());

			int index = 0;
			// Resume, Group and SingleStep all begin at stepNr - 1, while Default always begins at
			// the first step and ignores stepNr.
			if (executeMode != ExecuteMode.Default)	
			{
				index = stepNr - 1;
			}

			// This also catches a job with no steps (Count 0), which returns -2 rather than 0. The
			// logged number is the 1-based step number, as the caller passed it.
			if ((index < 0) || (index >= SortedStepList.Count))
			{
				if (TP.ETL_LOG_STEP_WRONG_RANGE.Enabled)
				{
					T.Trace(TP.ETL_LOG_STEP_WRONG_RANGE,new object[2]{index + 1,SortedStepList.Count});
				}
				SimpleLog("Stepnumber " + (index + 1) + " is not within range of this job", LogType.StepProcess);

				return -2;
			}

			// Maps each enabled step from the start position onward to its 1-based place among
			// those steps, so the "$$" lines can report progress.
			Hashtable progressBarSteps = new Hashtable();

            // Special case for single step
			if (executeMode == ExecuteMode.SingleStep)
			{
				if (TP.ETL_LOG_STEP_PROGSINGLE.Enabled)
				{
					T.Trace(TP.ETL_LOG_STEP_PROGSINGLE);
				}
				// A single-step run announces a total of one with "$$1", and builds no map.
				SimpleLog("$$1",LogType.StepProcess);
			}
			else
			{
				int progressBarIndex = 0;
				// Example: from index 0, with the steps enabled, disabled and enabled, the map
				// becomes {first: 1, third: 2} and "$$2" is logged as the total.
				for (int toDo = index; toDo < SortedStepList.Count; toDo++)
				{
					ScheduleStepEntity step = SortedStepList[toDo] as ScheduleStepEntity;
					if (step.EnabledInd == true)
					{
						progressBarIndex++;
						progressBarSteps[step] = progressBarIndex;
					}
				}

				if (TP.ETL_LOG_STEP_PROG.Enabled)
				{
					T.Trace(TP.ETL_LOG_STEP_PROG,new object[1]{progressBarIndex});
				}
				SimpleLog("$$" + progressBarIndex, LogType.StepProcess);
			}

			// index moves forward on success, on Resume and on a successful RetryOnce, is set by
			// Redirect, and is left alone by RetryForever, which therefore runs the same step
			// again.
			while (index < SortedStepList.Count)
			{
				ScheduleStepEntity step = SortedStepList[index] as ScheduleStepEntity; 
				// Disabled steps are skipped in every mode. In SingleStep mode this means the loop
				// moves on and runs the next enabled step instead.
				if (step.EnabledInd == false)  
				{  
					if (TP.ETL_LOG_STEP_SKIP.Enabled)
					{
						T.Trace(TP.ETL_LOG_STEP_SKIP,new object[2]{step.DisplayValue,step.JobID});
					}
					SimpleLog(string.Format("Skipping disabled Step {0} of job {1}", step.DisplayValue, step.JobID), LogType.StepProcess);
					index++;
					continue;  
				}
			  
				CurrentStep = step;

				// The following step by order, none on the last step. DoStep reads it for its
				// "NextStep" log lines.
				NextStep = (index + 1 < SortedStepList.Count) ? SortedStepList[index + 1] as ScheduleStepEntity : null;

				if (TP.ETL_LOG_STEP_SEP.Enabled)
				{
					T.Trace(TP.ETL_LOG_STEP_SEP);
				}

				SimpleLog("------------------------------------------------------", LogType.StepProcess);
				the_context.UpdateActivity("Step: " + jobEntity.JobName, CurrentStep.DisplayValue, null);
				// The step's options reach the context before the step runs.
				the_context.UpdateOption(CurrentStep.Options, -1);

				// DoStep catches the step's exceptions and reports false; errorMessage keeps the
				// message of the last failed run.
				bool success = DoStep(CurrentStep, logEnt, out errorMessage);

                // If only One Step is executed:
				if (executeMode == ExecuteMode.SingleStep)
				{
					// A single-step run ignores ErrorHandlingType and returns after this one run.
					if (!success)
					{
						if (jobEntity.FinalOpt_AltStepError == false)
							return step.StepNr;
						else
							return -1 * step.StepNr;
					}

					return 0; // success
				}

				if (success)
				{
					index++;
					// The check skips steps that are not in the map, such as a Redirect target
					// that lies before the start position.
					if (progressBarSteps.ContainsKey(step))
					{
						if (TP.ETL_LOG_STEP_PROGNEXT_OK.Enabled)
						{
							T.Trace(TP.ETL_LOG_STEP_PROGNEXT_OK,new object[1]{(int)progressBarSteps[step]});
						}
						SimpleLog("$$" + (int)progressBarSteps[step], LogType.StepProcess);
					}
				}
				else
				{ // Else of failure type 

					string str = "Dealing with failed step as: ";
					string failureHandling = "";

					// This switch only builds the text for the log; an ErrorHandlingType with no
					// case here leaves the text empty.
					switch ((ScheduleStepEntity.ErrorTypeOptions)CurrentStep.ErrorHandlingType)
					{
						case ScheduleStepEntity.ErrorTypeOptions.Stop:
							failureHandling = "Stop processing";
							break;
						case ScheduleStepEntity.ErrorTypeOptions.Resume:
							failureHandling = "Resume";
							break;
						case ScheduleStepEntity.ErrorTypeOptions.RetryOnce:
							failureHandling = "Retry Once";
							break;
						case ScheduleStepEntity.ErrorTypeOptions.RetryForever:
							failureHandling = "Retry Always";
							break;
						case ScheduleStepEntity.ErrorTypeOptions.RunOtherStepOnce:
							failureHandling = "Run 1 other Step";
							break;
						case ScheduleStepEntity.ErrorTypeOptions.Redirect:
							failureHandling = "Resume other Step";
							break;
					}
					if (TP.ETL_LOG_STEP_FAIL.Enabled)
					{
						T.Trace(TP.ETL_LOG_STEP_FAIL,new object[2]{step.DisplayValue,failureHandling});
					}
					SimpleLog(str + failureHandling, LogType.StepProcess);

					// This switch carries out the handling. RetryForever has no case, so index
					// stays where it is and the while loop runs the failed step again until it
					// succeeds.
					switch ((ScheduleStepEntity.ErrorTypeOptions)CurrentStep.ErrorHandlingType)
					{
						case ScheduleStepEntity.ErrorTypeOptions.Stop:
							if (jobEntity.FinalOpt_AltStepError == false)
								return CurrentStep.StepNr;
							else
								return (-1) * CurrentStep.StepNr;
						case ScheduleStepEntity.ErrorTypeOptions.Resume:
							index++;
							break;
						// One more run of the same step; if the second run also fails, the job
						// ends as it would with Stop.
						case ScheduleStepEntity.ErrorTypeOptions.RetryOnce:
							if(!DoStep(CurrentStep, logEnt, out errorMessage))
							{
								if (jobEntity.FinalOpt_AltStepError == false)
									return CurrentStep.StepNr;
								else
									return (-1) * CurrentStep.StepNr;
							}
							index++;
							break;
						// Both options look for the step of this job whose RowID equals the failed
						// step's ErrorHandlingID.
						case ScheduleStepEntity.ErrorTypeOptions.RunOtherStepOnce:
						case ScheduleStepEntity.ErrorTypeOptions.Redirect:
							for (int x = 0; x < SortedStepList.Count; x++)
							{
								ScheduleStepEntity otherStep = SortedStepList[x] as ScheduleStepEntity;
								// For Redirect, the loop goes on from the target's position, which
								// can lie before the failed step (steps run again) or after it
								// (steps are skipped). If no step matches, index is unchanged and
								// the failed step runs again.
								if (otherStep.RowID == CurrentStep.ErrorHandlingID)
								{
									// The other step runs once and the job ends here. On success
									// it returns 0 without running the remaining steps; on failure
									// it returns the other step's StepNr, signed as for Stop.
									if (CurrentStep.ErrorHandlingType == (int)ScheduleStepEntity.ErrorTypeOptions.RunOtherStepOnce)
									{
										if (DoStep(otherStep, logEnt, out errorMessage))
											return 0; // success											
										else
								    {
								    	if (jobEntity.FinalOpt_AltStepError == false)
								    		return otherStep.StepNr;
								    	else
								    		return (-1) * otherStep.StepNr;
								    }
									}
									else
										index = x;
								}
							}

							break;
					}
					// A failed step that the handling has passed over still logs its progress
					// number, the same line a successful step logs.
					if (progressBarSteps.ContainsKey(step))
					{
						if (TP.ETL_LOG_STEP_PROGNEXT_FAILED.Enabled)
						{
							T.Trace(TP.ETL_LOG_STEP_PROGNEXT_FAILED,new object[1]{(int)progressBarSteps[step]});
						}
						SimpleLog("$$" + (int)progressBarSteps[step], LogType.StepProcess);
					}
				} // Else of failure type
			}
			// Reached once index has moved past the last step.
			return 0; // success
		}
 

		
		/// <summary>
		/// Runs one step and reports success as true. It writes a text summary of the step to the
		/// Windows event log and to a file, depending on the job's options. Any exception from the
		/// step or from saving logEnt counts as a failure and is turned into errorMessage.
		/// </summary>
		public bool DoStep(ScheduleStepEntity step, ScheduleLogEntity logEnt, out string errorMessage)
		{	
			errorMessage = null;
			// Clears the Performer messages of the previous step, so that StepMessage shows only
			// those of this step.
			StepEventLogEntry.Length = 0;
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("StepStartTime: " + DateTime.Now);
			string result = string.Empty;
			
			try
			{
				ExecuteStep(step);
				
				// Save the log entry
				if (logEnt != null)
				{
					// Saved only after the step has completed; an exception thrown by Save is
					// caught below and turns the step into a failure.
					logEnt.Save(true);
				}
			}			
			catch (System.Exception ex)
			{
				string message;
				// Perform_ methods are called through MethodInfo.Invoke, which wraps what they
				// throw in a TargetInvocationException, so the inner message is the one the step
				// raised.
				if (ex is TargetInvocationException)
				{
					message = ex.InnerException.Message;
				}
				else if (ex is BatchExecutionException)
				{
					// For a batch failure, both the outer and the inner message are kept, on
					// separate lines.
					message = ex.Message + Environment.NewLine +
						ex.InnerException.Message;
				}
				else 
				{
					message = ex.Message;
				}
 
				if (TP.ETL_LOG_STEP_ERROR.Enabled)
				{
					T.Trace(TP.ETL_LOG_STEP_ERROR,new object[3]{step.DisplayValue,CurrentStep.JobID,message});
				}
				SimpleLog(string.Format("Error processing step {0} on job {1}:\r\n {2}", step.DisplayValue, CurrentStep.JobID, message), LogType.StepProcess);

				errorMessage = message;
				// A non-empty result marks the step as failed; both the StepResult line and the
				// return value depend on it.
				result = "Error: " + message ;
			}

			sb.AppendFormat("StepStopTime: {0}", DateTime.Now);
			sb.AppendLine();
			sb.AppendFormat("StepNumber: {0}", step.StepNr);
			sb.AppendLine();
			sb.AppendFormat("StepName: {0}", step.Name);
			sb.AppendLine();

			bool logToFile = false;

			// The job is loaded again by step.JobID to get its names and its two logging options.
			LORBEFEN.EntityClasses.ScheduleJobEntity job = new LORBEFEN.EntityClasses.ScheduleJobEntity();
			job.FetchUsingPK(step.JobID);

			sb.AppendFormat("JobName: {0}", job.DisplayValue);
			sb.AppendLine();
			sb.AppendFormat("JobSysName: {0}", job.JobSysName);
			sb.AppendLine();

			bool logToEvent = job.Opt_LogToEvent;

		    logToFile = job.Opt_LogToFile;

			// Only task steps add the solution and task lines; custom action steps have no Task.
			if (step.Task != null)
			{
				sb.AppendFormat("SolutionName: {0}", step.Task.Solution.Name);
				sb.AppendLine();
				sb.AppendFormat("TaskName: {0}", step.Task);
				sb.AppendLine();
			}
			sb.AppendFormat("Options: {0}", step.Options);
			sb.AppendLine();

			if (result != string.Empty)
			{
				sb.AppendLine("StepResult:");
				sb.AppendFormat("{0}", result);
				sb.AppendLine();
			}
			else
				sb.AppendLine("StepResult: <success>");
			
			LORBEFEN.EntityClasses.ScheduleStepEntity nextStep = NextStep;

			
			// For steps whose handling is RunOtherStepOnce or Redirect, the NextStep lines show
			// the handling target fetched by ErrorHandlingID, even when the step succeeded,
			// instead of the following step in order.
			if ((step.ErrorHandlingType == (int)ScheduleStepEntity.ErrorTypeOptions.RunOtherStepOnce) ||
				(step.ErrorHandlingType == (int)ScheduleStepEntity.ErrorTypeOptions.Redirect))
			{
				nextStep = new ScheduleStepEntity();
				nextStep.FetchUsingPK(step.ErrorHandlingID);
			}
			
			if (nextStep != null)
			{
				sb.AppendFormat("NextStepNumber: {0}", nextStep.StepNr);
				sb.AppendLine();
				sb.AppendFormat("NextStepName: {0}", nextStep.Name);
				sb.AppendLine();
			}

			// StepEventLogEntry holds the Performer-type messages of this step (cleared above).
			if (StepEventLogEntry.Length != 0)
			{
				sb.AppendFormat("StepMessage: {0}", StepEventLogEntry.ToString());
				sb.AppendLine();
			}

			// Writes the whole summary as one information entry to the Windows event log when the
			// job has Opt_LogToEvent set.
			if (logToEvent)
				System.Diagnostics.EventLog.WriteEntry("ICM", sb.ToString(), System.Diagnostics.EventLogEntryType.Information);

			// File output needs both the job's Opt_LogToFile and an existing directory named by
			// the DEBUG.SQLLogLocation setting. Each job appends to its own file, named job.Name
			// plus ".txt", and every summary is followed by a separator line.
			if (logToFile && Directory.Exists(Core.Settings.Setting("DEBUG.SQLLogLocation")))
			{
				File.AppendAllText(Path.Combine(Core.Settings.Setting("DEBUG.SQLLogLocation"), job.Name + ".txt"), sb.ToString());
				File.AppendAllText(Path.Combine(Core.Settings.Setting("DEBUG.SQLLogLocation"), job.Name + ".txt"), "---------------------------------------------------------------\r\n");
			}
			// True only when no exception was caught above.
			return result == string.Empty;
		}		

		#region Entity ExecuteStep

		/// <summary>
		/// Saves one ScheduleLogItemEntity per message under LogEntity. The step may be null for
		/// job-level messages logged before any step has started, and then StepID and StepName are
		/// left unset.
		/// </summary>
		public void Status(ScheduleStepEntity step, string msg, LogType messageType)
		{
			
			ScheduleLogItemEntity item = new ScheduleLogItemEntity();
			item.Message = msg;
			item.MessageType = (int) messageType;
			 
			if (step != null)
			{
				item.StepID = step.RowID;
				item.StepName = step.Name;
			}

			item.LogDate = DateTime.Now;
			// Requires LogEntity to be assigned; ProcessScheduler saves the log row before any
			// message is logged, so RowID exists.
			item.LogID = LogEntity.RowID;
			item.Save();

			if (VisualLog != null)
				VisualLog(msg, messageType);
		} // Status

		/// <summary>
		/// Routes a message by its type. Job and StepProcess messages are saved only when the
		/// matching static flag is on, Group messages are always saved, and Performer messages go
		/// into StepEventLogEntry. Messages of any other type are dropped.
		/// </summary>
		public void SimpleLog(string msg, LogType type)
		{
			if (type == LogType.Job && LogJobDetails == true)
				Status(CurrentStep, msg, type);

			if (type == LogType.StepProcess && LogStepDetails == true)
				Status(CurrentStep, msg, type);

			if (type == LogType.Group)
				Status(CurrentStep, msg, type);

			// Performer messages are not saved as log items here; DoStep places them in the step
			// summary as StepMessage.
			if (type == LogType.Performer)
				StepEventLogEntry.AppendLine(msg);
		}

		/// <summary>
		/// Dispatches the step to a public Perform_ method found by reflection. Any exception
		/// thrown by that method reaches DoStep wrapped by Invoke.
		/// </summary>
		protected void ExecuteStep(ScheduleStepEntity step)
		{
			if (TP.ETL_LOG_STEP_RUN.Enabled)
			{
				T.Trace(TP.ETL_LOG_STEP_RUN,new object[2]{step.DisplayValue,step.JobID});
			}
			SimpleLog(string.Format("Running Step {0} of job {1}", step.DisplayValue, step.JobID), LogType.StepProcess);
		 
			TaskEntity taskEnt = step.Task;

			// A step with no task must have a custom action; a step with neither throws.
			if (taskEnt == null)
			{
				CustomActionEntity customAction = step.CustomAction;
				if (customAction == null)
				{
					throw new Exception("Step " + step.DisplayValue + " has neither a task or custom action!");
				}

				// The enum name of the action type becomes the method name; an action type whose
				// enum name were Cleanup would look up Perform_cleanup.
				CustomActionEntity.Actions actionType = (CustomActionEntity.Actions)customAction.ActionTypeID;
				string typeName = actionType.ToString();

				if (TP.ETL_LOG_STEP_CUSTOM_TYPE.Enabled)
				{
					T.Trace(TP.ETL_LOG_STEP_CUSTOM_TYPE,new object[1]{typeName});
				}
				SimpleLog("Running " + typeName + " action", LogType.StepProcess);
				if (TP.ETL_LOG_STEP_CUSTOM_OPTIONS.Enabled)
				{
					T.Trace(TP.ETL_LOG_STEP_CUSTOM_OPTIONS,new object[1]{step.Options});
				}
				SimpleLog("Options: " + step.Options, LogType.StepProcess);
				// GetMethod matches the name with case and the exact parameter types. Because the
				// name is lowercased, only all-lowercase Perform_ methods can be reached, never
				// Perform_InternalConsolidation.
				MethodInfo mi = GetType().GetMethod("Perform_" + typeName.ToLower(), new Type[] { 
																					  typeof(ScheduleStepEntity)
																					  ,typeof(CustomActionEntity)});
				if (mi == null)
				{   
					throw new Exception("Invalid typeName: " + typeName);
				}

				
				mi.Invoke(this, new object[]{step, customAction});

				return;
			}
				
			// Sets the solution and prefix ID before anything else runs, so that parameter files
			// and the Perform_ method work against the task's solution, and the IMPORTED_ table
			// names built later use its prefix.
			Core.Settings.Solution = taskEnt.Solution;
			System.Prefix.ID = Core.Settings.Solution.RowID;
			
			if (TP.ETL_LOG_STEP_RUNTASK.Enabled)
			{
				T.Trace(TP.ETL_LOG_STEP_RUNTASK,new object[3]{taskEnt.ClassName, Core.Settings.Solution.Name, Core.Settings.Solution.RowID});
			}
			SimpleLog(string.Format("Running {0} Task of Solution {1}({2})"
				,taskEnt.ClassName, Core.Settings.Solution.Name, Core.Settings.Solution.RowID), LogType.StepProcess);
			if (TP.ETL_LOG_STEP_OPTIONS.Enabled)
			{
				T.Trace(TP.ETL_LOG_STEP_OPTIONS,new object[1]{step.Options});
			}
			SimpleLog("Options: " + step.Options, LogType.StepProcess);

			// The parameter files are loaded in their given order and applied to the solution
			// before every task step, so a job with several task steps applies them again each
			// time. Custom action steps skip this.
			if (_pars.Count > 0)
			{
				// Passes this Performer so that JobParams can call SetSysVar and GetPropVar on it.
				JobParams pars = new JobParams(this as IJobParams);

				foreach (String s in _pars)
				{
					pars.LoadFile(s);
				}
				pars.Execute(taskEnt.Solution);
			}

			// Example: a task ClassName of "Excel" becomes "excel", which dispatches to
			// Perform_excel with the TaskEntity overload.
			string eName = taskEnt.ClassName.ToLower();
			MethodInfo mi2 = GetType().GetMethod("Perform_" + eName, new Type[] {
							     			typeof (ScheduleStepEntity)
							     			,typeof (TaskEntity)});
			if (mi2 == null)
			{
				throw new Exception("Invalid classname: " + eName);
			}
			    
			mi2.Invoke (this, new object[]{step, taskEnt});
		}


		#endregion

		#region IJobParams

		/// <summary>
		/// Handles only "runid", in any letter case, and stores val as a string in
		/// System.Prefix.RunID; every other name is ignored. val must not be null.
		/// </summary>
		public void SetSysVar (string name, object val)
		{
			if (name.ToLower () == "runid")
			{
				System.Prefix.RunID = val.ToString ();
			}
		}

		/// <summary>
		/// Returns null for every name.
		/// </summary>
		public object GetSysVar (string name)
		{
            return null;
		}

		/// <summary>
		/// Resolves a property of type DataSourceEntity by comparing val with the data source
		/// names, ignoring case, and returns the first match. Any other property type, or no match,
		/// gives null.
		/// </summary>
		public object GetPropVar (PropertyInfo pi, object val)
		{
			if (pi.PropertyType == typeof (DataSourceEntity))
			{
				foreach (DataSourceEntity ds in DataSourceEntity.DataSources)
				{
					if (ds.Name.ToLower () == val.ToString ().ToLower ())
					{
						return ds;
					}
				}
			}
            return null;
		}

		/// <summary>
		/// Returns null for every property.
		/// </summary>
		public object GetPropVar (PropertyInfo pi)
		{
			return null;
		}

		#endregion

		#region Step processing... 

		// The step methods are found by name through GetType().GetMethod() in ExecuteStep().

		public void Perform_cleanup(ScheduleStepEntity step, CustomActionEntity customAction)
		{
			// customAction.Data holds the solution id whose imported data is deleted.
			try
			{
				int solutionID = 0;

				// Data must parse as a nonzero integer. "42" deletes the imported data of solution
				// 42, while "0" or text only logs a message, and the step still counts as a
				// success.
				if (Int32.TryParse(customAction.Data, out solutionID) && solutionID != 0)
				{
					Imports.DeleteImportedData(solutionID);
					if (TP.ETL_LOG_PERF_CLEANOK.Enabled)
					{
						T.Trace(TP.ETL_LOG_PERF_CLEANOK,new object[1]{customAction.Data});
					}
					SimpleLog("Cleanup of Solution \"" + customAction.Data + "\" executed successfully!", LogType.Performer);
				}
				else
				{
					if (TP.ETL_LOG_PERF_CLEANERR.Enabled)
					{
						T.Trace(TP.ETL_LOG_PERF_CLEANERR,new object[1]{customAction.Data});
					}
					SimpleLog("Invalid SolutionID: Cleanup could not be processed.", LogType.Performer);
				}
			}
			catch (Exception e)
			{
				if (TP.ETL_LOG_EXC_CLEANUP.Enabled)
				{
					T.Trace(TP.ETL_LOG_EXC_CLEANUP,new object[2]{customAction.Data,e.Message});
				}
				// Wraps the failure with Data in its message and keeps the original exception as
				// its inner exception. Through Invoke, DoStep reports this wrapped message.
				throw new Exception("Cannot execute cleanup of Solution \"" + customAction.Data + ":\"\r\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Imports and executes through an InfraVSM that uses the first consolidation task's
		/// mapping.
		/// </summary>
		public void Perform_infra (ScheduleStepEntity step, TaskEntity task)
		{
			// A missing Recursive option gives null, which Convert.ToBoolean turns into false.
			bool recursive = Convert.ToBoolean (step.OptionsCollection["Recursive"]);

			InfraVSM vsm = new InfraVSM (the_context);
			vsm.Mappings = task.ConsolidationTask[0].Mapping;
			InfraDatasource infraDS = vsm.Datasource<InfraDatasource> ();
			// Login runs before the try, so Logout is only reached once Login has returned.
			vsm.Login (infraDS);
			try
			{
				// The level passed to Import is -1 when Recursive is set and 0 otherwise.
				int maxLevel = (recursive) ? -1 : 0;						
				vsm.Import (false, maxLevel); 
				vsm.Execute (null);
			}
			finally
			{
				// always logout of this scope	   
				vsm.Logout ();
			}
		}
		
		/// <summary>
		/// customAction.Params names the data source, and customAction.Data holds the query text.
		/// </summary>
		public void Perform_sql(ScheduleStepEntity step, CustomActionEntity customAction)
		{
			DataSourceEntity queryDataSource = null;

			// The names are compared ignoring case, and the first match is used.
			foreach(DataSourceEntity dataSource in DataSourceEntity.DataSources)
			{
				if(dataSource.Name.ToLower() == customAction.Params.ToLower())
				{
					queryDataSource = dataSource;
					break;
				}
			}

			if(queryDataSource == null)
			{
				if (TP.ETL_LOG_EXC_NODS.Enabled)
				{
					T.Trace(TP.ETL_LOG_EXC_NODS,new object[1]{step.DisplayValue});
				}
				throw new Exception("Cannot execute query, there is no DataSource selected");
			}

			Datasource.DatasourceBase ds = queryDataSource.GetDatasource();
			DataTable dataT = null;

			try 
			{
				// SQL Server data sources, except the one subtype excluded here, get a new
				// SqlConnection so that the InfoMessage handler is attached for this query only.
				// Messages the server raises while the query runs reach conn_InfoMessageSql and
				// end up in the step summary.
				if (ds is SQLServerDatasource && !(ds is ICM_DATA_Datasource))
				{
					SqlConnection conn = new SqlConnection((ds as SQLServerDatasource).SqlClientConnectionString);
					conn.InfoMessage += new SqlInfoMessageEventHandler(this.conn_InfoMessageSql);
					dataT = new DataTable();
					SqlDataAdapter dataAdap = new SqlDataAdapter(customAction.Data, conn);
					dataAdap.SelectCommand.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
					// SqlDataAdapter.Fill opens the closed connection itself and closes it again
					// afterwards.
					dataAdap.Fill(dataT);
				}
				else if (ds is OLEDBDataSource)
				{
					// OLE DB uses the data source's own Connection object, and a handler is added
					// to it each time this runs.
					OleDbConnection conn = (ds as OLEDBDataSource).Connection;
					conn.InfoMessage += new OleDbInfoMessageEventHandler(this.conn_InfoMessageOleDb);
					dataT = new DataTable();
					OleDbDataAdapter dataAdap = new OleDbDataAdapter(customAction.Data, conn);
					dataAdap.SelectCommand.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
					dataAdap.Fill(dataT);
				}
				else
				{
					// Any other data source returns its table directly, without passing info
					// messages on.
					dataT = ds.ExecuteTable(customAction.Data);
				}
				
				// When there is no exception
				if (TP.ETL_LOG_PERF_QUERYOK.Enabled)
				{
					T.Trace(TP.ETL_LOG_PERF_QUERYOK);
				}
				SimpleLog("Query executed successfully!", LogType.Performer);
				
				// Now produce some info on the generated result(s)
				if (dataT != null && dataT.Columns.Count > 0)
				{
					// Builds a tab-separated header line, then one line per row. Example: columns
					// A and B with a single row 1, 2 give "Results:\r\nA\tB\r\n1\t2\r\n".
					StringBuilder results = new StringBuilder("Results:\r\n");
					foreach (DataColumn column in dataT.Columns)
					{
						results.AppendFormat("{0}\t",column.ColumnName);
					}
					// Drops the tab after the last column name; there is at least one column
					// because of the check above.
					results.Length -= 1;
					results.Append("\r\n");
					foreach (DataRow row in dataT.Rows)
					{
						foreach (object cell in row.ItemArray)
						{
							// A DBNull cell prints as an empty string.
							results.AppendFormat("{0}\t",cell.ToString());
						}
						results.Length -=1;
						results.Append("\r\n");
					}
					if (TP.ETL_LOG_PERF_RESULTS.Enabled)
					{
						T.Trace(TP.ETL_LOG_PERF_RESULTS,new object[1]{results.ToString()});
					}
					SimpleLog(results.ToString(), LogType.Performer);
				}
				else 
				{
					if (TP.ETL_LOG_PERF_NORESULTS.Enabled)
					{
						T.Trace(TP.ETL_LOG_PERF_NORESULTS);
					}
					// A table with no columns logs "(no results)", while a table with columns but
					// no rows logs only the header line.
					SimpleLog("(no results)", LogType.Performer);
				}
			}
			catch (Exception e)
			{
				if (TP.ETL_LOG_EXC_CANTEXE.Enabled)
				{
					T.Trace(TP.ETL_LOG_EXC_CANTEXE,new object[1]{e.Message});
				}
				// Any failure, including a failed connection, is rethrown with the original as its
				// inner exception.
				throw new Exception("Cannot execute query:\r\n" + e.Message, e);
			}
		}  

		/// <summary>
		/// Imports the task's diagrams, optionally recursively, and can export the first diagram
		/// afterwards.
		/// </summary>
		public void Perform_diagram(ScheduleStepEntity step, TaskEntity task)
		{
			// Check whether there is at least one diagram attached to this task
			if (task.Diagram.Count == 0)
			{
				if (TP.ETL_LOG_ERR_NODIAGRAM.Enabled)
				{
					T.Trace(TP.ETL_LOG_ERR_NODIAGRAM,new object[1]{task.Name});
				}
				throw new Exception("No Diagram source attached to task " + task.Name);
			}

			// Start importing from the parent diagram
			Imports imports = new Imports(task, the_context);
			
			// Get recursion options
			Hashtable optionsTable = step.OptionsCollection;
			bool recursive = Convert.ToBoolean(optionsTable["Recursive"]);
			// A blank or missing MaxLevel becomes -1 and then Int32.MaxValue; non-numeric text
			// makes Convert.ToInt32 throw.
			string maxLevelStr = optionsTable["MaxLevel"] as string;
			int maxLevel = -1;
			if (!String.IsNullOrWhiteSpace(maxLevelStr))
			{
				maxLevel = Convert.ToInt32(maxLevelStr);
			}
			bool dependedOnly = Convert.ToBoolean(optionsTable["DependedOnly"]);
			bool exportToSD = Convert.ToBoolean(optionsTable["ExportToSD"]);

			if (maxLevel == -1)
			{
				maxLevel = Int32.MaxValue;
			}

			// Perform recursive import
			if (recursive == true)
			{
				// MaxLevel is set only on the recursive path.
				imports.MaxLevel = maxLevel;
				if (dependedOnly)
				{
					// DependedOnly passes false as the second argument; otherwise true is passed.
					imports.RecursiveImport(task, false, RecurseFlags.ForceRecurse);
				}
				else
				{
					imports.RecursiveImport(task, true, RecurseFlags.ForceRecurse);
				}
			}
			else
			{
				// The non-recursive path uses neither MaxLevel nor DependedOnly.
				imports.RecursiveImport(task, true, RecurseFlags.ForceNoRecurse);		
			}

			if (exportToSD == true)
			{
				// Only the first diagram is exported.
				if (task.Diagram.Count > 0)
					task.Diagram[0].ExportToSd(null);
			}
		} // Perform_Diagram

		/// <summary>
		/// Imports from the first Excel source of the task; any further sources are ignored.
		/// </summary>
		public void Perform_excel(ScheduleStepEntity step, TaskEntity task)
		{  
			// Check whether there is at least one Excel source attached to this task
			if (task.ExcelSource.Count == 0)
			{
				if (TP.ETL_LOG_ERR_NOEXCEL.Enabled)
				{
					T.Trace(TP.ETL_LOG_ERR_NOEXCEL,new object[1]{task.Name});
				}
				throw new Exception("No Excel source attached to task " + task.Name);				
			}

			// Get the Excel source
			ExcelSourceEntity eS = task.ExcelSource[0];
				  
			Imports imports = new Imports(task, the_context);
			imports.ImportExcel(eS, false);
		}
	  
		/// <summary>
		/// Imports from the task's first directory source; any further sources are ignored.
		/// </summary>
		public void Perform_activedirectory(ScheduleStepEntity step, TaskEntity task)
		{  
			// Check whether there is at least one source attached to this task
			if (task.ActiveDirectorySource.Count == 0)
			{
				if (TP.ETL_LOG_ERR_NOAD.Enabled)
				{
					T.Trace(TP.ETL_LOG_ERR_NOAD,new object[1]{task.Name});
				}
				throw new Exception("No Active Directory source attached to task " + task.Name);				
			}

			// Get the ad source
			ActiveDirectorySourceEntity aS= task.ActiveDirectorySource[0];
				  
			Imports imports = new Imports(task, the_context);
			imports.ImportActiveDirectory(aS);
		}

		/// <summary>
		/// The check needs at least one LDAP task, and the import then receives the whole task.
		/// </summary>
		public void Perform_ldap(ScheduleStepEntity step, TaskEntity task)
		{  
			// Check whether there is at least one source attached to this task
			if (task.LDAPTask.Count == 0)
			{
				if (TP.ETL_LOG_ERR_NOLDAP.Enabled)
				{
					T.Trace(TP.ETL_LOG_ERR_NOLDAP);
				}
				throw new Exception("No LDAP source attached to task " + task.Name);				
			}
				  
			Imports imports = new Imports(task, the_context);
			imports.ImportLDAP(task);
		}

		/// <summary>
		/// First imports the task, recursively when the Recursive option says so, then processes it
		/// with an EmailSender. The sender is built on the data source of the first consolidation
		/// task's own task.
		/// </summary>
		public void Perform_email(ScheduleStepEntity step, TaskEntity task)
		{
			// Check whether there is at least one source attached to this task
			if (task.ConsolidationTask.Count == 0)
			{
				if (TP.ETL_LOG_ERR_NOEMAIL.Enabled)
				{
					T.Trace(TP.ETL_LOG_ERR_NOEMAIL,new object[1]{task.Name});
				}
				throw new Exception("No Email source attached to task " + task.Name);				
			}

			// 1. Import
			Imports imports = new Imports(task, the_context);
			bool recursive = false;
			// A null step is accepted here and leads to a non-recursive import.
			if (step != null)  // Encapsulated step processing
			{
				recursive = Convert.ToBoolean(step.OptionsCollection["Recursive"]);
			}
			if (recursive == true)
			{
				imports.RecursiveImport(task, true, RecurseFlags.ForceRecurse);
			}
			else
			{
				imports.RecursiveImport(task, true, RecurseFlags.ForceNoRecurse);		
			}

			// 2. Processing
			EmailSender sender = new EmailSender(task.ConsolidationTask[0].Task.DataSource.GetDatasource() as EmailDatasource);
			sender.Process(task);
		}

		public void Perform_textfile(ScheduleStepEntity step, TaskEntity task)
		{  
			// Check whether there is at least one TextFile source attached to this task
			if (task.CustomImportSource.Count == 0)
			{
				if (TP.ETL_LOG_ERR_NOTEXT.Enabled)
				{
					T.Trace(TP.ETL_LOG_ERR_NOTEXT,new object[1]{task.Name});
				}
				throw new Exception("No TextFile source attached to task " + task.Name);				
			}

			// Get the TextFile source
			CustomImportSourceEntity fS = task.CustomImportSource[0];
				  
			Imports imports = new Imports(task, the_context);
			imports.ImportTextFile(fS);
		}

		public void Perform_barcodemanager(ScheduleStepEntity step, TaskEntity task)
		{  
			// Check whether there is at least one BarcodeManager source attached to this task
			if (task.CustomImportSource.Count == 0)
			{
				if (TP.ETL_LOG_ERR_NOBARCODE.Enabled)
				{
					T.Trace(TP.ETL_LOG_ERR_NOBARCODE,new object[1]{task.Name});
				}
				throw new Exception("No BarcodeManager source attached to task " + task.Name);
			}

			// Get the BarcodeManager source
			CustomImportSourceEntity fS = task.CustomImportSource[0];
				  
			Imports imports = new Imports(task, the_context);
			imports.ImportBarcodeManager(fS);
		}

		#region 9.2. Consolidation

		public void Perform_consolidation(ScheduleStepEntity step, TaskEntity task)
		{
			// Each of these wrappers passes its own lowercase name, which selects the
			// consolidation service in Perform_InternalConsolidation. ExecuteStep reaches a
			// wrapper when the task's ClassName lowercases to its suffix.
			Perform_InternalConsolidation(step, task, "consolidation");
		}

		public void Perform_oracleconsolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "oracleconsolidation");
		}

		public void Perform_topdeskconsolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "topdeskconsolidation");
		}

		public void Perform_topdesk2consolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "topdesk2consolidation");
		}

		public void Perform_topdeskapiconsolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "topdeskapiconsolidation");
		}

		public void Perform_servicedeskconsolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "servicedeskconsolidation");
		}

		public void Perform_textfileconsolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "textfileconsolidation");
		}

		public void Perform_ucmdbconsolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "ucmdbconsolidation");
		}

		public void Perform_servicemanagerconsolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "servicemanagerconsolidation");
		}

		public void Perform_xmlconsolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "xmlconsolidation");
		}

		public void Perform_planonconsolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "planonconsolidation");
		}

		public void Perform_assetmanagerconsolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "assetmanagerconsolidation");
		}

		public void Perform_syllabusplusconsolidation(ScheduleStepEntity step, TaskEntity task)
		{
			Perform_InternalConsolidation(step, task, "syllabusplusconsolidation");
		}

		/// <summary>
		/// Doubles every closing bracket, so that a name stays inside the [ ] quoting of a SQL
		/// Server identifier. Example: a]b becomes a]]b. A null name stays null.
		/// </summary>
		private static string EscapeIdentifier(string name)
		{
			return name == null ? null : name.Replace("]", "]]");
		}

		/// <summary>
		/// Works in two phases. The first consolidates the items through the service chosen by
		/// classname; the second unrelates, relates or performs actions for the classnames that
		/// support them. Options come from the step's OptionsCollection, where a missing key
		/// converts to false.
		/// </summary>
		public void Perform_InternalConsolidation(ScheduleStepEntity step, TaskEntity task, string classname)
		{
			// Check whether there is at least one source attached to this task
			if (task.ConsolidationTask.Count == 0)
			{
				if (TP.ETL_LOG_ERR_NOCONS.Enabled)
				{
					T.Trace(TP.ETL_LOG_ERR_NOCONS,new object[1]{task.Name});
				}
				throw new Exception("No Consolidation source attached to task " + task.Name);
			}

			Hashtable optionsTable = step.OptionsCollection;
			bool consInfo = true;
			object attrsObj = optionsTable["Attributes"];
			// Only an Attributes option that is present and false skips the first phase; a missing
			// option keeps it.
			if (attrsObj != null && !(Convert.ToBoolean(attrsObj)))
				consInfo = false;

			if (consInfo)
			{
				bool importData = Convert.ToBoolean(optionsTable["Import"]);
				int MaxLevel = -1;
				try
				{
					// A MaxLevel that cannot be converted is ignored, and the level stays -1.
					if (optionsTable.ContainsKey("MaxLevel"))
						MaxLevel = Convert.ToInt32(optionsTable["MaxLevel"]);
				}
				catch {}
				bool automatic = Convert.ToBoolean(optionsTable["Automatic"]);
				bool manual = Convert.ToBoolean(optionsTable["ManualAlways"]);
				bool insertItems = Convert.ToBoolean(optionsTable["InsertItems"]);

				bool deleteItems = false;
				if (optionsTable.ContainsKey("DeleteItems"))
					deleteItems = Convert.ToBoolean(optionsTable["DeleteItems"]);

				bool logOnly = Convert.ToBoolean(optionsTable["LogOnly"]);
				bool importRelations = Convert.ToBoolean(optionsTable["ImportRelations"]);
				bool unrelateItems = Convert.ToBoolean(optionsTable["UnrelateItems"]);

				bool truncate = Convert.ToBoolean(optionsTable["UseTruncate"]);
				bool contBatch = false;
				if (optionsTable.ContainsKey("ContinueOnFailedBatch"))
					contBatch = Convert.ToBoolean(optionsTable["ContinueOnFailedBatch"]);

				bool contPI = false;
				if (optionsTable.ContainsKey("ContinueBatchPerItem"))
					contPI = Convert.ToBoolean(optionsTable["ContinueBatchPerItem"]);

				// With none of these six flags set, the method returns here and the Relations
				// phase is skipped as well.
				if (!importData && !automatic && !manual && !insertItems && !deleteItems && !truncate)  
					return;

				// Only the first consolidation task of the task is used.
				ConsolidationTaskEntity cT = task.ConsolidationTask[0];
		
				#region ConsolidationService c, logic for overall Consolidation process across various connectors
				IConsolidationService c = null;

				// An unlisted classname leaves c null, which throws just below.
				switch (classname)
				{
					case "textfileconsolidation": c = new TextFileConsolidation(the_context); break;
					case "consolidation": c = new TableConsolidation(the_context); break;
					case "oracleconsolidation": c = new TableConsolidationOracle(the_context); break;
					case "servicedeskconsolidation": c = new ServiceDeskConsolidation(the_context); break;
					case "ucmdbconsolidation": c = new uCMDBConsolidation(the_context); break;
					case "servicemanagerconsolidation": c = new ServiceManagerConsolidation(the_context); break;
					case "topdeskconsolidation": c = new TOPdeskConsolidation(the_context); break;
					case "topdesk2consolidation": c = new TOPdesk2Consolidation(the_context); break;
					case "topdeskapiconsolidation": c = new TOPdeskAPIConsolidation(the_context); break;
					case "xmlconsolidation": c = new XmlConsolidation(the_context); break;
					case "planonconsolidation": c = new PlanonConsolidation(the_context); break;
					case "assetmanagerconsolidation": c = new AssetManagerConsolidation(the_context); break;
					case "syllabusplusconsolidation": c = new SyllabusPlusConsolidation(the_context); break;
				}

				if (c == null)
				{
					throw new Exception("Unknown consolidation type " + task.ClassName);
				}
				c.Mappings = cT.Mapping;

				// Only the two table-based services receive the truncate option.
				if (classname == "consolidation") 
				{
					(c as TableConsolidation).TruncateTargetTable(truncate);
				} 
				else if (classname == "oracleconsolidation")
				{
					(c as TableConsolidationOracle).TruncateTargetTable(truncate);
				}

				if (importData)
				{
					// When ImportRelations is set, a failing Import is ignored and consolidation
					// goes on.
					if (importRelations)
					{
						try
						{
							c.Import(false, MaxLevel); 
						} 
						catch 
						{ } 
					}   
				    else   
				        c.Import(false, MaxLevel); 
				} 

				ConsolidationEngine consEng = new ConsolidationEngine(c, task.AuditInd, logOnly, contBatch, contPI);

				bool SkipNewWhenExists = false;
				int batchSize = 0;

				#region Set settings SkipNewWhenExists, batchSize

				// Reads the batch options from the consolidation task; this also overwrites
				// truncate, which the table services have already received above.
				cT.GetDBOptions(out SkipNewWhenExists, out batchSize, out truncate);
				consEng.ConnectionString = DataSourceEntity.ImportConnectionString();
				// Trigger a refresh of the differences, in order to avoid unnecessary analysis.
				consEng.RetrieveDifferences(true);
				#endregion  
				
				PivotProvider pp = new PivotProvider(c.Mappings);	
				// 2. Get consolidation type
				ConsolidateType consolidateType = ConsolidateType.None;
				if (manual)
					consolidateType = ConsolidateType.Manual;
				if (automatic)
					consolidateType |= ConsolidateType.Automatic;

				// 3. Get modification flags
				SqlConnection connection = DbUtils.CreateConnection();
				Dictionary<ModificationType, UpdateActions> modFlags = new Dictionary<ModificationType, UpdateActions>();
#pragma warning disable CS0618 // Type or member is obsolete
				// An Update entry is always present. Insert and Delete entries are added only when
				// their options are set, each with every item selected and ExportOnce.
				modFlags.Add(ModificationType.Update, new UpdateActions(connection, c, UpdateAction.PersistSetting));
#pragma warning restore CS0618 // Type or member is obsolete
				if (insertItems)
				{
					modFlags.Add(ModificationType.Insert, new SimpleSelection(UpdateAction.ExportOnce));
					((SimpleSelection)modFlags[ModificationType.Insert]).SelectAll();
				}
				if (deleteItems)
				{
					modFlags.Add(ModificationType.Delete, new SimpleSelection(UpdateAction.ExportOnce));
					((SimpleSelection)modFlags[ModificationType.Delete]).SelectAll();
				}

				// Marks the run in the service's context as coming from the scheduler and stores
				// the step options with it.
				consEng.Service.TheContext[StatisticsKey.TriggerEvent] = "Scheduler";
				consEng.Service.TheContext[StatisticsKey.ActiveScheduledTaskOptions] = step.Options;

				// Call the PerformStreamedConsolidate() method...
				consEng.PerformStreamedConsolidate(modFlags, consolidateType);
				#endregion ConsolidationService

				// Log consolidation messages
				if (classname == "topdeskconsolidation" || classname == "topdesk2consolidation")
				{
					// For these two classnames, only messages starting with this prefix are passed
					// on, as Performer messages, so they appear in the step's StepMessage.
					foreach (string message in consEng.Service.GetMessages())
					{
						if (message.StartsWith("Topdesk Error:"))
						{
							SimpleLog(message, LogType.Performer);
						}
					}
				}
			}

			#region Relations
			// This phase also runs when Attributes switched off the first phase; a missing
			// Relations option counts as false.
			bool relations = false;
			object relationsObj = optionsTable["Relations"];
			if (relationsObj != null && Convert.ToBoolean(relationsObj))
				relations = true;
			bool actions = Convert.ToBoolean(optionsTable["Actions"]);
			if (relations || actions)
			{   // Unrelate linked items
				// A classname with no case here does nothing in this phase.
				switch (classname)
				{
					case "assetmanagerconsolidation":
						{
							ConsolidationTaskEntity consolidationTask = task.ConsolidationTask[0];
							AssetManagerConsolidation amc = new AssetManagerConsolidation(the_context);
							bool unrelateItems = Convert.ToBoolean(optionsTable["UnrelateItems"]);
							bool relateItems = Convert.ToBoolean(optionsTable["RelateItems"]);
							bool importRelations = Convert.ToBoolean(optionsTable["ImportRelations"]);
							amc.Mappings = consolidationTask.Mapping;
							string relatedType, basetable, baseref, action, linkedType, actionLinkName, actionr, actionLinkUp;
							consolidationTask.GetAssetManagerRelationOptions(out relatedType, out basetable, out baseref, out action, out linkedType, out actionLinkName, out actionr, out actionLinkUp);
							
							// Dataset to monitor refreshes.
							HashSet<string> refreshCheck = new HashSet<string>();
							// Holds the lowercased task names whose imported tables are to be
							// refreshed before linking.
							if (relateItems)
								refreshCheck.Add(linkedType.ToLower());
							if (unrelateItems)
								refreshCheck.Add(relatedType.ToLower());

							// Do all that needs to be done in such a way that it works fine for relations with or without the user performing the import.
							if (importRelations)
								foreach (TaskEntity taskEntity in consolidationTask.Task.Solution.Tasks)
									if (refreshCheck.Contains(taskEntity.Name.ToLower()))
									{
										// The break means only the first task in Solution.Tasks
										// whose name is in the set is imported, even when both
										// types were added.
										Imports imports = new Imports(consolidationTask.Task, the_context);
										imports.RecursiveImport(taskEntity, true, RecurseFlags.ForceRecurse);
										break;
									}

							// Delete existing links
							if (unrelateItems)
							{
								// The table name joins the prefix and the type. Example: with
								// prefix X_ and type Room, the query reads [X_IMPORTED_Room].
								string query = string.Format("SELECT * FROM [{0}IMPORTED_{1}]", System.Prefix.Value, EscapeIdentifier(relatedType));
								DataTable dataF = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(), query);
								amc.DeleteLinks(dataF.Rows, basetable, baseref, action);
							}

							// Create new links
							if (relateItems)
							{
								string query = string.Format("SELECT * FROM [{0}IMPORTED_{1}]", System.Prefix.Value, EscapeIdentifier(linkedType));
								DataTable dataF = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(), query);
								amc.CreateLinks(dataF.Rows, actionLinkName, actionr, actionLinkUp);
							}
						}
						break;

					case "syllabusplusconsolidation":
						{
							ConsolidationTaskEntity consolidationTask = task.ConsolidationTask[0];
							SyllabusPlusConsolidation spc = new SyllabusPlusConsolidation(the_context);
							bool unrelateItems = Convert.ToBoolean(optionsTable["UnrelateItems"]);
							bool relateItems = Convert.ToBoolean(optionsTable["RelateItems"]);
							bool importRelationsRelate = Convert.ToBoolean(optionsTable["ImportRelationsRelate"]);
							bool importRelationsUnrelate = Convert.ToBoolean(optionsTable["ImportRelationsUnrelate"]);
							// A blank or missing level reads as "-1", which is turned into
							// Int32.MaxValue just below.
							int maxLevelRelate = Convert.ToInt32(string.IsNullOrWhiteSpace(optionsTable["MaxLevelRelate"] as string) ? "-1" : optionsTable["MaxLevelRelate"] as string);
							int maxLevelUnrelate = Convert.ToInt32(string.IsNullOrWhiteSpace(optionsTable["MaxLevelUnrelate"] as string) ? "-1" : optionsTable["MaxLevelUnrelate"] as string);
							if (maxLevelUnrelate == -1)
								maxLevelUnrelate = Int32.MaxValue;
							if (maxLevelRelate == -1)
								maxLevelRelate = Int32.MaxValue;

							spc.Mappings = consolidationTask.Mapping;
							bool relate_is_plus;
							string unrelatedType, baseOU, bOUref, unlinkAction, unlinkRef, relatedType, actionOU, actionLink, actionRef, actionLinkName;
							consolidationTask.GetSyllabusRelationOptions(out relate_is_plus, out unrelatedType, out baseOU, out bOUref, out unlinkAction, out unlinkRef, out relatedType, out actionOU, out actionLink, out actionRef, out actionLinkName);

							// Dataset to monitor refreshes with their individual recursion level.
							Dictionary<string, int> refreshCheck = new Dictionary<string, int>();
							// Maps each lowercased task name to its import level. When relate and
							// unrelate name the same task, the larger level wins. Example: relate
							// 3 and unrelate 5 give 5, and relate 3 with a blank unrelate gives
							// Int32.MaxValue.
							if (importRelationsRelate)
								refreshCheck.Add(relatedType.ToLower(), maxLevelRelate);
							if (importRelationsUnrelate)
							{
								string unrelatedTypeLower = unrelatedType.ToLower();
								if (!refreshCheck.ContainsKey(unrelatedTypeLower))
									refreshCheck.Add(unrelatedTypeLower, maxLevelUnrelate);
								else if (refreshCheck[unrelatedTypeLower] < maxLevelUnrelate)
									refreshCheck[unrelatedTypeLower] = maxLevelUnrelate;
							}

							// Do all that needs to be done in such a way that it works fine for relations with or without the user performing the import.
							// Honor recursion depth and recursive import for this import.
							if (importRelationsRelate || importRelationsUnrelate)
								foreach (TaskEntity taskEntity in consolidationTask.Task.Solution.Tasks)
									if (refreshCheck.ContainsKey(taskEntity.Name.ToLower()))
									{
										// There is no break here, so every task whose name matches
										// is imported, each with its own level.
										Imports imports = new Imports(consolidationTask.Task, the_context);
										imports.MaxLevel = refreshCheck[taskEntity.Name.ToLower()];
										imports.RecursiveImport(taskEntity, true, RecurseFlags.ForceRecurse);
									}

							// Delete existing links
							if (unrelateItems)
							{
								string query = string.Format("SELECT * FROM [{0}IMPORTED_{1}]", System.Prefix.Value, EscapeIdentifier(unrelatedType));
								DataTable dataF = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(), query);
								spc.DeleteLinks(dataF.Rows, baseOU, bOUref, unlinkAction, unlinkRef);
							}

							// Create new links
							if (relateItems)
							{
								string query = string.Format("SELECT * FROM [{0}IMPORTED_{1}]", System.Prefix.Value, EscapeIdentifier(relatedType));
								DataTable dataF = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(), query);
								spc.CreateLinks(relate_is_plus, dataF.Rows, actionOU, null, actionLink, actionRef, actionLinkName, "{0} Link(s) created", false, false, false, false);
							}

							// Actions
							if (!actions)
								return;



							// This part is reached only when the Actions option is set. The
							// unrelate and relate steps above depend only on their own options,
							// even when Relations was false.
							string action_type, actionLinkAttribute, actionPerson, actionBinder;
							bool actionForRealUser, actionForBindUser, actionMandatory, actionProtectedAction;
							consolidationTask.GetSyllabusSchedulerOptions(out action_type, out actionLinkAttribute, out actionPerson, out actionBinder, out actionForRealUser, out actionForBindUser, out actionMandatory, out actionProtectedAction);


							// ImportActions refreshes the tasks named action_type, with a blank
							// level treated as Int32.MaxValue.
							if (Convert.ToBoolean(optionsTable["ImportActions"]))
							{
								int maxLevelActions = Convert.ToInt32(string.IsNullOrWhiteSpace(optionsTable["MaxLevelActions"] as string) ? "-1" : optionsTable["MaxLevelActions"] as string);
								if (maxLevelActions == -1)
									maxLevelActions = Int32.MaxValue;

								// Do all that needs to be done in such a way that it works fine for relations with or without the user performing the import.
								foreach (TaskEntity taskEntity in consolidationTask.Task.Solution.Tasks)
									if (action_type.ToLower() == taskEntity.Name.ToLower())
									{
										Imports imports = new Imports(consolidationTask.Task, the_context);
										imports.MaxLevel = maxLevelActions;
										imports.RecursiveImport(taskEntity, true, RecurseFlags.ForceRecurse);
									}
							}
							
							// Runs whether or not ImportActions refreshed the table, reading the
							// action_type table as it is.
							string query2 = string.Format("SELECT * FROM [{0}IMPORTED_{1}]", System.Prefix.Value, EscapeIdentifier(action_type));
							DataTable dataF2 = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(), query2);
							spc.CreateLinks(false, dataF2.Rows, actionPerson, actionBinder, actionLinkAttribute, null, null, "{0} Action(s) performed", actionForRealUser, actionForBindUser, actionMandatory, actionProtectedAction);
						}
						break;

					case "topdeskconsolidation":
					case "topdesk2consolidation":
					case "topdeskapiconsolidation":
					{
						// All three classnames share this handling; only the service type that
						// deletes the links differs.
						ConsolidationTaskEntity consolidationTask = task.ConsolidationTask[0];
						bool unrelateItems = Convert.ToBoolean(optionsTable["UnrelateItems"]);

						bool importRelations = Convert.ToBoolean(optionsTable["ImportRelations"]);
						string relatedType;
						bool unrelateFlag;
						string unrelateTable;
						string unrelateColumn;
						consolidationTask.GetTDOptions(out relatedType, out unrelateFlag, out unrelateTable, out unrelateColumn);
						// Imports only the first task whose name equals relatedType, ignoring
						// case.
						if (importRelations)
							// Do all that needs to be done in such a way that it works fine for relations with or without the user performing the import.
							// Honor recursion depth and recursive import for this import.
							foreach (TaskEntity taskEntity in consolidationTask.Task.Solution.Tasks)
								if (taskEntity.Name.ToLower() == relatedType.ToLower())
								{
									Imports imports = new Imports(consolidationTask.Task, the_context);
									imports.RecursiveImport(taskEntity, true, RecurseFlags.ForceRecurse);
									break;
								}

						// Without UnrelateItems, the method ends here.
						if (!unrelateItems)
							return;

						// Delete existing links
						IConsolidationService tdc;

						// The service type is chosen by classname, as for the consolidation above.
						switch (classname)
                        {
						    // The default case covers topdeskconsolidation.
						    case "topdesk2consolidation": tdc = new TOPdesk2Consolidation(the_context); break;
							case "topdeskapiconsolidation": tdc = new TOPdeskAPIConsolidation(the_context); break;
						    default: tdc = new TOPdeskConsolidation(the_context); break;
						}
						consolidationTask = task.ConsolidationTask[0];
						tdc.Mappings = consolidationTask.Mapping;

						// Every row of the related type's imported table goes to DeleteLinks
						// through the ITDDeleteLinks cast.
						string query = string.Format("SELECT * FROM [{0}IMPORTED_{1}]", System.Prefix.Value, EscapeIdentifier(relatedType));
						DataTable dataF = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(), query);

						(tdc as ConsolidationServiceBase as ITDDeleteLinks).DeleteLinks(dataF.Rows, unrelateFlag, unrelateTable, unrelateColumn, null);
						break;
					}
					// Optionally refreshes the supplier task, then unrelates entities listed in
					// its imported table.
					case "servicedeskconsolidation":
						{
							ConsolidationTaskEntity consolidationTask = task.ConsolidationTask[0];
							bool importRelations = Convert.ToBoolean(optionsTable["ImportRelations"]);
							bool logOnly = Convert.ToBoolean(optionsTable["LogOnlyRelations"]);
							bool unrelateItems = Convert.ToBoolean(optionsTable["UnrelateItems"]);
							string unrelatedType;
							string supplierTaskName;
							string fkColumnNameOnRelationTable;
							string fkColumnNameOnOtherTable;
							string attachmentType;
							string attachmentColumnName;
							string attachmentModifierName;
							consolidationTask.GetSDOptions(out attachmentType, out attachmentColumnName, out attachmentModifierName, out supplierTaskName, out unrelatedType, out fkColumnNameOnOtherTable, out fkColumnNameOnRelationTable);
							if (importRelations)
								// Do all that needs to be done in such a way that it works fine for relations with or without the user performing the import.
								// Honor recursion depth and recursive import for this import.
								foreach (TaskEntity taskEntity in consolidationTask.Task.Solution.Tasks)
									if (taskEntity.Name.ToLower() == supplierTaskName.ToLower())
									{
										Imports imports = new Imports(consolidationTask.Task, the_context);
										imports.RecursiveImport(taskEntity, true, RecurseFlags.ForceRecurse);
										break;
									}

							if (!unrelateItems)
								return;

							// Delete existing links/detach objects under requirement to keep URL instead of deleting them.
							ServiceDeskConsolidation sdc = new ServiceDeskConsolidation(the_context);
							// Adds a constant __Unrelate__ bit set to 1 before all columns and a
							// '->' __Arrow__ column after them, so that every row is marked for
							// unrelating.
							string query0 = string.Format("SELECT CAST(1 as bit) __Unrelate__, *, '->' as __Arrow__ FROM [{0}IMPORTED_{1}]", System.Prefix.Value, EscapeIdentifier(supplierTaskName));
							DataTable dataF0 = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(), query0);
							sdc.UnrelateEntities(attachmentType, consolidationTask, attachmentColumnName, attachmentModifierName, unrelatedType, fkColumnNameOnOtherTable, fkColumnNameOnRelationTable, dataF0);
						}
						
						break;

					// Optionally refreshes one related task, then deletes and creates links from
					// the imported tables of the unrelated and related types.
					case "ucmdbconsolidation":
					{
						ConsolidationTaskEntity consolidationTask = task.ConsolidationTask[0];
						bool importRelations = Convert.ToBoolean(optionsTable["ImportRelations"]);
						bool logOnly = Convert.ToBoolean(optionsTable["LogOnlyRelations"]);
						bool unrelateItems = Convert.ToBoolean(optionsTable["UnrelateItems"]);
						bool relateItems = Convert.ToBoolean(optionsTable["RelateItems"]);
						string unrelatedType;
						string fkColumnNameOnOtherTable;
						string fkColumnNameOnRelationTable;
						string otherKeyColumn;
						string unrelateIdColumn;
						string relatedType;
						string relationType;
						string relateKeyColumn;
						string cmdbidColumn;
						consolidationTask.GetUCMDBOptions(out unrelatedType, out fkColumnNameOnOtherTable, out fkColumnNameOnRelationTable, out otherKeyColumn, out unrelateIdColumn, out relatedType, out relationType, out relateKeyColumn, out cmdbidColumn);
						// && binds tighter than ||, so a task matches by relatedType only with
						// RelateItems, or by unrelatedType only with UnrelateItems; the break
						// stops after the first match.
						if (importRelations)
							// Do all that needs to be done in such a way that it works fine for relations with or without the user performing the import.
							// Honor recursion depth and recursive import for this import.
							foreach (TaskEntity taskEntity in consolidationTask.Task.Solution.Tasks)
								if (taskEntity.Name.ToLower() == relatedType.ToLower() && relateItems ||
									taskEntity.Name.ToLower() == unrelatedType.ToLower() && unrelateItems)
								{
									Imports imports = new Imports(consolidationTask.Task, the_context);
									imports.RecursiveImport(taskEntity, true, RecurseFlags.ForceRecurse);
									break;
								}

						// Delete existing links
						if (unrelateItems)
						{
							uCMDBConsolidation cmdbc = new uCMDBConsolidation(the_context);
							consolidationTask = task.ConsolidationTask[0];
							cmdbc.Mappings = consolidationTask.Mapping;

							string query = string.Format("SELECT CAST(1 as bit) __Checked__, *, '->' as __Arrow__ FROM [{0}IMPORTED_{1}]", System.Prefix.Value, EscapeIdentifier(unrelatedType));
							DataTable dataF = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(), query);
							// __Checked__ is 1 on every row, so Select keeps all of them and hands
							// them over as a DataRow array.
							cmdbc.DeleteLinks(dataF.Select("__Checked__ = True"), fkColumnNameOnRelationTable, fkColumnNameOnOtherTable, otherKeyColumn, unrelateIdColumn);
						}

						// Create new links
						if (relateItems)
						{
							uCMDBConsolidation cmdbc = new uCMDBConsolidation(the_context);
							consolidationTask = task.ConsolidationTask[0];
							cmdbc.Mappings = consolidationTask.Mapping;
							string query = string.Format("SELECT CAST(1 as bit) __Checked__, *, '->' as __Arrow__ FROM [{0}IMPORTED_{1}]", System.Prefix.Value, EscapeIdentifier(relatedType));
							DataTable dataF = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(), query);
							cmdbc.CreateLinks(dataF.Select("__Checked__ = True"), relationType, relateKeyColumn, cmdbidColumn);
						}
					}
					break;
				}
			} // if (relations || actions)
			#endregion Relations
		}
		#endregion 9.2 Consolidation

		#region Extra

		/// <summary>
		/// Passes server messages to the Performer log in reverse order of the collection, so they
		/// end up in the step's StepMessage.
		/// </summary>
		private void conn_InfoMessageSql(object sender, SqlInfoMessageEventArgs e)
		{	
			for(int x = e.Errors.Count - 1; x >= 0; x--)
			{
				SqlError message = e.Errors[x];
				if (TP.ETL_LOG_PERF_SQLERR.Enabled)
				{
					T.Trace(TP.ETL_LOG_PERF_SQLERR,new object[1]{message.Message});
				}
				SimpleLog(message.Message, LogType.Performer);
			}
		}

		/// <summary>
		/// Does the same for OLE DB messages: reverse order, into the Performer log.
		/// </summary>
		private void conn_InfoMessageOleDb(object sender, OleDbInfoMessageEventArgs e)
		{
			for(int x = e.Errors.Count - 1; x >= 0; x--)
			{
				OleDbError message = e.Errors[x];
				if (TP.ETL_LOG_PERF_OLEDBERR.Enabled)
				{
					T.Trace(TP.ETL_LOG_PERF_OLEDBERR,new object[1]{message.Message});
				}
				SimpleLog(message.Message, LogType.Performer);
			}
		}
		#endregion 
		#endregion // Step processing...

		#region Process Scheduler

        /// <summary>
        /// Set by the -forcecancel and -forceclose arguments.
        /// </summary>
        public static bool ForceCancel = false;
		public static bool ForceClose  = false;

		/// <summary>
		/// Gate the Job and StepProcess messages in SimpleLog; both are false by default, and
		/// ProcessScheduler sets both to true.
		/// </summary>
		public static bool LogJobDetails = false;
		public static bool LogStepDetails = false;
      
		/// <summary>
		/// exitCode holds the result of the last Execute call and exitOption that job's
		/// ExitOptions.
		/// </summary>
		public static int exitCode = 0;
		public static string exitOption;

		/// <summary>
		/// Must be assigned before ProcessScheduler runs; the arguments are read from left to
		/// right.
		/// </summary>
		public static string[] args;
       

		/// <summary>
		/// Runs every job named in args, one after another, until one fails. Each job gets its own
		/// log row, Context and Performer, and a job that does not return 0 stops processing of the
		/// remaining arguments.
		/// </summary>
		public static void ProcessScheduler(LogFunc logFunc)
		{
            qx.interfaces.ITracer t = null;

		  System.RunMode.SetThreadCulture();

		  LogStepDetails = true;
		  LogJobDetails = true;
		  
		  System.Procedures.CleanupSchedulerLog();								// Cleanup old schedulerlog entries
		  DataSourceEntity.SkipCheckICM_DATA = true;
		  // Used in failure messages; it stays 0 until the first job gets this far.
		  int jobID = 0;																	// Only used when error occurs

		  ScheduleLogEntity log = null;
		  Performer performer = null;

		  ExecuteMode eMode = ExecuteMode.Default;
		  int stepNr = -1;

          Context context = null;
          try
        {
			// Arguments starting with "-" are flags; any other argument must be an integer job id,
			// optionally followed by a step number and then by parameter file names.
			for (int i = 0; i < args.Length; i++)
		  {
				string arg = args[i];
				if (arg.StartsWith("-"))
				{
					switch (arg.ToLower())
                    {
                        // -run also consumes the argument after it, which is then not read as a
                        // job id.
                        case "-run": 
							i++;
							break;
						case "-resume": 
							// A mode flag applies to every job id that follows it, because eMode
							// is never reset.
							eMode = ExecuteMode.Resume;
							break;
						case "-singlestep":
							eMode = ExecuteMode.SingleStep;
							break;
						case "-group":
							eMode = ExecuteMode.Group;
							break;

						case "-forcecancel":
							ForceCancel = true;
							break;
						case "-forceclose":
							ForceClose = true;
							break;
						default:
							// An unsupported flag throws; the outer catch logs the failure and no
							// further arguments are read.
							throw new Exception("argument " + arg + " not supported");
					}
					continue;
				}

                // A non-flag argument that is not an integer throws as well and ends the run
                // through the outer catch.
                int id = Int32.Parse(arg);

				// In any mode other than Default, the next argument is the step number; when there
				// is none, the loop ends without running the job.
				if (eMode != ExecuteMode.Default)
				{
					i++;
					if (i >= args.Length)
					{
						continue;
					}
					arg = args[i];
					stepNr = Int32.Parse(arg);
				}

				// An id of zero or less is read but not run.
				if (id > 0)
				{
					log = new ScheduleLogEntity();
					log.Start = DateTime.Now;
					log.JobID = id;
					// Saved at once so that the row has a RowID before Status writes items for it.
					log.Save(true);

					context = new Context(Context.DoProgress);

					OleDbHelper.Context = context;

					performer = new Performer(context);
    	            t = performer.T;
					performer.VisualLog += logFunc;
					performer.LogEntity = log;

					System.Diagnostics.EventLog.WriteEntry("ICM", "Scheduled Task started: " + id,
						System.Diagnostics.EventLogEntryType.Information);

					if (TP.ETL_LOG_JOB_SCHEDSTART.Enabled)
                    {
						t.Trace (TP.ETL_LOG_JOB_SCHEDSTART, new object[1]{id});
					}

					performer.SimpleLog("Scheduled task started", LogType.Job);

					// Collects the following arguments until one parses as an integer. Example:
					// "12 a.xml b.xml 14" runs job 12 with [a.xml, b.xml], then job 14 with none.
					ArrayList pars = new ArrayList();
					double test = 0;
					while (i + 1 < args.Length && double.TryParse(args[i + 1], System.Globalization.NumberStyles.Integer, System.Globalization.NumberFormatInfo.CurrentInfo, out test) == false)
					{
						i++;
						pars.Add(args[i]);
					}

					jobID = id ;
					if (TP.ETL_LOG_JOB_EXECUTEJOB.Enabled)
                    {
                        t.Trace(TP.ETL_LOG_JOB_EXECUTEJOB);
                    }
					performer.SimpleLog("Executing job", LogType.Job);

					string errorMessages;
					exitCode = performer.Execute(id, eMode, stepNr, log, pars, out errorMessages);
					exitOption = performer.ExitOptions;
					// A nonzero result becomes an exception that the outer catch reports, and the
					// remaining arguments are not processed.
					if (exitCode != 0)
					{
						throw new Exception("Scheduled task generated an error (see above)");
					}

					// When we are here the we assume the scheduler did fine, we were succesfull...
					performer.SimpleLog("Scheduled task finished", LogType.Job);
					// A failure to write this event entry is ignored.
					try
					{
						if (TP.ETL_LOG_JOB_TASKFINISHED.Enabled)
						{
							t.Trace(TP.ETL_LOG_JOB_TASKFINISHED,new object[1]{id});
						}
						System.Diagnostics.EventLog.WriteEntry("ICM", "Scheduled task finished: " + id,
						System.Diagnostics.EventLogEntryType.Information);
					}
					catch 
					{
					}

					// The job ends here: its monitor stops and its log's Stop is saved.
					context.UpdateActivity(null, null, null);
					// The monitor is stopped and the context and log are set to null, so the
					// cleanup after the loop does not repeat this for a finished job.
					context.StopMonitor();
					context = null;
					log.Stop = DateTime.Now;
					log.Save(true);
					log = null;
				}
			}
        }
        catch (Exception e)
        {
			// Reporting a failure is itself guarded, and any error raised while reporting is
			// ignored.
			try
			{
                if (performer != null)
                    performer.SimpleLog(e.Message, LogType.Job);

                if (t != null && TP.ETL_LOG_JOB_EXC.Enabled)
                {
                    t.Trace (TP.ETL_LOG_JOB_EXC,new object[2]{jobID.ToString(),e.Message});
                }
				System.Diagnostics.EventLog.WriteEntry("ICM", "Scheduled task failure: " + jobID.ToString() + "\r\n" + e.Message, System.Diagnostics.EventLogEntryType.Error);
			}
			catch 
			{
			}
        }


		// This cleanup ends the job that failed, if one did; each job that succeeded has ended in
		// the loop.
		if(context != null)
		{
			context.UpdateActivity(null, null, null);
			context.StopMonitor();
		}

		try
		{
			// Stamps the stop time on the log of the job that failed; a failing save is reported
			// to the event log instead of being thrown.
			if (log != null)
			{
				log.Stop = DateTime.Now;
				log.Save(true);
			}
		}
		catch (Exception e)
		{
			try
			{
				if (t != null && TP.ETL_LOG_JOB_EXC_PROCDONE.Enabled)
				{
					t.Trace (TP.ETL_LOG_JOB_EXC_PROCDONE,new object[2]{jobID.ToString(),e.Message});

				}
				System.Diagnostics.EventLog.WriteEntry("ICM", "Scheduled ProcessingDone failure: " + jobID.ToString() + "\r\n" + e.Message, System.Diagnostics.EventLogEntryType.Error);
			}
			catch 
			{
			}
		}
	  }
		#endregion
	}
}
