using System;
using System.Collections;
using System.Xml;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Reflection;

using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.EntityClasses;


namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the TaskOutputEntity class.</summary>
	[Serializable]
	public abstract class TaskOutputEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private OutputEntity _output;
		private bool	_alwaysFetchOutput, _alreadyFetchedOutput;
		private TaskEntity _task;
		private bool	_alwaysFetchTask, _alreadyFetchedTask;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;

		#endregion
	
		#region Events

		/// <summary> The RowIDChanged event handler.</summary>
		public event System.EventHandler RowIDChanged;
		/// <summary> The TaskIDChanged event handler.</summary>
		public event System.EventHandler TaskIDChanged;
		/// <summary> The OutputIDChanged event handler.</summary>
		public event System.EventHandler OutputIDChanged;
		#endregion
		
		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of
		/// this entity class or a derived class is constructed. </summary>
		static TaskOutputEntityBase()
		{
			SetupCustomPropertyHashtables();
		}
		

		/// <summary> CTor</summary>
		public TaskOutputEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new TaskOutputEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for TaskOutput which data should be fetched into this TaskOutput object</param>
		public TaskOutputEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new TaskOutputValidator(), new PropertyDescriptorFactory(), new TaskOutputEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for TaskOutput which data should be fetched into this TaskOutput object</param>
		/// <param name="validator">The custom validator object for this TaskOutputEntity</param>
		public TaskOutputEntityBase(System.Int32 rowID, TaskOutputValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new TaskOutputEntityFactory());
		}
		
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for TaskOutput which data should be fetched into this TaskOutput object</param>
		/// <param name="validator">The custom validator object for this TaskOutputEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public TaskOutputEntityBase(System.Int32 rowID, TaskOutputValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
	
		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public TaskOutputEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TaskOutputEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Deserialization restores the related references directly and reattaches the
			// AfterSave handlers, because event handlers are not serialized by GetObjectData.
			_output = (OutputEntity)info.GetValue("_output", typeof(OutputEntity));
			if(_output!=null)
			{
				_output.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchOutput = info.GetBoolean("_alwaysFetchOutput");
			_alreadyFetchedOutput = info.GetBoolean("_alreadyFetchedOutput");

			_task = (TaskEntity)info.GetValue("_task", typeof(TaskEntity));
			if(_task!=null)
			{
				_task.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			_alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");
		}
		
		/// <summary>Reads this entity from the XML node passed in and marks the relations as fetched when the related entities are present.</summary>
		public override void ReadXml(XmlNode node)
		{
			// After reading XML, a relation counts as fetched only when its related entity was
			// present in the XML, so a missing one is lazily loaded later.
			base.ReadXml(node);
			this._alreadyFetchedOutput = (_output != null);
			this._alreadyFetchedTask = (_task != null);
		}
		
		/// <summary>Saves the current TaskOutput.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved into the persistent storage. Can be null. Needs to be a SingleContainerPredicateExpression instance. If specified the save operation will be refused if the update restriction fails. Within that expression, use TaskOutputFieldIndex elements to indicate fields of the TaskOutput entity</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this TaskOutput, false if only the newly associated entities themselves are to be saved.</param>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool saveWithinSaveAction = false;
			Transaction transactionForSave = null;
			// A private transaction is opened only for recursive saves that are not already
			// enlisted, so related entities and this one commit or roll back together.
			if(recurse && !base.ParticipatesInTransaction)
			{
				transactionForSave = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				transactionForSave.Add(this);
				saveWithinSaveAction = true;
			}
			try
			{
				bool toReturn;
				// If base.Save throws, the catch rolls back the private transaction and rethrows;
				// finally always disposes it, whether the save succeeded or not.
				toReturn = base.Save(updateRestriction, recurse);
				
				if(saveWithinSaveAction)
				{
					if(toReturn)
					{
						transactionForSave.Commit();
					}
					else
					{
						transactionForSave.Rollback();
					}
				}
				return toReturn;
			}
			catch
			{
				if(saveWithinSaveAction)
				{
					transactionForSave.Rollback();
				}
				throw;
			}
			finally
			{
				if(saveWithinSaveAction)
				{
					transactionForSave.Dispose();
					transactionForSave = null;
				}
			}
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The keys written here must match those read in the deserialization constructor
			// exactly, or the related entities and flags come back as defaults.
			info.AddValue("_output", _output);
			info.AddValue("_alwaysFetchOutput", _alwaysFetchOutput);
			info.AddValue("_alreadyFetchedOutput", _alreadyFetchedOutput);
			info.AddValue("_task", _task);
			info.AddValue("_alwaysFetchTask", _alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", _alreadyFetchedTask);
			base.GetObjectData(info, context);
		}

		/// <summary>Gets the custom properties for this entity type.</summary>
		/// <remarks>Only available in the compiled version. In the framework version this property always returns an empty hashtable.<br/><br/>
		/// Will return the static hashtable with custom properties specified for this entity in the project. The hashtable returned is
		/// hierarchical, which means that if a property is specified for a field, it's returned inside the collection stored for that field
		/// with as key the name of the custom property, and as value the value of the custom property. If a custom property is specified for the entity,
		/// the hashtable collection for that property is found as value in the hashtable with as key '[Entity]'. Custom properties are specified
		/// in the project / templates. If no custom properties are specified an empty collection is returned. </remarks>
		public static Hashtable CustomProperties {get { return _customProperties;}}
		/// <summary>Gets the custom properties for the fields of this entity type.</summary>
		/// <remarks>Only available in the full version. In the framework version this property always returns an empty hashtable.<br/><br/>
		/// Will return the static hashtable with custom properties for the fields specified for this entity in the project. The hashtable returned is
		/// hierarchical, which means that for all fields which have custom properties specified, the fieldname is found in the returned hashtable
		/// as a key. The value stored have this key is a hashtable with the custom properties for that field, with as key the name of the custom
		/// property, and as value the value of the custom property. If no custom properties are specified an empty collection is returned. </remarks>
		public static Hashtable FieldsCustomProperties {get { return _fieldsCustomProperties;}}
		
        /// <summary> Gets the custom properties hashtable of this entity instance. Only available in the compiled version. In the framework version
		/// this property will always return an empty hashtable</summary>
		/// <remarks>The hashtable returned is the one found in CustomProperties, but cloned for the instance. It contains per fieldname a hashtable
		/// of custom properties as well as the custom properties found in the mentioned hashtable for this specific entity type.</remarks>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType { get { return CustomProperties;} }
		/// <summary> Gets the custom properties hashtable of the fields of this entity instance. Only available in the compiled version. 
        /// In the framework version this property will always return an empty hashtable </summary>
		/// <remarks>The hashtable returned is the one found in FieldsCustomProperties, but cloned for the instance. It contains per fieldname a hashtable
		/// of custom properties.</remarks>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType { get { return FieldsCustomProperties;} }

		/// <summary> The RowID property of the Entity TaskOutput<br/><br/></summary>
		/// <remarks>Mapped on  table field: "TaskOutput"."RowID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)TaskOutputFieldIndex.RowID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				// For a new entity the equality shortcut is skipped, so every assignment goes
				// through SetNewFieldValue; for a fetched entity an unchanged value raises no
				// event.
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskOutputFieldIndex.RowID);
					object newValue = value;		
					if(currentValue == null && newValue == null)
					{
						// don't have to do anything, this property is already set to null.  
						return;
					}
					else if(currentValue != null && newValue != null)
					{
						// do they equal?
						if ((int)newValue == (int)currentValue)
						{
							// don't have to do anything, this property is already set to the new value we received.
							return;
						}
					}
				}
				// The change event and DbUtils.OnChange fire only when SetNewFieldValue reports
				// that the stored value actually changed.
				if (SetNewFieldValue((int)TaskOutputFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
 			}
		}

		/// <summary> The TaskID property of the Entity TaskOutput<br/><br/></summary>
		/// <remarks>Mapped on  table field: "TaskOutput"."TaskID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 TaskID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)TaskOutputFieldIndex.TaskID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for TaskID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskOutputFieldIndex.TaskID);
					object newValue = value;		
					if(currentValue == null && newValue == null)
					{
						// don't have to do anything, this property is already set to null.  
						return;
					}
					else if(currentValue != null && newValue != null)
					{
						// do they equal?
						if ((int)newValue == (int)currentValue)
						{
							// don't have to do anything, this property is already set to the new value we received.
							return;
						}
					}
				}
				if (SetNewFieldValue((int)TaskOutputFieldIndex.TaskID, value))
				{
					OnTaskIDChanged();
					DbUtils.OnChange();
				}
 			}
		}

		/// <summary> The OutputID property of the Entity TaskOutput<br/><br/></summary>
		/// <remarks>Mapped on  table field: "TaskOutput"."OutputID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 OutputID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)TaskOutputFieldIndex.OutputID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for OutputID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskOutputFieldIndex.OutputID);
					object newValue = value;		
					if(currentValue == null && newValue == null)
					{
						// don't have to do anything, this property is already set to null.  
						return;
					}
					else if(currentValue != null && newValue != null)
					{
						// do they equal?
						if ((int)newValue == (int)currentValue)
						{
							// don't have to do anything, this property is already set to the new value we received.
							return;
						}
					}
				}
				if (SetNewFieldValue((int)TaskOutputFieldIndex.OutputID, value))
				{
					OnOutputIDChanged();
					DbUtils.OnChange();
				}
 			}
		}
		
		/// <summary> Retrieves the related entity of type 'OutputEntity'.</summary>
		/// <returns>A fetched entity of type 'OutputEntity' which is related to this entity.</returns>
		[Browsable(false)]
		public virtual OutputEntity Output
		{
			get { return GetSingleOutput(false); }
			set
			{
				// While deserializing, sync is set up locally only; the related entity is not
				// signalled, because its own graph may still be rebuilding.
				if(this.IsDeserializing)
				{
					SetupSyncOutput(value);
				}
				else
				{
					// Setting null asks the current Output to drop this link, which calls back
					// into UnsetRelatedEntity here to clear _output; with no current Output it
					// does nothing.
					if(value==null)
					{
						if(_output != null)
						{
							_output.UnsetRelatedEntity(this, "TaskOutputs");
						}
					}
					else
					{
						// The related Output adds this entity under "TaskOutputs" and calls back
						// with "Output", which ends in SetupSyncOutput.
						value.SetRelatedEntity(this, "TaskOutputs");
					}
				}
			}
		}
		/// <summary> Gets / sets the flag to always refetch the related entity of type 'OutputEntity' when it is requested.</summary>
		[Browsable(false)]
		public bool AlwaysFetchOutput
		{
			get { return _alwaysFetchOutput; }
			set	{ _alwaysFetchOutput = value; }
		}
		/// <summary> Retrieves the related entity of type 'TaskEntity'.</summary>
		/// <returns>A fetched entity of type 'TaskEntity' which is related to this entity.</returns>
		[Browsable(false)]
		public virtual TaskEntity Task
		{
			get { return GetSingleTask(false); }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncTask(value);
				}
				else
				{
					if(value==null)
					{
						if(_task != null)
						{
							_task.UnsetRelatedEntity(this, "TaskOutputs");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "TaskOutputs");
					}
				}
			}
		}
		/// <summary> Gets / sets the flag to always refetch the related entity of type 'TaskEntity' when it is requested.</summary>
		[Browsable(false)]
		public bool AlwaysFetchTask
		{
			get { return _alwaysFetchTask; }
			set	{ _alwaysFetchTask = value; }
		}

		/// <summary>Sets the related entity property to a new entity, of the type specified by relatedEntity parameter. This method looks up the relation property based on the mappings
		/// in the FieldInfo objects. Additionally it sets the sync info for this property.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName"></param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Field names that are not recognised are ignored without error.
			switch(fieldName)
			{
				case "Output":
					SetupSyncOutput(relatedEntity);
					break;
				case "Task":
					SetupSyncTask(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property of which the name is specified in the parameter and will disconnect itself from the related entity and the related entity from itself, depending on the type of the relation.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName"></param>
        public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Output":
					DesetupSyncOutput(false);
					break;
				case "Task":
					DesetupSyncTask(false);
					break;
				default:
					break;
			}
		}
		
		/// <summary> Gets all related data objects which depend on this entity. This entity has none, so an empty ArrayList is returned. </summary>
		/// <returns>ArrayList with all related entities available.</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			
			return toReturn;
		}
		
		/// <summary> Gets all fetched related entities this entity depends on: the related Output and Task entities, when set. </summary>
		/// <returns>ArrayList with all related entities this entity depends on.</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			if(_output!=null)
			{
				toReturn.Add(_output);
			}
			if(_task!=null)
			{
				toReturn.Add(_task);
			}
			return toReturn;
		}
		
		/// <summary> Gets all member entity collections of this entity. This entity has none, so an empty ArrayList is returned.</summary>
		/// <returns>An empty ArrayList instance</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		/// <returns>XmlNode with the entity data.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("TaskOutputEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		/// <summary> Gets the related entity of type 'OutputEntity', using the relations specified.</summary>
		/// <returns>The fetched or empty related entity of type 'OutputEntity' which is related to this entity.</returns>
		public virtual OutputEntity GetSingleOutput()
		{
			return GetSingleOutput(false);
		}
			
		/// <summary> Gets the related entity of type 'OutputEntity', using the relations specified, and optionally re-fetches the entity.</summary>
		/// <param name="forceFetch">When true, the related entity is always refetched directly from the database.</param>
		/// <returns>The fetched or empty related entity of type 'OutputEntity' which is related to this entity.</returns>
		public virtual OutputEntity GetSingleOutput(bool forceFetch)
		{
			// The related Output is loaded when it was never fetched, when the caller forces it,
			// or when AlwaysFetchOutput is set; otherwise the cached _output is returned, which
			// may be null.
			if(!_alreadyFetchedOutput || (forceFetch || _alwaysFetchOutput))
			{
				// No fetching happens while this entity is being serialized or deserialized, so
				// the cached reference is returned as it stands during those phases.
				if(!IsSerializing && !IsDeserializing)
				{
					int idToSet=0;
					// Reading OutputID throws ORMFieldIsNullException when the field is NULL; the
					// exception is swallowed so a NULL foreign key is treated like zero and yields
					// null.
					try
					{
						idToSet = OutputID;
					}
					catch
					{
					}
					// An id of zero is taken to mean no related Output, so no database round trip
					// is made and the cached reference is left unchanged.
					if(idToSet == 0)
					{
						return null;
					}
					
					OutputEntity newEntity = new OutputEntity();
	
					// fetch the entity from the persistent storage.
					newEntity.FetchUsingPK(OutputID);
	
					// store in the correct variable, and look up in memory list to make it persistent-in-memory
					int indexOfInMemoryInstance = OutputDAO.OutputInstances.IndexOf(newEntity);
					if(indexOfInMemoryInstance != -1)
					{
						// Assigning through the Output property, rather than the field, lets the
						// related entity call back into SetRelatedEntity, which wires up the sync
						// information and the AfterSave handler.
						Output = OutputDAO.OutputInstances[indexOfInMemoryInstance];
					}
					else
					{
						// A newly loaded Output joins this entity's transaction so that any later
						// save of it runs inside the same unit of work.
						if(this.ParticipatesInTransaction)
						{
							// this entity is enlisted in a transaction: we have to add the FK target entity to the in-transaction
							// list.
							Transaction.Add(newEntity);
						}
						Output = newEntity;
						OutputDAO.OutputInstances.Add(newEntity);
					}
						
					// The flag is set only after a real load attempt, so an early return on a zero
					// id leaves it unset and the next call tries again.
					_alreadyFetchedOutput = true;					
				}
			}
			return _output;
		}

		/// <summary> Gets the related entity of type 'TaskEntity', using the relations specified.</summary>
		/// <returns>The fetched or empty related entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual TaskEntity GetSingleTask()
		{
			return GetSingleTask(false);
		}
			
		/// <summary> Gets the related entity of type 'TaskEntity', using the relations specified, and optionally re-fetches the entity.</summary>
		/// <param name="forceFetch">When true, the related entity is always refetched directly from the database.</param>
		/// <returns>The fetched or empty related entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual TaskEntity GetSingleTask(bool forceFetch)
		{
			// Same rules as GetSingleOutput: load when never fetched, when forced, or when
			// AlwaysFetchTask is set; otherwise return the cached _task, which may be null.
			if(!_alreadyFetchedTask || (forceFetch || _alwaysFetchTask))
			{
				if(!IsSerializing && !IsDeserializing)
				{
					int idToSet=0;
					// A NULL TaskID throws on read; it is swallowed so that it behaves like zero
					// and the method returns null.
					try
					{
						idToSet = TaskID;
					}
					catch
					{
					}
					if(idToSet == 0)
					{
						return null;
					}
					
					TaskEntity newEntity = new TaskEntity();
	
					// fetch the entity from the persistent storage.
					newEntity.FetchUsingPK(TaskID);
	
					// store in the correct variable, and look up in memory list to make it persistent-in-memory
					int indexOfInMemoryInstance = TaskDAO.TaskInstances.IndexOf(newEntity);
					if(indexOfInMemoryInstance != -1)
					{
						// Setting through the Task property routes through the related entity's
						// SetRelatedEntity, which in turn wires sync information here.
						Task = TaskDAO.TaskInstances[indexOfInMemoryInstance];
					}
					else
					{
						if(this.ParticipatesInTransaction)
						{
							// this entity is enlisted in a transaction: we have to add the FK target entity to the in-transaction
							// list.
							Transaction.Add(newEntity);
						}
						Task = newEntity;
						TaskDAO.TaskInstances.Add(newEntity);
					}
						
					_alreadyFetchedTask = true;					
				}
			}
			return _task;
		}

		/// <summary>Disconnects all related entities from this entity instance, breaking the relationship. Used by cascading deletes</summary>
		/// <returns>True if all disconnects are succeeded, otherwise false.</returns>
		public bool UnsetRelatedEntities()
		{
			DesetupSyncOutput(true);
			DesetupSyncTask(true);
			return true;	
		}

		/// <summary>Deletes itself from the persistent storage. </summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this TaskOutput. Needs to be a SingleContainerPredicateExpression. Affected tables are TaskOutput. </param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// Related entities are detached before the row is deleted, so neither Output nor Task
			// keeps a reference to a deleted link.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateTaskOutputDAO().DeleteTaskOutput(this.Fields, this.Transaction, deleteRestriction);
			// The in-memory delete in the base class runs only after the database delete has
			// succeeded.
			if(toReturn)
			{
				// remove it from memory if it was successfully deleted
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}
				
		/// <summary> Determines whether the field represented by the fieldIndex value is null</summary>
		/// <param name="fieldIndex">The fieldIndex.</param>
		/// <returns>
		/// 	<br>True, if the field's value is null in the database. Unsaved changes are not taken into account</br>
		/// 	<br>False, if the field's value is not null in the database. Unsaved changes are not taken into account</br>
		/// 	<br>Otherwise undefined.</br>
		/// </returns>
		public bool TestOriginalFieldValueForNull(TaskOutputFieldIndex fieldIndex)
		{
			// The value is read from the Fields collection without looking at any pending change.
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the TaskIDChanged event.</summary>
		protected virtual void OnTaskIDChanged()
		{
			if(TaskIDChanged != null)
			{
				TaskIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the OutputIDChanged event.</summary>
		protected virtual void OnOutputIDChanged()
		{
			if(OutputIDChanged != null)
			{
				OutputIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Synchronizes the FK fields with the related entity after that entity has been saved.</summary>
		/// <param name="sender">The saved related entity.</param>
		/// <param name="e"></param>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			IEntity savedEntity = (IEntity)sender;
			// The sync information is copied into a new list before looping, so FK syncing cannot
			// disturb the collection being walked.
			ArrayList syncInfos = new ArrayList(base.GetEntitySyncInformation(savedEntity).Values);
			for(int i = 0; i < syncInfos.Count; i++)
			{
				EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)syncInfos[i];
				base.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}

		/// <summary> Inserts this entity into the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise.</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateTaskOutputDAO().AddTaskOutput(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateTaskOutputDAO().UpdateTaskOutput(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		/// <param name="updateRestriction">The update restriction to check before the update.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateTaskOutputDAO().UpdateTaskOutput(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskOutputEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new TaskOutputValidator();
		}
		
		#region Custom Property Hashtable Setup
        /// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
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
			_fieldsCustomProperties.Add("OutputID", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		/// <param name="rowID">PK value for TaskOutput which data should be fetched into this TaskOutput object</param>
		/// <param name="validator">The validator object for this TaskOutputEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassFetch(System.Int32 rowID, TaskOutputValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskOutputEntity);
			bool wasSuccesful = Fetch(rowID);
			// If the fetch finds no row, the entity stays marked as new, so a later Save inserts
			// it rather than updating it.
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}
		
		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_output = null;
			_alwaysFetchOutput = false;
			_alreadyFetchedOutput = false;
			_task = null;
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;
			
		}



		/// <summary> Removes the sync logic for member _output</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncOutput(bool signalRelatedEntity)
		{
			if(_output!=null)
			{
				// The handler is detached before the reference is cleared; otherwise a saved
				// Output would still push its key into this entity after it had been unlinked.
				_output.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_output.UnsetRelatedEntity(this, "TaskOutputs");
				}
				base.UnsetEntitySyncInformation("Output", _output, TaskOutputEntityBase.Relations.OutputEntityUsingOutputID);
				_output = null;
			}
		}

		/// <summary> setups the sync logic for member _output</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncOutput(IEntity relatedEntity)
		{
			// Any previous Output is unlinked and signalled first, so this entity is never
			// registered under two Outputs.
			DesetupSyncOutput(true);
			if(relatedEntity!=null)
			{
				_output = (OutputEntity)relatedEntity;
				base.SetEntitySyncInformation("Output", _output, TaskOutputEntityBase.Relations.OutputEntityUsingOutputID);
				_output.AfterSave += new EventHandler(OnEntityAfterSave);

				// if this is the relation which maps fields of the related entity (pk) into fields of this entity (fk), set them.
				if(!_output.IsNew)
				{
					base.SyncFKFields(TaskOutputEntityBase.Relations.OutputEntityUsingOutputID, _output);
				}
			}
			// Assigning null also marks the relation as not fetched, so the next read loads it
			// again from OutputID.
			_alreadyFetchedOutput = (relatedEntity != null);
		}
		/// <summary> Removes the sync logic for member _task</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncTask(bool signalRelatedEntity)
		{
			if(_task!=null)
			{
				_task.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_task.UnsetRelatedEntity(this, "TaskOutputs");
				}
				base.UnsetEntitySyncInformation("Task", _task, TaskOutputEntityBase.Relations.TaskEntityUsingTaskID);
				_task = null;
			}
		}

		/// <summary> setups the sync logic for member _task</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncTask(IEntity relatedEntity)
		{
			// Any previous Task is unlinked and signalled before the new one is attached.
			DesetupSyncTask(true);
			if(relatedEntity!=null)
			{
				_task = (TaskEntity)relatedEntity;
				base.SetEntitySyncInformation("Task", _task, TaskOutputEntityBase.Relations.TaskEntityUsingTaskID);
				_task.AfterSave += new EventHandler(OnEntityAfterSave);

				// if this is the relation which maps fields of the related entity (pk) into fields of this entity (fk), set them.
				if(!_task.IsNew)
				{
					base.SyncFKFields(TaskOutputEntityBase.Relations.TaskEntityUsingTaskID, _task);
				}
			}
			_alreadyFetchedTask = (relatedEntity != null);
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for TaskOutput which data should be fetched into this TaskOutput object</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		/// <remarks>Will leave refetch flags raised for related entities which are not yet fetched with current values.</remarks>
		public bool FetchUsingPK(System.Int32 rowID)			
		{
			return Fetch(rowID);
		}
			
		/// <summary>Refetches this entity from the persistent storage</summary>
		/// <returns>true if succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}

		/// <summary> Fetches the entity from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for TaskOutput which data should be fetched into this TaskOutput object</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateTaskOutputDAO().FetchTaskOutput(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			// Success depends only on the fields reaching the Fetched state; when no row is found
			// the current IsNew value is left as it is.
			if(this.Fields.State == EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}


		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static TaskOutputRelations Relations
		{
			// A new relations object is created on every access.
			get	{ return new TaskOutputRelations(); }
		}
	

	}
}
