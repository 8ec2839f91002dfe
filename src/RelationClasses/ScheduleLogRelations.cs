using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ScheduleLog. </summary>
	public class ScheduleLogRelations
	{
		/// <summary>CTor</summary>
		public ScheduleLogRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between ScheduleLogEntity and ScheduleLogItemEntity over the 1:n relation they have, using the relation between the fields: ScheduleLog.RowID - ScheduleLogItem.LogID</summary>
		public IEntityRelation ScheduleLogItemEntityUsingLogID
		{
			get
			{
				// This relation is the reverse of
				// ScheduleLogItemRelations.ScheduleLogEntityUsingLogID, with the same field pair.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(ScheduleLogFieldIndex.RowID), EntityFieldFactory.Create(ScheduleLogItemFieldIndex.LogID));
				return relation;
			}
		}
		#endregion
	}
}
