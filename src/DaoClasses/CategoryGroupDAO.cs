using System;
using System.Data;
using System.Data.SqlClient;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>DAO class for the Table 'CategoryGroup'. This will perform all Database oriented actions, like fetching, deleting and updating.</summary>
	public class CategoryGroupDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary> The static list of instances of entity collections for the type of data this class is meant for, which is entity CategoryGroupEntity. This is the principal place where instances read by this DAO class are cached.</summary>
		public static LORBEFEN.CollectionClasses.CategoryGroupCollection CategoryGroupInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.CategoryGroupCollection()) as LORBEFEN.CollectionClasses.CategoryGroupCollection;

		/// <summary>CTor</summary>
		public CategoryGroupDAO() : base() {}

		#region Generated code
		/// <summary>Adds the Entity of type CategoryGroup to the persistent storage.</summary>
		/// <param name="fields">The values to insert.</param>
		/// <param name="containingTransaction">If not null, the insert will participate in that transaction.</param> 
		/// <returns>true if the insert succeeded, false otherwise.</returns>
		public bool AddCategoryGroup(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction) {
			if(fields == null)
				throw new System.ArgumentNullException("fields","fields can't be null");

			// The connection comes from the transaction when one is given, so the insert runs
			// inside it; otherwise a separate connection is used.
			IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			bool toReturn = (ExecuteActionQuery(q, containingTransaction) > 0);
			// Output values such as database-generated identity values are copied back into the
			// fields only after the insert affected at least one row. A failed insert leaves the
			// fields unchanged.
			if(toReturn)
				q.ReflectOutputValuesInRelatedFields();
			return toReturn;
		}

		/// <summary>Updates the Entity of type CategoryGroup in the persistent storage using optimistic concurrency control.</summary>
		/// <param name="fields">The new values to set.</param>
		/// <param name="containingTransaction">If not null, the update will participate in that transaction.</param> 
		/// <returns>true if the update succeeded, false otherwise. It will also return true if the entity wasn't dirty, and thus didn't have to be saved.</returns>
		public bool UpdateCategoryGroup(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields == null)
				throw new System.ArgumentNullException("fields","fields can't be null");
			else if(!fields.IsDirty)
				return true;

			IPredicateExpression updateRestriction = new PredicateExpression();
			// The row is matched on fields[0] alone, so the first field of the fields object must
			// be the primary key. The predicate takes no explicit value, so it compares against
			// the value already held in that field.
			updateRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));

			// Zero affected rows means the key no longer matched anything, and this returns false.
			return (CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction)>0);
		}
		
		/// <summary>Updates the Entity of type CategoryGroup in the persistent storage using optimistic concurrency control.</summary>
		/// <param name="fields">The new values to set.</param>
		/// <param name="updateRestriction">The custom filter clauses for extra optimistic concurrency control.This filter can be extended with the original values of the entity itself.</param>
		/// <param name="containingTransaction">If not null, the update will participate in that transaction.</param> 
		/// <returns>true if the update succeeded, false otherwise. It will also return true if the entity wasn't dirty, and thus didn't have to be saved.</returns>
		public bool UpdateCategoryGroup(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields == null)
				throw new System.ArgumentNullException("fields","fields can't be null");
			else if(!fields.IsDirty)
				return true;
			
			IPredicateExpression wrapperExpression = new PredicateExpression();
			// The primary key match and the caller's restriction are both required, so the update
			// affects the row only while the extra restriction still holds. A restriction that no
			// longer matches yields zero rows and a false return.
			wrapperExpression.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// updateRestriction is added without a null check, unlike deleteRestriction in
			// DeleteCategoryGroup.
			wrapperExpression.Add(updateRestriction);

			return (CreateAndRunUpdateQuery(fields, containingTransaction, wrapperExpression)>0);
		}

		/// <summary>Retrieves the entity of type 'CategoryGroup' from the persistent storage. If the entity can't be found, the fields will be defaulted. When the fetch succeeds, the fetched data will be read into the Fields of the passed in Entity Object.</summary>
		/// <param name="fieldsToFetch">Fields object with the fields which have to be read.</param>
		/// <param name="containingTransaction">If not null, the fetch will participate in that transaction.</param> 
		/// <param name="rowID">The primary key value of the entity to fetch.</param>
		/// <returns>The fields object passed in, filled with the fetched data.</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchCategoryGroup(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, System.Int32 rowID)
		{
			// The state is set before the query runs, so a row that is not found leaves the fields
			// OutOfSync instead of looking freshly fetched. The method has no null check, so a
			// null fieldsToFetch throws NullReferenceException here.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.OutOfSync;
			IPredicateExpression selectFilter = new PredicateExpression();
			// fieldsToFetch[0] is taken as the key column and compared with rowID, so the fields
			// object must have the primary key first.
			selectFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}
		
		/// <summary>Deletes the entity of type 'CategoryGroup' identified by the primary key in the passed in fields. The restriction is optional and is added to the primary key filter.</summary>
		/// <param name="fields">Fields object which holds one or more fields of the target table of the entity, which is necessary to execute a delete query.</param>
		/// <param name="containingTransaction">If not null, the delete will participate in that transaction.</param> 
		/// <param name="deleteRestriction">Extra filter added to the primary key filter of the delete query. If null, only the primary key filter is used.</param>
		public bool DeleteCategoryGroup(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields == null)
				throw new System.ArgumentNullException("fields","fields can't be null");
			IPredicateExpression wrapperExpression = new PredicateExpression();
			// The key comparison uses the value held in fields[0], so that field must contain the
			// key of the row to delete.
			wrapperExpression.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// A null restriction leaves only the key filter, so the delete then depends on the key
			// value alone.
			if(deleteRestriction!=null)
			{
				wrapperExpression.AddWithAnd(deleteRestriction);
			}
			// Returns true when at least one row was removed. With a key filter this is normally
			// exactly one row, so a missing row gives false rather than an exception.
			return (CreateAndRunDeleteQuery(fields[0], containingTransaction, wrapperExpression)>0);
		}
		
		/// <summary> Retrieves in the passed in CategoryGroupCollection object all Entities of type 'CategoryGroup' which live in the database. The limitations imposed by the parameters are maintained, if provided.</summary>
		/// <param name="containingTransaction">If not null, the fetch will participate in that transaction.</param> 
		/// <param name="collectionToFill">CategoryGroupCollection to fill with entities.</param>
		/// <param name="maxNumberOfItemsToReturn">number of items to return, leave unspecified or 0 to get all results</param>
		/// <param name="sortClauses">Sort expression which is used to sort the resultset while retrieving it from the database. Leave to null if not used.</param>
		/// <param name="entityFactoryToUse">Factory object to use for creation of new entities while filling the collection</param>
		/// <param name="validatorToUse">reference to a validator object for entity validation to perform before Add() is called.</param>
		/// <param name="selectFilter">Expression used as the WHERE clause in the select query. If null or not specified, all rows are targeted.</param>
		/// <returns>true if action succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A new full field set for the entity is created on every call, so every column of
			// CategoryGroup is selected.
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryGroupEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always returns true; failures surface as exceptions from the query rather than as
			// false.
			return true;
		}

		/// <summary> Retrieves in the passed in CategoryGroupCollection object all Entities of type 'CategoryGroup' which live in the database. The limitations imposed by the parameters are maintained, if provided.</summary>
		/// <param name="containingTransaction">If not null, the fetch will participate in that transaction.</param> 
		/// <param name="collectionToFill">CategoryGroupCollection to fill with entities.</param>
		/// <param name="maxNumberOfItemsToReturn">number of items to return, leave unspecified or 0 to get all results</param>
		/// <param name="sortClauses">Sort expression which is used to sort the resultset while retrieving it from the database. Leave to null if not used.</param>
		/// <param name="entityFactoryToUse">Factory object to use for creation of new entities while filling the collection</param>
		/// <param name="validatorToUse">reference to a validator object for entity validation to perform before Add() is called.</param>
		/// <param name="selectFilter">Expression used as the WHERE clause in the select query. If null or not specified, all rows are targeted.</param>
		/// <param name="relations">relations to walk to be able to apply the filter</param>
		/// <returns>true if action succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryGroupEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Always returns true; errors are only reported through exceptions.
			return true;
		}

		/// <summary>Retrieves in a DataTable all Entities of type 'CategoryGroup'. The limitations imposed by the parameters are maintained, if provided.</summary>
		/// <param name="maxNumberOfItemsToReturn">number of items to return, leave unspecified or 0 to get all results</param>
		/// <param name="sortClauses">Sort expression which is used to sort the resultset while retrieving it from the database. Leave to null if not used.</param>
		/// <param name="selectFilter">Expression used as the WHERE clause in the select query. If null or not specified, all rows are targeted.</param>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryGroupEntity);
			// Returns a detached DataTable. Unlike GetMulti, nothing is merged into
			// CategoryGroupInstances.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in a DataTable all Entities of type 'CategoryGroup'. The limitations imposed by the parameters are maintained, if provided.</summary>
		/// <param name="maxNumberOfItemsToReturn">number of items to return, leave unspecified or 0 to get all results</param>
		/// <param name="sortClauses">Sort expression which is used to sort the resultset while retrieving it from the database. Leave to null if not used.</param>
		/// <param name="selectFilter">Expression used as the WHERE clause in the select query. If null or not specified, all rows are targeted.</param>
		/// <param name="relations">relations to walk to be able to apply the filter</param>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryGroupEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes entities, using the information in filter to construct the delete query.</summary>
		/// <param name="deleteFilter">Filter with the information which entities to delete.</param>
		/// <param name="containingTransaction">If not null, the delete will participate in that transaction.</param> 
		/// <returns>The amount of rows deleted</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			IEntityFields fieldsInTarget = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryGroupEntity);
			// Only the first field is passed, and it identifies the target table for the delete;
			// the rows themselves are chosen entirely by deleteFilter.
			return CreateAndRunDeleteQuery(fieldsInTarget[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes entities, using the information in filter to construct the delete query. It uses the passed in relations collection for relations which have to be walked to be able to apply the filter.</summary>
		/// <param name="deleteFilter">Filter with the information which entities to delete.</param>
		/// <param name="containingTransaction">If not null, the delete will participate in that transaction.</param> 
		/// <param name="relations">relations to walk to be able to apply the filter</param>
		/// <returns>The amount of rows deleted</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IEntityFields fieldsInTarget = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryGroupEntity);
			// Relations are passed so that the filter can refer to fields of related tables.
			return CreateAndRunDeleteQuery(fieldsInTarget[0], containingTransaction, deleteFilter, relations);
		}
		#region UpdateMulti
		/// <summary>Updates entities directly in the persistent storage. No concurrency control is applied.</summary>
		/// <param name="fieldsWithNewValues">Field values contains the new values and what fields are affected with the update (using the state)</param>
		/// <param name="containingTransaction">If not null, the update will participate in that transaction.</param> 
		/// <param name="updateFilter">Filter with the information which entities to update.</param>
		/// <returns>The amount of rows updated</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// No changed fields means nothing to update; 0 is returned without a query. There is
			// no null check, so a null argument throws NullReferenceException here.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// A null updateFilter is passed straight through to the query.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates entities directly in the persistent storage. No concurrency control is applied. It uses the passed in relations collection for relations which have to be walked to be able to apply the specified filter.</summary>
		/// <param name="fieldsWithNewValues">Field values contains the new values and what fields are affected with the update (using the state)</param>
		/// <param name="containingTransaction">If not null, the update will participate in that transaction.</param> 
		/// <param name="updateFilter">Filter with the information which entities to update.</param>
		/// <param name="relations">relations to walk to be able to apply the filter</param>
		/// <returns>The amount of rows updated</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}
		#endregion
		#endregion


		#region Query creation and execution methods
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			// Returns the affected row count reported by the query execution.
			return ExecuteActionQuery(deleteQuery, containingTransaction);
		}

		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return ExecuteActionQuery(deleteQuery, containingTransaction);
		}

		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			// The update participates in containingTransaction when it is not null.
			return ExecuteActionQuery(updateQuery, containingTransaction);
		}

		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return ExecuteActionQuery(updateQuery, containingTransaction);
		}

		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, (ISortExpression)null, (IGroupByCollection)null);
			// Reads at most one row into fieldsToReturn. The sort, grouping and limit are fixed to
			// none and 0.
			ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}

		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
			ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The cast throws InvalidCastException if the caller passed any collection other than
			// a CategoryGroupCollection, but only after the rows have already been read into it.
			// Every successful GetMulti therefore merges its results into the shared static
			// CategoryGroupInstances cache.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(CategoryGroupInstances, (LORBEFEN.CollectionClasses.CategoryGroupCollection)collectionToFill);		
		}

		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// The true argument differs from the DataTable overload, which passes false with the
			// same relations; changing either flag changes the SELECT that is generated when
			// relations are walked.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, (IGroupByCollection)null);
			ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same merge as the overload without relations: the fetched collection must be a
			// CategoryGroupCollection, and its contents are merged into the shared
			// CategoryGroupInstances cache after the query has run.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(CategoryGroupInstances, (LORBEFEN.CollectionClasses.CategoryGroupCollection)collectionToFill);		
		}

		private DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A new connection is created here rather than chosen from a transaction, so DataTable
			// reads never take part in a caller's transaction and cannot see its uncommitted
			// changes.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
			return ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		private DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This passes false where the entity-collection overload passes true for the same
			// position, so the two relation-based reads are not built the same way.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, (IGroupByCollection)null);
			return ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}
		#endregion
	}
}
