using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: LDAPTask. </summary>
	public class LDAPTaskRelations
	{
		/// <summary>CTor</summary>
		public LDAPTaskRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between LDAPTaskEntity and LDAPEntryEntity over the 1:n relation they have, using the relation between the fields: LDAPTask.RowID - LDAPEntry.LDAPTaskID</summary>
		public IEntityRelation LDAPEntryEntityUsingLDAPTaskID
		{
			get
			{
				// This is the reverse of LDAPEntryRelations.LDAPTaskEntityUsingLDAPTaskID, with
				// the same field pair in the same order.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(LDAPTaskFieldIndex.RowID), EntityFieldFactory.Create(LDAPEntryFieldIndex.LDAPTaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between LDAPTaskEntity and LDAPFieldEntity over the 1:n relation they have, using the relation between the fields: LDAPTask.RowID - LDAPField.LDAPTaskID</summary>
		public IEntityRelation LDAPFieldEntityUsingLDAPTaskID
		{
			get
			{
				// This is the reverse of LDAPFieldRelations.LDAPTaskEntityUsingLDAPTaskID. The
				// entries and the fields share the LDAPTask key.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(LDAPTaskFieldIndex.RowID), EntityFieldFactory.Create(LDAPFieldFieldIndex.LDAPTaskID));
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between LDAPTaskEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: LDAPTask.TaskID - Task.RowID</summary>
		public IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				// In this many-to-one relation, Task.RowID comes first and the foreign key
				// LDAPTask.TaskID second.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(LDAPTaskFieldIndex.TaskID));
				return relation;
			}
		}
		#endregion
	}
}
