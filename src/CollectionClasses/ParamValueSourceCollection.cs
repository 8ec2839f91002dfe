using System;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>
	/// Collection class for storing and retrieving ParamValueSourceEntity objects
	/// </summary>
	[Serializable()]
	public class ParamValueSourceCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary>Default CTor</summary>
		public ParamValueSourceCollection() : base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(ParamValueSourceCollection), new LORBEFEN.FactoryClasses.ParamValueSourceEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use</param>
		/// <param name="entityFactoryToUse">Factory to use to create new entity objects</param>
		public ParamValueSourceCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(ParamValueSourceCollection), entityFactoryToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use</param>
		/// <param name="entityFactoryToUse">Factory to use to create new entity objects</param>
		/// <param name="validatorToUse">Validator to use</param>
		public ParamValueSourceCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.ParamValueSourceValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(ParamValueSourceCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>Private Constructor which will initialize the object with serialized data</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		private ParamValueSourceCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Implementation of ToXml.</summary>
		/// <returns>An XmlNode containing the XML respresenation of this object.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml() 
		{
			// obsolete
			return base.ToXml("ParamValueSourceCollection");
		}
		

		/// <summary>Fills the collection with all ParamValueSourceEntity objects which are related to the specified FunctoidEntity and SourceEntity entities. The collection is updated with new entities found if the autoUpdate property is true. Only entities of type ParamValueSourceEntity objects are retrieved.</summary>
		/// <param name="functoidInstance"></param>
		/// <param name="sourceInstance"></param>
		/// <returns>True if the update was successful, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceEntityBase sourceInstance)
		{
			// Forwards to the full overload with the collection's own MaxNumberOfItemsToReturn and
			// SortClauses and no extra filter, so the functoid and source instances alone decide
			// which rows are fetched.
			return this.GetMultiManyToOne(functoidInstance, sourceInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, null);
		}

		/// <summary>Fills the collection with all ParamValueSourceEntity objects which are related to the specified FunctoidEntity and SourceEntity entities. The collection is updated with new entities found if the autoUpdate property is true. Only entities of type ParamValueSourceEntity objects are retrieved.</summary>
		/// <param name="functoidInstance"></param>
		/// <param name="sourceInstance"></param>
		/// <param name="filter">Extra filter to limit the resultset. Please mind that this predicate uses the filter on the resultset and not on the data pulled into memory</param>
		/// <returns>True if the update was successful, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceEntityBase sourceInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Same as the overload above, except the caller's filter is passed through and narrows
			// the result set on top of the functoid and source instances.
			return this.GetMultiManyToOne(functoidInstance, sourceInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, filter);
		}

		/// <summary>
		/// Fills the collection with ParamValueSourceEntity objects which are related to the specified FunctoidEntity and SourceEntity entities. This alternative Get Multi method also features paging, sorting and limiting functionality, which is handy if you're databinding against this collection and you want to let the user page through data.
		///	Only entities of type ParamValueSourceEntity objects are retrieved.
		/// </summary>
		/// <param name="functoidInstance"></param>
		/// <param name="sourceInstance"></param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the collection after retrieval. The expression can be null, in this case no sorting is applied. If not null, the expression must match the entity contained in the collection.</param>
		/// <param name="filter">Extra filter to limit the resultset. Please mind that this predicate uses the filter on the resultset and not on the data pulled into memory</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <exception cref="ORMQueryConstructionException">When filter doesn't contain the entity (or entity collection) specified in collectionOnWhichThisCollectionIsDependent.</exception>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceEntityBase sourceInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, the fetched entities replace what is already
			// held; with it set, they are added to the entities already in the collection.
			if(!base.SuppressClearInGetMulti)
			{
				// Clearing happens before the fetch, so if the fetch throws while clearing is on,
				// the collection is left empty rather than holding its earlier contents.
				this.Clear();
			}
			// The fetch uses this collection's Transaction, so it sees uncommitted changes made
			// inside the same transaction, and it uses the collection's own entity factory and
			// validator for every row it loads.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, filter, functoidInstance, sourceInstance);
		}

		/// <summary>Deletes all entities which are found through the specified filter and relations from the persistent storage. All entities of type ParamValueSourceEntity objects are deleted.</summary>
		/// <param name="functoidInstance"></param>
		/// <param name="sourceInstance"></param>
		/// <returns>Amount of deleted entities</returns>
		/// <remarks>This method will not empty or update the active collection!</remarks>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceEntityBase sourceInstance)
		{
			// This deletes straight from the database and leaves the in-memory entities untouched,
			// so any of them can stay in the collection after their rows are gone.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().DeleteMulti(this.Transaction, functoidInstance, sourceInstance);
		}

		/// <summary>
		/// Updates in the persistent storage all entities which are related to the passed entity specified by the passed collection. Uses the fields in the passed in entity.
		/// </summary>
		/// <param name="entityWithNewValues">Entity which contains the new values for the entities which have to be updated. If all fields are dirty, all entities which belong to the filter/sort/page will be updated with the values in entityWithNewValues. Otherwise only the updated fields are applied. If no fields are updated, the query is not executed. This entity also has to meet the requirements as stated by the other arguments of this method</param>
		/// <param name="functoidInstance">Contextual parameter for the update action. See remarks section for more information</param>
		/// <param name="sourceInstance">Contextual parameter for the update action. See remarks section for more information</param>
		/// <returns>Amount of updated rows</returns>
		/// <remarks> Uses a predicate expression which is releated to this entity and the ones passed</remarks>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.ParamValueSourceEntityBase entityWithNewValues, LORBEFEN.EntityClasses.FunctoidEntity functoidInstance, LORBEFEN.EntityClasses.SourceEntity sourceInstance)
		{
			// Only entityWithNewValues.Fields reaches the DAO, so the passed entity serves purely
			// as a carrier of new values and is never saved itself.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, functoidInstance, sourceInstance);
		}

		/// <summary>Fills the collection with all ParamValueSourceEntity objects which satisfy the predicate expression given. The collection is updated with new entities found if the autoUpdate property is true. PagesInfo, SortClauses and MaxNumberOfItemsToReturn will not be used. Only entities of type ParamValueSourceEntity objects are retrieved.</summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter</param>
		/// <returns>True if update was succesful, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// Forwards with the collection's own limit and sort settings, so setting
			// MaxNumberOfItemsToReturn or SortClauses beforehand does affect this call.
			return this.GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary>Fills the collection with all ParamValueSourceEntity objects which satisfy the predicate expression given. The collection is updated with new entities found if the autoUpdate property is true. Only entities of type ParamValueSourceEntity objects are retrieved.</summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum allowed number of items to return with this retrieval query.</param>
		/// <returns>True if update was succesful, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Only the limit is taken from the caller; the sort order still comes from the
			// collection's SortClauses.
			return this.GetMulti(selectFilter, maxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary>
		/// Fills the collection with ParamValueSourceEntity objects using a predicate expression for filtering the entities to load along with the amount of entities to load. The entities will be sorted according to the sort clauses specified. The collection is updated with new entities found if the autoUpdate property is true. If the sort clauses are left to null, and the amount of items to retrieve is 0, the sorting will be defaulted to the pk fields of the entity. Only entities of type ParamValueSourceEntity objects are retrieved.
		///	This method is a paging enabled method, which will load only one page of entities, enabling the consumer to load small bits of data at a time from the persistent storage
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter. Can be null.</param>
		/// <param name="maxNumberOfItemsToReturn">mamixum amount of items to return. Use this value to limit the amount of items</param>
		/// <param name="sortClauses">Sortclauses used for sorting the resultset</param>
		/// <returns>True if Succeeded, false otherwise</returns>
		/// <remarks>Useful for paging.</remarks>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// The same clear-or-append rule applies as in GetMultiManyToOne: unless
			// SuppressClearInGetMulti is set, existing entities are dropped before the query runs.
			if(!base.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The selectFilter may be null, in which case every ParamValueSourceEntity row is a
			// candidate, subject only to the limit.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter);
		}

		/// <summary>Fills the collection with all ParamValueSourceEntity objects using a relation of the type which is passed as an argument. When the fetch doesn't succeed, an exception is thrown. The collection is updated with new entities found if the autoUpdate property is true. If the type of the collection.IEntity is equal to ParamValueSourceEntity and the type of the entity in the relation is the same, it will throw an exception. Only entities of type ParamValueSourceEntity objects are retrieved. PagesInfo, SortClauses and MaxNumberOfItemsToReturn will not be used.</summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter.</param>
		/// <param name="relations">Set of relations to walk to construct the full query</param>
		/// <returns>True if Succeeded and collection is populated, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Forwards with the collection's own limit and sort settings while keeping the
			// relations, which lets the filter refer to fields of related entities.
			return this.GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses, relations);
		}

		/// <summary>
		/// Fills the collection with ParamValueSourceEntity objects using a relation of the type which is passed as an argument. When the fetch doesn't succeed, an exception is thrown. The collection is updated with new entities found if the autoUpdate property is true. This alternative Get Multi method also features paging, sorting and limiting functionality, which is handy if you're databinding against this collection and you want to let the user page through data. If the type of the collection.IEntity is equal to ParamValueSourceEntity and the type of the entity in the relation is the same, it will throw an exception. Only entities of type ParamValueSourceEntity objects are retrieved.
		///	This method is a paging enabled method, which will load only one page of entities, enabling the consumer to load small bits of data at a time from the persistent storage
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter. Can be null.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of items to return. Use this value to limit the amount of items returned.</param>
		/// <param name="sortClauses">Sortclauses used for sorting the resultset. If no sortclauses are specified, and the amount of items is 0, the sortclauses is defaulted to the pk fields sorted ascending. If no sortclauses are specified and the amount of items to return is not zero, no sorting will be performed.</param>
		/// <param name="relations">Set of relations to walk. This set defines the walk from this collection to the end entities</param>
		/// <returns>True if Succeeded, false otherwise</returns>
		/// <remarks>Useful for paging.</remarks>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Existing entities are cleared before the query unless SuppressClearInGetMulti is
			// set, so a failed fetch can leave the collection empty.
			if(!base.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The relations give the joins the filter needs; only ParamValueSourceEntity rows are
			// loaded into the collection.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves in a DataTable all entities which have to be retrieved using the specified filter. The criteria will be used as the WHERE part of a query. All entities of type ParamValueSourceEntity objects are retrieved.</summary>
		/// <param name="selectFilter">Predicate expression which will be used as the WHERE part of a query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the collection after retrieval. The expression can be null, in this case no sorting is applied. If not null, the expression must match the entity contained in the collection.</param>
		/// <returns>per entity property a column.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{
			// This is static and passes no transaction, so it runs outside any transaction a
			// collection instance may be part of and cannot see that transaction's uncommitted
			// rows.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in a DataTable all entities of type ParamValueSourceEntity objects which have to be retrieved using the specified relations set and filter. The criteria will be used as the WHERE part of a query and the relations will be used to walk from this collection to the subcollection. If you need paging support, use a GetMulti call with paging information specified as an argument.</summary>
		/// <param name="selectFilter">Predicate expression which will be used as the WHERE part of a query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the collection after retrieval. The expression can be null, in this case no sorting is applied. If not null, the expression must match the entity contained in the collection.</param>
		/// <param name="relations">Set of relations to walk to construct the full query.</param>
		/// <returns> per entity property a column.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{
			// This is static as well and takes no transaction; the relations only widen what the
			// filter can test, and the result is still one column per ParamValueSourceEntity
			// field.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes all entities which are found through the specified filter from the persistent storage. All entities of type ParamValueSourceEntity objects are deleted.</summary>
		/// <param name="deleteFilter">Predicate expression which will be used as the FILTER part of the delete query.</param>
		/// <returns>Amount of deleted entities</returns>
		/// <remarks>This method will not empty or update the active collection!</remarks>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// This passes the collection's Transaction but does not touch the in-memory entities;
			// a null filter gives the DAO no restriction on which rows are deleted.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary>Deletes all entities which are found through the specified filter and relations from the persistent storage. All entities of type ParamValueSourceEntity objects are deleted.</summary>
		/// <param name="deleteFilter">Predicate expression which will be used as the WHERE part of a query.</param>
		/// <param name="relations">Set of relations to walk to construct the full query</param>
		/// <returns>Amount of deleted entities</returns>
		/// <remarks>This method will not empty or update the active collection!</remarks>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// The relations let the delete filter test related tables; entities already in the
			// collection are not removed.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary>
		/// Updates in the persistent storage all entities of type ParamValueSourceEntity which satisfy the filter given. Uses the fields in the passed in entity.
		/// </summary>
		/// <param name="entityWithNewValues">Entity which contains the new values for the entities which have to be updated. If all fields are dirty, all entities which belong to the filter/sort/page will be updated with the values in entityWithNewValues. Otherwise only the updated fields are applied. If no fields are updated, the query is not executed. This entity also has to meet the requirements as stated by the other arguments of this method</param>
		/// <param name="updateFilter">Filter to use, can be null</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ParamValueSourceEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// When entityWithNewValues has no changed fields, no query runs, so 0 means nothing
			// was sent and not necessarily that no row matched.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>
		/// Updates in the persistent storage all entities of type ParamValueSourceEntity which satisfy the filter given. Uses the fields in the passed in entity. Uses the relations passed for getting to the updatable entities.
		/// </summary>
		/// <param name="entityWithNewValues">Entity which contains the new values for the entities which have to be updated. If all fields are dirty, all entities which belong to the filter/sort/page will be updated with the values in entityWithNewValues. Otherwise only the updated fields are applied. If no fields are updated, the query is not executed. This entity also has to meet the requirements as stated by the other arguments of this method</param>
		/// <param name="updateFilter">Filter to use, can be null</param>
		/// <param name="relations">Set of relations to walk to construct the FROM clause, for targeted update of ParamValueSourceEntity objects</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ParamValueSourceEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// As above, only the changed fields are written; the relations decide which rows the
			// filter can reach.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}
		
		/// <summary>
		/// Saves all dirty entities into the persistent storage and optionally recurses.
		/// </summary>
		/// <param name="recurse">Flag which is if true indicates to loop trhough the complete object graph using this collection as the root</param>
		/// <returns>The result of the save action.</returns>
		public override int SaveMulti(bool recurse)
		{
			// This stays 0 only if base.SaveMulti throws, and in that case the exception is
			// rethrown, so the caller never sees that 0.
			int toReturn = 0;
			// When this collection is already part of a caller's transaction, the caller owns
			// commit and rollback; otherwise this method creates, commits or rolls back its own
			// transaction.
			if(!this.ParticipatesInTransaction)
			{
				// not the case that a transaction was passed to this collection, start our own.
				LORBEFEN.HelperClasses.Transaction t = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection has to join the new transaction before saving, so that every save
				// in the recursion runs on the same connection and is committed or rolled back
				// together.
				t.Add(this);
				// Commit sits inside the try block, so a failure during commit is also rolled back
				// and rethrown.
				try
				{
					toReturn = base.SaveMulti(recurse);
					// commit
					t.Commit();
				}
				catch
				{
					// A failed save of any entity undoes the whole batch; the bare throw keeps the
					// original exception and stack trace.
					t.Rollback();
					// Rethrowing the exception means a failure never turns into a return value of
					// 0.
					throw;
				}
			}
			else
			{
				// Here nothing is committed; the outer transaction decides whether these saves are
				// kept.
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;
		}
		/// <summary> Deletes the complete collection from the persistent storage.</summary>
		/// <returns>The result of the delete action.</returns>
		public override int DeleteMulti()
		{
			int toReturn = 0;
			// Uses the same transaction ownership rule as SaveMulti: only a collection with no
			// outer transaction opens and ends one itself.
			if(!this.ParticipatesInTransaction)
			{
				// not the case that a transaction was passed to this collection, start our own.
				LORBEFEN.HelperClasses.Transaction t = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Joining first makes all the per-entity deletes atomic, so either every entity in
				// the collection is deleted or none is.
				t.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					// commit
					t.Commit();
				}
				catch
				{
					// A failure part-way through the deletes rolls back the rows that were already
					// deleted, then the original exception is rethrown.
					t.Rollback();
					throw;
				}
			}
			else
			{
				// These deletes stay pending until the caller's transaction is committed.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}
		/// <summary>Indexer property</summary>
		public LORBEFEN.EntityClasses.ParamValueSourceEntity this[int index] 
		{
			get
			{
				// The cast assumes the list holds only ParamValueSourceEntity objects; an index
				// out of range throws from List and does not return null.
				return (LORBEFEN.EntityClasses.ParamValueSourceEntity)List[index];
			}
		}
		/// <summary>Returns the name of this collection, which can be used in a databinding context</summary>
		/// <param name="listAccessors">An array of property descriptors which can be used to obtain the right list</param>
		/// <returns>A name for this list.</returns>
		public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// This fixed name is what data binding reports for the list, whatever listAccessors is
			// passed.
			return "ParamValueSourceCollection";
		}
	}
}
