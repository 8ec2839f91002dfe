///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ConsolidationTask. </summary>
	public class ConsolidationTaskRelations
	{
		/// <summary>CTor</summary>
		public ConsolidationTaskRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between ConsolidationTaskEntity and MappingEntity over the m:1 relation they have, using the relation between the fields: ConsolidationTask.MappingID - Mapping.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MappingEntityUsingMappingID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key Mapping.RowID comes first and the foreign key
				// ConsolidationTask.MappingID second.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.MappingFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.ConsolidationTaskFieldIndex.MappingID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ConsolidationTaskEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: ConsolidationTask.TaskID - Task.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key Task.RowID comes first and the foreign key
				// ConsolidationTask.TaskID second. A consolidation task links to both a mapping
				// and a task.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.TaskFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.ConsolidationTaskFieldIndex.TaskID));
				return relation;
			}
		}
	}
}
