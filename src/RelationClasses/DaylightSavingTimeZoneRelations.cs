///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: DaylightSavingTimeZone. </summary>
	public class DaylightSavingTimeZoneRelations
	{
		/// <summary>CTor</summary>
		public DaylightSavingTimeZoneRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between DaylightSavingTimeZoneEntity and DaylightSavingRuleEntity over the m:1 relation they have, using the relation between the fields: DaylightSavingTimeZone.DaylightSavingRuleID - DaylightSavingRule.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DaylightSavingRuleEntityUsingDaylightSavingRuleID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key DaylightSavingRule.RowID comes first and the foreign key
				// DaylightSavingTimeZone.DaylightSavingRuleID second, the same order as the
				// one-to-many relation.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DaylightSavingRuleFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DaylightSavingTimeZoneFieldIndex.DaylightSavingRuleID));
				return relation;
			}
		}
	}
}
