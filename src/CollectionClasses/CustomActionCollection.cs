///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using System.Data;
using System.Collections.Generic;

using System.ComponentModel;

using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.EntityClasses;


namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of CustomActionEntity objects.<br/><br/></summary>
	[Serializable]
	public class CustomActionCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public CustomActionCollection():base(new PropertyDescriptorFactory(), typeof(CustomActionCollection), new CustomActionEntityFactory())
		{
		}
	
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation to use when this EntityCollection instance is media for an m:n relationship resultset.
		/// The propertydescriptors provided by the IPropertyDescriptorFactory are used to data bind properties which are inside the m:n relationship resultset
		/// to the DataGrid. These properties are stored inside the PropertyDescriptorHashtable exposed by the RelatedData DataTable. If you are binding an
		/// collection as related to an entity, or from the element side of a 1:n relationship, this parameter is not used and you can safely use the other CTor.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity objects for this collection.</param>
		public CustomActionCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse):
			base(propertyDescriptorFactoryToUse, typeof(CustomActionCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation to use when this EntityCollection instance is media for an m:n relationship resultset.
		/// The propertydescriptors provided by the IPropertyDescriptorFactory are used to data bind properties which are inside the m:n relationship resultset
		/// to the DataGrid. These properties are stored inside the PropertyDescriptorHashtable exposed by the RelatedData DataTable. If you are binding an
		/// collection as related to an entity, or from the element side of a 1:n relationship, this parameter is not used and you can safely use the other CTor.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity objects for this collection.</param>
		/// <param name="validatorToUse">The validator instance to use for validation purposes of the entities.</param>
		public CustomActionCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse,
			CustomActionValidator validatorToUse):
			base(propertyDescriptorFactoryToUse, typeof(CustomActionCollection), entityFactoryToUse, (IValidator)validatorToUse)
		{
		}
		
		/// <summary> Initializes a new instance of the <see cref="CustomActionCollection"/> class with serialization parameters</summary>
		/// <param name="info">Serialization Info</param>
		/// <param name="context">Serialization Context</param>
		private CustomActionCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}

		#region Class Methods
		/// <summary> ToXml override to allow creation of xml from this type without having to know the used type</summary>
		/// <returns>XmlNode with Xml for this collection</returns>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			// The root element is named after this type no matter which subclass instance calls
			// it.
			return base.ToXml("CustomActionCollection");
		}
		
		/// <summary>Gets a collection of CustomActionEntity objects, related to the passed in ScheduleJob. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="scheduleJobInstance">ScheduleJob instance to use for the entity retrieval.</param>
		public bool GetMultiManyToManyUsingScheduleJob(LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance)
		{
			// Uses the collection's default row limit and sort order for the many-to-many fetch
			// through ScheduleJob.
			return GetMultiManyToManyUsingScheduleJob(scheduleJobInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Gets a collection of CustomActionEntity objects, related to the passed in ScheduleJob. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="scheduleJobInstance">ScheduleJob instance to use for the entity retrieval.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		public bool GetMultiManyToManyUsingScheduleJob(LORBEFEN.EntityClasses.ScheduleJobEntityBase scheduleJobInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Unless SuppressClearInGetMulti is set, the existing items are removed first. With it
			// set, the fetched actions are added to those already held.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The DAO fills this collection in place. It reads inside this.Transaction when the
			// collection has joined one.
			return DAOFactory.CreateCustomActionDAO().GetMultiUsingScheduleJob(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, scheduleJobInstance);
		}

		/// <summary>Gets a collection of CustomActionEntity objects, related to the passed in ScheduleStep. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="scheduleStepInstance">ScheduleStep instance to use for the entity retrieval.</param>
		public bool GetMultiManyToManyUsingScheduleStep_(LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepInstance)
		{
			// This overload only adds the defaults. The trailing underscore belongs to the method
			// name, and the DAO call carries it too.
			return GetMultiManyToManyUsingScheduleStep_(scheduleStepInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Gets a collection of CustomActionEntity objects, related to the passed in ScheduleStep. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="scheduleStepInstance">ScheduleStep instance to use for the entity retrieval.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		public bool GetMultiManyToManyUsingScheduleStep_(LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Follows the same clear-before-fetch rule as the other getters.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The ScheduleStep instance supplies the join side of the many-to-many lookup. No
			// extra filter can be given here.
			return DAOFactory.CreateCustomActionDAO().GetMultiUsingScheduleStep_(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, scheduleStepInstance);
		}

		/// <summary>Gets a collection of CustomActionEntity objects, related to the passed in Task. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="taskInstance">Task instance to use for the entity retrieval.</param>
		public bool GetMultiManyToManyUsingTask(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Uses the default row limit and sort order for the lookup through Task.
			return GetMultiManyToManyUsingTask(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Gets a collection of CustomActionEntity objects, related to the passed in Task. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="taskInstance">Task instance to use for the entity retrieval.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		public bool GetMultiManyToManyUsingTask(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// When SuppressClearInGetMulti is false, earlier results are discarded before the Task
			// lookup.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Fills this collection in place using the collection's entity factory and validator.
			return DAOFactory.CreateCustomActionDAO().GetMultiUsingTask(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, taskInstance);
		}

		/// <summary>Gets a collection of CustomActionEntity objects. If this collection has the same filter specified as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Delegates with the collection's default row limit and sort order.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of CustomActionEntity objects. If this collection has the same filter specified as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. Filter the resultset using the <i>maxNumberOfItemsToReturn</i> parameter. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Only the row limit is overridden. The sort order still comes from SortClauses.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of CustomActionEntity objects. If this collection has the same filter specified as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. Filter the resultset using the <i>maxNumberOfItemsToReturn</i> parameter, and sort it using the SortClauses supplied. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// The clear happens before the DAO call, so a failed fetch leaves the collection
			// empty.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Without relations, selectFilter can only refer to custom action fields.
			return DAOFactory.CreateCustomActionDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Gets a collection of CustomActionEntity objects. If this collection has the same filter as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="relations">RelationCollection instance containing the relations the entity targeted by this collection has with other entities, which have to be walked to construct the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Keeps the default row limit and sort order, and passes relations for filters on
			// related entities.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Gets a collection of CustomActionEntity objects. If this collection has the same filter as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property. This method will apply the filter (<i>selectFilter</i>) on the resultset entities directly. Use this overload with <i>relations</i> if the filter (<i>selectFilter</i>) is based on many-to-one and/or many-to-many related entities, recursively.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		/// <param name="relations">RelationCollection instance containing the relations the entity targeted by this collection has with other entities, which have to be walked to construct the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The same SuppressClearInGetMulti rule applies as in every other getter here.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Every entity used in selectFilter has to be joined through the relations given.
			return DAOFactory.CreateCustomActionDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}
		
		/// <summary> Gets the resultset specified by the parameters. The resultset is returned as a DataTable object.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so it never runs inside an instance's transaction.
			return DAOFactory.CreateCustomActionDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary> Gets the resultset specified by the parameters. The resultset is returned as a DataTable object.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		/// <param name="relations">RelationCollection instance containing the relations the entity targeted by this collection has with other entities, which have to be walked to construct the resultset.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// This is also static and outside any instance transaction. The relations extend the
			// filter to related entities.
			return DAOFactory.CreateCustomActionDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes from persistent storage all CustomActionEntity objects which match the filter.</summary>
		/// <param name="deleteFilter">Predicate expression to use as the filter for the delete query</param>
		/// <remarks> Deletes directly in persistent storage, and will not delete anything in the current in-memory representation of current collection instance.</remarks>
		/// <returns>The amount of deleted rows.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// Deletes rows in storage only. Entities already held in this collection are not
			// removed.
			return DAOFactory.CreateCustomActionDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		/// <summary> Deletes from persistent storage all CustomActionEntity objects which match the filter. Uses the relations in the filter pointed to by relations to construct the required subquery(ies) for related entities. Use this method overload if you have to specify a predicate expression in the filter (directly or indirectly through related entities) which has to be used inside the (NOT) EXISTS clause in the query.</summary>
		/// <param name="deleteFilter">Predicate expression to use as the filter for the delete query</param>
		/// <param name="relations">RelationCollection instance containing the relations used in the query and in the filter.</param>
		/// <remarks> Deletes directly in persistent storage, and will not delete anything in the current in-memory representation of current collection instance.</remarks>
		/// <returns>The amount of deleted rows.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations are turned into subqueries for the filter parts on related entities.
			return DAOFactory.CreateCustomActionDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary>Updates in one action all CustomActionEntity objects in the persistent storage using the field values of the passed in entityWithNewValues. The fields not marked as changed in the passed in entity are ignored for the update. All comparisons are done with equality. This method will go directly to the persistent storage and will not update entities in any in-memory collection. To update an in-memory collection, the method ActualUpdate has to be called on the collection.</summary>
		/// <param name="entityWithNewValues">CustomActionEntity instance with new field values to update the affected rows with.</param>
		/// <param name="updateFilter">Predicate expression to use as the filter for the update query</param>	
		/// <returns>The amount of updated rows.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.CustomActionEntity entityWithNewValues, IPredicate updateFilter)
		{
			// A null entityWithNewValues throws when Fields is read. Only fields marked as changed
			// are written.
			return DAOFactory.CreateCustomActionDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}
		
		/// <summary>Updates in one action all CustomActionEntity objects in the persistent storage using the field values of the passed in entityWithNewValues. The fields not marked as changed in the passed in entity are ignored for the update. All comparisons are done with equality. This method will go directly to the persistent storage and will not update entities in any in-memory collection.</summary>
		/// <param name="entityWithNewValues">CustomActionEntity instance with new field values to update the affected rows with.</param>
		/// <param name="updateFilter">Predicate expression to use as the filter for the update query</param>
		/// <param name="relations">RelationCollection instance containing the relations used in the query and in the filter</param>
		/// <returns>The amount of updated rows.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.CustomActionEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// In-memory entities are not refreshed after this update.
			return DAOFactory.CreateCustomActionDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}
		
		/// <summary>Saves the dirty elements in this collection recursively, meaning all elements in the graph which are dirty will be saved to the persistent storage.</summary>
		/// <param name="recurse">if true, it will also save dirty elements further down the graph. If false only the elements directly in this collection.</param>
		/// <returns>The amount of entities saved to the persistent storage.</returns>
		public override int SaveMulti(bool recurse)
		{
			// Both branches overwrite this value.
			int toReturn = 0;
			// Without an outer transaction, the save opens its own so that a partial save of the
			// graph can be undone.
			if(!this.ParticipatesInTransaction)
			{
				// ReadCommitted isolation. The name only labels the transaction.
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Added before the save so that all writes share this transaction.
				toUse.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// Reached only if the whole save succeeded.
					toUse.Commit();
				}
				catch
				{
					// The rollback undoes this call's writes, and the bare throw keeps the
					// original exception.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				// The caller's transaction decides whether the save is committed.
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;
		}
		

		/// <summary>Deletes all the entities tracked by this collection. To persist the deletes, call SaveMulti() or an overload.</summary>
		/// <returns>The amount of deleted entities.</returns>
		public override int DeleteMulti()
		{
			// Both branches overwrite this value.
			int toReturn = 0;
			// A standalone delete is made all-or-nothing by its own transaction.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Added before the delete so the delete statements use this transaction.
				toUse.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					// The commit is reached only after the delete succeeded.
					toUse.Commit();
				}
				catch
				{
					// The rollback restores the rows deleted in this call before the exception
					// propagates.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				// Inside a caller's transaction the delete is not committed here.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}

		/// <summary>Used by collection binding to get a list name, which will be used in case of CurrencyManager to create related currencymanagers and for IBindingList, to bind a complex collection to.</summary>
		/// <param name="listAccessors">PropertyDescriptors for which a list name is required.</param>
		/// <returns>Name of the list for the collection binding to use</returns>
		public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// A fixed name, independent of listAccessors.
			return "CustomActionCollection";
		}
		#endregion
		
		#region Class Property Declarations
		/// <summary>
		/// This typed indexer hides the base one. It is used only through a CustomActionCollection
		/// reference.
		/// </summary>
		public new LORBEFEN.EntityClasses.CustomActionEntity this[int index]
		{
			// An element of another type makes this cast throw InvalidCastException.
			get { return (LORBEFEN.EntityClasses.CustomActionEntity)List[index]; }
		}
		#endregion		
	}
}
