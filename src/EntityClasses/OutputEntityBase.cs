using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Runtime.Serialization;

using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.DaoClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Entity base class which represents the base class for the entity 'Output'.<br/><br/></summary>
	[Serializable]
	public abstract class OutputEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable
	{
		private LORBEFEN.CollectionClasses.TaskOutputCollection _taskOutputs;
		private bool  _alwaysFetchTaskOutputs, _alreadyFetchedTaskOutputs;
		private LORBEFEN.CollectionClasses.TaskCollection _inputToTasks;
		private bool  _alwaysFetchInputToTasks, _alreadyFetchedInputToTasks;
		private TaskEntity _task;
		private bool	_alwaysFetchTask, _alreadyFetchedTask;
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;

		#region Events
		public event System.EventHandler RowIDChanged;
		public event System.EventHandler TaskIDChanged;
		public event System.EventHandler NameChanged;
		public event System.EventHandler DescriptionChanged;
		#endregion

		/// <summary>
		/// Built once per type. Every instance and the static properties share these tables, so a
		/// change made through any of them is seen by all.
		/// </summary>
		static OutputEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public OutputEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new OutputEntityFactory());
		}
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Output which data should be fetched into this Output object</param>
		public OutputEntityBase(System.Int32 rowID) 
		{
			InitClassFetch(rowID, new OutputValidator(), new PropertyDescriptorFactory(), new OutputEntityFactory());
		}
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Output which data should be fetched into this Output object</param>
		/// <param name="validator">The custom validator object for this OutputEntity</param>
		public OutputEntityBase(System.Int32 rowID, OutputValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new OutputEntityFactory());
		}
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Output which data should be fetched into this Output object</param>
		/// <param name="validator">The custom validator object for this OutputEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The factory to use to create the IPropertyDescriptors for entity properties</param>
		/// <param name="entityFactoryToUse">The factory to use to create the entity collections of related entity collections</param>
		public OutputEntityBase(System.Int32 rowID, OutputValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The factory to use to create the IPropertyDescriptors for entity properties</param>
		/// <param name="entityFactoryToUse">The factory to use to create the entity collections of related entity collections</param>
		public OutputEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected OutputEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_taskOutputs = (LORBEFEN.CollectionClasses.TaskOutputCollection)info.GetValue("_taskOutputs", typeof(LORBEFEN.CollectionClasses.TaskOutputCollection));
			_alwaysFetchTaskOutputs = info.GetBoolean("_alwaysFetchTaskOutputs");
			_alreadyFetchedTaskOutputs = info.GetBoolean("_alreadyFetchedTaskOutputs");

			_inputToTasks = (LORBEFEN.CollectionClasses.TaskCollection)info.GetValue("_inputToTasks", typeof(LORBEFEN.CollectionClasses.TaskCollection));
			_alwaysFetchInputToTasks = info.GetBoolean("_alwaysFetchInputToTasks");
			_alreadyFetchedInputToTasks = info.GetBoolean("_alreadyFetchedInputToTasks");
			_task = (TaskEntity)info.GetValue("_task", typeof(TaskEntity));
			// The AfterSave handler is attached again to the deserialized task, so saving it still
			// copies its key into TaskID.
			if(_task!=null)
			{
				_task.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			_alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");

		}


		/// <summary> Reads the values of this object from the XML representation passed in.</summary>
		/// <param name="node">The XmlNode object that will be used to read the serialized values of this object</param>
		/// <remarks>Should only be called when this entity is already de-serialized (f.e. the Relations object is correctly read)</remarks>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			// some housekeeping like set the 'always fetch' / 'already fetched' flags on the sub collections.
			_alreadyFetchedTaskOutputs = (_taskOutputs.Count > 0);
			_alreadyFetchedInputToTasks = (_inputToTasks.Count > 0);
			_alreadyFetchedTask = (_task != null);

		}

		/// <summary>
		/// Saves the current state of this OutputEntity and all directly related entities, if there are any entities that have to be saved too based on their state.
		/// </summary>
		/// <param name="updateRestriction">Predicate expression used to create a where clause.</param>
		/// <param name="recurse">When set to true, all objects referenced by this object will be persisted as well, otherwise the save action will be limited to this very object only. If false, the object graph may end up in an inconsistent state. </param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>Saving recursively will as well save entities which have been previously deleted from the persistent storage (and are marked deleted), so avoid recursive saving in these circumstances.
		/// </remarks>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool _successful = false;
			ITransaction _toBeRolledBack = null;
			// When recursing outside any transaction, this call creates its own ReadCommitted
			// transaction and enlists this entity, so the whole graph saves or fails together. An
			// entity already in a transaction is left to the caller's commit or rollback.
			if(recurse && !this.ParticipatesInTransaction)
			{
				_toBeRolledBack = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				_toBeRolledBack.Add(this);
				// From here the flag means this call owns the transaction. Commit, rollback and
				// dispose below run only when it is true.
				_successful = true;
			}
			try
			{
				bool _result = base.Save(updateRestriction, recurse);
				if (_successful)
				{
					if(_result)
					{
						_toBeRolledBack.Commit();
					}
					else
					{
						_toBeRolledBack.Rollback();
					}
				}
				return _result;
			}
			catch
			{
				if (_successful)
				{
					_toBeRolledBack.Rollback();
				}
				// The exception is rethrown after the rollback, so callers see the original
				// failure rather than a false return.
				throw;
			}
			finally
			{
				if (_successful)
				{
					// Disposed only when created here, after either Commit or Rollback has run.
					_toBeRolledBack.Dispose();
				}
			}
		}
		#region Custom ISerializable members

		/// <summary>
		/// Serializes this object to the serialization info object passed
		/// </summary>
		/// <param name="info">Serialization info to serialize to</param>
		/// <param name="context">Serialization context to serialize to</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Key names here must match the ones read in the deserialization constructor. A
			// renamed or missing key makes GetValue or GetBoolean throw SerializationException on
			// load.
			info.AddValue("_taskOutputs", _taskOutputs);
			info.AddValue("_alwaysFetchTaskOutputs", _alwaysFetchTaskOutputs);
			info.AddValue("_alreadyFetchedTaskOutputs", _alreadyFetchedTaskOutputs);
			info.AddValue("_inputToTasks", _inputToTasks);
			info.AddValue("_alwaysFetchInputToTasks", _alwaysFetchInputToTasks);
			info.AddValue("_alreadyFetchedInputToTasks", _alreadyFetchedInputToTasks);
			info.AddValue("_task", _task);
			info.AddValue("_alwaysFetchTask", _alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", _alreadyFetchedTask);
			
			base.GetObjectData(info, context);
		}
		#endregion
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by data binding.</remarks>
		/// <param name="relatedEntity">Related entity to add to the InvolvedProperty collection, or to set to the Involved property.</param>
		/// <param name="fieldName">Name of the property to set or add to.</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Task":
					SetupSyncTask(relatedEntity);
					break;
				case "TaskOutputs":
					// The cast throws InvalidCastException for an entity of another type. Names
					// other than "Task" and "TaskOutputs" are ignored.
					_taskOutputs.Add((TaskOutputEntity)relatedEntity);
					break;
				default:
					break;
			}
			
		}
		
		/// <summary>Unsets the related entity property to the entity specified.</summary>
		/// <remarks>Used by data binding.</remarks>
		/// <param name="relatedEntity">Related entity to unset</param>
		/// <param name="fieldName">Name of the property to unset.</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Task":
					// Passes false, so the task is not signalled back.
					DesetupSyncTask(false);
					break;
				case "TaskOutputs":
					_taskOutputs.Remove((TaskOutputEntity)relatedEntity);
					break;
				default:
					break;
			}
			
		}
		
		/// <summary> Gets a list of all entities this entity instance depends on. Useful for making sure this entity is stored after the entities it depends on are already stored. </summary>
		/// <returns>ArrayList with IEntity objects</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// there are no dependencies in this entity 
			return toReturn;
		}
		/// <summary> Gets a list of all entities this entity instance is depending on. Useful for making sure the depending entities are stored after this entity is already stored. </summary>
		/// <returns>ArrayList with IEntity objects</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// The list is empty when no task is linked.
			if(_task!=null)
			{
				toReturn.Add(_task);
			}
			return toReturn;
		}

		/// <summary> Gets a list of all directly related entity collections to this entity instance. 
		/// These can be collections of entities which depend on this entity or entity collections with entities this entity depends on (Example: OrderEntity: depends on CustomerEntity, so it will return OrderDetails)</summary>
		/// <returns>ArrayList with IEntityCollection references</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			toReturn.Add(_taskOutputs);
			return toReturn;
		}

		/// <summary> Standard ToXml implementation which serializes this entity to Xml.</summary>
		/// <returns>Xml node with the serialized data of this entity object</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			return base.ToXml("OutputEntity");
		}

		/// <summary>Generic getHashCode implementation to get the same hashcode for two different objects but having the same PK values.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rowID">PK value for Output which data should be fetched into this Output object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary> Refetches the entity from the persistent storage using its current primary key value.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Uses the current RowID, so a NULL RowID throws ORMFieldIsNullException instead of
			// returning false.
			return Fetch(this.RowID);
		}
		#region Class Property Declarations
		/// <summary>Deletes this entity from the persistent storage using the passed Predicate.
		/// Deleting only succeeds when all the related entities which violate no referential constraints 
		/// do not exist in the persistent storage anymore. </summary>
		/// <param name="deleteRestriction">The IPredicate object which points to the parts of the query which make up the filter.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// Delete is refused, with no delete sent, while the TaskOutputs collection holds any
			// entries. Rows not yet loaded into it are fetched first.
			if(!this.UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateOutputDAO().DeleteOutput(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				// Base state is updated only after the DAO reports the row deleted. On false the
				// entity keeps its state.
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}



		/// <summary>Determines whether the value of the specified field is null</summary>
		public bool TestOriginalFieldValueForNull(OutputFieldIndex fieldIndex)
		{
			return ((IEntityFieldCore)Fields[(int)fieldIndex]).IsNull;
		}
		/// <summary>
		/// Sets all relations of the current entity to null.
		/// </summary>
		/// <returns>True if all disjunct relations were set to null, otherwise false.</returns>
		/// <remarks>Warning! This method will always set all relations to null, without
		/// any validation on whether this is allowed. Normally the
		/// EntityRelationCollection::SetRelatedEntities() should be used for this,
		/// which checks the entity state.</remarks>
		public bool UnsetRelatedEntities()
		{
			// A collection never fetched is loaded first. A non-empty one blocks the unset, and the
			// task link is left untouched.
			if(!this.IsNew)
			{
				GetMultiTaskOutputs(false);
			}
			if(this._taskOutputs.Count>0)
			{
				return false;
			}
			// Signals the task too, so it also drops this output.
			this.DesetupSyncTask(true);
			return true;
		}
		#endregion
		#region Custom Entity code

		public virtual LORBEFEN.CollectionClasses.TaskOutputCollection GetMultiTaskOutputs(bool forceFetch) 
		{
			if((!_alreadyFetchedTaskOutputs) || forceFetch || _alwaysFetchTaskOutputs)
			{
				// While serializing or deserializing, no query runs and the already-fetched flag
				// is left as it is. The current contents are returned.
				if(!IsSerializing && !IsDeserializing)
				{
					// Enlisting the collection makes the fetch run inside this entity's
					// transaction, so it sees rows written there that are not yet committed.
					if(this.ParticipatesInTransaction && !_taskOutputs.ParticipatesInTransaction)
					{
						this.Transaction.Add(_taskOutputs);
					}
					// Without forceFetch the clear is suppressed, so fetched rows are merged into
					// the collection and the entities already held are kept. With forceFetch the
					// collection is emptied first. The flag is reset right after, so later fetches
					// on the collection clear as normal.
					_taskOutputs.SuppressClearInGetMulti=!forceFetch;
					_taskOutputs.GetMultiManyToOne(this, null);
					_taskOutputs.SuppressClearInGetMulti=false;
					_alreadyFetchedTaskOutputs = true;
				}
			}
			return _taskOutputs;
		}

		public virtual LORBEFEN.CollectionClasses.TaskOutputCollection GetMultiTaskOutputs(bool forceFetch, IPredicateExpression filter) 
		{
			if((!_alreadyFetchedTaskOutputs) || forceFetch || _alwaysFetchTaskOutputs)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_taskOutputs.ParticipatesInTransaction)
					{
						this.Transaction.Add(_taskOutputs);
					}
					_taskOutputs.SuppressClearInGetMulti=!forceFetch;
					_taskOutputs.GetMultiManyToOne(this, null, filter);
					_taskOutputs.SuppressClearInGetMulti=false;
					_alreadyFetchedTaskOutputs = true;
				}
			}
			return _taskOutputs;
		}

		public virtual LORBEFEN.CollectionClasses.TaskOutputCollection GetMultiTaskOutputs(bool forceFetch, IEntityFactory entityFactoryToUse) 
		{
			if((!_alreadyFetchedTaskOutputs) || forceFetch || _alwaysFetchTaskOutputs)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_taskOutputs.ParticipatesInTransaction)
					{
						this.Transaction.Add(_taskOutputs);
					}
					_taskOutputs.SuppressClearInGetMulti=!forceFetch;
					// The factory set here stays on the collection for later fetches as well.
					_taskOutputs.EntityFactoryToUse = entityFactoryToUse;
					_taskOutputs.GetMultiManyToOne(this, null);
					_taskOutputs.SuppressClearInGetMulti=false;
					_alreadyFetchedTaskOutputs = true;
				}
			}
			return _taskOutputs;
		}

		public virtual LORBEFEN.CollectionClasses.TaskOutputCollection GetMultiTaskOutputs(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter) 
		{
			if((!_alreadyFetchedTaskOutputs) || forceFetch || _alwaysFetchTaskOutputs)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_taskOutputs.ParticipatesInTransaction)
					{
						this.Transaction.Add(_taskOutputs);
					}
					_taskOutputs.SuppressClearInGetMulti=!forceFetch;
					_taskOutputs.EntityFactoryToUse = entityFactoryToUse;
					_taskOutputs.GetMultiManyToOne(this, null, filter);
					_taskOutputs.SuppressClearInGetMulti=false;
					_alreadyFetchedTaskOutputs = true;
				}
			}
			return _taskOutputs;
		}

		/// <summary> Sets the collection parameters for the collection for 'TaskOutputs'. These settings will be taken into account
		/// when the property TaskOutputs is requested or GetMultiTaskOutputs is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the order in which the items are returned from the persistent storage. </param>
		public virtual void SetCollectionParametersTaskOutputs(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_taskOutputs.SortClauses=sortClauses;
			_taskOutputs.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		public virtual LORBEFEN.CollectionClasses.TaskCollection GetMultiInputToTasks(bool forceFetch) 
		{
			if((!_alreadyFetchedInputToTasks) || forceFetch || _alwaysFetchInputToTasks)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					_inputToTasks.SuppressClearInGetMulti=!forceFetch;
					_inputToTasks.GetMultiManyToManyUsingInputs(this);
					_inputToTasks.SuppressClearInGetMulti=false;
					_alreadyFetchedInputToTasks = true;
				}
			}
			return _inputToTasks;
		}

		public virtual LORBEFEN.CollectionClasses.TaskCollection GetMultiInputToTasks(bool forceFetch, IEntityFactory entityFactoryToUse) 
		{
			if((!_alreadyFetchedInputToTasks) || forceFetch || _alwaysFetchInputToTasks)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					_inputToTasks.SuppressClearInGetMulti=!forceFetch;
					_inputToTasks.EntityFactoryToUse = entityFactoryToUse;
					_inputToTasks.GetMultiManyToManyUsingInputs(this);
					_inputToTasks.SuppressClearInGetMulti=false;
					_alreadyFetchedInputToTasks = true;
				}
			}
			return _inputToTasks;
		}

		/// <summary> Sets the collection parameters for the collection for 'InputToTasks'. These settings will be taken into account
		/// when the property InputToTasks is requested or GetMultiInputToTasks is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the order in which the items are returned from the persistent storage. </param>
		public virtual void SetCollectionParametersInputToTasks(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_inputToTasks.SortClauses=sortClauses;
			_inputToTasks.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves the related entity of type 'TaskEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual TaskEntity GetSingleTask()
		{
			return GetSingleTask(false);
		}

		/// <summary> Retrieves the related entity of type 'TaskEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual TaskEntity GetSingleTask(bool forceFetch)
		{
			if( ( !_alreadyFetchedTask || forceFetch || _alwaysFetchTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				System.Int32 _taskID = 0;
				try
				{
					// The getter throws ORMFieldIsNullException when TaskID is NULL. Swallowing it
					// leaves 0, which is then treated like an unset foreign key.
					_taskID = this.TaskID;
				}
				catch
				{
				}
				// A TaskID of 0 counts as no task. Null is returned and _alreadyFetchedTask stays
				// false, so the next access tries again.
				if(_taskID == 0)
				{
					// the FK field it depends upon is NULL or not set, so return null.
					return null;
				}
				TaskEntity newEntity = new TaskEntity();
				newEntity.FetchUsingPK(this.TaskID);
				// A task equal to one already in TaskDAO.TaskInstances is reused, so outputs with
				// the same TaskID share one instance and see the same in-memory changes. In that
				// case the freshly fetched copy is dropped.
				int instanceID = TaskDAO.TaskInstances.IndexOf(newEntity);
				if(instanceID != -1)
				{
					this.Task = (TaskEntity)TaskDAO.TaskInstances[instanceID];
				}
				else
				{
					// fetch OK, now we have to check if the originally fetched entity was already in the pool. 
					// If so, we'll re-use that instance, otherwise we use the one we've just fetched.
					if(this.ParticipatesInTransaction)
					{
						// if there's a transaction involved, add this entity (or the fetched entity) to the transaction.
						this.Transaction.Add(newEntity);
					}
					// Assigning through the Task property rather than _task routes the link
					// through the task's SetRelatedEntity, so both sides of the relation are
					// updated.
					this.Task = newEntity;
					TaskDAO.TaskInstances.Add(newEntity);
				}

				_alreadyFetchedTask = true;
			}
			return _task;
		}


		protected virtual void OnRowIDChanged()
		{
			if( this.RowIDChanged != null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}

		protected virtual void OnTaskIDChanged()
		{
			if( this.TaskIDChanged != null)
			{
				TaskIDChanged(this, new System.EventArgs());
			}
		}

		protected virtual void OnNameChanged()
		{
			if( this.NameChanged != null)
			{
				NameChanged(this, new System.EventArgs());
			}
		}

		protected virtual void OnDescriptionChanged()
		{
			if( this.DescriptionChanged != null)
			{
				DescriptionChanged(this, new System.EventArgs());
			}
		}

		#endregion

		#region Custom Entity Event Handler Code
		/// <summary>Handles the event when entity has been saved.
		/// It will loop through all entities which are related to this instance in an EntitySynchronisation state, to sync the FK fields of these entities.</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			IEntity entityToSync = (IEntity)sender;
			// The sync entries are copied into a list first, so changes made to the sync
			// information while SyncFKFields runs cannot disturb the loop.
			ArrayList toDelete = new ArrayList(this.GetEntitySyncInformation(entityToSync).Values);
			for(int i=0;i<toDelete.Count;i++)
			{
				EntitySyncInfoSS entitySyncInfo = (EntitySyncInfoSS)toDelete[i];
				base.SyncFKFields(entitySyncInfo.Relation, entitySyncInfo.DataSupplyingEntity);
			}
		}
		#endregion


		/// <summary> Method called from the Save() methods to provide the DaoClass which has to execute the actual Insert action.</summary>
		/// <returns>True if succeeded, false otherwise. </returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateOutputDAO().AddOutput(this.Fields, this.Transaction);
		}
		
		/// <summary>Method called from the Save() methods to provide the DaoClass which has to execute the actual Save action.</summary>
		/// <returns>True if succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateOutputDAO().UpdateOutput(this.Fields, this.Transaction);
		}
		/// <summary>Method called from the Save() methods to provide the DaoClass which has to execute the Update if there's a change</summary>
		/// <remarks>Used for concurrency checks</remarks>
		/// <param name="updateRestriction">Predicate expression used to create a where clause.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateOutputDAO().UpdateOutput(this.Fields, this.Transaction, updateRestriction);
		}



		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			// The child collections get factories for their own element types. The
			// entityFactoryToUse parameter is not passed to them. The TaskOutputs collection is
			// tied to this entity as its "Output" side.
			_taskOutputs = new LORBEFEN.CollectionClasses.TaskOutputCollection(propertyDescriptorFactoryToUse, new TaskOutputEntityFactory());
			_taskOutputs.SetContainingEntityInfo(this, "Output");
			_alwaysFetchTaskOutputs = false;
			_alreadyFetchedTaskOutputs = false;
			_inputToTasks = new LORBEFEN.CollectionClasses.TaskCollection(propertyDescriptorFactoryToUse, new TaskEntityFactory());
			_alwaysFetchInputToTasks = false;
			_alreadyFetchedInputToTasks = false;
			_task = null;
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;

		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactory)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactory);
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.OutputEntity);
			base.IsNew=true;
			base.EntityFactoryToUse = entityFactory;
			// An empty entity always gets a new OutputValidator. Only the fetching constructors
			// accept a validator.
			base.Validator = new OutputValidator();

						}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();

			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("TaskID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
		}

		/// <summary>Initializes the class for loading an entity using a PK.</summary>
		private void InitClassFetch(System.Int32 rowID, IValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{ 		
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.OutputEntity);
			// A row that is not found leaves the entity new, so a later Save inserts instead of
			// updating. Fields are created before the fetch because Fetch fills them.
			base.IsNew = !Fetch(rowID);
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;

			
		}

		/// <summary> Removes the event synchronisation for entity 'Task'. </summary>
		private void DesetupSyncTask(bool signalRelatedEntity)
		{
			if(this._task!=null)
			{
				this._task.AfterSave-=new EventHandler(OnEntityAfterSave);
				// With true, the task is also told to drop this output from its "Outputs" side.
				if(signalRelatedEntity)
				{
					this._task.UnsetRelatedEntity(this, "Outputs");
				}
				base.UnsetEntitySyncInformation("Task", _task, Relations.TaskEntityUsingTaskID);
				_task=null;
			}
		}

		/// <summary> Sets the event synchronisation for entity 'Task'. Will unregister any event handler from the previous related Entity
		/// and register an event handler for the new related Entity</summary>
		private void SetupSyncTask(IEntity relatedEntity)
		{
			// The previous task's AfterSave handler is removed first. Otherwise a later save of
			// the old task would still copy its key into TaskID.
			DesetupSyncTask(true);
			if(relatedEntity!=null)
			{
				this._task = (TaskEntity)relatedEntity;
				this._task.AfterSave+=new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("Task", _task, Relations.TaskEntityUsingTaskID);
				// A task that already exists has its key copied into TaskID now. A new task has no
				// key yet, so the copy waits until its AfterSave event runs OnEntityAfterSave.
				if(!_task.IsNew)
				{
					base.SyncFKFields(Relations.TaskEntityUsingTaskID, _task);
				}
			}
			// Setting null clears the flag, so the next read of Task fetches by TaskID again.
			_alreadyFetchedTask = (relatedEntity!=null);
		}

		/// <summary> Fetches the entity using the passed primary key value.</summary>
		/// <returns>True if Fetch succeeded, false otherwise.</returns>
		/// <param name="rowID">PK value for Output which data should be fetched into this Output object</param>
		private bool Fetch(System.Int32 rowID)
		{ 
 			DAOFactory.CreateOutputDAO().FetchOutput(this.Fields, this.Transaction, rowID);

			// check if entity was fetched and signal result to caller
			bool wasSuccesful = false;
			// Only a Fetched state counts as success. On a miss, IsNew is left as it was.
			if(Fields.State == EntityState.Fetched)
			{
				this.IsNew = false;
				wasSuccesful = true;
			}
			return wasSuccesful;
		}


		/// <summary>Gets the Relations factory for relations from Output to other entities</summary>
		public static OutputRelations Relations { get { return new OutputRelations(); } }
				/// <summary>Returns a Hashtable with custom properties specific for this entity type. This hashtable is used for the mapping
		/// between a field in a resultset and a property of the entity. A property can be marked in the 'custom' designer, with which
		/// it's name and the fieldname in a resultset is specified.</summary>
		public static Hashtable CustomProperties 
		{ 
			get { return _customProperties;}
		}

		/// <summary>Returns the custom properties of this entity type.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>Returns a Hashtable with all custom properties specific for each field in this entity type. This hashtable is used when executing
		/// queries using predicate objects into DataTableEntities, so specific types can be used instead of the default object type when creating
		/// a DataTable for a query. A custom type for a field is specified in the 'custom' designer in the field properties (f.e. VARCHAR to string).</summary>
		public static Hashtable FieldsCustomProperties 
		{ 
			get {return _fieldsCustomProperties;}
		}

		/// <summary>Returns the custom properties of the fields of this entity type.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>The RowID property of the Entity Output<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Output.RowID"<br/>Primary key field</remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)OutputFieldIndex.RowID);
				if(fieldValue == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)fieldValue;
			}
			set
			{
				// On an existing entity, writing the current value returns early, with no change
				// event and no DbUtils.OnChange call. A new entity always passes the value on.
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)OutputFieldIndex.RowID);
					if(currentValue != null && (System.Int32)currentValue == value)
					{
						return;
					}
				}
				// Events fire only when SetNewFieldValue reports that the value was taken.
				if(SetNewFieldValue((int)OutputFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The TaskID property of the Entity Output<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Output.TaskID"</remarks>
		public virtual System.Int32 TaskID
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)OutputFieldIndex.TaskID);
				if(fieldValue == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for TaskID because it is set to NULL.");
				}
				return (System.Int32)fieldValue;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)OutputFieldIndex.TaskID);
					if(currentValue != null && (System.Int32)currentValue == value)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)OutputFieldIndex.TaskID, value))
				{
					OnTaskIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Name property of the Entity Output<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Output.Name"</remarks>
		public virtual System.String Name
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)OutputFieldIndex.Name);
				if(fieldValue == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
				}
				return (System.String)fieldValue;
			}
			set
			{
				// The cast gives null for a NULL field, and string == compares by value. So on an
				// existing entity, null replaced by null also returns early.
				if(!IsNew && (System.String)GetCurrentFieldValue((int)OutputFieldIndex.Name) == value)
				{
					return;
				}
				if(SetNewFieldValue((int)OutputFieldIndex.Name, value))
				{
					OnNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Description property of the Entity Output<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Output.Description"</remarks>
		public virtual System.String Description
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)OutputFieldIndex.Description);
				if(fieldValue == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Description because it is set to NULL.");
				}
				return (System.String)fieldValue;
			}
			set
			{
				if(!IsNew && (System.String)GetCurrentFieldValue((int)OutputFieldIndex.Description) == value)
				{
					return;
				}
				if(SetNewFieldValue((int)OutputFieldIndex.Description, value))
				{
					OnDescriptionChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Retrieves the related entity collection 'TaskOutputs', using a relation of type '1:n'</summary>
		public virtual LORBEFEN.CollectionClasses.TaskOutputCollection TaskOutputs
		{
			get	{ return GetMultiTaskOutputs(false); }
		}
		/// <summary>Gets / sets if the collection 'TaskOutputs' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchTaskOutputs { get { return _alwaysFetchTaskOutputs; } set	{ _alwaysFetchTaskOutputs = value; } }

		/// <summary>Retrieves the related entity collection 'InputToTasks', using a relation of type 'm:n'</summary>
		public virtual LORBEFEN.CollectionClasses.TaskCollection InputToTasks
		{
			get	{ return GetMultiInputToTasks(false); }
		}
		/// <summary>Gets / sets if the collection 'InputToTasks' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchInputToTasks { get { return _alwaysFetchInputToTasks; } set	{ _alwaysFetchInputToTasks = value; } }

		/// <summary>Retrieves the related entity of type 'TaskEntity', using a relation of type 'n:1'</summary>
		[Browsable(false)]
		public virtual TaskEntity Task
		{
			get	{ return GetSingleTask(false); }
			// Outside deserialization the change goes through the task's own SetRelatedEntity or
			// UnsetRelatedEntity with "Outputs", so the task's side and this reference change
			// together. During deserialization the link is wired directly. Setting null when no
			// task is linked does nothing.
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncTask(value);
				}
				else
				{
					if(value==null)
					{
						if(_task != null)
						{
							_task.UnsetRelatedEntity(this, "Outputs");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "Outputs");
					}
				}
			}
		}
		/// <summary>Gets / sets if the related entity 'Task' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchTask { get { return _alwaysFetchTask; } set	{ _alwaysFetchTask = value; } }
	}
}
