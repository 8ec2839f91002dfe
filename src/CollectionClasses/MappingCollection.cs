///////////////////////////////////////////////////////////////
// This is generated code. This code is generated on a tier
// which participates in a transaction, which results in
// all entity containers being sent back to the caller tier 
// regardless of the point of call
// LLBLGen Pro (http://www.llblgen.com)
// Code is generated using template: SelfServicing.NetFx.20/CollectionClasses\CollectionPropertyMethods.cs
///////////////////////////////////////////////////////////////
using System;
using System.Xml;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;

using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.ValidatorClasses;

using LORBEFEN.EntityClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of MappingEntity</summary>
	[Serializable]
	public class MappingCollection : EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public MappingCollection() : base((IPropertyDescriptorFactory)new PropertyDescriptorFactory(), typeof(MappingCollection), (IEntityFactory)new MappingEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public MappingCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(MappingCollection), entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="validatorToUse">The validator to use.</param>
		public MappingCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, MappingValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(MappingCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>CTor for serialization</summary>
		private MappingCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Returns the XmlNode of this collection, does not contain a [MappingCollection] xmlelement, only the collected elements. Is clone of ToXml().</summary>
		/// <returns>XmlNode with the xml for this entity.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The element name passed here is not written as a wrapper; only the collected
			// entities appear in the returned node.
			return base.ToXml("MappingCollection");
		}
		#region Custom Collection Methods
	 
		/// <summary>
		/// Retrieves in this MappingCollection all MappingEntity objects which are related via a relation of type 'm:n' with the passed in TaskEntity. 
		/// </summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingEmailTask(TaskEntityBase taskInstance)
		{
			// Uses the collection's current row limit and sort settings.
			return GetMultiManyToManyUsingEmailTask(taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary>
		/// Retrieves in this MappingCollection all MappingEntity objects which are related via a relation of type 'm:n' with the passed in TaskEntity using a paging boundary and a certain sort.  
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">amount of items fetched using this SortClause.</param>
		/// <param name="sortClauses">The sort specification.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingEmailTask(TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Unless SuppressClearInGetMulti is set, existing contents are replaced by the result
			// of this fetch.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}
			
			// The EmailTask variant walks a different m:n path from GetMultiUsingTask, so the same
			// task can yield different mappings from the two methods.
			return DAOFactory.CreateMappingDAO().GetMultiUsingEmailTask(base.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, taskInstance);
		}

		/// <summary>
		/// Retrieves in this MappingCollection all MappingEntity objects which are related via a relation of type 'm:n' with the passed in TaskEntity. 
		/// </summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingTask(TaskEntityBase taskInstance)
		{
			// Uses the collection's current row limit and sort settings.
			return GetMultiManyToManyUsingTask(taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary>
		/// Retrieves in this MappingCollection all MappingEntity objects which are related via a relation of type 'm:n' with the passed in TaskEntity using a paging boundary and a certain sort.  
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">amount of items fetched using this SortClause.</param>
		/// <param name="sortClauses">The sort specification.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingTask(TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}
			
			// Runs on this collection's transaction, if any, so uncommitted rows in that
			// transaction are visible.
			return DAOFactory.CreateMappingDAO().GetMultiUsingTask(base.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, taskInstance);
		}

	    #endregion

		#region Custom DAO-set Filler methods

		/// <summary>
		/// Retrieves all entities of type 'MappingEntity' which satisfy the filter specified, sort clauses
		/// and maximum number of elements to return
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <returns>True if the query succeeded (not the same as if any entities were found!), false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// A true result means the query ran, not that any rows matched.
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary>
		/// Retrieves all entities of type 'MappingEntity' which satisfy the filter specified, sort clauses
		/// and maximum number of elements to return
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <param name="maxNumberOfItemsToReturn">amount of items fetched using this SortClause.</param>
		/// <returns>True if the query succeeded (not the same as if any entities were found!), false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary>
		/// Retrieves all entities of type 'MappingEntity' which satisfy the filter specified, sort clauses
		/// and maximum number of elements to return
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <param name="maxNumberOfItemsToReturn">amount of items fetched using this SortClause.</param>
		/// <param name="sortClauses">clauses to sorting the resultset.</param>
		/// <returns>True if the query succeeded (not the same as if any entities were found!), false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clearing first keeps the collection equal to the latest result unless accumulation
			// is requested.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}
			return DAOFactory.CreateMappingDAO().GetMulti(base.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter);
		}


		/// <summary>
		/// Retrieves all entities of type 'MappingEntity' which satisfy the filter specified, sort clauses, maximum number of elements to return
		/// and a relations collection which contains the relations to include in the query
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <param name="relations">RelationCollection instance which contains the relations to include when fetching.</param>
		/// <returns>True if the query succeeded (not the same as if any entities were found!), false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses, relations);
		}

		/// <summary>
		/// Retrieves all entities of type 'MappingEntity' which satisfy the filter specified, sort clauses, maximum number of elements to return
		/// and a relations collection which contains the relations to include in the query
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <param name="maxNumberOfItemsToReturn">amount of items fetched using this SortClause.</param>
		/// <param name="sortClauses">clauses to sorting the resultset.</param>
		/// <param name="relations">RelationCollection instance which contains the relations to include when fetching.</param>
		/// <returns>True if the query succeeded (not the same as if any entities were found!), false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Relations only widen the filter to joined tables; the collection still holds only
			// mapping entities.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}
			return DAOFactory.CreateMappingDAO().GetMulti(base.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>
		/// Returns all entities of type 'MappingEntity' which satisfy the filter specified and the amount specified as a datatable
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of items to return.</param>
		/// <param name="sortClauses">Clauses to sorting the resultset.</param>
		/// <returns>A default DataTable object with all contents from the database which satisfy the filter</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so this read never joins a transaction held by a collection instance.
			return DAOFactory.CreateMappingDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}


		/// <summary>
		/// Returns all entities of type 'MappingEntity' which satisfy the filter specified and the amount specified as a datatable, using the relations specified to include related data as well.
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of items to return.</param>
		/// <param name="sortClauses">Clauses to sorting the resultset.</param>
		/// <param name="relations">RelationCollection instance which contains the relations to include when fetching.</param>
		/// <returns>A default DataTable object with all contents from the database which satisfy the filter</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateMappingDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
	    #endregion

		#region Custom DAO-set QuickFilter methods

		/// <summary>
		/// Deletes entities of type'MappingEntity' directly from the persistent storage without the need to fetch these entities first. SQL: DELETE FROM MappingTable WHERE selectFilter.Compile()
		/// </summary>
		/// <param name="deleteFilter">filter to apply when deleting.</param>
		/// <returns>amount of deleted entities.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// A set-based delete with no fetch; loaded entities stay in memory even when their
			// rows are gone.
			return DAOFactory.CreateMappingDAO().DeleteMulti(base.Transaction, deleteFilter);
		}
		
		/// <summary>
		/// Deletes entities of type'MappingEntity' directly from the persistent storage without the need to fetch these entities first. SQL: DELETE FROM MappingTable WHERE selectFilter.Compile()
		/// </summary>
		/// <param name="deleteFilter">filter to apply when deleting.</param>
		/// <param name="relations">Collection containing the relations to walk.</param>
		/// <returns>amount of deleted entities.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateMappingDAO().DeleteMulti(base.Transaction, deleteFilter, relations);
		}

		/// <summary>
		/// Updates entities of type 'MappingEntity' directly in the persistent storage without the need to fetch these entities first. SQL: UPDATE MappingTable SET ... WHERE updateFilter.Compile()
		/// </summary>
		/// <param name="entityWithNewValues">Entity having the new values set in the fields.</param>
		/// <param name="updateFilter">filter to apply when updating.</param>
		/// <returns>amount of updated entities.</returns>
		public int UpdateMulti(MappingEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only changed fields of entityWithNewValues are written to every matching row.
			return DAOFactory.CreateMappingDAO().UpdateMulti(entityWithNewValues.Fields, base.Transaction, updateFilter);
		}	

		/// <summary>
		/// Updates entities of type 'MappingEntity' directly in the persistent storage without the need to fetch these entities first. SQL: UPDATE MappingTable SET [any field modified in the passed in entity] WHERE updateFilter.Compile()
		/// </summary>
		/// <param name="entityWithNewValues">Entity having the new values set in the fields.</param>
		/// <param name="updateFilter">filter to apply when updating.</param>
		/// <param name="relations">Collection containing the relations to walk.</param>
		/// <returns>amount of updated entities.</returns>
		public int UpdateMulti(MappingEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateMappingDAO().UpdateMulti(entityWithNewValues.Fields, base.Transaction, updateFilter, relations);
		}

	
		#endregion
	
		#region Custom Transaction overrides
		/// <summary>
		/// Saves all changed or new entities currently in memory to the persistent storage, using a new transaction if required. 
		/// </summary>
		/// <returns>Amount of entities saved to the persistent storage.</returns>
		public override int SaveMulti(bool recurse)
		{
			int toReturn = 0;
			// A transaction is made here only when the collection is not already enlisted, leaving
			// commit and rollback to the caller otherwise.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Enlisting before the save makes every entity write use this transaction's
				// connection.
				toUse.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					toUse.Commit();
				}
				catch
				{
					// Rolls back all saves from this call and rethrows the original exception.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;
		}

		/// <summary>
		/// Deletes all entities currently fetched in this collection from the persistent storsge. A transaction to be used is created for this method. 
		/// </summary>
		/// <returns>Amount of deleted objects.</returns>
		public override int DeleteMulti()
		{
			int toReturn = 0;
			// Same ownership rule as SaveMulti for the delete of loaded entities.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				toUse.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					toUse.Commit();
				}
				catch
				{
					// On failure no deletes persist and the exception propagates.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}
		#endregion

		/// <summary>Gets the name of the list used in e.g. a listview.</summary>
		/// <param name="listAccessors">The list accessors describing the way to get to the list of collected elements starting with the containing object of this collection</param>
		/// <returns>The name of this collection.</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "MappingCollection";
		}
		
		/// <summary>Gets the MappingEntity at the passed in index.</summary>
		public MappingEntity this[int index]
		{
			// The cast assumes the entity factory only produces MappingEntity objects.
			get { return (MappingEntity)List[index]; }
		}
	}
}
