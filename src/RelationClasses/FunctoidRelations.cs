using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Functoid. </summary>
	public class FunctoidRelations
	{
		/// <summary>CTor</summary>
		public FunctoidRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between FunctoidEntity and ParamValueFunctoidEntity over the 1:n relation they have, using the relation between the fields: Functoid.RowID - ParamValueFunctoid.FunctoidID</summary>
		public IEntityRelation ParamValueFunctoidEntityUsingFunctoidID
		{
			get
			{
				// Each get builds a new relation object, so callers may add aliases or hints to it
				// without affecting other joins. The primary key side, Functoid.RowID, is added
				// first.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(FunctoidFieldIndex.RowID), EntityFieldFactory.Create(ParamValueFunctoidFieldIndex.FunctoidID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between FunctoidEntity and ParamValueFunctoidEntity over the 1:n relation they have, using the relation between the fields: Functoid.RowID - ParamValueFunctoid.ValueFunctoidID</summary>
		public IEntityRelation ParamValueFunctoidEntityUsingValueFunctoidID
		{
			get
			{
				// Both this and the relation above start at Functoid.RowID, so a join that uses
				// both needs separate aliases for the two ParamValueFunctoid roles.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(FunctoidFieldIndex.RowID), EntityFieldFactory.Create(ParamValueFunctoidFieldIndex.ValueFunctoidID));
				// The relation returned here is bound to ValueFunctoidID, not FunctoidID, so a
				// functoid found through it is the one used as a parameter value.
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between FunctoidEntity and ParamValueLiteralEntity over the 1:n relation they have, using the relation between the fields: Functoid.RowID - ParamValueLiteral.FunctoidID</summary>
		public IEntityRelation ParamValueLiteralEntityUsingFunctoidID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(FunctoidFieldIndex.RowID), EntityFieldFactory.Create(ParamValueLiteralFieldIndex.FunctoidID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between FunctoidEntity and ParamValueSourceEntity over the 1:n relation they have, using the relation between the fields: Functoid.RowID - ParamValueSource.FunctoidID</summary>
		public IEntityRelation ParamValueSourceEntityUsingFunctoidID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(FunctoidFieldIndex.RowID), EntityFieldFactory.Create(ParamValueSourceFieldIndex.FunctoidID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between FunctoidEntity and ParamValueSourceItemEntity over the 1:n relation they have, using the relation between the fields: Functoid.RowID - ParamValueSourceItem.FunctoidID</summary>
		public IEntityRelation ParamValueSourceItemEntityUsingFunctoidID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(FunctoidFieldIndex.RowID), EntityFieldFactory.Create(ParamValueSourceItemFieldIndex.FunctoidID));
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between FunctoidEntity and DiagramEntity over the m:1 relation they have, using the relation between the fields: Functoid.DiagramID - Diagram.RowID</summary>
		public IEntityRelation DiagramEntityUsingDiagramID
		{
			get
			{
				// In this many-to-one relation the field pair still lists Diagram.RowID first and
				// Functoid.DiagramID second, so the key side always comes first whichever way the
				// relation points.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(DiagramFieldIndex.RowID), EntityFieldFactory.Create(FunctoidFieldIndex.DiagramID));
				return relation;
			}
		}
		#endregion
	}
}
