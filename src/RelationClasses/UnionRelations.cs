using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>
	/// Implements the relations factory for the entity: Union. </summary>
	public class UnionRelations
	{
		public UnionRelations()
		{
		}

		/// <summary>
		/// Returns a new IEntityRelation object, between UnionEntity and UnionItemEntity over the 1:n relation they have, using the relation between the fields:
		/// Union.RowID - UnionItem.UnionID
		/// </summary>
		public IEntityRelation UnionItemEntityUsingUnionID
		{
			get
			{
				// Each read builds a new relation object, so callers can add aliases or hints to
				// it without affecting other queries.
				EntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// The field pair is primary key first, then foreign key: Union.RowID is the one
				// side and UnionItem.UnionID the many side.
				relation.AddEntityFieldPair(EntityFieldFactory.Create(UnionFieldIndex.RowID), EntityFieldFactory.Create(UnionItemFieldIndex.UnionID));

				return relation;
			}
		}

		/// <summary>
		/// Returns a new IEntityRelation object, between UnionEntity and UnionSourceEntity over the 1:n relation they have, using the relation between the fields:
		/// Union.RowID - UnionSource.UnionID
		/// </summary>
		public IEntityRelation UnionSourceEntityUsingUnionID
		{
			get
			{
				EntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// UnionSource rows join on the same Union.RowID key as UnionItem rows, so one
				// merge owns both its fields and its sources.
				relation.AddEntityFieldPair(EntityFieldFactory.Create(UnionFieldIndex.RowID), EntityFieldFactory.Create(UnionSourceFieldIndex.UnionID));

				return relation;
			}
		}

		/// <summary>
		/// Returns a new IEntityRelation object, between UnionEntity and TaskEntity over the m:1 relation they have, using the relation between the fields:
		/// Union.TaskID - Task.RowID
		/// </summary>
		public IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				EntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// For this many-to-one relation the Task key is still added first, since the pair
				// order is primary key then foreign key, not source then target.
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(UnionFieldIndex.TaskID));

				return relation;
			}
		}
	}
}
