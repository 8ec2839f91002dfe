using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ParamValueSource. </summary>
	public class ParamValueSourceRelations
	{
		/// <summary>CTor</summary>
		public ParamValueSourceRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between ParamValueSourceEntity and FunctoidEntity over the m:1 relation they have, using the relation between the fields: ParamValueSource.FunctoidID - Functoid.RowID</summary>
		public IEntityRelation FunctoidEntityUsingFunctoidID
		{
			get
			{
				// This relation links the parameter value to the functoid that owns it.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(FunctoidFieldIndex.RowID), EntityFieldFactory.Create(ParamValueSourceFieldIndex.FunctoidID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between ParamValueSourceEntity and SourceEntity over the m:1 relation they have, using the relation between the fields: ParamValueSource.SourceID - Source.RowID</summary>
		public IEntityRelation SourceEntityUsingSourceID
		{
			get
			{
				// Source.RowID is the key side for ParamValueSource.SourceID. This relation and
				// the one above tie functoids to sources.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(SourceFieldIndex.RowID), EntityFieldFactory.Create(ParamValueSourceFieldIndex.SourceID));
				return relation;
			}
		}
		#endregion
	}
}
