using System;
using System.Data;
using SD.LLBLGen.Pro.DQE.SqlServer;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.CollectionClasses;

namespace LORBEFEN.DaoClasses 
{
	/// <summary>
	/// DAO class for the TaskAuditOptions Entity. This class is the central unit of entity persistence for this entity and is in charge, by knowing the foreign keys in this Entity
	/// and the graph traversal information, to determine which entities need to be refetched/deleted/persisted because of referential data contraints. It also takes
	/// care of concurrency validation when persisting (massive) updated and deletes will take place, which detects whether the entity on which the update is to be executed
	/// is still dirty. 
	/// </summary>
	public class TaskAuditOptionsDAO : DaoBase
	{
		/// <summary>Static field providing access to the Singleton instance for the entity collection TaskAuditOptionsCollection</summary>
		public static LORBEFEN.CollectionClasses.TaskAuditOptionsCollection TaskAuditOptionsInstances = HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.TaskAuditOptionsCollection()) as LORBEFEN.CollectionClasses.TaskAuditOptionsCollection;

		/// <summary> CTor</summary>
		public TaskAuditOptionsDAO() : base()
		{
		}
		/// <summary>Function for persisting a new Entity of type 'TaskAuditOptions'</summary>
		/// <param name="fields">Fields object with the field values set to persist</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <returns>Returns true if the action succeeded, false otherwise</returns>
		public bool AddTaskAuditOptions(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The connection is taken from the transaction when one is given. Otherwise
			// DetermineConnectionToUse supplies one, so the insert and the transaction always
			// share a connection.
			IActionQuery dynamicQuery = DynamicQueryEngine.CreateInsertDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means at least one row was affected. A count of zero returns false; it does
			// not throw here.
			bool succeeded = ExecuteActionQuery(dynamicQuery, containingTransaction) > 0;
			// Output values, such as a key the database generates, are copied back into the passed
			// fields only after a successful insert. On failure the fields keep the values the
			// caller set.
			if(succeeded)
			{
				// reflect the output fields of the query in the fields that were passed in
				dynamicQuery.ReflectOutputValuesInRelatedFields();
			}
			return succeeded;
		}

		/// <summary>Function for updating an existing Entity of type 'TaskAuditOptions'</summary>
		/// <param name="fields">Fields with new values and fields to use as filter for the update. The filter is the primary key and the concurrency fields (fields having a concurrency predicate assigned)</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <returns>Returns true if the action succeeded, false otherwise</returns>
		public bool UpdateTaskAuditOptions(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Fields with no changes produce no query, and the call reports success. A record that
			// no longer exists in the database still yields true on this path.
			if(!fields.IsDirty)
			{
				// not dirty, so it's updated :)
				return true;
			}

			IPredicateExpression updateFilter = new PredicateExpression();
			// No value is given to the predicate, so the primary key (fields[0]) is matched
			// against the value the field currently holds. Changing the key value in fields before
			// the call redirects the update to a different row.
			updateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// A result of false means no row matched the key. Nothing was written in that case.
			return CreateAndRunUpdateQuery(fields, containingTransaction, updateFilter)>0;
		}

		/// <summary>Function for updating an existing Entity of type 'TaskAuditOptions'</summary>
		/// <param name="fields">Fields with new values and fields to use as filter for the update. The filter is the primary key and the concurrency fields (fields having a concurrency predicate assigned)</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="updateRestriction">Extra filter predicate to use to add extra predicates to the filter. The actual filter is the primary key value and the concurrency information.</param>
		/// <returns>Returns true if the action succeeded, false otherwise</returns>
		public bool UpdateTaskAuditOptions(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// As in the other overload, an unchanged fields object returns true without checking
			// whether updateRestriction would have matched.
			if(!fields.IsDirty)
			{
				// not dirty, so it's updated :)
				return true;
			}

			IPredicateExpression updateFilter = new PredicateExpression();
			updateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// The restriction is added alongside the key predicate, so the row must satisfy both
			// to be updated. If no row passes the restriction, the method returns false.
			// updateRestriction is added without a null check, unlike deleteRestriction in
			// DeleteTaskAuditOptions.
			updateFilter.Add(updateRestriction);
			return CreateAndRunUpdateQuery(fields, containingTransaction, updateFilter)>0;
		}

		/// <summary>Function for fetching an existing Entity of type 'TaskAuditOptions' using a pk (fieldsToFetch[0])</summary>
		/// <param name="fieldsToFetch">Fields object with field values to use as filter object. One of the field has to have a value and is the primary key field.</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="rowID">RowID to match.</param>
		/// <returns>Returns the passed in Fields object.</returns>
		public IEntityFields FetchTaskAuditOptions(IEntityFields fieldsToFetch, ITransaction containingTransaction, int rowID)
		{
			// The fields are marked New before the fetch so that their state reflects a fresh load
			// rather than any earlier one. fieldsToFetch must not be null: unlike the other entry
			// points there is no argument check here, so a null argument fails with a
			// NullReferenceException on this line.
			fieldsToFetch.State = EntityState.New;
			IPredicateExpression selectFilter = new PredicateExpression();
			// fieldsToFetch[0] is the primary key field. It is compared with the rowID argument,
			// not with whatever value the field already holds, so the same fields object can be
			// reused to fetch a different row.
			selectFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}

		/// <summary>Function for deleting an existing Entity of type 'TaskAuditOptions'</summary>
		/// <param name="fields">Fields with field values to use as filter for the entity to delete. Filter is created on PK field value(s).</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="deleteRestriction">Extra filter predicates which are appended to the filter for the delete statement. </param>
		/// <returns>Returns true if the action succeeded, false otherwise.</returns>
		public bool DeleteTaskAuditOptions(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			IPredicateExpression bucket = new PredicateExpression();
			// The primary key predicate always goes first. Any restriction is ANDed onto it, so
			// the restriction can only narrow the delete to the row with this key, never widen it.
			bucket.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// A null deleteRestriction is allowed and simply leaves the key as the only condition.
			if(deleteRestriction != null)
			{
				bucket.AddWithAnd(deleteRestriction);
			}

			// The first field names the target table of the delete. Returns true only when at
			// least one row was removed.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, bucket) > 0;
		}


		/// <summary>Function to get a typed collection with entities which have a relation to the referenced Task</summary>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="collectionToFill">Collection to fill</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of objects to return for this retrieval action. If 0 or smaller than the total number of items that will be returned by the retrieval query, all items will be returned.</param>
		/// <param name="sortClauses">A sort expression which will be added to the  query</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use to create new empty entities in when an item is found. </param>
		/// <param name="validatorToUse">A validator object which will be passed along to concurrency validation if necessary.</param>
		/// <param name="filter">A predicate filter expression to filter the entities that have to be retrieved</param>
		/// <param name="taskInstance">Task instance. Has to be provided if this is called through a prefetch path</param>
		/// <returns>Always true</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, TaskEntityBase taskInstance)
		{
			// A blank fields object supplies the column list and the field indexes used by the
			// foreign-key filter. None of its values are used.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskAuditOptionsEntity);
			// The parent filter is built first and the caller's filter is ANDed onto it. A null
			// filter leaves only the parent condition, or no condition at all when taskInstance is
			// null too.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);
			if(filter!=null)
			{
				selectFilter.AddWithAnd(filter);
			}
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Returns true whatever the number of rows found. Callers must inspect
			// collectionToFill to learn whether anything matched.
			return true;
		}

		/// <summary>Function to get a typed collection with entities, using the selectfilter supplied</summary>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="collectionToFill">Collection to fill</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of objects to return for this retrieval action. If 0 or smaller than the total number of items that will be returned by the retrieval query, all items will be returned.</param>
		/// <param name="sortClauses">A sort expression which will be added to the  query</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use to create new empty entities in when an item is found. </param>
		/// <param name="validatorToUse">A validator object which will be passed along to concurrency validation if necessary.</param>
		/// <param name="selectFilter">A predicate filter expression to filter the entities that have to be retrieved</param>
		/// <returns>Always true</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			// The fields object only describes the entity's columns. The selection comes entirely
			// from selectFilter.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskAuditOptionsEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Returns true even when no rows are found.
			return true;
		}

		/// <summary>Function to get a typed collection with entities, using the selectfilter supplied.
		/// Uses the predicates and relations given in relations. 
		/// </summary>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="collectionToFill">Collection to fill</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of objects to return for this retrieval action. If 0 or smaller than the total number of items that will be returned by the retrieval query, all items will be returned.</param>
		/// <param name="sortClauses">A sort expression which will be added to the  query</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use to create new empty entities in when an item is found. </param>
		/// <param name="validatorToUse">A validator object which will be passed along to concurrency validation if necessary.</param>
		/// <param name="selectFilter">A predicate filter expression to filter the entities that have to be retrieved
		/// </param>
		/// <param name="relations">The predicates in the relationcollection and the relations to use in addition to the retrieval</param>
		/// <returns>Always true</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskAuditOptionsEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Returns true even when no rows are found.
			return true;
		}

		/// <summary>Function to get a DataTable with entities, using the selectfilter supplied</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of objects to return for this retrieval action. If 0 or smaller than the total number of items that will be returned by the retrieval query, all items will be returned.</param>
		/// <param name="sortClauses">A sort expression which will be added to the  query</param>
		/// <param name="selectFilter">A predicate filter expression to filter the entities that have to be retrieved</param>
		/// <returns>Filled DataTable</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// The table's columns follow the entity's fields, and the rows are limited by
			// selectFilter and maxNumberOfItemsToReturn.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskAuditOptionsEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Function to get a DataTable with entities, using the selectfilter and the relations supplied</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of objects to return for this retrieval action. If 0 or smaller than the total number of items that will be returned by the retrieval query, all items will be returned.</param>
		/// <param name="sortClauses">A sort expression which will be added to the  query</param>
		/// <param name="selectFilter">A predicate filter expression to filter the entities that have to be retrieved</param>
		/// <param name="relations">The predicates in the relationcollection and the relations to use in addition to the retrieval</param>
		/// <returns>Filled DataTable</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskAuditOptionsEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes from the persistent storage using the the filter created out of the passed entity instance.</summary>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="taskInstance">Task instance (parent).</param>
		public int DeleteMulti(ITransaction containingTransaction, TaskEntityBase taskInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskAuditOptionsEntity);
			// With a null taskInstance the restriction built here is empty, so nothing limits the
			// delete to one parent's rows.
			IPredicateExpression deleteRestriction = CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);
			// fieldsToReturn[0] only identifies the target table. The number returned is the count of rows
			// deleted, and it may be 0.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteRestriction);
		}

		/// <summary>Function to delete from persistent storage with the filter supplied.</summary>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="deleteFilter">Delete filter to use</param>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskAuditOptionsEntity);
			// The target table comes from fieldsToReturn[0] and the rows from deleteFilter. The result is
			// the number of rows deleted.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}

		/// <summary>Function to delete from the persistent storage with the delete-filter supplied. Uses the relations supplied for the predicates.</summary>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="deleteFilter">Delete filter to use</param>
		/// <param name="relations">The predicates in the relationcollection and the relations to use in addition to the retrieval</param>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskAuditOptionsEntity);
			// The relations let deleteFilter refer to fields of related tables, while the delete
			// still targets only this entity's table.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}

		/// <summary>Executes an update action in the persistent storage based supplied fields with the filter as supplied. </summary>
		/// <param name="fieldsWithNewValues">Fields with new value(s)</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="taskInstance">Task instance (parent).</param>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, TaskEntityBase taskInstance)
		{
			// No changed fields means nothing to write, so no query is sent and 0 rows are
			// reported. fieldsWithNewValues must not be null, because this line reads it without a
			// check.
			if(!fieldsWithNewValues.IsDirty)
			{
				// A return of 0 here cannot be told apart from an update that matched no rows.
				return 0;
			}
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskAuditOptionsEntity);
			// With a null taskInstance the filter is empty, so the update is not limited to one
			// parent's rows.
			IPredicateExpression updateFilter = CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);
			// Returns the number of rows updated. The same new values are applied to every row the
			// filter matches.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Executes an update action in the persistent storage based the fields in the defined entity using the updateFilter.</summary>
		/// <param name="fieldsWithNewValues">Fields with new value(s)</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="updateFilter">Filter with criteria for the update.</param>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// Unchanged fields return 0 before any query is built.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// Every row matching updateFilter receives the same new values. The return value is
			// the affected-row count.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Executes an update action in the persistent storage based the fields in the defined entity using the updateFilter. This overload accepts a relationcollection
		/// which defines the relations between the different tables used in the filter in the form of predicates.</summary>
		/// <param name="fieldsWithNewValues">Fields with new value(s)</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action will not participate in a transaction</param>
		/// <param name="updateFilter">Filter with criteria for the update.</param>
		/// <param name="relations">The predicates in the relationcollection and the relations to use in addition to the retrieval</param>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// Unchanged fields return 0 before any query is built, so relations are never looked
			// at.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// Only the changed fields are meant to be written. Every row matching updateFilter and
			// relations gets the same new values, and the count of affected rows is returned.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}

		/// <summary>Creates a new Dynamic Query instance with the DeleteDQ command supplied and will supply it to the dataaccessadapter. </summary>
		/// <param name="fieldInTarget">An entity field instance which points to the target of the delete action. When itself is passed, all entities will be deleted</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action won't participate in a transaction</param>
		/// <param name="deleteFilter">Predicate expression which should be used as the filter for the delete statement.</param>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// Using the transaction's connection keeps the delete inside the caller's transaction
			// when one is passed.
			IActionQuery dynamicQuery = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return ExecuteActionQuery(dynamicQuery, containingTransaction);
		}

		/// <summary>Creates a new Dynamic Query instance with the DeleteDQ command supplied and will supply it to the dataaccessadapter. Overload which accepts a relationcollection
		/// which defines the relations between the different tables used in the filter in the form of predicates. </summary>
		/// <param name="fieldInTarget">An entity field instance which points to the target of the delete action. When itself is passed, all entities will be deleted</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action won't participate in a transaction</param>
		/// <param name="deleteFilter">Predicate expression which should be used as the filter for the delete statement.</param>
		/// <param name="relations">The relations which define multi-table elements used in the deletefilter</param>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IActionQuery dynamicQuery = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return ExecuteActionQuery(dynamicQuery, containingTransaction);
		}

		/// <summary>Creates a new Dynamic Query instance with the UpdateDQ command supplied and will supply it to the dataaccessadapter.</summary>
		/// <param name="fields">EntityFields with new values.</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action won't participate in a transaction</param>
		/// <param name="updateFilter">Predicate expression which should be used as the filter for the update statement.</param>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// The update runs on the transaction's connection when one is passed. The returned
			// count is what the callers above compare with zero.
			IActionQuery dynamicQuery = DynamicQueryEngine.CreateUpdateDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return ExecuteActionQuery(dynamicQuery, containingTransaction);
		}

		/// <summary>Creates a new Dynamic Query instance with the UpdateDQ command supplied and will supply it to the dataaccessadapter. Overload which accepts a relationcollection
		/// which defines the relations between the different tables used in the filter in the form of predicates.</summary>
		/// <param name="fields">EntityFields with new values.</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action won't participate in a transaction</param>
		/// <param name="updateFilter">Predicate expression which should be used as the filter for the update statement.</param>
		/// <param name="relations">The predicates in the relationcollection and the relations to use in addition to the retrieval</param>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			IActionQuery dynamicQuery = DynamicQueryEngine.CreateUpdateDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return ExecuteActionQuery(dynamicQuery, containingTransaction);
		}
		
		/// <summary>Creates the a new select Dynamic Query instance and fields DataObject. It executes it with the dataaccessadapter specified.</summary>
		/// <param name="fieldsToReturn">The to be filled IEntityFields implementing the target Object  with fields set which should be retrieved. The others are automatically set to null</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action won't participate in a transaction</param>
		/// <param name="selectFilter">Predicate expression which should be used as the filter for the retrieval statement.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// The row limit of 0 and the null sort and relations ask for an unlimited, unsorted
			// select. The primary key filter is expected to match at most one row.
			IRetrievalQuery dynamicQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			// The result is written into fieldsToReturn itself rather than into a new object. That
			// is why FetchTaskAuditOptions returns the same instance it was given.
			ExecuteSingleRowRetrievalQuery(dynamicQuery, containingTransaction, fieldsToReturn);
		}

		/// <summary>Creates a new select Dynamic Query with the fields supplied, executes it with the data access adapter supplied and will update the EntityCollection supplied</summary>
		/// <param name="fieldsToReturn">The Fields of the Entities supplied which will be filled with data.</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action won't participate in a transaction</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval action. When set to 0, ALL items which apply to the filter will be retrieved</param>
		/// <param name="sortClauses">The sort clauses which should be used to create a sorted set. If null, no sorting is applied</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use to create new empty entities in when an item is found. </param>
		/// <param name="selectFilter">Predicate expression which should be used as the filter for the retrieval statement.</param>
		/// <param name="validatorToUse">A validator object which will be passed along the used dataaccess adapter instance so it can be used in validating concurrency handling if necessary.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			// A maxNumberOfItemsToReturn of 0 means no row limit. A null sortClauses leaves the
			// order to the database.
			IRetrievalQuery dynamicQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			this.ExecuteMultiRowRetrievalQuery(dynamicQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The merge runs only after the collection has been filled, so the shared
			// TaskAuditOptionsInstances collection receives the rows just read. The cast requires
			// collectionToFill to be a TaskAuditOptionsCollection; any other IEntityCollection
			// throws InvalidCastException here, after the query has already run.
			HelperClasses.DbUtils.MergeInstancesCollection(TaskAuditOptionsInstances, (LORBEFEN.CollectionClasses.TaskAuditOptionsCollection)collectionToFill);
		}

		/// <summary>Creates a new Dynamic Query instance and fields DataObject from the passed parameters, executes it with the dataaccessadapter specified and will update the EntityCollection supplied.
		///  Uses the predicates and relations given in relations. 
		/// </summary>
		/// <param name="fieldsToReturn">The Fields of the Entities supplied which will be filled with data.</param>
		/// <param name="containingTransaction">Transaction object to use for the action. If null, the action won't participate in a transaction</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval action. When set to 0, ALL items are returned which apply to the filter created with the filter and the relations</param>
		/// <param name="sortClauses">The sort clauses which should be used to create a sorted set. If null, no sorting is applied</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use to create new empty entities in when an item is found. </param>
		/// <param name="selectFilter">Predicate expression which should be used as the filter for the retrieval statement.</param>
		/// <param name="validatorToUse">A validator object which will be passed along the used dataaccess adapter instance so it can be used in validating concurrency handling if necessary.</param>
		/// <param name="relations">The predicates in the relationcollection and the relations to use in addition to the retrieval</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			IRetrievalQuery dynamicQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			this.ExecuteMultiRowRetrievalQuery(dynamicQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The same merge and cast rule applies as in the overload without relations: only a
			// TaskAuditOptionsCollection may be passed in.
			HelperClasses.DbUtils.MergeInstancesCollection(TaskAuditOptionsInstances, (LORBEFEN.CollectionClasses.TaskAuditOptionsCollection)collectionToFill);
		}

		/// <summary>Creates a new select Dynamic Query object and passes it back as a DataTable.</summary>
		/// <param name="fieldsToReturn">Fields of the Entity containing the data to return.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval action. When set to 0, ALL items which apply to the filter will be retrieved</param>
		/// <param name="sortClauses">The sort clauses which should be used to create a sorted set. If null, no sorting is applied</param>
		/// <param name="selectFilter">Predicate expression which should be used as the filter for the retrieval statement.</param>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// This path never takes a transaction. It opens its own connection from
			// CreateConnection and uses its own data adapter, so it runs apart from any
			// transaction the caller holds.
			IRetrievalQuery dynamicQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, (IDbConnection)HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(dynamicQuery, HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Creates a new select Dynamic Query object and passes it back as a DataTable. The dynamic query filter is constructed from the filter and the relations passed in
		/// together with the specified filter.
		/// </summary>
		/// <param name="fieldsToReturn">Fields of the Entity containing the data to return.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval action. When set to 0, ALL items which apply to the filter will be retrieved</param>
		/// <param name="sortClauses">The sort clauses which should be used to create a sorted set. If null, no sorting is applied</param>
		/// <param name="selectFilter">Predicate expression which should be used as the filter for the retrieval statement.</param>
		/// <param name="relations">The predicates in the relationcollection and the relations to use in addition to the retrieval</param>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// This overload also uses its own connection and no transaction, even when relations
			// join other tables.
			IRetrievalQuery dynamicQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, (IDbConnection)HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(dynamicQuery, HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Creates the filter to select/delete the elements that belong to a given Task.</summary>
		/// <param name="taskInstance">Task instance (parent).</param>
		/// <param name="fieldsToReturn">The entity fields instance to return for the SELECT query.</param>
		private IPredicateExpression CreateFilterUsingForeignKeys(TaskEntityBase taskInstance, IEntityFields fieldsToReturn)
		{
			// An empty expression is returned rather than null. Callers can always AND more
			// predicates onto it.
			IPredicateExpression selectFilter  = new PredicateExpression();
			if(taskInstance!=null)
			{
				// Index 1 is the field that refers to the parent Task, and it is matched to the
				// Task's RowID. When taskInstance is null no predicate is added, so the filter
				// carries no condition on the parent. Callers of GetMulti, DeleteMulti and
				// UpdateMulti that pass a null Task therefore act on every row their other filters
				// allow.
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[1], ComparisonOperator.Equal, taskInstance.RowID));
			}
			return selectFilter;
		}
	}
}
