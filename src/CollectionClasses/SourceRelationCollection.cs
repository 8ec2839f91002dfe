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
	/// Collection class for storing and retrieving collections of SourceRelationEntity objects
	/// </summary>
	[Serializable]
	public class SourceRelationCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary> CTor
		/// </summary>
		public SourceRelationCollection() : base((IPropertyDescriptorFactory)new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(LORBEFEN.CollectionClasses.SourceRelationCollection), (IEntityFactory)new SourceRelationEntityFactory())
		{
		}

		/// <summary> CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create new entity instances.</param>
		public SourceRelationCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(LORBEFEN.CollectionClasses.SourceRelationCollection), entityFactoryToUse)
		{
		}

		/// <summary> CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create new entity instances.</param>
		/// <param name="validatorToUse">The validator to use which validates insert/update/delete queries of all entities on this collection</param>
		public SourceRelationCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, SourceRelationValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(LORBEFEN.CollectionClasses.SourceRelationCollection), entityFactoryToUse, validatorToUse)
		{
		}
		
		/// <summary> CTor for deserialization
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Streaming context</param>
		private SourceRelationCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
 

#region Class Property Declarations
		/// <summary>
		/// Converts this collection to XML.
		/// </summary>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml() 
		{
			return base.ToXml("SourceRelationCollection");
		}
		
		
		/// <summary>Retrieves in this SourceRelationCollection all SourceRelationEntity objects related to the passed instances.</summary>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToOne(SourceItemEntityBase parentInstance, SourceItemEntityBase childInstance, SourceSourceEntityBase sourceSourceInstance)
		{
			// Both the parent and the child are SourceItem instances. Passing them in swapped
			// order selects relations in the other direction.
			return GetMultiManyToOne(parentInstance, childInstance, sourceSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary>Retrieves in this SourceRelationCollection all SourceRelationEntity objects related to the passed instances.</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToOne(SourceItemEntityBase parentInstance, SourceItemEntityBase childInstance, SourceSourceEntityBase sourceSourceInstance, IPredicateExpression filter)
		{
			return GetMultiManyToOne(parentInstance, childInstance, sourceSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}


	
		/// <summary>Retrieves in this SourceRelationCollection all SourceRelationEntity objects related to the passed instances.</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <returns>true if succeeded and at least 1 row was returned.</returns>
		public bool GetMultiManyToOne(SourceItemEntityBase parentInstance, SourceItemEntityBase childInstance, SourceSourceEntityBase sourceSourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, earlier contents are discarded before the
			// fetch. Each of the parent, child and SourceSource instances passed narrows the set
			// of relation rows that match.
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// The filter can be null, which is the value the shorter overload passes, and the
			// query is then limited only by the three related instances.
			return DAOFactory.CreateSourceRelationDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, parentInstance, childInstance, sourceSourceInstance);
		}



		/// <summary>Deletes / Removes all entities from the database which are related to the entity passed with it. The entities are loaded using the relation passed and will then all be removed from
		/// the database. The removal is a recursive action, so all entities which are related to the entities to remove as well, are removed too. 
		/// Be aware that this method can result in large deletes, use with care.</summary>
		/// <param name="parentInstance">Instance of 'SourceItem' required to delete related entities via 'SourceRelation'</param><param name="childInstance">Instance of 'SourceItem' required to delete related entities via 'SourceRelation'</param><param name="sourceSourceInstance">Instance of 'SourceSource' required to delete related entities via 'SourceRelation'</param>
		/// <returns>The amount of entities deleted within the recursive delete action</returns>
		public int DeleteMultiManyToOne(SourceItemEntityBase parentInstance, SourceItemEntityBase childInstance, SourceSourceEntityBase sourceSourceInstance)
		{
			// This deletes in the database through this.Transaction and does not remove matching
			// entities already held in this collection.
			return DAOFactory.CreateSourceRelationDAO().DeleteMulti(this.Transaction, parentInstance, childInstance, sourceSourceInstance);
		}
		
		/// <summary>Updates all entities from the database which are related to the entity passed with it using the relation to change. The entities are loaded using the relation
		/// and all entities will be updated with the values passed via the entity passed. 
		/// Be aware that this method can result in large updates, use with care.</summary>
		/// <param name="entityWithNewValues">The entity containing the value(s) with which to update related entities. One or more fields can be updated in the query. This is the
		/// source entity, so the FK values in the entities fetched are updated with the values in this entity</param>
		/// <param name="parentInstance">Instance of 'SourceItem' required to update related entities via 'SourceRelation'</param><param name="childInstance">Instance of 'SourceItem' required to update related entities via 'SourceRelation'</param><param name="sourceSourceInstance">Instance of 'SourceSource' required to update related entities via 'SourceRelation'</param>
		/// <returns>The amount of entities affected within the recursive update action</returns>
		public int UpdateMultiManyToOne(SourceRelationEntityBase entityWithNewValues, LORBEFEN.EntityClasses.SourceItemEntity parentInstance, LORBEFEN.EntityClasses.SourceItemEntity childInstance, LORBEFEN.EntityClasses.SourceSourceEntity sourceSourceInstance)
		{
			// Only the fields of entityWithNewValues are written to the matched rows, and the
			// entity itself stays unsaved.
			return DAOFactory.CreateSourceRelationDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, parentInstance, childInstance, sourceSourceInstance);
		}
		





		/// <summary>Retrieves in this SourceRelationCollection all SourceRelationEntity objects which match the specified filter.</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <returns>true if succeeded and at least 1 row was returned, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this SourceRelationCollection all SourceRelationEntity objects which match the specified filter.</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <returns>true if succeeded and at least 1 row was returned, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this SourceRelationCollection all SourceRelationEntity objects which match the specified filter.</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <returns>true if succeeded and at least 1 row was returned, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			return DAOFactory.CreateSourceRelationDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Retrieves in this SourceRelationCollection all SourceRelationEntity objects which match the specified filter.</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>true if succeeded and at least 1 row was returned, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this SourceRelationCollection all SourceRelationEntity objects which match the specified filter.</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>true if succeeded and at least 1 row was returned, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// Relations must cover every entity referenced by selectFilter, or the generated query
			// cannot resolve those fields.
			return DAOFactory.CreateSourceRelationDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}



		/// <summary>Retrieves the requested datatable with data which matches the filter supplied in combination with the relations and fields specified</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <returns>Filled datatable ready for consumption</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// As a static method it takes no part in any transaction and ignores the collection's
			// defaults, so the caller must give the row limit and sort explicitly.
			return DAOFactory.CreateSourceRelationDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves the requested datatable with data which matches the filter supplied in combination with the relations and fields specified</summary>
		/// <param name="selectFilter">Filter to limit the resultset. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>Filled datatable ready for consumption</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateSourceRelationDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes all entities from the DB which satisfy the filter specified.</summary>
		/// <param name="deleteFilter">Filter to apply on the delete query</param>
		/// <returns>The amount of deleted entities.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// The delete joins this.Transaction when one is set, so its effect becomes final only
			// when that transaction commits.
			return DAOFactory.CreateSourceRelationDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary>Deletes all entities from the DB which satisfy the filter specified.</summary>
		/// <param name="deleteFilter">Filter to apply on the delete query</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>The amount of deleted entities.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateSourceRelationDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary>Updates all entities of the type represented by this collection directly in the persistent storage, without the need to fetch or save the entities selected first.
		/// Warning: this method can have large consequences. Only use if you know what you're doing</summary>
		/// <param name="entityWithNewValues">The entity with fields set to new values.</param>
		/// <param name="updateFilter">Filter describing which entities to update</param>
		/// <returns>The amount of updated entities.</returns>
		public int UpdateMulti(SourceRelationEntity entityWithNewValues, IPredicate updateFilter)
		{
			// This writes directly to storage without loading entities, so entities already in
			// this collection keep their old field values.
			return DAOFactory.CreateSourceRelationDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>Updates all entities of the type represented by this collection directly in the persistent storage, without the need to fetch or save the entities selected first.
		/// Warning: this method can have large consequences. Only use if you know what you're doing</summary>
		/// <param name="entityWithNewValues">The entity with fields set to new values.</param>
		/// <param name="updateFilter">Filter describing which entities to update</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>The amount of updated entities.</returns>
		public int UpdateMulti(SourceRelationEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateSourceRelationDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}
		
		/// <summary>Saves all embedded entities using an internally created transaction. First is tried to save all dirty entities, and to save all new entities</summary>
		/// <param name="recurse">When set to true, SaveMulti will recursively save all embedded lists as well, otherwise it will save only this level</param>
		public override int SaveMulti(bool recurse)
		{
			int toReturn = 0;
			// This collection owns the transaction only when it is not already enrolled. A
			// caller's transaction is never committed or rolled back here.
			if(!this.ParticipatesInTransaction)
			{
				Transaction trans = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				trans.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// Commit happens only after all saves succeed, so a failure on any entity
					// leaves none of them saved.
					trans.Commit();
				}
				catch
				{
					trans.Rollback();
					// The rollback runs before the rethrow so that no partial writes remain when
					// the exception reaches the caller.
					throw;
				}
			}
			else
			{
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;
		}
		
		/// <summary> Deletes all allready saved embedded entities using an internally created transaction.</summary>
		public override int DeleteMulti()
		{
			int toReturn = 0;
			if(!this.ParticipatesInTransaction)
			{
				Transaction trans = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				trans.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					// The deletes are committed together. If any one fails, the catch rolls back
					// all deletes done so far.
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
			return "SourceRelationCollection";
		}
		

		#region Custom Collection Code
		public new LORBEFEN.EntityClasses.SourceRelationEntity this[int index]
			{
			// The cast assumes the entity factory yields SourceRelationEntity objects. Any other
			// type throws InvalidCastException when read.
			get { return (SourceRelationEntity)base.List[index]; }
			}
		
		
		#endregion

	}
}
