using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.DaoClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>
	/// Collection class for storing and retrieving collections of CategoryGroupEntity. <br/><br/>
	/// </summary>
	[Serializable]
	public class CategoryGroupCollection : EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public CategoryGroupCollection() : base(new PropertyDescriptorFactory(), typeof(CategoryGroupCollection), new CategoryGroupEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <remarks>For Lightweight binding support, the passed in IEntityFactory must be a singleton</remarks>
		public CategoryGroupCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : 
			base(propertyDescriptorFactoryToUse, typeof(CategoryGroupCollection), entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <remarks>
		///  For Lightweight binding support, the passed in IEntityFactory must be a singleton
		/// </remarks>
		/// <param name="validatorToUse">the validator to use for validation.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		public CategoryGroupCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, CategoryGroupValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(CategoryGroupCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary> Private CTor for deserialization</summary>
		/// <remarks>requires that the interface ISerializable is implemented</remarks>
		private CategoryGroupCollection(SerializationInfo info,StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Returns the Xml representation of this collection</summary>
        [Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			// The element name passed here becomes the root node of the produced XML, so renaming
			// it changes what readers of that XML must look for.
			return base.ToXml("CategoryGroupCollection");
		}

		/// <summary> Gets a collection of CategoryGroupEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Falls back to the collection's own MaxNumberOfItemsToReturn and SortClauses, so any
			// limit or ordering set earlier on this instance still applies here.
			return this.GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Gets a collection of CategoryGroupEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. Use this to implement paging. If set to 0, there is no limit.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Keeps the caller's limit but reuses the collection's current SortClauses rather than
			// clearing them.
			return this.GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Gets a collection of CategoryGroupEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. Use this to implement paging. If set to 0, there is no limit.</param>
		/// <param name="sortClauses">Sort expression for ordering. If NULL or empty, no ordering is done.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Unless SuppressClearInGetMulti is set, the collection is emptied first, so entities
			// held from a previous fetch are dropped even if this fetch then fails or returns
			// nothing.
			if(!this.SuppressClearInGetMulti)
			{
				// With suppression on, fetched rows are appended to what is already held, so
				// fetching the same rows twice can leave them in the list twice.
				this.Clear();
			}
			// Passing Transaction makes the read run inside any transaction this collection has
			// joined, so it can see that transaction's uncommitted changes.
			return DAOFactory.CreateCategoryGroupDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter);
		}

		/// <summary> Gets a collection of CategoryGroupEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="relations">Hierarchical type relations to walk</param>
		public new bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Same defaults as the filter-only overload, plus the relations that let the filter
			// refer to fields of related entities.
			return this.GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary> Gets a collection of CategoryGroupEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. Use this to implement paging. If set to 0, there is no limit.</param>
		/// <param name="sortClauses">Sort expression for ordering. If NULL or empty, no ordering is done.</param>
		/// <param name="relations">Hierarchical type relations to walk</param>
		public new bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Cleared before the fetch for the same reason as the plain GetMulti: otherwise
			// results would accumulate across calls.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateCategoryGroupDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter, relations);
		}

		/// <summary> Gets (as a DataTable) a collection of CategoryGroupEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. Use this to implement paging. If set to 0, there is no limit.</param>
		/// <param name="sortClauses">Sort expression for ordering. If NULL or empty, no ordering is done.</param>
		/// <returns>Datatable object with the requested rows defined through the parameters or in case the entity is part of a typed dataset, a typed datatable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static and built without any collection, so it never runs inside a collection's
			// transaction and leaves no entities behind, only rows.
			return DAOFactory.CreateCategoryGroupDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary> Gets (as a DataTable) a collection of CategoryGroupEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. Use this to implement paging. If set to 0, there is no limit.</param>
		/// <param name="sortClauses">Sort expression for ordering. If NULL or empty, no ordering is done.</param>
		/// <param name="relations">Hierarchical type relations to walk</param>
		/// <returns>Datatable object with the requested rows defined through the parameters or in case the entity is part of a typed dataset, a typed datatable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateCategoryGroupDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes a set of CategoryGroupEntity objects from the persistent storage, using the specified filter. How the delete filter is specified is up to the DAO and might not always be possible, depending on the DAO implementation</summary>
		/// <param name="deleteFilter">An IPredicate implementation which represents the filter to apply for the delete action</param>
		/// <returns>The amount of objects that were deleted</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// Runs straight against the database through the filter; entities already held in this
			// collection are neither removed nor marked deleted.
			return DAOFactory.CreateCategoryGroupDAO().DeleteMulti(Transaction, deleteFilter);
		}
		
		/// <summary>Deletes a set of CategoryGroupEntity objects from the persistent storage, using the specified filter. How the delete filter is specified is up to the DAO and might not always be possible, depending on the DAO implementation</summary>
		/// <param name="deleteFilter">An IPredicate implementation which represents the filter to apply for the delete action</param>
		/// <param name="relations">Hierarchical type relations to walk</param>
		/// <returns>The amount of objects that were deleted</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations let the delete filter refer to fields of related entities.
			return DAOFactory.CreateCategoryGroupDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}

		/// <summary>Updates a set of CategoryGroupEntity objects from the persistent storage using entityWithNewValues
		/// as the containter for the new values to set. They are both filtered by the filter. How the update filter is specified is up to 
		/// the DAO and might not always be possible, depending on the DAO implementation.</summary>
		/// <param name="entityWithNewValues">An entity of the type of the collection, which filled fields represent the new values to set </param>
		/// <param name="updateFilter">An IPredicate implementation which represents the filter to apply for the update action</param>
		/// <returns>the amount of objects that were updated</returns>
		public int UpdateMulti(CategoryGroupEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only the fields of entityWithNewValues are sent, so the entity itself needs no
			// primary key and is never saved; objects already in memory keep their old values.
			return DAOFactory.CreateCategoryGroupDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}

		/// <summary>Updates a set of CategoryGroupEntity objects from the persistent storage using entityWithNewValues
		/// as the containter for the new values to set. They are both filtered by the filter. How the update filter is specified is up to 
		/// the DAO and might not always be possible, depending on the DAO implementation.</summary>
		/// <param name="entityWithNewValues">An entity of the type of the collection, which filled fields represent the new values to set </param>
		/// <param name="updateFilter">An IPredicate implementation which represents the filter to apply for the update action</param>
		/// <param name="relations">Hierarchical type relations to walk</param>
		/// <returns>the amount of objects that were updated</returns>
		public int UpdateMulti(CategoryGroupEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// Same as the two-argument UpdateMulti, with relations so the filter may refer to
			// related entities.
			return DAOFactory.CreateCategoryGroupDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter, relations);
		}
		
		/// <summary> Saves all elements in this collection, transactionally</summary>
		/// <param name="recurse">When true, it will save all dirty or new objects lying below this object as well</param>
		public override int SaveMulti(bool recurse)
		{
			// Stays 0 if nothing is dirty or new, so a result of 0 does not mean failure.
			int affectedRows = 0;

			// Only opens its own transaction when none is active; nesting a second one here would
			// split the work across two connections.
			if (!this.ParticipatesInTransaction)
			{
				// ReadCommitted keeps the rows written here hidden from other sessions until
				// Commit, so no partial set is ever visible.
				HelperClasses.Transaction t = new HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// Enlisting the collection makes every save below run on this transaction's
				// connection; without it each entity would save on its own and Rollback could not
				// undo them.
				t.Add(this);
				try
				{
					affectedRows = base.SaveMulti(recurse);
					t.Commit();
				}
				catch
				{
					// Undoes every row written so far and rethrows, so the caller sees the
					// original error and the database keeps none of the set.
					t.Rollback();
					throw;
				}
			}
			else
			{
				// Inside a caller's transaction, commit and rollback are left to that caller.
				affectedRows = base.SaveMulti(recurse);
			}
			return affectedRows;
		}


		/// <summary> Deletes all elements in this collection, transactionally, recursively</summary>
		/// <returns>Amount of objects deleted.</returns>
		public override int DeleteMulti()
		{
			// Stays 0 for an empty collection.
			int affectedRows = 0;

			// Same rule as SaveMulti: only a collection not already enlisted gets its own
			// transaction.
			if (!this.ParticipatesInTransaction)
			{
				HelperClasses.Transaction t = new HelperClasses.Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				// Enlisting ties each delete to this transaction, so a failure partway through
				// rolls back the deletes already done.
				t.Add(this);
				try
				{
					affectedRows = base.DeleteMulti();
					t.Commit();
				}
				catch
				{
					// Rolls back and rethrows, so the caller either sees all deletes applied or
					// none.
					t.Rollback();
					throw;
				}
			}
			else
			{
				affectedRows = base.DeleteMulti();
			}
			return affectedRows;
		}

		/// <summary> Returns a string to identify the list in the datasource/control etc etc</summary>
		/// <param name="listAccessors">The list accessors.</param>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Bound controls identify the list by this name, so it must match the class name they
			// expect.
			return "CategoryGroupCollection";
		}
		
		/// <summary>
		/// Indexer property 
		/// </summary>
		/// <param name="index">The index.</param>
		public CategoryGroupEntity this[int index]
		{
			// The cast cannot fail for items made by this collection's entity factory; another
			// type placed in the list would throw InvalidCastException here.
			get { return (CategoryGroupEntity)this.List[index]; }
		}
	}
}
