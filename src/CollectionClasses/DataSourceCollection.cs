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
	/// <summary>Collection class for storing and retrieving <see cref="DataSourceEntity"/> objects.<br/><br/></summary>
	[Serializable]
	public class DataSourceCollection : EntityCollectionBase
	{
		/// <summary>Creates a new instance of the DataSourceCollection</summary>
		public DataSourceCollection()
			: base(new PropertyDescriptorFactory(), typeof(DataSourceCollection), new DataSourceEntityFactory())
		{
		}

		/// <summary>Creates a new instance of the DataSourceCollection</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use to create property descriptors. To be used from within the designer only!</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create new Entity instances.</param>
		public DataSourceCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, typeof(DataSourceCollection), entityFactoryToUse)
		{
		}

		/// <summary>Creates a new instance of the <see cref="DataSourceCollection"/></summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use to create property descriptors. To be used from within the designer only!</param>
		/// <param name="entityFactoryToUse">The entity factory to use to create new Entity instances.</param>
		/// <param name="validatorToUse">The validator to use in the collection.</param>
		public DataSourceCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, DataSourceValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(DataSourceCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="info">Serialization infoo object.</param>
		/// <param name="context">Streamingcontext object.</param>
		private DataSourceCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		
		#region Class Overrides

		/// <summary>Gets the element at the specified index in the real list. It exposes this element as an entity instead of as an object. If the element at the specified index isn't initialized yet, it will be initialized as well.</summary>
		/// <param name="index">index of the element to return.</param>
		public new DataSourceEntity this[int index]
		{
			// The cast assumes every element is a DataSourceEntity; the entity factory passed to
			// the base constructor is what keeps that true, so a factory producing another type
			// would make this throw InvalidCastException on read.
			get { return (DataSourceEntity)base.List[index]; }
		}

		/// <summary>Returns the name of the list, used for binding.</summary>
		/// <param name="listAccessors">The property descriptors used to find the list.</param>
		/// <returns>The name of this collection</returns>
		public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// Data binding uses this fixed name to identify the list, so it must stay stable even
			// if the class is renamed.
			return "DataSourceCollection";
		}
		
		#endregion
		#region Custom Code

		/// <summary>ToXml is obsolete. use WriteXml instead.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			// The collection name is passed explicitly so the root XML element matches the binding
			// name above.
			return base.ToXml("DataSourceCollection");
		}
		#endregion
				
		#region DAO Method wrappers

		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection related to the passed in
		/// solutionInstance, using the collection's current limit and sort clauses.</summary>
		/// <param name="solutionInstance">Instance of entity of type 'SolutionEntity' to use as a filter for this collection</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMultiManyToManyUsingSolution(LORBEFEN.EntityClasses.SolutionEntityBase solutionInstance)
		{
			// Falls back to the collection's own MaxNumberOfItemsToReturn and SortClauses, so
			// changing those properties beforehand alters what this overload fetches.
			return GetMultiManyToManyUsingSolution(solutionInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection using the passed in filters. It will add these entities 
		/// to the current collection. If you want a new collection filled with the entities in the DB, start
		/// with passing in a new instance of this class. If this collection already contains entities, these entities are not re-fetched if they're already in the Collection.
		/// A sort expression can be passed to sort the fetched collection. The number of items returned can be limited by passing in a positive non-zero number. </summary>
		/// <param name="solutionInstance">Instance of entity of type 'SolutionEntity' to use as a filter for this collection</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items returned.</param>
		/// <param name="sortClauses">SortExpression to apply to filtering.</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMultiManyToManyUsingSolution(LORBEFEN.EntityClasses.SolutionEntityBase solutionInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Unless SuppressClearInGetMulti is set, the previous contents are discarded first;
			// with it set, fetched entities are appended to what is already held.
			if(!SuppressClearInGetMulti) { this.Clear(); }
			// The collection's current Transaction is passed along so the fetch sees uncommitted
			// work of that transaction when the collection participates in one.
			return DAOFactory.CreateDataSourceDAO().GetMultiUsingSolution(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, solutionInstance);
		}

		/// <summary> Gets (retrieves) a filled collection of all the objects of the same type as the objects in this collection using the passed in filter,
		/// the collection's current limit and sort clauses.</summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <returns>Returns true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Uses the collection's current limit and sort clauses; set them before calling to
			// change the result.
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
			// Clearing happens before the fetch, so if the DAO call throws with clearing enabled
			// the collection is left empty rather than holding the old rows.
			if(!SuppressClearInGetMulti) { this.Clear(); }
			// The validator and entity factory held by the collection are handed to the DAO, so
			// fetched entities are built and validated the same way as ones created directly.
			return DAOFactory.CreateDataSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter);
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
			// Delegates with the collection's current limit and sort clauses plus the given join
			// relations.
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
			// Same clear rule as the other fetches: skipped only when SuppressClearInGetMulti is
			// true.
			if(!SuppressClearInGetMulti) { this.Clear(); }
			return DAOFactory.CreateDataSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary> Gets all the objects directly from the DB as a data table, and will apply the filter if specified. </summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return.</param>
		/// <param name="sortClauses">SortExpression to apply to filtering.</param>
		/// <returns>DataTable with the requested data</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so it has no access to a collection Transaction and always runs outside any
			// transaction the caller has open on a collection.
			return DAOFactory.CreateDataSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary> Gets all the objects directly from the DB as a data table, using a relation collection and will apply the filter if specified. </summary>
		/// <param name="selectFilter">Predicate used for filtering entities.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return.</param>
		/// <param name="sortClauses">SortExpression to apply to filtering.</param>
		/// <param name="relations">Collection of relationobjects which will be used to define table joins.</param>
		/// <returns>DataTable with the requested data</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Static like the overload above; the relations define the joins used for the filter.
			return DAOFactory.CreateDataSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
		/// <summary> Deletes all DataSourceEntity objects from the persistent storage using the 
		/// filter/predicate specified</summary>
		/// <param name="deleteFilter">Predicate used for filtering which instances to delete from the database</param>
		/// <returns>Returns the number of objects deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// Runs as a direct delete in the database and does not touch entities held in this
			// collection; they stay in memory even if their rows are removed.
			return DAOFactory.CreateDataSourceDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		/// <summary> Deletes all DataSourceEntity objects from the persistent storage using the 
		/// filter/predicate specified and the relation-set specified</summary>
		/// <param name="deleteFilter">Predicate used for filtering which instances to delete from the database</param>
		/// <param name="relations">Relation collection to touch before executing the query</param>
		/// <returns>Returns the number of objects deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations let the delete filter refer to fields of joined entities.
			return DAOFactory.CreateDataSourceDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary> Updates entities in the persistent storage which conform the filter specified in 'updateFilter' and the 
		/// relations specified in 'relations'. The new values are retrieved from the entity provided in 'entityWithNewValues'</summary>
		/// <param name="entityWithNewValues">Entity which contains the new values. This entity is the 'source' for the update clause.</param>
		/// <param name="updateFilter">Predicate used for filtering which rows to update in the database</param>
		/// <returns>Returns the number of rows affected.</returns>
		public int UpdateMulti(DataSourceEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only the Fields of entityWithNewValues are used; the entity itself is not saved or
			// changed, and a null entity throws NullReferenceException here before any database
			// call.
			return DAOFactory.CreateDataSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary> Updates entities in the persistent storage which conform the filter specified in 'updateFilter' and the 
		/// relations specified in 'relations'. The new values are retrieved from the entity provided in 'entityWithNewValues'</summary>
		/// <param name="entityWithNewValues">Entity which contains the new values. This entity is the 'source' for the update clause.</param>
		/// <param name="updateFilter">Predicate used for filtering which rows to update in the database</param>
		/// <param name="relations">Relation collection to touch before executing the query</param>
		/// <returns>Returns the number of rows affected.</returns>
		public int UpdateMulti(DataSourceEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// As above, but the filter may refer to joined entities through the relations.
			return DAOFactory.CreateDataSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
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

			// A new transaction is opened only when the collection is not already enlisted;
			// otherwise the caller's transaction owns commit and rollback.
			if(!this.ParticipatesInTransaction)
			{
				// ReadCommitted avoids reading uncommitted rows of other sessions during the save.
				Transaction toExecuteInTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection must be added before saving so every entity write runs on this
				// transaction's connection.
				toExecuteInTransaction.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);

					// Commit comes only after the whole graph saved, so a failure part way leaves
					// nothing written.
					toExecuteInTransaction.Commit();
				}
				catch
				{
					// Rollback then rethrow keeps the original exception for the caller while
					// undoing any partial save.
					toExecuteInTransaction.Rollback();
					throw;
				}
			}
			else
			{
				// Enlisted case: the outer transaction decides commit or rollback, so no commit
				// happens here.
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

			// Same ownership rule as SaveMulti: begin a transaction only when none is already open
			// for the collection.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toExecuteInTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Enlisting first makes all deletes share one connection and one atomic unit.
				toExecuteInTransaction.Add(this);
				try
				{
					toReturn = base.DeleteMulti();

					// Commit only after every delete succeeded; a partial failure is rolled back
					// below.
					toExecuteInTransaction.Commit();
				}
				catch
				{
					// Rollback undoes deletes already issued, then the exception is rethrown
					// unchanged.
					toExecuteInTransaction.Rollback();
					throw;
				}
			}
			else
			{
				// With an outer transaction, deletes become final only when that transaction
				// commits.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}
		#endregion
		#endregion
	}
}
