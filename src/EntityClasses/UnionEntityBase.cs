using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.DaoClasses;
namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the UnionEntity class.</summary>
	[Serializable]
	public abstract class UnionEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase
		, ISerializable
	{
        #region Class Member Declarations
        private LORBEFEN.CollectionClasses.UnionItemCollection	_unionItem;
		private bool	_alwaysFetchUnionItem, _alreadyFetchedUnionItem;
		private LORBEFEN.CollectionClasses.UnionSourceCollection	_unionSource;
		private bool	_alwaysFetchUnionSource, _alreadyFetchedUnionSource;
		private TaskEntity _task;
		private bool	_alwaysFetchTask, _alreadyFetchedTask;

		private static Hashtable	_customProperties;
        private static Hashtable	_fieldsCustomProperties;
		#endregion

        #region Events


        /// <summary> Notifies that the value for property RowID has been changed.</summary>
        public event System.EventHandler RowIDChanged;

        /// <summary> Notifies that the value for property TaskID has been changed.</summary>
        public event System.EventHandler TaskIDChanged;

        /// <summary> Notifies that the value for property DistinctInd has been changed.</summary>
        public event System.EventHandler DistinctIndChanged;
        #endregion


		#region Static Class Constructor
		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static UnionEntityBase()
		{
			// The tables are filled once per type before any instance exists, and every instance
			// shares them.
			SetupCustomPropertyHashtables();
		}
		#endregion


		#region Constructors
        /// <summary> Initializes a new instance of the <see cref="UnionEntityBase"/> class.</summary>
		public UnionEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new UnionEntityFactory());
		}

		/// <summary> Initializes a new instance of the <see cref="UnionEntityBase"/> class.</summary>
		/// <param name="rowID">PK value for Union which data should be fetched into this Union object</param>
		public UnionEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new UnionValidator(), new PropertyDescriptorFactory(), new UnionEntityFactory());
		}

		/// <summary> Initializes a new instance of the <see cref="UnionEntityBase"/> class.</summary>
		/// <param name="rowID">PK value for Union which data should be fetched into this Union object</param>
		/// <param name="validator">The custom validator object for this UnionEntity</param>
		public UnionEntityBase(System.Int32 rowID, UnionValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new UnionEntityFactory());
		}

		/// <summary>Initializes a new instance of the <see cref="UnionEntityBase"/> class</summary>
		/// <param name="rowID">PK value for Union which data should be fetched into this Union object</param>
		/// <param name="validator">The custom validator object for this UnionEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public UnionEntityBase(System.Int32 rowID, UnionValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary>Initializes a new instance of the <see cref="UnionEntityBase"/> class</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public UnionEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected UnionEntityBase(SerializationInfo info, StreamingContext context):base(info, context)
		{
			this._unionItem = (LORBEFEN.CollectionClasses.UnionItemCollection)info.GetValue("_unionItem", typeof(LORBEFEN.CollectionClasses.UnionItemCollection));
			this._alwaysFetchUnionItem = info.GetBoolean("_alwaysFetchUnionItem");
			this._alreadyFetchedUnionItem = info.GetBoolean("_alreadyFetchedUnionItem");

			this._unionSource = (LORBEFEN.CollectionClasses.UnionSourceCollection)info.GetValue("_unionSource", typeof(LORBEFEN.CollectionClasses.UnionSourceCollection));
			this._alwaysFetchUnionSource = info.GetBoolean("_alwaysFetchUnionSource");
			this._alreadyFetchedUnionSource = info.GetBoolean("_alreadyFetchedUnionSource");
			this._task = (TaskEntity)info.GetValue("_task", typeof(TaskEntity));
			// The task reference is restored without its event handlers, so the AfterSave hook is
			// wired again to keep TaskID synced after the task saves.
			if(_task!=null)
			{
				_task.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			this._alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			this._alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");
		}
		#endregion


		/// <summary> Reads all of the data stored in the node passed in into this instance. Is typically called when loading FixupEntities, which are associated with this instance</summary>
		/// <param name="node">XmlNode to read the entity data from, and to load the entity data in to</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// After loading from XML, a collection that came in non-empty counts as fetched so
			// reading the property does not replace it from the database; an empty one is fetched
			// on next access.
			_alreadyFetchedUnionItem = (this._unionItem.Count > 0);
			_alreadyFetchedUnionSource = (this._unionSource.Count > 0);

			// A task read from XML counts as fetched; a null one lets GetSingleTask load it later.
			_alreadyFetchedTask = (this._task!=null);
		}


		/// <summary>Saves the UnionEntity. If the Rowversion field changed this will cause a concurrency exception. After a successful save, the contents of the Rowversion property will be updated </summary>
		/// <param name="updateRestriction">Restriction for an Update action (update query will add the filter result of this predicate to the WHERE clause).
		/// Will be ignored for inserts (for example when the entity is new or is deleted)</param>
		/// <param name="recurse">When true it will save any changed or new objects reachable from this entity on which this entity has a dependency. Objects on which this entity
		/// doesn't have a dependency are not saved. When false all values referenced by this entity must be holding valid ID values referencing to persisted entities.
		/// </param>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool topLevel = false;
			Transaction toplevelTransaction = null;

			// A transaction is opened here only for a recursive save that is not already inside
			// one; an enclosing transaction is left for its owner to commit or roll back.
			if(recurse && !this.ParticipatesInTransaction)
			{
				// ReadCommitted keeps each related row saved by the recursion inside one unit of
				// work, so a failure part way leaves none of them written.
				toplevelTransaction = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				toplevelTransaction.Add(this);
				topLevel = true;
			}
			try
			{
				bool toReturn = base.Save(updateRestriction, recurse);
				if(topLevel) 
				{
					if(toReturn)
					{
						toplevelTransaction.Commit();
					}
					else
					{
						toplevelTransaction.Rollback();
					}
				}
				return toReturn;
			}
			catch
			{
				// The rollback happens only for the transaction opened here, then the exception is
				// rethrown unchanged to the caller.
				if(topLevel)
				{
					toplevelTransaction.Rollback();
				}
				throw;
			}
			finally
			{
				// The transaction is disposed on every path, success or failure, but only when
				// this call created it.
				if(topLevel)
				{
					toplevelTransaction.Dispose();
				}
			}
		}


		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only the members and flags are written; event subscribers are left out and AfterSave
			// on the task is re-attached in the deserializing constructor.
			info.AddValue("_unionItem", this._unionItem);
			info.AddValue("_alwaysFetchUnionItem", this._alwaysFetchUnionItem);
			info.AddValue("_alreadyFetchedUnionItem", this._alreadyFetchedUnionItem);
			info.AddValue("_unionSource", this._unionSource);
			info.AddValue("_alwaysFetchUnionSource", this._alwaysFetchUnionSource);
			info.AddValue("_alreadyFetchedUnionSource", this._alreadyFetchedUnionSource);
			info.AddValue("_task", this._task);
			info.AddValue("_alwaysFetchTask", this._alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", this._alreadyFetchedTask);
			base.GetObjectData(info, context);
		}


		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance being set</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Task":
					// Setting the task goes through SetupSyncTask so the old task is unhooked and
					// TaskID is synced from the new one.
					SetupSyncTask(relatedEntity);
					break;
				case "UnionItem":
					this._unionItem.Add(relatedEntity);
					break;
				case "UnionSource":
					this._unionSource.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to remove as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance being unset</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Task":
					// False is passed because this call comes from the task side; signalling back
					// would call into the task again.
					DesetupSyncTask(false);
					break;
				case "UnionItem":
					this._unionItem.Remove(relatedEntity);
					break;
				case "UnionSource":
					this._unionSource.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			// This entity is not the PK side of any relation, so the list is always empty.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			// The task is saved before this entity during a recursive save, so TaskID can take its
			// key.
			if(_task!=null)
			{
				toReturn.Add(_task);
			}
			return toReturn;
		}

		/// <summary> Gets an ArrayList of all entity collections stored as member variables in this entity.</summary>
		/// <returns>ArrayList with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			toReturn.Add(this._unionItem);
			toReturn.Add(this._unionSource);
			return toReturn;
		}


		/// <summary> Gets the XML representation of this object as an XmlNode node.</summary>
		/// <returns>XmlNode with the XML representation of this object</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("UnionEntity");
		}

		/// <summary> Returns the hash code of this entity.</summary>
		/// <returns>The hash code</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rowID">PK value for Union which data should be fetched into this Union object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary> Refetches the Entity from the persistent storage. Refetch is used to re-load an Entity which is marked "Out-of-sync", due to a save action.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}

		/// <summary> Unsets all related entities. Fails when one of the related collections still holds entities.</summary>
		/// <returns>true if the related entities were unset, false otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			// Deletion is refused while any items or sources remain, because those rows refer to
			// this Union; collections that were never fetched are loaded first.
			if(!this.IsNew)
			{
				GetMultiUnionItem(false);
				GetMultiUnionSource(false);
			}
			if(this._unionItem.Count > 0)
			{
				return false;
			}
			if(this._unionSource.Count > 0)
			{
				return false;
			}
			// True tells the task to drop this Union from its side as well.
			DesetupSyncTask(true);
			return true;
		}

		/// <summary> Deletes the Entity from the persistent storage, using the specified delete restriction.</summary>
		/// <param name="deleteRestriction">Predicate expression, meant for concurrency checks in a delete query</param>
		/// <returns>true if Delete succeeded, false otherwise</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// When related rows are still present nothing is sent to the database and false is
			// returned.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateUnionDAO().DeleteUnion(this.Fields, this.Transaction, deleteRestriction);
			// The base delete runs only after the DAO reports success, so a failed or restricted
			// delete leaves the entity state as it was.
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(UnionFieldIndex fieldIndex)
		{
			// This reads the field's IsNull flag as held in the fields object.
			return this.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Retrieves all related entities of type 'UnionItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'UnionItemEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.UnionItemCollection GetMultiUnionItem(bool forceFetch)
		{
			// The fetch runs when nothing was loaded yet, when forced, or when
			// AlwaysFetchUnionItem is set; otherwise the cached collection is returned unchanged.
			if((!_alreadyFetchedUnionItem || forceFetch || _alwaysFetchUnionItem) && !this.IsSerializing && !this.IsDeserializing)
			{
				// The collection joins this entity's transaction so its query sees uncommitted
				// rows written in the same transaction.
				if(this.ParticipatesInTransaction && !_unionItem.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionItem);
				}
				// Without forceFetch the existing contents are kept and fetched rows are merged
				// in; with forceFetch the collection is cleared first and pending changes are
				// lost.
				_unionItem.SuppressClearInGetMulti = !forceFetch;
				_unionItem.GetMultiManyToOne(this);
				// The suppress flag is reset so later direct GetMulti calls on the collection
				// clear as usual.
				_unionItem.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionItem = true;
			}
			return _unionItem;
		}

		/// <summary> Retrieves all related entities of type 'UnionItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'UnionItemEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.UnionItemCollection GetMultiUnionItem(bool forceFetch, IPredicateExpression filter)
		{
			if((!_alreadyFetchedUnionItem || forceFetch || _alwaysFetchUnionItem) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_unionItem.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionItem);
				}
				_unionItem.SuppressClearInGetMulti = !forceFetch;
				_unionItem.GetMultiManyToOne(this, filter);
				_unionItem.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionItem = true;
			}
			return _unionItem;
		}

		/// <summary> Retrieves all related entities of type 'UnionItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.UnionItemCollection GetMultiUnionItem(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if((!_alreadyFetchedUnionItem || forceFetch || _alwaysFetchUnionItem) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_unionItem.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionItem);
				}
				_unionItem.SuppressClearInGetMulti = !forceFetch;
				// The factory set here stays on the collection and is used by later fetches too,
				// including the plain overloads.
				_unionItem.EntityFactoryToUse = entityFactoryToUse;
				_unionItem.GetMultiManyToOne(this);
				_unionItem.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionItem = true;
			}
			return _unionItem;
		}

		/// <summary> Retrieves all related entities of type 'UnionItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.UnionItemCollection GetMultiUnionItem(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if((!_alreadyFetchedUnionItem || forceFetch || _alwaysFetchUnionItem) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_unionItem.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionItem);
				}
				_unionItem.SuppressClearInGetMulti = !forceFetch;
				_unionItem.EntityFactoryToUse = entityFactoryToUse;
				_unionItem.GetMultiManyToOne(this, filter);
				_unionItem.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionItem = true;
			}
			return _unionItem;
		}

		/// <summary> Sets the collection parameters for the collection for 'UnionItem'. These settings will be taken into account when the property UnionItem is requested or GetMultiUnionItem is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersUnionItem(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_unionItem.SortClauses = sortClauses;
			_unionItem.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'UnionSourceEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'UnionSourceEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.UnionSourceCollection GetMultiUnionSource(bool forceFetch)
		{
			// Same fetch rule as for UnionItem: only when not yet loaded, forced or always-fetch,
			// and never during serialization.
			if((!_alreadyFetchedUnionSource || forceFetch || _alwaysFetchUnionSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_unionSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionSource);
				}
				// Without forceFetch the current contents are kept and merged with the query
				// result.
				_unionSource.SuppressClearInGetMulti = !forceFetch;
				_unionSource.GetMultiManyToOne(this);
				_unionSource.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionSource = true;
			}
			return _unionSource;
		}

		/// <summary> Retrieves all related entities of type 'UnionSourceEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'UnionSourceEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.UnionSourceCollection GetMultiUnionSource(bool forceFetch, IPredicateExpression filter)
		{
			if((!_alreadyFetchedUnionSource || forceFetch || _alwaysFetchUnionSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_unionSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionSource);
				}
				_unionSource.SuppressClearInGetMulti = !forceFetch;
				_unionSource.GetMultiManyToOne(this, filter);
				_unionSource.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionSource = true;
			}
			return _unionSource;
		}

		/// <summary> Retrieves all related entities of type 'UnionSourceEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.UnionSourceCollection GetMultiUnionSource(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if((!_alreadyFetchedUnionSource || forceFetch || _alwaysFetchUnionSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_unionSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionSource);
				}
				_unionSource.SuppressClearInGetMulti = !forceFetch;
				_unionSource.EntityFactoryToUse = entityFactoryToUse;
				_unionSource.GetMultiManyToOne(this);
				_unionSource.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionSource = true;
			}
			return _unionSource;
		}

		/// <summary> Retrieves all related entities of type 'UnionSourceEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.UnionSourceCollection GetMultiUnionSource(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if((!_alreadyFetchedUnionSource || forceFetch || _alwaysFetchUnionSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_unionSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionSource);
				}
				_unionSource.SuppressClearInGetMulti = !forceFetch;
				_unionSource.EntityFactoryToUse = entityFactoryToUse;
				_unionSource.GetMultiManyToOne(this, filter);
				_unionSource.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionSource = true;
			}
			return _unionSource;
		}

		/// <summary> Sets the collection parameters for the collection for 'UnionSource'. These settings will be taken into account when the property UnionSource is requested or GetMultiUnionSource is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersUnionSource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_unionSource.SortClauses = sortClauses;
			_unionSource.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves the related entity of type 'TaskEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual TaskEntity GetSingleTask()
		{
			return GetSingleTask(false);
		}

		/// <summary> Retrieves the related entity of type 'TaskEntity', using a relation of type 'n:1'. Shared instances kept by the Task DAO are reused.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual TaskEntity GetSingleTask(bool forceFetch)
		{
			// Fetching is skipped while serializing or deserializing so that the object graph is
			// not changed or queried mid-stream.
			if((!_alreadyFetchedTask || forceFetch || _alwaysFetchTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				int taskID = 0;
				try
				{
					// The getter throws when TaskID holds NULL; the empty catch turns that into
					// the zero case below instead of an exception.
					taskID = this.TaskID;
				}
				catch
				{
				}
				// A zero or unreadable TaskID means no task is linked, so null is returned without
				// a query and the fetched flag stays false, letting a later call try again once
				// TaskID is set.
				if(taskID == 0)
				{
					return null;
				}
				TaskEntity newEntity = new TaskEntity();
				newEntity.FetchUsingPK(this.TaskID);
				// The shared TaskDAO.TaskInstances list is consulted so that every Union pointing
				// at the same task gets one shared TaskEntity; the freshly fetched copy is dropped
				// when a match exists.
				int instanceIndex = TaskDAO.TaskInstances.IndexOf(newEntity);
				if(instanceIndex != -1)
				{
					this.Task = TaskDAO.TaskInstances[instanceIndex];
				}
				else
				{
					// Only a new instance is enlisted in this entity's transaction, since the
					// shared one may already belong to another.
					if(this.ParticipatesInTransaction)
					{
						this.Transaction.Add(newEntity);
					}
					this.Task = newEntity;
					// The new instance is registered so that later lookups for the same task reuse
					// it.
					TaskDAO.TaskInstances.Add(newEntity);
				}
				_alreadyFetchedTask = true;
			}
			return _task;
		}

		#region Custom Event Invocation functions 
        /// <summary> Raises the <see cref="RowIDChanged"/> event. </summary>
        protected virtual void OnRowIDChanged()
        {
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
        }


        /// <summary> Raises the <see cref="TaskIDChanged"/> event. </summary>
        protected virtual void OnTaskIDChanged()
        {
			if(TaskIDChanged!=null)
			{
				TaskIDChanged(this, new System.EventArgs());
			}
        }


        /// <summary> Raises the <see cref="DistinctIndChanged"/> event. </summary>
        protected virtual void OnDistinctIndChanged()
        {
			if(DistinctIndChanged!=null)
			{
				DistinctIndChanged(this, new System.EventArgs());
			}
        }

		#endregion


		/// <summary> General event handler for all EntityBase events. Is called by all events in the event handler chain when an event occurs in a related entity. Responsible for cascading sync actions into a related entity setting actions.</summary>
		/// <param name="sender">Event sender</param>
		/// <param name="eventArgs">Event arguments</param>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs eventArgs)
		{
			// The sender is the related task that was just saved; its new or changed key is copied
			// into the matching FK field here.
			IEntity senderAsEntity = (IEntity)sender;
			// get all syncinfos we're interested in. 
			ArrayList syncInfos = new ArrayList(GetEntitySyncInformation(senderAsEntity).Values);
			// Each sync entry names a relation and the entity supplying the key, for example
			// TaskID takes the saved task's key.
			for(int i = 0; i < syncInfos.Count; i++)
			{
				EntitySyncInfoSS actualInfo = (EntitySyncInfoSS)syncInfos[i];
				// sync the FK field in this entity to the value (as a FK) to the PK field in the entity in use, given the information in the entity sync information
				SyncFKFields(actualInfo.Relation, actualInfo.DataSupplyingEntity);
			}
		}

		/// <summary> Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateUnionDAO().AddUnion(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateUnionDAO().UpdateUnion(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateUnionDAO().UpdateUnion(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class members, and members of eventually contained objects, with empty data.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			this.InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionEntity);

			// An empty instance is new, so the first Save inserts instead of updating.
			this.IsNew=true;
			this.EntityFactoryToUse = entityFactoryToUse;
			this.Validator = new UnionValidator();
		}

		#region Custom Property Hashtable Setup
        /// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
        private static void SetupCustomPropertyHashtables()
        {
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();

			Hashtable customPropertyHashtable = null;

			customPropertyHashtable = new Hashtable();
			// Each field gets its own empty table, keyed by the field name.
			_fieldsCustomProperties.Add("RowID", customPropertyHashtable);
			customPropertyHashtable = new Hashtable();
			_fieldsCustomProperties.Add("TaskID", customPropertyHashtable);
			customPropertyHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DistinctInd", customPropertyHashtable);
		}
		#endregion

		/// <summary> Initializes the class with the specifed values, or the default values if null is specified</summary>
		/// <param name="rowID">PK value for Union which data should be fetched into this Union object</param>
		/// <param name="validator">The validator object for this UnionEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassFetch(System.Int32 rowID, UnionValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionEntity);

			// Fetch needs the fields object created on the line above, so these steps cannot be
			// reordered.
			bool isFound = Fetch(rowID);
			// When no row has that key the instance stays new, so saving it inserts a row instead
			// of failing an update.
			this.IsNew=!isFound;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the elements in this instance which are not directly persisted. </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			this._unionItem = new LORBEFEN.CollectionClasses.UnionItemCollection(propertyDescriptorFactoryToUse, new UnionItemEntityFactory());
			// The collections are tied back to this entity under the "Union" name, which related
			// entities use to set their FK to this Union.
			this._unionItem.SetContainingEntityInfo(this, "Union");
			this._alwaysFetchUnionItem = false;
			this._alreadyFetchedUnionItem = false;
			this._unionSource = new LORBEFEN.CollectionClasses.UnionSourceCollection(propertyDescriptorFactoryToUse, new UnionSourceEntityFactory());
			this._unionSource.SetContainingEntityInfo(this, "Union");
			this._alwaysFetchUnionSource = false;
			this._alreadyFetchedUnionSource = false;
			this._task = null;
			this._alwaysFetchTask = false;
			this._alreadyFetchedTask = false;
		}

		/// <summary> Removes the sync logic for member _task</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncTask(bool signalRelatedEntity)
		{
			if(_task != null)
			{
				// The handler is detached first so the old task's later saves stop writing into
				// this entity's TaskID.
				_task.AfterSave-=new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_task.UnsetRelatedEntity(this, "Union");
				}
				// The sync entry is removed so a later save of the old task no longer updates
				// TaskID.
				UnsetEntitySyncInformation("Task", _task, Relations.TaskEntityUsingTaskID);
				_task = null;
			}
		}

		/// <summary> Setup the sync logic for member _task</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncTask(IEntity relatedEntity)
		{
			// Any previous task is released first, and told to drop this Union, before the new one
			// is attached.
			DesetupSyncTask(true);
			if(relatedEntity != null)
			{
				_task = (TaskEntity)relatedEntity;
				_task.AfterSave+=new EventHandler(OnEntityAfterSave);
				SetEntitySyncInformation("Task", _task, Relations.TaskEntityUsingTaskID);
				// A new task has no key yet, so TaskID is copied only from a saved task; a new one
				// is handled by OnEntityAfterSave after it is saved.
				if(!_task.IsNew)
				{
					SyncFKFields(Relations.TaskEntityUsingTaskID, _task);
				}
			}
			// Passing null clears the task and marks it unfetched so a later read queries it
			// again.
			_alreadyFetchedTask = (relatedEntity != null);
		}

		/// <summary> Fetches the entity from the persistent storage. Fetch simply reads the entity into an EntityFields object. </summary>
		/// <param name="rowID">PK value for Union which data should be fetched into this Union object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateUnionDAO().FetchUnion(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			// Success is judged by the fields state rather than the DAO result; a missing row
			// leaves the state unfetched and returns false.
			if(this.Fields.State == EntityState.Fetched)
			{
				this.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static UnionRelations Relations
		{
			// A new relations object is created on each access; callers should not count on
			// getting the same instance.
			get { return new UnionRelations(); }
		}

		/// <summary> Gets the custom properties hashtable for this EntityType</summary>
		/// <value>Hashtable</value>
		public new static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Returns the custom properties hashtable for the entity type of this instance or one of it's subclasses on first level</summary>
		/// <value>Hashtable</value>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary> Gets the custom properties hashtable for the fields of this EntityType</summary>
		/// <value>Hashtable</value>
        public new static Hashtable FieldsCustomProperties
        {
            get
            {
                return _fieldsCustomProperties;
            }
        }

        /// <summary>Returns the custom properties hashtable for the fields of the entity type of this instance or one in its hierarchy</summary>
        /// <value>Hashtable</value>
        [Browsable(false)]
        public virtual Hashtable FieldsCustomPropertiesOfType
        {
            get
            {
				return FieldsCustomProperties;
            }
        }


		/// <summary> The RowID property of the Entity Union<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Union"."RowID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 RowID
		{
			get
			{ 
				object result = GetCurrentFieldValue((int)UnionFieldIndex.RowID);
				if (result == null)
				{
					// The column is not nullable, but the field is still null before a fetch or a
					// first assignment, so reading it then throws.
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				} 
				else 
				{
					return (System.Int32)result;
				}
			}
			set
			{
				// For a saved entity, assigning the same value is ignored so it is not marked
				// dirty and no change event fires; a new entity always takes the value.
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)UnionFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				// Events and DbUtils.OnChange fire only when the field actually took the new
				// value.
				if(SetNewFieldValue((int)UnionFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}


		/// <summary> The TaskID property of the Entity Union<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Union"."TaskID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 TaskID
		{
			get
			{ 
				object result = GetCurrentFieldValue((int)UnionFieldIndex.TaskID);
				if (result == null)
				{
					// TaskID reads as null on a new entity until it is set or synced from a saved
					// task.
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for TaskID because it is set to NULL.");
				} 
				else 
				{
					return (System.Int32)result;
				}
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)UnionFieldIndex.TaskID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)UnionFieldIndex.TaskID, value))
				{
					OnTaskIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}


		/// <summary> The DistinctInd property of the Entity Union<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Union"."DistinctInd".<br/>Table field type characteristics (type, precision, scale, length): BIT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Boolean DistinctInd
		{
			get
			{ 
				object result = GetCurrentFieldValue((int)UnionFieldIndex.DistinctInd);
				if (result == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for DistinctInd because it is set to NULL.");
				} 
				else 
				{
					return (System.Boolean)result;
				}
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)UnionFieldIndex.DistinctInd);
					if((currentValue != null) && ((System.Boolean)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)UnionFieldIndex.DistinctInd, value))
				{
					OnDistinctIndChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> Retrieves the related entity of type 'UnionItemEntity' using an unfiltered relation. If not fetched yet from the persistent storage, it will fetch them. The fetch is done using the current Transaction object, if set and this entity is part of a transaction.</summary>
		/// <returns>Collection of related entities</returns>
		public virtual LORBEFEN.CollectionClasses.UnionItemCollection UnionItem { get { return GetMultiUnionItem(false); } }

		/// <summary> Gets / sets a value indicating whether the Union entity should always fetch the UnionItem collection when fetched</summary>
		[Browsable(false)]
	    public bool AlwaysFetchUnionItem {
	        get { return this._alwaysFetchUnionItem; }
	        set { this._alwaysFetchUnionItem = value; }
	    }
		/// <summary> Retrieves the related entity of type 'UnionSourceEntity' using an unfiltered relation. If not fetched yet from the persistent storage, it will fetch them. The fetch is done using the current Transaction object, if set and this entity is part of a transaction.</summary>
		/// <returns>Collection of related entities</returns>
		public virtual LORBEFEN.CollectionClasses.UnionSourceCollection UnionSource { get { return GetMultiUnionSource(false); } }

		/// <summary> Gets / sets a value indicating whether the Union entity should always fetch the UnionSource collection when fetched</summary>
		[Browsable(false)]
	    public bool AlwaysFetchUnionSource {
	        get { return this._alwaysFetchUnionSource; }
	        set { this._alwaysFetchUnionSource = value; }
	    }
		/// <summary> Retrieves the related entity of type 'TaskEntity' , using the relations specified. If not fetched yet from the persistent storage, it will fetch them. The fetch is done using
		/// the current Transaction object, if set and if this entity is part of a transaction.</summary>
		/// <returns>Fetched entity of type 'TaskEntity'</returns>
		[Browsable(false)]
		public virtual LORBEFEN.EntityClasses.TaskEntity Task
		{
			get { return GetSingleTask(false); }
			set
			{
				// During deserialization the link is made directly, since the task's own
				// bookkeeping is being restored too.
				if(this.IsDeserializing)
				{
					SetupSyncTask(value);
				}
				else
				{
					// Otherwise the change goes through the task, which calls back into
					// SetRelatedEntity or UnsetRelatedEntity here, so both sides stay in step.
					if(value==null)
					{
						// Setting null when no task is linked does nothing.
						if(_task != null)
						{
							_task.UnsetRelatedEntity(this, "Union");
						}
					}
					else
					{
						((IEntity)value).SetRelatedEntity(this, "Union");
					}
				}
			}
		}

		/// <summary> Gets / sets a value indicating whether the Union entity should always fetch the Task single when fetched</summary>
		[Browsable(false)]
	    public bool AlwaysFetchTask {
	        get { return this._alwaysFetchTask; }
	        set { this._alwaysFetchTask = value; }
	    }

	}
}
