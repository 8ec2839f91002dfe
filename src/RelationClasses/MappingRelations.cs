using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Mapping. </summary>
	public class MappingRelations
	{
		/// <summary>CTor</summary>
		public MappingRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between MappingEntity and ConsolidationTaskEntity over the 1:n relation they have, using the relation between the fields: Mapping.RowID - ConsolidationTask.MappingID</summary>
		public IEntityRelation ConsolidationTaskEntityUsingMappingID
		{
			get
			{
				// ConsolidationTask, Email, MappingAction and MappingLink all point at
				// Mapping.RowID, and the relations differ only in the foreign key table.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(MappingFieldIndex.RowID), EntityFieldFactory.Create(ConsolidationTaskFieldIndex.MappingID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between MappingEntity and EmailEntity over the 1:n relation they have, using the relation between the fields: Mapping.RowID - Email.MappingID</summary>
		public IEntityRelation EmailEntityUsingMappingID
		{
			get
			{
				// This is a one-to-many relation, so the joins through it can return several email
				// rows for each mapping.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(MappingFieldIndex.RowID), EntityFieldFactory.Create(EmailFieldIndex.MappingID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between MappingEntity and MappingActionEntity over the 1:n relation they have, using the relation between the fields: Mapping.RowID - MappingAction.MappingID</summary>
		public IEntityRelation MappingActionEntityUsingMappingID
		{
			get
			{
				// This relation is the reverse of
				// MappingActionRelations.MappingEntityUsingMappingID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(MappingFieldIndex.RowID), EntityFieldFactory.Create(MappingActionFieldIndex.MappingID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between MappingEntity and MappingLinkEntity over the 1:n relation they have, using the relation between the fields: Mapping.RowID - MappingLink.MappingID</summary>
		public IEntityRelation MappingLinkEntityUsingMappingID
		{
			get
			{
				// This relation is the reverse of
				// MappingLinkRelations.MappingEntityUsingMappingID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(MappingFieldIndex.RowID), EntityFieldFactory.Create(MappingLinkFieldIndex.MappingID));
				return relation;
			}
		}
		#endregion
	}
}
