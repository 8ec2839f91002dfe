namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// DAO class for the entity MappingActionEntity. This class is used to retrieve, update, insert, delete entities of type 'MappingAction'<br/><br/>
	/// </summary>
	public class MappingActionDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase 
	{
		/// <summary>
		/// Shared by every instance of this DAO, because it is static. Each multi-instance
		/// retrieval merges the entities it fetched into it, so it grows across calls rather than
		/// being rebuilt per query.
		/// </summary>
		public static LORBEFEN.CollectionClasses.MappingActionCollection MappingActionInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.MappingActionCollection()) as LORBEFEN.CollectionClasses.MappingActionCollection;

		/// <summary>CTor</summary>
		public MappingActionDAO() : base()
		{
		}

		/// <summary>Inserts a new row in the DB. This method will not update entity fields which are keyfields and are set to autoincrement, if these have an increment value, the refetch will be done on the autoincrement
		/// field. For persistence of complex hierarchies, please use a DataAccessAdapter instead.</summary>
		/// <param name="fields">Fields object with all data set to insert.</param>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <returns>true no error occurred, false otherwise</returns>
		public bool AddMappingAction(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The connection comes from the transaction when one is given; otherwise DbUtils
			// supplies one, so the insert can take part in a larger transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means at least one row was affected. A zero count returns false instead of
			// throwing.
			bool succeeded = this.ExecuteActionQuery(queryToExecute, containingTransaction)>0;
			// Output values, such as database defaults or generated values, are copied back into
			// the fields only after a successful insert. If the insert failed, the fields keep the
			// values that were sent.
			if(succeeded)
			{
				// refetch the non pk fields, which could contain values set to default by the RDBMS
				queryToExecute.ReflectOutputValuesInRelatedFields();
			}
			return succeeded;
		}


		/// <summary>Updates an existing entity in the DB</summary>
		/// <param name="fields">Fields object with all data set to update.</param>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <returns>true if update succeeded, false otherwise.</returns>
		public bool UpdateMappingAction(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// A Fields object with no changed fields issues no query and reports success, so true
			// does not prove that the row exists.
			if(!fields.IsDirty)
			{
				// no fields to update.
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// No value is passed to the predicate, so the comparison uses the current value held
			// in fields[0]. That field is treated as the primary key, so this update targets the
			// single row whose key matches the entity's key.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// Success means at least one row matched the key. A missing row returns false.
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0);
		}


		/// <summary>Updates an existing entity in the DB. Usable for custom persistence frameworks also.</summary>
		/// <param name="fields">Fields object with all data set to update.</param>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="updateRestriction">Extra filter elements to use when updating, appended to the filter with AND</param>
		/// <returns>true if update succeeded, false otherwise.</returns>
		public bool UpdateMappingAction(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Nothing changed, so no query is sent and true is returned without checking the
			// restriction.
			if(!fields.IsDirty)
			{
				// no fields to update.
				return true;
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// As in the overload without a restriction, the key comparison uses the value already
			// stored in fields[0].
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// The extra restriction is added to the key filter and joined with AND. If it does not
			// match, no row is updated and the method returns false, even though the key exists.
			filter.Add(updateRestriction);
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0);
		}


		/// <summary>Retrieves in the calling MappingActionEntity object all the fields available using the PK fields specified</summary>
		/// <param name="fieldsToFetch">Resultset containing all valid new values and pk fields to use for this fetch</param>
		/// <param name="rowID">PK value for MappingAction. When set to null, the entity with pk-value null will be retrieved. If the fetch doesn't succeed, the entity is marked as new</param>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <returns>Fields object with the results of the query executed</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchMappingAction(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, System.Int32 rowID)
		{			
			// The fields are marked New before the query runs, so if no row matches, the caller
			// gets them back still in the New state. There is no null check, so a null
			// fieldsToFetch throws a NullReferenceException here.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.New;
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Unlike the update and delete paths, this compares field 0 with the rowID argument,
			// not with the value already held in the fields.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
			// The fetched values are written into fieldsToFetch itself, so the object returned
			// below is the same one that was passed in.
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			return fieldsToFetch;
		}


		/// <summary>Deletes an existing entity in the DB. Depending on the filter given, it can perform a batch delete as well.</summary>
		/// <param name="fields">Fields object which specifies the entity to delete, or which contains PK values to specify the entities to delete.</param>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="deleteRestriction">Extra filter elements to use when deleting, appended to the filter with AND</param>
		/// <returns>true if the delete succeeded, false otherwise</returns>
		public bool DeleteMappingAction(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The key value comes from fields[0] itself, so the row deleted is the one whose
			// primary key equals that field's current value.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			if(deleteRestriction!=null)
			{
				// The restriction is added only when one is supplied; a null restriction leaves a
				// plain delete by primary key. When a restriction is given, it is joined with AND,
				// so a row whose key matches but which fails the restriction is kept and the
				// method returns false.
				filter.AddWithAnd(deleteRestriction);
			}
			// Only the key field is passed as the target of the delete; the filter alone decides
			// which rows go. A result above 0 counts as success, so deleting a row that no longer
			// exists returns false rather than throwing.
			return (CreateAndRunDeleteQuery(fields[0], containingTransaction, filter)>0);
		}

		
		/// <summary>Retrieves in the calling "MappingActionCollection" object all MappingActionEntity objects using the relation(s) the contained in this entity, using the filters specified.</summary>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved. Can be empty, in which case the collection will be filled with all entities found in the database
		/// using the filter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This limit is applied to the entire query result, so it limits the found set, not a single resultpage. When using in combination with paging this value determines the total
		/// resultset to page in. If value is 0, all found entities will be returned.</param>
		/// <param name="sortClauses">Sort clauses to sort the returned results</param>
		/// <param name="entityFactoryToUse">factory to use when creating the instances. WARNING: if you set this parameter to value other than null, the connection used for execution will be dictated by the adapter stored in the factory!</param>
		/// <param name="validatorToUse">Validator object to pass to new entity objects used as a parameter to their constructor.</param>
		/// <param name="filter">Extra filter elements to use when selecting, appended to the filter with AND</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, LORBEFEN.EntityClasses.MappingEntityBase mappingInstance)
		{
			var fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingActionEntity);
			// If mappingInstance is null, this starts as an empty filter, so only the extra
			// filter, if any, limits the rows. With both null, every MappingAction row is fetched.
			var filterToUse = CreateFilterUsingForeignKeys(mappingInstance, fieldsToReturn);
			if(filter!=null)
			{
				// The caller's filter is combined with AND, so it can only narrow the rows of the
				// given mapping, never widen them.
				filterToUse.AddWithAnd(filter);
			}
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filterToUse, validatorToUse);
			// True is always returned. Query failures surface as exceptions, and an empty result
			// leaves the collection empty.
			return true;
		}


		/// <summary>Retrieves in the calling "MappingActionCollection" object all MappingActionEntity objects using the relation(s) the contained in this entity, using the filters specified.</summary>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved. Can be empty, in which case the collection will be filled with all entities found in the database
		/// using the filter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This limit is applied to the entire query result, so it limits the found set, not a single resultpage. When using in combination with paging this value determines the total
		/// resultset to page in. If value is 0, all found entities will be returned.</param>
		/// <param name="sortClauses">Sort clauses to sort the returned results</param>
		/// <param name="entityFactoryToUse">factory to use when creating the instances. WARNING: if you set this parameter to value other than null, the connection used for execution will be dictated by the adapter stored in the factory!</param>
		/// <param name="validatorToUse">Validator object to pass to new entity objects used as a parameter to their constructor.</param>
		/// <param name="selectFilter">Filter to use for the retrieval</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			var fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingActionEntity);
			// selectFilter is used as given; here no mapping restriction is added.
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}


		/// <summary>Retrieves in the calling "MappingActionCollection" object all MappingActionEntity objects using the relation(s) the contained in this entity, using the filters specified.</summary>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved. Can be empty, in which case the collection will be filled with all entities found in the database
		/// using the filter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This limit is applied to the entire query result, so it limits the found set, not a single resultpage. When using in combination with paging this value determines the total
		/// resultset to page in. If value is 0, all found entities will be returned.</param>
		/// <param name="sortClauses">Sort clauses to sort the returned results</param>
		/// <param name="entityFactoryToUse">factory to use when creating the instances. WARNING: if you set this parameter to value other than null, the connection used for execution will be dictated by the adapter stored in the factory!</param>
		/// <param name="validatorToUse">Validator object to pass to new entity objects used as a parameter to their constructor.</param>
		/// <param name="selectFilter">Filter to use for the retrieval</param>
		/// <param name="relations">IRelationCollection with the relations of the join clause for filter execution.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			var fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingActionEntity);
			// The relations are passed on so that selectFilter can refer to joined entities. The
			// fetched entities are still merged into the shared instance collection.
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}


		/// <summary>Retrieves all MappingActionEntity rows using the filters specified and returns them in a datatable.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This limit is applied to the entire query result, so it limits the found set, not a single resultpage. When using in combination with paging this value determines the total
		/// resultset to page in. If value is 0, all found entities will be returned.</param>
		/// <param name="sortClauses">Sort clauses to sort the returned results</param>
		/// <param name="selectFilter">Filter to use for the retrieval</param>
		/// <returns>A datatable with the values requested. This datatable is always filled</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			var fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingActionEntity);
			// This path ignores any transaction. It opens its own connection, so it cannot see
			// uncommitted changes made inside a caller's transaction.
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}


		/// <summary>Retrieves all MappingActionEntity rows using the filters and relations specified and returns them in a datatable.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This limit is applied to the entire query result, so it limits the found set, not a single resultpage. When using in combination with paging this value determines the total
		/// resultset to page in. If value is 0, all found entities will be returned.</param>
		/// <param name="sortClauses">Sort clauses to sort the returned results</param>
		/// <param name="selectFilter">Filter to use for the retrieval</param>
		/// <param name="relations">IRelationCollection with the relations of the join clause for filter execution.</param>
		/// <returns>A datatable with the values requested. This datatable is always filled</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			var fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingActionEntity);
			// This also runs on a fresh connection outside any transaction, and nothing is merged
			// into MappingActionInstances.
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>Deletes all row(s) from the DB which belong to the mapping passed in.</summary>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <returns>Amount of rows deleted</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.MappingEntityBase mappingInstance)
		{
			var fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingActionEntity);
			// If mappingInstance is null, filterToUse is empty and the delete is not limited to
			// one mapping, so every MappingAction row is removed. Field 0 is only passed so the
			// delete query knows its target table.
			var filterToUse = CreateFilterUsingForeignKeys(mappingInstance, fieldsToReturn);
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, filterToUse);
		}


		/// <summary>Deletes all row(s) from the DB which fall in the filter list supplied</summary>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="deleteFilter">The filter to apply to perform an batch delete</param>
		/// <returns>Amount of rows deleted</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			var fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingActionEntity);
			// The filter alone limits the delete; field 0 only names the target table. The
			// returned count is the number of rows removed.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}


		/// <summary>Deletes all row(s) from the DB which fall in the filter list supplied using the relations between the entities and tables in the passed in IRelationCollection. Only
		/// useful if the filter targets more than one entity. To prevent ambiguity, use the Field objects stored in the metadata objects found in the .MetaData property of every entity
		/// or use typed views. Typed views have the advantage that they're more readable and don't require metadata objects.</summary>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="deleteFilter">The filter to apply to perform an batch delete</param>
		/// <param name="relations">IRelationCollection with the relations of the joined tables which are targeted by the filter supplied (and to delete)</param>
		/// <returns>Amount of rows deleted</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			var fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingActionEntity);
			// The relations let the filter use columns of joined tables, while the rows deleted
			// are still only MappingAction rows.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}


		/// <summary>Updates all row(s) in the database with the field data in the supplied Fields object.</summary>
		/// <param name="fieldsWithNewValues">A Fields object with the new values in its fields.</param>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <returns>Amount of rows affected by the update</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.MappingEntityBase mappingInstance)
		{
			// No null check is made, so a null fieldsWithNewValues throws a NullReferenceException
			// here. When nothing is dirty, 0 is returned and no query runs.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			var fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingActionEntity);
			// If mappingInstance is null, filterToUse is empty and the new values are written to
			// every MappingAction row, not just the rows of one mapping.
			var filterToUse = CreateFilterUsingForeignKeys(mappingInstance, fieldsToReturn);
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, filterToUse);
		}


		/// <summary>Updates all row(s) in the database with the field data in the supplied Fields object. Useful for custom persistence framework usage.</summary>
		/// <param name="fieldsWithNewValues">A Fields object with the new values in its fields.</param>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="updateFilter">The filter used for updating the entities with the new values in the fieldsWithNewValues object.</param>
		/// <returns>Amount of rows affected by the update</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Nothing dirty gives a count of 0 and no query; a null argument throws a
			// NullReferenceException here.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// The supplied filter alone decides which rows change. A null or empty filter is
			// passed through unchanged.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}


		/// <summary>Updates all row(s) in the database with the field data in the supplied Fields object. Only usefull if the filter which should be supplied has to target
		/// more than one entity. For that reason, this overload also accepts a RelationConmmection object which is used to join the entities specified in the filter and
		/// the entity specified in the Fields object. For updating single entities, you have to use the Update() method which doesn't accept a filter.</summary>
		/// <param name="fieldsWithNewValues">A Fields object with the new values in its fields.</param>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="updateFilter">The filter to apply to perform an batch update</param>
		/// <param name="relations">IRelationCollection with all relations necessary to build the update query.</param>
		/// <returns>Amount of rows affected by the update</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// As in the other UpdateMulti overloads, a clean Fields object yields 0 and no
			// database call.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}



		#region Private/Protected methods

		/// <summary>Executes the deletequery passed in dynamically using the fieldInTarget object as the source of PK fields.</summary>
		/// <param name="fieldInTarget">Field object with pk field set where we can get all pk fields from</param>
		/// <returns>Rows affected by query.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The delete joins any transaction that is passed. Without one, DbUtils decides which
			// connection to use.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return this.ExecuteActionQuery(queryToExecute, containingTransaction);
		}


		/// <summary>Executes the deletequery passed in dynamically using the fieldInTarget object as the source of PK fields.</summary>
		/// <param name="fieldInTarget">Field object with pk field set where we can get all pk fields from</param>
		/// <param name="relations">IRelationCollection for a join to the target table to delete</param>
		/// <returns>Rows affected by query.</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return this.ExecuteActionQuery(queryToExecute, containingTransaction);
		}


		/// <summary>Executes the updatequery passed onto this method dynamically.</summary>
		/// <param name="fields">Containing the new field values to update in the entity</param>
		/// <param name="updateFilter">The filter to apply to perform an batch update</param>
		/// <returns>Amount of updated rows</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// The update runs on the transaction's connection when a transaction is given, so its
			// effect rolls back along with that transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return this.ExecuteActionQuery(queryToExecute, containingTransaction);
		}


		/// <summary>Executes the updatequery passed onto this method dynamically.</summary>
		/// <param name="fields">Containing the new field values to update in the entity</param>
		/// <param name="updateFilter">The filter to apply to perform an batch update</param>
		/// <param name="relations">IRelationCollection with all relations necessary to build the update query.</param>
		/// <returns>Amount of updated rows</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return this.ExecuteActionQuery(queryToExecute, containingTransaction);
		}



		/// <summary>Executes the specified retrieval query passed in to retrieve an entity into this entity, using the supplied filter.</summary>
		/// <param name="fieldsToReturn">Object implementing IEntityFields indicating what fields should be retrieved</param>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="selectFilter">Predicate expression to use as a filter for the query</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A limit of 0 and no sort clauses are passed, since the filter already narrows the
			// result to a single key.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			this.ExecuteSingleRowRetrievalQuery(queryToExecute, containingTransaction, fieldsToReturn);
		}


		/// <summary>Executes the specified query passed in with the specified filter, and fills the collection passed in with the result.</summary>
		/// <param name="fieldsToReturn">Object implementing IEntityFields indicating what fields should be retrieved, if the passed in object returns false on a call to AllFieldsPrimitive == true,
		/// an overload is selected which takes this into account during materialize.</param>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">MaxNumberOfItemsToReturn for the retrieval query.</param>
		/// <param name="sortClauses">Sortclauses for the query to execute.</param>
		/// <param name="selectFilter">Predicate expression to use as a filter for the query</param>
		/// <param name="entityFactoryToUse">factory to use when creating the instances</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			// Passing 0 as maxNumberOfItemsToReturn returns all matching rows. Any other value
			// limits the whole found set.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			this.ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The merge runs only after the query has filled the collection. The cast means
			// collectionToFill must be a MappingActionCollection, or an InvalidCastException is
			// thrown after the rows were already read. Every entity fetched this way is merged
			// into the shared static MappingActionInstances collection.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(MappingActionInstances, (LORBEFEN.CollectionClasses.MappingActionCollection)collectionToFill);
		}


		/// <summary>Executes the specified query passed in with the specified filter and relations, and fills the collection passed in with the result.</summary>
		/// <param name="fieldsToReturn">Object implementing IEntityFields indicating what fields should be retrieved, if the passed in object returns false on a call to AllFieldsPrimitive == true,
		/// an overload is selected which takes this into account during materialize.</param>
		/// <param name="containingTransaction">A transaction that will contain the query executed by this method. If there is no transaction, pass in a null value. In that case, if another connection
		/// is available, it will be removed from the pool, otherwise a new connection will be created and used for this query.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">MaxNumberOfItemsToReturn for the retrieval query.</param>
		/// <param name="sortClauses">Sortclauses for the query to execute.</param>
		/// <param name="selectFilter">Predicate expression to use as a filter for the query</param>
		/// <param name="entityFactoryToUse">factory to use when creating the instances</param>
		/// <param name="relations">RelationCollection to use update a compound filter. If no filter is present in the filter parameter (or no filter is present at all) use this
		/// method instead of the overload which doesn't accept a relations collection object.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			this.ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The same rule as the overload without relations applies here. collectionToFill must
			// be a MappingActionCollection, and the cast fails only after the query has run and
			// the collection is filled.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(MappingActionInstances, (LORBEFEN.CollectionClasses.MappingActionCollection)collectionToFill);
		}


		/// <summary>Executes the specified query passed in with the specified filter, and returns the result in a datatable.</summary>
		/// <param name="fieldsToReturn">Object implementing IEntityFields indicating what fields should be retrieved, if the passed in object returns false on a call to AllFieldsPrimitive == true,
		/// an overload is selected which takes this into account during materialize.</param>
		/// <param name="maxNumberOfItemsToReturn">MaxNumberOfItemsToReturn for the retrieval query.</param>
		/// <param name="sortClauses">Sortclauses for the query to execute.</param>
		/// <param name="selectFilter">Predicate expression to use as a filter for the query</param>
		/// <returns>A datatable filled with the resultset</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// The connection comes from DbUtils.CreateConnection, not DetermineConnectionToUse, so
			// this query is always outside any transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}


		/// <summary>Executes the specified query passed in with the specified filter and relations, and returns the result in a datatable.</summary>
		/// <param name="fieldsToReturn">Object implementing IEntityFields indicating what fields should be retrieved, if the passed in object returns false on a call to AllFieldsPrimitive == true,
		/// an overload is selected which takes this into account during materialize.</param>
		/// <param name="maxNumberOfItemsToReturn">MaxNumberOfItemsToReturn for the retrieval query.</param>
		/// <param name="sortClauses">Sortclauses for the query to execute.</param>
		/// <param name="selectFilter">Predicate expression to use as a filter for the query</param>
		/// <param name="relations">RelationCollection to use update a compound filter. If no filter is present in the filter parameter (or no filter is present at all) use this
		/// method instead of the overload which doesn't accept a relations collection object.</param>
		/// <returns>A datatable filled with the resultset</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// As in the overload without relations, a new connection is created here for each
			// call.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}


		/// <summary>Creates a filter on the foreign key field which refers to the mapping passed in. Returns an empty filter when no mapping is passed in.</summary>
		/// <param name="mappingInstance">The mapping the rows have to belong to</param>
		/// <param name="fieldsToReturn">Fields object to take the foreign key field from</param>
		/// <returns>The filter to use</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.MappingEntityBase mappingInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			// A new expression is built on every call, so filters added later by callers never
			// leak into other queries.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			if(mappingInstance!=null)
			{
				// Field index 1 is taken as the foreign key column pointing at the parent mapping,
				// and it is compared with the mapping's RowID. When mappingInstance is null, this
				// line is skipped and the returned expression is empty. An empty filter places no
				// restriction on callers: GetMulti then reads every row, DeleteMulti deletes every
				// row, and UpdateMulti updates every row.
				filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, mappingInstance.RowID));
			}
			return filter;
		}

		#endregion
	}
}
