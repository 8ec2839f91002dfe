///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: CustomAction. </summary>
	public class CustomActionRelations
	{
		/// <summary>CTor</summary>
		public CustomActionRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between CustomActionEntity and ScheduleStepEntity over the 1:n relation they have, using the relation between the fields: CustomAction.RowID - ScheduleStep.CustomActionID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ScheduleStepEntityUsingCustomActionID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// The primary key CustomAction.RowID is paired with the foreign key
				// ScheduleStep.CustomActionID, so one custom action can be used by many schedule
				// steps.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomActionFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.ScheduleStepFieldIndex.CustomActionID));
				return relation;
			}
		}
	}
}
