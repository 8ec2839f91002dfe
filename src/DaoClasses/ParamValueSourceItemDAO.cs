using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.DaoClasses
{

	/// <summary>
	/// Generic DAO object for the ParamValueSourceItem Entity. Contains the User Defined CRUD Actions
	/// </summary>
	public class ParamValueSourceItemDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{

		#region Class Constructors

		/// <summary>
		/// CTor
		/// </summary>
		public ParamValueSourceItemDAO() : base()
		{
		}

		
		#endregion

		#region Methods

		
		/// <summary>
		/// Persists a new ParamValueSourceItem Entity to the persistent storage medium
		/// </summary>
		/// <param name="fields">IEntityFields containing the values of the fields in the target entity.</param>
		/// <param name="containingTransaction">IN - The transaction the Add should run within, or null if it shouldn't run in a transaction</param>
		/// <returns>Returns true if the insert action succeeded, otherwise false.</returns>
		public bool AddParamValueSourceItem(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				// A null fields object is rejected before any query is built, so no connection is
				// opened for it.
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Create the IActionQuery instance which will insert the element

			IActionQuery insertQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));

			// Execute the query
			bool success = (this.ExecuteActionQuery(insertQuery, containingTransaction) > 0);
			// Values produced by the database during the insert are copied back into the fields
			// only when at least one row was inserted. A failed insert leaves the fields as they
			// were passed.
			if(success)
			{
				// Reflect the values back into the related fields from the query
				insertQuery.ReflectOutputValuesInRelatedFields();
			}
			// return the result of the query execution
			return success;
		}
		
		/// <summary>
		/// Update an existing ParamValueSourceItem Entity in the persistent storage medium
		/// </summary>
		/// <param name="fields">IEntityFields containing the values of the fields in the target entity.</param>
		/// <param name="containingTransaction">IN - The transaction the Update should run within, or null if it shouldn't run in a transaction</param>
		/// <returns>Returns true if the update action succeeded, otherwise false.</returns>
		public bool UpdateParamValueSourceItem(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// When no field is dirty, no query runs and true comes back. True here does not prove
			// that the row exists in storage.
			if(!fields.IsDirty)
			{
				return true;
			}
			// Create EntityField Expressions necessary to update the element

			IPredicateExpression updateFilter = new PredicateExpression();
			// No comparison value is passed, so the predicate takes its value from the field
			// object itself. fields[0] must therefore hold the key of the row to update, or the
			// wrong row or no row is matched.
			updateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));

			// False means no row matched the key. This happens when the row was removed in the
			// meantime or the key field holds a value not present in the table.
			return this.CreateAndRunUpdateQuery(fields, containingTransaction, updateFilter) > 0;
		}


		/// <summary>
		/// Update an existing ParamValueSourceItem Entity in the persistent storage medium
		/// </summary>
		/// <param name="fields">IEntityFields containing the values of the fields in the target entity.</param>
		/// <param name="containingTransaction">IN - The transaction the Update should run within, or null if it shouldn't run in a transaction</param>
		/// <param name="updateRestriction">Predicate to use as an update filter</param>
		public bool UpdateParamValueSourceItem(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			if(!fields.IsDirty)
			{
				return true;
			}
			// Create EntityField Expressions necessary to update the element

			IPredicateExpression updateFilter = new PredicateExpression();
			// The key predicate is built from fields[0] in the same way as the two-argument
			// overload, so the key must be set in the fields object.
			updateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// Add on a PredicateExpression joins with AND, so the restriction can only stop the
			// update, never widen it beyond the keyed row. If the restriction excludes the row,
			// the result is false, the same as for a missing row.
			updateFilter.Add(updateRestriction);

			// Only dirty fields are written, and the row count decides the boolean result. A count
			// of 0 gives false.
			return this.CreateAndRunUpdateQuery(fields, containingTransaction, updateFilter) > 0;
		}


		/// <summary>
		/// Retrieve a ParamValueSourceItem entity, using it's Primary Key value 
		/// </summary>
		/// <param name="rowID">Primary Key Value used to retrieve the Entity</param>
		/// <param name="fieldsToFetch">IEntityFields that contains the values of the fields of the target entity to be fetched. 
		/// It also indicates if the fields require a transaction when updating themselves during Lazy Loading.</param>
		/// <param name="containingTransaction">IN - An existing transaction within which this query should run or Nothing</param>
		/// <returns>Returns the IEntityFields object containing the requested Entity's value(s).</returns>
		public IEntityFields FetchParamValueSourceItem(IEntityFields fieldsToFetch, ITransaction containingTransaction, int rowID)
		{
			// The state is set to Fetched before the query runs. It stays Fetched even when no row
			// has the given rowID, so callers cannot rely on the state to tell whether a row was
			// found.
			fieldsToFetch.State = EntityState.Fetched;

			// Create an Expression object List to contain the Predicates needed to retrieve the element

			IPredicateExpression selectFilter = new PredicateExpression();
			// The rowID is compared with the first field of the fields object. That field has to
			// be the primary key for this lookup to return the intended row.
			selectFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));

			// Create the IRetrievalQuery instance which will retrieve the element

			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			
			// The same object passed in is returned, filled in place. When no row matches, it
			// still comes back and is not null.
			return fieldsToFetch;
		}


		/// <summary>
		/// Deletes an existing ParamValueSourceItem Entity from the persistent storage medium
		/// </summary>
		/// <param name="fields">IEntityFields containing the values of the fields for the entity which has to be deleted.</param>
		/// <param name="containingTransaction">IN - The transaction the Delete should run within, or null if it shouldn't run in a transaction</param>
		/// <param name="deleteRestriction">Additional criteria to add to the Delete query. Pass null if no additional criteria are required.</param>
		/// <returns>Returns true if the delete action succeeded, otherwise false.</returns>
		public bool DeleteParamValueSourceItem(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Create the IActionQuery necessary to update the element

			IPredicateExpression updateFilter = new PredicateExpression();
			// As with the update, the value compared comes from fields[0] itself, so the key must
			// be set before calling.
			updateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(deleteRestriction != null)
			{
				// The optional restriction is ANDed onto the key predicate. A row that fails it is
				// not deleted, and the method then returns false.
				updateFilter.AddWithAnd(deleteRestriction);
			}

			// fields[0] only names the target table for the delete. The rows removed are decided
			// by the filter, which matches at most the one keyed row.
			return this.CreateAndRunDeleteQuery(fields[0], containingTransaction, updateFilter) > 0;
		}



		/// <summary>
		/// Retrieve a ParamValueSourceItem entity, using the Unique Contraint Index IX_ParamValueSourceItem on: FunctoidID, ParamCode
		/// </summary>
		/// <returns>Returns the IEntityFields object containing the requested Entity's value(s).</returns>
		public IEntityFields FetchParamValueSourceItemUsingUCFunctoidIDParamCode(ITransaction containingTransaction, int functoidID, int paramCode)
		{
			// Fetch using entity fields as there are almost always UC Indexes present in an entity
			IEntityFields fieldsToFetch = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);

			// Create an expression object to contain the filter criteria
			IPredicateExpression selectFilter = new PredicateExpression();
			// Both predicates are ANDed. Together they match the unique index on FunctoidID and
			// ParamCode, so at most one row can qualify.
			selectFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[(int)ParamValueSourceItemFieldIndex.FunctoidID], ComparisonOperator.Equal, functoidID));
			selectFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[(int)ParamValueSourceItemFieldIndex.ParamCode], ComparisonOperator.Equal, paramCode));

			// Create the IRetrievalQuery instance which will retrieve the entity. This DAO method opens a connection automatically
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);

			// A new fields object is built and returned on every call, even when no row has this
			// FunctoidID and ParamCode. The caller must check the fetched values rather than test
			// for null.
			return fieldsToFetch;
		}

		/// <summary>
		/// Retrieve a ParamValueSourceItem entity collection, using the given parameters. These parameters will generate the WHERE clause which defines which entities to retrieve.
		/// </summary>
		/// <param name="collectionToFill">IEntityCollection to be filled with objects. Should be a typed collection object which supports Add(IEntity)</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned. Set to 0 to opt out. </param>
		/// <param name="sortClauses">one or more ascending/descending clauses, or null </param>
		/// <param name="entityFactoryToUse">IEntityFactory instance to use. Is typically an instance to the same Entity you are trying to load.</param>
		/// <param name="containingTransaction">IN - An existing transaction within which this query should run or Nothing</param>
		/// <param name="validatorToUse">IN - The validator to be used</param>
		/// <param name="filter">A custom expression filter to limit queried values. Do not pass any relation object it will be overriden.</param>
		/// <param name="functoidInstance">requires a reference to the calculation via foreign key Functoid</param>
		/// <param name="sourceItemInstance">requires a reference to the calculation via foreign key SourceItem</param>
		/// <Remarks>
		/// <br /><br />
		/// For limiting memory usage the parameter 'maxNumberOfItemsToReturn' isn't used
		/// for filling the passed collection, however it is used on the query produced. This way a query will get the <i>most recent</i> 'n' elements
		/// but will not fill the collection passed with more than 'n' elements, which would create the impression that there were only n + x entities present.
		/// Example: a table contains 8 entities. To fetch the most recent 5 using paging, you specify maxNumberOfItemsToReturn = 5 so the query
		/// will only return the most recent 5 entities. If you also would set the collection's limit to 5, the collection would then indicate there
		/// are only 5 entities in the table, which isn't true. 
		/// </Remarks>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance)
		{
			IEntityFields fieldsReturned = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);
			// With both foreign-key instances null, the filter starts empty. Only the optional
			// filter argument then limits the rows, and if that is null too, the whole table is
			// read.
			IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(functoidInstance, sourceItemInstance, fieldsReturned);
			if(filter != null)
			{
				// The caller's filter is ANDed onto the foreign-key predicates, so it can only
				// narrow the result and never widen it past the given Functoid or SourceItem.
				selectFilter.AddWithAnd(filter);
			}
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsReturned, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// The result is always true. A failed query surfaces as an exception from the query
			// execution, not as false.
			return true;
		}
		
		/// <summary>
		/// Retrieve a ParamValueSourceItem entity collection using the filter passed.
		/// </summary>
		/// <param name="collectionToFill">IEntityCollection to be filled with objects. Should be a typed collection object which supports Add(IEntity)</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned. Set to 0 to opt out. </param>
		/// <param name="sortClauses">one or more ascending/descending clauses, or null </param>
		/// <param name="entityFactoryToUse">IEntityFactory instance to use. Is typically an instance to the same Entity you are trying to load.</param>
		/// <param name="containingTransaction">IN - An existing transaction within which this query should run or Nothing</param>
		/// <param name="validatorToUse">IN - The validator to be used</param>
		/// <param name="selectFilter">A custom expression filter to limit queried values. Do not pass any relation object it will be overriden.</param>
		/// <Remarks>
		/// <br /><br />
		/// For limiting memory usage the parameter 'maxNumberOfItemsToReturn' isn't used
		/// for filling the passed collection, however it is used on the query produced. This way a query will get the <i>most recent</i> 'n' elements
		/// but will not fill the collection passed with more than 'n' elements, which would create the impression that there were only n + x entities present.
		/// Example: a table contains 8 entities. To fetch the most recent 5 using paging, you specify maxNumberOfItemsToReturn = 5 so the query
		/// will only return the most recent 5 entities. If you also would set the collection's limit to 5, the collection would then indicate there
		/// are only 5 entities in the table, which isn't true. 
		/// </Remarks>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			IEntityFields fieldsReturned = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);
			// The filter is passed through unchanged. With no foreign-key predicates added, the
			// caller alone decides which rows are read.
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsReturned, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}


		/// <summary>
		/// Retrieve a ParamValueSourceItem entity collection using a relation object, which will be the connector from the entity to fetch to the entity pointed to by the relation object.
		/// </summary>
		/// <param name="collectionToFill">IEntityCollection to be filled with objects. Should be a typed collection object which supports Add(IEntity)</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned. Set to 0 to opt out. </param>
		/// <param name="sortClauses">one or more ascending/descending clauses, or null </param>
		/// <param name="entityFactoryToUse">IEntityFactory instance to use. Is typically an instance to the same Entity you are trying to load.</param>
		/// <param name="containingTransaction">IN - An existing transaction within which this query should run or Nothing</param>
		/// <param name="validatorToUse">IN - The validator to be used</param>
		/// <param name="relations">RelationCollection object which will be the connector from the entity to fetch to the entity pointed to by the 'root' object. Pass null to opt out.</param>
		/// <param name="selectFilter">A custom expression filter to limit queried values. Do not pass any relation object it will be overriden.</param>
		/// <Remarks>
		/// <br /><br />
		/// For limiting memory usage the parameter 'maxNumberOfItemsToReturn' isn't used
		/// for filling the passed collection, however it is used on the query produced. This way a query will get the <i>most recent</i> 'n' elements
		/// but will not fill the collection passed with more than 'n' elements, which would create the impression that there were only n + x entities present.
		/// Example: a table contains 8 entities. To fetch the most recent 5 using paging, you specify maxNumberOfItemsToReturn = 5 so the query
		/// will only return the most recent 5 entities. If you also would set the collection's limit to 5, the collection would then indicate there
		/// are only 5 entities in the table, which isn't true. 
		/// </Remarks>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsReturned = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);
			// The relations are handed to the query engine with the filter, so the filter may
			// refer to fields of the joined entities. The result is still always true.
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsReturned, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary>
		/// Retrieve a ParamValueSourceItem resultset, use sparingly and when there's no other option!
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned. Set to 0 to opt out. </param>
		/// <param name="sortClauses">one or more ascending/descending clauses, or null </param>
		/// <param name="selectFilter">The select filter.</param>
		/// <returns>Returns a datatable object with the requested Entity's values. If no such row exists, the DataTable object will be empty (no rows), but it will
		/// still have the columns in the result set.</returns>
		/// <Remarks>
		/// USE WITH CAUTION. This method is made available to enable the use of, for example, datatable-binding in the Presentation Layer. It is advised against
		/// using this method for 'normal' data fetch-work in code.
		/// </Remarks>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// Create the fields object to pass to the query execution engine
			IEntityFields fieldsReturned = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);
			// This path ignores transactions. It opens its own connection through
			// DbUtils.CreateConnection, so it does not see changes that are not yet committed in a
			// caller's transaction.
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsReturned, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		
		/// <summary>
		/// Retrieve a ParamValueSourceItem resultset using table joins, use sparingly and when there's no other option!
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned. Set to 0 to opt out. </param>
		/// <param name="sortClauses">one or more ascending/descending clauses, or null </param>
		/// <param name="relations">RelationCollection object which will be the connector from the entity to fetch to the entity pointed to by the 'root' object. Pass null to opt out.</param>
		/// <param name="selectFilter">A custom expression filter to limit queried values. Do not pass any relation object it will be overriden.</param>
		/// <returns>Returns a datatable object with the requested Entity's values. If no such row exists, the DataTable object will be empty (no rows), but it will
		/// still have the columns in the result set.</returns>
		/// <Remarks>
		/// USE WITH CAUTION. This method is made available to enable the use of, for example, datatable-binding in the Presentation Layer. It is advised against
		/// using this method for 'normal' data fetch-work in code.
		/// </Remarks>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// Create the fields object to pass to the query execution engine
			IEntityFields fieldsReturned = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);
			// Like the overload without relations, this opens a separate connection and runs
			// outside any transaction the caller holds.
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsReturned, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>
		/// Deletes multiple rows from the persistent storage medium using the foreign keys passed.
		/// </summary>
		/// <param name="containingTransaction">IN - The transaction the Delete should run within, or null if it shouldn't run in a transaction</param>
		/// <param name="functoidInstance">requires a reference to the calculation via foreign key Functoid</param>
		/// <param name="sourceItemInstance">requires a reference to the calculation via foreign key SourceItem</param>
		/// <returns>The amount of rows affected by the delete action.</returns>
		public int DeleteMulti(ITransaction containingTransaction, LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance)
		{
			IEntityFields fieldsReturned = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);
			// The filter compares FunctoidID and SourceItemID with the RowID of the instances
			// passed. A row must match every instance that was given.
			IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(functoidInstance, sourceItemInstance, fieldsReturned);
			// If both functoidInstance and sourceItemInstance are null, the filter holds no
			// predicates. The delete is then not narrowed by any foreign key and acts on every row
			// of the table.
			return this.CreateAndRunDeleteQuery(fieldsReturned[0], containingTransaction, selectFilter);
		}


		/// <summary>
		/// Deletes multiple rows from the persistent storage medium using the filter passed.
		/// </summary>
		/// <param name="containingTransaction">IN - The transaction the Delete should run within, or null if it shouldn't run in a transaction</param>
		/// <param name="deleteFilter">Contains the filter to base the Delete upon</param>
		/// <returns>The amount of rows affected by the delete action.</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fieldsReturned = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);
			// The filter is passed as given. fieldsReturned[0] only names the target table, and
			// the returned value is the number of rows removed.
			return this.CreateAndRunDeleteQuery(fieldsReturned[0], containingTransaction, deleteFilter);
		}


		/// <summary>
		/// Deletes multiple rows from the persistent storage medium using the filter and relations passed.
		/// </summary>
		/// <param name="containingTransaction">IN - The transaction the Delete should run within, or null if it shouldn't run in a transaction</param>
		/// <param name="deleteFilter">Contains the filter to base the Delete upon</param>
		/// <param name="relations">The set of relations indicating the relations between the target entity and other entities. Pass null if no relations are necessary</param>
		/// <returns>The amount of rows affected by the delete action.</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields fieldsReturned = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);
			// The relations let the delete filter test fields of related entities, but only rows
			// of this entity's table are deleted.
			return this.CreateAndRunDeleteQuery(fieldsReturned[0], containingTransaction, deleteFilter, relations);
		}


		/// <summary>
		/// Updates multiple rows in the persistent storage medium found using the foreign keys passed
		/// </summary>
		/// <param name="fieldsWithNewValues">IEntityFields containing the new values of the fields in the target entity.</param>
		/// <param name="containingTransaction">IN - The transaction the Update should run within, or null if it shouldn't run in a transaction</param>
		/// <param name="functoidInstance">requires a reference to the calculation via foreign key Functoid</param>
		/// <param name="sourceItemInstance">requires a reference to the calculation via foreign key SourceItem</param>
		/// <returns>The amount of rows affected by the Update action.</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance)
		{
			// Unlike the single-row update, there is no null check here, so a null
			// fieldsWithNewValues fails on this property access. When nothing is dirty, the result
			// is 0 and no query is sent.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			IEntityFields fieldsReturned = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);
			// With both instances null this filter is empty, so the new values are written to
			// every row of the table.
			IPredicateExpression filter = this.CreateFilterUsingForeignKeys(functoidInstance, sourceItemInstance, fieldsReturned);
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, filter);
		}

		/// <summary>
		/// Updates multiple rows in the persistent storage medium found using the filter passed
		/// </summary>
		/// <param name="fieldsWithNewValues">IEntityFields containing the new values of the fields in the target entity.</param>
		/// <param name="containingTransaction">IN - The transaction the Update should run within, or null if it shouldn't run in a transaction</param>
		/// <param name="updateFilter">Expression which defines what rows are to be updated in the persistent storage.</param>
		/// <returns>The amount of rows affected by the Update action.</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// When nothing is dirty, the result is 0 and no query runs. Otherwise only dirty
			// fields are written to every row the filter matches.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}


		/// <summary>
		/// Updates multiple rows in the persistent storage medium found using the filter and relations passed
		/// </summary>
		/// <param name="fieldsWithNewValues">IEntityFields containing the new values of the fields in the target entity.</param>
		/// <param name="containingTransaction">IN - The transaction the Update should run within, or null if it shouldn't run in a transaction</param>
		/// <param name="updateFilter">Expression which defines what rows are to be updated in the persistent storage.</param>
		/// <param name="relations">The set of relations indicating the relations between the target entity and other entities. Pass null if no relations are necessary</param>
		/// <returns>The amount of rows affected by the Update action.</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// The relations allow the update filter to refer to related entities. The update
			// itself writes only to this entity's table.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}

		#endregion

		#region Class Implementation

		#region Helper Methods for Generated Code

		/// <summary>
		/// Creates the delete Query object and runs it, which means the first field in the fields object passed will be the target of the delete
		/// </summary>
		/// <param name="fieldInTarget">The targeted field to base the delete on</param>
		/// <param name="containingTransaction">IN - The transaction the query should run in. Specify null to run a query outside a transaction</param>
		/// <param name="deleteFilter">Filter defining which entities should be deleted</param>
		/// <returns>Amount of rows affected</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// The connection choice is delegated to DetermineConnectionToUse with the same
			// transaction that ExecuteActionQuery receives, so building and running the query stay
			// on one transaction.
			IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return this.ExecuteActionQuery(deleteQuery, containingTransaction);
		}

		/// <summary>
		/// Creates the delete Query object and runs it, which means the first field in the fields object passed will be the target of the delete
		/// </summary>
		/// <param name="fieldInTarget">The targeted field to base the delete on</param>
		/// <param name="containingTransaction">IN - The transaction the query should run in. Specify null to run a query outside a transaction</param>
		/// <param name="deleteFilter">Filter defining which entities should be deleted</param>
		/// <param name="relations">The set of relations indicating the relations between the target entity and other entities. Pass null if no relations are necessary</param>
		/// <returns>Amount of rows affected</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			// Same pairing of connection and transaction as the overload without relations, with
			// the relations added to the delete query.
			IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return this.ExecuteActionQuery(deleteQuery, containingTransaction);
		}
		

		/// <summary>
		/// Creates and runs an update query, using the passed parameters.
		/// </summary>
		/// <param name="fields">IEntityFields object with the fields to update. Only dirty fields will be updated</param>
		/// <param name="containingTransaction">IN - The transaction the query should run in. Specify null to run a query outside a transaction</param>
		/// <param name="updateFilter">Filter which defines which entities to update in the persistent storage.</param>
		/// <returns>Amount of rows affected</returns>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// Only dirty fields of the passed object end up in the SET list. The filter alone
			// decides which rows are changed.
			IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return this.ExecuteActionQuery(updateQuery, containingTransaction);
		}

		/// <summary>
		/// Creates and runs an update query, using the passed parameters.
		/// </summary>
		/// <param name="fields">IEntityFields object with the fields to update. Only dirty fields will be updated</param>
		/// <param name="containingTransaction">IN - The transaction the query should run in. Specify null to run a query outside a transaction</param>
		/// <param name="updateFilter">Filter which defines which entities to update in the persistent storage.</param>
		/// <param name="relations">The set of relations indicating the relations between the target entity and other entities. Pass null if no relations are necessary</param>
		/// <returns>Amount of rows affected</returns>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// As the update overload above, with relations joined in so that the filter can test
			// related entities.
			IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return this.ExecuteActionQuery(updateQuery, containingTransaction);
		}
		

		/// <summary>
		/// Creates and runs a single retrieval query.
		/// </summary>
		/// <param name="fieldsToReturn">IEntityFields containing the values of the fields of the target entity object</param>
		/// <param name="containingTransaction">IN - An existing transaction within which this query should run or Nothing</param>
		/// <param name="selectFilter">Predicate which defines the filter for the Select query</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// Create the IRetrievalQuery instance which will retrieve the object

			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, (ISortExpression)null, (IGroupByCollection)null);

			// Execute the query and reflect back the fetched fields
			this.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}


		/// <summary>
		/// Creates and runs a multi-row retrieval query.
		/// </summary>
		/// <param name="fieldsToReturn">IEntityFields object with the fields asked for by the caller</param>
		/// <param name="containingTransaction">IN - An existing transaction within which this query should run or Nothing</param>
		/// <param name="collectionToFill">Collection which will be used for buffering the returned rows</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned. Set to 0 to opt out. </param>
		/// <param name="sortClauses">one or more ascending/descending clauses, or null</param>
		/// <param name="entityFactoryToUse">IEntityFactory instance which is used to produce new objects to store the retrieved rows in</param>
		/// <param name="selectFilter">Predicate which defines the filter for the Select query</param>
		/// <param name="validatorToUse">IN - The validator to be used</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			// create the select query to fetch the results.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
			// run the query
			this.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Merging happens only after the fetch returns. If the query throws, the shared
			// instances collection is left unchanged. The cast throws InvalidCastException when
			// collectionToFill is any IEntityCollection other than a
			// ParamValueSourceItemCollection, so callers must pass that type even though the
			// parameter is declared more loosely.
			HelperClasses.DbUtils.MergeInstancesCollection(ParamValueSourceItemInstances, (CollectionClasses.ParamValueSourceItemCollection)collectionToFill);
		}

		/// <summary>
		/// Creates and runs a multi-row retrieval query. This method allows for joins.
		/// </summary>
		/// <param name="fieldsToReturn">IEntityFields object with the fields asked for by the caller</param>
		/// <param name="containingTransaction">IN - An existing transaction within which this query should run or Nothing</param>
		/// <param name="collectionToFill">Collection which will be used for buffering the returned rows</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned. Set to 0 to opt out. </param>
		/// <param name="sortClauses">one or more ascending/descending clauses, or null</param>
		/// <param name="entityFactoryToUse">IEntityFactory instance which is used to produce new objects to store the retrieved rows in</param>
		/// <param name="selectFilter">Predicate which defines the filter for the Select query</param>
		/// <param name="validatorToUse">IN - The validator to be used</param>
		/// <param name="relations">The set of relations indicating the relations between the target entity and other entities. Pass null if no relations are necessary</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			// create the select query to fetch the results.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, (IGroupByCollection)null);
			// run the query
			this.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same rule as the overload without relations. Rows fetched through a join are merged
			// into the shared instances collection too, and collectionToFill must be a
			// ParamValueSourceItemCollection or the cast throws.
			HelperClasses.DbUtils.MergeInstancesCollection(ParamValueSourceItemInstances, (CollectionClasses.ParamValueSourceItemCollection)collectionToFill);
		}


		/// <summary>
		/// Creates and runs a multi-row retrieval query into a datatable.
		/// </summary>
		/// <param name="fieldsToReturn">IEntityFields object with the fields asked for by the caller</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned. Set to 0 to opt out. </param>
		/// <param name="sortClauses">one or more ascending/descending clauses, or null</param>
		/// <param name="selectFilter">Predicate which defines the filter for the Select query</param>
		/// <returns>Requested resultset in a System.Data.datatable object. If no rows were found, the datatable will be empty.</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// create the select query to fetch the results.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, (IGroupByCollection)null);
			// run the query
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>
		/// Creates and runs a multi-row retrieval query into a datatable. This method allows for joins.
		/// </summary>
		/// <param name="fieldsToReturn">IEntityFields object with the fields asked for by the caller</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned. Set to 0 to opt out. </param>
		/// <param name="sortClauses">one or more ascending/descending clauses, or null</param>
		/// <param name="selectFilter">Predicate which defines the filter for the Select query</param>
		/// <param name="relations">The set of relations indicating the relations between the target entity and other entities. Pass null if no relations are necessary</param>
		/// <returns>Requested resultset in a System.Data.datatable object. If no rows were found, the datatable will be empty.</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// create the select query to fetch the results.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, (IGroupByCollection)null);
			// run the query
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, HelperClasses.DbUtils.CreateDataAdapter());
		}
		
		/// <summary>
		/// Creates a unique filter based on the foreign keys of the referenced supertype and subtype entity
		/// </summary>
		/// <param name="functoidInstance">requires a reference to the calculation via foreign key Functoid</param>
		/// <param name="sourceItemInstance">requires a reference to the calculation via foreign key SourceItem</param>
		/// <param name="fieldsReturned">Fields of the targeted entity</param>
		private IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance, IEntityFields fieldsReturned)
		{
			// Predicates added to this expression are joined with AND. Every foreign key that is
			// given narrows the match, and none given leaves it empty.
			IPredicateExpression selectFilter = new PredicateExpression();
            
            if(functoidInstance != null)
            {
                // The comparison uses the RowID of the Functoid instance. That instance must
                // already carry its key, or no rows match.
                selectFilter.Add(new FieldCompareValuePredicate(fieldsReturned[(int)ParamValueSourceItemFieldIndex.FunctoidID], ComparisonOperator.Equal, functoidInstance.RowID));
            }
            if(sourceItemInstance != null)
            {
                // The comparison uses the RowID of the SourceItem instance, ANDed with the
                // Functoid predicate when both instances are given.
                selectFilter.Add(new FieldCompareValuePredicate(fieldsReturned[(int)ParamValueSourceItemFieldIndex.SourceItemID], ComparisonOperator.Equal, sourceItemInstance.RowID));
            }
			return selectFilter;
		}

		#endregion

        /// <summary>
        /// This static collection is shared by every instance of this DAO and by every thread. Each
        /// multi-row fetch into a collection merges its results into it through
        /// DbUtils.MergeInstancesCollection. The "as" cast leaves the field null if
        /// AddInstancesCollection hands back anything other than a ParamValueSourceItemCollection.
        /// </summary>
        public static LORBEFEN.CollectionClasses.ParamValueSourceItemCollection ParamValueSourceItemInstances = HelperClasses.DbUtils.AddInstancesCollection(new CollectionClasses.ParamValueSourceItemCollection()) as CollectionClasses.ParamValueSourceItemCollection;

		#endregion

	}
}
