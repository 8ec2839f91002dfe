using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// DAO class for the table UnionMapping.
	/// </summary>
	public class UnionMappingDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>Initializes a new instance of the UnionMappingDAO class.</summary>
		public UnionMappingDAO() : base()
		{
		}

		/// <summary>
		/// Static and shared by every instance of this DAO. The multi-instance retrieval helpers
		/// merge each filled collection into it, so it gathers every UnionMapping row read through
		/// those paths for the life of the process. The "as" cast yields null if
		/// DbUtils.AddInstancesCollection returns anything other than a UnionMappingCollection.
		/// </summary>
		public static LORBEFEN.CollectionClasses.UnionMappingCollection UnionMappingInstances = 
		LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.UnionMappingCollection())
		as LORBEFEN.CollectionClasses.UnionMappingCollection;

		#region Generated Methods

		#region AddUnionMapping methods

		/// <summary>Adds a new entity into the persistent storage using the specified transaction object.</summary>
		/// <param name="fields">fields object with the values of the Entity to add</param>
		/// <param name="containingTransaction">transaction to use. Can be null.</param>
		/// <returns>True if successful, false otherwise</returns>
		public bool AddUnionMapping(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// A null fields throws before any connection is opened.
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(
					fields,
					LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means at least one row was affected. Any count above zero counts as success.
			bool result = this.ExecuteActionQuery(queryToExecute, containingTransaction)>0;

			// Output values, such as a generated identity, are copied back into fields only after
			// a successful insert. A failed insert leaves fields as they were.
			if(result)
			{
				queryToExecute.ReflectOutputValuesInRelatedFields();
			}

			return result;
		}
		#endregion

		#region UpdateUnionMapping methods

		/// <summary>Updates an existing entity into the persistent storage using the specified transaction object</summary>
		/// <param name="fields">fields object with the new values of the Entity to update</param>
		/// <param name="containingTransaction">transaction to use. Can be null.</param>
		/// <returns>True if successful, false otherwise</returns>
		public bool UpdateUnionMapping(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// A fields object with no changed fields never reaches the database. It still returns
			// true, because the entity is taken as already up to date.
			if(!fields.IsDirty)
			{
				// no fields which are marked as changed, so no update has to take place. Return true because we're asked to update
				return true;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateRestriction = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// No value is passed to the predicate, so the comparison uses the RowID value held in
			// fields itself. The caller must fill RowID, or no row will match and the method
			// returns false.
			updateRestriction.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[(int)UnionMappingFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));

			// The result is false when no row has that RowID, or when the row no longer exists.
			return (this.CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction)>0);
		}


		/// <summary>Updates an existing entity into the persistent storage using the specified transaction object</summary>
		/// <param name="fields">fields object with the new values of the Entity to update</param>
		/// <param name="containingTransaction">transaction to use. Can be null.</param>
		/// <param name="updateRestriction">Extra user supplied restriction to limit the number of entities affected</param>
		/// <returns>True if successful, false otherwise</returns>
		public bool UpdateUnionMapping(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Same early return as the two-argument overload. No query runs, and the restriction
			// is not checked.
			if(!fields.IsDirty)
			{
				// no fields which are marked as changed, so no update has to take place. Return true because we're asked to update
				return true;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateRestrictionToUse = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The primary key restriction always comes first, and the extra restriction can only
			// narrow it further. At most the one row named by RowID is changed.
			updateRestrictionToUse.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[(int)UnionMappingFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// updateRestriction is added without a null check, unlike deleteRestriction in
			// DeleteUnionMapping. Pass a predicate here, or use the two-argument overload when no
			// extra restriction is needed.
			updateRestrictionToUse.Add(updateRestriction);

			// The result is false when the extra restriction excludes the row, even though the key
			// exists.
			return (this.CreateAndRunUpdateQuery(fields, containingTransaction, updateRestrictionToUse)>0);
		}
		#endregion

		#region FetchUnionMapping methods

		/// <summary>Fetches an existing entity from the persistent storage using the specified transaction object. Fetch restriction is the PK of the entity itself</summary>
		/// <param name="fieldsToFetch">fields object to load the results in</param>
		/// <param name="containingTransaction">transaction to use. Can be null.</param>
		/// <param name="rowID">PK value is rowid</param>
		/// <returns>the fields filled with the resultset of the fetch query</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchUnionMapping(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, int rowID)
		{			
			// The state is marked as Fetched before the query runs. If the query finds no row,
			// fieldsToFetch is still returned with that state, so callers cannot use the state
			// alone to tell whether a row was found.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Unlike update and delete, the key value here is the rowID argument and not a value
			// taken from the fields.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[(int)UnionMappingFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
			// Results are written into fieldsToFetch itself, and the same object is returned. No
			// new fields object is created.
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}
		#endregion
		 
		#region DeleteUnionMapping methods
		

		/// <summary>Deletes an existing entity from the persistent storage using the specified transaction object. Delete restriction is the PK of the entity itself</summary>
		/// <param name="fields">Fields object with the PK of the entity to be deleted set</param>
		/// <param name="containingTransaction">transaction to add this deletion to. Can be null.</param>
		/// <param name="deleteRestriction">Extra user supplied restriction to limit the rows affected</param>
		/// <returns>True if successful, false otherwise</returns>
		public bool DeleteUnionMapping(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression deleteRestrictionToUse = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The row is chosen by the RowID value already held in fields, so that value must be
			// set before the call.
			deleteRestrictionToUse.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[(int)UnionMappingFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// A null deleteRestriction is allowed. In that case only the primary key restricts the
			// delete.
			if(deleteRestriction!=null)
			{
				// AND-ed, so the extra restriction can only reduce the rows deleted, never add to
				// them.
				deleteRestrictionToUse.AddWithAnd(deleteRestriction);
			}

			// fields[0] is passed only so the engine can find the target table. The rows actually
			// affected are chosen by deleteRestrictionToUse.
			return (this.CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteRestrictionToUse)>0);
		}
		#endregion

		#region GetMulti methods
		
		/// <summary>Retrieves in the supplied collection all entities of type Union Mapping which have the specified relations to the specified instances</summary>
		/// <param name="containingTransaction">transaction to use if not null</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Pass Null, for no sorting.</param>
		/// <param name="entityFactoryToUse">The factory to use when creating a new entity objects.</param>
		/// <param name="validatorToUse">Validator object to supply to the entity if validator support is enabled.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="unionItemInstance">unionItemInstance instance used to create PK filter</param>
		/// <param name="unionSourceInstance">unionSourceInstance instance used to create PK filter</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill,
			long maxNumberOfItemsToReturn,
			SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, 
			LORBEFEN.EntityClasses.UnionItemEntityBase unionItemInstance, 
			LORBEFEN.EntityClasses.UnionSourceEntityBase unionSourceInstance)
		{
			// A new fields object is made for each call. Only its field positions are used to
			// build the filter and the SELECT.
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionMappingEntity);
			// If both instances are null and filter is null, the query has no restriction and
			// returns the whole table, up to maxNumberOfItemsToReturn.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterToUse = this.CreateFilterUsingForeignKeys(unionItemInstance, unionSourceInstance, fieldsToReturn);
			if(filter!=null)
			{
				filterToUse.AddWithAnd(filter);
			}

			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse,  filterToUse, validatorToUse);
			// Always returns true once the query has run. Failures show up as exceptions, not as a
			// false result.
			return true;
		}

	
		/// <summary>Retrieves in the supplied collection all entities which have the specified relations to the specified instances</summary>
		/// <param name="containingTransaction">transaction to use if not null</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Pass Null, for no sorting.</param>
		/// <param name="entityFactoryToUse">The factory to use when creating a new entity objects.</param>
		/// <param name="selectFilter">Predicate to use as where clause for the select statement.</param>
		/// <param name="validatorToUse">Validator object to supply to the entity if validator support is enabled.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill,
			long maxNumberOfItemsToReturn,
			SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionMappingEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse,  selectFilter, validatorToUse);
			// Always returns true. selectFilter may be null, and then every row is read, up to the
			// limit.
			return true;
		}

		/// <summary>Retrieves in the supplied collection all entities which have the specified relations to the specified instances</summary>
		/// <param name="containingTransaction">transaction to use if not null</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Pass Null, for no sorting.</param>
		/// <param name="entityFactoryToUse">The factory to use when creating a new entity objects.</param>
		/// <param name="selectFilter">Predicate to use as where clause for the select statement.</param>
		/// <param name="validatorToUse">Validator object to supply to the entity if validator support is enabled.</param>
		/// <param name="relations">The set of relations to walk to build up the UnionMappingInstances user instances.</param>
		/// <returns>true if succeeded, false otherwise</returns>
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
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionMappingEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse,  selectFilter, validatorToUse, relations);
			// Always returns true. Errors reach the caller as exceptions.
			return true;
		}
		#endregion

		#region GetMultiAsDataTable methods

		/// <summary>
		/// Retrieves in a DataTable all entities of type 'UnionMapping' which have the specified relations to the specified instances.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Can be null.</param>
		/// <param name="selectFilter">Predicate to use as where clause for the select statement. Can be null</param>
		/// <returns>DataTable with the resultset of the query</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionMappingEntity);
			// sortClauses and selectFilter may be null. maxNumberOfItemsToReturn is passed
			// straight through to the query.
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		#endregion

		#region GetMulti overloads using SelfServicing code

		/// <summary>
		/// Retrieves in a DataTable all entities which have the specified relations to the specified instances.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Can be null.</param>
		/// <param name="selectFilter">Predicate to use as where clause for the select statement. Can be null</param>
		/// <param name="relations">The set of relations to walk to build up the UnionMappingInstances user instances.</param>
		/// <returns>DataTable with the resultset of the query</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionMappingEntity);
			// The relations are joined into the SELECT. The result is a plain DataTable, and no
			// entities are created.
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		#endregion

		#region DeleteMulti methods

		/// <summary>Deletes entities from the persistent storage using a predicate and also determines which entities to delete by using the relations specified using the related entities. Deletes all entities of type Union Mapping which have the specified relations to the specified instances</summary>
		/// <param name="containingTransaction">transaction to use (if not null)</param>
		/// <param name="unionItemInstance">unionItemInstance instance used to build a filter</param>
		/// <param name="unionSourceInstance">unionSourceInstance instance used to build a filter</param>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			LORBEFEN.EntityClasses.UnionItemEntityBase unionItemInstance, 
			LORBEFEN.EntityClasses.UnionSourceEntityBase unionSourceInstance)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionMappingEntity);
			// If both instances are null the filter is empty, so this deletes every row of the
			// table.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterToUse = this.CreateFilterUsingForeignKeys(unionItemInstance, unionSourceInstance, fieldsToReturn);
			// fieldsToReturn[0] is used only to tell the engine which table to delete from. A
			// fresh fields object is enough, because no values are read from it.
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction,  filterToUse);
		}

		/// <summary>Deletes entities from the persistent storage using a predicate.</summary>
		/// <param name="containingTransaction">transaction to use (if not null)</param>
		/// <param name="deleteFilter">filter which filters the entity rows which have to be deleted</param>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction,
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionMappingEntity);
			// A fresh fields object is made only so that its first field can name the target
			// table.
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}


		/// <summary>Deletes entities from the persistent storage using a predicate and also only deletes the entities which are related via the relations specified using the related entities.</summary>
		/// <param name="containingTransaction">transaction to use (if not null)</param>
		/// <param name="deleteFilter">filter which filters the entity rows which have to be deleted</param>
		/// <param name="relations">the relations to use on the deleting action</param>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction,
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter,
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionMappingEntity);
			// As above, the first field only names the target table, and the relations decide
			// which other tables join the delete.
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}
		#endregion
		
		#region UpdateMulti methods

		/// <summary>Updates entities in the persistent storage directly using the fieldsWithNewValues object's changed fields. Updates all entities of type Union Mapping which have the specified relations to the specified instances</summary>
		/// <param name="fieldsWithNewValues">IEntityField implementing object instance with Dirty Fields containing new values for Fields</param>
		/// <param name="containingTransaction">transaction to use. Can be null.</param>
		/// <param name="unionItemInstance">unionItemInstance instance used to create filter</param>
		/// <param name="unionSourceInstance">unionSourceInstance instance used to create filter</param>
		/// <returns>the number of affected rows</returns>
		public int UpdateMulti(
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			LORBEFEN.EntityClasses.UnionItemEntityBase unionItemInstance, 
			LORBEFEN.EntityClasses.UnionSourceEntityBase unionSourceInstance)
		{
			// With nothing dirty there is nothing to SET, so 0 rows are reported and the database
			// is not touched. fieldsWithNewValues must not be null, because it is dereferenced
			// here without a check.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields which are marked as changed, so no update has to take place. Return 0.
				return 0;
			}

			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionMappingEntity);
			// If both instances are null the filter is empty, so every row receives the dirty
			// field values.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterToUse = this.CreateFilterUsingForeignKeys(unionItemInstance, unionSourceInstance, fieldsToReturn);
			// Only the dirty fields of fieldsWithNewValues are written. The foreign key filter is
			// built on a separate fields object and only picks the rows.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, filterToUse); 
		}
		
		/// <summary>Updates entities in the persistent storage directly using the fieldsWithNewValues object's changed fields. Updates all entities of type 'UnionMapping'  using updateFilter as the filter for the update statement.</summary>
		/// <param name="fieldsWithNewValues">IEntityField implementing object instance with Dirty Fields containing new values for Fields</param>
		/// <param name="containingTransaction">transaction to use. Can be null.</param>
		/// <param name="updateFilter">filter which filters the entity rows which have to be updated</param>
		/// <returns>the number of affected rows</returns>
		public int UpdateMulti(
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Returns 0 without a query when no field has changed. A null fieldsWithNewValues
			// throws here.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields which are marked as changed, so no update has to take place. Return 0.
				return 0;
			}

			// A null updateFilter is passed on unchanged. The extent of the update then depends on
			// how the query engine treats a missing filter.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates entities in the persistent storage directly using the fieldsWithNewValues object's changed fields. Updates all entities of type 'UnionMapping'  using updateFilter as the filter for the update statement, and also only updates the entities which are related via the relations specified using the related entities.</summary>
		/// <param name="fieldsWithNewValues">IEntityField implementing object instance with Dirty Fields containing new values for Fields</param>
		/// <param name="containingTransaction">transaction to use. Can be null.</param>
		/// <param name="updateFilter">filter which filters the entity rows which have to be updated</param>
		/// <param name="relations">the relations to use on the updating action</param>
		/// <returns>the number of affected rows</returns>
		public int UpdateMulti(
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter,
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Returns 0 without a query when no field has changed. The relations are not used in
			// that case.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields which are marked as changed, so no update has to take place. Return 0.
				return 0;
			}

			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}
		#endregion
		
		#region Private methods
		/// <summary>Creates and executes a delete query on the persistent storage.</summary>
		/// <param name="fieldInTarget">Field to get the target table information from</param>
		/// <param name="deleteFilter">The delete restriction</param>
		/// <param name="containingTransaction">transaction which has to be used for database interaction</param>
		/// <returns>number of rows affected by the query</returns>
		 
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter )
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteActionQuery = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(
					(SD.LLBLGen.Pro.ORMSupportClasses.IFieldPersistenceInfo)fieldInTarget,
					LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return this.ExecuteActionQuery(deleteActionQuery, containingTransaction);
		}

		/// <summary>Creates and executes a delete query on the persistent storage.</summary>
		/// <param name="fieldInTarget">Field to get the target table information from</param>
		/// <param name="deleteFilter">The delete restriction</param>
		/// <param name="containingTransaction">transaction which has to be used for database interaction</param>
		/// <param name="relations">the relations which have to be walked as part of this delete action</param>
		/// <returns>number of rows affected by the query</returns>
		 
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteActionQuery = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(
					(SD.LLBLGen.Pro.ORMSupportClasses.IFieldPersistenceInfo)fieldInTarget,
					LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), 
					deleteFilter, 
					relations);
			return this.ExecuteActionQuery(deleteActionQuery, containingTransaction);
		}

		/// <summary>Creates and executes an update query on the persistent storage.</summary>
		/// <param name="fields">IEntityFields object containing the new values to update, if applicable</param>
		/// <param name="updateFilter">Extra filter to limit the updates to occur, can be null.</param>
		/// <param name="containingTransaction">transaction which has to be used for database interaction</param>
		/// <returns>number of rows affected by the query</returns>
		 		 		 
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateActionQuery = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(
					fields, 
					LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), 
					updateFilter);
			return this.ExecuteActionQuery(updateActionQuery, containingTransaction);
		}

		/// <summary>Creates and executes an update query on the persistent storage.</summary>
		/// <param name="fields">IEntityFields object containing the new values to update, if applicable</param>
		/// <param name="updateFilter">Extra filter to limit the updates to occur, can be null.</param>
		/// <param name="containingTransaction">transaction which has to be used for database interaction</param>
		/// <param name="relations">Set of relations to walk to execute a bulk update which affects more than one entity.</param>
		/// <returns>number of rows affected by the query</returns>
		 		 		 
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateActionQuery = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(
					fields,
					LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), 
					updateFilter, 
					relations);
			return this.ExecuteActionQuery(updateActionQuery, containingTransaction);
		}

		/// <summary>Creates a new IRetrievalQuery object using the DynamicQueryEngine based on the specified parameters and runs it to
		/// 		 fill a single entity's fields.</summary>
		/// <param name="fieldsToReturn">IEntityField objects to return. Will be used to create the entity object</param>
		/// <param name="containingTransaction">the transaction in which the query has to participate</param>
		/// <param name="selectFilter">The filter to apply to the query</param>
		
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(
					fieldsToReturn,
					LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), 
					selectFilter,
					0,
					(SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression)null,
					(SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection)null);
			this.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}

		/// <summary>Creates a new IRetrievalQuery using the DynamicQueryEngine object based on the specified parameters, which
		/// 		 will retrieve a collection of entity objects.</summary>
		/// <param name="fieldsToReturn">IEntityField objects to return. Will be used to create the entity object</param>
		/// <param name="containingTransaction">the transaction in which the query has to participate</param>
		/// <param name="collectionToFill">Collection which will be filled with the entities to retrieve</param>
		/// <param name="entityFactoryToUse">IEntityFactory instance to create the objects in the collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">The filter to apply to the query</param>
		/// <param name="validatorToUse">Validator object which is to be attached to the entities fetched with this query.</param>

		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(
					fieldsToReturn,
					LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), 
					selectFilter, 
					maxNumberOfItemsToReturn, 
					sortClauses,
					(SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection)null);
			// The false argument is passed through unchanged to ExecuteMultiRowRetrievalQuery.
			// Rows are added into the caller's collection rather than a new one.
			this.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Every fill through this overload is merged into the shared static
			// UnionMappingInstances collection, so rows read here stay visible to other code that
			// reads that collection. The cast requires collectionToFill to be a
			// UnionMappingCollection; any other IEntityCollection throws InvalidCastException
			// here, after the rows have already been read.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(UnionMappingInstances, (LORBEFEN.CollectionClasses.UnionMappingCollection)collectionToFill);
		}
		
		/// <summary>Creates a new IRetrievalQuery using the DynamicQueryEngine object based on the specified parameters, which
		/// 		 will retrieve a collection of entity objects. The entity objects to retrieve will be defined by the relations specified.
		/// 		 (E.g. retrieve all results for entities of type 'UnionMapping' using the specified relations)</summary>
		/// <param name="fieldsToReturn">IEntityField objects to return. </param>
		/// <param name="containingTransaction">the transaction in which the query has to participate</param>
		/// <param name="collectionToFill">Collection which will be filled with the entities to retrieve</param>
		/// <param name="entityFactoryToUse">EntityFactory instance to create the objects in the collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">The filter to apply to the query</param>
		/// <param name="validatorToUse">Validator object which is to be attached to the entities fetched with this query</param>
		/// <param name="relations">Set of relations to use to JOIN other tables and to retrieve entities from more than one type.</param>

		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(
					fieldsToReturn,
					LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), 
					selectFilter, 
					maxNumberOfItemsToReturn, 
					sortClauses, 
					relations,
					true,
					(SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection)null);
			this.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same merge into the shared static collection as the overload without relations. The
			// cast to UnionMappingCollection applies here as well, so callers must pass that
			// concrete type even when the relations join other tables.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(UnionMappingInstances, (LORBEFEN.CollectionClasses.UnionMappingCollection)collectionToFill);
		}
		
		/// <summary>Creates a new IRetrievalQuery using the DynamicQueryEngine based on the specified parameters, which
		/// 		 will retrieve a datatable with the result of the defined query.</summary>
		/// <param name="fieldsToReturn">IEntityField objects to return.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">The filter to apply to the query</param>

		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, 
			long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(
					fieldsToReturn, 
					LORBEFEN.HelperClasses.DbUtils.CreateConnection(), 
					selectFilter, 
					maxNumberOfItemsToReturn, 
					sortClauses,
					(SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection)null);
			// A fresh data adapter is created for each call. The table is built from the query
			// result alone.
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Creates a new IRetrievalQuery using the DynamicQueryEngine based on the specified parameters, which
		/// 		 will retrieve a datatable with the result of the defined query.</summary>
		/// <param name="fieldsToReturn">IEntityField objects to return. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">The filter to apply to the query</param>
		/// <param name="relations">Set of relations to use to JOIN other tables and to retrieve entities from more than one type.</param>

		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, 
			long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(
					fieldsToReturn, 
					LORBEFEN.HelperClasses.DbUtils.CreateConnection(), 
					selectFilter, 
					maxNumberOfItemsToReturn, 
					sortClauses, 
					relations,
					false,
					(SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection)null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Creates a filter on the foreign key fields using the primary keys of the specified related instances.</summary>
		/// <param name="unionItemInstance">unionItemInstance instance used to create the filter. Can be null.</param>
		/// <param name="unionSourceInstance">unionSourceInstance instance used to create the filter. Can be null.</param>
		/// <param name="fieldsToReturn">IEntityFields object which holds the fields to compare</param>
		/// <returns>the filter to use</returns>

		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.UnionItemEntityBase unionItemInstance, LORBEFEN.EntityClasses.UnionSourceEntityBase unionSourceInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			// A null instance adds no predicate. If both instances are null the expression stays
			// empty, and the callers then read, update or delete without any foreign key
			// restriction.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			if(unionItemInstance != null)
			{
				// Matches by position: field index 1 of the fields object is compared with the
				// union item's RowID. This holds only while the UnionMapping field order keeps the
				// union item key at index 1.
				selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, unionItemInstance.RowID));
			}
			if(unionSourceInstance != null)
			{
				// Field index 2 is compared with the union source's RowID. If the field order of
				// the entity changes, this filter will test a different column.
				selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[2], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, unionSourceInstance.RowID));
			}
			return selectFilter;
		}
#endregion

		#endregion

		#region Included Code


		#endregion
	}
}
