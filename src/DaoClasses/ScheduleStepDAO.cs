using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using LORBEFEN.CollectionClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.RelationClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>Generic DAO class for the entity: ScheduleStep. All generic methods used for retrieving, updating, inserting, creating new entity objects are defined here.
	/// \par General notes
	/// - Transactions. All methodnames can have an optional trailing parameter which will be of type ITransaction. This transaction object is used to perform the query within a transaction.
	/// - Exceptions. All methods throw exceptions when an error has occured.
	/// - DataTable retrieval. When retrieving a datatable using a method ending with the keyword 'AsDataTable', the column names returned are equal to the fieldnames of the entity. So CustomerID for a field mapped onto the field CustomerID in the entity. 
	///  When using elements of inheritance in your model, be aware that not always all fields for an entity are selected, only the fields which are part of that entity in the inheritance hierarchy.
	/// </summary>
	public class ScheduleStepDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public ScheduleStepDAO()
		{
		}

		/// <summary>Adds a new entity to the persistent storage</summary>
		/// <param name="fields">IEntityFields object with the fields which have to be updated for the entity in the persistent storage</param>
		/// <param name="containingTransaction">If not null, the update action will be performed using the transaction object passed</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool AddScheduleStep(IEntityFields fields, ITransaction containingTransaction)
		{
			// Checked before any query is built, so a null never reaches the query engine.
			if (fields==null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}

			// Insert is built from fields on the transaction's connection when one is passed.
			IActionQuery queryToExecute = DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));

			// Success means the insert touched at least one row. Only then are values the database
			// produced (such as an identity RowID) copied back into fields; on false, fields keep
			// their pre-insert values.
			bool success = (base.ExecuteActionQuery(queryToExecute, containingTransaction) > 0);
			if(success)
			{
				// re-read values from db: don't yet use the dq version as it's experimental
				queryToExecute.ReflectOutputValuesInRelatedFields();
			}
			return success;
		}

		/// <summary>Updates an existing entity in the persistent storage</summary>
		/// <param name="fields">IEntityFields object with the fields which have to be updated for the entity in the persistent storage</param>
		/// <param name="containingTransaction">If not null, the update action will be performed using the transaction object passed</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool UpdateScheduleStep(IEntityFields fields, ITransaction containingTransaction)
		{
			if (fields==null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			// Nothing changed means no statement is sent and true is returned, so true here does
			// not prove the row exists.
			if (!fields.IsDirty)
			{
				// no changes
				return true;
			}
			IPredicateExpression filter = new PredicateExpression();
			// The RowID predicate takes its value from the RowID field in fields, so fields must
			// carry the primary key of the row to update; the row count above zero is what tells
			// success from no match.
			filter.Add(new FieldCompareValuePredicate(fields[(int)ScheduleStepFieldIndex.RowID], ComparisonOperator.Equal));

			return (CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0);
		}

		/// <summary>Update the entity represented by the fields object passed in for the fields which are dirty into the persistent storage.</summary>
		/// <param name="fields">IEntityFields object with the fields which have to be updated for the entity in the persistent storage, and the values to update to, which apply to multiple entity rows specified by the filter.</param>
		/// <param name="containingTransaction">If not null, the update action will be performed using the transaction object passed</param>
		/// <param name="updateRestriction">Predicate expression which defines the filter of what to update. If it's an empty object, or null, the whole table is updated.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool UpdateScheduleStep(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			if (fields==null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			// Same early exit as the other overload: no query when no field is dirty, and the
			// result is true.
			if (!fields.IsDirty)
			{
				// no changes
				return true;
			}
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(fields[(int)ScheduleStepFieldIndex.RowID], ComparisonOperator.Equal));
			// The restriction is ANDed after the primary key test, so it can only narrow the
			// single row chosen by RowID, never widen the update. Unlike DeleteScheduleStep there
			// is no null check before adding it.
			filter.Add(updateRestriction);
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0);
		}

		/// <summary>Fetches the entity with the primary key specified in rowID parameter from the persistent storage into the fields objects.</summary>
		/// <param name="fieldsToFetch">IEntityFields object with the fields which will hold the data after a successfull fetch</param>
		/// <param name="containingTransaction">If not null, the fetch action will be performed using the transaction object passed</param>
		/// <param name="rowID">The PK value for the entity to retrieve from persistent storage.</param>
		/// <returns>The FieldsToFetch parameter is passed as a return value.</returns>
		public IEntityFields FetchScheduleStep(IEntityFields fieldsToFetch, ITransaction containingTransaction, int rowID)
		{
			// State is set to Fetched before the select runs, so it reads Fetched even when no row
			// matches rowID.
			fieldsToFetch.State = EntityState.Fetched;
			
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(fieldsToFetch[(int)ScheduleStepFieldIndex.RowID], ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			return fieldsToFetch;
		}

		/// <summary>Deletes the row in the persistent storage which row is represented by the passed in fields</summary>
		/// <param name="fields">IEntityFields object with the fields which represent the primary key of the row in persistent storage to delete.</param>
		/// <param name="containingTransaction">If not null, the fetch action will be performed using the transaction object passed</param>
		/// <param name="deleteRestriction">Predicate expression which defines the filter of what to delete. If it's an empty object, or null, the whole table is deleted.</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool DeleteScheduleStep(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if (fields==null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}

			IPredicateExpression filter = new PredicateExpression();
			// The RowID of fields sets which row is deleted; a deleteRestriction, when given, is
			// ANDed on and can only narrow that to no row, making the method return false.
			filter.Add(new FieldCompareValuePredicate(fields[(int)ScheduleStepFieldIndex.RowID], ComparisonOperator.Equal));
			if(deleteRestriction!=null)
			{
				filter.AddWithAnd(deleteRestriction);
			}

			// delete action
			return (CreateAndRunDeleteQuery(fields[0], containingTransaction, filter) > 0);
		}

		/// <summary>Retrieves in the calling ScheduleStepCollection object all ScheduleStepEntity objects which have their primary key in the foreign key field(s) of ScheduleStepCollection. </summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance, LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepRowIDInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);

			// Each non-null instance adds one equality on its foreign key field, all ANDed; with
			// every instance null the filter is empty and only the caller's filter, if any, limits
			// the rows.
			IPredicateExpression filterToUse = CreateFilterUsingForeignKeys(customActionInstance, scheduleJobInstance, scheduleStepRowIDInstance, taskInstance, fields);
			if(filter!=null)
			{
				// The caller's filter is ANDed after the foreign key tests, so it narrows the
				// result and cannot widen it.
				filterToUse.AddWithAnd(filter);
			}
			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filterToUse, validatorToUse);
			// Always returns true; failures surface as exceptions from the query, not as false.
			return true;
		}

		/// <summary>Retrieves in the calling ScheduleStepCollection object all ScheduleStepEntity objects which have their primary key in the foreign key field(s) of ScheduleStepCollection. </summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);

			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}
		
				
		/// <summary>Retrieves in the calling ScheduleStepCollection object all ScheduleStepEntity objects which have their primary key in the foreign key field(s) of ScheduleStepCollection. </summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);

			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}
		



		/// <summary>Retrieves all entities of type 'ScheduleStepEntity' directly, using a relation set encapsulated in a RelationCollection. It uses the filter specified and also returns SortClauses elements Matching the filter. These entities are returned in a DataTable object.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort order specified by the user. If it's null or empty, no sorting is performed.Specifies the sort order specified by the user. If it's null or empty, no sorting is performed.</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval of the ScheduleStepEntity objects to load</param>
		/// <returns>A filled and initialized DataTable object with the entity data retrieved through the filter specified.</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);
			return CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves all entities of type 'ScheduleStepEntity' directly, using a relation set encapsulated in a RelationCollection. It uses the filter specified and also returns SortClauses elements Matching the filter. These entities are returned in a DataTable object.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort order specified by the user. If it's null or empty, no sorting is performed.</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval of the ScheduleStepEntity objects to load</param>
		/// <param name="relations">RelationCollection with the relations to walk to retrieve the related entities as well. The first relation is used directly on the target entity, for the second relation the related entity of the first relation is used as the root entity, etc.</param>
		/// <returns>A filled and initialized DataTable object with the entity data retrieved through the filter specified.</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);
			return CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		

		/// <summary>Retrieves in the calling ScheduleStepCollection object all ScheduleStepEntity objects which have their primary key in the foreign key field(s) of ScheduleStepCollection using a relations collection</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingCustomAction_(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);
			RelationCollection relations = new RelationCollection();
			// The self relation through ErrorHandlingID is joined first, then the relation to the
			// custom action, and the filter below is put on the custom action's RowID.
			relations.Add(ScheduleStepEntityBase.Relations.ScheduleStepEntityUsingErrorHandlingID);
			relations.Add(ScheduleStepEntityBase.Relations.CustomActionEntityUsingCustomActionID);
			IPredicateExpression filter = new PredicateExpression();
			// customActionInstance must not be null; its Fields[0] is the field compared against
			// its own RowID value.
			filter.Add(new FieldCompareValuePredicate(customActionInstance.Fields[0], ComparisonOperator.Equal, customActionInstance.RowID));
			
			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, validatorToUse, relations);
			return true;
		}
		/// <summary>Retrieves in the calling ScheduleStepCollection object all ScheduleStepEntity objects which have their primary key in the foreign key field(s) of ScheduleStepCollection using a relations collection</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingScheduleJob_(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);
			RelationCollection relations = new RelationCollection();
			// Same join layout as GetMultiUsingCustomAction_: the ErrorHandlingID self relation
			// first, then the job relation used by the filter.
			relations.Add(ScheduleStepEntityBase.Relations.ScheduleStepEntityUsingErrorHandlingID);
			relations.Add(ScheduleStepEntityBase.Relations.ScheduleJobEntityUsingJobID);
			IPredicateExpression filter = new PredicateExpression();
			// scheduleJobInstance must not be null; the filter compares its Fields[0] with its
			// RowID.
			filter.Add(new FieldCompareValuePredicate(scheduleJobInstance.Fields[0], ComparisonOperator.Equal, scheduleJobInstance.RowID));
			
			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, validatorToUse, relations);
			return true;
		}
		/// <summary>Retrieves in the calling ScheduleStepCollection object all ScheduleStepEntity objects which have their primary key in the foreign key field(s) of ScheduleStepCollection using a relations collection</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingTask_(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);
			RelationCollection relations = new RelationCollection();
			// Same join layout: the ErrorHandlingID self relation first, then the task relation
			// used by the filter.
			relations.Add(ScheduleStepEntityBase.Relations.ScheduleStepEntityUsingErrorHandlingID);
			relations.Add(ScheduleStepEntityBase.Relations.TaskEntityUsingTaskID);
			IPredicateExpression filter = new PredicateExpression();
			// taskInstance must not be null; the filter compares its Fields[0] with its RowID.
			filter.Add(new FieldCompareValuePredicate(taskInstance.Fields[0], ComparisonOperator.Equal, taskInstance.RowID));
			
			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, validatorToUse, relations);
			return true;
		}
		
		
		/// <summary>Deletes entities from the persistent storage using  filters which specifiy which entities have to be deleted.</summary>
		/// <param name="containingTransaction">If not null, the update action will be performed using the transaction object passed</param>
		/// <param name="scheduleStepRowIDInstance">LORBEFEN.EntityClasses.ScheduleStepEntityBase used as a filter for the entities to delete</param>
		/// <returns>The amount of entities deleted, or 0 if no entities are deleted</returns>
		public int DeleteMulti(ITransaction containingTransaction, 
			LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance, LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepRowIDInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);
			
			// If every instance is null, the filter is empty and the delete is not limited by any
			// foreign key, so it can take the whole table.
			IPredicateExpression filterToUse = CreateFilterUsingForeignKeys(customActionInstance, scheduleJobInstance, scheduleStepRowIDInstance, taskInstance, fields);

			// delete action
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, filterToUse);
		}

		/// <summary>Deletes entities from the persistent storage using  a filter which specifies which entities have to be deleted.</summary>
		/// <param name="containingTransaction">If not null, the update action will be performed using the transaction object passed</param>
		/// <returns>The amount of entities deleted, or 0 if no entities are deleted</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);

			// A null or empty deleteFilter places no restriction on the delete.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}


		/// <summary>Deletes entities from the persistent storage using filters which specifies which entities have to be deleted.</summary>
		/// <param name="containingTransaction">If not null, the update action will be performed using the transaction object passed</param>
		/// <param name="relations">RelationCollection which defines which relations have to be walked to specify which entities have to be deleted.</param>
		/// <returns>The amount of entities deleted, or 0 if no entities are deleted</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);

			// The relations let the filter test fields of joined entities while only ScheduleStep
			// rows are deleted.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter, relations);
		}



		/// <summary>Updates entities directly in the persistent storage using a filter which specifies which entities have to be updated. The new values for the entities are stored in the fieldsWithNewValues fields which hold new values and their update state. The ones which are set to dirty will be updated with the new value in the passed field. This is a more elaborate version of the method above.</summary>
		/// <param name="fieldsWithNewValues">IEntityField2 objects which contain values and change flags for these values (via the 'dirty' flag). Update action will update every field which is dirty.</param>
		/// <param name="containingTransaction">If not null, the update action will be performed using the transaction object passed</param>
		/// <param name="scheduleStepRowIDInstance">LORBEFEN.EntityClasses.ScheduleStepEntityBase used as a filter for the entities to delete</param>
		/// <returns>The amount of entities affected, or 0 if no entities are affected</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, 
			LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance, LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepRowIDInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Nothing dirty means no statement is sent and 0 is returned. fieldsWithNewValues must
			// not be null; this line reads it first.
			if(!fieldsWithNewValues.IsDirty) return 0;

			IEntityFields relevantFields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleStepEntity);
			
			// relevantFields is built only to supply field objects for the filter; the values
			// written come from fieldsWithNewValues. With every instance null the filter is empty
			// and all rows are updated.
			IPredicateExpression filterToUse = CreateFilterUsingForeignKeys(customActionInstance, scheduleJobInstance, scheduleStepRowIDInstance, taskInstance, relevantFields);

			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, filterToUse);
		}
		/// <summary>Updates entities directly in the persistent storage using a filter which specifies which entities have to be deleted. The new values for the entities are stored in the fieldsWithNewValues fields which hold new values and their update state. The ones which are set to dirty will be updated with the new value in the passed field.</summary>
		/// <param name="fieldsWithNewValues">IEntityField2 objects which contain values and change flags for these values (via the 'dirty' flag). Update action will update every field which is dirty.</param>
		/// <param name="containingTransaction">If not null, the update action will be performed using the transaction object passed</param>
		/// <returns>The amount of entities affected, or 0 if no entities are affected</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// if none of the fields are changed, we're done here
			if(!fieldsWithNewValues.IsDirty) return 0;

			// A null or empty updateFilter places no restriction, so every row in the table
			// receives the dirty values.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates entities directly in the persistent storage using a filter which specifies which entities have to be deleted. The new values for the entities are stored in the fieldsWithNewValues fields which hold new values and their update state. The ones which are set to dirty will be updated with the new value in the passed field.</summary>
		/// <param name="fieldsWithNewValues">IEntityField2 objects which contain values and change flags for these values (via the 'dirty' flag). Update action will update every field which is dirty.</param>
		/// <param name="containingTransaction">If not null, the update action will be performed using the transaction object passed</param>
		/// <returns>The amount of entities affected, or 0 if no entities are affected</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// if none of the fields are changed, we're done here
			if(!fieldsWithNewValues.IsDirty) return 0;

			// The relations let updateFilter test fields of joined entities while only
			// ScheduleStep rows are updated.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}



		/// <summary>Executes the passed in delete query for the fieldInTarget field and the delete filter specified.</summary>
		/// <param name="fieldInTarget">The field in target which represents the target entity. If the result set to delete is the entities from the 'Departments' table, use the DepartmentID field.</param>
		/// <param name="containingTransaction">If not null, the actions to perform for this query will be added to the transaction, otherwise a new transaction is started</param>
		/// <param name="deleteFilter">Predicate expression which defines the filter of what to delete. If it's an empty object, or null, the whole table is deleted.</param>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// The connection comes from the transaction when one is passed; ExecuteActionQuery
			// returns the affected row count that callers compare with zero or pass on.
			IActionQuery queryToExecute = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);

			// execute query
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}


		/// <summary>Deletes entities from the persistent storage using  filters which specifiy which entities have to be deleted.</summary>
		/// <param name="containingTransaction">If not null, the update action will be performed using the transaction object passed</param>
		/// <param name="relations">RelationCollection which defines which relations have to be walked to specify which entities have to be deleted.</param>
		/// <returns>The amount of entities deleted, or 0 if no entities are deleted</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			// Create the DQ
			IActionQuery queryToExecute = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);

			// Execute action query
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}


		/// <summary>Executes the passed in update query for the fields and the update filter specified.</summary>
		/// <param name="fields">IEntityFields instance with the new values.</param>
		/// <param name="containingTransaction">If not null, the actions to perform for this query will be added to the transaction, otherwise a new transaction is started</param>
		/// <param name="updateFilter">Predicate expression with the filter which defines which rows in the database will be affected.</param>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// Only fields marked dirty become SET columns; the same count-returning execution as
			// the delete path.
			IActionQuery queryToExecute = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>Executes the passed in update query for the fields and the update filter specified.</summary>
		/// <param name="fields">IEntityFields instance with the new values.</param>
		/// <param name="containingTransaction">If not null, the actions to perform for this query will be added to the transaction, otherwise a new transaction is started</param>
		/// <param name="updateFilter">Predicate expression with the filter which defines which rows in the database will be affected.</param>
		/// <param name="relations">RelationCollection which defines which relations have to be walked to specify which entities have to be updated.</param>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			IActionQuery queryToExecute = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		
		/// <summary>Retrieves the requested fields from a single entity instance using the select filter specified.</summary>
		/// <param name="fieldsToReturn">Fields instance with the EntityFields objects which represent the fields to return from the query passed in.</param>
		/// <param name="containingTransaction">If not null, the fetch action will be performed using the transaction object passed</param>
		/// <param name="selectFilter">Predicate expression with the selection filter. Will be used to retrieve the entity.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// A limit of 0 together with null sort clauses and relations: the query reads one row
			// straight into fieldsToReturn.
			IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);

			base.ExecuteSingleRowRetrievalQuery(queryToExecute, containingTransaction, fieldsToReturn);
		}

		/// <summary>Retrieves the requested fields from the persistent storage using the select filter specified. The entities retrieved are represented within the EntityCollection passed in</summary>
		/// <param name="fieldsToReturn">IEntityFields containing all the fields to return from the query to the db</param>
		/// <param name="containingTransaction">If not null, the fetch action will be performed using the transaction object passed</param>
		/// <param name="collectionToFill">EntityCollection to fill. The  entities which will be fetched will be added to this collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort order specified by the user. If it's null or empty, no sorting is performed.</param>
		/// <param name="entityFactoryToUse">The factory to create new entity containers for the collection to add to, based on the entity retrieved</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval of the ScheduleStepEntity objects to load</param>
		/// <param name="validatorToUse">The validator object to use when the fields referred to in the entities being retrieved need to be validated against a validation rule.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			// danger zone: make sure we have ALL the following reader open. As some actions might execute other queries, wrap it in a transaction
			// which will make sure all queries are executed on the same connection.
			IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);

			// The rows are added to collectionToFill as entities built by entityFactoryToUse,
			// checked against validatorToUse.
			base.ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Instances just read into the collection are merged into the static
			// ScheduleStepInstances collection; the cast means only a ScheduleStepCollection may
			// be passed as collectionToFill, any other collection type throws InvalidCastException
			// here after the query has already run.
			DbUtils.MergeInstancesCollection(ScheduleStepInstances, (ScheduleStepCollection)collectionToFill);
		}
		/// <summary>Retrieves the requested fields from the persistent storage using the select filter specified. The entities retrieved are represented within the EntityCollection passed in. Also fills the IRelationCollection which represents a graph of related entity collections and relation objects into the graph</summary>
		/// <param name="fieldsToReturn">IEntityFields containing all the fields to return from the query to the db</param>
		/// <param name="containingTransaction">If not null, the fetch action will be performed using the transaction object passed</param>
		/// <param name="collectionToFill">EntityCollection to fill. The  entities which will be fetched will be added to this collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort order specified by the user. If it's null or empty, no sorting is performed.</param>
		/// <param name="entityFactoryToUse">The factory to create new entity containers for the collection to add to, based on the entity retrieved</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval of the ScheduleStepEntity objects to load</param>
		/// <param name="validatorToUse">The validator object to use when the fields referred to in the entities being retrieved need to be validated against a validation rule.</param>
		/// <param name="relations">RelationCollection with the relations to walk to retrieve the related entities as well. The first relation is used directly on the target entity, for the second relation the related entity of the first relation is used as the root entity, etc.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			// Create the DQ
			IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);

			// Execute it.
            base.ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same merge as in the overload without relations, so the cast to
			// ScheduleStepCollection applies here as well and fails only after the rows have been
			// read.
			DbUtils.MergeInstancesCollection(ScheduleStepInstances, (ScheduleStepCollection)collectionToFill);
		}

		
		/// <summary>Retrieves the requested fields from the persistent storage using the select filter specified. The only parameter passed in is the fields object. The others are created using the fields object  .</summary>
		/// <param name="fieldsToReturn">IEntityFields of the entity to Fetch</param>
		/// <param name="selectFilter">Predicate expression with the filter which limits the set of entities retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort order specified by the user. If it's null or empty, no sorting is performed.</param>
		/// <returns>A filled and initialized DataTable object with the entity data retrieved through the filter specified.</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// The DataTable variants take no transaction: they always open a new connection from
			// DbUtils.CreateConnection, so they cannot see uncommitted changes made inside a
			// caller's transaction.
			IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Retrieves the requested fields from the persistent storage using the select filter specified. The only parameter passed in is the fields object. The others are created using the fields object. Additional to that, each record in the query is also retrieved through the relations specified.</summary>
		/// <param name="fieldsToReturn">IEntityFields of the entity to Fetch</param>
		/// <param name="selectFilter">Predicate expression with the filter which limits the set of entities retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort order specified by the user. If it's null or empty, no sorting is performed.</param>
		/// <param name="relations">RelationCollection with the relations to walk to retrieve the related entities as well. The first relation is used directly on the target entity, for the second relation the related entity of the first relation is used as the root entity, etc.</param>
		/// <returns>A filled and initialized DataTable object with the entity data retrieved through the filter specified.</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// Same as above: a fresh connection, never the caller's transaction. The flag passed
			// after relations is false here, while the entity-collection variant passes true.
			IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}
		


		/// <summary>Creates a filter predicate expression using all the supplied foreign key values which represent foreign keys in the ScheduleStepEntity entity.</summary>
		/// <param name="fieldsToReturn">IEntityFields instance with all the fields of ScheduleStepEntity.</param>
		/// <returns>Predicate expression which, active, will filter out all entities with the foreign key values supplied.</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance, LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepRowIDInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance, IEntityFields fieldsToReturn)
		{
			// Each predicate added below is joined with AND, so every non-null instance narrows
			// the filter further.
			IPredicateExpression returnFilter = new PredicateExpression();
			if(customActionInstance!=null)
			{
				returnFilter.Add( new FieldCompareValuePredicate(fieldsToReturn[(int)LORBEFEN.ScheduleStepFieldIndex.CustomActionID], ComparisonOperator.Equal, customActionInstance.RowID));
			}
			if(scheduleJobInstance!=null)
			{
				returnFilter.Add( new FieldCompareValuePredicate(fieldsToReturn[(int)LORBEFEN.ScheduleStepFieldIndex.JobID], ComparisonOperator.Equal, scheduleJobInstance.RowID));
			}
			if(scheduleStepRowIDInstance!=null)
			{
				// Despite the parameter's name, the value compared is the RowID of the given step,
				// matched against ErrorHandlingID: rows returned are the steps pointing to that
				// step for error handling.
				returnFilter.Add( new FieldCompareValuePredicate(fieldsToReturn[(int)LORBEFEN.ScheduleStepFieldIndex.ErrorHandlingID], ComparisonOperator.Equal, scheduleStepRowIDInstance.RowID));
			}
			if(taskInstance!=null)
			{
				returnFilter.Add( new FieldCompareValuePredicate(fieldsToReturn[(int)LORBEFEN.ScheduleStepFieldIndex.TaskID], ComparisonOperator.Equal, taskInstance.RowID));
			}
			return returnFilter;
		}

		/// <summary>Static collection instance used to instanciate and merge entity instances. </summary>
		public static LORBEFEN.CollectionClasses.ScheduleStepCollection ScheduleStepInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.ScheduleStepCollection()) as LORBEFEN.CollectionClasses.ScheduleStepCollection;
	}
}
