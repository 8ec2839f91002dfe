using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Solution. </summary>
	public class SolutionRelations
	{
		/// <summary>CTor</summary>
		public SolutionRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between SolutionEntity and TaskEntity over the 1:n relation they have, using the relation between the fields: Solution.RowID - Task.SolutionID</summary>
		public IEntityRelation TaskEntityUsingSolutionID
		{
			get
			{
				// Solution and Task are linked twice, through Task.SolutionID here and through
				// Solution.StartupTaskID below. A query that uses both needs aliases for the Task
				// table.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(SolutionFieldIndex.RowID), EntityFieldFactory.Create(TaskFieldIndex.SolutionID));
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between SolutionEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: Solution.StartupTaskID - Task.RowID</summary>
		public IEntityRelation TaskEntityUsingStartupTaskID
		{
			get
			{
				// The direction here is the reverse of the relation above: Solution holds the
				// foreign key, so Task.RowID is added first.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(SolutionFieldIndex.StartupTaskID));
				return relation;
			}
		}
		#endregion
	}
}
