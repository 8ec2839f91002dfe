using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.ComponentModel;
using System.Xml;
using System.Runtime.Serialization;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.EntityClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving UnionSourceEntity objects.</summary>
	[Serializable]
	public  class UnionSourceCollection : EntityCollectionBase
	{		
		#region Class Constructor

		/// <summary>CTor</summary>
		public UnionSourceCollection() : base(new PropertyDescriptorFactory(), typeof(UnionSourceCollection), new UnionSourceEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The factory for property descriptors.</param>
		/// <param name="entityFactoryToUse">The factory to use to produce entity objects which are member of this collection</param>
		public UnionSourceCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(UnionSourceCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The factory for property descriptors.</param>
		/// <param name="entityFactoryToUse">The factory to use to produce entity objects which are member of this collection</param>
		/// <param name="validatorToUse">The validator to use.</param>
		public UnionSourceCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, UnionSourceValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(UnionSourceCollection), entityFactoryToUse, validatorToUse)
		{
		}
				
		/// <summary>Private constructor, used for automatic serialization/deserialization</summary>
		private UnionSourceCollection(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
		#endregion

		/// <summary>Converts this collection to XML.</summary>
		/// <returns>The XML node representing this collection</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			// The element name passed here becomes the root node name of the XML, so it must stay
			// in step with the collection type name.
			return base.ToXml("UnionSourceCollection");
		}

		#region Class Property Declarations

        /// <summary>Gets the UnionSourceEntity instance stored on the specified index.</summary>
		public UnionSourceEntity this[int index]
		{
			get
			{
				// The cast assumes every stored element is a UnionSourceEntity; the default
				// constructor's entity factory produces only that type, but an entity factory
				// passed to another constructor decides what is loaded.
				return (UnionSourceEntity)base.List[index];
			}
		}
     	
		#endregion

		#region Many to one

		/// <summary>Retrieves in this UnionSourceCollection all UnionSourceEntity objects which are related to the passed UnionEntity instance.</summary>
		/// <param name="unionInstance">Instance of UnionEntity to be used as a filter.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(UnionEntityBase unionInstance)
		{
			// Uses the collection's current MaxNumberOfItemsToReturn and SortClauses, and passes
			// no extra filter, so only the relation to the given UnionEntity limits the rows.
			return GetMultiManyToOne(unionInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary>Retrieves in this UnionSourceCollection all UnionSourceEntity objects which are related to the passed UnionEntity instance.</summary>
		/// <param name="unionInstance">Instance of UnionEntity to be used as a filter.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(UnionEntityBase unionInstance, IPredicateExpression filter)
		{
			// Same fetch as the overload above, with the caller's filter added to the relation
			// filter; the collection's own limit and sort settings still apply.
			return GetMultiManyToOne(unionInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary>Retrieves in this UnionSourceCollection all UnionSourceEntity objects which are related to the passed UnionEntity instance.</summary>
		/// <param name="unionInstance">Instance of UnionEntity to be used as a filter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the query on the db</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(UnionEntityBase unionInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Existing entities are dropped before the fetch unless SuppressClearInGetMulti is
			// set, in which case fetched rows are appended to what is already held. Reading the
			// collection afterwards only gives the query result when the clear runs.
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// Runs inside this collection's Transaction when it has one, so uncommitted rows of
			// that transaction are visible; the DAO fills this collection in place and returns the
			// success flag.
			return DAOFactory.CreateUnionSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, base.ValidatorToUse, filter, unionInstance);
		}

		/// <summary>Deletes from the persistent storage all the UnionSourceEntity objects which are related to UnionEntity instance passed by
		/// executing a bulk delete against the datasource. This method is also used to execute a bulk delete of related entities
		/// in other entity collections. All entities related to the passed instance are deleted.</summary>
		/// <param name="unionInstance">Instance of UnionEntity to be used as a filter in the bulk delete.</param>
		/// <returns>Amount of deleted rows.</returns>
		public int DeleteMultiManyToOne(UnionEntityBase unionInstance)
		{ 
			// A bulk delete straight against the database: entities already loaded in this
			// collection are neither removed nor marked deleted, so the in-memory list can still
			// hold rows that no longer exist.
			return DAOFactory.CreateUnionSourceDAO().DeleteMulti(Transaction, unionInstance);
		}

		/// <summary>Updates in the persistent storage all entities of type UnionSourceEntity, using the dynamic filter
		/// filters on entities related to the passed entity.</summary>
		/// <param name="entityWithNewValues">Field values of this entity are used as the new value for the fields when executing the update query. PK fields are skipped.</param>
		/// <param name="unionInstance">Instance of UnionEntity to be used as a filter in the operation</param>
		/// <returns>Amount of updated rows.</returns>
		public int UpdateMultiManyToOne(UnionSourceEntityBase entityWithNewValues, UnionEntity unionInstance)
		{ 
			// Only the field values of entityWithNewValues are used, and primary key fields are
			// skipped, so one call can change many rows without touching their keys. Loaded
			// entities are not refreshed.
			return DAOFactory.CreateUnionSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, (UnionEntityBase)unionInstance);
		}
		#endregion

		#region Many to Many Related Entity fetch methods

		/// <summary> Retrieves in this UnionSourceCollection all UnionSourceEntity objects which are related via a relation of type 'M:N' with the passed in UnionItemEntity</summary>
		/// <param name="unionItemInstance">Instance of UnionItemEntity to use as a filter for the UnionSourceEntity objects to return</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingUnionItem(UnionItemEntityBase unionItemInstance)
		{
			// Fetches through the M:N relation with UnionItemEntity using the collection's current
			// limit and sort settings; this overload takes no extra filter.
			return GetMultiManyToManyUsingUnionItem(unionItemInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves in this UnionSourceCollection all UnionSourceEntity objects which are related via a relation of type 'M:N' with the passed in UnionItemEntity</summary>
		/// <param name="unionItemInstance">Instance of UnionItemEntity to use as a filter for the UnionSourceEntity objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the query on the db</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingUnionItem(UnionItemEntityBase unionItemInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Same clear rule as the other fetches: without SuppressClearInGetMulti the previous
			// contents are lost even if the fetch then fails.
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// The join through the intermediate relation is built by the DAO from the
			// UnionItemEntity instance; this collection only supplies transaction, factory and
			// validator.
			return DAOFactory.CreateUnionSourceDAO().GetMultiUsingUnionItem(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, base.ValidatorToUse, unionItemInstance);
		}
		#endregion

		#region Custom Collection fetch methods
        /// <summary>
        /// Custom collection fetch method for filtering the selection set.
        /// </summary>        
        /// <param name="selectFilter">predicate to apply to selection of entities</param>
        /// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Forwards with the collection's current MaxNumberOfItemsToReturn and SortClauses, so
			// changing those properties changes what this overload returns.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
        }
        /// <summary>
        /// Custom collection fetch method for filtering the selection set.
        /// </summary>        
        /// <param name="selectFilter">predicate to apply to selection of entities</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Only the sort clauses come from the collection here; the caller sets the row limit.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
        }
        /// <summary>
        /// Custom collection fetch method for filtering the selection set.
        /// </summary>        
        /// <param name="selectFilter">predicate to apply to selection of entities</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Sort clauses to sort the query on the db.</param>
        /// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clears before loading unless SuppressClearInGetMulti is set; with the flag set,
			// repeated calls accumulate entities, and a row fetched twice can appear twice.
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// The fetch joins this collection's Transaction, if any, and builds entities with this
			// collection's factory and validator.
			return DAOFactory.CreateUnionSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, base.ValidatorToUse, selectFilter);
        }
        /// <summary>
        /// Custom collection fetch method for filtering the selection set.
        /// </summary>        
        /// <param name="selectFilter">predicate to apply to selection of entities</param>
        /// <param name="relations">relationset to join in query</param>
        /// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Use this overload when selectFilter names fields of other entities; the relations
			// supply the joins those fields need.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
        }
        /// <summary>
        /// Custom collection fetch method for filtering the selection set.
        /// </summary>        
        /// <param name="selectFilter">predicate to apply to selection of entities</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the query on the db</param>
        /// <param name="relations">relationset to join in query</param>
        /// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The clear happens before the query, so a failing query still leaves the collection
			// empty when clearing is not suppressed.
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// Passes the relations through so the filter can refer to joined entities; the limit
			// applies to the joined result.
			return DAOFactory.CreateUnionSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>
		/// Custom fetch method returning the filtered selection set as a DataTable.
		/// </summary>        
		/// <param name="selectFilter">predicate to apply to selection of entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the query on the db.</param>
		/// <returns>DataTable with the fetched rows</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static and free of any collection state: it takes no transaction, so it reads
			// outside any transaction a collection instance may be part of.
			return DAOFactory.CreateUnionSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>
		/// Custom fetch method returning the filtered selection set as a DataTable.
		/// </summary>        
		/// <param name="selectFilter">predicate to apply to selection of entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the query on the db.</param>
		/// <param name="relations">relationset to join in query</param>
		/// <returns>DataTable with the fetched rows</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// As above but with joins; rows come back as a DataTable rather than entities, so no
			// validator or entity factory is involved.
			return DAOFactory.CreateUnionSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}		
#endregion
        #region Custom Deletion methods
        /// <summary>
        /// Custom Deletion method for a deletion based on the specified filter.
        /// </summary>
        /// <param name="deleteFilter">filter to apply to deletion set.</param>
        /// <returns>Number of rows affected</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// A bulk delete by predicate that runs in this collection's Transaction when one is
			// set; loaded entities stay in the collection unchanged.
			return DAOFactory.CreateUnionSourceDAO().DeleteMulti(this.Transaction, deleteFilter);
        }
        /// <summary>
        /// Custom Deletion method for a deletion based on the specified filter.
        /// </summary>
        /// <param name="deleteFilter">filter to apply to deletion set.</param>
        /// <param name="relations">relationset to join in query</param>
        /// <returns>Number of rows affected</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations let deleteFilter test fields of joined entities, while only
			// UnionSource rows are deleted.
			return DAOFactory.CreateUnionSourceDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}		
#endregion
        #region Custom Update methods
        /// <summary>
        /// Updates all entities matching the supplied predicate with the given values.
        /// </summary>
        /// <param name="entityWithNewValues">an entity with the updated values</param>
        /// <param name="updateFilter">predicate to apply to selection for update</param>
        /// <returns>Number of rows affected</returns>
		public int UpdateMulti(UnionSourceEntity entityWithNewValues, IPredicate updateFilter)
		{
            // Writes the field values of entityWithNewValues to every row matching updateFilter
            // inside this collection's Transaction, if any; the returned count is the number of
            // rows changed in the database.
            return DAOFactory.CreateUnionSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
        }
        /// <summary>
        /// Updates all entities matching the supplied predicate with the given values.
        /// </summary>
        /// <param name="entityWithNewValues">an entity with the updated values</param>
        /// <param name="updateFilter">predicate to apply to selection for update</param>
        /// <param name="relations">relationset to join in query</param>
        /// <returns>Number of rows affected</returns>
		public int UpdateMulti(UnionSourceEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
            // The relations let updateFilter test fields of joined entities; entities already held
            // in memory are not refreshed.
            return DAOFactory.CreateUnionSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}		
#endregion

        #region Object persistence code

		/// <summary>Saves the entities in this collection. If the collection doesn't participate in a transaction, a new
		/// transaction is started and committed, or rolled back on failure.</summary>
		/// <returns>Amount of saved entities</returns>
		public override int SaveMulti(bool recurse)
		{
			int numberOfEntitiesSaved = 0;
			// Outside a caller's transaction a local one is made so the whole save is atomic;
			// inside one, commit and rollback stay with the caller.
			if(!ParticipatesInTransaction)
			{
			    // ReadCommitted is the isolation used for this save; the name only labels the
			    // transaction.
			    Transaction transaction = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
			    // The collection must be added before saving, or its entities would not run on
			    // this transaction's connection.
			    transaction.Add(this);

				try
				{
					numberOfEntitiesSaved = base.SaveMulti( recurse );
					// Commit only after every entity saved; any exception from the save skips the
					// commit.
					transaction.Commit();
				}
				catch
				{
					// Rolls back any partial save, then rethrows so the caller still sees the
					// original failure.
					transaction.Rollback();
					throw;
				}
			}
			else
			{
				// The caller's transaction owns the outcome; nothing is committed or rolled back
				// here.
				numberOfEntitiesSaved = base.SaveMulti( recurse );
			}
			return numberOfEntitiesSaved;
		}

		/// <summary>Deletes all entities in this collection from the persistent storage. If the collection doesn't participate
		/// in a transaction, a new transaction is used so all entities will be deleted or none will be deleted.</summary>
		/// <returns>Amount of deleted entities</returns>
		public override int DeleteMulti()
		{
			int numberOfEntitiesDeleted = 0;
			// Same rule as SaveMulti: all entities are deleted or none when no outside transaction
			// is present.
			if(!ParticipatesInTransaction)
			{
			    Transaction transaction = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
			    // Adding the collection binds its deletes to this transaction before any delete
			    // runs.
			    transaction.Add(this);

				try
				{
					numberOfEntitiesDeleted = base.DeleteMulti();
					// Reached only when every delete succeeded.
					transaction.Commit();
				}
				catch
				{
					// Undoes the deletes done so far, then the original exception propagates.
					transaction.Rollback();
					throw;
				}
			}
			else
			{
				// In a caller's transaction the deletes stay pending until the caller commits.
				numberOfEntitiesDeleted = base.DeleteMulti();
			}
			return numberOfEntitiesDeleted;
		}
        #endregion
		
		#region Exposed methods from EntityList<entity> not part of EntityCollectionBase

		/// <summary>Returns the name of the list. Used during databinding</summary>
		/// <param name="listAccessors">Not used</param>
		/// <returns>Collectionname</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Data binding uses this name, so it stays the same whatever listAccessors holds.
			return "UnionSourceCollection";
		}

        /// <summary>
        /// Returns whether this UnionSourceCollection contains a UnionSourceEntity whose Name equals fieldName, ignoring case
        /// </summary>
        /// <returns>true if such an entity exists, false otherwise</returns>
        public bool ContainsItem(string fieldName)
        {
            // A linear scan over the loaded entities only; rows not fetched into the collection
            // are not checked, and an empty collection returns false.
            foreach(UnionSourceEntity entity in this)
            {
                // Both sides are upper-cased so the comparison ignores case; for example "Region"
                // matches "REGION".
                if (entity.Name.ToUpper() == fieldName.ToUpper())
                    return true;
            }
            return false;
        }

		#endregion
	}

}
