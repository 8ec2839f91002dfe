using System;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>
	/// Collection class for storing and retrieving ParamValueSourceItemEntity objects
	/// </summary>
	[Serializable()]
	public class ParamValueSourceItemCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary>Default CTor</summary>
		public ParamValueSourceItemCollection() : base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(ParamValueSourceItemCollection), new LORBEFEN.FactoryClasses.ParamValueSourceItemEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use</param>
		/// <param name="entityFactoryToUse">Factory to use to create new entity objects</param>
		public ParamValueSourceItemCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(ParamValueSourceItemCollection), entityFactoryToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use</param>
		/// <param name="entityFactoryToUse">Factory to use to create new entity objects</param>
		/// <param name="validatorToUse">Validator to use</param>
		public ParamValueSourceItemCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.ParamValueSourceItemValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(ParamValueSourceItemCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>Private Constructor which will initialize the object with serialized data</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		private ParamValueSourceItemCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Implementation of ToXml.</summary>
		/// <returns>An XmlNode containing the XML respresenation of this object.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml() 
		{
			// obsolete
			return base.ToXml("ParamValueSourceItemCollection");
		}
		

		/// <summary>Fills the collection with all ParamValueSourceItemEntity objects which are related to the specified FunctoidEntity and SourceItemEntity entities. The collection is updated with new entities found if the autoUpdate property is true. Only entities of type ParamValueSourceItemEntity objects are retrieved.</summary>
		/// <param name="functoidInstance"></param>
		/// <param name="sourceItemInstance"></param>
		/// <returns>True if the update was successful, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance)
		{
			// Forwards to the full overload with the collection's own MaxNumberOfItemsToReturn and
			// SortClauses and no extra filter.
			return this.GetMultiManyToOne(functoidInstance, sourceItemInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, null);
		}

		/// <summary>Fills the collection with all ParamValueSourceItemEntity objects which are related to the specified FunctoidEntity and SourceItemEntity entities. The collection is updated with new entities found if the autoUpdate property is true. Only entities of type ParamValueSourceItemEntity objects are retrieved.</summary>
		/// <param name="functoidInstance"></param>
		/// <param name="sourceItemInstance"></param>
		/// <param name="filter">Extra filter to limit the resultset. Please mind that this predicate uses the filter on the resultset and not on the data pulled into memory</param>
		/// <returns>True if the update was successful, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// The caller's filter is applied on top of the functoid and source item instances,
			// which narrows the rows returned.
			return this.GetMultiManyToOne(functoidInstance, sourceItemInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, filter);
		}

		/// <summary>
		/// Fills the collection with ParamValueSourceItemEntity objects which are related to the specified FunctoidEntity and SourceItemEntity entities. This alternative Get Multi method also features paging, sorting and limiting functionality, which is handy if you're databinding against this collection and you want to let the user page through data.
		///	Only entities of type ParamValueSourceItemEntity objects are retrieved.
		/// </summary>
		/// <param name="functoidInstance"></param>
		/// <param name="sourceItemInstance"></param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the collection after retrieval. The expression can be null, in this case no sorting is applied. If not null, the expression must match the entity contained in the collection.</param>
		/// <param name="filter">Extra filter to limit the resultset. Please mind that this predicate uses the filter on the resultset and not on the data pulled into memory</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <exception cref="ORMQueryConstructionException">When filter doesn't contain the entity (or entity collection) specified in collectionOnWhichThisCollectionIsDependent.</exception>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, the fetched rows replace the current
			// contents; with it set, they are appended to them.
			if(!base.SuppressClearInGetMulti)
			{
				// Clearing happens before the fetch, so if the fetch throws while clearing is on,
				// the collection is left empty.
				this.Clear();
			}
			// The fetch runs inside this collection's Transaction and uses its entity factory and
			// validator for every row it loads.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, filter, functoidInstance, sourceItemInstance);
		}

		/// <summary>Deletes all entities which are found through the specified filter and relations from the persistent storage. All entities of type ParamValueSourceItemEntity objects are deleted.</summary>
		/// <param name="functoidInstance"></param>
		/// <param name="sourceItemInstance"></param>
		/// <returns>Amount of deleted entities</returns>
		/// <remarks>This method will not empty or update the active collection!</remarks>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance)
		{
			// This deletes straight from the database and leaves the in-memory entities in the
			// collection.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO().DeleteMulti(this.Transaction, functoidInstance, sourceItemInstance);
		}

		/// <summary>
		/// Updates in the persistent storage all entities which are related to the passed entity specified by the passed collection. Uses the fields in the passed in entity.
		/// </summary>
		/// <param name="entityWithNewValues">Entity which contains the new values for the entities which have to be updated. If all fields are dirty, all entities which belong to the filter/sort/page will be updated with the values in entityWithNewValues. Otherwise only the updated fields are applied. If no fields are updated, the query is not executed. This entity also has to meet the requirements as stated by the other arguments of this method</param>
		/// <param name="functoidInstance">Contextual parameter for the update action. See remarks section for more information</param>
		/// <param name="sourceItemInstance">Contextual parameter for the update action. See remarks section for more information</param>
		/// <returns>Amount of updated rows</returns>
		/// <remarks> Uses a predicate expression which is releated to this entity and the ones passed</remarks>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.ParamValueSourceItemEntityBase entityWithNewValues, LORBEFEN.EntityClasses.FunctoidEntity functoidInstance, LORBEFEN.EntityClasses.SourceItemEntity sourceItemInstance)
		{
			// Only the fields of entityWithNewValues are used as update values; the entity itself
			// is not persisted.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, functoidInstance, sourceItemInstance);
		}

		/// <summary>Fills the collection with all ParamValueSourceItemEntity objects which satisfy the predicate expression given. The collection is updated with new entities found if the autoUpdate property is true. PagesInfo, SortClauses and MaxNumberOfItemsToReturn will not be used. Only entities of type ParamValueSourceItemEntity objects are retrieved.</summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter</param>
		/// <returns>True if update was succesful, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// Forwards with the collection's configured limit and sort settings.
			return this.GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary>Fills the collection with all ParamValueSourceItemEntity objects which satisfy the predicate expression given. The collection is updated with new entities found if the autoUpdate property is true. Only entities of type ParamValueSourceItemEntity objects are retrieved.</summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum allowed number of items to return with this retrieval query.</param>
		/// <returns>True if update was succesful, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// The limit comes from the caller, while the sort order still comes from SortClauses.
			return this.GetMulti(selectFilter, maxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary>
		/// Fills the collection with ParamValueSourceItemEntity objects using a predicate expression for filtering the entities to load along with the amount of entities to load. The entities will be sorted according to the sort clauses specified. The collection is updated with new entities found if the autoUpdate property is true. If the sort clauses are left to null, and the amount of items to retrieve is 0, the sorting will be defaulted to the pk fields of the entity. Only entities of type ParamValueSourceItemEntity objects are retrieved.
		///	This method is a paging enabled method, which will load only one page of entities, enabling the consumer to load small bits of data at a time from the persistent storage
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter. Can be null.</param>
		/// <param name="maxNumberOfItemsToReturn">mamixum amount of items to return. Use this value to limit the amount of items</param>
		/// <param name="sortClauses">Sortclauses used for sorting the resultset</param>
		/// <returns>True if Succeeded, false otherwise</returns>
		/// <remarks>Useful for paging.</remarks>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// Existing entities are cleared first unless SuppressClearInGetMulti is set.
			if(!base.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// A null selectFilter places no restriction beyond the limit on which
			// ParamValueSourceItemEntity rows are loaded.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter);
		}

		/// <summary>Fills the collection with all ParamValueSourceItemEntity objects using a relation of the type which is passed as an argument. When the fetch doesn't succeed, an exception is thrown. The collection is updated with new entities found if the autoUpdate property is true. If the type of the collection.IEntity is equal to ParamValueSourceItemEntity and the type of the entity in the relation is the same, it will throw an exception. Only entities of type ParamValueSourceItemEntity objects are retrieved. PagesInfo, SortClauses and MaxNumberOfItemsToReturn will not be used.</summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter.</param>
		/// <param name="relations">Set of relations to walk to construct the full query</param>
		/// <returns>True if Succeeded and collection is populated, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Forwards with the collection's limit and sort settings, keeping the relations the
			// filter may depend on.
			return this.GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses, relations);
		}

		/// <summary>
		/// Fills the collection with ParamValueSourceItemEntity objects using a relation of the type which is passed as an argument. When the fetch doesn't succeed, an exception is thrown. The collection is updated with new entities found if the autoUpdate property is true. This alternative Get Multi method also features paging, sorting and limiting functionality, which is handy if you're databinding against this collection and you want to let the user page through data. If the type of the collection.IEntity is equal to ParamValueSourceItemEntity and the type of the entity in the relation is the same, it will throw an exception. Only entities of type ParamValueSourceItemEntity objects are retrieved.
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
			// Clearing happens before the query, so a fetch that throws can leave the collection
			// empty.
			if(!base.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The relations supply the joins the filter needs; only ParamValueSourceItemEntity
			// rows end up in the collection.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves in a DataTable all entities which have to be retrieved using the specified filter. The criteria will be used as the WHERE part of a query. All entities of type ParamValueSourceItemEntity objects are retrieved.</summary>
		/// <param name="selectFilter">Predicate expression which will be used as the WHERE part of a query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the collection after retrieval. The expression can be null, in this case no sorting is applied. If not null, the expression must match the entity contained in the collection.</param>
		/// <returns>per entity property a column.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{
			// This is static and passes no transaction, so it cannot see rows that an open
			// transaction has not yet committed.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in a DataTable all entities of type ParamValueSourceItemEntity objects which have to be retrieved using the specified relations set and filter. The criteria will be used as the WHERE part of a query and the relations will be used to walk from this collection to the subcollection. If you need paging support, use a GetMulti call with paging information specified as an argument.</summary>
		/// <param name="selectFilter">Predicate expression which will be used as the WHERE part of a query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the collection after retrieval. The expression can be null, in this case no sorting is applied. If not null, the expression must match the entity contained in the collection.</param>
		/// <param name="relations">Set of relations to walk to construct the full query.</param>
		/// <returns> per entity property a column.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{
			// This is static and runs without a transaction; the relations widen what the filter
			// can test but not which columns come back.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes all entities which are found through the specified filter from the persistent storage. All entities of type ParamValueSourceItemEntity objects are deleted.</summary>
		/// <param name="deleteFilter">Predicate expression which will be used as the FILTER part of the delete query.</param>
		/// <returns>Amount of deleted entities</returns>
		/// <remarks>This method will not empty or update the active collection!</remarks>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// This uses the collection's Transaction, but the entities in memory are not removed
			// or changed.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary>Deletes all entities which are found through the specified filter and relations from the persistent storage. All entities of type ParamValueSourceItemEntity objects are deleted.</summary>
		/// <param name="deleteFilter">Predicate expression which will be used as the WHERE part of a query.</param>
		/// <param name="relations">Set of relations to walk to construct the full query</param>
		/// <returns>Amount of deleted entities</returns>
		/// <remarks>This method will not empty or update the active collection!</remarks>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// The relations let the delete filter test related tables; the collection's contents
			// are left as they are.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary>
		/// Updates in the persistent storage all entities of type ParamValueSourceItemEntity which satisfy the filter given. Uses the fields in the passed in entity.
		/// </summary>
		/// <param name="entityWithNewValues">Entity which contains the new values for the entities which have to be updated. If all fields are dirty, all entities which belong to the filter/sort/page will be updated with the values in entityWithNewValues. Otherwise only the updated fields are applied. If no fields are updated, the query is not executed. This entity also has to meet the requirements as stated by the other arguments of this method</param>
		/// <param name="updateFilter">Filter to use, can be null</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ParamValueSourceItemEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// When no field of entityWithNewValues has changed, no query is sent and the result is
			// 0.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>
		/// Updates in the persistent storage all entities of type ParamValueSourceItemEntity which satisfy the filter given. Uses the fields in the passed in entity. Uses the relations passed for getting to the updatable entities.
		/// </summary>
		/// <param name="entityWithNewValues">Entity which contains the new values for the entities which have to be updated. If all fields are dirty, all entities which belong to the filter/sort/page will be updated with the values in entityWithNewValues. Otherwise only the updated fields are applied. If no fields are updated, the query is not executed. This entity also has to meet the requirements as stated by the other arguments of this method</param>
		/// <param name="updateFilter">Filter to use, can be null</param>
		/// <param name="relations">Set of relations to walk to construct the FROM clause, for targeted update of ParamValueSourceItemEntity objects</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ParamValueSourceItemEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Only the changed fields are written, to the rows that the filter reaches through the
			// relations.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}
		
		/// <summary>
		/// Saves all dirty entities into the persistent storage and optionally recurses.
		/// </summary>
		/// <param name="recurse">Flag which is if true indicates to loop trhough the complete object graph using this collection as the root</param>
		/// <returns>The result of the save action.</returns>
		public override int SaveMulti(bool recurse)
		{
			// The initial 0 is never returned, because a failure rethrows instead of returning.
			int toReturn = 0;
			// A collection inside a caller's transaction leaves commit and rollback to that
			// caller; otherwise it manages its own transaction.
			if(!this.ParticipatesInTransaction)
			{
				// not the case that a transaction was passed to this collection, start our own.
				LORBEFEN.HelperClasses.Transaction t = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection joins before saving, so that the recursive saves share one
				// transaction and succeed or fail together.
				t.Add(this);
				// Commit is inside the try block, so a commit failure is also rolled back.
				try
				{
					toReturn = base.SaveMulti(recurse);
					// commit
					t.Commit();
				}
				catch
				{
					// Any failed save rolls back the whole batch before the original exception is
					// rethrown.
					t.Rollback();
					// A bare throw is used so the original stack trace is kept.
					throw;
				}
			}
			else
			{
				// Nothing is committed here; the outer transaction decides the outcome.
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;
		}
		/// <summary> Deletes the complete collection from the persistent storage.</summary>
		/// <returns>The result of the delete action.</returns>
		public override int DeleteMulti()
		{
			int toReturn = 0;
			// Same ownership rule as SaveMulti: a transaction is opened only when none was given.
			if(!this.ParticipatesInTransaction)
			{
				// not the case that a transaction was passed to this collection, start our own.
				LORBEFEN.HelperClasses.Transaction t = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Joining first makes the deletes of all entities in the collection atomic.
				t.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					// commit
					t.Commit();
				}
				catch
				{
					// A partial delete is undone before the original exception is rethrown.
					t.Rollback();
					throw;
				}
			}
			else
			{
				// These deletes stay pending until the outer transaction commits.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}
		/// <summary>Indexer property</summary>
		public LORBEFEN.EntityClasses.ParamValueSourceItemEntity this[int index] 
		{
			get
			{
				// The cast assumes every element is a ParamValueSourceItemEntity; an index out of
				// range throws.
				return (LORBEFEN.EntityClasses.ParamValueSourceItemEntity)List[index];
			}
		}
		/// <summary>Returns the name of this collection, which can be used in a databinding context</summary>
		/// <param name="listAccessors">An array of property descriptors which can be used to obtain the right list</param>
		/// <returns>A name for this list.</returns>
		public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// This constant name is what data binding reports for the list.
			return "ParamValueSourceItemCollection";
		}
	}
}
