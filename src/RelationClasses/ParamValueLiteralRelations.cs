using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ParamValueLiteral. </summary>
	public class ParamValueLiteralRelations
	{
		/// <summary>CTor</summary>
		public ParamValueLiteralRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between ParamValueLiteralEntity and FunctoidEntity over the m:1 relation they have, using the relation between the fields: ParamValueLiteral.FunctoidID - Functoid.RowID</summary>
		public IEntityRelation FunctoidEntityUsingFunctoidID
		{
			get
			{
				// Functoid.RowID is the key side, added before ParamValueLiteral.FunctoidID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(FunctoidFieldIndex.RowID), EntityFieldFactory.Create(ParamValueLiteralFieldIndex.FunctoidID));
				return relation;
			}
		}
		#endregion
	}
}
