namespace LORBEFEN.DaoClasses
{
	///<summary>
	/// This is the DataAccessAdapter Data Access Object class for the entity type 'MappingLinkEntity'.
	///</summary>
    /// <remarks>
    /// 	<br />
    /// 	All CRUD actions that are defined specifically for the MappingLinkEntity
    /// 	type are located in this class, the others, which are generic for each entity type, are
    /// 	defined in the framework. <br /> <br />
    /// 	Subclass this class if you want to add entity-specific functionality. 
    /// </remarks>
    public class MappingLinkDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>Public default constructor</summary>
		public MappingLinkDAO() : base()
		{
		}

        /// <summary>Performs the insert action of a new Entity of type 'MappingLinkEntity' into the persistent storage</summary>
		/// <param name="fields">The entity fields containing the data to save. The PK field(s) will contain the new value(s) after the action.</param>
		/// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
        public bool AddMappingLink(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// A null fields object is rejected before any query is built, so the caller gets an
			// ArgumentNullException rather than a failure inside the query engine.
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

            // Create IActionQuery instance, containing a dynamic query for the insert query to execute.
            SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery insertQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
            // Execute the query
			bool toReturn = base.ExecuteActionQuery(insertQuery, containingTransaction)>0;
			// Output values such as identity or timestamp columns are copied back only when at
			// least one row was inserted. If nothing was inserted, the fields keep the values the
			// caller passed in.
			if(toReturn)
			{
                // There can be new field values in the entityfields object after the insert, so reflect upon those one. (auto-id s, timestamp updates etc.)
				((SD.LLBLGen.Pro.ORMSupportClasses.IQuery)insertQuery).ReflectOutputValuesInRelatedFields();
            }
			// This is true only when the insert affected one or more rows. Database errors are not
			// turned into false here.
			return toReturn;
		}


        /// <summary>Performs the update action on an existing entity of type 'MappingLinkEntity' in the persistent storage, matched on its PK field.</summary>
		/// <param name="fields">The entity fields containing the data to save, including the PK fields.</param>
		/// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
        public bool UpdateMappingLink(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// A null fields object is rejected before the dirty check reads it.
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			
			// If no field changed, no UPDATE is sent and the call reports success. So true can
			// mean either that the row was updated or that there was nothing to write.
			if(!fields.IsDirty)
			{
				return true;
			}			
			// The WHERE clause is built fresh on every call, so filters never carry over between
			// calls.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression actionFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The predicate gets no explicit value, so it compares field 0 with that field's own
			// current value. This relies on field 0 being the primary key and being filled in. If
			// the key value was changed in this same object, the row matched is chosen by the
			// value the field holds at this point.
			actionFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// A return of false means no row matched the key, for example because it was deleted
			// or the key is wrong. It does not mean an exception was swallowed.
			return CreateAndRunUpdateQuery(fields, containingTransaction, actionFilter)>0;
		}


        /// <summary>Performs the update action of an existing Entity of type 'MappingLinkEntity' into the persistent storage, matched on its PK field
        /// and the additional restriction specified.</summary>
		/// <param name="fields">The entity fields containing the data to save, including the PK fields</param>
		/// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
        /// <param name="updateRestriction">Predicate expression used in the where clause of the update query</param>
        public bool UpdateMappingLink(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			// A null fields object is rejected before the dirty check reads it.
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			
			// If no field changed, the method returns true without checking updateRestriction
			// against the database.
			if(!fields.IsDirty)
			{
				return true;
			}			
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression actionFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The primary-key match works as in the other overload: field 0 is compared with its
			// own current value.
			actionFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// The extra restriction narrows the key match further. If the restriction does not
			// hold for that row, nothing is updated and the method returns false.
			actionFilter.Add(updateRestriction);
			// Zero affected rows gives false, whether the key did not match or the restriction did
			// not hold.
			return CreateAndRunUpdateQuery(fields, containingTransaction, actionFilter)>0;
		}



        /// <summary>Performs the fetch action of an existing Entity of type 'MappingLinkEntity' from the persistent storage. The entity is fetched using the rowID passed in.
        /// </summary>
		/// <param name="fieldsToFetch">Fields to fill with the fetched data for the entity. (EntityFields) object</param>
		/// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
		/// <param name="rowID">PK value of the entity to fetch</param>
        /// <returns>EntityFields object containing the data as it was saved on the persistent storage</returns>
		/// <remarks>When the fetch fails (ExecuteSingleRowRetrievalQuery returns false), the IEntityFields object will be left unchanged!</remarks>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchMappingLink(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, int rowID)
		{
            // The state is set to Fetched before the query runs, so it changes even if no row
            // comes back.
            fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
            // Only one predicate is needed, because the lookup is by primary key alone.
            SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
            // Field 0 is compared with the explicit rowID, not with the value already in
            // fieldsToFetch. Any key already present in the object is ignored for the lookup.
            selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
            // The result of the single-row retrieval is not checked here. A missing row shows only
            // in the returned fields, not through an exception or a return value.
            CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			// The same object that was passed in is returned. Callers hold the filled fields
			// either way.
			return fieldsToFetch;
		}

		/// <summary>Performs the delete action of an existing Entity of type 'MappingLinkEntity' from the persistent storage. The entity is deleted using a predicate</summary>
		/// <param name="fields">The EntityFields object containing the updated data for the entity.</param>
		/// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
        /// <param name="deleteRestriction">Predicate expression used in the where clause of the delete query</param>
        /// <returns>true if succeeded</returns>
        public bool DeleteMappingLink(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// A null fields object is rejected, because field 0 supplies both the target table and
			// the key value.
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}			

			// The key predicate is always applied, so this overload deletes at most the row with
			// this primary key.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression actionFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The comparison uses field 0's current value, so the key must be set in fields before
			// the call.
			actionFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// A null restriction leaves only the key match. A non-null one is joined with AND and
			// can only narrow the delete.
			if(deleteRestriction!=null)
			{
				actionFilter.AddWithAnd(deleteRestriction);
			}
			// Field 0 tells the query engine which table to delete from. The result is true only
			// if at least one row was removed.
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, actionFilter)>0;
		}
		
				
        /// <summary>Retrieves entity objects belonging to the mapping instance passed in and matching the filter passed in into the collectionToFill passed in.</summary>
        /// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
        /// <param name="collectionToFill">Collection which will be filled with the entity objects retrieved from the database</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, the max
        /// number of items to return is unlimited.</param>
        /// <param name="sortClauses">ISortExpression object used to sort the returned result of the query.
        /// They have to be specified in the same order as the fields are declared in the table.</param>
        /// <param name="entityFactoryToUse">Factory to use during query, to obtain empty entity objects to fill the collection with.</param>
        /// <param name="validatorToUse">Validator to use during query, to validate entity objects on. Can be nothing.</param>
        /// <param name="filter">Predicate expression added to the where clause in the SQL query. Can be null.</param>
        /// <param name="mappingInstance">Mapping whose links are retrieved. When null, links of all mappings are retrieved.</param>
        /// <returns>true if succeeded</returns>
        public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, LORBEFEN.EntityClasses.MappingEntityBase mappingInstance)
		{
		    // A fresh fields object is created for each call. It gives the selected columns and
		    // the field used in the foreign-key filter, and it is never shared with the caller.
		    SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingLinkEntity);
            // When mappingInstance is null, this filter is empty and every link is a candidate.
            // Otherwise it limits the result to that mapping's links.
            SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(mappingInstance, fieldsToReturn);
            // A null caller filter leaves the foreign-key filter alone.
            if (filter != null)
            {
                // The caller filter is joined with AND, so it can only narrow the links of the
                // given mapping. It can never widen the result past them.
                selectFilter.AddWithAnd(filter);
            }
            // Execute
            CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// This always returns true. An empty result and a filled one look the same here, so
			// check collectionToFill instead.
			return true;
		}


        /// <summary>Retrieves entity objects based on the filter passed in into the collectionToFill passed in.</summary>
        /// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
        /// <param name="collectionToFill">Collection which will be filled with the entity objects retrieved from the database</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, the max
        /// number of items to return is unlimited.</param>
        /// <param name="sortClauses">ISortExpression object used to sort the returned result of the query.
        /// They have to be specified in the same order as the fields are declared in the table.</param>
        /// <param name="entityFactoryToUse">Factory to use during query, to obtain empty entity objects to fill the collection with.</param>
        /// <param name="validatorToUse">Validator to use during query, to validate entity objects on. Can be nothing.</param>
        /// <param name="selectFilter">Predicate expression used as the where clause in the SQL query</param>
        /// <returns>true if succeeded</returns>
        public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
		    // Only the columns of this entity are selected, whatever the filter refers to.
		    SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingLinkEntity);
            // A null selectFilter is passed through unchanged to the query engine. The fetched
            // rows are also merged into the shared MappingLinkInstances cache.
            CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// This always returns true, so success has to be judged from the collection.
			return true;
		}

        /// <summary>Retrieves entity objects based on the filter passed in into the collectionToFill passed in, using a relation list to produce a join.</summary>
        /// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
        /// <param name="collectionToFill">Collection which will be filled with the entity objects retrieved from the database</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. When set to 0, the max
        /// number of items to return is unlimited.</param>
        /// <param name="sortClauses">ISortExpression object used to sort the returned result of the query.
        /// They have to be specified in the same order as the fields are declared in the table.</param>
        /// <param name="entityFactoryToUse">Factory to use during query, to obtain empty entity objects to fill the collection with.</param>
        /// <param name="validatorToUse">Validator to use during query, to validate entity objects on. Can be nothing.</param>
        /// <param name="selectFilter">Predicate expression used as the where clause in the SQL query</param>
        /// <param name="relations">Relations to walk which represent the join to use.</param>
        /// <returns>true if succeeded</returns>
        public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
		    // Selected columns come from this entity only. The relations add joins for filtering
		    // and do not add columns.
		    SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingLinkEntity);
            // This goes through the relation-aware retrieval, so the joined tables can be named in
            // selectFilter. Its results are merged into the shared cache as well.
            CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// This always returns true, as in the other GetMulti overloads.
			return true;
		}
		
        /// <summary>Retrieves in a DataTable entity data for the entity type 'MappingLinkEntity' which matches the filter specified. 
        /// Filters can be for example: "Country.CountryName = 'Spain'". The field list to retrieve, sort clauses and maximum amount of elements to return are retrieved from the
        /// passed in parameters.</summary>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.
        /// When set to 0, the max number of items to return is unlimited.</param>
        /// <param name="sortClauses">ISortExpression object used to sort the returned result of the query.
        /// They have to be specified in the same order as the fields are declared in the table.</param>
        /// <param name="selectFilter">Predicate expression used as the where clause in the SQL query</param>
        /// <returns>a DataTable with the selected MappingLinkEntity rows</returns>
        public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// The DataTable path opens its own connection and takes no transaction, so it cannot
			// see uncommitted changes from a transaction used elsewhere. Its rows are not merged
			// into the MappingLinkInstances cache.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingLinkEntity);
			// A maxNumberOfItemsToReturn of 0 means no row limit, as in the entity-collection
			// overloads.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);			
		}

        /// <summary>Retrieves in a DataTable entity data for the entity type 'MappingLinkEntity' which matches the filter specified. 
        /// Filters can be for example: "Country.CountryName = 'Spain'". The field list to retrieve, sort clauses and maximum amount of elements to return are retrieved from the
        /// passed in parameters. Use relations to specify a join.</summary>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.
        /// When set to 0, the max number of items to return is unlimited.</param>
        /// <param name="sortClauses">ISortExpression object used to sort the returned result of the query.
        /// They have to be specified in the same order as the fields are declared in the table.</param>
        /// <param name="selectFilter">Predicate expression used as the where clause in the SQL query</param>
        /// <param name="relations">Relations to walk which represent the join to use.</param>
        /// <returns>a DataTable with the selected MappingLinkEntity rows</returns>
        public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This is the same as the other DataTable overload, but with a join built from
			// relations. It also runs outside any transaction and skips the cache.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingLinkEntity);
			// The relations only decide the join path. The columns still come from this entity.
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);			
		}
		

		/// <summary>
		/// Deletes all entities belonging to the mapping instance specified from persistent storage.
		/// </summary>
        /// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
		/// <param name="mappingInstance">Mapping whose links are deleted. Can be null for delete all.</param>
		/// <returns>Amount of deleted rows</returns>
        /// <remarks>Deleting ALL elements can be achieved by passing a null mappingInstance.</remarks>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.MappingEntityBase mappingInstance)
		{
            // The fields object is needed only for field 0, which picks the target table, and
            // field 1, which the foreign-key filter uses.
            SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingLinkEntity);
			// filter out the entities which should be targetted for the delete action. Create filter on FK
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression deleteFilter = CreateFilterUsingForeignKeys(mappingInstance, fieldsToReturn);
			// call the overloaded method.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}


		/// <summary>
		/// Deletes multiple entities from persistent storage, using the filter specified. Filter can also point to an empty list, in which case all elements should be deleted.
		/// Filters can be for example: "Country.CountryName = 'Spain'".
		/// </summary>
        /// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
		/// <param name="deleteFilter">IPredicateExpression instanced object which represents the filter to match entities to make the delete query. Can be null for delete all</param>
		/// <returns>Amount of deleted rows</returns>
		/// <remarks>Deleting ALL elements can be achieved by passing a null or empty deleteFilter object.</remarks>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
            // Field 0 only picks the table to delete from. Which rows go is decided entirely by
            // deleteFilter, and a null or empty filter deletes every link.
            SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingLinkEntity);
            // call the overloaded method.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}


		/// <summary>
		/// Deletes multiple entities from persistent storage, using the filter specified. Filter can also point to an empty list, in which case all elements should be deleted.
		/// Filters can be for example: "Country.CountryName = 'Spain'". This method allows to update entities filtered through multiple levels using relations. E.g. allows to 
		/// delete all orderrow objects for all orders with addresses from Spain, by specifying the relations and an appropriate filter.
		/// </summary>
        /// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
		/// <param name="deleteFilter">IPredicateExpression instanced object which represents the filter to match entities to make the delete query. Can be null for delete all</param>
		/// <param name="relations">IRelationCollection filled with the set of relations which determine the join performed to get to the entities to delete</param>
		/// <remarks>Deleting ALL elements can be achieved by passing a null or empty deleteFilter object</remarks>
		/// <returns>Amount of deleted rows</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
            // Field 0 picks the target table, and the relations let deleteFilter refer to joined
            // tables. A null or empty filter still removes all rows of this table.
            SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingLinkEntity);
            // call the overloaded version
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}

		
		/// <summary>
		/// Updates all entities belonging to the mapping instance specified in persistent storage, using the new values to set specified.
		/// </summary>
        /// <param name="fieldsWithNewValues">The EntityFields object what will contain the new values for the fields (updated fields). The EntityFields object must be filled so it knows which fields have to be updated</param>
        /// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
		/// <param name="mappingInstance">Mapping whose links are updated. Can be null for update all</param>
        /// <remarks>Updating ALL elements can be achieved by passing a null mappingInstance</remarks>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.MappingEntityBase mappingInstance)
		{
			// If no field changed, the method returns 0 without contacting the database, which
			// looks the same as an update that matched no rows.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
            // These fields are used only to build the foreign-key filter. The new values come from
            // fieldsWithNewValues.
            SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingLinkEntity);
			// filter out the entities which should be targetted for a particular update action. Create filter on FK
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression updateFilter = CreateFilterUsingForeignKeys(mappingInstance, fieldsToReturn);
			// call the overloaded method.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}


		/// <summary>
		/// Updates multiple entities from persistent storage, using the filter and the new values to set specified. Filter can also point to an empty list, in which case all elements should be updated.
		/// Filters can be for example: "Country.CountryName = 'Spain'". 
		/// </summary>
        /// <param name="fieldsWithNewValues">The EntityFields object what will contain the new values for the fields (updated fields). The EntityFields object must be filled so it knows which fields have to be updated</param>
        /// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
		/// <param name="updateFilter">IPredicateExpression instanced object which represents the filter to match entities to make the update query. Can be null for update all.</param>
        /// <remarks>Updating ALL elements can be achieved by passing a null or empty updateFilter object</remarks>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// If no field changed, 0 is returned without a query.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// call the overloaded method.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}		


		/// <summary>
		/// Updates multiple entities from persistent storage, using the filter and the new values to set specified. Filter can also point to an empty list, in which case all elements should be updated.
		/// Filters can be for example: "Country.CountryName = 'Spain'"
		/// </summary>
        /// <param name="fieldsWithNewValues">The EntityFields object what will contain the new values for the fields (updated fields). The EntityFields object must be filled so it knows which fields have to be updated</param>
        /// <param name="containingTransaction">
		/// Transaction to use for the action. This parameter can be null which means don't use a different transaction then the one
		/// active for the DataAccessAdapter, and is the use for normal L2L actions.
		/// </param>
		/// <param name="updateFilter">IPredicateExpression instanced object which represents the filter to match entities to make the update query. Can be null for update all</param>
		/// <param name="relations">IRelationCollection filled with the set of relations which determine the join performed to get to the entities to update</param>
        /// <remarks>Updating ALL elements can be achieved by passing a null or empty updateFilter object</remarks>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// If no field changed, 0 is returned without a query, even when relations are given.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			// call the overloaded method.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}		

		#region Class Property Declarations
        /// <summary>
        /// Collection to cache fetched instances of the entity. Used by DbUtils
        /// </summary>
        public static LORBEFEN.CollectionClasses.MappingLinkCollection MappingLinkInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.MappingLinkCollection()) as LORBEFEN.CollectionClasses.MappingLinkCollection;
        #endregion
		#region Custom DAO code
		/// <summary>
		/// Creates and executes a delete query based on the filter specified.
		/// </summary>
		/// <param name="fieldInTarget">Field of the entity to delete from</param>
		/// <param name="containingTransaction">Transaction to use for the action. Can be null.</param>
		/// <param name="deleteFilter">The filter to select the entities to delete</param>
		/// <returns>Amount of deleted rows</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget,
                                            SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
                                            SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// create a query with the help of the DQE
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(
				fieldInTarget, 
				LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			// execute the action query and return its result
			return base.ExecuteActionQuery(deleteQuery, containingTransaction);
		}


		/// <summary>
		/// This overload passes the relations to the query engine, so the delete can be filtered on
		/// joined tables. Rows are still deleted from the table of fieldInTarget only.
		/// </summary>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget,
            SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction,
            SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, 
            SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// create a query with the help of the DQE
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, 
				LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction),
				deleteFilter, relations);
			// execute the action query and return its result
			return base.ExecuteActionQuery(deleteQuery, containingTransaction);
		}


        /// <summary>
        /// This runs an UPDATE using the given filter. A null filter updates every row of the
        /// table.
        /// </summary>
        private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields,
            SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
            SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// create a query with the help of the DQE
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery =
                SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields,
				LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);	
			// execute the action query and return its result
			return base.ExecuteActionQuery(updateQuery, containingTransaction);
		}


        /// <summary>
        /// This overload adds relations so the filter can refer to joined tables. Only the table
        /// behind fields is changed.
        /// </summary>
        private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields,
            SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
            SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, 
            SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// create a query with the help of the DQE
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields,
				LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction),
				updateFilter, relations);
			// execute the action query and return its result
			return base.ExecuteActionQuery(updateQuery, containingTransaction);
		}


        /// <summary>
        /// No row limit and no sort are passed, because a lookup on a single key returns at most
        /// one row. The result is not merged into the shared cache, unlike multi-row retrieval.
        /// </summary>
        private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn,
            SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
            SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// create a query with the help of the DQE
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery retrievalQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(
	            fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction),
				selectFilter, 0, null, null);
			// execute the query
			base.ExecuteSingleRowRetrievalQuery(retrievalQuery, containingTransaction, fieldsToReturn);
		}


		/// <summary>
		/// Creates and executes a datareader based on the filter, sort clauses and max number of items specified.
		/// </summary>
        /// <param name="fieldsToReturn">Fields which represent the values to fetch</param>
        /// <param name="containingTransaction">Transaction to use for the action. Can be null.</param>
        /// <param name="collectionToFill">Collection to fill</param>
        /// <param name="maxNumberOfItemsToReturn">Maximum number of items to return</param>
		/// <param name="selectFilter">The filter to select a subset of the full set or the entire set (when filter is empty)</param>
		/// <param name="sortClauses">the order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Factory to use when creating element in the collection collectionToFill</param>
		/// <param name="validatorToUse">the IValidator object to use for validation of the entities in the collection collectionToFill</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
                                                            SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
                                                            long maxNumberOfItemsToReturn, 
                                                            SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
                                                            SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			// create a query with the help of the DQE
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery retrievalQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(
                fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 
                maxNumberOfItemsToReturn, sortClauses, null);
			// execute the query
			base.ExecuteMultiRowRetrievalQuery(retrievalQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);

            // Add objects to cache
            LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(MappingLinkInstances, collectionToFill as LORBEFEN.CollectionClasses.MappingLinkCollection);
        }


		/// <summary>
		/// Creates and executes a datareader based on the filter, sort clauses and max number of items specified.
		/// </summary>
        /// <param name="fieldsToReturn">Fields which represent the values to fetch</param>
        /// <param name="containingTransaction">Transaction to use for the action. Can be null.</param>
        /// <param name="collectionToFill">Collection to fill</param>
        /// <param name="maxNumberOfItemsToReturn">Maximum number of items to return</param>
		/// <param name="selectFilter">The filter to select a subset of the full set or the entire set (when filter is empty)</param>
		/// <param name="sortClauses">the order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Factory to use when creating element in the collection collectionToFill</param>
		/// <param name="validatorToUse">the IValidator object to use for validation of the entities in the collection collectionToFill</param>
		/// <param name="relations">an IRelationCollection instance which holds the relations to be used to walk the path to use for the filter execution</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
                                                            SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
                                                            long maxNumberOfItemsToReturn, 
                                                            SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
                                                            SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
                                                            SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, 
                                                            SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, 
                                                            SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// create a query with the help of the DQE
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery retrievalQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, 
				LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction),
                selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			// execute the query
			base.ExecuteMultiRowRetrievalQuery(retrievalQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Add objects to cache
            LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(MappingLinkInstances, collectionToFill as LORBEFEN.CollectionClasses.MappingLinkCollection);
		}


		/// <summary>
		/// Creates a table based on the fieldsToReturn, the select filter specified and the max number of items to return.
		/// </summary>
        /// <param name="fieldsToReturn">Fields with represent the columns of the resulttable to return</param>
		/// <param name="selectFilter">Filter to use in the select query.</param>
		/// <param name="maxNumberOfItemsToReturn">maximum amount of database rows to return</param>
		/// <param name="sortClauses">sortClauses to sort the returned rows</param>
		/// <returns>a DataTable with the queried records</returns>
        private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn,
			long maxNumberOfItemsToReturn, 
            SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
            SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// create a query with the help of the DQE
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery retrievalQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn,
				LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// execute the query
			return base.ExecuteMultiRowDataTableRetrievalQuery(retrievalQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}


		/// <summary>
		/// Creates a table based on the fieldsToReturn, the select filter specified, the max number of items to return and the relations specified.
		/// </summary>
        /// <param name="fieldsToReturn">Fields which represent the columns of the resulttable to return</param>
		/// <param name="selectFilter">Filter to use in the select query.</param>
		/// <param name="maxNumberOfItemsToReturn">maximum amount of database rows to return</param>
		/// <param name="sortClauses">sortClauses to sort the returned rows</param>
		/// <param name="relations">relations to walk to form a relationJoin</param>
		/// <returns>a DataTable with the queried records</returns>
        private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, 
			long maxNumberOfItemsToReturn, 
            SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
            SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, 
            SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// create a query with the help of the DQE
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery retrievalQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, 
				LORBEFEN.HelperClasses.DbUtils.CreateConnection(), 
				selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			// execute the query
			return base.ExecuteMultiRowDataTableRetrievalQuery(retrievalQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}


        /// <summary>
        /// This builds the filter that limits links to one parent mapping. It returns a new
        /// expression on every call, so callers can add to it freely.
        /// </summary>
        private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.MappingEntityBase mappingInstance,
            SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
        {
            // The expression starts empty. When it is left empty, the query matches all rows, and
            // the null-means-all behaviour of GetMulti, DeleteMulti and UpdateMulti depends on
            // this.
            SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
       
            // A null mappingInstance adds no predicate. Delete and update calls that pass null
            // therefore affect every link.
            if (mappingInstance != null)
            {
                // Field 1 is the field compared with the mapping's RowID, so it has to stay at
                // index 1 in the fields object. For example, a mapping with RowID 42 limits the
                // query to links whose field 1 equals 42.
                selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, mappingInstance.RowID));
            }

            // The returned expression belongs to the caller and may be extended with AddWithAnd.
            return selectFilter;
        }
        #endregion
    }
}
