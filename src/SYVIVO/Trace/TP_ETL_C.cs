/*
 * Declares the catalogue of ETL trace items as public static fields of the trace class, each built
 * from a sequence number, a severity and a message text with numbered placeholders. The field name
 * prefixes ETL_M, ETL_DS, ETL_W, ETL_LOG and ETL_DBGLOG match the short codes of the five
 * categories that GetCategories registers, so each item lines up with one category by name.
 * Numbers run from 1 to 165 with none skipped or repeated. The static initializer sets the fields
 * in the order written, and nothing here emits a message: callers pick an item and supply the
 * values for its placeholders.
 */
using qx.interfaces;

namespace SYVIVO.Trace
{
	partial class TP
	{
		/// <summary>
		/// Items 1 to 5 carry the ETL_M prefix. The first argument is the item's number; it starts
		/// at 1 and each later field adds one, so a new item appended after the last field would
		/// take 166 to keep the run unbroken. The fields are public static but not readonly, so any
		/// code can replace an item at run time.
		/// </summary>
		public static TraceItem ETL_M_SETOPTIONERROR = new TraceItem ( 1, TraceSeverity.Error, "ETL: Set option error: {0}" );
		/// <summary>
		/// Items 1 and 2 share severity and shape, one value each, and differ only in what was
		/// being set.
		/// </summary>
		public static TraceItem ETL_M_SETHISTORYERROR = new TraceItem ( 2, TraceSeverity.Error, "ETL: Set history error: {0}" );
		/// <summary>
		/// Takes two values shown on either side of an arrow, in the order passed: for a and b the
		/// text reads 'ETL: Update option: a -&gt; b'.
		/// </summary>
		public static TraceItem ETL_M_UPDATEOPTION = new TraceItem ( 3, TraceSeverity.Low, "ETL: Update option: {0} -> {1}" );
		/// <summary>
		/// Takes one value and logs at Medium, the same level as item 5 below.
		/// </summary>
		public static TraceItem ETL_M_UPDATEAMOUNT = new TraceItem ( 4, TraceSeverity.Medium, "ETL: Update amount: {0}" );
		/// <summary>
		/// Takes three values; the first two are joined by a dot and the third follows a colon, so
		/// x, y and 5 give 'ETL: Update activity: x.y: 5'.
		/// </summary>
		public static TraceItem ETL_M_UPDATEACTIVITY = new TraceItem ( 5, TraceSeverity.Medium, "ETL: Update activity: {0}.{1}: {2}" );
		/// <summary>
		/// Items 6 to 12 form the ETL_DS group and mix the VeryLow, Error, Medium and Exception
		/// severities; every one of them takes a single value.
		/// </summary>
		public static TraceItem ETL_DS_POS_CAN_UN = new TraceItem ( 6, TraceSeverity.VeryLow, "ETL Dispatcher: Possible candidates for unload: {0}" );
		/// <summary>
		/// Item 7 is the only Error in this group; item 10 uses Exception instead.
		/// </summary>
		public static TraceItem ETL_DS_NANNY_ERR = new TraceItem ( 7, TraceSeverity.Error, "ETL Dispatcher: Nanny error: {0}" );
		/// <summary>
		/// Items 8 and 9 have the same text shape and severity and differ only in the verb, so an
		/// enter and its matching leave are logged at the same level.
		/// </summary>
		public static TraceItem ETL_DS_CONC_ENTER = new TraceItem ( 8, TraceSeverity.Medium, "ETL Dispatcher: Concurrent enter: {0}" );
		public static TraceItem ETL_DS_CONC_LEAVE = new TraceItem ( 9, TraceSeverity.Medium, "ETL Dispatcher: Concurrent leave: {0}" );
		public static TraceItem ETL_DS_DISP_ERR = new TraceItem ( 10, TraceSeverity.Exception, "ETL Dispatcher: Error during dispatch to SubWorker: {0}" );
		/// <summary>
		/// Items 11 and 12 form a created and unloaded pair, each taking the name as its one value.
		/// </summary>
		public static TraceItem ETL_DS_CREATE_APPD = new TraceItem ( 11, TraceSeverity.VeryLow, "ETL Dispatcher: AppDomain created with name: {0}" );
		public static TraceItem ETL_DS_UNLOAD_APPD = new TraceItem ( 12, TraceSeverity.VeryLow, "ETL Dispatcher: AppDomain unloaded with name: {0}" );
		/// <summary>
		/// Items 13 to 16 form the ETL_W group. Item 13 is Debug and item 14 VeryHigh, and neither
		/// has a placeholder, so both print a fixed text and take no values.
		/// </summary>
		public static TraceItem ETL_W_DEBUG_OLDBUG = new TraceItem ( 13, TraceSeverity.Debug, "ETL Worker: DEBUG: Previous busy bug detected! (should be no problem now)" );
		public static TraceItem ETL_W_ERR_BUSY = new TraceItem ( 14, TraceSeverity.VeryHigh, "ETL Worker: ERROR: Worker is busy!!" );
		/// <summary>
		/// Items 15 and 16 cover the error path and the normal path of an execute; 16 takes two
		/// values, what is run first and its parameters second.
		/// </summary>
		public static TraceItem ETL_W_ERR_EXECUTE = new TraceItem ( 15, TraceSeverity.Error, "ETL Worker: Error during AppDomain execute: {0}" );
		public static TraceItem ETL_W_EXECUTE = new TraceItem ( 16, TraceSeverity.Low, "ETL Worker: Executing: {0}, Params: {1}" );
		/// <summary>
		/// Items 17 to 54 form the ETL_LOG group, whose category is registered with the long name
		/// ETLScheduler; it covers jobs, steps, the performer and scheduled tasks. This item takes
		/// two values, the job first and a second shown in parentheses.
		/// </summary>
		public static TraceItem ETL_LOG_JOB_EXECUTE = new TraceItem ( 17, TraceSeverity.Debug, "Job: Execute job: {0} ({1})" );
		/// <summary>
		/// Takes two values in the same order as item 17, so a caller can pass the same pair to
		/// either item depending on whether the job runs or is disabled.
		/// </summary>
		public static TraceItem ETL_LOG_JOB_DISABLED = new TraceItem ( 18, TraceSeverity.Debug, "Job: Job {0} ({1}) Disabled" );
		/// <summary>
		/// Takes the step number first and the upper bound second; 7 and 5 give 'Step: Stepnumber 7
		/// is not within range of this job, max: 5'.
		/// </summary>
		public static TraceItem ETL_LOG_STEP_WRONG_RANGE = new TraceItem ( 19, TraceSeverity.Error, "Step: Stepnumber {0} is not within range of this job, max: {1}" );
		/// <summary>
		/// Items 20, 21, 24 and 26 start with the same two dollar signs. Item 20 has no placeholder
		/// and so prints the same text every time, while the others append their single value.
		/// </summary>
		public static TraceItem ETL_LOG_STEP_PROGSINGLE = new TraceItem ( 20, TraceSeverity.Low, "Step: $$1" );
		/// <summary>
		/// Items 21, 24 and 26 have identical text and differ only in number and severity (Low,
		/// VeryLow, Error), so the item a caller picks decides only the level at which the same
		/// text is logged.
		/// </summary>
		public static TraceItem ETL_LOG_STEP_PROG = new TraceItem ( 21, TraceSeverity.Low, "Step: $${0}" );
		/// <summary>
		/// Debug item for a disabled step; the step value comes first and the job second, the same
		/// order used by items 27 and 28.
		/// </summary>
		public static TraceItem ETL_LOG_STEP_SKIP = new TraceItem ( 22, TraceSeverity.Debug, "Step: Skipping disabled Step {0} of job {1}" );
		/// <summary>
		/// Separator with no placeholder, logged at Medium, unlike the VeryLow of the step-running
		/// items 28 to 32.
		/// </summary>
		public static TraceItem ETL_LOG_STEP_SEP = new TraceItem ( 23, TraceSeverity.Medium, "Step: ------------------------------------------------------" );
		/// <summary>
		/// Logs at VeryLow, while item 26 two lines down logs the same text at Error; OK and FAILED
		/// in the field names mark the only difference besides number and severity.
		/// </summary>
		public static TraceItem ETL_LOG_STEP_PROGNEXT_OK = new TraceItem ( 24, TraceSeverity.VeryLow, "Step: $${0}" );
		/// <summary>
		/// Takes the failed step first and, after 'as:', a second value for how the failure is
		/// dealt with.
		/// </summary>
		public static TraceItem ETL_LOG_STEP_FAIL = new TraceItem ( 25, TraceSeverity.Error, "Step: Dealing with failed step {0} as: {1}" );
		public static TraceItem ETL_LOG_STEP_PROGNEXT_FAILED = new TraceItem ( 26, TraceSeverity.Error, "Step: $${0}" );
		/// <summary>
		/// Takes three values in the order step, job, error text; 4, Load and 'timeout' give 'Step:
		/// Error processing step 4 on job Load: timeout'.
		/// </summary>
		public static TraceItem ETL_LOG_STEP_ERROR = new TraceItem ( 27, TraceSeverity.Error, "Step: Error processing step {0} on job {1}: {2}" );
		/// <summary>
		/// Items 28 to 32 are all VeryLow and describe a running step, its kind of action and its
		/// options.
		/// </summary>
		public static TraceItem ETL_LOG_STEP_RUN = new TraceItem ( 28, TraceSeverity.VeryLow, "Step: Running Step {0} of Job {1}" );
		/// <summary>
		/// Items 29 and 30 form a pair: 29 names the kind of action and 30, which lacks the 'Step:'
		/// lead-in, prints its options.
		/// </summary>
		public static TraceItem ETL_LOG_STEP_CUSTOM_TYPE = new TraceItem ( 29, TraceSeverity.VeryLow, "Step: Running {0} action" );
		public static TraceItem ETL_LOG_STEP_CUSTOM_OPTIONS = new TraceItem ( 30, TraceSeverity.VeryLow, "Options: {0}" );
		/// <summary>
		/// Takes three values: the task kind first, then two values for the solution.
		/// </summary>
		public static TraceItem ETL_LOG_STEP_RUNTASK = new TraceItem ( 31, TraceSeverity.VeryLow, "Step: Running {0} Task of Solution {1}({2}" );
		public static TraceItem ETL_LOG_STEP_OPTIONS = new TraceItem ( 32, TraceSeverity.VeryLow, "Step: Options: {0}" );
		/// <summary>
		/// Items 33 to 35 cover the cleanup of a solution: success at VeryLow, an invalid solution
		/// number at Error and a thrown exception at Exception, the last taking the exception text
		/// as a second value.
		/// </summary>
		public static TraceItem ETL_LOG_PERF_CLEANOK = new TraceItem ( 33, TraceSeverity.VeryLow, "Performer: Cleanup of Solution '{0}' executed successfully!" );
		/// <summary>
		/// Takes the solution number as its one value, shown inside quotes.
		/// </summary>
		public static TraceItem ETL_LOG_PERF_CLEANERR = new TraceItem ( 34, TraceSeverity.Error, "Invalid SolutionID '{0}': Cleanup could not be processed!" );
		public static TraceItem ETL_LOG_EXC_CLEANUP = new TraceItem ( 35, TraceSeverity.Exception, "Cannot execute cleanup of Solution '{0}': {1}" );
		/// <summary>
		/// Error for a step with no data source selected; takes the step as its one value.
		/// </summary>
		public static TraceItem ETL_LOG_EXC_NODS = new TraceItem ( 36, TraceSeverity.Error, "Cannot execute query on step {0}, there is no DataSource selected" );
		/// <summary>
		/// Items 37 to 40 follow a query: 37 has no placeholder, 38 and 39 split on whether the
		/// query returned anything, and 40 takes the reason a query could not run.
		/// </summary>
		public static TraceItem ETL_LOG_PERF_QUERYOK = new TraceItem ( 37, TraceSeverity.VeryLow, "Query executed successfully!" );
		public static TraceItem ETL_LOG_PERF_RESULTS = new TraceItem ( 38, TraceSeverity.VeryLow, "Peformer: {0}" );
		/// <summary>
		/// Debug rather than VeryLow, so an empty result is logged at a different level than a
		/// non-empty one reported through item 38.
		/// </summary>
		public static TraceItem ETL_LOG_PERF_NORESULTS = new TraceItem ( 39, TraceSeverity.Debug, "Performer: (no results)" );
		public static TraceItem ETL_LOG_EXC_CANTEXE = new TraceItem ( 40, TraceSeverity.Error, "Cannot execute query: {0}" );
		/// <summary>
		/// Items 41 to 48 share one pattern: an Error with a single value naming the task, one item
		/// for each kind of source a task can lack.
		/// </summary>
		public static TraceItem ETL_LOG_ERR_NODIAGRAM = new TraceItem ( 41, TraceSeverity.Error, "No Diagram source attached to task {0}" );
		public static TraceItem ETL_LOG_ERR_NOEXCEL = new TraceItem ( 42, TraceSeverity.Error, "No Excel source attached to task {0}" );
		public static TraceItem ETL_LOG_ERR_NOAD = new TraceItem ( 43, TraceSeverity.Error, "No Active Directory source attached to task {0}" );
		public static TraceItem ETL_LOG_ERR_NOLDAP = new TraceItem ( 44, TraceSeverity.Error, "No LDAP source attached to to task {0}" );
		public static TraceItem ETL_LOG_ERR_NOEMAIL = new TraceItem ( 45, TraceSeverity.Error, "No Email source attached to task {0}" );
		public static TraceItem ETL_LOG_ERR_NOTEXT = new TraceItem ( 46, TraceSeverity.Error, "No TextFile source attached to task {0}" );
		public static TraceItem ETL_LOG_ERR_NOBARCODE = new TraceItem ( 47, TraceSeverity.Error, "No BarcodeManager source attached to task {0}" );
		public static TraceItem ETL_LOG_ERR_NOCONS = new TraceItem ( 48, TraceSeverity.Error, "No Consolidation source attached to task {0}" );
		/// <summary>
		/// Item 49 reports OLE DB errors; item 165, at the end of the file, is the matching SQL
		/// Server item with the same shape and severity.
		/// </summary>
		public static TraceItem ETL_LOG_PERF_OLEDBERR = new TraceItem ( 49, TraceSeverity.Error, "Performer: OleDb Error: {0}" );
		/// <summary>
		/// Items 50 to 54 trace a scheduled task from start to finish; 50 and 52 take one value and
		/// 51 none.
		/// </summary>
		public static TraceItem ETL_LOG_JOB_SCHEDSTART = new TraceItem ( 50, TraceSeverity.VeryLow, "Job: Scheduled task started: {0}" );
		public static TraceItem ETL_LOG_JOB_EXECUTEJOB = new TraceItem ( 51, TraceSeverity.VeryLow, "Job: Executing Job" );
		public static TraceItem ETL_LOG_JOB_TASKFINISHED = new TraceItem ( 52, TraceSeverity.VeryLow, "Scheduled task finished: {0}" );
		/// <summary>
		/// Items 53 and 54 both take two values; they differ in whether the task itself or its
		/// ProcessingDone step failed.
		/// </summary>
		public static TraceItem ETL_LOG_JOB_EXC = new TraceItem ( 53, TraceSeverity.Error, "Scheduled task failure: {0}, {1}" );
		public static TraceItem ETL_LOG_JOB_EXC_PROCDONE = new TraceItem ( 54, TraceSeverity.Error, "Scheduled ProcessingDone failure: {0}, {1}" );
		/// <summary>
		/// Items 55 to 164 form the ETL_DBGLOG group, whose category is registered with the long
		/// name ETLDebugLog. Each has the same text with three placeholders and, unlike every item
		/// above, passes two more arguments: an array of three names listed in the same order as
		/// the placeholders ({0} ETLLogType, {1} ETLLogSource, {2} ETLLogMessage) and the flag
		/// true. Each field builds its own array, so no two items share one array instance.
		/// </summary>
		public static TraceItem ETL_DBGLOG_ENTRY = new TraceItem ( 55, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		/// <summary>
		/// The numbered suffix maps to the item number by adding 55: suffix 001 gives 56, and the
		/// unsuffixed entry above it holds 55.
		/// </summary>
		public static TraceItem ETL_DBGLOG_ENTRY_001 = new TraceItem ( 56, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_002 = new TraceItem ( 57, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_003 = new TraceItem ( 58, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_004 = new TraceItem ( 59, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_005 = new TraceItem ( 60, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_006 = new TraceItem ( 61, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_007 = new TraceItem ( 62, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_008 = new TraceItem ( 63, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_009 = new TraceItem ( 64, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_010 = new TraceItem ( 65, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_011 = new TraceItem ( 66, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_012 = new TraceItem ( 67, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_013 = new TraceItem ( 68, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		/// <summary>
		/// From here to suffix 085 every entry is Low with the same text and names, so the item
		/// number is the only thing that sets them apart.
		/// </summary>
		public static TraceItem ETL_DBGLOG_ENTRY_014 = new TraceItem ( 69, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_015 = new TraceItem ( 70, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_016 = new TraceItem ( 71, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_017 = new TraceItem ( 72, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_018 = new TraceItem ( 73, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_019 = new TraceItem ( 74, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_020 = new TraceItem ( 75, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_021 = new TraceItem ( 76, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_022 = new TraceItem ( 77, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_023 = new TraceItem ( 78, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_024 = new TraceItem ( 79, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_025 = new TraceItem ( 80, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_026 = new TraceItem ( 81, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_027 = new TraceItem ( 82, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_028 = new TraceItem ( 83, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_029 = new TraceItem ( 84, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_030 = new TraceItem ( 85, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_031 = new TraceItem ( 86, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_032 = new TraceItem ( 87, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_033 = new TraceItem ( 88, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_034 = new TraceItem ( 89, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_035 = new TraceItem ( 90, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_036 = new TraceItem ( 91, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_037 = new TraceItem ( 92, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_038 = new TraceItem ( 93, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_039 = new TraceItem ( 94, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_040 = new TraceItem ( 95, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_041 = new TraceItem ( 96, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_042 = new TraceItem ( 97, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_043 = new TraceItem ( 98, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_044 = new TraceItem ( 99, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		/// <summary>
		/// The mapping also runs backwards: number 100 minus 55 gives suffix 045, the entry
		/// declared here.
		/// </summary>
		public static TraceItem ETL_DBGLOG_ENTRY_045 = new TraceItem ( 100, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_046 = new TraceItem ( 101, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_047 = new TraceItem ( 102, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_048 = new TraceItem ( 103, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_049 = new TraceItem ( 104, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		/// <summary>
		/// Suffix 050 plus 55 gives 105, the number passed here.
		/// </summary>
		public static TraceItem ETL_DBGLOG_ENTRY_050 = new TraceItem ( 105, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_051 = new TraceItem ( 106, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_052 = new TraceItem ( 107, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_053 = new TraceItem ( 108, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_054 = new TraceItem ( 109, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_055 = new TraceItem ( 110, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_056 = new TraceItem ( 111, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_057 = new TraceItem ( 112, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_058 = new TraceItem ( 113, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_059 = new TraceItem ( 114, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_060 = new TraceItem ( 115, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_061 = new TraceItem ( 116, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_062 = new TraceItem ( 117, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_063 = new TraceItem ( 118, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_064 = new TraceItem ( 119, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_065 = new TraceItem ( 120, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_066 = new TraceItem ( 121, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_067 = new TraceItem ( 122, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_068 = new TraceItem ( 123, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_069 = new TraceItem ( 124, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_070 = new TraceItem ( 125, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_071 = new TraceItem ( 126, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_072 = new TraceItem ( 127, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_073 = new TraceItem ( 128, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_074 = new TraceItem ( 129, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_075 = new TraceItem ( 130, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_076 = new TraceItem ( 131, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_077 = new TraceItem ( 132, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_078 = new TraceItem ( 133, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_079 = new TraceItem ( 134, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_080 = new TraceItem ( 135, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_081 = new TraceItem ( 136, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_082 = new TraceItem ( 137, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_083 = new TraceItem ( 138, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_084 = new TraceItem ( 139, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_085 = new TraceItem ( 140, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		/// <summary>
		/// Suffix 086, number 141, is the only entry in this group at Error rather than Low;
		/// everything else about it matches its neighbours, so picking it changes only the level.
		/// </summary>
		public static TraceItem ETL_DBGLOG_ENTRY_086 = new TraceItem ( 141, TraceSeverity.Error, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		/// <summary>
		/// From suffix 087 on, the entries return to Low.
		/// </summary>
		public static TraceItem ETL_DBGLOG_ENTRY_087 = new TraceItem ( 142, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_088 = new TraceItem ( 143, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_089 = new TraceItem ( 144, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_090 = new TraceItem ( 145, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_091 = new TraceItem ( 146, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_092 = new TraceItem ( 147, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_093 = new TraceItem ( 148, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_094 = new TraceItem ( 149, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_095 = new TraceItem ( 150, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_096 = new TraceItem ( 151, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_097 = new TraceItem ( 152, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_098 = new TraceItem ( 153, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_099 = new TraceItem ( 154, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_100 = new TraceItem ( 155, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_101 = new TraceItem ( 156, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_102 = new TraceItem ( 157, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_103 = new TraceItem ( 158, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_104 = new TraceItem ( 159, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_105 = new TraceItem ( 160, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_106 = new TraceItem ( 161, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_107 = new TraceItem ( 162, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		public static TraceItem ETL_DBGLOG_ENTRY_108 = new TraceItem ( 163, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		/// <summary>
		/// Suffix 109 with number 164 is the last entry of the group, which therefore holds 110
		/// items.
		/// </summary>
		public static TraceItem ETL_DBGLOG_ENTRY_109 = new TraceItem ( 164, TraceSeverity.Low, "{0}:{1}: {2}", new[] { "ETLLogType", "ETLLogSource", "ETLLogMessage" }, true );
		/// <summary>
		/// Carries the ETL_LOG prefix but sits after the ETL_DBGLOG block, so numbers here are not
		/// grouped strictly by prefix; by name it belongs with the ETL_LOG category, beside the OLE
		/// DB item 49.
		/// </summary>
		public static TraceItem ETL_LOG_PERF_SQLERR = new TraceItem ( 165, TraceSeverity.Error, "Performer: SqlServer Error: {0}" );
	}
}
