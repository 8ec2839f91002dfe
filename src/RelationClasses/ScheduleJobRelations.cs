using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ScheduleJob. </summary>
	public class ScheduleJobRelations
	{
		/// <summary>CTor</summary>
		public ScheduleJobRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between ScheduleJobEntity and JobGroupItemEntity over the 1:n relation they have, using the relation between the fields: ScheduleJob.RowID - JobGroupItem.JobID</summary>
		public IEntityRelation JobGroupItemEntityUsingJobID
		{
			get
			{
				// ScheduleJob.RowID is the key side for JobGroupItem.JobID, the reverse of
				// JobGroupItemRelations.ScheduleJobEntityUsingJobID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(ScheduleJobFieldIndex.RowID), EntityFieldFactory.Create(JobGroupItemFieldIndex.JobID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between ScheduleJobEntity and ScheduleStepEntity over the 1:n relation they have, using the relation between the fields: ScheduleJob.RowID - ScheduleStep.JobID</summary>
		public IEntityRelation ScheduleStepEntityUsingJobID
		{
			get
			{
				// This relation can return several steps for each job, keyed by
				// ScheduleStep.JobID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(ScheduleJobFieldIndex.RowID), EntityFieldFactory.Create(ScheduleStepFieldIndex.JobID));
				return relation;
			}
		}
		#endregion
	}
}
