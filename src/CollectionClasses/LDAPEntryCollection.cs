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
	/// <summary>Collection class for storing and retrieving collections of LDAPEntryEntity objects.</summary>
	[Serializable]
	public class LDAPEntryCollection : EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public LDAPEntryCollection() : base(new PropertyDescriptorFactory(), typeof(LDAPEntryCollection), new LDAPEntryEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation to use when reflecting upon the type this collection contains.</param>
		/// <param name="entityFactoryToUse">IEntityFactory instance to use when instantiating entities for this collection</param>
		public LDAPEntryCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(LDAPEntryCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation to use when reflecting upon the type this collection contains.</param>
		/// <param name="entityFactoryToUse">IEntityFactory instance to use when instantiating entities for this collection</param>
		/// <param name="validatorToUse">IValidator implementation to use when validating this collection</param>
		public LDAPEntryCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, LDAPEntryValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(LDAPEntryCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>CTor for deserialization</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Streaming context</param>
		private LDAPEntryCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Obsolete, left in for compatibility, superseded by method WriteXml. Creates an Xml representation of this collection instance.</summary>
		/// <returns>XmlNode with Xml representation, or NULL if no entities are present in the collection</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("LDAPEntryCollection");
		}
		/// <summary>ManyToOne relation. Gets the set of entities related to the argument lDAPTaskInstance by a many-to-one relation with the given filter, the maximum number of elements to return and the sort clauses supplied. Existing set members are not removed from the set prior to loading.</summary>
		/// <param name="lDAPTaskInstance">Instance of LDAPTaskEntity to use for the many-to-one relation</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.LDAPTaskEntityBase lDAPTaskInstance)
		{
			// Null is passed as the extra filter, so only the relation to lDAPTaskInstance
			// restricts the rows. The collection's own MaxNumberOfItemsToReturn and SortClauses
			// are used.
			return GetMultiManyToOne(lDAPTaskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, null);
		}

		/// <summary>ManyToOne relation. Gets the set of entities related to the argument lDAPTaskInstance by a many-to-one relation with the given filter, the maximum number of elements to return and the sort clauses supplied. Existing set members are not removed from the set prior to loading.</summary>
		/// <param name="lDAPTaskInstance">Instance of LDAPTaskEntity to use for the many-to-one relation</param>
		/// <param name="filter">Extra filter expression to use. Pass in null if there is no filter expression to be used.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.LDAPTaskEntityBase lDAPTaskInstance, IPredicateExpression filter)
		{
			// This reuses the collection-level limit and sort settings. Change those properties
			// before calling if a different page size or order is needed.
			return GetMultiManyToOne(lDAPTaskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, filter);
		}

		/// <summary>ManyToOne relation. Gets the set of entities related to the argument lDAPTaskInstance by a many-to-one relation with the given filter, the maximum number of elements to return and the sort clauses supplied. Existing set members are not removed from the set prior to loading.</summary>
		/// <param name="lDAPTaskInstance">Instance of LDAPTaskEntity to use for the many-to-one relation</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval, if any. Pass null if no sorting is required.</param>
		/// <param name="filter">Extra filter expression to use. Pass in null if there is no filter expression to be used.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.LDAPTaskEntityBase lDAPTaskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, the collection is emptied before the query
			// runs, so the result holds only rows from this fetch. Set the flag first if earlier
			// members must survive, as the summary above describes.
			if(!SuppressClearInGetMulti)
			{
				// Clearing empties only the in-memory list. Entities dropped here are not deleted
				// from the database, and unsaved changes on them are not written.
				this.Clear();
			}
			// The related task instance is passed last, after the extra filter, so the DAO narrows
			// the rows to that task. A null filter means the task relation is the only condition.
			// The current Transaction is passed so the read sees uncommitted work from an outer
			// transaction this collection has joined.
			return DAOFactory.CreateLDAPEntryDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, filter, lDAPTaskInstance);
		}
		/// <summary>ManyToOne relation. Deletes a set of entities related to the argument lDAPTaskInstance by a many-to-one relation with the given filter.</summary>
		/// <param name="lDAPTaskInstance">Instance of LDAPTaskEntity to use for the many-to-one relation</param>
		/// <returns>the number of deleted entities</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.LDAPTaskEntityBase lDAPTaskInstance)
		{
			// This is a direct database delete of every entry row tied to lDAPTaskInstance.
			// Entities already in this collection stay in memory and are not marked deleted. It
			// runs inside Transaction only when the collection participates in one; no
			// self-managed transaction is created here.
			return DAOFactory.CreateLDAPEntryDAO().DeleteMulti(Transaction, lDAPTaskInstance);
		}

		/// <summary>ManyToOne relation. Updates entities related to the argument lDAPTaskInstance by a many-to-one relation with the given filter with new values</summary>
		/// <param name="lDAPTaskInstance">Instance of LDAPTaskEntity to use for the many-to-one relation</param>
		/// <param name="entityWithNewValues">Entity with new values. Only new values set at aspect level in the entity with new values are updated to the data source, other values in the entity are NOT updated as they are not marked as 'dirty'.</param>
		/// <returns>the number of updated entities</returns>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.LDAPEntryEntityBase entityWithNewValues, LORBEFEN.EntityClasses.LDAPTaskEntity lDAPTaskInstance)
		{
			// Only the fields of entityWithNewValues that are marked changed are written, to every
			// entry row of lDAPTaskInstance. A null entityWithNewValues throws before any query is
			// sent. The in-memory members are not refreshed.
			return DAOFactory.CreateLDAPEntryDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, lDAPTaskInstance);
		}

		/// <summary>Gets the resultset based on the filter, the relations specified and the sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored. Any found entity is added to this collection.</summary>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMulti(IPredicate selectFilter)
		{
			// This delegates to the three-argument overload, so the clear-before-load rule applies
			// here as well.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets the resultset based on the filter, the relations specified and the sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored. Any found entity is added to this collection.</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// The collection's SortClauses are kept, and the caller sets only the limit. Per the
			// summary, the limit is ignored when no sort clauses exist.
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
			// This uses the same clear-before-load rule as the relation fetch. Without the clear,
			// repeated calls would accumulate rows from every query.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The DAO's argument order differs from this method's: limit and sort come before the
			// filter. Keep that order if parameters are added.
			return DAOFactory.CreateLDAPEntryDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter);
		}
		/// <summary>Gets the resultset based on the filter, the relations specified and the sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored. Any found entity is added to this collection.</summary>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Uses the allocated sizes of the instances in the collection.</remarks>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// The relations are forwarded together with the collection-level limit and sort
			// settings.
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
			// This clears first unless suppressed, which keeps the results limited to this join
			// query.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The relations are walked to build joins, so selectFilter may reference fields of
			// related tables. Only LDAPEntry entities are materialised into this collection.
			return DAOFactory.CreateLDAPEntryDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}


        /// <summary>Gets the resultset based on the filter, the relations specified and the sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored.</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval, if any. Pass null if no sorting is required.</param>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <returns>A datatable with the resultset.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This is static and passes no Transaction, so it always reads outside any transaction
			// a collection instance has joined. Uncommitted changes made there may not be visible.
			// The result is a DataTable, not entities.
			return DAOFactory.CreateLDAPEntryDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Gets the resultset based on the filter, the relations specified and the sort clauses and limitations specified. If no sortClauses are present, maxNumberofItemsToReturn and relations are ignored.</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval, if any. Pass null if no sorting is required.</param>
		/// <param name="selectFilter">The select filter to use as the filter clause for the query.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>A datatable with the resultset.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// As with the other static overload, no transaction is used, and the relations only
			// shape the joins of the query.
			return DAOFactory.CreateLDAPEntryDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>Deletes a set of entities from the persistent storage, using the filter specified</summary>
		/// <param name="deleteFilter">Filter to be used for deletion</param>
		/// <returns>the number of deleted entities</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// This deletes by filter directly in the database, and in-memory members are
			// untouched. A filter matching every row deletes every row.
			return DAOFactory.CreateLDAPEntryDAO().DeleteMulti(Transaction, deleteFilter);
		}

		/// <summary>Deletes a set of entities from the persistent storage, using the filter specified and the relations specified</summary>
		/// <param name="deleteFilter">Filter to be used for deletion</param>
		/// <param name="relations">Set of relations to be walked to construct the Where-clause with join conditions</param>
		/// <returns>the number of deleted entities</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations supply join conditions, so the delete filter can test fields of
			// related tables.
			return DAOFactory.CreateLDAPEntryDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}
		/// <summary>Updates a set of entities from the persistent storage using the filter specified. Is purely 'direct database update', so no in-memory entities are updated, nor is the current in-memory state examined before issueing the query. Entity state is therefor-also not checked</summary>
		/// <param name="entityWithNewValues">Entity with new values. Only new values set at aspect level in the entity with new values are updated to the data source, other values in the entity are NOT updated as they are not marked as 'dirty'.</param>
		/// <param name="updateFilter">Filter to be used for updating</param>
		/// <returns>the number of updated entities</returns>
		public int UpdateMulti(LDAPEntryEntity entityWithNewValues, IPredicate updateFilter)
		{
			// This is a direct update of all rows matching updateFilter, using only the changed
			// fields of entityWithNewValues. In-memory state is neither read nor updated.
			return DAOFactory.CreateLDAPEntryDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}

		/// <summary>Updates a set of entities from the persistent storage using the filter and the relations specified.  Is purely 'direct database update', so no in-memory entities are updated, nor is the current in-memory state examined before issueing the query. Entity state is therefor-also not checked</summary>
		/// <param name="entityWithNewValues">Entity with new values. Only new values set at aspect level in the entity with new values are updated to the data source, other values in the entity are NOT updated as they are not marked as 'dirty'.</param>
		/// <param name="updateFilter">Filter to be used for updating</param>
		/// <param name="relations">Set of relations to be walked to construct the Where-clause with join conditions</param>
		/// <returns>the number of updated entities</returns>
		public int UpdateMulti(LDAPEntryEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// This works like the two-argument UpdateMulti, with joins added from relations so the
			// filter can reach related tables.
			return DAOFactory.CreateLDAPEntryDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter, relations);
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
			// This stays 0 only if base.SaveMulti returns 0. A thrown exception skips the return.
			int toReturn = 0;
			// When no outer transaction is attached, the collection creates its own, so a partial
			// save never stays committed. When one exists, the outer owner controls commit and
			// rollback.
			if(!ParticipatesInTransaction)
			{
				// The transaction uses ReadCommitted isolation and the name "SaveMulti". It must
				// exist before the save so every entity write in the call goes through it.
				Transaction selfManagingTransaction = new Transaction(IsolationLevel.ReadCommitted,"SaveMulti");
				// Adding the collection enlists it, so base.SaveMulti runs its statements on this
				// transaction rather than on a separate connection.
				selfManagingTransaction.Add(this);
				try
				{
					// With recurse true, related member collections are saved in the same
					// transaction, which can lock many rows until Commit.
					toReturn = base.SaveMulti(recurse);
					// Commit comes only after the whole save succeeds. Moving it earlier would
					// leave a partial save committed if a later entity fails.
					selfManagingTransaction.Commit();
				}
				catch
				{
					// Any exception, including a failure in Commit itself, rolls back all writes
					// made in this call.
					selfManagingTransaction.Rollback();
					// A bare throw rethrows the original exception with its stack trace intact, so
					// callers still see why the save failed.
					throw;
				}
			}
			else
			{
				// Inside an outer transaction nothing is committed here. The caller must commit or
				// roll back.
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
			// A failure never returns 0, because the exception propagates.
			int toReturn = 0;
			// This follows the same ownership rule as SaveMulti: a transaction is created only
			// when no outer one is attached.
			if(!ParticipatesInTransaction)
			{
				// The delete uses its own ReadCommitted transaction named "DeleteMulti", so a bulk
				// delete is all or nothing.
				Transaction selfManagingTransaction = new Transaction(IsolationLevel.ReadCommitted,"DeleteMulti");
				// The collection is enlisted before the delete so each per-entity delete uses this
				// transaction.
				selfManagingTransaction.Add(this);
				try
				{
					// Deletion goes by the primary keys of the members currently in memory. An
					// empty collection deletes nothing.
					toReturn = base.DeleteMulti();
					// Commit comes only after every member delete has succeeded.
					selfManagingTransaction.Commit();
				}
				catch
				{
					// This undoes every delete already issued in this call when any one fails.
					selfManagingTransaction.Rollback();
					// The original exception is rethrown unchanged.
					throw;
				}
			}
			else
			{
				// An outer transaction owns the commit, so the deletes stay pending until it
				// completes.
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
			// This fixed name is what data-bound controls see, whatever listAccessors holds.
			return "LDAPEntryCollection";
		}

		#region Exposed public indexer AND LLBLGen.Pro OPF specific code for TypedListDAO/DataAccessAdapter Update methods
		/// <summary>Public indexer. Default member of this collection. Returns the entity on the specified position in the collection.</summary>
		public LDAPEntryEntity this[int index]
		{
			// The indexer casts without checking, so a member of another type would throw
			// InvalidCastException. An index out of range throws from List.
			get						{ return (LDAPEntryEntity)List[index]; }
		}
		#endregion
	}
}
