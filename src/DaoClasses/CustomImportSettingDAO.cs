namespace LORBEFEN.DaoClasses
{
	/// <summary>DAO class for executing queries for the CustomImportSetting</summary>
	public class CustomImportSettingDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>Shared collection which holds the instances retrieved by this DAO.</summary>
		public static LORBEFEN.CollectionClasses.CustomImportSettingCollection CustomImportSettingInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.CustomImportSettingCollection()) as LORBEFEN.CollectionClasses.CustomImportSettingCollection;

		/// <summary>CTor.</summary>
		public CustomImportSettingDAO() : base() {}

		/// <summary>Adds a new entity to persistent storage</summary>
		/// <param name="fields">Entity fields object which contains the entityfields which have to be updated with the insert action</param>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <returns>true if the insert was succeeded, false otherwise</returns>
		public bool AddCustomImportSetting(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// Checked before any query is built, so a null argument never reaches the database.
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery insertQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// A row count of zero is reported as false rather than as an exception, so callers
			// must check the return value.
			bool recordsAffected = base.ExecuteActionQuery(insertQuery, containingTransaction) > 0;
			if (recordsAffected)
			{
				// Output values such as a database-generated key are copied back into the fields
				// only after a row was really inserted. Before that, fields[0] may not hold the
				// new key, and a later UpdateCustomImportSetting or DeleteCustomImportSetting
				// keyed on it would miss the row.
				insertQuery.ReflectOutputValuesInRelatedFields();
			}
			return recordsAffected;
		}

		/// <summary>Updates one or more entities in the persistent storage</summary>
		/// <param name="fields">Entity fields object which contains the EntityFields which have to be updated with the update action, and represents the filter to select the entity / entities which have to be updated.</param>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool UpdateCustomImportSetting(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// An unchanged fields object returns true without touching the database. A true result
			// therefore does not prove that the row exists.
			if(!fields.IsDirty)
			{
				// When we're here, the entity object has no dirty fields and we don't have to execute the query. Because the outcome of the query
				// would be the same, we return a true, which indicates everything went right. This also prevents us from having to build a bogus query.
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterOnPrimaryKey = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Field index 0 is treated as the primary key. The predicate is built without an
			// explicit value, so it compares against the value held in fields[0]. The update
			// therefore targets only the row whose key is already in the fields object.
			filterOnPrimaryKey.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));

			return CreateAndRunUpdateQuery(fields, containingTransaction, filterOnPrimaryKey) > 0;
		}


		/// <summary>Updates one or more entities in the persistent storage</summary>
		/// <param name="fields">Entity fields object which contains the EntityFields which have to be updated with the update action, and represents the filter to select the entity / entities which have to be updated.</param>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="updateRestriction">Additional filter predicate(s) for the filter to be used for updating the entity / entities</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool UpdateCustomImportSetting(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			if(!fields.IsDirty)
			{
				// When we're here, the entity object has no dirty fields and we don't have to execute the query. Because the outcome of the query
				// would be the same, we return a true, which indicates everything went right. This also prevents us from having to build a bogus query.
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterPrimaryKey = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Same primary key filter as the two-argument overload, with updateRestriction added
			// alongside it. If the restriction does not hold for the row, nothing is updated and
			// the method returns false rather than throwing.
			filterPrimaryKey.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			filterPrimaryKey.Add(updateRestriction);

			return CreateAndRunUpdateQuery(fields, containingTransaction, filterPrimaryKey) > 0;
		}

		/// <summary>Fetches an available instance of the entity as an IEntity implementing object from the persistent storage.</summary>
		/// <param name="fieldsToFetch">All field(s) which are to be fetched and represent the pk filter.</param>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="rowID"></param>
		/// <returns>an IEntityFields instance with the data of the requested entity</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchCustomImportSetting(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, System.Int32 rowID)
		{
			// The state is set to Fetched before the query runs. It stays Fetched even if no row
			// matches rowID, so callers cannot rely on the state alone to know whether data was
			// found.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;

			// filter based on the pk values in the passed entityfields objectinstance
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterBucket = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();

			// field based search
			filterBucket.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filterBucket);
			// The same object that was passed in is returned, filled in place, not a new instance.
			return fieldsToFetch;
		}

		/// <summary>Deletes an existing Entity / entities from the persistent storage.</summary>
		/// <param name="fields">Entity fields object which contains the EntityFields which have to be updated with the update action, and represents the filter to select the entity / entities which have to be deleted</param>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="deleteRestriction">Extra predicate(s) to specify more criteria for the delete query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool DeleteCustomImportSetting(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression deleteFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The delete is keyed on the value held in fields[0], the primary key.
			// deleteRestriction can only narrow that further, so at most the one keyed row is
			// removed.
			deleteFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// When deleteRestriction is null, only the primary key filter applies.
			if(deleteRestriction != null)
			{
				deleteFilter.AddWithAnd(deleteRestriction);
			}
			// The result is false when no row matched, for example when the row was already
			// deleted or the restriction excluded it. It is not an error.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter) > 0;
		}

		/// <summary>Retrieves in the calling CustomImportSettingCollection object all 'CustomImportSettingEntity' objects, using the containingTransaction if not null</summary>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="collectionToFill">CustomImportSettingCollection to fill with the entities it has to hold. If passed along with the entityFactoryToUse and by using a clever filter, it's possible to do advanced prefetch logic for 1:1 related entities.</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items the query should return. 0 indicates to return all items. </param>
		/// <param name="sortClauses">Sort clauses to specify a sort order</param>
		/// <param name="entityFactoryToUse">The entityfactory to use. This factory is used to create the entity objects to be added in the collection.</param>
		/// <param name="validatorToUse">An instance of a validator class. This instance will receive events from the framework during the retrieval process in this method.</param>
		/// <param name="filter">the complex filter to use. This is the filter to be applied directly on the query.</param>
		/// <param name="customImportSourceInstance">CustomImportSourceEntityBase instance. Used to resolve a RelatedEntityObject query</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, LORBEFEN.EntityClasses.CustomImportSourceEntityBase customImportSourceInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomImportSettingEntity);
			// The filter from the source always comes first, and the caller's filter is ANDed onto
			// it. With a null source only the caller's filter applies, and with both null every
			// row is fetched.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(customImportSourceInstance, fields);
			// A null filter adds nothing to the selection.
			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}

			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always returns true; failures surface only as exceptions from the query execution.
			// An empty result still gives true and leaves the collection without new rows.
			return true;
		}

		/// <summary>Retrieves in the calling CustomImportSettingCollection object all 'CustomImportSettingEntity' objects, using the containingTransaction if not null</summary>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="collectionToFill">CustomImportSettingCollection to fill with the entities it has to hold.  If passed along with the entityFactoryToUse and by using a clever filter, it's possible to do advanced prefetch logic for 1:1 related entities.</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items the query should return. 0 indicates to return all items. </param>
		/// <param name="sortClauses">Sort clauses to specify a sort order</param>
		/// <param name="entityFactoryToUse">The entityfactory to use. This factory is used to create the entity objects to be added in the collection.</param>
		/// <param name="validatorToUse">An instance of a validator class. This instance will receive events from the framework during the retrieval process in this method.</param>
		/// <param name="selectFilter">Overruling predicate expression to use. If specified, it will be used for the selection filter of the query</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomImportSettingEntity);

			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>Retrieves in the calling CustomImportSettingCollection object all 'CustomImportSettingEntity' objects, using the containingTransaction if not null</summary>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="collectionToFill">CustomImportSettingCollection to fill with the entities it has to hold. If passed along with the entityFactoryToUse and by using a clever filter, it's possible to do advanced prefetch logic for 1:1 related entities.</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items the query should return. 0 indicates to return all items. </param>
		/// <param name="sortClauses">Sort clauses to specify a sort order</param>
		/// <param name="entityFactoryToUse">The entityfactory to use. This factory is used to create the entity objects to be added in the collection.</param>
		/// <param name="validatorToUse">An instance of a validator class. This instance will receive events from the framework during the retrieval process in this method.</param>
		/// <param name="selectFilter">Overruling predicate expression to use. If specified, it will be used for the selection filter of the query</param>
		/// <param name="relations">IRelationCollection instance which holds the relations to be used for a multi types fetch.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomImportSettingEntity);

			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a datatable all rows selected using the passed in filter and limitations, and using the containingTransaction if not null</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items the query should return. 0 indicates to return all items. </param>
		/// <param name="sortClauses">Sort clauses to specify a sort order</param>
		/// <param name="selectFilter">Overruling predicate expression to use. If specified, it will be used for the selection filter of the query</param>
		/// <returns>a datatable holding the requested data.</returns> 
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomImportSettingEntity);

			return CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in a datatable all rows selected using the passed in filter and limitations, and using the containingTransaction if not null</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items the query should return. 0 indicates to return all items. </param>
		/// <param name="sortClauses">Sort clauses to specify a sort order</param>
		/// <param name="selectFilter">Overruling predicate expression to use. If specified, it will be used for the selection filter of the query</param>
		/// <param name="relations">IRelationCollection instance which holds the relations to be used for a multi types fetch.</param>
		/// <returns>a datatable holding the requested data.</returns> 
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomImportSettingEntity);

			return CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes from persistent storage using the passed in filter.</summary>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="customImportSourceInstance">CustomImportSourceEntityBase instance. Used to resolve a RelatedEntityObject query</param>
		/// <returns>Amount of deleted entities</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.CustomImportSourceEntityBase customImportSourceInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomImportSettingEntity);
			// When customImportSourceInstance is null the filter is empty, so this deletes all
			// settings, not none. Pass a source to limit the delete to the settings that belong to
			// it.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression deleteFilter = CreateFilterUsingForeignKeys(customImportSourceInstance, fields);
			// Returns the number of rows deleted, which is 0 when nothing matched.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes from persistent storage using the passed in filter.</summary>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="deleteFilter">Predicate expression which represents a filter to be applied on the DbTable of the entity to delete</param>
		/// <returns>Amount of deleted entities</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomImportSettingEntity);
			// A null deleteFilter is passed through unchanged to the query engine.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes from persistent storage using the passed in filter.</summary>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="deleteFilter">Predicate expression which represents a filter to be applied on the DbTable of the entity to delete</param>
		/// <param name="relations">Extra relations to be able to have a more complex filter. IMPORTANT: All relations not specified in the IRelationCollection object will be treated
		/// as being of type INNER. If you wish to perform outer joins, please use a concrete implementation of the IRelationCollection interface, namely RelationCollection.
		/// </param>
		/// <returns>Amount of deleted entities</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomImportSettingEntity);
			// Relations that are given only through the interface are treated as inner joins, so
			// rows without a match on the joined side are not deleted.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter, relations);
		}

		/// <summary>Updates in persistent storage all entities of the passed type found in the collection, using the passed filter. EntityFields in fieldsWithNewValues is of a different type than the elements in the collection. They have to have the same forwarding enum adapterfieldenum though. Uses adapter.</summary>
		/// <param name="fieldsWithNewValues">Field values of entity to persist the values of. Filter is built of passed pk values. Only field objects holding a new value are used for update.</param>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="customImportSourceInstance">CustomImportSourceEntityBase instance. Used to resolve a RelatedEntityObject query</param>
		/// <returns>Amount of updated entities</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.CustomImportSourceEntityBase customImportSourceInstance)
		{
			// Here the no-change case returns 0, unlike the single-row updates, which return true.
			// Callers cannot tell it apart from a filter that matched nothing.
			if(!fieldsWithNewValues.IsDirty)
			{
				// When we're here, the entity object has no dirty fields and we don't have to execute the query. Because the outcome of the query
				// would be the same, we return a 0, which indicates no rows were affected. This also prevents us from having to build a bogus query.
				return 0;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields keyFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomImportSettingEntity);
			// keyFields exists only to supply field index 1 for the foreign key filter; its values
			// are never written. A null source leaves the filter empty and the update then applies
			// to every row.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateFilter = CreateFilterUsingForeignKeys(customImportSourceInstance, keyFields);
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates in persistent storage all entities of the passed type found in the collection, using the passed filter. EntityFields in fieldsWithNewValues is of a different type than the elements in the collection. They have to have the same forwarding enum adapterfieldenum though. Uses adapter.</summary>
		/// <param name="fieldsWithNewValues">Field values of entity to persist. If correct mode is passed, the filter is build automatically. Only field objects with a new value are stored</param>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="updateFilter">a predicate expression representing the filter to use in the update query</param>
		/// <returns>Amount of updated entities</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				// When we're here, the entity object has no dirty fields and we don't have to execute the query. Because the outcome of the query
				// would be the same, we return a 0, which indicates no rows were affected. This also prevents us from having to build a bogus query.
				return 0;
			}

			// Only the fields marked as changed are written. The result is the number of rows the
			// filter matched and the update changed.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates in persistent storage all objects which fit the filter specified using the predicate expression, with the field values specified through the fields object passed along. EntityFields in fieldsWithNewValues is of a different type than the elements in the collection. They have to have the same forwarding enum adapterfieldenum though. Uses adapter.</summary>
		/// <param name="fieldsWithNewValues">Field values of entity to persist. If correct mode is passed, the filter is build automatically. Only field objects with a new value are stored</param>
		/// <param name="containingTransaction">The transaction object of the containing transaction which has to be used to perform the action in</param>
		/// <param name="updateFilter">Predicate expression which represents a filter to be applied on the DbTable of the entity to delete</param>
		/// <param name="relations">Extra relations to be able to have a more complex filter. IMPORTANT: All relations not specified in the IRelationCollection object will be treated
		/// as being of type INNER. If you wish to perform outer joins, please use a concrete implementation of the IRelationCollection interface, namely RelationCollection.
		/// </param>
		/// <returns>Amount of updated entities</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				// When we're here, the entity object has no dirty fields and we don't have to execute the query. Because the outcome of the query
				// would be the same, we return a 0, which indicates no rows were affected. This also prevents us from having to build a bogus query.
				return 0;
			}

			// Inner join semantics apply to the relations, as described for DeleteMulti.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}

		/// <summary>Executes the deletequery passed in using the passed in transaction object</summary>
		/// <param name="fieldInTarget">Field context, which holds the targeted datasource</param>
		/// <param name="containingTransaction">containing transaction.</param>
		/// <param name="deleteFilter">The delete filter to use</param>
		/// <returns>Amount of rows deleted.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The field is cast to IFieldPersistenceInfo to tell the query engine which table to
			// target. Any field of the entity serves, which is why callers pass fields[0].
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ((SD.LLBLGen.Pro.ORMSupportClasses.IFieldPersistenceInfo)fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return base.ExecuteActionQuery(deleteQuery, containingTransaction);
		}

		/// <summary>Executes the deletequery passed in using the passed in transaction object</summary>
		/// <param name="fieldInTarget">Field context, which holds the targeted datasource</param>
		/// <param name="containingTransaction">containing transaction.</param>
		/// <param name="deleteFilter">The delete filter to use</param>
		/// <param name="relations">The relations to use.</param>
		/// <returns>Amount of rows deleted.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ((SD.LLBLGen.Pro.ORMSupportClasses.IFieldPersistenceInfo)fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return base.ExecuteActionQuery(deleteQuery, containingTransaction);
		}

		/// <summary> Executes the updatequery passed in using the passed in transaction object.</summary>
		/// <param name="fields">IEntityFields implementing object which holds the fields to write to the database</param>
		/// <param name="containingTransaction">containing transaction.</param>
		/// <param name="updateFilter">The update filter.</param>
		/// <returns></returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// The connection is chosen from the transaction when one is given, so the statement
			// runs inside it.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return base.ExecuteActionQuery(updateQuery, containingTransaction);
		}

		/// <summary> Executes the updatequery passed in using the passed in transaction object.</summary>
		/// <param name="fields">IEntityFields implementing object which holds the fields to write to the database</param>
		/// <param name="containingTransaction">containing transaction.</param>
		/// <param name="updateFilter">The update filter.</param>
		/// <param name="relations">The relations to use.</param>
		/// <returns></returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return base.ExecuteActionQuery(updateQuery, containingTransaction);
		}

		/// <summary>Executes the specified query against the database as a singlerow retrieval query, and updates the passed in fields object's fields with the values from the query result.</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="containingTransaction">containing transaction.</param>
		/// <param name="selectFilter">The filter to use.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			// The values read are written straight into fieldsToReturn.
			base.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}

		/// <summary> Executes the specified query against the database as a multirow retrieval query, and fills the collection passed in the entityfactory used and after that validator passed in if all goes well.</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="containingTransaction">containing transaction.</param>
		/// <param name="collectionToFill">collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="selectFilter">The filter to use.</param>
		/// <param name="validatorToUse">The validator to use.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			// When maxNumberOfItemsToReturn is 0, all matching rows are returned.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The cast requires collectionToFill to be a CustomImportSettingCollection, otherwise
			// an InvalidCastException is thrown. This happens after the query has already filled
			// the collection. Every entity retrieval also merges its results into the shared
			// static CustomImportSettingInstances.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(CustomImportSettingInstances, (LORBEFEN.CollectionClasses.CustomImportSettingCollection)collectionToFill);
		}

		/// <summary> Executes the specified query against the database as a multirow retrieval query, and fills the collection passed in the entityfactory used and after that validator passed in if all goes well.</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="containingTransaction">containing transaction.</param>
		/// <param name="collectionToFill">collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="selectFilter">The filter to use.</param>
		/// <param name="validatorToUse">The validator to use.</param>
		/// <param name="relations">The relations to use.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This overload passes relations together with true to CreateSelectDQ, while the
			// DataTable variant passes false. Keep each flag as it is when editing one of them.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same requirement as the overload without relations: the collection must be a
			// CustomImportSettingCollection, and the loaded entities are merged into the shared
			// instances.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(CustomImportSettingInstances, (LORBEFEN.CollectionClasses.CustomImportSettingCollection)collectionToFill);
		}
	
		/// <summary> Executes the specified query against the database as a multirow retrieval query, and fills the datatable passed in with the data in the datareader </summary>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// The DataTable reads always run on a new connection and never take part in a caller's
			// transaction, so they cannot see uncommitted changes made within one.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary> Executes the specified query against the database as a multirow retrieval query, and fills the datatable passed in with the data in the datareader </summary>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Like the overload without relations, this runs on its own new connection outside any
			// transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Creates a filter to select all entities in this resultset which reference the passed Entity instance.</summary>
		/// <param name="customImportSourceInstance">CustomImportSourceEntityBase instance. Used to resolve a RelatedEntityObject query</param>
		/// <param name="fieldsToReturn">The fields that will be returned by this resultset.</param>
		/// <returns>IPredicateExpression which filters on the entities in this resultset which reference the passed Entity instance</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.CustomImportSourceEntityBase customImportSourceInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterForeignKeys = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// With a null source the expression stays empty, so callers end up with no restriction
			// at all. GetMulti then reads every setting, UpdateMulti rewrites every row, and
			// DeleteMulti removes every row of the table.
			if(customImportSourceInstance != null)
			{
				// Field index 1 is taken as the column holding the owning import source's key,
				// compared against that source's RowID. If the field order of the entity changes,
				// this filter silently matches on the wrong column.
				filterForeignKeys.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, customImportSourceInstance.RowID));
			}
			return filterForeignKeys;
		}
	}
}
