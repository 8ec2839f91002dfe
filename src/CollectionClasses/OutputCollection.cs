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
	///<summary>Collection class for storing and retrieving <see cref="OutputEntity"/> objects</summary>
	[Serializable]
	public class OutputCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary> ctor. </summary>
		public OutputCollection() : base(new PropertyDescriptorFactory(), typeof(OutputCollection), new OutputEntityFactory())
		{
		}

		/// <summary> CTor
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory to use in building property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		/// </summary>
		public OutputCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(OutputCollection), entityFactoryToUse)
		{
		}

		/// <summary> CTor
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory to use in building property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		/// <param name="validatorToUse">Validator instance to use for validating entity objects in this collection.</param>
		/// </summary>
		public OutputCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.OutputValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(OutputCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary> CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private OutputCollection(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}


		/// <summary>Produces a pretty printed XML representation of this collection.</summary>
		/// <returns>A pretty printed XML representation of this collection.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The root element name passed here is the collection type name, so renaming the class
			// does not change the XML unless this string changes too.
			return base.ToXml("OutputCollection");
		}

		/// <summary> Gets multi The current one associated with a TaskEntity</summary>
		/// <param name="taskInstance">TaskEntity instance.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Falls back to the collection's own MaxNumberOfItemsToReturn and SortClauses, and
			// passes a null extra filter so only the TaskEntity relation limits the fetch.
			return GetMultiManyToOne(taskInstance, base.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary> Gets multi The current one associated with a TaskEntity</summary>
		/// <param name="taskInstance">TaskEntity instance.</param>
		/// <param name="filter">Extra filter to limit the Outputs fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, IPredicateExpression filter)
		{
			// Same as the full overload but keeps the collection's default row limit and sort
			// order; the filter is combined with the TaskEntity relation by the DAO.
			return GetMultiManyToOne(taskInstance, base.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary> Gets multi The current one associated with a TaskEntity</summary>
		/// <param name="taskInstance">TaskEntity instance.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="filter">Extra filter to limit the Outputs fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Clearing first makes the fetch replace the contents; when SuppressClearInGetMulti is
			// set, fetched Outputs are appended to whatever the collection already holds, so
			// duplicates are possible.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Runs inside this.Transaction when one is set, so the read sees uncommitted work of
			// that transaction; the validator and entity factory are handed over so every fetched
			// entity is built the same way as ones added by hand.
			return DAOFactory.CreateOutputDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, taskInstance);
		}

		/// <summary> Deletes all Outputs The current one associated with a TaskEntity in the persistent storage.</summary>
		/// <param name="taskInstance">TaskEntity instance.</param>
		/// <returns>amount of entities deleted</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Deletes directly in the database through the DAO and does not touch the entities
			// held in this collection, so they stay in memory after the rows are gone.
			return DAOFactory.CreateOutputDAO().DeleteMulti(this.Transaction, taskInstance);
		}

		/// <summary> Updates all Outputs The current one associated with a TaskEntity in the persistent storage.</summary>
		/// <param name="entityWithNewValues">OutputEntityBase instance holding the new values to update with. Only values not marked as new initialized are used.</param>
		/// <param name="taskInstance">TaskEntity instance.</param>
		/// <returns>amount of entities updated</returns>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.OutputEntityBase entityWithNewValues, LORBEFEN.EntityClasses.TaskEntity taskInstance)
		{
			// Only the fields of entityWithNewValues are sent, so the entity itself is not saved
			// or refreshed; the count returned is rows affected, which can be 0.
			return DAOFactory.CreateOutputDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, taskInstance);
		}

		/// <summary> Gets multi The current one associated with a TaskEntity using the link table InputToTask (many to many)</summary>
		/// <param name="taskInstance">TaskEntity instance.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingInputToTasks(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Uses the collection's default row limit and sort; this overload has no extra filter
			// parameter, unlike the many-to-one variant.
			return GetMultiManyToManyUsingInputToTasks(taskInstance, base.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Gets multi The current one associated with a TaskEntity using the link table InputToTask (many to many)</summary>
		/// <param name="taskInstance">TaskEntity instance.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingInputToTasks(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Without the clear, results of the many-to-many fetch are added to existing items
			// rather than replacing them.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The relation is walked through the InputToTask link table, so one Output linked to a
			// task several times could come back more than once unless the DAO removes repeats.
			return DAOFactory.CreateOutputDAO().GetMultiUsingInputToTasks(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, taskInstance);
		}

		/// <summary> Retrieves all entity objects of type 'OutputEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Keeps the collection's current MaxNumberOfItemsToReturn and SortClauses so repeated
			// calls return rows in the same order.
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves all entity objects of type 'OutputEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <returns> true if succeeded, false otherwise.</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Only the row limit is overridden; the sort order still comes from this.SortClauses.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary> Retrieves all entity objects of type 'OutputEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clear happens before the query, so if the query throws the collection is already
			// empty.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Passes this.Transaction so the fetch joins an ongoing transaction instead of opening
			// its own connection.
			return DAOFactory.CreateOutputDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary> Retrieves all entity objects of type 'OutputEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="relations">IRelationCollection containing the relations to walk to get the objects specified in the filter.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Relations are needed when selectFilter refers to fields of other entities; without
			// them those predicates have no join to work on.
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary> Retrieves all entity objects of type 'OutputEntity' directly from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="relations">IRelationCollection containing the relations to walk to get the objects specified in the filter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Same clear rule as the other fetches: suppressing it turns the call into an append.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The relations are joined only to filter; the rows loaded into this collection are
			// still Output entities.
			return DAOFactory.CreateOutputDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}


		/// <summary> Retrieves all Output entities directly  from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>A DataTable with the resultset.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so it uses no transaction, validator or entity factory of an instance; the
			// result is a plain DataTable with no change tracking, and edits to it are never saved
			// by this class.
			return DAOFactory.CreateOutputDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}


		/// <summary> Retrieves all Output entities directly  from the persistent storage based on the filter passed in.</summary>
		/// <param name="selectFilter">The filter to apply.</param>
		/// <param name="relations">IRelationCollection containing the relations to walk to get the objects specified in the filter.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>A DataTable with the resultset.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Like the overload above, this runs outside any transaction, so it may not see rows
			// written by an open transaction elsewhere.
			return DAOFactory.CreateOutputDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}


		/// <summary>	Deletes all entities directly in the database using an ExecuteSQL call. No Entities are fetched for this operation.</summary>
		/// <param name="deleteFilter">Predicate expression used as the filter for the delete operation, i.e. only entities which you would get by usiing this filter in a fetch operation will be deleted.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// Runs in this.Transaction when set, so the delete is undone if that transaction rolls
			// back.
			return DAOFactory.CreateOutputDAO().DeleteMulti(this.Transaction, deleteFilter);
		}

		/// <summary>	Deletes all entities in the database which match the filter which is also using a relation setup using an ExecuteSQL call. No Entities are fetched for this operation.</summary>
		/// <param name="deleteFilter">Predicate expression used as the filter for the delete operation, i.e. only entities which you would get by usiing this filter in a fetch operation will be deleted.</param>
		/// <param name="relations">IRelationCollection object which contains all the relations which have to be walked as a relation specification.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be deleted.</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations let deleteFilter test fields of related entities; only Output rows are
			// removed.
			return DAOFactory.CreateOutputDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}


		/// <summary>	Updates all entities directly in the database using an ExecuteSQL call. No Entities are fetched for this operation.</summary>
		/// <param name="entityWithNewValues">Entity fields container with new values, can be a typed or untyped entity.</param>
		/// <param name="updateFilter">Predicate expression used as the filter for the update operation.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be updated because the filter didn't hold for example any entities.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.OutputEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Every field set on entityWithNewValues is written to every matching row; an empty or
			// null filter can therefore touch many rows.
			return DAOFactory.CreateOutputDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}

		/// <summary>	Updates all entities which match the filter directly in the database, using relations specified in the relations collection object which aren't Many:1, and therefore cannot be specified
		/// in the other version. Not every filter uses such relations. Uses the ExecuteSQL method to execute the query, no entities are fetched. Only fields set in the passed in Entity are updated.</summary>
		/// <param name="entityWithNewValues">Entity fields container with new values. Can be typed or untyped.</param>
		/// <param name="updateFilter">Predicate expression used as the filter for the update.</param>
		/// <param name="relations"> which has to be walked from the target entity to filter entities.</param>
		/// <returns>amount of affected rows, can be 0 when no entities have to be updated because the filter didn't hold for example any entities.</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.OutputEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// Use this overload when the filter needs relations other than many-to-one ones;
			// entities in memory are not refreshed.
			return DAOFactory.CreateOutputDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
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
			// When the collection is already enrolled in a transaction, the caller owns commit and
			// rollback, so a second transaction must not be started.
			if(!this.ParticipatesInTransaction)
			{
				// ReadCommitted keeps the save from reading uncommitted data of other sessions
				// while still allowing reads from others during the save.
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection must be added before saving so every entity save runs on this
				// transaction's connection; otherwise each would save on its own.
				toUse.Add(this);
				try
				{
					// Commit is reached only if every save succeeded, so a batch saves all or
					// nothing.
					numberOfEntitiesSaved = base.SaveMulti(recurse);
					toUse.Commit();
				}
				catch
				{
					// something went wrong: rollback
					toUse.Rollback();
					// Rethrowing keeps the original exception, such as an optimistic concurrency
					// failure, for the caller after the rollback.
					throw;
				}
			}
			else
			{
				// Nothing is committed here; the enclosing transaction decides whether these saves
				// persist.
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
			// Same ownership rule as SaveMulti: a transaction is created only when none is already
			// in use.
			if(!this.ParticipatesInTransaction)
			{
				Transaction toUse = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Adding the collection routes the deletes of the removed entities through this
				// transaction.
				toUse.Add(this);
				try
				{
					// If one delete fails, the rollback below also undoes deletes already done in
					// this call.
					numberOfEntitiesDeleted = base.DeleteMulti();
					toUse.Commit();
				}
				catch
				{
					// something went wrong: rollback and re-throw exception
					toUse.Rollback();
					// The exception is passed on unchanged after rolling back, so callers see the
					// real cause.
					throw;
				}
			}
			else
			{
				// Deletes are left uncommitted for the enclosing transaction to commit or roll
				// back.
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
			// Data binding uses this fixed name, so renaming the class does not change what bound
			// controls see.
			return "OutputCollection";
		}


		/// <summary>
		/// Gets the OutputEntity instance at the location in the collection specified by index.
		/// <param name="index">The index of the Entity instance to retrieve. If index is less than zero, an exception is thrown. If index is larger than the collection size, an exception is thrown.</param>
		/// <returns>The OutputEntity instance on the specified location in the collection, if found.</returns>
		/// <exception cref="ArgumentOutOfRangeException">When the collection doesn't contain sufficient items to retrieve the index found in parameter index.</exception>
		/// </summary>
		public OutputEntity this[int index]
		{
			get
			{
				// The cast expects every item to be an OutputEntity; an item of another type added
				// through the untyped list throws InvalidCastException here.
				return (OutputEntity)this.List[index];
			}
		}
	}
}
