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
	/// <summary>Collection class for storing and retrieving  UnionEntity objects. This class can be used directly or can be overridden.<br/><br/></summary>
	[Serializable]
	public class UnionCollection : EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public UnionCollection():base(new PropertyDescriptorFactory(), typeof(UnionCollection), new LORBEFEN.FactoryClasses.UnionEntityFactory())
		{
		}
		/// <summary> CTor</summary>
		public UnionCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse):base(propertyDescriptorFactoryToUse, typeof(UnionCollection), entityFactoryToUse)
		{
		}
		
		/// <summary> CTor</summary>
		public UnionCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, UnionValidator validatorToUse):base(propertyDescriptorFactoryToUse, typeof(UnionCollection), entityFactoryToUse, validatorToUse)
		{
		}
		/// <summary> CTor</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		private UnionCollection (SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary> ToXml override which performs custom xml output for this typed collection class.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The root element name is fixed to the class name, so XML consumers depend on this
			// literal.
			return base.ToXml("UnionCollection");
		}


		/// <summary> Gets multi-value related entity collection using a relation which is a many-to-one from entity to this collection's entities type.</summary>
		/// <param name="taskInstance">The parameter required for the relation used to retrieve the collection</param>
		public bool GetMultiManyToOne(TaskEntityBase taskInstance)
		{
			// A null filter means only the relation to the given task limits the rows. The
			// collection's own row limit and sort order are reused.
			return GetMultiManyToOne(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}
		/// <summary> Gets multi-value related entity collection using a relation which is a many-to-one from entity to this collection's entities type.</summary>
		/// <param name="taskInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="filter">additional filter to apply</param>
		public bool GetMultiManyToOne(TaskEntityBase taskInstance, IPredicateExpression filter)
		{
			return GetMultiManyToOne(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary> Gets multi-value related entity collection using a relation which is a many-to-one from this collection's entities type to the passed in entity type..</summary>
		/// <param name="taskInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="filter">additional filter to apply</param>
		public bool GetMultiManyToOne(TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Results replace the current contents unless SuppressClearInGetMulti is set. In that
			// case fetched entities are appended to what is already held.
			if (!this.SuppressClearInGetMulti) { this.Clear();}
			// The fetch runs on this collection's Transaction when one is set, so it can see
			// uncommitted rows written earlier in that transaction.
			return DAOFactory.CreateUnionDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, base.ValidatorToUse, filter, taskInstance);
		}

		/// <summary> Deletes in bulk all entities of this collection based on the predicate passed in. It also deletes all related entities based on the related bulk delete methods in related collection, if available. </summary>
		/// <param name="taskInstance">The parameter required for the relation used to retrieve the collection</param>
		public int DeleteMultiManyToOne(TaskEntityBase taskInstance)
		{
			// This deletes rows straight in the database on the collection's Transaction. Entities
			// already in this collection are not removed from memory.
			return DAOFactory.CreateUnionDAO().DeleteMulti(this.Transaction, taskInstance);
		}

		/// <summary> Updates in bulk all entities of this collection, using the fields of the passed in entityWithNewValues object as the new values for the fields. The entity is updated for all entities where the filter evaluates to true. </summary>
		/// <param name="entityWithNewValues">Entity with the new values for the fields which should be used as the new field values. Only fields which have  changed or are marked as to be updated are used.</param>
		/// <param name="taskInstance">The parameter required for the relation used to retrieve the collection</param>
		public int UpdateMultiManyToOne(UnionEntityBase entityWithNewValues, TaskEntity taskInstance)
		{
			// Only fields of entityWithNewValues that have changed or are marked for update are
			// written. A null entity throws when Fields is read.
			return DAOFactory.CreateUnionDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, taskInstance);
		}

		/// <summary>Retrieves in this UnionCollection object data of all UnionEntity objects which resides in the persistent storage and have the specified ID(s).</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this UnionCollection object all UnionEntity objects which have the specified property value passed in.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this UnionCollection object all UnionEntity objects which have the specified property value passed in.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This is the same clear-or-append rule as the other fetch methods.
			if (!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateUnionDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, base.ValidatorToUse, selectFilter);
		}

		/// <summary>Retrieves in this UnionCollection all UnionEntity objects which have the specified property value passed in, using the specified relations.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this UnionCollection all UnionEntity objects which have the specified property value passed in, using the specified relations.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			if (!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateUnionDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves in this UnionCollection all UnionEntity objects which have the specified property value passed in as a datatable.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// The static call runs with no transaction, so it cannot see uncommitted changes from
			// any collection's transaction.
			return DAOFactory.CreateUnionDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in this UnionCollection all UnionEntity objects which have the specified property value passed in as a datatable, using the relations specified.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateUnionDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes in bulk all entities of this collection based on the predicate passed in. It also deletes all related entities based on the related bulk delete methods in related collection, if available. </summary>
		/// <param name="deleteFilter">Filter to limit the scope of the delete action.</param>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// The returned value is the number of rows the database reports as deleted. A filter
			// matching nothing gives 0.
			return DAOFactory.CreateUnionDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary>Deletes a set of entities from the persistent storage, using the passed in filter and relation object. Only entities which are the target of the relation are affected. Related entities of the deleted entities are deleted as well, if the delete rules for them specify a cascading delete.</summary>
		/// <param name="deleteFilter">Filter to limit the scope of the delete action.</param>
		/// <param name="relations">Set of relations which have to be walked for the bulk delete.</param>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateUnionDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary> Updates in bulk all entities of this collection, using the fields of the passed in entityWithNewValues object as the new values for the fields. The entity is updated for all entities where the filter evaluates to true. </summary>
		/// <param name="entityWithNewValues">Entity with the new values for the fields which should be used as the new field values. Only fields which have  changed or are marked as to be updated are used.</param>
		/// <param name="updateFilter">Filter which specifies the filter to use. All entities of this collection which match the filter will get updated</param>
		public int UpdateMulti(UnionEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Every row matching updateFilter gets the same new values. A null filter would widen
			// the update to all rows the DAO targets.
			return DAOFactory.CreateUnionDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary> Updates in bulk all entities of this collection, using the fields of the passed in entityWithNewValues object as the new values for the fields. The entity is updated for all entities where the filter evaluates to true. The update statement uses the relations specified. </summary>
		/// <param name="entityWithNewValues">Entity with the new values for the fields which should be used as the new field values. Only fields which have  changed or are marked as to be updated are used.</param>
		/// <param name="updateFilter">Filter which specifies the filter to use. All entities of this collection which match the filter will get updated</param>
		/// <param name="relations">Set of relations which have to be walked for updating.</param>
		public int UpdateMulti(UnionEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateUnionDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>
		/// Saves all entites in the collection to the persistent storage. Also checks dirty entities in related collections on one or more levels if recurse is set to true.
		/// This method determines per entity the proper save action (Insert/Delete/Update/None) to perform.
		/// </summary>
		/// <param name="recurse">flag to determine if save routine should be called recursively on deeper levels.</param>
		public override int SaveMulti(bool recurse)
		{
			int totalAmountOfEntitiesSaved = 0;
			// A new transaction is opened only when the collection is not already enlisted.
			// Opening a second one inside an existing transaction would split the work across two
			// connections.
			if(!ParticipatesInTransaction)
			{
				// ReadCommitted is fixed here, so all saves in this call run at that isolation
				// level whatever the connection default is. The name only labels the transaction.
				Transaction toplevelTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection is enlisted before saving so that base.SaveMulti runs every
				// insert, update and delete on this transaction's connection.
				toplevelTransaction.Add(this);
				try
				{
					// With recurse true, dirty entities in related collections are saved in the
					// same transaction, so a failure at any depth undoes the whole set.
					totalAmountOfEntitiesSaved = base.SaveMulti(recurse);
					// Commit comes only after every entity has been saved, so callers see either
					// all changes or none.
					toplevelTransaction.Commit();
				}
				catch
				{
					// The bare throw rethrows the original exception with its stack trace after
					// the rollback.
					toplevelTransaction.Rollback();
					throw;
				}
			}
			else
			{
				// The collection is already enlisted in a caller's transaction. Commit and
				// rollback belong to that caller, and nothing here is committed.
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
				// This follows the same pattern as SaveMulti. Deletes run in one ReadCommitted
				// transaction, so a partial failure leaves no rows removed.
				Transaction toplevelTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				toplevelTransaction.Add(this);
				try
				{
					// The base deletes by primary key and also clears this collection, as the
					// summary states. After a rollback, the database rows still exist.
					totalAmountOfEntitiesDeleted = base.DeleteMulti();
					toplevelTransaction.Commit();
				}
				catch
				{
					// The rollback comes before the rethrow so the connection is released in a
					// clean state.
					toplevelTransaction.Rollback();
					throw;
				}
			}
			else
			{
				// This runs on the caller's transaction, which the caller must commit for the
				// deletes to persist.
				totalAmountOfEntitiesDeleted = base.DeleteMulti();
			}
			return totalAmountOfEntitiesDeleted;
		}

		/// <summary>
		/// Gets the list name of this collection.
		/// </summary>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// The name is a fixed string used by data binding. Renaming the class leaves this list
			// name unchanged.
			return "UnionCollection";
		}
		
		#region Class Property Declarations
		/// <summary>Shortcut property to the Item property.</summary>
		public LORBEFEN.EntityClasses.UnionEntity this[int index] 
		{
			// The cast assumes every element is a UnionEntity. An element of another type would
			// throw InvalidCastException here.
			get { return (LORBEFEN.EntityClasses.UnionEntity)base.List[index]; }
		}
		#endregion
	}
}
