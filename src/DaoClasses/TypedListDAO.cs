using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>DAO class for typed lists and typed views. The project defines none, so it adds nothing to DaoBase.</summary>
	public class TypedListDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public TypedListDAO() : base()
		{
		}
	}
}
