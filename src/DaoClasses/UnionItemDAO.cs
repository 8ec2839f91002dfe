using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// DAO class for the UnionItemEntity.
	/// </summary>
	public class UnionItemDAO : DaoBase
	{
		/// <summary>
		/// Add the passed in entity to the passed in containing transaction.
		/// </summary>
		/// <param name="fields">IEntityFields object with the fields which have to be Added</param>
		/// <param name="containingTransaction">Transaction that has to be used when the save action is performed by this DAO object.</param>
		public bool AddUnionItem(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}

			// create the insert query
			IActionQuery actionQuery = DynamicQueryEngine.CreateInsertDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// An insert that reports zero affected rows returns false, and the entity fields keep
			// their pre-insert values.
			bool toReturn = this.ExecuteActionQuery(actionQuery, containingTransaction) > 0;
			// Values the database assigns on insert are copied back into the fields only when the
			// insert succeeded. Skipping this would leave the new key unset in the entity.
			if(toReturn)
			{
				// pull newly assigned values back into the entity fields.
				actionQuery.ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}


		/// <summary>
		/// Updates an Entity in the persistent storage using the passed in fields, using transaction if supplied. The action will be performed on the specified containing transaction. 
		/// </summary>
		/// <param name="fields">IEntityFields object which contains the fields to update</param>
		/// <param name="containingTransaction">Transaction that has to be used when the save action is performed by this DAO object.</param>
		public bool UpdateUnionItem(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			// A clean field set returns true without touching the database, so callers cannot tell
			// a skipped save from a successful one.
			if(!fields.IsDirty)
			{
				// not dirty, so we don't have to save the entity
				return true;
			}

			IPredicateExpression updateRestriction = new PredicateExpression();
			// The predicate is given no explicit value, so it takes its value from field 0 itself.
			// Field 0 is the key, and the filter limits the update to this one row.
			updateRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// save query
			return (CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction) > 0);
		}


		/// <summary>	
		/// Updates an Entity in the persistent storage using the passed in fields, using the passed in updateRestriction, using transaction if supplied. The action will be performed on the specified containing transaction. 
		/// </summary>
		/// <param name="fields">IEntityFields object which contains the fields to update</param>
		/// <param name="containingTransaction">Transaction that has to be used when the save action is performed by this DAO object.</param>
		/// <param name="updateRestriction">Predicate expression which should be used as the update restriction (filter) when performing the update</param>
		public bool UpdateUnionItem(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			// As above, a clean field set counts as success without running any query.
			if(!fields.IsDirty)
			{
				// not dirty, so we don't have to save the entity
				return true;
			}
			IPredicateExpression filterToUse = new PredicateExpression();
			filterToUse.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// The caller's restriction is added on top of the key match, so it can only narrow the
			// update and never widen it beyond this row. If it excludes the row, zero rows change
			// and false is returned.
			filterToUse.Add(updateRestriction);
			// save query
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filterToUse) > 0);
		}

		/// <summary>
		/// Retrieves in the passed in fields the data available for the Entity which corresponds to the passed in rowID.
		/// </summary>
		/// <param name="fieldsToFetch">The fields to fetch.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="rowID">primary key value of the Entity to fetch</param>
		public IEntityFields FetchUnionItem(IEntityFields fieldsToFetch, ITransaction containingTransaction, int rowID)
		{
			// The state is set to Fetched before the query runs, so it reads Fetched even if no
			// row matches rowID.
			fieldsToFetch.State = EntityState.Fetched;
			IPredicateExpression pkFilter = new PredicateExpression();
			// Field 0 is the primary key; rowID is matched against it.
			pkFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, pkFilter);
			// The same instance that was passed in is returned, now filled by the query.
			return fieldsToFetch;
		}


		public bool DeleteUnionItem(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if(fields==null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			IPredicateExpression filterToUse = new PredicateExpression();
			filterToUse.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(deleteRestriction!=null)
			{
				// The extra restriction is ANDed with the key match, so at most the row with this
				// key is deleted. A null restriction deletes by key alone.
				filterToUse.AddWithAnd(deleteRestriction);
			}
			// Only a count above zero is reported as success. A key that is already gone returns
			// false rather than throwing.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, filterToUse) > 0;
		}



		/// <summary>
		/// Retrieves in CollectionToFill all Entity objects of type 'UnionItem'
		/// </summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="collectionToFill">IEntityCollection to fill with entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. 0 Is all, greater than 0 is that amount of entities (or less, depending on the amount of entities available).</param>
		/// <param name="sortClauses">Sort clauses for the query to execute. Pass null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when generating the entities. We need strongly typed entities, so we need strongly typed factories.</param>
		/// <param name="validatorToUse">Validator to use</param>
		/// <param name="unionInstance">UnionEntity to be used as a filter target</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses,  IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, LORBEFEN.EntityClasses.UnionEntityBase unionInstance)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);

			// The union filter comes first and the caller's filter is ANDed to it, so the caller
			// can only narrow the result to that union's items. With a null union and a null
			// filter, all items are fetched.
			IPredicateExpression filterToUse = CreateFilterUsingForeignKeys(unionInstance, fieldsToReturn);
			if(filter!=null)
			{
				filterToUse.AddWithAnd(filter);
			}
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filterToUse, validatorToUse);
			// Always returns true; failures surface as exceptions from the query call above.
			return true;
		}


		/// <summary>
		/// Retrieves in CollectionToFill all Entity objects of type 'UnionItem'
		/// </summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="collectionToFill">IEntityCollection to fill with entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. 0 Is all, greater than 0 is that amount of entities (or less, depending on the amount of entities available).</param>
		/// <param name="sortClauses">Sort clauses for the query to execute. Pass null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when generating the entities. We need strongly typed entities, so we need strongly typed factories.</param>
		/// <param name="validatorToUse">Validator to use</param>
		/// <param name="selectFilter">IPredicate which will be used to filter the rowset the query will produce</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses,  IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always returns true; a null selectFilter fetches all rows up to
			// maxNumberOfItemsToReturn.
			return true;
		}


		/// <summary>
		/// Retrieves in CollectionToFill all Entity objects of type 'UnionItem'
		/// </summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="collectionToFill">IEntityCollection to fill with entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. 0 Is all, greater than 0 is that amount of entities (or less, depending on the amount of entities available).</param>
		/// <param name="sortClauses">Sort clauses for the query to execute. Pass null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when generating the entities. We need strongly typed entities, so we need strongly typed factories.</param>
		/// <param name="validatorToUse">Validator to use</param>
		/// <param name="selectFilter">IPredicate which will be used to filter the rowset the query will produce</param>
		/// <param name="relations">RelationCollection object with relations which are specified by the customer</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses,  IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Always returns true. The relations let selectFilter refer to fields of joined
			// entities.
			return true;
		}


		/// <summary>
		/// Retrieves all Entity objects of type 'UnionItem' and returns them as a DataTable.
        /// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. 0 Is all, greater than 0 is that amount of entities (or less, depending on the amount of entities available).</param>
		/// <param name="sortClauses">Sort clauses for the query to execute. Pass null if no sorting is required.</param>
		/// <param name="selectFilter">IPredicate which will be used to filter the rowset the query will produce</param>
		/// <returns>A DataTable with all rows returned by the query specified.</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);
			// Runs on a fresh connection, not on any transaction, so it does not see uncommitted
			// changes made inside a caller's transaction. The rows go into a DataTable and are not
			// merged into the shared cache.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}


		/// <summary>
		/// Retrieves all Entity objects of type 'UnionItem' and returns them as a DataTable.
        /// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. 0 Is all, greater than 0 is that amount of entities (or less, depending on the amount of entities available).</param>
		/// <param name="sortClauses">Sort clauses for the query to execute. Pass null if no sorting is required.</param>
		/// <param name="selectFilter">IPredicate which will be used to filter the rowset the query will produce</param>
		/// <param name="relations">RelationCollection object with relations which are specified by the customer</param>
		/// <returns>A DataTable with all rows returned by the query specified.</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);
			// As above, this uses its own connection outside any transaction, and the results
			// bypass the cache.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


				
		/// <summary>
		/// Retrieves in CollectionToFill all Entity objects of type 'UnionItem'
		/// </summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="collectionToFill">IEntityCollection to fill with entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. 0 Is all, greater than 0 is that amount of entities (or less, depending on the amount of entities available).</param>
		/// <param name="sortClauses">Sort clauses for the query to execute. Pass null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when generating the entities. We need strongly typed entities, so we need strongly typed factories.</param>
		/// <param name="validatorToUse">Validator to use</param>
		/// <param name="unionSourceInstance">UnionSourceEntity to be used as a filter target</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingUnionSource(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses,  IEntityFactory entityFactoryToUse, IValidator validatorToUse, LORBEFEN.EntityClasses.UnionSourceEntityBase unionSourceInstance)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);
			RelationCollection relations = new RelationCollection();
			// Items are linked to a source only through the mapping table, so the join goes from
			// item to mapping first. The second relation, from mapping to source, depends on the
			// mapping already being in the query.
			relations.Add(LORBEFEN.EntityClasses.UnionItemEntityBase.Relations.UnionMappingEntityUsingUnionItemID);
			relations.Add(LORBEFEN.EntityClasses.UnionMappingEntityBase.Relations.UnionSourceEntityUsingUnionSourceID);

			IPredicateExpression filterToUse = new PredicateExpression();
			// The filter targets field 0 of the union source, reached through the two joins above.
			// unionSourceInstance must not be null, because both its Fields and its RowID are read
			// here.
			filterToUse.Add(new FieldCompareValuePredicate(unionSourceInstance.Fields[0], ComparisonOperator.Equal, unionSourceInstance.RowID));
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filterToUse, validatorToUse, relations);
			return true;
		}

		/// <summary>
		/// Deletes from the persistent storage all Entity objects of type 'UnionItem' which belong to the passed in union.
		/// If the union is null, no filter is applied.
		/// </summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="unionInstance">The unionInstance.</param>
		public int DeleteMulti(ITransaction containingTransaction, LORBEFEN.EntityClasses.UnionEntityBase unionInstance)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);
			// If unionInstance is null, the filter is empty and this delete removes every
			// UnionItem row.
			IPredicateExpression filterToUse = CreateFilterUsingForeignKeys(unionInstance, fieldsToReturn);
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, filterToUse);
		}



		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);
			// A null deleteFilter is passed through unchanged to the delete query.
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}


		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);
			// The relations let deleteFilter refer to fields of joined entities, while field 0 of
			// UnionItem keeps the delete aimed at UnionItem rows.
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}



		/// <summary>
		/// Updates all entities of type 'UnionItem' which belong to the passed in union, with the new values specified in fieldWithNewValues.
		/// </summary>
		/// <param name="fieldsWithNewValues">IEntityFields instance containing the new values for the updates to perform. This method will iterate over the
		/// fields in the list, and will update all fields which have the IsChanged property set to true. If no fields are changed, the method will do nothing.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="unionInstance">UnionEntity instance to use as a filter in the update query</param>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, LORBEFEN.EntityClasses.UnionEntityBase unionInstance)
		{
			// A clean field set returns 0 before any filter is built, so no query is sent.
			if(!fieldsWithNewValues.IsDirty)
			{
				// nothing to update
				return 0;
			}
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);
			// If unionInstance is null, the filter is empty and every UnionItem row gets the
			// changed values.
			IPredicateExpression filterToUse = CreateFilterUsingForeignKeys(unionInstance, fieldsToReturn);
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, filterToUse);
		}




		
		/// <summary>
		/// Updates all entities of type 'UnionItem', using a complex filter, with new values specified in fieldWithNewValues. 
		/// </summary>
		/// <param name="fieldsWithNewValues">IEntityFields instance containing the new values for the updates to perform. This method will iterate over the
		/// fields in the list, and will update all fields which have the IsChanged property set to true. If no fields are changed, the method will do nothing.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="updateFilter">Filter for limiting the amount of entities updated.</param>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// Only fields marked as changed are written; with none changed, the method returns 0
			// without a query.
			if(!fieldsWithNewValues.IsDirty)
			{
				// nothing to update
				return 0;
			}
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}


		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// The same dirty check applies; the relations are only used when there is something to
			// update.
			if(!fieldsWithNewValues.IsDirty)
			{
				// nothing to update
				return 0;
			}
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}




		/// <summary>
		/// Deletes an Entity from the persistent storage using the passed in filter, using transaction if supplied. The action will be performed on the specified containing transaction. 
		/// </summary>
		/// <param name="fieldInTarget">IEntityField which maps onto the field in the target. I.e. if the filter executes on the UnionItemEntity, pass a field of this
		/// entity, if it executes on AddressEntity, pass a field of this entity.</param>
		/// <param name="containingTransaction">Transaction that has to be used when the save action is performed by this DAO object.</param>
		/// <param name="deleteFilter">Predicate expression which should be used as the delete restriction (filter).</param>
		/// <returns>The amount of deleted rows</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// create the query
			IActionQuery selectQuery = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			// Returns the number of rows affected, which is 0 when the filter matches nothing.
			return this.ExecuteActionQuery(selectQuery, containingTransaction);
		}


		/// <summary>
		/// Deletes an Entity from the persistent storage using the passed in filter, using transaction if supplied. The action will be performed on the specified containing transaction. 
		/// </summary>
		/// <param name="fieldInTarget">IEntityField which maps onto the field in the target. I.e. if the filter executes on the UnionItemEntity, pass a field of this
		/// entity, if it executes on AddressEntity, pass a field of this entity.</param>
		/// <param name="containingTransaction">Transaction that has to be used when the save action is performed by this DAO object.</param>
		/// <param name="deleteFilter">Predicate expression which should be used as the delete restriction (filter).</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>The amount of deleted rows</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			// create the query
			IActionQuery selectQuery = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return this.ExecuteActionQuery(selectQuery, containingTransaction);
		}


		/// <summary>
		/// Updates an Entity in the persistent storage using the passed in filter, using transaction if supplied. The action will be performed on the specified containing transaction. 
		/// </summary>
		/// <param name="fields">IEntityFields object which contains the fields to update</param>
		/// <param name="containingTransaction">Transaction that has to be used when the save action is performed by this DAO object.</param>
		/// <param name="updateFilter">Predicate expression which should be used as the update restriction (filter) when performing the update</param>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// create the query
			IActionQuery updateQuery = DynamicQueryEngine.CreateUpdateDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return this.ExecuteActionQuery(updateQuery, containingTransaction);
		}

		
		/// <summary>
		/// Updates an Entity in the persistent storage using the passed in filter, using transaction if supplied. The action will be performed on the specified containing transaction. 
		/// </summary>
		/// <param name="fields">IEntityFields object which contains the fields to update</param>
		/// <param name="containingTransaction">Transaction that has to be used when the save action is performed by this DAO object.</param>
		/// <param name="updateFilter">Predicate expression which should be used as the update restriction (filter) when performing the update</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// create the query
			IActionQuery updateQuery = DynamicQueryEngine.CreateUpdateDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return this.ExecuteActionQuery(updateQuery, containingTransaction);
		}


		/// <summary>
		/// Creates the and runs single instance retrieval query.
		/// </summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// create the query
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			// No row limit, sort or relations are applied. The single matching row fills
			// fieldsToReturn in place.
			this.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}

		/// <summary>
		/// Creates and runs a multi instance retrieval query.
		/// </summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			// create the query
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, (long)maxNumberOfItemsToReturn, sortClauses, null);
			this.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// collectionToFill must be a UnionItemCollection, or this cast throws. The merge runs
			// only after the rows are read, so the shared UnionItemInstances cache is updated with
			// what this fetch returned.
			HelperClasses.DbUtils.MergeInstancesCollection(LORBEFEN.DaoClasses.UnionItemDAO.UnionItemInstances, (LORBEFEN.CollectionClasses.UnionItemCollection)collectionToFill);		}

		/// <summary>
		/// Creates and runs a multi instance retrieval query.
		/// </summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			// create the query
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, (long)maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			this.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// As above, collectionToFill must be a UnionItemCollection for the cast, and the
			// shared cache is merged only after the rows are read.
			HelperClasses.DbUtils.MergeInstancesCollection(LORBEFEN.DaoClasses.UnionItemDAO.UnionItemInstances, (LORBEFEN.CollectionClasses.UnionItemCollection)collectionToFill);		}


		/// <summary>
		/// Creates and runs the multi row retrieval query.
		/// </summary>
		/// <param name="fieldsToReturn">The fields to return as the select clause.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses for the sort operation.</param>
		/// <param name="selectFilter">The select filter.</param>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// create query
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, (IDbConnection)HelperClasses.DbUtils.CreateConnection(), selectFilter, (long)maxNumberOfItemsToReturn, sortClauses, null);
			// The connection and adapter are created per call, so this path is independent of the
			// caller's transaction.
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, (DbDataAdapter)HelperClasses.DbUtils.CreateDataAdapter());
		}


		/// <summary>
		/// Creates and runs the multi row retrieval query.
		/// </summary>
		/// <param name="fieldsToReturn">The fields to return as the select clause.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses for the sort operation.</param>
		/// <param name="selectFilter">The select filter.</param>
		/// <param name="relations">RelationCollection with relations to walk</param>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// create query
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, (IDbConnection)HelperClasses.DbUtils.CreateConnection(), selectFilter, (long)maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, (DbDataAdapter)HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>
		/// Builds the filter that ties items to a parent union through field index 1. If
		/// unionInstance is null, the expression stays empty, so every callee that uses it matches
		/// all rows in the table.
		/// </summary>
		private IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.UnionEntityBase unionInstance, IEntityFields fieldsToReturn)
		{
			IPredicateExpression toReturn = new PredicateExpression();
			if(unionInstance!=null)
			{
				// Index 1 of the UnionItem fields is compared with the union's RowID. For a union
				// with RowID 7, only items whose field 1 equals 7 are matched.
				toReturn.Add(new FieldCompareValuePredicate(fieldsToReturn[1], ComparisonOperator.Equal, unionInstance.RowID));
			}
			return toReturn;
		}
		/// <summary>
		/// Retrieves all UnionItem objects through the UnionItemInstances field. Field is static so caching is accross the whole application.
		/// </summary>
		public static LORBEFEN.CollectionClasses.UnionItemCollection UnionItemInstances = HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.UnionItemCollection()) as LORBEFEN.CollectionClasses.UnionItemCollection;
	}
}
