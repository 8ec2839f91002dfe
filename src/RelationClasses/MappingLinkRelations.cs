using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: MappingLink. </summary>
	public class MappingLinkRelations
	{
		/// <summary>CTor</summary>
		public MappingLinkRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between MappingLinkEntity and MappingEntity over the m:1 relation they have, using the relation between the fields: MappingLink.MappingID - Mapping.RowID</summary>
		public IEntityRelation MappingEntityUsingMappingID
		{
			get
			{
				// Mapping.RowID is the key side, added before MappingLink.MappingID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(MappingFieldIndex.RowID), EntityFieldFactory.Create(MappingLinkFieldIndex.MappingID));
				return relation;
			}
		}
		#endregion
	}
}
