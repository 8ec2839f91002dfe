using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: SettingGroup. </summary>
	public class SettingGroupRelations
	{
		/// <summary>CTor</summary>
		public SettingGroupRelations()
		{
		}
	}
}
