///////////////////////////////////////////////////////////////
// <summary>
//		This is a generated class and is not intended for modification!  
// </summary>
///////////////////////////////////////////////////////////////
using System;
using System.Xml;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer; 
using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class which represents a typed collection for CategoryEntity and derives from the abstract base class EntityCollectionBase.</summary>
	[Serializable]
	public class CategoryCollection : EntityCollectionBase
{
		/// <summary>CTor</summary>
		public CategoryCollection()
		    :base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(CategoryCollection), new CategoryEntityFactory())
		{
		}
		/// <summary>CTor</summary>
		public CategoryCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		    :base(propertyDescriptorFactoryToUse, typeof(CategoryCollection), entityFactoryToUse)
		{
		}
		/// <summary>CTor</summary>
		public CategoryCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, CategoryValidator validatorToUse)
			:base(propertyDescriptorFactoryToUse, typeof(CategoryCollection), entityFactoryToUse, validatorToUse)
		{
		}
		
		/// <summary>CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private CategoryCollection(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>Converts this collection to XML.</summary>
		/// <returns>An XML node representing this collection.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			// The name given here becomes the XML root element.
			return base.ToXml("CategoryCollection");
		}
		
		/// <summary>Gets a collection of CategoryEntity objects related to the passed in instance. If the passed in collection was already filled prior to this call, the original contents are cleared. This method fetches via a M:1 / 1:1 relation, of type 'FK_Category2_Node_3'. </summary>
		/// <param name="taskInstance">Instance of type Task the entities are related to.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMultiManyToOne(TaskEntityBase taskInstance)
		{
			// A null extra filter means only the Task relation restricts the rows, with the
			// collection's limit and sort order.
			return GetMultiManyToOne(taskInstance, MaxNumberOfItemsToReturn, this.SortClauses, null);
		}
		
		/// <summary>Gets a collection of CategoryEntity objects related to the passed in instance. If the passed in collection was already filled prior to this call, the original contents are cleared. This method fetches via a M:1 / 1:1 relation, of type 'FK_Category2_Node_3'. </summary>
		/// <param name="taskInstance">Instance of type Task the entities are related to.</param>
		/// <param name="filter">Extra filter to limit the resultset. (can be null) When this filter references other tables in relations aren't specified will be added into the query's jointables collection.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMultiManyToOne(TaskEntityBase taskInstance, IPredicateExpression filter)
		{
			// The filter narrows the Task-related categories and is combined with the relation
			// condition.
			return GetMultiManyToOne(taskInstance, MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}
		
		/// <summary>Gets a collection of CategoryEntity objects related to the passed in instance. If the passed in collection was already filled prior to this call, the original contents are cleared. This method fetches via a M:1 / 1:1 relation, of type 'FK_Category2_Node_3'. </summary>
		/// <param name="taskInstance">Instance of type Task the entities are related to.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return</param>
		/// <param name="sortClauses">Criteria to sort by</param>
		/// <param name="filter">Extra filter to limit the resultset. (can be null) When this filter references other tables in relations aren't specified will be added into the query's jointables collection.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMultiManyToOne(TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Earlier contents are removed first unless suppressed, so results from different Task
			// instances are not mixed.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The taskInstance key values form the condition on FK_Category2_Node_3; the fetch
			// runs in the collection's transaction if it has one.
			return DAOFactory.CreateCategoryDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, taskInstance);
		}
		
		/// <summary> Deletes all entities from the persistent storage which are related with the passed in Task instance.</summary>
		/// <param name="taskInstance">Instance of type Task to delete related CategoryEntity entities from the persistent storage.</param>
		/// <returns>The number of rows effected by the delete</returns>
		public int DeleteMultiManyToOne(TaskEntityBase taskInstance)
		{
			// Deletes in storage every Category row linked to the Task through this foreign key,
			// without loading the rows first.
			return DAOFactory.CreateCategoryDAO().DeleteMulti(this.Transaction, taskInstance);
		}

		/// <summary> Updates in the persistent storage the field values with the field values of the passed in entity entityWithNewValues, for the CategoryEntity elements
		/// which are related to the passed in TaskEntity instance, related through FK_Category2_Node_3. This methods doesn't recurse. Only the collection is updated.<br/><br/>
		/// This method updates via a M:1 / 1:1 relation, of type 'FK_Category2_Node_3'.
		/// </summary>
		/// <param name="entityWithNewValues">Entity instance which has the new values for the entities to update using the filter specified. This parameter is an instance of type: CategoryEntity
		/// and has to have set (in the ISet implementation) the fields which are set and there should be new values for at least 1 field in the entity.</param>
		/// <param name="taskInstance">Instance of type Task, which is used to update related CategoryEntity elements.</param>
		/// <returns>The number of rows effected by the update</returns>
		public int UpdateMultiManyToOne(CategoryEntityBase entityWithNewValues, TaskEntity taskInstance)
		{
			// The cast selects the DAO overload that takes the base type. Every related Category
			// row receives the changed fields of entityWithNewValues.
			return DAOFactory.CreateCategoryDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, (TaskEntityBase)taskInstance);
		}
		
		/// <summary>Gets a collection of CategoryEntity objects related to the passed in instance. If the passed in collection was already filled prior to this call, the original contents are cleared. This method fetches via a M:N 1:n uni-directional coupled relation which uses a linking table, of type 'FK_Category2_Node_3_CategoryNode_1'</summary>
		/// <param name="categoryNodeInstance">Instance of type CategoryNode which is the related instance to fetch CategoryEntity's for.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingCategoryNode_(CategoryNodeEntityBase categoryNodeInstance)
		{
			// The collection's limit and sort order apply, and no extra filter can be given in
			// this path.
			return GetMultiManyToManyUsingCategoryNode_(categoryNodeInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of CategoryEntity objects related to the passed in instance. If the passed in collection was already filled prior to this call, the original contents are cleared. This method fetches via a M:N 1:n uni-directional coupled relation which uses a linking table, of type 'FK_Category2_Node_3_CategoryNode_1'</summary>
		/// <param name="categoryNodeInstance">Instance of type CategoryNode which is the related instance to fetch CategoryEntity's for.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the to-be-returned elements in the collection after the fetch</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingCategoryNode_(CategoryNodeEntityBase categoryNodeInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// The clear runs first, so the collection ends up holding only the categories linked
			// to this node through the linking table.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The fetch goes through the linking table to the CategoryNode instance's key, on the
			// collection's transaction when one is present.
			return DAOFactory.CreateCategoryDAO().GetMultiUsingCategoryNode_(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, categoryNodeInstance);
		}
		/// <summary>Gets a collection of CategoryEntity objects using the passed in filter, relations, maxnumber of items to return and sortclauses. If no filter is available, all objects from the persistent storage are fetched in the collection. If the passed in collection was already filled prior to this call, the original contents are cleared. </summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter)
		{
			// The limit and sort order come from the collection's properties.
			return GetMulti(selectFilter, MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of CategoryEntity objects using the passed in filter, and fills the collection.  If the collection was already filled prior to this call, the original contents are cleared.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// The sort order remains the one already set on the collection.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of CategoryEntity objects using the passed in filter, relations, maxnumber of items to return and sortclauses. If no filter is available, all objects from the persistent storage are fetched in the collection. If the passed in collection was already filled prior to this call, the original contents are cleared. </summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the to-be-returned elements in the collection after the fetch</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Results replace the earlier contents unless SuppressClearInGetMulti is set.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The fetch runs within the collection's transaction, when one is present.
			return DAOFactory.CreateCategoryDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Gets a collection of CategoryEntity objects using the passed in filter and relations, and fills the collection.  If the collection was already filled prior to this call, the original contents are cleared.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <param name="relations">The set of relations to walk to eargerly fetch additional data related to the to-be-returned entities.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// The caller's relations are used with the collection's own limit and sort order.
			return GetMulti(selectFilter, MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Gets a collection of CategoryEntity objects using the passed in filter and relations, and fills the collection.  If the collection was already filled prior to this call, the original contents are cleared.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the to-be-returned elements in the collection after the fetch</param>
		/// <param name="relations">The set of relations to walk to eargerly fetch additional data related to the to-be-returned entities.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Even if the fetch fails, the collection has already been emptied unless clearing is
			// suppressed.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Related tables are joined only for filtering and eager fetching, and Category
			// entities are what the collection receives.
			return DAOFactory.CreateCategoryDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves the data of entities of this type as a DataTable.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of rows to return.</param>
		/// <param name="sortClauses">The sort clauses to specify the sortorder of the returned entities.</param>
		/// <returns>A DataTable with the retrieved rows.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static and without a transaction, so this query cannot see changes that are not yet
			// committed.
			return DAOFactory.CreateCategoryDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		
		/// <summary>Retrieves the data of entities of this type as a DataTable, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of rows to return.</param>
		/// <param name="sortClauses">The sort clauses to specify the sortorder of the returned entities.</param>
		/// <param name="relations">The set of relations to walk to eagerly fetch additional data related to the to-be-returned entities.</param>
		/// <returns>A DataTable with the retrieved rows.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The relations let the filter reach related tables, and the rows come back as a
			// DataTable.
			return DAOFactory.CreateCategoryDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes entities from the persistent storage using the filter specified. </summary>
		/// <param name="deleteFilter">Filter to limit the scope of the DELETE action (can be empty for all entities in the table)</param>
		/// <returns>The number of rows effected by the delete</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// Runs directly in storage; categories already loaded here are not removed from the
			// collection.
			return DAOFactory.CreateCategoryDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		/// <summary> Deletes entities from the persistent storage using the filter and collection of relations specified. 
		/// Example: Northwind: Delete all Customer objects which have a related Order object to which an OrderDetail related object exists with
		/// field Amount = 25. For this the filter would be: OrderDetailFields.Amount = 25 and the relation collection would contain the relation
		/// from CustomerEntity (pk) to OrderEntity (fk) and from OrderEntity (pk) to OrderDetailEntity (fk).</summary>
		/// <param name="deleteFilter">Filter to limit the scope of the DELETE action (can be empty for all entities in the table)</param>
		/// <param name="relations">Collection containing the relations to walk.</param>
		/// <returns>The number of rows effected by the delete</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The filter may use fields from related tables, but only Category rows are deleted.
			return DAOFactory.CreateCategoryDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		
		/// <summary> Updates in the persistent storage the entity fields with new field values using the filter specified. 
		/// </summary>
		/// <param name="entityWithNewValues">This entity contains the new field values to set and it's ISet implementation property describes the fields to update in the persistent storage</param> 
		/// <param name="updateFilter">Filter to limit the scope of the UPDATE action (can be empty for all entities in the table)</param>
		/// <returns>The number of rows effected by the update</returns>
		public int UpdateMulti(CategoryEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only fields marked changed on entityWithNewValues are applied to each matching row.
			return DAOFactory.CreateCategoryDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}
		
		/// <summary> Updates in the persistent storage the entity fields with new field values using the filter and collection of relations specified.
		/// Example: Northwind: Update the Customer objects which have a related Order object to which an OrderDetail related object exists with
		/// field Amount = 25. For this the filter would be: OrderDetailFields.Amount = 25 and the relation collection would contain the relation
		/// from CustomerEntity (pk) to OrderEntity (fk) and from OrderEntity (pk) to OrderDetailEntity (fk).</summary>
		/// <param name="entityWithNewValues">This entity contains the new field values to set and it's ISet implementation property describes the fields to update in the persistent storage</param> 
		/// <param name="updateFilter">Filter to limit the scope of the UPDATE action (can be empty for all entities in the table)</param>
		/// <param name="relations">Collection containing the relations to walk.</param>
		/// <returns>The number of rows effected by the update</returns>
		public int UpdateMulti(CategoryEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// The update is limited to the Category table, even when the filter reaches through
			// the relations.
			return DAOFactory.CreateCategoryDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>
		/// Saves the collection to the persistent storage, in a new transaction unless the collection already participates in one.
		/// </summary>
		public override int SaveMulti(bool recurse)
		{
			// Zero is returned unchanged when the base save writes nothing.
			int toReturn=0;
			// An existing transaction is reused, and its owner is responsible for committing it.
			if(!this.ParticipatesInTransaction)
			{
				Transaction transaction = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection must be in the transaction before saving so that every write uses
				// it.
				transaction.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// Commit runs only after all entities have saved.
					transaction.Commit();
				}
				catch
				{
					// Partial writes are undone, and the original exception continues to the
					// caller.
					transaction.Rollback();
					throw;
				}
			}
			else
			{
				// The enclosing transaction decides whether these writes persist.
				toReturn = base.SaveMulti(recurse);
			}
			
			return toReturn;
		}
		/// <summary>
		/// Deletes the contained categories, all or nothing when a local transaction is used.
		/// </summary>
		public override int DeleteMulti()
		{
			int toReturn = 0;
			
			// A local transaction is opened only when none is active, so the deletes succeed or
			// fail together.
			if(!this.ParticipatesInTransaction)
			{
				Transaction transaction = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				transaction.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					// The commit is reached only after every delete succeeded.
					transaction.Commit();
				}
				catch
				{
					// Any deletes done before the failure are undone before rethrowing.
					transaction.Rollback();
					throw;
				}
			}
			else
			{
				// Commit and rollback belong to the outer transaction.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}

		
		/// <summary> Returns the name of this Collection</summary>
		/// <returns>Name of the collection.</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Data binding uses this fixed name whatever listAccessors holds.
			return "CategoryCollection";
		}

		/// <summary>Gets the entity at the specified index.</summary>
		public CategoryEntity this[int index] { get { return (CategoryEntity)base.List[index]; } }


	}
}
