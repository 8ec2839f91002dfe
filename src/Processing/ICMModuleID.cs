namespace LORBEFEN.Processing
{
	/// <summary>
	/// Type id of a consolidation module, the first argument of LORBEFENModuleAttribute. It is stored
	/// (AuditConsolidate.Type), so the values stay as they are.
	/// </summary>
	public enum ICMModuleID : int
	{
		ServiceDesk = 1,
		Table = 2,
		TextFile = 3,
		TableOracle = 4,
		UCMDB = 5,
		AssetManager = 6,
		TOPdesk = 7,
		TOPdesk2 = 8,
		ServiceManager = 9,
		SyllabusPlus = 10,
		Infra = 11,
		Xml = 12,
		Planon = 13,
		TOPdeskAPI = 14
	}
}
