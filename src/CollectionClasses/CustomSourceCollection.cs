#pragma warning disable 1591

namespace LORBEFEN.CollectionClasses
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Xml;
	using System.Xml.Serialization;
	
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using LORBEFEN;
	using LORBEFEN.FactoryClasses;
	using LORBEFEN.DaoClasses;
	using LORBEFEN.HelperClasses;
	using LORBEFEN.CollectionClasses;
	using LORBEFEN.RelationClasses;
	using LORBEFEN.EntityClasses;
	using LORBEFEN.ValidatorClasses;

	/// <summary>
	/// Collection class for storing and retrieving collections of CustomSourceEntity objects. 
	/// </summary>
	[Serializable]
	public class CustomSourceCollection : EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public CustomSourceCollection():base(new PropertyDescriptorFactory(), typeof(CustomSourceCollection), new CustomSourceEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The custom propertyDescriptorFactory to use in this collection.</param>
		/// <param name="entityFactoryToUse">The custom entityFactory to use in this collection.</param>
		public CustomSourceCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(CustomSourceCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The custom propertyDescriptorFactory to use in this collection.</param>
		/// <param name="entityFactoryToUse">The custom entityFactory to use in this collection.</param>
		/// <param name="validatorToUse">The custom validator to use in this collection.</param>
		public CustomSourceCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, CustomSourceValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(CustomSourceCollection), entityFactoryToUse, validatorToUse)
		{}
		
		#region Custom Collection code
		/// <summary>CTor. For deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private CustomSourceCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary> Exports the contents to XML</summary>
		/// <returns></returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
				// The XML root element always uses this class name.
				return ToXml("CustomSourceCollection");
		}



				#region ORMSupportFunctions
		/// <summary>
		/// Gets multiple related entities of type 'CustomSourceEntity' to the collection of 'DataSourceEntity'
		/// </summary>
		/// <param name="dataSourceInstance">DataSourceEntity instance to be used as a filter in the related query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(DataSourceEntityBase dataSourceInstance)
		{
			// A null extra filter means only the link to the data source limits the rows; the
			// stored row cap and sort apply.
			return GetMultiManyToOne(dataSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary>
		/// Gets multiple related entities of type 'CustomSourceEntity' to the collection of 'DataSourceEntity'
		/// </summary>
		/// <param name="dataSourceInstance">DataSourceEntity instance to be used as a filter in the related query.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(DataSourceEntityBase dataSourceInstance, IPredicateExpression filter)
		{
			// The collection's current row cap and sort clauses are reused.
			return GetMultiManyToOne(dataSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary>
		/// Gets multiple related entities of type 'CustomSourceEntity' to the collection of 'DataSourceEntity'
		/// </summary>
		/// <param name="dataSourceInstance">DataSourceEntity instance to be used as a filter in the related query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">Criteria which define the order by for the query. If no sort criteria are set, no sorting will occur. If a sorting is specified when the fetch is done, the EntityCollection gets the specified Sort specified. It will be used from that point forward. </param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(DataSourceEntityBase dataSourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless suppression is on, earlier contents are dropped so the result holds only this
			// fetch.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The collection's transaction is passed so the read shares the connection of a
			// running transaction.
			return DAOFactory.CreateCustomSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, dataSourceInstance);
		}

		/// <summary>
		/// Deletes multiple related entities of type 'CustomSourceEntity' using a relation with the entity 'DataSourceEntity'
		/// </summary>
		/// <param name="dataSourceInstance">DataSourceEntity instance to be used as a filter in the related query.</param>
		/// <returns>The amount of deleted rows</returns>
		public int DeleteMultiManyToOne(DataSourceEntityBase dataSourceInstance)
		{
			// Deletes database rows linked to the data source; loaded entities in this collection
			// are left in memory.
			return DAOFactory.CreateCustomSourceDAO().DeleteMulti(this.Transaction, dataSourceInstance);
		}

		/// <summary>
		/// Updates in bulk the current collection. UpdateEntitiesDirectly will be called on DataAccessAdapter, so changes already made for the Entities in the collection, will be persisted.
		/// </summary>
		/// <returns>The amount of updated rows</returns>
		/// <param name="entityWithNewValues">Please use the CreateForBulkUpdate() factory method to construct an entity for update purposes. Contains the new values.</param>
		/// <param name="dataSourceInstance">DataSourceEntity instance to be used as a filter in the query.</param>
		public int UpdateMultiManyToOne(CustomSourceEntityBase entityWithNewValues, DataSourceEntity dataSourceInstance)
		{
			// Only the changed fields of the values entity are written, to all rows linked to the
			// data source, in one statement.
			return DAOFactory.CreateCustomSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, dataSourceInstance);
		}

		/// <summary>
		/// Gets multiple related entities of type 'CustomSourceEntity' to the collection of 'TaskEntity' using the relations defined in this collection
		/// </summary>
		/// <param name="taskInstance">TaskEntity instance to be used as a filter in the M:N relation</param>
		public bool GetMultiManyToManyUsingTask(TaskEntityBase taskInstance)
		{
			// No extra filter is offered for the many-to-many fetch; the stored row cap and sort
			// apply.
			return GetMultiManyToManyUsingTask(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>
		/// Gets multiple related entities of type 'CustomSourceEntity' to the collection of 'TaskEntity' using the relations defined in this collection
		/// </summary>
		/// <param name="taskInstance">TaskEntity instance to be used as a filter in the M:N relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">Criteria which define the order by for the query. If no sort criteria are set, no sorting will occur. If a sorting is specified when the fetch is done, the EntityCollection gets the specified Sort specified. It will be used from that point forward. </param>
		public bool GetMultiManyToManyUsingTask(TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clearing comes first so the result holds only sources reached through the given
			// task, unless suppression is on.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The DAO walks the intermediate relation to the task, so a source linked more than
			// once may be matched more than once; the DAO decides whether duplicates are kept.
			return DAOFactory.CreateCustomSourceDAO().GetMultiUsingTask(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, taskInstance);
		}
		/// <summary>
		/// Gets multiple related entities of type 'CustomSourceEntity' to the collection of 'DiagramEntity' using the relations defined in this collection
		/// </summary>
		/// <param name="diagramInstance">DiagramEntity instance to be used as a filter in the M:N relation</param>
		public bool GetMultiManyToManyUsingDiagram(DiagramEntityBase diagramInstance)
		{
			// The stored row cap and sort clauses fill in the missing arguments.
			return GetMultiManyToManyUsingDiagram(diagramInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>
		/// Gets multiple related entities of type 'CustomSourceEntity' to the collection of 'DiagramEntity' using the relations defined in this collection
		/// </summary>
		/// <param name="diagramInstance">DiagramEntity instance to be used as a filter in the M:N relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">Criteria which define the order by for the query. If no sort criteria are set, no sorting will occur. If a sorting is specified when the fetch is done, the EntityCollection gets the specified Sort specified. It will be used from that point forward. </param>
		public bool GetMultiManyToManyUsingDiagram(DiagramEntityBase diagramInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clearing comes first so the result holds only sources reached through the given
			// diagram, unless suppression is on.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The DAO follows the intermediate relation to the diagram, using this collection's
			// transaction, factory and validator.
			return DAOFactory.CreateCustomSourceDAO().GetMultiUsingDiagram(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, diagramInstance);
		}

		#endregion
		#endregion

		/// <summary>Gets a collection with entities of type 'CustomSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <returns>true upon succes, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Missing arguments come from the collection's stored row cap and sort.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection with entities of type 'CustomSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <returns>true upon succes, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// A cap of zero means no limit on the rows returned.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Gets a collection with entities of type 'CustomSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If not specified, no sorting is applied</param>
		/// <returns>true upon succes, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clearing comes before the query, so a failed fetch can leave the collection empty.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// Entities are built with the collection's factory and checked with its validator as
			// they load.
			return DAOFactory.CreateCustomSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Gets a collection with entities of type 'CustomSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="relations">Object implementing the IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>true upon succes, false otherwise.</returns>
		/// <remarks>If there's no need to walk relations, use the more performant GetMulti without relations argument</remarks>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Relations are needed whenever the filter names fields of other entities.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Gets a collection with entities of type 'CustomSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If not specified, no sorting is applied</param>
		/// <param name="relations">Object implementing the IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>true upon succes, false otherwise.</returns>
		/// <remarks>If there's no need to walk relations, use the more performant Multireading method not supplied with a relation object.</remarks>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The same clear-then-fetch order applies as in the overload without relations.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// Only entities of this type are loaded, even though joined tables take part in the
			// filter.
			return DAOFactory.CreateCustomSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Gets a datatable with all the datacontents of the requested entities of type 'CustomSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If not specified, no sorting is applied</param>
		/// <returns>A datatable holding all the datarows for the fields specifed in the fieldlist which adhere to the filter.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so no collection transaction is used; the result is a DataTable of rows.
			return DAOFactory.CreateCustomSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		/// <summary>Gets a datatable with all the datacontents of the requested entities of type 'CustomSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If not specified, no sorting is applied</param>
		/// <param name="relations">Object implementing the IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>A datatable holding all the datarows for the fields specifed in the fieldlist which adhere to the filter.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The relations provide the joins that the filter or sort refer to.
			return DAOFactory.CreateCustomSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes entities of type 'CustomSourceEntity' from the persistent storage using a predicate.</summary>
		/// <param name="deleteFilter">Filter for the Delete query. If left empty, all entities of this entity type will be deleted</param>
		/// <returns>Amount of deleted rows</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// A null or empty filter deletes every row of this entity type, inside the
			// collection's transaction if one is set.
			return DAOFactory.CreateCustomSourceDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary> Deletes entities of type 'CustomSourceEntity' from the persistent storage using a predicate.</summary>
		/// <param name="deleteFilter">Filter for the Delete query. If left empty, all entities of this entity type will be deleted</param>
		/// <param name="relations">Object implementing IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>Amount of deleted rows</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The filter may test joined entities while only this type's rows are deleted.
			return DAOFactory.CreateCustomSourceDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		
		/// <summary>Updates in bulk the current collection. UpdateEntitiesDirectly will be called on DataAccessAdapter, so changes already made for the Entities in the collection, will be persisted.</summary>
		/// <param name="entityWithNewValues">Please use the CreateFactory() method to construct an entity for update purposes. Contains the new values.</param>
		/// <param name="updateFilter">Filter for the Update query</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(CustomSourceEntity entityWithNewValues, IPredicate updateFilter)
		{
			// A null filter applies the changed fields to every row of this type.
			return DAOFactory.CreateCustomSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>Updates in bulk the current collection. UpdateEntitiesDirectly will be called on DataAccessAdapter, so changes already made for the Entities in the collection, will be persisted.</summary>
		/// <param name="entityWithNewValues">Please use the CreateFactory() method to construct an entity for update purposes. Contains the new values.</param>
		/// <param name="updateFilter">Filter for the Update query</param>
		/// <param name="relations">Object implementing IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(CustomSourceEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// The relations let the filter reach joined entities; only this type's table is
			// changed.
			return DAOFactory.CreateCustomSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>
		/// Saves the active collection, discarding the removed elements. If recurse is true as well as CascadeDeleteEventHookedUp() is true, all dependant hookedup entity collections which are dirty will be saved as well
		/// </summary>
		/// <param name="recurse">if true, dependant hookedup entity collections which are dirty will be saved as well</param>
		/// <returns>Amount of saved entities</returns>
		public override int SaveMulti(bool recurse)
		{
			int amount = 0;
			// A private transaction is opened only when none is set, so an outer transaction is
			// never ended here.
			if(!this.ParticipatesInTransaction)
			{
				Transaction trans = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// Joining before the save keeps every write inside the transaction.
				trans.Add(this);
				try
				{
					amount = base.SaveMulti(recurse);
					// The commit follows only a fully successful save.
					trans.Commit();
				}
				catch
				{
					// Rollback undoes every write of this save before the exception is rethrown.
					trans.Rollback();
					throw;
				}
			}
			else
			{
				// The caller's transaction decides commit or rollback.
				amount = base.SaveMulti(recurse);
			}
			return amount;
		}

		/// <summary>
		/// Deletes all entities in this collection from the persistent storage. Clears the collection as well.
		/// </summary>
		/// <returns>The amount of deleted elements</returns>
		public override int DeleteMulti() {
			int amount = 0;
			// Deletes get their own transaction only when the collection is not already in one.
			if(!this.ParticipatesInTransaction)
			{
				Transaction trans = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				// Joining first puts all deletes on one connection under one commit.
				trans.Add(this);
				try
				{
					amount = base.DeleteMulti();
					// Either every entity is deleted or, on failure, none are.
					trans.Commit();
				}
				catch
				{
					// Rollback undoes deletes already made, and the original exception is
					// rethrown.
					trans.Rollback();
					throw;
				}
			}
			else
			{
				amount = base.DeleteMulti();
			}
			return amount;
		}

		/// <summary>Returns the list name the collection uses, based on the collection type being requested</summary>
		/// <param name="listAccessors">The list of accessors describing the total path to the requested list</param>
		/// <returns>The requested list's name.</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Data binding always gets this fixed name.
			return "CustomSourceCollection";
		}


		/// <summary>Indexer property to access elements of type CustomSourceEntity</summary>
		/// <returns>The found entity, otherwise NULL</returns>
		public new CustomSourceEntity this[int index]
		{
			get
			{ 
				// The cast throws if the list holds an entity of another type; an index out of
				// range throws as well.
				return (CustomSourceEntity)List[index]; 
			}
		}
	}
}
#pragma warning restore 1591
