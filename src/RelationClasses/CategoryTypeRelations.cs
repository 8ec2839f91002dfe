///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: CategoryType. </summary>
	public class CategoryTypeRelations
	{
		/// <summary>CTor</summary>
		public CategoryTypeRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between CategoryTypeEntity and CategoryGroupEntity over the m:1 relation they have, using the relation between the fields: CategoryType.GroupID - CategoryGroup.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation CategoryGroupEntityUsingGroupID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key CategoryGroup.RowID comes first and the foreign key
				// CategoryType.GroupID second.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CategoryGroupFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CategoryTypeFieldIndex.GroupID));
				return relation;
			}
		}
	}
}
