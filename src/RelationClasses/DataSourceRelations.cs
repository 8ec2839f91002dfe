///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: DataSource. </summary>
	public class DataSourceRelations
	{
		/// <summary>CTor</summary>
		public DataSourceRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between DataSourceEntity and CustomSourceEntity over the 1:n relation they have, using the relation between the fields: DataSource.RowID - CustomSource.ConnectionID</summary>
		public IEntityRelation CustomSourceEntityUsingConnectionID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				// The foreign key here is CustomSource.ConnectionID, not a field named
				// DataSourceID.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DataSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomSourceFieldIndex.ConnectionID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DataSourceEntity and EmailEntity over the 1:n relation they have, using the relation between the fields: DataSource.RowID - Email.DataSourceID</summary>
		public IEntityRelation EmailEntityUsingDataSourceID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				// The primary key DataSource.RowID is paired with the foreign key
				// Email.DataSourceID. This mirrors
				// EmailRelations.DataSourceEntityUsingDataSourceID.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DataSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.EmailFieldIndex.DataSourceID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DataSourceEntity and TaskEntity over the 1:n relation they have, using the relation between the fields: DataSource.RowID - Task.DataSourceID</summary>
		public IEntityRelation TaskEntityUsingDataSourceID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				// The primary key DataSource.RowID is paired with the foreign key
				// Task.DataSourceID, so one data source can be used by many tasks.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DataSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.TaskFieldIndex.DataSourceID));
				return relation;
			}
		}
	}
}
