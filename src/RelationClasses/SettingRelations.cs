using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Setting. </summary>
	public class SettingRelations
	{
		/// <summary>CTor</summary>
		public SettingRelations()
		{
		}
	}
}
