using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: TaskOutput. </summary>
	public class TaskOutputRelations
	{
		/// <summary>CTor</summary>
		public TaskOutputRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between TaskOutputEntity and OutputEntity over the m:1 relation they have, using the relation between the fields: Output.RowID - TaskOutput.OutputID</summary>
		public virtual IEntityRelation OutputEntityUsingOutputID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(OutputFieldIndex.RowID), EntityFieldFactory.Create(TaskOutputFieldIndex.OutputID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskOutputEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: Task.RowID - TaskOutput.TaskID</summary>
		public virtual IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(TaskOutputFieldIndex.TaskID));
				return relation;
			}
		}
	}
}
