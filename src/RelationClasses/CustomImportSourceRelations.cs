///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: CustomImportSource. </summary>
	public class CustomImportSourceRelations
	{
		/// <summary>CTor</summary>
		public CustomImportSourceRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between CustomImportSourceEntity and CustomImportFieldEntity over the 1:n relation they have, using the relation between the fields: CustomImportSource.RowID - CustomImportField.CustomImportID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation CustomImportFieldEntityUsingCustomImportID
		{
			get
			{
				// Each get builds a new relation. The primary key CustomImportSource.RowID comes
				// first and the foreign key field CustomImportID second.
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// The foreign key field is named CustomImportID, not CustomImportSourceID. The
				// reverse relation is in CustomImportFieldRelations.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomImportSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomImportFieldFieldIndex.CustomImportID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between CustomImportSourceEntity and CustomImportSettingEntity over the 1:n relation they have, using the relation between the fields: CustomImportSource.RowID - CustomImportSetting.CustomImportID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation CustomImportSettingEntityUsingCustomImportID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// Settings and fields use the same foreign key name, CustomImportID, and both
				// refer to this source's RowID.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomImportSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomImportSettingFieldIndex.CustomImportID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between CustomImportSourceEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: CustomImportSource.TaskID - Task.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key Task.RowID comes first and the foreign key
				// CustomImportSource.TaskID second.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.TaskFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomImportSourceFieldIndex.TaskID));
				return relation;
			}
		}
	}
}
