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
	/// <summary>Collection class for storing and retrieving <see cref="DaylightSavingTimeZoneEntity"/> objects.<br/><br/></summary>
	[Serializable]
	public class DaylightSavingTimeZoneCollection : EntityCollectionBase
	{
		/// <summary>Creates a new instance of the DaylightSavingTimeZoneCollection</summary>
		public DaylightSavingTimeZoneCollection()
			: base(new PropertyDescriptorFactory(), typeof(DaylightSavingTimeZoneCollection), new DaylightSavingTimeZoneEntityFactory())
		{
		}

		/// <summary>Creates a new instance of the DaylightSavingTimeZoneCollection</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use to create property descriptors. To be used from within the designer only!</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create new Entity instances.</param>
		public DaylightSavingTimeZoneCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, typeof(DaylightSavingTimeZoneCollection), entityFactoryToUse)
		{
		}

		/// <summary>Creates a new instance of the <see cref="DaylightSavingTimeZoneCollection"/></summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use to create property descriptors. To be used from within the designer only!</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create new Entity instances.</param>
		/// <param name="validatorToUse">The validator to use in the collection.</param>
		public DaylightSavingTimeZoneCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, DaylightSavingTimeZoneValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(DaylightSavingTimeZoneCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="info">Serialization infoo object.</param>
		/// <param name="context">Streamingcontext object.</param>
		private DaylightSavingTimeZoneCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		
		#region Class Overrides

		/// <summary>Gets the element at the specified index in the real list. It exposes this element as an entity instead of as an object. If the element at the specified index isn't initialized yet, it will be initialized as well.</summary>
		/// <param name="index">index of the element to return.</param>
		public new DaylightSavingTimeZoneEntity this[int index]
		{
			// The cast depends on the DaylightSavingTimeZoneEntityFactory given to the base;
			// another factory type would make this throw InvalidCastException.
			get { return (DaylightSavingTimeZoneEntity)base.List[index]; }
		}

		/// <summary>Returns the name of the list, used for binding.</summary>
		/// <param name="listAccessors">The property descriptors used to find the list.</param>
		/// <returns>The name of this collection</returns>
		public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// Fixed binding name; keep it stable for bound controls.
			return "DaylightSavingTimeZoneCollection";
		}
		
		#endregion
		#region Custom Code

		/// <summary>ToXml is obsolete. use WriteXml instead.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			// The explicit name becomes the root XML element.
			return base.ToXml("DaylightSavingTimeZoneCollection");
		}
		#endregion
				
		#region DAO Method wrappers

		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection related via the relation
		/// 'ManyToOne' to the passed in daylightSavingRuleInstance, using the collection's current limit and sort clauses.</summary>
		/// <param name="daylightSavingRuleInstance">Instance of entity of type 'DaylightSavingRuleEntity' to use as a filter for this collection</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.DaylightSavingRuleEntityBase daylightSavingRuleInstance)
		{
			// Passes null as the extra filter, so only the relation to daylightSavingRuleInstance
			// restricts the result.
			return GetMultiManyToOne(daylightSavingRuleInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection related via the relation
		/// 'ManyToOne' to the passed in daylightSavingRuleInstance, using the extra filter and the collection's current limit and sort clauses.</summary>
		/// <param name="daylightSavingRuleInstance">Instance of entity of type 'DaylightSavingRuleEntity' to use as a filter for this collection</param>
		/// <param name="filter">Extra filter clauses. Can be null.</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.DaylightSavingRuleEntityBase daylightSavingRuleInstance, IPredicateExpression filter)
		{
			// Adds the caller's filter, which may be null, on top of the relation to the rule
			// instance.
			return GetMultiManyToOne(daylightSavingRuleInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}
		
		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection using the passed in filters. It will add these entities 
		/// to the current collection. If you want a new collection filled with the entities in the DB, start
		/// with passing in a new instance of this class. If this collection already contains entities, these entities are not re-fetched if they're already in the Collection.
		/// A sort expression can be passed to sort the fetched collection. The number of items returned can be limited by passing in a positive non-zero number. </summary>
		/// <param name="daylightSavingRuleInstance">Instance of entity of type 'DaylightSavingRuleEntity' to use as a filter for this collection</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items returned.</param>
		/// <param name="sortClauses">SortExpression to apply to filtering.</param>
		/// <param name="filter">Extra filter clauses. Can be null.</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.DaylightSavingRuleEntityBase daylightSavingRuleInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is true, current contents are dropped before the
			// fetch; otherwise results are appended.
			if(!SuppressClearInGetMulti) { this.Clear(); }
			// Both the extra filter and the rule instance go to the DAO, which combines them to
			// select the time zones tied to that rule.
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, filter, daylightSavingRuleInstance);
		}
		
		/// <summary> Deletes all entities in the collection which are related via the relation 'ManyToOne' to the passed in
		/// daylightSavingRuleInstance from the database</summary>
		/// <param name="daylightSavingRuleInstance">Instance of type DaylightSavingRuleEntityBase which will be used as filter for delete</param>
		/// <returns>Returns the number of objects deleted.</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.DaylightSavingRuleEntityBase daylightSavingRuleInstance)
		{
			// Deletes every row related to the given rule directly in the database; entities held
			// in this collection are not removed from it.
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().DeleteMulti(this.Transaction, daylightSavingRuleInstance);
		}

		/// <summary> Updates in the database all entities in the collection which are related via the relation 'ManyToOne' to the passed in
		/// daylightSavingRuleInstance. The values of the fields specified in the entityWithNewValues are used to update
		/// the target collection. Entities are updated when they match the filter specified in filterBucket, or when null, all entities are updated</summary>
		/// <param name="entityWithNewValues">Contains new values for the target objects. Fields which aren't specified will be updated with their default value</param>
		/// <param name="daylightSavingRuleInstance">Instance of type DaylightSavingRuleEntity which will be used as filter for update</param>
		/// <returns>Returns the number of objects updated</returns>
		public int UpdateMultiManyToOne(DaylightSavingTimeZoneEntityBase entityWithNewValues, DaylightSavingRuleEntity daylightSavingRuleInstance)
		{
			// The rule instance selects which rows get the Fields of entityWithNewValues; a null
			// entityWithNewValues throws NullReferenceException before any database call.
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, daylightSavingRuleInstance);
		}

		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection using the passed in filter,
		/// the collection's current limit and sort clauses.</summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Uses the collection's current limit and sort clauses.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection using the passed in filter
		/// and limit, and the collection's current sort clauses.</summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items returned.</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Uses the given limit with the current sort clauses.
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
			// Clearing runs before the fetch, so a failed fetch with clearing enabled leaves the
			// collection empty.
			if(!SuppressClearInGetMulti) { this.Clear(); }
			// The collection Transaction is passed so the read takes part in any open transaction.
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter);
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
			// Delegates with the current limit and sort clauses plus the joins.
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
			// Same clear rule: skipped only when SuppressClearInGetMulti is true.
			if(!SuppressClearInGetMulti) { this.Clear(); }
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary> Gets all the objects directly from the DB as a data table, and will apply the filter if specified. </summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return.</param>
		/// <param name="sortClauses">SortExpression to apply to filtering.</param>
		/// <returns>DataTable with the requested data</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so no collection transaction applies.
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary> Gets all the objects directly from the DB as a data table, using a relation collection and will apply the filter if specified. </summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return.</param>
		/// <param name="sortClauses">SortExpression to apply to filtering.</param>
		/// <param name="relations">Collection of relationobjects which will be used to define table joins.</param>
		/// <returns>DataTable with the requested data</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Static; the relations define the joins for the filter.
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
		/// <summary> Deletes all DaylightSavingTimeZoneEntity objects from the persistent storage using the 
		/// filter/predicate specified</summary>
		/// <param name="deleteFilter">Predicate used for filtering which instances to delete from the database</param>
		/// <returns>Returns the number of objects deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// A direct database delete; entities held in memory stay in the collection.
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		/// <summary> Deletes all DaylightSavingTimeZoneEntity objects from the persistent storage using the 
		/// filter/predicate specified and the relation-set specified</summary>
		/// <param name="deleteFilter">Predicate used for filtering which instances to delete from the database</param>
		/// <param name="relations">Relation collection to touch before executing the query</param>
		/// <returns>Returns the number of objects deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// Relations let the delete filter reach joined entities.
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary> Updates entities in the persistent storage which conform the filter specified in 'updateFilter' and the 
		/// relations specified in 'relations'. The new values are retrieved from the entity provided in 'entityWithNewValues'</summary>
		/// <param name="entityWithNewValues">Entity which contains the new values. This entity is the 'source' for the update clause.</param>
		/// <param name="updateFilter">Predicate used for filtering which rows to update in the database</param>
		/// <returns>Returns the number of rows affected.</returns>
		public int UpdateMulti(DaylightSavingTimeZoneEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only Fields of the entity supply the new values; the entity itself is not persisted.
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary> Updates entities in the persistent storage which conform the filter specified in 'updateFilter' and the 
		/// relations specified in 'relations'. The new values are retrieved from the entity provided in 'entityWithNewValues'</summary>
		/// <param name="entityWithNewValues">Entity which contains the new values. This entity is the 'source' for the update clause.</param>
		/// <param name="updateFilter">Predicate used for filtering which rows to update in the database</param>
		/// <param name="relations">Relation collection to touch before executing the query</param>
		/// <returns>Returns the number of rows affected.</returns>
		public int UpdateMulti(DaylightSavingTimeZoneEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// As above, with joins from the relations available to the filter.
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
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

			// Own transaction only when not already enlisted; nested calls share the outer one.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toExecuteInTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Enlist first so every save uses this transaction.
				toExecuteInTransaction.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);

					// Commit after the whole graph saved.
					toExecuteInTransaction.Commit();
				}
				catch
				{
					// Roll back partial writes, then rethrow unchanged.
					toExecuteInTransaction.Rollback();
					throw;
				}
			}
			else
			{
				// The outer transaction owns commit or rollback.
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

			// Own transaction only when none is open, as in SaveMulti.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toExecuteInTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Enlist first so deletes are atomic.
				toExecuteInTransaction.Add(this);
				try
				{
					toReturn = base.DeleteMulti();

					// Commit after all deletes succeeded.
					toExecuteInTransaction.Commit();
				}
				catch
				{
					// Roll back issued deletes, then rethrow.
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
