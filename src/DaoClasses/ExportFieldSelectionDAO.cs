///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 4.2
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
///////////////////////////////////////////////////////////////
using System;
using System.Data;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.DaoClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>DAO class for the table 'ExportFieldSelection'. All custom DAO logic which has to be targeted for 'ExportFieldSelection' should go into this class.</summary>
	public class ExportFieldSelectionDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public ExportFieldSelectionDAO()
		{
		}
		
		/// <summary>Inserts into the persistent storage the data present in the passed fields collection. Optionally returns the newly inserted values (in case of identity/serial/auto-generated fields).</summary>
		/// <param name="containingTransaction">The transaction the insert has to take place in. If not null, fields are not committed to the persistent storage. Can be null.</param>
		/// <param name="fields">Fields to insert in the persistent storage.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool AddExportFieldSelection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The connection comes from the transaction when there is one, so the insert joins it
			// and is only stored when that transaction commits.
			SD.LLBLGen.Pro.ORMSupportClasses.IActionQuery sqlCommand = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means at least one row was inserted; a return of false leaves the output
			// values in fields untouched.
			bool toReturn = (this.ExecuteActionQuery(sqlCommand, containingTransaction) > 0);
			if(toReturn)
			{
 				((SD.LLBLGen.Pro.ORMSupportClasses.IQuery)sqlCommand).ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}
		
		/// <summary>Updates in the persistent storage the data present in the passed fields collection.</summary>
		/// <param name="containingTransaction">The transaction the update has to take place in. If not null, fields are not committed to the persistent storage. Can be null.</param>
		/// <param name="fields">Fields to update in the persistent storage. These contain the entity to update.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool UpdateExportFieldSelection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// An unchanged field set sends no query and still reports success, so true does not
			// prove that a row with this key exists.
			if(!fields.IsDirty)
			{
				return true;
			}
			
			IPredicateExpression updateRestriction = new PredicateExpression();
			// No value is given, so the predicate compares field 0 with the value that field
			// currently holds; field 0 is the key, as in FetchExportFieldSelection, which limits
			// the UPDATE to the one row whose key is in fields.
			updateRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// False means no row matched the key, for example when the row was removed since it
			// was read.
			return (this.CreateAndRunUpdateQuery(fields, containingTransaction, updateRestriction)>0);
		}
		
		/// <summary>Updates in the persistent storage the data present in the passed fields collection using an custom filter.</summary>
		/// <param name="containingTransaction">The transaction the update has to take place in. If not null, the query isn't executed using this transaction. Can be null.</param>
		/// <param name="fields">Fields to update in the persistent storage. Filter is used to update field which meet the filter's criteria.</param>
		/// <param name="updateRestriction">Predicate expression instance which holds the filter to update entities</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool UpdateExportFieldSelection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Same shortcut as the other overload: nothing dirty means no query and true, whatever
			// updateRestriction says.
			if(!fields.IsDirty)
			{
				return true;
			}

			IPredicateExpression actualUpdateRestriction = new PredicateExpression();
			// The key restriction always comes first, so the caller's filter can only narrow the
			// update to the same row and never widen it to other rows.
			actualUpdateRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			// Add is used without an operator; together with the key predicate this forms one
			// expression, and the row is updated only when both match.
			actualUpdateRestriction.Add(updateRestriction);
			return (this.CreateAndRunUpdateQuery(fields, containingTransaction, actualUpdateRestriction)>0);
		}

		/// <summary>Fetches the entity from the persistent storage given the pk values of that entity. </summary>
		/// <param name="containingTransaction">The transaction the fetch query has to run in. If specified, it will be used to execute the query. If specified, the connection has to be open, and after the fetch action (by caller's choice) it will be left open with an active transaction</param>
		/// <param name="fieldsToFetch">The fields in which data will have to be fetched</param>
		/// <param name="rowID">The value of the pk field, of type int, uniquely identifying the row to fetch.</param>
		/// <returns>The fetched fields</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields FetchExportFieldSelection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToFetch, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, int rowID)
		{
			// The state is set to Fetched before the query runs, so it stays Fetched even when no
			// row matches rowID; callers cannot use the state alone to tell whether the row was
			// found.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			IPredicateExpression restriction = null;
			restriction = new PredicateExpression();
			// rowID is compared with field 0, the key field; fieldsToFetch must not be null,
			// because it is used here without a check.
			restriction.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, restriction);
			return fieldsToFetch;
		}


		/// <summary>Deletes from the persistent storage the row described by the filter </summary>
		/// <param name="containingTransaction">The transaction the delete has to be executed in. If specified, it will be used to execute the query. If specified, the connection has to be open, and after the fetch action (by caller's choice) it will be left open with an active transaction</param>
		/// <param name="fields">An IEntityFields implementation which represents the row to delete.</param>
		/// <param name="deleteRestriction">Filter to select the row to delete.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool DeleteExportFieldSelection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			IPredicateExpression actualDeleteRestriction = new PredicateExpression();
			// Restricts the DELETE to the row whose key equals the current value of field 0, so at
			// most one row is removed even when deleteRestriction is null.
			actualDeleteRestriction.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(deleteRestriction!=null)
			{
				// The extra filter is joined with AND, so it can only prevent the delete of the
				// keyed row, never add rows; with no match the count is 0 and false is returned.
				actualDeleteRestriction.AddWithAnd(deleteRestriction);
			}
			
			int amountOfRowsAffected = this.CreateAndRunDeleteQuery(fields[0], containingTransaction, actualDeleteRestriction);
			return (amountOfRowsAffected>0);
		}
		
		
		/// <summary>Retrieves in the calling ExportFieldSelectionCollection object all ExportFieldSelectionEntity objects which are stored in the persistent storage</summary>
		/// <param name="containingTransaction">The transaction the fetch action has to run in. If specified, it will be used to execute the query. If specified, the connection has to be open, and after the fetch action (by caller's choice) it will be left open with an active transaction</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Pass null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The IEntityFactory implementation to use.</param>
		/// <param name="validatorToUse">Validator to use for validation of fields during the fetch.</param>
		/// <param name="selectFilter">Criteria to filter the resultset. Can be null.</param>
		/// <returns>true if the action succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A fresh field set for the entity is built for each call, so the select lists every
			// field of ExportFieldSelection.
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExportFieldSelectionEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always true; an error during the fetch comes out as an exception, not as false.
			return true;
		}
		
		
		/// <summary>Retrieves in the calling ExportFieldSelectionCollection object all ExportFieldSelectionEntity objects which are stored in the persistent storage, using the specified relations</summary>
		/// <param name="containingTransaction">The transaction the fetch action has to run in. If specified, it will be used to execute the query. If specified, the connection has to be open, and after the fetch action (by caller's choice) it will be left open with an active transaction</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Pass null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The IEntityFactory implementation to use.</param>
		/// <param name="validatorToUse">Validator to use for validation of fields during the fetch.</param>
		/// <param name="selectFilter">Criteria to filter the resultset. Can be null.</param>
		/// <param name="relations">The set of relations to use to execute the query. Must contain the relations necessary for the sort clauses and filter clauses. Is allowed to be empty but not null.</param>
		/// <returns>true if the action succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExportFieldSelectionEntity);
			// relations must not be null, even when it is empty.
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			// Always true, as in the overload without relations.
			return true;
		}
		

		/// <summary>Retrieves in a DataTable all ExportFieldSelectionEntity objects which are stored in the persistent storage</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Pass null if no sorting is required.</param>
		/// <param name="selectFilter">Criteria to filter the resultset. Can be null.</param>
		/// <returns>A DataTable with all items of type ExportFieldSelectionEntity fields.</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExportFieldSelectionEntity);
			// maxNumberOfItemsToReturn caps the row count; sortClauses and selectFilter may be
			// null for no order and no filter.
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		
		
		/// <summary>Retrieves in a DataTable all ExportFieldSelectionEntity objects which are stored in the persistent storage using the specified relations.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Pass null if no sorting is required.</param>
		/// <param name="selectFilter">Criteria to filter the resultset. Can be null.</param>
		/// <param name="relations">The set of relations to use to execute the query. Must contain the relations necessary for the sort clauses and filter clauses. Is allowed to be empty but not null.</param>
		/// <returns>A DataTable with all items of type ExportFieldSelectionEntity fields.</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExportFieldSelectionEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes from the persistent storage the data which has to be modified by the specified actionquery based on the filter specified per type</summary>
		/// <param name="containingTransaction">The transaction the delete has to run in. If specified, it will be used to execute the query. If specified, the connection has to be open, and after the fetch action (by caller's choice) it will be left open with an active transaction</param>
		/// <param name="deleteFilter">Criteria to filter the query, can be null.</param>
		/// <returns>The amount of rows affected in the persistent storage by this query.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			IEntityFields fieldsInResultset = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExportFieldSelectionEntity);
			// Field 0 only names the target table for the DELETE; a null deleteFilter removes
			// every row in the table.
			return this.CreateAndRunDeleteQuery(fieldsInResultset[0], containingTransaction, deleteFilter);
		}


		/// <summary>Deletes from the persistent storage the data which has to be modified by the specified actionquery based on the filter specified per type, where joined tables are also used to limit which data is to be deleted</summary>
		/// <param name="containingTransaction">The transaction the delete has to run in. If specified, it will be used to execute the query. If specified, the connection has to be open, and after the fetch action (by caller's choice) it will be left open with an active transaction</param>
		/// <param name="deleteFilter">Criteria to filter the rows which are to be deleted, can be null.</param>
		/// <param name="relations">The set of relations to use to execute the query. Must contain the details about all relations used in the filters.</param>
		/// <returns>The amount of rows affected in the persistent storage by this query.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IEntityFields fieldsInResultset = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExportFieldSelectionEntity);
			// The relations must cover every other table the filter refers to, or the query cannot
			// be built.
			return this.CreateAndRunDeleteQuery(fieldsInResultset[0], containingTransaction, deleteFilter, relations);
		}

		
		/// <summary>Updates in the persistent storage the values in the specified fields collection where the filter specified per type gives the rows which are to be updated</summary>
		/// <param name="containingTransaction">The transaction the update has to run in. If specified, it will be used to execute the query. If specified, the connection has to be open, and after the fetch action (by caller's choice) it will be left open with an active transaction</param>
		/// <param name="updateFilter">Criteria to filter the query, can be null.</param>
		/// <param name="fieldsWithNewValues">The fields with their new values.</param>
		/// <returns>The amount of rows affected in the persistent storage by this query.</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// With no dirty field there is nothing to SET, so no query runs and 0 rows are
			// reported.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}

			// A null updateFilter puts no restriction on the UPDATE, so every row in the table
			// gets the new values.
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}


		/// <summary>Updates in the persistent storage the values in the specified fields collection where the filter specified per type gives the rows which are to be updated, where joined tables are also used to limit which data is to be updated</summary>
		/// <param name="containingTransaction">The transaction the update has to run in. If specified, it will be used to execute the query. If specified, the connection has to be open, and after the fetch action (by caller's choice) it will be left open with an active transaction</param>
		/// <param name="updateFilter">Criteria to filter the rows which are to be updated, can be null.</param>
		/// <param name="relations">The set of relations to use to execute the query. Must contain the details about all relations used in the filters.</param>
		/// <param name="fieldsWithNewValues">The fields with their new values.</param>
		/// <returns>The amount of rows affected in the persistent storage by this query.</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Same as the other overload: no dirty field means no query and 0.
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}


		/// <summary>Creates, executes and returns the affected rows of the query by the passed in information.</summary>
		/// <param name="fieldInTarget">Field which holds the target entity. Needed for the dynamic query creation.</param>
		/// <param name="containingTransaction">The containingTransaction.</param>
		/// <param name="deleteFilter">The delete filter.</param>
		/// <returns>amount of rows affected by the action query</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// Runs on the transaction's connection when one is given, otherwise on a connection
			// chosen by DbUtils.
			IActionQuery sqlCommand = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return this.ExecuteActionQuery(sqlCommand, containingTransaction);
		}
		
		
		/// <summary>Creates, executes and returns the affected rows of the query by the passed in information</summary>
		/// <param name="fieldInTarget">Field which holds the target entity. Needed for the dynamic query creation.</param>
		/// <param name="containingTransaction">The containingTransaction.</param>
		/// <param name="deleteFilter">The delete filter.</param>
		/// <param name="relations">The relations required in the filter.</param>
		/// <returns>amount of rows affected by the action query</returns>
		private int CreateAndRunDeleteQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityField fieldInTarget, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IActionQuery sqlCommand = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
 			return this.ExecuteActionQuery(sqlCommand, containingTransaction);
		}
		
		
		/// <summary>Creates, executes and returns the affected rows of the query by the passed in information.</summary>
		/// <param name="fields">The fields with the values to update.</param>
		/// <param name="containingTransaction">The containingTransaction.</param>
		/// <param name="updateFilter">The update filter.</param>
		/// <returns>amount of rows affected by the action query</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// The returned count is the number of rows the UPDATE changed; callers treat 0 as
			// failure.
			IActionQuery sqlCommand = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return this.ExecuteActionQuery(sqlCommand, containingTransaction);
		}


		/// <summary>Creates, executes and returns the affected rows of the query by the passed in information.</summary>
		/// <param name="fields">The fields with the values to update.</param>
		/// <param name="containingTransaction">The containingTransaction.</param>
		/// <param name="updateFilter">The update filter.</param>
		/// <param name="relations">The relations required in the filter.</param>
		/// <returns>amount of rows affected by the action query</returns>
		private int CreateAndRunUpdateQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IActionQuery sqlCommand = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
 			return this.ExecuteActionQuery(sqlCommand, containingTransaction);
		}

		/// <summary>Creates and executes the single row retrieval query by the passed in information, filling the passed in fields.</summary>
		/// <param name="fieldsToReturn">The fields to retrieve from the persistent storage.</param>
		/// <param name="containingTransaction">The containingTransaction.</param>
		/// <param name="selectFilter">The select filter.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A limit of 0 with no sort and no relations; the key filter is expected to select at
			// most one row.
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			this.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}


		/// <summary>Creates, executes and returns the filled entity collection by the passed in information</summary>
		/// <param name="fieldsToReturn">The fields to retrieve from the persistent storage.</param>
		/// <param name="containingTransaction">The containingTransaction.</param>
		/// <param name="collectionToFill">The collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort operators.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="validatorToUse">The validator to use.</param>
		/// <param name="selectFilter">The select filter.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 
								maxNumberOfItemsToReturn, sortClauses, null);
			// The false argument is passed to the base fetch unchanged, in both entity-fetch
			// overloads.
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The fetched entities are merged into the shared static ExportFieldSelectionInstances
			// collection, so the cast requires collectionToFill to be an
			// ExportFieldSelectionCollection; any other IEntityCollection throws
			// InvalidCastException here, after the query has already run and filled the
			// collection.
			DbUtils.MergeInstancesCollection(ExportFieldSelectionInstances, (LORBEFEN.CollectionClasses.ExportFieldSelectionCollection)collectionToFill);
		}
		
		
		/// <summary>Creates, executes and returns the filled entity collection by the passed in information, using the relations specified</summary>
		/// <param name="fieldsToReturn">The fields to retrieve from the persistent storage.</param>
		/// <param name="containingTransaction">The containingTransaction.</param>
		/// <param name="collectionToFill">The collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort operators.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="validatorToUse">The validator to use.</param>
		/// <param name="selectFilter">The select filter.</param>
		/// <param name="relations">The relations.</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 
								maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same merge as the overload without relations: collectionToFill must be an
			// ExportFieldSelectionCollection, or the cast throws after the rows are already
			// loaded.
			DbUtils.MergeInstancesCollection(ExportFieldSelectionInstances, (LORBEFEN.CollectionClasses.ExportFieldSelectionCollection)collectionToFill);
		}


		/// <summary>Creates, executes and returns the filled DataTable by the passed in information.</summary>
		/// <param name="fieldsToReturn">The fields to retrieve from the persistent storage.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort operators.</param>
		/// <param name="selectFilter">The select filter.</param>
		/// <returns>Filled datatable</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A new connection is created here instead of one taken from a transaction, so
			// DataTable reads never see uncommitted changes made inside a caller's open
			// transaction.
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, DbUtils.CreateDataAdapter());	
		}
		
		
		/// <summary>Creates, executes and returns the filled DataTable by the passed in information, using the relations specified</summary>
		/// <param name="fieldsToReturn">The fields to retrieve from the persistent storage.</param>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort operators.</param>
		/// <param name="selectFilter">The select filter.</param>
		/// <param name="relations">The relations.</param>
		/// <returns>Filled datatable</returns>
		private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Like the overload without relations, this reads on its own new connection, outside
			// any caller transaction.
			IRetrievalQuery selectQuery = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, DbUtils.CreateDataAdapter());	
		}

		/// <summary>Class member which is used when the DAO classes are re-used in Adapter.</summary>
		public static LORBEFEN.CollectionClasses.ExportFieldSelectionCollection ExportFieldSelectionInstances = DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.ExportFieldSelectionCollection()) as LORBEFEN.CollectionClasses.ExportFieldSelectionCollection;
	}
}
