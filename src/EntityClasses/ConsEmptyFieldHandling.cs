namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Behandeling van lege velden bij het samenvoegen
	/// </summary>
	public enum ConsEmptyFieldHandling
	{
		/// <summary>
		/// Numeric values are stored, so keep them fixed.
		/// </summary>
		None = 0,
		Default = 1,
		Ignore = 2,
		ManSource = 3,
		ManSourceOrElseTarget = 4
	}
}
