///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: CustomImportField. </summary>
	public class CustomImportFieldRelations
	{
		/// <summary>CTor</summary>
		public CustomImportFieldRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between CustomImportFieldEntity and CustomImportSourceEntity over the m:1 relation they have, using the relation between the fields: CustomImportField.CustomImportID - CustomImportSource.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation CustomImportSourceEntityUsingCustomImportID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key CustomImportSource.RowID comes first and the foreign key
				// CustomImportField.CustomImportID second. The foreign key name does not contain
				// the word Source.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomImportSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomImportFieldFieldIndex.CustomImportID));
				return relation;
			}
		}
	}
}
