using System;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml;
using System.Web;
using System.Data.Common;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of LDAPTaskEntity objects.</summary>
	[Serializable]
	public class LDAPTaskCollection : EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public LDAPTaskCollection() : base(new PropertyDescriptorFactory(), typeof(LDAPTaskCollection), new LDAPTaskEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation to use when reflecting upon the type this collection contains.</param>
		/// <param name="entityFactoryToUse">IEntityFactory instance to use when instantiating entities for this collection</param>
		public LDAPTaskCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(LDAPTaskCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation to use when reflecting upon the type this collection contains.</param>
		/// <param name="entityFactoryToUse">IEntityFactory instance to use when instantiating entities for this collection</param>
		/// <param name="validatorToUse">IValidator implementation to use when validating this collection</param>
		public LDAPTaskCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, LDAPTaskValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(LDAPTaskCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>CTor for deserialization</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Streaming context</param>
		private LDAPTaskCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Obsolete, left in for compatibility, superseded by method WriteXml. Creates an Xml representation of this collection instance.</summary>
		/// <returns>XmlNode with Xml representation, or NULL if no entities are present in the collection</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("LDAPTaskCollection");
		}
		/// <summary>ManyToOne relation. Gets the set of entities related to the argument taskInstance by a many-to-one relation with the given filter, the maximum number of elements to return and the sort clauses supplied. Existing set members are not removed from the set prior to loading.</summary>
		/// <param name="taskInstance">Instance of TaskEntity to use for the many-to-one relation</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Null filter: only the relation to taskInstance restricts the rows. The
			// collection-level limit and sort are used.
			return GetMultiManyToOne(taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, null);
		}

		/// <summary>ManyToOne relation. Gets the set of entities related to the argument taskInstance by a many-to-one relation with the given filter, the maximum number of elements to return and the sort clauses supplied. Existing set members are not removed from the set prior to loading.</summary>
		/// <param name="taskInstance">Instance of TaskEntity to use for the many-to-one relation</param>
		/// <param name="filter">Extra filter expression to use. Pass in null if there is no filter expression to be used.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, IPredicateExpression filter)
		{
			// This reuses MaxNumberOfItemsToReturn and SortClauses of the collection.
			return GetMultiManyToOne(taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, filter);
		}

		/// <summary>ManyToOne relation. Gets the set of entities related to the argument taskInstance by a many-to-one relation with the given filter, the maximum number of elements to return and the sort clauses supplied. Existing set members are not removed from the set prior to loading.</summary>
		/// <param name="taskInstance">Instance of TaskEntity to use for the many-to-one relation</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval, if any. Pass null if no sorting is required.</param>
		/// <param name="filter">Extra filter expression to use. Pass in null if there is no filter expression to be used.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, the collection is emptied first, so only
			// tasks from this query remain. Set the flag to append instead.
			if(!SuppressClearInGetMulti)
			{
				// This clears the in-memory list only. No task row is deleted, and unsaved edits
				// on dropped members are no longer reachable through this collection.
				this.Clear();
			}
			// taskInstance goes last, so the DAO limits rows to LDAP tasks related to that task.
			// The filter may be null. Transaction is passed so reads join an outer transaction.
			return DAOFactory.CreateLDAPTaskDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, filter, taskInstance);
		}
		/// <summary>ManyToOne relation. Deletes a set of entities related to the argument taskInstance by a many-to-one relation with the given filter.</summary>
		/// <param name="taskInstance">Instance of TaskEntity to use for the many-to-one relation</param>
		/// <returns>the number of deleted entities</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// This deletes every LDAP task row tied to taskInstance directly in the database.
			// Loaded members are untouched, and no own transaction is opened.
			return DAOFactory.CreateLDAPTaskDAO().DeleteMulti(Transaction, taskInstance);
		}

		/// <summary>ManyToOne relation. Updates entities related to the argument taskInstance by a many-to-one relation with the given filter with new values</summary>
		/// <param name="taskInstance">Instance of TaskEntity to use for the many-to-one relation</param>
		/// <param name="entityWithNewValues">Entity with new values. Only new values set at aspect level in the entity with new values are updated to the data source, other values in the entity are NOT updated as they are not marked as 'dirty'.</param>
		/// <returns>the number of updated entities</returns>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.LDAPTaskEntityBase entityWithNewValues, LORBEFEN.EntityClasses.TaskEntity taskInstance)
		{
			// Only the changed fields of entityWithNewValues are written to each LDAP task row of
			// taskInstance. A null entity throws first. Members in memory are not refreshed.
			return DAOFactory.CreateLDAPTaskDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, taskInstance);
		}

		/// <summary>Gets the resultset based on the filter, the relations specified and the sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored. Any found entity is added to this collection.</summary>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMulti(IPredicate selectFilter)
		{
			// This goes through the three-argument overload, so the clear rule applies.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets the resultset based on the filter, the relations specified and the sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored. Any found entity is added to this collection.</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// The caller sets the limit, and the stored sort is kept.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets the resultset based on the filter, the relations specified sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored. Any found entity is added to this collection.</summary>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval, if any. Pass null if no sorting is required.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clear before load keeps results from piling up across calls.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The DAO order is limit, sort, then filter. Keep it when editing.
			return DAOFactory.CreateLDAPTaskDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter);
		}
		/// <summary>Gets the resultset based on the filter, the relations specified and the sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored. Any found entity is added to this collection.</summary>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// This forwards the relations with the collection defaults.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Gets the resultset based on the filter, the relations specified sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored. Any found entity is added to this collection.</summary>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval, if any. Pass null if no sorting is required.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// This clears unless suppressed.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The relations become joins, so the filter may use related tables. Only LDAPTask
			// entities are added.
			return DAOFactory.CreateLDAPTaskDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}


        /// <summary>Gets the resultset based on the filter, the relations specified and the sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored.</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval, if any. Pass null if no sorting is required.</param>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <returns>A datatable with the resultset.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This is static and uses no Transaction, so it reads outside any joined transaction
			// and returns a DataTable.
			return DAOFactory.CreateLDAPTaskDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Gets the resultset based on the filter, the relations specified and the sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored.</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval, if any. Pass null if no sorting is required.</param>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>A datatable with the resultset.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// This matches the other static overload, with relations only adding joins.
			return DAOFactory.CreateLDAPTaskDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>Deletes a set of entities from the persistent storage, using the filter specified</summary>
		/// <param name="deleteFilter">Filter to be used for deletion</param>
		/// <returns>the number of deleted entities</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// This deletes by filter in the database, and loaded members are unaffected. A
			// match-all filter deletes all rows.
			return DAOFactory.CreateLDAPTaskDAO().DeleteMulti(Transaction, deleteFilter);
		}

		/// <summary>Deletes a set of entities from the persistent storage, using the filter specified and the relations specified</summary>
		/// <param name="deleteFilter">Filter to be used for deletion</param>
		/// <param name="relations">Set of relations to be walked to construct the Where-clause with join conditions</param>
		/// <returns>the number of deleted entities</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations give join conditions for the delete filter.
			return DAOFactory.CreateLDAPTaskDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}
		/// <summary>Updates a set of entities from the persistent storage using the filter specified. Is purely 'direct database update', so no in-memory entities are updated, nor is the current in-memory state examined before issueing the query. Entity state is therefor-also not checked</summary>
		/// <param name="entityWithNewValues">Entity with new values. Only new values set at aspect level in the entity with new values are updated to the data source, other values in the entity are NOT updated as they are not marked as 'dirty'.</param>
		/// <param name="updateFilter">Filter to be used for updating</param>
		/// <returns>the number of updated entities</returns>
		public int UpdateMulti(LDAPTaskEntity entityWithNewValues, IPredicate updateFilter)
		{
			// This updates rows matching updateFilter with changed fields only. In-memory state is
			// ignored.
			return DAOFactory.CreateLDAPTaskDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}

		/// <summary>Updates a set of entities from the persistent storage using the filter and the relations specified.  Is purely 'direct database update', so no in-memory entities are updated, nor is the current in-memory state examined before issueing the query. Entity state is therefor-also not checked</summary>
		/// <param name="entityWithNewValues">Entity with new values. Only new values set at aspect level in the entity with new values are updated to the data source, other values in the entity are NOT updated as they are not marked as 'dirty'.</param>
		/// <param name="updateFilter">Filter to be used for updating</param>
		/// <param name="relations">Set of relations to be walked to construct the Where-clause with join conditions</param>
		/// <returns>the number of updated entities</returns>
		public int UpdateMulti(LDAPTaskEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// This works like the two-argument form, plus joins from relations.
			return DAOFactory.CreateLDAPTaskDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter, relations);
		}

		/// <summary>
		/// Saves the content of the current in-memory list to the persistent storage. Useful for persisting new objects into the database. Should not be called in a loop:
		/// this will result in major performance problems.
		/// </summary>
		/// <returns>The amount of entities saved.</returns>
		/// <param name="recurse">When true, will also loop all member collections and lists of all entities in this collection and
		/// will call SaveMulti on these as well perform a recursive save. When a recursive save has to take place the member 
		/// collections / lists are scanned for dirty entities and these are saved one by one.
		/// If you're sure that your object graph isn't too large or you're not afraid to lock too many rows using one transaction, then
		/// set this parameter to true. If you set it to false, you have to make sure yourself all dirty entities in the graph are saved.
		/// Name this explicit version to avoid confusion as a boolean overload might conflict with the parameter set overload of SaveMulti.</param>
		/// <remarks>It will also save entities which are new and are added to the in-memory collection.</remarks>
		public override int SaveMulti(bool recurse)
		{
			#region saving
			// This is returned only on success.
			int toReturn = 0;
			// An own transaction is created only when no outer one is attached, and the outer
			// owner otherwise decides the outcome.
			if(!ParticipatesInTransaction)
			{
				// ReadCommitted, named "SaveMulti", created before the save so every write is
				// covered.
				Transaction selfManagingTransaction = new Transaction(IsolationLevel.ReadCommitted,"SaveMulti");
				// Enlisting routes all save statements through this transaction.
				selfManagingTransaction.Add(this);
				try
				{
					// With recurse true, related collections are saved too, which may lock many
					// rows until Commit.
					toReturn = base.SaveMulti(recurse);
					// Commit only after the whole save, so a mid-way failure leaves nothing
					// committed.
					selfManagingTransaction.Commit();
				}
				catch
				{
					// Any exception, including one from Commit, rolls back this call's writes.
					selfManagingTransaction.Rollback();
					// This rethrows the original exception with its stack trace.
					throw;
				}
			}
			else
			{
				// Under an outer transaction the caller must commit.
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;

			#endregion
		}

		/// <summary>
		/// Deletes all entities in this collection from the persistent storage. Useful for deleting entities in bulk. Should not be called in a loop:
		/// this will result in major performance problems.
		/// </summary>
		/// <returns>the amount of entities deleted</returns>
		/// <remarks>It uses the primary key fields of the entities in this collection.</remarks>
		public override int DeleteMulti()
		{
			#region deleting
			// This is returned only when no exception occurs.
			int toReturn = 0;
			// This uses the same ownership rule as SaveMulti.
			if(!ParticipatesInTransaction)
			{
				// The own ReadCommitted "DeleteMulti" transaction makes the bulk delete all or
				// nothing.
				Transaction selfManagingTransaction = new Transaction(IsolationLevel.ReadCommitted,"DeleteMulti");
				// This enlists the collection before deleting.
				selfManagingTransaction.Add(this);
				try
				{
					// Deletion uses the members' primary keys. An empty collection deletes
					// nothing.
					toReturn = base.DeleteMulti();
					// Commit only after all deletes succeed.
					selfManagingTransaction.Commit();
				}
				catch
				{
					// This reverts earlier deletes in this call on any failure.
					selfManagingTransaction.Rollback();
					// The original exception is rethrown.
					throw;
				}
			}
			else
			{
				// The outer transaction owns the commit.
				toReturn = base.DeleteMulti();
			}
			return toReturn;

			#endregion
		}

		/// <summary>Gets a list name for a data bound control based on the table this instance is for</summary>
		/// <param name="listAccessors">The PropertyDescriptors that describe the properties of the objects that the list uses.</param>
		/// <returns>The list name if available</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// This fixed list name is used for data binding regardless of listAccessors.
			return "LDAPTaskCollection";
		}

		#region Exposed public indexer AND LLBLGen.Pro OPF specific code for TypedListDAO/DataAccessAdapter Update methods
		/// <summary>Public indexer. Default member of this collection. Returns the entity on the specified position in the collection.</summary>
		public LDAPTaskEntity this[int index]
		{
			// This is an unchecked cast, so another member type throws InvalidCastException. A bad
			// index throws from List.
			get						{ return (LDAPTaskEntity)List[index]; }
		}
		#endregion
	}
}
