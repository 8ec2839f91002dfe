using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: LDAPEntry. </summary>
	public class LDAPEntryRelations
	{
		/// <summary>CTor</summary>
		public LDAPEntryRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between LDAPEntryEntity and LDAPTaskEntity over the m:1 relation they have, using the relation between the fields: LDAPEntry.LDAPTaskID - LDAPTask.RowID</summary>
		public IEntityRelation LDAPTaskEntityUsingLDAPTaskID
		{
			get
			{
				// LDAPTask.RowID is added first as the key side, then LDAPEntry.LDAPTaskID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(LDAPTaskFieldIndex.RowID), EntityFieldFactory.Create(LDAPEntryFieldIndex.LDAPTaskID));
				return relation;
			}
		}
		#endregion
	}
}
