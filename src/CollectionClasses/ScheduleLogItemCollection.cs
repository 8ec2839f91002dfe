namespace LORBEFEN.CollectionClasses
{
	/// <summary>
	/// ScheduleLogItemCollection
	/// </summary>
	[global::System.Serializable]
	public class ScheduleLogItemCollection : global::SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <inheritdoc/>
		public ScheduleLogItemCollection() : base(new global::LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(ScheduleLogItemCollection), new global::LORBEFEN.FactoryClasses.ScheduleLogItemEntityFactory())
		{
		}
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public ScheduleLogItemCollection(global::SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(ScheduleLogItemCollection), entityFactoryToUse)
		{
		}
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="validatorToUse">The validator to use.</param>
		public ScheduleLogItemCollection(global::SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, global::LORBEFEN.ValidatorClasses.ScheduleLogItemValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(ScheduleLogItemCollection), entityFactoryToUse, (global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator)validatorToUse)
		{
		}
		/// <summary> CTor
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		private ScheduleLogItemCollection(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		/// <summary>Converts this EntityCollection to Xml.</summary>
		/// <returns>The Xml node reference containing the representation of this entity</returns>
		[global::System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override global::System.Xml.XmlNode ToXml() { return base.ToXml("ScheduleLogItemCollection"); }
		/// <summary> Retrieves in this ScheduleLogItemCollection all ScheduleLogItemEntity objects which are related via a relation of type 'N:1' with the passed in ScheduleLogEntity.</summary>
		/// <param name="scheduleLogInstance">ScheduleLogEntity to use as a filter for the ScheduleLogItemEntity objects to return</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.ScheduleLogEntityBase scheduleLogInstance)
		{
			// Passing null as the extra filter restricts the fetch to the schedule log relation
			// alone, with the instance limit and sort clauses.
			return GetMultiManyToOne(scheduleLogInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary> Retrieves in this ScheduleLogItemCollection all ScheduleLogItemEntity objects which are related via a relation of type 'N:1' with the passed in ScheduleLogEntity. Uses a predicate expression as additional filterer.</summary>
		/// <param name="scheduleLogInstance">ScheduleLogEntity to use as a filter for the ScheduleLogItemEntity objects to return</param>
		/// <param name="filter">Extra filter to limit the ScheduleLogItemEntitys returned.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.ScheduleLogEntityBase scheduleLogInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// The extra filter is added to the relation to the given schedule log, narrowing the
			// items further.
			return GetMultiManyToOne(scheduleLogInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary> Retrieves in this ScheduleLogItemCollection all ScheduleLogItemEntity objects which are related via a relation of type 'N:1' with the passed in ScheduleLogEntity. Uses a predicate expression as additional filterer.</summary>
		/// <param name="scheduleLogInstance">ScheduleLogEntity to use as a filter for the ScheduleLogItemEntity objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleLogItemCollection.</param>
		/// <param name="filter">Extra filter to limit the ScheduleLogItemEntitys returned.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.ScheduleLogEntityBase scheduleLogInstance, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, items from any other log are cleared first,
			// so the collection holds only this log's items.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The filter and the schedule log are both passed to the DAO, which fetches the items
			// related to that log and meeting the filter into this collection.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, scheduleLogInstance);
		}
		
		/// <summary>Removes all ScheduleLogItemEntity objects which are related with the passed in ScheduleLogEntity from the persistent storage.</summary>
		/// <param name="scheduleLogInstance">ScheduleLogEntity to use as a filter for the ScheduleLogItemEntity objects to delete.</param>
		/// <returns>The amount of deleted elements</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.ScheduleLogEntityBase scheduleLogInstance)
		{
			// This deletes every item related to the schedule log directly in the database; items
			// already held in memory stay in the collection.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogItemDAO().DeleteMulti(this.Transaction, scheduleLogInstance);
		}
		/// <summary>Updates with the specified new values in the persistent storage all ScheduleLogItemEntity objects which are related to the passed in ScheduleLogEntity.</summary>
		/// <param name="entityWithNewValues">ScheduleLogItemEntity instance holding the new values to update the ScheduleLogItemEntity objects with</param>
		/// <param name="scheduleLogInstance">ScheduleLogEntity to use as a filter for the ScheduleLogItemEntity objects to update.</param>
		/// <returns>The amount of updated elements</returns>
		public int UpdateMultiManyToOne(global::LORBEFEN.EntityClasses.ScheduleLogItemEntityBase entityWithNewValues, LORBEFEN.EntityClasses.ScheduleLogEntity scheduleLogInstance)
		{
			// The ScheduleLogEntity is cast to its base type to select the DAO overload; only the
			// fields of entityWithNewValues are applied to the related items.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, (LORBEFEN.EntityClasses.ScheduleLogEntityBase)scheduleLogInstance);
		}
 
		/// <summary> Retrieves in this ScheduleLogItemCollection a set of filtered ScheduleLogItemEntity objects.</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param> 
		/// <returns>true</returns>
		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter) 
		{ 
			// The filter-only overload uses the instance limit and sort clauses.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves in this ScheduleLogItemCollection a set of filtered ScheduleLogItemEntity objects.</summary> 
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <returns>true</returns>
 		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn) 
		{ 
			// The given limit applies to this call only; sorting comes from SortClauses.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves in this ScheduleLogItemCollection a set of filtered ScheduleLogItemEntity objects.</summary> 
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleLogItemCollection.</param>
		/// <returns>true</returns>
		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{ 
			// With suppression set, items from several fetches are merged and can repeat.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The fetch uses the collection's Transaction, factory and validator.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}
		/// <summary> Retrieves in this ScheduleLogItemCollection a set of filtered ScheduleLogItemEntity objects.</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param> 
		/// <param name="relations">The set of relations to walk to construct the full query. Set to null to use a default relation set, which is often adequate.</param>
		/// <returns>true</returns>
		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// A null relations argument selects the DAO's default relation set.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary> Retrieves in this ScheduleLogItemCollection a set of filtered ScheduleLogItemEntity objects.</summary> 
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="relations">The set of relations to walk to construct the full query. Set to null to use a default relation set, which is often adequate.</param>
		/// <returns>true</returns>
 		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// The clear comes before the fetch, as in the other overloads.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// Relations are required when the filter refers to fields of the parent log or other
			// related entities.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}
		/// <summary> Retrieves in this ScheduleLogItemCollection a set of filtered ScheduleLogItemEntity objects as a datatable.</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleLogItemCollection.</param>
		/// <returns></returns>
		public static global::System.Data.DataTable GetMultiAsDataTable(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{ 
			// The static call uses no transaction and returns rows, not entities.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogItemDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		/// <summary> Retrieves in this ScheduleLogItemCollection a set of filtered ScheduleLogItemEntity objects as a datatable.v</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleLogItemCollection.</param>
		/// <param name="relations">The set of relations to walk to construct the full query. Set to null to use a default relation set, which is often adequate.</param>
		/// <returns></returns>
		public static global::System.Data.DataTable GetMultiAsDataTable(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// Like the other static overload, this one reads outside the caller's transaction.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogItemDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		/// <summary> Removes the set of objects from the database which match the passed in filter. The selected set to delete is a 1:1 representation of the passed in filter.
		/// If the selected set of objects to delete is empty, nothing is deleted. Calls ScheduleLogItemDAO.DeleteMulti which will most likely cause a dynamically generated stored procedure
		/// to execute in the database, if the used adapter is DQE based. With Adapter (directed database) based DQE projects (with stored procedure calling inside) this method will 
		/// not work and throw a NotSupportedException, because the target database doesn't support passing in untyped filters</summary>
		/// <param name="deleteFilter">Filter is used for the where clause. Only members which are set will be used in the where clause. They are 
		/// And-ed together.</param>
		/// <returns>The amount of deleted elements</returns>
		public int DeleteMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter) 
		{ 
			// This filter-based delete does not change the items already loaded into the
			// collection.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogItemDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		/// <summary> Removes the set of objects from the database which match the passed in filter. The selected set to delete is a 1:1 representation of the passed in filter.
		/// If the selected set of objects to delete is empty, nothing is deleted. Calls ScheduleLogItemDAO.DeleteMulti which will most likely cause a dynamically generated stored procedure
		/// to execute in the database, if the used adapter is DQE based. With Adapter (directed database) based DQE projects (with stored procedure calling inside) this method will 
		/// not work and throw a NotSupportedException, because the target database doesn't support passing in untyped filters</summary>
		/// <param name="deleteFilter">Filter is used for the where clause. Only members which are set will be used in the where clause. They are 
		/// And-ed together.</param>
		/// <param name="relations">The set of relations to navigate to construct the full FROM clause. If not specified, a default set of relations is used,
		/// which constructs the whole data model related to the target entity</param>
		/// <returns>The amount of deleted elements</returns>
		public int DeleteMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// The delete runs in this.Transaction when one is set, so it shares the outcome of the
			// caller's transaction.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogItemDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		/// <summary>Updates in the database all entities of type ScheduleLogItemEntity using the passed in filter. Calls ScheduleLogItemDAO.UpdateMulti, and will most probably cause a stored procedure to execute in the database.
		/// Due to the dynamic character of the filter it is uncertain which stored procedure will be executed; this is determend by the adapter based on the filter specified.</summary>
		/// <param name="entityWithNewValues">Entity with new values to update with.</param>
		/// <param name="updateFilter">Filter for update</param>
		/// <returns>Amount of updated records</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ScheduleLogItemEntity entityWithNewValues, global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter) 
		{ 
			// The field values of entityWithNewValues are written to every matching item row.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>Updates in the database all entities of type ScheduleLogItemEntity using the passed in filter. Calls ScheduleLogItemDAO.UpdateMulti, and will most probably cause a stored procedure to execute in the database.
		/// Due to the dynamic character of the filter it is uncertain which stored procedure will be executed; this is determend by the adapter based on the filter specified.</summary>
		/// <param name="entityWithNewValues">Entity with new values to update with.</param>
		/// <param name="updateFilter">Filter for update</param>
		/// <param name="relations">The set of relations to navigate to construct the full FROM clause. If not specified, a default set of relations is used,
		/// which constructs the whole data model related to the target entity.</param>
		/// <returns>Amount of updated records</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ScheduleLogItemEntity entityWithNewValues, global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// The relations let the update filter refer to related entities.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary> Saves the entire collection to the persistent storage. </summary>
		/// <param name="recurse">When set to true, all dirty entities in memory will be updated as-is currently in memory, otherwise only the first level of the object graph of each
		/// element is persisted. The recursion covers the complete object sub-graph of each element if necessary.</param>		
		/// <returns>Amount of entities that were saved to the persistent storage.</returns>
		/// <remarks>Will not work in directed databases (with stored procedures for insert/update) so far.</remarks>
		public override int SaveMulti(bool recurse)
		{
			// The count starts at zero and is set only from base.SaveMulti.
			int	toReturn = 0;
			// Item saves get their own ReadCommitted transaction only when the collection is not
			// enlisted, so a partial save is never committed.
			if(!this.ParticipatesInTransaction)
			{
				// we have to create a transaction to save the multi entities with. 
				LORBEFEN.HelperClasses.Transaction toUse = new LORBEFEN.HelperClasses.Transaction(global::System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Enlisting the collection before the save is what makes every insert and update
				// part of the transaction.
				toUse.Add(this);
				try
				{
					// Commit follows only a complete save, so one failing item blocks all of them.
					toReturn = base.SaveMulti(recurse);
					toUse.Commit();
				}
				catch
				{
					// Rollback then rethrow keeps the database unchanged and preserves the
					// original exception.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				// Use the transaction the caller puts around it.
				toReturn = base.SaveMulti(recurse);
			}

			// On the enlisted branch, committing stays with the caller.
			return toReturn;
		}

		/// <summary>Deletes all entities currently in memory from the database as a multi-entity DELETE call. </summary>
		/// <returns>The amount of deleted elements</returns>
		/// <remarks>Will not work in directed databases (with stored procedures for delete) so far.</remarks>
		public override int DeleteMulti()
		{
			// This deletes the in-memory items, not rows matched by a filter.
			int	toReturn = 0;
			// An own transaction is created only when the collection is not already part of one.
			if(!this.ParticipatesInTransaction)
			{
				// we have to create a transaction to delete the multi entities with. 
				LORBEFEN.HelperClasses.Transaction toUse = new LORBEFEN.HelperClasses.Transaction(global::System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// The collection must be enlisted first so that each item delete runs in the
				// transaction.
				toUse.Add(this);
				try
				{
					// Commit happens only after all items are deleted.
					toReturn = base.DeleteMulti();
					toUse.Commit();
				}
				catch
				{
					// Any error rolls back the deletes already done and is rethrown unchanged.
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
		public override string GetListName(global::System.ComponentModel.PropertyDescriptor[] listAccessors) { return "ScheduleLogItemCollection";}

		/// <inheritdoc/>
		public new global::LORBEFEN.EntityClasses.ScheduleLogItemEntity this[int index] { get { return (global::LORBEFEN.EntityClasses.ScheduleLogItemEntity)this.List[index];} }
	}
}
