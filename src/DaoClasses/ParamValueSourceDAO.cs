using System;
using System.Linq;
using System.Data;
using System.Data.Common;
#if COMPACT_FRAMEWORK
// nop
#else
using System.Data.SqlClient;
#endif
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.DaoClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>Data-access class for the entity ParamValueSource, which inserts, updates, deletes and fetches its data in the persistent storage.</summary>
	public class ParamValueSourceDAO : DaoBase
	{
		/// <summary>Collection in which fetched ParamValueSource instances are merged</summary>
		public static LORBEFEN.CollectionClasses.ParamValueSourceCollection ParamValueSourceInstances = 
			LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.ParamValueSourceCollection()) as LORBEFEN.CollectionClasses.ParamValueSourceCollection;
	
		/// <summary>CTor</summary>
		public ParamValueSourceDAO() : base() {}

		/// <summary>Adds the the entity represented by the passed in IEntityFields instance to the persistent storage.</summary>
		/// <param name="fields">IEntityFields instance which holds the data which is to be used for the add action</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool AddParamValueSource(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw (new ArgumentNullException("fields", "fields can't be null"));
			}

			IActionQuery queryToExecute = DynamicQueryEngine.CreateInsertDQ(fields,LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			
			bool toReturn = (base.ExecuteActionQuery(queryToExecute, containingTransaction) > 0); 
			if(toReturn)
			{
				queryToExecute.ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}


		/// <summary>Updates the entity represented by the passed in IEntityFields instance in the persistent storage.</summary>
		/// <param name="fields">IEntityFields instance which holds the data</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool UpdateParamValueSource(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw (new ArgumentNullException("fields", "fields can't be null"));
			}
			if(!fields.IsDirty)
			{
				return true;
			}
			IPredicateExpression updateRestriction = new PredicateExpression();
			updateRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			

			return (CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction) > 0);
		}



		/// <summary>Updates the entity represented by the passed in IEntityFields instance in the persistent storage. Within the action, the values in the collection specified are included as well.</summary>
		/// <param name="fields">IEntityFields instance which holds the data</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <param name="updateRestriction">predicate for the where clause</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool UpdateParamValueSource(IEntityFields fields, ITransaction containingTransaction,  IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw (new ArgumentNullException("fields", "fields can't be null"));
			}
			if(!fields.IsDirty)
			{
				return true;
			}

			IPredicateExpression relexToUpdate = new PredicateExpression();
			relexToUpdate.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			relexToUpdate.Add(updateRestriction);

			return (CreateAndRunUpdateQuery(fields, containingTransaction, relexToUpdate) > 0);
		}

		/// <summary>Fetches an existing entity represented by the PK fields in the passed in IEntityFields instance from persistent storage</summary>
		/// <param name="fieldsToFetch">IEntityFields instance which holds the PKmembers and which will hold the data</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <param name="rowID">Primary key field of type int which will be used as selection predicate</param>
		/// <returns>the passed in fieldstToFetch object with the Fields collection updated with the retrieved data <br/>
		/// -or-<br/>
		/// null if the actual PK values contained in the fields can't be found in persistent storage</returns>
		public IEntityFields FetchParamValueSource(IEntityFields fieldsToFetch, ITransaction containingTransaction, Int32 rowID)
		{
			fieldsToFetch.State = EntityState.New;
			IPredicateExpression selectFilter = new PredicateExpression();
			selectFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));

			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);

			return fieldsToFetch;
		}

		/// <summary>Deletes the data represented by the passed in IEntityFields instance.</summary>
		/// <param name="fields">IEntityFields instance holding the data to delete. The PK fields will be used in the DELETE query's filter</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <param name="deleteRestriction">predicate for the where clause</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool DeleteParamValueSource(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw (new ArgumentNullException("fields", "fields can't be null"));
			}

			IPredicateExpression relexToDelete = new PredicateExpression();
			relexToDelete.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(deleteRestriction!=null)
			{
				relexToDelete.AddWithAnd(deleteRestriction);
			}


			return (CreateAndRunDeleteQuery(fields[0], containingTransaction, relexToDelete) > 0);
		}

		/// <summary>Retrieves the entities of type 'ParamValueSourceEntity' related to the passed in 'FunctoidEntity' and 'SourceEntity'</summary>
		/// <param name="containingTransaction">A transaction object supplied by the caller, which defines the active transaction in which this call will take place. NULL if no transaction object is supplied</param>
		/// <param name="collectionToFill">Collection where the resultset will be filled into</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any</param>
		/// <param name="entityFactoryToUse">The factory to use, if evt. prefetch paths have to be processed. If null, no prefetch paths are processed</param>
		/// <param name="validatorToUse">Validator object for checking expired objects, use null if not applicable</param>
		/// <param name="functoidInstance">FK values will be taken from the field mappings inside this instance. Instance should be valid (IsNew() == false), otherwise filtering will follow other values.</param>
		/// <param name="sourceInstance">FK values will be taken from the field mappings inside this instance. Instance should be valid (IsNew() == false), otherwise filtering will follow other values.</param>
		/// <param name="filter">Optional filter to use for the fetch. If not specified, or null, no additional filtering is applied.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>This method forwards the call to CreateAndRunMultiInstanceRetrievalQuery</remarks>
		public bool GetMulti(ITransaction containingTransaction,	IEntityCollection collectionToFill,	long maxNumberOfItemsToReturn,
			ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, FunctoidEntityBase functoidInstance, SourceEntityBase sourceInstance)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueSourceEntity);
			
			IPredicateExpression selectFilterToUse = CreateFilterUsingForeignKeys(functoidInstance, sourceInstance, fieldsToReturn);

			// Add custom filter if supplied
			if(filter != null)
			{
				selectFilterToUse.AddWithAnd(filter);
			}

			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill,
				maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilterToUse, validatorToUse);
			
			return true;
		}

		/// <summary>Retrieves the entities of type 'ParamValueSourceEntity' matching the passed in filter</summary>
		/// <param name="containingTransaction">A transaction object supplied by the caller, which defines the active transaction in which this call will take place. NULL if no transaction object is supplied</param>
		/// <param name="collectionToFill">Collection where the resultset will be filled into</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any</param>
		/// <param name="entityFactoryToUse">The factory to use, if evt. prefetch paths have to be processed. If null, no prefetch paths are processed</param>
		/// <param name="validatorToUse">Validator object for checking expired objects, use null if not applicable</param>
		/// <param name="selectFilter">Optional filter to use for the fetch. If not specified, or null, no additional filtering is applied.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>This method forwards the call to CreateAndRunMultiInstanceRetrievalQuery</remarks>
		public bool GetMulti(ITransaction containingTransaction,	IEntityCollection collectionToFill,	long maxNumberOfItemsToReturn,
			ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueSourceEntity);
			
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill,
				maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			
			return true;
		}

		/// <summary>Retrieves the entities of type 'ParamValueSourceEntity' matching the passed in filter and relations</summary>
		/// <param name="containingTransaction">A transaction object supplied by the caller, which defines the active transaction in which this call will take place. NULL if no transaction object is supplied</param>
		/// <param name="collectionToFill">Collection where the resultset will be filled into</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any</param>
		/// <param name="entityFactoryToUse">The factory to use, if evt. prefetch paths have to be processed. If null, no prefetch paths are processed</param>
		/// <param name="relations">RelationCollection object for creating multi-join queries.</param>
		/// <param name="validatorToUse">Validator object for checking expired objects, use null if not applicable</param>
		/// <param name="selectFilter">Optional filter to use for the fetch. If not specified, or null, no additional filtering is applied.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>This method forwards the call to CreateAndRunMultiInstanceRetrievalQuery</remarks>
		public bool GetMulti(ITransaction containingTransaction,	IEntityCollection collectionToFill,	long maxNumberOfItemsToReturn,
			ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueSourceEntity);
			
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill,
				maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			
			return true;
		}

		/// <summary>Retrieves the entities of type 'ParamValueSourceEntity' matching the passed in filter as a DataTable</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any</param>
		/// <param name="selectFilter">Optional filter to use for the fetch. If not specified, or null, no additional filtering is applied.</param>
		/// <returns>DataTable with the query results</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueSourceEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves the entities of type 'ParamValueSourceEntity' matching the passed in filter and relations as a DataTable</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any</param>
		/// <param name="selectFilter">Optional filter to use for the fetch. If not specified, or null, no additional filtering is applied.</param>
		/// <param name="relations">RelationCollection object for creating multi-join queries.</param>
		/// <returns>DataTable with the query results</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueSourceEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes multiple entities in a single call. </summary>
		/// <param name="containingTransaction">A transaction object supplied by the caller, which defines the active transaction in which this call will take place. NULL if no transaction object is supplied</param>
		/// <param name="functoidInstance">FK values will be taken from the field mappings inside this instance. Instance should be valid (IsNew() == false), otherwise filtering will follow other values.</param>
		/// <param name="sourceInstance">FK values will be taken from the field mappings inside this instance. Instance should be valid (IsNew() == false), otherwise filtering will follow other values.</param>
		/// <returns>number of deleted entities</returns>
		/// <remarks>This method forwards the call to CreateAndRunDeleteQuery</remarks>
		public int DeleteMulti(ITransaction containingTransaction, FunctoidEntityBase functoidInstance, SourceEntityBase sourceInstance)
		{
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceEntity);

			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(functoidInstance, sourceInstance, fieldsInResultset);
			return CreateAndRunDeleteQuery(fieldsInResultset[0], containingTransaction, selectFilter);
		}

		/// <summary>Deletes multiple entities in a single call. </summary>
		/// <param name="containingTransaction">A transaction object supplied by the caller, which defines the active transaction in which this call will take place. NULL if no transaction object is supplied</param>
		/// <param name="deleteFilter">Used as DELETE filter. Will be used directly.</param>
		/// <returns>number of deleted entities</returns>
		/// <remarks>This method forwards the call to CreateAndRunDeleteQuery</remarks>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceEntity);
			return CreateAndRunDeleteQuery(fieldsInResultset[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes multiple entities in a single call. </summary>
		/// <param name="containingTransaction">A transaction object supplied by the caller, which defines the active transaction in which this call will take place. NULL if no transaction object is supplied</param>
		/// <param name="deleteFilter">Used as DELETE filter. Will be used directly.</param>
		/// <param name="relations">RelationCollection object for creating multi-join queries.</param>
		/// <returns>number of deleted entities</returns>
		/// <remarks>This method forwards the call to CreateAndRunDeleteQuery</remarks>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceEntity);
			return CreateAndRunDeleteQuery(fieldsInResultset[0], containingTransaction, deleteFilter, relations);
		}

		/// <summary>Updates multiple entities directly in persistent storage in a single call. Use preferably set based queries for updating multiple entities.</summary>
		/// <param name="fieldsWithNewValues">Field values to write to persistent storage. Can contain NULL values.</param>
		/// <param name="containingTransaction">A transaction object supplied by the caller, which defines the active transaction in which this call will take place. NULL if no transaction object is supplied</param>
		/// <param name="functoidInstance">FK values will be taken from the field mappings inside this instance. Instance should be valid (IsNew() == false), otherwise filtering will follow other values.</param>
		/// <param name="sourceInstance">FK values will be taken from the field mappings inside this instance. Instance should be valid (IsNew() == false), otherwise filtering will follow other values.</param>
		/// <returns>number of updated entities</returns>
		/// <remarks>This method forwards the call to CreateAndRunUpdateQuery</remarks>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, FunctoidEntityBase functoidInstance, SourceEntityBase sourceInstance)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceEntity);
			IPredicateExpression filter = CreateFilterUsingForeignKeys(functoidInstance, sourceInstance, fieldsInResultset);

			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, filter);
		}

		/// <summary>Updates multiple entities directly in persistent storage in a single call. Use preferably set based queries for updating multiple entities.</summary>
		/// <param name="fieldsWithNewValues">Field values to write to persistent storage. Can contain NULL values.</param>
		/// <param name="containingTransaction">A transaction object supplied by the caller, which defines the active transaction in which this call will take place. NULL if no transaction object is supplied</param>
		/// <param name="updateFilter">Update filter to use. Will be used directly.</param>
		/// <returns>number of updated entities</returns>
		/// <remarks>This method forwards the call to CreateAndRunUpdateQuery</remarks>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates multiple entities directly in persistent storage in a single call. Use preferably set based queries for updating multiple entities.</summary>
		/// <param name="fieldsWithNewValues">Field values to write to persistent storage. Can contain NULL values.</param>
		/// <param name="containingTransaction">A transaction object supplied by the caller, which defines the active transaction in which this call will take place. NULL if no transaction object is supplied</param>
		/// <param name="updateFilter">Update filter to use. Will be used directly.</param>
		/// <param name="relations">RelationCollection object for creating multi-join queries.</param>
		/// <returns>number of updated entities</returns>
		/// <remarks>This method forwards the call to CreateAndRunUpdateQuery</remarks>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}

		
		/// <summary>Executes the actual delete query of this instance.</summary>
		/// <param name="fieldInTarget">field which is part of the target of the delete statement. Used to determine which type to delete.</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <param name="deleteFilter">Filter to use</param>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IActionQuery queryToExecute = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>Executes the actual delete query of this instance.</summary>
		/// <param name="fieldInTarget">field which is part of the target of the delete statement. Used to determine which type to delete.</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <param name="deleteFilter">Filter to use</param>
		/// <param name="relations">relations to add to the query</param>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IActionQuery queryToExecute = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}


		/// <summary>Executes the actual update query of this instance.</summary>
		/// <param name="fields">IEntityFields object with the fields with the data to persist</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <param name="updateFilter">Filter to use</param>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			IActionQuery queryToExecute = DynamicQueryEngine.CreateUpdateDQ(fields,LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction),  updateFilter);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>Executes the actual update query of this instance.</summary>
		/// <param name="fields">IEntityFields object with the fields with the data to persist</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <param name="updateFilter">Filter to use</param>
		/// <param name="relations">relations to add to the query</param>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			IActionQuery queryToExecute = DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>Executes the SelectDQ query with the filter bucket specified. Used by the public FetchParamValueSource method.</summary>
		/// <param name="fieldsToReturn">Fields which will be setting the Fields collection of the entity</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <param name="selectFilter">The filter to execute</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn,LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			base.ExecuteSingleRowRetrievalQuery(queryToExecute, containingTransaction, fieldsToReturn);
		}

		/// <summary>Executes the SelectDQ query with the filter bucket specified. Used by the public GetMulti method.</summary>
		/// <param name="fieldsToReturn">Fields which will be setting the Fields collection of the entities</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <param name="collectionToFill">Collection where the resultset will be filled into</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any</param>
		/// <param name="entityFactoryToUse">The factory to use, if evt. prefetch paths have to be processed. If null, no prefetch paths are processed</param>
		/// <param name="selectFilter">The filter to execute</param>
		/// <param name="validatorToUse">Validator object for checking expired objects, use null if not applicable</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			base.ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(ParamValueSourceInstances, (LORBEFEN.CollectionClasses.ParamValueSourceCollection)collectionToFill);
		}

		/// <summary>Executes the SelectDQ query with the filter bucket specified and relation collection specified. Used by the public GetMulti method.</summary>
		/// <param name="fieldsToReturn">Fields which will be setting the Fields collection of the entities</param>
		/// <param name="containingTransaction">transaction to use in this call. If NULL, no transaction will be used</param>
		/// <param name="collectionToFill">Collection where the resultset will be filled into</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any</param>
		/// <param name="entityFactoryToUse">The factory to use, if evt. prefetch paths have to be processed. If null, no prefetch paths are processed</param>
		/// <param name="selectFilter">The filter to execute</param>
		/// <param name="relations">Relations to walk to build up joins for the query execute</param>
		/// <param name="validatorToUse">Validator object for checking expired objects, use null if not applicable</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(ParamValueSourceInstances, (LORBEFEN.CollectionClasses.ParamValueSourceCollection)collectionToFill);
		}




		/// <summary>Executes the SelectDQ query with the filter bucket speciifed. Used by the GetMultiAsDataTable methods.</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any</param>
		/// <param name="selectFilter">The filter to execute</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return</param>
		/// <returns>DataTable with the query results</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Executes the SelectDQ query with the filter bucket speciifed. Used by the GetMultiAsDataTable methods.</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any</param>
		/// <param name="selectFilter">The filter to execute</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return</param>
		/// <param name="relations">Relations to walk to build up joins for the query execute</param>
		/// <returns>DataTable with the query results</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}



		/// <summary>Creates the filter using the foreign keys from the entities passed in, which hold the new values of the (to be) related entity.</summary>
		/// <param name="functoidInstance">FK values will be taken from the field mappings inside this instance</param>
		/// <param name="sourceInstance">FK values will be taken from the field mappings inside this instance</param>
		/// <param name="fieldsToReturn">Fields object forming the target for the filter</param>
		/// <returns>filled filter using the fields inside the entity objects passed in.</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(FunctoidEntityBase functoidInstance, SourceEntityBase sourceInstance, IEntityFields fieldsToReturn)
		{
			IPredicateExpression toReturn = new PredicateExpression();
			if(functoidInstance != null)
			{
				toReturn.Add(new FieldCompareValuePredicate(fieldsToReturn[1], ComparisonOperator.Equal, functoidInstance.RowID));
			}
			if(sourceInstance != null)
			{
				toReturn.Add(new FieldCompareValuePredicate(fieldsToReturn[3], ComparisonOperator.Equal, sourceInstance.RowID));
			}
			return toReturn;
		}
	}
}
