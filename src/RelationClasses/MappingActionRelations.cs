using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: MappingAction. </summary>
	public class MappingActionRelations
	{
		/// <summary>CTor</summary>
		public MappingActionRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between MappingActionEntity and MappingEntity over the m:1 relation they have, using the relation between the fields: MappingAction.MappingID - Mapping.RowID</summary>
		public IEntityRelation MappingEntityUsingMappingID
		{
			get
			{
				// Mapping.RowID is the key side, added before MappingAction.MappingID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(MappingFieldIndex.RowID), EntityFieldFactory.Create(MappingActionFieldIndex.MappingID));
				return relation;
			}
		}
		#endregion
	}
}
