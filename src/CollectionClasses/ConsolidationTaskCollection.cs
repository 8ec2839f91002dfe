///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using System.Data;
using System.Collections.Generic;

using System.ComponentModel;

using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.EntityClasses;


namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of ConsolidationTaskEntity objects.<br/><br/></summary>
	[Serializable]
	public class ConsolidationTaskCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public ConsolidationTaskCollection():base(new PropertyDescriptorFactory(), typeof(ConsolidationTaskCollection), new ConsolidationTaskEntityFactory())
		{
		}
	
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation to use when this EntityCollection instance is media for an m:n relationship resultset.
		/// The propertydescriptors provided by the IPropertyDescriptorFactory are used to data bind properties which are inside the m:n relationship resultset
		/// to the DataGrid. These properties are stored inside the PropertyDescriptorHashtable exposed by the RelatedData DataTable. If you are binding an
		/// collection as related to an entity, or from the element side of a 1:n relationship, this parameter is not used and you can safely use the other CTor.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity objects for this collection.</param>
		public ConsolidationTaskCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse):
			base(propertyDescriptorFactoryToUse, typeof(ConsolidationTaskCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation to use when this EntityCollection instance is media for an m:n relationship resultset.
		/// The propertydescriptors provided by the IPropertyDescriptorFactory are used to data bind properties which are inside the m:n relationship resultset
		/// to the DataGrid. These properties are stored inside the PropertyDescriptorHashtable exposed by the RelatedData DataTable. If you are binding an
		/// collection as related to an entity, or from the element side of a 1:n relationship, this parameter is not used and you can safely use the other CTor.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity objects for this collection.</param>
		/// <param name="validatorToUse">The validator instance to use for validation purposes of the entities.</param>
		public ConsolidationTaskCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse,
			ConsolidationTaskValidator validatorToUse):
			base(propertyDescriptorFactoryToUse, typeof(ConsolidationTaskCollection), entityFactoryToUse, (IValidator)validatorToUse)
		{
		}
		
		/// <summary> Initializes a new instance of the <see cref="ConsolidationTaskCollection"/> class with serialization parameters</summary>
		/// <param name="info">Serialization Info</param>
		/// <param name="context">Serialization Context</param>
		private ConsolidationTaskCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}

		#region Class Methods
		/// <summary> ToXml override to allow creation of xml from this type without having to know the used type</summary>
		/// <returns>XmlNode with Xml for this collection</returns>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			// The type name is passed as the root element name, so the XML does not depend on the
			// runtime type of the collection.
			return base.ToXml("ConsolidationTaskCollection");
		}
		
		/// <summary>Gets a collection of ConsolidationTaskEntity objects, related to the passed in entities. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="mappingInstance">Mapping instance which is referred to by the entities retrieved</param>
		/// <param name="taskInstance">Task instance which is referred to by the entities retrieved</param>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.MappingEntityBase mappingInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Uses the collection's own MaxNumberOfItemsToReturn and SortClauses, and a null extra
			// filter, so only the mapping and task references limit the rows.
			return GetMultiManyToOne(mappingInstance, taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}
		
		/// <summary>Gets a collection of ConsolidationTaskEntity objects, related to the passed in entities. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="mappingInstance">Mapping instance which is referred to by the entities retrieved</param>
		/// <param name="taskInstance">Task instance which is referred to by the entities retrieved</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.MappingEntityBase mappingInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance, IPredicateExpression filter)
		{
			// Same as the shorter overload, but the caller's filter is applied on top of the
			// mapping and task references.
			return GetMultiManyToOne(mappingInstance, taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}
		
		/// <summary>Gets a collection of ConsolidationTaskEntity objects, related to the passed in entities. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="mappingInstance">Mapping instance which is referred to by the entities retrieved</param>
		/// <param name="taskInstance">Task instance which is referred to by the entities retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.MappingEntityBase mappingInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, the current items are dropped before the
			// fetch. With it set, the items already held stay and the fetched entities are added
			// alongside them.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Passing this collection as the target lets the DAO fill it in place.
			// this.Transaction is passed so the read sees uncommitted work when the collection has
			// joined a transaction.
			return DAOFactory.CreateConsolidationTaskDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, mappingInstance, taskInstance );
		}

		/// <summary>Deletes all ConsolidationTaskEntity objects from the persistent storage which are related to the passed in entities. This method ignores the context (like any delete call) and will go straight to the database to perform the delete.</summary>
		/// <param name="mappingInstance">Mapping instance which is referred to by the entities for the delete</param>
		/// <param name="taskInstance">Task instance which is referred to by the entities for the delete</param>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.MappingEntityBase mappingInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Goes straight to the database. Entities held in memory by this collection are not
			// removed, so they can still be in the list after their rows are deleted.
			return DAOFactory.CreateConsolidationTaskDAO().DeleteMulti(this.Transaction, mappingInstance, taskInstance);
		}

		/// <summary>Updates in one action all ConsolidationTaskEntity objects in the persistent storage using the field values of the passed in entityWithNewValues. The fields not marked as changed in the passed in entity are ignored for the update. All comparisons are done with equality. This method will go directly to the database and will not update entities in any in-memory collection. To update an in-memory collection, the method ActualUpdate has to be called on the collection. This method is ignoring the context for retrieval and updates.</summary>
		/// <param name="entityWithNewValues">ConsolidationTaskEntity instance with new field values to update the affected rows with.</param>
		/// <param name="mappingInstance">Mapping instance which is referred to by the entities for the update</param>
		/// <param name="taskInstance">Task instance which is referred to by the entities for the update</param>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.ConsolidationTaskEntityBase entityWithNewValues, LORBEFEN.EntityClasses.MappingEntity mappingInstance, LORBEFEN.EntityClasses.TaskEntity taskInstance)
		{
			// Only the Fields of entityWithNewValues are sent, so a null entity throws here before
			// the DAO is reached. Matching rows change in storage while in-memory entities keep
			// their old values.
			return DAOFactory.CreateConsolidationTaskDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, mappingInstance, taskInstance);
		}
		
		/// <summary>Gets a collection of ConsolidationTaskEntity objects. If this collection has the same filter specified as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Delegates with the collection's default row limit and sort order.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of ConsolidationTaskEntity objects. If this collection has the same filter specified as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. Filter the resultset using the <i>maxNumberOfItemsToReturn</i> parameter. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Keeps the collection's default sort order and only overrides the row limit.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of ConsolidationTaskEntity objects. If this collection has the same filter specified as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. Filter the resultset using the <i>maxNumberOfItemsToReturn</i> parameter, and sort it using the SortClauses supplied. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// The clear runs before the DAO call. If the fetch then fails, the collection is left
			// empty rather than holding the old rows.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// No relations are given, so selectFilter may only use fields of the consolidation
			// task itself.
			return DAOFactory.CreateConsolidationTaskDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Gets a collection of ConsolidationTaskEntity objects. If this collection has the same filter as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="relations">RelationCollection instance containing the relations the entity targeted by this collection has with other entities, which have to be walked to construct the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Delegates with the default row limit and sort order while keeping the relations
			// needed by a filter on related entities.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Gets a collection of ConsolidationTaskEntity objects. If this collection has the same filter as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property. This method will apply the filter (<i>selectFilter</i>) on the resultset entities directly. Use this overload with <i>relations</i> if the filter (<i>selectFilter</i>) is based on many-to-one and/or many-to-many related entities, recursively.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		/// <param name="relations">RelationCollection instance containing the relations the entity targeted by this collection has with other entities, which have to be walked to construct the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// This follows the same clear rule as the other GetMulti overloads. It is controlled
			// only by SuppressClearInGetMulti.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The relations are walked to build joins, so every entity named in selectFilter has
			// to be reachable through them.
			return DAOFactory.CreateConsolidationTaskDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}
		
		/// <summary> Gets the resultset specified by the parameters. The resultset is returned as a DataTable object.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so no collection transaction can be passed. The query always runs outside
			// any transaction an instance may have joined.
			return DAOFactory.CreateConsolidationTaskDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary> Gets the resultset specified by the parameters. The resultset is returned as a DataTable object.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		/// <param name="relations">RelationCollection instance containing the relations the entity targeted by this collection has with other entities, which have to be walked to construct the resultset.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Static like the overload above, so this also reads outside any instance transaction.
			// The relations let the filter reach related entities.
			return DAOFactory.CreateConsolidationTaskDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes from persistent storage all ConsolidationTaskEntity objects which match the filter.</summary>
		/// <param name="deleteFilter">Predicate expression to use as the filter for the delete query</param>
		/// <remarks> Deletes directly in persistent storage, and will not delete anything in the current in-memory representation of current collection instance.</remarks>
		/// <returns>The amount of deleted rows.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// Runs inside this collection's transaction when it has joined one. It returns the
			// number of rows deleted, which is 0 when nothing matches.
			return DAOFactory.CreateConsolidationTaskDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		/// <summary> Deletes from persistent storage all ConsolidationTaskEntity objects which match the filter. Uses the relations in the filter pointed to by relations to construct the required subquery(ies) for related entities. Use this method overload if you have to specify a predicate expression in the filter (directly or indirectly through related entities) which has to be used inside the (NOT) EXISTS clause in the query.</summary>
		/// <param name="deleteFilter">Predicate expression to use as the filter for the delete query</param>
		/// <param name="relations">RelationCollection instance containing the relations used in the query and in the filter.</param>
		/// <remarks> Deletes directly in persistent storage, and will not delete anything in the current in-memory representation of current collection instance.</remarks>
		/// <returns>The amount of deleted rows.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations are used to build the subqueries for filter parts that refer to
			// related entities.
			return DAOFactory.CreateConsolidationTaskDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary>Updates in one action all ConsolidationTaskEntity objects in the persistent storage using the field values of the passed in entityWithNewValues. The fields not marked as changed in the passed in entity are ignored for the update. All comparisons are done with equality. This method will go directly to the persistent storage and will not update entities in any in-memory collection. To update an in-memory collection, the method ActualUpdate has to be called on the collection.</summary>
		/// <param name="entityWithNewValues">ConsolidationTaskEntity instance with new field values to update the affected rows with.</param>
		/// <param name="updateFilter">Predicate expression to use as the filter for the update query</param>	
		/// <returns>The amount of updated rows.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ConsolidationTaskEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only fields marked as changed on entityWithNewValues are written, so an entity with
			// no changed fields has nothing to update.
			return DAOFactory.CreateConsolidationTaskDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}
		
		/// <summary>Updates in one action all ConsolidationTaskEntity objects in the persistent storage using the field values of the passed in entityWithNewValues. The fields not marked as changed in the passed in entity are ignored for the update. All comparisons are done with equality. This method will go directly to the persistent storage and will not update entities in any in-memory collection.</summary>
		/// <param name="entityWithNewValues">ConsolidationTaskEntity instance with new field values to update the affected rows with.</param>
		/// <param name="updateFilter">Predicate expression to use as the filter for the update query</param>
		/// <param name="relations">RelationCollection instance containing the relations used in the query and in the filter</param>
		/// <returns>The amount of updated rows.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ConsolidationTaskEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// The relations let updateFilter select rows through related entities. Entities held
			// in memory are still not refreshed.
			return DAOFactory.CreateConsolidationTaskDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}
		
		/// <summary>Saves the dirty elements in this collection recursively, meaning all elements in the graph which are dirty will be saved to the persistent storage.</summary>
		/// <param name="recurse">if true, it will also save dirty elements further down the graph. If false only the elements directly in this collection.</param>
		/// <returns>The amount of entities saved to the persistent storage.</returns>
		public override int SaveMulti(bool recurse)
		{
			// Stays 0 only if neither branch assigns it; both branches overwrite it with the count
			// from the base save.
			int toReturn = 0;
			// When no outer transaction is present, the save gets its own transaction. This lets a
			// failure part way through the graph undo the rows already written.
			if(!this.ParticipatesInTransaction)
			{
				// ReadCommitted isolation is used. The name given to the transaction only labels
				// it.
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection has to be added before the save so that every entity write uses
				// this transaction's connection.
				toUse.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// The commit runs only after the whole save has returned without an exception.
					toUse.Commit();
				}
				catch
				{
					// Any exception rolls back every entity already saved in this call. The bare
					// throw rethrows it with its original stack.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				// The collection is already in a transaction owned by the caller. Commit and
				// rollback are left to that owner.
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;
		}
		

		/// <summary>Deletes all the entities tracked by this collection. To persist the deletes, call SaveMulti() or an overload.</summary>
		/// <returns>The amount of deleted entities.</returns>
		public override int DeleteMulti()
		{
			// Both branches overwrite this with the count from the base delete.
			int toReturn = 0;
			// This mirrors SaveMulti, so a standalone delete runs as one unit that either fully
			// commits or is rolled back.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Added before the delete so that the delete statements run on this transaction.
				toUse.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					// The commit is reached only after the base delete has returned normally.
					toUse.Commit();
				}
				catch
				{
					// The rollback undoes the deletes already made in this call. The original
					// exception is then rethrown unchanged.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				// Inside a caller's transaction, nothing is committed here.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}

		/// <summary>Used by collection binding to get a list name, which will be used in case of CurrencyManager to create related currencymanagers and for IBindingList, to bind a complex collection to.</summary>
		/// <param name="listAccessors">PropertyDescriptors for which a list name is required.</param>
		/// <returns>Name of the list for the collection binding to use</returns>
		public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// listAccessors is ignored, so binding always sees this fixed name whatever properties
			// are asked for.
			return "ConsolidationTaskCollection";
		}
		#endregion
		
		#region Class Property Declarations
		/// <summary>
		/// This hides the base indexer and returns the entity type directly. It only works through
		/// a reference typed as this collection.
		/// </summary>
		public new LORBEFEN.EntityClasses.ConsolidationTaskEntity this[int index]
		{
			// The cast throws InvalidCastException if the list holds an element of another type.
			// An index out of range throws from the list access.
			get { return (LORBEFEN.EntityClasses.ConsolidationTaskEntity)List[index]; }
		}
		#endregion		
	}
}
