using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>DAO class for the table Solution. It will perform database specific actions, like fetching entities of type 'SolutionEntity'</summary>
	public class SolutionDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>Container for the singleton SolutionInstances.</summary>
		public static LORBEFEN.CollectionClasses.SolutionCollection SolutionInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.SolutionCollection()) as LORBEFEN.CollectionClasses.SolutionCollection;

		/// <summary>CTor</summary>
		public SolutionDAO() : base()
		{
		}


		/// <summary>Adds the passed in IEntityFields based entity to the persistent storage. Before calling this method, be sure that all fields which have to be set are set properly. After a call to this method, the Fields passed in will be read-only (to enforce correct concurrency)</summary>
		/// <param name="fields">IEntityFields object. Will be used to insert a new entity in the persistent storage</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <returns>true if the method call succeeded, false otherwise</returns>
		public bool AddSolution(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The connection comes from the containing transaction when one is given, so the
			// insert joins that transaction instead of running on its own.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery actionQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// The insert counts as successful only when the action query reports at least one
			// affected row. A zero count returns false rather than throwing.
			bool toReturn = base.ExecuteActionQuery(actionQuery, containingTransaction) > 0;
			if(toReturn)
			{
				// This runs only after a successful insert, so values produced by the database,
				// such as an identity key, are copied back into fields. A failed insert leaves
				// fields as they were.
				actionQuery.ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}

		/// <summary>Updates in the persistent storage the entity represented by the fields passed in.</summary>
		/// <param name="fields">IEntityFields object which has to be updated in the persistent storage. Will only update modified fields</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <returns>True if the method call succeeded.</returns>
		public bool UpdateSolution(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// A fields object with no changed values issues no query and still reports success.
			// Callers cannot tell whether a row exists from this true.
			if(!fields.IsDirty)
			{
				// no changes, no facts.
				return true;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateRestriction = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The predicate has no explicit value, so it compares field 0 with that field's own
			// current value in fields. The update is therefore limited to the row whose primary
			// key is held in fields, and field 0 must be the primary key.
			updateRestriction.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// True means at least one row was updated. A key that no longer exists gives zero and
			// returns false.
			return this.CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction)>0;
		}

		/// <summary>Updates in the persistent storage the entity represented by the fields passed in.</summary>
		/// <param name="fields">IEntityFields object which has to be updated in the persistent storage. Will only update modified fields</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="updateRestriction">Extra filter to limit the rows to update.</param>
		/// <returns>True if the method call succeeded, otherwise false.</returns>
		public bool UpdateSolution(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// No query is issued when nothing changed, so updateRestriction is not evaluated and
			// true is returned even if it would match no rows.
			if(!fields.IsDirty)
			{
				// no changes, no facts.
				return true;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression pkUpdateFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The first predicate pins the update to the row identified by field 0. The extra
			// restriction is added after it so both conditions appear in the same expression.
			pkUpdateFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			pkUpdateFilter.Add(updateRestriction);
			return this.CreateAndRunUpdateQuery(fields, containingTransaction, pkUpdateFilter)>0;
		}

		/// <summary>Fetches the entity represented by the primary key field passed in. The entity is fetched into the IEntityField based class passed in.</summary>
		/// <param name="fieldsToFetch">IEntityFields object which has to be fetched from the persistent storage</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="rowID">Value of the PK field of the IEntityFields passed in which represents the entity to fetched</param>
		/// <returns>The IEntityFields passed in.</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchSolution(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, System.Int32 rowID)
		{
			// The state is set to Fetched before the query runs, whether or not a row with rowID
			// exists.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Field 0 is taken as the primary key and compared with rowID. Passing a fields object
			// of another entity type would filter on that type's first field instead.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			// The same fields object is filled in place and returned, so the caller's reference
			// and the return value are one object.
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}

		/// <summary>Deletes from the persistent storage the entity represented by the fields passed in.</summary>
		/// <param name="fields">IEntityFields object represented by the fields passed in. This
		/// object is used to specify which entity to delete.</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="deleteRestriction">Additional filter to specify which rows should be deleted.</param>
		/// <returns>True if deletion succeeded, otherwise false.</returns>
		public bool DeleteSolution(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression deleteFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Field 0 is compared with its current value in fields, so only the row with that key
			// can match. The optional restriction below can narrow this further but never widen
			// it.
			deleteFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(deleteRestriction != null)
			{
				deleteFilter.AddWithAnd(deleteRestriction);
			}
			// A result greater than zero means at least one row was deleted. Zero, for example
			// because deleteRestriction excluded the row or the key no longer exists, yields false
			// without an exception.
			return this.CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter)>0;
		}
		
		/// <summary>Retrieves in the calling SolutionCollection all SolutionEntity objects, using the relations specified by the filter and using the filter</summary>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This limit is ignored when prefetches are part of the query</param>
		/// <param name="sortClauses">ISortExpression object which represents the sorting to apply to the query. Pass null to have unsorted query results</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating new entity objects in the fetch loop</param>
		/// <param name="validatorToUse">The validator object to use for SolutionEntity objects which will be fetched</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <param name="startupTaskInstance">Instance of TaskEntity belonging to this Solution</param>
		/// <returns>always true</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, LORBEFEN.EntityClasses.TaskEntityBase startupTaskInstance)
		{
			// A fresh fields object defines the Solution columns to select and is also the source
			// of field index 3 used by the task filter.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			// The task-based filter is built first, and any caller filter is then combined with
			// AND, so the caller can narrow the result but never widen it beyond the startup task.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(startupTaskInstance, fieldsToReturn);
			// A null filter leaves only the startup task condition, which is itself empty when
			// startupTaskInstance is null.
			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>Retrieves in the calling SolutionCollection all SolutionEntity objects using the filter specified.</summary>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This limit is ignored when prefetches are part of the query</param>
		/// <param name="sortClauses">ISortExpression object which represents the sorting to apply to the query. Pass null to have unsorted query results</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating new entity objects in the fetch loop</param>
		/// <param name="validatorToUse">The validator object to use for SolutionEntity objects which will be fetched</param>
		/// <param name="selectFilter">Extra filter to limit the resultset</param>
		/// <returns>always true</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			// selectFilter is passed straight through, and the overload does not check it for
			// null.
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>Retrieves in the calling SolutionCollection all SolutionEntity objects using the filter and relations specified.</summary>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This limit is ignored when prefetches are part of the query</param>
		/// <param name="sortClauses">ISortExpression object which represents the sorting to apply to the query. Pass null to have unsorted query results</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating new entity objects in the fetch loop</param>
		/// <param name="validatorToUse">The validator object to use for SolutionEntity objects which will be fetched</param>
		/// <param name="selectFilter">Extra filter to limit the resultset</param>
		/// <param name="relations">A collection of relations which will be used to build the total join.</param>
		/// <returns>always true</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary>Retrieves the contents of the table represented by the entity type this adapter services. </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">ISortExpression object which represents the sorting to apply to the query. Pass null to have unsorted query results</param>
		/// <param name="selectFilter">Predicate expression to select the rows to return.</param>
		/// <returns>A datatable with the rows requested or null if the query didn't produce any resultset.</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves the contents of the table represented by the entity type this adapter services. </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">ISortExpression object which represents the sorting to apply to the query. Pass null to have unsorted query results</param>
		/// <param name="selectFilter">Predicate expression to select the rows to return.</param>
		/// <param name="relations">Relation specification, to be able to join tables for the retrieval.</param>
		/// <returns>A datatable with the rows requested or null if the query didn't produce any resultset.</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Retrieves in the calling SolutionCollection all SolutionEntity objects from the persistent storage, using a data source</summary>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This limit is ignored when prefetches are part of the query</param>
		/// <param name="sortClauses">ISortExpression object which represents the sorting to apply to the query. Pass null to have unsorted query results</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating new entity objects in the fetch loop</param>
		/// <param name="validatorToUse">The validator object to use for SolutionEntity objects which will be fetched</param>
		/// <param name="dataSourceInstance">Instance of DataSourceEntity used to fetch Solution records</param>
		/// <returns>always true</returns>
		public bool GetMultiUsingDataSource(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.DataSourceEntityBase dataSourceInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relationsForFetch = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// Both relations are needed and their order forms the chain Solution to Task to
			// DataSource. Without either one, the DataSource field in the filter has no joined
			// table to refer to.
			relationsForFetch.Add(LORBEFEN.EntityClasses.SolutionEntityBase.Relations.TaskEntityUsingSolutionID);
			relationsForFetch.Add(LORBEFEN.EntityClasses.TaskEntityBase.Relations.DataSourceEntityUsingDataSourceID);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The filter compares the first field of the data source entity with its RowID,
			// reaching Solution rows through Task. A Solution linked to several Tasks that share
			// the data source can match once per joined Task row.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(dataSourceInstance.Fields[0], ComparisonOperator.Equal, dataSourceInstance.RowID));
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relationsForFetch);
			return true;
		}

		/// <summary> Deletes from the persistent storage the entity objects which match the filter specified and using relations specified.</summary>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="startupTaskInstance">Instance of TaskEntity belonging to this Solution</param>
		/// <returns>Amount of deleted rows</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.TaskEntityBase startupTaskInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(startupTaskInstance, fieldsToReturn);
			// The filter comes from CreateFilterUsingForeignKeys, so a null startupTaskInstance
			// leaves it empty and this deletes all Solution rows.
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, selectFilter);
		}

		/// <summary> Deletes from the persistent storage the entity objects which match the filter specified. </summary>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="deleteFilter">Limits the Solutions to delete</param>
		/// <returns>Amount of deleted rows</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes from the persistent storage the entity objects which match the filter specified. </summary>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="deleteFilter">Limits the Solutions to delete</param>
		/// <param name="relations">Set of relations required to build the total join.</param>
		/// <returns>Amount of deleted rows</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}

		/// <summary> Updates in the persistent storage all entities of type 'Solution' using the passed in fields collection as the set clause for the UPDATE action,
		/// and uses relations specified by the filter and the filter to determine which rows to update.</summary>
		/// <param name="fieldsWithNewValues">IEntityField objects containing actions, representing the field=newValue pairs of the SET clause of the UPDATE query.</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="startupTaskInstance">Instance of TaskEntity belonging to this Solution</param>
		/// <returns>Amount of affected rows</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.TaskEntityBase startupTaskInstance)
		{
			// An unchanged fields object issues no query and reports zero affected rows, the same
			// as an update that matched nothing.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no new values, no fact.
				return 0;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			// A fresh fields object is built only to supply field index 3 for the filter; the
			// update itself uses fieldsWithNewValues.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(startupTaskInstance, fieldsToReturn);
			// As with DeleteMulti, a null startupTaskInstance gives an empty filter and the SET
			// clause is applied to every Solution row.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, selectFilter);
		}

		/// <summary> Updates in the persistent storage all entities of type 'Solution' using the passed in fields collection as the set clause for the UPDATE action,
		/// and uses the filter to determine which rows to update.</summary>
		/// <param name="fieldsWithNewValues">IEntityField objects containing actions, representing the field=newValue pairs of the SET clause of the UPDATE query.</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="updateFilter">Limits the Solutions to update</param>
		/// <returns>Amount of affected rows</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Zero is returned without touching the database when no field carries a new value.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no new values, no fact.
				return 0;
			}
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary> Updates in the persistent storage all entities of type 'Solution' using the passed in fields collection as the set clause for the UPDATE action,
		/// and uses the filter to determine which rows to update.</summary>
		/// <param name="fieldsWithNewValues">IEntityField objects containing actions, representing the field=newValue pairs of the SET clause of the UPDATE query.</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="updateFilter">Limits the Solutions to update</param>
		/// <param name="relations">Set of relations required to build the total join.</param>
		/// <returns>Amount of affected rows</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// As above, an unchanged fields object skips the query and returns zero.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no new values, no fact.
				return 0;
			}
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}
		/// <summary>Creates a delete query on the persistent storage and executes it. Will not use a join clause.</summary>
		/// <param name="fieldInTarget">field representing the PK field of the row in the target table which has to be deleted.</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="deleteFilter">Filter (predicate) to select the rows to delete.</param>
		/// <returns>the amount of rows deleted.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// Without relations the delete is built on the target table alone, so deleteFilter may
			// only refer to Solution fields.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>Creates a delete query on the persistent storage and executes it. Will use a join clause if applicable.</summary>
		/// <param name="fieldInTarget">field representing the PK field of the row in the target table which has to be deleted.</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="deleteFilter">Filter (predicate) to select the rows to delete.</param>
		/// <param name="relations">Set of relations required to build the total join.</param>
		/// <returns>the amount of rows deleted.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// The relations supply the joins that deleteFilter may need, which lets rows be
			// removed based on fields of related tables.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}


		/// <summary>Creates an update query on the persisent storage and executes it.</summary>
		/// <param name="fields">IEntityFields object which has to be updated in the database</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="updateFilter">Extra filter to limit the rows to update.</param>
		/// <returns>Amount of updated rows.</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// The connection follows the containing transaction when one is given. The count
			// returned is the number of rows the database reports as updated.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>Creates an update query on the persisent storage and executes it using table joins where applicable to limit the affected rows by the passed in filter</summary>
		/// <param name="fields">IEntityFields object which has to be updated in the database</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="updateFilter">Filter to limit the rows to update.</param>
		/// <param name="relations">Collection containing the relations needed to build the total join.</param>
		/// <returns>Amount of updated rows.</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// With relations, updateFilter may refer to joined tables, and the SET clause still
			// applies only to Solution fields.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>Creates a retrieval query using the passed in parameters and executes it through a new database connection. Every row will be read</summary>
		/// <param name="fieldsToReturn">Fields to return within the resultset</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="selectFilter">Filter (predicate) to select the rows to return</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A limit of 0 and no sort clauses or relations are passed, because the filter is
			// expected to match a single row by key.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			// The row read is written into fieldsToReturn, which is the caller's object and not a
			// copy.
			base.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}

		/// <summary>Creates a retrieval query using the passed in parameters and fills the passed in collection using the passed in entityFactory. </summary>
		/// <param name="fieldsToReturn">Fields to return within the resultset</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="collectionToFill">Collection to fill</param>
		/// <param name="maxNumberOfItemsToReturn">Max number of items to return</param>
		/// <param name="sortClauses">ISortExpression object which represents the sorting to apply to the query. Pass null to have unsorted query results</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating new entity objects in the fetch loop</param>
		/// <param name="selectFilter">Filter (predicate) to select the rows to return</param>
		/// <param name="validatorToUse">The validator object to use for SolutionEntity objects which will be fetched</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);

			// Each multi-row fetch merges its results into the shared static SolutionInstances
			// collection, so that collection grows with every GetMulti call and not just with
			// explicit additions. The cast requires collectionToFill to be a SolutionCollection;
			// any other IEntityCollection throws InvalidCastException here, after the rows have
			// already been read.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(SolutionInstances, (LORBEFEN.CollectionClasses.SolutionCollection)collectionToFill);
		}

		/// <summary>Creates a retrieval query using the passed in parameters and fills the passed in collection using the passed in entityFactory.</summary>
		/// <param name="fieldsToReturn">Fields to return within the resultset</param>
		/// <param name="containingTransaction">The possibly containing transaction if this action has to be part of a transaction.</param>
		/// <param name="collectionToFill">Collection to fill</param>
		/// <param name="maxNumberOfItemsToReturn">Max number of items to return</param>
		/// <param name="sortClauses">ISortExpression object which represents the sorting to apply to the query. Pass null to have unsorted query results</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating new entity objects in the fetch loop</param>
		/// <param name="selectFilter">Filter (predicate) to select the rows to return</param>
		/// <param name="validatorToUse">The validator object to use for SolutionEntity objects which will be fetched</param>
		/// <param name="relations">Relations to use to build the needed join clauses.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// The boolean passed here differs from the data table variant, which passes false. The
			// relations argument adds the join clauses that the filter may refer to.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same merge as the overload without relations: the cast to SolutionCollection applies
			// here too, and results reach SolutionInstances only after the fill has completed.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(SolutionInstances, (LORBEFEN.CollectionClasses.SolutionCollection)collectionToFill);
		}


		/// <summary>Creates and runs a retrieval query on the passed in fields as a datatable and returns it, using the maxNumberOfItemsToReturn and sort expression for the query and uses a selectFilter as well.</summary>
		/// <param name="fieldsToReturn">Fields to return in the resultset of the query</param>
		/// <param name="maxNumberOfItemsToReturn">Max. number of items to return with the query</param>
		/// <param name="sortClauses">ISortExpression object which represents the sorting to apply to the query. Pass null to have unsorted query results</param>
		/// <param name="selectFilter">Filter (predicate) to select the rows to return</param>
		/// <returns>a datatable containing the requested data.</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// The data table path always opens its own connection and accepts no transaction, so
			// it cannot see uncommitted changes made in a caller's transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Creates and runs a retrieval query on the passed in fields as a datatable and returns it, using the maxNumberOfItemsToReturn and sort expression for the query and uses a selectFilter as well.</summary>
		/// <param name="fieldsToReturn">Fields to return in the resultset of the query</param>
		/// <param name="maxNumberOfItemsToReturn">Max. number of items to return with the query</param>
		/// <param name="sortClauses">ISortExpression object which represents the sorting to apply to the query. Pass null to have unsorted query results</param>
		/// <param name="selectFilter">Filter (predicate) to select the rows to return</param>
		/// <param name="relations">Set of relations which will be used to build the total join.</param>
		/// <returns>a datatable containing the requested data.</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This path also uses its own connection with no transaction, and it passes false for
			// the flag that the entity fetch with relations passes as true.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Constructs a filter predicate based on the foreign keys specified.</summary>
		/// <param name="startupTaskInstance">Instance of TaskEntity belonging to this Solution</param>
		/// <param name="fieldsToReturn">Structure containing the fields to fetch from the db</param>
		/// <returns>Predicate containing foreign keys</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.TaskEntityBase startupTaskInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			// A new expression is created on every call, so filters built for one call are never
			// shared with another.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();

			// With a null startupTaskInstance the expression stays empty and restricts nothing.
			// GetMulti then returns every Solution row, and DeleteMulti and UpdateMulti act on
			// every row.
			if(startupTaskInstance != null)
			{
				// Field index 3 of the Solution fields is compared with the task's RowID, so that
				// position must stay aligned with the column linking a Solution to its startup
				// task. Reordering the generated fields would silently filter on a different
				// column.
				selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[3], ComparisonOperator.Equal, startupTaskInstance.RowID));

			}
			return selectFilter;
		}
	}
}
