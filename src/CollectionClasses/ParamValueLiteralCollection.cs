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
	///<summary>Collection class for storing and retrieving <see cref="ParamValueLiteralEntity"/> objects</summary>
	[Serializable]
	public class ParamValueLiteralCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary> ctor. </summary>
		public ParamValueLiteralCollection() : base(new PropertyDescriptorFactory(), typeof(ParamValueLiteralCollection), new ParamValueLiteralEntityFactory())
		{
		}

		/// <summary> CTor
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory to use in building property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		/// </summary>
		public ParamValueLiteralCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(ParamValueLiteralCollection), entityFactoryToUse)
		{
		}

		/// <summary> CTor
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory to use in building property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		/// <param name="validatorToUse">Validator instance to use for validating entity objects in this collection.</param>
		/// </summary>
		public ParamValueLiteralCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.ParamValueLiteralValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(ParamValueLiteralCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary> CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private ParamValueLiteralCollection(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}


		/// <summary>Produces a pretty printed XML representation of this collection.</summary>
		/// <returns>A pretty printed XML representation of this collection.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The XML root element is this fixed string, not derived from the type name.
			return base.ToXml("ParamValueLiteralCollection");
		}

		/// <summary> Gets multi The current one associated with a FunctoidEntity</summary>
		/// <param name="functoidInstance">FunctoidEntity instance.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance)
		{
			// Uses the default row limit and sort with a null extra filter, so only the
			// FunctoidEntity relation limits the fetch.
			return GetMultiManyToOne(functoidInstance, base.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary> Gets multi The current one associated with a FunctoidEntity</summary>
		/// <param name="functoidInstance">FunctoidEntity instance.</param>
		/// <param name="filter">Extra filter to limit the ParamValueLiterals fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, IPredicateExpression filter)
		{
			// The filter is combined with the FunctoidEntity relation; row limit and sort stay at
			// the collection defaults.
			return GetMultiManyToOne(functoidInstance, base.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary> Gets multi The current one associated with a FunctoidEntity</summary>
		/// <param name="functoidInstance">FunctoidEntity instance.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="filter">Extra filter to limit the ParamValueLiterals fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Clearing first replaces the contents; with SuppressClearInGetMulti set, rows are
			// appended and may repeat.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Runs in this.Transaction when set; the validator and factory are passed so fetched
			// entities match ones created by hand.
			return DAOFactory.CreateParamValueLiteralDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, functoidInstance);
		}

		/// <summary> Deletes all ParamValueLiterals The current one associated with a FunctoidEntity in the persistent storage.</summary>
		/// <param name="functoidInstance">FunctoidEntity instance.</param>
		/// <returns>amount of entities deleted</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.FunctoidEntityBase functoidInstance)
		{
			// Deletes directly in the database; entities held in this collection stay in memory.
			return DAOFactory.CreateParamValueLiteralDAO().DeleteMulti(this.Transaction, functoidInstance);
		}

		/// <summary> Updates all ParamValueLiterals The current one associated with a FunctoidEntity in the persistent storage.</summary>
		/// <param name="entityWithNewValues">ParamValueLiteralEntityBase instance holding the new values to update with. Only values not marked as new initialized are used.</param>
		/// <param name="functoidInstance">FunctoidEntity instance.</param>
		/// <returns>amount of entities updated</returns>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.ParamValueLiteralEntityBase entityWithNewValues, LORBEFEN.EntityClasses.FunctoidEntity functoidInstance)
		{
			// Only the fields of entityWithNewValues are written; the return is rows affected,
			// possibly 0.
			return DAOFactory.CreateParamValueLiteralDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, functoidInstance);
		}

		/// <summary> Retrieves all entity objects of type 'ParamValueLiteralEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Keeps the collection's default row limit and sort order.
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves all entity objects of type 'ParamValueLiteralEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <returns> true if succeeded, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Only the row limit is overridden; the sort comes from this.SortClauses.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves all entity objects of type 'ParamValueLiteralEntity' directly from the persistent storage based on the filter passed in.</summary>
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
			// Joins this.Transaction when set, so it sees that transaction's uncommitted writes.
			return DAOFactory.CreateParamValueLiteralDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary> Retrieves all entity objects of type 'ParamValueLiteralEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="relations">IRelationCollection containing the relations to walk to get the objects specified in the filter.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Relations are needed when selectFilter tests fields of related entities.
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary> Retrieves all entity objects of type 'ParamValueLiteralEntity' directly from the persistent storage based on the filter passed in.</summary>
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
			// Relations are joined for filtering only; the loaded rows are ParamValueLiteral
			// entities.
			return DAOFactory.CreateParamValueLiteralDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}


		/// <summary> Retrieves all ParamValueLiteral entities directly  from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>A DataTable with the resultset.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so no instance transaction applies; the DataTable is not change-tracked and
			// edits are not saved.
			return DAOFactory.CreateParamValueLiteralDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}


		/// <summary> Retrieves all ParamValueLiteral entities directly  from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="relations">IRelationCollection containing the relations to walk to get the objects specified in the filter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>A DataTable with the resultset.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Runs outside any transaction, like the overload above.
			return DAOFactory.CreateParamValueLiteralDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>	Deletes all entities directly in the database using an ExecuteSQL call. No Entities are fetched for this operation.</summary>
		/// <param name="deleteFilter">Predicate expression used as the filter for the delete operation, i.e. only entities which you would get by usiing this filter in a fetch operation will be deleted.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// Runs in this.Transaction when set, so its rollback undoes the delete.
			return DAOFactory.CreateParamValueLiteralDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary>	Deletes all entities in the database which match the filter which is also using a relation setup using an ExecuteSQL call. No Entities are fetched for this operation.</summary>
		/// <param name="deleteFilter">Predicate expression used as the filter for the delete operation, i.e. only entities which you would get by usiing this filter in a fetch operation will be deleted.</param>
		/// <param name="relations">IRelationCollection object which contains all the relations which have to be walked as a relation specification.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// Relations let the filter reach related entities; only ParamValueLiteral rows are
			// deleted.
			return DAOFactory.CreateParamValueLiteralDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}


		/// <summary>	Updates all entities directly in the database using an ExecuteSQL call. No Entities are fetched for this operation.</summary>
		/// <param name="entityWithNewValues">Entity fields container with new values, can be a typed or untyped entity.</param>
		/// <param name="updateFilter">Predicate expression used as the filter for the update operation.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be updated because the filter didn't hold for example any entities.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ParamValueLiteralEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Every set field of entityWithNewValues is written to each matching row.
			return DAOFactory.CreateParamValueLiteralDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>	Updates all entities which match the filter directly in the database, using relations specified in the relations collection object which aren't Many:1, and therefore cannot be specified
		/// in the other version. Not every filter uses such relations. Uses the ExecuteSQL method to execute the query, no entities are fetched. Only fields set in the passed in Entity are updated.</summary>
		/// <param name="entityWithNewValues">Entity fields container with new values. Can be typed or untyped.</param>
		/// <param name="updateFilter">Predicate expression used as the filter for the update.</param>
		/// <param name="relations"> which has to be walked from the target entity to filter entities.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be updated because the filter didn't hold for example any entities.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.ParamValueLiteralEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// For filters needing relations other than many-to-one ones; entities in memory are
			// not refreshed.
			return DAOFactory.CreateParamValueLiteralDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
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
			// An enrolled collection leaves commit and rollback to the caller.
			if(!this.ParticipatesInTransaction)
			{
				// ReadCommitted stops the save from reading other sessions' uncommitted data.
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Adding the collection first makes all entity saves share this transaction's
				// connection.
				toUse.Add(this);
				try
				{
					// Commit follows only a fully successful save, so the batch is all or nothing.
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
				// Left uncommitted for the enclosing transaction.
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
			// A transaction is created only when none is already in use.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Routes deletes of removed entities through this transaction.
				toUse.Add(this);
				try
				{
					// A failure rolls back deletes already made in this call.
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
			return "ParamValueLiteralCollection";
		}


		/// <summary>
		/// Gets the ParamValueLiteralEntity instance at the location in the collection specified by index.
		/// <param name="index">The index of the Entity instance to retrieve. If index is less than zero, an exception is thrown. If index is larger than the collection size, an exception is thrown.</param>
		/// <returns>The ParamValueLiteralEntity instance on the specified location in the collection, if found.</returns>
		/// <exception cref="ArgumentOutOfRangeException">When the collection doesn't contain sufficient items to retrieve the index found in parameter index.</exception>
		/// </summary>
		public ParamValueLiteralEntity this[int index]
		{
			get
			{
				// Throws InvalidCastException if a non-ParamValueLiteralEntity item was added
				// through the untyped list.
				return (ParamValueLiteralEntity)this.List[index];
			}
		}
	}
}
