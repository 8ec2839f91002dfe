using System.Xml.Serialization;
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving <see cref="DaylightSavingRuleEntity"/> objects.<br/><br/></summary>
	[Serializable]
	public class DaylightSavingRuleCollection : EntityCollectionBase
	{
		/// <summary>Creates a new instance of the DaylightSavingRuleCollection</summary>
		public DaylightSavingRuleCollection()
			: base(new PropertyDescriptorFactory(), typeof(DaylightSavingRuleCollection), new DaylightSavingRuleEntityFactory())
		{
		}

		/// <summary>Creates a new instance of the DaylightSavingRuleCollection</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use to create property descriptors. To be used from within the designer only!</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create new Entity instances.</param>
		public DaylightSavingRuleCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, typeof(DaylightSavingRuleCollection), entityFactoryToUse)
		{
		}

		/// <summary>Creates a new instance of the <see cref="DaylightSavingRuleCollection"/></summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use to create property descriptors. To be used from within the designer only!</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create new Entity instances.</param>
		/// <param name="validatorToUse">The validator to use in the collection.</param>
		public DaylightSavingRuleCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, DaylightSavingRuleValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(DaylightSavingRuleCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="info">Serialization infoo object.</param>
		/// <param name="context">Streamingcontext object.</param>
		private DaylightSavingRuleCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		
		#region Class Overrides

		/// <summary>Gets the element at the specified index in the real list. It exposes this element as an entity instead of as an object. If the element at the specified index isn't initialized yet, it will be initialized as well.</summary>
		/// <param name="index">index of the element to return.</param>
		public new DaylightSavingRuleEntity this[int index]
		{
			// The cast relies on the DaylightSavingRuleEntityFactory given to the base; a factory
			// of another entity type would make this throw InvalidCastException.
			get { return (DaylightSavingRuleEntity)base.List[index]; }
		}

		/// <summary>Returns the name of the list, used for binding.</summary>
		/// <param name="listAccessors">The property descriptors used to find the list.</param>
		/// <returns>The name of this collection</returns>
		public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// Fixed binding name; it must stay stable for bound controls.
			return "DaylightSavingRuleCollection";
		}
		
		#endregion
		#region Custom Code

		/// <summary>ToXml is obsolete. use WriteXml instead.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			// The explicit name becomes the root XML element.
			return base.ToXml("DaylightSavingRuleCollection");
		}
		#endregion
				
		#region DAO Method wrappers

		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection using the passed in filter,
		/// the collection's current limit and sort clauses.</summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Uses the collection's current limit and sort clauses, so set those first to change
			// the result.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection using the passed in filter
		/// and limit, and the collection's current sort clauses.</summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items returned.</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection using the passed in filters. It will add these entities 
		/// to the current collection. If you want a new collection filled with the entities in the DB, start
		/// with passing in a new instance of this class. If this collection already contains entities, these entities are not re-fetched if they're already in the Collection.
		/// A sort expression can be passed to sort the fetched collection. The number of items returned can be limited by passing in a positive non-zero number. </summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items returned.</param>
		/// <param name="sortClauses">SortExpression to apply to filtering.</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Unless SuppressClearInGetMulti is true, existing contents are removed before
			// fetching; otherwise results are appended.
			if(!SuppressClearInGetMulti) { this.Clear(); }
			// The collection Transaction is passed so the read joins any transaction the
			// collection is enlisted in.
			return DAOFactory.CreateDaylightSavingRuleDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}
		
		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection using the passed in filters. It will add these entities 
		/// to the current collection. If you want a new collection filled with the entities in the DB, start
		/// with passing in a new instance of this class. If this collection already contains entities, these entities are not re-fetched if they're already in the Collection.
		/// A sort expression can be passed to sort the fetched collection. The number of items returned can be limited by passing in a positive non-zero number. </summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <param name="relations">Collection of relationobjects which will be used to define table joins.</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Delegates with the current limit and sort clauses plus the join relations.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection using the passed in 
		/// filters. It will add these entities to the current collection. If you want a new collection filled with the entities in the DB, start
		/// with passing in a new instance of this class. If this collection already contains entities, these entities are not re-fetched if they're 
		/// already in the Collection. A sort expression can be passed to sort the fetched collection. The number of items returned can be limited by
		/// passing in a positive non-zero number.</summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return.</param>
		/// <param name="sortClauses">SortExpression to apply to filtering.</param>
		/// <param name="relations">Collection of relationobjects which will be used to define table joins.</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Clearing runs before the fetch, so a failed fetch with clearing enabled leaves the
			// collection empty.
			if(!SuppressClearInGetMulti) { this.Clear(); }
			return DAOFactory.CreateDaylightSavingRuleDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary> Gets all the objects directly from the DB as a data table, and will apply the filter if specified. </summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return.</param>
		/// <param name="sortClauses">SortExpression to apply to filtering.</param>
		/// <returns>DataTable with the requested data</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so no collection transaction applies to this read.
			return DAOFactory.CreateDaylightSavingRuleDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary> Gets all the objects directly from the DB as a data table, using a relation collection and will apply the filter if specified. </summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return.</param>
		/// <param name="sortClauses">SortExpression to apply to filtering.</param>
		/// <param name="relations">Collection of relationobjects which will be used to define table joins.</param>
		/// <returns>DataTable with the requested data</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Static; relations supply the joins the filter may need.
			return DAOFactory.CreateDaylightSavingRuleDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
		/// <summary> Deletes all DaylightSavingRuleEntity objects from the persistent storage using the 
		/// filter/predicate specified</summary>
		/// <param name="deleteFilter">Predicate used for filtering which instances to delete from the database</param>
		/// <returns>Returns the number of objects deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// A direct database delete; entities already held in this collection are not removed
			// from it.
			return DAOFactory.CreateDaylightSavingRuleDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		/// <summary> Deletes all DaylightSavingRuleEntity objects from the persistent storage using the 
		/// filter/predicate specified and the relation-set specified</summary>
		/// <param name="deleteFilter">Predicate used for filtering which instances to delete from the database</param>
		/// <param name="relations">Relation collection to touch before executing the query</param>
		/// <returns>Returns the number of objects deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// Relations let the delete filter reach joined entities.
			return DAOFactory.CreateDaylightSavingRuleDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary> Updates entities in the persistent storage which conform the filter specified in 'updateFilter' and the 
		/// relations specified in 'relations'. The new values are retrieved from the entity provided in 'entityWithNewValues'</summary>
		/// <param name="entityWithNewValues">Entity which contains the new values. This entity is the 'source' for the update clause.</param>
		/// <param name="updateFilter">Predicate used for filtering which rows to update in the database</param>
		/// <returns>Returns the number of rows affected.</returns>
		public int UpdateMulti(DaylightSavingRuleEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only the entity's Fields are used as the new values; a null entity throws
			// NullReferenceException before the database is touched.
			return DAOFactory.CreateDaylightSavingRuleDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary> Updates entities in the persistent storage which conform the filter specified in 'updateFilter' and the 
		/// relations specified in 'relations'. The new values are retrieved from the entity provided in 'entityWithNewValues'</summary>
		/// <param name="entityWithNewValues">Entity which contains the new values. This entity is the 'source' for the update clause.</param>
		/// <param name="updateFilter">Predicate used for filtering which rows to update in the database</param>
		/// <param name="relations">Relation collection to touch before executing the query</param>
		/// <returns>Returns the number of rows affected.</returns>
		public int UpdateMulti(DaylightSavingRuleEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// As above, with joins from the relations available to the filter.
			return DAOFactory.CreateDaylightSavingRuleDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}
		
		#endregion

		#region Transaction wrappers
		
		#region Save wrappers

		/// <summary>Persists all updates made to the entities contained in this collection. Deletes all entities in the collection which are marked
		/// for deletion and will save all new and/or dirty entities as well. Calls the recursive save routine to recursively save the object graph. </summary>
		/// <param name="recurse">When true, it will save all new or dirty objects found in the associated entity properties/collections, otherwise it will not. When false:<br/>
		/// Will throw a ORMQueryExecutionException if the graph had new/dirty objects in its associated entity properties/collections.</param>
		/// <returns>Amount of entities deleted and saved</returns>
		public override int SaveMulti(bool recurse)
		{
			int toReturn = 0;

			// Opens its own transaction only when not already enlisted, so nested use keeps one
			// outer unit of work.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toExecuteInTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Adding the collection first routes all saves through this transaction.
				toExecuteInTransaction.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);

					// Commit only after the full save succeeded.
					toExecuteInTransaction.Commit();
				}
				catch
				{
					// Undo partial writes, then rethrow the original exception.
					toExecuteInTransaction.Rollback();
					throw;
				}
			}
			else
			{
				// The outer transaction handles commit or rollback.
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;
		}
		#endregion

		#region Delete wrappers

		/// <summary>Deletes all entities in the collection from the persistent storage. It will only delete objects which are not new ( .<see cref="EntityBase.IsNew"/>
		/// is false). Any left over entities in the collection with the IsNew flag to false aren't removed from the collection. </summary>
		/// <returns>the amount of entities actually deleted</returns>
		public override int DeleteMulti()
		{
			int toReturn = 0;

			// Same rule as SaveMulti: own transaction only when none is open.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toExecuteInTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Enlist before deleting so all deletes are atomic.
				toExecuteInTransaction.Add(this);
				try
				{
					toReturn = base.DeleteMulti();

					// Commit after all deletes succeeded.
					toExecuteInTransaction.Commit();
				}
				catch
				{
					// Roll back deletes already issued, then rethrow.
					toExecuteInTransaction.Rollback();
					throw;
				}
			}
			else
			{
				// Deletes become final only when the outer transaction commits.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}
		#endregion
		#endregion
	}
}
