using System;
using System.Web;
using System.Xml;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.EntityClasses;


namespace LORBEFEN.CollectionClasses
{
	///<summary>Collection class for storing and retrieving <see cref="ParamValueFunctoidEntity"/> objects</summary>
	[Serializable]
	public class ParamValueFunctoidCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary> ctor. </summary>
		public ParamValueFunctoidCollection() : base(new PropertyDescriptorFactory(), typeof(ParamValueFunctoidCollection), new ParamValueFunctoidEntityFactory())
		{
		}

		/// <summary> CTor
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory to use in building property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		/// </summary>
		public ParamValueFunctoidCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(ParamValueFunctoidCollection), entityFactoryToUse)
		{
		}

		/// <summary> CTor
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory to use in building property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		/// <param name="validatorToUse">Validator instance to use for validating entity objects in this collection.</param>
		/// </summary>
		public ParamValueFunctoidCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.ParamValueFunctoidValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(ParamValueFunctoidCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary> CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private ParamValueFunctoidCollection(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}


		/// <summary>Produces a pretty printed XML representation of this collection.</summary>
		/// <returns>A pretty printed XML representation of this collection.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The XML root element is this fixed string, not derived from the type name.
			return base.ToXml("ParamValueFunctoidCollection");
		}

		/// <summary> Gets multi The current one associated with a FunctoidEntity</summary>
		/// <param name="functoidInstance">FunctoidEntity instance.</param>
		/// <param name="valueFunctoidInstance">FunctoidEntity instance.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.FunctoidEntityBase valueFunctoidInstance)
		{
			// Uses the default row limit and sort and a null extra filter; both FunctoidEntity
			// parameters take part in the DAO filter.
			return GetMultiManyToOne(functoidInstance, valueFunctoidInstance, base.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary> Gets multi The current one associated with a FunctoidEntity</summary>
		/// <param name="functoidInstance">FunctoidEntity instance.</param>
		/// <param name="valueFunctoidInstance">FunctoidEntity instance.</param>
		/// <param name="filter">Extra filter to limit the ParamValueFunctoids fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.FunctoidEntityBase valueFunctoidInstance, IPredicateExpression filter)
		{
			// The given filter is added to the two FunctoidEntity relations; the row limit and
			// sort stay at the collection defaults.
			return GetMultiManyToOne(functoidInstance, valueFunctoidInstance, base.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary> Gets multi The current one associated with a FunctoidEntity</summary>
		/// <param name="functoidInstance">FunctoidEntity instance.</param>
		/// <param name="valueFunctoidInstance">FunctoidEntity instance.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="filter">Extra filter to limit the ParamValueFunctoids fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.FunctoidEntityBase valueFunctoidInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Clearing first replaces the contents; with SuppressClearInGetMulti set, fetched rows
			// are appended and duplicates can appear.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// functoidInstance and valueFunctoidInstance are two distinct relations to
			// FunctoidEntity, so their order in this call must match the DAO parameters.
			return DAOFactory.CreateParamValueFunctoidDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, functoidInstance, valueFunctoidInstance);
		}

		/// <summary> Deletes all ParamValueFunctoids The current one associated with a FunctoidEntity in the persistent storage.</summary>
		/// <param name="functoidInstance">FunctoidEntity instance.</param>
		/// <param name="valueFunctoidInstance">FunctoidEntity instance.</param>
		/// <returns>amount of entities deleted</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, LORBEFEN.EntityClasses.FunctoidEntityBase valueFunctoidInstance)
		{
			// The two FunctoidEntity arguments are passed in the same order as in the fetch;
			// swapping them selects different rows to delete. Entities in memory are left in
			// place.
			return DAOFactory.CreateParamValueFunctoidDAO().DeleteMulti(this.Transaction, functoidInstance, valueFunctoidInstance);
		}

		/// <summary> Updates all ParamValueFunctoids The current one associated with a FunctoidEntity in the persistent storage.</summary>
		/// <param name="entityWithNewValues">ParamValueFunctoidEntityBase instance holding the new values to update with. Only values not marked as new initialized are used.</param>
		/// <param name="functoidInstance">FunctoidEntity instance.</param>
		/// <param name="valueFunctoidInstance">FunctoidEntity instance.</param>
		/// <returns>amount of entities updated</returns>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.ParamValueFunctoidEntityBase entityWithNewValues, LORBEFEN.EntityClasses.FunctoidEntity functoidInstance, LORBEFEN.EntityClasses.FunctoidEntity valueFunctoidInstance)
		{
			// Only fields of entityWithNewValues are written, to rows matching both FunctoidEntity
			// relations; the return is rows affected, possibly 0.
			return DAOFactory.CreateParamValueFunctoidDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, functoidInstance, valueFunctoidInstance);
		}

		/// <summary> Retrieves all entity objects of type 'ParamValueFunctoidEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Keeps the collection's default row limit and sort order.
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves all entity objects of type 'ParamValueFunctoidEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <returns> true if succeeded, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Only the row limit is overridden; the sort still comes from this.SortClauses.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves all entity objects of type 'ParamValueFunctoidEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clear runs before the query, so a failing query leaves the collection empty.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Runs inside this.Transaction when set, so the read sees that transaction's
			// uncommitted writes.
			return DAOFactory.CreateParamValueFunctoidDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary> Retrieves all entity objects of type 'ParamValueFunctoidEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="relations">IRelationCollection containing the relations to walk to get the objects specified in the filter.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Relations are needed when selectFilter tests fields of related entities.
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary> Retrieves all entity objects of type 'ParamValueFunctoidEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="relations">IRelationCollection containing the relations to walk to get the objects specified in the filter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Suppressing the clear turns this fetch into an append.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Relations are joined for filtering only; the loaded rows are ParamValueFunctoid
			// entities.
			return DAOFactory.CreateParamValueFunctoidDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}


		/// <summary> Retrieves all ParamValueFunctoid entities directly  from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>A DataTable with the resultset.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so it ignores any instance transaction; the DataTable has no change tracking
			// and edits to it are not saved.
			return DAOFactory.CreateParamValueFunctoidDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}


		/// <summary> Retrieves all ParamValueFunctoid entities directly  from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="relations">IRelationCollection containing the relations to walk to get the objects specified in the filter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>A DataTable with the resultset.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Runs outside any transaction, like the overload above.
			return DAOFactory.CreateParamValueFunctoidDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>	Deletes all entities directly in the database using an ExecuteSQL call. No Entities are fetched for this operation.</summary>
		/// <param name="deleteFilter">Predicate expression used as the filter for the delete operation, i.e. only entities which you would get by usiing this filter in a fetch operation will be deleted.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// Runs in this.Transaction when set, so a rollback of that transaction undoes the
			// delete.
			return DAOFactory.CreateParamValueFunctoidDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary>	Deletes all entities in the database which match the filter which is also using a relation setup using an ExecuteSQL call. No Entities are fetched for this operation.</summary>
		/// <param name="deleteFilter">Predicate expression used as the filter for the delete operation, i.e. only entities which you would get by usiing this filter in a fetch operation will be deleted.</param>
		/// <param name="relations">IRelationCollection object which contains all the relations which have to be walked as a relation specification.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// Relations let the filter reach related entities; only ParamValueFunctoid rows are
			// deleted.
			return DAOFactory.CreateParamValueFunctoidDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}


		/// <summary>	Updates all entities directly in the database using an ExecuteSQL call. No Entities are fetched for this operation.</summary>
		/// <param name="entityWithNewValues">Entity fields container with new values, can be a typed or untyped entity.</param>
		/// <param name="updateFilter">Predicate expression used as the filter for the update operation.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be updated because the filter didn't hold for example any entities.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ParamValueFunctoidEntity entityWithNewValues, IPredicate updateFilter)
		{
			// All fields set on entityWithNewValues are written to every matching row; the filter
			// alone bounds how many.
			return DAOFactory.CreateParamValueFunctoidDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>	Updates all entities which match the filter directly in the database, using relations specified in the relations collection object which aren't Many:1, and therefore cannot be specified
		/// in the other version. Not every filter uses such relations. Uses the ExecuteSQL method to execute the query, no entities are fetched. Only fields set in the passed in Entity are updated.</summary>
		/// <param name="entityWithNewValues">Entity fields container with new values. Can be typed or untyped.</param>
		/// <param name="updateFilter">Predicate expression used as the filter for the update.</param>
		/// <param name="relations"> which has to be walked from the target entity to filter entities.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be updated because the filter didn't hold for example any entities.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ParamValueFunctoidEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// For filters that need relations other than many-to-one ones; entities in memory are
			// not refreshed.
			return DAOFactory.CreateParamValueFunctoidDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		///<summary>
		/// Saves all entities which are new or modified in this collection and all entities in removed queue to the persistent storage. A transaction is spawned to save the entity collection.
		///</summary>
		///<param name="recurse">When true, it will save all dirty deeper fetched graphs in the collection as well. When false, it will only save the entities in the collection</param>
		///<exception cref="PersistenceEntityNoLongerExistsException">Thrown when an entity can't be found in the persistent storage, anymore.</exception>
		///<exception cref="RowPersistenceOptimisticConcurrencyControlException">Thrown when the SaveMulti is using optimistic concurrency control, which proved a version mismatch.</exception>
		///<returns>The amount of objects saved.</returns>
		public override int SaveMulti(bool recurse)
		{
			int numberOfEntitiesSaved = 0;
			// An enrolled collection leaves commit and rollback to the caller, so no second
			// transaction is opened.
			if(!this.ParticipatesInTransaction)
			{
				// ReadCommitted stops the save from reading other sessions' uncommitted data.
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Adding the collection first makes every entity save use this transaction's
				// connection.
				toUse.Add(this);
				try
				{
					// Commit only follows a fully successful save, so the batch is all or nothing.
					numberOfEntitiesSaved = base.SaveMulti(recurse);
					toUse.Commit();
				}
				catch
				{
					// something went wrong: rollback
					toUse.Rollback();
					// The original exception reaches the caller after the rollback.
					throw;
				}
			}
			else
			{
				// Left uncommitted for the enclosing transaction to decide.
				numberOfEntitiesSaved = base.SaveMulti(recurse);
			}
			return numberOfEntitiesSaved;
		}

		///<summary>
		/// Deletes the entities found in the DeletedEntitiesCollection to the persistent storage. A transaction is spawned to save the entity collection.
		///</summary>
		///<returns>The amount of objects deleted.</returns>
		public override int DeleteMulti()
		{
			int numberOfEntitiesDeleted = 0;
			// A transaction is created only when the collection is not already in one.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Routes the deletes of removed entities through this transaction.
				toUse.Add(this);
				try
				{
					// A failure rolls back the deletes already made in this call.
					numberOfEntitiesDeleted = base.DeleteMulti();
					toUse.Commit();
				}
				catch
				{
					// something went wrong: rollback and re-throw exception
					toUse.Rollback();
					// Rethrows the original exception after rolling back.
					throw;
				}
			}
			else
			{
				// The enclosing transaction commits or rolls back these deletes.
				numberOfEntitiesDeleted = base.DeleteMulti();
			}
			return numberOfEntitiesDeleted;
		}



		/// <summary>
		/// Gets the name of this list, used in data binding.
		/// </summary>
		/// <param name="listAccessors">The list accessors.</param>
		/// <returns>The name of this collection.</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Fixed name for data binding, independent of the type name.
			return "ParamValueFunctoidCollection";
		}


		/// <summary>
		/// Gets the ParamValueFunctoidEntity instance at the location in the collection specified by index.
		/// <param name="index">The index of the Entity instance to retrieve. If index is less than zero, an exception is thrown. If index is larger than the collection size, an exception is thrown.</param>
		/// <returns>The ParamValueFunctoidEntity instance on the specified location in the collection, if found.</returns>
		/// <exception cref="ArgumentOutOfRangeException">When the collection doesn't contain sufficient items to retrieve the index found in parameter index.</exception>
		/// </summary>
		public ParamValueFunctoidEntity this[int index]
		{
			get
			{
				// Throws InvalidCastException if a non-ParamValueFunctoidEntity item was added
				// through the untyped list.
				return (ParamValueFunctoidEntity)this.List[index];
			}
		}
	}
}
