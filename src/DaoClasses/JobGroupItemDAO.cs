namespace LORBEFEN.DaoClasses
{
	/// <summary>DAO class for the table 'ICM_JobGroupItem'. Methods in this class unify(merge) fetch/save/update etc. logic for the targeted table and can offer services to inheriting DAO classes</summary>
	public class JobGroupItemDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary> CTor</summary>
		public JobGroupItemDAO() : base()
		{
		}


		/// <summary>Adds a new entity of the type 'JobGroupItem' to persistent storage, including any subtype-tables. Has no return value, and model changes (new values for fields which have database generates values, like identity fields at database level) are not made visible to the caller.
		/// See overload AddJobGroupItem(IEntityFields fields, ITransaction containingTransaction, out IValidator validator) for a version which returns all changed values back to the called code.</summary>
		/// <param name="fields">Fields objects with values to use in insert query.</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public bool AddJobGroupItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// A null field set cannot produce an insert, so the method fails fast before a
			// connection is chosen.
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// The connection comes from the transaction when one is passed in. Otherwise DbUtils
			// decides which connection to use.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery insertQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means the insert affected at least one row. A return of zero is reported as
			// false, and in that case no output values are copied back.
			bool toReturn = this.ExecuteActionQuery(insertQuery, containingTransaction) > 0;
			if(toReturn)
			{
				// Database generated values can only be read from the TargetPerEntityDao object which we don't
				// have access to. Call ReflectOutputValuesInRelatedFields on the insertQuery object so it becomes aware 
				// of the 'output' parameter values and it can reflect those output values into its related object, which is 
				// the fields object.
				insertQuery.ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}


		/// <summary>Updates the entity in persistent storage, all actions are performed using the (">passed in) transaction. If the entity has no TrackedChanges, the update query is not executed.</summary>
		/// <param name="fields">Fields objects with new values and new state. Any field which is not dirty (contains updated value) will not be updated.</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <returns>true if the entity was updated in persistent storage, false if there was nothing to update or the update failed</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public bool UpdateJobGroupItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// With no dirty fields there is nothing to send. The method reports true here, even
			// though no row was touched and no query ran.
			if(!fields.IsDirty)
			{
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateRestriction = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The predicate is built without an explicit value, so it compares field 0, the
			// primary key, with the value currently held in that field. The update therefore
			// targets only the row whose key is in fields.
			updateRestriction.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			return CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction)>0;
		}


		/// <summary>Updates the entity in persistent storage, all actions are performed using the (">passed in) transaction. If the entity has no TrackedChanges, the update query is not executed.</summary>
		/// <param name="fields">Fields objects with new values and new state. Any field which is not dirty (contains updated value) will not be updated.</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="updateRestriction">predicate expression to use as filter for the update</param>
		/// <returns>true if the update succeeded, false otherwise</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside. Inspect the inner exception of the thrown exception to inspect the actual SQL error.</exception>
		public bool UpdateJobGroupItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// With no dirty fields no query runs, and the method reports true just as the
			// single-argument overload does.
			if(!fields.IsDirty)
			{
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression fullRestriction = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The primary key comparison always comes first, and the caller's restriction is added
			// after it with AND. The restriction can only narrow the single-row update; it can
			// never widen it to other rows.
			fullRestriction.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// If updateRestriction does not hold for the row, zero rows are updated and the method
			// returns false.
			fullRestriction.Add(updateRestriction);
			return CreateAndRunUpdateQuery(fields, containingTransaction, fullRestriction)>0;
		}


		/// <summary>Retrieves the requested entity from persistent storage using the specified fieldcollection to determine what to fetch into the fields.</summary>
		/// <param name="fieldsToFetch">The fields to fetch, updated with new values for fields in the entity. Required is a pk.</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="rowID">PK value 1 of the entity to fetch</param>
		/// <returns>the fields</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchJobGroupItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, System.Int32 rowID)
		{
			// Clear state of fields as it MAY be dirty. This will prevent issues with e.g. concurrency checks, if using typed collections
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;

			// The filter compares field 0, the primary key, with rowID. Because it matches on the
			// key, at most one row can be selected.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
			// The values of the fetched row are read into fieldsToFetch itself. The same object is
			// then returned, rather than a copy.
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}


		/// <summary>Deletes an entity of the type 'JobGroupItem' using the passed in transaction from persistent storage, including any sub type classes in the inheritance chain. The entity should be valid (IsDeleted() returns false) before calling this method.</summary>
		/// <param name="fields">Fields to use for the delete statement</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="deleteRestriction">the restriction for the delete statement</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public bool DeleteJobGroupItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			
			// field must be pk, as self servicing supports only a delete action on a pk field.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The primary key field is compared with its own current value, so fields must already
			// hold the key of the row to delete.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// The optional restriction is joined with AND, so it can only narrow the delete and
			// never reach rows with another key. A restriction that does not match makes the
			// delete affect zero rows, and the method returns false.
			if(deleteRestriction!=null)
			{
				filter.AddWithAnd(deleteRestriction);
			}
			// The delete targets the table through field 0. The result is true when at least one
			// row was removed.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, filter)>0;
		}


		/// <summary>Retrieves in the calling ICM.CollectionClasses.JobGroupItemCollection object all ICM.EntityClasses.JobGroupItemEntity objects which have data in the database. It also will retrieve all related entities to entities in the resultset, if these entities are contained in the ResultsetFields object. If this object is contained in the PrefetchPath object, this path will also be followed. If no sort expression is specified, the resultset will contain an arbitrary sort order.</summary>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="collectionToFill">collection to fill with the requested resultset.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned, this is to prevent problems with one-to-many or m:n related fetches which return more elements than expected. This value should be kept as low as possible. When not specified it defaults to 0, which is unlimited.</param>
		/// <param name="sortClauses">expression which represents the sort clauses for the fetch. If not specified, or no sorting is required, leave empty</param>
		/// <param name="entityFactoryToUse">The factory to use, when we're performing projections.</param>
		/// <param name="validatorToUse">The validator to use for any validation that has to occur</param>
		/// <param name="filter">Extra filter to limit the resultset, can be null.</param>
		/// <param name="jobGroupInstance">Instance of related ICM.EntityClasses.JobGroupEntityBase to use as a filter for the target collection.</param>
		/// <param name="scheduleJobInstance">Instance of related ICM.EntityClasses.ScheduleJobEntityBase to use as a filter for the target collection.</param>
		/// <returns>true if the Fetch succeeded</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, LORBEFEN.EntityClasses.JobGroupEntityBase jobGroupInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance)
		{
			// A fresh, full field set of JobGroupItem is created for each call, so the query
			// selects every column of the entity.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupItemEntity);

			// The foreign key filter is built first and the caller's filter is joined to it with
			// AND. A null filter leaves only the foreign key conditions. If both instances and the
			// filter are null, every row is fetched.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterToUse = CreateFilterUsingForeignKeys(jobGroupInstance, scheduleJobInstance, fieldsToReturn);
			if(filter!=null)
			{
				filterToUse.AddWithAnd(filter);
			}
			
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filterToUse, validatorToUse);
			// This returns true whenever no exception is thrown, including when no rows matched.
			return true;
		}


		/// <summary>Retrieves in the calling ICM.CollectionClasses.JobGroupItemCollection object all ICM.EntityClasses.JobGroupItemEntity objects which have data in the database. It also will retrieve all related entities to entities in the resultset, if these entities are contained in the ResultsetFields object. If this object is contained in the PrefetchPath object, this path will also be followed. If no sort expression is specified, the resultset will contain an arbitrary sort order.</summary>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="collectionToFill">collection to fill with the requested resultset.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned, this is to prevent problems with one-to-many or m:n related fetches which return more elements than expected. This value should be kept as low as possible. When not specified it defaults to 0, which is unlimited.</param>
		/// <param name="sortClauses">expression which represents the sort clauses for the fetch. If not specified, or no sorting is required, leave empty</param>
		/// <param name="entityFactoryToUse">The factory to use, when we're performing projections.</param>
		/// <param name="validatorToUse">The validator to use for any validation that has to occur</param>
		/// <param name="selectFilter">Condition for the Where clause which filters the resultset.</param>
		/// <returns>true if the Fetch succeeded</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupItemEntity);
			
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// This returns true whenever no exception is thrown, whatever the number of rows
			// fetched.
			return true;
		}


		/// <summary>Retrieves in the calling ICM.CollectionClasses.JobGroupItemCollection object all ICM.EntityClasses.JobGroupItemEntity objects which have data in the database. It also will retrieve all related entities to entities in the resultset, if these entities are contained in the ResultsetFields object. If this object is contained in the PrefetchPath object, this path will also be followed. If no sort expression is specified, the resultset will contain an arbitrary sort order.</summary>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="collectionToFill">collection to fill with the requested resultset.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned, this is to prevent problems with one-to-many or m:n related fetches which return more elements than expected. This value should be kept as low as possible. When not specified it defaults to 0, which is unlimited.</param>
		/// <param name="sortClauses">expression which represents the sort clauses for the fetch. If not specified, or no sorting is required, leave empty</param>
		/// <param name="entityFactoryToUse">The factory to use, when we're performing projections.</param>
		/// <param name="validatorToUse">The validator to use for any validation that has to occur</param>
		/// <param name="selectFilter">Condition for the Where clause which filters the resultset.</param>
		/// <param name="relations">An IRelationCollection holding the relations to walk and which references to use to do so. This is used to fetch arbitrary resultsets made up from entities related to each other through these relations.</param>
		/// <returns>true if the Fetch succeeded</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupItemEntity);
			
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// This returns true whenever no exception is thrown, whatever the number of rows
			// fetched.
			return true;
		}


		/// <summary>Retrieves all entities using the full field set of the entity and the filter and the relations as specified and fills the datatable passed in. If the filter isn't specified, all rows are fetched. fieldsInResultSet which are left null or Not Specified will not be retrieved. With other words, to create efficient sql statements, only specify the fields you really need in the result table with fieldsInResultset. The primary key field is always added automatically.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned, this is to prevent problems with one-to-many or m:n related fetches which return more elements than expected. This value should be kept as low as possible. When not specified it defaults to 0, which is unlimited.</param>
		/// <param name="sortClauses">expression which represents the sort clauses for the fetch. If not specified, or no sorting is required, leave empty</param>
		/// <param name="selectFilter">Condition for the Where clause which filters the resultset.</param>
		/// <returns>filled datatable.</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupItemEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}


		/// <summary>Retrieves all entities using the full field set of the entity and the filter and the relations as specified and fills the datatable passed in. If the filter isn't specified, all rows are fetched. fieldsInResultSet which are left null or Not Specified will not be retrieved. With other words, to create efficient sql statements, only specify the fields you really need in the result table with fieldsInResultset. The primary key field is always added automatically.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned, this is to prevent problems with one-to-many or m:n related fetches which return more elements than expected. This value should be kept as low as possible. When not specified it defaults to 0, which is unlimited.</param>
		/// <param name="sortClauses">expression which represents the sort clauses for the fetch. If not specified, or no sorting is required, leave empty</param>
		/// <param name="selectFilter">Condition for the Where clause which filters the resultset.</param>
		/// <param name="relations">An IRelationCollection holding the relations to walk and which references to use to do so. This is used to fetch arbitrary resultsets made up from entities related to each other through these relations.</param>
		/// <returns>filled datatable.</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupItemEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>Deletes all entities of the type JobGroupItem which have data in the database conform the filter predicate expression given, using the transaction object passed in.</summary>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="jobGroupInstance">Instance of related ICM.EntityClasses.JobGroupEntityBase to use as a filter for the target collection.</param>
		/// <param name="scheduleJobInstance">Instance of related ICM.EntityClasses.ScheduleJobEntityBase to use as a filter for the target collection.</param>
		/// <returns>Amount of deleted rows.</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.JobGroupEntityBase jobGroupInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance)
		{
			// The field set is needed only to supply the foreign key fields for the filter and
			// field 0 as the delete target.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupItemEntity);
			// If both instances are null, the filter is empty and the delete is not restricted. In
			// that case every JobGroupItem row is removed.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilterToUse = CreateFilterUsingForeignKeys(jobGroupInstance, scheduleJobInstance, fieldsToReturn);
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, selectFilterToUse);
		}


		/// <summary>Deletes all entities of the type JobGroupItem which have data in the database conform the filter expression given, using the transaction object passed in.</summary>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="deleteFilter">Condition for the Where clause which filters the rows to delete.</param>
		/// <returns>Amount of deleted rows.</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The field set is created only so that field 0 can name the target table of the
			// delete.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupItemEntity);

			// If deleteFilter does not limit the rows, every JobGroupItem row is deleted. The
			// count of removed rows is returned.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}


		/// <summary>Deletes all entities of the type JobGroupItem which have data in the database conform the filter expression given, using the transaction object passed in.</summary>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="deleteFilter">Condition for the Where clause which filters the rows to delete.</param>
		/// <param name="relations">An IRelationCollection holding the relations to walk and which references to use to do so. This is used to fetch arbitrary resultsets made up from entities related to each other through these relations.</param>
		/// <returns>Amount of deleted rows.</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupItemEntity);

			// The relations allow deleteFilter to refer to fields of related entities. The rows
			// that are deleted are still only JobGroupItem rows.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}


		/// <summary>Updates entities directly in the persistent storage, without preceding fetch, using a set of new values</summary>
		/// <param name="fieldsWithNewValues">Fields objects with new values and new state which are used in the update statement.</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="jobGroupInstance">Instance of related ICM.EntityClasses.JobGroupEntityBase to use as a filter for the target collection.</param>
		/// <param name="scheduleJobInstance">Instance of related ICM.EntityClasses.ScheduleJobEntityBase to use as a filter for the target collection.</param>
		/// <returns>Amount of updated rows.</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		/// <remarks>The new values are stored in the field objects. Only those fields marked as changed will be updated. The entities to update are filtered with the combination of both the filter expression and the foreign key values present in the relation objects contained in the DaoBase object. The reason for this approach instead of two seperate methods is to limit the amount of methods needed in the base classes - now only a single method is required in DAO classes to perform an update of an arbitrary set of entities. Only the relations present in the relations object will be updated. If newValues is empty, 0 is returned immediately.</remarks>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.JobGroupEntityBase jobGroupInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance)
		{
			// A field set with no dirty fields has nothing to write, so 0 rows is returned and no
			// query is sent.
			if (!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupItemEntity);
			// With both instances null the filter is empty, so the update applies to every
			// JobGroupItem row. Only the dirty fields in fieldsWithNewValues are written.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterToUse = CreateFilterUsingForeignKeys(jobGroupInstance, scheduleJobInstance, fieldsToReturn);
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, filterToUse); 
		}


		/// <summary>Updates entities directly in the persistent storage, without preceding fetch, using a set of new values</summary>
		/// <param name="fieldsWithNewValues">Fields objects with new values and new state which are used in the update statement.</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="updateFilter">Condition for the Where clause which filters the rows to update.</param>
		/// <returns>Amount of updated rows.</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		/// <remarks>The new values are stored in the field objects. Only those fields marked as changed will be updated. The entities to update are filtered with the filter expression. The reason for this approach instead of two seperate methods is to limit the amount of methods needed in the base classes - now only a single method is required in DAO classes to perform an update of an arbitrary set of entities. Only the relations present in the relations object will be updated.</remarks>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// No dirty fields means nothing to write, so the method returns 0 without running a
			// query.
			if (!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter); 
		}


		/// <summary>Updates entities directly in the persistent storage, without preceding fetch, using a set of new values</summary>
		/// <param name="fieldsWithNewValues">Fields objects with new values and new state which are used in the update statement.</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="updateFilter">Condition for the Where clause which filters the rows to update.</param>
		/// <param name="relations">An IRelationCollection holding the relations to walk and which references to use to do so. This is used to fetch arbitrary resultsets made up from entities related to each other through these relations.</param>
		/// <returns>Amount of updated rows.</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		/// <remarks>The new values are stored in the field objects. Only those fields marked as changed will be updated. The entities to update are filtered with the filter expression. The reason for this approach instead of two seperate methods is to limit the amount of methods needed in the base classes - now only a single method is required in DAO classes to perform an update of an arbitrary set of entities. Only the relations present in the relations object will be updated.</remarks>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// No dirty fields means nothing to write, so the method returns 0 without running a
			// query.
			if (!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations); 
		}


		/// <summary>Creates the delete query to execute using the passed in objects and adapter object and executes it. </summary>
		/// <param name="fieldInTarget">The field to use in the target of the delete statement</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="deleteFilter">The filter predicate to pass in the query.</param>
		/// <returns>Amount of rows That are deleted</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The number of affected rows is returned as it is. Callers that return bool turn it
			// into a value greater than zero.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return this.ExecuteActionQuery(deleteQuery, containingTransaction);
		}

        /// <summary>Creates the delete query to execute using the passed in objects and adapter object and executes it. </summary>
        /// <param name="fieldInTarget">The field to use in the target of the delete statement</param>
        /// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
        /// <param name="deleteFilter">The filter predicate to pass in the query.</param>
        /// <param name="relations">Aggregate of the relations between the various elements in the filter.</param>
        /// <returns>Amount of rows That are deleted</returns>
        /// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
        private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
        {
            SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
            return this.ExecuteActionQuery(deleteQuery, containingTransaction);
        }

		/// <summary>Updates the entity in persistent storage, all actions are performed using the (">passed in) transaction.</summary>
		/// <param name="fields">Fields of the entity with new values and their state</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="updateFilter">restriction predicate</param>
		/// <returns>true if the update succeeded, false otherwise</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		/// <remarks>Doesn't check if the entity has updated field(s). The update query is always executed.</remarks>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Dirty state is not checked here, so callers that want to skip empty updates must
			// test IsDirty first, as the public methods do. The return value is the number of rows
			// affected.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return this.ExecuteActionQuery(updateQuery, containingTransaction);
		}

        /// <summary>Updates the entity in persistent storage, all actions are performed using the (">passed in) transaction.</summary>
        /// <param name="fields">Fields of the entity with new values and their state</param>
        /// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
        /// <param name="updateFilter">Restriction predicate.</param>
        /// <param name="relations">Aggregate of the relations between the various elements in the filter.</param>
        /// <returns>true if the update succeeded, false otherwise</returns>
        /// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
        /// <remarks>Doesn't check if the entity has updated field(s). The update query is always executed.</remarks>
        private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
        {
            // Dirty state is not checked here either. The relations allow updateFilter to refer to
            // related entities, while only JobGroupItem rows are changed.
            SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
            return this.ExecuteActionQuery(updateQuery, containingTransaction);
        }

		/// <summary>Creates the select query to execute and executes it. Retrieves one entity object as requested and fills the IEntity with these values. If more then one entity is retrieved, the call is aborted.</summary>
		/// <param name="fieldsToReturn">Fields to retrieve.</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="selectFilter">Filter for the query.</param>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A limit of 0 with no sort and no relations is passed, because the filter is expected
			// to select a single row by its key.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			this.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}


		/// <summary>Creates the selection query to execute and executes it. If the collection has no elements (RelatedData.Count is 0) the query is still executed as when fieldsToReturn contains related fields, the query will then join with these tables and/or do additional queries to fetch all data requested.</summary>
		/// <param name="fieldsToReturn">Fields to retrieve.</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="collectionToFill">The collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any.</param>
		/// <param name="entityFactoryToUse">The entity factory to use, when projecting.</param>
		/// <param name="selectFilter">Filter for the query.</param>
		/// <param name="validatorToUse">The validator to use for any validation that has to occur</param>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			this.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The fetched entities are merged into the shared static JobGroupItemInstances
			// collection, so every caller sees the same instances. The cast means collectionToFill
			// must be a JobGroupItemCollection, or an InvalidCastException is thrown after the
			// query has already run.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(JobGroupItemInstances, (LORBEFEN.CollectionClasses.JobGroupItemCollection)collectionToFill);
		}


		/// <summary>Creates the selection query to execute and executes it. If the collection has no elements (RelatedData.Count is 0) the query is still executed as when fieldsToReturn contains related fields, the query will then join with these tables and/or do additional queries to fetch all data requested.</summary>
		/// <param name="fieldsToReturn">Fields to retrieve.</param>
		/// <param name="containingTransaction">Transaction object the called code has to wrap the called code into to run this method in a transaction. Pass in null if this method doesn't have to run in a transaction.</param>
		/// <param name="collectionToFill">The collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any.</param>
		/// <param name="entityFactoryToUse">The entity factory to use, when projecting.</param>
		/// <param name="selectFilter">Filter for the query.</param>
		/// <param name="validatorToUse">The validator to use for any validation that has to occur</param>
		/// <param name="relations">An IRelationCollection holding the relations to walk and which references to use to do so. This is used to fetch arbitrary resultsets made up from entities related to each other through these relations.</param>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Unlike the DataTable variant, the flag passed after the relations here is true. The
			// relations given to the query are the caller's own relations.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			this.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// This is the same merge into the shared static collection as in the overload without
			// relations. A collection of any other type fails the cast after the rows have been
			// read.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(JobGroupItemInstances, (LORBEFEN.CollectionClasses.JobGroupItemCollection)collectionToFill);
		}


		/// <summary>Creates the selection query to execute and executes it. This method will filter out double occurring elements in the resultset and will return a resultset consisting of unique rows. The fields specified in fieldsToReturn are always added to the fieldlist of the RetrievalQuery object, regardless whether it's already in the list. The primary key field is always added automatically.</summary>
		/// <param name="fieldsToReturn">Fields to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses</param>
		/// <param name="selectFilter">Filter for the query.</param>
		/// <returns>A datatable with the resultset of the retrieval query defined in the datasource coupled to fieldsToReturn.</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// No transaction is accepted here, so the query always runs on a new connection from
			// DbUtils.CreateConnection. It never sees uncommitted changes made in a caller's
			// transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The rows are read with a data adapter from DbUtils and returned as a DataTable, not
			// as entities. Nothing is merged into JobGroupItemInstances.
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}


		/// <summary>Creates the selection query to execute and executes it. This method will filter out double occurring elements in the resultset and will return a resultset consisting of unique rows. The fields specified in fieldsToReturn are always added to the fieldlist of the RetrievalQuery object, regardless whether it's already in the list. The primary key field is always added automatically.</summary>
		/// <param name="fieldsToReturn">Fields to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses</param>
		/// <param name="selectFilter">Filter for the query.</param>
		/// <param name="relations">An IRelationCollection holding the relations to walk and which references to use to do so. This is used to fetch arbitrary resultsets made up from entities related to each other through these relations.</param>
		/// <returns>A datatable with the resultset of the retrieval query defined in the datasource coupled to fieldsToReturn.</returns>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs inside.</exception>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This also runs outside any transaction on a new connection. The flag after the
			// relations is false here, whereas it is true in the entity-collection variant.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Executes a multi-field foreign key filter creation run in either infix and postfix mode</summary>
		/// <param name="jobGroupInstance">related entity of type 'JobGroup' to filter on, and fetch JobGroupItem objects pointing to the one related entity</param>
		/// <param name="scheduleJobInstance">related entity of type 'ScheduleJob' to filter on, and fetch JobGroupItem objects pointing to the one related entity</param>
		/// <param name="fieldsToReturn">fieldlist of the query, to determine the entity which has to supply the fields to define the filter.</param>
		/// <returns></returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.JobGroupEntityBase jobGroupInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilterToUse = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();

			// Each instance that is not null adds one equality predicate, and Add joins them with
			// AND. Passing both instances limits the result to rows that link that job to that
			// group. Passing neither leaves the expression empty, so it places no limit at all.
			if (jobGroupInstance != null)
			{
				// Index 2 of the JobGroupItem field set is compared with the job group's RowID,
				// and index 1 with the schedule job's RowID. If the field order in the entity
				// changes, these indexes must change with it, or the filter compares the wrong
				// columns.
				selectFilterToUse.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[2], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, jobGroupInstance.RowID));
			}

			if (scheduleJobInstance != null)
			{
				selectFilterToUse.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, scheduleJobInstance.RowID));
			}

			return selectFilterToUse;
		}
		/// <summary>Static instance. All instances of this class will point to this instance. Collection has to be static to facilitate data locks on this context "in the data itself"</summary>
		public static LORBEFEN.CollectionClasses.JobGroupItemCollection JobGroupItemInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.JobGroupItemCollection()) as LORBEFEN.CollectionClasses.JobGroupItemCollection;
	}
}
