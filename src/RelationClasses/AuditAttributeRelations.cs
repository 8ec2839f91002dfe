///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: AuditAttribute. </summary>
	public class AuditAttributeRelations
	{
		/// <summary>CTor</summary>
		public AuditAttributeRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between AuditAttributeEntity and AuditConsolidateEntity over the m:1 relation they have, using the relation between the fields: AuditAttribute.AuditID - AuditConsolidate.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation AuditConsolidateEntityUsingAuditID
		{
			get
			{
				// Each get returns a new relation object, so callers do not share one instance.
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key AuditConsolidate.RowID comes first and the foreign key
				// AuditAttribute.AuditID second. This mirrors
				// AuditConsolidateRelations.AuditAttributeEntityUsingAuditID.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.AuditConsolidateFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.AuditAttributeFieldIndex.AuditID));
				return relation;
			}
		}
	}
}
