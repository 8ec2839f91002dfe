///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Email. </summary>
	public class EmailRelations
	{
		/// <summary>CTor</summary>
		public EmailRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between EmailEntity and DataSourceEntity over the m:1 relation they have, using the relation between the fields: Email.DataSourceID - DataSource.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DataSourceEntityUsingDataSourceID
		{
			get
			{
				// Each get builds a new relation object, so callers can change the one they
				// receive without affecting later calls.
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The pair is added primary key first, DataSource.RowID, and foreign key second,
				// Email.DataSourceID. This holds even though Email is the many side.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DataSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.EmailFieldIndex.DataSourceID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between EmailEntity and MappingEntity over the m:1 relation they have, using the relation between the fields: Email.MappingID - Mapping.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MappingEntityUsingMappingID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key Mapping.RowID comes first and the foreign key Email.MappingID
				// second. Swapping them would reverse the join.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.MappingFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.EmailFieldIndex.MappingID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between EmailEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: Email.TaskID - Task.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key Task.RowID comes first and the foreign key Email.TaskID second,
				// the same order as the other pairs in this class.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.TaskFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.EmailFieldIndex.TaskID));
				return relation;
			}
		}
	}
}
