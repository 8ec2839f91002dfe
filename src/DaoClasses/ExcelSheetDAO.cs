namespace LORBEFEN.DaoClasses {
	/// <summary>DAO class for the table 'ExcelSheet'. Will contain all SQL querying and retrieval methods and overloads.</summary>
	public class ExcelSheetDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase {
		/// <summary>Class Constructor. Initializes the ExcelSheetDAO class.</summary>
		public ExcelSheetDAO() : base() { }

		/// <summary>Inserts a new ExcelSheet entity in the database using the passed in fields.</summary>
		/// <param name="fields">Fields to insert. This class will construct an insert query based on the passed in fields.</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool AddExcelSheet(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction) {
			if(fields == null) { throw new System.ArgumentNullException("fields", "fields can't be null"); }
			// The connection comes from the transaction when one is given, so the insert takes
			// part in it.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success is judged only by affected rows: one or more inserted rows give true, zero
			// gives false.
			bool toReturn = (ExecuteActionQuery(q, containingTransaction)>0);
			if(toReturn) {
				// Output values such as database-generated keys are copied back into the fields
				// only after a successful insert, so a failed insert leaves them unchanged.
				q.ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}


		/// <summary>Updates an existing entity in the persistent storage using the field values passed. The field values are those of a regular ExcelSheetEntity object.</summary>
		/// <param name="fields">The field values to update in the database. Before the update is done, a check is done if the fields object has changed any field values. If this is not the case, we don't have to update and true is returned. </param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <returns>false if it failed, true otherwise</returns>
		public bool UpdateExcelSheet(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction) {
			if(fields==null) { throw new System.ArgumentNullException("fields", "fields can't be null"); }
			// Nothing changed means no query is sent and true is returned, the same as a
			// successful update.
			if(!fields.IsDirty) { return true; }
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// No value is passed, so the predicate compares against the current value held in
			// fields[0], the primary key, as FetchExcelSheet's use of fields[0] with rowID shows.
			// Only the row with that key is updated, and the key field must hold the value of the
			// row to change.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filter)>0);
		}



        /// <summary>Updates an existing entity in the persistent storage using the field values pass. The field values are those of a regular ExcelSheetEntity object.</summary>
        /// <param name="fields">The field values to update in the database. Before the update is done, a check is done if the fields object has changed any field values. If this is not the case, we don't have to update and true is returned. </param>
        /// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
        /// <param name="updateRestriction">Extra update restriction, added to the filter uses to fetch the current entity</param>
        /// <returns>false if it failed, true otherwise</returns>
        public bool UpdateExcelSheet(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
        {
           if(fields == null) { throw new System.ArgumentNullException("fields", "fields can't be null"); }
           // As in the other overload, a clean field set returns true without touching the
           // database.
           if(!fields.IsDirty) { return true; }
           SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
           // The key of the entity in fields[0] is matched first; updateRestriction is then added
           // so the update only applies when both hold, and zero affected rows makes the method
           // return false.
           filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
           filter.Add(updateRestriction);
           return (CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0);
        }

		/// <summary>Fetches in the ExcelSheet using the PK value specified.</summary>
		/// <param name="fieldsToFetch">The IEntityFields object to update with the fetched values</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="rowID">PK value to match</param>
		/// <returns>the passed in fields object, filled with the fetched values</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchExcelSheet(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, System.Int32 rowID) {
			// The fields are marked New before the fetch so their state reflects the outcome of
			// this read rather than whatever state they held before.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.New;
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// fields[0] is the primary key column; rowID is compared against it, so at most one
			// row matches.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
			// Create query to execute
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			// The same object passed in is returned, filled by the retrieval query; callers can
			// use either reference.
			return fieldsToFetch;
		}


		/// <summary>Deletes an existing ExcelSheet object using the passed in deleteRestriction</summary>
		/// <param name="fields">The IEntityFields object with all field values of the entity to delete</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="deleteRestriction">A predicate expression which is used as the filter for the entities to delete by this query</param>
		/// <returns>Returns true if Delete succeeded, false otherwise</returns>
		public bool DeleteExcelSheet(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction) {
			if(fields==null) { throw new System.ArgumentNullException("fields", "fields can't be null"); }
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The primary key value in fields[0] selects the single row to delete;
			// deleteRestriction, when given, narrows it further with AND, so a restriction that
			// does not hold leaves the row in place and the method returns false.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			if(deleteRestriction!=null) {
				filter.AddWithAnd(deleteRestriction);
			}
			// fields[0] only names the target table for the DELETE statement; the rows removed are
			// decided by filter.
			return (CreateAndRunDeleteQuery(fields[0], containingTransaction, filter)>0);
		}


		/// <summary>Retrieves in a collection the ExcelSheet entities which have the same relation (as specified by the filter) with the passed in excelSourceInstance instance.</summary>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="collectionToFill">Collection which will be filled with the resultset</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The limit is applied to the SQL query. </param>
		/// <param name="sortClauses">The order by specifics for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Factory instance to create the appropriate entity objects.</param>
		/// <param name="validatorToUse">The Validator object to use with this method.</param>
		/// <param name="filter">Extra filter. Will be added to the filter specified in excelSourceInstance</param>
		/// <param name="excelSourceInstance">The instance used to filter the target objects of the multi-entity retrieval op.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, LORBEFEN.EntityClasses.ExcelSourceEntityBase excelSourceInstance) {
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExcelSheetEntity);
			// The source filter is built first and the caller's filter is ANDed onto it, so both
			// must hold for a row to be returned.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(excelSourceInstance, fields);
			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}
			CreateAndRunMultiInstanceRetrievalQuery( fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always returns true; a failing query surfaces as an exception from the retrieval,
			// not as false.
			return true;
		}
		/// <summary>Retrieves in a collection the ExcelSheet entities selected using the filter. Using this method, no relations/entities are fetched</summary>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="collectionToFill">Collection which will be filled with the resultset</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The limit is applied to the SQL query. </param>
		/// <param name="sortClauses">The order by specifics for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Factory instance to create the appropriate entity objects.</param>
		/// <param name="validatorToUse">The Validator object to use with this method.</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter) {
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExcelSheetEntity);
			CreateAndRunMultiInstanceRetrievalQuery( fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always returns true; errors come through as exceptions.
			return true;
		}
		/// <summary>Retrieves in a collection the ExcelSheet entities selected using the filter, using relations (SelfServicing) when required by the query</summary>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="collectionToFill">Collection which will be filled with the resultset</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The limit is applied to the SQL query. </param>
		/// <param name="sortClauses">The order by specifics for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Factory instance to create the appropriate entity objects.</param>
		/// <param name="validatorToUse">The Validator object to use with this method.</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <param name="relations">RelationCollection instance which will instruct the queryer what relations to walk (join) to execute this query and which elements can be used in sortClauses, filter and what to prefetch</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) {
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExcelSheetEntity);
			CreateAndRunMultiInstanceRetrievalQuery( fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Always returns true; errors come through as exceptions.
			return true;
		}
		/// <summary>Retrieves in a datatable which is not typed the ExcelSheet entities selected using the filter, specified fields only. This can be used for high-performance fetching of aggregate data, for example.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The limit is applied to the SQL query. </param>
		/// <param name="sortClauses">The order by specifics for the sorting of the resultset.</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <returns>Filled datatable</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter) {
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExcelSheetEntity);
			return CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		/// <summary>Retrieves in a datatable which is not typed the ExcelSheet entities selected using the filter, using relations (SelfServicing) when required by the query. This can be used for high-performance fetching of aggregate data, for example.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The limit is applied to the SQL query. </param>
		/// <param name="sortClauses">The order by specifics for the sorting of the resultset.</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <param name="relations">RelationCollection instance which will instruct the queryer what relations to walk (join) to execute this query and which elements can be used in sortClauses, filter and what to prefetch</param>
		/// <returns>Filled datatable</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) {
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExcelSheetEntity);
			return CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>Deletes multiple ExcelSheet objects using the passed in filter and the relations as specified in the excelSourceInstance instance passed in</summary>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="excelSourceInstance">The instance used to determine which target objects are to be deleted, based on the embedded relation with this instance.</param>
		/// <returns>the amount of rows affected</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.ExcelSourceEntityBase excelSourceInstance) {
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExcelSheetEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression deleteFilter = CreateFilterUsingForeignKeys(excelSourceInstance, fields);
			// Only the source's key decides which rows go; see CreateFilterUsingForeignKeys for
			// what a null instance does.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes multiple ExcelSheet objects using the passed in filter</summary>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="deleteFilter">A predicate expression which is used as the filter for the entities to delete by this query</param>
		/// <returns>the amount of rows affected</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter) {
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExcelSheetEntity);
			// fields[0] of a fresh field set only identifies the ExcelSheet table; deleteFilter
			// alone picks the rows.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes multiple ExcelSheet objects using the passed in filter</summary>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="deleteFilter">A predicate expression which is used as the filter for the entities to delete by this query</param>
		/// <param name="relations">RelationCollection instance which will instruct the queryer what relations to walk (join) to execute this query and which elements can be used in sortClauses and filter</param>
		/// <returns>the amount of rows affected</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) {
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExcelSheetEntity);
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter, relations);
		}


		/// <summary>Updates multiple ExcelSheet objects using the fieldsWithNewValues field values to update to, and the actual filter using the relations as specified in the excelSourceInstance instance passed in</summary>
		/// <param name="fieldsWithNewValues">The ExcelSheet object with all field values set to the field values to update to. This object has to contain at least one modified field or nothing will be updated.</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="excelSourceInstance">The instance used to determine which target objects are to be updated, based on the embedded relation with this instance.</param>
		/// <returns>the amount of rows affected</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.ExcelSourceEntityBase excelSourceInstance) {
			// A clean field set returns 0 without running a query, so 0 does not by itself mean no
			// rows matched.
			if(!fieldsWithNewValues.IsDirty) { return 0; }
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExcelSheetEntity);
			// A fresh field set is used only to locate the foreign key column; the new values come
			// from fieldsWithNewValues.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateFilter = CreateFilterUsingForeignKeys(excelSourceInstance, fields);
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}
		/// <summary>Updates multiple ExcelSheet objects using the fieldsWithNewValues field values to update to, and the actual filter specified by updateFilter</summary>
		/// <param name="fieldsWithNewValues">The ExcelSheet object with all field values set to the field values to update to. This object has to contain at least one modified field or nothing will be updated.</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="updateFilter">Instance of an filter to be used for the query to determine which target objects to update</param>
		/// <returns>the amount of rows affected</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter) {
			// Returns 0 without a query when no field was changed.
			if(!fieldsWithNewValues.IsDirty) { return 0; }
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}


		/// <summary>Updates multiple ExcelSheet objects using the fieldsWithNewValues field values to update to, and the actual filter specified by updateFilter, using the passed in relations collection</summary>
		/// <param name="fieldsWithNewValues">The ExcelSheet object with all field values set to the field values to update to. This object has to contain at least one modified field or nothing will be updated.</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="updateFilter">Instance of an predicate expression to be used as the filter for the entities to update by this query</param>
		/// <param name="relations">RelationCollection instance which will instruct the queryer what relations to walk (join) to execute this query and which elements can be used in sortClauses and filter</param>
		/// <returns>the amount of rows affected</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) {
			// Returns 0 without a query when no field was changed.
			if(!fieldsWithNewValues.IsDirty) { return 0; }
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}





		/// <summary>Deletes existing ExcelSheet objects using the passed in deleteFilter</summary>
		/// <param name="fieldInTarget">An Entity field of the target entity to delete</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="deleteFilter">A predicate expression which is used as the filter for the entities to delete by this query</param>
		/// <returns>the amount of rows affected</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter) {
			// The connection follows the transaction when one is given, so the delete commits or
			// rolls back with it.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return ExecuteActionQuery(q, containingTransaction);
		}
		/// <summary>Deletes existing ExcelSheet objects using the passed in deleteFilter, using the relations specified as well.</summary>
		/// <param name="fieldInTarget">An Entity field of the target entity to delete</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="deleteFilter">A predicate expression which is used as the filter for the entities to delete by this query</param>
		/// <param name="relations">RelationCollection instance which will instruct the queryer what relations to walk (join) to execute this query and which elements can be used in the filter</param>
		/// <returns>the amount of rows affected</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) {
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return ExecuteActionQuery(q, containingTransaction);
		}


		/// <summary>Saves an existing ExcelSheet entity to the persistent storage</summary>
		/// <param name="fields">The fields to save, containing new values and the filter to select the ExcelSheet object to save</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="updateFilter">Filter to be used for the update</param>
		/// <returns>the amount of rows affected</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter) {
			// The value returned is the affected row count from the database, which the
			// single-entity update turns into true when it is above zero.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return ExecuteActionQuery(q, containingTransaction);
		}
		/// <summary>Saves an existing ExcelSheet entity to the persistent storage, using the passed in filter and relations</summary>
		/// <param name="fields">The fields to save, containing new values and the filter to select the ExcelSheet object to save</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="updateFilter">Predicate expression containing filter info to be used for the update query</param>
		/// <param name="relations">RelationCollection instance which will instruct the queryer what relations to walk (join) to execute this query and which elements can be used in sortClauses and filter</param>
		/// <returns>the amount of rows affected</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) {
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return ExecuteActionQuery(q, containingTransaction);
		}


		/// <summary>Retrieves the ExcelSheet entity using the constructed filter into the specified fields.</summary>
		/// <param name="fieldsToReturn">IEntityFields object with the fields to read in the query.</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter) {
			// A limit of 0 with no sorting or relations is used here because the key filter
			// matches at most one row.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			ExecuteSingleRowRetrievalQuery(q, containingTransaction, fieldsToReturn);
		}


		/// <summary>Retrieves in a collection the ExcelSheet entities selected using the filter. Using this method, no relations/entities are fetched</summary>
		/// <param name="fieldsToReturn">IEntityFields object with the fields to read in the query.</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="collectionToFill">Collection which will be filled with the resultset</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The limit is applied to the SQL query. </param>
		/// <param name="sortClauses">The order by specifics for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Factory instance to create the appropriate entity objects.</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <param name="validatorToUse">The Validator object to use with this method.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse) {
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);

			// The fetched rows are merged into the shared static ExcelSheetInstances set after the
			// query has filled the collection, so the merge only sees this call's result. The cast
			// means collectionToFill must be an ExcelSheetCollection; any other IEntityCollection
			// makes this line throw InvalidCastException even though the rows were already read.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(ExcelSheetInstances, (LORBEFEN.CollectionClasses.ExcelSheetCollection)collectionToFill);
		}
		/// <summary>Retrieves in a collection the ExcelSheet entities selected using the filter, using relations (SelfServicing) when required by the query</summary>
		/// <param name="fieldsToReturn">IEntityFields object with the fields to read in the query.</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <param name="collectionToFill">Collection which will be filled with the resultset</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The limit is applied to the SQL query. </param>
		/// <param name="sortClauses">The order by specifics for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Factory instance to create the appropriate entity objects.</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <param name="validatorToUse">The Validator object to use with this method.</param>
		/// <param name="relations">RelationCollection instance which will instruct the queryer what relations to walk (join) to execute this query and which elements can be used in sortClauses, filter and what to prefetch</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) {
			// Relations are passed so the filter and sort clauses may refer to related tables
			// through joins.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);

			// As in the overload without relations, the shared ExcelSheetInstances set is updated
			// after the fill, and collectionToFill must be an ExcelSheetCollection or the cast
			// throws after the fetch has already run.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(ExcelSheetInstances, (LORBEFEN.CollectionClasses.ExcelSheetCollection)collectionToFill);
		}
		/// <summary>Retrieves in a datatable which is not typed the ExcelSheet entities selected using the filter, specified fields only. This can be used for high-performance fetching of aggregate data, for example.</summary>
		/// <param name="fieldsToReturn">IEntityFields object with the fields to read in the query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The limit is applied to the SQL query. </param>
		/// <param name="sortClauses">The order by specifics for the sorting of the resultset.</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <returns>Filled datatable</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter) {
			// The data-table query always opens its own connection from CreateConnection and takes
			// no transaction, so it runs outside any transaction the caller holds and will not see
			// that transaction's uncommitted changes.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return ExecuteMultiRowDataTableRetrievalQuery(q, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}
		/// <summary>Retrieves in a datatable which is not typed the ExcelSheet entities selected using the filter, specified fields only, using relations (SelfServicing) when required by the query. This can be used for high-performance fetching of aggregate data, for example.</summary>
		/// <param name="fieldsToReturn">IEntityFields object with the fields to read in the query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The limit is applied to the SQL query. </param>
		/// <param name="sortClauses">The order by specifics for the sorting of the resultset.</param>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <param name="relations">RelationCollection instance which will instruct the queryer what relations to walk (join) to execute this query and which elements can be used in sortClauses, filter.</param>
		/// <returns>Filled datatable</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) {
			// Same as the overload without relations: a fresh connection, outside any caller
			// transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return ExecuteMultiRowDataTableRetrievalQuery(q, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}


		/// <summary>Creates the filter using the keys specified in the instance of ExcelSourceInstance</summary>
		/// <param name="excelSourceInstance">This instance is the referred instance by the entities to retrieve</param>
		/// <param name="fieldsToReturn">EntityFields object with the fields to return</param>
		/// <returns>The filter to execute in the FetchMulti query</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.ExcelSourceEntityBase excelSourceInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn) {
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// A null source is not an error here; it only means no foreign key condition is added.
			if(excelSourceInstance != null)
			{
				// Index 1 is the column that refers to the owning ExcelSource row, compared with
				// that source's RowID. When excelSourceInstance is null no predicate is added and
				// the returned expression is empty, so GetMulti then selects every ExcelSheet row,
				// UpdateMulti updates every row, and DeleteMulti deletes every row.
				selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, excelSourceInstance.RowID));
			}
			return selectFilter;
		}
		#region Custom ExcelSheetDAO code

		// __LLBLGENPRO_USER_CODE_REGION_START CustomDAOCode
		public static LORBEFEN.CollectionClasses.ExcelSheetCollection ExcelSheetInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.ExcelSheetCollection()) as LORBEFEN.CollectionClasses.ExcelSheetCollection;
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion
	}
}
