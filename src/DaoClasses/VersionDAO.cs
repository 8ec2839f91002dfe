///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// DAO class for the Version entity. It will perform database oriented actions for entities of the type 'Version'.<br/><br/>
	/// 
	/// </summary>
	public class VersionDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary> CTor 
		/// </summary>
		public VersionDAO() : base()
		{
		}
			
		/// <summary> Inserts an entity of type 'Version' to the persistent storage using the entityFields passed with the values of an instance of that type. Returns true if succeeded, false otherwise</summary>
		/// <param name="fields">Fields of the entity to insert.</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool AddVersion(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// A null fields object is rejected before any connection is chosen, so no query is
			// built and no transaction is touched for a bad call.
			if (fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// The connection comes from the transaction when one is passed; otherwise DbUtils
			// picks one. That is how the insert joins the caller's unit of work.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery insertQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means the database reported at least one affected row. Zero rows gives false
			// rather than an exception, so callers must check the result.
			bool toReturn = this.ExecuteActionQuery(insertQuery, containingTransaction)>0;
			if (toReturn)
			{
				// Output values such as a database-generated identity are copied back into the
				// fields only after a successful insert. On failure the fields keep their
				// pre-insert values. Moving this above the success check could write back values
				// from a statement that changed nothing.
				insertQuery.ReflectOutputValuesInRelatedFields();
			}
			// The caller's fields object now holds any values the database generated.
			return toReturn;
		}
		
				
		/// <summary> Updates in the persistent storage the entity of type 'Version' using the entityFields passed with the new values. The ones which aren't dirty are skipped. 
		/// Executes the update action only if there are dirty fields. </summary>
		/// <param name="fields">Fields of the entity to update</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <returns>True if succeeded, false if failed</returns>
		public bool UpdateVersion(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// This is the same guard as the insert. The later fields[0] access depends on it.
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// execute the update only if there are dirty fields. 
			if(!fields.IsDirty)
			{
				// A fields object with nothing dirty returns true without any database round trip.
				// "True" therefore also covers "nothing to do", not just "row updated".
				return true;
			}

			// Without this filter the UPDATE would have no WHERE clause and would hit every row in
			// the table.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateRestriction = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// This overload treats the first field as the key. It compares fields[0] with the
			// value held in the field itself, so the update is limited to the row with that key.
			// Reordering the fields collection would change which column the update is keyed on.
			updateRestriction.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// True only if at least one row matched the key filter. A key that no longer exists
			// yields false, not an error.
			return (CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction)>0);
		}
		

		/// <summary> Updates in the persistent storage the entity of type 'Version' using the filter passed. </summary>
		/// <param name="fields">Fields of the entity to update</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="updateRestriction">Predicate expression which will indicate which entity to update. If on an empty set, all entities will be updated. </param>
		/// <returns>true if the update succeeded, false otherwise</returns>
		public bool UpdateVersion(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			// This guard runs before the dirty check, so a null fields object throws even when
			// there would be nothing to update.
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// execute the update only if there are dirty fields. 
			if(!fields.IsDirty)
			{
				// As in the other overload, a clean fields object short-circuits to true and the
				// caller's restriction is never evaluated against the database.
				return true;
			}

			// The key filter is built first so the caller's restriction can only narrow the match
			// and never widen it past the single row.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression toExecuteFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// fields[0] is again taken as the key column and compared with its current value.
			toExecuteFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// The caller's restriction is added to the same expression as the key filter, so both
			// must hold. For example, key 5 plus a restriction on another column updates row 5
			// only if that restriction also matches.
			toExecuteFilter.Add(updateRestriction);
			// False can mean either that the key is missing or that the extra restriction excluded
			// the row, for example as a concurrency check. The two cases can't be told apart here.
			return (CreateAndRunUpdateQuery(fields, containingTransaction, toExecuteFilter)>0);
		}


		/// <summary>Retrieves into the fields object passed in the 'Version' entity with the PK value specified.</summary>
		/// <param name="fieldsToFetch">IEntityFields implementation which should be used for the entity to fetch.</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="rowID">PK value of the Version entity to fetch.</param>
		/// <returns>the fields object passed in.</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchVersion(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, int rowID)
		{
			// The state is marked as fetched before the query runs. The fields carry that state
			// even if no row is found, so callers need another way to see whether the row existed.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// rowID is compared against fields[0], so the fields object passed in must have the
			// key as its first field.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));

			// At most a single row is read into the fields object. A zero top count and no sort or
			// relations are passed in the helper.
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			// The same instance passed in is returned, filled in place. No new fields object is
			// created.
			return fieldsToFetch;
		}
		

		/// <summary> Deletes in the persistent storage the entity of type 'Version' using the restriction passed.</summary>
		/// <param name="fields">Fields of the entity to delete</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="deleteRestriction">Predicate expression which is added to the PK filter. Can be null.</param>
		/// <returns>true if at least one row was deleted, false otherwise</returns>
		public bool DeleteVersion(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// fields is needed only to find the key column and value. A null object would fail at
			// the fields[0] access below, so it is rejected early.
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The delete always starts from the key of the given fields, so at most the one keyed
			// row can be removed, however broad the restriction is.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// A null restriction is allowed and leaves a plain delete by key.
			if (deleteRestriction!=null)
			{
				// The restriction is ANDed with the key filter, so it can only prevent the delete,
				// never extend it to other rows.
				selectFilter.AddWithAnd(deleteRestriction);
			}

			// fields[0] also tells the query engine which table to delete from. False means no row
			// matched the key and restriction together.
			return (CreateAndRunDeleteQuery(fields[0], containingTransaction, selectFilter)>0);
		}
		

		/// <summary> Retrieves in the calling EntityCollection all Versions.
		/// If no maximum number of elements to return is specified, all elements are fetched.
		/// 
		/// </summary>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">the factory to use to create new entity objects for the query results.</param>
		/// <param name="validatorToUse">validator to pass to all entity objects fetched for the collection</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter the resultset should apply. If a fetch all is needed, pass empty bucket.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A fresh fields object for the Version entity defines the column list of the SELECT.
			// The caller never supplies it.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.VersionEntity);
			// A maxNumberOfItemsToReturn of 0 fetches every matching row. Null sort clauses leave
			// the order to the database.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// This always returns true. Failures surface as exceptions from the query execution,
			// not as a false result.
			return true;
		}

		
		/// <summary> Retrieves in the calling EntityCollection all Versions, using the relations specified.
		/// If no maximum number of elements to return is specified, all elements are fetched.
		/// 
		/// </summary>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">the factory to use to create new entity objects for the query results.</param>
		/// <param name="validatorToUse">validator to pass to all entity objects fetched for the collection</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter the resultset should apply. If a fetch all is needed, pass empty bucket.</param>
		/// <param name="relations">A collection of relation objects which specify the relations to include in the Join clauses.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// The same column set is used as in the overload without relations. The relations only
			// add joins and do not add columns from the joined entities.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.VersionEntity);
			// The relations feed the FROM and JOIN clauses, so selectFilter may refer to fields of
			// the related entities.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Like the other GetMulti, this never returns false.
			return true;
		}

		
		/// <summary> Retrieves in a DataTable the fields of all Versions.
		/// If no maximum number of elements to return is specified, all elements are fetched.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter the resultset should apply. If a fetch all is needed, pass empty bucket.</param>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// The column list is rebuilt on every call from the factory, so the DataTable columns
			// always follow the entity definition.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.VersionEntity);
			// There is no transaction parameter. The helper opens its own connection, so this read
			// never runs inside a caller's transaction and cannot see that transaction's
			// uncommitted changes.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary> Retrieves in a DataTable the fields of all Versions, using the relations specified.
		/// If no maximum number of elements to return is specified, all elements are fetched.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter the resultset should apply. If a fetch all is needed, pass empty bucket.</param>
		/// <param name="relations">A collection of relation objects which specify the relations to include in the Join clauses.</param>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This is the same fresh Version column set as the overload without relations.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.VersionEntity);
			// Like the other DataTable read, this uses its own connection and runs outside any
			// transaction.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
				
		/// <summary>Deletes from the persistent storage all Version entities directly using a single action query into the db.</summary>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="deleteFilter">Predicate expression which will be used to a create a where clause for the SQL. Can be empty, in which case it's ignored</param>
		/// <returns>The amount of rows affected.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// Only the first field of a new Version fields object is used, and only to name the
			// target table. Its value plays no part in the filter.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields deleteGroupByFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.VersionEntity);
			// An empty or null filter is passed straight through, which issues a DELETE without a
			// WHERE clause and removes every Version row. The return value is the database's
			// affected-row count.
			return CreateAndRunDeleteQuery(deleteGroupByFields[0], containingTransaction, deleteFilter);
		}
		
		/// <summary>Deletes from the persistent storage all Version entities directly using a single action query into the db.</summary>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="deleteFilter">Predicate expression which will be used to a create a where clause for the SQL. Can be empty, in which case it's ignored</param>
		/// <param name="relations">A collection of relation objects which specify the relations to include in the Join clauses.</param>
		/// <returns>The amount of rows affected.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// As in the other overload, the field only selects the table to delete from.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields deleteGroupByFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.VersionEntity);
			// The relations let deleteFilter use columns of joined entities. An empty filter still
			// deletes every Version row reachable through the joins.
			return CreateAndRunDeleteQuery(deleteGroupByFields[0], containingTransaction, deleteFilter, relations);
		}

		/// <summary>
		/// Updates any number of Version entities using the fields object denoting the values to update and the filter supplied.
		/// All Version instances satisfying the filter predicate will be updated.
		/// </summary>
		/// <param name="fieldsWithNewValues">Contains the new field values and which fields to update. Only the changed fields will be used in the UPDATE query.</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="updateFilter">Predicate expression which will be used to create the where clause.Can be empty, in which it's ignored.</param>
		/// <returns>The amount of rows affected.</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// no fields set to update
			if(!fieldsWithNewValues.IsDirty)
			{
				// If no field is dirty there is no SET clause to build. The method returns 0
				// without touching the database, which callers can't tell apart from "no rows
				// matched".
				return 0;
			}
			// Only dirty fields end up in the SET clause. An empty updateFilter updates every
			// Version row.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>
		/// Updates any number of Version entities using the fields object denoting the values to update, the filter and the relations supplied.
		/// All Version instances satisfying the filter predicate will be updated.
		/// </summary>
		/// <param name="fieldsWithNewValues">Contains the new field values and which fields to update. Only the changed fields will be used in the UPDATE query.</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="updateFilter">Predicate expression which will be used to create the where clause.Can be empty, in which it's ignored.</param>
		/// <param name="relations">A collection of relation objects which are used to set up the join clauses for the update query.</param>
		/// <returns>The amount of rows affected.</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// no fields set to update
			if(!fieldsWithNewValues.IsDirty)
			{
				// This is the same no-dirty-fields short-circuit as the overload without
				// relations, returning 0 rows.
				return 0;
			}
			// The relations build joins so that updateFilter can select rows by related entities'
			// values. Every matching row gets the same new values.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}

		#region Class Property Declarations
		/// <summary> Will contain instances of type 'ICM.CollectionClasses.VersionCollection' which are referenced by entities in the graph(s) of entity instances fetched.</summary>
		public static LORBEFEN.CollectionClasses.VersionCollection VersionInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.VersionCollection()) as LORBEFEN.CollectionClasses.VersionCollection;
		#endregion
		
		#region Private Methods
		/// <summary> Executes a DELETE query which deletes all entities of type 'Version' matching the filter, using a single action query into the db.</summary>
		/// <param name="fieldInTarget">field in the target entity which is used to determine the table to delete from.</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="deleteFilter">Predicate expression which will be used to a create a where clause for the SQL. Can be empty, in which case it's ignored</param>
		/// <returns>The amount of rows affected.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// Passing the transaction to both the connection choice and the execution keeps the
			// delete inside the caller's transaction when one is supplied.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			// The row count comes back as reported by the database. No entity objects are loaded
			// or notified.
			return this.ExecuteActionQuery(deleteQuery, containingTransaction);
		}


		/// <summary> Performs a delete query with the values of the filter, using the relations specified for the join clauses.</summary>
		/// <param name="fieldInTarget">field in the target entity which is used to determine the table to delete from.</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="deleteFilter">Predicate expression which will be used to create a where clause for the SQL for DELETE. If it's empty the where clause will be omitted.</param>
		/// <param name="relations">A collection of relation objects which will be used to build the join clauses of the delete query.</param>
		/// <returns>amount of deleted rows</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// The relations add join clauses to the DELETE so the filter can reference related
			// tables. Only the table of fieldInTarget loses rows.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			// This returns the affected-row count, which can be 0 when nothing matches.
			return this.ExecuteActionQuery(deleteQuery, containingTransaction);
		}

		
		/// <summary>Updates entities of type 'Version'  using a single action query into the db.</summary>
		/// <param name="fields">Fields object filled with values to be used for the action.</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="updateFilter">Update restriction filter</param>
		/// <returns>The amount of rows affected.</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Only the dirty fields in the fields object become SET assignments. updateFilter
			// alone decides which rows change.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			// This is executed in the supplied transaction when there is one. The affected-row
			// count is returned unchanged.
			return this.ExecuteActionQuery(updateQuery, containingTransaction);
		}
		
		
		/// <summary> Updates entities of type 'Version' using the relations specified for the join clauses.</summary>
		/// <param name="fields">IEntityFields object with the fields to update and the values to update them to.</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="updateFilter">Predicate expression which will be used to create a where clause for the SQL for UPDATE. If it's empty the where clause will be omitted.</param>
		/// <param name="relations">A collection of relation objects which will be used to build the join clauses of the update query.</param>
		/// <returns>amount of updated rows</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// The relations produce joins in the UPDATE so that updateFilter may use related
			// tables.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			// This returns the number of Version rows changed.
			return this.ExecuteActionQuery(updateQuery, containingTransaction);
		}
		

		/// <summary>Creates and runs the Retrieval Query which fills the fieldsToReturn object passed with a single entity instance.</summary>
		/// <param name="fieldsToReturn">Resultset definition of the actual query. fieldcount is used to create the resultset consisting of those field objects only. </param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="selectFilter">Filter to be used in the query for selection of single entity instance. </param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// The zero top count and null sort and relations give a plain filtered SELECT. The
			// filter is expected to select one row by key.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			// The first row found is written into fieldsToReturn. Nothing is returned, so the
			// caller inspects the fields object.
			this.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}
		
		/// <summary>Creates and runs the Retrieval Query which fills the collectionToFill passed.</summary>
		/// <param name="fieldsToReturn">Resultset definition of the actual query. fieldcount is used to create the resultset.</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="collectionToFill">Collection which should be filled with entity objects.</param>
		/// <param name="maxNumberOfItemsToReturn">MaxnumberOfItemsToReturn, pass 0 to have all items in the resultset returned which satisfy filter</param>
		/// <param name="sortClauses">Sortclauses for sorting the elements in the resultset. Pass null if no sorting is needed.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter the resultset should apply. If a fetch all is needed, pass empty bucket.</param>
		/// <param name="entityFactoryToUse">the factory to use to create new entity objects for the query results.</param>
		/// <param name="validatorToUse">validator to pass to all entity objects fetched for the collection</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			// This passes no relations. Sorting and the row limit are applied in SQL, not in
			// memory.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The false flag is handed to the base executor unchanged. The validator is attached
			// to every entity created for the collection.
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Every fetched collection is merged into the shared static VersionInstances. The cast
			// runs after the query, so a collection of another type throws InvalidCastException
			// even though the rows were already read.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(VersionInstances, (LORBEFEN.CollectionClasses.VersionCollection)collectionToFill);
		}

		/// <summary>Creates and runs the Retrieval Query which fills the collectionToFill passed, using the relations specified.</summary>
		/// <param name="fieldsToReturn">Resultset definition of the actual query. fieldcount is used to create the resultset.</param>
		/// <param name="containingTransaction">A transaction object in which the action has to run. If null, a new transaction is created.</param>
		/// <param name="collectionToFill">Collection which should be filled with entity objects.</param>
		/// <param name="maxNumberOfItemsToReturn">MaxnumberOfItemsToReturn, pass 0 to have all items in the resultset returned which satisfy filter</param>
		/// <param name="sortClauses">Sortclauses for sorting the elements in the resultset. Pass null if no sorting is needed.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter the resultset should apply. If a fetch all is needed, pass empty bucket.</param>
		/// <param name="entityFactoryToUse">the factory to use to create new entity objects for the query results.</param>
		/// <param name="validatorToUse">validator to pass to all entity objects fetched for the collection</param>
		/// <param name="relations">RelationCollection which defines the relations found in the FROM clause. </param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This overload adds the relations and passes true to the query engine. The DataTable
			// variant with relations passes false at the same position.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			// This is the same execution path as the overload without relations. Only the query
			// differs.
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The same merge and cast rule applies here: collectionToFill must be a
			// VersionCollection.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(VersionInstances, (LORBEFEN.CollectionClasses.VersionCollection)collectionToFill);
		}
		

		/// <summary>Creates and runs the Retrieval Query which returns its resultset as a DataTable.</summary>
		/// <param name="fieldsToReturn">Resultset definition of the actual query. fieldcount is used to create the resultset.</param>
		/// <param name="maxNumberOfItemsToReturn">MaxnumberOfItemsToReturn, pass 0 to have all items in the resultset returned which satisfy filter</param>
		/// <param name="sortClauses">Sortclauses for sorting the elements in the resultset. Pass null if no sorting is needed.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter the resultset should apply. If a fetch all is needed, pass empty bucket.</param>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A new connection is created here instead of using a transaction's connection, so
			// these reads are always outside any transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// A new data adapter is used for each call. The resulting DataTable is detached and
			// does not track the entities.
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}
		
		/// <summary>Creates and runs the Retrieval Query which returns its resultset as a DataTable, using the relations specified.</summary>
		/// <param name="fieldsToReturn">Resultset definition of the actual query. fieldcount is used to create the resultset.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return. Pass 0 for all items in the resultset.</param>
		/// <param name="sortClauses">Sortclauses for sorting the elements in the resultset. Pass null if no sorting is needed.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter the resultset should apply. If a fetch all is needed, pass empty bucket.</param>
		/// <param name="relations">RelationCollection which defines the relations found in the FROM clause. </param>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This is the relations variant. The flag passed as false differs from the collection
			// fetch, which passes true.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			// Each call gets its own adapter and connection, so nothing is shared between calls.
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}
		
		#endregion
	}
}
