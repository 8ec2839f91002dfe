namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// DAO class for the 'ActiveDirectorySource' table.
	/// </summary>	
	public class ActiveDirectorySourceDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		#region Class Member Declarations
		/// <summary>
		/// CollectionClasses.ActiveDirectorySourceInstance collection which is used by the generated code to prevent access to the database all the time.
		/// </summary>
		public static LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection ActiveDirectorySourceInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection()) as LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection;
		#endregion

		/// <summary>CTor</summary>
		public ActiveDirectorySourceDAO() : base()
		{
		}

		/// <summary> Inserts the data of the passed in IEntityFields object as a new Active Directory Source.</summary>
		/// <param name="containingTransaction">The containing transaction of the new entities.</param>
		/// <param name="fields">IEntityFields object to use for adding (insert in DB) action.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool AddActiveDirectorySource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// The connection comes from the containing transaction when one is given, so the
			// insert joins that transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));

			// An insert counts as successful only when the database reports at least one affected
			// row.
			bool successful = base.ExecuteActionQuery(queryToExecute, containingTransaction) > 0;

			if(successful)
			{
				((SD.LLBLGen.Pro.ORMSupportClasses.IQuery)queryToExecute).ReflectOutputValuesInRelatedFields();
			}
			return successful;
		}


		/// <summary>
		/// Updates in the persistent storage the information for a Active Directory Source 
		/// which has been passed in the Fields object.
		/// </summary>
		/// <param name="fields">IEntityFields object holding the data to use for updating. The syntax of the fields object is dependent on the actual SqlServer type used. Make sure all the needed fields are present for the update to select the proper instance. In case of a subtype, only the fields of that subtype are looked at.</param>
		/// <param name="containingTransaction">The containing transaction of the new entities.</param>
		/// <returns>true if the action succeeded, false otherwise</returns>
		/// <remarks>This routine doesn't make use of SubType hierarchy mapping; it uses the passed in entity fields to update particular entities.</remarks>
		public bool UpdateActiveDirectorySource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if (fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// A fields object with no changes makes no database call and still reports success.
			if (!fields.IsDirty)
			{
				// no fields changed, no need to update.
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
					// The predicate has no explicit value, so it compares against the current
					// value of the RowID field in fields. The key must therefore
					// be set in the fields object, or the update targets the wrong row or no row.
					updateFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[(int)ActiveDirectorySourceFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));

			// The result is true only when at least one row matched the key and was updated.
			return this.CreateAndRunUpdateQuery(fields, containingTransaction, updateFilter) > 0;
		}

		
		/// <summary>
		/// Updates in the persistent storage the information for a Active Directory Source 
		/// which has been passed in the Fields object.
		/// </summary>
		/// <param name="fields">IEntityFields object holding the data to use for updating. The syntax of the fields object is dependent on the actual SqlServer type used. In case of a subtype, only the fields of that subtype are looked at.</param>
		/// <param name="containingTransaction">The containing transaction of the new entities.</param>
		/// <param name="updateRestriction">PredicateExpression defining which conditions are necessary for the entities to meet before being updated.</param>
		/// <returns>true if the action succeeded, false otherwise</returns>
		/// <remarks>This routine doesn't make use of SubType hierarchy mapping; it uses the passed in entity fields to update particular entities.</remarks>
		public bool UpdateActiveDirectorySource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if (fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			
			// A fields object with no changes makes no database call and still reports success.
			if (!fields.IsDirty)
			{
				// no fields changed, no need to update.
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// This is the same primary key match as the single-filter overload, taken from the key
			// value held in fields.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[(int)ActiveDirectorySourceFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// The caller's restriction is added alongside the key match, so a row is updated only
			// when it has that key and also meets the restriction.
			filter.Add(updateRestriction);
			// False here means that no row had this key and also met the restriction.
			return this.CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0;
		}

		
		
		/// <summary>
		/// Fetches the information of a Active Directory Source. 
		/// </summary>
		/// <param name="fieldsToFetch">IEntityFields object which has to hold all the fields which should be written with data, all other fields are ignored.</param>
		/// <param name="containingTransaction">The containing transaction of the new entities.</param>
		/// <param name="rowID">The RowID to filter upon.</param>
		/// <returns>the passed in fields object, filled with the fetched data</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchActiveDirectorySource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, System.Int32 rowID)
		{

			// The state is set to Fetched before the query runs, so the fields object is marked as
			// fetched even if no row matches rowID.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[(int)ActiveDirectorySourceFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			return fieldsToFetch;
		}

		/// <summary>
		/// Deletes from the persistent storage the information for a Active Directory Source 
		/// which has been passed in the Fields object. 
		/// </summary>
		/// <param name="fields">IEntityFields object holding the pkvalue to use for deleting. In the case of an inheritance hierarchy the full hierarchy is updated</param>
		/// <param name="containingTransaction">The containing transaction of the involved entities .</param>
		/// <param name="deleteRestriction">Predicate expression which determines which rows are to be deleted</param>
		/// <returns>true if the operation succeeded, false otherwise</returns>
		public bool DeleteActiveDirectorySource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression deleteFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
					// The key match takes its value from the RowID held in
					// fields, so that field must carry the key of the row to delete.
					deleteFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[(int)ActiveDirectorySourceFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));

			if(deleteRestriction != null)
			{
				// An optional restriction narrows the key match. When it is null, the delete is
				// decided by the key alone.
				deleteFilter.AddWithAnd(deleteRestriction);
			}
			// The result is true only when at least one row was removed. A key with no matching
			// row yields false, not an exception.
			return this.CreateAndRunDeleteQuery(fields[(int)ActiveDirectorySourceFieldIndex.RowID], containingTransaction, deleteFilter) > 0;
		}



		/// <summary>
		/// Retrieves in the provided collection all ActiveDirectorySourceEntity objects which are related
		/// via their foreign keys with the specified related entity.
		/// </summary>
		/// <param name="containingTransaction">The containing transaction of the ActiveDirectorySourceEntity entities to load.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects, which hold the rows found in the db.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">The entity factory to use during the materialization process of the elements.</param>
		/// <param name="validatorToUse">a validator for custom validation inside the fetch batches</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="taskInstance">TaskEntity instance to use as the related entity for the retrieval.</param>
		/// <returns>true if succeeded, false otherwise</returns>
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
			// A fresh fields object describes the columns to select and supplies the TaskID field
			// used by the task filter.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ActiveDirectorySourceEntity);

			// When taskInstance is null this predicate is empty, so only the extra filter, if any,
			// limits the rows. With neither a task nor a filter, every row is read, up to
			// maxNumberOfItemsToReturn.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression deleteFilter = this.CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);
			if(filter != null)
			{
				deleteFilter.AddWithAnd(filter);
			}
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, deleteFilter, validatorToUse);
			// The method always returns true. Database failures come back as exceptions, not as
			// false.
			return true;
		}

		/// <summary>
		/// Retrieves in the provided collection all ActiveDirectorySourceEntity objects .
		/// </summary>
		/// <param name="containingTransaction">The containing transaction of the ActiveDirectorySourceEntity entities to load.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects, which hold the rows found in the db.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">The entity factory to use during the materialization process of the elements.</param>
		/// <param name="validatorToUse">a validator for custom validation inside the fetch batches</param>
		/// <param name="selectFilter">Filter to limit the resultset.</param>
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
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ActiveDirectorySourceEntity);
			
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always true. Failures surface as exceptions from the retrieval.
			return true;
		}

		/// <summary>
		/// Retrieves in the provided collection all ActiveDirectorySourceEntity objects .
		/// </summary>
		/// <param name="containingTransaction">The containing transaction of the ActiveDirectorySourceEntity entities to load.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects, which hold the rows found in the db.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">The entity factory to use during the materialization process of the elements.</param>
		/// <param name="validatorToUse">a validator for custom validation inside the fetch batches</param>
		/// <param name="selectFilter">Filter to limit the resultset.</param>
		/// <param name="relations">Set of relations needed to build a dynamic query</param>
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
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ActiveDirectorySourceEntity);
			
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Always true. Failures surface as exceptions from the retrieval.
			return true;
		}

		/// <summary>
		/// Retrieves in the provided datatable the rows found in the persistent storage using the passed in filter and using the# sortclauses specified
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Filter to limit the resultset.</param>
		/// <returns>DataTable filled with the rows found</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ActiveDirectorySourceEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>
		/// Retrieves in the provided datatable the rows found in the persistent storage using the passed in filter and using the# sortclauses specified and the passed in relations
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Filter to limit the resultset.</param>
		/// <param name="relations">Set of relations needed to build a dynamic query</param>
		/// <returns>DataTable filled with the rows found</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ActiveDirectorySourceEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>
		/// Deletes all Active Directory Source which have the related entity as that's specified.
		/// </summary>
		/// <param name="containingTransaction">The containing transaction of the involved entities .</param>
		/// <param name="taskInstance">TaskEntity instance to use as the related entity for the delete action, which will be used as the filter for the delete query.</param>
		/// <returns>Amount of rows deleted.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ActiveDirectorySourceEntity);
			// When taskInstance is null the filter is empty, so the delete is not limited to one
			// task's rows.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression deleteFilter = this.CreateFilterUsingForeignKeys(taskInstance, fields);
			return CreateAndRunDeleteQuery(fields[(int)ActiveDirectorySourceFieldIndex.RowID], containingTransaction, deleteFilter);
		}

		/// <summary>
		/// Deletes all Active Directory Source on behalf of the filter set specified
		/// </summary>
		/// <param name="containingTransaction">The containing transaction of the involved entities .</param>
		/// <param name="deleteFilter">Filter which defines which entities should be deleted.</param>
		/// <returns>Amount of rows deleted.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ActiveDirectorySourceEntity);
			// The filter is passed through unchanged, so its conditions alone decide which rows
			// are deleted.
			return CreateAndRunDeleteQuery(fields[(int)ActiveDirectorySourceFieldIndex.RowID], containingTransaction, deleteFilter);
		}

		/// <summary>
		/// Deletes all Active Directory Source on behalf of the filter set specified and using the relations specified. This way it's a fully dynamic constructed
		/// query. 
		/// </summary>
		/// <param name="containingTransaction">The containing transaction of the involved entities .</param>
		/// <param name="deleteFilter">Filter which defines which entities should be deleted.</param>
		/// <param name="relations">SQL relations necessary to execute query. Can be empty.</param>
		/// <returns>Amount of rows deleted.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, 
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ActiveDirectorySourceEntity);
			return CreateAndRunDeleteQuery(fields[(int)ActiveDirectorySourceFieldIndex.RowID], containingTransaction, deleteFilter, relations);
		}

		/// <summary>
		/// Updates entities directly in the persistent storage, without the need to fetch the entity first. The updates are made on behalf of the fieldsWithNewValues
		/// object - only fields which are flagged as 'changed' will be used in the SET clause of the UPDATE query. The entities to update are those related
		/// to the passed in taskInstance. This routine can update more than one entity at a time.
		/// </summary>
		/// <param name="fieldsWithNewValues">A fields object (which is of the type EntityFields) which contains at least one field set to a new value</param>
		/// <param name="containingTransaction">The containing transaction of the involved entities .</param>
		/// <param name="taskInstance">TaskEntity instance to use as the related entity for the update action, which will be used as the filter for the update query.</param>
		/// <returns>Amount of updated entities.</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, 
								 SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
								 LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Nothing changed, so no query runs and the count is 0. Callers cannot tell this apart
			// from an update that matched no rows.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields changed, no need to update.
				return 0;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsInTargetEntity = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ActiveDirectorySourceEntity);
			// When taskInstance is null the filter is empty, so the update is not limited to one
			// task's rows.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateFilter =this.CreateFilterUsingForeignKeys(taskInstance, fieldsInTargetEntity);

			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary> 
		/// Updates entities directly in the persistent storage, without the need to fetch the entity first. The updates are made on behalf of the fieldsWithNewValues
		/// object - only fields which are flagged as 'changed' will be used in the SET clause of the UPDATE query. This routine can update more than one
		/// entity at a time, using a custom filter.
		/// </summary>
		/// <param name="fieldsWithNewValues">A fields object (which is of the type EntityFields) which contains at least one field set to a new value</param>
		/// <param name="containingTransaction">The containing transaction of the involved entities .</param>
		/// <param name="updateFilter">Predicate expression for use in the Where clause.</param>
		/// <returns>Amount of updated entities.</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, 
									  SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
									  SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// With no changed fields, no query runs and 0 rows are reported.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields changed, no need to update.
				return 0;
			}

			// The filter is passed through unchanged, so its conditions alone decide which rows
			// get the changed values.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}
		
		/// <summary> 
		/// Updates entities directly in the persistent storage, without the need to fetch the entity first. The updates are made on behalf of the fieldsWithNewValues
		/// object - only fields which are flagged as 'changed' will be used in the SET clause of the UPDATE query. This routine can update more than one
		/// entity at a time, using a custom filter and with a custom relation set.
		/// </summary>
		/// <param name="fieldsWithNewValues">A fields object (which is of the type EntityFields) which contains at least one field set to a new value</param>
		/// <param name="containingTransaction">The containing transaction of the involved entities .</param>
		/// <param name="updateFilter">Predicate expression for use in the Where clause.</param>
		/// <param name="relations">Set of relations required for the update to succeed</param>
		/// <returns>Amount of updated entities.</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, 
									 SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
									 SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, 
									 SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// With no changed fields, no query runs and 0 rows are reported.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields changed, no need to update.
				return 0;
			}

			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}

		#region DBCommand execution methods

		/// <summary>
		/// Creates the DynamicQuery instance for a delete query based on the filter specified. Using this overload it's not possible to specify relations.
		/// </summary>
		/// <param name="fieldInTarget">Field object of the targeted entity, to select its dbms-specific DeleteDQ.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="deleteFilter">Filter to delete.</param>
		/// <returns>Amount of rows deleted.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, 
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The field identifies the target table for the delete. Only deleteFilter decides
			// which rows go.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ((SD.LLBLGen.Pro.ORMSupportClasses.IFieldPersistenceInfo)fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>
		/// Creates the DynamicQuery instance for a delete query based on the filter and relations specified.
		/// </summary>
		/// <param name="fieldInTarget">Field object of the targeted entity, to select its dbms-specific DeleteDQ.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="deleteFilter">Filter to delete.</param>
		/// <param name="relations">Related entities to take into account.</param>
		/// <returns>Amount of rows deleted.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, 
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, 
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Relations let the delete filter refer to fields of related tables.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ((SD.LLBLGen.Pro.ORMSupportClasses.IFieldPersistenceInfo)fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>
		/// Creates the DynamicQuery instance for an update query based on the filter specified.
		/// </summary>
		/// <param name="fields">IEntityFields instance with the EntityFields to update with</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="updateFilter">Filter to append to the where clause.</param>
		/// <returns>Amount of rows affected.</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, 
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>
		/// Creates the DynamicQuery instance for an update query based on the filter and relations specified.
		/// </summary>
		/// <param name="fields">IEntityFields instance with the EntityFields to update with</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="updateFilter">Filter to append to the where clause.</param>
		/// <param name="relations">Related entities to take into account.</param>
		/// <returns>Amount of rows affected.</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, 
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, 
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Relations let the update filter refer to fields of related tables.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return base.ExecuteActionQuery(queryToExecute, containingTransaction);
		}

		/// <summary>
		/// Creates the DynamicQuery instance for a single row retrieval query based on the filter specified
		/// </summary>
		/// <param name="fieldsToReturn">fields object with the EntityFields which should be filled in from the db</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="selectFilter">Filter to append to the where clause.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// The limit of 0, with no sort and no relations, asks for a single row matched by key.
			// The row's values are written into fieldsToReturn.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			ExecuteSingleRowRetrievalQuery(queryToExecute, containingTransaction, fieldsToReturn);
		}

		/// <summary>
		/// Creates the DynamicQuery instance for a multiple row retrieval query based on the filter and parameters specified. Using this overload it's not possible to specify
		/// relations.
		/// </summary>
		/// <param name="fieldsToReturn">fields object with the EntityFields which should be filled in from the db</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects, which hold the rows found in the db.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">The entity factory to use during the materialization process of the elements.</param>
		/// <param name="selectFilter">Filter to append to the where clause.</param>
		/// <param name="validatorToUse">a validator for custom validation inside the fetch batches</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, 
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, 
			SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter,
			SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			base.ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Every list fetch is merged into the shared ActiveDirectorySourceInstances cache
			// after it is filled. The cast means collectionToFill must be an
			// ActiveDirectorySourceCollection, or an InvalidCastException is thrown after the rows
			// are already loaded.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(ActiveDirectorySourceInstances, (LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection)collectionToFill);
		}

		/// <summary>
		/// Creates the DynamicQuery instance for a multiple row retrieval query based on the filter and parameters specified as well as the relations specified.
		/// </summary>
		/// <param name="fieldsToReturn">fields object with the EntityFields which should be filled in from the db</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects, which hold the rows found in the db.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">The entity factory to use during the materialization process of the elements.</param>
		/// <param name="selectFilter">Filter to append to the where clause.</param>
		/// <param name="validatorToUse">a validator for custom validation inside the fetch batches</param>
		/// <param name="relations">Related entities to take into account.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, 
			SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, 
			SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter,
			SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same merge into the shared cache as in the overload without relations.
			// collectionToFill must be an ActiveDirectorySourceCollection for the cast to succeed.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(ActiveDirectorySourceInstances, (LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection)collectionToFill);
		}

		/// <summary>
		/// Creates the DynamicQuery instance for retrieving multiple rows as an entity collection in a DataTable object and returns this object. In effect, an ad-hoc 
		/// fetch without returning entity objects in an entity collection. Using this overload it's not possible to specify relations.
		/// </summary>
		/// <param name="fieldsToReturn">fields object with the EntityFields which should be filled in from the db</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Filter to append to the where clause.</param>
		/// <returns>Filled with rows datatable</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// This read uses a new connection and not a transaction, so it never sees changes that
			// are not yet committed in a caller's transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}
		
		/// <summary>
		/// Creates the DynamicQuery instance for retrieving multiple rows as an entity collection in a DataTable object and returns this object. In effect, an ad-hoc 
		/// fetch without returning entity objects in an entity collection. Using this overload it's possible to specify relations.
		/// </summary>
		/// <param name="fieldsToReturn">fields object with the EntityFields which should be filled in from the db</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Filter to append to the where clause.</param>
		/// <param name="relations">Related entities to take into account.</param>
		/// <returns>Filled with rows datatable</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// As in the overload without relations, this read runs on its own connection, outside
			// any caller transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = 
				SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>
		/// Creates a predicate expression based on the relations of the targeted entity (resided in the IEntityFields object) with the passed in taskInstance. It will
		/// construct the filter using the related entity fields with the field values of the instance passed in. 
		/// </summary>
		/// <param name="taskInstance">Instance to build expression for</param>
		/// <param name="fieldsToReturn">IEntityFields instance holding the targeted entity</param>
		/// <returns>filled expression object</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			if(taskInstance != null)
			{
				// Rows belong to a task when their TaskID equals the task's RowID. For example, a
				// task with RowID 42 selects the rows where TaskID = 42.
				selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[(int)ActiveDirectorySourceFieldIndex.TaskID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, taskInstance.RowID));
			}
			return selectFilter;
		}
		#endregion
	}
}
