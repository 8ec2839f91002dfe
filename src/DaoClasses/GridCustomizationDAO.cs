namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// Reasonably implementation of the DAO class for the GridCustomization table.<br/><br/>
	/// </summary>
	public class GridCustomizationDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public GridCustomizationDAO() : base()
		{
		}
		
		/// <summary> Exposed entity-save entry for client, no concurrency strategy</summary>
		/// <param name="fields">EntityFields object that holds the fields and the values to save</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool AddGridCustomization(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// With a containing transaction its connection is used, otherwise a separate one is
			// chosen for this single statement.
			System.Data.IDbConnection connection = LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction);
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery insertQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, connection);
			// Success means at least one row was affected. Zero rows returns false and raises no
			// exception.
			bool toReturn = this.ExecuteActionQuery(insertQuery, containingTransaction) > 0;
			if(toReturn)
			{
				// Output values, such as a key the database generates, are copied back into the
				// fields only after a successful insert. On failure the fields keep their
				// pre-insert values.
				insertQuery.ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}
		
		/// <summary> Exposed entity-update entry for client, no concurrency strategy</summary>
		/// <param name="fields">EntityFields object that holds the fields and new values to save</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool UpdateGridCustomization(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// Don't need to update if there are no changes made. 
			if (!fields.IsDirty)
			{
				// An unchanged fields object counts as a successful update although no query runs
				// and no row is checked for existence.
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression expression = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// With no value given, this predicate compares field 0 against the value that field
			// already holds. The update therefore targets the row whose key is stored in the
			// fields object, and that key has to be filled before calling.
			expression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			return (CreateAndRunUpdateQuery(fields, containingTransaction, expression) > 0);
		}


		/// <summary> Exposed entity-update entry for client, no concurrency strategy</summary>
		/// <param name="fields">EntityFields object that holds the fields and new values to save</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <param name="updateRestriction">Extra restriction on the fields of the GridCustomization which were recently fetched which should be met for this update to take place.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool UpdateGridCustomization(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// Don't need to update if there are no changes made. 
			if (!fields.IsDirty)
			{
				// This returns true without checking whether updateRestriction would have held,
				// because no query is sent when nothing changed.
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression expression = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The key comparison is added first and the caller's restriction second. Both must
			// hold, so a restriction that no longer matches the stored row makes the update touch
			// zero rows and return false.
			expression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// A null updateRestriction is added as it stands here, unlike the delete path, which
			// checks for null before adding.
			expression.Add(updateRestriction);
			
			return (CreateAndRunUpdateQuery(fields, containingTransaction, expression) > 0);
		}

		/// <summary> Exposed entity-fetch entry for client, no concurrency strategy</summary>
		/// <param name="fieldsToFetch">EntityFields object that holds the fields and which have to be fetched</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <param name="rowID">key value of the row to fetch</param>
		/// <returns>the passed fields object, filled with the fetched values</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchGridCustomization(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, int rowID)
		{
			// Marking the fields New before the fetch lets the retrieval fill them as a fresh
			// read, so a caller can pass a fields object that was used before without its old
			// state affecting the result.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.New;
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression expression = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Field index 0 is taken as the key column here and in the update and delete paths.
			// The fetch compares it against rowID, so the field order of GridCustomization must
			// keep the key first.
			expression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, expression);
			return fieldsToFetch;
		}

		/// <summary>Exposed entity-delete entry for client</summary>
		/// <param name="fields">EntityFields object that represents the entity's key values.</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <param name="deleteRestriction">Extra restriction on the fields of the GridCustomization which were recently fetched which should be met for this delete to take place.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool DeleteGridCustomization(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression expression = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// As in the update, field 0 is compared against its own current value, so the delete
			// only reaches the row whose key the fields object carries.
			expression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// The restriction is optional. Without it the delete matches on the key alone.
			if(deleteRestriction != null)
			{
				expression.AddWithAnd(deleteRestriction);
			}
			// Only field 0 is passed on because the delete query needs just one field of the
			// target entity to name the table. The filter picks the rows.
			return (this.CreateAndRunDeleteQuery(fields[0], containingTransaction, expression) > 0);
		}

		#region Collection Of data retrieval method
		/// <summary> Exposed collection retrieval method using the collection class as the container object in the role of the target table/view. The filter is constructed using the TaskEntityBase object filter</summary>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <param name="collectionToFill">The collection which should be filled with entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return.</param>
		/// <param name="sortClauses">The sort clauses for this query. Pass null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entity factory to use as the factory in the query. This way you can overrule the default behavior of the used collection.</param>
		/// <param name="validatorToUse">IValidator object, if an entity validator is to be used to validate entities found during this retrieval action.</param>
		/// <param name="filter">Extra filter on the query</param>
		/// <param name="taskInstance">TaskEntityBase task object which is the source of the filter criteria</param>
		/// <returns>True if succeeded</returns>
		public bool GetMulti(
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, 
			SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, 
			LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// A new fields object describes the select columns, so the caller's collection decides
			// only which entities are created, not which columns are read.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.GridCustomizationEntity);
			// The task filter comes first and any extra filter is joined with AND, so results
			// always lie inside the task's rows when a task is given.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);

			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}

			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// This always returns true. Failures surface as exceptions from the query execution
			// and never as false.
			return true;
		}

		/// <summary> Exposed collection retrieval method using the collection class as the container object in the role of the target table/view.</summary>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <param name="collectionToFill">The collection which should be filled with entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return.</param>
		/// <param name="sortClauses">The sort clauses for this query. Pass null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entity factory to use as the factory in the query. This way you can overrule the default behavior of the used collection.</param>
		/// <param name="validatorToUse">IValidator object, if an entity validator is to be used to validate entities found during this retrieval action.</param>
		/// <param name="selectFilter">Use a predicate expression which will select the entities to retrieve</param>
		/// <returns>True if succeeded</returns>
		public bool GetMulti(
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, 
			SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.GridCustomizationEntity);
			// A null selectFilter imposes no restriction, and the query then returns every row up
			// to maxNumberOfItemsToReturn.
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary> Exposed collection retrieval method using the collection class as the container object in the role of the target table/view.</summary>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <param name="collectionToFill">The collection which should be filled with entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return.</param>
		/// <param name="sortClauses">The sort clauses for this query. Pass null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entity factory to use as the factory in the query. This way you can overrule the default behavior of the used collection.</param>
		/// <param name="validatorToUse">IValidator object, if an entity validator is to be used to validate entities found during this retrieval action.</param>
		/// <param name="selectFilter">Use a predicate expression which will select the entities to retrieve</param>
		/// <param name="relations">Use a relation collection which defines the relations in the query. The subject entity type is determined by the source of the entity factory. So if the entity factory is of type ``UserEntity``, the subject entity type is ``UserEntity``.</param>
		/// <returns>True if succeeded</returns>
		public bool GetMulti(
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, 
			SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, 
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.GridCustomizationEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary> Retrieves in a datatable all rows which satisfy the filter specified. DataRow objects in the datatable will be of type ``System.Data.DataRow``</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return. </param>
		/// <param name="sortClauses">The sort clauses for this query. Pass null if no sorting is required.</param>
		/// <param name="selectFilter">IPredicate object which will be used to retrieve data for the datatable.</param>
		/// <returns>Datatable with all rows which satisfied the selectFilter, an empty datatable if no rows matched the filter, or null if validation failed.</returns>
		public System.Data.DataTable GetMultiAsDataTable(
			long maxNumberOfItemsToReturn, 
			SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.GridCustomizationEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary> Retrieves in a datatable all rows which satisfy the filter specified. DataRow objects in the datatable will be of type ``System.Data.DataRow``</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return. </param>
		/// <param name="sortClauses">The sort clauses for this query. Pass null if no sorting is required.</param>
		/// <param name="selectFilter">IPredicate object which will be used to retrieve data for the datatable.</param>
		/// <param name="relations">Converted to JOIN statements, contains possible extra join information.</param>
		/// <returns>Datatable with all rows which satisfied the selectFilter, an empty datatable if no rows matched the filter, or null if validation failed.</returns>
		public System.Data.DataTable GetMultiAsDataTable(
			long maxNumberOfItemsToReturn, 
			SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, 
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.GridCustomizationEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		#endregion
		
		#region Misc functionality
		/// <summary>
		/// Deletes from the persistent storage all entities which match the filter in deleteFilter
		/// </summary>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <param name="taskInstance">TaskEntityBase object which serves as a filter on the parent task object</param>
		/// <returns>The number of rows which are affected by the action</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.GridCustomizationEntity);
			// With a null taskInstance the filter has no predicates, so every GridCustomization
			// row is deleted.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);	
			// The returned number is the count of deleted rows. When no row matches the filter, it
			// is zero.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, selectFilter);
		}


		/// <summary>
		/// Deletes from the persistent storage all entities which match the filter in deleteFilter
		/// </summary>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <param name="deleteFilter">Instance of a IPredicate implementing object which holds the filter for the entities to delete.</param>
		/// <returns>The number of rows which are affected by the action</returns>
		public int DeleteMulti(
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction,
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.GridCustomizationEntity);
			// A null deleteFilter is passed through unchecked, so the delete runs with no
			// restriction on the rows.
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}


		/// <summary>
		/// Deletes from the persistent storage all entities which match the filter in deleteFilter
		/// </summary>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <param name="deleteFilter">Instance of a IPredicate implementing object which holds the filter for the entities to delete.</param>
		/// <param name="relations">Instance of a IRelationCollection implementing object which holds the relations clause of the query</param>
		/// <returns>The number of rows which are affected by the action</returns>
		public int DeleteMulti(
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction,
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter,
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.GridCustomizationEntity);
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}
		

		/// <summary>
		/// Updates in the persistent storage all entities which match the passed filter, with the values in fieldsWithNewValues. Uses its own ConnectionStringKeyName to get a connection and execute the update. (useful for bulk updates)
		/// </summary>
		/// <returns>The number of rows which are affected by the action</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				// Here unchanged fields return 0 affected rows, whereas the single-row update
				// returns true in the same case.
				return 0;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.GridCustomizationEntity);
			// With a null taskInstance this filter is empty, so the update reaches every
			// GridCustomization row and not just one task's rows.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);	

			// Only the fields marked dirty in fieldsWithNewValues are written. The filter is built
			// from a separate fields object and only decides which rows are updated.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, selectFilter);
		}

		/// <summary>
		/// Updates in the persistent storage all entities which match the passed filter, with the values in fieldsWithNewValues. Uses its own ConnectionStringKeyName to get a connection and execute the update. (useful for bulk updates)
		/// </summary>
		/// <param name="fieldsWithNewValues">EntityFields instance which contains which fields have to be updated with what values. Only dirty marked fields are updated, non-dirty marked fields are ignored, even if they contain a new value.</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <param name="updateFilter">Filter for the update statement, only entities which pass the filter will have their field(s) updated with the value(s) specified. Pass null if no filter is necessary.</param>
		/// <returns>The number of rows which are affected by the action</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			
			// Only the dirty fields are written, to every row that matches updateFilter. A null
			// filter updates all rows.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>
		/// Updates in the persistent storage all entities which match the passed filter, with the values in fieldsWithNewValues. Uses its own ConnectionStringKeyName to get a connection and execute the update. (useful for bulk updates)
		/// </summary>
		/// <param name="fieldsWithNewValues">EntityFields instance which contains which fields have to be updated with what values. Only dirty marked fields are updated, non-dirty marked fields are ignored, even if they contain a new value.</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed.</param>
		/// <param name="updateFilter">Filter for the update statement, only entities which pass the filter will have their field(s) updated with the value(s) specified. Pass null if no filter is necessary.</param>
		/// <param name="relations">Relations which have to be used in the update.</param>
		/// <returns>The number of rows which are affected by the action</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}
		#endregion
		#region Class Property Declarations

		/// <summary>Static registered collection into which fetched GridCustomization instances are merged.</summary>
		public static LORBEFEN.CollectionClasses.GridCustomizationCollection GridCustomizationInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.GridCustomizationCollection()) as LORBEFEN.CollectionClasses.GridCustomizationCollection;
		#endregion

		#region Custom DAO code

		/// <summary>
		/// Delete data from database
		/// </summary>
		/// <param name="fieldInTarget">entity fields object representing an entity whose name is a table name to delete data from</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed</param>
		/// <param name="deleteFilter">filter specifying a criteria for selecting data to delete</param>
		/// <returns>number of deleted rows</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The connection follows the transaction, so a delete inside a caller's transaction
			// commits or rolls back with it.
			System.Data.IDbConnection connection = LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction);
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, connection, deleteFilter);
			return this.ExecuteActionQuery(deleteQuery, containingTransaction);
		}

		/// <summary>
		/// Delete data from database
		/// </summary>
		/// <param name="fieldInTarget">entity fields object representing an entity whose name is a table name to delete data from</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed</param>
		/// <param name="deleteFilter">filter specifying a criteria for selecting data to delete</param>
		/// <param name="relations">relations which define relationships required for specified deleteFilter or entity into which data is deleted</param>
		/// <returns>number of deleted rows</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			System.Data.IDbConnection connection = LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction);
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, connection, deleteFilter, relations);
			return this.ExecuteActionQuery(deleteQuery, containingTransaction);
		}

		/// <summary>
		/// Update data in database
		/// </summary>
		/// <param name="fields">new data with their types</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed</param>
		/// <param name="updateFilter">filter specifying a criteria for selecting data which should be updated</param>
		/// <returns>number of updated rows</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// The updated row count is passed back unchanged, so callers can tell a no-match from
			// a write.
			System.Data.IDbConnection connection = LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction);
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, connection, updateFilter);
			return this.ExecuteActionQuery(updateQuery, containingTransaction);
		}
		
		/// <summary>
		/// Update data in database
		/// </summary>
		/// <param name="fields">new data with their types</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed</param>
		/// <param name="updateFilter">filter specifying a criteria for selecting data which should be updated</param>
		/// <param name="relations">relations which define relationships required for specified updateFilter or entity into which data is updated</param>
		/// <returns>number of updated rows</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			System.Data.IDbConnection connection = LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction);
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, connection, updateFilter, relations);
			return this.ExecuteActionQuery(updateQuery, containingTransaction);
		}
		
		/// <summary>
		/// Retrieve data from db and return in the entity which must be fetched
		/// </summary>
		/// <param name="fieldsToReturn">entityfields object representing the fetched entity</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed</param>
		/// <param name="selectFilter">filter specifying a criteria for selecting data</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			System.Data.IDbConnection connection = LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction);
			// A limit of 0 and no sort or relations apply because the filter already selects a
			// single row by key.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, connection, selectFilter, 0, null, null);
			// The fetched values are written into fieldsToReturn itself, and that same object is
			// what FetchGridCustomization returns.
			this.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}
		
		/// <summary>
		/// Retrieve data from db and merge them to the entity stored in collection object
		/// </summary>
		/// <param name="fieldsToReturn">entityfields object representing the fetched entity</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed</param>
		/// <param name="collectionToFill">collection in which will be stored fetched data</param>
		/// <param name="maxNumberOfItemsToReturn">maximum number of rows moved to the entity</param>
		/// <param name="sortClauses">criteria specification in first dimension order of entity attributes in second by which attribute and in what way retrieved rows should be sorted</param>
		/// <param name="entityFactoryToUse">factory of entity in which data is moved</param>
		/// <param name="selectFilter">filter specifying a criteria for selecting data</param>
		/// <param name="validatorToUse">entity validator object</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			System.Data.IDbConnection connection = LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction);
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, connection, selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The false argument is passed on to the base retrieval as it stands. The validator,
			// if given, is applied to each entity that is read.
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);

			// Every fetched collection is merged into the static GridCustomizationInstances. The
			// cast means collectionToFill must be a GridCustomizationCollection, or an
			// InvalidCastException is thrown after the rows are read.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(GridCustomizationInstances, (LORBEFEN.CollectionClasses.GridCustomizationCollection)collectionToFill);
		}

		/// <summary>
		/// Retrieve data from db and merge them to the entity stored in collection object
		/// </summary>
		/// <param name="fieldsToReturn">entityfields object representing the fetched entity</param>
		/// <param name="containingTransaction">if not null, it will execute the query in the transaction passed. Otherwise a new connection to the database is made and closed</param>
		/// <param name="collectionToFill">collection in which will be stored fetched data</param>
		/// <param name="maxNumberOfItemsToReturn">maximum number of rows moved to the entity</param>
		/// <param name="sortClauses">criteria specification in first dimension order of entity attributes in second by which attribute and in what way retrieved rows should be sorted</param>
		/// <param name="entityFactoryToUse">factory of entity in which data is moved</param>
		/// <param name="selectFilter">filter specifying a criteria for selecting data</param>
		/// <param name="validatorToUse">entity validator object</param>
		/// <param name="relations">relations which define relationships required for specified selectFilter</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			System.Data.IDbConnection connection = LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction);
			// The boolean passed here is true, while the DataTable variant with relations passes
			// false.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, connection, selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);

			// The merge happens after the retrieval completes, so an exception during the fetch
			// leaves the shared collection untouched.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(GridCustomizationInstances, (LORBEFEN.CollectionClasses.GridCustomizationCollection)collectionToFill);
		}

		/// <summary>
		/// Retrieve data from db and return in datatable
		/// </summary>
		/// <param name="fieldsToReturn">entityfields object representing the fetched entity</param>
		/// <param name="maxNumberOfItemsToReturn">maximum number of rows moved to the entity</param>
		/// <param name="sortClauses">criteria specification in first dimension order of entity attributes in second by which attribute and in what way retrieved rows should be sorted</param>
		/// <param name="selectFilter">filter specifying a criteria for selecting data</param>
		/// <returns>datatable containing all retrieved rows</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// The DataTable path always opens its own connection and takes no transaction, so it
			// cannot see uncommitted changes made inside a caller's transaction.
			System.Data.IDbConnection connection = LORBEFEN.HelperClasses.DbUtils.CreateConnection();
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, connection, selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}
		
		/// <summary>
		/// Retrieve data from db and return in datatable
		/// </summary>
		/// <param name="fieldsToReturn">entityfields object representing the fetched entity</param>
		/// <param name="maxNumberOfItemsToReturn">maximum number of rows moved to the entity</param>
		/// <param name="sortClauses">criteria specification in first dimension order of entity attributes in second by which attribute and in what way retrieved rows should be sorted</param>
		/// <param name="selectFilter">filter specifying a criteria for selecting data</param>
		/// <param name="relations">relations which define relationships required for predicates</param>
		/// <returns>datatable containing all retrieved rows</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// As in the overload without relations, this always uses a new connection and never a
			// caller's transaction.
			System.Data.IDbConnection connection = LORBEFEN.HelperClasses.DbUtils.CreateConnection();
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, connection, selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}
		
		/// <summary>
		/// Creates a filter which uses the dependant relationships to the input entity
		/// </summary>
		/// <param name="taskInstance">TaskEntity instance upon which we created a filter from foreign keys</param>
		/// <param name="fieldsToReturn">fields of the entity for which we want to create a filter</param>
		/// <returns>filter made out of foreign keys of the entity bound to the filter</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();

			// A null task adds no predicate, and the empty expression then selects every row.
			if(taskInstance != null)
			{
				// Field index 1 is taken as the column that refers to the parent task and is
				// compared to the task's RowID. Reordering the entity's fields would silently
				// filter on the wrong column.
				toReturn.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, taskInstance.RowID));
			}

			return toReturn;
		}

		#endregion	
	}
}
