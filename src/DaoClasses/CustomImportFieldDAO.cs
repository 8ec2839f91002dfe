using System.Data;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

using LORBEFEN.EntityClasses;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>Class which is used to  access the Target Entity CustomImportField using DynamicQuery API or Stored Procedures</summary>
	public class CustomImportFieldDAO : DaoBase
	{
		/// <summary>
		/// Creates a new CustomImportFieldDAO object
		/// </summary>
		public CustomImportFieldDAO() : base() {}

		/// <summary>Adds the passed Entityfields object to the Database</summary>
		/// <param name="fields">Fields to Insert into the database</param>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool AddCustomImportField(IEntityFields fields, ITransaction containingTransaction)
		{
			// mind the fact that the fields object should be initialized with all the proper values, causing no constraint violations
			
			if(fields==null)
			{
				// Null is rejected before any query is built, so no connection is opened for a
				// null argument.
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// The connection comes from the transaction when one is passed, so the insert runs
			// inside it and commits or rolls back with the caller's other work.
			IActionQuery insertDQ = DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means at least one row was inserted. A result of 0 returns false without an
			// exception, and the values read back from the database are then left untouched.
			bool success = base.ExecuteActionQuery(insertDQ, containingTransaction)>0;
			// Output values, such as a database-generated key, are copied back into the fields
			// only after a successful insert. That lets the caller read the new key from the same
			// fields object. Skipping this step leaves the key field unset.
			if(success)
			{
				((IQuery)insertDQ).ReflectOutputValuesInRelatedFields();
			}
			return success;
		}


		/// <summary>Updates in the database all changed fields of the passed Entityfields object.</summary>
		/// <param name="fields">Fields to update, and the updated values and an updatefilter if applicable.</param>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool UpdateCustomImportField(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// A fields object with no changed values issues no query and returns true. Callers
			// cannot tell this case from a real one-row update.
			if(!fields.IsDirty)
			{
				// no fields which are changed, so nothing to update.
				return true;
			}
			
			IPredicateExpression extraUpdateFilter = new PredicateExpression();
			// The two-argument predicate has no explicit value, so it compares the primary key
			// field at index 0 with the value that field currently holds. The fields object must
			// therefore carry the key of the row to update. Otherwise the update matches no row,
			// returns false, and nothing is changed.
			extraUpdateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			return (CreateAndRunUpdateQuery(fields, containingTransaction, extraUpdateFilter)>0);
		}


		/// <summary>Updates in the database all changed fields of the passed Entityfields object. It uses the filter passed as well.</summary>
		/// <param name="fields">Fields to update, and the updated values and an updatefilter if applicable.</param>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="updateRestriction">Extra update filter to limit the affected rows by this query.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool UpdateCustomImportField(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// With no changes, true is returned before the restriction is even looked at, so a
			// restriction that would match no row is never tested.
			if(!fields.IsDirty)
			{
				// no fields which are changed, so nothing to update.
				return true;
			}			
			IPredicateExpression extraUpdateFilter = new PredicateExpression();
			// Here too the primary key in fields[0] is matched against its current value. The
			// caller's restriction is added on top, so it can only narrow the update to that one
			// row, never widen it.
			extraUpdateFilter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// Both predicates are added with Add, which joins them with AND, the same as the
			// AddWithAnd used elsewhere. If the restriction matches nothing, the method returns
			// false even though the key exists.
			extraUpdateFilter.Add(updateRestriction);
			return (CreateAndRunUpdateQuery(fields, containingTransaction, extraUpdateFilter)>0);
		}


		/// <summary>Retrieves in the fields object passed in, the fields which are targeted by the PK fields passed in. Fields objects which are not of this Entity will be ignored.</summary>
		/// <param name="fieldsToFetch">Fields to fetch</param>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="rowID">PK value 1 which defines the entity to fetch. </param>
		/// <returns>the passed in IEntityFields object</returns>
		public IEntityFields FetchCustomImportField(IEntityFields fieldsToFetch, ITransaction containingTransaction, System.Int32 rowID)
		{
			// The state is set to Fetched before the query runs, even if no row is found. A
			// missing rowID leaves whatever values the fields held, and the state still reads
			// Fetched. There is no null check here, so a null fieldsToFetch throws a
			// NullReferenceException on this line.
			fieldsToFetch.State = EntityState.Fetched;
			IPredicateExpression selectFilter = new PredicateExpression();
			// The field at index 0 is compared to rowID, which is what ties index 0 to the primary
			// key for every other method in this class.
			selectFilter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			// The result is written into the passed fields object itself rather than into a new
			// one, so the return value is the same reference the caller gave.
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, selectFilter);
			return fieldsToFetch;
		}


		/// <summary>Deletes an entity of type 'CustomImportField' using the fields objects passed in. Only the fields which represent the PK are used for deletion.</summary>
		/// <param name="fields">Fields containing the values of the primary key fields of the entity to delete</param>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="deleteRestriction">Filter to limit the to-delete rows by this query.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool DeleteCustomImportField(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			IPredicateExpression extraDeleteRestriction = new PredicateExpression();
			// The key value held in fields[0] selects the row. With a null restriction only the
			// key decides, and a missing row gives false rather than an exception.
			extraDeleteRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(deleteRestriction!=null)
			{
				// The extra restriction is ANDed, so it can only shrink the delete, for example a
				// concurrency check that makes the delete affect 0 rows and return false.
				extraDeleteRestriction.AddWithAnd(deleteRestriction);
			}

			// The following type is a 1:n type and has customized logic. Therefore the delete action is sent to a separate
			// method call
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, extraDeleteRestriction)>0;

		}


		/// <summary>Retrieves in CollectionToFill the Entities of type 'CustomImportField' which are related via a relation of type '1:n' with the passed in CustomImportSource. If no objects are found, the collection will be empty on return.</summary>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="collectionToFill">Collection where the resulting Entities are to be placed in.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The retrieval query will return this number of items max.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resulting collection.</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the creation of the entities which will be used as element inside the collection to fill.</param>
		/// <param name="validatorToUse">A custom validator object which will be used during the saving of the entity. If a specific action is required on save or save, fill in this parameter.</param>
		/// <param name="filter">Extra filter to limit the resultset needs to be specified, or null if this filter is to be ignored</param>
		/// <param name="customImportSourceInstance">This entity is related to the entity to return by the PK field(s). Only entities related to this entity instance will be returned. Can be null. If null, this wil'll be ignored</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <remarks>When using derived entity types it can be the case the entities in the collection are of a derived type of the specified entity factory. Please use the entity factory belonging to the entity type you wish to get instances of if you intend to work with all entity fields of such a type.</remarks>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, CustomImportSourceEntityBase customImportSourceInstance)
		{
			//fill target fields collection with direct and indirect target fields specified in sortExpression and those in the input filter
			var targetFields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportFieldEntity);

			//create filter using referenced keys
			IPredicateExpression extraFilter = CreateFilterUsingForeignKeys(customImportSourceInstance, targetFields);

			//combine filters
			if(filter!=null)
			{
				// The caller's filter is ANDed after the source filter. With a null source and a
				// null filter, extraFilter stays empty and every row is returned, up to
				// maxNumberOfItemsToReturn.
				extraFilter.AddWithAnd(filter);
			}

			CreateAndRunMultiInstanceRetrievalQuery(targetFields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, extraFilter, validatorToUse);
			// True is returned whatever the query finds. An empty result only shows in the
			// collection, and query errors come out as exceptions, not as false.
			return true;
		}


		/// <summary>Retrieves in CollectionToFill the Entities of type 'CustomImportField' using a relation of type '1:n'. If no objects are found, the collection will be empty on return.</summary>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="collectionToFill">Collection where the resulting Entities are to be placed in.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The retrieval query will return this number of items max.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resulting collection.</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the creation of the entities which will be used as element inside the collection to fill.</param>
		/// <param name="validatorToUse">A custom validator object which will be used during the saving of the entity. If a specific action is required on save or save, fill in this parameter.</param>
		/// <param name="selectFilter">Extra filter to limit the resultset needs to be specified, or null if this filter is to be ignored</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <remarks>When using derived entity types it can be the case the entities in the collection are of a derived type of the specified entity factory. Please use the entity factory belonging to the entity type you wish to get instances of if you intend to work with all entity fields of such a type.</remarks>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			//fill target fields collection with direct and indirect target fields specified in sortExpression and those in the input filter
			var targetFields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportFieldEntity);

			// selectFilter may be null, and then every row is read, up to
			// maxNumberOfItemsToReturn.
			CreateAndRunMultiInstanceRetrievalQuery(targetFields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}


		/// <summary>Retrieves in CollectionToFill the Entities of type 'CustomImportField' using a relation of type '1:n'. If no objects are found, the collection will be empty on return.</summary>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="collectionToFill">Collection where the resulting Entities are to be placed in.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The retrieval query will return this number of items max.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resulting collection.</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the creation of the entities which will be used as element inside the collection to fill.</param>
		/// <param name="validatorToUse">A custom validator object which will be used during the saving of the entity. If a specific action is required on save or save, fill in this parameter.</param>
		/// <param name="selectFilter">Extra filter to limit the resultset needs to be specified, or null if this filter is to be ignored</param>
		/// <param name="relations">IRelationCollection instance which contains additional relations, which are to be used in the retrieval activity handled by the internal created DataAccessAdapter instance.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <remarks>When using derived entity types it can be the case the entities in the collection are of a derived type of the specified entity factory. Please use the entity factory belonging to the entity type you wish to get instances of if you intend to work with all entity fields of such a type.</remarks>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			//fill target fields collection with direct and indirect target fields specified in sortExpression and those in the input filter
			var targetFields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportFieldEntity);
			
			// create query using dynamic query engine
			CreateAndRunMultiInstanceRetrievalQuery(targetFields, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// The relations let the filter and sort refer to fields of joined entities. The rows
			// placed in the collection are still only CustomImportField rows.
			return true;
		}


		/// <summary>Retrieves in CollectionToFill the Entities of type 'CustomImportField' using a relation of type '1:n'</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The retrieval query will return this number of items max.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resulting collection.</param>
		/// <param name="selectFilter">Extra filter to limit the resultset needs to be specified, or null if this filter is to be ignored</param>
		/// <returns>A DataTable with the rows requested in the resultset or an empty DataTable if no Entities remained after filtering.</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			//fill target fields collection with direct and indirect target fields specified in sortExpression and those in the input filter
			var targetFields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportFieldEntity);

			//create query using dynamic query engine
			return CreateAndRunMultiRowRetrievalQuery(targetFields, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in CollectionToFill the Entities of type 'CustomImportField' using a relation of type '1:n'</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. The retrieval query will return this number of items max.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resulting collection.</param>
		/// <param name="selectFilter">Extra filter to limit the resultset needs to be specified, or null if this filter is to be ignored</param>
		/// <param name="relations">IRelationCollection instance which contains additional relations, which are to be used in the retrieval activity handled by the internal created DataAccessAdapter instance.</param>
		/// <returns>A DataTable with the rows requested in the resultset or an empty DataTable if no Entities remained after filtering.</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			//fill target fields collection with direct and indirect target fields specified in sortExpression and those in the input filter
			var targetFields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportFieldEntity);

			//create query using dynamic query engine
			return CreateAndRunMultiRowRetrievalQuery(targetFields, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>Deletes all entities which are related to the passed in related entity. </summary>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="customImportSourceInstance">CustomImportSource to use as a filter for the CustomImportField</param>
		/// <returns>the amount of affected rows</returns>
		public int DeleteMulti(ITransaction containingTransaction, CustomImportSourceEntityBase customImportSourceInstance)
		{
			//fill target fields collection with direct and indirect target fields specified in sortExpression and those in the input filter
			var targetFields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportFieldEntity);

			//create filter using referenced keys
			IPredicateExpression extraFilter = CreateFilterUsingForeignKeys(customImportSourceInstance, targetFields);

			// The following type is a 1:n type and has customized logic. Therefore the delete action is sent to a separate
			// method call
			return CreateAndRunDeleteQuery(targetFields[0], containingTransaction, extraFilter);

		}


		/// <summary>Deletes all entities of type 'CustomImportField' which are related to the passed in related entity according to a 1:n relation.</summary>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="deleteFilter">Extra filter to limit the to-delete rows by this query.</param>
		/// <returns>the amount of affected rows</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			//fill target fields collection with direct and indirect target fields specified in sortExpression and those in the input filter
			var targetFields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportFieldEntity);

			// create query using dynamic query engine
			
			// The following type is a 1:n type and has customized logic. Therefore the delete action is sent to a separate
			// method call
			return CreateAndRunDeleteQuery(targetFields[0], containingTransaction, deleteFilter);

		}


		/// <summary>Deletes all entities of type 'CustomImportField' which are related to the passed in related entity according to a 1:n relation.</summary>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="deleteFilter">Extra filter to limit the to-delete rows by this query.</param>
		/// <param name="relations">IRelationCollection instance which contains additional relations, which are to be used in the retrieval activity handled by the internal created DataAccessAdapter instance.</param>
		/// <returns>the amount of affected rows</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			//fill target fields collection with direct and indirect target fields specified in sortExpression and those in the input filter
			var targetFields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportFieldEntity);
			
			// create query using dynamic query engine
			
			// The following type is a 1:n type and has customized logic. Therefore the delete action is sent to a separate
			// method call
			return CreateAndRunDeleteQuery(targetFields[0], containingTransaction, deleteFilter, relations);

		}
		



		/// <summary>Updates all entities of type 'CustomImportField' which are related to the passed in related entity according to a 1:n relation, with the values in the passed in fields.</summary>
		/// <param name="fieldsWithNewValues">the fields objects containing the new values. Only the changed fields are updated</param>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="customImportSourceInstance">CustomImportSource required for filtering on entities of type 'CustomImportField'.</param>
		/// <returns>the amount of affected rows by the update action.</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, CustomImportSourceEntityBase customImportSourceInstance)
		{
			// This has no null check. A null fieldsWithNewValues throws a NullReferenceException
			// here. A clean fields object returns 0 without touching the database.
			if(!fieldsWithNewValues.IsDirty)
			{
				// 0 here means that nothing needed changing, not that no row matched. Callers see
				// the same number in both cases.
				return 0;
			}
			//fill target fields collection with direct and indirect target fields specified in sortExpression and those in the input filter
			var targetFields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportFieldEntity);

			//create filter using referenced keys
			IPredicateExpression extraFilter = CreateFilterUsingForeignKeys(customImportSourceInstance, targetFields);

			//create query using dynamic query engine
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, extraFilter);

		}
		


		/// <summary>Updates all entities of type 'CustomImportField' according to the passed in updateFilter, with the new values specified in fieldswithNewValues</summary>
		/// <param name="fieldsWithNewValues">Fields which hold the new values for the entities to be updated</param>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="updateFilter">Extra filter to limit the to-update rows by this query.</param>
		/// <returns>The amount of updated rows.</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// Only changed fields are written. A fields object with no changes gives 0 and runs no
			// query, even if updateFilter would match rows.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields which are changed, so nothing to update.
				return 0;
			}

			// create query using dynamic query engine
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);

		}


		/// <summary>Updates all entities of type 'CustomImportField' according to the passed in updateFilter, with the new values specified in fieldswithNewValues</summary>
		/// <param name="fieldsWithNewValues">Fields which hold the new values for the entities to be updated</param>
		/// <param name="containingTransaction">A transaction object that contains a database connection and transaction, used for making it possible to include this action in the transaction.</param>
		/// <param name="updateFilter">Extra filter to limit the to-update rows by this query.</param>
		/// <param name="relations">IRelationCollection instance which contains additional relations, which are to be used in the retrieval activity handled by the internal created DataAccessAdapter instance.</param>
		/// <returns>The amount of updated rows.</returns>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// With relations the update filter can refer to joined tables, but only
			// CustomImportField columns are set.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields which are changed, so nothing to update.
				return 0;
			}
			
			// create query using dynamic query engine
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);

		}


		

		/// <summary>Private method which creates and runs the delete query which handles 1:n deletes.</summary>
		/// <param name="fieldInTarget">Field in target for getting the target entity</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="deleteFilter">The delete filter.</param>
		/// <returns>The amount of rows affected.</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// The field passed in only marks which entity's table to delete from; the rows removed
			// depend entirely on deleteFilter. A null or empty filter targets every row in that
			// table.
			IActionQuery deleteDQ = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			// The count of affected rows is returned as is. DeleteCustomImportField turns it into
			// a bool with greater than 0, while DeleteMulti passes the number on.
			return base.ExecuteActionQuery(deleteDQ, containingTransaction);
		}



		/// <summary>Private method which creates and runs the delete query which handles 1:n deletes.</summary>
		/// <param name="fieldInTarget">Field in target for getting the target entity</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="deleteFilter">The delete filter.</param>
		/// <param name="relations">The relations needed to specify 1:n deletes.</param>
		/// <returns>The amount of rows affected.</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			// Relations allow the delete filter to refer to fields of related entities while rows
			// are removed only from the CustomImportField table.
			IActionQuery deleteDQ = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return base.ExecuteActionQuery(deleteDQ, containingTransaction);
		}



		/// <summary> Private method, which creates and runs the update query which handles the update action for all flavors of UpdateMulti</summary>
		/// <param name="fields">IEntityFields implementation with the field values to update to</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="updateFilter">The selection filter which is used for the update query</param>
		/// <returns>The amount of affected records.</returns>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// Only the changed fields in the object become SET columns. The filter alone decides
			// which rows change, so a null filter reaches every row.
			IActionQuery updateDQ = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return base.ExecuteActionQuery(updateDQ, containingTransaction);
		}

		/// <summary> Private method, which creates and runs the update query which handles the update action for all flavors of UpdateMulti</summary>
		/// <param name="fields">IEntityFields implementation with the field values to update to</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="updateFilter">The selection filter which is used for the update query</param>
		/// <param name="relations">The relations object which is used to perform multi-table updates. </param>
		/// <returns>The amount of affected records.</returns>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			IActionQuery updateDQ = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return base.ExecuteActionQuery(updateDQ, containingTransaction);
		}


		/// <summary>Private method which creates and runs the select statements for a single row to fetch</summary>
		/// <param name="fieldsToReturn">Fields to fetch</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="selectFilter">The filter to use</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// A limit of 0 together with null sort and null relations asks for no row cap. The
			// single-row execution below then reads just the first row returned into
			// fieldsToReturn.
			IRetrievalQuery selectDQ = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), 
																		selectFilter, 0, null, null);
			base.ExecuteSingleRowRetrievalQuery(selectDQ, containingTransaction, fieldsToReturn);
		}
		
		
		/// <summary>Private method which creates and runs the select query that places the resultset in the collection specified</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="collectionToFill">The collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="selectFilter">The selection filter which is used for the select query</param>
		/// <param name="validatorToUse">The validator to use.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			// Here maxNumberOfItemsToReturn is passed on unchanged as the row cap, and 0 means no
			// cap.
			IRetrievalQuery selectDQ = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), 
																		 selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The false flag is passed through to the base method unchanged. Entities are created
			// by entityFactoryToUse, so derived types can appear in the collection.
			base.ExecuteMultiRowRetrievalQuery(selectDQ, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// After loading, the filled collection is merged into the shared static
			// CustomImportFieldInstances collection. The cast means collectionToFill must be a
			// CustomImportFieldCollection, or an InvalidCastException is thrown, and it is thrown
			// after the rows have already been read.
			DbUtils.MergeInstancesCollection(CustomImportFieldInstances, (CustomImportFieldCollection)collectionToFill);
		}

		/// <summary>Private method which creates and runs the select query that places the resultset in the collection specified</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="containingTransaction">The containing transaction.</param>
		/// <param name="collectionToFill">The collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="selectFilter">The selection filter which is used for the select query</param>
		/// <param name="validatorToUse">The validator to use.</param>
		/// <param name="relations">The relations object which is used for multi-table queries. </param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			// create query using dynamic query engine
			IRetrievalQuery selectDQ = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 
																		 maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			// This flavor passes true after relations when building the select, whereas the
			// DataTable flavor passes false.
			base.ExecuteMultiRowRetrievalQuery(selectDQ, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The same merge into the shared instances collection follows, with the same cast
			// requirement on collectionToFill.
			DbUtils.MergeInstancesCollection(CustomImportFieldInstances, (CustomImportFieldCollection)collectionToFill);
		}
		
		
		/// <summary>Private method which creates and runs the select query used to return a datatable</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="selectFilter">The selection filter which is used for the select query</param>
		/// <returns>A filled DataTable with the requested resultset</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// A new connection is created rather than taken from a transaction. DataTable reads
			// therefore never see uncommitted changes made in a caller's transaction.
			IRetrievalQuery selectDQ = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, 
																		 maxNumberOfItemsToReturn, sortClauses, null);
			// A new data adapter is created for each call and fills the table. No rows gives an
			// empty DataTable, not null.
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectDQ, DbUtils.CreateDataAdapter());
		}

		/// <summary>Private method which creates and runs the select query used to return a datatable</summary>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="selectFilter">The selection filter which is used for the select query</param>
		/// <param name="relations">The relations object which is used for multi-table queries.</param>
		/// <returns>A filled DataTable with the requested resultset</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// Again a fresh connection is used, outside any transaction. The false flag here
			// differs from the true used when filling entity collections.
			IRetrievalQuery selectDQ = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, 
																		 maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectDQ, DbUtils.CreateDataAdapter());
		}

		/// <summary>Creates the filter using foreign keys.</summary>
		/// <param name="customImportSourceInstance">The custom import source instance, used as data to create the filter using the foreign key value.</param>
		/// <param name="fieldsToReturn">The fields to return, used to obtain the filter predicate.</param>
		/// <returns>An IPredicateExpression with the filter expression.</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(CustomImportSourceEntityBase customImportSourceInstance, IEntityFields fieldsToReturn)
		{
			// A new expression is returned on every call, so callers can AddWithAnd their own
			// filters to it without affecting other calls.
			IPredicateExpression returnFilter = new PredicateExpression();
			// A null source adds no predicate and the returned expression stays empty. Every
			// caller then runs without a source restriction: GetMulti reads all rows, DeleteMulti
			// deletes all rows and UpdateMulti updates all rows, limited only by any other filter
			// passed in.
			if(customImportSourceInstance!=null)
			{
				// The field at index 1 is matched against the owning source's RowID, so index 1
				// must stay the foreign key to CustomImportSource. The field at index 0 is used
				// everywhere else as the primary key.
				returnFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[1], ComparisonOperator.Equal, customImportSourceInstance.RowID));
			}
			// The result is never null, so callers can always call AddWithAnd on it.
			return returnFilter;
		}

		/// <summary>Creates the singleton to collection of CustomImportFieldInstances in the DBUtils class.</summary>
		public static CustomImportFieldCollection CustomImportFieldInstances =
					DbUtils.AddInstancesCollection(new CustomImportFieldCollection()) as CustomImportFieldCollection;
	}
}
