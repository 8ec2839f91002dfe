using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>
	/// Collection class for storing and retrieving collections of SourceItemEntity objects
	/// </summary>
	[Serializable]
	public class SourceItemCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary> CTor
		/// </summary>
		public SourceItemCollection() : base((IPropertyDescriptorFactory)new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(LORBEFEN.CollectionClasses.SourceItemCollection), (IEntityFactory)new SourceItemEntityFactory())
		{
		}

		/// <summary> CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create new entity instances.</param>
		public SourceItemCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(LORBEFEN.CollectionClasses.SourceItemCollection), entityFactoryToUse)
		{
		}

		/// <summary> CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create new entity instances.</param>
		/// <param name="validatorToUse">The validator to use which validates insert/update/delete queries of all entities on this collection</param>
		public SourceItemCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, SourceItemValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(LORBEFEN.CollectionClasses.SourceItemCollection), entityFactoryToUse, validatorToUse)
		{
		}
		
		/// <summary> CTor for deserialization
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Streaming context</param>
		private SourceItemCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
 

#region Class Property Declarations
		/// <summary>
		/// Converts this collection to XML.
		/// </summary>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml() 
		{
			return base.ToXml("SourceItemCollection");
		}
		
		
		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects related to the passed instance.</summary>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToOne(SourceEntityBase sourceInstance)
		{
			// The overloads without a limit or sort use the collection's own
			// MaxNumberOfItemsToReturn and SortClauses, so values set on the collection beforehand
			// also shape these calls. The extra filter here is null.
			return GetMultiManyToOne(sourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects related to the passed instance.</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToOne(SourceEntityBase sourceInstance, IPredicateExpression filter)
		{
			return GetMultiManyToOne(sourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}


	
		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects related to the passed instance.</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToOne(SourceEntityBase sourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, the collection is emptied before the fetch,
			// so fetched rows replace any earlier contents, including entities that were added but
			// never saved. With the flag set, the fetched rows are appended to what is already
			// held.
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// Passing this.Transaction lets the read see rows written but not yet committed by a
			// transaction the collection already takes part in. The filter may be null, and then
			// only the relation to sourceInstance limits the result.
			return DAOFactory.CreateSourceItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, sourceInstance);
		}



		/// <summary>Deletes / Removes all entities from the database which are related to the entity passed with it. The entities are loaded using the relation passed and will then all be removed from
		/// the database. The removal is a recursive action, so all entities which are related to the entities to remove as well, are removed too. 
		/// Be aware that this method can result in large deletes, use with care.</summary>
		/// <param name="sourceInstance">Instance to which the entities which have to be deleted are related</param>
		/// <returns>The amount of entities deleted within the recursive delete action</returns>
		public int DeleteMultiManyToOne(SourceEntityBase sourceInstance)
		{
			// This deletes rows in the database directly and leaves the entities held in this
			// collection untouched, so the collection can still list rows that no longer exist.
			return DAOFactory.CreateSourceItemDAO().DeleteMulti(this.Transaction, sourceInstance);
		}
		
		/// <summary>Updates all entities from the database which are related to the entity passed with it using the relation to change. The entities are loaded using the relation
		/// and all entities will be updated with the values passed via the entity passed. 
		/// Be aware that this method can result in large updates, use with care.</summary>
		/// <param name="entityWithNewValues">The entity containing the value(s) with which to update related entities. One or more fields can be updated in the query. This is the
		/// source entity, so the FK values in the entities fetched are updated with the values in this entity</param>
		/// <param name="sourceInstance">Instance to which the entities which have to be updated are related</param>
		/// <returns>The amount of entities affected within the recursive update action</returns>
		public int UpdateMultiManyToOne(SourceItemEntityBase entityWithNewValues, LORBEFEN.EntityClasses.SourceEntity sourceInstance)
		{
			// Only the fields of entityWithNewValues are passed to the DAO. The entity object
			// itself is not saved or refreshed, and the matched rows are not loaded into this
			// collection.
			return DAOFactory.CreateSourceItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, sourceInstance);
		}
		
		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects related to the passed instance.</summary>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToManyUsingFunctoids(FunctoidEntityBase functoidInstance)
		{
			return GetMultiManyToManyUsingFunctoids(functoidInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects related to the passed instance.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToManyUsingFunctoids(FunctoidEntityBase functoidInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// Unlike GetMultiManyToOne, this overload takes no extra filter, so the result is
			// limited only by the link through functoidInstance, the row limit and the sort.
			return DAOFactory.CreateSourceItemDAO().GetMultiUsingFunctoids(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, functoidInstance);
		}
		
		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects related to the passed instance.</summary>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToManyUsingSourceSourceAsParent(SourceSourceEntityBase sourceSourceInstance)
		{
			return GetMultiManyToManyUsingSourceSourceAsParent(sourceSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects related to the passed instance.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToManyUsingSourceSourceAsParent(SourceSourceEntityBase sourceSourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// The AsParent and AsChild variants call separate DAO methods, because the same
			// SourceSource instance can select items through two different relations.
			return DAOFactory.CreateSourceItemDAO().GetMultiUsingSourceSourceAsParent(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, sourceSourceInstance);
		}
		
		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects related to the passed instance.</summary>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToManyUsingSourceSourceAsChild(SourceSourceEntityBase sourceSourceInstance)
		{
			return GetMultiManyToManyUsingSourceSourceAsChild(sourceSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects related to the passed instance.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToManyUsingSourceSourceAsChild(SourceSourceEntityBase sourceSourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// Same clear-then-fetch order as the other GetMulti overloads. Clearing after the
			// fetch would throw away the rows just loaded.
			return DAOFactory.CreateSourceItemDAO().GetMultiUsingSourceSourceAsChild(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, sourceSourceInstance);
		}





		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects which match the specified filter.</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <returns>true if succeeded and at least 1 row was returned, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects which match the specified filter.</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <returns>true if succeeded and at least 1 row was returned, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects which match the specified filter.</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <returns>true if succeeded and at least 1 row was returned, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clear runs before the DAO call. Reversing the order would wipe the fetched entities
			// and leave the collection empty.
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			return DAOFactory.CreateSourceItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects which match the specified filter.</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>true if succeeded and at least 1 row was returned, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this SourceItemCollection all SourceItemEntity objects which match the specified filter.</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>true if succeeded and at least 1 row was returned, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// The relations are walked to build the joins that selectFilter needs. A filter on
			// fields of another entity fails or matches nothing unless the matching relation is
			// included here.
			return DAOFactory.CreateSourceItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}



		/// <summary>Retrieves the requested datatable with data which matches the filter supplied in combination with the relations and fields specified</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <returns>Filled datatable ready for consumption</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This method is static, so it uses no collection state: no Transaction, no validator
			// and no default limit or sort. It therefore runs outside any transaction the caller
			// has started.
			return DAOFactory.CreateSourceItemDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves the requested datatable with data which matches the filter supplied in combination with the relations and fields specified</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>Filled datatable ready for consumption</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateSourceItemDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes all entities from the DB which satisfy the filter specified.</summary>
		/// <param name="deleteFilter">Filter to apply on the delete query</param>
		/// <returns>The amount of deleted entities.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// This runs inside this.Transaction when the collection takes part in one, so the
			// delete commits or rolls back with that transaction instead of on its own.
			return DAOFactory.CreateSourceItemDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary>Deletes all entities from the DB which satisfy the filter specified.</summary>
		/// <param name="deleteFilter">Filter to apply on the delete query</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>The amount of deleted entities.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateSourceItemDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary>Updates all entities of the type represented by this collection directly in the persistent storage, without the need to fetch or save the entities selected first.
		/// Warning: this method can have large consequences. Only use if you know what you're doing</summary>
		/// <param name="entityWithNewValues">The entity with fields set to new values.</param>
		/// <param name="updateFilter">Filter describing which entities to update</param>
		/// <returns>The amount of updated entities.</returns>
		public int UpdateMulti(SourceItemEntity entityWithNewValues, IPredicate updateFilter)
		{
			// The set of updated rows depends only on updateFilter. A null or empty filter is
			// handed to the DAO as it is.
			return DAOFactory.CreateSourceItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>Updates all entities of the type represented by this collection directly in the persistent storage, without the need to fetch or save the entities selected first.
		/// Warning: this method can have large consequences. Only use if you know what you're doing</summary>
		/// <param name="entityWithNewValues">The entity with fields set to new values.</param>
		/// <param name="updateFilter">Filter describing which entities to update</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>The amount of updated entities.</returns>
		public int UpdateMulti(SourceItemEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateSourceItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}
		
		/// <summary>Saves all embedded entities using an internally created transaction. First is tried to save all dirty entities, and to save all new entities</summary>
		/// <param name="recurse">When set to true, SaveMulti will recursively save all embedded lists as well, otherwise it will save only this level</param>
		public override int SaveMulti(bool recurse)
		{
			int toReturn = 0;
			// When the collection is not already enrolled in a transaction, it opens its own so
			// that all saves commit together or not at all. Otherwise it saves inside the caller's
			// transaction and leaves commit and rollback to the caller.
			if(!this.ParticipatesInTransaction)
			{
				Transaction trans = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection must be added before base.SaveMulti runs so that the saves use
				// this transaction's connection. If it were added later, the saves would run
				// outside it.
				trans.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// Commit runs only after every save has succeeded. With 3 dirty entities where
					// the third fails, the rollback also undoes the first 2.
					trans.Commit();
				}
				catch
				{
					trans.Rollback();
					// A bare throw re-raises the original exception with its stack trace after the
					// rollback, so the caller still sees why the save failed.
					throw;
				}
			}
			else
			{
				// In this branch nothing here commits or rolls back. The saves stay pending until
				// the owning transaction ends.
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;
		}
		
		/// <summary> Deletes all allready saved embedded entities using an internally created transaction.</summary>
		public override int DeleteMulti()
		{
			int toReturn = 0;
			// Same pattern as SaveMulti: the deletes succeed or fail as a whole, in a transaction
			// of their own unless an outer transaction already owns this collection.
			if(!this.ParticipatesInTransaction)
			{
				Transaction trans = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				trans.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					// The count returned reflects rows deleted before the commit. If the commit
					// throws, the exception propagates instead of the count.
					trans.Commit();
				}
				catch
				{
					trans.Rollback();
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

		/// <summary> Gets the name of this collection
		/// </summary>
		/// <returns>Entity name as string.</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// This fixed name is what data-binding sees for the list, whatever listAccessors
			// holds.
			return "SourceItemCollection";
		}
		

		#region Custom Collection Code
		public new LORBEFEN.EntityClasses.SourceItemEntity this[int index]
			{
			// The cast relies on the entity factory producing SourceItemEntity instances. A
			// collection built with a factory for another type throws InvalidCastException here.
			get { return (SourceItemEntity)base.List[index]; }
			}
		
		
		#endregion

	}
}
