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
	/// Collection class for storing and retrieving collections of CustomImportSourceEntity objects. 
	/// </summary>
	[Serializable]
	public class CustomImportSourceCollection : EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public CustomImportSourceCollection():base(new PropertyDescriptorFactory(), typeof(CustomImportSourceCollection), new CustomImportSourceEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The custom propertyDescriptorFactory to use in this collection.</param>
		/// <param name="entityFactoryToUse">The custom entityFactory to use in this collection.</param>
		public CustomImportSourceCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(CustomImportSourceCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The custom propertyDescriptorFactory to use in this collection.</param>
		/// <param name="entityFactoryToUse">The custom entityFactory to use in this collection.</param>
		/// <param name="validatorToUse">The custom validator to use in this collection.</param>
		public CustomImportSourceCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, CustomImportSourceValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(CustomImportSourceCollection), entityFactoryToUse, validatorToUse)
		{}
		
		#region Custom Collection code
		/// <summary>CTor. For deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private CustomImportSourceCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary> Exports the contents to XML</summary>
		/// <returns></returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
				// The XML root element always uses this class name.
				return ToXml("CustomImportSourceCollection");
		}



				#region ORMSupportFunctions
		/// <summary>
		/// Gets multiple related entities of type 'CustomImportSourceEntity' to the collection of 'TaskEntity'
		/// </summary>
		/// <param name="taskInstance">TaskEntity instance to be used as a filter in the related query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(TaskEntityBase taskInstance)
		{
			// A null extra filter leaves only the link to the given task as the limit; the stored
			// row cap and sort apply.
			return GetMultiManyToOne(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary>
		/// Gets multiple related entities of type 'CustomImportSourceEntity' to the collection of 'TaskEntity'
		/// </summary>
		/// <param name="taskInstance">TaskEntity instance to be used as a filter in the related query.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(TaskEntityBase taskInstance, IPredicateExpression filter)
		{
			// The current row cap and sort clauses of the collection are reused.
			return GetMultiManyToOne(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary>
		/// Gets multiple related entities of type 'CustomImportSourceEntity' to the collection of 'TaskEntity'
		/// </summary>
		/// <param name="taskInstance">TaskEntity instance to be used as a filter in the related query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">Criteria which define the order by for the query. If no sort criteria are set, no sorting will occur. If a sorting is specified when the fetch is done, the EntityCollection gets the specified Sort specified. It will be used from that point forward. </param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Earlier contents are cleared unless suppression is on, in which case new rows are
			// appended to the held ones.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// Passing the collection's transaction keeps this read on the same connection as
			// writes already made in it.
			return DAOFactory.CreateCustomImportSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, taskInstance);
		}

		/// <summary>
		/// Deletes multiple related entities of type 'CustomImportSourceEntity' using a relation with the entity 'TaskEntity'
		/// </summary>
		/// <param name="taskInstance">TaskEntity instance to be used as a filter in the related query.</param>
		/// <returns>The amount of deleted rows</returns>
		public int DeleteMultiManyToOne(TaskEntityBase taskInstance)
		{
			// Deletes database rows linked to the task; entities already in this collection stay
			// in memory untouched.
			return DAOFactory.CreateCustomImportSourceDAO().DeleteMulti(this.Transaction, taskInstance);
		}

		/// <summary>
		/// Updates in bulk the current collection. UpdateEntitiesDirectly will be called on DataAccessAdapter, so changes already made for the Entities in the collection, will be persisted.
		/// </summary>
		/// <returns>The amount of updated rows</returns>
		/// <param name="entityWithNewValues">Please use the CreateForBulkUpdate() factory method to construct an entity for update purposes. Contains the new values.</param>
		/// <param name="taskInstance">TaskEntity instance to be used as a filter in the query.</param>
		public int UpdateMultiManyToOne(CustomImportSourceEntityBase entityWithNewValues, TaskEntity taskInstance)
		{
			// Only the changed fields of the values entity are written to every row linked to the
			// task, in one statement.
			return DAOFactory.CreateCustomImportSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, taskInstance);
		}

		#endregion
		#endregion

		/// <summary>Gets a collection with entities of type 'CustomImportSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <returns>true upon succes, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Missing arguments come from the collection's stored row cap and sort clauses.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection with entities of type 'CustomImportSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <returns>true upon succes, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// A cap of zero means every matching row is returned.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Gets a collection with entities of type 'CustomImportSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If not specified, no sorting is applied</param>
		/// <returns>true upon succes, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clearing comes before the query, so a failed fetch can leave the collection empty.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// Entities are created with the collection's factory and checked with its validator as
			// they are loaded.
			return DAOFactory.CreateCustomImportSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Gets a collection with entities of type 'CustomImportSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="relations">Object implementing the IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>true upon succes, false otherwise.</returns>
		/// <remarks>If there's no need to walk relations, use the more performant GetMulti without relations argument</remarks>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Relations are needed when the filter refers to fields of joined entities.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Gets a collection with entities of type 'CustomImportSourceEntity'.</summary>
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
			// The relations supply the joins; only entities of this type are loaded.
			return DAOFactory.CreateCustomImportSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Gets a datatable with all the datacontents of the requested entities of type 'CustomImportSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If not specified, no sorting is applied</param>
		/// <returns>A datatable holding all the datarows for the fields specifed in the fieldlist which adhere to the filter.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so it runs outside any collection transaction and returns raw rows, not
			// entities.
			return DAOFactory.CreateCustomImportSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		/// <summary>Gets a datatable with all the datacontents of the requested entities of type 'CustomImportSourceEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If not specified, no sorting is applied</param>
		/// <param name="relations">Object implementing the IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>A datatable holding all the datarows for the fields specifed in the fieldlist which adhere to the filter.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The relations supply the joins the filter or sort need.
			return DAOFactory.CreateCustomImportSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes entities of type 'CustomImportSourceEntity' from the persistent storage using a predicate.</summary>
		/// <param name="deleteFilter">Filter for the Delete query. If left empty, all entities of this entity type will be deleted</param>
		/// <returns>Amount of deleted rows</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// A null or empty filter removes every row of this entity type.
			return DAOFactory.CreateCustomImportSourceDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary> Deletes entities of type 'CustomImportSourceEntity' from the persistent storage using a predicate.</summary>
		/// <param name="deleteFilter">Filter for the Delete query. If left empty, all entities of this entity type will be deleted</param>
		/// <param name="relations">Object implementing IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>Amount of deleted rows</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// Joined entities can be tested in the filter while only this type's rows are removed.
			return DAOFactory.CreateCustomImportSourceDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		
		/// <summary>Updates in bulk the current collection. UpdateEntitiesDirectly will be called on DataAccessAdapter, so changes already made for the Entities in the collection, will be persisted.</summary>
		/// <param name="entityWithNewValues">Please use the CreateFactory() method to construct an entity for update purposes. Contains the new values.</param>
		/// <param name="updateFilter">Filter for the Update query</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(CustomImportSourceEntity entityWithNewValues, IPredicate updateFilter)
		{
			// A null filter applies the changed fields to every row of this type.
			return DAOFactory.CreateCustomImportSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>Updates in bulk the current collection. UpdateEntitiesDirectly will be called on DataAccessAdapter, so changes already made for the Entities in the collection, will be persisted.</summary>
		/// <param name="entityWithNewValues">Please use the CreateFactory() method to construct an entity for update purposes. Contains the new values.</param>
		/// <param name="updateFilter">Filter for the Update query</param>
		/// <param name="relations">Object implementing IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(CustomImportSourceEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// The relations let the filter reach joined entities; only this entity's table is
			// updated.
			return DAOFactory.CreateCustomImportSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>
		/// Saves the active collection, discarding the removed elements. If recurse is true as well as CascadeDeleteEventHookedUp() is true, all dependant hookedup entity collections which are dirty will be saved as well
		/// </summary>
		/// <param name="recurse">if true, dependant hookedup entity collections which are dirty will be saved as well</param>
		/// <returns>Amount of saved entities</returns>
		public override int SaveMulti(bool recurse)
		{
			int amount = 0;
			// A private transaction is opened only when no outer one exists, so a caller's
			// transaction is left for the caller to end.
			if(!this.ParticipatesInTransaction)
			{
				Transaction trans = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection joins the transaction before saving so every entity is written
				// through it.
				trans.Add(this);
				try
				{
					amount = base.SaveMulti(recurse);
					// Commit follows only a fully successful save, so no partial save is kept.
					trans.Commit();
				}
				catch
				{
					// Rollback undoes every write of this save, and the exception is rethrown
					// unchanged.
					trans.Rollback();
					throw;
				}
			}
			else
			{
				// The caller's transaction governs commit and rollback here.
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
				// Joining first keeps all deletes on one connection under one commit.
				trans.Add(this);
				try
				{
					amount = base.DeleteMulti();
					// All deletes are committed together or not at all.
					trans.Commit();
				}
				catch
				{
					// A failure rolls back deletes already made and rethrows.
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
			// Data binding gets this fixed name whatever accessors are passed.
			return "CustomImportSourceCollection";
		}


		/// <summary>Indexer property to access elements of type CustomImportSourceEntity</summary>
		/// <returns>The found entity, otherwise NULL</returns>
		public new CustomImportSourceEntity this[int index]
		{
			get
			{ 
				// The cast throws for an entity of another type, and an index out of range throws
				// too.
				return (CustomImportSourceEntity)List[index]; 
			}
		}
	}
}
#pragma warning restore 1591
