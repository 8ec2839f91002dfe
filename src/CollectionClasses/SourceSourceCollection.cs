namespace LORBEFEN.CollectionClasses
{
	using System;
	using LORBEFEN.FactoryClasses;

	/// Collection class for storing and retrieving SourceEntity objects<br/><br/>
	[Serializable]
	public class SourceSourceCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary> CTor</summary>
		public SourceSourceCollection() : base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(SourceSourceCollection), new LORBEFEN.FactoryClasses.SourceSourceEntityFactory()) 
		{
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use for this collection.</param>
		/// <param name="entityFactoryToUse">The Entity factory to use for this collection.</param>
		public SourceSourceCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(SourceSourceCollection), entityFactoryToUse) 
		{
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use for this collection.</param>
		/// <param name="entityFactoryToUse">The Entity factory to use for this collection.</param>
		/// <param name="validatorToUse">The validator to use for this collection.</param>
		public SourceSourceCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.SourceSourceValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(SourceSourceCollection), entityFactoryToUse, validatorToUse) 
		{
		}
				
		/// <summary>Private Ctor for deserialization.</summary>
		private SourceSourceCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary> Exports the contents of this collection to XML</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			// The element name passed here becomes the root of the exported XML, so renaming it
			// changes the output format seen by any reader of that XML.
			return base.ToXml("SourceSourceCollection");
		}

		/// <summary> Gets a list of sourcesources which are related to the specified entity via the relation: Source_.SourceParentSourceID - SourceSource.SourceID (many to one).</summary>
		/// <param name="parentInstance">Parent instance, it should be (or derive from) SourceEntityBase and not a EntityCollection.</param>
		/// <param name="childInstance">Child instance, it should be a SourceEntity.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.SourceEntityBase parentInstance, LORBEFEN.EntityClasses.SourceEntityBase childInstance)
		{
			// Falls back to the collection's own MaxNumberOfItemsToReturn and SortClauses and
			// passes no extra filter, so the result depends on whatever those properties hold at
			// call time.
			return GetMultiManyToOne(parentInstance, childInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary> Gets a list of sourcesources which are related to the specified entity via the relation: Source_.SourceParentSourceID - SourceSource.SourceID (many to one).</summary>
		/// <param name="parentInstance">Parent instance, it should be (or derive from) SourceEntityBase and not a EntityCollection.</param>
		/// <param name="childInstance">Child instance, it should be a SourceEntity.</param>
		/// <param name="filter">Extra filter to limit the SourceSources fetched.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.SourceEntityBase parentInstance, LORBEFEN.EntityClasses.SourceEntityBase childInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Same defaults as the overload above, but the caller's filter narrows the rows on top
			// of the relation to the two instances.
			return GetMultiManyToOne(parentInstance, childInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}
		
		/// <summary> Gets a list of sourcesources which are related to the specified entity via the relation: Source_.SourceParentSourceID - SourceSource.SourceID (many to one).</summary>
		/// <param name="parentInstance">Parent instance, it should be (or derive from) SourceEntityBase and not a EntityCollection.</param>
		/// <param name="childInstance">Child instance, it should be a SourceEntity.</param>
		/// <param name="filter">Extra filter to limit the SourceSources fetched.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned for this query. The query will be executed with a TOP X clause. 0 returns all rows.</param>
		/// <param name="sortClauses">Specifies the sort order of the items returned from the database. Specify null to use the default sorting in the database. To set the sortOperators, create an instance of the SortExpression class and add SortClause objects to it.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.SourceEntityBase parentInstance, LORBEFEN.EntityClasses.SourceEntityBase childInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Unless SuppressClearInGetMulti is set, earlier contents are dropped before the
			// fetch; with it set, fetched rows are appended to whatever the collection already
			// holds, so repeated calls can build up duplicates.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The collection's own Transaction is passed through, so a fetch made while enlisted
			// reads inside that transaction and sees its uncommitted changes.
			return DAOFactory.CreateSourceSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, filter, parentInstance, childInstance);
		}
		
		/// <summary> Deletes all SourceSource objects from the persistent storage using the passed in filter directly. The amount of SourceSource objects deleted is returned.</summary>
		/// <param name="parentInstance">Parent instance, it should be (or derive from) SourceEntityBase and not a EntityCollection.</param>
		/// <param name="childInstance">Child instance, it should be a SourceEntity.</param>
		/// <returns>The amount of elements deleted.</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.SourceEntityBase parentInstance, LORBEFEN.EntityClasses.SourceEntityBase childInstance)
		{
			// Goes straight to the database with no entities loaded and no check against this
			// collection's contents; entities already in memory are left in place even if their
			// rows are removed.
			return DAOFactory.CreateSourceSourceDAO().DeleteMulti(this.Transaction, parentInstance, childInstance);
		}
		
		/// <summary> Updates in bulk all SourceSource objects from the persistent storage using the passed in filter directly. The amount of SourceSource objects updated is returned.</summary>
		/// <param name="entityWithNewValues">Entity with the new values for the target entities specified with the filter</param>
		/// <param name="parentInstance">Parent instance, it should be (or derive from) SourceEntityBase and not a EntityCollection.</param>
		/// <param name="childInstance">Child instance, it should be a SourceEntity.</param>
		/// <returns>The amount of elements updated</returns>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.SourceSourceEntityBase entityWithNewValues, LORBEFEN.EntityClasses.SourceEntity parentInstance, LORBEFEN.EntityClasses.SourceEntity childInstance)
		{
			// Only the Fields of entityWithNewValues are sent, so the entity itself never needs to
			// be saved; this narrows the parameter types to SourceEntity while the fetch and
			// delete overloads accept SourceEntityBase.
			return DAOFactory.CreateSourceSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, parentInstance, childInstance);
		}
		/// <summary> Gets a list of sourcesources which are related to the specified entity via the relation: SourceSource.SourceID -> SourceItemSource (m:n, from the m-side)</summary>
		/// <param name="sourceItemInstance">SourceItem - Parent instance, it should be (or derive from) SourceItemEntityBase and not a EntityCollection.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMultiManyToManyUsingSourceItemsAsParent(LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance)
		{
			// Walks the many-to-many link through SourceItemSource with the source item on the
			// parent side, using the collection's default row limit and sort order.
			return GetMultiManyToManyUsingSourceItemsAsParent(sourceItemInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		/// <summary> Gets a list of sourcesources which are related to the specified entity via the relation: SourceSource.SourceID -> SourceItemSource (m:n, from the m-side)</summary>
		/// <param name="sourceItemInstance">SourceItem - Parent instance, it should be (or derive from) SourceItemEntityBase and not a EntityCollection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned for this query. The query will be executed with a TOP X clause. 0 returns all rows.</param>
		/// <param name="sortClauses">Specifies the sort order of the items returned from the database. Specify null to use the default sorting in the database. To set the sortOperators, create an instance of the SortExpression class and add SortClause objects to it.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingSourceItemsAsParent(LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{

			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// No extra filter can be given on this path; only the link to sourceItemInstance
			// limits the rows.
			return DAOFactory.CreateSourceSourceDAO().GetMultiUsingSourceItemsAsParent(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, sourceItemInstance);
		}
		/// <summary> Gets a list of sourcesources which are related to the specified entity via the relation: SourceSource.SourceWH_DestinationID -> SourceItemSource (m:n, from the m-side)</summary>
		/// <param name="sourceItemInstance">SourceItem - Parent instance, it should be (or derive from) SourceItemEntityBase and not a EntityCollection.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMultiManyToManyUsingSourceItemsAsChild(LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance)
		{
			// Mirror of the parent-side overload: the source item is matched on the child side of
			// the link, so the two methods can return different sets for the same item.
			return GetMultiManyToManyUsingSourceItemsAsChild(sourceItemInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		/// <summary> Gets a list of sourcesources which are related to the specified entity via the relation: SourceSource.SourceWH_DestinationID -> SourceItemSource (m:n, from the m-side)</summary>
		/// <param name="sourceItemInstance">SourceItem - Parent instance, it should be (or derive from) SourceItemEntityBase and not a EntityCollection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned for this query. The query will be executed with a TOP X clause. 0 returns all rows.</param>
		/// <param name="sortClauses">Specifies the sort order of the items returned from the database. Specify null to use the default sorting in the database. To set the sortOperators, create an instance of the SortExpression class and add SortClause objects to it.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingSourceItemsAsChild(LORBEFEN.EntityClasses.SourceItemEntityBase sourceItemInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{

			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// As with the parent-side fetch, the clear above decides whether the rows replace or
			// add to the current contents.
			return DAOFactory.CreateSourceSourceDAO().GetMultiUsingSourceItemsAsChild(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, sourceItemInstance);
		}
		/// <summary>Retrieves in this SourceSourceCollection every SourceSource entity instance which has a relation of the type specified to an instance of the type specified with the primary key value specified.</summary>
		/// <param name="selectFilter">Predicate expression used to specify a filter</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			// A maxNumberOfItemsToReturn of 0 means no limit, so with the default property value
			// every matching row is loaded into memory.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this SourceSourceCollection every SourceSource entity instance which has a relation of the type specified to an instance of the type specified with the primary key value specified.</summary>
		/// <param name="selectFilter">Predicate expression used to specify a filter</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned for this query. The query will be executed with a TOP X clause. 0 returns all rows.</param>
		/// <returns>True if succeeded, false otherwise</returns>	
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}
				
		/// <summary>Retrieves in this SourceSourceCollection every SourceSource entity instance which has a relation of the type specified to an instance of the type specified with the primary key value specified.</summary>
		/// <param name="selectFilter">Predicate expression used to specify a filter</param>
		/// <param name="sortClauses">Specifies the sort order of the items retrieved. Pass in null if not sorting is required.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items which should be returned for this query. The query will be executed with a TOP X clause. 0 returns all rows.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{

			// Clearing before the DAO call means a fetch that fails or returns nothing still
			// leaves the collection empty unless clearing is suppressed.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateSourceSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter);
		}


		/// <summary>Retrieves in this SourceSourceCollection every SourceSource entity instance which has a relation of the type specified to an instance of the type specified with the primary key value specified.</summary>
		/// <param name="selectFilter">Predicate expression used to specify a filter</param>
		/// <param name="relations">The set of relations to walk to build up this resultset.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Use this overload when the filter names fields of related entities; the relations
			// must cover every entity the filter refers to.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this SourceSourceCollection every SourceSource entity instance which has a relation of the type specified to an instance of the type specified with the primary key value specified.</summary>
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
			return DAOFactory.CreateSourceSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves the data for the entity collection, using the criteria specified. The resultset isn't returned as entities, but as a datatable, and only the fields specified in the FieldIndex array are read. The standard list of parameters might not be complete: it depends on the settings in the frontend code generator.</summary>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// Static and passed no transaction, so it always runs outside any transaction this
			// collection is enlisted in and cannot see its uncommitted changes.
			return DAOFactory.CreateSourceSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		/// <summary>Retrieves the data for the entity collection, using the criteria specified. The resultset isn't returned as entities, but as a datatable, and only the fields specified in the FieldIndex array are read. The standard list of parameters might not be complete: it depends on the settings in the frontend code generator.</summary>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			return DAOFactory.CreateSourceSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
		/// <summary>Deletes all SourceSource objects from the persistent storage using the passed in filter directly. The amount of SourceSource objects deleted is returned.</summary>
		/// <param name="deleteFilter">Filter containing the predicates to select which entities have to be deleted.</param>
		/// <returns>The amount of elements deleted.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			// Runs in this collection's Transaction when enlisted, otherwise directly; it does not
			// open its own transaction the way the parameterless DeleteMulti does.
			return DAOFactory.CreateSourceSourceDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		/// <summary>Deletes all SourceSource objects from the persistent storage using the passed in filter directly. The amount of SourceSource objects deleted is returned.</summary>
		/// <param name="deleteFilter">Filter containing the predicates to select which entities have to be deleted.</param>
		/// <param name="relations">Relation collection which the filter references, if any. Can be an empty collection.</param>
		/// <returns>The amount of elements deleted.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			return DAOFactory.CreateSourceSourceDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		
		/// <summary>Updates in bulk all SourceSource objects from the persistent storage using the passed in filter directly. The amount of SourceSource objects updated is returned.</summary>
		/// <param name="entityWithNewValues">Entity with the new values for the target entities specified with the filter</param>
		/// <param name="updateFilter">Filter containing the predicates to select which entities have to be updated.</param>
		/// <returns>The amount of elements updated</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.SourceSourceEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			// Every changed field of entityWithNewValues is written to all rows the filter
			// matches; a null filter leaves no limit on the rows this bulk update touches.
			return DAOFactory.CreateSourceSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}
		
		/// <summary>Updates in bulk all SourceSource objects from the persistent storage using the passed in filter directly. The amount of SourceSource objects updated is returned.</summary>
		/// <param name="entityWithNewValues">Entity with the new values for the target entities specified with the filter</param>
		/// <param name="updateFilter">Filter containing the predicates to select which entities have to be updated.</param>
		/// <param name="relations">Relation collection which the filter references, if any. Can be an empty collection.</param>
		/// <returns>The amount of elements updated</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.SourceSourceEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			return DAOFactory.CreateSourceSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary> Saves the contained entities recursively (if recurse is true) and if there are any contained entities which are dirty, or if the collection itself is dirty
		/// to persistent storage. No action for any entity in this collection which is not dirty. </summary>
		/// <param name="recurse"> When true, it will save all dirty sub-entity collections as well.</param>
		/// <returns> Amount of saved entities</returns>
		public override int SaveMulti(bool recurse)
		{
			int amountOfSavedEntities = 0;
			// A collection already enlisted in a caller's transaction leaves commit and rollback
			// to that caller; only a standalone call gets its own ReadCommitted transaction here.
			if(!this.ParticipatesInTransaction)
			{
				// start a new transaction
				LORBEFEN.HelperClasses.Transaction t = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection must be added before saving so every entity write, including
				// recursive ones, goes through the same connection and rolls back together.
				t.Add(this);
				try
				{
					amountOfSavedEntities = base.SaveMulti(recurse);
					// Commit only runs once the whole save has succeeded, so a save that stops
					// partway leaves nothing committed.
					t.Commit();
				}
				catch
				{
					// Rolls back and rethrows the original exception unchanged, so callers see the
					// real failure and the count is never returned.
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
			// Same rule as SaveMulti: a new transaction is opened only when the collection is not
			// already part of one.
			if(!this.ParticipatesInTransaction)
			{
				// start a new transaction
				LORBEFEN.HelperClasses.Transaction t = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				// Enlisting before the delete makes every per-entity delete one unit, so a failure
				// on any entity restores all of them.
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
			// Data binding uses this name for the list, so it has to match the class name.
			return "SourceSourceCollection";
		}

		/// <summary>Indexer property for accessing specific entities in this collection.</summary>
		public LORBEFEN.EntityClasses.SourceSourceEntity this[int index]
		{
			get
			{
				// The cast assumes every element is a SourceSourceEntity; an element of any other
				// type added through the base list makes this throw InvalidCastException.
				return (LORBEFEN.EntityClasses.SourceSourceEntity)List[index];
			}
		}
	}
}
