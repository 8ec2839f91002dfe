using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: QuerySource. </summary>
	public class QuerySourceRelations
	{
		/// <summary>CTor</summary>
		public QuerySourceRelations()
		{
		}
	}
}
