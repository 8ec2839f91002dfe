///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 4.2
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;
using System.Data;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.RelationClasses;
using System.Data.Common;
using SD.LLBLGen.Pro.DQE.SqlServer;

namespace LORBEFEN.DaoClasses
{
	/// <summary>DAO class for the entity ParamValueFunctoid. </summary>
	public class ParamValueFunctoidDAO : DaoBase
	{
        /// <summary> Static CLU Collections with entities fetched using this DAO class.</summary>
		public static LORBEFEN.CollectionClasses.ParamValueFunctoidCollection ParamValueFunctoidInstances = HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.ParamValueFunctoidCollection()) as LORBEFEN.CollectionClasses.ParamValueFunctoidCollection;

		/// <summary> CTor</summary>
		public ParamValueFunctoidDAO():base()
		{
		}

		/// <summary> Adds a new entity to the persistent storage. No concurrency check is performed.</summary>
		/// <param name="fields">The fields with values to persist into the persistent storage. Only fields which are marked as changed will be used.</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool AddParamValueFunctoid(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			IActionQuery q = DynamicQueryEngine.CreateInsertDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means at least one row was affected. A zero count returns false rather than
			// throwing.
			bool toReturn = this.ExecuteActionQuery(q, containingTransaction) > 0;
			if(toReturn)
			{
				// Output values, such as a database-generated identity for RowID, are copied back
				// into the fields only after the insert affected at least one row. On a failed
				// insert the fields keep their pre-insert values.
				q.ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}
		
		/// <summary> Updates an existing entity in persistent storage, the fields which are marked as changed. If all fields are up-to-date, the update of the entity is skipped. 
		/// Only the changed fields are persisted. </summary>
		/// <param name="fields">The fields with values to persist into this persistent storage. Primary key fields should be marked as unchanged, all others field with changed state will be updated.</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool UpdateParamValueFunctoid(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// A clean fields set returns true without touching the database, so true does not
			// prove that the row exists.
			if(!fields.IsDirty)
			{
				// no fields have been changed, no update required. Return true.
				return true;
			}
			
			IPredicateExpression pkBucket = new PredicateExpression();
			// The predicate has no explicit value, so it compares against the RowID field's own
			// current value. RowID must therefore hold the key of the row to update.
			pkBucket.Add(new FieldCompareValuePredicate(fields[(int)ParamValueFunctoidFieldIndex.RowID], ComparisonOperator.Equal));
			return (this.CreateAndRunUpdateQuery(fields, containingTransaction, pkBucket)>0);
		}


		/// <summary> Updates an existing entity in persistent storage, the fields which are marked as changed. If all fields are up-to-date, the update is skipped. 
		/// Only the changed fields are persisted. </summary>
		/// <param name="fields">The fields with values to persist into this persistent storage. Primary key fields should be marked as unchanged, all others field with changed state will be updated.</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="updateRestriction">Filter to limit the scope of the update. When not null and evaluates to false for a particular row, this row won't be updated. When null, no additional filter is used.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool UpdateParamValueFunctoid(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			if(!fields.IsDirty)
			{
				// no fields have been changed, no update required. Return true.
				return true;
			}
			
			IPredicateExpression pkBucket = new PredicateExpression();
			pkBucket.Add(new FieldCompareValuePredicate(fields[(int)ParamValueFunctoidFieldIndex.RowID], ComparisonOperator.Equal));
			// The restriction is added into the same expression as the key predicate. If the
			// restriction filters the row out, zero rows are affected and the method returns
			// false.
			pkBucket.Add(updateRestriction);
			return (this.CreateAndRunUpdateQuery(fields, containingTransaction, pkBucket) > 0);
		}

		/// <summary> Retrieves the entity with the given primary key value.</summary>
		/// <param name="fieldsToFetch">The fields to fetch for the paramValueFunctoid.</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="rowID"> The rowID value stored in the instance to retrieve.</param>
		/// <returns>The fields filled with the fetched data</returns>
		public IEntityFields FetchParamValueFunctoid(IEntityFields fieldsToFetch, ITransaction containingTransaction, int rowID)
		{
			// To enable partial entity save in upcoming saves, mark this entity as 'fetched'. 
			// The fields collection of this entity will be reset when retrieval is successful.
			fieldsToFetch.State = EntityState.Fetched;
			IPredicateExpression selectFilter = new PredicateExpression();
			// The state is set to Fetched before the query runs. The fields are returned whether
			// or not a row matched, so callers must not treat a non-null return as proof that the
			// row exists.
			selectFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[(int)ParamValueFunctoidFieldIndex.RowID], ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}

		/// <summary> Deletes existing entities from persistent storage using a predicate containing the filter.</summary>
		/// <param name="fields">Active fields taken from the entity this operation is called on previously, representing the row to delete in the persistent storage</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="deleteRestriction"> Filter to limit the scope of the delete action. When null the query will default to the primary key fields. This is not a PredicateBucket.</param>
		/// <returns>True on success, false on failure or if not all rows specified could be deleted</returns>
		public bool DeleteParamValueFunctoid(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// filter on the PK of the passed in fields. 
			IPredicateExpression pkBucket = new PredicateExpression();
			// The delete is keyed on the current RowID value of the passed fields, with no
			// explicit compare value.
			pkBucket.Add(new FieldCompareValuePredicate(fields[(int)ParamValueFunctoidFieldIndex.RowID], ComparisonOperator.Equal));
			if(deleteRestriction != null)
			{
				// The restriction is combined with AND, so it can only narrow the key match. A
				// restriction that excludes the row makes the method return false without deleting
				// anything.
				pkBucket.AddWithAnd(deleteRestriction);
			}
			// Any field of the entity identifies the target table. The first field is used only
			// for that purpose.
			return (this.CreateAndRunDeleteQuery(fields[0], containingTransaction, pkBucket) > 0);
		}
		
		/// <summary>Retrieves in an IEntityFields object the ParamValueFunctoid value(s) from the entity in the set defined by the number of parameters with name like:</summary>
		/// <param name="containingTransaction">The Transaction to use, or null if no transaction is used</param>
		/// <param name="functoidID">Corresponds to property UCFunctoidID of the entity.</param>
		/// <param name="paramCode">Corresponds to property ParamCode of the entity.</param>
		public IEntityFields FetchParamValueFunctoidUsingUCFunctoidIDParamCode(ITransaction containingTransaction, System.Int32 functoidID, System.Int32 paramCode)
		{
			IEntityFields fieldsToFetch = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueFunctoidEntity);
			IPredicateExpression filter = new PredicateExpression();
			// Both the functoid ID and the parameter code must match. If several rows match, the
			// single-row retrieval fills the fields from only one of them.
			filter.Add(new FieldCompareValuePredicate(fieldsToFetch[(int)ParamValueFunctoidFieldIndex.FunctoidID], ComparisonOperator.Equal, functoidID));
			filter.Add(new FieldCompareValuePredicate(fieldsToFetch[(int)ParamValueFunctoidFieldIndex.ParamCode], ComparisonOperator.Equal, paramCode));

			// Unlike FetchParamValueFunctoid, the state is not set to Fetched here before the
			// retrieval.
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			return fieldsToFetch;
		}
		
		/// <summary> Retrieves in the passed in collection all ParamValueFunctoidEntity objects which have a relation with the passed in entities. All ParamValueFunctoidEntity objects are added to the passed in collection. </summary>
		/// <remarks>When an empty filter is passed in (e.g. a new PredicateExpression()), all objects are fetched without any filter. This method doesn't close any open datareader, this must be done by the caller.</remarks>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="functoidInstance">Entity Instance which is related to the objects to retrieve or null if not used</param>
		/// <param name="valueFunctoidInstance">Entity Instance which is related to the objects to retrieve or null if not used</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. </param>
		/// <param name="entityFactoryToUse">Factory object which should build the entity objects to put into the collection</param>
		/// <param name="validatorToUse">Validator to use when fetching the data, can be null. The routine used for fetching data will use this validator instance. If not used, pass in null.</param>
		/// <param name="filter">Optional filter when relations are passed in. If no filtering is required, pass null</param>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.FunctoidEntityBase valueFunctoidInstance)
		{
			IEntityFields fieldsToFetch = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueFunctoidEntity);
			// With both instances null and no extra filter, every row is fetched.
			IPredicateExpression bucketToUse = CreateFilterUsingForeignKeys(functoidInstance, valueFunctoidInstance, fieldsToFetch);
			if(filter != null)
			{
				bucketToUse.AddWithAnd(filter);
			}
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToFetch, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, bucketToUse, validatorToUse);
			// This overload always returns true. Failures surface as exceptions, and an empty
			// result leaves the collection unchanged.
			return true;
		}
		
		/// <summary> Retrieves in the passed in collection all ParamValueFunctoidEntity objects which have a relation with the passed in entities. All ParamValueFunctoidEntity objects are added to the passed in collection. </summary>
		/// <remarks>When an empty filter is passed in (e.g. a new PredicateExpression()), all objects are fetched without any filter. This method doesn't close any open datareader, this must be done by the caller.</remarks>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. </param>
		/// <param name="entityFactoryToUse">Factory object which should build the entity objects to put into the collection</param>
		/// <param name="validatorToUse">Validator to use when fetching the data, can be null. The routine used for fetching data will use this validator instance. If not used, pass in null.</param>
		/// <param name="selectFilter">Optional predicate expression instance which can be used to provide a filter. Can be null.</param> 
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			IEntityFields fieldsToFetch = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueFunctoidEntity);
			// A null selectFilter fetches all rows, up to maxNumberOfItemsToReturn.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToFetch, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary> Retrieves in the passed in collection all ParamValueFunctoidEntity objects which have a relation with the passed in entities. All ParamValueFunctoidEntity objects are added to the passed in collection. </summary>
		/// <remarks>When an empty filter is passed in (e.g. a new PredicateExpression()), all objects are fetched without any filter. This method doesn't close any open datareader, this must be done by the caller.</remarks>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. </param>
		/// <param name="entityFactoryToUse">Factory object which should build the entity objects to put into the collection</param>
		/// <param name="validatorToUse">Validator to use when fetching the data, can be null. The routine used for fetching data will use this validator instance. If not used, pass in null.</param>
		/// <param name="selectFilter">Optional predicate expression instance which can be used to provide a filter. Can be null.</param> 
		/// <param name="relations">A collection instance containing the Relations that should be used while fetching the data. Can be null, can be empty.</param>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToFetch = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueFunctoidEntity);

			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToFetch, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}
		
		/// <summary> Retrieves in a DataTable object the ParamValueFunctoid values from the entity in the set defined by the number of parameters with name like:
		/// The datatable objects contains rows with only the fields specified in the fieldToReturn collection.
		/// Duplicate rows are not discarded. 
		/// </summary>
		/// <remarks>When an empty filter is passed in (e.g. a new PredicateExpression()), all objects are fetched without any filter. </remarks>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. </param>>
		/// <param name="selectFilter"> Optional predicate expression instance which can be used to provide a filter. Can be null. </param>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IEntityFields fieldsToFetch = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueFunctoidEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToFetch, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary> Retrieves in a DataTable object the ParamValueFunctoid values from the entity in the set defined by the number of parameters with name like:
		/// The datatable objects contains rows with only the fields specified in the fieldToReturn collection.
		/// Duplicate rows are not discarded. 
		/// </summary>
		/// <remarks>When an empty filter is passed in (e.g. a new PredicateExpression()), all objects are fetched without any filter. </remarks>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. </param>>
		/// <param name="selectFilter"> Optional predicate expression instance which can be used to provide a filter. Can be null. </param>
		/// <param name="relations">A collection instance containing the Relations that should be used while fetching the data. Can be null, can be empty.</param>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToFetch = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueFunctoidEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToFetch, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
	
		/// <summary> Deletes in persistent storage all entities which have a relation with the passed in entities. </summary>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="functoidInstance">Entity Instance which is related to the objects to delete or null if not used</param>
		/// <param name="valueFunctoidInstance">Entity Instance which is related to the objects to delete or null if not used</param>
		/// <returns>Amount of rows affected by this operation</returns>
		public int DeleteMulti(ITransaction containingTransaction, LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.FunctoidEntityBase valueFunctoidInstance)
		{
			IEntityFields fieldsToFetch = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueFunctoidEntity);
			IPredicateExpression bucketToUse = CreateFilterUsingForeignKeys(functoidInstance, valueFunctoidInstance, fieldsToFetch);
			// If both instances are null the filter is empty, and the delete runs without a WHERE
			// restriction, affecting every row in the table.
			return CreateAndRunDeleteQuery(fieldsToFetch[0], containingTransaction, bucketToUse);
		}
		
		
		/// <summary> Deletes in persistent storage all entities of type  with a filter. </summary>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="deleteFilter">Optional predicate expression instance which can be used to provide a filter. </param>
		/// <returns>Amount of rows affected by this operation</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fieldsToFetch = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueFunctoidEntity);
			// A null deleteFilter deletes every row of the table.
			return CreateAndRunDeleteQuery(fieldsToFetch[0], containingTransaction, deleteFilter);
		}
		
		/// <summary> Deletes in persistent storage all entities of type  with a filter. </summary>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="deleteFilter">Optional predicate expression instance which can be used to provide a filter. </param>
		/// <param name="relations">A collection instance containing the Relations that should be used while fetching the data. Can be null, but can't be empty.</param>
		/// <returns>Amount of rows affected by this operation</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToFetch = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueFunctoidEntity);
			return CreateAndRunDeleteQuery(fieldsToFetch[0], containingTransaction, deleteFilter, relations);
		}
		

		/// <summary> Updates in persistent storage all entities which have a relation with the passed in entities. Value(s) in fieldsWithNewValues will be used in the update query.</summary>
		/// <param name="fieldsWithNewValues">Fields with new values to use in the update statement</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="functoidInstance">Entity Instance which is related to the objects to update or null if not used</param>
		/// <param name="valueFunctoidInstance">Entity Instance which is related to the objects to update or null if not used</param>
		/// <returns>Amount of rows affected by this operation</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.FunctoidEntityBase valueFunctoidInstance)
		{
			// Unlike the single-row update, an unchanged fields set reports 0 rows affected
			// instead of true.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			IEntityFields fieldsToFetch = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ParamValueFunctoidEntity);
			// As with DeleteMulti, null for both instances gives an empty filter, so the new
			// values would be written to every row.
			IPredicateExpression bucketToUse = CreateFilterUsingForeignKeys(functoidInstance, valueFunctoidInstance, fieldsToFetch);
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, bucketToUse);
		}
		
		
		/// <summary> Update all enteties taken the key given in the contained bucket and the filter present in the same bucket. To update a field to NULL value, pass 
		/// data of type System.DBNull in the field. </summary>
		/// <param name="fieldsWithNewValues">Fields with new values to use in the update statement</param>
		/// <param name="updateFilter">Filter to use for the update, which holds the fields key and filter values</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <returns>Amount of rows affected by this operation</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// The update is not restricted to a primary key, so a null updateFilter updates every
			// row.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary> Update all entetis taken the key given in the contained bucket and the filter present in the relations passed. To update a field to NULL value, pass 
		/// data of type System.DBNull in the field. </summary>
		/// <param name="fieldsWithNewValues">Fields with new values to use in the update statement</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="updateFilter">Filter to use for the update</param>
		/// <param name="relations">Relations which must be used to form the join clauses of the select clause, and to form the where clause, if any is supplied. </param>
		/// <returns>Amount of rows affected by this operation</return>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// The relations let the filter refer to fields of joined entities, which is how rows
			// can be selected by data held in other tables.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}

		/// <summary> Creates a new delete query and fills it with the data passed in. After that, it will execute the query. </summary>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="deleteFilter"> Filter to limit the scope of the delete action.</param>
		/// <param name="fieldInTarget">The field to delete properties for.</param>
		/// <returns>Amount of rows affected by this operation>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// The connection comes from the transaction when one is given. Otherwise a connection
			// is chosen for this single statement.
			IActionQuery q = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return this.ExecuteActionQuery(q, containingTransaction);			
		}

		
		/// <summary> Creates a new delete query and fills it with the data passed in. After that, it will execute the query. </summary>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>
		/// <param name="deleteFilter"> Filter to limit the scope of the delete action.</param>
		/// <param name="fieldInTarget">The field to delete properties for.</param>
		/// <param name="relations">A collection instance containing the Relations that should be used while fetching the data.</param>
		/// <returns>Amount of rows affected by this operation>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IActionQuery q = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return this.ExecuteActionQuery(q, containingTransaction);			
		}


		/// <summary> Creates a new update query and fills it with the data passed in. After that, it will execute the query.</summary>
		/// <param name="fields">The fields to update into the persistent storage. They will be reset after the inner call to the ActionQuery is done.</param>
		/// <param name="updateFilter">Filter to use for the update</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			IActionQuery q = DynamicQueryEngine.CreateUpdateDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return this.ExecuteActionQuery(q, containingTransaction);			
		}

		/// <summary> Creates a new update query and fills it with the data passed in. After that, it will execute the query.</summary>
		/// <param name="fields">The fields to update into the persistent storage. They will be reset after the inner call to the ActionQuery is done.</param>
		/// <param name="updateFilter">Filter to use for the update</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>>
		/// <param name="relations">Relations which must used to form the join clauses of the select clause, and to form the where clause, if any is supplied. </param>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			IActionQuery q = DynamicQueryEngine.CreateUpdateDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return this.ExecuteActionQuery(q, containingTransaction);			
		}
		
		/// <summary> Creates a new select query and fills it with the data passed in. After that, it will execute the query.</summary>
		/// <param name="fieldsToReturn">The fields to return in the resultset. Will only select the fields marked as select in this collection.</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>>
		/// <param name="selectFilter">Optional predicate expression instance which can be used to provide a filter. Can be null.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// A limit of 0 together with no sort and no grouping is used here for the single-row
			// fetch.
			IRetrievalQuery dq = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, (ISortExpression)null, (IGroupByCollection)null);
			this.ExecuteSingleRowRetrievalQuery(dq, containingTransaction, fieldsToReturn);			
		}


		/// <summary> Creates a new SelectDQ instance using the filter, limit and sort clauses passed in and fetches the results in the collection passed in</summary>
		/// <param name="fieldsToReturn">The fields to return in the resultset. Will only select the fields marked as select in this collection.</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. </param>>
		/// <param name="entityFactoryToUse">Factory object which should build the entity objects to put into the collection</param>
		/// <param name="selectFilter">Optional predicate expression instance which can be used to provide a filter. Can be null.</param>
		/// <param name="validatorToUse">Validator to use when fetching the data, can be null. The routine used for fetching data will
		/// use this validator instance. If not used, pass in null.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			IRetrievalQuery dq = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
			this.ExecuteMultiRowRetrievalQuery(dq, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Newly fetched entities are merged into the shared static instance collection, so
			// every multi-entity fetch through this DAO also grows that shared set. The cast
			// requires collectionToFill to be a ParamValueFunctoidCollection. Any other
			// IEntityCollection throws InvalidCastException here, after the rows have already been
			// read.
			HelperClasses.DbUtils.MergeInstancesCollection(LORBEFEN.DaoClasses.ParamValueFunctoidDAO.ParamValueFunctoidInstances, (LORBEFEN.CollectionClasses.ParamValueFunctoidCollection)collectionToFill);
		}


		/// <summary> Creates a new SelectDQ instance using the filter, relations list and sort clauses passed in and fetches the results in the collection passed in</summary>
		/// <param name="fieldsToReturn">The fields to return in the resultset. Will only select the fields marked as select in this collection.</param>
		/// <param name="containingTransaction">The transaction object to use. Can be null.</param>>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. </param>>
		/// <param name="entityFactoryToUse">Factory object which should build the entity objects to put into the collection</param>
		/// <param name="selectFilter">Optional predicate expression instance which can be used to provide a filter. Can be null.</param>
		/// <param name="validatorToUse">Validator to use when fetching the data, can be null. The routine used for fetching data will
		/// use this validator instance. If not used, pass in null.</param>
		/// <param name="relations">Relations which must be used to form the join clauses of the select clause, and to form the where clause, if any is supplied. </param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			// The boolean passed after relations is true here, while the DataTable variant below
			// passes false.
			IRetrievalQuery dq = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, (IGroupByCollection)null);
			this.ExecuteMultiRowRetrievalQuery(dq, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The same merge into the shared static collection and the same cast requirement apply
			// as in the overload without relations.
			HelperClasses.DbUtils.MergeInstancesCollection(LORBEFEN.DaoClasses.ParamValueFunctoidDAO.ParamValueFunctoidInstances, (LORBEFEN.CollectionClasses.ParamValueFunctoidCollection)collectionToFill);
		}


		/// <summary> Creates a new SelectDQ instance using the filter, and sort clauses passed in and returns the result as a DataTable instance.</summary>
		/// <param name="fieldsToReturn">The fields to return in the resultset. Will only select the fields marked as select in this collection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. </param>>
		/// <param name="selectFilter">Optional predicate expression instance which can be used to provide a filter. Can be null.</param>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// This query ignores transactions and always runs on its own newly created connection
			// and data adapter. It cannot see uncommitted changes made in a caller's transaction.
			IRetrievalQuery dq = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, (IDbConnection)HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
			// The result is a detached DataTable with only the selected columns. Duplicate rows
			// are kept and no entities are merged into the static collection.
			return this.ExecuteMultiRowDataTableRetrievalQuery(dq, (DbDataAdapter)HelperClasses.DbUtils.CreateDataAdapter());			
		}


		/// <summary> Creates a new SelectDQ instance using the filter, and sort clauses passed in and returns the result as a DataTable instance.</summary>
		/// <param name="fieldsToReturn">The fields to return in the resultset. Will only select the fields marked as select in this collection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. </param>>
		/// <param name="selectFilter">Optional predicate expression instance which can be used to provide a filter. Can be null.</param>
		/// <param name="relations">Relations which must be used to form the join clauses of the select clause, and to form the where clause, if any is supplied. </param>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// As in the overload without relations, this runs outside any transaction on a fresh
			// connection, with the boolean after relations set to false.
			IRetrievalQuery dq = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, (IDbConnection)HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, (IGroupByCollection)null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(dq, (DbDataAdapter)HelperClasses.DbUtils.CreateDataAdapter());			
		}


		/// <summary> Creates the filter using foreign keys so no extra joins are required.</summary>
		/// <param name="functoidInstance">Entity Instance which is related to the objects to retrieve or null if not used</param>
		/// <param name="valueFunctoidInstance">Entity Instance which is related to the objects to retrieve or null if not used</param>>
		private IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.FunctoidEntityBase valueFunctoidInstance, IEntityFields fieldsToReturn)
		{
			// The predicates are added with AND semantics. Passing both instances restricts to
			// rows owned by the first and fed by the second.
			IPredicateExpression bucketToReturn = new PredicateExpression();
			if(functoidInstance != null)
			{
				// Filtering on the foreign key value taken from the related entity's RowID means
				// no join to the functoid table is needed. A null instance adds no predicate, so
				// passing null for both yields an empty expression.
				bucketToReturn.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)LORBEFEN.ParamValueFunctoidFieldIndex.FunctoidID], ComparisonOperator.Equal, functoidInstance.RowID));
			}
			if(valueFunctoidInstance != null)
			{
				// The value-supplying functoid is matched through the ValueFunctoidID column, so
				// this filter compares ValueFunctoidID against that functoid's RowID.
				bucketToReturn.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)LORBEFEN.ParamValueFunctoidFieldIndex.ValueFunctoidID], ComparisonOperator.Equal, valueFunctoidInstance.RowID));
			}
			return bucketToReturn;
		}
	}
}
