namespace LORBEFEN.DaoClasses
{
	/// <summary>Data Access Object (DAO) class for entity type: ScheduleLogEntity. </summary>
	public class ScheduleLogDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public ScheduleLogDAO()
		{
		}
	
		/// <summary>Inserts a new entity into the persistent storage</summary>
		/// <param name="fields">Fields collection which contains all fields to store.</param>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool AddScheduleLog(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// Null fields are rejected up front, because the insert query cannot be built without
			// them.
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// The connection comes from the transaction when one is given; otherwise
			// DetermineConnectionToUse provides one.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));

			// Success means the server reported at least one affected row. A zero count gives
			// false rather than an exception, so callers must check the return value.
			bool succeeded = ((int)ExecuteActionQuery(q, containingTransaction) > 0);
			if(succeeded)
			{
				// Output values such as a database-generated RowID are copied back into the fields
				// only after at least one row was inserted. When nothing was inserted, the fields
				// keep whatever values they held before the call.
				q.ReflectOutputValuesInRelatedFields();
			}
			return succeeded;
		}
	

		/// <summary>Updates a single entity in the persistent storage. The entity to update is read from the passed in parameter fields and all fields which have changed will be updated.</summary>
		/// <param name="fields">Fields collection which contains all fields to store</param>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool UpdateScheduleLog(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// When no field has changed, no query is sent and the call reports success. A clean
			// entity therefore counts as already stored.
			if(!fields.IsDirty)
			{
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// No value is passed to this predicate, so it compares against the RowID value held in
			// fields. That makes the update target exactly the row whose key the fields carry.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[(int)ScheduleLogFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			return ((int)CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0);
		}
	

		/// <summary>Updates a single entity in the persistent storage. The entity to update is read from the passed in parameter fields and all fields which have changed will be updated.</summary>
		/// <param name="fields">Fields collection which contains all fields to store</param>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="updateRestriction">Additional restrictions on the entity to update. Useful for optimistic locking.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool UpdateScheduleLog(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// As in the other overload, unchanged fields skip the round trip to the database and
			// return true.
			if(!fields.IsDirty)
			{
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[(int)ScheduleLogFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// The restriction is combined with the key filter, so a row whose values no longer
			// match the restriction is not updated and the method returns false. This is how
			// optimistic locking reports a conflict to the caller.
			filter.Add(updateRestriction);
			return ((int)CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0);
		}
	

		/// <summary>Fetches the entity from the persistent storage into the passed in EntityFields instance.</summary>
		/// <param name="fieldsToFetch">Fields collection which contains all fields to fetch.</param>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="rowID">Row id</param>
		/// <returns>fieldsToFetch as the instance passed in.</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchScheduleLog(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, int rowID)
		{
			// The state is set to Fetched before the query runs, so the fields are marked Fetched
			// even if no row matches rowID. Callers cannot tell a missing row from this state
			// alone.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// This filter compares RowID with rowID, which makes it a single-row lookup by key. For
			// example, rowID 42 yields a WHERE clause of RowID = 42.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[(int)ScheduleLogFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal,rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			return fieldsToFetch;
		}
	

		/// <summary>Deletes the ScheduleLog entity whose primary key is held by the passed in fields, with the additional filter specified by deleteRestriction.</summary>
		/// <param name="fields">Fields collection which contains the primary key of the entity to delete.</param>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="deleteRestriction">The additional filter to define which entities to delete.</param>
		/// <returns>True if delete succeeded, false otherwise</returns>
		public bool DeleteScheduleLog(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// As in the update methods, the key value is taken from fields. The row deleted is the
			// one whose RowID matches the value those fields hold.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[(int)ScheduleLogFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// A null restriction leaves the filter as a plain key match, and the delete proceeds
			// on the key alone.
			if(deleteRestriction != null)
			{
				// The restriction is joined with AND, so the row is deleted only when it matches
				// both the key and the restriction. If either does not match, the method returns
				// false.
				filter.AddWithAnd(deleteRestriction);
			}
			// The RowID field identifies the target table of the delete. The filter built above
			// decides which rows are removed.
			return ((int)CreateAndRunDeleteQuery(fields[(int)ScheduleLogFieldIndex.RowID], containingTransaction, filter) > 0);
		}
	

		/// <summary>Retrieves in the passed in collection all ScheduleLog entities matching the passed in filter.</summary>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved in this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return with this retrieval query. Pass 0 to have no limitation.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if clientside sorting or random ordering is requested, pass null.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating new entity objects inside the entity collection.</param>
		/// <param name="validatorToUse">The IValidator implementation to use when Null values are specified for a related entity. If inheriting, set validatorToUse to the one valid for the query</param>
		/// <param name="selectFilter">Predicate expression (WHERE clause) to use</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A fresh fields object defines the columns to select. Each call therefore reads every
			// ScheduleLog field.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleLogEntity);
			// The method always returns true once the query returns. Failures surface as
			// exceptions rather than as a false result.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}
	    

		/// <summary>Retrieves in the passed in collection all ScheduleLog entities matching the passed in filter, using the passed in relations.</summary>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved in this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return with this retrieval query. Pass 0 to have no limitation.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if clientside sorting or random ordering is requested, pass null.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating new entity objects inside the entity collection.</param>
		/// <param name="validatorToUse">The IValidator implementation to use when Null values are specified for a related entity. If inheriting, set validatorToUse to the one valid for the query</param>
		/// <param name="selectFilter">Predicate expression (WHERE clause) to use</param>
		/// <param name="relations">The relations object needed to specify relations to other entities, necessary for filtering and sorting on other entities.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleLogEntity);
			// As in the other overload, true is returned whenever the call completes, and errors
			// propagate as exceptions.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}
	
		
		/// <summary>Retrieves in a DataTable the resultset defined by the passed in parameters.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return with this retrieval query. Pass 0 to have no limitation.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if clientside sorting or random ordering is requested, pass null.</param>
		/// <param name="selectFilter">Predicate expression (WHERE clause) to use</param>
		/// <returns>DataTable with the resultset</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// The column set is all ScheduleLog fields. A maxNumberOfItemsToReturn of 0 leaves the
			// row count unlimited.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleLogEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
	    
		/// <summary>Retrieves in a DataTable the resultset defined by the passed in parameters.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return with this retrieval query. Pass 0 to have no limitation.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if clientside sorting or random ordering is requested, pass null.</param>
		/// <param name="selectFilter">Predicate expression (WHERE clause) to use</param>
		/// <param name="relations">The relations object needed to specify relations to other entities, necessary for filtering and sorting on other entities.</param>
		/// <returns>DataTable with the resultset</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleLogEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
	    
		/// <summary>Performs a delete of a set of ScheduleLog entities directly in the persistent storage, using the filter specified</summary>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="deleteFilter">Predicate expression which defines which row to delete, e.g. CustomerFields.CustomerID == 5</param>
		/// <returns># of deleted rows</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// A new fields object is created only to supply a field from the ScheduleLog table.
			// Its values play no part in the query.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsInTarget = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleLogEntity);		
			// The RowID field is used only to name the target table. deleteFilter alone chooses the
			// rows, and the method returns how many the server removed.
			return CreateAndRunDeleteQuery(fieldsInTarget[(int)ScheduleLogFieldIndex.RowID], containingTransaction, deleteFilter);
		}
		

		/// <summary>Performs a delete of a set of ScheduleLog entities directly in the persistent storage, using the filter specified</summary>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="deleteFilter">Predicate expression which defines which row to delete, e.g. CustomerFields.CustomerID == 5</param>
		/// <param name="relations">The relations collection which collects the necessary relations to other entities, which are necessary to construct valid queries</param>
		/// <returns># of deleted rows</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsInTarget = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleLogEntity);		
			// The relations allow deleteFilter to refer to fields of related entities. RowID again
			// serves only to name the target table of the delete.
			return CreateAndRunDeleteQuery(fieldsInTarget[(int)ScheduleLogFieldIndex.RowID], containingTransaction, deleteFilter, relations);
		}


		/// <summary>Updates in the persistent storage a whole set of ScheduleLog entities, with the field values specified in fieldsWithNewValues</summary>
		/// <param name="fieldsWithNewValues">The field value list to update the elements with. Must contain at least one field</param>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="updateFilter">Predicate expression which defines which rows to update with the new values, e.g. (CustomerFields.CustomerID = 1 OR CustomerFields.CustomerID = 10) AND (CustomerFields.Country == "USA")</param>
		/// <returns># of updated rows</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// When no field carries a new value, there is nothing to write to any row. The method
			// returns 0 without touching the database.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// Only the changed fields are written, and every row matching updateFilter receives
			// them. The result is the server's count of affected rows.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}
		

		/// <summary>Updates in the persistent storage a whole set of ScheduleLog entities, with the field values specified in fieldsWithNewValues</summary>
		/// <param name="fieldsWithNewValues">The field value list to update the elements with. Must contain at least one field</param>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="updateFilter">Predicate expression which defines which rows to update with the new values, e.g. (CustomerFields.CustomerID = 1 OR CustomerFields.CustomerID = 10) AND (CustomerFields.Country == "USA")</param>
		/// <param name="relations">The relations collection which collects the necessary relations to other entities, which are necessary to construct valid queries</param>
		/// <returns># of updated rows</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// As in the overload without relations, fields with no changes give a count of 0 and
			// no query is sent.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}
		

		/// <summary>Create and run the delete directly on the database</summary>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="fieldInTarget">An entity field instance with which objects of the entity which is targetted by the delete, can be filtered. This field instance is used to determine which target we have to delete. </param>
		/// <param name="deleteFilter">Predicate expression which defines which row to delete, e.g. CustomerFields.CustomerID == 5</param>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The connection follows the transaction when one is supplied. The action query
			// returns the number of rows the server deleted.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery foundViaDynamicList = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return ExecuteActionQuery(foundViaDynamicList, containingTransaction);
		}
		
		/// <summary>Create and run the delete directly on the database</summary>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="fieldInTarget">An entity field instance with which objects of the entity which is targetted by the delete, can be filtered. This field instance is used to determine which target we have to delete. </param>
		/// <param name="deleteFilter">Predicate expression which defines which row to delete, e.g. CustomerFields.CustomerID == 5</param>
		/// <param name="relations">The relations collection which collects the necessary relations to other entities, which are necessary to construct valid queries</param>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This overload passes relations through so that the delete filter can span related
			// tables.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery foundViaDynamicList = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return ExecuteActionQuery(foundViaDynamicList, containingTransaction);
		}
		
		
		/// <summary>Updates in the persistent storage a whole set of ScheduleLog entities, with the field values specified in fields. Any field which doesn't have a new value specified will be ignored</summary>
		/// <param name="fields">The field value list to update the elements with. Must contain at least one field</param>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="updateFilter">Predicate expression which defines which rows to update with the new values</param>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// This builds an UPDATE that writes the changed fields to every row matching
			// updateFilter. The result is the affected row count.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery foundViaDynamicList = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return ExecuteActionQuery(foundViaDynamicList, containingTransaction);
		}
		
		/// <summary>Updates in the persistent storage a whole set of ScheduleLog entities, with the field values specified in fields. Any field which doesn't have a new value specified will be ignored</summary>
		/// <param name="fields">The field value list to update the elements with. Must contain at least one field</param>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="updateFilter">Predicate expression which defines which rows to update with the new values</param>
		/// <param name="relations">The relations object needed to specify relations to other entities, necessary for using fieldcompare predicates in the filter</param>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This overload passes relations through so that the update filter can compare fields
			// across related tables.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery foundViaDynamicList = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return ExecuteActionQuery(foundViaDynamicList, containingTransaction);
		}
		
		/// <summary>Retrieves a single entity from the persistent storage, using the passed in filter. Called by FetchScheduleLog.</summary>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="fieldsToReturn">EntityFields instance to store the query results in. The content of this instance will be dumped</param>
		/// <param name="selectFilter">Predicate expression (WHERE clause) to use</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A limit of 0 together with no sort and no relations means a plain keyed select. Its
			// single row is read into fieldsToReturn.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery query = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			base.ExecuteSingleRowRetrievalQuery(query, containingTransaction, fieldsToReturn);
		}


		/// <summary>Retrieves into collectionToFill all entities which satisfy the filter, sorted and limited as specified, and merges the fetched entities into ScheduleLogInstances.</summary>
		/// <param name="fieldsToReturn">The fields to use for retrieval.</param>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="collectionToFill">The collection to fill with entities from the persistent storage.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return with this retrieval query. Pass 0 to have no limitation.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if clientside sorting or random ordering is requested, pass null.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating new entity objects inside the entity collection.</param>
		/// <param name="validatorToUse">The IValidator implementation to use when Null values are specified for a related entity. If inheriting, set validatorToUse to the one valid for the query</param>
		/// <param name="selectFilter">Predicate expression (WHERE clause) to use</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			// Passing null for relations means a plain select over the ScheduleLog table only,
			// with no joins.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery query = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			base.ExecuteMultiRowRetrievalQuery(query, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The cast requires collectionToFill to be a ScheduleLogCollection. Any other
			// collection type throws InvalidCastException, and it does so only after the rows have
			// already been fetched into it.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(ScheduleLogInstances, (LORBEFEN.CollectionClasses.ScheduleLogCollection)collectionToFill);
		}


		/// <summary>Retrieves into collectionToFill all entities which satisfy the filter over the passed in relations, sorted and limited as specified, and merges the fetched entities into ScheduleLogInstances.</summary>
		/// <param name="fieldsToReturn">The fields to use for retrieval.</param>
		/// <param name="containingTransaction">If containingTransaction is passed a non-null reference then the active transaction will execute in the supplied transaction object.</param>
		/// <param name="collectionToFill">The collection to fill with entities from the persistent storage.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return with this retrieval query. Pass 0 to have no limitation.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if clientside sorting or random ordering is requested, pass null.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating new entity objects inside the entity collection.</param>
		/// <param name="validatorToUse">The IValidator implementation to use when Null values are specified for a related entity. If inheriting, set validatorToUse to the one valid for the query</param>
		/// <param name="selectFilter">Predicate expression (WHERE clause) to use</param>
		/// <param name="relations">The relations object needed to specify relations to other entities, necessary for filtering and sorting on other entities.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Relations are passed so the filter and sort can span joined entities.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery query = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(query, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The same cast rule applies here as in the overload without relations. The collection
			// must be a ScheduleLogCollection or the merge into ScheduleLogInstances throws after
			// the fetch has completed.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(ScheduleLogInstances, (LORBEFEN.CollectionClasses.ScheduleLogCollection)collectionToFill);
		}
	

		/// <summary>Retrieves a full resultset which is represented by the DataTable object, containing all rows which satisfy the filter, sorted and limited as specified. To specify no limits, pass in 0.</summary>
		/// <param name="fieldsToReturn">The fields to use for retrieval.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return with this retrieval query. Pass 0 to have no limitation.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if clientside sorting or random ordering is requested, pass null.</param>
		/// <param name="selectFilter">Predicate expression (WHERE clause) to use</param>
		/// <returns>the datatable with the results of the query</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// This query always opens a connection of its own from CreateConnection rather than
			// taking one from a transaction. A DataTable read therefore runs outside any
			// transaction the caller holds, and it may not see that transaction's uncommitted
			// changes.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery query = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return ExecuteMultiRowDataTableRetrievalQuery(query, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}
	
		/// <summary>Retrieves a full resultset which is represented by the DataTable object, containing all rows which satisfy the filter over the passed in relations, sorted and limited as specified. To specify no limits, pass in 0.</summary>
		/// <param name="fieldsToReturn">The fields to use for retrieval.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of the items to return with this retrieval query. Pass 0 to have no limitation.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if clientside sorting or random ordering is requested, pass null.</param>
		/// <param name="selectFilter">Predicate expression (WHERE clause) to use</param>
		/// <param name="relations">The relations object needed to specify relations to other entities, necessary for filtering and sorting on other entities.</param>
		/// <returns>the datatable with the results of the query</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// As in the overload without relations, this read always uses a fresh connection and
			// no transaction. The relations are passed through so the filter and sort can
			// reference joined entities.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery query = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return ExecuteMultiRowDataTableRetrievalQuery(query, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}


		/// <summary>Registered collection into which fetched ScheduleLog entities are merged.</summary>
		public static LORBEFEN.CollectionClasses.ScheduleLogCollection ScheduleLogInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.ScheduleLogCollection()) as LORBEFEN.CollectionClasses.ScheduleLogCollection;
	}
}
