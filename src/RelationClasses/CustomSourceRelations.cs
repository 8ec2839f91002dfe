///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: CustomSource. </summary>
	public class CustomSourceRelations
	{
		/// <summary>CTor</summary>
		public CustomSourceRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between CustomSourceEntity and AttributesCustomSourceEntity over the 1:n relation they have, using the relation between the fields: CustomSource.RowID - AttributesCustomSource.CustomSourceID</summary>
		public IEntityRelation AttributesCustomSourceEntityUsingCustomSourceID
		{
			get
			{
				// This file imports the ORM namespace with a using directive, so the type names
				// here are not written with the global:: prefix.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				// The primary key CustomSource.RowID is paired with the foreign key
				// AttributesCustomSource.CustomSourceID.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.AttributesCustomSourceFieldIndex.CustomSourceID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between CustomSourceEntity and SourceEntity over the 1:n relation they have, using the relation between the fields: CustomSource.RowID - Source.CustomSourceID</summary>
		public IEntityRelation SourceEntityUsingCustomSourceID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				// Source rows refer to a custom source through Source.CustomSourceID. Source rows
				// also refer to a diagram through DiagramID, as DiagramRelations shows.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.SourceFieldIndex.CustomSourceID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between CustomSourceEntity and DataSourceEntity over the m:1 relation they have, using the relation between the fields: CustomSource.ConnectionID - DataSource.RowID</summary>
		public IEntityRelation DataSourceEntityUsingConnectionID
		{
			get
			{
				// The foreign key field is named ConnectionID, not DataSourceID, even though it
				// refers to DataSource.
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				// The primary key DataSource.RowID comes first and the foreign key
				// CustomSource.ConnectionID second. The reverse relation is in
				// DataSourceRelations.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DataSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.CustomSourceFieldIndex.ConnectionID));
				return relation;
			}
		}
	}
}
