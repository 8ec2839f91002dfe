using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: TaskAuditOptions. </summary>
	public class TaskAuditOptionsRelations
	{
		/// <summary>CTor</summary>
		public TaskAuditOptionsRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between TaskAuditOptionsEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: Task.RowID - TaskAuditOptions.TaskID</summary>
		public virtual IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(TaskAuditOptionsFieldIndex.TaskID));
				return relation;
			}
		}
	}
}
