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
	/// <summary>Collection class for storing and retrieving collections of CustomImportFieldEntity objects.<br/><br/></summary>
	[Serializable]
	public class CustomImportFieldCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public CustomImportFieldCollection():base(new PropertyDescriptorFactory(), typeof(CustomImportFieldCollection), new CustomImportFieldEntityFactory())
		{
		}
	
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation to use when this EntityCollection instance is media for an m:n relationship resultset.
		/// The propertydescriptors provided by the IPropertyDescriptorFactory are used to data bind properties which are inside the m:n relationship resultset
		/// to the DataGrid. These properties are stored inside the PropertyDescriptorHashtable exposed by the RelatedData DataTable. If you are binding an
		/// collection as related to an entity, or from the element side of a 1:n relationship, this parameter is not used and you can safely use the other CTor.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity objects for this collection.</param>
		public CustomImportFieldCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse):
			base(propertyDescriptorFactoryToUse, typeof(CustomImportFieldCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation to use when this EntityCollection instance is media for an m:n relationship resultset.
		/// The propertydescriptors provided by the IPropertyDescriptorFactory are used to data bind properties which are inside the m:n relationship resultset
		/// to the DataGrid. These properties are stored inside the PropertyDescriptorHashtable exposed by the RelatedData DataTable. If you are binding an
		/// collection as related to an entity, or from the element side of a 1:n relationship, this parameter is not used and you can safely use the other CTor.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity objects for this collection.</param>
		/// <param name="validatorToUse">The validator instance to use for validation purposes of the entities.</param>
		public CustomImportFieldCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse,
			CustomImportFieldValidator validatorToUse):
			base(propertyDescriptorFactoryToUse, typeof(CustomImportFieldCollection), entityFactoryToUse, (IValidator)validatorToUse)
		{
		}
		
		/// <summary> Initializes a new instance of the <see cref="CustomImportFieldCollection"/> class with serialization parameters</summary>
		/// <param name="info">Serialization Info</param>
		/// <param name="context">Serialization Context</param>
		private CustomImportFieldCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}

		#region Class Methods
		/// <summary> ToXml override to allow creation of xml from this type without having to know the used type</summary>
		/// <returns>XmlNode with Xml for this collection</returns>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			// Uses a fixed root element name regardless of the runtime type.
			return base.ToXml("CustomImportFieldCollection");
		}
		
		/// <summary>Gets a collection of CustomImportFieldEntity objects, related to the passed in CustomImportSource. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="customImportSourceInstance">CustomImportSource instance which is referred to by the entities retrieved</param>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.CustomImportSourceEntityBase customImportSourceInstance)
		{
			// The null extra filter means only the CustomImportSource reference limits the rows.
			// The collection's defaults are used for limit and sort.
			return GetMultiManyToOne(customImportSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}
		
		/// <summary>Gets a collection of CustomImportFieldEntity objects, related to the passed in CustomImportSource. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="customImportSourceInstance">CustomImportSource instance which is referred to by the entities retrieved</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.CustomImportSourceEntityBase customImportSourceInstance, IPredicateExpression filter)
		{
			// The caller's filter is combined with the CustomImportSource reference.
			return GetMultiManyToOne(customImportSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}
		
		/// <summary>Gets a collection of CustomImportFieldEntity objects, related to the passed in CustomImportSource. This method will always go to the database to query the collection and will ignore the context for retrieval.</summary>
		/// <param name="customImportSourceInstance">CustomImportSource instance which is referred to by the entities retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.CustomImportSourceEntityBase customImportSourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, the fields already held are dropped before
			// the fetch.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Fills this collection in place inside this.Transaction when one is joined.
			return DAOFactory.CreateCustomImportFieldDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, customImportSourceInstance );
		}

		/// <summary>Deletes all CustomImportFieldEntity objects from the persistent storage which are related to the passed in CustomImportSource. This method ignores the context (like any delete call) and will go straight to the database to perform the delete.</summary>
		/// <param name="customImportSourceInstance">CustomImportSource instance which is referred to by the entities for the delete</param>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.CustomImportSourceEntityBase customImportSourceInstance)
		{
			// The delete goes straight to storage, and any entities held in memory stay in the
			// list.
			return DAOFactory.CreateCustomImportFieldDAO().DeleteMulti(this.Transaction, customImportSourceInstance);
		}

		/// <summary>Updates in one action all CustomImportFieldEntity objects in the persistent storage using the field values of the passed in entityWithNewValues. The fields not marked as changed in the passed in entity are ignored for the update. All comparisons are done with equality. This method will go directly to the database and will not update entities in any in-memory collection. To update an in-memory collection, the method ActualUpdate has to be called on the collection. This method is ignoring the context for retrieval and updates.</summary>
		/// <param name="entityWithNewValues">CustomImportFieldEntity instance with new field values to update the affected rows with.</param>
		/// <param name="customImportSourceInstance">CustomImportSource instance which is referred to by the entities for the update</param>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.CustomImportFieldEntityBase entityWithNewValues, LORBEFEN.EntityClasses.CustomImportSourceEntity customImportSourceInstance)
		{
			// A null entity throws on Fields. Only changed fields are written to rows that refer
			// to the given import source.
			return DAOFactory.CreateCustomImportFieldDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, customImportSourceInstance);
		}
		
		/// <summary>Gets a collection of CustomImportFieldEntity objects. If this collection has the same filter specified as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Delegates with the default row limit and sort order.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of CustomImportFieldEntity objects. If this collection has the same filter specified as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. Filter the resultset using the <i>maxNumberOfItemsToReturn</i> parameter. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Overrides only the row limit.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of CustomImportFieldEntity objects. If this collection has the same filter specified as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. Filter the resultset using the <i>maxNumberOfItemsToReturn</i> parameter, and sort it using the SortClauses supplied. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// The clear precedes the fetch, so a failed fetch leaves the collection empty.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// With no relations, the filter may only use custom import field columns.
			return DAOFactory.CreateCustomImportFieldDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Gets a collection of CustomImportFieldEntity objects. If this collection has the same filter as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="relations">RelationCollection instance containing the relations the entity targeted by this collection has with other entities, which have to be walked to construct the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Keeps the defaults and passes relations for filters on related entities.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Gets a collection of CustomImportFieldEntity objects. If this collection has the same filter as the one passed in, it will only refresh (fetch from persistent storage) the collection. It will perform a full requery if the filter is different, it will abandon the current set of entities in the collection (after saving the changes in memory to persistent storage, when it's dirty) and it will add the entities fetched by the specified filter. Specify a filter which has no predicate expression to retrieve all entities found in the persistent storage. This collection will be cleared according to the default behavior which is controlled by the <i>SuppressClearInGetMulti</i> property. This method will apply the filter (<i>selectFilter</i>) on the resultset entities directly. Use this overload with <i>relations</i> if the filter (<i>selectFilter</i>) is based on many-to-one and/or many-to-many related entities, recursively.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		/// <param name="relations">RelationCollection instance containing the relations the entity targeted by this collection has with other entities, which have to be walked to construct the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The same clear rule as the other getters applies here.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Every entity named in selectFilter must be reachable through the relations.
			return DAOFactory.CreateCustomImportFieldDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}
		
		/// <summary> Gets the resultset specified by the parameters. The resultset is returned as a DataTable object.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so the query runs outside any instance's transaction.
			return DAOFactory.CreateCustomImportFieldDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary> Gets the resultset specified by the parameters. The resultset is returned as a DataTable object.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the query</param>	
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to use to sort the resultset. When empty, no sorting will take place.</param>
		/// <param name="relations">RelationCollection instance containing the relations the entity targeted by this collection has with other entities, which have to be walked to construct the resultset.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Also static, so it is not part of any instance transaction. The relations extend the
			// filter.
			return DAOFactory.CreateCustomImportFieldDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes from persistent storage all CustomImportFieldEntity objects which match the filter.</summary>
		/// <param name="deleteFilter">Predicate expression to use as the filter for the delete query</param>
		/// <remarks> Deletes directly in persistent storage, and will not delete anything in the current in-memory representation of current collection instance.</remarks>
		/// <returns>The amount of deleted rows.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// Returns the number of deleted rows. Entities held in memory are left in place.
			return DAOFactory.CreateCustomImportFieldDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		/// <summary> Deletes from persistent storage all CustomImportFieldEntity objects which match the filter. Uses the relations in the filter pointed to by relations to construct the required subquery(ies) for related entities. Use this method overload if you have to specify a predicate expression in the filter (directly or indirectly through related entities) which has to be used inside the (NOT) EXISTS clause in the query.</summary>
		/// <param name="deleteFilter">Predicate expression to use as the filter for the delete query</param>
		/// <param name="relations">RelationCollection instance containing the relations used in the query and in the filter.</param>
		/// <remarks> Deletes directly in persistent storage, and will not delete anything in the current in-memory representation of current collection instance.</remarks>
		/// <returns>The amount of deleted rows.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations build subqueries for the filter parts on related entities.
			return DAOFactory.CreateCustomImportFieldDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}

		/// <summary>Updates in one action all CustomImportFieldEntity objects in the persistent storage using the field values of the passed in entityWithNewValues. The fields not marked as changed in the passed in entity are ignored for the update. All comparisons are done with equality. This method will go directly to the persistent storage and will not update entities in any in-memory collection. To update an in-memory collection, the method ActualUpdate has to be called on the collection.</summary>
		/// <param name="entityWithNewValues">CustomImportFieldEntity instance with new field values to update the affected rows with.</param>
		/// <param name="updateFilter">Predicate expression to use as the filter for the update query</param>	
		/// <returns>The amount of updated rows.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.CustomImportFieldEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only fields marked as changed are written, and in-memory entities keep their old
			// values.
			return DAOFactory.CreateCustomImportFieldDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}
		
		/// <summary>Updates in one action all CustomImportFieldEntity objects in the persistent storage using the field values of the passed in entityWithNewValues. The fields not marked as changed in the passed in entity are ignored for the update. All comparisons are done with equality. This method will go directly to the persistent storage and will not update entities in any in-memory collection.</summary>
		/// <param name="entityWithNewValues">CustomImportFieldEntity instance with new field values to update the affected rows with.</param>
		/// <param name="updateFilter">Predicate expression to use as the filter for the update query</param>
		/// <param name="relations">RelationCollection instance containing the relations used in the query and in the filter</param>
		/// <returns>The amount of updated rows.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.CustomImportFieldEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// The relations let updateFilter select rows through related entities.
			return DAOFactory.CreateCustomImportFieldDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}
		
		/// <summary>Saves the dirty elements in this collection recursively, meaning all elements in the graph which are dirty will be saved to the persistent storage.</summary>
		/// <param name="recurse">if true, it will also save dirty elements further down the graph. If false only the elements directly in this collection.</param>
		/// <returns>The amount of entities saved to the persistent storage.</returns>
		public override int SaveMulti(bool recurse)
		{
			// Both branches overwrite this value.
			int toReturn = 0;
			// Without an outer transaction, the save runs in its own so that a partial graph save
			// can be undone.
			if(!this.ParticipatesInTransaction)
			{
				// ReadCommitted isolation, with a name that only labels the transaction.
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Added before the save so that all writes use this transaction.
				toUse.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// The commit is reached only if the save returned normally.
					toUse.Commit();
				}
				catch
				{
					// The rollback undoes this call's writes, and the bare throw keeps the
					// original stack.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				// The outer transaction's owner commits or rolls back.
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;
		}
		

		/// <summary>Deletes all the entities tracked by this collection. To persist the deletes, call SaveMulti() or an overload.</summary>
		/// <returns>The amount of deleted entities.</returns>
		public override int DeleteMulti()
		{
			// Both branches overwrite this value.
			int toReturn = 0;
			// The delete runs all-or-nothing when no outer transaction exists.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Added before the delete so the delete statements use this transaction.
				toUse.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					// The commit is reached only after the delete succeeded.
					toUse.Commit();
				}
				catch
				{
					// The rollback restores the rows deleted in this call, then the exception
					// propagates.
					toUse.Rollback();
					throw;
				}
			}
			else
			{
				// The caller's transaction controls the commit.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}

		/// <summary>Used by collection binding to get a list name, which will be used in case of CurrencyManager to create related currencymanagers and for IBindingList, to bind a complex collection to.</summary>
		/// <param name="listAccessors">PropertyDescriptors for which a list name is required.</param>
		/// <returns>Name of the list for the collection binding to use</returns>
		public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// A fixed name, independent of listAccessors.
			return "CustomImportFieldCollection";
		}
		#endregion
		
		#region Class Property Declarations
		/// <summary>
		/// This typed indexer hides the base indexer when the collection is accessed through this
		/// type.
		/// </summary>
		public new LORBEFEN.EntityClasses.CustomImportFieldEntity this[int index]
		{
			// The cast throws InvalidCastException if the list holds an element of another type.
			get { return (LORBEFEN.EntityClasses.CustomImportFieldEntity)List[index]; }
		}
		#endregion		
	}
}
