///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of ActiveDirectorySourceEntity. </summary>
	/// <remarks>The collection can be bound to a GUI control for presentation.</remarks>
	[System.Serializable]
	public class ActiveDirectorySourceCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public ActiveDirectorySourceCollection() : base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(ActiveDirectorySourceCollection), new LORBEFEN.FactoryClasses.ActiveDirectorySourceEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <remarks>Used internally.</remarks>
		public ActiveDirectorySourceCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : 
				base(propertyDescriptorFactoryToUse, typeof(ActiveDirectorySourceCollection), entityFactoryToUse)
		{
		}
		
		/// <summary> CTor</summary>
		/// <remarks>Used internally.</remarks>
		public ActiveDirectorySourceCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.ActiveDirectorySourceValidator validatorToUse) : 
				base(propertyDescriptorFactoryToUse, typeof(ActiveDirectorySourceCollection), entityFactoryToUse, validatorToUse)
		{
		}
		
		/// <summary> CTor</summary>
		/// <remarks>Deserialization constructor</remarks>
		private ActiveDirectorySourceCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>Produces an XmlNode object containing the XML representation of this collection.</summary>
		/// <returns>XmlNode with XML of collection. Is root element <br/>
		/// <br/>
		/// <b>Important: using this method for an entity collection which has already been populated with a large amount of entities can result
		/// in a bloated xml and a poor performing method!</b>
		/// </returns>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			// The root element name is fixed to the class name, so XML produced here is tied to
			// this name.
			return base.ToXml("ActiveDirectorySourceCollection");
		}

		/// <summary> Retrieves in this collection all ActiveDirectorySourceEntity instances which are related
		/// to the passed TaskEntity object through a many::one relation, using no predicate.</summary>
		/// <param name="taskInstance">instance of TaskEntity to use as a filter for this ActiveDirectorySourceEntity collection</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// This uses the collection's own limit and sort settings and no extra filter, so only
			// the task relation restricts the rows.
			return GetMultiManyToOne(taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, null);
		}


		/// <summary> Retrieves in this collection all ActiveDirectorySourceEntity instances which are related
		/// to the passed TaskEntity object through a many::one relation, using caller-specified predicate.</summary>
		/// <param name="filter">Predicate expression to use as a filter.</param>
		/// <param name="taskInstance">instance of TaskEntity to use as a filter for this ActiveDirectorySourceEntity collection</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// The caller's filter is combined with the task relation. The collection's default
			// limit and sort still apply.
			return GetMultiManyToOne(taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, filter);
		}

		/// <summary> Retrieves in this collection all ActiveDirectorySourceEntity instances which are related 
		/// to the passed TaskEntity object through a many::one relation, using the sort clauses, predicates and paging specified.</summary>
		/// <remarks>The collection is cleared first, unless SuppressClearInGetMulti is true.</remarks>
		/// <param name="filter">Predicate expression to use as a filter.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of items to return with this retrieval query. Use this overload when you want to implement paging.</param>
		/// <param name="sortClauses">Sort clauses to apply to the returned set. Pass null if you don't want this method to sort. Use this overload when you want to implement
		/// paging</param>
		/// <param name="taskInstance">instance of TaskEntity to use as a filter for this ActiveDirectorySourceEntity collection</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// The collection is emptied before fetching unless SuppressClearInGetMulti is set.
			// With it set, repeated calls append rows and can hold duplicates of rows already
			// loaded.
			if(!base.SuppressClearInGetMulti)
			{
				// Clearing happens before the query. If the fetch then fails, the collection is
				// left empty rather than holding its old contents.
				this.Clear();
			}
			// The task instance is passed to the DAO as the relation filter. The collection's
			// transaction is passed too, so the read joins it when one is set.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateActiveDirectorySourceDAO().GetMulti(base.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, filter, taskInstance);
		}

		/// <summary>Deletes from the persistent storage all ActiveDirectorySource entities related to the passed in TaskEntity object.</summary>
		/// <param name="taskInstance">instance of TaskEntity to use as a filter</param>
		/// <returns>the amount of rows deleted.</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// This deletes directly in the database by the task relation. Entities already loaded
			// in this collection stay in it.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateActiveDirectorySourceDAO().DeleteMulti(base.Transaction, taskInstance);
		}


		/// <summary>Performs a multiple update query as a fast way of updating multiple records without objects to be fetched. The entity instance passed is
		/// used to indicate which fields have to be updated. All records updated will be set in the same way. The only filter is the
		/// relation to the TaskEntity passed.</summary>
		/// <param name="entityWithNewValues"> new values for the new records.</param>
		/// <param name="taskInstance">instance of TaskEntity which is used to create the filter for the update query</param>
		/// <returns>the amount of rows affected.</returns>
		/// <remarks>The used implementation is very efficient and fast but will not cascade or throw events on its own. </remarks>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.ActiveDirectorySourceEntityBase entityWithNewValues, LORBEFEN.EntityClasses.TaskEntity taskInstance)
		{
			// Every row related to the task receives the same dirty values from
			// entityWithNewValues. No entities are fetched and no per-entity events fire.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateActiveDirectorySourceDAO().UpdateMulti(entityWithNewValues.Fields, base.Transaction, taskInstance);
		}

		#region Class Property Declarations
		/// <summary>Indexer property for accessing entities by an offset, not by a PK.</summary>
		public LORBEFEN.EntityClasses.ActiveDirectorySourceEntity this[int index]
		{
			// The index is a list position, not a key. An out-of-range index throws, and the cast
			// assumes every element is this entity type.
			get { return (LORBEFEN.EntityClasses.ActiveDirectorySourceEntity)List[index];}
		}
		#endregion

		/// <summary>Retrieves all entities of this type with a filter containing a predicate expression made by the caller</summary>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A null or empty filter here fetches every row, capped only by the collection's
			// MaxNumberOfItemsToReturn.
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary> Retrieves all entities of this type with a filter and a maximum amount of items to return.</summary>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval will return, pass 0 for all matching elements</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// A limit of 0 returns all matching rows. The collection's current sort is kept.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary> Retrieves all entities of this type using caller-specified sort clauses and a filter containing a predicate expression made by the caller, with a maximum amount of items to return</summary>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval will return, pass 0 for all matching elements</param>
		/// <param name="sortClauses">Sort clauses to apply to the returned set. Pass null if you don't want this method to sort. Use this overload when you want to implement
		/// paging</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// If the supress clear = false, we have to clear the collection now.
			if(!base.SuppressClearInGetMulti)
			{
				// As in the other fetches, the clear happens only when suppression is off, and it
				// happens before the database call.
				this.Clear();
			}

			// This runs in the collection's transaction when one is set. The DAO fills this same
			// instance.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateActiveDirectorySourceDAO().GetMulti(base.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter);
		}

		/// <summary> Retrieves all entities of this type using a filter and the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <param name="relations">Related entities which influence this resultset. Useful but not 100% necessary for the filters made in the expression</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This uses the collection's default limit and sort along with the caller's relations.
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses, relations);
		}

		/// <summary>Retrieves all entities of this type using caller-specified sort clauses, a filter and the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <param name="sortClauses">Sort clauses to apply to the returned set. Pass null if you don't want this method to sort. Use this overload when you want to implement
		/// paging</param>
		/// <param name="relations">Related entities which influence this resultset. Useful but not 100% necessary for the filters made in the expression</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval will return, pass 0 for all matching elements</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// If the supress clear = false, we have to clear the collection now.
			if(!base.SuppressClearInGetMulti)
			{
				// The collection is cleared first unless suppression is on, in which case results
				// are added to what is already held.
				this.Clear();
			}
			// The relations let selectFilter refer to joined tables. Only this entity type's rows
			// are added to the collection.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateActiveDirectorySourceDAO().GetMulti(base.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves in a DataTable all entities of this type using caller-specified sort clauses and a filter containing a predicate expression made by the caller</summary>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <param name="sortClauses">Sort clauses to apply to the returned set. Pass null if you don't want this method to sort. Use this overload when you want to implement
		/// paging</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval will return, pass 0 for all matching elements</param>
		public static System.Data.DataTable  GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// This is static, so no collection state is used: no transaction, no default sort and
			// no default limit. Everything comes from the arguments.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateActiveDirectorySourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in a DataTable all entities of this type using caller-specified sort clauses, a filter and the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression used as the where clause for the retrieval</param>
		/// <param name="sortClauses">Sort clauses to apply to the returned set. Pass null if you don't want this method to sort. Use this overload when you want to implement
		/// paging</param>
		/// <param name="relations">Related entities which influence this resultset. Useful but not 100% necessary for the filters made in the expression</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval will return, pass 0 for all matching elements</param>
		public static System.Data.DataTable  GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Like the other DataTable fetch, this runs outside any transaction and ignores
			// collection settings.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateActiveDirectorySourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes from the persistent storage all Entities of this type matching the filter, using a single action. Calls DeleteMulti on the class's DAO object</summary>
		/// <param name="deleteFilter">Predicate expression which should be used as the filter on the persistent storage</param>
		/// <returns>The amount of rows affected.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// This is a direct database delete. An empty filter removes every row of this type,
			// and loaded entities in the collection are left as they are.
			return  LORBEFEN.FactoryClasses.DAOFactory.CreateActiveDirectorySourceDAO().DeleteMulti(base.Transaction, deleteFilter);
		}
		
		/// <summary>Deletes from the persistent storage all Entities of this type matching the filter, using a single action and the relations specified. Calls DeleteMulti on the class's DAO object</summary>
		/// <param name="deleteFilter">Predicate expression which should be used as the filter on the persistent storage</param>
		/// <param name="relations">Contains the relations used to build the join clauses of the delete query</param>
		/// <returns>The amount of rows affected.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// The relations allow a filter on joined tables. The rows deleted are still only this
			// entity type's.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateActiveDirectorySourceDAO().DeleteMulti(base.Transaction, deleteFilter, relations);
		}
		
		/// <summary>Updates all entities of this type using a single 'update' query on the persistent storage directly, using the 
		/// filter specified and the new values in entityWithNewValues. 
		/// Calls UpdateMulti on the DAO class for the entity.</summary>
		/// <param name="entityWithNewValues"> new values for the new records.</param>
		/// <param name="updateFilter">Predicate expression part which contains the actual filter which is used to select the elements to update.</param>
		/// <returns>The amount of rows affected.</returns>
		/// <remarks>The used implementation is very efficient and fast but will not cascade or throw events on its own. </remarks>
		public int UpdateMulti(LORBEFEN.EntityClasses.ActiveDirectorySourceEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Only the dirty fields of entityWithNewValues are written, to every row matching
			// updateFilter. Nothing is written when none are dirty.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateActiveDirectorySourceDAO().UpdateMulti(entityWithNewValues.Fields, base.Transaction, updateFilter);
		}

		/// <summary>Updates all entities of this type using a single 'update' query on the persistent storage directly, using the 
		/// filter and the relations specified and the new values in entityWithNewValues. 
		/// Calls UpdateMulti on the DAO class for the entity.</summary>
		/// <param name="entityWithNewValues"> new values for the new records.</param>
		/// <param name="updateFilter">Predicate expression part which contains the actual filter which is used to select the elements to update.</param>
		/// <param name="relations">Contains the relations between the entities that will be involved in the query.</param>
		/// <returns>The amount of rows affected.</returns>
		/// <remarks>The used implementation is very efficient and fast but will not cascade or throw events on its own. </remarks>
		public int UpdateMulti(LORBEFEN.EntityClasses.ActiveDirectorySourceEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// This is the same bulk update with joins. It does not cascade and does not raise
			// entity events.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateActiveDirectorySourceDAO().UpdateMulti(entityWithNewValues.Fields, base.Transaction, updateFilter, relations);
		}

		/// <summary>
		/// Saves the data in the collection. This method creates a transaction if the collection doesn't participate in one already.
		/// </summary>
		/// <param name="recurse">When true, it will save all dirty and new entities which are referenced by the entity at hand, recursively</param>
		/// <returns>the amount of entities saved.</returns>
		public override int SaveMulti(bool recurse)
		{
			// This stays 0 if the base save throws. The exception propagates, so the 0 is never
			// returned in that case.
			int dirtyEntitiesSaved = 0;
			// A new transaction is made only when the collection is not already enlisted.
			// Otherwise the caller's transaction controls the commit.
			if(!base.ParticipatesInTransaction)
			{
				// No transaction in progress, so start a new one for this save.
				LORBEFEN.HelperClasses.Transaction localTransaction = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection is enlisted before saving, so every entity write, including
				// recursive ones, shares this transaction.
				localTransaction.Add(this as SD.LLBLGen.Pro.ORMSupportClasses.ITransactionalElement);
				try
				{
					// With recurse true, related dirty and new entities are saved in the same
					// transaction too.
					dirtyEntitiesSaved = base.SaveMulti(recurse);
					// Commit is inside the try block, so a failed commit also leads to a rollback
					// attempt.
					localTransaction.Commit();
				}
				catch
				{
					// A failure rolls back every write of this save, so no partial save is left
					// behind.
					localTransaction.Rollback();
					// A bare throw rethrows with the original stack trace kept.
					throw;
				}
			}
			else
			{
				// There is a transaction in progress, save the elements in this collection without a new transaction.
				dirtyEntitiesSaved = base.SaveMulti(recurse);
			}
			// This is the number of entities the base save reported as saved.
			return dirtyEntitiesSaved;
		}

		/// <summary>
		/// Deletes the data in this collection, entity by entity, all in the context of a transaction. This method creates a transaction if
		/// one isn't supplied.
		/// </summary>
		/// <returns>The amount of entities deleted.</returns>
		public override int DeleteMulti()
		{
			// This stays 0 if the delete fails and throws.
			int deletedEntities = 0;
			// This mirrors SaveMulti: a local transaction is used only when none is in progress.
			if(!ParticipatesInTransaction)
			{
				// ReadCommitted is used, the same isolation as SaveMulti.
				LORBEFEN.HelperClasses.Transaction localTransaction = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Enlisting first makes each entity-by-entity delete run in the one transaction.
				localTransaction.Add(this as SD.LLBLGen.Pro.ORMSupportClasses.ITransactionalElement);
				try
				{
					// Entities are deleted one at a time by the base class, unlike the
					// filter-based DeleteMulti overloads that issue a single statement.
					deletedEntities = base.DeleteMulti();
					// Commit sits inside the try block, so a commit failure also triggers the
					// rollback.
					localTransaction.Commit();
				}
				catch
				{
					// Any failure undoes every delete done so far in this call.
					localTransaction.Rollback();
					// The original exception is rethrown unchanged.
					throw;
				}
			}
			else
			{
				// This runs in the caller's transaction. Commit or rollback is left to its owner.
				deletedEntities = base.DeleteMulti();
			}
			// This is the count of entities deleted, as reported by the base class.
			return deletedEntities;
		}

		/// <summary>Gets the name of a list for use in case this class gets bound to a GUI control. It returns 'ActiveDirectorySourceCollection' as the name of the list.</summary>
		/// <param name="listAccessors">Property descriptors over which the list is retrieved for sub lists. Not used, as the collection has no sub lists.</param>
		public override string GetListName(System.ComponentModel.PropertyDescriptor [] listAccessors)
		{
			// We can just return this collection's name, as there are no sub lists, the list returned is always
			// this list.
			return "ActiveDirectorySourceCollection";
		}
	}
}
