using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>
	/// Implements the relations factory for the entity: UnionSource. </summary>
	public class UnionSourceRelations
	{
		public UnionSourceRelations()
		{
		}

		/// <summary>
		/// Returns a new IEntityRelation object, between UnionSourceEntity and UnionMappingEntity over the 1:n relation they have, using the relation between the fields:
		/// UnionSource.RowID - UnionMapping.UnionSourceID
		/// </summary>
		public IEntityRelation UnionMappingEntityUsingUnionSourceID
		{
			get
			{
				EntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// Each mapping row points to exactly one source through UnionSourceID; a source
				// can own many mappings.
				relation.AddEntityFieldPair(EntityFieldFactory.Create(UnionSourceFieldIndex.RowID), EntityFieldFactory.Create(UnionMappingFieldIndex.UnionSourceID));

				return relation;
			}
		}

		/// <summary>
		/// Returns a new IEntityRelation object, between UnionSourceEntity and UnionEntity over the m:1 relation they have, using the relation between the fields:
		/// UnionSource.UnionID - Union.RowID
		/// </summary>
		public IEntityRelation UnionEntityUsingUnionID
		{
			get
			{
				EntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// Union.RowID comes first even though this is the many-to-one side, because the
				// pair order is primary key then foreign key.
				relation.AddEntityFieldPair(EntityFieldFactory.Create(UnionFieldIndex.RowID), EntityFieldFactory.Create(UnionSourceFieldIndex.UnionID));

				return relation;
			}
		}
	}
}
