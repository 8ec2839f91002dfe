using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: LDAPField. </summary>
	public class LDAPFieldRelations
	{
		/// <summary>CTor</summary>
		public LDAPFieldRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between LDAPFieldEntity and LDAPTaskEntity over the m:1 relation they have, using the relation between the fields: LDAPField.LDAPTaskID - LDAPTask.RowID</summary>
		public IEntityRelation LDAPTaskEntityUsingLDAPTaskID
		{
			get
			{
				// LDAPTask.RowID is the key side, added before the foreign key
				// LDAPField.LDAPTaskID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(LDAPTaskFieldIndex.RowID), EntityFieldFactory.Create(LDAPFieldFieldIndex.LDAPTaskID));
				return relation;
			}
		}
		#endregion
	}
}
