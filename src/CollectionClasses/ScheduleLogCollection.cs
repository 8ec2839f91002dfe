using System;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.EntityClasses;
			

namespace LORBEFEN.CollectionClasses
{
	/// <summary>
	/// ScheduleLogCollection
	/// </summary>
	[Serializable]
	public class ScheduleLogCollection : EntityCollectionBase
	{
		/// <inheritdoc/>
		public ScheduleLogCollection() : base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(ScheduleLogCollection), new LORBEFEN.FactoryClasses.ScheduleLogEntityFactory())
		{
		}
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public ScheduleLogCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(ScheduleLogCollection), entityFactoryToUse)
		{
		}
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="validatorToUse">The validator to use.</param>
		public ScheduleLogCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.ScheduleLogValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(ScheduleLogCollection), entityFactoryToUse, (SD.LLBLGen.Pro.ORMSupportClasses.IValidator)validatorToUse)
		{
		}
		/// <summary> CTor
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		private ScheduleLogCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		/// <summary>Converts this EntityCollection to Xml.</summary>
		/// <returns>The Xml node reference containing the representation of this entity</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml() { return base.ToXml("ScheduleLogCollection"); }
		/// <summary> Retrieves in this ScheduleLogCollection a set of filtered ScheduleLogEntity objects.</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param> 
		/// <returns>true</returns>
		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter) 
		{ 
			// The filter-only overload uses the collection's instance limit and sort clauses.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves in this ScheduleLogCollection a set of filtered ScheduleLogEntity objects.</summary> 
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <returns>true</returns>
 		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn) 
		{ 
			// The explicit limit replaces MaxNumberOfItemsToReturn for this call only; sorting
			// still comes from the instance.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves in this ScheduleLogCollection a set of filtered ScheduleLogEntity objects.</summary> 
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleLogCollection.</param>
		/// <returns>true</returns>
		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{ 
			// Unless SuppressClearInGetMulti is set, earlier log entities are dropped so the
			// collection reflects only this filter.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The fetch runs in the collection's Transaction and builds each entity through the
			// collection's factory and validator.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}
		/// <summary> Retrieves in this ScheduleLogCollection a set of filtered ScheduleLogEntity objects.</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param> 
		/// <param name="relations">The set of relations to walk to construct the full query. Set to null to use a default relation set, which is often adequate.</param>
		/// <returns>true</returns>
		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// Passing null as relations makes the DAO use its default relation set.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary> Retrieves in this ScheduleLogCollection a set of filtered ScheduleLogEntity objects.</summary> 
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="relations">The set of relations to walk to construct the full query. Set to null to use a default relation set, which is often adequate.</param>
		/// <returns>true</returns>
 		public bool GetMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// The same clear-before-fetch rule applies here, so a failing fetch can leave the
			// collection empty.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The relations are needed when the filter refers to fields of entities related to the
			// schedule log.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}
		/// <summary> Retrieves in this ScheduleLogCollection a set of filtered ScheduleLogEntity objects as a datatable.</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleLogCollection.</param>
		/// <returns></returns>
		public static DataTable GetMultiAsDataTable(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{ 
			// The static call reads outside any transaction and returns a DataTable, so it adds
			// nothing to a collection.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		/// <summary> Retrieves in this ScheduleLogCollection a set of filtered ScheduleLogEntity objects as a datatable.v</summary>
		/// <param name="selectFilter">Predicate expression which is used to filter out the objects to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of this ScheduleLogCollection.</param>
		/// <param name="relations">The set of relations to walk to construct the full query. Set to null to use a default relation set, which is often adequate.</param>
		/// <returns></returns>
		public static DataTable GetMultiAsDataTable(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// There is no transaction parameter on this overload either, so uncommitted changes
			// elsewhere are not visible to it.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		/// <summary> Removes the set of objects from the database which match the passed in filter. The selected set to delete is a 1:1 representation of the passed in filter.
		/// If the selected set of objects to delete is empty, nothing is deleted. Calls ScheduleLogDAO.DeleteMulti which will most likely cause a dynamically generated stored procedure
		/// to execute in the database, if the used adapter is DQE based. With Adapter (directed database) based DQE projects (with stored procedure calling inside) this method will 
		/// not work and throw a NotSupportedException, because the target database doesn't support passing in untyped filters</summary>
		/// <param name="deleteFilter">Filter is used for the where clause. Only members which are set will be used in the where clause. They are 
		/// And-ed together.</param>
		/// <returns>The amount of deleted elements</returns>
		public int DeleteMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter) 
		{ 
			// This is a set-based delete by filter; entities already loaded into the collection
			// are not removed from memory.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		/// <summary> Removes the set of objects from the database which match the passed in filter. The selected set to delete is a 1:1 representation of the passed in filter.
		/// If the selected set of objects to delete is empty, nothing is deleted. Calls ScheduleLogDAO.DeleteMulti which will most likely cause a dynamically generated stored procedure
		/// to execute in the database, if the used adapter is DQE based. With Adapter (directed database) based DQE projects (with stored procedure calling inside) this method will 
		/// not work and throw a NotSupportedException, because the target database doesn't support passing in untyped filters</summary>
		/// <param name="deleteFilter">Filter is used for the where clause. Only members which are set will be used in the where clause. They are 
		/// And-ed together.</param>
		/// <param name="relations">The set of relations to navigate to construct the full FROM clause. If not specified, a default set of relations is used,
		/// which constructs the whole data model related to the target entity</param>
		/// <returns>The amount of deleted elements</returns>
		public int DeleteMulti(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// The delete enlists in this.Transaction when the collection has one, so it commits or
			// rolls back with the caller's work.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		/// <summary>Updates in the database all entities of type ScheduleLogEntity using the passed in filter. Calls ScheduleLogDAO.UpdateMulti, and will most probably cause a stored procedure to execute in the database.
		/// Due to the dynamic character of the filter it is uncertain which stored procedure will be executed; this is determend by the adapter based on the filter specified.</summary>
		/// <param name="entityWithNewValues">Entity with new values to update with.</param>
		/// <param name="updateFilter">Filter for update</param>
		/// <returns>Amount of updated records</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ScheduleLogEntity entityWithNewValues, global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter) 
		{ 
			// Only the fields of entityWithNewValues are passed on, and the values set there are
			// written to every log row that matches the filter.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>Updates in the database all entities of type ScheduleLogEntity using the passed in filter. Calls ScheduleLogDAO.UpdateMulti, and will most probably cause a stored procedure to execute in the database.
		/// Due to the dynamic character of the filter it is uncertain which stored procedure will be executed; this is determend by the adapter based on the filter specified.</summary>
		/// <param name="entityWithNewValues">Entity with new values to update with.</param>
		/// <param name="updateFilter">Filter for update</param>
		/// <param name="relations">The set of relations to navigate to construct the full FROM clause. If not specified, a default set of relations is used,
		/// which constructs the whole data model related to the target entity.</param>
		/// <returns>Amount of updated records</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ScheduleLogEntity entityWithNewValues, global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{ 
			// The relations let the update filter reach related entities.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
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
			// A new ReadCommitted transaction is created only when the collection is not enlisted,
			// so the save stays atomic without nesting transactions.
			if(!this.ParticipatesInTransaction)
			{
				// we have to create a transaction to save the multi entities with. 
				LORBEFEN.HelperClasses.Transaction toUse = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Adding the collection to the transaction before saving is what routes the save
				// statements through it.
				toUse.Add(this);
				try
				{
					// A failure in any entity's save skips the commit and goes to the rollback.
					toReturn = base.SaveMulti(recurse);
					toUse.Commit();
				}
				catch
				{
					// Rolling back and rethrowing keeps the database unchanged and lets the caller
					// see the original error.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				// Use the transaction the caller puts around it.
				toReturn = base.SaveMulti(recurse);
			}

			// When the collection is enlisted, committing is left entirely to the owner of that
			// transaction.
			return toReturn;
		}

		/// <summary>Deletes all entities currently in memory from the database as a multi-entity DELETE call. </summary>
		/// <returns>The amount of deleted elements</returns>
		/// <remarks>Will not work in directed databases (with stored procedures for delete) so far.</remarks>
		public override int DeleteMulti()
		{
			// This deletes the in-memory entities, not rows matched by a filter.
			int	toReturn = 0;
			// The collection gets its own transaction only when it is not already part of one.
			if(!this.ParticipatesInTransaction)
			{
				// we have to create a transaction to delete the multi entities with. 
				LORBEFEN.HelperClasses.Transaction toUse = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// The collection must be enlisted before the delete so that each entity's delete
				// uses the transaction.
				toUse.Add(this);
				try
				{
					// The commit runs only after every entity has been deleted.
					toReturn = base.DeleteMulti();
					toUse.Commit();
				}
				catch
				{
					// Any failure undoes the partial delete, and the exception is rethrown
					// unchanged.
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
		public override string GetListName(global::System.ComponentModel.PropertyDescriptor[] listAccessors) { return "ScheduleLogCollection";}

		/// <inheritdoc/>
		public new global::LORBEFEN.EntityClasses.ScheduleLogEntity this[int index] { get { return (global::LORBEFEN.EntityClasses.ScheduleLogEntity)this.List[index];} }
	}
}
