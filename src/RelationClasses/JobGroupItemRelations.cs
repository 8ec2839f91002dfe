using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: JobGroupItem. </summary>
	public class JobGroupItemRelations
	{
		/// <summary>CTor</summary>
		public JobGroupItemRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between JobGroupItemEntity and JobGroupEntity over the m:1 relation they have, using the relation between the fields: JobGroupItem.GroupID - JobGroup.RowID</summary>
		public IEntityRelation JobGroupEntityUsingGroupID
		{
			get
			{
				// Task.RowID-style order applies here too: JobGroup.RowID comes first, and
				// JobGroupItem.GroupID second.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(JobGroupFieldIndex.RowID), EntityFieldFactory.Create(JobGroupItemFieldIndex.GroupID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between JobGroupItemEntity and ScheduleJobEntity over the m:1 relation they have, using the relation between the fields: JobGroupItem.JobID - ScheduleJob.RowID</summary>
		public IEntityRelation ScheduleJobEntityUsingJobID
		{
			get
			{
				// This relation and the one above join a group item to both its group and its job,
				// so a join that uses both links group membership to scheduled jobs.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(ScheduleJobFieldIndex.RowID), EntityFieldFactory.Create(JobGroupItemFieldIndex.JobID));
				return relation;
			}
		}
		#endregion
	}
}
