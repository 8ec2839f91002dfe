using System;
using System.Data;

using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.EntityClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

namespace LORBEFEN.DaoClasses
{
    /// <summary>DAO class for the Category table. 
    /// SELF-DOC: Contains method which are intended to be used for tasks which are performed for complicated several entities.</summary> 
	public class CategoryDAO : DaoBase
	{
        /// <summary>
        /// Shared by every CategoryDAO instance and every thread for the whole process lifetime.
        /// Retrieval methods merge into it, so it reflects whatever has been loaded, not the
        /// current table contents.
        /// </summary>
        public static LORBEFEN.CollectionClasses.CategoryCollection CategoryInstances = DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.CategoryCollection()) as LORBEFEN.CollectionClasses.CategoryCollection;

		#region Constructors & factory methods
		/// <summary> CTor.</summary>
		public CategoryDAO()
		{
		}
		#endregion


		#region Class Member Methods

		#region Insert

		/// <summary>Inserts a new entity into the database.</summary>
		/// <param name="fields">FieldValue objects to use as new field values when inserting a row in the database. </param>
		/// <param name="containingTransaction">Transaction object to bind the query execution to, or NULL if execution non-transactional</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool AddCategory(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// The connection comes from the transaction when one is given, so the insert joins
			// that transaction; otherwise a separate connection is used.
			IActionQuery qry = DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));
			bool toReturn = (this.ExecuteActionQuery(qry, containingTransaction) > 0);
			// Output values, such as a database-generated key, are copied back into the fields
			// only when at least one row was inserted. On a failed insert the fields keep their
			// pre-insert values.
			if(toReturn)
			{
				((IQuery)qry).ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}
		#endregion

		#region Update

		/// <summary>Updates an existing entity in the database.</summary>
		/// <param name="fields">FieldValue objects to use as new field values when UPDATING a row in the database. All other fields will be assigned their current value in the persistent storage.</param>
		/// <param name="containingTransaction">Transaction object to bind the query execution to, or NULL if execution non-transactional</param>
		public bool UpdateCategory(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// A fields object with no changes sends no query and still reports success, so true
			// does not prove that the row exists.
			if(!fields.IsDirty)
			{
				return true;
			}
			IPredicateExpression updateRestriction = new PredicateExpression();
			// Field index 0 is the primary key. The predicate compares it with the value held in
			// the fields, so the update targets only the row of that key.
			updateRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			return (this.CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction) > 0);
		}

		/// <summary>Updates an existing entity in the database.</summary>
		/// <param name="fields">FieldValue objects to use as new field values when UPDATING a row in the database. All other fields will be assigned their current value in the persistent storage.</param>
		/// <param name="containingTransaction">Transaction object to bind the query execution to, or NULL if execution non-transactional</param>
		/// <param name="updateRestriction">Filter to apply to the update query, in addition to the primary key field of the passed-in fields object.</param>
		public bool UpdateCategory(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Same as the two-argument overload: unchanged fields return true without reaching the
			// database.
			if(!fields.IsDirty)
			{
				return true;
			}
			IPredicateExpression wrapper = new PredicateExpression();
			wrapper.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// The extra restriction is combined with the primary-key match, so it can only narrow
			// the update. A false return can mean either that the row is missing or that the
			// restriction excluded it.
			wrapper.Add(updateRestriction);
			return (this.CreateAndRunUpdateQuery(fields, containingTransaction, wrapper) > 0);
		}
		#endregion

		#region Fetch

		/// <summary>Fetches the contents of the entity directly from the database, using the fields passed in. The fields are used to create a where clause.</summary>
		/// <param name="fieldsToFetch">The fields, not part of an entity (!), which will be used in the where clause</param>
		/// <param name="containingTransaction">Transaction object to bind the query execution to, or NULL if execution non-transactional</param>
		/// <param name="rowID">FieldValue to match.</param>
		/// <returns>IEntityFields object with the contents of the current row.</returns>
		public IEntityFields FetchCategory(IEntityFields fieldsToFetch, ITransaction containingTransaction, int rowID)
		{
			// The state is set to Fetched before the query runs, so the fields are marked fetched
			// even if no row matches rowID.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			IPredicateExpression selectFilter = new PredicateExpression();
			// Field 0 is the primary key and is compared with rowID, so at most one row is read
			// into fieldsToFetch.
			selectFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}
		#endregion

		#region Delete

		/// <summary>Deletes an existing entity in the database.</summary>
		/// <param name="fields">fields whose primary key value is used in the filter predicate</param>
		/// <param name="containingTransaction">Transaction object to bind the query execution to, or NULL if execution non-transactional</param>
		/// <param name="deleteRestriction">The delete restriction to use. Optional. When NULL only the primary key field will be used as the filter for the deletion.</param>
		public bool DeleteCategory(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			IPredicateExpression wrapper = new PredicateExpression();
			// The primary-key match is always present, so at most the one row is deleted. The
			// optional restriction is ANDed on and can only prevent the deletion, which then
			// returns false.
			wrapper.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(deleteRestriction != null)
			{
				wrapper.AddWithAnd(deleteRestriction);
			}

			return (this.CreateAndRunDeleteQuery(fields[0], containingTransaction, wrapper) > 0);
		}

		#endregion

		#region Get Multi

		/// <summary>Retrieves a collection of entities, with the filter on the select query being supplied by specific navigators. The FK of this entity and the values passed into them are used to build the filter.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, TaskEntityBase taskInstance)
		{
			IEntityFields entityFieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			// With a null taskInstance the foreign-key filter is empty. The result is then limited
			// only by the optional filter and maxNumberOfItemsToReturn.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(taskInstance, entityFieldsToReturn);

			if(filter != null)
			{
				// The caller's filter is ANDed with the task filter, so it narrows the task's
				// categories rather than replacing them.
				selectFilter.AddWithAnd(filter);
			}
			this.CreateAndRunMultiInstanceRetrievalQuery(entityFieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}
	
		/// <summary>Retrieves a collection of entities with the supplied select filter.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			IEntityFields entityFieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(entityFieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}
	
		#endregion

		#region Get Multi with relations
		/// <summary>Retrieves a collection of entities with the supplied select filter, and which also include all entities in their hierarchy up to the supplied relations object</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields entityFieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(entityFieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}
		#endregion

		#region Fetch Multi As DataTable
		/// <summary>Fetches all objects directly into datatable, without using an entity collection as in between. It will apply the select filter passed in (can be null) and will return the resultset as a DataTable. Will not apply any filters/sorting.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, pass null if not needed.</param>
		/// <param name="selectFilter">The select filter to apply, can be null.</param>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IEntityFields entityFieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(entityFieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
	
		/// <summary>Fetches all objects directly into datatable, without using an entity collection as in between. It will apply the select filter passed in (can be null) and will return the resultset as a DataTable. Will not apply any filters/sorting. Includes all related entities in their hierarchy which are recursively related to this entity up to the depth passed in</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, pass null if not needed.</param>
		/// <param name="selectFilter">The select filter to apply, can be null.</param>
		/// <param name="relations">IRelationCollection volatile object which specifies the relations between the related entities and entity to fetch</param>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields entityFieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(entityFieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		#endregion

		#region Get Multi Using other relation instances

		public bool GetMultiUsingCategoryNode_(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, CategoryNodeEntityBase categoryNodeInstance)
		{
			IEntityFields entityFieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			RelationCollection relations = new RelationCollection();
			// The two relations join Category to CategoryNode on CategoryID and then CategoryNode
			// to itself on ParentID. Both are needed for the predicate below to reach the node
			// table.
			relations.Add(CategoryEntityBase.Relations.CategoryNodeEntityUsingCategoryID);
			relations.Add(CategoryNodeEntityBase.Relations.CategoryNodeEntityUsingParentID);

			IPredicateExpression wrapper = new PredicateExpression();
			// categoryNodeInstance must not be null; its field 0 and RowID are read directly. The
			// predicate compares field 0 of that node with its own RowID, and the relations above
			// decide which categories that selects.
			wrapper.Add(new FieldCompareValuePredicate(categoryNodeInstance.Fields[0], ComparisonOperator.Equal, categoryNodeInstance.RowID));
			this.CreateAndRunMultiInstanceRetrievalQuery(entityFieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, wrapper, validatorToUse, relations);
			return true;
		}


		#endregion

		#region Delete Multi

		/// <summary>Deletes entities from the database directly, using the specified filter. If the passed in filter is null, all rows will be deleted in the table. The fields used in the passed in filter will be automatically added to the fieldsToReturn object.</summary>
		/// <param name="containingTransaction">Transaction object to bind the query execution to, or NULL if execution non-transactional</param>
		/// <param name="taskInstance">Task whose categories are deleted, can be null.</param>
		public int DeleteMulti(ITransaction containingTransaction, TaskEntityBase taskInstance)
		{
			IEntityFields entityFieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			// A null taskInstance gives an empty filter, so every category row is deleted. The
			// returned count is the number of rows removed.
			IPredicateExpression deleteFilter = CreateFilterUsingForeignKeys(taskInstance, entityFieldsToReturn);

			// Field 0 is passed only to identify the target table; the filter alone decides which
			// rows go.
			return this.CreateAndRunDeleteQuery(entityFieldsToReturn[0], containingTransaction, deleteFilter);
		}
	
		/// <summary>Deletes entities from the database directly, using the specified filter. If the passed in filter is null, all rows will be deleted in the table. The fields used in the passed in filter will be automatically added to the fieldsToReturn object.</summary>
		/// <param name="containingTransaction">Transaction object to bind the query execution to, or NULL if execution non-transactional</param>
		/// <param name="deleteFilter">Predicate expression which will be used to filter the rows to delete, can be null.</param>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields entityFieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			return this.CreateAndRunDeleteQuery(entityFieldsToReturn[0], containingTransaction, deleteFilter);
		}
	
		/// <summary>Deletes entities from the database directly, using the specified filter. If the passed in filter is null, all rows will be deleted in the table. The relations collection passed in will be used for a multi-table delete.</summary>
		/// <param name="containingTransaction">Transaction object to bind the query execution to, or NULL if execution non-transactional</param>
		/// <param name="deleteFilter">Predicate expression which will be used to filter the rows to delete, can be null.</param>
		/// <param name="relations">The relations which should be set, can't be null.</param>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields entityFieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			return this.CreateAndRunDeleteQuery(entityFieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}
		#endregion

		#region Update Multi
		/// <summary>Updates entities directly in the database using the values specified in fieldswithNewValues. The fields used in the passed in filter be automatically added to the fieldsToReturn object, which will hold the new values of the entities updated. If valuesToUpdate does not specify any values (IsDirty is false) then 0 is returned.</summary>
		/// <param name="containingTransaction">Transaction object to bind the query execution to, or NULL if execution non-transactional</param>
		/// <param name="fieldsWithNewValues">The fields updated with their new values. These fields will be used to update the rows with.</param>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, TaskEntityBase taskInstance)
		{
			// Unchanged fields return 0 without a query, so 0 can mean either no changes or no
			// matching rows.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			IEntityFields entityFieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			// A null taskInstance gives an empty filter, so the new values are written to every
			// category row.
			IPredicateExpression updateFilter = CreateFilterUsingForeignKeys(taskInstance, entityFieldsToReturn);

			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates entities directly in the database using the values specified in fieldswithNewValues. The fields used in the passed in filter be automatically added to the fieldsToReturn object, which will hold the new values of the entities updated. If valuesToUpdate does not specify any values (IsDirty is false) then 0 is returned.</summary>
		/// <param name="containingTransaction">Transaction object to bind the query execution to, or NULL if execution non-transactional</param>
		/// <param name="fieldsWithNewValues">The fields updated with their new values. These fields will be used to update the rows with.</param>
		/// <param name="updateFilter">Predicate expression which will be used to filter the rows to update, can be null.</param>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// Returns 0 before touching the database when nothing changed. A null updateFilter
			// lets the update reach all rows.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}

			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}
	
		/// <summary>Updates entities directly in the database using the values specified in fieldswithNewValues. The fields used in the passed in filter be automatically added to the fieldsToReturn object, which will hold the new values of the entities updated. If valuesToUpdate does not specify any values (IsDirty is false) then 0 is returned.</summary>
		/// <param name="containingTransaction">Transaction object to bind the query execution to, or NULL if execution non-transactional</param>
		/// <param name="fieldsWithNewValues">The fields updated with their new values. These fields will be used to update the rows with.</param>
		/// <param name="updateFilter">Predicate expression which will be used to filter the rows to update, can be null.</param>
		/// <param name="relations">The relations which should be specified when the queries using these filters are performed.</param>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// As in the other overloads, a non-dirty fields object returns 0 and no relation-based
			// update is built.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}

			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}
		#endregion

		#region Helper functions
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// The delete runs inside the given transaction when one is supplied. The return value
			// is the affected row count, and callers turn it into success when it is above zero.
			IActionQuery qry = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return this.ExecuteActionQuery(qry, containingTransaction);
		}

		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IActionQuery qry = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return this.ExecuteActionQuery(qry, containingTransaction);
		}

		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// Only the changed fields are written. The count of updated rows is returned so
			// single-row callers can check for more than zero.
			IActionQuery qry = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return this.ExecuteActionQuery(qry, containingTransaction);
		}

		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			IActionQuery qry = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return this.ExecuteActionQuery(qry, containingTransaction);
		}

		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// A limit of 0 here means no row limit; selectFilter on the primary key keeps the
			// result to one row.
			IRetrievalQuery qry = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, (IGroupByCollection)null);
			this.ExecuteSingleRowRetrievalQuery(qry, containingTransaction, fieldsToReturn);
		}

		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			IRetrievalQuery qry = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
			this.ExecuteMultiRowRetrievalQuery(qry, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
            // Every collection filled through this path is merged into the shared
            // CategoryInstances cache, so the cache grows with each fetch. The cast means
            // collectionToFill must be a CategoryCollection; any other collection type throws
            // InvalidCastException, but only after the query has already run and filled it.
            DbUtils.MergeInstancesCollection(CategoryInstances, (CategoryCollection)collectionToFill);
        }

		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			IRetrievalQuery qry = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, (IGroupByCollection)null);
			this.ExecuteMultiRowRetrievalQuery(qry, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
            // Same cache rule as the non-relation overload: results go into CategoryInstances, and
            // collectionToFill must be a CategoryCollection or the cast throws after the fetch.
            DbUtils.MergeInstancesCollection(CategoryInstances, (CategoryCollection)collectionToFill);
        }

		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// DataTable fetches always open a fresh connection and take no transaction, so they
			// cannot see uncommitted changes made inside a caller's transaction. Their rows never
			// reach the CategoryInstances cache.
			IRetrievalQuery qry = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(qry, DbUtils.CreateDataAdapter());
		}

		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// The flag passed here is false, while the entity-collection overload with relations
			// passes true, so the two relation fetches are not built with the same option.
			IRetrievalQuery qry = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, (IGroupByCollection)null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(qry, DbUtils.CreateDataAdapter());
		}

		/// <summary>
		/// Field index 1 of a Category is compared with the task's RowID, so it must stay the task
		/// foreign-key column. When taskInstance is null the expression stays empty and matches
		/// every row. Callers that delete or update through it then affect the whole table.
		/// </summary>
		private IPredicateExpression CreateFilterUsingForeignKeys(TaskEntityBase taskInstance, IEntityFields fieldsToReturn)
		{
			IPredicateExpression selectFilter = new PredicateExpression();
			if(taskInstance != null)
			{
				// Only the task's RowID is read here, so it must hold the key of a saved task for
				// the filter to match anything.
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[1], ComparisonOperator.Equal, taskInstance.RowID));
			}
			return selectFilter;
		}
		#endregion
		#endregion
	}
}
