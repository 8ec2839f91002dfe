namespace LORBEFEN.CollectionClasses
{
	using System;
	using LORBEFEN.FactoryClasses;

	/// Collection class for storing and retrieving TaskAuditOptionsEntity objects<br/><br/>
	[Serializable]
	public class TaskAuditOptionsCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public TaskAuditOptionsCollection() : base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(TaskAuditOptionsCollection), new LORBEFEN.FactoryClasses.TaskAuditOptionsEntityFactory()) 
		{
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use for this collection.</param>
		/// <param name="entityFactoryToUse">The Entity factory to use for this collection.</param>
		public TaskAuditOptionsCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(TaskAuditOptionsCollection), entityFactoryToUse) 
		{
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use for this collection.</param>
		/// <param name="entityFactoryToUse">The Entity factory to use for this collection.</param>
		/// <param name="validatorToUse">The validator to use for this collection.</param>
		public TaskAuditOptionsCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.TaskAuditOptionsValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(TaskAuditOptionsCollection), entityFactoryToUse, validatorToUse) 
		{
		}
				
		/// <summary>Private Ctor for deserialization.</summary>
		private TaskAuditOptionsCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary> Exports the contents of this collection to XML</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			// Root element name of the exported XML; changing it changes what XML readers must
			// expect.
			return base.ToXml("TaskAuditOptionsCollection");
		}

		/// <summary> Gets a list of taskauditoptionss which are related to the specified entity via the relation: Task.TaskID -> TaskAuditOptions (one to one). This method retrieves a list of taskauditoptionss which are related via a relation of type '1:1', and it sets the fetched list as the related list of taskInstance.</summary>
		/// <param name="taskInstance">Instance of Task which will get a set of related taskauditoptionss assigned to its TaskAuditOptionsCollection property, or each taskauditoptions entity in this collection will get the taskInstance assigned to its property.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Passes the collection's current row limit and sort order with no extra filter, so
			// only the link to taskInstance limits the result.
			return GetMultiManyToOne(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary> Gets a list of taskauditoptionss which are related to the specified entity via the relation: Task.TaskID -> TaskAuditOptions (one to one). This method retrieves a list of taskauditoptionss which are related via a relation of type '1:1', and it sets the fetched list as the related list of taskInstance.</summary>
		/// <param name="taskInstance">Instance of Task which will get a set of related taskauditoptionss assigned to its TaskAuditOptionsCollection property, or each taskauditoptions entity in this collection will get the taskInstance assigned to its property.</param>
		/// <param name="filter">Extra filter to limit the TaskAuditOptionss fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			return GetMultiManyToOne(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}
		
		/// <summary> Gets a list of taskauditoptionss which are related to the specified entity via the relation: Task.TaskID -> TaskAuditOptions (one to one). This method retrieves a list of taskauditoptionss which are related via a relation of type '1:1', and it sets the fetched list as the related list of taskInstance.</summary>
		/// <param name="taskInstance">Instance of Task which will get a set of related taskauditoptionss assigned to its TaskAuditOptionsCollection property, or each taskauditoptions entity in this collection will get the taskInstance assigned to its property.</param>
		/// <param name="filter">Extra filter to limit the TaskAuditOptionss fetched.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned for this query. The query will be executed with a TOP X clause. 0 returns all rows.</param>
		/// <param name="sortClauses">Specifies the sort order of the items returned from the database. Specify null to use the default sorting in the database. To set the sortOperators, create an instance of the SortExpression class and add SortClause objects to it.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// With SuppressClearInGetMulti set, rows fetched for this task are appended to the
			// existing contents instead of replacing them.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Fetches inside the collection's Transaction when enlisted, so rows changed earlier
			// in that transaction are visible.
			return DAOFactory.CreateTaskAuditOptionsDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, filter, taskInstance);
		}
		
		/// <summary> Deletes all TaskAuditOptions objects from the persistent storage using the passed in filter directly. The amount of TaskAuditOptions objects deleted is returned.</summary>
		/// <param name="taskInstance">Related instance of Task which has the one to many relation to the TaskAuditOptions entities to delete</param>
		/// <returns>The amount of elements deleted.</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Deletes every TaskAuditOptions row tied to taskInstance directly in storage,
			// whatever this collection currently holds.
			return DAOFactory.CreateTaskAuditOptionsDAO().DeleteMulti(this.Transaction, taskInstance);
		}
		
		/// <summary> Updates in bulk all TaskAuditOptions objects from the persistent storage using the passed in filter directly. The amount of TaskAuditOptions objects updated is returned.</summary>
		/// <param name="entityWithNewValues">Entity with the new values for the target entities specified with the filter</param>
		/// <param name="taskInstance">Related instance of Task which has the one to many relation to the TaskAuditOptions entities to update</param>
		/// <returns>The amount of elements updated</returns>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.TaskAuditOptionsEntityBase entityWithNewValues, LORBEFEN.EntityClasses.TaskEntity taskInstance)
		{
			// Writes only the fields of entityWithNewValues to the rows tied to taskInstance; this
			// overload takes TaskEntity, not TaskEntityBase.
			return DAOFactory.CreateTaskAuditOptionsDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, taskInstance);
		}

		/// <summary>Retrieves in this TaskAuditOptionsCollection every TaskAuditOptions entity instance which has a relation of the type specified to an instance of the type specified with the primary key value specified.</summary>
		/// <param name="selectFilter">Predicate expression used to specify a filter</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// Uses the collection's own row limit, where 0 loads every matching row.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this TaskAuditOptionsCollection every TaskAuditOptions entity instance which has a relation of the type specified to an instance of the type specified with the primary key value specified.</summary>
		/// <param name="selectFilter">Predicate expression used to specify a filter</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned for this query. The query will be executed with a TOP X clause. 0 returns all rows.</param>
		/// <returns>True if succeeded, false otherwise</returns>	
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}
				
		/// <summary>Retrieves in this TaskAuditOptionsCollection every TaskAuditOptions entity instance which has a relation of the type specified to an instance of the type specified with the primary key value specified.</summary>
		/// <param name="selectFilter">Predicate expression used to specify a filter</param>
		/// <param name="sortClauses">Specifies the sort order of the items retrieved. Pass in null if not sorting is required.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned for this query. The query will be executed with a TOP X clause. 0 returns all rows.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{

			// The clear happens before the query, so a failed fetch still leaves the collection
			// emptied unless clearing is suppressed.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateTaskAuditOptionsDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter);
		}


		/// <summary>Retrieves in this TaskAuditOptionsCollection every TaskAuditOptions entity instance which has a relation of the type specified to an instance of the type specified with the primary key value specified.</summary>
		/// <param name="selectFilter">Predicate expression used to specify a filter</param>
		/// <param name="relations">The set of relations to walk to build up this resultset.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Needed when selectFilter references fields of related entities; those relations must
			// be supplied so the query can join them.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this TaskAuditOptionsCollection every TaskAuditOptions entity instance which has a relation of the type specified to an instance of the type specified with the primary key value specified.</summary>
		/// <param name="selectFilter">Predicate expression used to specify a filter</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned for this query. The query will be executed with a TOP X clause. 0 returns all rows.</param>
		/// <param name="relations">The set of relations to walk to build up this resultset.</param>
		/// <returns>True if succeeded, false otherwise</returns>	
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{

			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateTaskAuditOptionsDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves the data for the entity collection, using the criteria specified. The resultset isn't returned as entities, but as a datatable, and only the fields specified in the FieldIndex array are read. The standard list of parameters might not be complete: it depends on the settings in the frontend code generator.</summary>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// Static and given no transaction, so it never sees uncommitted changes made inside a
			// transaction this collection is enlisted in.
			return DAOFactory.CreateTaskAuditOptionsDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		/// <summary>Retrieves the data for the entity collection, using the criteria specified. The resultset isn't returned as entities, but as a datatable, and only the fields specified in the FieldIndex array are read. The standard list of parameters might not be complete: it depends on the settings in the frontend code generator.</summary>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			return DAOFactory.CreateTaskAuditOptionsDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
		/// <summary>Deletes all TaskAuditOptions objects from the persistent storage using the passed in filter directly. The amount of TaskAuditOptions objects deleted is returned.</summary>
		/// <param name="deleteFilter">Filter containing the predicates to select which entities have to be deleted.</param>
		/// <returns>The amount of elements deleted.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// Uses the enlisted transaction if there is one and otherwise runs directly, without
			// the transaction wrapping that the parameterless DeleteMulti adds.
			return DAOFactory.CreateTaskAuditOptionsDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		/// <summary>Deletes all TaskAuditOptions objects from the persistent storage using the passed in filter directly. The amount of TaskAuditOptions objects deleted is returned.</summary>
		/// <param name="deleteFilter">Filter containing the predicates to select which entities have to be deleted.</param>
		/// <param name="relations">Relation collection which the filter references, if any. Can be an empty collection.</param>
		/// <returns>The amount of elements deleted.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			return DAOFactory.CreateTaskAuditOptionsDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		
		/// <summary>Updates in bulk all TaskAuditOptions objects from the persistent storage using the passed in filter directly. The amount of TaskAuditOptions objects updated is returned.</summary>
		/// <param name="entityWithNewValues">Entity with the new values for the target entities specified with the filter</param>
		/// <param name="updateFilter">Filter containing the predicates to select which entities have to be updated.</param>
		/// <returns>The amount of elements updated</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.TaskAuditOptionsEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// All rows matching updateFilter get the changed fields of entityWithNewValues in one
			// statement; no entities are loaded or validated one by one.
			return DAOFactory.CreateTaskAuditOptionsDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}
		
		/// <summary>Updates in bulk all TaskAuditOptions objects from the persistent storage using the passed in filter directly. The amount of TaskAuditOptions objects updated is returned.</summary>
		/// <param name="entityWithNewValues">Entity with the new values for the target entities specified with the filter</param>
		/// <param name="updateFilter">Filter containing the predicates to select which entities have to be updated.</param>
		/// <param name="relations">Relation collection which the filter references, if any. Can be an empty collection.</param>
		/// <returns>The amount of elements updated</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.TaskAuditOptionsEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			return DAOFactory.CreateTaskAuditOptionsDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary> Saves the contained entities recursively (if recurse is true) and if there are any contained entities which are dirty, or if the collection itself is dirty
		/// to persistent storage. No action for any entity in this collection which is not dirty. </summary>
		/// <param name="recurse"> When true, it will save all dirty sub-entity collections as well.</param>
		/// <returns> Amount of saved entities</returns>
		public override int SaveMulti(bool recurse)
		{
			int amountOfSavedEntities = 0;
			// Commit and rollback belong to the outer transaction when the collection is already
			// enlisted; only standalone calls open a ReadCommitted one here.
			if(!this.ParticipatesInTransaction)
			{
				// start a new transaction
				LORBEFEN.HelperClasses.Transaction t = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// Enlisting first puts every write of the save, including recursive ones, under
				// this one transaction.
				t.Add(this);
				try
				{
					amountOfSavedEntities = base.SaveMulti(recurse);
					t.Commit();
				}
				catch
				{
					// Any failure undoes the whole save, and the original exception is rethrown
					// unchanged.
					t.Rollback();
					throw;
				}
			}
			else
			{
				amountOfSavedEntities = base.SaveMulti(recurse);
			}
			return amountOfSavedEntities;
		}

		/// <summary>
		/// Deletes the current set of entities from the persistent storage
		/// </summary>
		/// <returns> Amount of deleted entities </returns>
		/// <remarks> Not recursive at this level, not applicable</remarks>
		public override int DeleteMulti()
		{
			int amountOfDeletedEntities = 0;
			// As in SaveMulti, a private transaction is opened only if none is active for this
			// collection.
			if(!this.ParticipatesInTransaction)
			{
				// start a new transaction
				LORBEFEN.HelperClasses.Transaction t = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// One transaction covers every entity's delete, so a failure partway restores the
				// rows already removed.
				t.Add(this);
				try
				{
					amountOfDeletedEntities = base.DeleteMulti();
					t.Commit();
				}
				catch
				{
					t.Rollback();
					throw;
				}
			}
			else
			{
				amountOfDeletedEntities = base.DeleteMulti();
			}
			return amountOfDeletedEntities;
		}

		/// <summary> Gets the name of this collection class. </summary>
		/// <param name="listAccessors">Array of property descriptors describing the list accessors for this list.</param>
		/// <returns>Classname of this class</returns>
		public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// Returned as the list name for data binding and must match the class name.
			return "TaskAuditOptionsCollection";
		}

		/// <summary>Indexer property for accessing specific entities in this collection.</summary>
		public LORBEFEN.EntityClasses.TaskAuditOptionsEntity this[int index]
		{
			get
			{
				// Throws InvalidCastException if the base list holds an element that is not a
				// TaskAuditOptionsEntity.
				return (LORBEFEN.EntityClasses.TaskAuditOptionsEntity)List[index];
			}
		}
	}
}
