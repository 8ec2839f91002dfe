using System;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>
	/// Collection class for storing and retrieving QuerySourceEntity objects
	/// </summary>
	[Serializable()]
	public class QuerySourceCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary>Default CTor</summary>
		public QuerySourceCollection() : base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(QuerySourceCollection), new LORBEFEN.FactoryClasses.QuerySourceEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use</param>
		/// <param name="entityFactoryToUse">Factory to use to create new entity objects</param>
		public QuerySourceCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(QuerySourceCollection), entityFactoryToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use</param>
		/// <param name="entityFactoryToUse">Factory to use to create new entity objects</param>
		/// <param name="validatorToUse">Validator to use</param>
		public QuerySourceCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.QuerySourceValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(QuerySourceCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>Private Constructor which will initialize the object with serialized data</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		private QuerySourceCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Implementation of ToXml.</summary>
		/// <returns>An XmlNode containing the XML respresenation of this object.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml() 
		{
			// obsolete
			return base.ToXml("QuerySourceCollection");
		}
		

		/// <summary>Fills the collection with all QuerySourceEntity objects which satisfy the predicate expression given. The collection is updated with new entities found if the autoUpdate property is true. PagesInfo, SortClauses and MaxNumberOfItemsToReturn will not be used. Only entities of type QuerySourceEntity objects are retrieved.</summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter</param>
		/// <returns>True if update was succesful, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// Forwards with the collection's own MaxNumberOfItemsToReturn and SortClauses, so
			// setting those beforehand shapes this call.
			return this.GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary>Fills the collection with all QuerySourceEntity objects which satisfy the predicate expression given. The collection is updated with new entities found if the autoUpdate property is true. Only entities of type QuerySourceEntity objects are retrieved.</summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum allowed number of items to return with this retrieval query.</param>
		/// <returns>True if update was succesful, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// The limit comes from the caller, while the sort order still comes from SortClauses.
			return this.GetMulti(selectFilter, maxNumberOfItemsToReturn, base.SortClauses);
		}

		/// <summary>
		/// Fills the collection with QuerySourceEntity objects using a predicate expression for filtering the entities to load along with the amount of entities to load. The entities will be sorted according to the sort clauses specified. The collection is updated with new entities found if the autoUpdate property is true. If the sort clauses are left to null, and the amount of items to retrieve is 0, the sorting will be defaulted to the pk fields of the entity. Only entities of type QuerySourceEntity objects are retrieved.
		///	This method is a paging enabled method, which will load only one page of entities, enabling the consumer to load small bits of data at a time from the persistent storage
		/// </summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter. Can be null.</param>
		/// <param name="maxNumberOfItemsToReturn">mamixum amount of items to return. Use this value to limit the amount of items</param>
		/// <param name="sortClauses">Sortclauses used for sorting the resultset</param>
		/// <returns>True if Succeeded, false otherwise</returns>
		/// <remarks>Useful for paging.</remarks>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// Unless SuppressClearInGetMulti is set, current entities are dropped before fetching;
			// with it set, the new rows are appended.
			if(!base.SuppressClearInGetMulti)
			{
				// Clearing before the query means a failed fetch leaves the collection empty.
				this.Clear();
			}
			// The fetch runs inside the collection's Transaction; a null filter leaves only the
			// limit restricting which QuerySourceEntity rows are loaded.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter);
		}

		/// <summary>Fills the collection with all QuerySourceEntity objects using a relation of the type which is passed as an argument. When the fetch doesn't succeed, an exception is thrown. The collection is updated with new entities found if the autoUpdate property is true. If the type of the collection.IEntity is equal to QuerySourceEntity and the type of the entity in the relation is the same, it will throw an exception. Only entities of type QuerySourceEntity objects are retrieved. PagesInfo, SortClauses and MaxNumberOfItemsToReturn will not be used.</summary>
		/// <param name="selectFilter">Predicate expression which is used as select filter.</param>
		/// <param name="relations">Set of relations to walk to construct the full query</param>
		/// <returns>True if Succeeded and collection is populated, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Forwards with the collection's limit and sort settings while keeping the relations.
			return this.GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses, relations);
		}

		/// <summary>
		/// Fills the collection with QuerySourceEntity objects using a relation of the type which is passed as an argument. When the fetch doesn't succeed, an exception is thrown. The collection is updated with new entities found if the autoUpdate property is true. This alternative Get Multi method also features paging, sorting and limiting functionality, which is handy if you're databinding against this collection and you want to let the user page through data. If the type of the collection.IEntity is equal to QuerySourceEntity and the type of the entity in the relation is the same, it will throw an exception. Only entities of type QuerySourceEntity objects are retrieved.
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
			// The same clear-or-append rule applies as for the filter-only overload.
			if(!base.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The relations let the filter reach related tables; only QuerySourceEntity rows are
			// loaded.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves in a DataTable all entities which have to be retrieved using the specified filter. The criteria will be used as the WHERE part of a query. All entities of type QuerySourceEntity objects are retrieved.</summary>
		/// <param name="selectFilter">Predicate expression which will be used as the WHERE part of a query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the collection after retrieval. The expression can be null, in this case no sorting is applied. If not null, the expression must match the entity contained in the collection.</param>
		/// <returns>per entity property a column.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses) 
		{
			// This is static and has no transaction, so it reads only committed data.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in a DataTable all entities of type QuerySourceEntity objects which have to be retrieved using the specified relations set and filter. The criteria will be used as the WHERE part of a query and the relations will be used to walk from this collection to the subcollection. If you need paging support, use a GetMulti call with paging information specified as an argument.</summary>
		/// <param name="selectFilter">Predicate expression which will be used as the WHERE part of a query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities in the collection after retrieval. The expression can be null, in this case no sorting is applied. If not null, the expression must match the entity contained in the collection.</param>
		/// <param name="relations">Set of relations to walk to construct the full query.</param>
		/// <returns> per entity property a column.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations) 
		{
			// This is static and runs without a transaction; the relations affect only what the
			// filter can test.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes all entities which are found through the specified filter from the persistent storage. All entities of type QuerySourceEntity objects are deleted.</summary>
		/// <param name="deleteFilter">Predicate expression which will be used as the FILTER part of the delete query.</param>
		/// <returns>Amount of deleted entities</returns>
		/// <remarks>This method will not empty or update the active collection!</remarks>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// This deletes in the collection's Transaction but leaves its in-memory entities in
			// place.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary>Deletes all entities which are found through the specified filter and relations from the persistent storage. All entities of type QuerySourceEntity objects are deleted.</summary>
		/// <param name="deleteFilter">Predicate expression which will be used as the WHERE part of a query.</param>
		/// <param name="relations">Set of relations to walk to construct the full query</param>
		/// <returns>Amount of deleted entities</returns>
		/// <remarks>This method will not empty or update the active collection!</remarks>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// The relations let the delete filter test related tables; the collection itself is
			// not changed.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary>
		/// Updates in the persistent storage all entities of type QuerySourceEntity which satisfy the filter given. Uses the fields in the passed in entity.
		/// </summary>
		/// <param name="entityWithNewValues">Entity which contains the new values for the entities which have to be updated. If all fields are dirty, all entities which belong to the filter/sort/page will be updated with the values in entityWithNewValues. Otherwise only the updated fields are applied. If no fields are updated, the query is not executed. This entity also has to meet the requirements as stated by the other arguments of this method</param>
		/// <param name="updateFilter">Filter to use, can be null</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.QuerySourceEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// If no fields are changed on entityWithNewValues, no query runs and 0 is returned.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>
		/// Updates in the persistent storage all entities of type QuerySourceEntity which satisfy the filter given. Uses the fields in the passed in entity. Uses the relations passed for getting to the updatable entities.
		/// </summary>
		/// <param name="entityWithNewValues">Entity which contains the new values for the entities which have to be updated. If all fields are dirty, all entities which belong to the filter/sort/page will be updated with the values in entityWithNewValues. Otherwise only the updated fields are applied. If no fields are updated, the query is not executed. This entity also has to meet the requirements as stated by the other arguments of this method</param>
		/// <param name="updateFilter">Filter to use, can be null</param>
		/// <param name="relations">Set of relations to walk to construct the FROM clause, for targeted update of QuerySourceEntity objects</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.QuerySourceEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Only the changed fields are written, to the rows the filter reaches through the
			// relations.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}
		
		/// <summary>
		/// Saves all dirty entities into the persistent storage and optionally recurses.
		/// </summary>
		/// <param name="recurse">Flag which is if true indicates to loop trhough the complete object graph using this collection as the root</param>
		/// <returns>The result of the save action.</returns>
		public override int SaveMulti(bool recurse)
		{
			int toReturn = 0;
			// An outer transaction, when present, owns commit and rollback; otherwise this method
			// manages its own.
			if(!this.ParticipatesInTransaction)
			{
				// not the case that a transaction was passed to this collection, start our own.
				LORBEFEN.HelperClasses.Transaction t = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection joins before saving, so that every recursive save commits or
				// rolls back as one unit.
				t.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// commit
					t.Commit();
				}
				catch
				{
					// Any failure, including one during commit, rolls everything back before the
					// original exception is rethrown.
					t.Rollback();
					throw;
				}
			}
			else
			{
				// Nothing is committed here; the caller's transaction decides whether the saves
				// are kept.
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
					// Deletes that already ran are undone before the original exception is
					// rethrown.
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
		public LORBEFEN.EntityClasses.QuerySourceEntity this[int index] 
		{
			get
			{
				// The cast assumes every element is a QuerySourceEntity; an index out of range
				// throws.
				return (LORBEFEN.EntityClasses.QuerySourceEntity)List[index];
			}
		}
		/// <summary>Returns the name of this collection, which can be used in a databinding context</summary>
		/// <param name="listAccessors">An array of property descriptors which can be used to obtain the right list</param>
		/// <returns>A name for this list.</returns>
		public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// This constant name is what data binding reports for the list.
			return "QuerySourceCollection";
		}
	}
}
