using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml;
using System.Runtime.Serialization;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.ValidatorClasses;
namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving  UnionItemEntity objects. This class can be used directly or can be overridden.<br/><br/></summary>
	[Serializable]
	public class UnionItemCollection : EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public UnionItemCollection():base(new PropertyDescriptorFactory(), typeof(UnionItemCollection), new LORBEFEN.FactoryClasses.UnionItemEntityFactory())
		{
		}
		/// <summary> CTor</summary>
		public UnionItemCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse):base(propertyDescriptorFactoryToUse, typeof(UnionItemCollection), entityFactoryToUse)
		{
		}
		
		/// <summary> CTor</summary>
		public UnionItemCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, UnionItemValidator validatorToUse):base(propertyDescriptorFactoryToUse, typeof(UnionItemCollection), entityFactoryToUse, validatorToUse)
		{
		}
		/// <summary> CTor</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		private UnionItemCollection (SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary> ToXml override which performs custom xml output for this typed collection class.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The root element name is a fixed literal that XML readers may rely on.
			return base.ToXml("UnionItemCollection");
		}


		/// <summary> Gets multi-value related entity collection using a relation which is a many-to-one from entity to this collection's entities type.</summary>
		/// <param name="unionInstance">The parameter required for the relation used to retrieve the collection</param>
		public bool GetMultiManyToOne(UnionEntityBase unionInstance)
		{
			// A null filter means only the relation to the given union limits the rows. The row
			// limit and sort order come from the collection.
			return GetMultiManyToOne(unionInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}
		/// <summary> Gets multi-value related entity collection using a relation which is a many-to-one from entity to this collection's entities type.</summary>
		/// <param name="unionInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="filter">additional filter to apply</param>
		public bool GetMultiManyToOne(UnionEntityBase unionInstance, IPredicateExpression filter)
		{
			return GetMultiManyToOne(unionInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary> Gets multi-value related entity collection using a relation which is a many-to-one from this collection's entities type to the passed in entity type..</summary>
		/// <param name="unionInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="filter">additional filter to apply</param>
		public bool GetMultiManyToOne(UnionEntityBase unionInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Existing contents are dropped first unless SuppressClearInGetMulti is set, in which
			// case fetched items are appended.
			if (!this.SuppressClearInGetMulti) { this.Clear();}
			// Passing this.Transaction lets the read see uncommitted rows written earlier in the
			// same transaction.
			return DAOFactory.CreateUnionItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, base.ValidatorToUse, filter, unionInstance);
		}

		/// <summary> Deletes in bulk all entities of this collection based on the predicate passed in. It also deletes all related entities based on the related bulk delete methods in related collection, if available. </summary>
		/// <param name="unionInstance">The parameter required for the relation used to retrieve the collection</param>
		public int DeleteMultiManyToOne(UnionEntityBase unionInstance)
		{
			// This deletes rows directly in the database. Entities already loaded here stay in
			// memory.
			return DAOFactory.CreateUnionItemDAO().DeleteMulti(this.Transaction, unionInstance);
		}

		/// <summary> Updates in bulk all entities of this collection, using the fields of the passed in entityWithNewValues object as the new values for the fields. The entity is updated for all entities where the filter evaluates to true. </summary>
		/// <param name="entityWithNewValues">Entity with the new values for the fields which should be used as the new field values. Only fields which have  changed or are marked as to be updated are used.</param>
		/// <param name="unionInstance">The parameter required for the relation used to retrieve the collection</param>
		public int UpdateMultiManyToOne(UnionItemEntityBase entityWithNewValues, UnionEntity unionInstance)
		{
			// Only changed or update-marked fields of entityWithNewValues are written. A null
			// entity throws when Fields is read.
			return DAOFactory.CreateUnionItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, unionInstance);
		}

		/// <summary> Gets multi-value related entity collection using a relation which is a many-to-many from entity to this collection's entities type.</summary>
		/// <param name="unionSourceInstance">The parameter required for the relation used to retrieve the collection</param>
		public bool GetMultiManyToManyUsingUnionSource(UnionSourceEntityBase unionSourceInstance)
		{
			return GetMultiManyToManyUsingUnionSource(unionSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Gets multi-value related entity collection using a relation which is a many-to-many from this collection's entities type to the passed in entity type..</summary>
		/// <param name="unionSourceInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		public bool GetMultiManyToManyUsingUnionSource(UnionSourceEntityBase unionSourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// The same clear-or-append rule applies to the many-to-many fetch through the union
			// source.
			if (!this.SuppressClearInGetMulti) { this.Clear();}
			// Items are found through their link to the given union source rather than by a
			// foreign key on the item itself.
			return DAOFactory.CreateUnionItemDAO().GetMultiUsingUnionSource(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, base.ValidatorToUse, unionSourceInstance);
		}

		/// <summary>Retrieves in this UnionItemCollection object data of all UnionItemEntity objects which resides in the persistent storage and have the specified ID(s).</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this UnionItemCollection object all UnionItemEntity objects which have the specified property value passed in.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this UnionItemCollection object all UnionItemEntity objects which have the specified property value passed in.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if (!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateUnionItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, base.ValidatorToUse, selectFilter);
		}

		/// <summary>Retrieves in this UnionItemCollection all UnionItemEntity objects which have the specified property value passed in, using the specified relations.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this UnionItemCollection all UnionItemEntity objects which have the specified property value passed in, using the specified relations.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			if (!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateUnionItemDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves in this UnionItemCollection all UnionItemEntity objects which have the specified property value passed in as a datatable.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// The static call has no transaction, so uncommitted changes from any collection's
			// transaction are invisible to it.
			return DAOFactory.CreateUnionItemDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in this UnionItemCollection all UnionItemEntity objects which have the specified property value passed in as a datatable, using the relations specified.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateUnionItemDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes in bulk all entities of this collection based on the predicate passed in. It also deletes all related entities based on the related bulk delete methods in related collection, if available. </summary>
		/// <param name="deleteFilter">Filter to limit the scope of the delete action.</param>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// The returned value is the number of rows deleted. A filter matching nothing returns
			// 0.
			return DAOFactory.CreateUnionItemDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary>Deletes a set of entities from the persistent storage, using the passed in filter and relation object. Only entities which are the target of the relation are affected. Related entities of the deleted entities are deleted as well, if the delete rules for them specify a cascading delete.</summary>
		/// <param name="deleteFilter">Filter to limit the scope of the delete action.</param>
		/// <param name="relations">Set of relations which have to be walked for the bulk delete.</param>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateUnionItemDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary> Updates in bulk all entities of this collection, using the fields of the passed in entityWithNewValues object as the new values for the fields. The entity is updated for all entities where the filter evaluates to true. </summary>
		/// <param name="entityWithNewValues">Entity with the new values for the fields which should be used as the new field values. Only fields which have  changed or are marked as to be updated are used.</param>
		/// <param name="updateFilter">Filter which specifies the filter to use. All entities of this collection which match the filter will get updated</param>
		public int UpdateMulti(UnionItemEntity entityWithNewValues, IPredicate updateFilter)
		{
			// All rows matching updateFilter receive the same field values.
			return DAOFactory.CreateUnionItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary> Updates in bulk all entities of this collection, using the fields of the passed in entityWithNewValues object as the new values for the fields. The entity is updated for all entities where the filter evaluates to true. The update statement uses the relations specified. </summary>
		/// <param name="entityWithNewValues">Entity with the new values for the fields which should be used as the new field values. Only fields which have  changed or are marked as to be updated are used.</param>
		/// <param name="updateFilter">Filter which specifies the filter to use. All entities of this collection which match the filter will get updated</param>
		/// <param name="relations">Set of relations which have to be walked for updating.</param>
		public int UpdateMulti(UnionItemEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateUnionItemDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>
		/// Saves all entites in the collection to the persistent storage. Also checks dirty entities in related collections on one or more levels if recurse is set to true.
		/// This method determines per entity the proper save action (Insert/Delete/Update/None) to perform.
		/// </summary>
		/// <param name="recurse">flag to determine if save routine should be called recursively on deeper levels.</param>
		public override int SaveMulti(bool recurse)
		{
			int totalAmountOfEntitiesSaved = 0;
			// A new transaction is opened only when none is active for this collection, which
			// avoids a nested second connection.
			if(!ParticipatesInTransaction)
			{
				// ReadCommitted is fixed, so every save in this call runs at that isolation level
				// regardless of the connection default.
				Transaction toplevelTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Enlisting the collection makes base.SaveMulti use this transaction's connection
				// for every entity it saves.
				toplevelTransaction.Add(this);
				try
				{
					// With recurse true, dirty related entities are saved at every level inside
					// the same transaction, so one failure undoes all of them.
					totalAmountOfEntitiesSaved = base.SaveMulti(recurse);
					// The commit happens only after all saves succeed, giving an all-or-nothing
					// result.
					toplevelTransaction.Commit();
				}
				catch
				{
					// The rollback runs before the rethrow, and the bare throw keeps the original
					// exception and stack trace.
					toplevelTransaction.Rollback();
					throw;
				}
			}
			else
			{
				// The collection already takes part in a caller's transaction, and the caller
				// decides when to commit or roll back.
				totalAmountOfEntitiesSaved = base.SaveMulti(recurse);
			}
			return totalAmountOfEntitiesSaved;
		}

		/// <summary>
		/// Deletes all entities in this collection using their PK value(s), from the persistent storage. Also clears the current collection.
		/// </summary>
		public override int DeleteMulti()
		{
			int totalAmountOfEntitiesDeleted = 0;
			if(!ParticipatesInTransaction)
			{
				// Deletes by primary key share one ReadCommitted transaction, so a failure partway
				// leaves every row in place.
				Transaction toplevelTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				toplevelTransaction.Add(this);
				try
				{
					// The base also clears this collection, and a rollback does not restore the
					// database rows' removal.
					totalAmountOfEntitiesDeleted = base.DeleteMulti();
					toplevelTransaction.Commit();
				}
				catch
				{
					toplevelTransaction.Rollback();
					throw;
				}
			}
			else
			{
				// This runs on the caller's transaction, and nothing persists until that caller
				// commits.
				totalAmountOfEntitiesDeleted = base.DeleteMulti();
			}
			return totalAmountOfEntitiesDeleted;
		}

		/// <summary>
		/// Gets the list name of this collection.
		/// </summary>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Data binding uses this fixed list name, independent of the class name.
			return "UnionItemCollection";
		}
		
		#region Class Property Declarations
		/// <summary>Shortcut property to the Item property.</summary>
		public LORBEFEN.EntityClasses.UnionItemEntity this[int index] 
		{
			// The cast expects only UnionItemEntity elements, and any other type throws
			// InvalidCastException.
			get { return (LORBEFEN.EntityClasses.UnionItemEntity)base.List[index]; }
		}
		#endregion

		/// <summary>Checks whether this collection holds an item with the given name, ignoring case.</summary>
		/// <param name="fieldName">Name of the item to look for</param>
		public bool ContainsItem(string fieldName)
		{
			// This is a linear scan of the entities already loaded. Items saved in the database
			// but not fetched into this collection are not found.
			foreach(UnionItemEntity item in this)
			{
				// Both sides are uppercased with the current culture before comparing. A null
				// fieldName, or an item whose Name is null, throws NullReferenceException.
				if(item.Name.ToUpper() == fieldName.ToUpper())
				{
					// The scan returns at the first match, so duplicate names do not change the
					// result.
					return true;
				}
			}
			// An empty collection always gives false.
			return false;
		}
	}
}
