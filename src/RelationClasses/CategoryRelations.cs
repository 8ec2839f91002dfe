///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Category. </summary>
	public class CategoryRelations
	{
		/// <summary>CTor</summary>
		public CategoryRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between CategoryEntity and CategoryNodeEntity over the 1:n relation they have, using the relation between the fields: Category.RowID - CategoryNode.CategoryID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation CategoryNodeEntityUsingCategoryID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// The primary key Category.RowID is paired with the foreign key
				// CategoryNode.CategoryID. The key order is the same as in the many-to-one
				// relation in CategoryNodeRelations.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CategoryFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CategoryNodeFieldIndex.CategoryID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between CategoryEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: Category.GroupID - Task.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation TaskEntityUsingGroupID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// Category.GroupID is joined to Task.RowID, not to a CategoryGroup row.
				// CategoryType.GroupID is the field that refers to CategoryGroup.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.TaskFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CategoryFieldIndex.GroupID));
				return relation;
			}
		}
	}
}
