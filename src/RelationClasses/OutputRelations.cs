using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Output. </summary>
	public class OutputRelations
	{
		/// <summary>CTor</summary>
		public OutputRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between OutputEntity and TaskOutputEntity over the 1:n relation they have, using the relation between the fields: Output.RowID - TaskOutput.OutputID</summary>
		public IEntityRelation TaskOutputEntityUsingOutputID
		{
			get
			{
				// Output.RowID is the key side for TaskOutput.OutputID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(OutputFieldIndex.RowID), EntityFieldFactory.Create(TaskOutputFieldIndex.OutputID));
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between OutputEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: Output.TaskID - Task.RowID</summary>
		public IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				// Output points to Task through TaskID, and TaskOutput points back to Output, so
				// these two relations join Task and TaskOutput through Output.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(OutputFieldIndex.TaskID));
				return relation;
			}
		}
		#endregion
	}
}
