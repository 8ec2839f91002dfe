namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Represents a set of unique operator enumerations
	/// </summary>
	public enum OperatorNames
	{
		/// <summary>
		/// Values 1 to 11 are plain comparisons; the 1000 range adds subnet and mask tests.
		/// </summary>
		None = 0,
		/// <summary>
		/// '=' operator
		/// </summary>
		Equals = 1,
		/// <summary>
		/// 'LIKE' operator
		/// </summary>
		Like = 2,
		/// <summary>
		/// '&lt;&gt;' operator
		/// </summary>
		NotEqualTo = 3,
		/// <summary>
		/// '&gt;' operator
		/// </summary>
		GreaterThan = 4,
		/// <summary>
		/// '&lt;' operator
		/// </summary>
		LessThan = 5,
		/// <summary>
		/// '&gt;=' operator
		/// </summary>
		GreaterThanOrEqualTo = 6,
		/// <summary>
		/// '&lt;=' operator
		/// </summary>
		LessThanOrEqualTo = 7,
		/// <summary>
		/// '&gt;' operator toegepast op met getallen gevulde kolommen
		/// </summary>
		GreaterThanNumeric = 8,
		/// <summary>
		/// '&lt;' operator toegepast op met getallen gevulde kolommen
		/// </summary>
		LessThanNumeric = 9,
		/// <summary>
		/// '&gt;=' operator toegepast op met getallen gevulde kolommen
		/// </summary>
		GreaterThanOrEquealToNumeric = 10,
		/// <summary>
		/// '&lt;=' operator toegepast op met getallen gevulde kolommen
		/// </summary>
		LessThanOrEqualToNumeric = 11,

		/// <summary> Uiteraard gelijk aan de definities in het eerste register, 
		/// de tweede is het ANDmask result (OperatorNames and 0xFF ). </summary>
		IsSubnetOf = 1000, // 0x000003E8
		/// <summary> Uiteraard gelijk aan de definities in het eerste register, 
		/// de tweede is het ANDmask result (OperatorNames and 0xFF ). </summary>
		MatchesSubnet = 1001, // 0x000003E9
		/// <summary> Uiteraard gelijk aan de definities in het eerste register, 
		/// de tweede is het ANDmask result (OperatorNames and 0xFF ). </summary>
		MatchesMask = 1002, // 0x000003EA
		/// <summary> Uiteraard gelijk aan de definities in het eerste register, 
		/// de tweede is het ANDmask result (OperatorNames and 0xFF ). </summary>
		IsMaskOf = 1003 // 0x000003EB
	}
}
