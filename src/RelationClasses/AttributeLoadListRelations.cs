///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: AttributeLoadList. </summary>
	public class AttributeLoadListRelations
	{
		/// <summary>CTor</summary>
		public AttributeLoadListRelations()
		{
		}
	}
}
