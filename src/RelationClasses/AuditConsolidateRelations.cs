///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: AuditConsolidate. </summary>
	public class AuditConsolidateRelations
	{
		/// <summary>CTor</summary>
		public AuditConsolidateRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between AuditConsolidateEntity and AuditAttributeEntity over the 1:n relation they have, using the relation between the fields: AuditConsolidate.RowID - AuditAttribute.AuditID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation AuditAttributeEntityUsingAuditID
		{
			get
			{
				// This is the one-to-many direction, so the primary key side AuditConsolidate is
				// also the start of the relation.
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// The field pair uses the same key order as the matching many-to-one relation in
				// AuditAttributeRelations. Only the relation type differs.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.AuditConsolidateFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.AuditAttributeFieldIndex.AuditID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between AuditConsolidateEntity and AuditRelationEntity over the 1:n relation they have, using the relation between the fields: AuditConsolidate.RowID - AuditRelation.AuditID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation AuditRelationEntityUsingAuditID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// AuditRelation.AuditID refers to the same AuditConsolidate.RowID as
				// AuditAttribute.AuditID. Both child tables hang off one audit row.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.AuditConsolidateFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.AuditRelationFieldIndex.AuditID));
				return relation;
			}
		}
	}
}
