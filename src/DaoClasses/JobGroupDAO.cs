namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// Data-Access-Object class which executes the _CRUD_ methods declared in DaoBase for the specific <see cref="ICM.EntityClasses.JobGroupEntity"/> entity in a database independent manner.</summary>
	/// <remarks>Generated code.</remarks>
	public class JobGroupDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>Static member instances on the specific DAO class, which allow dynamic sorting on the member instances collections with the <see cref="SD.LLBLGen.Pro.ORMSupportClasses.DataAccessAdapterBase.FetchEntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection,SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression,System.Int64)"/> method.</summary>
		public static LORBEFEN.CollectionClasses.JobGroupCollection JobGroupInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.JobGroupCollection()) as LORBEFEN.CollectionClasses.JobGroupCollection;
		/// <summary>CTor</summary>
		public JobGroupDAO() : base()
		{
		}

		/// <summary>Creates a new Entity in the persistent storage, using the values in the passed entityFields object. It hereby uses the passed in transaction object. If the Entity has an identity field which is not mapped onto a field, the field in the Entity object is updated with the new identity value.</summary>
		/// <param name="fields">EntityFields object with the fields and values to store to persistent storage.</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the save has to occur.</param>
		/// <returns>true if succeeded and the ConcurrencyPredicateFactory object property was true, or if save succeeded and the ConcurrencyPredicateFactory object property was false, otherwise false.</returns>
		public bool AddJobGroup(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			// An explicit check gives an ArgumentNullException with the parameter name instead of
			// a failure deeper in query building.
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The connection is chosen from containingTransaction, so the insert runs inside that
			// transaction when one is given.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery preProcessQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means at least one row was affected. Zero affected rows returns false rather
			// than throwing.
			bool succeeded = this.ExecuteActionQuery(preProcessQuery, containingTransaction) > 0;
			if(succeeded)
			{
				// Output values such as a new identity are copied back into the related fields
				// only after a successful insert. A failed insert leaves them untouched.
				preProcessQuery.ReflectOutputValuesInRelatedFields();
				
			}
			return succeeded;
		}
		

		/// <summary>Updates in the persistent storage the Entity represented by the EntityFields object passed in. It hereby uses the passed in transaction object. Only fields which are marked as dirty are updated.</summary>
		/// <param name="fields">EntityFields object with the fields and values to update to persistent storage.</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the save has to occur.</param>
		/// <returns>true if the action succeeded or if the fields collection is empty or if no field is marked as dirty, otherwise false</returns>
		public bool UpdateJobGroup(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// When no field is dirty, the method returns true without sending any statement. A
			// caller cannot tell this case apart from a real update.
			if(!fields.IsDirty)
			{
				// no fields are marked as dirty, so nothing to update.
				return true;
			}
		
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression primaryKeyFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// No value is passed, so the predicate compares fields[0] against the value that field
			// already carries. Every caller must therefore put the primary key at index 0 and fill
			// it in before the call.
			primaryKeyFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// With zero rows affected, for example because no row has that key, the method returns
			// false.
			return this.CreateAndRunUpdateQuery(fields, containingTransaction, primaryKeyFilter) > 0;
		}
		

		/// <summary>Updates in the persistent storage the Entity represented by the EntityFields object passed in, using the updateRestriction passed in. It hereby uses the passed in transaction object. Will update all fields which are marked as dirty except for the field passed in inside the updateRestriction, which is assumed to be mapped onto a field and is used to form the filter.</summary>
		/// <param name="fields">EntityFields object with the fields and values to update to persistent storage.</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the save has to occur.</param>
		/// <param name="updateRestriction">Predicate expression which should be used for the update statement.</param>
		/// <returns>true if update succeeded or if the passed in EntityFields object was empty (no fields present) or if there were no fields to update, otherwise false</returns>
		public bool UpdateJobGroup(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The same shortcut applies here: with no dirty fields it returns true, even though
			// updateRestriction is never evaluated.
			if(!fields.IsDirty)
			{
				// no fields are marked as dirty, so nothing to update.
				return true;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression primaryKeyFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			primaryKeyFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// The caller's restriction is joined to the primary key predicate, so the row must
			// match both its key and the restriction. If the restriction does not match, zero rows
			// are affected and the method returns false.
			primaryKeyFilter.Add(updateRestriction);
			return this.CreateAndRunUpdateQuery(fields, containingTransaction, primaryKeyFilter) > 0;
		}
		

		/// <summary>Retrieves into the datasource the Entity which has to be refetched and update all fields of this datasource object excluding those field which are marked as not readable. If the datasource is a normal datasource, all field are updated regardless the fact whether they're marked as dirty or not. It hereby uses the passed in transaction object.</summary>
		/// <param name="fieldsToFetch">EntityFields object with the fields datasource to refetch. Is also used as the destination of the fetch.</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the save has to occur.</param>
		/// <param name="rowID">The primary key of the entity used to refetch and to form the filter for the fetch.</param>
		/// <returns>The same object as the one passed to the method, to support lambda notation</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchJobGroup(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, System.Int32 rowID)
		{
			// make sure the fields are not marked as dirty, so they'll be refetched
			fieldsToFetch.State=SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			// The filter compares fieldsToFetch[0] with the rowID argument, not with the value
			// held in the fields. A non-existent rowID leaves the fields without fetched values.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression primaryKeyFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			primaryKeyFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToFetch[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, rowID));
			// fieldsToFetch is both the column list and the destination of the single row read.
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, primaryKeyFilter );
			return fieldsToFetch;
		}

		/// <summary>
		/// Deletes the entity from the persistent storage. The entity to be deleted is recognized by the values in the ' <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields" /> object.
		/// Hereby, of both is the SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields element with index 0 used. If the fields in the EntityFields object passed in are named differently
		/// than the name of the fields used in the encapsulation of the table which is mapped onto the type of the Entity which is to be deleted, the fieldname should be passed in. It hereby uses the passed in transaction object.
		/// </summary>
		/// <remarks>Be aware: if this call removes the only reference to the entity object passed in, it will be garbage collected by the runtime.</remarks>
		/// <param name="fields">IEntityFields object with the fields containing the values used to recognize the entity to delete. One of the fields has to represent the PK, all other fields are ignored.</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the save has to occur.</param>
		/// <param name="deleteRestriction">A predicate (or empty bucket if not used) used for deleting the Entity object.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool DeleteJobGroup(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{	
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression primaryKeyFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// As with the updates, the key value is taken from fields[0] itself. Any other fields
			// passed in play no part in the filter.
			primaryKeyFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// A null restriction is simply skipped, so the key alone decides which row is deleted.
			if(deleteRestriction!=null)
			{
				primaryKeyFilter.AddWithAnd(deleteRestriction);
			}

			// Only fields[0] is handed on, to name the target table. The result is true when at
			// least one row was removed.
			return this.CreateAndRunDeleteQuery(fields[0], containingTransaction, primaryKeyFilter) > 0;
		}


		/// <summary>Retrieves in the referenced collection (and subs) all entities which are related to the parameters passed in. 
		/// It hereby uses the passed in transaction object.</summary>
		/// <remarks>For all the other parameters (the ones that are not the collection to fill) it applies: use other overload if you don't want to specify a value / an object for that parameter.</remarks>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the fetch has to occur.</param>
		/// <param name="collectionToFill">EntityCollection object to fill with the entities which are going to be fetched from the persistent storage. Is a ref parameter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Parameter can be specified to use a different entity factory than the one defined in the generator project. Used to fetch entities from
		///		the persistence storage. Can be used together with RelationCollections, which are used to construct the FROM clause to selectively eager fetch embedded collections in the
		///		entities family. If you don't want to specify this and use the dafault, simply pass null.</param>		
		/// <param name="validatorToUse">Validator object used when the entity is completely fetched. Use this to add other fields via parser code.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="filter">Expression to filter the rows from this type after the join(s) have been processed.</param>
		/// <param name="parentJobGroupInstance">JobGroupEntity instance which is related to the entities which are to be fetched.</param>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, LORBEFEN.EntityClasses.JobGroupEntityBase parentJobGroupInstance)
		{
			// A fresh field set is built on each call, so the caller's objects are never used as
			// the column list.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToUse= LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);

			// With a null parentJobGroupInstance, the foreign key filter stays empty, so only the
			// caller's filter, if any, limits the rows.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilterToUse = this.CreateFilterUsingForeignKeys(parentJobGroupInstance, fieldsToUse);
			if(filter!=null)
			{
				// The caller's filter is ANDed with the foreign key filter, so a row has to
				// satisfy both.
				selectFilterToUse.AddWithAnd(filter);
			}
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToUse, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilterToUse, validatorToUse);
			// The return value is always true; a failed query surfaces as an exception instead.
			return true;
		}
		
		/// <summary>Retrieves in the referenced collection (and subs) all entities which are related to the parameters passed in. 
		/// It hereby uses the passed in transaction object.</summary>
		/// <remarks>For all the other parameters (the ones that are not the collection to fill) it applies: use other overload if you don't want to specify a value / an object for that parameter.</remarks>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the fetch has to occur.</param>
		/// <param name="collectionToFill">EntityCollection object to fill with the entities which are going to be fetched from the persistent storage. Is a ref parameter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Parameter can be specified to use a different entity factory than the one defined in the generator project. Used to fetch entities from
		///		the persistence storage. Can be used together with RelationCollections, which are used to construct the FROM clause to selectively eager fetch embedded collections in the
		///		entities family. If you don't want to specify this and use the dafault, simply pass null.</param>		
		/// <param name="validatorToUse">Validator object used when the entity is completely fetched. Use this to add other fields via parser code.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="selectFilter">Expression to filter the rows from this type after the join(s) have been processed.</param>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToUse= LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToUse, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always true; errors come through as exceptions.
			return true;
		}
		
		/// <summary>Retrieves in the referenced collection (and subs) all entities which are related to the parameters passed in. 
		/// It hereby uses the passed in transaction object.</summary>
		/// <remarks>For all the other parameters (the ones that are not the collection to fill) it applies: use other overload if you don't want to specify a value / an object for that parameter.</remarks>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the fetch has to occur.</param>
		/// <param name="collectionToFill">EntityCollection object to fill with the entities which are going to be fetched from the persistent storage. Is a ref parameter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Parameter can be specified to use a different entity factory than the one defined in the generator project. Used to fetch entities from
		///		the persistence storage. Can be used together with RelationCollections, which are used to construct the FROM clause to selectively eager fetch embedded collections in the
		///		entities family. If you don't want to specify this and use the dafault, simply pass null.</param>		
		/// <param name="relations">RelationCollection which contains what relations to walk and which entities to fetch. This RelationCollection is constructed by hand.
		/// Simple call the RelationCollection.Add method to add the relation objects necessary. Be aware that the list of relations should create a directed graph (so no cycles!) because otherwise it's unclear how to construct the SQL Query (FROM clause) from it. 
		/// If you don't want to specify this and use the one already generated in the DMG project, simply pass null.</param>
		/// <param name="validatorToUse">Validator object used when the entity is completely fetched. Use this to add other fields via parser code.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="selectFilter">Expression to filter the rows from this type after the join(s) have been processed.</param>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToUse= LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToUse, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Always true; errors come through as exceptions.
			return true;
		}
		

		/// <summary>Retrieves in a DataTable, the resultset of the specified query.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Predicate to use as the filter expression. Can be null for retrieval of all entities of this type inside one datatable.</param>
		/// <returns>Filled datatable.</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A fresh field set supplies the columns of the table.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToUse = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToUse, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		
		/// <summary>Retrieves in a DataTable, the resultset of the specified query.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Predicate to use as the filter expression. Can be null for retrieval of all entities of this type inside one datatable.</param>
		/// <param name="relations">RelationCollection which contains what relations to walk and which entities to fetch. This RelationCollection is constructed by hand.
		/// Simple call the RelationCollection.Add method to add the relation objects necessary. Be aware that the list of relations should create a directed graph (so no cycles!) because otherwise it's unclear how to construct the SQL Query (FROM clause) from it. 
		/// If you don't want to specify this and use the one already generated in the DMG project, simply pass null.</param>
		/// <returns>Filled datatable.</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToUse = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToUse, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


			
		/// <summary>Retrieves in the referenced collectionToFill all entities, through walking over the cacheToWalk which have the relationship defined of their type to 
		/// the entity instance mentioned. During the fetch, the filter expression passed in (can be null) is added.
		/// It hereby uses the passed in ITransaction object.
		/// </summary>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the fetch has to occur.</param>
		/// <param name="collectionToFill">EntityCollection object to fill with the entities which are going to be fetched from the persistent storage. Is a ref parameter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Parameter can be specified to use a different entity factory than the one defined in the generator project. Used to fetch entities from
		///		the persistence storage. Can be used together with RelationCollections, which are used to construct the FROM clause to selectively eager fetch embedded collections in the
		///		entities family. If you don't want to specify this and use the dafault, simply pass null.</param>
		/// <param name="validatorToUse">Validator object used when the entity is completely fetched. Use this to add other fields via parser code.</param>
		/// <param name="scheduleJobInstance">ScheduleJobEntity instance which is related to the entities which are to be fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>		
		public bool GetMultiUsingScheduleJob(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields myFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);

			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// The join runs from the group to its items and then from each item to its scheduled
			// job. The relations are added in that order so the filter on the job can reach the
			// groups.
			relations.Add(LORBEFEN.EntityClasses.JobGroupEntityBase.Relations.JobGroupItemEntityUsingGroupID);
			relations.Add(LORBEFEN.EntityClasses.JobGroupItemEntityBase.Relations.ScheduleJobEntityUsingJobID);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// scheduleJobInstance is dereferenced here without a check, so null throws
			// NullReferenceException. Only groups linked to this job's RowID through the two
			// relations above are returned.
			filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(scheduleJobInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, scheduleJobInstance.RowID));
			this.CreateAndRunMultiInstanceRetrievalQuery(myFields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, validatorToUse, relations);
			// Always true; errors come through as exceptions.
			return true;
		}

		/// <summary>Retrieves all entities which are listed as being depending on the entity passed in. The depending entities are deleted from the persistent storage directly. If no related entities are targeted which are related to the 
		/// instance passed in, no action is taken. If multiple relations exist to entities of the type of the instance passed in, they're all used to find the
		/// related references to the entities to delete. All entities are deleted through the containingTransaction passed in.
		/// </summary>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the save has to occur.</param>
		/// <param name="parentJobGroupInstance">JobGroupEntity instance which is related to the entities which are to be deleted.</param>
		/// <returns>The amount of deleted entities.</returns>		
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.JobGroupEntityBase parentJobGroupInstance)
		{
			// The new field set provides both the foreign key field at index 1 and the target
			// field at index 0.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields myFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);
			// When parentJobGroupInstance is null, this filter is empty, so the delete covers
			// every row of the table.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = this.CreateFilterUsingForeignKeys(parentJobGroupInstance, myFields);
			return this.CreateAndRunDeleteQuery(myFields[0], containingTransaction, filter);
		}
	
		/// <summary>Deletes all entities directly from the persistent storage which are of the type of this DAO class and which fall under the filter specified.</summary>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the save has to occur.</param>
		/// <param name="deleteFilter">Predicate to use as the filter expression. Will typically use the primary key field. Can't be null. If empty, all rows are deleted.</param>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// Only the field at index 0 is used, to name the table for the delete.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields myFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);
			// deleteFilter is passed straight through. An empty predicate removes every row of the
			// table.
			return this.CreateAndRunDeleteQuery(myFields[0], containingTransaction, deleteFilter);
		}
	
		/// <summary>Deletes all entities directly from the persistent storage which are of the type of this DAO class and which fall under the filter specified and related to eachother as specified with the relations object</summary>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the save has to occur.</param>
		/// <param name="deleteFilter">Predicate to use as the filter expression. Will typically use the primary key field. Can't be null. If empty, all rows are deleted.</param>
		/// <param name="relations">RelationCollection which contains what relations to walk and which entities to delete. This RelationCollection is constructed by hand.
		/// Simple call the RelationCollection.Add method to add the relation objects necessary. Be aware that the list of relations should create a directed graph (so no cycles!) because otherwise it's unclear how to construct the SQL Query (FROM clause) from it. 
		/// If you don't want to specify this and use the one already generated in the DMG project, simply pass null.</param>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields myFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);
			// The relations shape the FROM clause of the delete, and deleteFilter can refer to the
			// joined entities.
			return this.CreateAndRunDeleteQuery(myFields[0], containingTransaction, deleteFilter, relations);
		}
	
	
		/// <summary>
		/// Updates directly in the persistent storage any entities of the type of this DAO class with the field values specified in fieldsWithNewValues, if they fall under the filter specified in updateFilter. This method doesn't use a ref collection. If the fieldsWithNewValues
		/// object doesn't contain any fields marked as dirty, no action is taken. To update directly in the database without using a DAO, use the UpdateMulti routine which uses relations.
		/// </summary>
		/// <param name="fieldsWithNewValues">The fields containing the fields with the new values to update the entities with. Only dirty fields are used</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the save has to occur.</param>
		/// <param name="parentJobGroupInstance">JobGroupEntity instance which is related to the entities which are to be updated.</param>
		/// <returns>The amount of updated entities.</returns>		
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, LORBEFEN.EntityClasses.JobGroupEntityBase parentJobGroupInstance)
		{
			// With no dirty fields, 0 is returned and no statement runs. A null argument throws
			// NullReferenceException here.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields set to update, bail out
				return 0;
			}
			// This field set serves only to build the parent filter; the values come from
			// fieldsWithNewValues.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields myFields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);			
			// When parentJobGroupInstance is null, the filter is empty and every row of the table
			// gets the dirty values.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = this.CreateFilterUsingForeignKeys(parentJobGroupInstance, myFields);			
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, filter);			
		}
		

		/// <summary>
		/// Updates directly in the persistent storage any entities of the type of this DAO class with the field values specified in fieldsWithNewValues, if they fall under the filter specified in updateFilter. This methods doesn't use a ref collection. To update directly in the database without using a DAO, use the UpdateMulti routine which uses relations. If the fieldsWithNewValues
		/// object doesn't contain any fields marked as dirty, no action is taken.
		/// </summary>
		/// <param name="fieldsWithNewValues">The fields containing the fields with the new values to update the entities with. Only dirty fields are used</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the save has to occur.</param>
		/// <param name="updateFilter">Predicate to use as the filter expression. Will typically use the primary key field. Can't be null. If empty, all rows are updated.</param>
		/// <returns>The amount of updated entities.</returns>		
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{		
			// With no dirty fields, 0 is returned and no statement runs.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields set to update, bail out
				return 0;
			}
			// The update affects only the dirty fields. An empty updateFilter applies them to
			// every row.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}
		
		/// <summary>
		/// Updates directly in the persistent storage any entities of the type of this DAO class with the field values specified in fieldsWithNewValues, if they fall under the filter specified in updateFilter. This methods doesn't use a ref collection. To update directly in the database without using a DAO, use the UpdateMulti routine which uses relations. If the fieldsWithNewValues
		/// object doesn't contain any fields marked as dirty, no action is taken.
		/// </summary>
		/// <param name="fieldsWithNewValues">The fields containing the fields with the new values to update the entities with. Only dirty fields are used</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the save has to occur.</param>
		/// <param name="updateFilter">Predicate to use as the filter expression. Will typically use the primary key field. Can't be null. If empty, all rows are updated.</param>
		/// <param name="relations">RelationCollection which contains what relations to walk and which entities to update. This RelationCollection is constructed by hand.
		/// Simple call the RelationCollection.Add method to add the relation objects necessary. Be aware that the list of relations should create a directed graph (so no cycles!) because otherwise it's unclear how to construct the SQL Query (FROM clause) from it. 
		/// If you don't want to specify this and use the one already generated in the DMG project, simply pass null.</param>
		/// <returns>The amount of updated entities.</returns>		
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{		
			// With no dirty fields, 0 is returned and no statement runs.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields set to update, bail out
				return 0;
			}
			// The relations let updateFilter refer to joined entities; the return value is the
			// count of rows changed.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}
		

		/// <summary>Method for creating and running the actual delete query.</summary>
		/// <param name="fieldInTarget">One of the fields in the targeted entity, used for creating the correct query</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the fetch has to occur.</param>
		/// <param name="deleteFilter">A predicate (or empty bucket if not used) used for deleting the Entity objects in set</param>
		/// <returns>amount of rows affected</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// The connection follows containingTransaction; the number of affected rows is
			// returned unchanged.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return this.ExecuteActionQuery(deleteQuery, containingTransaction);
		}

		/// <summary>Method for creating and running the actual delete query, using relations</summary>
		/// <param name="fieldInTarget">One of the fields in the targeted entity, used for creating the correct query</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the fetch has to occur.</param>
		/// <param name="deleteFilter">Predicate to use as the filter expression. Will typically use the primary key field. Can't be null. If empty, all rows are deleted.</param>
		/// <param name="relations">RelationCollection which contains what relations to walk/use to delete. This RelationCollection is constructed by hand.
		/// Simple call the RelationCollection.Add method to add the relation objects necessary. Be aware that the list of relations should create a directed graph (so no cycles!) because otherwise it's unclear how to construct the SQL Query (FROM clause) from it. 
		/// If you don't want to specify this and use the one already generated in the DMG project, simply pass null.</param>
		/// <returns>amount of rows affected</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{		
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery deleteQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return this.ExecuteActionQuery(deleteQuery, containingTransaction);
		}
		
		/// <summary>Method for creating and running the actual update query.</summary>
		/// <param name="fields">the fields to update.</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the fetch has to occur.</param>
		/// <param name="updateFilter">Predicate to use as the filter expression</param>
		/// <returns>amount of rows affected by the update action</returns>		
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// The number of rows affected is returned as is. Callers compare it with 0 to decide
			// success.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return this.ExecuteActionQuery(updateQuery, containingTransaction);
		}

		/// <summary>Creates and runs the actual update query, using relations to construct the query</summary>
		/// <param name="fields">the fields to update.</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the fetch has to occur.</param>
		/// <param name="updateFilter">Predicate to use as the filter expression.</param>
		/// <param name="relations">RelationCollection which contains what relations to walk and which entities to update. This RelationCollection is constructed by hand.
		/// Simple call the RelationCollection.Add method to add the relation objects necessary. Be aware that the list of relations should create a directed graph (so no cycles!) because otherwise it's unclear how to construct the SQL Query (FROM clause) from it. 
		/// If you don't want to specify this and use the one already generated in the DMG project, simply pass null.</param>
		/// <returns>amount of rows affected by the update action</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery updateQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return this.ExecuteActionQuery(updateQuery, containingTransaction);
		}		

		/// <summary>Retrieves from the persistent storage the Entity represented by the PK value passed in. If the entity isn't found, the fields object passed in is empty (so no field has its IsNull() flag set to false). It hereby uses the passed in transaction object.</summary>
		/// <param name="fieldsToReturn">EntityFields object with the fields to return from the retrieval query. Is also used as the destination of the fetch (contains the values fetched).</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the fetch has to occur.</param>
		/// <param name="selectFilter">Predicate to use as the filter expression. Will typically use the primary key field.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{			
			// A row limit of 0 and no sort or relations are used, because one row is expected by
			// key.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			this.ExecuteSingleRowRetrievalQuery(queryToExecute, containingTransaction, fieldsToReturn);
		}		

		/// <summary>Retrieves from the persistent storage a collection of entities using the filters and sortclauses passed in. If no addUsing... methods were used to construct
		/// prefetch paths, no path will be active in the CollectionToFill after this method finishes. It hereby uses the passed in transaction object.</summary>
		/// <param name="fieldsToReturn">EntityFields object with the fields to return from the retrieval query.</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the fetch has to occur.</param>
		/// <param name="collectionToFill">Collection to fill with the entities which are going to be fetched from the persistent storage. Is a ref parameter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Parameter can be specified to use a different entity factory than the one defined in the generator project. Used to fetch entities from
		///		the persistence storage. Can be used together with RelationCollections, which are used to construct the FROM clause to selectively eager fetch embedded collections in the
		///		entities family. If you don't want to specify this and use the dafault, simply pass null.</param>
		/// <param name="selectFilter">Predicate to use as the filter expression. Can be null for retrieval of all entities of this type</param>
		/// <param name="validatorToUse">Validator object used when the entity is completely fetched. Use this to add other fields via parser code.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{					
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			this.ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The cast requires collectionToFill to be a JobGroupCollection; any other
			// IEntityCollection throws InvalidCastException after the rows have already been
			// fetched. The fetched entities are then merged into the static JobGroupInstances
			// collection.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(JobGroupDAO.JobGroupInstances, (LORBEFEN.CollectionClasses.JobGroupCollection)collectionToFill);
		}
		
		/// <summary>Retrieves from the persistent storage a collection of entities using the filters and sortclauses passed in. If no addUsing... methods were used to construct
		/// prefetch paths, no path will be active in the CollectionToFill after this method finishes. It hereby uses the passed in transaction object.</summary>
		/// <param name="fieldsToReturn">EntityFields object with the fields to return from the retrieval query.</param>
		/// <param name="containingTransaction">IDataAccessAdapter object which is the container of the transaction in which the fetch has to occur.</param>
		/// <param name="collectionToFill">Collection to fill with the entities which are going to be fetched from the persistent storage. Is a ref parameter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="entityFactoryToUse">Parameter can be specified to use a different entity factory than the one defined in the generator project. Used to fetch entities from
		///		the persistence storage. Can be used together with RelationCollections, which are used to construct the FROM clause to selectively eager fetch embedded collections in the
		///		entities family. If you don't want to specify this and use the dafault, simply pass null.</param>
		/// <param name="selectFilter">Predicate to use as the filter expression. Can be null for retrieval of all entities of this type</param>
		/// <param name="relations">RelationCollection which contains what relations to walk and which entities to fetch. This RelationCollection is constructed by hand.
		/// Simple call the RelationCollection.Add method to add the relation objects necessary. Be aware that the list of relations should create a directed graph (so no cycles!) because otherwise it's unclear how to construct the SQL Query (FROM clause) from it. 
		/// If you don't want to specify this and use the one already generated in the DMG project, simply pass null.</param>
		/// <param name="validatorToUse">Validator object used when the entity is completely fetched. Use this to add other fields via parser code.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{					
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			this.ExecuteMultiRowRetrievalQuery(queryToExecute, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The same cast rule applies here: a collection that is not a JobGroupCollection
			// throws after the fetch, and before the merge into JobGroupInstances.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(JobGroupDAO.JobGroupInstances, (LORBEFEN.CollectionClasses.JobGroupCollection)collectionToFill);
		}
		
		/// <summary>Retrieves from the persistent storage the resultset requested through the parameters into the datatable</summary>
		/// <param name="fieldsToReturn">EntityFields object with the fields to return from the retrieval query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Predicate to use as the filter expression. Can be null for retrieval of all entities of this type inside one datatable.</param>
		/// <returns>Filled datatable.</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// This uses a fresh connection from CreateConnection rather than a transaction.
			// DataTable reads therefore never see uncommitted changes of a running transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The rows come back as a plain DataTable. Nothing is merged into JobGroupInstances on
			// this path.
			return this.ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}

		/// <summary>Retrieves from the persistent storage the resultset requested through the parameters into the datatable</summary>
		/// <param name="fieldsToReturn">EntityFields object with the fields to return from the retrieval query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Predicate to use as the filter expression. Can be null for retrieval of all entities of this type inside one datatable.</param>
		/// <param name="relations">RelationCollection which contains what relations to walk and which entities to fetch. This RelationCollection is constructed by hand.
		/// Simple call the RelationCollection.Add method to add the relation objects necessary. Be aware that the list of relations should create a directed graph (so no cycles!) because otherwise it's unclear how to construct the SQL Query (FROM clause) from it. 
		/// If you don't want to specify this and use the one already generated in the DMG project, simply pass null.</param>
		/// <returns>Filled datatable.</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// A separate connection is used here as well, so this read is not part of any caller
			// transaction.
			SD.LLBLGen.Pro.ORMSupportClasses.IRetrievalQuery queryToExecute = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			// As above, the result is a DataTable and is not merged into JobGroupInstances.
			return this.ExecuteMultiRowDataTableRetrievalQuery(queryToExecute, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}	
		
		/// <summary> Creates the filter using the foreign keys present in the EntityField objects to produce a valid relation filter to use for DeleteMulti, UpdateMulti and GetMulti methods</summary>
		/// <returns>Predicate expression with the filter</returns>
		/// <param name="parentJobGroupInstance">JobGroupEntity instance which is related to the entities which are to be deleted, updated or fetched respectively.</param>
		/// <param name="fieldsToReturn">EntityFields object with the fields in the selection of the entity</param>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.JobGroupEntityBase parentJobGroupInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();

			// A null parent adds no predicate, so callers get back an empty expression that
			// matches all rows.
			if(parentJobGroupInstance != null)
			{
				// The parent's RowID is matched against the field at index 1, not against the key
				// at index 0. This selects the rows whose index 1 field holds the parent's RowID.
				selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, parentJobGroupInstance.RowID));
			}
			return selectFilter;
		}
	}
}
