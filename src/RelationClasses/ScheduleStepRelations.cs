using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ScheduleStep. </summary>
	public class ScheduleStepRelations
	{
		/// <summary>CTor</summary>
		public ScheduleStepRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between ScheduleStepEntity and itself over the 1:n relation they have, using the relation between the fields: ScheduleStep.RowID - ScheduleStep.ErrorHandlingID</summary>
		public IEntityRelation ScheduleStepEntityUsingErrorHandlingID
		{
			get
			{
				// Both fields belong to ScheduleStep, so this is a self-join: steps whose
				// ErrorHandlingID holds this step's RowID. A query that uses it must alias one
				// side.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(ScheduleStepFieldIndex.RowID), EntityFieldFactory.Create(ScheduleStepFieldIndex.ErrorHandlingID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between ScheduleStepEntity and CustomActionEntity over the m:1 relation they have, using the relation between the fields: ScheduleStep.CustomActionID - CustomAction.RowID</summary>
		public IEntityRelation CustomActionEntityUsingCustomActionID
		{
			get
			{
				// CustomAction.RowID is the key side for ScheduleStep.CustomActionID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(CustomActionFieldIndex.RowID), EntityFieldFactory.Create(ScheduleStepFieldIndex.CustomActionID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between ScheduleStepEntity and ScheduleJobEntity over the m:1 relation they have, using the relation between the fields: ScheduleStep.JobID - ScheduleJob.RowID</summary>
		public IEntityRelation ScheduleJobEntityUsingJobID
		{
			get
			{
				// This relation is the reverse of
				// ScheduleJobRelations.ScheduleStepEntityUsingJobID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(ScheduleJobFieldIndex.RowID), EntityFieldFactory.Create(ScheduleStepFieldIndex.JobID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between ScheduleStepEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: ScheduleStep.TaskID - Task.RowID</summary>
		public IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				// Task.RowID is the key side for ScheduleStep.TaskID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(ScheduleStepFieldIndex.TaskID));
				return relation;
			}
		}
		#endregion
	}
}
