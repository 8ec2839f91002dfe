namespace LORBEFEN.DaoClasses
{
	/// <summary>Data-Access-Object class which executes all dynamic database queries on the 'Task'.</summary>
	public class TaskDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		#region Class Constructor
		/// <summary>CTor</summary>
		public TaskDAO() : base()
		{
		}
		#endregion

		#region Class Methods
		/// <summary>Inserts a new row in the 'Task' table using the entity passed in. Insert is based on the passed in entity's state, any entity which is not marked as New is ignored.
		/// Therefore, if PK fields are set, they are used in the insert action.
		/// </summary>
		/// <param name="fields">IEntityFields object with the fields to insert.</param>
		/// <param name="containingTransaction">The transaction object if this Insert has to participate in a transaction, or null if not.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool AddTask(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// fields is checked first because the insert query is built from it.
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The connection is the transaction's own when one is given, so the insert takes part
			// in that transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery insertQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success is judged by the affected row count only. Zero rows inserted gives false,
			// not an exception.
			bool toReturn = (ExecuteActionQuery(insertQuery, containingTransaction) > 0);
			if(toReturn)
			{
				// Output values, such as an identity key created by the database, are copied back
				// into the fields only after a successful insert. The caller can read the new key
				// from the same fields object afterwards.
				insertQuery.ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}


		/// <summary>Updates the values of an existing row in the 'Task' table using the values in the passed in Entity. The entity will be used to build an UPDATE query, using 
		/// the primary key fields of the entity to build a filter. This way, if primary key fields of the entity have changed since the last save action,
		/// the update query will use the old primary key value in the filter (Concurrency checking will occur into the filter as well, therefore the entity has to be not dirty).
		/// </summary>
		/// <param name="fields">IEntityFields object with the fields to update and with the current primary key field values in it.</param>
		/// <param name="containingTransaction">The transaction object if this Update has to participate in a transaction, or null if not.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>The entity will be updated when the entity is dirty, has been fetched with out concurrency enabled. If concurrency enabled and the entity is dirty
		/// a concurrency predicate will be added to the filter created using the passed in Entity.</remarks>
		public bool UpdateTask(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// When no field has changed, the method reports success without running a query. So
			// true does not prove that a row exists with this key.
			if(!fields.IsDirty)
			{
				// nothing to update
				return true;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateRestriction = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The filter compares the first field, the primary key, with no explicit value, so the
			// value is taken from the field itself. The key field must therefore hold the key of
			// the row to change.
			updateRestriction.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// Success means at least one row was updated. A key that matches no row gives false
			// rather than an exception.
			return (CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction)>0);
		}


		/// <summary>Updates the values of existing rows in the 'Task' table using the values in the passed in Entity. The entity will be used to build an UPDATE query, using 
		/// the primary key fields of the entity to build a filter, appended to the filter defined by the filter parameter. This way, if primary key fields of the entity have changed since the last save action,
		/// the update query will use the old primary key value in the filter (Concurrency checking will occur into the filter as well, therefore the entity has to be not dirty).
		/// </summary>
		/// <param name="fields">IEntityFields object with the fields to update and with the current primary key field values in it.</param>
		/// <param name="containingTransaction">The transaction object if this Update has to participate in a transaction, or null if not.</param>
		/// <param name="updateRestriction">Further filter to add to the created filter which uses the primary key fields in the passed in entity</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>The entity will be updated when the entity is dirty, has been fetched with concurrency predicate generation turned on. If concurrency predicate generation on, and the entity is dirty
		/// a concurrency predicate will be added to the filter created using the passed in Entity.</remarks>
		public bool UpdateTask(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Same shortcut as the other UpdateTask overload: unchanged fields give true with no
			// query.
			if(!fields.IsDirty)
			{
				// nothing to update
				return true;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression toUse = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The key comparison comes first. The caller's restriction is then added to the same
			// expression.
			toUse.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// updateRestriction is added without a null check, unlike deleteRestriction in
			// DeleteTask. Callers of this overload are expected to pass a predicate.
			toUse.Add(updateRestriction);
			// Returns false when the key plus the extra restriction matched no row. This lets a
			// caller detect that the extra condition did not hold.
			return (CreateAndRunUpdateQuery(fields, containingTransaction, toUse)>0);
		}


		/// <summary>Retrieves from the database into the passed in fields object the values of the row specified with the passed in PK value.</summary>
		/// <param name="fieldsToFetch">IEntityFields object with the fields to fetch.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="rowID"> Argument of type <see cref="System.Int32"/>.</param>
		/// <returns>The passed in fields object, filled with the fetched values</returns>
		/// <remarks>If multiple entity are fetched in a single call, the passed in entity is populated with the first row.</remarks>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchTask(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, int rowID)
		{
			// The state is set to Fetched before the query runs, so the fields report Fetched even
			// if no row matches rowID. A null fieldsToFetch throws NullReferenceException here,
			// since this method has no argument check.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Index 0 is the primary key field, which is compared with rowID.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));

			// Any matching row is copied into fieldsToFetch itself. The same object is returned,
			// so callers share it instead of receiving a copy.
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}


		/// <summary>Deletes a row from the 'Task' table using the passed in entity as the filter data source. It will fetch all field values from the passed in entity.
		/// </summary>
		/// <param name="fields">IEntityFields object with all the field values of the row to delete.</param>
		/// <param name="containingTransaction">The transaction object if this delete has to participate in a transaction, or null if not.</param>
		/// <param name="deleteRestriction">Further filter to add to the generated delete filter.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool DeleteTask(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression toUse = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Only the first field, the key, forms the base filter. The docs mention other field
			// values, but the filter built here does not use them.
			toUse.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// A null deleteRestriction is allowed and simply leaves the filter as key-only.
			if(deleteRestriction != null)
			{
				// The extra restriction is joined with AND, so it can only narrow the delete to
				// fewer rows.
				toUse.AddWithAnd(deleteRestriction);
			}
			// True only when a row was removed. A key with no row, or a restriction that excludes
			// it, gives false.
			return (CreateAndRunDeleteQuery(fields[0], containingTransaction, toUse)>0);
		}



		/// <summary>Retrieves in the passed in collection all rows which correspond to the filter specified and the passed in related instances, the sort clauses specified, limited by a max number of elements to retrieve. The entity factory passed in is used to produce the entity objects to fill the passed in collection with.</summary>
		/// <param name="collectionToFill">Collection to fill.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="filter">Optional filter predicate. When not used, please use a null value.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="entityFactoryToUse"> Argument of type <see cref="IEntityFactory"/>.</param>
		/// <param name="dataSourceInstance"> Argument of type <see cref="DataSourceEntityBase"/>.</param>
		/// <param name="solutionInstance"> Argument of type <see cref="SolutionEntityBase"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, LORBEFEN.EntityClasses.DataSourceEntityBase dataSourceInstance, LORBEFEN.EntityClasses.SolutionEntityBase solutionInstance)
		{
			// A new Task fields set is built for each call. It is used to shape the SELECT and to
			// supply the columns for the foreign key filter.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			// Both parent instances are optional. If both are null and filter is null, every Task
			// row is fetched, up to maxNumberOfItemsToReturn.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(dataSourceInstance, solutionInstance, fieldsToReturn);
			if(filter != null)
			{
				// The caller's filter is joined to the foreign key conditions with AND, never OR.
				selectFilter.AddWithAnd(filter);
			}
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always returns true. A failing query surfaces as an exception, not as false.
			return true;
		}


		/// <summary>Retrieves in the passed in collection all rows which correspond to the filter specified, the sort clauses specified, limited by a max number of elements to retrieve. The entity factory passed in is used to produce the entity objects to fill the passed in collection with.</summary>
		/// <param name="collectionToFill">Collection to fill.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="selectFilter">Optional filter predicate. When not used, please use a null value or a PredicateExpression.Empty instance.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="entityFactoryToUse"> Argument of type <see cref="IEntityFactory"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			// The selectFilter is passed as is. A null or empty filter returns all rows, subject
			// to maxNumberOfItemsToReturn, where 0 means no limit.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}


		/// <summary>Retrieves in the passed in collection all rows which correspond to the filter specified, the sort clauses specified, limited by a max number of elements to retrieve by following the PK-FK relations in the passed in relations object. (empty list == no recursive walks). The entity factory passed in is used to produce the entity objects to fill the passed in collection with.</summary>
		/// <param name="collectionToFill">Collection to fill.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="selectFilter">Optional filter predicate. When not used, please use a null value or a PredicateExpression.Empty instance.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <param name="relations">Collection of relations which should be walked by the query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="entityFactoryToUse"> Argument of type <see cref="IEntityFactory"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			// The relations are joined into the SELECT, so selectFilter may refer to fields of the
			// related tables.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary>Retrieves in a datatable all rows which correspond to the filter specified, the sort clauses specified, limited by a max number of elements to retrieve.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="selectFilter">Optional filter predicate. When not used, please use a null value or a PredicateExpression.Empty instance.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <returns>Datatable with the result rows</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			// Returns the rows as a DataTable. These rows never enter TaskInstances.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}


		/// <summary>Retrieves in a datatable all rows which correspond to the filter specified, the sort clauses specified, limited by a max number of elements to retrieve by following the PK-FK relations in the passed in relations object. (empty list == no recursive walks).</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="selectFilter">Optional filter predicate. When not used, please use a null value or a PredicateExpression.Empty instance.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <param name="relations">Collection of relations which should be walked by the query.</param>
		/// <returns>Datatable with the result rows</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			// The relations allow selectFilter to refer to joined tables. The result still has
			// only the Task columns.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>Retrieves in the passed in collection all rows related to the passed in custom source instance, using the sortExpression specified, limited by a max number of elements to retrieve.</summary>
		/// <param name="collectionToFill">Collection to fill.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <param name="customSourceInstance">Related instance to filter on</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="entityFactoryToUse"> Argument of type <see cref="IEntityFactory"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		public bool GetMultiUsingCustomSource(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			// Joins Task to CustomSource through the AttributesCustomSource link table. The two
			// relations must stay in this order, because the second starts from the table the
			// first one reached.
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			relations.Add(LORBEFEN.EntityClasses.TaskEntityBase.Relations.AttributesCustomSourceEntityUsingTaskID);
			relations.Add(LORBEFEN.EntityClasses.AttributesCustomSourceEntityBase.Relations.CustomSourceEntityUsingCustomSourceID);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Filters on the custom source's first field equal to its RowID. A null
			// customSourceInstance throws NullReferenceException.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(customSourceInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, customSourceInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary>Retrieves in the passed in collection all rows related via the email relation to the passed in data source instance, using the sortExpression specified, limited by a max number of elements to retrieve.</summary>
		/// <param name="collectionToFill">Collection to fill.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <param name="dataSourceInstance">Related instance to filter on</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="entityFactoryToUse"> Argument of type <see cref="IEntityFactory"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		public bool GetMultiUsingDataSourceCollectionViaEmail(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.DataSourceEntityBase dataSourceInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// Joins Task to DataSource through Email, in this order.
			relations.Add(LORBEFEN.EntityClasses.TaskEntityBase.Relations.EmailEntityUsingTaskID);
			relations.Add(new LORBEFEN.RelationClasses.EmailRelations().DataSourceEntityUsingDataSourceID);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// A null dataSourceInstance throws NullReferenceException.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(dataSourceInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, dataSourceInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary>Retrieves in the passed in collection all rows related to the passed in mapping instance, using the sortExpression specified, limited by a max number of elements to retrieve.</summary>
		/// <param name="collectionToFill">Collection to fill.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <param name="mappingInstance">Related instance to filter on</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="entityFactoryToUse"> Argument of type <see cref="IEntityFactory"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		public bool GetMultiUsingMapping(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.MappingEntityBase mappingInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// Joins Task to Mapping through ConsolidationTask, in this order. A task linked to the
			// mapping through several ConsolidationTask rows can appear once per link.
			relations.Add(LORBEFEN.EntityClasses.TaskEntityBase.Relations.ConsolidationTaskEntityUsingTaskID);
			relations.Add(LORBEFEN.EntityClasses.ConsolidationTaskEntityBase.Relations.MappingEntityUsingMappingID);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Matches the mapping by its RowID. A null mappingInstance throws
			// NullReferenceException.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(mappingInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, mappingInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary>Retrieves in the passed in collection all rows related to the passed in custom action instance, using the sortExpression specified, limited by a max number of elements to retrieve.</summary>
		/// <param name="collectionToFill">Collection to fill.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <param name="customActionInstance">Related instance to filter on</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="entityFactoryToUse"> Argument of type <see cref="IEntityFactory"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		public bool GetMultiUsingCustomAction(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// Joins Task to CustomAction through ScheduleStep. The step relation has to come
			// first.
			relations.Add(LORBEFEN.EntityClasses.TaskEntityBase.Relations.ScheduleStepEntityUsingTaskID);
			relations.Add(LORBEFEN.EntityClasses.ScheduleStepEntityBase.Relations.CustomActionEntityUsingCustomActionID);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// A null customActionInstance throws NullReferenceException.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(customActionInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, customActionInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary>Retrieves in the passed in collection all rows related to the passed in schedule job instance, using the sortExpression specified, limited by a max number of elements to retrieve.</summary>
		/// <param name="collectionToFill">Collection to fill.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <param name="scheduleJobInstance">Related instance to filter on</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="entityFactoryToUse"> Argument of type <see cref="IEntityFactory"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		public bool GetMultiUsingScheduleJob(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// Joins Task to ScheduleJob through ScheduleStep on JobID.
			relations.Add(LORBEFEN.EntityClasses.TaskEntityBase.Relations.ScheduleStepEntityUsingTaskID);
			relations.Add(LORBEFEN.EntityClasses.ScheduleStepEntityBase.Relations.ScheduleJobEntityUsingJobID);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Matches the job by RowID. A null scheduleJobInstance throws NullReferenceException.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(scheduleJobInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, scheduleJobInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary>Retrieves in the passed in collection all rows related via the error handling step to the passed in schedule step instance, using the sortExpression specified, limited by a max number of elements to retrieve.</summary>
		/// <param name="collectionToFill">Collection to fill.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <param name="scheduleStepInstance">Related instance to filter on</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="entityFactoryToUse"> Argument of type <see cref="IEntityFactory"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		public bool GetMultiUsingScheduleStep_(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// ScheduleStep is joined to itself through ErrorHandlingID. The filter then applies to
			// the scheduleStepInstance's key field on that join.
			relations.Add(LORBEFEN.EntityClasses.TaskEntityBase.Relations.ScheduleStepEntityUsingTaskID);
			relations.Add(LORBEFEN.EntityClasses.ScheduleStepEntityBase.Relations.ScheduleStepEntityUsingErrorHandlingID);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// A null scheduleStepInstance throws NullReferenceException.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(scheduleStepInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, scheduleStepInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary>Retrieves in the passed in collection all rows related to the passed in output instance, using the sortExpression specified, limited by a max number of elements to retrieve.</summary>
		/// <param name="collectionToFill">Collection to fill.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, all rows which correspond with the filter specified will be returned.</param>
		/// <param name="sortClauses">Optional sort expression which defines the sort order of the Entity elements.</param>
		/// <param name="outputInstance">Related instance to filter on</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="entityFactoryToUse"> Argument of type <see cref="IEntityFactory"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		public bool GetMultiUsingInputs(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.OutputEntityBase outputInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// Joins Task to Output through the TaskOutput link table, in this order.
			relations.Add(LORBEFEN.EntityClasses.TaskEntityBase.Relations.TaskOutputEntityUsingTaskID);
			relations.Add(LORBEFEN.EntityClasses.TaskOutputEntityBase.Relations.OutputEntityUsingOutputID);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Matches the output by RowID. A null outputInstance throws NullReferenceException.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(outputInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, outputInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary>Deletes rows from the 'Task' table which are related to the passed in data source and/or solution instances.</summary>
		/// <param name="containingTransaction">The transaction object if this delete has to participate in a transaction, or null if not.</param>
		/// <param name="dataSourceInstance">Related data source instance to filter on, or null.</param>
		/// <param name="solutionInstance">Related solution instance to filter on, or null.</param>
		/// <returns>The amount of rows deleted.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.DataSourceEntityBase dataSourceInstance, LORBEFEN.EntityClasses.SolutionEntityBase solutionInstance)
		{
			// The filter comes from CreateFilterUsingForeignKeys. With dataSourceInstance and
			// solutionInstance both null it is empty, and this call deletes every Task row.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(dataSourceInstance, solutionInstance, fieldsToReturn);
			// Only fields[0] is passed, as the field that names the target table. Its value plays
			// no part in the delete.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, selectFilter);
		}


		/// <summary>Deletes rows from the 'Task' table, using the predicate passed in. Use this method if you don't want to use the relations found in the
		/// deleteFilter's FieldValidPredicate elements. In all other cases, the other overload is preferred.</summary>
		/// <param name="deleteFilter">filter to select the rows to delete</param>
		/// <param name="containingTransaction">The transaction object if this delete has to participate in a transaction, or null if not.</param>
		/// <returns>The amount of rows deleted.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			// No relations are walked, so deleteFilter may refer only to Task fields.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}


		/// <summary>Deletes rows from the 'Task' table, using the predicate passed in and the relations to each other as specified in the passed in relations collection.</summary>
		/// <param name="deleteFilter">filter to select the rows to delete</param>
		/// <param name="containingTransaction">The transaction object if this delete has to participate in a transaction, or null if not.</param>
		/// <param name="relations">Collection of relations which should be walked by the query.</param>
		/// <returns>The amount of rows deleted.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity); //just used as a source of Field objects.
			// The relations let deleteFilter select Task rows by values in related tables. Only
			// Task rows are deleted.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}


		/// <summary>Updates rows in the 'Task' table which are related to the passed in data source and/or solution instances.</summary>
		/// <param name="fieldsWithNewValues">Fields with the new values.</param>
		/// <param name="containingTransaction">The transaction object if this update has to participate in a transaction, or null if not.</param>
		/// <param name="dataSourceInstance">Related data source instance to filter on, or null.</param>
		/// <param name="solutionInstance">Related solution instance to filter on, or null.</param>
		/// <returns>The amount of rows updated.</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.DataSourceEntityBase dataSourceInstance, LORBEFEN.EntityClasses.SolutionEntityBase solutionInstance)
		{
			// A set of fields with no changed values returns 0 without touching the database. A
			// call with nothing to set therefore reads the same as a filter that matched no rows.
			// A null fieldsWithNewValues throws NullReferenceException here rather than
			// ArgumentNullException.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// As in DeleteMulti, passing two nulls leaves the filter empty, and every Task row
			// receives the new values.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(dataSourceInstance, solutionInstance, fieldsToReturn);
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, selectFilter);
		}


		/// <summary>Updates rows in the 'Task' table, using the predicate passed in. Use this method if you don't want to use the relations found in the
		/// updateFilter's FieldValidPredicate elements. In all other cases, the other overload is preferred.</summary>
		/// <param name="fieldsWithNewValues">Fields with the new values.</param>
		/// <param name="updateFilter">filter to select the rows to update</param>
		/// <param name="containingTransaction">The transaction object if this update has to participate in a transaction, or null if not.</param>
		/// <returns>The amount of rows updated.</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Same early exit as the other UpdateMulti overloads: no dirty fields gives 0 and no
			// query.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// updateFilter is used as given. A null filter leaves the update without a
			// restriction, so all rows are updated.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}


		/// <summary>Updates rows in the 'Task' table, using the predicate passed in and the relations to each other as specified in the passed in relations collection.</summary>
		/// <param name="fieldsWithNewValues">Fields with the new values.</param>
		/// <param name="updateFilter">filter to select the rows to update</param>
		/// <param name="containingTransaction">The transaction object if this update has to participate in a transaction, or null if not.</param>
		/// <param name="relations">Collection of relations which should be walked by the query.</param>
		/// <returns>The amount of rows updated.</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Same early exit: no dirty fields gives 0 and no query.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// The relations let updateFilter refer to related tables. Only the Task table is
			// updated.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}


		/// <summary>Creates and executes a new DynamicQuery instance which will execute a delete query. To specify delete has to be applied to the 'Task' table, this method will create a new new DeleteDQ which will use the DQ table 'Task' and applies the passed in DeleteFilter.
		/// All field values set in the <see cref='P:Entity.Fields'/>
		/// collection are ignored. 
		/// </summary>
		/// <param name="fieldInTarget">An EntityField object with the target for the query to produce.</param>
		/// <param name="containingTransaction">The transaction object if this delete has to participate in a transaction, or null if not.</param>
		/// <param name="deleteFilter">Predicate expression used in the DeleteDQ Query.</param>
		/// <returns>The amount of rows deleted.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The connection follows the transaction when one is given. Otherwise
			// DetermineConnectionToUse supplies one.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			// Returns the raw affected row count, which the public delete methods pass on or
			// compare with 0.
			return ExecuteActionQuery(deleteQuery, containingTransaction);
		}


		/// <summary>Creates and executes a new DynamicQuery instance which will execute a delete query. To specify delete has to be applied to the 'Task' table, this method will create a new new DeleteDQ which will use the DQ table 'Task' and applies the passed in DeleteFilter.
		/// All field values set in the <see cref='P:Entity.Fields'/>
		/// collection are ignored. 
		/// </summary>
		/// <param name="fieldInTarget">An EntityField object with the target for the query to produce.</param>
		/// <param name="containingTransaction">The transaction object if this delete has to participate in a transaction, or null if not.</param>
		/// <param name="deleteFilter">Predicate expression used in the DeleteDQ Query.</param>
		/// <param name="relations">Collection of relations which should be walked by the query.</param>
		/// <returns>The amount of rows deleted.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return ExecuteActionQuery(deleteQuery, containingTransaction);
		}


		/// <summary>Creates and executes a new DynamicQuery instance which will execute an update query. To specify update has to be applied to the 'Task' table, this method will create a new new UpdateDQ which will use the DQ table 'Task' and applies the passed in updateFilter.
		/// The field values used in the update query are taken from the passed in fields.
		/// </summary>
		/// <param name="fields">Fields with the values to update.</param>
		/// <param name="containingTransaction">The transaction object if this update has to participate in a transaction, or null if not.</param>
		/// <returns>The amount of rows updated.</returns>
		/// <param name="updateFilter">Predicate expression used in the UpdateDQ Query.</param>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Only the changed fields end up in the SET list, which is why the callers skip the
			// query when nothing is dirty.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return ExecuteActionQuery(updateQuery, containingTransaction);
		}


		/// <summary>Creates and executes a new DynamicQuery instance which will execute an update query. To specify update has to be applied to the 'Task' table, this method will create a new new UpdateDQ which will use the DQ table 'Task' and applies the passed in updateFilter.
		/// The field values used in the update query are taken from the passed in fields.
		/// </summary>
		/// <param name="fields">Fields with the values to update.</param>
		/// <param name="relations">Collection of relation objects which should be followed by the query</param>
		/// <param name="containingTransaction">The transaction object if this update has to participate in a transaction, or null if not.</param>
		/// <returns>The amount of rows updated.</returns>
		/// <param name="updateFilter">Predicate expression used in the UpdateDQ Query.</param>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return ExecuteActionQuery(updateQuery, containingTransaction);
		}


		/// <summary>Creates and executes a new DynamicQuery which will fetch a single entity's data. The fetch query fetches the row 
		/// which satisfies the filter specified. The
		/// row's values are stored in the fields in fieldsToFetch.</summary>
		/// <param name="fieldsToReturn">EntityFields instance to use as the to return fields.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="selectFilter"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IPredicate"/>.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A limit of 0 means no limit. With a key filter at most one row should match, and
			// only the first row is read into the fields.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery fetchQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			ExecuteSingleRowRetrievalQuery(fetchQuery, containingTransaction, fieldsToReturn);
		}


		/// <summary>Creates and executes a new DynamicQuery which will fetch a collection of entities' data. The fetch query retrieves all rows which
		/// satisfy the filter specified, with a max of maxNumberOfItemsToReturn and sorted according to the sort expression specified.
		/// The rows retrieved are stored in the passed in collectionToFill, which was created using the entity factory specified.</summary>
		/// <param name="fieldsToReturn">EntityFields instance to use as the to return fields.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="collectionToFill"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection"/> to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">max number of entities to return</param>
		/// <param name="sortClauses">Sort specifier.</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create the entity to fill.</param>
		/// <param name="selectFilter"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IPredicate"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			// The relations argument is null, so the query reads only the Task table. A
			// maxNumberOfItemsToReturn of 0 applies no row limit.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery fetchQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			ExecuteMultiRowRetrievalQuery(fetchQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The cast requires collectionToFill to be a TaskCollection. Any other
			// IEntityCollection throws InvalidCastException after the rows have already been read.
			// The fetched entities are then merged into the shared static TaskInstances
			// collection, so every fetch through this DAO also touches that process-wide state.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(TaskDAO.TaskInstances, (LORBEFEN.CollectionClasses.TaskCollection)collectionToFill);
		}


		/// <summary>Creates and executes a new DynamicQuery which will fetch a collection of entities' data. The fetch query retrieves all rows which
		/// satisfy the filter specified, with a max of maxNumberOfItemsToReturn and sorted according to the sort expression specified.
		/// The rows retrieved are stored in the passed in collectionToFill, which was created using the entity factory specified.
		/// The query follows the relations passed in.</summary>
		/// <param name="fieldsToReturn">EntityFields instance to use as the to return fields.</param>
		/// <param name="containingTransaction">The transaction object if this fetch has to participate in a transaction, or null if not.</param>
		/// <param name="collectionToFill"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection"/> to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">max number of entities to return</param>
		/// <param name="sortClauses">Sort specifier.</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create the entity to fill.</param>
		/// <param name="selectFilter"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IPredicate"/>.</param>
		/// <param name="validatorToUse"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator"/>.</param>
		/// <param name="relations">Collection of relations which should be walked by the query.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// create query which needs to be used to fetch an entity collection. 
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery fetchQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, 
			                                                                                 LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), 
			                                                                                 selectFilter, 
			                                                                                 maxNumberOfItemsToReturn, 
			                                                                                 sortClauses, 
			                                                                                 relations, true, null);
			ExecuteMultiRowRetrievalQuery(fetchQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The same cast and merge into the static TaskInstances apply here. This runs for all
			// relation-based lookups as well as the plain GetMulti overloads.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(TaskDAO.TaskInstances, (LORBEFEN.CollectionClasses.TaskCollection)collectionToFill);
		}


		/// <summary>Creates and executes a new DynamicQuery which will result in the row(s) retrieved placed in the datatable. The fetch query retrieves all rows which
		/// satisfy the filter specified, with a max of maxNumberOfItemsToReturn and sorted according to the sort expression specified.</summary>
		/// <param name="fieldsToReturn">EntityFields instance to use as the to return fields.</param>
		/// <param name="maxNumberOfItemsToReturn">max number of entities to return</param>
		/// <param name="sortClauses">Sort specifier.</param>
		/// <param name="selectFilter"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IPredicate"/>.</param>
		/// <returns>Datatable with the result set</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// This uses a fresh connection from CreateConnection instead of
			// DetermineConnectionToUse. The DataTable variants take no transaction, so they always
			// run outside any caller's transaction. They cannot see rows written but not yet
			// committed inside one.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery fetchQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, 
			                                                                                 LORBEFEN.HelperClasses.DbUtils.CreateConnection(), 
			                                                                                 selectFilter, 
			                                                                                 maxNumberOfItemsToReturn, 
			                                                                                 sortClauses, 
			                                                                                 null);

			// The rows go into a plain DataTable through a new data adapter. They are not merged
			// into TaskInstances and are not turned into entities.
			return ExecuteMultiRowDataTableRetrievalQuery(fetchQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}


		/// <summary>Creates and executes a new DynamicQuery which will result in the row(s) retrieved placed in the datatable. The fetch query retrieves all rows which
		/// satisfy the filter specified, with a max of maxNumberOfItemsToReturn and sorted according to the sort expression specified.</summary>
		/// <param name="fieldsToReturn">EntityFields instance to use as the to return fields.</param>
		/// <param name="maxNumberOfItemsToReturn">max number of entities to return</param>
		/// <param name="sortClauses">Sort specifier.</param>
		/// <param name="selectFilter"> Argument of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IPredicate"/>.</param>
		/// <param name="relations">Collection of relations which should be walked by the query.</param>
		/// <returns>Datatable with the result set</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Like the overload above, this runs on a new connection that belongs to no
			// transaction. Unlike the entity-collection path, it passes false after relations.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery fetchQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, 
			                                                                                 LORBEFEN.HelperClasses.DbUtils.CreateConnection(), 
			                                                                                 selectFilter, 
			                                                                                 maxNumberOfItemsToReturn, 
			                                                                                 sortClauses, 
			                                                                                 relations, false, null);
			// The result is a plain DataTable and nothing is merged into TaskInstances.
			return ExecuteMultiRowDataTableRetrievalQuery(fetchQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}


		/// <summary>
		/// Builds the WHERE clause from the optional parent instances. Index 4 of the Task fields
		/// is matched against the data source RowID and index 1 against the solution RowID.
		/// Reordering the Task fields in the factory would point these filters at the wrong columns
		/// without any compile error. When both instances are null the expression stays empty and
		/// restricts nothing. DeleteMulti and UpdateMulti then act on every row of the table.
		/// </summary>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys( LORBEFEN.EntityClasses.DataSourceEntityBase dataSourceInstance, LORBEFEN.EntityClasses.SolutionEntityBase solutionInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// A null data source adds no condition at all, so the filter does not match rows whose
			// data source column is NULL.
			if(dataSourceInstance != null)
			{
				selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[4], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, dataSourceInstance.RowID));
			}
			// When both instances are given, the two conditions are combined with AND. For
			// example, data source 7 and solution 3 yield "column4 = 7 AND column1 = 3".
			if(solutionInstance != null)
			{
				selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, solutionInstance.RowID));
			}
			return selectFilter;
		}

		#endregion


        #region Class Property Declarations
        /// <summary> 
        /// Returns a new TaskCollection with all TaskEntity Instances
        /// </summary>
        public static LORBEFEN.CollectionClasses.TaskCollection TaskInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.TaskCollection() as LORBEFEN.CollectionClasses.TaskCollection) as LORBEFEN.CollectionClasses.TaskCollection;
        #endregion
    }
}
