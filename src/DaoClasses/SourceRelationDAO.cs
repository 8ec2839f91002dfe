using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.ValidatorClasses;
	

namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// DAO class for entities which are stored in a table in the database
	/// </summary>
	public class SourceRelationDAO : DaoBase
	{
		/// <summary>Initializes a new instance of the <see cref="SourceRelationDAO"/> class.</summary>
		public SourceRelationDAO() : base()
		{
		}

		/// <summary>Creates an insert query for the entity
		/// </summary> 
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="fields">The fields.</param>
		public bool AddSourceRelation(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}

			// The connection comes from the transaction when one is given, so the insert joins
			// that transaction.
			IActionQuery q = DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means the database reported more than zero affected rows.
			bool toReturn = this.ExecuteActionQuery(q, containingTransaction) > 0;
			if(toReturn)
			{
				// Output values such as generated identity columns are copied back only after a
				// successful insert, so the caller's fields hold the new key. When no row is
				// inserted they keep their previous values.
				q.ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}


		/// <summary>
		/// Updates every time - fields passed in are just considered dirty fields.
		/// </summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="fields">The fields.</param>
		public bool UpdateSourceRelation(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}

			// Fields that are not dirty produce no UPDATE, and the method reports success without
			// touching the database.
			if(!fields.IsDirty)
			{
				return true;
			}

		
			// create the predicate expression to create a filter for the primary key field(s)
			IPredicateExpression updateFilter = new PredicateExpression();
			// fields[0] is taken to be the primary key. The predicate is built without an explicit
			// value, so it compares against the value currently held in that field.
			updateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));

			// create query
			return CreateAndRunUpdateQuery(fields, containingTransaction, updateFilter) > 0;
		}


		/// <summary>
		/// Updates every time - fields passed in are just considered dirty fields.
		/// </summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="fields">The fields.</param>
		public bool UpdateSourceRelation(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}

			// Fields that are not dirty give true with no query run, even though updateRestriction
			// is never checked.
			if(!fields.IsDirty)
			{
				return true;
			}


			// create the predicate expression to create a filter for the primary key field(s)
			IPredicateExpression updateFilter = new PredicateExpression();
			// As in the overload without a restriction, the key filter compares fields[0] against
			// its current value.
			updateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));

			// Add is called without AddWithAnd, so the operator joining the restriction to the key
			// filter is the library default. A null updateRestriction is passed straight through,
			// while the delete path guards against null.
			updateFilter.Add(updateRestriction);

			// create query
			return CreateAndRunUpdateQuery(fields, containingTransaction, updateFilter) > 0;
		}



		/// <summary>Retrieves the requested entity/row from the persistent storage using the passed in containing transaction</summary>
		/// <param name="fieldsToFetch">IEntityFields object with the fields to fetch set with values.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="rowID">Id of the entity to fetch</param>
		/// <returns>Filled entityfields, or an empty (non-filled) entityfields object if the row isn't found</returns>
		public IEntityFields FetchSourceRelation(IEntityFields fieldsToFetch, ITransaction containingTransaction, int rowID)
		{
			// The state is set to Fetched before the query runs, so it reads Fetched even when no
			// row matches.
			fieldsToFetch.State = EntityState.Fetched;

			IPredicateExpression selectFilter = new PredicateExpression();
			// fieldsToFetch[0] is assumed to be the integer primary key that rowID is compared
			// against. A null fieldsToFetch throws at the State assignment, not with an
			// ArgumentNullException.
			selectFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID ));

			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}



		/// <summary>Deletes the requested entity/row from persistent storage</summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="deleteRestriction">Predicate expression for the query's WHERE clauses</param>
		public bool DeleteSourceRelation(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			IPredicateExpression deleteFilter = new PredicateExpression();
			// This compares field 0 against the value it holds, so the caller must have set the
			// key to the row to delete.
			deleteFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(deleteRestriction != null)
			{
				// The extra restriction is ANDed with the key match, so a row is deleted only when
				// both hold. A failed restriction gives false instead of an exception.
				deleteFilter.AddWithAnd(deleteRestriction);
			}

			// Returns true only if at least one row was removed. A row that is missing or excluded
			// by the restriction gives false.
			return this.CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter) > 0;
		}



		#region MultipleResults Code
		/// <summary> Retrieves all Instances in a collection, using the containing transaction.</summary>
		/// <remarks> If the Instances have been specified with related Instances, it will both retrieve these type of entities, 
		/// as well as specified recursive types.</remarks>
		/// <param name="containingTransaction">Containing transaction.</param>
		/// <param name="collectionToFill">The ref to the instance collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">When greater than 0, the max. number of items the resultset should contain.</param>
		/// <param name="sortClauses">Sort Expressions to derive ORDER BY clauses for the query.</param>
		/// <param name="entityFactoryToUse">Factory of the entity instances in the collection to fill</param>
		/// <param name="validatorToUse">The validator to use.</param>
		/// <param name="filter">Predicate Expression free of a definition of relations between left and right sets, for setting the filter in the where clause of the generated query.</param>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, SourceItemEntityBase parentInstance, SourceItemEntityBase childInstance, SourceSourceEntityBase sourceSourceInstance)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceRelationEntity);

			// The foreign-key filter is built first so the caller's filter can be ANDed onto it.
			// With no instances and a null filter, every row is returned.
			IPredicateExpression filterUsingForeignKeys = this.CreateFilterUsingForeignKeys(parentInstance, childInstance, sourceSourceInstance, fields);
			// AND the two filters together. 
			if(filter!=null)
			{
				// The caller's filter narrows the foreign-key filter rather than replacing it.
				filterUsingForeignKeys.AddWithAnd(filter);
			}

			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filterUsingForeignKeys, validatorToUse);
			// Always returns true. Failures surface as exceptions from the query, not as false.
			return true;
		}


		/// <summary> Retrieves all Instances in a collection, using the containing transaction.</summary>
		/// <remarks> If the Instances have been specified with related Instances, it will both retrieve these type of entities, 
		/// as well as specified recursive types.</remarks>
		/// <param name="containingTransaction">Containing transaction.</param>
		/// <param name="collectionToFill">The ref to the instance collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">When greater than 0, the max. number of items the resultset should contain.</param>
		/// <param name="sortClauses">Sort Expressions to derive ORDER BY clauses for the query.</param>
		/// <param name="entityFactoryToUse">Factory of the entity instances in the collection to fill</param>
		/// <param name="validatorToUse">The validator to use.</param>
		/// <param name="selectFilter">Predicate Expression for setting the filter in the where clause of the generated query.</param>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceRelationEntity);

			// execute query
			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always returns true. A null selectFilter leaves the query without a WHERE
			// restriction.
			return true;
		}


		/// <summary> Retrieves all Instances in a collection, using the containing transaction.</summary>
		/// <remarks> If the Instances have been specified with related Instances, it will both retrieve these type of entities, 
		/// as well as specified recursive types.</remarks>
		/// <param name="containingTransaction">Containing transaction.</param>
		/// <param name="collectionToFill">The ref to the instance collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">When greater than 0, the max. number of items the resultset should contain.</param>
		/// <param name="sortClauses">Sort Expressions to derive ORDER BY clauses for the query.</param>
		/// <param name="entityFactoryToUse">Factory of the entity instances in the collection to fill</param>
		/// <param name="validatorToUse">The validator to use.</param>
		/// <param name="selectFilter">Predicate Expression for setting the filter in the where clause of the generated query.</param>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceRelationEntity);

			// execute query
			CreateAndRunMultiInstanceRetrievalQuery(fields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Always returns true. Errors propagate as exceptions.
			return true;
		}


		/// <summary> Retrieves all Instances in a datatable.</summary>
		/// <remarks> If the Instances have been specified with related Instances, it will both retrieve these type of entities, 
		/// as well as specified recursive types.</remarks>
		/// <param name="maxNumberOfItemsToReturn">When greater than 0, the max. number of items the resultset should contain.</param>
		/// <param name="sortClauses">Sort Expressions to derive ORDER BY clauses for the query.</param>
		/// <param name="selectFilter">Predicate Expression for setting the filter in the where clause of the generated query.</param>
		/// <returns>Filled datatable</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceRelationEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}


		/// <summary> Retrieves all Instances in a datatable.</summary>
		/// <remarks> If the Instances have been specified with related Instances, it will both retrieve these type of entities, 
		/// as well as specified recursive types.</remarks>
		/// <param name="maxNumberOfItemsToReturn">When greater than 0, the max. number of items the resultset should contain.</param>
		/// <param name="sortClauses">Sort Expressions to derive ORDER BY clauses for the query.</param>
		/// <param name="selectFilter">Predicate Expression for setting the filter in the where clause of the generated query.</param>
		/// <param name="relations">Relations object which supports a path for which relations to walk and fetch. The graph is unioned with additional relations defined in the FilterBucket filter if specified</param>
		/// <returns>Filled datatable</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceRelationEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fields, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		#endregion


		#region Delete multiple methods

		/// <summary>Deletes entities using the passed in containing transaction, directly from the persistent storage, without first fetching them.</summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="parentInstance">SourceItemEntity to use as a filter for the SourceRelation to delete</param>
		/// <param name="childInstance">SourceItemEntity to use as a filter for the SourceRelation to delete</param>
		/// <param name="sourceSourceInstance">SourceSourceEntity to use as a filter for the SourceRelation to delete</param>
		/// <returns>Amount of deleted records. If it returns -1 than the amount is unknown, but the query succeeded.</returns>
		public int DeleteMulti(ITransaction containingTransaction, SourceItemEntityBase parentInstance, SourceItemEntityBase childInstance, SourceSourceEntityBase sourceSourceInstance)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceRelationEntity);
			// With all three instances null the filter is empty, so every SourceRelation row is
			// deleted.
			IPredicateExpression deleteFilter = this.CreateFilterUsingForeignKeys(parentInstance, childInstance, sourceSourceInstance, fields);
		
			// fields[0] serves only to identify the target table for the delete and carries no
			// value condition.
			return this.CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}	
		

		/// <summary>Deletes entities using the passed in containing transaction, directly from the persistent storage, without first fetching them.</summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="deleteFilter">Predicate Expression for the filter to use for the delete query</param>
		/// <returns>Amount of deleted records. If it returns -1 than the amount is unknown, but the query succeeded.</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceRelationEntity);
			// A null deleteFilter leaves the DELETE without its own WHERE restriction.
			return this.CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

			
		/// <summary>Deletes entities using the passed in containing transaction, directly from the persistent storage, without first fetching them.</summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="deleteFilter">Predicate Expression for the filter to use for the delete query</param>
		/// <param name="relations">Relations object which supports a path for which relations to walk to determine the entities to delete.</param>
		/// <returns>Amount of deleted records. If it returns -1 than the amount is unknown, but the query succeeded.</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceRelationEntity);
			// The relations let the delete filter refer to columns of joined tables while rows are
			// removed only from the SourceRelation table.
			return this.CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter, relations);
		}
		#endregion


		#region Update multiple methods
		

		/// <summary>Updates entities using the passed in containing transaction directly into the persistent storage, without first fetching them. Set fieldsWithNewValues and their values are
		/// the new field values. The predicate expression updateRestriction can be used to only update rows which match the expression. It will construct an UPDATE ... SET ... WHERE query.</summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="fieldsWithNewValues">The fields with new values, set fields with dirty flag set to true and their value to the value to update to</param>
		/// <param name="parentInstance">SourceItemEntity to use as a filter for the SourceRelation to update</param>
		/// <param name="childInstance">SourceItemEntity to use as a filter for the SourceRelation to update</param>
		/// <param name="sourceSourceInstance">SourceSourceEntity to use as a filter for the SourceRelation to update</param>
		/// <returns>Amount of updated rows. If it returns -1 than the amount is unknown, but the query succeeded.</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, SourceItemEntityBase parentInstance, SourceItemEntityBase childInstance, SourceSourceEntityBase sourceSourceInstance)
		{
			// quick exit: if no fields are dirty, there isn't anything to UPDATE.
			if(!fieldsWithNewValues.IsDirty)
			{
				// A return of 0 here means nothing was sent, which callers cannot tell apart from
				// an UPDATE that matched no rows.
				return 0;
			}

			IEntityFields updateFields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceRelationEntity);
			// The fresh updateFields object supplies only the column definitions for the filter.
			// The values written come from fieldsWithNewValues. With all instances null, every row
			// is updated.
			IPredicateExpression updateFilter = this.CreateFilterUsingForeignKeys(parentInstance, childInstance, sourceSourceInstance, updateFields );	
		
			// create query
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);		
		}


		/// <summary>Updates entities using the passed in containing transaction directly into the persistent storage, without first fetching them. Set fieldsWithNewValues and their fields' values are
		/// the new field values. The predicate expression updateRestriction can be used to only update rows which match the expression. It will construct an UPDATE ... SET ... WHERE query.</summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="fieldsWithNewValues">The fields with new values, set fields with dirty flag set to true and their value to the value to update to</param>
		/// <param name="updateFilter">Predicate Expression for the filter to use for the update query</param>
		/// <returns>Amount of updated rows. If it returns -1 than the amount is unknown, but the query succeeded.</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// quick exit: if no fields are dirty, there isn't anything to UPDATE.
			if(!fieldsWithNewValues.IsDirty)
			{
				// Returns 0 without a query when no field is dirty.
				return 0;
			}

			// create query
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);			
		}


		/// <summary>Updates entities using the passed in containing transaction directly into the persistent storage, without first fetching them. Set fieldsWithNewValues and their fields' values are
		/// the new field values. The predicate expression updateRestriction can be used to only update rows which match the expression. It will construct an UPDATE ... SET ... WHERE query.</summary>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="fieldsWithNewValues">The fields with new values, set fields with dirty flag set to true and their value to the value to update to</param>
		/// <param name="updateFilter">Predicate Expression for the filter to use for the update query</param>
		/// <param name="relations">Relations object which supports a path for which relations to walk to determine the entities to update.</param>
		/// <returns>Amount of updated rows. If it returns -1 than the amount is unknown, but the query succeeded.</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// quick exit: if no fields are dirty, there isn't anything to UPDATE.
			if(!fieldsWithNewValues.IsDirty)
			{
				// Returns 0 without a query when no field is dirty, the same as the other
				// overloads.
				return 0;
			}

			// create query
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);			
		}
		#endregion


        #region Class Property Declarations
        /// <summary>The static collection of domain instances for this entity</summary>
        public static LORBEFEN.CollectionClasses.SourceRelationCollection SourceRelationInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.SourceRelationCollection()) as LORBEFEN.CollectionClasses.SourceRelationCollection;
        #endregion

        #region Custom DAO code (not generated)
        #region Query construction methods
		/// <summary>
		/// Creates and executes the DQ to delete a set of entities from the persistent storage, using a predicate expression to filter the set to delete.
		/// </summary>
		/// <param name="fieldInTarget">An entity field within the target to affect, this is used to derive the target for the query. This field has to map onto a field in the target table.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="deleteFilter">Predicate Expression for the filter to use for the delete query</param>
		/// <returns>Amount of deleted records</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// The target table comes from the field's persistence info, so fieldInTarget must be a
			// field of the SourceRelation table.
			IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ((IFieldPersistenceInfo)fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return base.ExecuteActionQuery(q, containingTransaction);
		}


		/// <summary>
		/// Creates and executes the DQ to delete a set of entities from the persistent storage, using a predicate expression to filter the set to delete.
		/// </summary>
		/// <param name="fieldInTarget">An entity field within the target to affect, this is used to derive the target for the query. This field has to map onto a field in the target table.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="deleteFilter">Predicate Expression for the filter to use for the delete query</param>
		/// <param name="relations">Relations object which supports a path for which relations to walk to determine the entities to delete.</param>
		/// <returns>Amount of deleted records</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ((IFieldPersistenceInfo)fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return base.ExecuteActionQuery(q, containingTransaction);
		}
			

		/// <summary>
		/// Creates and executes the DQ to update an entity / set of entities in the persistent storage, using a predicate expression to filter the set to update.
		/// </summary>
		/// <param name="fields">IEntityFields with the fields to update set to the new values.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="updateFilter">Predicate Expression for the filter to use for the update query</param>
		/// <returns>Amount of updated rows</returns>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// Only dirty fields become SET clauses. The row count comes straight from the executed
			// query.
			IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return base.ExecuteActionQuery(q, containingTransaction);
		}


		/// <summary>
		/// Creates and executes the DQ to update an entity / set of entities in the persistent storage, using a predicate expression to filter the set to update.
		/// </summary>
		/// <param name="fields">IEntityFields with the fields to update set to the new values.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="updateFilter">Predicate Expression for the filter to use for the update query</param>
		/// <param name="relations">Relations object which supports a path for which relations to walk to determine the entities to update.</param>
		/// <returns>Amount of updated rows</returns>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			IActionQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return base.ExecuteActionQuery(q, containingTransaction);
		}


		/// <summary>
		/// Creates and executes the DQ to fetch the entity by the primary key
		/// </summary>
		/// <param name="fieldsToReturn">IEntityFields which hold the set of field set to fill, are the fields in the entity to fetch</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="selectFilter">Predicate Expression for the filter to use for the select query</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// The 0 means no row limit. The filter is expected to match at most one row.
			IRetrievalQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			this.ExecuteSingleRowRetrievalQuery(q, containingTransaction, fieldsToReturn);
		}


		/// <summary>
		/// Creates and executes the DQ to fetch a set of entities using the passed in filter.
		/// </summary>
		/// <param name="fieldsToReturn">IEntityFields which hold the set of field set to fill, are the fields in the entity to fetch</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="collectionToFill">Collection to fill with entities, has to correspond with fieldsToReturn</param>
		/// <param name="maxNumberOfItemsToReturn">Max number of items the resultset is allowed to have</param>
		/// <param name="sortClauses">Sortclauses to use to create an ORDER BY clause</param>
		/// <param name="entityFactoryToUse">Factory to use to produce new entities for the fetched entity data</param>
		/// <param name="selectFilter">Predicate Expression for the filter to use for the select query</param>
		/// <param name="validatorToUse">Validator to use when inserting new objects to the collections</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			// A limit of zero or less leaves the result set unbounded.
			IRetrievalQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The false argument is passed through unchanged to the base retrieval call.
			this.ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Every collection fetched through this path is merged into the shared static
			// SourceRelationInstances collection. This happens after the fill, so the cache sees
			// the rows just loaded. The double cast throws InvalidCastException if
			// collectionToFill is some other IEntityCollection type.
			DbUtils.MergeInstancesCollection(SourceRelationInstances, (LORBEFEN.CollectionClasses.SourceRelationCollection)(object)collectionToFill);
		}
		

		/// <summary>
		/// Creates and executes the DQ to fetch a set of entities using the passed in filter.
		/// </summary>
		/// <param name="fieldsToReturn">IEntityFields which hold the set of field set to fill, are the fields in the entity to fetch</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="collectionToFill">Collection to fill with entities, has to correspond with fieldsToReturn</param>
		/// <param name="maxNumberOfItemsToReturn">Max number of items the resultset is allowed to have</param>
		/// <param name="sortClauses">Sort clauses to use to create an ORDER BY clause</param>
		/// <param name="entityFactoryToUse">Factory to use to produce new entities for the fetched entity data</param>
		/// <param name="selectFilter">Predicate Expression for the filter to use for the select query</param>
		/// <param name="validatorToUse">Validator to use when inserting new objects to the collections</param>
		/// <param name="relations">Relations object which supports a path for which relations to walk to determine the entities to fetch.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			// The true argument is passed through unchanged to the base retrieval call. The
			// DataTable overload passes false in the same position.
			IRetrievalQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			this.ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// As in the overload without relations, the fetched rows are merged into the shared
			// static cache after the fill. Any collection passed here must be a
			// SourceRelationCollection, or the cast throws.
			DbUtils.MergeInstancesCollection(SourceRelationInstances, (LORBEFEN.CollectionClasses.SourceRelationCollection)(object)collectionToFill);
		}


		/// <summary>
		/// Creates and executes the DQ to fetch a set of rows using the passed in filter.
		/// </summary>
		/// <param name="fieldsToReturn">IEntityFields which hold the set of field set to fill, are the fields in the entity to fetch</param>		
		/// <param name="maxNumberOfItemsToReturn">Max number of items the resultset is allowed to have</param>
		/// <param name="sortClauses">Sort Expressions to derive ORDER BY clauses for the query.</param>
		/// <param name="selectFilter">Predicate Expression for the filter to use for the select query</param>
		/// <returns>Filled datatable</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// The DataTable path opens its own connection and never takes a transaction, so rows
			// written but not yet committed in a caller's transaction may not be visible here. It
			// also never touches the static SourceRelationInstances cache.
			IRetrievalQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, (IDbConnection)DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(q, (System.Data.Common.DbDataAdapter)DbUtils.CreateDataAdapter());
		}


		/// <summary>
		/// Creates and executes the DQ to fetch a set of rows using the passed in filter.
		/// </summary>
		/// <param name="fieldsToReturn">IEntityFields which hold the set of field set to fill, are the fields in the entity to fetch</param>		
		/// <param name="maxNumberOfItemsToReturn">Max number of items the resultset is allowed to have</param>
		/// <param name="sortClauses">Sort Expressions to derive ORDER BY clauses for the query.</param>
		/// <param name="selectFilter">Predicate Expression for the filter to use for the select query</param>
		/// <param name="relations">Relations object which supports a path for which relations to walk and fetch. The graph is unioned with additional relations defined in the FilterBucket filter if specified</param>
		/// <returns>Filled datatable</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// Like the overload without relations, this uses a fresh connection outside any
			// transaction. Rows returned as a DataTable are not merged into the shared cache.
			IRetrievalQuery q = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, (IDbConnection)DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(q, (System.Data.Common.DbDataAdapter)DbUtils.CreateDataAdapter());
		}
		#endregion


		/// <summary>
		/// Builds an AND filter from whichever related instances are non-null: parent maps to
		/// Source, child to Target, and sourceSourceInstance to SourceSourceID. With all three null
		/// the expression stays empty, so callers that run it as a delete or update filter affect
		/// every row of the table.
		/// </summary>
		private IPredicateExpression CreateFilterUsingForeignKeys(SourceItemEntityBase parentInstance, SourceItemEntityBase childInstance, SourceSourceEntityBase sourceSourceInstance, IEntityFields fieldsToReturn )
		{
			IPredicateExpression filter = new PredicateExpression();

			if(parentInstance!=null)
			{
				// The parent item's RowID is matched against the Source1 field, so a relation
				// whose Source1 is 5 is found by passing the item with RowID 5 as parent.
				filter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)SourceRelationFieldIndex.Source1], ComparisonOperator.Equal, parentInstance.RowID ));
			}
			if(childInstance!=null)
			{
				// The child item's RowID is matched against the Source2 field. Each non-null
				// instance adds its condition with AND, so passing parent 5 and child 9 matches
				// only rows with Source1 5 and Source2 9.
				filter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)SourceRelationFieldIndex.Source2], ComparisonOperator.Equal, childInstance.RowID ));
			}
			if(sourceSourceInstance!=null)
			{
				// This condition uses SourceSourceID, not RowID, as the key of the source
				// instance.
				filter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)SourceRelationFieldIndex.SourceSourceID], ComparisonOperator.Equal, sourceSourceInstance.SourceSourceID ));
			}
			return filter;
		}
		#endregion

	}
	
}
