using System;
using System.Runtime.InteropServices;

namespace LORBEFEN.Processing
{
	/// <summary>
	/// Represents the mode the compare app is in during execution
	/// </summary>
	public enum ExecuteMode
	{
		/// <summary>
		/// Default is matched in this instance to <see cref="ExecuteMode.Resume"/> to keep the implementation clean
		/// </summary>
		Default,
		/// <summary>
		/// Normal execution mode
		/// </summary>
		Resume,
		/// <summary>
		/// TestRun mode
		/// </summary>
		SingleStep,
		/// <summary>
		/// New TestRunMode that jumps to groupEnd
		/// </summary>
		Group
	}
	/// <summary>
	/// Types of requested state for a synchronized attribute
	/// </summary>
	public enum AttributeState
	{
		/// <summary>
		/// The default - will be onchanged value if minimizetargetchanges is true
		/// </summary>
		None = 0,
		Empty = None,

		/// <summary>
		/// Each flag has its own bit, and combined states below are bitwise ORs of them.
		/// </summary>
		Unchanged = 0x00010000,
		Key = 0x00001000,
		Blocked = 0x00000100,
		Manual = 0x00000002,
		OrderOnly = 0x00100000,
		DisplayOnly = 0x00200000,
		Ignored = 0x00400000,
		/// <summary>
		/// Blocked (0x100) | Manual (0x2) = 0x102.
		/// </summary>
		ManualBlocked = Blocked | Manual,

		Auto = 0x00000004,
		AutoBlocked = Blocked | Auto,

		ExportOnly = 0x00000008,
		ExportOnlyBlocked = Blocked | ExportOnly,

		/// <summary>
		/// Manual (0x2) | Auto (0x4) = 0x6.
		/// </summary>
		Both = Manual | Auto,
		/// <summary>
		/// Blocked (0x100) | Auto (0x4) | Manual (0x2) = 0x106.
		/// </summary>
		BothAutoBlocked = Blocked | Auto | Manual
	}
	/// <summary>
	/// The type of a audited item
	/// </summary>
	public enum AuditItemType
	{
		Attribute = 1,
		Relation = 2
	}
	/// <summary>
	/// Numeric values are used for each record, so keep them fixed.
	/// </summary>
	public enum CompareResult
	{
		/// <summary>
		/// Onbekende waarde
		/// </summary>
		None = 0,
		/// <summary>
		/// Object wordt bijgewerkt van de bron naar het doel
		/// </summary>
		Update = 1,
		/// <summary>
		/// Object wordt toegevoegd in het doel
		/// </summary>
		Insert = 2,
		/// <summary>
		/// Object wordt verwijderd in het doel
		/// </summary>
		Delete = 3,
		/// <summary>
		/// Het object wordt overgeslagen door een uitzondering in de bron
		/// </summary>
		SourceDupEx = 4,
		/// <summary>
		/// Het object wordt overgeslagen in het samenvoegen door een uitzondering in de bron
		/// </summary>
		SourceNullKeyEx = 5,
		/// <summary>
		/// Het object wordt overgeslagen door een uitzondering in het doel
		/// </summary>
		TargetDup = 6,
		/// <summary>
		/// Het object wordt niet bijgewerkt in het doel door het handmatige overslaan in het samenvoegen
		/// </summary>
		SkipTarget = 7,
		/// <summary>
		/// Object wordt bijgewerkt maar houdt de waarde van de bron aan
		/// </summary>
		UpdateKeepSource = 8,
		/// <summary>
		/// Het object wordt overgeslagen doordat een verplicht veld in de bron niet is gevuld
		/// </summary>
		MandatoryIsNull = 9,
	}
	/// <summary>
	/// Specificeert welk type consolidatie worden uitgevoerd
	/// </summary>
	[Flags]
	public enum ConsolidateType
	{
		/// <summary>
		/// Onbekend
		/// </summary>
		None = 0x00,
		/// <summary>
		/// Handmatig samenvoegen
		/// </summary>
		Manual = 0x01,
		/// <summary>
		/// Automatisch samenvoegen
		/// </summary>
		Automatic = 0x02,
		/// <summary>
		/// Beide samenvoegtypen
		/// </summary>
		Both = 0x03
	}
  /// <summary>
  /// Indicates the field comparison options
  /// the field comparison class
  /// </summary>
  [Flags]
  public enum FieldCompareOptions
  {
    /// <summary>
    /// The options are combinable flags, each with its own bit.
    /// </summary>
    None = 0x0000,
    /// <summary> Set the comparison result to
    /// Equal when both strings are handled as
    /// datetime objects and are equal
    /// </summary>
    AsDateTime = 0x0001,
    /// <summary> Use this option when comparing
    /// fields where newlines are represented by
    /// CR and LF characters (0x0d and 0x0a) on
    /// one source, while this source only uses
    /// CR (0x0d) as  newline character. When
    /// set, the CR and LF characters are
    /// replaced with only CR characters 
    /// before comparison
    /// </summary>
    NewLineCorrection = 0x0002,
    /// <summary>Set this option to treat empty strings
    /// as null values
    /// </summary>
    TreatEmptyAsNull = 0x0004,
    /// <summary>Use this option to handle strings
    /// as case-sensetive (differences in small and 
    /// capital letters
    /// </summary>
    CaseSensitive = 0x0008
  }
	#region AD TimeCorrector

	/// <summary>
	/// Represents the IADsLongLargeInteger Structure
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("9068270B-0939-11D1-8BE1-00C04FD8D503")]
	interface IADsLargeInteger
	{
		/// <summary>
		/// DispId 2 and 3 are the dispatch IDs COM uses to reach these two properties.
		/// </summary>
		[DispId(2)]
		int HighPart { get; set;}

		/// <summary>
		/// The low 32 bits of the 64-bit value; HighPart holds the high 32 bits.
		/// </summary>
		[DispId(3)]
		int LowPart { get; set;}
	}
	#endregion
}
