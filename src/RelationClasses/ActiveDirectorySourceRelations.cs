///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ActiveDirectorySource. </summary>
	public class ActiveDirectorySourceRelations
	{
		/// <summary>CTor</summary>
		public ActiveDirectorySourceRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between ActiveDirectorySourceEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: ActiveDirectorySource.TaskID - Task.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				// A new relation is built on every get, so changes made by one caller are never
				// seen by another caller.
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key Task.RowID comes first and the foreign key
				// ActiveDirectorySource.TaskID second, even though this is the many-to-one side.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.TaskFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.ActiveDirectorySourceFieldIndex.TaskID));
				return relation;
			}
		}
	}
}
