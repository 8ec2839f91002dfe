using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ParamValueFunctoid. </summary>
	public class ParamValueFunctoidRelations
	{
		/// <summary>CTor</summary>
		public ParamValueFunctoidRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between ParamValueFunctoidEntity and FunctoidEntity over the m:1 relation they have, using the relation between the fields: ParamValueFunctoid.FunctoidID - Functoid.RowID</summary>
		public IEntityRelation FunctoidEntityUsingFunctoidID
		{
			get
			{
				// Both relations in this class go to Functoid. A join that uses both needs aliases
				// for the two Functoid roles.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(FunctoidFieldIndex.RowID), EntityFieldFactory.Create(ParamValueFunctoidFieldIndex.FunctoidID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between ParamValueFunctoidEntity and FunctoidEntity over the m:1 relation they have, using the relation between the fields: ParamValueFunctoid.ValueFunctoidID - Functoid.RowID</summary>
		public IEntityRelation FunctoidEntityUsingValueFunctoidID
		{
			get
			{
				// This relation is bound to ValueFunctoidID and is the reverse of
				// FunctoidRelations.ParamValueFunctoidEntityUsingValueFunctoidID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(FunctoidFieldIndex.RowID), EntityFieldFactory.Create(ParamValueFunctoidFieldIndex.ValueFunctoidID));
				return relation;
			}
		}
		#endregion
	}
}
