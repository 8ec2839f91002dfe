///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ExportFieldSelection. </summary>
	public class ExportFieldSelectionRelations
	{
		/// <summary>CTor</summary>
		public ExportFieldSelectionRelations()
		{
		}
	}
}
