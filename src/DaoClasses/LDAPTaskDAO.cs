using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using LORBEFEN.CollectionClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;

namespace LORBEFEN.DaoClasses
{
    #region Class Definition

    /// <summary>
    /// Data access for LDAPTask rows. Each public method builds one dynamic query and runs it
    /// through DaoBase, inside containingTransaction when one is given. Entity collections filled
    /// here are also merged into the static LDAPTaskInstances collection.
    /// </summary>
    public class LDAPTaskDAO : DaoBase
    {
        public LDAPTaskDAO()
        {
        }


        /// <summary>
        /// Returns true only when the insert reported at least one affected row.
        /// </summary>
        public bool AddLDAPTask(IEntityFields fields, ITransaction containingTransaction)
        {
            if (fields == null)
            {
                throw (new ArgumentNullException("fields", "fields can't be null"));
            }

            // instantiate the action query to use to perform the insert 
            IActionQuery quInsert = DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));

            // Execute the query.
            bool result = base.ExecuteActionQuery(quInsert, containingTransaction) > 0;
            // Output values such as a database-generated key are copied back into the fields only
            // after a successful insert, so on failure the caller's fields keep their pre-insert
            // values.
            if(result)
            {
                quInsert.ReflectOutputValuesInRelatedFields();
            }
            return result;
        }


        /// <summary>
        /// Updates the one row whose primary key equals the value held in fields[0].
        /// </summary>
        public bool UpdateLDAPTask(IEntityFields fields, ITransaction containingTransaction)
        {
            if (fields == null)
            {
                throw (new ArgumentNullException("fields", "fields can't be null"));
            }
            // An unchanged fields object counts as success without touching the database. Callers
            // cannot tell this apart from a real update.
            if(!fields.IsDirty)
            {
                return true;
            }


            // restrict on the PK field(s) only. 
            IPredicateExpression pkPredicate = new PredicateExpression();
            // With no explicit value, the predicate compares against the value already held by
            // fields[0]. The primary key must therefore be the first field and must be set before
            // the call.
            pkPredicate.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));

            return CreateAndRunUpdateQuery(fields, containingTransaction, pkPredicate) > 0;
        }



        /// <summary>
        /// Same as the primary-key update, but the row must also satisfy updateRestriction. This
        /// lets the caller add a condition such as a concurrency check. A false result then means
        /// either no such key or the restriction did not match.
        /// </summary>
        public bool UpdateLDAPTask(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
        {
            if (fields == null)
            {
                throw (new ArgumentNullException("fields", "fields can't be null"));
            }
            // Returns true for a clean fields object, the same as the overload above.
            if(!fields.IsDirty)
            {
                return true;
            }

            // we'll use a filter. Start with a new predicate expression on the PK field, and add the passed in filter
            // after it, so it will be ANDed with the rest.
            IPredicateExpression filterToUse = new PredicateExpression();
            filterToUse.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
            // Added after the key predicate, so it is ANDed with it. The key predicate is always
            // present, so at most the keyed row can be updated.
            filterToUse.Add(updateRestriction);

            return CreateAndRunUpdateQuery(fields, containingTransaction, filterToUse) > 0;
        }



        /// <summary>
        /// Loads one row by its primary key into fieldsToFetch and returns the same object. The
        /// state is reset to New before the select, so it reflects the result of this fetch rather
        /// than any earlier one. fieldsToFetch is not null-checked, so a null argument fails on the
        /// first line.
        /// </summary>
        public IEntityFields FetchLDAPTask(IEntityFields fieldsToFetch, ITransaction containingTransaction, int rowID)
        {
            fieldsToFetch.State = EntityState.New;
            IPredicateExpression filterForFetch = new PredicateExpression();
            // Index 0 is taken to be the primary key field. Here the key value is the explicit
            // rowID, not whatever fieldsToFetch[0] currently holds.
            filterForFetch.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
            // The argument 0 means no row limit. The key filter is expected to return a single
            // row.
            CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filterForFetch);

            return fieldsToFetch;
        }



        /// <summary>
        /// Deletes the row keyed by fields[0], optionally narrowed further by deleteRestriction.
        /// Returns true only if a row was removed.
        /// </summary>
        public bool DeleteLDAPTask(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
        {
            if (fields == null)
            {
                throw (new ArgumentNullException("fields", "fields can't be null"));
            }

            // we'll use a filter. Start with a new predicate expression on the PK field, and add the passed in filter,
            // if any, after it, so it will be ANDed with the rest.
            IPredicateExpression deleteFilter = new PredicateExpression();
            deleteFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));

            // A null restriction leaves the delete keyed on the primary key alone.
            if (deleteRestriction != null)
            {
                deleteFilter.AddWithAnd(deleteRestriction);
            }

            return (this.CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter) > 0);
        }

        /// <summary>
        /// Fills collectionToFill with the LDAPTask rows belonging to taskInstance, further
        /// narrowed by filter when given. Always returns true; database errors surface as
        /// exceptions.
        /// </summary>
        public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, TaskEntityBase taskInstance)
        {
            IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPTaskEntity);

            // create predicate expressions for the FK filter and, if supplied, the user filter. Then add them to the main filter. 
            IPredicateExpression myFilter = this.CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);
            // ANDed after the foreign-key predicate. With a null taskInstance only this filter
            // applies, and with both null every row is read.
            if(filter != null) myFilter.AddWithAnd(filter);

            CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, myFilter, validatorToUse);
            // There is no false path, so the return value carries no information.
            return true;
        }



        /// <summary>
        /// Retrieves in the supplied collection (collectionToFill), all entities of type 'LDAPTaskEntity' which match with the filter supplied
        /// </summary>
        /// <param name="containingTransaction">The transaction in which the action has to run.</param>
        /// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items you want returned. E.g. when the filter results in 100 objects and you supply 10 for this parameter, only the first 10 objects are returned.</param>
        /// <param name="sortClauses">The sort specification to sort the returned results with. If not specified, no sorting is applied</param>
        /// <param name="entityFactoryToUse">The entityfactory to use when creating new entity objects for the collectionToFill. </param>
        /// <param name="validatorToUse">A validator object to pass to the entities in the collection which are retrieved. Can be null, in which case no entity validation occurs upon entity actions.</param>
        /// <param name="selectFilter">Filter to filter out which entities to retrieve.</param>
        /// <returns>True if succeeded, false otherwise.</returns>
        public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
        {
            IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPTaskEntity);
            this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
            return true;
        }

        /// <summary>
        /// The relations define joins for selectFilter. Duplicate handling is set in the helper
        /// below, not here.
        /// </summary>
        public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
        {
            IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPTaskEntity);
            CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
            return true;
        }



        #region Custom DAO code

        /// <summary>
        /// Retrieves in a supplied DataTable, all rows of type 'LDAPTaskEntity' which match with the filter supplied
        /// </summary>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items you want returned. E.g. when the filter results in 100 objects and you supply 10 for this parameter, only the first 10 objects are returned.</param>
        /// <param name="sortClauses">The sort specification to sort the returned results with. If not specified, no sorting is applied</param>
        /// <param name="selectFilter">Filter to filter out which rows to retrieve.</param>
        /// <returns>A filled datatable with rows if succeeded, an empty datatable otherwise.</returns>
        public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
        {
            IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPTaskEntity);
            return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
        }



        /// <summary>
        /// Retrieves in a DataTable, all rows of type 'LDAPTaskEntity' which match with the filter supplied
        /// </summary>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items you want returned. E.g. when the filter results in 100 objects and you supply 10 for this parameter, only the first 10 objects are returned.</param>
        /// <param name="sortClauses">The sort specification to sort the returned results with. If not specified, no sorting is applied</param>
        /// <param name="selectFilter">Filter to filter out which rows to retrieve.</param>
        /// <param name="relations">Set of relations which define the join clauses which are to be specified for this query.</param>
        /// <returns>A filled datatable with rows if succeeded, an empty datatable otherwise.</returns>
        public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
        {
            IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPTaskEntity);
            return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
        }


        /// <summary>
        /// Batch-deletes the LDAPTask rows whose foreign key equals taskInstance.RowID and returns
        /// the row count. A null taskInstance yields an empty filter, which matches every row in
        /// the table.
        /// </summary>
        public int DeleteMulti(ITransaction containingTransaction, TaskEntityBase taskInstance)
        {
            IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPTaskEntity);

            IPredicateExpression myFilter = this.CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);
            // Field 0 only tells the query engine which table to target. The filter decides which
            // rows go.
            return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, myFilter);
        }



        /// <summary>
        /// Deletes entities from the database using a batch delete. This method executes a batch delete which means that entities are deleted with one query without prior retrieval. 
        /// Use this method if you want to do a quick delete of a set of entities.
        /// </summary>
        /// <param name="containingTransaction">The transaction in which the delete action has to take place. If you don't want to use a transaction, pass in a NULL value (Nothing in VB.NET)</param>
        /// <param name="deleteFilter">The filter to apply when deleting the entities. E.g. If LastName = 'Jones' deletes all entities with LastName 'Jones', if OrderDate > 1-1-81 deletes all entities with orderdate value greater than January 1st, 1981 etc.</param>
        /// <returns>The amount of deleted rows</returns>
        public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
        {
            IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPTaskEntity);
            return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
        }



        /// <summary>
        /// Deletes entities from the database using a batch delete. This method executes a batch delete which means that entities are deleted with one query without prior retrieval. 
        /// Use this method if you want to do a quick delete of a set of entities.
        /// </summary>
        /// <param name="containingTransaction">The transaction in which the delete action has to take place. If you don't want to use a transaction, pass in a NULL value (Nothing in VB.NET)</param>
        /// <param name="deleteFilter">The filter to apply when deleting the entities. E.g. If LastName = 'Jones' deletes all entities with LastName 'Jones', if OrderDate > 1-1-81 deletes all entities with orderdate value greater than January 1st, 1981 etc.</param>
        /// <param name="relations">The relations object which contains the join information for this query to execute.</param>
        /// <returns>The amount of deleted rows</returns>
        public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
        {
            IEntityFields fieldToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPTaskEntity);
            return CreateAndRunDeleteQuery(fieldToReturn[0], containingTransaction, deleteFilter, relations);
        }


        /// <summary>
        /// Batch-updates every LDAPTask row of taskInstance with the dirty values in
        /// fieldsWithNewValues. A null taskInstance gives an empty filter, so every row is updated.
        /// </summary>
        public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, TaskEntityBase taskInstance)
        {
            // Nothing changed means no query is run. The 0 returned is indistinguishable from "no
            // rows matched". fieldsWithNewValues is not null-checked.
            if(!fieldsWithNewValues.IsDirty)
            {
                return 0;
            }

            IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPTaskEntity);

            IPredicateExpression myFilter = this.CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);
            return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, myFilter);
        }



        /// <summary>
        /// Updates entities in the database using a batch update. This method executes a batch update which means that entities are updated with one query without prior retrieval. 
        /// Use this method if you want to do a quick update of a set of entities.
        /// </summary>
        /// <param name="fieldsWithNewValues">Fields object containing fields with new values. These will be used to update the values in the database with. </param>
        /// <param name="containingTransaction">The transaction in which the update action has to take place. If you don't want to use a transaction, pass in a NULL value (Nothing in VB.NET)</param>
        /// <param name="updateFilter">Predicate expression with filter(s) to filter out which entities to update. E.g. If LastName = 'Jones' updates all entities with LastName 'Jones', if OrderDate > 1-1-81 updates all entities with orderdate value greater than January 1st, 1981 etc.</param>
        /// <returns>The amount of updated rows</returns>
        public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
        {
            // Returns 0 without a query when there are no changed values.
            if(!fieldsWithNewValues.IsDirty)
            {
                return 0;
            }

            return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
        }



        /// <summary>
        /// Updates entities in the database using a batch update. This method executes a batch update which means that entities are updated with one query without prior retrieval. 
        /// Use this method if you want to do a quick update of a set of entities.
        /// </summary>
        /// <param name="fieldsWithNewValues">Fields object containing fields with new values. These will be used to update the values in the database with. </param>
        /// <param name="containingTransaction">The transaction in which the update action has to take place. If you don't want to use a transaction, pass in a NULL value (Nothing in VB.NET)</param>
        /// <param name="updateFilter">Predicate expression with filter(s) to filter out which entities to update. E.g. If LastName = 'Jones' updates all entities with LastName 'Jones', if OrderDate > 1-1-81 updates all entities with orderdate value greater than January 1st, 1981 etc.</param>
        /// <param name="relations">The relations object which contains the join information for this query to execute.</param>        
        /// <returns>The amount of updated rows</returns>
        public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
        {
            // Returns 0 without a query when there are no changed values.
            if(!fieldsWithNewValues.IsDirty)
            {
                return 0;
            }

            return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
        }

        #endregion
        /// <summary>
        /// Shared by the single and batch deletes. The connection comes from the transaction when
        /// there is one, otherwise a new one is created.
        /// </summary>
        private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
        {
            IActionQuery quDelete = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
            return base.ExecuteActionQuery(quDelete, containingTransaction);
        }



        private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
        {
            IActionQuery quDelete = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
            return base.ExecuteActionQuery(quDelete, containingTransaction);
        }



        /// <summary>
        /// Runs an update query on the database to update one or more rows
        /// </summary> 
        private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
        {
            // Instantiate the action query to use
            IActionQuery quUpdate = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);

            // Execute query.
            return base.ExecuteActionQuery(quUpdate, containingTransaction);

        }



        /// <summary>
        /// Overload that adds join relations to the update's filter.
        /// </summary>
        private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
        {
            // Instantiate the action query to use
            IActionQuery quUpdate = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);

            // Execute query.
            return base.ExecuteActionQuery(quUpdate, containingTransaction);
        }



        /// <summary>
        /// Runs single instance retrieval query to fetch a single inst with a where-clause as defined by constructor param 'selectFilter'
        /// </summary>
        private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
        {
            // instantiate the action query to use to perform the retrieval 
            IRetrievalQuery quRetrieval = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, (ISortExpression)null, (IGroupByCollection)null);

            // Execute single row retrieval query
            base.ExecuteSingleRowRetrievalQuery(quRetrieval, containingTransaction, fieldsToReturn);
        }


        /// <summary>
        /// Reads into collectionToFill, then merges the results into the shared static
        /// LDAPTaskInstances. collectionToFill must really be an LDAPTaskCollection; any other
        /// IEntityCollection makes the cast throw after the rows have been read.
        /// </summary>
        private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
        {
            IRetrievalQuery quRetrieval = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
            // The false argument is passed through unchanged. Entities get validatorToUse, which
            // may be null.
            base.ExecuteMultiRowRetrievalQuery(quRetrieval, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);

            // The merge runs after every fetch, so the static collection can hold entities from
            // many callers and transactions.
            DbUtils.MergeInstancesCollection(LDAPTaskInstances, (LDAPTaskCollection)collectionToFill);
        }



        /// <summary>
        /// Same as above with joins. This path passes true where the DataTable path passes false
        /// for the same CreateSelectDQ argument, so the two can treat duplicate joined rows
        /// differently.
        /// </summary>
        private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
        {
            IRetrievalQuery quRetrieval = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, (IGroupByCollection)null);
            base.ExecuteMultiRowRetrievalQuery(quRetrieval, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);

            DbUtils.MergeInstancesCollection(LDAPTaskInstances, (LDAPTaskCollection)collectionToFill);
        }


        /// <summary>
        /// DataTable reads never take a transaction. They always open their own connection, so they
        /// cannot see uncommitted changes made in a caller's transaction.
        /// </summary>
        private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
        {
            IRetrievalQuery resultRetrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
            return base.ExecuteMultiRowDataTableRetrievalQuery(resultRetrievalQuery, DbUtils.CreateDataAdapter());
        }



        /// <summary>
        /// Same as above with joins. Here the argument after relations is false.
        /// </summary>
        private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
        {
            IRetrievalQuery resultRetrievalQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, (IGroupByCollection)null);
            return base.ExecuteMultiRowDataTableRetrievalQuery(resultRetrievalQuery, DbUtils.CreateDataAdapter());
        }

        #region Custom methods

        /// <summary>
        /// Creates a filter on the fields of this entity to filter out the entities related to the taskInstance object
        /// </summary>
        /// <param name="fieldsToReturn">Fields of this entity which will be used to set the filter on.</param>
        /// <returns>ready to use predicate expression</returns>
        private IPredicateExpression CreateFilterUsingForeignKeys(TaskEntityBase taskInstance, IEntityFields fieldsToReturn)
        {
            // Starts empty. An empty expression adds no condition, so with a null taskInstance
            // callers get an unrestricted query.
            IPredicateExpression myFilter = new PredicateExpression();

            if(taskInstance != null)
            {
                // Index 1 is taken to be the foreign key to the task, matched against the task's
                // RowID. The field order from EntityFieldsFactory must keep it at position 1.
                myFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[1], ComparisonOperator.Equal, taskInstance.RowID));
            }

            return myFilter;
        }

        #endregion

        #region Included Code

        /// <summary>
        /// Static and shared across all DAO instances and threads. It is created and registered
        /// through DbUtils.AddInstancesCollection once, when the type initialises. The "as" cast
        /// yields null if that call returns something other than an LDAPTaskCollection.
        /// </summary>
        public static CollectionClasses.LDAPTaskCollection LDAPTaskInstances = DbUtils.AddInstancesCollection(new CollectionClasses.LDAPTaskCollection()) as CollectionClasses.LDAPTaskCollection;
        #endregion

    }
    #endregion
}
