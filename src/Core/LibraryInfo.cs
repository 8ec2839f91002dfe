/*
 * Declares delegates for parameterless calls and for asking or adding progress messages, and the
 * contract a consolidation service implements. That contract imports data, compares it with a
 * target, and applies updates, inserts and deletes to that target.
 */
using System.Collections;
using LORBEFEN;
using LORBEFEN.CodeLibrary;
using LORBEFEN.EntityClasses;

namespace LORBEFEN.Core
{
	public delegate void Procedure();

	/// <summary>
	/// Used for the progress messages
	/// </summary>
	public delegate bool AskMessage(string question, bool defaultValue);

	/// <summary>
	/// Used for the progress messages
	/// </summary>
	public delegate void AddMessage(string message);
}

namespace LORBEFEN.Processing
{
	/// <summary>
	/// Methods that must be implemented in the application synchronizer
	/// </summary>
	public interface IConsolidationService : IMappingMetaService
	{
		void Import(bool ask, int maxLevel);
		void StartConsolidate();
		void FinishConsolidate();
		/// <summary>
		/// Updates, inserts and deletes take the same four arguments, so a caller can drive all
		/// three with one set of modification, actions, consolidation type and progress entry
		/// values.
		/// </summary>
		void ConsolidateUpdates(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry);
		void ConsolidateInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry);
		void ConsolidateDeletes(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry);
		void AddMsg(string msg);
		System.Collections.Generic.List<string> GetMessages();
		
		// properties
		bool SupportsEmptyHandling {get;}
		bool PrimaryKeyRequired {get;}
		bool UseRealPrimaryKeyName {get;}
		void CreateAndImportTarget(string targetFilter, bool isServerFilter);

		LORBEFEN.Datasource.DatasourceBase TargetDataSource {get;}
		LORBEFEN.EntityClasses.TaskEntity TargetTask {get;}
		LORBEFEN.EntityClasses.DiagramEntity SourceDiagram {get;}

		// holds the primary keys of the target
		System.Collections.Hashtable TargetPrimaryKeys {get;}
		/// <summary>
		/// Separate table names are exposed for updates, inserts, deletes and exceptions, next to
		/// the target primary keys above.
		/// </summary>
		string UpdateTableName {get;}
		string InsertTableName {get;}
		string DeleteTableName {get;}
		int TypeID {get;}
		string GetExceptionTableName { get; }
		System.Collections.Generic.List<MandatoryFieldEntry> MandatoryFields { get; }
	}
}
