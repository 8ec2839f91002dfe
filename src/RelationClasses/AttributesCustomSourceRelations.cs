///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: AttributesCustomSource. </summary>
	public class AttributesCustomSourceRelations
	{
		/// <summary>CTor</summary>
		public AttributesCustomSourceRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between AttributesCustomSourceEntity and CustomSourceEntity over the m:1 relation they have, using the relation between the fields: AttributesCustomSource.CustomSourceID - CustomSource.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation CustomSourceEntityUsingCustomSourceID
		{
			get
			{
				// Each get returns a fresh relation object, so a caller can alter it without
				// affecting other callers.
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key CustomSource.RowID comes first and the foreign key
				// AttributesCustomSource.CustomSourceID second.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.AttributesCustomSourceFieldIndex.CustomSourceID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between AttributesCustomSourceEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: AttributesCustomSource.TaskID - Task.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key Task.RowID comes first and the foreign key
				// AttributesCustomSource.TaskID second. This row links to both a task and a custom
				// source.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.TaskFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.AttributesCustomSourceFieldIndex.TaskID));
				return relation;
			}
		}
	}
}
