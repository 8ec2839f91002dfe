namespace LORBEFEN.EntityClasses
{
	#region Using directives

	using System;
	using System.Data;
	using System.Xml;
	using System.Runtime.Serialization;
	using System.Collections;

	using LORBEFEN;
	using LORBEFEN.HelperClasses;
	using LORBEFEN.FactoryClasses;
	using LORBEFEN.RelationClasses;
	using LORBEFEN.CollectionClasses;

	using SD.LLBLGen.Pro.ORMSupportClasses;

	#endregion


	/// <summary>
	/// Base class for the TaskAuditOptionsEntity class which represents the TaskAuditOptions table in the database.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class TaskAuditOptionsEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable
	{
		private TaskEntity _task;

		private bool _alwaysFetchTask;
		private bool _alreadyFetchedTask;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static LORBEFEN.RelationClasses.TaskAuditOptionsRelations Relations
		{
			get	{ return new LORBEFEN.RelationClasses.TaskAuditOptionsRelations(); }
		}

		/// <summary> Hashtable which stores the properties which are custom and which are defined in the .xml file.</summary>
		public static Hashtable CustomProperties
		{
			get	{ return _customProperties;}
		}

		/// <summary>The hashtable of custom properties defined per field in the .xml file.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return TaskAuditOptionsEntityBase.CustomProperties;}
		}

		/// <summary>Hashtable which stores the field related properties which are custom and which are defined in the .xml file.</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The hashtable of custom properties defined per field in the .xml file.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return TaskAuditOptionsEntityBase.FieldsCustomProperties;}
		}

		/// <summary>The RowID property of the Entity TaskAuditOptions<br/><br/></summary>
		/// <remarks>Mapped on  table field: "TaskAuditOptions"."RowID".<br/>Table field type characteristics (type, precision, scale, length): IDENTITY, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): false, true</remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				object value = GetCurrentFieldValue((int)TaskAuditOptionsFieldIndex.RowID);
				if (value==null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for " + ((TaskAuditOptionsFieldIndex)TaskAuditOptionsFieldIndex.RowID).ToString() + " because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set	
			{
				// For an existing entity, assigning the value it already holds returns early, so
				// no change event fires and the field is not marked changed; a new entity always
				// goes through to SetNewFieldValue.
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskAuditOptionsFieldIndex.RowID);
					object newValue = value;
					if (currentValue==null && newValue==null)
			{
						return;
					}
					if (currentValue!=null && newValue!=null && (System.Int32)newValue==(System.Int32)currentValue)
			{
						return;
					}
				}
				// Change events and DbUtils.OnChange fire only when SetNewFieldValue reports that
				// the value was accepted.
				if(SetNewFieldValue((int)TaskAuditOptionsFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The TaskID property of the Entity TaskAuditOptions<br/><br/></summary>
		/// <remarks>Mapped on  table field: "TaskAuditOptions"."TaskID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): false, false</remarks>
		public virtual System.Int32 TaskID
		{
			get
			{
				object value = GetCurrentFieldValue((int)TaskAuditOptionsFieldIndex.TaskID);
				if (value==null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for " + ((TaskAuditOptionsFieldIndex)TaskAuditOptionsFieldIndex.TaskID).ToString() + " because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set	
			{
				// Same early return as RowID: an existing entity ignores an assignment of its
				// current TaskID.
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskAuditOptionsFieldIndex.TaskID);
					object newValue = value;
					if (currentValue==null && newValue==null)
			{
						return;
					}
					if (currentValue!=null && newValue!=null && (System.Int32)newValue==(System.Int32)currentValue)
			{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskAuditOptionsFieldIndex.TaskID, value))
				{
					// Changing TaskID does not reset the cached task; the next GetSingleTask
					// without forceFetch may still return the previously loaded task.
					OnTaskIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The AuditOptions property of the Entity TaskAuditOptions<br/><br/></summary>
		/// <remarks>Mapped on  table field: "TaskAuditOptions"."AuditOptions".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): false, false</remarks>
		public virtual System.Int32 AuditOptions
		{
			get
			{
				object value = GetCurrentFieldValue((int)TaskAuditOptionsFieldIndex.AuditOptions);
				if (value==null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for " + ((TaskAuditOptionsFieldIndex)TaskAuditOptionsFieldIndex.AuditOptions).ToString() + " because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set	
			{
				// Same early return as RowID: an existing entity ignores an assignment of its
				// current AuditOptions value.
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskAuditOptionsFieldIndex.AuditOptions);
					object newValue = value;
					if (currentValue==null && newValue==null)
			{
						return;
					}
					if (currentValue!=null && newValue!=null && (System.Int32)newValue==(System.Int32)currentValue)
			{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskAuditOptionsFieldIndex.AuditOptions, value))
				{
					OnAuditOptionsChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets / sets related entity of type 'TaskEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual TaskEntity Task
		{
			get { return GetSingleTask(false); }
			set
			{
				// During deserialization the relation is wired directly, without going through the
				// task, because the related graph is still being rebuilt.
				if(this.IsDeserializing)
				{
					SetupSyncTask(value);
				}
				else
				{
					// Outside deserialization the change is routed through the task entity, which
					// in turn calls back into SetRelatedEntity or UnsetRelatedEntity on this
					// entity with "Task", so both sides stay in sync.
					if(value==null)
					{
						if(_task != null)
						{
							_task.UnsetRelatedEntity(this, "TaskAuditOptions");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "TaskAuditOptions");
					}
				}
			}
		}

		/// <summary> Gets / sets the lazy loading flag for Task. If the flag is set to true, lazy loading is ignored always. If the flag is set to false, the related entity property will not be fetched anymore unless the flag is set to true again or unless the entity is refetched.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchTask
		{
			get { return _alwaysFetchTask;}
			set	{ _alwaysFetchTask = value;}
		}

		#endregion
		
		#region Events
		/// <summary>Event which will be raised when the value of the RowID property of the Entity has been changed.</summary>
		public event System.EventHandler RowIDChanged;

		/// <summary>Event which will be raised when the value of the TaskID property of the Entity has been changed.</summary>
		public event System.EventHandler TaskIDChanged;

		/// <summary>Event which will be raised when the value of the AuditOptions property of the Entity has been changed.</summary>
		public event System.EventHandler AuditOptionsChanged;

		#endregion

		#region Static CachingBehavior property forwarders / definitions
		#endregion

		/// <summary>
		/// The static tables are built once per type and are shared by all instances.
		/// </summary>
		static TaskAuditOptionsEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public TaskAuditOptionsEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.TaskAuditOptionsEntityFactory());
		}


		/// <summary>CTor</summary> <param name="rowID">PK value for TaskAuditOptions which data should be fetched into this TaskAuditOptions object</param>
		public TaskAuditOptionsEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.TaskAuditOptionsValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.TaskAuditOptionsEntityFactory());
		}

		/// <summary>CTor. Only for framework usage. Framework API consumers please don't use</summary> 
		/// <param name="rowID">PK value for TaskAuditOptions which data should be fetched into this TaskAuditOptions object</param>
		/// <param name="validator">The custom validator object for this TaskAuditOptionsEntity</param>
		public TaskAuditOptionsEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.TaskAuditOptionsValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.TaskAuditOptionsEntityFactory());
		}

		/// <summary>CTor. Only for framework / designer usage. Framework API consumers please don't use.</summary> 
		/// <param name="rowID">PK value for TaskAuditOptions which data should be fetched into this TaskAuditOptions object</param>
		/// <param name="validator">The custom validator object for this TaskAuditOptionsEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory which has been chosen to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entities.</param>
		public TaskAuditOptionsEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.TaskAuditOptionsValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory which has been chosen to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entities.</param>
		public TaskAuditOptionsEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary> Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TaskAuditOptionsEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The task reference is restored from the stream and the AfterSave handler is
			// re-attached, because event subscriptions are not carried across serialization.
			_task = (TaskEntity)info.GetValue("_task", typeof(TaskEntity));
			if(_task!=null)
			{
				_task.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			_alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");
		}

		/// <summary>Reads the entity from the passed xml node and marks the related Task as fetched when it is set.</summary>
		/// <param name="node">The xml node to read the entity from.</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// __LLBLGENPRO_USER_CODE_REGION_START ReadXml
			_alreadyFetchedTask = (_task != null);
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary>Saves the entity using the update restriction specified. If the entity is new, it will be inserted into the database. If it's new and has related entities set like IEntity objects using a relation of type 1:1, or m:1 it will save those related entities as well as part of a single (unit) transaction. If the entity already exists in the database, it is updated instead.</summary>
		/// <remarks>In case the Entity derives from CommonEntityBase, changes to related entities on m:n or 1:m are not persisted. Persisting changes on these relations is done through the relationcollections.<br/><br/>
		/// Uses a dynamically created prefetch path based on all Hierarchical Fields set (if any) for self-referencing relation</remarks>
		/// <returns>True if succeeded, false otherwise and if no error occured.</returns>
		/// <param name="updateRestriction">Predicate expression with update restrictions.</param>
		/// <param name="recurse">When true, it will save all changed entities in the currently fetched entity graph instead of only this entity.
		/// If the currently fetched entity graph is marked as dirty due to changed entities, it will result in a save action for all entities
		/// with the IsDirty flag set. When false, only this entity is saved in the database.</param>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool	transactionBegunHere = false;
			Transaction	transaction	=	null;

			// A private transaction is opened only for a recursive save that is not already part
			// of a caller's transaction, so the whole graph is committed or rolled back as one
			// unit.
			if(recurse && !this.ParticipatesInTransaction)
			{
				transaction = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				transaction.Add(this);
				transactionBegunHere = true;
			}
			
			try
			{
				bool result = base.Save(updateRestriction, recurse);
				if (transactionBegunHere)
				{
					// The commit happens only for a transaction begun here; a caller-supplied
					// transaction is left for the caller to commit.
					if(result)
					{
						transaction.Commit();
					}
					else
					{
						transaction.Rollback();
					}
				}
				// __LLBLGENPRO_USER_CODE_REGION_START AfterSave

				// __LLBLGENPRO_USER_CODE_REGION_END
				return result;
			}
			catch
			{
				// Any failure rolls back the private transaction and rethrows the original
				// exception unchanged.
				if (transactionBegunHere)
				{
					transaction.Rollback();
				}
				throw;
			}
			finally
			{
				// The private transaction is disposed whether the save succeeded or failed.
				if (transactionBegunHere)
				{
					transaction.Dispose();
				}
			}
		}

		/// <summary>
		/// Gets the objectdata of this instance for serialization, it will also serialize all related entities which are directly related to this entity.
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The related task and both fetch flags are written before the base data so the
			// deserialization constructor can read them back by these exact names.
			info.AddValue("_task", _task);
			info.AddValue("_alwaysFetchTask", _alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", _alreadyFetchedTask);

			base.GetObjectData(info, context);

			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the related entity property</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Task":
					SetupSyncTask(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the related entity property</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Task":
					DesetupSyncTask(false);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity by one or more dependency routes. When one of the entities in that list is deleted,
		/// the passed entity has to be refetched.</summary>
		/// <returns>ArrayList with IEntity objects which have one or more depenedency routes to this entity.</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Gets a collection of related entities referenced by this entity which doesn't depend on this entity. When one the entities in this list
		/// is deleted, this entity doesn't have to be refetched.</summary>
		/// <returns>ArrayList with _IEntity objects</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// The task is reported as an independent related entity, so deleting it does not
			// require this entity to be refetched.
			if(_task!=null)
			{
				toReturn.Add(_task);
			}
			return toReturn;
		}

		/// <summary>Gets all related data objects, stored in member variables. Also objects nested one level deep are fetched.</summary>
		/// <returns>Arraylist with EntityCollection objects</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Generates an xml node containing all public member fields of this instance as well as all related entities, which are marked as referenced across the 1:n relationships (when the instance is of type TaskAuditOptionsEntity).</summary>
		/// <returns>The created XmlNode.</returns>
		[ Obsolete("ToXml is obsolete. use WriteXml instead.") ]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("TaskAuditOptionsEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Fetches the entity data using the primary key value passed in.</summary>
		/// <param name="rowID">PK value for TaskAuditOptions which data should be fetched into this TaskAuditOptions object</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>Refetches the entity data using its current primary key value.</summary>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Refetch reloads by the current RowID and throws ORMFieldIsNullException if RowID is
			// NULL.
			return Fetch(this.RowID);
		}

		/// <summary>Retrieves the related entity of type 'TaskEntity', using a relation of type 'm:1'.</summary>
		/// <returns>The related TaskEntity, or null if there is none.</returns>
		public virtual TaskEntity GetSingleTask()
		{
			return GetSingleTask(false);
		}

		/// <summary>Retrieves the related entities of type 'TaskEntity', using a relation of type 'm:1'. <br/><br/></summary>
		/// <param name="forceFetch">Set it to true to fetch the available data from the database, even when this object already has the referenced entity object available</param>
		/// <returns>The related TaskEntity, or null if there is none.</returns>
		/// <exception cref="ORMException">when a runtime error occured. This is the case when the retrieval failed.</exception>
		public virtual TaskEntity GetSingleTask(bool forceFetch)
		{
			// The related task is fetched when it was never loaded, when forceFetch is set, or
			// when AlwaysFetchTask is on; otherwise the cached _task is returned as is, including
			// null.
			if(!_alreadyFetchedTask || forceFetch || _alwaysFetchTask)
			{
				// No fetch happens while the entity is being serialized or deserialized, so in
				// that state the method returns whatever _task already holds.
				if(!IsSerializing && !IsDeserializing)
				{
					int TaskIDValue = 0;
					// Reading TaskID throws ORMFieldIsNullException when the field is NULL; that
					// exception is swallowed so a NULL foreign key is treated like 0 and yields no
					// task.
					try
					{
						TaskIDValue = this.TaskID;
					}
					catch
					{
					}

					// A TaskID of 0 is taken to mean there is no related task, so null is returned
					// without touching the database and _alreadyFetchedTask stays false, allowing
					// a later call to try again.
					if(TaskIDValue == 0)
					{
						return null;
					}
				
					// The task is always read from the database first and only then looked up in
					// the shared TaskDAO.TaskInstances list, so a cache hit still costs one fetch;
					// the cache decides which instance gets attached.
					TaskEntity newEntity = new TaskEntity();
					newEntity.FetchUsingPK(this.TaskID);
					int foundEntityInCache = LORBEFEN.DaoClasses.TaskDAO.TaskInstances.IndexOf(newEntity);
					// When an equal instance is already cached, that shared instance is attached
					// instead of the fresh one, so every entity pointing at the same task sees the
					// same object.
					if(foundEntityInCache != -1)
					{
						// found in cache, so will be used anyway, no problems that it's a new instance.
						this.Task = (TaskEntity)LORBEFEN.DaoClasses.TaskDAO.TaskInstances[foundEntityInCache];
					}
					else
					{
						// A newly cached task joins this entity's transaction so later saves of
						// the task run under the same unit of work.
						if(this.ParticipatesInTransaction)
						{
							this.Transaction.Add(newEntity);
						}
						this.Task = newEntity;
						// The new instance is added to the cache only after being attached, so the
						// next caller with the same TaskID will reuse it.
						LORBEFEN.DaoClasses.TaskDAO.TaskInstances.Add(newEntity);
					}
					// Marking the relation as fetched here stops lazy loading from repeating
					// unless forceFetch or AlwaysFetchTask is set.
					_alreadyFetchedTask = true;
				}
			}

			return _task;
		}

		/// <summary> Determines whether the entity's original value of a field of type System.Int32 is null.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field's original value is null.</param>
		/// <returns>True if the field's original value is null, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(TaskAuditOptionsFieldIndex fieldIndex)
		{
			return ((IEntityField)Fields[(int)fieldIndex]).IsNull;
		}

		/// <summary>Called when the value of the RowID property of the Entity has been changed.</summary> 
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged != null) 
			{
				RowIDChanged(this, new EventArgs());
			}
		}
		
		/// <summary>Called when the value of the TaskID property of the Entity has been changed.</summary> 
		protected virtual void OnTaskIDChanged()
		{
			if(TaskIDChanged != null) 
			{
				TaskIDChanged(this, new EventArgs());
			}
		}
		
		/// <summary>Called when the value of the AuditOptions property of the Entity has been changed.</summary> 
		protected virtual void OnAuditOptionsChanged()
		{
			if(AuditOptionsChanged != null) 
			{
				AuditOptionsChanged(this, new EventArgs());
			}
		}
		
		/// <summary>Performs the insert action of a new Entity to the persistent storage using a stored procedure. Will only insert if the Entity is new.</summary>
		/// <returns>True if successful, otherwise false.</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateTaskAuditOptionsDAO().AddTaskAuditOptions(this.Fields, this.Transaction);		
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage using a stored procedure. Will not update the entity if it is New.</summary>
		/// <returns>True if successful, otherwise false.</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateTaskAuditOptionsDAO().UpdateTaskAuditOptions(this.Fields, this.Transaction);		
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage using a stored procedure. The update action for the current
		/// Entity will succeed if the predicate expression supplied is validated as TRUE. Will not update the entity if it is New.</summary>
		/// <param name="updateRestriction">Predicate expression with update restrictions</param>
		/// <returns>True if successful, otherwise false.</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateTaskAuditOptionsDAO().UpdateTaskAuditOptions(this.Fields, this.Transaction, updateRestriction);
		}
		
		/// <summary>Performs the delete action of an existing Entity from the persistent storage using a stored procedure.</summary>
		/// <param name="deleteRestriction">Predicate expression with delete restrictions</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// In-memory links to the task are removed before the database delete; because
			// UnsetRelatedEntities always returns true, this early exit is never taken.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool deleteActionSucceeded = DAOFactory.CreateTaskAuditOptionsDAO().DeleteTaskAuditOptions(this.Fields, this.Transaction, deleteRestriction);			
			// The base delete bookkeeping runs only when the DAO reports the row was deleted, and
			// that DAO result is what the caller gets back.
			if(deleteActionSucceeded)
			{
				base.Delete(deleteRestriction);
			}
			return deleteActionSucceeded;
		}

		/// <summary>Performs the remove of all entity relations in memory which should be considered cascades using the RI
		/// as defined on the database by calling EntityBase.UnsetRelatedEntity for all cascading entities.</summary>
		public bool UnsetRelatedEntities()
		{
			// Passing true tells the task to remove this entity as well, so neither side keeps a
			// reference after the delete.
			DesetupSyncTask(true);
			return true;
		}
	
	
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END

			// Fields
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.TaskAuditOptionsEntity);


			// An empty entity is new, so its first Save inserts a row.
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			this.Validator = new LORBEFEN.ValidatorClasses.TaskAuditOptionsValidator();
		}

		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("TaskID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("AuditOptions", fieldHashtable);
		}
		
		/// <summary>Initializes the class for loading an existing Entity.</summary>
		/// <param name="rowID">PK value for TaskAuditOptions which data should be fetched into this TaskAuditOptions object</param>
		/// <param name="validator">The custom validator object for this TaskAuditOptionsEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.TaskAuditOptionsValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END

			// Fields
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.TaskAuditOptionsEntity);

			// If no row is found for rowID the entity stays new, so a later Save inserts a row
			// instead of updating one.
			if(Fetch(rowID))
			{
				base.IsNew = false;
			}
			else
			{
				base.IsNew = true;
			}
			
			this.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}
		
		/// <summary>Initializes the class members</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_task = null;
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>
		/// When signalRelatedEntity is true the task is also told to drop this entity;
		/// UnsetRelatedEntity passes false because the task started that call and must not be
		/// signalled back.
		/// </summary>
		private void DesetupSyncTask(bool signalRelatedEntity)
		{
			if(_task!=null)
			{
				_task.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_task.UnsetRelatedEntity(this, "TaskAuditOptions");
				}
				base.UnsetEntitySyncInformation("Task", _task, TaskAuditOptionsEntityBase.Relations.TaskEntityUsingTaskID);
				_task = null;
			}
		}


		/// <summary>Will setup internal event receivers to be in-sync with the PK/FK fields of the related entity.</summary>
		/// <remarks>This method will unassign event receivers, previously set with SetupSyncTask, and re-assign new event handlers for the FK fields to PK fields for the newly
		/// set entity as well.</remarks>
		private void SetupSyncTask(IEntity relatedEntity)
		{
			// Any previous task is detached first, including its AfterSave handler, so a
			// re-assignment never leaves two handlers or a stale sync entry behind.
			DesetupSyncTask(true);
			if(relatedEntity!=null)
			{
				_task = (TaskEntity)relatedEntity;
				_task.AfterSave += new EventHandler(OnEntityAfterSave);
				
				base.SetEntitySyncInformation("Task", _task, TaskAuditOptionsEntityBase.Relations.TaskEntityUsingTaskID);
				// The foreign key is copied from the task only when the task already exists in the
				// database; a new task has no key yet, and OnEntityAfterSave copies it once the
				// task is saved.
				if(!_task.IsNew)
				{
					base.SyncFKFields(TaskAuditOptionsEntityBase.Relations.TaskEntityUsingTaskID, _task);
				}
			}
			// Assigning null counts as not fetched, so the next GetSingleTask call may load the
			// task again from TaskID.
			_alreadyFetchedTask = (relatedEntity!=null);
		}

		/// <summary>Handles setting up the sync parties when entities are saved.</summary>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			IEntity suppliedEntity = (IEntity)sender;
			// The sync entries are copied into a new list before looping, so changes to the
			// underlying collection during syncing do not disturb the loop.
			ArrayList elements = new ArrayList(base.GetEntitySyncInformation(suppliedEntity).Values);
			for(int i = 0; i < elements.Count; i++)
			{
				EntitySyncInfoSS e2 = (EntitySyncInfoSS)elements[i];
				base.SyncFKFields(e2.Relation, e2.DataSupplyingEntity);
			}
		}

		/// <summary> Fetches the entity from the persistent storage using a stored procedure.</summary>
		/// <param name="rowID">PK value for TaskAuditOptions which data should be fetched into this TaskAuditOptions object</param>
		/// <returns>True if the Fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START CustomFetchMethod
			// __LLBLGENPRO_USER_CODE_REGION_END
			DAOFactory.CreateTaskAuditOptionsDAO().FetchTaskAuditOptions(this.Fields, this.Transaction, rowID);
			bool wasSuccesful = false;
			// Success is judged by the fields reaching the Fetched state rather than by a DAO
			// return value.
			if(this.Fields.State == EntityState.Fetched)
			{
				base.IsNew = false;
				wasSuccesful = true;
			}
			return wasSuccesful;
		}

        #region Class Member Declarations
        #endregion

    #region Custom TaskAuditOptionsEntityBase Code

    // __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
    // __LLBLGENPRO_USER_CODE_REGION_END

    #endregion
	}
}
