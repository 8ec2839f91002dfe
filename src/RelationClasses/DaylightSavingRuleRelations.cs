///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: DaylightSavingRule. </summary>
	public class DaylightSavingRuleRelations
	{
		/// <summary>CTor</summary>
		public DaylightSavingRuleRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between DaylightSavingRuleEntity and DaylightSavingTimeZoneEntity over the 1:n relation they have, using the relation between the fields: DaylightSavingRule.RowID - DaylightSavingTimeZone.DaylightSavingRuleID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DaylightSavingTimeZoneEntityUsingDaylightSavingRuleID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// The primary key DaylightSavingRule.RowID is paired with the foreign key
				// DaylightSavingTimeZone.DaylightSavingRuleID, so one rule can be shared by many
				// time zones.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DaylightSavingRuleFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DaylightSavingTimeZoneFieldIndex.DaylightSavingRuleID));
				return relation;
			}
		}
	}
}
