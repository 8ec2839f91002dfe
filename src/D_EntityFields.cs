namespace LORBEFEN{
	#region Enums as they will be used in code, index values per field, per enum
	#endregion
	#region Runtime fields enums
	/// <summary>
	/// Enum which contains all index positions for the non-mapped fields in Entity 'SolutionEntity' (which don't live in that table)
	/// or are mapped in a different way, using only class members.
	/// </summary>
	public enum SolutionRuntimeFieldIndex
	{
		/// <summary>
		/// TimeStamp. 
		/// </summary>
		TimeStamp,
		/// <summary>
		/// AmountOfFields. 
		/// </summary>
		AmountOfFields
	}
	#endregion
}
