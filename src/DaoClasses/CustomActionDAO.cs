namespace LORBEFEN.DaoClasses 
{

	/// <summary>General purpose Data Access Object for the <b>CustomActionEntity</b> object.<br/><br/>DAO stands for Data Access Object and is meant to offer a DBMS independent interface to access and persists data in any database supported by this LLBLGen Pro runtime framework.<br/></summary>
	public class CustomActionDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>
		/// Shared by the whole AppDomain, because the field is static. Every entity-collection
		/// fetch in this class merges its results into it, so it grows across calls and threads
		/// rather than per DAO instance. It is created once, when the type is first used, by
		/// registering an empty collection through DbUtils.AddInstancesCollection. The "as" cast
		/// leaves the field null if that call returns something other than a
		/// CustomActionCollection.
		/// </summary>
		public static LORBEFEN.CollectionClasses.CustomActionCollection CustomActionInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.CustomActionCollection()) as LORBEFEN.CollectionClasses.CustomActionCollection;

		/// <summary>CTor</summary>
		public CustomActionDAO () : base()
		{
		}

		/// <summary>Adds a new entity to the persistent storage.</summary>
		/// <param name="fields">EntityFields containing the values to store.</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <returns>true if Insert succeeded, false otherwise</returns>
		public bool AddCustomAction(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// Fails fast, before any connection is chosen or SQL is built.
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The connection comes from DetermineConnectionToUse, so the insert shares the
			// caller's connection when containingTransaction is supplied.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery insertQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means at least one row was affected. A result of zero returns false rather
			// than throwing, and database errors propagate to the caller.
			bool successful = (base.ExecuteActionQuery(insertQuery, containingTransaction) > 0);
			// Output values are copied back only after a successful insert, so on failure the
			// fields keep their pre-insert values.
			if(successful)
			{
				// Copies values produced by the insert, such as a database-generated key, back
				// into the fields. Callers can then read the new key from the same fields object.
				insertQuery.ReflectOutputValuesInRelatedFields();
			}
			return successful;
		}
		
		/// <summary>Updates the data in the persistent storage based on the passed in Entity.</summary>
		/// <param name="fields">EntityFields containing the values to use for the Update</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool UpdateCustomAction(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// When nothing has changed, no query runs and true is returned. True here means
			// "nothing to do", not "a row was written".
			if(!fields.IsDirty)
			{
				return true;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateRestriction = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The predicate is built without an explicit value, so the comparison uses the value
			// held by fields[0] itself. Position 0 is treated as the row key here and in every
			// other single-row method of this class. If a different field were placed first, the
			// update would target rows by that field instead.
			updateRestriction.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));

			// Returns false when no row matched the key, for example when the row was deleted in
			// the meantime.
			return (this.CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction) > 0);
		}

		/// <summary>Updates the data in the persistent storage based on the passed in Entity.</summary>
		/// <param name="fields">EntityFields containing the values to use for the Update</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="updateRestriction">Extra filter predicate to limit the entities which have to be updated.</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool UpdateCustomAction(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Returns true without checking updateRestriction, because no SQL is sent when nothing
			// has changed.
			if(!fields.IsDirty)
			{
				return true;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression propBasedRestrictions = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The key comparison on fields[0] is always part of the filter, so the extra
			// restriction can only narrow the update to the one keyed row and never widen it.
			propBasedRestrictions.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// Add on a fresh PredicateExpression combines with AND, so the row is updated only
			// when both the key match and updateRestriction hold. If no row satisfies both, the
			// method returns false.
			propBasedRestrictions.Add(updateRestriction);
			return (this.CreateAndRunUpdateQuery(fields, containingTransaction, propBasedRestrictions) > 0);
		}
		
		/// <summary>	Fills the IEntityFields object referenced with the 'fieldsToFetch' reference with field values of the entity of type CustomActionEntity which has to be updated inside the persistent storage. Useful for refreshing entity objects, when db-side triggers are used.</summary>
		/// <param name="fieldsToFetch">The EntityFields objects which should be updated with the current values of the Entity in the persistent storage</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="rowID">The primary key value of the entity to fetch</param>
		/// <returns>The passed in fields object, filled with the fetched values</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchCustomAction(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, System.Int32 rowID)
		{
			// The state is set to Fetched before the query runs. It stays Fetched even when no row
			// matches rowID or the query throws, so callers cannot use State to tell whether a row
			// was found.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Filters on the first field of the entity, which this method treats as the key,
			// against rowID. Example: rowID 42 reads the single row whose key is 42.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
			// The fetched values are written into fieldsToFetch itself, which is why the same
			// object is returned below.
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}
		
		/// <summary>Deletes entities of the type represented with the 'fields' parameter.</summary>
		/// <param name="fields">EntityFields which holds the target table name as well as the delete restriction if there is one</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="deleteRestriction">Extra filter predicate to limit the entities which have to be deleted.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool DeleteCustomAction(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression propBasedDeleteRestrictions = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The delete always targets the row whose key equals the value held in fields[0]. Only
			// that field is passed on below, and the other fields serve no purpose in the delete.
			propBasedDeleteRestrictions.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// A null restriction simply leaves the key-only filter in place.
			if(deleteRestriction!=null)
			{
				// AND-ed with the key match, so the extra restriction can only prevent the delete,
				// never extend it to other rows. When the restriction excludes the row, nothing is
				// deleted and the method returns false.
				propBasedDeleteRestrictions.AddWithAnd(deleteRestriction);
			}
			// Deleting needs only the target table, which any single field of the entity
			// identifies. fields[0] is passed for that purpose.
			return (this.CreateAndRunDeleteQuery(fields[0], containingTransaction, propBasedDeleteRestrictions) > 0);
		}
		
		/// <summary>Retrieves in the supplied collection 'collectionToFill', all entities of type 'CustomActionEntity' which match the filter 'selectFilter'.</summary>
		/// <param name="collectionToFill">Collection to fill with the entities of type 'CustomActionEntity'.</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="selectFilter">Predicate expression used as the filter for the entities to fetch, can be null.</param>
		/// <param name="sortClauses">Sort clauses to use for sorting the resultset, can be null</param>
		/// <param name="entityFactoryToUse">The Entity Factory to use in the retrieval of the collection to fill</param>
		/// <param name="validatorToUse">Validator object to pass to elements in the collection to validated on Read operation</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A fresh, unchanged field set for the entity describes which columns to select. It is
			// separate from any fields the caller holds.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomActionEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always returns true once the query has run. Failures surface as exceptions, not as
			// false.
			return true;
		}

		/// <summary>Retrieves in the supplied collection 'collectionToFill', all entities of type 'CustomActionEntity', using the relations specified in 'relations'. Only the rows which match the filter 'selectFilter' are returned. The limit on the amount of rows returned is specified in 'maxNumberOfItemsToReturn', where 0 means no limit. The resultset is sorted according to the SortExpression object passed in 'sortClauses' and if that paramater is null, no sorting is applied. The collection 'collectionToFill' isn't cleared alvorens adding the rows which are retrieved from the persistent storage, which means that after this method has returned the collection will contain the old items and the new items.</summary>
		/// <param name="collectionToFill">IEntityCollection to fill with the entities. Has to be of type 'CustomActionCollection'</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return.</param>
		/// <param name="selectFilter">Predicate expression used as the filter for the entities to fetch, can be null</param>
		/// <param name="sortClauses">Sort clauses to use for sorting the resultset, can be null</param>
		/// <param name="entityFactoryToUse">The Entity Factory to use in the retrieval of the collection to fill. Has to be of type 'CustomActionEntityFactory'</param>
		/// <param name="validatorToUse">Validator object to pass to elements in the collection to validated on Read operation</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomActionEntity);
			// Relations join other tables into the query, but only CustomAction columns are
			// selected, and the filter may refer to fields of the joined entities.
			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a DataTable, all entities of type 'CustomActionEntity' which match the filter 'selectFilter'.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to use for sorting the resultset, can be null</param>
		/// <param name="selectFilter">Predicate expression used as the filter for the entities to fetch, can be null.</param>
		/// <returns>DataTable with the resultset</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomActionEntity);
			// Produces plain rows without entity objects, so the shared instance cache is not
			// updated by this path.
			return this.CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in a DataTable, all entities of type 'CustomActionEntity', using the relations specified in 'relations'.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return.</param>
		/// <param name="sortClauses">Sort clauses to use for sorting the resultset, can be null</param>
		/// <param name="selectFilter">Predicate expression used as the filter for the entities to fetch, can be null</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>DataTable with the resultset</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomActionEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
		/// <summary>Retrieves in the supplied collection 'collectionToFill', all entities of type 'CustomActionEntity' which are related via a relation of type 'many-to-many' with the entity given. If no relation exists of this type, the query will fetch nothing.<br/><br/>
		/// Uses DynamicQueryEngine</summary>
		/// <param name="scheduleJobInstance">Instance of an 'entity' to use as a source in the relation registered under 'ScheduleJobEntityUsingJobID'.</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="collectionToFill">Collection to fill with the entities of type 'CustomActionEntity'.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to use for sorting the resultset, can be null</param>
		/// <param name="entityFactoryToUse">The Entity Factory to use in the retrieval of the collection to fill</param>
		/// <param name="validatorToUse">Validator object to pass to elements in the collection to validated on Read operation</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingScheduleJob(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomActionEntity);
			// The joins run from CustomAction to ScheduleStep through CustomActionID, then from
			// ScheduleStep to ScheduleJob through JobID. This order is required because the filter
			// below refers to a ScheduleJob field.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			relations.Add(LORBEFEN.EntityClasses.CustomActionEntityBase.Relations.ScheduleStepEntityUsingCustomActionID);
			relations.Add(LORBEFEN.EntityClasses.ScheduleStepEntityBase.Relations.ScheduleJobEntityUsingJobID);

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Matches the job's first field against its RowID. Only custom actions used by a step
			// of that job are returned, and an action used by several of its steps can appear once
			// per step.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(scheduleJobInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, scheduleJobInstance.RowID));
			this.CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}
		
		/// <summary>Retrieves in the supplied collection 'collectionToFill', all entities of type 'CustomActionEntity' which are related via a relation of type 'many-to-many' with the entity given. If no relation exists of this type, the query will fetch nothing.<br/><br/>
		/// Uses DynamicQueryEngine</summary>
		/// <param name="scheduleStepInstance">Instance of an 'entity' to use as a source in the relation registered under 'ScheduleStepEntityUsingErrorHandlingID'.</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="collectionToFill">Collection to fill with the entities of type 'CustomActionEntity'.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to use for sorting the resultset, can be null</param>
		/// <param name="entityFactoryToUse">The Entity Factory to use in the retrieval of the collection to fill</param>
		/// <param name="validatorToUse">Validator object to pass to elements in the collection to validated on Read operation</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingScheduleStep_(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomActionEntity);
			// The join goes to ScheduleStep through CustomActionID and then through
			// ScheduleStepEntityUsingErrorHandlingID, so the step being matched is reached through
			// that second relation.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			relations.Add(LORBEFEN.EntityClasses.CustomActionEntityBase.Relations.ScheduleStepEntityUsingCustomActionID);
			relations.Add(LORBEFEN.EntityClasses.ScheduleStepEntityBase.Relations.ScheduleStepEntityUsingErrorHandlingID);

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Filters on the passed step's first field equal to its RowID. A null
			// scheduleStepInstance throws NullReferenceException here, before any query runs.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(scheduleStepInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, scheduleStepInstance.RowID));
			this.CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}
		
		/// <summary>Retrieves in the supplied collection 'collectionToFill', all entities of type 'CustomActionEntity' which are related via a relation of type 'many-to-many' with the entity given. If no relation exists of this type, the query will fetch nothing.<br/><br/>
		/// Uses DynamicQueryEngine</summary>
		/// <param name="taskInstance">Instance of an 'entity' to use as a source in the relation registered under 'TaskEntityUsingTaskID'.</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="collectionToFill">Collection to fill with the entities of type 'CustomActionEntity'.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to use for sorting the resultset, can be null</param>
		/// <param name="entityFactoryToUse">The Entity Factory to use in the retrieval of the collection to fill</param>
		/// <param name="validatorToUse">Validator object to pass to elements in the collection to validated on Read operation</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingTask(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomActionEntity);
			// The join goes to ScheduleStep through CustomActionID and then to Task through
			// TaskID, so the filter can test a Task column.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			relations.Add(LORBEFEN.EntityClasses.CustomActionEntityBase.Relations.ScheduleStepEntityUsingCustomActionID);
			relations.Add(LORBEFEN.EntityClasses.ScheduleStepEntityBase.Relations.TaskEntityUsingTaskID);

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Only custom actions used by steps that belong to this task are returned. The same
			// action may come back once for each matching step.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(taskInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, taskInstance.RowID));
			this.CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Deletes entities of the type represented with the 'fields' parameter from the persistent storage using a filter.</summary>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="deleteFilter">Extra filter predicate to limit the entities which have to be deleted.</param>
		/// <returns>The amount of deleted rows.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The field set is used only to name the target table. Every row matching deleteFilter
			// is removed, and the number of deleted rows is returned.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields entityFieldsToDelete = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomActionEntity);
			return CreateAndRunDeleteQuery(entityFieldsToDelete[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes entities of the type represented with the 'fields' parameter from the persistent storage using a filter and a collection of relations.</summary>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="deleteFilter">Extra filter predicate to limit the entities which have to be deleted.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>The amount of deleted rows.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields entityFieldsToDelete = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomActionEntity);
			// The relations let deleteFilter test columns of joined tables, while rows are deleted
			// from the CustomAction table only.
			return CreateAndRunDeleteQuery(entityFieldsToDelete[0], containingTransaction, deleteFilter, relations);
		}

		/// <summary>
		/// Updates all entities in the table mapped on the passed in fields objects instance, using a filter.
		/// </summary>
		/// <param name="fieldsWithNewValues">Fields with the new value and extra predicates for filtering.</param>
		/// <param name="containingTransaction">Transaction in which the actions of this method have to run, or null if not applicable.</param>
		/// <param name="updateFilter">Extra filter predicate to limit the entities which have to be updated.</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter) 
		{
			// With no changed fields there is nothing to SET, so 0 is returned without touching
			// the database. Unlike the single-row updates, this returns a count rather than true.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// Every row matching updateFilter receives the changed values. No key comparison is
			// added here, so the filter alone decides the scope.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}


		/// <summary>
		/// Updates all entities in the table mapped on the passed in fields objects instance, using a relation collection and a filter.
		/// </summary>
		/// <param name="fieldsWithNewValues">Fields with the new value and extra predicates for filtering.</param>
		/// <param name="containingTransaction">Transaction in which the actions of this method have to run, or null if not applicable.</param>
		/// <param name="updateFilter">Extra filter predicate to limit the entities which have to be updated.</param>
		/// <param name="relations">Collection of relations to use (in MS-SQL speak, the from clause)</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{
			// Same no-change shortcut as above, returning 0.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// The relations form the query's FROM clause, so updateFilter may test columns of
			// related tables, while only CustomAction columns are set.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}

		/// <summary>Creates a delete query which uses no relations, builds it and runs it using the passed in connection / transaction.</summary>
		/// <param name="fieldInTarget">Field which represents the target ie table.</param>
		/// <param name="containingTransaction">Transaction in which the actions of this method have to run, or null if not applicable.</param>
		/// <param name="deleteFilter">Optional extra filter predicate to limit the set of to delete objects.</param>
		/// <returns>Amount of deleted rows.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The field is cast to IFieldPersistenceInfo, which the engine needs to resolve the
			// target table. A field that does not implement it throws InvalidCastException.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ((SD.LLBLGen.Pro.ORMSupportClasses.IFieldPersistenceInfo)fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			// When a transaction is passed, the delete runs within it and is undone if that
			// transaction is rolled back.
			return base.ExecuteActionQuery(deleteQuery, containingTransaction);
		}

		/// <summary>Creates a delete query which uses relations, builds it and runs it using the passed in connection / transaction.</summary>
		/// <param name="fieldInTarget">Field which represents the target ie table.</param>
		/// <param name="containingTransaction">Transaction in which the actions of this method have to run, or null if not applicable.</param>
		/// <param name="deleteFilter">Optional extra filter predicate to limit the set of to delete objects.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>Amount of deleted rows.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ((SD.LLBLGen.Pro.ORMSupportClasses.IFieldPersistenceInfo)fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return base.ExecuteActionQuery(deleteQuery, containingTransaction);
		}

		/// <summary>Creates an update query which doesn't use relations, builds it and runs it on the used data source.</summary>
		/// <param name="fields">Fields with the new values inside to update the entity with and extra predicates to form a filter for addition filtering.</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="updateFilter">Extra filter predicate to limit the entities which have to be updated.</param>
		/// <returns>Amount of updated rows</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{			
			// Only the changed fields are expected to form the SET list. The return value is the
			// raw count of affected rows, which callers compare with 0.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return base.ExecuteActionQuery(updateQuery, containingTransaction);
		}

		/// <summary>Creates an update query which uses relations, builds it and runs it on the used data source.</summary>
		/// <param name="fields">Fields with the new values inside to update the entity with and extra predicates to form a filter for addition filtering.</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="updateFilter">Extra filter predicate to limit the entities which have to be updated.</param>
		/// <param name="relations">Collection of relations to use (in MS-SQL speak, the from clause)</param>
		/// <returns>Amount of updated rows</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{			
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return base.ExecuteActionQuery(updateQuery, containingTransaction);
		}

		/// <summary>
		/// Creates a new RetrievalQuery instance, which will retrieve a single instance of an entity, builds it and runs it using the passed in connection object
		/// </summary>
		/// <param name="fieldsToReturn">Fields with the field information to retrieve. These fields will be filled with the result of the query</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="selectFilter">Predicate expression to use as a filter for the query</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A row limit of 0 and no sort or relations are passed, since the filter is expected
			// to match one key.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			// Values from the row that was read are written into fieldsToReturn. If no row
			// matches, no values are read into it.
			base.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}

		/// <summary>Creates a new RetrievalQuery instance, which will retrieve a set of entities. The parameters given will be them to create the query.</summary>
		/// <param name="fieldsToReturn">Fields with the field information to retrieve. These fields will be set within the objects in the collection.</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="collectionToFill">The IEntityCollection to fill with entity objects defined by the passed in fields and retrieved using the other parameters.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of rows to return.</param>
		/// <param name="sortClauses">Sort clauses for the sorting of the resultset</param>
		/// <param name="entityFactoryToUse">The entity factory to use when generating instances of the to-load entity.</param>
		/// <param name="selectFilter">The filter which will be used in the query as a WHERE clause.</param>
		/// <param name="validatorToUse">Validator to use when loading the element with read operation.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			// Here maxNumberOfItemsToReturn limits the row count, and a value of 0 means no limit.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// Rows are appended to collectionToFill, which is not cleared beforehand. Repeated
			// calls with the same collection therefore accumulate old and new entities.
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);

			// Instance Caching
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(CustomActionInstances, (LORBEFEN.CollectionClasses.CustomActionCollection)collectionToFill);
		}

		/// <summary>Creates a new RetrievalQuery instance, which will retrieve a set of entities. The parameters given will be them to create the query.</summary>
		/// <param name="fieldsToReturn">Fields with the field information to retrieve. These fields will be set within the objects in the collection.</param>
		/// <param name="containingTransaction">transaction in which the actions of this method have to run, or null if not applicable</param>
		/// <param name="collectionToFill">The IEntityCollection to fill with entity objects defined by the passed in fields and retrieved using the other parameters.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of rows to return.</param>
		/// <param name="sortClauses">Sort clauses for the sorting of the resultset</param>
		/// <param name="entityFactoryToUse">The entity factory to use when generating instances of the to-load entity.</param>
		/// <param name="selectFilter">The filter which will be used in the query as a WHERE clause.</param>
		/// <param name="validatorToUse">Validator to use when loading the element with read operation.</param>
		/// <param name="relations">A collection with relations to build the query with.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Unlike the DataTable variant with relations, this call passes true for that extra
			// flag.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);

			// Instance Caching
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(CustomActionInstances, (LORBEFEN.CollectionClasses.CustomActionCollection)collectionToFill);
		}


		/// <summary>Creates a new RetrievalQuery instance, which will retrieve a set of entities and put it into a DataTable. The parameters given will be them to create the query.</summary>
		/// <param name="fieldsToReturn">Fields with the field information to retrieve. These fields will be set within the objects in the collection.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of rows to return.</param>
		/// <param name="selectFilter">The filter which will be used in the query as a WHERE clause.</param>
		/// <param name="sortClauses">Sort clauses for the sorting of the resultset</param>
		/// <returns>Filled DataTable with results.</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// Uses a fresh connection from DbUtils.CreateConnection instead of
			// DetermineConnectionToUse, and no transaction is passed to the execute call.
			// DataTable reads therefore always run outside any caller's transaction and cannot see
			// that transaction's uncommitted changes.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The data adapter comes from DbUtils, so the connection settings follow whatever
			// DbUtils provides rather than any caller's transaction.
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Creates a new RetrievalQuery instance, which will retrieve a set of entities and put it into a DataTable. The parameters given will be them to create the query.</summary>
		/// <param name="fieldsToReturn">Fields with the field information to retrieve. These fields will be set within the objects in the collection.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of rows to return.</param>
		/// <param name="selectFilter">The filter which will be used in the query as a WHERE clause.</param>
		/// <param name="relations">A collection with relations to build the query with.</param>
		/// <param name="sortClauses">Sort clauses for the sorting of the resultset</param>
		/// <returns>Filled DataTable with results.</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Like the other DataTable query, this always runs on its own new connection and never
			// inside a caller's transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}
	}
}
