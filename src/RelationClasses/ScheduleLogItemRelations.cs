using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ScheduleLogItem. </summary>
	public class ScheduleLogItemRelations
	{
		/// <summary>CTor</summary>
		public ScheduleLogItemRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between ScheduleLogItemEntity and ScheduleLogEntity over the m:1 relation they have, using the relation between the fields: ScheduleLogItem.LogID - ScheduleLog.RowID</summary>
		public IEntityRelation ScheduleLogEntityUsingLogID
		{
			get
			{
				// ScheduleLog.RowID is the key side, added before ScheduleLogItem.LogID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(ScheduleLogFieldIndex.RowID), EntityFieldFactory.Create(ScheduleLogItemFieldIndex.LogID));
				return relation;
			}
		}
		#endregion
	}
}
