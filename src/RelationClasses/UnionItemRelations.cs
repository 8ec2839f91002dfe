using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: UnionItem. </summary>
	public class UnionItemRelations
	{
		/// <summary>CTor</summary>
		public UnionItemRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between UnionItemEntity and UnionMappingEntity over the 1:n relation they have, using the relation between the fields: UnionItem.RowID - UnionMapping.UnionItemID</summary>
		public virtual IEntityRelation UnionMappingEntityUsingUnionItemID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(UnionItemFieldIndex.RowID), EntityFieldFactory.Create(UnionMappingFieldIndex.UnionItemID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between UnionItemEntity and UnionEntity over the m:1 relation they have, using the relation between the fields: Union.RowID - UnionItem.UnionID</summary>
		public virtual IEntityRelation UnionEntityUsingUnionID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(UnionFieldIndex.RowID), EntityFieldFactory.Create(UnionItemFieldIndex.UnionID));
				return relation;
			}
		}
	}
}
