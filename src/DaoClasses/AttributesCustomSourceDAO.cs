namespace LORBEFEN.DaoClasses
{
	/// <summary>DAO class for the AttributesCustomSource entity. </summary>
	public class AttributesCustomSourceDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		public AttributesCustomSourceDAO()
		{
		}
		#region Class Member Declarations
		
		/// <summary>
		/// Shared by every instance of this DAO. Each multi-entity fetch merges its results into
		/// this collection, so it grows with fetches and is not tied to one call or one
		/// transaction. Callers that read it see rows from any earlier fetch in the process.
		/// </summary>
		public static LORBEFEN.CollectionClasses.AttributesCustomSourceCollection AttributesCustomSourceInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.AttributesCustomSourceCollection()) as LORBEFEN.CollectionClasses.AttributesCustomSourceCollection;
		#endregion
		
		#region Custom DAO Methods (AttributesCustomSource)
		/// <summary>Inserts a new AttributesCustomSource object into the database specified via the two parameters. The object to insert is
		/// the object passed in. This method does not recurse.</summary>
		/// <param name="fields">Field values of Entity AttributesCustomSource to insert</param>
		/// <param name="containingTransaction">The transaction object this method call has to participate in.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>No recursion is performed.</remarks>
		public bool AddAttributesCustomSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// Null fields are rejected before any query is built. The insert needs at least the
			// field set to produce its column list.
			if( fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			
			// The connection comes from the transaction when one is given, so the insert joins
			// that transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means the database reported at least one affected row. Zero rows gives
			// false, with no exception.
			bool rowsAffected = ExecuteActionQuery(q, containingTransaction) > 0;
			
			// Output values such as generated keys are copied back only after a successful insert.
			// On failure the fields keep their earlier values.
			if (rowsAffected)
			{
				// Save output values (if any) back into fields
				((SD.LLBLGen.Pro.ORMSupportClasses.IQuery)q).ReflectOutputValuesInRelatedFields();
			}
			
			return rowsAffected;
		}

		

		/// <summary>Updates existing objects of type 'AttributesCustomSource' in the database. The SET expressions to use are specified by the fields field. The fields 
		/// which are changed (dirty) of the parameter 'fields' are used as the SET parameters. The row to update is determined by the primary key.
		/// This method does not recurse.</summary>
		/// <param name="fields">Field values of Entity AttributesCustomSource to update with.</param>
		/// <param name="containingTransaction">The transaction object this method call has to participate in.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>No recursion is performed.</remarks>
		public bool UpdateAttributesCustomSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if( fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			
			// If no field has changed, no query is sent and true is returned. The caller cannot
			// tell this apart from an update that changed a row.
			if( !fields.IsDirty)
			{
				// No fields set, so nothing to do...
				return true;
			}

			//create filter on PK
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterOnPK = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The first field is treated as the primary key. No value is passed to the predicate,
			// so the comparison takes its value from the field itself. The key field in fields
			// must hold the key of the row to change.
			filterOnPK.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filterOnPK) > 0);
		}
		

		/// <summary>Updates existing objects of type 'AttributesCustomSource' in the database. The SET expressions to use are specified by the fields field. The fields 
		/// which are changed (dirty) of the parameter 'fields' are used as the SET parameters. All other parts (FROM/WHERE/GROUP BY and TOP) can be specified by 
		/// by the filters. This method does not recurse.</summary>
		/// <param name="fields">Field values of Entity AttributesCustomSource to update with.</param>
		/// <param name="containingTransaction">The transaction object this method call has to participate in.</param>
		/// <param name="updateRestriction">The filter which defines what part of the FROM clause are affected.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>No recursion is performed.</remarks>
		public bool UpdateAttributesCustomSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if( fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			
			// Same shortcut as the key-only overload: unchanged fields return true without
			// touching the database.
			if( !fields.IsDirty)
			{
				// No fields set, so nothing to do...
				return true;
			}
			
			//create filter on PK
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterOnPK = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The row is matched on the first field's own value, as in the other update overload.
			// The extra restriction is then combined with it, so a row must match both the key and
			// updateRestriction.
			filterOnPK.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// updateRestriction is added without a null check, unlike deleteRestriction in
			// DeleteAttributesCustomSource.
			filterOnPK.Add(updateRestriction);
			
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filterOnPK) > 0);
		}
		

		/// <summary>Fetches one Entity of type AttributesCustomSource</summary>
		/// <param name="fieldsToFetch">Fields object to fill with the fetched data.</param>
		/// <param name="containingTransaction">Transaction object this method call will participate in</param>
		/// <param name="rowID">RowID parameter, which forms the PK</param>
		/// <returns>IEntityFields with the data or empty fields if no data was found</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchAttributesCustomSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, int rowID)
		{
			// The state is reset before the fetch, and the same fields object is filled and
			// returned. If no row has the given rowID, the caller gets back the object it passed
			// in, not null.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.New;
			//create filter on PK
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterOnPK = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// rowID is compared with the first field, which is taken as the primary key here.
			filterOnPK.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
		
			// The select sends no limit, sort or relations. A match on the key is expected to give
			// at most one row.
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filterOnPK);
			return fieldsToFetch;
		}


		/// <summary>Deletes an object of type 'AttributesCustomSource' from the database, using the primary key and the deleteRestriction parameter as filter. This
		/// method does not recurse. </summary>
		/// <param name="fields">field values to use in delete statement. Might not be empty of fields. </param>
		/// <param name="containingTransaction">The transaction object this method call has to participate in.</param>
		/// <param name="deleteRestriction">Additional filter which defines what should be affected. Can be null.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>No recursion is performed.</remarks>
		public bool DeleteAttributesCustomSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if( fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			//create filter on PK
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterOnPK = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The row to delete is picked by the first field's current value. That field must hold
			// the key.
			filterOnPK.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			
			// A null restriction is allowed. The delete then uses the key alone.
			if(deleteRestriction != null)
			{
				filterOnPK.AddWithAnd(deleteRestriction);
			}
			// Only the first field is passed, to name the target table. The filter decides which
			// rows go. Returns true if at least one row was deleted.
			return (CreateAndRunDeleteQuery(fields[0], containingTransaction, filterOnPK) > 0);
		}

		/// <summary>Gets a filled collection with all entities of type AttributesCustomSource using a relation of type 'AttributesCustomSourceEntity.CustomSource'</summary>
		/// <param name="containingTransaction">Transaction object this method call will participate in.</param>
		/// <param name="collectionToFill">Collection to fill with the results.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">IEntitySortExpression with the sortclauses specifying how to sort the resultset.</param>
		/// <param name="entityFactoryToUse">Factory to use when produce new objects in the fetch. </param>
		/// <param name="validatorToUse">Validator to invoke when the resultset has to be validated. </param>
		/// <param name="filter">Filter to use when fetching the resultset.</param>
		/// <param name="customSourceInstance">CustomSourceEntity to use as filter construction</param>
		/// <param name="taskInstance">TaskEntity to use as filter construction</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		/// <remarks>Not recursive.</remarks>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AttributesCustomSourceEntity);
			// If both customSourceInstance and taskInstance are null, this filter is empty. Unless
			// a filter is passed, the query then returns every AttributesCustomSource row, limited
			// only by maxNumberOfItemsToReturn.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterToUse = CreateFilterUsingForeignKeys(customSourceInstance, taskInstance, fieldsToReturn);
			// The caller's filter is ANDed onto the parent filter. It narrows the result and never
			// widens it.
			if(filter != null)
			{
				filterToUse.AddWithAnd(filter);
			}
			// The fetch fills collectionToFill and then merges it into the shared instances
			// collection.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filterToUse, validatorToUse);
			// Always true. Failures show up as exceptions from the fetch, not as false.
			return true;
		}

		/// <summary>Gets a filled collection with all entities of type AttributesCustomSource using a relation of type 'AttributesCustomSourceEntity.CustomSource'</summary>
		/// <param name="collectionToFill">Collection to fill with the results.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">IEntitySortExpression with the sortclauses specifying how to sort the resultset.</param>
		/// <param name="entityFactoryToUse">Factory to use when produce new objects in the fetch. </param>
		/// <param name="validatorToUse">Validator to invoke when the resultset has to be validated. </param>
		/// <param name="selectFilter">Filter to use when fetching the resultset.</param>
		/// <param name="containingTransaction">The transaction object this method call has to participate in.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		/// <remarks>Not recursive.</remarks>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AttributesCustomSourceEntity);
			// selectFilter is used as given. A null filter selects all rows up to the limit.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always true, as in the other GetMulti overloads.
			return true;
		}

		/// <summary>Gets a filled collection with all entities of type AttributesCustomSource using a relation of type 'AttributesCustomSourceEntity.CustomSource'</summary>
		/// <param name="containingTransaction">Transaction object this method call will participate in.</param>
		/// <param name="collectionToFill">Collection to fill with the results.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">IEntitySortExpression with the sortclauses specifying how to sort the resultset.</param>
		/// <param name="entityFactoryToUse">Factory to use when produce new objects in the fetch. </param>
		/// <param name="validatorToUse">Validator to invoke when the resultset has to be validated. </param>
		/// <param name="selectFilter">Filter to use when fetching the resultset.</param>
		/// <param name="relations">Complete set of relations to walk to reach the entities you want in your resultset.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		/// <remarks>Not recursive.</remarks>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AttributesCustomSourceEntity);
			// The relations let the filter use fields of related tables. The rows returned are
			// still AttributesCustomSource entities.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a datatable all data through an resultsetfields object</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">IEntitySortExpression with the sortclauses specifying how to sort the resultset.</param>
		/// <param name="selectFilter">Filter to use when fetching the resultset.</param>
		/// <returns>a filled datatable</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AttributesCustomSourceEntity);
			// Runs on a fresh connection, so it takes no part in any open transaction. Rows are
			// returned as a DataTable, not merged into the shared collection.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in a datatable all data through an resultsetfields object</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">IEntitySortExpression with the sortclauses specifying how to sort the resultset.</param>
		/// <param name="selectFilter">Filter to use when fetching the resultset.</param>
		/// <param name="relations">Complete set of relations to walk to reach the entities you want in your resultset.</param>
		/// <returns>a filled datatable</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, 
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AttributesCustomSourceEntity);
			// Like the overload without relations, it uses its own connection and no transaction.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
		/// <summary> Deletes entities from the persistent storage directly, not by first fetching them into an object and then delete it.</summary>
		/// <param name="containingTransaction">Transaction to use in the delete session</param>
		/// <param name="customSourceInstance">CustomSourceEntity to use as filter construction</param>
		/// <param name="taskInstance">TaskEntity to use as filter construction</param>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToDeleteWith = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AttributesCustomSourceEntity);
			// If both instances are null, the filter is empty and the delete is not restricted.
			// Every AttributesCustomSource row is removed. Pass at least one parent to limit the
			// delete.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression deleteFilter = CreateFilterUsingForeignKeys(customSourceInstance, taskInstance, fieldsToDeleteWith);
			// Returns the number of rows deleted, which may be zero.
			return CreateAndRunDeleteQuery(fieldsToDeleteWith[0], containingTransaction, deleteFilter);
		}
		
		/// <summary> Deletes entities from the persistent storage directly, not by first fetching them into an object and then delete it.</summary>
		/// <param name="containingTransaction">Transaction to use in the delete session</param>
		/// <param name="deleteFilter">Filter to use when deleting the resultset.</param>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToDeleteWith = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AttributesCustomSourceEntity);
			// A null deleteFilter is passed through unchanged. What that deletes depends on the
			// query engine, so pass a filter to limit it.
			return CreateAndRunDeleteQuery(fieldsToDeleteWith[0], containingTransaction, deleteFilter);
		}

		/// <summary> Deletes entities from the persistent storage directly, not by first fetching them into an object and then delete it.</summary>
		/// <param name="containingTransaction">Transaction to use in the delete session</param>
		/// <param name="deleteFilter">Filter to use when deleting the resultset.</param>
		/// <param name="relations">Complete set of relations to walk to reach the entities you want in your resultset.</param>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, 
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToDeleteWith = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AttributesCustomSourceEntity);
			// The relations let the delete filter test fields of related tables. Only
			// AttributesCustomSource rows are deleted.
			return CreateAndRunDeleteQuery(fieldsToDeleteWith[0], containingTransaction, deleteFilter, relations);
		}

		/// <summary> Updates entities directly in the persistent storage, so no 'fetch' needed. Only updates entities
		/// which are matched by the filter expression. </summary>
		/// <param name="fieldsWithNewValues">fields containing the new value.</param>
		/// <param name="containingTransaction">Transaction to use in the update session</param>
		/// <param name="customSourceInstance">CustomSourceEntity to use as filter construction</param>
		/// <param name="taskInstance">TaskEntity to use as filter construction</param>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Unchanged fields return 0 without a query. This is the same count a real update
			// reports when the filter matches no rows.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToUpdateWith = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AttributesCustomSourceEntity);
			// If both instances are null, the filter is empty and every row gets the new values.
			// fieldsToUpdateWith only supplies field objects for the filter. The SET values come
			// from fieldsWithNewValues.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateFilter = CreateFilterUsingForeignKeys(customSourceInstance, taskInstance, fieldsToUpdateWith);
			
			// Returns the number of rows changed.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary> Updates entities directly in the persistent storage, so no 'fetch' needed. Only updates entities
		/// which are matched by the filter expression. </summary>
		/// <param name="fieldsWithNewValues">fields containing the new value.</param>
		/// <param name="containingTransaction">Transaction to use in the update session</param>
		/// <param name="updateFilter">Filter to use when updating the resultset.</param>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Returns 0 with no database call when nothing has changed.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			
			// The caller's filter alone decides which rows change.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}
		
		/// <summary> Updates entities directly in the persistent storage, so no 'fetch' needed. Only updates entities
		/// which are matched by the filter expression. </summary>
		/// <param name="fieldsWithNewValues">fields containing the new value.</param>
		/// <param name="containingTransaction">Transaction to use in the update session</param>
		/// <param name="updateFilter">Filter to use when updating the resultset.</param>
		/// <param name="relations">Complete set of relations to walk to reach the entities you want in your resultset.</param>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, 
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Returns 0 with no database call when nothing has changed, even if relations are
			// given.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			
			// The relations allow filtering on related tables. Only this entity's table is
			// updated.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}
		#endregion

		#region Private helper methods
		/// <summary>Creates a new delete Query and runs it with the runtime library.</summary>
		/// <param name="fieldInTarget">One of the fields of the target which will be used as the target query field</param>
		/// <param name="containingTransaction">Transaction to which to add the created actionquery</param>
		/// <param name="deleteFilter">Predicate expression which defines the delete filter.</param>
		/// <returns></returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The connection follows the transaction if one is given. The query joins it, so a
			// rollback undoes the delete.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery dynamicDelete = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return ExecuteActionQuery(dynamicDelete, containingTransaction);
		}
		
		/// <summary>Creates a new delete Query and runs it with the runtime library.</summary>
		/// <param name="fieldInTarget">One of the fields of the target which will be used as the target query field</param>
		/// <param name="containingTransaction">Transaction to which to add the created actionquery</param>
		/// <param name="deleteFilter">Predicate expression which defines the delete filter.</param>
		/// <param name="relations">RelationCollection instance which defines which relations have to be walked.</param>
		/// <returns></returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction,
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery dynamicDelete = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return ExecuteActionQuery(dynamicDelete, containingTransaction);
		}

		/// <summary>Creates a new update Query and runs its with the runtime library.</summary>
		/// <param name="fields">Fields with values to update in the target</param>
		/// <param name="containingTransaction">Transaction to which to add the created actionquery</param>
		/// <param name="updateFilter">Predicate expression which defines the update filter.</param>
		/// <returns></returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Only changed fields of fields become SET columns. The filter alone selects the rows.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery dynamicUpdate = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return ExecuteActionQuery(dynamicUpdate, containingTransaction);
		}

		/// <summary>Creates a new update Query and runs its with the runtime library.</summary>
		/// <param name="fields">Fields with values to update in the target</param>
		/// <param name="containingTransaction">Transaction to which to add the created actionquery</param>
		/// <param name="updateFilter">Predicate expression which defines the update filter.</param>
		/// <param name="relations">RelationCollection instance which defines which relations have to be walked.</param>
		/// <returns></returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, 
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery dynamicUpdate = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return ExecuteActionQuery(dynamicUpdate, containingTransaction);
		}


		/// <summary>Creates a new retrieval Query and will retrieve a single Entity instance, specified by the requested Field objects in the fieldToReturn list. 
		/// The filter is defined in selectFilter.</summary>
		/// <param name="fieldsToReturn">The list of fields which will be requested from the persistent storage.</param>
		/// <param name="containingTransaction">The transaction object which will hold the actions of this fetch query</param>
		/// <param name="selectFilter">Defines the where clause of the retrieval query</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// singel instance
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			// Fills fieldsToReturn in place from the single row read.
			ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}
		

		/// <summary>Creates a new retrieval Query and runs it with the selectFilter, fieldsToReturn and sortClauses supplied</summary>
		/// <param name="fieldsToReturn">The list of fields which will be requested from the persistent storage.</param>
		/// <param name="containingTransaction">The transaction object which will hold the actions of this fetch query</param>
		/// <param name="collectionToFill">Collection to fill with the resultset</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses supplied by the user. Can be null.</param>
		/// <param name="entityFactoryToUse">factory to use to produce new entity objects as element for the collection to fill</param>
		/// <param name="selectFilter">Predicate expression which defines the where clause of the retrieval query</param>
		/// <param name="validatorToUse">The validator object to invoke for each entity which is fetched during the fetch operation. If no validation is required, specify null.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, 
			SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, 
				LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The rows go straight into collectionToFill through the given factory and validator.
			ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			
			// collectionToFill must be an AttributesCustomSourceCollection. Any other collection
			// type fails this cast with an exception, and that happens after the rows have already
			// been read into it.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(AttributesCustomSourceInstances, 
				(LORBEFEN.CollectionClasses.AttributesCustomSourceCollection)collectionToFill);
		}

		
		/// <summary>Creates a new retrieval Query and runs it with the selectFilter, fieldsToReturn and sortClauses supplied</summary>
		/// <param name="fieldsToReturn">The list of fields which will be requested from the persistent storage.</param>
		/// <param name="containingTransaction">The transaction object which will hold the actions of this fetch query</param>
		/// <param name="collectionToFill">Collection to fill with the found entities.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses supplied by the user. Can be null.</param>
		/// <param name="entityFactoryToUse">factory to use to produce new entity objects as element for the collection to fill</param>
		/// <param name="selectFilter">Predicate expression which defines the where clause of the retrieval query</param>
		/// <param name="validatorToUse">The validator object to invoke for each entity which is fetched during the fetch operation. If no validation is required, specify null.</param>
		/// <param name="relations">Complete set of relations to walk to reach the entities you want in your resultset.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, 
			SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same merge as the overload without relations. The collection must be an
			// AttributesCustomSourceCollection, or the cast throws after the fetch has run.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(AttributesCustomSourceInstances, 
				(LORBEFEN.CollectionClasses.AttributesCustomSourceCollection)collectionToFill);
		}


		/// <summary>Creates a new retrieval Query and runs it with the fieldstoreturn, maxnumberofItemsToReturn, sortClauses and selectFilter supplied</summary>
		/// <param name="fieldsToReturn">The list of fields which will be requested from the persistent storage.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses supplied by the user. Can be null.</param>
		/// <param name="selectFilter">Predicate expression which defines the where clause of the retrieval query</param>
		/// <returns>Datatable with the fetched results.</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// Uses a new connection rather than a transaction, so uncommitted changes in an open
			// transaction are read only as the database's isolation rules allow.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter()); 
		}

		/// <summary>Creates a new retrieval Query and runs it with the fieldstoreturn, maxnumberofItemsToReturn, sortClauses and selectFilter supplied</summary>
		/// <param name="fieldsToReturn">The list of fields which will be requested from the persistent storage.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses supplied by the user. Can be null.</param>
		/// <param name="selectFilter">Predicate expression which defines the where clause of the retrieval query</param>
		/// <param name="relations">Complete set of relations to walk to reach the entities you want in your resultset.</param>
		/// <returns>Datatable with the fetched results.</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn,
			SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Same as above, with the relations added to the FROM clause.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn,
				LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter()); 
		}

				
 		/// <summary>Creates a filter with the entity specific foreign key fields set to the values of the fields in the entity objects passed. </summary>
		/// <param name="customSourceInstance">CustomSourceEntity instance to use for filter construction, can be null</param>
		/// <param name="taskInstance">TaskEntity instance to use for filter construction, can be null</param>
		/// <param name="fieldsToReturn">IEntitFields object to use as field holder. </param>
		/// <returns>A predicateexpression to use as a filter</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			// Starts empty, so no predicates are added when neither parent is given. Callers then
			// get an unfiltered set.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterToUse = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			if(customSourceInstance != null)
			{
				// Matches CustomSourceID against the parent's RowID. If both parents are given,
				// the two predicates are added to the same expression, so a row must match both.
				filterToUse.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[(int)AttributesCustomSourceFieldIndex.CustomSourceID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, customSourceInstance.RowID));
			}
			if(taskInstance != null)
			{
				// Matches TaskID against the task's RowID. With a null task this predicate is
				// skipped, so the task does not narrow the result.
				filterToUse.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[(int)AttributesCustomSourceFieldIndex.TaskID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, taskInstance.RowID));
			}
			
			return filterToUse;
		}
		#endregion
	}
}
