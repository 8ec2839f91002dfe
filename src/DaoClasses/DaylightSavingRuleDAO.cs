namespace LORBEFEN.DaoClasses
{
	/// <summary>Implements the DAO class for the entity DaylightSavingRuleEntity.</summary>
	public class DaylightSavingRuleDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public DaylightSavingRuleDAO() : base()
		{
		}
		
		/// <summary>Inserts into the persistent storage the entity represented by the passed in fields parameter.</summary>
		/// <param name="fields">The IEntityFields implementing object which represents the entity to insert into the persistent storage.</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not, specify null.</param>
		public bool AddDaylightSavingRule( SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The connection comes from the containing transaction when one is given, so the
			// insert joins that transaction instead of opening its own.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means the database reported more than zero affected rows. A statement that
			// runs but affects no row returns false rather than throwing.
			bool success = base.ExecuteActionQuery(q, containingTransaction)>0;
			// Output values such as a generated key are copied back into the fields only after at
			// least one row was inserted. On failure the fields keep the values they had before
			// the call.
			if(success)
			{
				// reflect value in primary key fields to outputvalues
				q.ReflectOutputValuesInRelatedFields();
			}
			return success;
		}
		

		/// <summary>Updates the entity data in the persistent storage. The entity data has to be passed in through an IEntityFields implementing object. The new values are updated in the persistent storage. </summary>
		/// <param name="fields">The IEntityFields implementing object which represents the entity in the persistent storage to update and also holds its new values.</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not, specify null.</param>
		public bool UpdateDaylightSavingRule( SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// A fields object with no changed values produces no query at all. The method still
			// reports true, even if no such row exists in storage.
			if(!fields.IsDirty)
			{
				return true;
			}
			
			// build an update filter based on the fields actually present in the fields object passed in.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// fields[0] is taken to be the primary key field, so the order of the fields object
			// matters. The predicate is built without an explicit value, so the comparison takes
			// its value from fields[0] itself. If the key field is not first, the update is
			// matched on the wrong column.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField)fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// When no row matches the key, the affected-row count is zero and the result is false
			// rather than an exception. Callers must check the returned value to notice that
			// nothing was updated.
			return CreateAndRunUpdateQuery(fields, containingTransaction, filter)>0;
		}


		/// <summary>Updates the entity data in the persistent storage. The entity data has to be passed in through an IEntityFields implementing object. The new values are updated in the persistent storage. </summary>
		/// <param name="fields">The IEntityFields implementing object that represents the entity in the persistent storage to update and also holds its new values.</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not, specify null.</param>
		/// <param name="updateRestriction">Predicate expression which will be injected into the executed query. Can be used to create concurrency checks.</param>
		public bool UpdateDaylightSavingRule( SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Not dirty means no query is run and the restriction is never evaluated, so a
			// concurrency check cannot fail on this path.
			if(!fields.IsDirty)
			{
				return true;
			}
			
			// build an update filter based on the fields actually present in the fields object passed in.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// As in the overload without a restriction, fields[0] must be the primary key field.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField)fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// The restriction is added to the same expression as the key comparison, so both must
			// hold for the row to be updated. When a concurrency check here fails, no row is
			// affected and the method returns false.
			filter.Add(updateRestriction);
			return CreateAndRunUpdateQuery(fields, containingTransaction, filter)>0;
		}


		/// <summary>Retrieves into the passed in IEntityFields implementing object the requested fields, one row, from persistent storage where primary key = passed in values.</summary>
		/// <param name="fieldsToFetch">IEntityFields object which contains the requested fields to fetch and which will hold the results of the query.</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not, specify null.</param>
		/// <param name="rowID">PK value 1 which is to be used for the fetch</param>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchDaylightSavingRule( SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, int rowID)
		{
			// The state is set to Fetched before the query runs, so it is already Fetched even if
			// the row does not exist or the query throws. There is no null check, so a null
			// fieldsToFetch fails here before any query is built.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// rowID is compared against fields[0], which is assumed to be the integer primary key
			// field. The filter matches at most one row.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField)fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));		
			// The results are written into fieldsToFetch itself, and the same object is returned.
			// The caller's reference and the return value are therefore the same instance.
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}


		/// <summary>Deletes from the persistent storage the entity represented by the pk values passed in. The PK fields which are in the fields object are used in the filter.</summary>
		/// <param name="fields">The IEntityFields object of which the fields which represent the pk are set</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not, specify null.</param>
		/// <param name="deleteRestriction">Additional filter logic, combined with AND with the pk filter. Specify null if not needed.</param>
		public bool DeleteDaylightSavingRule(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			
			// build pk filter. Only use fields in the fields object which are PK fields
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField)fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			if(deleteRestriction!=null)
			{
				// The extra restriction is joined with AND. A restriction that excludes the row
				// turns the delete into a zero-row statement and a false result.
				filter.AddWithAnd(deleteRestriction);
			}
			// fields[0] both names the target table and carries the key value used in the filter.
			// The result is false when no row was deleted.
			return (CreateAndRunDeleteQuery(fields[0], containingTransaction, filter)>0);
		}

		/// <summary>Retrieves in the passed in IEntityCollection all entities of type 'DaylightSavingRuleEntity' which have to match the predicate passed in.</summary>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not, specify null.</param>
		/// <param name="collectionToFill">The collection to fill with the entities retrieved by this method. The collection contents are cleared first, then filled with the entities which are the result of the executed query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses (expressions) to apply to the data in the persistent data store.</param>
		/// <param name="entityFactoryToUse">Factory to use when materializing entities</param>
		/// <param name="validatorToUse">A validator object which can instruct the materializer to ignore a particular row, duplicate of another row, etc.</param>
		/// <param name="selectFilter">The selection filter i.e. predicate expression for use in the Where clause.</param>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A fresh full field set is created for every call, so the query always selects all
			// columns of the entity.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingRuleEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always true. An empty result, or a collection left empty, is not reported through
			// the return value.
			return true;
		}
		/// <summary>Retrieves in the passed in IEntityCollection all entities of type 'DaylightSavingRuleEntity' which have to match the predicate passed in, including related entities as specified in the RelationCollection objects.</summary>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not, specify null.</param>
		/// <param name="collectionToFill">The collection to fill with the entities retrieved by this method. The collection contents are cleared first, then filled with the entities which are the result of the executed query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses (expressions) to apply to the data in the persistent data store.</param>
		/// <param name="entityFactoryToUse">Factory to use when materializing entities</param>
		/// <param name="validatorToUse">A validator object which can instruct the materializer to ignore a particular row, duplicate of another row, etc.</param>
		/// <param name="selectFilter">The selection filter i.e. predicate expression for use in the Where clause.</param>
		/// <param name="relations">RelationCollection instance with related entities. For the available relations please see the 'Overview of relations' chapter in the documentation.</param>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingRuleEntity);
			// Related tables are joined only to filter and sort. The collection still receives
			// DaylightSavingRule entities only.
			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Always true, whatever the number of rows fetched.
			return true;
		}
		/// <summary>Retrieves in a DataTable the requested fields of entities found in persistent storage matching the filter and with any other options as passed in</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to retrieve, 0 to get all items</param>
		/// <param name="sortClauses">Sort clauses (expressions) to apply to the data in the persistent data store.</param>
		/// <param name="selectFilter">The selection filter i.e. predicate expression for use in the Where clause.</param>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingRuleEntity);
			// This path ignores any transaction and runs on its own connection. It cannot see
			// uncommitted changes made inside a caller's transaction.
			return CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		/// <summary>Retrieves in a DataTable the requested fields of entities found in persistent storage matching the filter and with any other options as passed in. The filter will be extended to include related entities as specified in the RelationCollection objects.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to retrieve, 0 to get all items</param>
		/// <param name="sortClauses">Sort clauses (expressions) to apply to the data in the persistent data store.</param>
		/// <param name="selectFilter">The selection filter i.e. predicate expression for use in the Where clause.</param>
		/// <param name="relations">RelationCollection instance with related entities. For the available relations please see the 'Overview of relations' chapter in the documentation.</param>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingRuleEntity);
			// Like the overload without relations, this runs outside any transaction on a new
			// connection.
			return CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes all entities from persistent storage using the filter and delete action specified</summary>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not. specify null</param>
		/// <param name="deleteFilter">The selection filter i.e. predicate expression for use in the Where clause.</param>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingRuleEntity);
			// fields[0] only names the table to delete from. Which rows are removed is decided
			// entirely by deleteFilter. The returned count is the number of rows the database
			// reported deleted.
			return CreateAndRunDeleteQuery(((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields)fields)[0], containingTransaction, deleteFilter);
		}
		/// <summary>Deletes all entities from persistent storage using the filter and delete action specified using the filter and the relations specified</summary>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not. specify null</param>
		/// <param name="deleteFilter">The selection filter i.e. predicate expression for use in the Where clause.</param>
		/// <param name="relations">Collection of relations which will be used to create joins with related entities in the queries.</param>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingRuleEntity);
			// The relations let the filter refer to joined tables, but rows are still deleted only
			// from the DaylightSavingRule table.
			return CreateAndRunDeleteQuery(((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields)fields)[0], containingTransaction, deleteFilter, relations);
		}

		/// <summary>Updates in persistent storage all entities of type 'DaylightSavingRuleEntity' with the fields in fieldsWithNewValues object which also match the specified filter</summary>
		/// <param name="fieldsWithNewValues">Fields which should receive new values on target entity set. Use MatchedToCurrentValue() method on IEntityFields for fields which will have to be matched to their current value when they are also dirty. </param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not. specify null</param>
		/// <param name="updateFilter">The selection filter i.e. predicate expression for use in the Where clause.</param>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// There is no null check, so a null fieldsWithNewValues fails here. When nothing is
			// dirty, no query runs and 0 is returned, the same as an update that matched no rows.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// Only dirty fields are written, for every row matching updateFilter.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}
		 
		/// <summary>Updates in persistent storage all entities of type 'DaylightSavingRuleEntity' with the fields in fieldsWithNewValues object which also match the specified filter using the relations specified</summary>
		/// <param name="fieldsWithNewValues">Fields which should receive new values on target entity set. Use MatchedToCurrentValue() method on IEntityFields for fields which will have to be matched to their current value when they are also dirty. </param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not. specify null</param>
		/// <param name="updateFilter">The selection filter i.e. predicate expression for use in the Where clause.</param>
		/// <param name="relations">Collection of relations which will be used to create joins with related entities in the queries.</param>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// As in the overload without relations, nothing is sent when no field is dirty, and
			// the result is 0.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}


		/// <summary>Creates and runs the delete query based on the parameters passed in. </summary>
		/// <param name="fieldInTarget">The primary key field of the table which has to be used in the FROM clause of the query.</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not, specify null.</param>
		/// <param name="deleteFilter">A custom filter for use in the WHERE clause</param>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The connection follows the containing transaction when one is given, so the delete
			// commits or rolls back with it.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery actionQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter); 
			// Returns the raw affected-row count. The public callers decide how to interpret it.
			return base.ExecuteActionQuery(actionQuery, containingTransaction);
		}

		/// <summary>Creates and runs the delete query based on the parameters passed in. </summary>
		/// <param name="fieldInTarget">The primary key field of the table which has to be used in the FROM clause of the query.</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not, specify null.</param>
		/// <param name="deleteFilter">A custom filter for use in the WHERE clause</param>
		/// <param name="relations">Collection of relations which will be used to create joins with related entities in the queries.</param>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery actionQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations); 
			return base.ExecuteActionQuery(actionQuery, containingTransaction);
		}

		/// <summary>Creates and runs the update query based on the filter passed in.</summary>
		/// <param name="fields">IEntityFields object with the fields and values to update.</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not, specify null.</param>
		/// <param name="updateFilter">The filter to be used in the WHERE clause</param>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Only the dirty fields of the fields object end up in the SET list. The filter alone
			// decides which rows change.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery actionQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);			
			return base.ExecuteActionQuery(actionQuery, containingTransaction);
		}


		/// <summary>Creates and runs the update query based on the filter and relations passed in.</summary>
		/// <param name="fields">IEntityFields object with the fields and values to update.</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not, specify null.</param>
		/// <param name="updateFilter">The filter to be used in the WHERE clause</param>
		/// <param name="relations">Collection of relations which will be used to create joins with related entities in the queries.</param>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery actionQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);			
			return base.ExecuteActionQuery(actionQuery, containingTransaction);
		}

		/// <summary> Creates and executes a query to retrieve a data from a single entity in an IEntityField implementing object.</summary>
		/// <param name="fieldsToReturn"> IEntityFields object containing the list of fields to be fetched from the databse and the object into which data is to be fetched.</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not. specify null.</param>
		/// <param name="selectFilter">An SelectFilter instance containing the Filter for the Where clause of the query</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A limit of 0 and no sort or relations are passed. The key filter already restricts
			// the result to a single row.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery retrievalQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			// The row's values are loaded into fieldsToReturn in place. Nothing is returned from
			// this method.
			base.ExecuteSingleRowRetrievalQuery(retrievalQuery, containingTransaction, fieldsToReturn);
		}


		/// <summary> Creates and executes a query to retrieve fields in a collection of entities through an Entity Collection.</summary>
		/// <param name="fieldsToReturn"> IEntityFields object containing the list of fields to be fetched from the databse</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not. specify null.</param>
		/// <param name="collectionToFill"> Entity Collection object that will store the fetched entities</param>
		/// <param name="maxNumberOfItemsToReturn">> The maximum number of items that should be returned for the retrieval query. Mainly useful in limiting the resultset for TOP function.</param>
		/// <param name="sortClauses">The order by specifications for the retrieval query. Lets you define the sort order of the resultset</param>
		/// <param name="entityFactoryToUse"> The entity factory that should be used when creating Entity objects. </param>
		/// <param name="selectFilter">An SelectFilter instance containing the Filter for the Where clause of the query</param>
		/// <param name="validatorToUse"> Validator object that can instruct the materializer to ignore a particular row, duplicate of another row, etc.Used in custom projections</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery retrievalQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// Filling happens before the merge below, using the caller's factory and validator.
			// Rows the validator rejects never reach the collection.
			base.ExecuteMultiRowRetrievalQuery(retrievalQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The cast requires collectionToFill to be a DaylightSavingRuleCollection. Any other
			// collection type throws InvalidCastException here, after the query has already filled
			// it. The fetched entities are then merged into the shared static
			// DaylightSavingRuleInstances.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(DaylightSavingRuleInstances, (LORBEFEN.CollectionClasses.DaylightSavingRuleCollection)collectionToFill); 
		}

		/// <summary> Creates and executes a query to retrieve fields in a collection of entities through an Entity Collection.Uses relations to create join queries to include multiple/other/related entities in the collection.</summary>
		/// <param name="fieldsToReturn"> IEntityFields object containing the list of fields to be fetched from the databse</param>
		/// <param name="containingTransaction">A possibly containing transaction if this action has to be executed in a transaction. If not. specify null.</param>
		/// <param name="collectionToFill"> Entity Collection object that will store the fetched entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned for the retrieval query. Mainly useful in limiting the resultset for TOP function.</param>
		/// <param name="sortClauses">The order by specifications for the retrieval query. Lets you define the sort order of the resultset</param>
		/// <param name="entityFactoryToUse"> The entity factory that should be used when creating Entity objects. </param>
		/// <param name="selectFilter">An SelectFilter instance containing the Filter for the Where clause of the query</param>
		/// <param name="validatorToUse"> Validator object that can instruct the materializer to ignore a particular row, duplicate of another row, etc.Used in custom projections</param>
		/// <param name="relations"> Collection Referential Constraints that define the relations between this table and other tables in the database. Used to create join queries. To be passed as null if not used.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This join overload passes a different flag value than the data-table join overload
			// does. Each call keeps its own value.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery retrievalQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(retrievalQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The same cast and merge as in the overload without relations apply here, so every
			// fetch through either GetMulti ends up in the shared instances collection.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(DaylightSavingRuleInstances, (LORBEFEN.CollectionClasses.DaylightSavingRuleCollection)collectionToFill); 
		}
		
		/// <summary> Creates and executes a query to retrieve all fields from a single entity into a datatable.</summary>
		/// <param name="fieldsToReturn"> IEntityFields object containing the list of fields to be fetched from the databse</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned for the retrieval query. Mainly useful in limiting the resultset for TOP function.</param>
		/// <param name="sortClauses">The order by specifications for the retrieval query. Lets you define the sort order of the resultset</param>
		/// <param name="selectFilter">An SelectFilter instance containing the Filter for the Where clause of the query</param>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// CreateConnection is used instead of the transaction-aware lookup, because this
			// method takes no transaction. A limit of 0 returns all rows.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery retrievalQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// A new data adapter is created for each call, and the DataTable is filled from this
			// query only.
			return base.ExecuteMultiRowDataTableRetrievalQuery(retrievalQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary> Creates and executes a query to retrieve all fields from a single entity into a datatable.Uses relations to create join queries to include multiple/other/related entities in the collection.</summary>
		/// <param name="fieldsToReturn"> IEntityFields object containing the list of fields to be fetched from the databse</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items that should be returned for the retrieval query. Mainly useful in limiting the resultset for TOP function.</param>
		/// <param name="sortClauses">The order by specifications for the retrieval query. Lets you define the sort order of the resultset</param>
		/// <param name="selectFilter">An SelectFilter instance containing the Filter for the Where clause of the query</param>
		/// <param name="relations"> Collection Referential Constraints that define the relations between this table and other tables in the database. Used to create join queries. To be passed as null if not used.</param>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Again this uses its own connection and no transaction. The relations only widen what
			// the filter and sort can reference.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery retrievalQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			// The DataTable holds raw rows. Nothing here is merged into
			// DaylightSavingRuleInstances, unlike the entity-collection paths.
			return base.ExecuteMultiRowDataTableRetrievalQuery(retrievalQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Container for the fetched DaylightSavingRule instances, registered through AddInstancesCollection.</summary>
		public static LORBEFEN.CollectionClasses.DaylightSavingRuleCollection DaylightSavingRuleInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.DaylightSavingRuleCollection()) as LORBEFEN.CollectionClasses.DaylightSavingRuleCollection;
	}
}
