using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Source. </summary>
	public class SourceRelations
	{
		/// <summary>CTor</summary>
		public SourceRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between SourceEntity and ParamValueSourceEntity over the 1:n relation they have, using the relation between the fields: Source.RowID - ParamValueSource.SourceID</summary>
		public virtual IEntityRelation ParamValueSourceEntityUsingSourceID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceFieldIndex.RowID), EntityFieldFactory.Create(ParamValueSourceFieldIndex.SourceID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceEntity and SourceItemEntity over the 1:n relation they have, using the relation between the fields: Source.RowID - SourceItem.SourceID</summary>
		public virtual IEntityRelation SourceItemEntityUsingSourceID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceFieldIndex.RowID), EntityFieldFactory.Create(SourceItemFieldIndex.SourceID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceEntity and SourceSourceEntity over the 1:n relation they have, using the relation between the fields: Source.RowID - SourceSource.Source1ID</summary>
		public virtual IEntityRelation SourceSourceEntityUsingSource1ID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceFieldIndex.RowID), EntityFieldFactory.Create(SourceSourceFieldIndex.Source1ID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceEntity and SourceSourceEntity over the 1:n relation they have, using the relation between the fields: Source.RowID - SourceSource.Source2ID</summary>
		public virtual IEntityRelation SourceSourceEntityUsingSource2ID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SourceFieldIndex.RowID), EntityFieldFactory.Create(SourceSourceFieldIndex.Source2ID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceEntity and CustomSourceEntity over the m:1 relation they have, using the relation between the fields: CustomSource.RowID - Source.CustomSourceID</summary>
		public virtual IEntityRelation CustomSourceEntityUsingCustomSourceID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(CustomSourceFieldIndex.RowID), EntityFieldFactory.Create(SourceFieldIndex.CustomSourceID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SourceEntity and DiagramEntity over the m:1 relation they have, using the relation between the fields: Diagram.RowID - Source.DiagramID</summary>
		public virtual IEntityRelation DiagramEntityUsingDiagramID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(DiagramFieldIndex.RowID), EntityFieldFactory.Create(SourceFieldIndex.DiagramID));
				return relation;
			}
		}
	}
}
