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
	/// <summary>Collection class for storing and retrieving VersionEntity objects.</summary>
	[Serializable]
	public  class VersionCollection : EntityCollectionBase
	{		
		#region Class Constructor

		/// <summary>CTor</summary>
		public VersionCollection() : base(new PropertyDescriptorFactory(), typeof(VersionCollection), new VersionEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The factory for property descriptors.</param>
		/// <param name="entityFactoryToUse">The factory to use to produce entity objects which are member of this collection</param>
		public VersionCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(VersionCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The factory for property descriptors.</param>
		/// <param name="entityFactoryToUse">The factory to use to produce entity objects which are member of this collection</param>
		/// <param name="validatorToUse">The validator to use.</param>
		public VersionCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, VersionValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(VersionCollection), entityFactoryToUse, validatorToUse)
		{
		}
				
		/// <summary>Private constructor, used for automatic serialization/deserialization</summary>
		private VersionCollection(SerializationInfo info, StreamingContext context) : base(info, context)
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
			return base.ToXml("VersionCollection");
		}

		#region Class Property Declarations

        /// <summary>Gets the VersionEntity instance stored on the specified index.</summary>
		public VersionEntity this[int index]
		{
			get
			{
				// The cast assumes every element is a VersionEntity; the default constructor's
				// factory produces only that type.
				return (VersionEntity)base.List[index];
			}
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
			// changing those properties changes the result.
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
			// Unless SuppressClearInGetMulti is set, the collection is emptied first; with it set,
			// fetched rows are appended to existing ones.
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// The fetch joins this collection's Transaction, if any, and builds entities with its
			// factory and validator.
			return DAOFactory.CreateVersionDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, base.ValidatorToUse, selectFilter);
        }
        /// <summary>
        /// Custom collection fetch method for filtering the selection set.
        /// </summary>        
        /// <param name="selectFilter">predicate to apply to selection of entities</param>
        /// <param name="relations">relationset to join in query</param>
        /// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Use this overload when selectFilter refers to fields of other entities; the
			// relations supply the joins.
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
			// The clear runs before the query, so a failed query still leaves the collection empty
			// when clearing is not suppressed.
			if(!this.SuppressClearInGetMulti) { this.Clear(); }
			// Relations are passed through so the filter can reach joined entities; the limit
			// applies to the joined result.
			return DAOFactory.CreateVersionDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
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
			// Static, so it uses no collection transaction and reads outside any transaction an
			// instance is part of.
			return DAOFactory.CreateVersionDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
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
			// Returns rows as a DataTable; no entity factory or validator is applied.
			return DAOFactory.CreateVersionDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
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
			// Bulk delete in the database within this collection's Transaction, if any; loaded
			// entities are left in memory unchanged.
			return DAOFactory.CreateVersionDAO().DeleteMulti(this.Transaction, deleteFilter);
        }
        /// <summary>
        /// Custom Deletion method for a deletion based on the specified filter.
        /// </summary>
        /// <param name="deleteFilter">filter to apply to deletion set.</param>
        /// <param name="relations">relationset to join in query</param>
        /// <returns>Number of rows affected</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations let the filter test joined entities while only Version rows are
			// deleted.
			return DAOFactory.CreateVersionDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}		
#endregion
        #region Custom Update methods
        /// <summary>
        /// Updates all entities matching the supplied predicate with the given values.
        /// </summary>
        /// <param name="entityWithNewValues">an entity with the updated values</param>
        /// <param name="updateFilter">predicate to apply to selection for update</param>
        /// <returns>Number of rows affected</returns>
		public int UpdateMulti(VersionEntity entityWithNewValues, IPredicate updateFilter)
		{
            // Field values of entityWithNewValues are written to every matching row; the count
            // returned is rows changed, and loaded entities are not refreshed.
            return DAOFactory.CreateVersionDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
        }
        /// <summary>
        /// Updates all entities matching the supplied predicate with the given values.
        /// </summary>
        /// <param name="entityWithNewValues">an entity with the updated values</param>
        /// <param name="updateFilter">predicate to apply to selection for update</param>
        /// <param name="relations">relationset to join in query</param>
        /// <returns>Number of rows affected</returns>
		public int UpdateMulti(VersionEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
            // The relations let updateFilter test fields of joined entities.
            return DAOFactory.CreateVersionDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}		
#endregion

        #region Object persistence code

		/// <summary>Saves the entities in this collection. If the collection doesn't participate in a transaction, a new
		/// transaction is started and committed, or rolled back on failure.</summary>
		/// <returns>Amount of saved entities</returns>
		public override int SaveMulti(bool recurse)
		{
			int numberOfEntitiesSaved = 0;
			// Without an outside transaction a local ReadCommitted one makes the whole save
			// atomic; inside one, the caller commits or rolls back.
			if(!ParticipatesInTransaction)
			{
			    Transaction transaction = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
			    // The collection must join the transaction before saving so all writes use its
			    // connection.
			    transaction.Add(this);

				try
				{
					numberOfEntitiesSaved = base.SaveMulti( recurse );
					// Commit only after every entity saved.
					transaction.Commit();
				}
				catch
				{
					// Rolls back partial work, then rethrows the original exception.
					transaction.Rollback();
					throw;
				}
			}
			else
			{
				// The caller's transaction decides the outcome.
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
			// All entities are deleted or none when there is no outside transaction.
			if(!ParticipatesInTransaction)
			{
			    Transaction transaction = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
			    // Binds the deletes to this transaction before any runs.
			    transaction.Add(this);

				try
				{
					numberOfEntitiesDeleted = base.DeleteMulti();
					// Reached only when every delete succeeded.
					transaction.Commit();
				}
				catch
				{
					// Undoes deletes done so far, then the exception propagates.
					transaction.Rollback();
					throw;
				}
			}
			else
			{
				// Deletes stay pending until the caller's transaction commits.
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
			// Data binding uses this fixed name regardless of listAccessors.
			return "VersionCollection";
		}

		#endregion
	}

}
