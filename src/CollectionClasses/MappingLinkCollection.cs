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
	/// <summary>Collection class for storing and retrieving collections of MappingLinkEntity</summary>
	[Serializable]
	public class MappingLinkCollection : EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public MappingLinkCollection() : base((IPropertyDescriptorFactory)new PropertyDescriptorFactory(), typeof(MappingLinkCollection), (IEntityFactory)new MappingLinkEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public MappingLinkCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(MappingLinkCollection), entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="validatorToUse">The validator to use.</param>
		public MappingLinkCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, MappingLinkValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(MappingLinkCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>CTor for serialization</summary>
		private MappingLinkCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Returns the XmlNode of this collection, does not contain a [MappingLinkCollection] xmlelement, only the collected elements. Is clone of ToXml().</summary>
		/// <returns>XmlNode with the xml for this entity.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The element name passed here is not written as a wrapper; only the collected
			// entities appear in the returned node.
			return base.ToXml("MappingLinkCollection");
		}
		#region Custom Collection Methods

	    /// <summary>
		/// Retrieves in this MappingLinkCollection all MappingLinkEntity objects which are related to argument 'mappingInstance' through the relation(s) in the passed in collection and adds them to the active transaction.
		/// </summary>
		/// <param name="mappingInstance">mappingInstance, on which the relation(s) will be constructed to find related entities. </param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(MappingEntityBase mappingInstance)
		{
			// Passing null as the filter means only the relation to the mapping restricts the
			// fetch, with the collection's own row limit and sort.
			return GetMultiManyToOne(mappingInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, null);
		}
		
		/// <summary>
		/// Retrieves in this MappingLinkCollection all MappingLinkEntity objects which are related to argument 'mappingInstance' through the relation(s) in the passed in collection and which satisfy the filter and adds them to the active transaction.
		/// </summary>
		/// <param name="filter">Additional, fixed, filter to apply besides related entities filtering.</param>
		/// <param name="mappingInstance">mappingInstance, on which the relation(s) will be constructed to find related entities. </param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool GetMultiManyToOne(MappingEntityBase mappingInstance, IPredicateExpression filter)
		{
			// Uses the collection's current row limit and sort, so changing those properties
			// beforehand changes this overload's result.
			return GetMultiManyToOne(mappingInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, filter);
		}
	
		/// <summary>
		/// Retrieves in this MappingLinkCollection all MappingLinkEntity objects which are related to argument 'mappingInstance' through the relation(s) in the passed in collection and which satisfy the filter, using a paged fetch and a specified sort clause expression, and adds them to the active transaction.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">amount of items fetched using this SortClause.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <param name="filter">Additional, fixed, filter to apply besides related entities filtering.</param>
		/// <param name="sortClauses">The sort specification.</param>
		/// <param name="mappingInstance">mappingInstance, on which the relation(s) will be constructed to find related entities. </param>
		public bool GetMultiManyToOne(MappingEntityBase mappingInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless clearing is suppressed, every fetch replaces the contents; with suppression,
			// overlapping fetches can leave the same row twice.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}
			
			// Using DAO call set.
			return DAOFactory.CreateMappingLinkDAO().GetMulti(base.Transaction, ((IEntityCollection)(this)), maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, filter, mappingInstance);
		}

		/// <summary>
		/// Deletes from the persistent storage all MappingLinkEntity objects which are related to argument 'mappingInstance'.
		/// </summary>
		/// <param name="mappingInstance">mappingInstance, on which the relation(s) will be constructed to find related entities.</param>
		/// <returns>The number of items deleted</returns>
		public int DeleteMultiManyToOne(MappingEntityBase mappingInstance)
		{
			// Deletes rows tied to the mapping directly in the database; entities already loaded
			// here are not removed from memory.
			return DAOFactory.CreateMappingLinkDAO().DeleteMulti(base.Transaction, mappingInstance);
		}

		/// <summary>
		/// Updates all entities found by the filter passed inside this collection through a direct db call, with the values passed inside the value holder denoted with the given affectedEntityName
		/// </summary>
		/// <param name="entityWithNewValues">entity with the new values.</param>
		/// <param name="mappingInstance">mappingInstance, on which the relation(s) will be constructed to find related entities.</param>
		/// <returns>The amount of objects updated</returns>
		public int UpdateMultiManyToOne(MappingLinkEntityBase entityWithNewValues, MappingEntity mappingInstance)
		{
			// Writes only the changed fields of entityWithNewValues to every link row tied to the
			// mapping; the entity itself is not saved.
			return DAOFactory.CreateMappingLinkDAO().UpdateMulti(entityWithNewValues.Fields, base.Transaction, mappingInstance);
		}
	


		#endregion

		#region Custom DAO-set Filler methods

		/// <summary>
		/// Retrieves all entities of type 'MappingLinkEntity' which satisfy the filter specified, sort clauses
		/// and maximum number of elements to return
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <returns>True if the query succeeded (not the same as if any entities were found!), false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// A true result means the query ran, not that any rows matched; check the count for an
			// empty result.
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary>
		/// Retrieves all entities of type 'MappingLinkEntity' which satisfy the filter specified, sort clauses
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
		/// Retrieves all entities of type 'MappingLinkEntity' which satisfy the filter specified, sort clauses
		/// and maximum number of elements to return
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <param name="maxNumberOfItemsToReturn">amount of items fetched using this SortClause.</param>
		/// <param name="sortClauses">clauses to sorting the resultset.</param>
		/// <returns>True if the query succeeded (not the same as if any entities were found!), false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clearing first keeps the collection equal to the latest result unless
			// SuppressClearInGetMulti asks for accumulation.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}
			// Entities are built with this collection's factory and validator and read on its
			// transaction, if one is active.
			return DAOFactory.CreateMappingLinkDAO().GetMulti(base.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter);
		}


		/// <summary>
		/// Retrieves all entities of type 'MappingLinkEntity' which satisfy the filter specified, sort clauses, maximum number of elements to return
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
		/// Retrieves all entities of type 'MappingLinkEntity' which satisfy the filter specified, sort clauses, maximum number of elements to return
		/// and a relations collection which contains the relations to include in the query
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <param name="maxNumberOfItemsToReturn">amount of items fetched using this SortClause.</param>
		/// <param name="sortClauses">clauses to sorting the resultset.</param>
		/// <param name="relations">RelationCollection instance which contains the relations to include when fetching.</param>
		/// <returns>True if the query succeeded (not the same as if any entities were found!), false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Relations only widen the filter to joined tables and do not add their entities to
			// this collection.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}
			return DAOFactory.CreateMappingLinkDAO().GetMulti(base.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>
		/// Returns all entities of type 'MappingLinkEntity' which satisfy the filter specified and the amount specified as a datatable
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of items to return.</param>
		/// <param name="sortClauses">Clauses to sorting the resultset.</param>
		/// <returns>A default DataTable object with all contents from the database which satisfy the filter</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so the read runs outside any transaction a collection instance may hold.
			return DAOFactory.CreateMappingLinkDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}


		/// <summary>
		/// Returns all entities of type 'MappingLinkEntity' which satisfy the filter specified and the amount specified as a datatable, using the relations specified to include related data as well.
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used to specify a filter on the entities to retrieve</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of items to return.</param>
		/// <param name="sortClauses">Clauses to sorting the resultset.</param>
		/// <param name="relations">RelationCollection instance which contains the relations to include when fetching.</param>
		/// <returns>A default DataTable object with all contents from the database which satisfy the filter</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateMappingLinkDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
	    #endregion

		#region Custom DAO-set QuickFilter methods

		/// <summary>
		/// Deletes entities of type'MappingLinkEntity' directly from the persistent storage without the need to fetch these entities first. SQL: DELETE FROM MappingLinkTable WHERE selectFilter.Compile()
		/// </summary>
		/// <param name="deleteFilter">filter to apply when deleting.</param>
		/// <returns>amount of deleted entities.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// A set-based delete with no fetch, bypassing in-memory entities; a filter matching
			// nothing returns 0.
			return DAOFactory.CreateMappingLinkDAO().DeleteMulti(base.Transaction, deleteFilter);
		}
		
		/// <summary>
		/// Deletes entities of type'MappingLinkEntity' directly from the persistent storage without the need to fetch these entities first. SQL: DELETE FROM MappingLinkTable WHERE selectFilter.Compile()
		/// </summary>
		/// <param name="deleteFilter">filter to apply when deleting.</param>
		/// <param name="relations">Collection containing the relations to walk.</param>
		/// <returns>amount of deleted entities.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateMappingLinkDAO().DeleteMulti(base.Transaction, deleteFilter, relations);
		}

		/// <summary>
		/// Updates entities of type 'MappingLinkEntity' directly in the persistent storage without the need to fetch these entities first. SQL: UPDATE MappingLinkTable SET ... WHERE updateFilter.Compile()
		/// </summary>
		/// <param name="entityWithNewValues">Entity having the new values set in the fields.</param>
		/// <param name="updateFilter">filter to apply when updating.</param>
		/// <returns>amount of updated entities.</returns>
		public int UpdateMulti(MappingLinkEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only fields marked as changed on entityWithNewValues go into the SET list; an
			// unchanged entity updates nothing.
			return DAOFactory.CreateMappingLinkDAO().UpdateMulti(entityWithNewValues.Fields, base.Transaction, updateFilter);
		}	

		/// <summary>
		/// Updates entities of type 'MappingLinkEntity' directly in the persistent storage without the need to fetch these entities first. SQL: UPDATE MappingLinkTable SET [any field modified in the passed in entity] WHERE updateFilter.Compile()
		/// </summary>
		/// <param name="entityWithNewValues">Entity having the new values set in the fields.</param>
		/// <param name="updateFilter">filter to apply when updating.</param>
		/// <param name="relations">Collection containing the relations to walk.</param>
		/// <returns>amount of updated entities.</returns>
		public int UpdateMulti(MappingLinkEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateMappingLinkDAO().UpdateMulti(entityWithNewValues.Fields, base.Transaction, updateFilter, relations);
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
			// Creates its own ReadCommitted transaction only when none is active, so an outer
			// transaction keeps control of commit and rollback.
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
					// Any failure rolls back every save in this call and rethrows the original
					// exception.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				// Inside a caller's transaction nothing is committed here; the returned count is
				// not yet durable.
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
			// Same ownership rule as SaveMulti: the transaction is owned here only when the
			// collection is not already enlisted.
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
					// On failure no deletes persist and the original exception propagates.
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
			return "MappingLinkCollection";
		}
		
		/// <summary>Gets the MappingLinkEntity at the passed in index.</summary>
		public MappingLinkEntity this[int index]
		{
			// The cast assumes the entity factory only produces MappingLinkEntity objects.
			get { return (MappingLinkEntity)List[index]; }
		}
	}
}
