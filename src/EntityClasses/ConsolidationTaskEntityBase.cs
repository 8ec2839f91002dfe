using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;

using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN;
using LORBEFEN.CollectionClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the ConsolidationTaskEntity class.</summary>
	[Serializable]
	public abstract class ConsolidationTaskEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private MappingEntity _mapping;
		private bool _alwaysFetchMapping, _alreadyFetchedMapping;
		private TaskEntity _task;
		private bool _alwaysFetchTask, _alreadyFetchedTask;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary> The RowIDChanged event handler.</summary>
		public event EventHandler RowIDChanged;
		/// <summary> The TaskIDChanged event handler.</summary>
		public event EventHandler TaskIDChanged;
		/// <summary> The MappingIDChanged event handler.</summary>
		public event EventHandler MappingIDChanged;
		/// <summary> The ConsolidationTypeChanged event handler.</summary>
		public event EventHandler ConsolidationTypeChanged;
		/// <summary> The OptionsChanged event handler.</summary>
		public event EventHandler OptionsChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static ConsolidationTaskEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public ConsolidationTaskEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new ConsolidationTaskEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ConsolidationTask which data should be fetched into this ConsolidationTask object</param>
		public ConsolidationTaskEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new ConsolidationTaskValidator(), new PropertyDescriptorFactory(), new ConsolidationTaskEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ConsolidationTask which data should be fetched into this ConsolidationTask object</param>
		/// <param name="validator">The custom validator object for this ConsolidationTaskEntity</param>
		public ConsolidationTaskEntityBase(System.Int32 rowID, ConsolidationTaskValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new ConsolidationTaskEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ConsolidationTask which data should be fetched into this ConsolidationTask object</param>
		/// <param name="validator">The custom validator object for this ConsolidationTaskEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public ConsolidationTaskEntityBase(System.Int32 rowID, ConsolidationTaskValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public ConsolidationTaskEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected ConsolidationTaskEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_mapping = (MappingEntity)info.GetValue("_mapping", typeof(MappingEntity));
			if(_mapping!=null)
			{
				_mapping.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchMapping = info.GetBoolean("_alwaysFetchMapping");
			_alreadyFetchedMapping = info.GetBoolean("_alreadyFetchedMapping");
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
			base.ReadXml(node);
			_alreadyFetchedMapping = (_mapping != null);
			_alreadyFetchedTask = (_task != null);
		}

		/// <summary>Saves the current ConsolidationTask.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this ConsolidationTask.</param>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool saveWithinSaveAction = false;
			Transaction transactionForSave = null;
			if(recurse && !base.ParticipatesInTransaction)
			{
				transactionForSave = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				transactionForSave.Add(this);
				saveWithinSaveAction = true;
			}
			try
			{
				bool toReturn = base.Save(updateRestriction, recurse);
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
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_mapping", _mapping);
			info.AddValue("_alwaysFetchMapping", _alwaysFetchMapping);
			info.AddValue("_alreadyFetchedMapping", _alreadyFetchedMapping);
			info.AddValue("_task", _task);
			info.AddValue("_alwaysFetchTask", _alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", _alreadyFetchedTask);
			base.GetObjectData(info, context);
		}

		/// <summary>Gets the custom properties for this entity type.</summary>
		public static Hashtable CustomProperties { get { return _customProperties; } }
		/// <summary>Gets the custom properties for the fields of this entity type.</summary>
		public static Hashtable FieldsCustomProperties { get { return _fieldsCustomProperties; } }
		/// <summary> Gets the custom properties hashtable of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType { get { return CustomProperties; } }
		/// <summary> Gets the custom properties hashtable of the fields of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType { get { return FieldsCustomProperties; } }

		/// <summary> The RowID property of the Entity ConsolidationTask</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ConsolidationTaskFieldIndex.RowID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ConsolidationTaskFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ConsolidationTaskFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The TaskID property of the Entity ConsolidationTask</summary>
		public virtual System.Int32 TaskID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ConsolidationTaskFieldIndex.TaskID);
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
					object currentValue = base.GetCurrentFieldValue((int)ConsolidationTaskFieldIndex.TaskID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ConsolidationTaskFieldIndex.TaskID, value))
				{
					OnTaskIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The MappingID property of the Entity ConsolidationTask</summary>
		public virtual System.Int32 MappingID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ConsolidationTaskFieldIndex.MappingID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for MappingID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ConsolidationTaskFieldIndex.MappingID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ConsolidationTaskFieldIndex.MappingID, value))
				{
					OnMappingIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ConsolidationType property of the Entity ConsolidationTask</summary>
		public virtual System.Int32 ConsolidationType
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ConsolidationTaskFieldIndex.ConsolidationType);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ConsolidationType because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ConsolidationTaskFieldIndex.ConsolidationType);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ConsolidationTaskFieldIndex.ConsolidationType, value))
				{
					OnConsolidationTypeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Options property of the Entity ConsolidationTask</summary>
		public virtual System.String Options
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ConsolidationTaskFieldIndex.Options);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Options because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ConsolidationTaskFieldIndex.Options);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ConsolidationTaskFieldIndex.Options, value))
				{
					OnOptionsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> Retrieves the related entity of type 'MappingEntity', using a relation of type 'n:1'</summary>
		[Browsable(false)]
		public virtual MappingEntity Mapping
		{
			get { return GetSingleMapping(false); }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncMapping(value);
				}
				else
				{
					if(value==null)
					{
						if(_mapping != null)
						{
							_mapping.UnsetRelatedEntity(this, "ConsolidationTask");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "ConsolidationTask");
					}
				}
			}
		}
		/// <summary> Gets / sets the flag to always refetch the related entity of type 'MappingEntity' when it is requested.</summary>
		[Browsable(false)]
		public bool AlwaysFetchMapping { get { return _alwaysFetchMapping; } set { _alwaysFetchMapping = value; } }

		/// <summary> Retrieves the related entity of type 'TaskEntity', using a relation of type 'n:1'</summary>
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
							_task.UnsetRelatedEntity(this, "ConsolidationTask");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "ConsolidationTask");
					}
				}
			}
		}
		/// <summary> Gets / sets the flag to always refetch the related entity of type 'TaskEntity' when it is requested.</summary>
		[Browsable(false)]
		public bool AlwaysFetchTask { get { return _alwaysFetchTask; } set { _alwaysFetchTask = value; } }

		/// <summary>Sets the related entity property to the entity specified. Additionally it sets the sync info for this property.</summary>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Mapping":
					SetupSyncMapping(relatedEntity);
					break;
				case "Task":
					SetupSyncTask(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property of which the name is specified and disconnects it from this entity.</summary>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Mapping":
					DesetupSyncMapping(false);
					break;
				case "Task":
					DesetupSyncTask(false);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets all related data objects which depend on this entity.</summary>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary> Gets all fetched related entities this entity depends on.</summary>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			if(_mapping!=null)
			{
				toReturn.Add(_mapping);
			}
			if(_task!=null)
			{
				toReturn.Add(_task);
			}
			return toReturn;
		}

		/// <summary> Gets all member entity collections of this entity.</summary>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("ConsolidationTaskEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Retrieves the related entity of type 'MappingEntity', using a relation of type 'n:1'</summary>
		public virtual MappingEntity GetSingleMapping()
		{
			return GetSingleMapping(false);
		}

		/// <summary> Retrieves the related entity of type 'MappingEntity', using a relation of type 'n:1', optionally refetching it.</summary>
		/// <param name="forceFetch">When true, the related entity is always refetched from the database.</param>
		public virtual MappingEntity GetSingleMapping(bool forceFetch)
		{
			if(!_alreadyFetchedMapping || forceFetch || _alwaysFetchMapping)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					int idToSet = 0;
					try
					{
						idToSet = MappingID;
					}
					catch
					{
					}
					if(idToSet == 0)
					{
						return null;
					}
					MappingEntity newEntity = new MappingEntity();
					newEntity.FetchUsingPK(MappingID);
					int indexOfInMemoryInstance = MappingDAO.MappingInstances.IndexOf(newEntity);
					if(indexOfInMemoryInstance != -1)
					{
						Mapping = MappingDAO.MappingInstances[indexOfInMemoryInstance];
					}
					else
					{
						if(this.ParticipatesInTransaction)
						{
							Transaction.Add(newEntity);
						}
						Mapping = newEntity;
						MappingDAO.MappingInstances.Add(newEntity);
					}
					_alreadyFetchedMapping = true;
				}
			}
			return _mapping;
		}

		/// <summary> Retrieves the related entity of type 'TaskEntity', using a relation of type 'n:1'</summary>
		public virtual TaskEntity GetSingleTask()
		{
			return GetSingleTask(false);
		}

		/// <summary> Retrieves the related entity of type 'TaskEntity', using a relation of type 'n:1', optionally refetching it.</summary>
		/// <param name="forceFetch">When true, the related entity is always refetched from the database.</param>
		public virtual TaskEntity GetSingleTask(bool forceFetch)
		{
			if(!_alreadyFetchedTask || forceFetch || _alwaysFetchTask)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					int idToSet = 0;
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
					newEntity.FetchUsingPK(TaskID);
					int indexOfInMemoryInstance = TaskDAO.TaskInstances.IndexOf(newEntity);
					if(indexOfInMemoryInstance != -1)
					{
						Task = TaskDAO.TaskInstances[indexOfInMemoryInstance];
					}
					else
					{
						if(this.ParticipatesInTransaction)
						{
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

		/// <summary>Disconnects all related entities from this entity instance. Used by cascading deletes.</summary>
		/// <returns>True if all disconnects succeeded, otherwise false.</returns>
		public bool UnsetRelatedEntities()
		{
			DesetupSyncMapping(true);
			DesetupSyncTask(true);
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this ConsolidationTask.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateConsolidationTaskDAO().DeleteConsolidationTask(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(ConsolidationTaskFieldIndex fieldIndex)
		{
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

		/// <summary> Raises the MappingIDChanged event.</summary>
		protected virtual void OnMappingIDChanged()
		{
			if(MappingIDChanged != null)
			{
				MappingIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ConsolidationTypeChanged event.</summary>
		protected virtual void OnConsolidationTypeChanged()
		{
			if(ConsolidationTypeChanged != null)
			{
				ConsolidationTypeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the OptionsChanged event.</summary>
		protected virtual void OnOptionsChanged()
		{
			if(OptionsChanged != null)
			{
				OptionsChanged(this, new EventArgs());
			}
		}

		/// <summary> Synchronizes the FK fields with the related entity after that entity has been saved.</summary>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			IEntity savedEntity = (IEntity)sender;
			ArrayList syncInfos = new ArrayList(base.GetEntitySyncInformation(savedEntity).Values);
			for(int i = 0; i < syncInfos.Count; i++)
			{
				EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)syncInfos[i];
				base.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}

		/// <summary> Inserts this entity into the persistent storage.</summary>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateConsolidationTaskDAO().AddConsolidationTask(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateConsolidationTaskDAO().UpdateConsolidationTask(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateConsolidationTaskDAO().UpdateConsolidationTask(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ConsolidationTaskEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new ConsolidationTaskValidator();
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
			_fieldsCustomProperties.Add("MappingID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ConsolidationType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Options", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, ConsolidationTaskValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ConsolidationTaskEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_mapping = null;
			_alwaysFetchMapping = false;
			_alreadyFetchedMapping = false;
			_task = null;
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;
		}

		/// <summary> Removes the sync logic for member _mapping</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncMapping(bool signalRelatedEntity)
		{
			if(_mapping != null)
			{
				_mapping.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_mapping.UnsetRelatedEntity(this, "ConsolidationTask");
				}
				base.UnsetEntitySyncInformation("Mapping", _mapping, ConsolidationTaskEntityBase.Relations.MappingEntityUsingMappingID);
				_mapping = null;
			}
		}

		/// <summary> Sets up the sync logic for member _mapping</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncMapping(IEntity relatedEntity)
		{
			DesetupSyncMapping(true);
			if(relatedEntity != null)
			{
				_mapping = (MappingEntity)relatedEntity;
				base.SetEntitySyncInformation("Mapping", _mapping, ConsolidationTaskEntityBase.Relations.MappingEntityUsingMappingID);
				_mapping.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_mapping.IsNew)
				{
					base.SyncFKFields(ConsolidationTaskEntityBase.Relations.MappingEntityUsingMappingID, _mapping);
				}
			}
			_alreadyFetchedMapping = (relatedEntity != null);
		}

		/// <summary> Removes the sync logic for member _task</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncTask(bool signalRelatedEntity)
		{
			if(_task != null)
			{
				_task.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_task.UnsetRelatedEntity(this, "ConsolidationTask");
				}
				base.UnsetEntitySyncInformation("Task", _task, ConsolidationTaskEntityBase.Relations.TaskEntityUsingTaskID);
				_task = null;
			}
		}

		/// <summary> Sets up the sync logic for member _task</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncTask(IEntity relatedEntity)
		{
			DesetupSyncTask(true);
			if(relatedEntity != null)
			{
				_task = (TaskEntity)relatedEntity;
				base.SetEntitySyncInformation("Task", _task, ConsolidationTaskEntityBase.Relations.TaskEntityUsingTaskID);
				_task.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_task.IsNew)
				{
					base.SyncFKFields(ConsolidationTaskEntityBase.Relations.TaskEntityUsingTaskID, _task);
				}
			}
			_alreadyFetchedTask = (relatedEntity != null);
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for ConsolidationTask which data should be fetched into this ConsolidationTask object</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>Refetches this entity from the persistent storage</summary>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}

		/// <summary> Fetches the entity from the persistent storage, using the current transaction object if present.</summary>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateConsolidationTaskDAO().FetchConsolidationTask(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ConsolidationTaskRelations Relations
		{
			get { return new ConsolidationTaskRelations(); }
		}
	}
}
