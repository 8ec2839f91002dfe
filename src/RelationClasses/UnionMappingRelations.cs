using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: UnionMapping. </summary>
	public class UnionMappingRelations
	{
		/// <summary>CTor</summary>
		public UnionMappingRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between UnionMappingEntity and UnionItemEntity over the m:1 relation they have, using the relation between the fields: UnionItem.RowID - UnionMapping.UnionItemID</summary>
		public virtual IEntityRelation UnionItemEntityUsingUnionItemID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(UnionItemFieldIndex.RowID), EntityFieldFactory.Create(UnionMappingFieldIndex.UnionItemID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between UnionMappingEntity and UnionSourceEntity over the m:1 relation they have, using the relation between the fields: UnionSource.RowID - UnionMapping.UnionSourceID</summary>
		public virtual IEntityRelation UnionSourceEntityUsingUnionSourceID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(UnionSourceFieldIndex.RowID), EntityFieldFactory.Create(UnionMappingFieldIndex.UnionSourceID));
				return relation;
			}
		}
	}
}
