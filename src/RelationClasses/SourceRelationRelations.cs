using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: SourceRelation. </summary>
	public class SourceRelationRelations
	{
		/// <summary>CTor</summary>
		public SourceRelationRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between SourceRelationEntity and SourceItemEntity over the m:1 relation they have, using the relation between the fields: SourceItem.RowID - SourceRelation.Source1</summary>
		public virtual IEntityRelation SourceItemEntityUsingSource1
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceItemFieldIndex.RowID), EntityFieldFactory.Create(SourceRelationFieldIndex.Source1));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceRelationEntity and SourceItemEntity over the m:1 relation they have, using the relation between the fields: SourceItem.RowID - SourceRelation.Source2</summary>
		public virtual IEntityRelation SourceItemEntityUsingSource2
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceItemFieldIndex.RowID), EntityFieldFactory.Create(SourceRelationFieldIndex.Source2));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceRelationEntity and SourceSourceEntity over the m:1 relation they have, using the relation between the fields: SourceSource.SourceSourceID - SourceRelation.SourceSourceID</summary>
		public virtual IEntityRelation SourceSourceEntityUsingSourceSourceID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceSourceFieldIndex.SourceSourceID), EntityFieldFactory.Create(SourceRelationFieldIndex.SourceSourceID));
				return relation;
			}
		}
	}
}
