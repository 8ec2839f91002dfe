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
	/// <summary>Collection class for storing and retrieving  UnionMappingEntity objects. This class can be used directly or can be overridden.<br/><br/></summary>
	[Serializable]
	public class UnionMappingCollection : EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public UnionMappingCollection():base(new PropertyDescriptorFactory(), typeof(UnionMappingCollection), new LORBEFEN.FactoryClasses.UnionMappingEntityFactory())
		{
		}
		/// <summary> CTor</summary>
		public UnionMappingCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse):base(propertyDescriptorFactoryToUse, typeof(UnionMappingCollection), entityFactoryToUse)
		{
		}
		
		/// <summary> CTor</summary>
		public UnionMappingCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, UnionMappingValidator validatorToUse):base(propertyDescriptorFactoryToUse, typeof(UnionMappingCollection), entityFactoryToUse, validatorToUse)
		{
		}
		/// <summary> CTor</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		private UnionMappingCollection (SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary> ToXml override which performs custom xml output for this typed collection class.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The XML root element name is this fixed literal.
			return base.ToXml("UnionMappingCollection");
		}


		/// <summary> Gets multi-value related entity collection using a relation which is a many-to-one from entity to this collection's entities type.</summary>
		/// <param name="unionItemInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="unionSourceInstance">The parameter required for the relation used to retrieve the collection</param>
		public bool GetMultiManyToOne(UnionItemEntityBase unionItemInstance, UnionSourceEntityBase unionSourceInstance)
		{
			// A null filter leaves only the item and source relations as limits, with the
			// collection's own row limit and sort order.
			return GetMultiManyToOne(unionItemInstance, unionSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}
		/// <summary> Gets multi-value related entity collection using a relation which is a many-to-one from entity to this collection's entities type.</summary>
		/// <param name="unionItemInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="unionSourceInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="filter">additional filter to apply</param>
		public bool GetMultiManyToOne(UnionItemEntityBase unionItemInstance, UnionSourceEntityBase unionSourceInstance, IPredicateExpression filter)
		{
			return GetMultiManyToOne(unionItemInstance, unionSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary> Gets multi-value related entity collection using a relation which is a many-to-one from this collection's entities type to the passed in entity type..</summary>
		/// <param name="unionItemInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="unionSourceInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="filter">additional filter to apply</param>
		public bool GetMultiManyToOne(UnionItemEntityBase unionItemInstance, UnionSourceEntityBase unionSourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// The collection is cleared before fetching unless SuppressClearInGetMulti is set, in
			// which case results are appended.
			if (!this.SuppressClearInGetMulti) { this.Clear();}
			// Both the item and the source narrow the rows, on this collection's Transaction when
			// one is set.
			return DAOFactory.CreateUnionMappingDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, base.ValidatorToUse, filter, unionItemInstance, unionSourceInstance);
		}

		/// <summary> Deletes in bulk all entities of this collection based on the predicate passed in. It also deletes all related entities based on the related bulk delete methods in related collection, if available. </summary>
		/// <param name="unionItemInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="unionSourceInstance">The parameter required for the relation used to retrieve the collection</param>
		public int DeleteMultiManyToOne(UnionItemEntityBase unionItemInstance, UnionSourceEntityBase unionSourceInstance)
		{
			// Rows are deleted directly in the database by their item and source relations, and
			// loaded entities stay in memory.
			return DAOFactory.CreateUnionMappingDAO().DeleteMulti(this.Transaction, unionItemInstance, unionSourceInstance);
		}

		/// <summary> Updates in bulk all entities of this collection, using the fields of the passed in entityWithNewValues object as the new values for the fields. The entity is updated for all entities where the filter evaluates to true. </summary>
		/// <param name="entityWithNewValues">Entity with the new values for the fields which should be used as the new field values. Only fields which have  changed or are marked as to be updated are used.</param>
		/// <param name="unionItemInstance">The parameter required for the relation used to retrieve the collection</param>
		/// <param name="unionSourceInstance">The parameter required for the relation used to retrieve the collection</param>
		public int UpdateMultiManyToOne(UnionMappingEntityBase entityWithNewValues, UnionItemEntity unionItemInstance, UnionSourceEntity unionSourceInstance)
		{
			// Only changed or update-marked fields are written to every mapping tied to the given
			// item and source.
			return DAOFactory.CreateUnionMappingDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, unionItemInstance, unionSourceInstance);
		}

		/// <summary>Retrieves in this UnionMappingCollection object data of all UnionMappingEntity objects which resides in the persistent storage and have the specified ID(s).</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this UnionMappingCollection object all UnionMappingEntity objects which have the specified property value passed in.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this UnionMappingCollection object all UnionMappingEntity objects which have the specified property value passed in.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if (!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateUnionMappingDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, base.ValidatorToUse, selectFilter);
		}

		/// <summary>Retrieves in this UnionMappingCollection all UnionMappingEntity objects which have the specified property value passed in, using the specified relations.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this UnionMappingCollection all UnionMappingEntity objects which have the specified property value passed in, using the specified relations.</summary>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			if (!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateUnionMappingDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, base.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves in this UnionMappingCollection all UnionMappingEntity objects which have the specified property value passed in as a datatable.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// The static call runs outside any transaction and cannot see uncommitted changes.
			return DAOFactory.CreateUnionMappingDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves in this UnionMappingCollection all UnionMappingEntity objects which have the specified property value passed in as a datatable, using the relations specified.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specification for the ordering of the entities in the collection on retrieval.</param>
		/// <param name="selectFilter">Predicate expression which indicates what filter to apply</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateUnionMappingDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes in bulk all entities of this collection based on the predicate passed in. It also deletes all related entities based on the related bulk delete methods in related collection, if available. </summary>
		/// <param name="deleteFilter">Filter to limit the scope of the delete action.</param>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// The count of deleted rows is returned, and a filter matching nothing gives 0.
			return DAOFactory.CreateUnionMappingDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary>Deletes a set of entities from the persistent storage, using the passed in filter and relation object. Only entities which are the target of the relation are affected. Related entities of the deleted entities are deleted as well, if the delete rules for them specify a cascading delete.</summary>
		/// <param name="deleteFilter">Filter to limit the scope of the delete action.</param>
		/// <param name="relations">Set of relations which have to be walked for the bulk delete.</param>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateUnionMappingDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary> Updates in bulk all entities of this collection, using the fields of the passed in entityWithNewValues object as the new values for the fields. The entity is updated for all entities where the filter evaluates to true. </summary>
		/// <param name="entityWithNewValues">Entity with the new values for the fields which should be used as the new field values. Only fields which have  changed or are marked as to be updated are used.</param>
		/// <param name="updateFilter">Filter which specifies the filter to use. All entities of this collection which match the filter will get updated</param>
		public int UpdateMulti(UnionMappingEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Every mapping row matching updateFilter receives the same new values. A null entity
			// throws when Fields is read.
			return DAOFactory.CreateUnionMappingDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary> Updates in bulk all entities of this collection, using the fields of the passed in entityWithNewValues object as the new values for the fields. The entity is updated for all entities where the filter evaluates to true. The update statement uses the relations specified. </summary>
		/// <param name="entityWithNewValues">Entity with the new values for the fields which should be used as the new field values. Only fields which have  changed or are marked as to be updated are used.</param>
		/// <param name="updateFilter">Filter which specifies the filter to use. All entities of this collection which match the filter will get updated</param>
		/// <param name="relations">Set of relations which have to be walked for updating.</param>
		public int UpdateMulti(UnionMappingEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateUnionMappingDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>
		/// Saves all entites in the collection to the persistent storage. Also checks dirty entities in related collections on one or more levels if recurse is set to true.
		/// This method determines per entity the proper save action (Insert/Delete/Update/None) to perform.
		/// </summary>
		/// <param name="recurse">flag to determine if save routine should be called recursively on deeper levels.</param>
		public override int SaveMulti(bool recurse)
		{
			int totalAmountOfEntitiesSaved = 0;
			// A transaction is opened here only when the collection is not already enlisted, which
			// avoids a second connection.
			if(!ParticipatesInTransaction)
			{
				// ReadCommitted is fixed for every save in this call.
				Transaction toplevelTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Enlisting first makes every save in base.SaveMulti use this transaction's
				// connection.
				toplevelTransaction.Add(this);
				try
				{
					// With recurse true, related dirty entities are saved at every depth in the
					// same transaction.
					totalAmountOfEntitiesSaved = base.SaveMulti(recurse);
					// The commit happens only after all saves succeed, so mappings are stored all
					// together or not at all.
					toplevelTransaction.Commit();
				}
				catch
				{
					// The rollback comes before the rethrow, and the bare throw preserves the
					// original exception.
					toplevelTransaction.Rollback();
					throw;
				}
			}
			else
			{
				// An outer transaction is already active, and its owner must commit for these
				// saves to persist.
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
				// Primary-key deletes share one ReadCommitted transaction, so no mapping is
				// removed if any delete fails.
				Transaction toplevelTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				toplevelTransaction.Add(this);
				try
				{
					// The base also clears this collection.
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
				// This runs on the caller's transaction, and nothing is removed for good until
				// that caller commits.
				totalAmountOfEntitiesDeleted = base.DeleteMulti();
			}
			return totalAmountOfEntitiesDeleted;
		}

		/// <summary>
		/// Gets the list name of this collection.
		/// </summary>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// This fixed name is used by data binding.
			return "UnionMappingCollection";
		}
		
		#region Class Property Declarations
		/// <summary>Shortcut property to the Item property.</summary>
		public LORBEFEN.EntityClasses.UnionMappingEntity this[int index] 
		{
			// The cast expects UnionMappingEntity elements only.
			get { return (LORBEFEN.EntityClasses.UnionMappingEntity)base.List[index]; }
		}
		#endregion
	}
}
