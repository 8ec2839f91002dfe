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
	/// Collection class for storing and retrieving collections of CategoryTypeEntity. <br/><br/>
	/// </summary>
	[Serializable]
	public class CategoryTypeCollection : EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public CategoryTypeCollection() : base(new PropertyDescriptorFactory(), typeof(CategoryTypeCollection), new CategoryTypeEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <remarks>For Lightweight binding support, the passed in IEntityFactory must be a singleton</remarks>
		public CategoryTypeCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : 
			base(propertyDescriptorFactoryToUse, typeof(CategoryTypeCollection), entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <remarks>
		///  For Lightweight binding support, the passed in IEntityFactory must be a singleton
		/// </remarks>
		/// <param name="validatorToUse">the validator to use for validation.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		public CategoryTypeCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, CategoryTypeValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(CategoryTypeCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary> Private CTor for deserialization</summary>
		/// <remarks>requires that the interface ISerializable is implemented</remarks>
		private CategoryTypeCollection(SerializationInfo info,StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Returns the Xml representation of this collection</summary>
        [Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			// The element name passed here becomes the root node of the produced XML, so renaming
			// it changes what readers of that XML must look for.
			return base.ToXml("CategoryTypeCollection");
		}

		/// <summary> Retrieves in this collection all CategoryTypeEntity instances related to the specified category group
		/// </summary>
		public bool GetMultiManyToOne(CategoryGroupEntityBase categoryGroupInstance)
		{
			// Reuses this collection's limit and sort settings, with no extra filter.
			return GetMultiManyToOne(categoryGroupInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}
		/// <summary> Retrieves in this collection all CategoryTypeEntity instances related to the specified category group
		/// </summary>
		public bool GetMultiManyToOne(CategoryGroupEntityBase categoryGroupInstance, IPredicateExpression filter)
		{
			// The extra filter is combined with the category group restriction.
			return GetMultiManyToOne(categoryGroupInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}
		/// <summary> Retrieves in this collection all CategoryTypeEntity instances related to the specified category group
		/// </summary>
		public bool GetMultiManyToOne(CategoryGroupEntityBase categoryGroupInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, the list is emptied first, so nothing from an
			// earlier fetch survives.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The category group is handed to the DAO, which builds the foreign key filter from
			// it.
			return DAOFactory.CreateCategoryTypeDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, categoryGroupInstance);
		}
		/// <summary>
		/// Deletes all CategoryTypeEntity instances related to the specified category group
		/// </summary>
		/// <returns>The amount of items deleted</returns>
		public int DeleteMultiManyToOne(CategoryGroupEntityBase categoryGroupInstance)
		{
			// Deletes straight in the database by foreign key; types already loaded here stay in
			// the list.
			return DAOFactory.CreateCategoryTypeDAO().DeleteMulti(Transaction, categoryGroupInstance);
		}
		/// <summary> Updates all CategoryTypeEntity instances related to the specified category group, using the values of entityWithNewValues
		/// </summary>
		/// <returns>The amount of items updated</returns>
		public int UpdateMultiManyToOne(CategoryTypeEntityBase entityWithNewValues, CategoryGroupEntity categoryGroupInstance)
		{
			// Only the fields of entityWithNewValues are used, and only rows of the given category
			// group change; loaded objects keep their old values.
			return DAOFactory.CreateCategoryTypeDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, categoryGroupInstance);
		}

		/// <summary> Gets a collection of CategoryTypeEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Falls back to the collection's own MaxNumberOfItemsToReturn and SortClauses, so any
			// limit or ordering set earlier on this instance still applies here.
			return this.GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Gets a collection of CategoryTypeEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. Use this to implement paging. If set to 0, there is no limit.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Keeps the caller's limit but reuses the current SortClauses.
			return this.GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Gets a collection of CategoryTypeEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. Use this to implement paging. If set to 0, there is no limit.</param>
		/// <param name="sortClauses">Sort expression for ordering. If NULL or empty, no ordering is done.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// With SuppressClearInGetMulti set, results are appended, so fetching the same rows
			// twice duplicates them.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Passing Transaction lets the read see uncommitted changes of a transaction this
			// collection has joined.
			return DAOFactory.CreateCategoryTypeDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter);
		}

		/// <summary> Gets a collection of CategoryTypeEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="relations">Hierarchical type relations to walk</param>
		public new bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// The relations let the filter refer to fields of related entities.
			return this.GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary> Gets a collection of CategoryTypeEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. Use this to implement paging. If set to 0, there is no limit.</param>
		/// <param name="sortClauses">Sort expression for ordering. If NULL or empty, no ordering is done.</param>
		/// <param name="relations">Hierarchical type relations to walk</param>
		public new bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Cleared first unless suppression is on, so the list holds only this fetch's result.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateCategoryTypeDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter, relations);
		}

		/// <summary> Gets (as a DataTable) a collection of CategoryTypeEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. Use this to implement paging. If set to 0, there is no limit.</param>
		/// <param name="sortClauses">Sort expression for ordering. If NULL or empty, no ordering is done.</param>
		/// <returns>Datatable object with the requested rows defined through the parameters or in case the entity is part of a typed dataset, a typed datatable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static and built without any collection, so no collection transaction applies and
			// rows, not entities, are returned.
			return DAOFactory.CreateCategoryTypeDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary> Gets (as a DataTable) a collection of CategoryTypeEntity. If the params are left null, all elements in the database will be returned.</summary>
		/// <param name="selectFilter">Predicate to filter items</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. Use this to implement paging. If set to 0, there is no limit.</param>
		/// <param name="sortClauses">Sort expression for ordering. If NULL or empty, no ordering is done.</param>
		/// <param name="relations">Hierarchical type relations to walk</param>
		/// <returns>Datatable object with the requested rows defined through the parameters or in case the entity is part of a typed dataset, a typed datatable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateCategoryTypeDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes a set of CategoryTypeEntity objects from the persistent storage, using the specified filter. How the delete filter is specified is up to the DAO and might not always be possible, depending on the DAO implementation</summary>
		/// <param name="deleteFilter">An IPredicate implementation which represents the filter to apply for the delete action</param>
		/// <returns>The amount of objects that were deleted</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// Runs straight against the database; types already held here are not removed.
			return DAOFactory.CreateCategoryTypeDAO().DeleteMulti(Transaction, deleteFilter);
		}
		
		/// <summary>Deletes a set of CategoryTypeEntity objects from the persistent storage, using the specified filter. How the delete filter is specified is up to the DAO and might not always be possible, depending on the DAO implementation</summary>
		/// <param name="deleteFilter">An IPredicate implementation which represents the filter to apply for the delete action</param>
		/// <param name="relations">Hierarchical type relations to walk</param>
		/// <returns>The amount of objects that were deleted</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations let the delete filter refer to fields of related entities.
			return DAOFactory.CreateCategoryTypeDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}

		/// <summary>Updates a set of CategoryTypeEntity objects from the persistent storage using entityWithNewValues
		/// as the containter for the new values to set. They are both filtered by the filter. How the update filter is specified is up to 
		/// the DAO and might not always be possible, depending on the DAO implementation.</summary>
		/// <param name="entityWithNewValues">An entity of the type of the collection, which filled fields represent the new values to set </param>
		/// <param name="updateFilter">An IPredicate implementation which represents the filter to apply for the update action</param>
		/// <returns>the amount of objects that were updated</returns>
		public int UpdateMulti(CategoryTypeEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only the fields of entityWithNewValues are sent; the entity itself is never saved.
			return DAOFactory.CreateCategoryTypeDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}

		/// <summary>Updates a set of CategoryTypeEntity objects from the persistent storage using entityWithNewValues
		/// as the containter for the new values to set. They are both filtered by the filter. How the update filter is specified is up to 
		/// the DAO and might not always be possible, depending on the DAO implementation.</summary>
		/// <param name="entityWithNewValues">An entity of the type of the collection, which filled fields represent the new values to set </param>
		/// <param name="updateFilter">An IPredicate implementation which represents the filter to apply for the update action</param>
		/// <param name="relations">Hierarchical type relations to walk</param>
		/// <returns>the amount of objects that were updated</returns>
		public int UpdateMulti(CategoryTypeEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// Same as the two-argument UpdateMulti, with relations so the filter may refer to
			// related entities.
			return DAOFactory.CreateCategoryTypeDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter, relations);
		}
		
		/// <summary> Saves all elements in this collection, transactionally</summary>
		/// <param name="recurse">When true, it will save all dirty or new objects lying below this object as well</param>
		public override int SaveMulti(bool recurse)
		{
			// Stays 0 when nothing is dirty or new, so 0 is not an error.
			int affectedRows = 0;

			// Only opens its own transaction when none is active; otherwise it joins the caller's.
			if (!this.ParticipatesInTransaction)
			{
				HelperClasses.Transaction t = new HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// Enlisting the collection makes every save share one connection, so Rollback can
				// undo the whole set.
				t.Add(this);
				try
				{
					affectedRows = base.SaveMulti(recurse);
					t.Commit();
				}
				catch
				{
					// Rolls back and rethrows, so none of the set stays saved and the caller sees
					// the original error.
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

			// A transaction is created here only when the collection is not already in one.
			if (!this.ParticipatesInTransaction)
			{
				HelperClasses.Transaction t = new HelperClasses.Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				// Enlisting ties each delete to this transaction, so a failure midway undoes the
				// earlier deletes.
				t.Add(this);
				try
				{
					affectedRows = base.DeleteMulti();
					t.Commit();
				}
				catch
				{
					// Rolls back and rethrows, so either all types are deleted or none.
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
			// Bound controls identify the list by this name, so it must stay the same as the class
			// name.
			return "CategoryTypeCollection";
		}
		
		/// <summary>
		/// Indexer property 
		/// </summary>
		/// <param name="index">The index.</param>
		public CategoryTypeEntity this[int index]
		{
			// The cast holds for entities made by this collection's factory; any other type in the
			// list throws InvalidCastException.
			get { return (CategoryTypeEntity)this.List[index]; }
		}
	}
}
