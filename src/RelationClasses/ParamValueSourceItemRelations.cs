using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ParamValueSourceItem. </summary>
	public class ParamValueSourceItemRelations
	{
		/// <summary>CTor</summary>
		public ParamValueSourceItemRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between ParamValueSourceItemEntity and FunctoidEntity over the m:1 relation they have, using the relation between the fields: ParamValueSourceItem.FunctoidID - Functoid.RowID</summary>
		public IEntityRelation FunctoidEntityUsingFunctoidID
		{
			get
			{
				// This relation links the item parameter to the functoid that owns it.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(FunctoidFieldIndex.RowID), EntityFieldFactory.Create(ParamValueSourceItemFieldIndex.FunctoidID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between ParamValueSourceItemEntity and SourceItemEntity over the m:1 relation they have, using the relation between the fields: ParamValueSourceItem.SourceItemID - SourceItem.RowID</summary>
		public IEntityRelation SourceItemEntityUsingSourceItemID
		{
			get
			{
				// The second relation links the same row to its source item, so joining both ties
				// functoids to source items.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(SourceItemFieldIndex.RowID), EntityFieldFactory.Create(ParamValueSourceItemFieldIndex.SourceItemID));
				return relation;
			}
		}
		#endregion
	}
}
