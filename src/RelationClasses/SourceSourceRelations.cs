using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: SourceSource. </summary>
	public class SourceSourceRelations
	{
		/// <summary>CTor</summary>
		public SourceSourceRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between SourceSourceEntity and SourceRelationEntity over the 1:n relation they have, using the relation between the fields: SourceSource.SourceSourceID - SourceRelation.SourceSourceID</summary>
		public virtual IEntityRelation SourceRelationEntityUsingSourceSourceID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceSourceFieldIndex.SourceSourceID), EntityFieldFactory.Create(SourceRelationFieldIndex.SourceSourceID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceSourceEntity and SourceEntity over the m:1 relation they have, using the relation between the fields: Source.RowID - SourceSource.Source1ID</summary>
		public virtual IEntityRelation SourceEntityUsingSource1ID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceFieldIndex.RowID), EntityFieldFactory.Create(SourceSourceFieldIndex.Source1ID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceSourceEntity and SourceEntity over the m:1 relation they have, using the relation between the fields: Source.RowID - SourceSource.Source2ID</summary>
		public virtual IEntityRelation SourceEntityUsingSource2ID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceFieldIndex.RowID), EntityFieldFactory.Create(SourceSourceFieldIndex.Source2ID));
				return relation;
			}
		}
	}
}
