#pragma warning disable 1591

namespace LORBEFEN.CollectionClasses
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Xml;
	using System.Xml.Serialization;
	
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using LORBEFEN;
	using LORBEFEN.FactoryClasses;
	using LORBEFEN.DaoClasses;
	using LORBEFEN.HelperClasses;
	using LORBEFEN.CollectionClasses;
	using LORBEFEN.RelationClasses;
	using LORBEFEN.EntityClasses;
	using LORBEFEN.ValidatorClasses;

	/// <summary>
	/// Collection class for storing and retrieving collections of CustomImportSettingEntity objects. 
	/// </summary>
	[Serializable]
	public class CustomImportSettingCollection : EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public CustomImportSettingCollection():base(new PropertyDescriptorFactory(), typeof(CustomImportSettingCollection), new CustomImportSettingEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The custom propertyDescriptorFactory to use in this collection.</param>
		/// <param name="entityFactoryToUse">The custom entityFactory to use in this collection.</param>
		public CustomImportSettingCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(CustomImportSettingCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The custom propertyDescriptorFactory to use in this collection.</param>
		/// <param name="entityFactoryToUse">The custom entityFactory to use in this collection.</param>
		/// <param name="validatorToUse">The custom validator to use in this collection.</param>
		public CustomImportSettingCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, CustomImportSettingValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(CustomImportSettingCollection), entityFactoryToUse, validatorToUse)
		{}
		
		#region Custom Collection code
		/// <summary>CTor. For deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private CustomImportSettingCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary> Exports the contents to XML</summary>
		/// <returns></returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
				// The root element name is fixed to the class name, so XML written by this method
				// always carries that name, whatever the runtime type of the entities.
				return ToXml("CustomImportSettingCollection");
		}



				#region ORMSupportFunctions
		/// <summary>
		/// Gets multiple related entities of type 'CustomImportSettingEntity' to the collection of 'CustomImportSourceEntity'
		/// </summary>
		/// <param name="customImportSourceInstance">CustomImportSourceEntity instance to be used as a filter in the related query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(CustomImportSourceEntityBase customImportSourceInstance)
		{
			// A null extra filter means only the link to the given source limits the rows; the
			// collection's own row cap and sort are used.
			return GetMultiManyToOne(customImportSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary>
		/// Gets multiple related entities of type 'CustomImportSettingEntity' to the collection of 'CustomImportSourceEntity'
		/// </summary>
		/// <param name="customImportSourceInstance">CustomImportSourceEntity instance to be used as a filter in the related query.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(CustomImportSourceEntityBase customImportSourceInstance, IPredicateExpression filter)
		{
			// The collection's current row cap and sort clauses are reused, so changing them
			// before this call changes what comes back.
			return GetMultiManyToOne(customImportSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary>
		/// Gets multiple related entities of type 'CustomImportSettingEntity' to the collection of 'CustomImportSourceEntity'
		/// </summary>
		/// <param name="customImportSourceInstance">CustomImportSourceEntity instance to be used as a filter in the related query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">Criteria which define the order by for the query. If no sort criteria are set, no sorting will occur. If a sorting is specified when the fetch is done, the EntityCollection gets the specified Sort specified. It will be used from that point forward. </param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(CustomImportSourceEntityBase customImportSourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless clearing is suppressed, earlier contents are dropped first, so the result
			// holds only this fetch; with suppression, fetched rows are added after the ones
			// already held.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// The collection's own transaction is passed so a fetch made inside a running
			// transaction reads through the same connection.
			return DAOFactory.CreateCustomImportSettingDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, customImportSourceInstance);
		}

		/// <summary>
		/// Deletes multiple related entities of type 'CustomImportSettingEntity' using a relation with the entity 'CustomImportSourceEntity'
		/// </summary>
		/// <param name="customImportSourceInstance">CustomImportSourceEntity instance to be used as a filter in the related query.</param>
		/// <returns>The amount of deleted rows</returns>
		public int DeleteMultiManyToOne(CustomImportSourceEntityBase customImportSourceInstance)
		{
			// Rows are deleted in the database directly by their link to the given source;
			// entities already loaded in this collection are neither removed nor marked deleted.
			return DAOFactory.CreateCustomImportSettingDAO().DeleteMulti(this.Transaction, customImportSourceInstance);
		}

		/// <summary>
		/// Updates in bulk the current collection. UpdateEntitiesDirectly will be called on DataAccessAdapter, so changes already made for the Entities in the collection, will be persisted.
		/// </summary>
		/// <returns>The amount of updated rows</returns>
		/// <param name="entityWithNewValues">Please use the CreateForBulkUpdate() factory method to construct an entity for update purposes. Contains the new values.</param>
		/// <param name="customImportSourceInstance">CustomImportSourceEntity instance to be used as a filter in the query.</param>
		public int UpdateMultiManyToOne(CustomImportSettingEntityBase entityWithNewValues, CustomImportSourceEntity customImportSourceInstance)
		{
			// Only the fields set on the values entity are written, to every row linked to the
			// given source, in one statement that runs in this collection's transaction if it has
			// one.
			return DAOFactory.CreateCustomImportSettingDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, customImportSourceInstance);
		}

		#endregion
		#endregion

		/// <summary>Gets a collection with entities of type 'CustomImportSettingEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <returns>true upon succes, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// The collection's stored row cap and sort clauses fill in the missing arguments.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection with entities of type 'CustomImportSettingEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <returns>true upon succes, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// A cap of zero means no limit on the number of rows returned.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Gets a collection with entities of type 'CustomImportSettingEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If not specified, no sorting is applied</param>
		/// <returns>true upon succes, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clearing happens before the query, so a failed fetch can still leave the collection
			// empty unless clearing is suppressed.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateCustomImportSettingDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Gets a collection with entities of type 'CustomImportSettingEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="relations">Object implementing the IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>true upon succes, false otherwise.</returns>
		/// <remarks>If there's no need to walk relations, use the more performant GetMulti without relations argument</remarks>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Relations are needed when the filter names fields of other entities; without them
			// such a filter has no joined table to refer to.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Gets a collection with entities of type 'CustomImportSettingEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If not specified, no sorting is applied</param>
		/// <param name="relations">Object implementing the IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>true upon succes, false otherwise.</returns>
		/// <remarks>If there's no need to walk relations, use the more performant Multireading method not supplied with a relation object.</remarks>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The same clear-then-fetch order applies here as in the overload without relations.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateCustomImportSettingDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Gets a datatable with all the datacontents of the requested entities of type 'CustomImportSettingEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If not specified, no sorting is applied</param>
		/// <returns>A datatable holding all the datarows for the fields specifed in the fieldlist which adhere to the filter.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so it runs without this collection's transaction and fills a DataTable
			// instead of entities.
			return DAOFactory.CreateCustomImportSettingDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		/// <summary>Gets a datatable with all the datacontents of the requested entities of type 'CustomImportSettingEntity'.</summary>
		/// <param name="selectFilter">Filter for the Select query.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the database should return for this query. The query will be faster, by default Zero, which means that no maximum is set.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If not specified, no sorting is applied</param>
		/// <param name="relations">Object implementing the IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>A datatable holding all the datarows for the fields specifed in the fieldlist which adhere to the filter.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The relations supply the joins that the filter or sort may need; the result still
			// holds only rows of this entity type.
			return DAOFactory.CreateCustomImportSettingDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes entities of type 'CustomImportSettingEntity' from the persistent storage using a predicate.</summary>
		/// <param name="deleteFilter">Filter for the Delete query. If left empty, all entities of this entity type will be deleted</param>
		/// <returns>Amount of deleted rows</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// A null or empty filter deletes every row of this entity type; the deletion runs
			// inside this collection's transaction if one is set.
			return DAOFactory.CreateCustomImportSettingDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary> Deletes entities of type 'CustomImportSettingEntity' from the persistent storage using a predicate.</summary>
		/// <param name="deleteFilter">Filter for the Delete query. If left empty, all entities of this entity type will be deleted</param>
		/// <param name="relations">Object implementing IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>Amount of deleted rows</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations let the delete filter test fields of joined entities while only rows
			// of this entity type are removed.
			return DAOFactory.CreateCustomImportSettingDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		
		/// <summary>Updates in bulk the current collection. UpdateEntitiesDirectly will be called on DataAccessAdapter, so changes already made for the Entities in the collection, will be persisted.</summary>
		/// <param name="entityWithNewValues">Please use the CreateFactory() method to construct an entity for update purposes. Contains the new values.</param>
		/// <param name="updateFilter">Filter for the Update query</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(CustomImportSettingEntity entityWithNewValues, IPredicate updateFilter)
		{
			// The rows matched by the filter get the changed fields of the values entity, and a
			// null filter updates every row of the type.
			return DAOFactory.CreateCustomImportSettingDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>Updates in bulk the current collection. UpdateEntitiesDirectly will be called on DataAccessAdapter, so changes already made for the Entities in the collection, will be persisted.</summary>
		/// <param name="entityWithNewValues">Please use the CreateFactory() method to construct an entity for update purposes. Contains the new values.</param>
		/// <param name="updateFilter">Filter for the Update query</param>
		/// <param name="relations">Object implementing IRelationCollection interface, specifying the relations to walk while retrieving.</param>
		/// <returns>Amount of updated rows</returns>
		public int UpdateMulti(CustomImportSettingEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// The relations let the filter reach joined entities, while only this entity type's
			// table is updated.
			return DAOFactory.CreateCustomImportSettingDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>
		/// Saves the active collection, discarding the removed elements. If recurse is true as well as CascadeDeleteEventHookedUp() is true, all dependant hookedup entity collections which are dirty will be saved as well
		/// </summary>
		/// <param name="recurse">if true, dependant hookedup entity collections which are dirty will be saved as well</param>
		/// <returns>Amount of saved entities</returns>
		public override int SaveMulti(bool recurse)
		{
			// Holds the saved count so it can be returned after the transaction commits.
			int amount = 0;
			// A private transaction is opened only when none is already set, so a caller's
			// transaction is never committed or rolled back here.
			if(!this.ParticipatesInTransaction)
			{
				// Read committed isolation is used; the name identifies this transaction among
				// others.
				Transaction trans = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection must join the transaction before saving, or its entities would be
				// written outside it.
				trans.Add(this);
				try
				{
					amount = base.SaveMulti(recurse);
					// The commit comes only after every entity has been saved, so a partial save
					// is never kept.
					trans.Commit();
				}
				catch
				{
					// Any failure undoes all writes of this save, and the exception is rethrown so
					// the caller still sees it.
					trans.Rollback();
					throw;
				}
			}
			else
			{
				// The caller owns the transaction and decides when to commit or roll back.
				amount = base.SaveMulti(recurse);
			}
			return amount;
		}

		/// <summary>
		/// Deletes all entities in this collection from the persistent storage. Clears the collection as well.
		/// </summary>
		/// <returns>The amount of deleted elements</returns>
		public override int DeleteMulti() {
			// Holds the deleted count so it can be returned after the commit.
			int amount = 0;
			// As with saving, a private transaction is used only when the collection is not
			// already in one.
			if(!this.ParticipatesInTransaction)
			{
				Transaction trans = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				// The collection is added before deleting so all its deletes share one connection
				// and one commit.
				trans.Add(this);
				try
				{
					amount = base.DeleteMulti();
					// All deletes are committed together, so either every entity is removed or
					// none is.
					trans.Commit();
				}
				catch
				{
					// A failed delete rolls back every delete made so far and rethrows the
					// original exception.
					trans.Rollback();
					throw;
				}
			}
			else
			{
				// The outer transaction decides the fate of these deletes.
				amount = base.DeleteMulti();
			}
			return amount;
		}

		/// <summary>Returns the list name the collection uses, based on the collection type being requested</summary>
		/// <param name="listAccessors">The list of accessors describing the total path to the requested list</param>
		/// <returns>The requested list's name.</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Data binding uses this fixed name no matter which accessors are given.
			return "CustomImportSettingCollection";
		}


		/// <summary>Indexer property to access elements of type CustomImportSettingEntity</summary>
		/// <returns>The found entity, otherwise NULL</returns>
		public new CustomImportSettingEntity this[int index]
		{
			get
			{ 
				// The cast throws if the underlying list holds an entity of another type, and an
				// index out of range throws as well.
				return (CustomImportSettingEntity)List[index]; 
			}
		}
	}
}
#pragma warning restore 1591
