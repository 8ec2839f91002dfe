namespace System
{
	/// <summary>
	/// Table-name prefix of the running solution: the tables of solution ID are named with "_ID$"
	/// (for instance CAT_12$_3, _12$IMPORTED_Task).
	/// </summary>
	public static class Prefix
	{
		/// <summary>RowID of the solution whose tables are used.</summary>
		public static int ID;

		/// <summary>Run id set by a parameter file (system variable "runid").</summary>
		public static string RunID;

		/// <summary>Prefix that stored source names carry; SourceEntity.Name replaces it with Value.</summary>
		public static string BaseValue;

		public static string Value
		{
			get { return "_" + ID + "$"; }
		}
	}
}
