using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: GridCustomization. </summary>
	public class GridCustomizationRelations
	{
		/// <summary>CTor</summary>
		public GridCustomizationRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between GridCustomizationEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: GridCustomization.TaskID - Task.RowID</summary>
		public IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				// The primary key side, Task.RowID, is added first, and the foreign key
				// GridCustomization.TaskID second, even though the relation is read from
				// GridCustomization.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(TaskFieldIndex.RowID), EntityFieldFactory.Create(GridCustomizationFieldIndex.TaskID));
				return relation;
			}
		}
		#endregion
	}
}
