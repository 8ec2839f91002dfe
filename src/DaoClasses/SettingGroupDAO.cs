using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.CollectionClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// Generic DAO implementation for the SettingGroupEntity type.
	/// </summary>
	public class SettingGroupDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public SettingGroupDAO()
		{
		}

        /// <summary>Inserts the entity in the database. It uses the transaction passed to it to save the entity.</summary>
        /// <param name="fields">IEntityFields to save. Will be dereferenced.</param>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the insert isn't executed in a transaction.</param>
        /// <returns>true on success, false otherwise</returns>
        /// <exception cref="T:System.ArgumentNullException">When fields is null</exception>
        public bool AddSettingGroup(IEntityFields fields, ITransaction containingTransaction)
        {
            // A null fields set is rejected before a connection is taken.
            if (fields == null)
            {
                throw new System.ArgumentNullException("fields", "fields can't be null");
            }

            // The connection comes from the transaction when one is given, so the insert takes
            // part in it. Otherwise the insert runs outside any transaction.
            IActionQuery queryToExecute = DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));
            bool insertResult = ExecuteActionQuery(queryToExecute, containingTransaction) > 0;
            // A reported count of 1 gives true and 0 gives false. Reflecting output values after a
            // failed insert would copy values that the database never set.
            if (insertResult)
            {
                ((IQuery)queryToExecute).ReflectOutputValuesInRelatedFields();
            }

            return insertResult;	// saved
        }


        /// <summary>Updates an existing entity in the persistent storage with the data supplied in the Fields instance. Only updates Fields which are changed.
        /// Will use the transaction passed to execute the query if the transaction isn't null.</summary>
        /// <param name="fields">IEntityFields'ish object with new values, which have to be saved in an UPDATE query. Will be dereferenced.</param>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the update isn't executed in a transaction.</param>
        /// <returns>true on success, false otherwise</returns>
        /// <exception cref="T:System.ArgumentNullException">When fields is null</exception>
        /// <remarks> If using a pre-build 'empty' Fields container which can be used for multiple types, make sure to supply the type information using the <see cref="M:Fields.ChangeFieldsCollectionType(Type)"/> method. For example, you have a FieldsContainer fields used for both the OrderEntity and ProductEntity types, you first call fields.ChangeFieldsCollectionType(typeof(OrderEntity)) before calling a method passing the fields instance.</remarks>
        public bool UpdateSettingGroup(IEntityFields fields, ITransaction containingTransaction)
        {
            if (fields == null)
            {
                throw new System.ArgumentNullException("fields", "fields can't be null");
            }
            // A fields set with no changes produces no UPDATE and counts as success. A caller
            // therefore can't tell a skipped update from one that changed a row.
            if (!fields.IsDirty)
            {
                // no fields changed, so nothing to save
                return true;
            }

            IPredicateExpression filter = new PredicateExpression();
            // No value is passed, so the predicate compares field 0 with that field's own current
            // value. The caller has to load or set the key in field 0 before calling, or the WHERE
            // clause matches the wrong row or none.
            filter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));

            // The row count becomes a bool: 1 updated row gives true, 0 gives false, for example
            // when the key matches no row.
            return CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0;
        }

        /// <summary>Updates an existing entity in the persistent storage with the data supplied in the Fields instance. Only updates Fields which are changed.
        /// Will use the transaction passed to execute the query if the transaction isn't null.</summary>
        /// <param name="fields">IEntityFields'ish object with new values, which have to be saved in an UPDATE query. Will be dereferenced.</param>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the update isn't executed in a transaction.</param>
        /// <param name="updateRestriction">Filter to apply for the update restriction. The update will only succeed if the entity which has to be updated conforms to the filter.</param>
        /// <returns>true on success, false otherwise</returns>
        /// <exception cref="T:System.ArgumentNullException">When fields is null</exception>
        public bool UpdateSettingGroup(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
        {
            if (fields == null)
            {
                throw new System.ArgumentNullException("fields", "fields can't be null");
            }
            // Unchanged fields return true before the extra restriction is ever checked, so the
            // restriction is not tested for a no-op save.
            if (!fields.IsDirty)
            {
                // no fields changed, so nothing to save
                return true;
            }

            IPredicateExpression filter = new PredicateExpression();
            // Field 0 again acts as the key and is compared with its current value, so the caller
            // must have set it.
            filter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
            // The caller's restriction is added next to the key predicate, so a row is updated
            // only when it has the key and also meets the restriction. A row that fails the
            // restriction gives 0 affected rows and therefore false.
            filter.Add(updateRestriction);

            return CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0;
        }

        /// <summary>Fetches in the fields specified in the passed in IEntityFields instance with data of the row specified with the passed in row id. The entity is fetched using the transaction object passed.</summary>
        /// <param name="fieldsToFetch">IEntityFields instance referencing field values to fetch.</param>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the fetch isn't executed in a transaction.</param>
        /// <param name="rowID">Primary key value of the row to fetch.</param>
        /// <returns>The passed in fields instance, filled with the fetched values.</returns>
        /// <remarks>It will overwrite any value already present in the IEntityFields object. If dereferenced fields is supplied, the fields in the database are copied into the IEntityField objects found inside the SourceOfDereference IEntity objects.</remarks>
        public IEntityFields FetchSettingGroup(IEntityFields fieldsToFetch, ITransaction containingTransaction, int rowID)
        {
            // The fields are marked New before the select, so whatever was in them before does not
            // count as already fetched state. The single-row retrieval then overwrites the values
            // with those of the matching row.
            fieldsToFetch.State = EntityState.New;
            IPredicateExpression filter = new PredicateExpression();
            // Field 0 is treated as the key and compared with rowID. This holds only while field 0
            // of the SettingGroupEntity fields is the key column; reordering the fields would
            // silently change which column the fetch filters on.
            filter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
            CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
            return fieldsToFetch;
        }

        /// <summary>Deletes an existing entity in the persistent storage, with the data supplied in the Fields instance.</summary>
        /// <param name="fields">IEntityFields instance with the data used to satisfy the Delete action. The primary key field is used in the WHERE clause</param>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the delete query isn't executed in a transaction.</param>
        /// <param name="deleteRestriction">Filter to apply for delete restriction. The deletion of the entity will then only succeed if the entity which has to be deleted also conforms to the filter predicate. May be null, in which case a normal delete query on the PK field is used to perform the delete</param>
        /// <returns>true if Delete succeeded, false otherwise</returns>
        /// <exception cref="T:System.ArgumentNullException">When fields is null</exception>
        public bool DeleteSettingGroup(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
        {
            if (fields == null)
            {
                throw new System.ArgumentNullException("fields", "fields can't be null");
            }
            PredicateExpression filter = new PredicateExpression();
            // Field 0 and its current value select the row to delete, so field 0 must hold the key
            // of the row meant to go.
            filter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
            // With no restriction the delete uses the key comparison alone; a restriction is
            // joined to it with AND.
            if (deleteRestriction != null)
            {
                filter.AddWithAnd(deleteRestriction);
            }
            // The delete query is built for field 0's target. 1 deleted row gives true, and 0
            // gives false when the key is missing or the restriction excludes the row.
            return (CreateAndRunDeleteQuery(fields[0], containingTransaction, filter) > 0);
        }


        /// <summary>Retrieves in the calling DAO instance all SettingGroupEntity objects which have to be retrieved using the passed in parameters.</summary>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the fetch won't be executed in a transaction.</param>
        /// <param name="collectionToFill">EntityCollection object to fill with the entities which have to be retrieved</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Sort clauses to sort the resultset in the database before it's read by this routine. May be null</param>
        /// <param name="entityFactoryToUse">EntityFactory instance to create the entity objects to put in the collection</param>
        /// <param name="validatorToUse">Validator object which is to be used by the entity factory object to validate newly fetched entities.</param>
        /// <param name="selectFilter">Filter to select the elements to retrieve.</param>
        /// <returns>true</returns>
        public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
        {
            // The fields are built new from the entity type rather than taken from the caller, so
            // the select always targets SettingGroupEntity rows.
            IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SettingGroupEntity);
            CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
            // Always returns true; the result lies in collectionToFill, and an error surfaces as
            // an exception rather than as false.
            return true;
        }

        /// <summary>Retrieves in the calling DAO instance all SettingGroupEntity objects which have to be retrieved using the passed in parameters and relations.</summary>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the fetch won't be executed in a transaction.</param>
        /// <param name="collectionToFill">EntityCollection object to fill with the entities which have to be retrieved</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Sort clauses to sort the resultset in the database before it's read by this routine. May be null</param>
        /// <param name="entityFactoryToUse">EntityFactory instance to create the entity objects to put in the collection</param>
        /// <param name="validatorToUse">Validator object which is to be used by the entity factory object to validate newly fetched entities.</param>
        /// <param name="selectFilter">Filter to select the elements to retrieve.</param>
        /// <param name="relations">RelationCollection instance containing the hierarchical structure of the related elements</param>
        /// <returns>true</returns>
        public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
        {
            IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SettingGroupEntity);
            CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
            // Always returns true, the same as the overload without relations.
            return true;
        }


        /// <summary>Retrieves in the calling DAO instance all SettingGroupEntity objects which have to be retrieved using the passed in parameters, projected into a DataTable instance.</summary>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Sort clauses to sort the resultset in the database before it's read by this routine. May be null</param>
        /// <param name="selectFilter">Filter to select the elements to retrieve.</param>
        /// <returns>A filled DataTable object with the entity objects specified by the filter and parameters.</returns>
        public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
        {
            // Table results are read through their own new connection, because this overload takes
            // no transaction.
            IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SettingGroupEntity);
            return CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter);
        }

        /// <summary>Retrieves in the calling DAO instance all SettingGroupEntity objects which have to be retrieved using the passed in parameters, projected into a DataTable instance.</summary>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Sort clauses to sort the resultset in the database before it's read by this routine. May be null</param>
        /// <param name="selectFilter">Filter to select the elements to retrieve.</param>
        /// <param name="relations">RelationCollection instance containing the hierarchical structure of the related elements</param>
        /// <returns>A filled DataTable object with the entity objects specified by the filter and parameters.</returns>
        public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
        {
            IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SettingGroupEntity);
            return CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
        }

        /// <summary>Deletes entities from the persistent storage using the predicate(s) passed in the filter.</summary>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the delete isn't executed in a transaction.</param>
        /// <param name="deleteFilter">Filter to limit the amount of entities to delete. In this case the fieldIndex is NULL based.</param>
        /// <returns>number of deleted elements</returns>
        public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
        {
            IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SettingGroupEntity);
            // A fresh SettingGroupEntity fields set is made only so field 0 can name the target of
            // the DELETE. The rows removed are chosen by deleteFilter alone, and the number of
            // them is returned.
            return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
        }

        /// <summary>Deletes entities from the persistent storage using the predicate(s) passed in the filter.</summary>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the delete isn't executed in a transaction.</param>
        /// <param name="deleteFilter">Filter to limit the amount of entities to delete. In this case the fieldIndex is NULL based.</param>
        /// <param name="relations">RelationCollection instance with the hierarchical structure of the related elements</param>
        /// <returns>number of deleted elements</returns>
        public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
        {
            IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SettingGroupEntity);
            // Same as the overload without relations, with relations passed on so deleteFilter can
            // refer to related entities.
            return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter, relations);
        }

        /// <summary>Performs an update of multiple elements using the values / expression object(s) in the fieldsWithNewValues fields instance.</summary>
        /// <param name="fieldsWithNewValues">Fields instance with new values for the elements, and/or expression objects to update the elements with.</param>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the update isn't executed in a transaction.</param>
        /// <param name="updateFilter">Filter to limit the amount of entities to update.</param>
        /// <returns>number of updated elements</returns>
        public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
        {
            // An unchanged fields set returns 0 without running a query, so a 0 result can mean
            // either that nothing was saved or that no row matched.
            if (!fieldsWithNewValues.IsDirty)
            {
                // no fields changed, so nothing to save
                return 0;
            }

            // Every row that matches updateFilter receives the changed values. No key predicate is
            // added here, which is unlike UpdateSettingGroup.
            return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
        }

        /// <summary>Performs an update of multiple elements using the values / expression object(s) in the fieldsWithNewValues fields instance.</summary>
        /// <param name="fieldsWithNewValues">Fields instance with new values for the elements, and/or expression objects to update the elements with.</param>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the update isn't executed in a transaction.</param>
        /// <param name="updateFilter">Filter to limit the amount of entities to update.</param>
        /// <param name="relations">RelationCollection instance with the hierarchical structure of the related elements</param>
        /// <returns>number of updated elements</returns>
        public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
        {
            // Same early return of 0 as the overload without relations.
            if (!fieldsWithNewValues.IsDirty)
            {
                // no fields changed, so nothing to save
                return 0;
            }

            // Relations are passed with the filter so that it can refer to related entities.
            return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
        }

        #region Class Helper Functions

        /// <summary>Creates a new dynamic DELETE query using the values supplied, using the transaction and executes the query.</summary>
        /// <param name="fieldInTarget">Field instance to use to build the query</param>
        /// <param name="containingTransaction">Transaction to use.</param>
        /// <param name="deleteFilter">Filter to limit the amount of entities to delete.</param>
        /// <returns>Number of rows affected</returns>
        private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
        {
            // The connection follows the transaction when one is given, so the delete commits or
            // rolls back together with it.
            IActionQuery actionToPerform = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
            return ExecuteActionQuery(actionToPerform, containingTransaction);
        }

        /// <summary>Creates a new dynamic DELETE query using the values supplied, using the transaction and executes the query.</summary>
        /// <param name="fieldInTarget">Field instance to use to build the query</param>
        /// <param name="containingTransaction">Transaction to use.</param>
        /// <param name="deleteFilter">Filter to limit the amount of entities to delete.</param>
        /// <param name="relations">RelationCollection instance with the hierarchical structure of the related elements</param>
        /// <returns>Number of rows affected</returns>
        private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
        {
            IActionQuery actionToPerform = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
            return ExecuteActionQuery(actionToPerform, containingTransaction);
        }

        /// <summary>Creates a new dynamic UPDATE query based the Fields instance passed, using the transaction and executes the query.</summary>
        /// <param name="fields">IEntityFields'ish instance with data to update and also holding the type information.</param>
        /// <param name="containingTransaction">Transaction to use.</param>
        /// <param name="updateFilter">Filter to limit the amount of entities to update.</param>
        /// <returns>Number of rows affected</returns>
        private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
        {
            // The connection is taken from the transaction when one is given, so the update joins
            // it and is rolled back with it.
            IActionQuery actionToPerform = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
            return ExecuteActionQuery(actionToPerform, containingTransaction);
        }

        /// <summary>Creates a new dynamic UPDATE query based the Fields instance passed, using the transaction and executes the query.</summary>
        /// <param name="fields">IEntityFields'ish instance with data to update and also holding the type information.</param>
        /// <param name="containingTransaction">Transaction to use.</param>
        /// <param name="updateFilter">Filter to limit the amount of entities to update.</param>
        /// <param name="relations">RelationCollection instance with the hierarchical structure of the related elements</param>
        /// <returns>Number of rows affected</returns>
        private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
        {
            IActionQuery actionToPerform = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
            return ExecuteActionQuery(actionToPerform, containingTransaction);
        }

        /// <summary>Creates a RetrievalQuery instance to retrieve a single instance, using the Dynamic Query Engine, and with the transaction and executes it, and returns the values read in the fields which were passed in.</summary>
        /// <param name="fieldsToReturn">IEntityFields'ish instance with Fields to return data for and also holding the type information.</param>
        /// <param name="containingTransaction">Transaction to use.</param>
        /// <param name="selectFilter">Filter to select the element to retrieve</param>
        private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
        {
            // The select is limited only by the filter, with no sort and no relations, and is read
            // as a single row into fieldsToReturn.
            IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
            ExecuteSingleRowRetrievalQuery(queryToExecute, containingTransaction, fieldsToReturn);
        }

        /// <summary>Retrieves in the calling DAO instance all SettingGroupEntity objects which have to be retrieved using the passed in parameters.</summary>
        /// <param name="fieldsToReturn">IEntityFields'ish instance with Fields to return data for and also holding the type information.</param>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the fetch won't be executed in a transaction.</param>
        /// <param name="collectionToFill">EntityCollection object to fill with the entities which have to be retrieved</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Sort clauses to sort the resultset in the database before it's read by this routine. May be null</param>
        /// <param name="entityFactoryToUse">EntityFactory instance to create the entity objects to put in the collection</param>
        /// <param name="validatorToUse">Validator object which is to be used by the entity factory object to validate newly fetched entities.</param>
        /// <param name="selectFilter">Filter to select the elements to retrieve.</param>
        private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
        {
            // maxNumberOfItemsToReturn and sortClauses go straight into the select, so any limit
            // and ordering are applied by the database.
            IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
            ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
            // The filled collection is merged into the shared static SettingGroupInstances list
            // once the rows are read, so callers see the same fetched data there. The cast needs
            // collectionToFill to really be a SettingGroupCollection; any other IEntityCollection
            // throws InvalidCastException here, after the query has already run.
            DbUtils.MergeInstancesCollection(SettingGroupInstances, (SettingGroupCollection)collectionToFill);
        }

        /// <summary>Retrieves in the calling DAO instance all SettingGroupEntity objects which have to be retrieved using the passed in parameters and relations.</summary>
        /// <param name="fieldsToReturn">IEntityFields'ish instance with Fields to return data for and also holding the type information.</param>
        /// <param name="containingTransaction">Transaction to use. Can be null, in which case the fetch won't be executed in a transaction.</param>
        /// <param name="collectionToFill">EntityCollection object to fill with the entities which have to be retrieved</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Sort clauses to sort the resultset in the database before it's read by this routine. May be null</param>
        /// <param name="entityFactoryToUse">EntityFactory instance to create the entity objects to put in the collection</param>
        /// <param name="validatorToUse">Validator object which is to be used by the entity factory object to validate newly fetched entities.</param>
        /// <param name="selectFilter">Filter to select the elements to retrieve.</param>
        /// <param name="relations">RelationCollection instance containing the hierarchical structure of the related elements</param>
        private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
        {
            IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
            ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
            // Same merge as the overload without relations, with the same rule: the collection
            // must be a SettingGroupCollection or the cast throws after the fetch.
            DbUtils.MergeInstancesCollection(SettingGroupInstances, (SettingGroupCollection)collectionToFill);
        }

        /// <summary>Retrieves in the calling DAO instance all SettingGroupEntity objects which have to be retrieved using the passed in parameters, projected into a DataTable instance.</summary>
        /// <param name="fieldsToReturn">IEntityFields'ish instance with Fields to return data for and also holding the type information. Every field will be in the returned datatable, which got the columns named equal to the name in the fieldsToReturn argument. Non-matching fields will be returned with NULL values.</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Sort clauses to sort the resultset in the database before it's read by this routine. May be null</param>
        /// <param name="selectFilter">Filter to select the elements to retrieve.</param>
        /// <returns>A filled DataTable object with the entity objects specified by the filter and parameters.</returns>
        private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
        {
            // A new connection is made for each call, so this read never joins a caller's
            // transaction and won't see changes that are not yet committed in one.
            IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
            return ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, DbUtils.CreateDataAdapter());
        }

        /// <summary>Retrieves in the calling DAO instance all SettingGroupEntity objects which have to be retrieved using the passed in parameters, projected into a DataTable instance.</summary>
        /// <param name="fieldsToReturn">IEntityFields'ish instance with Fields to return data for and also holding the type information. Every field will be in the returned datatable, which got the columns named equal to the name in the fieldsToReturn argument. Non-matching fields will be returned with NULL values.</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Sort clauses to sort the resultset in the database before it's read by this routine. May be null</param>
        /// <param name="selectFilter">Filter to select the elements to retrieve.</param>
        /// <param name="relations">RelationCollection instance containing the hierarchical structure of the related elements</param>
        /// <returns>A filled DataTable object with the entity objects specified by the filter and parameters.</returns>
        private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
        {
            // A new connection is used here too, with no transaction; the relations let the filter
            // and sort refer to related entities.
            IRetrievalQuery queryToExecute = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
            return ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, DbUtils.CreateDataAdapter());
        }
        #endregion

        /// <summary>SettingGroupCollection instances..</summary>
        public static SettingGroupCollection SettingGroupInstances = DbUtils.AddInstancesCollection(new SettingGroupCollection()) as SettingGroupCollection;
	}
}
