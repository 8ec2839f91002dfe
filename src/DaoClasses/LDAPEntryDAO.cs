///////////////////////////////////////////////////////////////
// This is generated code.
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 4.1
// Code is generated on: 11-Mar-21 12:51:34 PM
// Code is generated using templates: SQL Server Specific Templates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;
using System.Data;
using System.Data.SqlTypes;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.CollectionClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// Generic DAO implementation for the LDAPEntryEntity. Refer to the general DaoBase class which is implemented by this DAO for further method descriptions.
	/// </summary>
	public class LDAPEntryDAO : DaoBase
	{
		/// <summary>
		/// Current inmemory instances of this type</summary>
		public static LORBEFEN.CollectionClasses.LDAPEntryCollection LDAPEntryInstances = LORBEFEN.HelperClasses.DbUtils.AddInstancesCollection(new LORBEFEN.CollectionClasses.LDAPEntryCollection())  as LORBEFEN.CollectionClasses.LDAPEntryCollection;

		/// <summary>
		/// CTor
		/// </summary>
		public LDAPEntryDAO() : base()
		{
		}

			
		#region InsertMethods

		/// <summary>
		/// Adds a new entity of type 'LDAPEntry' to the persistent storage.
		/// <br/><br/>Important: after using this method the fields of the passed fields object will be read to refresh the values in the fields which were changed by the database. For example, an autoincrement field in the entity will have its actual value set in its corresponding field. 
		/// </summary>
		/// <param name="fields">Fields object which has to contain the field values to add to the persistent storage.</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <returns>True if the action succeeded, false otherwise.</returns> 
		/// <exception cref="System.ArgumentNullException">Thrown when a required value is not specified for a non-null field.</exception>
		/// <exception cref="System.ArgumentNullException">Thrown when fields is null.</exception>
		public bool AddLDAPEntry(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// The connection follows the transaction when one is given, so the insert joins that
			// transaction's connection.
			IActionQuery insertQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateInsertDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction));
			
			// ExecuteActionQuery returns the number of affected rows. A value greater than zero
			// counts as success.
			bool success = base.ExecuteActionQuery(insertQuery, containingTransaction) > 0;
			if(success)
			{
				// Output values, such as an identity key the database generated, are written back
				// into the fields only after the insert succeeds. A failed insert leaves the
				// fields as they were.
				insertQuery.ReflectOutputValuesInRelatedFields();
			}

			return success;
		}

		#endregion
		

			
		#region UpdateMethods
		/// <summary>
		/// Updates an existing entity of type 'LDAPEntry' to the persistent storage. The entity is matched on its primary key field(s). If the field isn't dirty, no update is performed
		/// </summary>
		/// <param name="fields">Fields object which has to contain the field values to update the entity with in the persistent storage.</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <returns>True if the action succeeded, false otherwise.</returns> 
		/// <exception cref="System.ArgumentNullException">Thrown when fields is null.</exception>
        public bool UpdateLDAPEntry(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// Unchanged fields produce no SQL. The method reports true, so a caller cannot tell a
			// skipped update from one that ran.
			if(!fields.IsDirty)
			{
				// no changes, no need to update
				return true;
			}

			IPredicateExpression filter = new PredicateExpression();
			// Index 0 is used as the primary key field. The predicate gets no explicit value, so
			// it compares against the value held in that field. An update therefore touches at
			// most the row whose key is in fields.
			filter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
            // Success means at least one row changed. A key that matches no row, or a restriction
            // that fails, gives false.
            return this.CreateAndRunUpdateQuery(fields, containingTransaction, filter)>0;		
		}


		/// <summary>
		/// Updates an existing entity of type 'LDAPEntry' to the persistent storage. The entity is matched on its primary key field(s). If the field isn't dirty, no update is performed
		/// </summary>
		/// <param name="fields">Fields object which has to contain the field values to update the entity with in the persistent storage.</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="updateRestriction">Extra update restrictions to add to the update statement to be able to restrict the update even further.</param>
		/// <returns>True if the action succeeded, false otherwise.</returns> 
		/// <exception cref="System.ArgumentNullException">Thrown when fields is null.</exception>
        public bool UpdateLDAPEntry(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			// As in the overload above, fields with no changes return true without a query, and
			// updateRestriction is never looked at.
			if(!fields.IsDirty)
			{
				// no changes, no need to update
				return true;
			}

			IPredicateExpression filter = new PredicateExpression();
			// The key match comes first. The extra restriction is added after it, so it can only
			// narrow the row that the key already selected.
			filter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			filter.Add(updateRestriction);
            return this.CreateAndRunUpdateQuery(fields, containingTransaction, filter)>0;		
		}
		#endregion

		
			
		#region GetMethods

		/// <summary>
		/// Retrieves in the fieldCollection passed in, the fields which have to be read from the persistent storage for entity: 'LDAPEntry'. The fields will contain the values retrieved from the persistent storage after a successful call. For further details, see the base class.
		/// </summary>
		/// <returns>IEntityFields with the fields of this entity set to the value retrieved from persistent storage.</returns>
        public IEntityFields FetchLDAPEntry(IEntityFields fieldsToFetch, ITransaction containingTransaction, int rowID)
		{
			// set the state of the fields to 'fetch', this is a no-op if the fields collection is empty to begin with.
			fieldsToFetch.State = EntityState.Fetched;
			
			IPredicateExpression filter = new PredicateExpression();
			// Selects by field 0, the key, using rowID. The fields passed in are filled in place
			// and then returned.
			filter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			// The query is built with no row limit, no sort and no relations. A single matching
			// row is expected.
			this.CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			return fieldsToFetch;
		}
		#endregion


		#region DeleteMethods
		/// <summary>
		/// Delete an existing entity of type 'LDAPEntry' using a predicate expression for the filter
		/// </summary>
		/// <param name="fields">Fields object which is filled with a primary key value which is used to delete the matching row in the persistent storage.</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="deleteRestriction">Extra delete restrictions which are added to the complete delete filter expression.</param>
		/// <returns>True if the delete succeeded</returns>
		/// <exception cref="System.ArgumentNullException">Thrown when fields is null.</exception>
        public bool DeleteLDAPEntry(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if(fields==null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			IPredicateExpression filter = new PredicateExpression();
			// The delete is keyed on field 0 of the passed fields, so the fields must carry the
			// key value of the row to remove.
			filter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(deleteRestriction!=null)
			{
				// The restriction is joined with AND. If it does not hold for the keyed row,
				// nothing is deleted and the method returns false.
				filter.AddWithAnd(deleteRestriction);
			}

			// The result is true only when at least one row was removed. A key that matches no row
			// returns false rather than throwing.
			return this.CreateAndRunDeleteQuery(fields[0], containingTransaction, filter)>0;
		}
		#endregion


		#region GetMultiMethods

		/// <summary>
		/// Retrieves all entities of type 'LDAPEntryEntity' using a relation.<br/><br/>
		/// </summary>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved from the persistent storage.</param>
		/// <param name="maxNumberOfItemsToReturn">(optional) The maximum number of items the retrieval query should return. This can be used for paging.</param>
		/// <param name="sortClauses">(optional) Sort clauses. Use one or more of the extra classes available for this.</param>
		/// <param name="entityFactoryToUse">(optional)Specific FactoryClass object. The FactoryClasses available in the related Entities library for each entity can be used. When not specified, the factory will be fetched through code using reflection on the entity itself.</param>
		/// <param name="validatorToUse">Validator object for entity authentication. If not specified, an instance of CommonEntityValidator is used.</param>
		/// <param name="filter">(optional)Additional filter to limit the resultset.</param>
		/// <param name="lDAPTaskInstance">LDAP_Task for which related LDAP_Entry entities need to be retrieved</param>
		/// <returns>True if succeeded, false otherwise</returns>
        public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, LORBEFEN.EntityClasses.LDAPTaskEntityBase lDAPTaskInstance)
        {
	        IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.LDAPEntryEntity);
	        // The task filter is built first. The caller's filter is then ANDed onto it, so
	        // results always stay within the given task whenever a task is passed.
	        IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(lDAPTaskInstance, fieldsInResultset);
			if(filter!=null)
			{
				selectFilter.AddWithAnd(filter);
			}
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsInResultset, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// Always returns true. A failure surfaces as an exception from the query run, not as a
			// false result.
			return true;
        }

		/// <summary>
		/// Retrieves all entities of type 'LDAPEntryEntity' using a relation.<br/><br/>
		/// </summary>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved from the persistent storage.</param>
		/// <param name="maxNumberOfItemsToReturn">(optional) The maximum number of items the retrieval query should return. This can be used for paging.</param>
		/// <param name="sortClauses">(optional) Sort clauses. Use one or more of the extra classes available for this.</param>
		/// <param name="entityFactoryToUse">(optional)Specific FactoryClass object. The FactoryClasses available in the related Entities library for each entity can be used. When not specified, the factory will be fetched through code using reflection on the entity itself.</param>
		/// <param name="validatorToUse">Validator to use for authorization on entities being fetched.</param>
		/// <param name="selectFilter">(optional)Additional filter to limit the resultset.</param>
		/// <returns>True if succeeded, false otherwise</returns>
        public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
        {
	        IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.LDAPEntryEntity);
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsInResultset, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			// No task filter here. Only selectFilter limits the rows, and rows read are merged
			// into the shared instance collection.
			return true;
        }


		/// <summary>
		/// Retrieves all entities of type 'LDAPEntryEntity' using a relation.<br/><br/>
		/// </summary>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved from the persistent storage.</param>
		/// <param name="maxNumberOfItemsToReturn">(optional) The maximum number of items the retrieval query should return. This can be used for paging.</param>
		/// <param name="sortClauses">(optional) Sort clauses. Use one or more of the extra classes available for this.</param>
		/// <param name="entityFactoryToUse">(optional)Specific FactoryClass object. The FactoryClasses available in the related Entities library for each entity can be used. When not specified, the factory will be fetched through code using reflection on the entity itself.</param>
		/// <param name="validatorToUse">Validator to use for authorization on entities being fetched.</param>
		/// <param name="selectFilter">(optional)Additional filter to limit the resultset.</param>
		/// <param name="relations">Hierarchical relations collection to walk to retrieve the entity instances to fill collectionToFill with.</param>
		/// <returns>True if succeeded, false otherwise</returns>
        public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
        {
	        IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.LDAPEntryEntity);
			// The relations let selectFilter refer to fields of related entities through joins.
			this.CreateAndRunMultiInstanceRetrievalQuery(fieldsInResultset, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
        }


		/// <summary>
		/// Retrieves a data table with the dataset specified using the relations passed in. Use this method if you want to load untyped datasets in a datatable.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">(optional) The maximum number of items the retrieval query should return. This can be used for paging.</param>
		/// <param name="sortClauses">(optional) Sort clauses. Use one or more of the extra classes available for this.</param>
		/// <param name="selectFilter">(optional)Additional filter to limit the resultset.</param>
		/// <returns>the filled datatable with the resultset</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
	        IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.LDAPEntryEntity);
			// Data table reads take no transaction. They open their own connection and data
			// adapter.
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsInResultset, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		

		/// <summary>
		/// Retrieves a data table with the dataset specified using the relations passed in. Use this method if you want to load untyped datasets in a datatable.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">(optional) The maximum number of items the retrieval query should return. This can be used for paging.</param>
		/// <param name="sortClauses">(optional) Sort clauses. Use one or more of the extra classes available for this.</param>
		/// <param name="selectFilter">(optional)Additional filter to limit the resultset.</param>
		/// <param name="relations">Hierarchical relations collection to walk to retrieve the entity instances to fill collectionToFill with.</param>
		/// <returns>the filled datatable with the resultset</returns>
		public System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
	        IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.LDAPEntryEntity);
			// Same as the overload above, with joins built from relations.
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsInResultset, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		#endregion

		#region DeleteMultiMethods


		/// <summary>
		/// Deletes all entities of type 'LDAPEntryEntity' related to the given LDAP_Task.<br/><br/>
		/// </summary>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="lDAPTaskInstance">LDAP_Task for which related LDAP_Entry entities need to be deleted</param>
		/// <returns>The amount of deleted rows.</returns>
        public int DeleteMulti(ITransaction containingTransaction, LORBEFEN.EntityClasses.LDAPTaskEntityBase lDAPTaskInstance)
        {
	        IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.LDAPEntryEntity);
	        // Deletes every entry whose task field equals the given task's RowID. The return value
	        // is the number of rows removed, and it is 0 when none match.
	        IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(lDAPTaskInstance, fieldsInResultset);
			// Field 0 only names the target table for the DELETE. The rows are chosen by
			// selectFilter.
			return this.CreateAndRunDeleteQuery(fieldsInResultset[0], containingTransaction, selectFilter);
        }


		/// <summary>
		/// Delete all entities from the persistent storage using the DeleteFilter, which is a predicate expression tree and resolves to a where clause
		/// </summary>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="deleteFilter">filter to limit the amount of items that will get deleted</param>
		/// <returns>The amount of deleted rows.</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
	        IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.LDAPEntryEntity);
			// A set-based delete. Every row matching deleteFilter is removed, whether or not it is
			// loaded in memory.
			return this.CreateAndRunDeleteQuery(fieldsInResultset[0], containingTransaction, deleteFilter);
		}


		/// <summary>
		/// Delete all entities from the persistent storage using the DeleteFilter, which is a predicate expression tree and resolves to a where clause and by using the relations specified
		/// </summary>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="deleteFilter">filter to limit the amount of items that will get deleted</param>
		/// <param name="relations">Hierarchical relations collection to walk to determine which entities to delete.</param>
		/// <returns>The amount of deleted rows.</returns>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
	        IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.LDAPEntryEntity);
			// The relations are turned into joins so that deleteFilter can test fields of related
			// tables.
			return this.CreateAndRunDeleteQuery(fieldsInResultset[0], containingTransaction, deleteFilter, relations);
		}
		#endregion

		#region UpdateMultiMethods


		/// <summary>
		/// Updates a series of Entities of type 'LDAPEntry'. The entities are updated in the persistent storage. The new values are contained in the
		/// passed fieldsWithNewValues object. The entities to update are those which match the filter expression passed
		/// into the method, if the fieldsWithNewValues fields are contained in that entity.
		/// </summary>
		/// <remarks>If an entity is in the persistent storage but not yet loaded into memory, it will not be updated even if it does match the filter.</remarks>
		/// <param name="fieldsWithNewValues">Field values of LDAP_Entry which have to be updated in the persistent storage</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="lDAPTaskInstance">LDAP_Task for which related LDAP_Entry entities need to be updated</param>
		/// <returns>The amount of updated rows.</returns>
        public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, LORBEFEN.EntityClasses.LDAPTaskEntityBase lDAPTaskInstance)
        {
	        // With no changed fields there is nothing to SET, so 0 rows is returned without a
	        // query.
	        if(!fieldsWithNewValues.IsDirty)
	        {
		        return 0;
	        }
	        IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.LDAPEntryEntity);
			// Only rows belonging to the given task are updated. The changed fields in
			// fieldsWithNewValues form the SET list.
			IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(lDAPTaskInstance, fieldsInResultset);
			return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, selectFilter);
        }

		/// <summary>
		/// Updates multiple entities in the persistent storage. They're directly updated using a set-based update action. The new values are
		/// stored in the passed in fields object. The update filter determines which entities in the persistent storage are to be updated.
		/// </summary>
		/// <remarks>Please see the general remarks on set-based update actions.</remarks>
		/// <param name="fieldsWithNewValues">Field values of LDAP_Entry which have to be updated in the persistent storage</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="updateFilter">The update filter to use.</param>
		/// <returns>The amount of updated rows.</returns>
        public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
        {
	        // Same early exit for unchanged fields as in the task-based overload.
	        if(!fieldsWithNewValues.IsDirty)
	        {
		        return 0;
	        }
	        // The update runs directly in the database on every row matching updateFilter.
	        return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
        }


		/// <summary>
		/// Updates multiple entities in the persistent storage. They're directly updated using a set-based update action. The new values are
		/// stored in the passed in fields object. The update filter determines which entities in the persistent storage are to be updated.
		/// </summary>
		/// <remarks>Please see the general remarks on set-based update actions.</remarks>
		/// <param name="fieldsWithNewValues">Field values of LDAP_Entry which have to be updated in the persistent storage</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="updateFilter">First filter, used for the entities to update</param>
		/// <param name="relations">The relations to walk to find the correct graph of objects to update</param>
		/// <returns>The amount of updated rows.</returns>
        public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
        {
	        if(!fieldsWithNewValues.IsDirty)
	        {
		        // Same early exit for unchanged fields.
		        return 0;
	        }
	        // The relations become joins so that updateFilter can refer to related tables.
	        return this.CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
        }
				#endregion
		



				#region Custom DAO code
		/// <summary> Creates a delete query and executes it. </summary>
		/// <param name="fieldInTarget">Field in the object target to base the deletion on</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="deleteFilter">predicate expression for the WHERE clause</param>
		/// <returns> The amount of deleted objects in the persistent storage.</returns>
	 	private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// Uses the transaction's connection when one is given. The count of deleted rows comes
			// back from ExecuteActionQuery.
			IActionQuery dq = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return base.ExecuteActionQuery(dq, containingTransaction);
		}


		/// <summary> Creates a delete query using the passed in relations and executes it. </summary>
		/// <param name="fieldInTarget">Field in the object target to base the deletion on</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="deleteFilter">predicate expression for the WHERE clause</param>
		/// <param name="relations">The relations to walk to find the correct graph of objects to update</param>
		/// <returns> The amount of deleted objects in the persistent storage.</returns>
	 	private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			// Delete with joins taken from relations.
			IActionQuery dq = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return base.ExecuteActionQuery(dq, containingTransaction);
		}


		/// <summary> Creates a update query and executes it. </summary>
		/// <param name="fields"> The values to update with</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="updateFilter">predicate expression for the WHERE clause</param>
		/// <returns>The amount of updated objects in the persistent storage.</returns>
	 	private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// The shared update path for both the single-row and the set-based updates. Its result
			// is the count of affected rows.
			IActionQuery dq = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return base.ExecuteActionQuery(dq, containingTransaction);
		}


		/// <summary> Creates a update query, using an joins in the filter, and executes it. </summary>
		/// <param name="fields"> The values to update with</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="updateFilter">predicate expression for the WHERE clause</param>
		/// <param name="relations">The relations to walk to find the correct graph of objects to update</param>
		/// <returns>The amount of updated objects in the persistent storage.</returns>
	 	private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// Update with joins taken from relations.
			IActionQuery dq = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateUpdateDQ(fields, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return base.ExecuteActionQuery(dq, containingTransaction);
		}


		/// <summary> Creates a retrieval query, using the field to return passed in and executes it, and fills the fields passed in with the values retrieved
		/// from the persistent storage.</summary>
		/// <param name="fieldsToReturn">The fields layout which will be generated and which defines the resultset to read.</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="selectFilter">predicate expression for the WHERE clause</param>
	 	private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// A row limit of 0 means no limit. No sort and no relations are used.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			base.ExecuteSingleRowRetrievalQuery(selectQuery, containingTransaction, fieldsToReturn);
		}


		/// <summary> Creates a retrieval query, using the field to return passed in and executes it.</summary>
		/// <param name="fieldsToReturn">The fields layout which will be generated and which defines the resultset to read.</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="collectionToFill">The collection to fill with the entity objects retrieved from the persistent storage.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This can be used for paging.</param>
		/// <param name="sortClauses">Sort clauses. Use one or more of the extra classes available for this.</param>
		/// <param name="entityFactoryToUse">Specific FactoryClass object</param>
		/// <param name="validatorToUse">Validator object for entity authentication</param>
		/// <param name="selectFilter">predicate expression for the WHERE clause</param>
	 	private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			// The false passed to ExecuteMultiRowRetrievalQuery is an option flag of the base
			// class and is kept as it stands.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// The fetched collection is cast to LDAPEntryCollection, so a collection of any other
			// type passed to GetMulti fails here. This happens after the rows have already been
			// read from the database.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(LDAPEntryInstances, (LORBEFEN.CollectionClasses.LDAPEntryCollection)collectionToFill);
		}

		/// <summary> Creates a retrieval query, using the field to return passed in and executes it.</summary>
		/// <param name="fieldsToReturn">The fields layout which will be generated and which defines the resultset to read.</param>
		/// <param name="containingTransaction">A transaction object if the delete is part of a transaction or null if no transaction is used.</param>
		/// <param name="collectionToFill">The collection to fill with the entity objects retrieved from the persistent storage.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This can be used for paging.</param>
		/// <param name="sortClauses">Sort clauses. Use one or more of the extra classes available for this.</param>
		/// <param name="entityFactoryToUse">Specific FactoryClass object</param>
		/// <param name="validatorToUse">Validator to use to check for whether or not to fetch entities</param>
		/// <param name="selectFilter">predicate expression for the WHERE clause</param>
		/// <param name="relations">The relations to walk to find the correct graph of objects to update</param>
	 	private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			// The relations are passed with the flag set to true. The data table variant passes
			// false in the same position.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			base.ExecuteMultiRowRetrievalQuery(selectQuery, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same merge as in the overload without relations. The cast to LDAPEntryCollection
			// applies here too.
			LORBEFEN.HelperClasses.DbUtils.MergeInstancesCollection(LDAPEntryInstances, (LORBEFEN.CollectionClasses.LDAPEntryCollection)collectionToFill);
		}



		/// <summary> Creates a new datatable which contains the resultset as specified with the values passed in.</summary>
		/// <param name="fieldsToReturn">The fields layout which will be generated and which defines the resultset to read.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This can be used for paging.</param>
		/// <param name="sortClauses">Sort clauses. Use one or more of the extra classes available for this.</param>
		/// <param name="selectFilter">predicate expression for the WHERE clause</param>
		/// <returns>the filled datatable with the resultset</returns>
	 	private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{	
			// A new connection is created on each call, since this path has no transaction to
			// follow.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}


		/// <summary> Creates a new datatable which contains the resultset as specified with the values passed in.</summary>
		/// <param name="fieldsToReturn">The fields layout which will be generated and which defines the resultset to read.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query should return. This can be used for paging.</param>
		/// <param name="sortClauses">Sort clauses. Use one or more of the extra classes available for this.</param>
		/// <param name="selectFilter">predicate expression for the WHERE clause</param>
		/// <param name="relations">The relations to walk to find the correct graph of objects to update</param>
		/// <returns>the filled datatable with the resultset</returns>
	 	private System.Data.DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{	
			// Same as the overload above, but joined through relations with the flag set to false.
			IRetrievalQuery selectQuery = SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, LORBEFEN.HelperClasses.DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return base.ExecuteMultiRowDataTableRetrievalQuery(selectQuery, LORBEFEN.HelperClasses.DbUtils.CreateDataAdapter());
		}



		/// <summary>
		/// Builds the filter that ties entries to one task: field index 1 of the entry fields must
		/// equal the task's RowID. GetMulti, DeleteMulti and UpdateMulti use this filter, so it
		/// selects the rows those calls read, delete or change.
		/// </summary>
		private IPredicateExpression CreateFilterUsingForeignKeys(LORBEFEN.EntityClasses.LDAPTaskEntityBase lDAPTaskInstance, IEntityFields fieldsToReturn)
		{
			IPredicateExpression filter = new PredicateExpression();
			// A null task adds no condition, and the empty expression is returned. The callers
			// then run with only the filter they add themselves, or with none at all in
			// DeleteMulti and UpdateMulti.
			if(lDAPTaskInstance != null)
			{
				// Index 1 is treated as the column that holds the owning task's id. If the field
				// order of the entity changes, this index must change with it, or rows will be
				// matched on the wrong column.
				filter.Add(new FieldCompareValuePredicate(fieldsToReturn[1], ComparisonOperator.Equal, lDAPTaskInstance.RowID));
			}
			return filter;
		}
		#endregion
	}
}
