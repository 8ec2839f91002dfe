namespace LORBEFEN.Core
{
	/// <summary>
	/// Ids passed to DatasourceBase.WriteLog; the id is added to the code of TP.ETL_DBGLOG_ENTRY, whose
	/// 110 entries take ids 0 to 109. 87 and up are used by no literal id.
	/// </summary>
	public enum EventLogId
	{
		OptimizedCompareStarted = 87,
		OptimizedCompareFailed = 88,
		OptimizedCompareExecuted = 89,
		OptimizedCompareEnded = 90,
		PseudoCompareStarted = 91,
		PseudoCompareEnded = 92
	}

	/// <summary>WriteLog ids of the e-mail sender (see EventLogId).</summary>
	public static class StatusCode
	{
		public const int VirtualSendPreamble = 93;
		public const int VirtualSendSubject = 94;
		public const int VirtualSendBody = 95;
		public const int VirtualSendOrigin = 96;
		public const int VirtualSendAttachment = 97;
		public const int AttachmentFileMissing = 98;
	}
}
