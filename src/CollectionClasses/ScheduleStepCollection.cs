using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.RelationClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for managing ScheduleStepEntity objects. This class provides support for two-way databinding inside Win-Forms.</summary>
	[Serializable]
	public class ScheduleStepCollection : EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public ScheduleStepCollection() : base(new PropertyDescriptorFactory(), typeof(ScheduleStepCollection), new ScheduleStepEntityFactory())
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">the property descriptor factory to use to create property descriptors.</param>
		/// <param name="entityFactoryToUse">the factory to use to create new entity instances for this collection.</param>
		public ScheduleStepCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(ScheduleStepCollection), entityFactoryToUse)
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">the property descriptor factory to use to create property descriptors.</param>
		/// <param name="entityFactoryToUse">the factory to use to create new entity instances for this collection.</param>
		/// <param name="validatorToUse">the validator object used to validate domain logic of entities when queued in a dirty collection queue</param>
		public ScheduleStepCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.ScheduleStepValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(ScheduleStepCollection), entityFactoryToUse, validatorToUse)
		{
		}
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private ScheduleStepCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#region Overridden ToXml from EntityCollectionBase
		/// <summary>Obsolete, only used by legacy code.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
 			// The collection's type name is passed as the name of the XML root element, so readers
 			// of this legacy output depend on it staying the same.
 			return this.ToXml("ScheduleStepCollection");
		}
		#endregion
		
		#region Custom Methods
		/// <summary>Uses the M:1 RelationClasses M:N relationship between the CustomActionEntity, ScheduleJobEntity, ScheduleStepEntity and TaskEntity to retrieve a set of entities assosiated with these entities</summary>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance, LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepRowIDInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// This overload uses the collection's own MaxNumberOfItemsToReturn and SortClauses,
			// and applies no extra filter.
			return GetMultiManyToOne(customActionInstance, scheduleJobInstance, scheduleStepRowIDInstance, taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary>Uses the M:1 RelationClasses M:N relationship between the CustomActionEntity, ScheduleJobEntity, ScheduleStepEntity and TaskEntity to retrieve a set of entities assosiated with these entities</summary>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance, LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepRowIDInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance, IPredicateExpression filter)
		{
			// The extra filter is applied together with the four related instances. The limit and
			// sort order still come from the collection's properties.
			return GetMultiManyToOne(customActionInstance, scheduleJobInstance, scheduleStepRowIDInstance, taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary>Uses the M:1 RelationClasses M:N relationship between the CustomActionEntity, ScheduleJobEntity, ScheduleStepEntity and TaskEntity to retrieve a set of entities assosiated with these entities</summary>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance, LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepRowIDInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, existing contents are discarded, so the fetch
			// replaces the collection. With it set, fetched entities are added to what is already
			// held.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The call runs in the collection's current Transaction and passes the collection
			// itself, so results are loaded into this instance. The return value is the DAO's
			// result.
			return DAOFactory.CreateScheduleStepDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, customActionInstance, scheduleJobInstance, scheduleStepRowIDInstance, taskInstance);
		}

		/// <summary>Delete multiple entities in the database using the M:1 RelationClasses M:N relationship between the CustomActionEntity, ScheduleJobEntity, ScheduleStepEntity and TaskEntity.</summary>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance, LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance, LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepRowIDInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// This acts on database rows selected through the related instances, not on the
			// entities held in this collection. It returns the DAO's count.
			return DAOFactory.CreateScheduleStepDAO().DeleteMulti(Transaction, customActionInstance, scheduleJobInstance, scheduleStepRowIDInstance, taskInstance);
		}

		/// <summary>Updates multiple entities in the database using the M:1 RelationClasses M:N relationship between the CustomActionEntity, ScheduleJobEntity, ScheduleStepEntity and TaskEntity.</summary>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.ScheduleStepEntityBase entityWithNewValues, LORBEFEN.EntityClasses.CustomActionEntity customActionInstance, LORBEFEN.EntityClasses.ScheduleJobEntity scheduleJobInstance, LORBEFEN.EntityClasses.ScheduleStepEntity scheduleStepRowIDInstance, LORBEFEN.EntityClasses.TaskEntity taskInstance)
		{
			// Only the Fields of entityWithNewValues are used, so a null entity throws
			// NullReferenceException here, before any database call. The target rows are chosen by
			// the related instances, not by this collection's contents.
			return DAOFactory.CreateScheduleStepDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, customActionInstance, scheduleJobInstance, scheduleStepRowIDInstance, taskInstance);
		}

		/// <summary>Uses the M:N RelationClasses M:N relationship between the CustomActionEntity and ScheduleStepEntity to retrieve a set of entities assosiated with these entities</summary>
		/// <param name="customActionInstance">Filter to apply to ScheduleStep side of relation</param>
		public bool GetMultiManyToManyUsingCustomAction_(LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance)
		{
			// This overload uses the collection's own limit and sort clauses.
			return GetMultiManyToManyUsingCustomAction_(customActionInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		/// <summary>Uses the M:N RelationClasses M:N relationship between the CustomActionEntity and ScheduleStepEntity to retrieve a set of entities assosiated with these entities</summary>
		/// <param name="customActionInstance">Filter to apply to ScheduleStep side of relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses for this query. Pass null if no sort clauses have to be applied.</param>
		public bool GetMultiManyToManyUsingCustomAction_(LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This clears first unless SuppressClearInGetMulti is set. With it set, entities
			// reached through the custom action are appended to any already held.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateScheduleStepDAO().GetMultiUsingCustomAction_(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, customActionInstance);
		}

		/// <summary>Uses the M:N RelationClasses M:N relationship between the ScheduleJobEntity and ScheduleStepEntity to retrieve a set of entities assosiated with these entities</summary>
		/// <param name="scheduleJobInstance">Filter to apply to ScheduleStep side of relation</param>
		public bool GetMultiManyToManyUsingScheduleJob_(LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance)
		{
			// This overload uses the collection's own limit and sort clauses.
			return GetMultiManyToManyUsingScheduleJob_(scheduleJobInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		/// <summary>Uses the M:N RelationClasses M:N relationship between the ScheduleJobEntity and ScheduleStepEntity to retrieve a set of entities assosiated with these entities</summary>
		/// <param name="scheduleJobInstance">Filter to apply to ScheduleStep side of relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses for this query. Pass null if no sort clauses have to be applied.</param>
		public bool GetMultiManyToManyUsingScheduleJob_(LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This clears first unless SuppressClearInGetMulti is set. With it set, results are
			// appended instead of replacing the contents.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateScheduleStepDAO().GetMultiUsingScheduleJob_(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, scheduleJobInstance);
		}

		/// <summary>Uses the M:N RelationClasses M:N relationship between the TaskEntity and ScheduleStepEntity to retrieve a set of entities assosiated with these entities</summary>
		/// <param name="taskInstance">Filter to apply to ScheduleStep side of relation</param>
		public bool GetMultiManyToManyUsingTask_(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// This overload uses the collection's own limit and sort clauses.
			return GetMultiManyToManyUsingTask_(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		/// <summary>Uses the M:N RelationClasses M:N relationship between the TaskEntity and ScheduleStepEntity to retrieve a set of entities assosiated with these entities</summary>
		/// <param name="taskInstance">Filter to apply to ScheduleStep side of relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses for this query. Pass null if no sort clauses have to be applied.</param>
		public bool GetMultiManyToManyUsingTask_(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This clears first unless SuppressClearInGetMulti is set. With it set, results are
			// appended instead of replacing the contents.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateScheduleStepDAO().GetMultiUsingTask_(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, taskInstance);
		}

		/// <summary>Retrieves in this ScheduleStepCollection all ScheduleStepEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		public bool GetMulti(IPredicate selectFilter)
		{
			// This overload uses the collection's MaxNumberOfItemsToReturn and SortClauses.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this ScheduleStepCollection all ScheduleStepEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Only the limit is given by the caller; sorting still comes from SortClauses.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Retrieves in this ScheduleStepCollection all ScheduleStepEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="sortClauses">Sort clauses to apply to the result</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Unless SuppressClearInGetMulti is set, the collection is emptied first, so a fetch
			// replaces earlier results rather than merging with them.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateScheduleStepDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Retrieves in this ScheduleStepCollection all ScheduleStepEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="relations">Hierarchical object containing the relations to walk to retrieve the entity set named 'ScheduleStepCollection'</param>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// This overload uses the collection's limit and sort clauses together with the given
			// relations.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this ScheduleStepCollection all ScheduleStepEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="sortClauses">Sort clauses to apply to the result</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return</param>
		/// <param name="relations">Hierarchical object containing the relations to walk to retrieve the entity set named 'ScheduleStepCollection'</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Unless SuppressClearInGetMulti is set, the collection is emptied before the
			// relation-based fetch.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateScheduleStepDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves the data for all entities in a DataTable, using the filter specified.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This method is static, so no collection Transaction is passed. The DataTable is
			// filled outside any transaction the caller has open on a collection.
			return DAOFactory.CreateScheduleStepDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves the data for all entities in a DataTable, using the filter specified.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// This is static and passes no Transaction, like the overload above. The relations are
			// passed on to the DAO with the filter.
			return DAOFactory.CreateScheduleStepDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes multiple entities directly in the database.</summary>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// This deletes the rows matched by deleteFilter directly. The entities in this
			// collection are neither used nor removed.
			return DAOFactory.CreateScheduleStepDAO().DeleteMulti(Transaction, deleteFilter);
		}

		/// <summary>Deletes multiple entities directly in the database. Using this overload of delete multi, using relations, is less efficient than the overload without relations.</summary>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// This is the relation-walking variant of the filter delete. It still ignores the
			// collection's contents.
			return DAOFactory.CreateScheduleStepDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}

		/// <summary>Updates multiple entities directly in the database</summary>
		public int UpdateMulti(LORBEFEN.EntityClasses.ScheduleStepEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only entityWithNewValues.Fields is sent, so a null entity throws before the update.
			// The rows changed are chosen by updateFilter, not by the collection.
			return DAOFactory.CreateScheduleStepDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}

		/// <summary>Updates multiple entities directly in the database</summary>
		public int UpdateMulti(LORBEFEN.EntityClasses.ScheduleStepEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// This is the same as the overload above, but the filter may reach through the given
			// relations.
			return DAOFactory.CreateScheduleStepDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter, relations);
		}

		/// <summary>Persists the entities currently in the collection. Inverse of ScheduleStepCollection.SaveMulti. In a 2 way set, this method will persist the entities in this collection to the persistent storage.</summary>
		/// <param name="recurse">When true, the complete entity tree, related with this collection, will be persisted</param>
		public override int SaveMulti(bool recurse)
		{
			// This value is always overwritten by base.SaveMulti, or an exception leaves the
			// method first.
			int toReturn = 0;
			// A collection already enlisted in a caller's transaction must not get its own,
			// because the caller decides when to commit or roll back.
			if(!this.ParticipatesInTransaction)
			{
				// no parent transaction, start a transacted save process now. 
				LORBEFEN.HelperClasses.Transaction txToUse = new LORBEFEN.HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection is enlisted before saving so every entity save runs on this
				// transaction's connection. A partial save can then be undone as a whole.
				txToUse.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// This commits only after base.SaveMulti returns, so a failure part-way
					// through commits nothing.
					txToUse.Commit();
				}
				catch
				{
					// Any exception rolls back everything saved so far in this call.
					txToUse.Rollback();
					// A bare throw rethrows the original exception with its stack trace, so the
					// caller sees the real failure rather than the rollback.
					throw;
				}
			}
			else
			{
				// Inside a caller's transaction nothing is committed here, and on failure the
				// caller must roll back.
				toReturn = base.SaveMulti(recurse);
			}
			// This returns the count reported by base.SaveMulti.
			return toReturn;
		}

		/// <summary>Deletes from the persistent storage the entities currently in the collection. So inverse of ScheduleStepCollection.SaveMulti. If the collection has no primary key fields set, the method will do nothing.</summary>
		public override int DeleteMulti()
		{
			// This value is always overwritten by base.DeleteMulti, or an exception leaves the
			// method first.
			int toReturn = 0;
			// This follows the same rule as SaveMulti: a new ReadCommitted transaction is created
			// only when the collection is not already enlisted.
			if(!this.ParticipatesInTransaction)
			{
				// no parent transaction, start a transacted save process now. 
				LORBEFEN.HelperClasses.Transaction txToUse = new LORBEFEN.HelperClasses.Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				// The collection is enlisted so all deletes share one transaction and are undone
				// together on failure.
				txToUse.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					// This commits only after every delete has succeeded.
					txToUse.Commit();
				}
				catch
				{
					// The rollback restores every row deleted earlier in this call before the
					// exception propagates.
					txToUse.Rollback();
					throw;
				}
			}
			else
			{
				// The caller's transaction owns both commit and rollback here.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}

		#endregion
		
		#region Custom IBindingList event invocators

		/// <summary>Gets the name of a list using the given list accessors. Used in Databinding.Win bound controls in n-level hierarchies.</summary>
		/// <param name="listAccessors">The list accessors.</param>
		/// <returns>The name of the list.</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// listAccessors is ignored, so the same name is returned at every binding level.
			return "ScheduleStepCollection";
		}
		#endregion

		#region Indexer
		/// <summary>Gets the ScheduleStepEntity at the given index.</summary>
		/// <param name="index">The zero-based index of the entity to get.</param>
		public LORBEFEN.EntityClasses.ScheduleStepEntity this[int index]
		{
			get
			{
				// An index outside the list throws from List, and an element of another type makes
				// the cast throw InvalidCastException.
				return (LORBEFEN.EntityClasses.ScheduleStepEntity)this.List[index];
			}
		}
		#endregion
	}
}
