using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.RelationClasses;

using SD.LLBLGen.Pro.DQE.SqlServer;


namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// DAO class for the table 'AuditConsolidate'. 
	/// </summary>
	public class AuditConsolidateDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AuditConsolidateDAO"/> class.
		/// </summary>
		public AuditConsolidateDAO()
		{
		}




		/// <summary> Saves a passed in EntityFields object containing the field values for a new AuditConsolidate object. It also retrieves the values computed by the database (e.g. a GUID assigned to a field).</summary>
		/// <param name="fields">EntityFields object containing the field values to save the new AuditConsolidate object into the database</param>
		/// <param name="containingTransaction">A transaction object if the action has to be performed within a transaction or null if not.</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool AddAuditConsolidate(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The insert is built on the transaction's connection when one is given, so it commits
			// or rolls back together with that transaction.
			IActionQuery insertQuery = DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means the insert affected more than zero rows. Zero affected rows is
			// reported as false, not as an exception.
			bool success = base.ExecuteActionQuery(insertQuery, containingTransaction)>0;
			if(success)
			{
				// This copies values produced by the database, such as an identity or a default
				// value, back into the fields object. It runs only when at least one row was
				// inserted, so a failed insert leaves the fields as they were.
				insertQuery.ReflectOutputValuesInRelatedFields();
			}
			return success;
		}
		
		
		/// <summary> Updates the values of the fields set as changed in an active AuditConsolidate based on the specified EntityFields objects and based on the passed in filter.</summary>
		/// <param name="fields">EntityFields object containing the new field values to save for the row represented by the AuditConsolidate object</param>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool UpdateAuditConsolidate(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
            
			// if there are no fields set, no update is necessary.
			if(!fields.IsDirty)
			{
				// A fields object with no changed values never reaches the database, and the call
				// still counts as a success.
				return true;
			}
		    
			// default implementation filter
			IPredicateExpression updateRestriction = new PredicateExpression();
			// No explicit value is given, so the predicate compares the first field against the
			// value that field already holds. The first field is taken as the row key, so only the
			// row whose key matches the passed-in fields is updated.
			updateRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			return CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction)>0;
		}



		/// <summary> Updates the values of the fields set as changed in an active AuditConsolidate based on the specified EntityFields objects and based on the passed in filter.</summary>
		/// <param name="fields">EntityFields object containing the new field values to save for the row represented by the AuditConsolidate object</param>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not.</param>
		/// <param name="updateRestriction">Extra filter which has to be applied onto the update action. Can be null.</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool UpdateAuditConsolidate(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
            
			// if there are no fields set, no update is necessary.
			if(!fields.IsDirty)
			{
				// As above, nothing changed means no query is run, and true is returned even when
				// no matching row exists.
				return true;
			}
		    
			// default implementation filter
			IPredicateExpression deleteRestriction = new PredicateExpression();
			// The key comparison on the first field always comes first. The caller's restriction
			// can only narrow the update further; it can never widen it past that row.
			deleteRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// Add joins the caller's restriction with AND. A row must match both the key and the
			// extra restriction, or the update affects no rows and the method returns false.
			deleteRestriction.Add(updateRestriction);

			return CreateAndRunUpdateQuery(fields, containingTransaction, deleteRestriction)>0;
		}


		/// <summary> Fetches the entity from the database specified by the passed in primary key value.</summary>
		/// <param name="fieldsToFetch">the fields which have to be fetched. Only these fields will be fetched</param>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not.</param>
		/// <param name="rowID">Primary key of the AuditConsolidate to fill. Will be ignored if a prefetch path is active</param>
		/// <returns>Fetched EntityFields object.</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchAuditConsolidate(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, System.Int32 rowID)
		{
			// The state is marked as fetched before the query runs. The fields object is filled in
			// place and returned, so the caller receives the same instance it passed in.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			IPredicateExpression equalRestriction = new PredicateExpression();
			// The rowID is compared against the first field, so that field must be the primary key
			// of the table. If no row matches, the fields object is returned without values loaded
			// from the database.
			equalRestriction.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, equalRestriction);
			return fieldsToFetch;
		}

		
		
		
		/// <summary> Deletes an entity from the database specified by the passed in EntityFields reference.</summary>
		/// <param name="fields">EntityFields object containing the field values for the AuditConsolidate instance to delete from the persistent storage.</param>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not.</param>
		/// <param name="deleteRestriction">Optionally specified additional filter on the delete action.</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool DeleteAuditConsolidate(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			IPredicateExpression equalRestriction = new PredicateExpression();
			// As in the update, no value is given, so the predicate uses the key value already
			// held by the first field. The delete is limited to that one row.
			equalRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(deleteRestriction != null)
			{
				// The extra restriction is joined with AND, so it can only narrow the delete. When
				// no extra restriction is passed, the key comparison alone decides which row is
				// removed.
				equalRestriction.AddWithAnd(deleteRestriction);
			}
			// Only the first field is passed here. It identifies the target table, and the filter
			// built above carries the actual row restriction.
			return (CreateAndRunDeleteQuery(fields[0], containingTransaction, equalRestriction)>0);
		}


		/// <summary> Retrieves in the calling AuditConsolidateCollection object all AuditConsolidate objects.</summary>
		/// <param name="containingTransaction">A transaction object if the action has to be performed within a transaction or null if not.</param>
		/// <param name="collectionToFill">AuditConsolidateCollection to fill with the entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order (and/or paging, see class ResultsetFields) of the retrieved elements. Pass null if no sort-order / paging specification is needed.</param>
		/// <param name="entityFactoryToUse">Factory to generate the necessary entities.</param>
		/// <param name="validatorToUse">The validator object used to validate an entity. Pass null if no validator has to be used.</param>
		/// <param name="selectFilter">Field based predicate which will be used as a filter on the rows in the table which will be mapped to entities returned in the collection passed into this factory. Pass null if no filter is needed.</param>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A fresh fields object describing every field of the entity is built for each call,
			// so all columns are selected.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AuditConsolidateEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// This always returns true once the fetch completes; failures surface as exceptions
			// rather than as false. An empty result leaves the collection without new entities.
			return true;
		}


		/// <summary> Retrieves in the calling AuditConsolidateCollection object all AuditConsolidate objects</summary>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not.</param>
		/// <param name="collectionToFill">AuditConsolidateCollection to fill with the entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order (and/or paging, see class ResultsetFields) of the retrieved elements. Pass null if no sort-order / paging specification is needed.</param>
		/// <param name="entityFactoryToUse">Factory to generate the necessary entities.</param>
		/// <param name="validatorToUse">The validator object used to validate an entity. Pass null if no validator has to be used.</param>
		/// <param name="selectFilter">Field based predicate which will be used as a filter on the rows in the table which will be mapped to entities returned in the collection passed into this factory. Pass null if no filter is needed.</param>
		/// <param name="relations">RelationCollection with the relations to walk to construct the requested resultset. Use RelationFactory class to create elements for the collection, or use the predefined sets in RelationCollection.</param>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AuditConsolidateEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Same as the overload above: true is returned unconditionally, and the relations are
			// walked so the filter can refer to related tables.
			return true;
		}
		
		
		/// <summary>
		/// Retrieves in the calling AuditConsolidateCollection object all AuditConsolidate objects
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order (and/or paging, see class ResultsetFields) of the retrieved elements. Pass null if no sort-order / paging specification is needed.</param>
		/// <param name="selectFilter">Field based predicate which will be used as a filter on the rows in the table which will be mapped to entities returned in the collection passed into this factory. Pass null if no filter is needed.</param>
		/// <returns>a dataTable containing the resultset of the elements requested</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// create required entityfields object
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AuditConsolidateEntity);
            // The data table variant takes no transaction parameter. Its query therefore always
            // runs outside the caller's transaction.
            return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}


		/// <summary> Retrieves in the calling AuditConsolidateCollection object all AuditConsolidate objects</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order (and/or paging, see class ResultsetFields) of the retrieved elements. Pass null if no sort-order / paging specification is needed.</param>
		/// <param name="selectFilter">Field based predicate which will be used as a filter on the rows in the table which will be mapped to entities returned in the collection passed into this factory. Pass null if no filter is needed.</param>
		/// <param name="relations">RelationCollection with the relations to walk to construct the requested resultset. Use RelationFactory class to create elements for the collection, or use the predefined sets in RelationCollection.</param>
		/// <returns>a dataTable containing the resultset of the elements requested</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// create required entityfields object
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AuditConsolidateEntity);
			return CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}





		/// <summary> Deletes entities from the database specified by the passed in filter in <i>deleteFilter</i> and optionally specified additional filter.</summary>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not</param>
		/// <param name="deleteFilter">Extra filter which has to be applied onto the delete action. Has to contain a value.</param>
		/// <returns>The amount of rows affected by the query</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			IEntityFields fieldsInTarget = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AuditConsolidateEntity);
			// The first field serves only to name the target table, and the filter decides which
			// rows are removed. The return value is the number of deleted rows, which may be zero.
			return CreateAndRunDeleteQuery(fieldsInTarget[0], containingTransaction, deleteFilter);
		}


		/// <summary> Deletes entities from the database specified by the passed in filter in <i>deleteFilter</i> and optionally specified additional filter.</summary>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not</param>
		/// <param name="deleteFilter">Extra filter which has to be applied onto the delete action. Has to contain a value.</param>
		/// <param name="relations">RelationCollection with the relations to walk to construct the requested resultset. Use RelationFactory class to create elements for the collection, or use the predefined sets in RelationCollection</param>
		/// <returns>The amount of rows affected by the query</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IEntityFields fieldsInTarget = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AuditConsolidateEntity);
			// As above, but the relations let the delete filter refer to fields of related tables.
			return CreateAndRunDeleteQuery(fieldsInTarget[0], containingTransaction, deleteFilter, relations);
		}



		/// <summary>Updates entities from the database. Both the fields with the new values and the filter are specified via an EntityFields object</summary>
		/// <param name="fieldsWithNewValues">EntityFields object containing the new field values to save for the row(s) represented by the AuditConsolidate objects, which fields are to be used in the filter and which are to be used in the filter. Field values set to 'SetToNull' are saved as NULL values. Field values which are not set or primary key or concurrency fields are skipped</param>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not</param>
		/// <param name="updateFilter">Filter specifying the where clause. If left empty all rows will be updated</param>
		/// <returns>The amount of rows affected by the query</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// if there are no fields set, no update is necessary.
			if(!fieldsWithNewValues.IsDirty)
			{
				// The bulk update reports zero affected rows when nothing is dirty. A caller
				// cannot tell this case apart from an update whose filter matched no rows.
				return 0;
			}
			
			// Only fields marked as changed are written. The filter alone decides which rows are
			// touched, so passing no filter updates every row in the table.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}


		/// <summary>Updates entities from the database. Both the fields with the new values and the filter are specified via an EntityFields object</summary>
		/// <param name="fieldsWithNewValues">EntityFields object containing the new field values to save for the row(s) represented by the AuditConsolidate objects, which fields are to be used in the filter and which are to be used in the filter. Field values set to 'SetToNull' are saved as NULL values. Field values which are not set or primary key or concurrency fields are skipped</param>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not</param>
		/// <param name="updateFilter">Filter specifying the where clause. If left empty all rows will be updated</param>
		/// <param name="relations">RelationCollection with the relations to walk to construct the requested resultset. Use RelationFactory class to create elements for the collection, or use the predefined sets in RelationCollection</param>
		/// <returns>The amount of rows affected by the query</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// if there are no fields set, no update is necessary.
			if(!fieldsWithNewValues.IsDirty)
			{
				// Same rule as the overload without relations: no changed fields means no query
				// and a result of zero.
				return 0;
			}
			
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}
		
		
		#region Private Methods


		/// <summary>
		/// Creates the and run the delete query.
		/// </summary>
		/// <param name="fieldInTarget">Field in the target table to filter on</param>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not</param>
		/// <param name="deleteFilter">Filter for the delete action.</param>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// When a transaction is given, its connection is used so the delete takes part in that
			// transaction. Otherwise a connection is picked without one.
			IActionQuery deleteQuery = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return base.ExecuteActionQuery(deleteQuery, containingTransaction);
		}


		/// <summary>
		/// Creates the and run the delete query.
		/// </summary>
		/// <param name="fieldInTarget">Field in the target table to filter on</param>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not</param>
		/// <param name="deleteFilter">Filter for the delete action.</param>
		/// <param name="relations">RelationCollection with the relations to walk to construct the requested resultset. Use RelationFactory class to create elements for the collection, or use the predefined sets in RelationCollection</param>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IActionQuery deleteQuery = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return base.ExecuteActionQuery(deleteQuery, containingTransaction);
		}


		/// <summary>Creates the and run the update query.</summary>
		/// <param name="fields">Fields containing all the field information.</param>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not</param>
		/// <param name="updateFilter">Filter to update action.</param>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// The connection follows the transaction in the same way, so an update inside a
			// transaction is committed or rolled back with it.
			IActionQuery updateQuery = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return base.ExecuteActionQuery(updateQuery, containingTransaction);
		}


		/// <summary>Creates the and run the update query.</summary>
		/// <param name="fields">Fields containing all the field information.</param>
		/// <param name="containingTransaction">A transaction object if the action has to performed within a transaction or null if not</param>
		/// <param name="updateFilter">Filter to update action.</param>
		/// <param name="relations">RelationCollection with the relations to walk to construct the requested resultset. Use RelationFactory class to create elements for the collection, or use the predefined sets in RelationCollection</param>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IActionQuery updateQuery = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return base.ExecuteActionQuery(updateQuery, containingTransaction);
		}


		/// <summary>Creates the and run the single instance retrieval query.</summary>
		/// <param name="fieldsToReturn">The fields to return. These will be supplied with their values from the database.</param>
		/// <param name="containingTransaction">The transaction object to use, or null if no transaction is to be used.</param>
		/// <param name="selectFilter">Filter to use for the query.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// The 0 for the item limit and the null sort clause mean no row limit and no ordering.
			// A single-row fetch relies on the filter alone to select its row.
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction),
				selectFilter, 0, null, null);
			base.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}


		/// <summary>Creates the and run multiple instance retrieval query.</summary>
		/// <param name="fieldsToReturn">The fields to return. These will be supplied with their values from the database.</param>
		/// <param name="containingTransaction">The transaction object to use, or null if no transaction is to be used.</param>
		/// <param name="collectionToFill">The collection to fill with entities</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="selectFilter">Filter to use for the query.</param>
		/// <param name="validatorToUse">The validator object to use, or null if no validator is to be used.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
													SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, 
													SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
													SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), 
				selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The fetched rows are turned into entities by the given factory and added to the
			// caller's collection. The optional validator is attached to each entity created here.
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Merge to existing instances in the static collection
			DbUtils.MergeInstancesCollection(AuditConsolidateInstances, (AuditConsolidateCollection)collectionToFill);
		}


		/// <summary>Creates the and run multiple instance retrieval query.</summary>
		/// <param name="fieldsToReturn">The fields to return. These will be supplied with their values from the database.</param>
		/// <param name="containingTransaction">The transaction object to use, or null if no transaction is to be used.</param>
		/// <param name="collectionToFill">The collection to fill with entities</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="selectFilter">Filter to use for the query.</param>
		/// <param name="validatorToUse">The validator object to use, or null if no validator is to be used.</param>
		/// <param name="relations">RelationCollection with the relations to walk to construct the requested resultset. Use RelationFactory class to create elements for the collection, or use the predefined sets in RelationCollection</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, 
													SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, 
													SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
													SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse,
													SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), 
				selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Merge to existing instances in the static collection
			DbUtils.MergeInstancesCollection(AuditConsolidateInstances, (AuditConsolidateCollection)collectionToFill);
		}


		/// <summary>Creates the and run the multi rows retrieval query.</summary>
		/// <param name="fieldsToReturn">The fields to return. These will be supplied with their values from the database.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="selectFilter">Filter to use for the query.</param>
		/// <returns>a dataTable containing the fetched rows.</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, 
								long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// This query opens its own connection and takes no transaction. It is not enlisted in
			// any transaction a caller may hold.
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(),
				selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The rows come back as a plain DataTable filled through a data adapter. No entities
			// are created, and the shared instance cache is not updated.
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, DbUtils.CreateDataAdapter());
		}


		/// <summary>Creates the and run the multi rows retrieval query.</summary>
		/// <param name="fieldsToReturn">The fields to return. These will be supplied with their values from the database.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="selectFilter">Filter to use for the query.</param>
		/// <param name="relations">RelationCollection with the relations to walk to construct the requested resultset. Use RelationFactory class to create elements for the collection, or use the predefined sets in RelationCollection</param>
		/// <returns>a dataTable containing the fetched rows.</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, 
								long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter,
								SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(),
				selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			// As above, this runs on a new connection outside any transaction, returns a
			// DataTable, and leaves the instance cache untouched.
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, DbUtils.CreateDataAdapter());
		}
		#endregion
		
		#region Class Member Declarations
		/// <summary>
		/// Collection which holds all the instantiated entity objects in memory. Used for Query Cache management.
		/// </summary>
		public  static LORBEFEN.CollectionClasses.AuditConsolidateCollection AuditConsolidateInstances = DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.AuditConsolidateCollection()) as AuditConsolidateCollection;
		#endregion
	}
                
}
