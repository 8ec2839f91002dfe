///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: CustomImportSetting. </summary>
	public class CustomImportSettingRelations
	{
		/// <summary>CTor</summary>
		public CustomImportSettingRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between CustomImportSettingEntity and CustomImportSourceEntity over the m:1 relation they have, using the relation between the fields: CustomImportSetting.CustomImportID - CustomImportSource.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation CustomImportSourceEntityUsingCustomImportID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// CustomImportSetting.CustomImportID refers to CustomImportSource.RowID, the same
				// key that CustomImportField uses.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomImportSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomImportSettingFieldIndex.CustomImportID));
				return relation;
			}
		}
	}
}
