using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.CollectionClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// DAO class for the DataSource. Contains all custom created methods. 
	/// </summary>
	public class DataSourceDAO : DaoBase
	{
		/// <summary>
		/// Adds the DataSource to the persistent storage.
		/// </summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="fields">Fields to the Entity to add</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <returns>true if successful, false otherwise.</returns>
		public bool AddDataSource(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The connection is taken from the transaction, so the insert runs inside it and
			// commits or rolls back with it.
			IActionQuery queryToExecute = DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));
			bool toReturn = base.ExecuteActionQuery(queryToExecute, containingTransaction) > 0;
			// Output values such as a generated key are copied back into the fields only when at
			// least one row was inserted. On a failed insert the fields keep their pre-insert
			// values.
			if(toReturn)
			{
				queryToExecute.ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}

		/// <summary>
		/// Updates the DataSource to the persistent storage, using a complex filter if specified.
		/// </summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="fields">Fields (containing new values) to update to the database. Fields that aren't new will be ignored.</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <returns>true if successful, false otherwise. </returns>
		public bool UpdateDataSource(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// A fields object with no changes produces no query and counts as success. A caller
			// sees true even though the database was not touched.
			if(!fields.IsDirty)
			{
				return true;
			}
			IPredicateExpression updateRestriction = new PredicateExpression();
			// With no value argument, the predicate compares fields[0] to the value that field
			// already holds. The update is therefore limited to the row whose key is in the passed
			// fields. Changing the key value in fields before this call changes which row is
			// targeted.
			updateRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			return (CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction) > 0);
		}
		
		/// <summary>
		/// Updates the DataSource to the persistent storage, using a complex filter if specified.
		/// </summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="fields">Fields (containing new values) to update to the database. Fields that aren't new will be ignored.</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="updateRestriction">Additional filter to limit the rows affected by this query.</param>
		/// <returns>true if successful, false otherwise. </returns>
		public bool UpdateDataSource(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Unchanged fields are reported as success without running the query, so the
			// restriction is never evaluated.
			if(!fields.IsDirty)
			{
				return true;
			}
			IPredicateExpression filterOnPK = new PredicateExpression();
			// This builds the same key filter as the two-argument overload. The caller's
			// restriction is then added to it, so a row must match both the key and the
			// restriction before it is changed.
			filterOnPK.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// add update restriction
			filterOnPK.Add(updateRestriction);
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filterOnPK) > 0);
		}

		/// <summary>
		/// Retrieves in the calling DataSourceEntity object the corresponding row in its table.
		/// </summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="fieldsToFetch">The fields within the entity to read with the DAO. This parameter is required as it drives the actual fields to read from the database.</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="rowID">RowID value of the DataSource to retrieve</param>
		/// <returns>Filled IEntityFields object (fieldsToFetch) or an empty IEntityFields object if the requested entity wasn't found in the database.</returns>
		public IEntityFields FetchDataSource(IEntityFields fieldsToFetch, ITransaction containingTransaction, System.Int32 rowID)
		{
			// The fields are marked Fetched before the query runs, so their state stays Fetched
			// even when no row matches. Callers cannot use State alone to tell whether a row was
			// found.
			fieldsToFetch.State = EntityState.Fetched;

			IPredicateExpression expressionToExecute = new PredicateExpression();
			// fieldsToFetch[0] is taken as the RowID key field, so the query selects the row whose
			// key equals rowID. This depends on the key being the first field in the
			// DataSourceEntity field set.
			expressionToExecute.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, expressionToExecute);
			return fieldsToFetch;
		}

		/// <summary>Deletes from the persistent storage, using the deleteRestriction if any specified.</summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="fields">Containing the values for the entity for which the DataSource objects are to be deleted</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="deleteRestriction">Additional restrictions who have to be met by the rows before they get deleted.</param>
		public bool DeleteDataSource(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			IPredicateExpression expressionToExecute = new PredicateExpression();
			// As in the update methods, fields[0] is compared to its own current value. The delete
			// therefore targets the row whose key is held in the passed fields.
			expressionToExecute.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));

			// add deleteRestriction if != null;
			if(deleteRestriction != null)
			{
				// The restriction is optional here, unlike the update overload. When it is null,
				// only the key filter applies.
				expressionToExecute.AddWithAnd(deleteRestriction);
			}
			// executing query
			return (this.CreateAndRunDeleteQuery(fields[0], containingTransaction, expressionToExecute)>0);
		}

		/// <summary>Retrieves in the calling DataSourceCollection object all DataSourceEntity objects which have an maximal specified amount of related entities in the database, using the
		/// specified filter.</summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A preset sort collection. If left empty (simply created using default constructor), no sorting will take place.</param>
		/// <param name="entityFactoryToUse">Factory to use to create Entities</param>
		/// <param name="validatorToUse">The validator to use to check each Entity. Pass null if no validator has to be used.</param>
		/// <param name="selectFilter">Additional filter to limit the set of Data</param>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			// The field set is built for the DataSourceEntity type to act as the select list.
			// Every field of the entity is therefore read.
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DataSourceEntity);
			// This always returns true. Errors surface only as exceptions from the retrieval, and
			// an empty result still returns true.
			this.CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>Retrieves in the calling DataSourceCollection object all DataSourceEntity objects which have an maximal specified amount of related entities in the database, using the relations
		/// specified in the parameters. </summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A preset sort collection. If left empty (simply created using default constructor), no sorting will take place.</param>
		/// <param name="entityFactoryToUse">Factory to use to create Entities</param>
		/// <param name="validatorToUse">The validator to use to check each Entity. Pass null if no validator has to be used.</param>
		/// <param name="selectFilter">Additional filter to limit the set of Data</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DataSourceEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// This always returns true, whether or not rows were found.
			return true;
		}

		/// <summary>Retrieves a DataTable with all DataSource rows which match the specified filter.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A preset sort collection. If left empty (simply created using default constructor), no sorting will take place.</param>
		/// <param name="selectFilter">Additional filter to limit the set of Data</param>
		/// <returns>A Datatable instance filled with the data found in the database.</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DataSourceEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves a DataTable with all DataSource rows which match the specified filter, using the relations specified in the parameters.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A preset sort collection. If left empty (simply created using default constructor), no sorting will take place.</param>
		/// <param name="selectFilter">Additional filter to limit the set of Data</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>A Datatable instance filled with the data found in the database.</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DataSourceEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Retrieves in the calling DataSourceCollection object all DataSourceEntity objects which have an maximal specified amount of related entities in the database, using the specified 
		/// related elements as filtering information.</summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A preset sort collection. If left empty (simply created using default constructor), no sorting will take place.</param>
		/// <param name="entityFactoryToUse">Factory to use to create Entities</param>
		/// <param name="validatorToUse">The validator to use to check each Entity. Pass null if no validator has to be used.</param>
		/// <param name="solutionInstance">
		/// Related Entity to DataSource, under the assumption the following relations are walkable: DataSource<->TaskEntity.
		/// </param>
		public bool GetMultiUsingSolution(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, SolutionEntityBase solutionInstance)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DataSourceEntity);
			// The join path goes from DataSource to Task and then from Task to Solution. Only data
			// sources referenced by at least one task of the solution can be returned.
			RelationCollection relations = new RelationCollection();
				relations.Add(DataSourceEntityBase.Relations.TaskEntityUsingDataSourceID);
				relations.Add(TaskEntityBase.Relations.SolutionEntityUsingSolutionID);
			IPredicateExpression filter  = new PredicateExpression();
				// The filter compares the Solution's first field with the instance's RowID. A data
				// source used by several tasks of the same solution meets the join more than once.
				// Whether it then shows up more than once depends on the duplicate setting in the
				// joined retrieval query.
				filter.Add(new FieldCompareValuePredicate((solutionInstance.Fields[0]), ComparisonOperator.Equal, solutionInstance.RowID));
			this.CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, validatorToUse, relations);
			return true;
		}

		/// <summary>Deletes all entities which are found using the filter specified. It joins relations if required.</summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="deleteFilter">The filter to use to find the Entities which are to be deleted.</param>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{	
			// Only the field's entity is used as the delete target. The filter alone decides which
			// rows go, so a null filter gives no row restriction from this method.
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DataSourceEntity);
			return this.CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes all entities which are found using the filter specified. It joins relations if required.</summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="deleteFilter">The filter to use to find the Entities which are to be deleted.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			// Relations let the delete filter test columns of joined entities, while only
			// DataSource rows are removed.
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DataSourceEntity);
			return this.CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter, relations);
		}

		/// <summary>Updates in the persistent storage all entities of the type DataSourceEntity, which are referenced by the parameter 'fieldsWithNewValues' using the filter specified by
		/// updateFilter..</summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="fieldsWithNewValues">Fields object which contains the fields to update with their new values the entities should get or refer to which have the new values
		/// to update.</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="updateFilter">The filter to use to find the Entities which are to be updated.</param>
		/// <returns>The amount of rows updated (which can be 0 if the filter fails).</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// Unchanged fields return 0 rows affected, which is the same result as a filter that
			// matched nothing.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// This returns the number of affected rows as reported by the action query.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates in the persistent storage all entities of the type DataSourceEntity, which are referenced by the parameter 'fieldsWithNewValues' using the filter specified by
		/// updateFilter.</summary>
		/// <remarks>Uses an existing transaction.</remarks>
		/// <param name="fieldsWithNewValues">Fields object which contains the fields to update with their new values the entities should get or refer to which have the new values
		/// to update.</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="updateFilter">The filter to use to find the Entities which are to be updated.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>The amount of rows updated (which can be 0 if the filter fails).</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// Unchanged fields return 0 without running the joined update.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);

		}

		/// <summary>
		/// Creates a new delete query and runs it and returns the value it returns. 
		/// </summary>
		/// <param name="fieldInTarget">EntityField in fields to use as target.</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="deleteFilter">Expression to use as filter/delete restriction</param>
		/// <returns>The value the query has returned</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// The connection is taken from the transaction, so the delete takes part in it.
			IActionQuery queryToExecute = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>
		/// Creates a new delete query and runs it and returns the value it returns. 
		/// </summary>
		/// <param name="fieldInTarget">EntityField in fields to use as target.</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="deleteFilter">Expression to use as filter/delete restriction</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>The value the query has returned</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IActionQuery queryToExecute = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>
		/// Creates a new update query and runs it and returns the value it returns. 
		/// </summary>
		/// <param name="fields">Fields with the new values to update</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="updateFilter">Expression to use as update criteria.</param>
		/// <returns>The value the query has returned</returns>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// The update statement is built from the changed fields only. It runs on the
			// transaction's connection.
			IActionQuery queryToExecute = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>
		/// Creates a new update query and runs it and returns the value it returns. 
		/// </summary>
		/// <param name="fields">Fields with the new values to update</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="updateFilter">Expression to use as update criteria.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>The value the query has returned</returns>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			IActionQuery queryToExecute = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}
		
		/// <summary>
		/// Performs the actual retrieval for single entity retrieval by creating a dynamic query
		/// and preparing the retrieval and refetch queries
		/// </summary>
		/// <param name="fieldsToReturn">List of fields as select clause to use for the query.</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="selectFilter">Expression to use as select filter</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// The 0 passed as the row limit puts no limit on the select, and no sort clause or
			// relations are used. The filter built by FetchDataSource already narrows the result
			// to one primary-key value, so at most one row is expected to fill fieldsToReturn.
			IRetrievalQuery retrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, (ISortExpression)null, null);
			base.ExecuteSingleRowRetrievalQuery(retrievalQuery, containingTransaction, fieldsToReturn);
		}
		
		/// <summary>
		/// Performs the actual retrieval with the information specified
		/// </summary>
		/// <param name="fieldsToReturn">List of fields as select clause to use for the query.</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A preset sort collection. If left empty (simply created using default constructor), no sorting will take place.</param>
		/// <param name="entityFactoryToUse">Factory to use to create Entities</param>
		/// <param name="selectFilter">Expression to use as select filter</param>
		/// <param name="validatorToUse">The validator to use to check each Entity. Pass null if no validator has to be used.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			IRetrievalQuery retrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			base.ExecuteMultiRowRetrievalQuery(retrievalQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// collectionToFill is cast to DataSourceCollection to merge it into the shared static
			// instances. Passing any other IEntityCollection type fails here with an
			// InvalidCastException, after the rows have already been read.
			DbUtils.MergeInstancesCollection(DataSourceDAO.DataSourceInstances, (DataSourceCollection)collectionToFill);
		}

		/// <summary>
		/// Performs the actual retrieval with the information specified
		/// </summary>
		/// <param name="fieldsToReturn">List of fields as select clause to use for the query.</param>
		/// <param name="containingTransaction">The transaction to use for running the query or the transaction the query has to join. Cannot be null.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A preset sort collection. If left empty (simply created using default constructor), no sorting will take place.</param>
		/// <param name="entityFactoryToUse">Factory to use to create Entities</param>
		/// <param name="selectFilter">Expression to use as select filter</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="validatorToUse">The validator to use to check each Entity. Pass null if no validator has to be used.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			// Collection fills pass true in this boolean position, and the DataTable variant
			// passes false. Changing either value changes how joined results with repeated rows
			// are returned.
			IRetrievalQuery retrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(retrievalQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The same cast and merge applies as in the overload without relations, so
			// collectionToFill must be a DataSourceCollection.
			DbUtils.MergeInstancesCollection(DataSourceDAO.DataSourceInstances, (DataSourceCollection)collectionToFill);
		}

		/// <summary>
		/// Performs the actual retrieval with the information specified
		/// </summary>
		/// <param name="fieldsToReturn">List of fields as select clause to use for the query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A preset sort collection. If left empty (simply created using default constructor), no sorting will take place.</param>
		/// <param name="selectFilter">Expression to use as select filter</param>
		/// <returns>A Datatable instance filled with the data found in the database.</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// This uses a freshly created connection instead of the caller's transaction. Rows
			// written but not yet committed in an open transaction may not be visible to it.
			IRetrievalQuery retrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(retrievalQuery, DbUtils.CreateDataAdapter());
		}
		
		/// <summary>
		/// Performs the actual retrieval with the information specified
		/// </summary>
		/// <param name="fieldsToReturn">List of fields as select clause to use for the query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A preset sort collection. If left empty (simply created using default constructor), no sorting will take place.</param>
		/// <param name="selectFilter">Expression to use as select filter</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>A Datatable instance filled with the data found in the database.</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// This also runs outside any caller's transaction, on its own connection.
			IRetrievalQuery retrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(retrievalQuery, DbUtils.CreateDataAdapter());
		}
		
		/// <summary>Initializes the collection with a statically instantiated collection. This is for performance reasons, so we don't create a collection from the heap all the time.
		/// The collection will always be cleaned up before the actual retrieval code is called.</summary>
		public static DataSourceCollection DataSourceInstances = DbUtils.AddInstancesCollection(new DataSourceCollection()) as DataSourceCollection;	
	}
}
