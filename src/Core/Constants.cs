namespace LORBEFEN.Core
{	
	/// <summary>
	/// Bij FunctoidParam.LoadFrom
	/// </summary>
	public enum ImportDataTypes : int
	{
		/// <summary>
		/// Numbering starts at 1, so a value of 0 matches no data type.
		/// </summary>
		String = 1,
		Boolean = 2,
		Byte = 3,
		Char = 4,
		DateTime = 5,
		Decimal = 6,
		Double = 7,
		Int16 = 8,
		Int32 = 9,
		Int64 = 10,
		SByte = 11,
		Single = 12,
		UInt16 = 13,
		UInt32 = 14,
		UInt64 = 15
	}

	/// <summary>
	/// Bij de methode UpdateControl van iedere FunctoidGUI
	/// </summary> 
	public enum ParamInitControlAction : int
	{
		/// <summary>
		/// Tells UpdateControl to rebuild everything, or to add or remove a single entry.
		/// </summary>
		FullInitialize = 0,
		Add = 1,
		Remove = 2
	}
	/// <summary>
	/// Target setting topic header, bepaalt welk type target er in de
	/// Target een reservering legt in de Target.config file
	/// </summary>
	public enum SettingType : int
	{
		None = 0,
		Text = 1,
		Integer = 2,
		Decimal = 3,
		Boolean = 4,
		Color = 5,
		Database = 6,
		DateTime = 7,
		Folder = 8,
		Password = 9,
	}

}

namespace LORBEFEN.Core
{
	/// <summary>
	/// Bij de methode UpdateControl van iedere OutputGUI
	/// </summary>
	public enum OutputTaskInitControlAction : int
	{
		FullInitialize = 0,
		Add = 1,
		Remove = 2
	}

	/// <summary>
	/// Enumeratie type die de acties beschrijft waar de profiler voor dient om
	/// onderscheid te kunnen maken welke stap er wordt aangegeven
	/// </summary>
	public enum ProfileActions : int
	{
		/// <summary>
		/// Members have no explicit values and are numbered by their order, so inserting one shifts
		/// every value after it.
		/// </summary>
		None,

		ImportDiagramSingle,
		ImportDiagramTotal,
		RawImportDiagram,
		FinalImportDiagram,

		DistinctOrFilter,

		FunctoidsAll,
		FunctoidsCalculation,
		FunctoidsUpload,
		FunctoidsMerge,

		ViewLastTotal,
		ViewLastLoad,
		ViewLastGrid,

		PreviewTableTotal,
		PreviewTableLoad,
		PreviewTableGrid,

		ImportTextFile,
		ImportExcel,
		ImportActiveDirectory,

		ServiceDeskImport,
		ServiceDeskConsolidateLoad,
		ServiceDeskConsolidateImportSource,
		ServiceDeskConsolidateImportTarget,
		ServiceDeskConsolidateCompare,
		ServiceDeskConsolidateAutomatic,
		ServiceDeskConsolidateManual,
		ServiceDeskConsolidateBoth,
		ServiceDeskCreateConsolidate,
		ServiceDeskFinishConsolidate,

		uCMDBImport,
		uCMDBConsolidateLoad,
		uCMDBConsolidateImportSource,
		uCMDBConsolidateImportTarget,
		uCMDBConsolidateCompare,
		uCMDBConsolidateAutomatic,
		uCMDBConsolidateManual,
		uCMDBConsolidateBoth,
		uCMDBCreateConsolidate,
		uCMDBFinishConsolidate,

		TableConsolidateImport,
		TableConsolidateCompare,
		TableConsolidateAutomatic,
		TableConsolidateManual,
		TableConsolidateBoth,

		TextfileConsolidateImport,
		TextfileConsolidateCompare,
		TextfileConsolidateAutomatic,
		TextfileConsolidateManual,
		TextfileConsolidateBoth,
		TextfileConsolidateGlobal,
	}
}
