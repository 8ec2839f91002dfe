using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Task. </summary>
	public class TaskRelations
	{
		/// <summary>CTor</summary>
		public TaskRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and ActiveDirectorySourceEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - ActiveDirectorySource.TaskID</summary>
		public virtual IEntityRelation ActiveDirectorySourceEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(ActiveDirectorySourceFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and AttributesCustomSourceEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - AttributesCustomSource.TaskID</summary>
		public virtual IEntityRelation AttributesCustomSourceEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(AttributesCustomSourceFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and CategoryEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - Category.GroupID</summary>
		public virtual IEntityRelation CategoryEntityUsingGroupID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(CategoryFieldIndex.GroupID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and ConsolidationTaskEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - ConsolidationTask.TaskID</summary>
		public virtual IEntityRelation ConsolidationTaskEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(ConsolidationTaskFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and CustomImportSourceEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - CustomImportSource.TaskID</summary>
		public virtual IEntityRelation CustomImportSourceEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(CustomImportSourceFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and DiagramEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - Diagram.TaskID</summary>
		public virtual IEntityRelation DiagramEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(DiagramFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and EmailEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - Email.TaskID</summary>
		public virtual IEntityRelation EmailEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(EmailFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and ExcelSourceEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - ExcelSource.TaskID</summary>
		public virtual IEntityRelation ExcelSourceEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(ExcelSourceFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and GridCustomizationEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - GridCustomization.TaskID</summary>
		public virtual IEntityRelation GridCustomizationEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(GridCustomizationFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and LDAPTaskEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - LDAPTask.TaskID</summary>
		public virtual IEntityRelation LDAPTaskEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(LDAPTaskFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and OutputEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - Output.TaskID</summary>
		public virtual IEntityRelation OutputEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(OutputFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and ScheduleStepEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - ScheduleStep.TaskID</summary>
		public virtual IEntityRelation ScheduleStepEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(ScheduleStepFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and SolutionEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - Solution.StartupTaskID</summary>
		public virtual IEntityRelation SolutionEntityUsingStartupTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(SolutionFieldIndex.StartupTaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and TaskAuditOptionsEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - TaskAuditOptions.TaskID</summary>
		public virtual IEntityRelation TaskAuditOptionsEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(TaskAuditOptionsFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and TaskOutputEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - TaskOutput.TaskID</summary>
		public virtual IEntityRelation TaskOutputEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(TaskOutputFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and UnionEntity over the 1:n relation they have, using the relation between the fields: Task.RowID - Union.TaskID</summary>
		public virtual IEntityRelation UnionEntityUsingTaskID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(UnionFieldIndex.TaskID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and DataSourceEntity over the m:1 relation they have, using the relation between the fields: DataSource.RowID - Task.DataSourceID</summary>
		public virtual IEntityRelation DataSourceEntityUsingDataSourceID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(DataSourceFieldIndex.RowID), EntityFieldFactory.Create(TaskFieldIndex.DataSourceID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TaskEntity and SolutionEntity over the m:1 relation they have, using the relation between the fields: Solution.RowID - Task.SolutionID</summary>
		public virtual IEntityRelation SolutionEntityUsingSolutionID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SolutionFieldIndex.RowID), EntityFieldFactory.Create(TaskFieldIndex.SolutionID));
				return relation;
			}
		}
	}
}
