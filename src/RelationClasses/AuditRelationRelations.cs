///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: AuditRelation. </summary>
	public class AuditRelationRelations
	{
		/// <summary>CTor</summary>
		public AuditRelationRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between AuditRelationEntity and AuditConsolidateEntity over the m:1 relation they have, using the relation between the fields: AuditRelation.AuditID - AuditConsolidate.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation AuditConsolidateEntityUsingAuditID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key AuditConsolidate.RowID comes first and the foreign key
				// AuditRelation.AuditID second. This mirrors the one-to-many relation in
				// AuditConsolidateRelations.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.AuditConsolidateFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.AuditRelationFieldIndex.AuditID));
				return relation;
			}
		}
	}
}
