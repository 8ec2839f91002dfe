using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: SourceItem. </summary>
	public class SourceItemRelations
	{
		/// <summary>CTor</summary>
		public SourceItemRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between SourceItemEntity and ParamValueSourceItemEntity over the 1:n relation they have, using the relation between the fields: SourceItem.RowID - ParamValueSourceItem.SourceItemID</summary>
		public virtual IEntityRelation ParamValueSourceItemEntityUsingSourceItemID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceItemFieldIndex.RowID), EntityFieldFactory.Create(ParamValueSourceItemFieldIndex.SourceItemID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceItemEntity and SourceRelationEntity over the 1:n relation they have, using the relation between the fields: SourceItem.RowID - SourceRelation.Source1</summary>
		public virtual IEntityRelation SourceRelationEntityUsingSource1
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceItemFieldIndex.RowID), EntityFieldFactory.Create(SourceRelationFieldIndex.Source1));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceItemEntity and SourceRelationEntity over the 1:n relation they have, using the relation between the fields: SourceItem.RowID - SourceRelation.Source2</summary>
		public virtual IEntityRelation SourceRelationEntityUsingSource2
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceItemFieldIndex.RowID), EntityFieldFactory.Create(SourceRelationFieldIndex.Source2));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceItemEntity and SourceEntity over the m:1 relation they have, using the relation between the fields: Source.RowID - SourceItem.SourceID</summary>
		public virtual IEntityRelation SourceEntityUsingSourceID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceFieldIndex.RowID), EntityFieldFactory.Create(SourceItemFieldIndex.SourceID));
				return relation;
			}
		}
	}
}
