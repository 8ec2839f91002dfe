///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: CategoryNode. </summary>
	public class CategoryNodeRelations
	{
		/// <summary>CTor</summary>
		public CategoryNodeRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between CategoryNodeEntity and CategoryNodeEntity over the 1:n relation they have, using the relation between the fields: CategoryNode.RowID - CategoryNode.ParentID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation CategoryNodeEntityUsingParentID
		{
			get
			{
				// The parent node and the child node are both CategoryNode, so this relation links
				// the table to itself.
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// RowID is the parent key and ParentID the child key, so one node can have many
				// child nodes.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CategoryNodeFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CategoryNodeFieldIndex.ParentID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between CategoryNodeEntity and CategoryEntity over the m:1 relation they have, using the relation between the fields: CategoryNode.CategoryID - Category.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation CategoryEntityUsingCategoryID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key Category.RowID comes first and the foreign key
				// CategoryNode.CategoryID second. The reverse relation is in CategoryRelations.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CategoryFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CategoryNodeFieldIndex.CategoryID));
				return relation;
			}
		}
	}
}
