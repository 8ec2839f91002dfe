namespace LORBEFEN.CollectionClasses
{
	/// <summary>
	/// ScheduleJobCollection
	/// </summary>
	[global::System.Serializable]
	public class ScheduleJobCollection : global::SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <inheritdoc/>
		public ScheduleJobCollection() : base(new global::LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(ScheduleJobCollection), new global::LORBEFEN.FactoryClasses.ScheduleJobEntityFactory())
		{
		}
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public ScheduleJobCollection(global::SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(ScheduleJobCollection), entityFactoryToUse)
		{
		}
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="validatorToUse">The validator to use.</param>
		public ScheduleJobCollection(global::SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, global::LORBEFEN.ValidatorClasses.ScheduleJobValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(ScheduleJobCollection), entityFactoryToUse, (global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator)validatorToUse)
		{
		}
		/// <summary> CTor
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		private ScheduleJobCollection(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		/// <summary>Converts this EntityCollection to Xml.</summary>
		/// <returns>The Xml node reference containing the representation of this entity</returns>
		[global::System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override global::System.Xml.XmlNode ToXml() { return base.ToXml("ScheduleJobCollection"); }
		/// <summary> Retrieves in this ScheduleJobCollection all ScheduleJobEntity objects which are related via a relation of type 'N:N' with the passed in JobGroupEntity, using the relation the related entity is pointed to.</summary>
		/// <param name="jobGroupInstance">Instance of type JobGroupEntity to use for the related entity retrieval.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingJobGroup(global::LORBEFEN.EntityClasses.JobGroupEntityBase jobGroupInstance) 
		{ 
			// The one-argument overload takes the collection's own MaxNumberOfItemsToReturn and
			// SortClauses, so whatever limit and ordering were set on the instance before the call
			// also apply here.
			return GetMultiManyToManyUsingJobGroup(jobGroupInstance, this.MaxNumberOfItemsToReturn, this.SortClauses); 
		}

		/// <summary> Retrieves in this ScheduleJobCollection all ScheduleJobEntity objects which are related via a relation of type 'N:N' with the passed in JobGroupEntity, using the relation the related entity is pointed to.</summary>
		/// <param name="jobGroupInstance">Instance of type JobGroupEntity to use for the related entity retrieval.</param> 
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleJobCollection.</param>
		/// <returns>True if succeeded, false otherwise</returns>
 		public bool GetMultiManyToManyUsingJobGroup(global::LORBEFEN.EntityClasses.JobGroupEntityBase jobGroupInstance, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{ 
			// Unless SuppressClearInGetMulti is set, the collection is emptied before the fetch,
			// so the result holds only the jobs linked to this job group; with the flag set, the
			// fetched jobs are added after the entities already held.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The DAO runs inside this.Transaction and fills this same instance through the
			// collection's entity factory and validator, so a validator passed in the constructor
			// also sees every fetched entity.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().GetMultiUsingJobGroup(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, jobGroupInstance);
		}
		/// <summary> Retrieves in this ScheduleJobCollection all ScheduleJobEntity objects which are related via a relation of type 'N:N' with the passed in CustomActionEntity, using the relation the related entity is pointed to.</summary>
		/// <param name="customActionInstance">Instance of type CustomActionEntity to use for the related entity retrieval.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingCustomAction(global::LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance) 
		{ 
			// The collection's current limit and sort clauses are passed on, so this call behaves
			// like the three-argument overload with the instance settings.
			return GetMultiManyToManyUsingCustomAction(customActionInstance, this.MaxNumberOfItemsToReturn, this.SortClauses); 
		}

		/// <summary> Retrieves in this ScheduleJobCollection all ScheduleJobEntity objects which are related via a relation of type 'N:N' with the passed in CustomActionEntity, using the relation the related entity is pointed to.</summary>
		/// <param name="customActionInstance">Instance of type CustomActionEntity to use for the related entity retrieval.</param> 
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleJobCollection.</param>
		/// <returns>True if succeeded, false otherwise</returns>
 		public bool GetMultiManyToManyUsingCustomAction(global::LORBEFEN.EntityClasses.CustomActionEntityBase customActionInstance, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{ 
			// The clear happens before the DAO call, so if the fetch throws, a collection that was
			// not suppressed is left empty rather than holding its earlier contents.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The jobs are fetched through the relation to the given custom action, using the same
			// transaction, factory and validator as every other fetch into this collection.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().GetMultiUsingCustomAction(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, customActionInstance);
		}
		/// <summary> Retrieves in this ScheduleJobCollection all ScheduleJobEntity objects which are related via a relation of type 'N:N' with the passed in ScheduleStepEntity, using the relation the related entity is pointed to.</summary>
		/// <param name="scheduleStepInstance">Instance of type ScheduleStepEntity to use for the related entity retrieval.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingScheduleStep_(global::LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepInstance) 
		{ 
			// The trailing underscore in the name is part of the member as it stands and must
			// match the DAO method GetMultiUsingScheduleStep_ that it calls.
			return GetMultiManyToManyUsingScheduleStep_(scheduleStepInstance, this.MaxNumberOfItemsToReturn, this.SortClauses); 
		}

		/// <summary> Retrieves in this ScheduleJobCollection all ScheduleJobEntity objects which are related via a relation of type 'N:N' with the passed in ScheduleStepEntity, using the relation the related entity is pointed to.</summary>
		/// <param name="scheduleStepInstance">Instance of type ScheduleStepEntity to use for the related entity retrieval.</param> 
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleJobCollection.</param>
		/// <returns>True if succeeded, false otherwise</returns>
 		public bool GetMultiManyToManyUsingScheduleStep_(global::LORBEFEN.EntityClasses.ScheduleStepEntityBase scheduleStepInstance, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{ 
			// The same clear rule applies as in the other fetches: the collection is emptied first
			// only when SuppressClearInGetMulti is false.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The schedule step instance is the last argument; the DAO resolves the N:N relation
			// from it, and the rows are loaded into this collection.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().GetMultiUsingScheduleStep_(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, scheduleStepInstance);
		}
		/// <summary> Retrieves in this ScheduleJobCollection all ScheduleJobEntity objects which are related via a relation of type 'N:N' with the passed in TaskEntity, using the relation the related entity is pointed to.</summary>
		/// <param name="taskInstance">Instance of type TaskEntity to use for the related entity retrieval.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingTask(global::LORBEFEN.EntityClasses.TaskEntityBase taskInstance) 
		{ 
			// The collection's instance limit and sort clauses are reused, so both task overloads
			// give the same result when those settings are left unchanged.
			return GetMultiManyToManyUsingTask(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses); 
		}

		/// <summary> Retrieves in this ScheduleJobCollection all ScheduleJobEntity objects which are related via a relation of type 'N:N' with the passed in TaskEntity, using the relation the related entity is pointed to.</summary>
		/// <param name="taskInstance">Instance of type TaskEntity to use for the related entity retrieval.</param> 
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleJobCollection.</param>
		/// <returns>True if succeeded, false otherwise</returns>
 		public bool GetMultiManyToManyUsingTask(global::LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{ 
			// Clearing first keeps jobs from an earlier group, action or step fetch out of a
			// task-based result, unless suppression is set on purpose to merge results.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The fetch uses the collection's current Transaction, so when the collection is
			// enlisted in a transaction the read sees that transaction's uncommitted changes.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().GetMultiUsingTask(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, taskInstance);
		}
		/// <summary> Retrieves in this ScheduleJobCollection a set of filtered ScheduleJobEntity objects.</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param> 
		/// <returns>true</returns>
		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter) 
		{ 
			// This overload forwards with the instance limit and sorting and no relations; the
			// return value comes from the DAO call.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves in this ScheduleJobCollection a set of filtered ScheduleJobEntity objects.</summary> 
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <returns>true</returns>
 		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn) 
		{ 
			// Only the limit is overridden here; the sort order still comes from the collection's
			// SortClauses property.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves in this ScheduleJobCollection a set of filtered ScheduleJobEntity objects.</summary> 
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleJobCollection.</param>
		/// <returns>true</returns>
		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{ 
			// With SuppressClearInGetMulti set, repeated filtered fetches keep adding to the
			// collection, so the same row fetched twice can appear as two entity objects.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// This overload passes no relation collection, so the filter may only refer to fields
			// that the DAO's query can reach without extra joins.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}
		/// <summary> Retrieves in this ScheduleJobCollection a set of filtered ScheduleJobEntity objects.</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param> 
		/// <param name="relations">The set of relations to walk to construct the full query. Set to null to use a default relation set, which is often adequate.</param>
		/// <returns>true</returns>
		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// A null relations argument is passed through unchanged, and the DAO then falls back
			// to its default relation set.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary> Retrieves in this ScheduleJobCollection a set of filtered ScheduleJobEntity objects.</summary> 
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="relations">The set of relations to walk to construct the full query. Set to null to use a default relation set, which is often adequate.</param>
		/// <returns>true</returns>
 		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// The clear runs before the fetch, as in every other instance fetch in this class.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// Relations are passed as the last argument so the DAO can build the joins that a
			// filter on related entities needs.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}
		/// <summary> Retrieves in this ScheduleJobCollection a set of filtered ScheduleJobEntity objects as a datatable.</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleJobCollection.</param>
		/// <returns></returns>
		public static global::System.Data.DataTable GetMultiAsDataTable(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{ 
			// The static version uses no transaction and no collection instance, so it reads
			// outside any transaction the caller may have started and it returns rows rather than
			// entities.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		/// <summary> Retrieves in this ScheduleJobCollection a set of filtered ScheduleJobEntity objects as a datatable.v</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleJobCollection.</param>
		/// <param name="relations">The set of relations to walk to construct the full query. Set to null to use a default relation set, which is often adequate.</param>
		/// <returns></returns>
		public static global::System.Data.DataTable GetMultiAsDataTable(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// The static version with relations also takes no transaction, so it cannot see
			// uncommitted changes made through an enlisted collection.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		/// <summary> Removes the set of objects from the database which match the passed in filter. The selected set to delete is a 1:1 representation of the passed in filter.
		/// If the selected set of objects to delete is empty, nothing is deleted. Calls ScheduleJobDAO.DeleteMulti which will most likely cause a dynamically generated stored procedure
		/// to execute in the database, if the used adapter is DQE based. With Adapter (directed database) based DQE projects (with stored procedure calling inside) this method will 
		/// not work and throw a NotSupportedException, because the target database doesn't support passing in untyped filters</summary>
		/// <param name="deleteFilter">Filter is used for the where clause. Only members which are set will be used in the where clause. They are 
		/// And-ed together.</param>
		/// <returns>The amount of deleted elements</returns>
		public int DeleteMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter) 
		{ 
			// This deletes directly in the database by filter and leaves the entities held in
			// memory untouched, so the collection can still hold rows that no longer exist.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		/// <summary> Removes the set of objects from the database which match the passed in filter. The selected set to delete is a 1:1 representation of the passed in filter.
		/// If the selected set of objects to delete is empty, nothing is deleted. Calls ScheduleJobDAO.DeleteMulti which will most likely cause a dynamically generated stored procedure
		/// to execute in the database, if the used adapter is DQE based. With Adapter (directed database) based DQE projects (with stored procedure calling inside) this method will 
		/// not work and throw a NotSupportedException, because the target database doesn't support passing in untyped filters</summary>
		/// <param name="deleteFilter">Filter is used for the where clause. Only members which are set will be used in the where clause. They are 
		/// And-ed together.</param>
		/// <param name="relations">The set of relations to navigate to construct the full FROM clause. If not specified, a default set of relations is used,
		/// which constructs the whole data model related to the target entity</param>
		/// <returns>The amount of deleted elements</returns>
		public int DeleteMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// The DAO gets this.Transaction, so the delete joins the caller's transaction when the
			// collection is enlisted and runs alone otherwise.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		/// <summary>Updates in the database all entities of type ScheduleJobEntity using the passed in filter. Calls ScheduleJobDAO.UpdateMulti, and will most probably cause a stored procedure to execute in the database.
		/// Due to the dynamic character of the filter it is uncertain which stored procedure will be executed; this is determend by the adapter based on the filter specified.</summary>
		/// <param name="entityWithNewValues">Entity with new values to update with.</param>
		/// <param name="updateFilter">Filter for update</param>
		/// <returns>Amount of updated records</returns>
		public int UpdateMulti(global::LORBEFEN.EntityClasses.ScheduleJobEntity entityWithNewValues, global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter) 
		{ 
			// Only entityWithNewValues.Fields is passed on, so the entity serves just as a
			// container of new values and is never saved as an entity itself; a null entity throws
			// here before any database call.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>Updates in the database all entities of type ScheduleJobEntity using the passed in filter. Calls ScheduleJobDAO.UpdateMulti, and will most probably cause a stored procedure to execute in the database.
		/// Due to the dynamic character of the filter it is uncertain which stored procedure will be executed; this is determend by the adapter based on the filter specified.</summary>
		/// <param name="entityWithNewValues">Entity with new values to update with.</param>
		/// <param name="updateFilter">Filter for update</param>
		/// <param name="relations">The set of relations to navigate to construct the full FROM clause. If not specified, a default set of relations is used,
		/// which constructs the whole data model related to the target entity.</param>
		/// <returns>Amount of updated records</returns>
		public int UpdateMulti(global::LORBEFEN.EntityClasses.ScheduleJobEntity entityWithNewValues, global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// The relations let the update filter refer to fields of related entities; the field
			// values are applied to every row that matches the filter.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleJobDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary> Saves the entire collection to the persistent storage. </summary>
		/// <param name="recurse">When set to true, all dirty entities in memory will be updated as-is currently in memory, otherwise only the first level of the object graph of each
		/// element is persisted. The recursion covers the complete object sub-graph of each element if necessary.</param>		
		/// <returns>Amount of entities that were saved to the persistent storage.</returns>
		/// <remarks>Will not work in directed databases (with stored procedures for insert/update) so far.</remarks>
		public override int SaveMulti(bool recurse)
		{
			// The counter starts at zero so that the count returned is the one from base.SaveMulti
			// on either branch.
			int	toReturn = 0;
			// A collection that is not in a transaction gets its own ReadCommitted transaction, so
			// that a multi-entity save either fully commits or fully rolls back.
			if(!this.ParticipatesInTransaction)
			{
				// we have to create a transaction to save the multi entities with. 
				LORBEFEN.HelperClasses.Transaction toUse = new LORBEFEN.HelperClasses.Transaction(global::System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection must be added to the transaction before the save, or
				// base.SaveMulti would run its statements outside it.
				toUse.Add(this);
				try
				{
					// Commit comes only after the whole save has returned, so a failure on any
					// entity leaves nothing committed.
					toReturn = base.SaveMulti(recurse);
					toUse.Commit();
				}
				catch
				{
					// Rollback runs on any exception, and the bare throw then rethrows the same
					// exception with its stack trace intact.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				// Use the transaction the caller puts around it.
				toReturn = base.SaveMulti(recurse);
			}

			// On the enlisted branch the caller's transaction is never committed here; the count
			// is returned and committing stays with the caller.
			return toReturn;
		}

		/// <summary>Deletes all entities currently in memory from the database as a multi-entity DELETE call. </summary>
		/// <returns>The amount of deleted elements</returns>
		/// <remarks>Will not work in directed databases (with stored procedures for delete) so far.</remarks>
		public override int DeleteMulti()
		{
			// This delete acts on the entities held in memory, not on a filter, and the count it
			// returns comes from base.DeleteMulti.
			int	toReturn = 0;
			// The own-transaction path applies only when the collection is not already enlisted,
			// so nested use never starts a second transaction.
			if(!this.ParticipatesInTransaction)
			{
				// we have to create a transaction to delete the multi entities with. 
				LORBEFEN.HelperClasses.Transaction toUse = new LORBEFEN.HelperClasses.Transaction(global::System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Enlisting this collection ties every per-entity delete to the new transaction.
				toUse.Add(this);
				try
				{
					// Commit follows only after all entities are deleted, so the multi-entity
					// delete is all-or-nothing.
					toReturn = base.DeleteMulti();
					toUse.Commit();
				}
				catch
				{
					// The rollback undoes deletes that ran before the failure, and the original
					// exception still reaches the caller.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				// Use the transaction the caller puts around it.
				toReturn = base.DeleteMulti();
			}

			// The deleted count is returned the same way on both branches.
			return toReturn;
		}
		
		/// <summary>Gets the name of the typed list. Used for XML databinding, if set on this object.</summary>
		/// <param name="listAccessors">An array of PropertyDescriptor objects, auto generated by the XML databinding, representing the
		/// columns, tables and complex type columns. It is ignored.</param>
		/// <returns>The name of this collection.</returns>
		public override string GetListName(global::System.ComponentModel.PropertyDescriptor[] listAccessors) { return "ScheduleJobCollection";}

		/// <inheritdoc/>
		public new global::LORBEFEN.EntityClasses.ScheduleJobEntity this[int index] { get { return (global::LORBEFEN.EntityClasses.ScheduleJobEntity)this.List[index];} }
	}
}
