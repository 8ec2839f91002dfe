namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// This is the general (non-typed) DAO class for the entity: SourceEntity. All methods which aren't available through inheritance
	/// specific for this entity, are defined in this class. The typed class is inherited from this class. It has been setup this way so
	/// the generated typed CollectionClass class can use this class as a static factory for entity objects (actually all are static methods)
	/// </summary>
	public class SourceDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public SourceDAO() : base()
		{
		}

		#region Add methods

		/// <summary>Persists a new entity of type 'SourceEntity' to the persistent storage, using the fields in the passed entity</summary>
		/// <param name="fields">Fields to insert.</param>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <returns>Returns true if Add succeeded. For SourceEntity the result will always be true, as Exceptions are thrown upon failure</returns>
		/// <remarks>Will add new entity of type SourceEntity</remarks>
		public bool AddSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// A null fields is rejected before any connection is chosen or any query is built.
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery addDQ = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// The insert counts as successful only when at least one row is affected. A failure
			// surfaces as an exception from the query run rather than as false.
			bool successful = (this.ExecuteActionQuery(addDQ, containingTransaction)>0);
			if(successful)
			{
				// Output values such as database-generated keys are copied back into fields only
				// after a successful insert, so callers can read the new key from the same fields
				// object.
				addDQ.ReflectOutputValuesInRelatedFields();
			}

			return successful;
		}
		#endregion
		
		#region Save methods
		
		/// <summary>Updates the Source fields, using the passed fields, which should contain one or more modified fields.</summary>
		/// <param name="fields">Fields with new values, which will be used for the update</param>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <returns>true if the update succeeded or no fields were modified, false otherwise</returns>
		public bool UpdateSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Nothing has changed, so no query is sent to the database. This early return is the
			// only way the method returns true without touching any row.
			if(!fields.IsDirty)
			{
				return true;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The update is narrowed to the row matched by the first field in fields, so that
			// field must be the primary key. Reordering the fields object would aim the update at
			// a different column.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			int amount = CreateAndRunUpdateQuery(fields, containingTransaction, filter);

			// return true if the editing succeeded or there wasn't any modified fields to save.
			return (amount>0);
		}
		
		
		/// <summary>Updates the Source fields, using the passed fields, which should contain one or more modified fields, with the filter specified.</summary>
		/// <param name="fields">Fields with new values, which will be used for the update</param>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <param name="updateRestriction">Additional update restriction.</param>
		/// <returns>true if the update succeeded or no fields were modified, false otherwise</returns>
		public bool UpdateSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// With no modified fields, the method returns before the filter is built, so
			// updateRestriction is never checked.
			if(!fields.IsDirty)
			{
				return true;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// As in the other UpdateSource overload, fields[0] must be the primary key for this
			// test to single out one row.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// The extra restriction is added beside the key test, so a row is updated only when
			// both hold. If the restriction rules the row out, nothing is updated and the method
			// returns false.
			filter.Add(updateRestriction);
			int amount = CreateAndRunUpdateQuery(fields, containingTransaction, filter);

			// return true if the editing succeeded or there wasn't any modified fields to save.
			return (amount>0);
		}
		#endregion

		#region Fetch methods

		/// <summary>Fetches a single Source from persistent storage based on a key construct by filterValue. If no Source was found, null is returned.</summary>
		/// <param name="fieldsToFetch">IEntityFields object with all field objects which should be fetched, has to be coming from the .FieldsFactory static factory.</param>
		/// <param name="containingTransaction">IEntityFields object with all field objects which should be fetched, has to be the containing transaction</param>
		/// <param name="rowID">Field of type integer: Row ID. This field can't be NULL.</param>
		/// <returns>Clone of passed fieldsToFetch</returns>
		/// <remarks>Will retrieve a 'SourceEntity' object.</remarks>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, System.Int32 rowID)
		{
			// The state is set to Fetched before the query runs, whether or not a row is found.
			// Callers should not read this state as proof that the row exists.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterUsedToFetchEntity = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The filter matches on RowID alone, so at most one row can match.
			filterUsedToFetchEntity.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[(int)SourceFieldIndex.RowID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
			// actual fetch code.
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filterUsedToFetchEntity);
			return fieldsToFetch;
		}

		#endregion



		#region Delete methods

		/// <summary>Deletes a single SourceEntity from persistent storage based on a supplied entity object.</summary>
		/// <param name="fields">Fields object with all field objects which should be fetched.</param>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <param name="deleteRestriction">Restrictions to be used when deleting the row.</param>
		/// <returns>True if the entity was deleted succesfully, false otherwise.</returns>
		/// <remarks>Will delete an SourceEntity object from the persistent storage.</remarks>
		public bool DeleteSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The key test on fields[0] limits the delete to one row, so the first field must be
			// the primary key.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			if(deleteRestriction != null)
			{
				// With the AND, a restriction can only narrow the delete. If it excludes the row,
				// nothing is deleted and the result is false.
				filter.AddWithAnd(deleteRestriction);
			}
			// Only the first field is passed to build the DELETE, because the statement needs just
			// the target table. The filter decides which rows go.
			int amount = CreateAndRunDeleteQuery(fields[0], containingTransaction, filter);
			return (amount > 0);
		}
		#endregion

		#region GetMulti methods

		/// <summary>Retrieves in the calling SourceCollection object of type 'SourceEntity' all objects which have the specified relations with the 
		/// specified instances and which match the filter, Only active instances are fetched.</summary>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <param name="collectionToFill">SourceCollection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. (caller must have created 'fake' IEntityField instances if a relation is put in using the PredicateExpression)</param>
		/// <param name="entityFactoryToUse">Supply an IEntityFactory instance, capable of creating the entity objects requested, or null if the factory in the FactoryClasses namespace specific to this entity is to be used.</param>
		/// <param name="validatorToUse">Supply a validator to do validation of the entities from the database with. Specify null if no validation is required.</param>
		/// <param name="filter">Filter for the SourceEntity objects to return</param>
		/// <param name="customSourceInstance">CustomSourceEntityBase instance</param>
		/// <param name="diagramInstance">DiagramEntityBase instance</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Will retrieve in the calling SourceCollection object all SourceEntity objects which have the specified relations with the specified instances</remarks>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.DiagramEntityBase diagramInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceEntity);
			// The foreign-key tests come first, and the caller's filter is then ANDed to them.
			// Rows must therefore match both the given instances and the filter.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(customSourceInstance, diagramInstance, fieldsToReturn);
			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			
			// Always returns true. Failures come out as exceptions rather than as false.
			return true;
		}

		/// <summary>Retrieves in the calling SourceCollection object of type 'SourceEntity' all objects which have the specified relations with the 
		/// specified instances and which match the filter, Only active instances are fetched.</summary>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <param name="collectionToFill">SourceCollection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. (caller must have created 'fake' IEntityField instances if a relation is put in using the PredicateExpression)</param>
		/// <param name="entityFactoryToUse">Supply an IEntityFactory instance, capable of creating the entity objects requested, or null if the factory in the FactoryClasses namespace specific to this entity is to be used.</param>
		/// <param name="validatorToUse">Supply a validator to do validation of the entities from the database with. Specify null if no validation is required.</param>
		/// <param name="selectFilter">Filter for the SourceEntity objects to return</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Will retrieve in the calling SourceCollection object all SourceEntity objects which have the specified relations with the specified instances</remarks>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			
			// Always returns true. Errors surface as exceptions from the query run.
			return true;
		}

		/// <summary>Retrieves in the calling SourceCollection object of type 'SourceEntity' all objects which have the specified relations with the specified instances and which match the filter, Only active instances are fetched.</summary>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <param name="collectionToFill">SourceCollection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. (caller must have created 'fake' IEntityField instances if a relation is put in using the PredicateExpression)</param>
		/// <param name="entityFactoryToUse">Supply an IEntityFactory instance, capable of creating the entity objects requested, or null if the factory in the FactoryClasses namespace specific to this entity is to be used.</param>
		/// <param name="validatorToUse">Supply a validator to do validation of the entities from the database with. Specify null if no validation is required.</param>
		/// <param name="selectFilter">Filter for the SourceEntity objects to return</param>
		/// <param name="relations">Collection of relations which represent the JOINs to perform when fetching the SourceCollection entities.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Will retrieve in the calling SourceCollection object all SourceEntity objects which have the specified relations with the specified instances</remarks>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			
			// Always returns true. Errors surface as exceptions from the query run.
			return true;
		}

		/// <summary>Retrieves in the calling SourceCollection object all SourceEntity objects</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Filter for the SourceEntity objects to return</param>
		/// <returns>datatable with the query results</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceEntity);

			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in the calling SourceCollection object all SourceEntity objects</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Filter for the SourceEntity objects to return</param>
		/// <param name="relations">Collection of relations which represent the JOINs to perform when fetching the SourceCollection entities.</param>
		/// <returns>datatable with the query results</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceEntity);

			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		#endregion
		#region DeleteMulti methods

		/// <summary>Used internally to perform the deletion of multiple entity objects in one action</summary>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <param name="customSourceInstance">CustomSourceEntityBase instance</param>
		/// <param name="diagramInstance">DiagramEntityBase instance</param>
		/// <returns>amount of deleted objects</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.DiagramEntityBase diagramInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields tempFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceEntity);
			// When both instances are null, the filter is empty and this deletes every Source row.
			// Callers must pass at least one instance to limit the delete.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = CreateFilterUsingForeignKeys(customSourceInstance, diagramInstance, tempFields);
			// RowID is passed only to name the target table. The rows removed come from the filter
			// alone.
			return CreateAndRunDeleteQuery(tempFields[(int)SourceFieldIndex.RowID], containingTransaction, filter);
		}

		/// <summary>Used internally to perform the deletion of multiple entity objects in one action</summary>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <param name="deleteFilter">Filter to apply, will be converted to a WHERE clause, and used for the delete action</param>
		/// <returns>amount of deleted objects</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields tempFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceEntity);
			// The field names only the target table, and deleteFilter alone decides which rows go.
			return CreateAndRunDeleteQuery(tempFields[(int)SourceFieldIndex.RowID], containingTransaction, deleteFilter);
		}

		/// <summary>Used internally to perform the deletion of multiple entity objects in one action</summary>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <param name="deleteFilter">Filter to apply, will be converted to a WHERE clause, and used for the delete action</param>
		/// <param name="relations">Collection of relations which represent the JOINs to perform when deleting the SourceCollection entities.</param>
		/// <returns>amount of deleted objects</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields tempFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceEntity);
			// The RowID field fixes the table rows are deleted from. The relations only add JOINs
			// that deleteFilter may refer to.
			return CreateAndRunDeleteQuery(tempFields[(int)SourceFieldIndex.RowID], containingTransaction, deleteFilter, relations);
		}
		#endregion

		#region UpdateMulti methods

		/// <summary>Used internally to perform the update of multiple entity objects in one action</summary>
		/// <param name="fieldsWithNewValues">The source fields contains the new values to set. </param>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <param name="customSourceInstance">CustomSourceEntityBase instance</param>
		/// <param name="diagramInstance">DiagramEntityBase instance</param>
		/// <returns>the amount of updated objects</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.DiagramEntityBase diagramInstance)
		{
			// fieldsWithNewValues must not be null. The IsDirty read would throw a
			// NullReferenceException before any query runs. With no modified fields, zero rows are
			// reported and no UPDATE is sent.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			else
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields tempFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceEntity);
				// When both instances are null, the filter is empty and the new values are written
				// to every Source row.
				SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = CreateFilterUsingForeignKeys(customSourceInstance, diagramInstance, tempFields);
				return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, filter);
			}
		}

		/// <summary>Used internally to perform the update of multiple entity objects in one action, using a filter.</summary>
		/// <param name="fieldsWithNewValues">The source fields contains the new values to set. </param>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <param name="updateFilter">Filter to use. This filter is converted to a where clause. The filter is used to update the set of source entities defined using the customer.</param>
		/// <returns>the amount of updated objects</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// With no modified fields, this returns 0 without running a query, so a result of 0
			// does not tell that case apart from "no rows matched".
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			else
			{
				return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
			}
		}

		/// <summary>Used internally to perform the update of emtity objects in one action, using a filter and a set of relations.</summary>
		/// <param name="fieldsWithNewValues">The source fields contains the new values to set. </param>
		/// <param name="containingTransaction">When not null, the Add action will take part of the passed transaction.</param>
		/// <param name="updateFilter">Filter to use. This filter is converted to a where clause. The filter is used to update the set of source entities defined using the customer.</param>
		/// <param name="relations">The relations to walk to find the appropriate entities to update.</param>
		/// <returns>the amount of updated objects</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Same early return as the other UpdateMulti overloads: unmodified fields give 0 and
			// no query.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			else
			{
				// The relations let updateFilter refer to columns of joined tables, while only the
				// Source columns that are set in fieldsWithNewValues are written.
				return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
			}
		}

		#endregion

		#region Private member
        /// <summary>
        /// Builds an AND of equality tests on CustomSourceId and DiagramId, using each given
        /// instance's RowID. A null instance adds no test. With both null the expression stays
        /// empty and matches every row. For example, a diagram with RowID 7 and no custom source
        /// yields only DiagramId = 7.
        /// </summary>
        private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.DiagramEntityBase diagramInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
		    SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			if(customSourceInstance!=null)
			{
				filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[(int)SourceFieldIndex.CustomSourceID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, customSourceInstance.RowID));
			}
			if(diagramInstance!=null)
			{
				filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[(int)SourceFieldIndex.DiagramID], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, diagramInstance.RowID));
			}
			return filter;
		}
		
		/// <summary>Creates the and run delete query.</summary>
		/// <param name="fieldInTarget">The field in target.</param>
		/// <param name="containingTransaction">The transaction to use, if any.</param>
		/// <param name="deleteFilter">The delete filter to use.</param>
		/// <returns>amount removed</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// DetermineConnectionToUse chooses the connection from containingTransaction, so that
			// when a transaction is given, the delete takes part in it.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteDQ = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return this.ExecuteActionQuery(deleteDQ, containingTransaction);
		}
		
		/// <summary>Creates the and run delete query.</summary>
		/// <param name="fieldInTarget">The field in target.</param>
		/// <param name="containingTransaction">The transaction to use, if any.</param>
		/// <param name="deleteFilter">The delete filter to use.</param>
		/// <param name="relations">The relations to walk.</param>
		/// <returns>amount removed</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteDQ = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return this.ExecuteActionQuery(deleteDQ, containingTransaction);
		}
		
		/// <summary>Creates the and run update query.</summary>
		/// <param name="fields">The fields to update</param>
		/// <param name="containingTransaction">The transaction to use, if any.</param>
		/// <param name="updateFilter">The update filter to use.</param>
		/// <returns>amount affected</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// The UPDATE writes the changed fields of fields, and updateFilter alone decides which
			// rows it touches.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateDQ = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return this.ExecuteActionQuery(updateDQ, containingTransaction);
		}

		/// <summary>Creates the and run update query.</summary>
		/// <param name="fields">The fields.</param>
		/// <param name="containingTransaction">The transaction to use, if any.</param>
		/// <param name="updateFilter">The update filter.</param>
		/// <param name="relations">The relations to walk.</param>
		/// <returns>amount affected</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateDQ = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return this.ExecuteActionQuery(updateDQ, containingTransaction);
		}

		/// <summary>Creates the and run retrieval query.</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="containingTransaction">The transaction to use, if any.</param>
		/// <param name="selectFilter">The select filter to use</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// The values 0L and null sort mean no row limit and no ordering. The filter is
			// expected to single out one row.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectDQ = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0L, null, (SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection)null);
			// The row is read straight into fieldsToReturn, which is the same object the caller
			// passed in.
			this.ExecuteSingleRowRetrievalQuery(selectDQ, containingTransaction, fieldsToReturn);
		}
		
		/// <summary>Creates the and run retrieval query for multiple entity objects</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="containingTransaction">The transaction to use, if any.</param>
		/// <param name="collectionToFill">The colleciton to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="validatorToUse">The validator to use, if any</param>
		/// <param name="selectFilter">Select filter.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectDQ = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, (SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection)null);
			// The false argument is passed unchanged in both multi-instance paths. Rows are loaded
			// into collectionToFill, and the validator, when one is given, checks them.
			this.ExecuteMultiRowRetrievalQuery(selectDQ, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Each fetched collection is merged into the static SourceInstances template
			// collection, so every GetMulti overload that fills a collection also touches that
			// shared state. The cast means collectionToFill must really be a SourceCollection, or
			// an InvalidCastException follows after the rows have already been read.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(SourceInstances, (LORBEFEN.CollectionClasses.SourceCollection)collectionToFill);
		}

		/// <summary>Creates the and run retrieval query for multiple entity objects</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="containingTransaction">The transaction to use, if any.</param>
		/// <param name="collectionToFill">The colleciton to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="validatorToUse">The validator to use, if any</param>
		/// <param name="relations">The relations to walk.</param>
		/// <param name="selectFilter">Select filter.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectDQ = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, (SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection)null);
			this.ExecuteMultiRowRetrievalQuery(selectDQ, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same merge as the overload without relations. The cast to SourceCollection again
			// requires that the caller passed that concrete collection type.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(SourceInstances, (LORBEFEN.CollectionClasses.SourceCollection)collectionToFill);
		}

		/// <summary>Creates the and run multi row retrieval query.</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="selectFilter">Select filter.</param>
		/// <returns>a datatable with the query results</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A fresh connection from DbUtils is used here instead of DetermineConnectionToUse,
			// and neither DataTable path takes a transaction. These reads therefore always run
			// outside any transaction the caller has open, and may not see its uncommitted
			// changes.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectDQ = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, (SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection)null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectDQ, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Creates the and run multi row retrieval query, using relations.</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="selectFilter">Select filter.</param>
		/// <param name="relations">The relations to walk.</param>
		/// <returns>datatable with the query results</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Like the DataTable query without relations, this runs on its own new connection and
			// never joins a caller's transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery selectDQ = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, (SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection)null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectDQ, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}
		#endregion

		#region Included code

        /// <summary>
        /// static singleton collection which will be used as a template for local instances
        /// </summary>
		public static LORBEFEN.CollectionClasses.SourceCollection SourceInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.SourceCollection()) as LORBEFEN.CollectionClasses.SourceCollection;

		#endregion
	}
}
