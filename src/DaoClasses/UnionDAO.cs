using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

using LORBEFEN.EntityClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;


namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// DAO class for the UnionEntity. 
	/// </summary>
	public class UnionDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>Static + Public member, which is used to get an instance of the instances collection whoch contains all instances. In the instances collection are
		/// all instances of this entity type kept so entity instances returned with the relations to this entity are all references and not copies, but referring to one
		/// unique instance.</summary>
		public static UnionCollection UnionInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new UnionCollection()) as UnionCollection;
		#region Class Constructor

		/// <summary>CTor</summary>
		public UnionDAO() : base()
		{
		}
		#endregion


		#region Methods for new saving and retrieval
		

		/// <summary>Adds an entity of type UnionEntity</summary>
		/// <param name="fields">Fields object which points to data to insert and holds insert restrictions, if any</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <returns>True if succeeded, False otherwise</returns>
		/// <exception cref="ArgumentNullException">Thrown when the passed in fields parameter is null</exception>
		public bool AddUnion(IEntityFields fields, ITransaction containingTransaction)
		{
			// The fields parameter can't be null
			if(fields == null)
			{
				// Rejected before any query is built, so no connection is opened for a null
				// argument.
				throw new ArgumentNullException("fields", "fields can't be null");
			}

			// create the Dynamic Query Engine insert query
			var queryToExecute = DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));

			// run it using the DaoBase class methods and return the results
			bool toReturn = (this.ExecuteActionQuery(queryToExecute, containingTransaction) > 0);
			// Output values such as identity fields are copied back into fields only when at least
			// one row was inserted. After a false result the fields keep their pre-insert values.
			if(toReturn)
			{
				// Reflect back any output values (e.g. identity fields) back in the fields 
				((IQuery)queryToExecute).ReflectOutputValuesInRelatedFields();
			}
			// The result is true only when the insert query reports more than zero affected rows.
			return toReturn;
		}


		/// <summary>Updates a pre-existing entity of type UnionEntity</summary>
		/// <param name="fields">Fields object which points to data to update, which effectively holds the new values for the rows to update and holds the PK of the entity to update and the update restrictions, if any.</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <returns>True if succeeded, False otherwise. Returns true when no values have been changed.</returns>
		/// <exception cref="ArgumentNullException">Thrown when the passed in fields parameter is null</exception>
		public bool UpdateUnion(IEntityFields fields, ITransaction containingTransaction)
		{
			// The fields parameter can't be null
			if(fields == null)
			{
				// Checked before IsDirty is read, which would otherwise fail on a null reference.
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			
			// if the fields parameter hasn't fields changed, there is no need to update, so we respond with 'true'
			if(!fields.IsDirty)
			{
				// A fields set with no changed values sends no query and reports success. The
				// return is true even if no row with that key exists.
				return true;
			}
			
			// create a predicateexpression for filtering, using the primary key fields in fields.
			IPredicateExpression updateFilter = new PredicateExpression();
			// No value is passed to this predicate, so it compares against the value held in
			// fields[0]. Index 0 is the primary key field. The PK value must therefore be set in
			// fields before calling, and the update can touch at most the row with that key.
			updateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			
			// create the Dynamic Query Engine update query
			var queryToExecute = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			
			// run it using the DaoBase class methods and return the results
			return (this.ExecuteActionQuery(queryToExecute, containingTransaction) > 0);
		}

		/// <summary>Updates pre-existing entities of type UnionEntity, using the filter specified</summary>
		/// <param name="fields">Fields object which points to data to update, which effectively holds the new values for the rows to update and holds the update restrictions, if any. The Primary Key part of the fields isn't used, only new values are.</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="updateRestriction">Predicate expression, used as the filter to delete data. Should point to existing fields, build from a UnionFields instance. If an empty predicate expression is passed in, all rows are updated in this action.</param>
		/// <returns>True if succeeded, False otherwise. Returns true when no values have been changed.</returns>
		/// <exception cref="ArgumentNullException">Thrown when the passed in fields parameter is null</exception>
		/// <remarks>Execute this overload inside a transaction if you plan to execute multiple queries prior to comitting the transaction.</remarks>
		public bool UpdateUnion(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			// The fields parameter can't be null
			if(fields == null)
			{
				// Checked before IsDirty and the key index are read.
				throw new ArgumentNullException("fields", "fields can't be null");
			}

			// if the fields parameter hasn't fields changed, there is no need to update, so we respond with 'true'
			if(!fields.IsDirty)
			{
				// As in the single-key overload, unchanged fields send no query, so
				// updateRestriction is not evaluated and the result is true.
				return true;
			}

			// create a predicateexpression for filtering, using the primary key fields in fields.
			IPredicateExpression updateFilter = new PredicateExpression();
			// Index 0 is the primary key, and it is compared against the value already held in
			// fields[0]. The caller's restriction below is added on top of it, so this overload
			// still targets the single row with that key. The restriction only narrows whether
			// that one row is updated.
			updateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// Add joins the restriction with AND to the key comparison, so the row is updated only
			// when both hold. A restriction that matches nothing leaves zero rows affected, and
			// the method then returns false.
			updateFilter.Add(updateRestriction);

			// create the Dynamic Query Engine update query
			var queryToExecute = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);

			// run it using the DaoBase class methods and return the results
			return (this.ExecuteActionQuery(queryToExecute, containingTransaction) > 0);
		}

		/// <summary>Fetches the contents of an entity of type UnionEntity from the persistent storage. Uses the PK value in the fields passed in to determine which entity needs to be loaded.</summary>
		/// <param name="fieldsToFetch">EntityField objects to fetch' storage. They also contain the restriction needed, namely the entity's PK field + PK values</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="rowID">PK value</param>
		/// <returns>The passed in IEntityFields object for convenience</returns>
		public IEntityFields FetchUnion(IEntityFields fieldsToFetch, ITransaction containingTransaction, Int32 rowID)
		{
			// Set the state of the fields to fetch to Fetch. Otherwise the query will be constructed to perform an update
			// of the fields.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;

			// Create a predicate expression which filters on the PK field.
			IPredicateExpression selectFilter = new PredicateExpression();
			// Index 0 is the primary key field. It is compared with rowID rather than with any
			// value already stored in fieldsToFetch, so the rowID argument decides which row is
			// read.
			selectFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			// Now perform the actual query execution and return the result
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			// The same fields object is returned, now filled by the single-row retrieval, so
			// callers may ignore the return value and keep using their own reference.
			// fieldsToFetch is dereferenced without a check, so a null argument throws
			// NullReferenceException.
			return fieldsToFetch;
		}



		/// <summary>Deletes pre-existing entities of type UnionEntity, using the filter specified</summary>
		/// <param name="fields">Fields object which points to data to update, which effectively holds the new values for the rows to update and holds the update restrictions, if any. The Primary Key part of the fields isn't used, only new values are.</param>
		/// <remarks>Execute this overload inside a transaction if you plan to execute multiple queries prior to comitting the transaction.</remarks>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="deleteRestriction">Predicate expression, used as the filter to delete data. Should point to existing fields, build from a UnionFields instance. If an empty predicate expression is passed in, all rows are deleted in this action.</param>
		/// <returns>True if succeeded, False otherwise. </returns>
		/// <exception cref="ArgumentNullException">Thrown when the passed in fields collection is null</exception>
		public bool DeleteUnion(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			// The fields parameter can't be null
			if(fields == null)
			{
				// Checked before fields[0] is used both for the key comparison and as the delete
				// target.
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			// create a predicateexpression for filtering, using the primary key fields in fields.
			IPredicateExpression updateFilter = new PredicateExpression();
			// The key comparison uses the value held in fields[0], so the PK must be set before
			// the call. Because of this comparison the delete is limited to that one key, even
			// though the restriction parameter reads like a general filter.
			updateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// The restriction is optional here. With null, the delete is decided by the key
			// comparison alone.
			if(deleteRestriction != null)
			{
				// AddWithAnd means the row is deleted only if it both has the key and matches the
				// restriction. No match gives zero affected rows and a false result.
				updateFilter.AddWithAnd(deleteRestriction);
			}

			// create the Dynamic Query Engine delete query
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, updateFilter) > 0;
		}



		/// <summary>Retrieves in the calling UnionCollection object all UnionEntity entities, using the relations specified in the parameters.</summary>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved. If you want query results sorted, fill the collection with a pre-sorted collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to specify sorting of the resultset. If no sorting is required, specify null.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity objects when materializing the resultset.</param>
		/// <param name="validatorToUse">[OPTIONAL] Validator object to pass with an entity instance when its passed with an InstanceCreator.Create() call. Use null if you don't want that the validator is passed along.</param>
		/// <param name="filter">Predicate expression which is used to define a filter on the resulting rowset. Only matching entity objects are returned.</param>
		/// <param name="taskInstance">TaskEntityBase Instance to perform multiple instance retrieval.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, TaskEntityBase taskInstance)
		{
			// A fresh, unowned field set for UnionEntity is created on each call. It defines the
			// selected columns and provides the field used by the task filter.
			var fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UnionEntity);
			// Starts from the task filter, which is empty when taskInstance is null.
			IPredicateExpression updateFilter = this.CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);
			if(filter != null)
			{
				// The caller's filter is ANDed with the task filter, so the rows returned belong
				// to the task and also match filter. When both are null, every row is read, capped
				// by maxNumberOfItemsToReturn.
				updateFilter.AddWithAnd(filter);
			}
			// Passes the combined expression. Even when it is empty it is still an expression
			// object, never null.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, updateFilter, validatorToUse);
			// true is returned whenever the query runs without throwing, even when no rows match.
			// An empty result shows up only as an empty collection.
			return true;
		}

		/// <summary>Retrieves in the calling UnionCollection object all UnionEntity entities, using the relations specified in the parameters.</summary>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved. If you want query results sorted, fill the collection with a pre-sorted collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to specify sorting of the resultset. If no sorting is required, specify null.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity objects when materializing the resultset.</param>
		/// <param name="validatorToUse">[OPTIONAL] Validator object to pass with an entity instance when its passed with an InstanceCreator.Create() call. Use null if you don't want that the validator is passed along.</param>
		/// <param name="selectFilter">Predicate expression which is used to define a filter on the resulting rowset. Only matching entity objects are returned. If null is supplied, no filter is used.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			// A fresh field set is built each time, so one call's field state is never reused by
			// another.
			var fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UnionEntity);
			// selectFilter is forwarded as given, and a null value means no WHERE restriction.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// As in the other overloads, true does not mean that any rows were found.
			return true;
		}

		/// <summary>Retrieves in the calling UnionCollection object all UnionEntity entities, using the relations specified in the parameters.</summary>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved. If you want query results sorted, fill the collection with a pre-sorted collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to specify sorting of the resultset. If no sorting is required, specify null.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity objects when materializing the resultset.</param>
		/// <param name="validatorToUse">[OPTIONAL] Validator object to pass with an entity instance when its passed with an InstanceCreator.Create() call. Use null if you don't want that the validator is passed along.</param>
		/// <param name="selectFilter">Predicate expression which is used to define a filter on the resulting rowset. Only matching entity objects are returned. If null is supplied, no filter is used.</param>
		/// <param name="relations">RelationCollection object with the relations to walk to construct the total query.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			// A fresh field set is built here as well, with the same column layout as the other
			// GetMulti overloads.
			var fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UnionEntity);
			// The relations let selectFilter refer to fields of joined entities. The collection is
			// still filled only with UnionEntity instances and then merged into the shared cache.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Always true once the query has run.
			return true;
		}


		/// <summary>Retrieves in a datatable all UnionEntity entities, using the relations specified in the parameters.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to specify sorting of the resultset. If no sorting is required, specify null.</param>
		/// <param name="selectFilter">Predicate expression which is used to define a filter on the resulting rowset. Only matching entity objects are returned. If null is supplied, no filter is used.</param>
		/// <returns>filled DataTable object</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// The column set is the full UnionEntity field list, so the table's columns follow the
			// entity's field order.
			var fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UnionEntity);
			// This path opens its own connection rather than joining a transaction, so it does not
			// see uncommitted changes made inside one. The DataTable results are not merged into
			// UnionInstances.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in a datatable all UnionEntity entities, using the relations specified in the parameters.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to specify sorting of the resultset. If no sorting is required, specify null.</param>
		/// <param name="selectFilter">Predicate expression which is used to define a filter on the resulting rowset. Only matching entity objects are returned. If null is supplied, no filter is used.</param>
		/// <param name="relations">RelationCollection object with the relations to walk to construct the total query.</param>
		/// <returns>filled DataTable object</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// The column set is again the full UnionEntity field list. Fields of related entities
			// named in relations can filter the rows but are not added as columns.
			var fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UnionEntity);
			// The same rules apply as for the overload without relations: its own connection, no
			// transaction, and no merge into the instance cache.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>Deletes entities using the task instance</summary>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="taskInstance">TaskEntityBase Instance to perform multiple instance deletion.</param>
		/// <returns>The number of affected elements.</returns>
		public Int32 DeleteMulti(ITransaction containingTransaction, TaskEntityBase taskInstance)
		{
			// The field set is created only to name the target table, through index 0, and to
			// supply the task field for the filter.
			var fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UnionEntity);
			// A null taskInstance yields an empty filter, which turns this into a delete of every
			// Union row.
			IPredicateExpression updateFilter = this.CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);
			// Field 0 only selects the target table. No value of it is compared here.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, updateFilter);
		}

		/// <summary>Deletes entities using the filter specified</summary>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="deleteFilter">Predicate expression, used as the filter to delete data.</param>
		/// <returns>The number of affected elements.</returns>
		public Int32 DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// The field set is only needed to name the target table. Its values play no part in
			// the delete.
			var fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UnionEntity);
			// Field 0 only names the table to delete from. All row selection comes from
			// deleteFilter, and the affected-row count is returned as is.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes entities using the filter specified and the relations specified in the RelationCollection.</summary>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="deleteFilter">Predicate expression, used as the filter to delete data.</param>
		/// <param name="relations">RelationCollection object with the relations to walk to construct the total query.</param>
		/// <returns>The number of affected elements.</returns>
		public Int32 DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			// The field set is again only a table marker for the delete.
			var fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UnionEntity);
			// The relations let deleteFilter reach into related entities while the delete still
			// targets only the Union table.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}


		/// <summary>Updates entities directly in the persistent storage, without extensive checks on the values specified in the fieldsWithNewValues parameter. All of those with filter
		/// specified by using the task Instance.</summary>
		/// <param name="fieldsWithNewValues">IEntityFields object with fields which hold the new values to store in the persistent storage for those rows which will be updated.</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="taskInstance">TaskEntityBase Instance to perform multiple instance update.</param>
		/// <returns>The number of affected elements</returns>
		/// <remarks>Execute this overload inside a transaction if you plan to execute multiple queries prior to committing the transaction.</remarks>
		public Int32 UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, TaskEntityBase taskInstance)
		{

			// No changed field means no UPDATE statement is sent. The result is 0 affected rows,
			// and taskInstance is never examined.
			if (!fieldsWithNewValues.IsDirty)
			{
				// The 0 returned here cannot be told apart from a task with no matching rows.
				return 0; // no need to update
			}

			// This field set is built only to supply the field that the task filter uses. The
			// values to write still come from fieldsWithNewValues.
			var fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UnionEntity);
			// A null taskInstance gives an empty filter here, so the update applies to every row.
			IPredicateExpression updateFilter = this.CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);
			// Returns the raw affected-row count, which can be 0 when the task owns no rows.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates entities directly in the persistent storage, without extensive checks on the values specified in the fieldsWithNewValues parameter. All of those rows
		/// with filter updateFilter will be updated</summary>
		/// <param name="fieldsWithNewValues">IEntityFields object with fields which hold the new values to store in the persistent storage for those rows which will be updated.</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="updateFilter">Predicate expression, used as the filter to update rows.</param>
		/// <returns>The number of affected elements</returns>
		/// <remarks>Execute this overload inside a transaction if you plan to execute multiple queries prior to committing the transaction.</remarks>
		public Int32 UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{

			// Unchanged fields send no query and the result is 0 rows, whatever updateFilter would
			// have matched.
			if (!fieldsWithNewValues.IsDirty)
			{
				// The 0 returned here cannot be told apart from a real update that matched no
				// rows.
				return 0; // no need to update
			}

			// The filter goes to the query unchanged, and the result is the number of rows the
			// database reports as updated.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates entities directly in the persistent storage, without extensive checks on the values specified in the fieldsWithNewValues parameter. All of those rows
		/// with filter updateFilter, using the relations specified in the RelationCollection updateFilter, will be updated</summary>
		/// <param name="fieldsWithNewValues">IEntityFields object with fields which hold the new values to store in the persistent storage for those rows which will be updated.</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="updateFilter">Predicate expression, used as the filter to update rows.</param>
		/// <param name="relations">RelationCollection object with the relations to walk to construct the total query.</param>
		/// <returns>The number of affected elements</returns>
		/// <remarks>Execute this overload inside a transaction if you plan to execute multiple queries prior to committing the transaction.</remarks>
		public Int32 UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// Unchanged fields send no query and the result is 0 rows. The relations are not
			// walked in that case.
			if (!fieldsWithNewValues.IsDirty)
			{
				// The 0 returned here cannot be told apart from an update that matched nothing.
				return 0; // no need to update
			}

			// The relations are handed to the query builder so that updateFilter can refer to
			// fields of related entities.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}

		#endregion

		#region Methods for new saving and retrieval



		/// <summary>Creates and runs a delete query on the persistent storage, using the fieldInTarget as the target of the delete action and the deleteFilter as the filter for the action</summary> 
		/// <param name="fieldInTarget">Un-owned entity field (has no object owner) which is used to determine the target of the delete action. Only the target is determined, no values are inserted or checked</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="deleteFilter">Predicate expression, used as the filter to delete data.</param>
		/// <returns>The number of affected rows</returns>
		private Int32 CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// create the Dynamic Query Engine delete query
			var queryToExecute = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);

			// run it using the DaoBase class methods and return the results
			return this.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>Creates and runs a delete query on the persistent storage, using the fieldInTarget as the target of the delete action and the deleteFilter as the filter for the action,
		/// using the relations specified in the RelationCollection relations</summary> 
		/// <param name="fieldInTarget">Un-owned entity field (has no object owner) which is used to determine the target of the delete action. Only the target is determined, no values are inserted or checked</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="deleteFilter">Predicate expression, used as the filter to delete data.</param>
		/// <param name="relations">RelationCollection object with the relations to walk to construct the total query.</param>
		/// <returns>The number of affected rows</returns>
		private Int32 CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			// create the Dynamic Query Engine delete query
			var queryToExecute = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);

			// run it using the DaoBase class methods and return the results
			return this.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>Creates and runs an update query on the persistent storage, using fieldsWithNewValues as the input to determine the target of the action, which is the persistent storage and 
		/// the values to update. Uses the updateFilter as the filter for the action</summary> 
		/// <param name="fields">IEntityFields object with fields which hold the new values to store in the persistent storage</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="updateFilter">Predicate expression, used as the filter to update data.</param>
		/// <returns>The number of affected rows</returns>
		private Int32 CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{

			// create the Dynamic Query Engine Update query
			var queryToExecute = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);

			// run it using the DaoBase class methods and return the results
			return this.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>Creates and runs an update query on the persistent storage, using fieldsWithNewValues as the input to determine the target of the action, which is the persistent storage and 
		/// the values to update. Uses the updateFilter as the filter for the action, using the relations specified in the RelationCollection</summary> 
		/// <param name="fields">IEntityFields object with fields which hold the new values to store in the persistent storage</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="updateFilter">Predicate expression, used as the filter to update data</param>
		/// <param name="relations">RelationCollection object with the relations to walk to construct the total query.</param>
		/// <returns>The number of affected rows</returns>
		private Int32 CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{

			// create the Dynamic Query Engine Update query
			var queryToExecute = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);

			// run it using the DaoBase class methods and return the results
			return this.ExecuteActionQuery(queryToExecute, containingTransaction);
		}


		/// <summary>Creates and runs a retrieval query to retrieve a single entity instance from the persistent storage.</summary>
		/// <param name="fieldsToReturn">Field definition collection to use for the query execution.</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="selectFilter">IPredicate implementing object which holds the field comparisons used as a filter on the query.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// create the query execution engine
			var retrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);

			// execute the query
			this.ExecuteSingleRowRetrievalQuery(retrievalQuery, containingTransaction, fieldsToReturn);
		}
		
		/// <summary>Creates and runs a retrieval query to retrieve a collection of entity objects from the persistent storage.</summary>
		/// <param name="fieldsToReturn">Field definition collection to use for the query execution.</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved. If you want query results sorted, fill the collection with a pre-sorted collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to specify sorting of the resultset. If no sorting is required, specify null.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity objects when materializing the resultset.</param>
		/// <param name="selectFilter">IPredicate implementing object which holds the field comparisons used as a filter on the query.</param>
		/// <param name="validatorToUse">[OPTIONAL] Validator object to pass with an entity instance when its passed with an InstanceCreator.Create() call. Use null if you don't want that the validator is passed along.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			// create the query execution engine
			var retrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
			
			// execute the query
			this.ExecuteMultiRowRetrievalQuery(retrievalQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Every collection filled here is merged into the static UnionInstances collection.
			// This is what lets entities reached through relations refer to one shared instance
			// rather than to separate copies. The cast requires collectionToFill to be a
			// UnionCollection; any other IEntityCollection throws InvalidCastException after the
			// rows have already been read.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(UnionInstances, (UnionCollection)collectionToFill);
		}

		/// <summary>Creates and runs a retrieval query to retrieve a collection of entity objects from the persistent storage, using the relations specified in the relations collection</summary>
		/// <param name="fieldsToReturn">Field definition collection to use for the query execution.</param>
		/// <param name="containingTransaction">Transaction object if the action has to be part of a transaction and no entity action is used. If this object is specified, this action runs in the same transaction.
		/// If not used this parameter has to be passed along with a Nothing value using C#'s null keyword.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved. If you want query results sorted, fill the collection with a pre-sorted collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to specify sorting of the resultset. If no sorting is required, specify null.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity objects when materializing the resultset.</param>
		/// <param name="selectFilter">IPredicate implementing object which holds the field comparisons used as a filter on the query.</param>
		/// <param name="validatorToUse">[OPTIONAL] Validator object to pass with an entity instance when its passed with an InstanceCreator.Create() call. Use null if you don't want that the validator is passed along.</param>
		/// <param name="relations">RelationCollection object with the relations to walk to construct the total query.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			// create the query execution engine
			var retrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, (IGroupByCollection)null);
			
			// execute the query
			this.ExecuteMultiRowRetrievalQuery(retrievalQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same merge as in the overload without relations. The cast again requires a
			// UnionCollection, and it runs only after the query has filled the collection.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(UnionInstances, (UnionCollection)collectionToFill);
		}

		/// <summary>Creates and runs a retrieval query to retrieve datarows in a DataTable from the persistent storage.</summary>
		/// <param name="fieldsToReturn">Field definition collection to use for the query execution.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to specify sorting of the resultset. If no sorting is required, specify null.</param>
		/// <param name="selectFilter">IPredicate implementing object which holds the field comparisons used as a filter on the query.</param>
		/// <returns>A DataTable with the requested datarows</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// create the query execution engine
			var retrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
			
			// execute the query
			return this.ExecuteMultiRowDataTableRetrievalQuery(retrievalQuery, DbUtils.CreateDataAdapter());
		}

		/// <summary>Creates and runs a retrieval query to retrieve datarows in a DataTable from the persistent storage, using the relations specifed in the RelationCollection</summary>
		/// <param name="fieldsToReturn">Field definition collection to use for the query execution.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to specify sorting of the resultset. If no sorting is required, specify null.</param>
		/// <param name="selectFilter">IPredicate implementing object which holds the field comparisons used as a filter on the query.</param>
		/// <param name="relations">RelationCollection object with the relations to walk to construct the total query.</param>
		/// <returns>A DataTable with the requested datarows</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// create the query execution engine
			var retrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, (IGroupByCollection)null);
			
			// execute the query
			return this.ExecuteMultiRowDataTableRetrievalQuery(retrievalQuery, DbUtils.CreateDataAdapter());
		}

		/// <summary>Creates a filter for specified taskInstance.</summary>
		/// <param name="taskInstance">TaskEntityBase Instance.</param>
		/// <param name="fieldsToReturn">Fields type definition for Union entity</param>
		/// <returns>If taskinstance is null an empty filter, else a filter on the rows that belong to the task</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(TaskEntityBase taskInstance, IEntityFields fieldsToReturn)
		{
			// A fresh expression is built on each call, so callers can AND further predicates onto
			// it without touching a shared instance.
			IPredicateExpression updateFilter = new PredicateExpression();
			// A null taskInstance adds nothing, so the expression stays empty. Callers then act on
			// every row: GetMulti reads the whole table, DeleteMulti deletes every row and
			// UpdateMulti updates every row, unless another filter is ANDed in.
			if(taskInstance != null)
			{
				// Index 1 of the Union field set is the field compared against the task's RowID,
				// so it is taken to hold the owning task's key. Rows are kept only where that
				// field equals taskInstance.RowID. For example, a task with RowID 42 narrows every
				// caller to rows whose index-1 field is 42.
				updateFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[1], ComparisonOperator.Equal, taskInstance.RowID));	
			}
			// The returned expression is never null, so callers may call AddWithAnd on it
			// directly.
			return updateFilter;
		}

		#endregion
	}
}
