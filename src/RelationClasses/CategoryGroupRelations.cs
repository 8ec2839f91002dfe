///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: CategoryGroup. </summary>
	public class CategoryGroupRelations
	{
		/// <summary>CTor</summary>
		public CategoryGroupRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between CategoryGroupEntity and CategoryTypeEntity over the 1:n relation they have, using the relation between the fields: CategoryGroup.RowID - CategoryType.GroupID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation CategoryTypeEntityUsingGroupID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// The primary key CategoryGroup.RowID is paired with the foreign key
				// CategoryType.GroupID. The reverse relation is in CategoryTypeRelations.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CategoryGroupFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CategoryTypeFieldIndex.GroupID));
				return relation;
			}
		}
	}
}
