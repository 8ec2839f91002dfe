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
	/// <summary>Base class for the GridCustomizationEntity class.</summary>
	[Serializable]
	public abstract class GridCustomizationEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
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
		/// <summary> The GridTagChanged event handler.</summary>
		public event EventHandler GridTagChanged;
		/// <summary> The ColumnNameChanged event handler.</summary>
		public event EventHandler ColumnNameChanged;
		/// <summary> The VisibleIndexChanged event handler.</summary>
		public event EventHandler VisibleIndexChanged;
		/// <summary> The OrderNrChanged event handler.</summary>
		public event EventHandler OrderNrChanged;
		/// <summary> The GroupByChanged event handler.</summary>
		public event EventHandler GroupByChanged;
		/// <summary> The FilterChanged event handler.</summary>
		public event EventHandler FilterChanged;
		/// <summary> The WidthPercentChanged event handler.</summary>
		public event EventHandler WidthPercentChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static GridCustomizationEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public GridCustomizationEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new GridCustomizationEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for GridCustomization which data should be fetched into this GridCustomization object</param>
		public GridCustomizationEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new GridCustomizationValidator(), new PropertyDescriptorFactory(), new GridCustomizationEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for GridCustomization which data should be fetched into this GridCustomization object</param>
		/// <param name="validator">The custom validator object for this GridCustomizationEntity</param>
		public GridCustomizationEntityBase(System.Int32 rowID, GridCustomizationValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new GridCustomizationEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for GridCustomization which data should be fetched into this GridCustomization object</param>
		/// <param name="validator">The custom validator object for this GridCustomizationEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public GridCustomizationEntityBase(System.Int32 rowID, GridCustomizationValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public GridCustomizationEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected GridCustomizationEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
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
			_alreadyFetchedTask = (_task != null);
		}

		/// <summary>Saves the current GridCustomization.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this GridCustomization.</param>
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

		/// <summary> The RowID property of the Entity GridCustomization</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)GridCustomizationFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The TaskID property of the Entity GridCustomization</summary>
		public virtual System.Int32 TaskID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.TaskID);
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
					object currentValue = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.TaskID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)GridCustomizationFieldIndex.TaskID, value))
				{
					OnTaskIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The GridTag property of the Entity GridCustomization</summary>
		public virtual System.String GridTag
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.GridTag);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for GridTag because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.GridTag);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)GridCustomizationFieldIndex.GridTag, value))
				{
					OnGridTagChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ColumnName property of the Entity GridCustomization</summary>
		public virtual System.String ColumnName
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.ColumnName);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ColumnName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.ColumnName);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)GridCustomizationFieldIndex.ColumnName, value))
				{
					OnColumnNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The VisibleIndex property of the Entity GridCustomization</summary>
		public virtual System.Int32 VisibleIndex
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.VisibleIndex);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for VisibleIndex because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.VisibleIndex);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)GridCustomizationFieldIndex.VisibleIndex, value))
				{
					OnVisibleIndexChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The OrderNr property of the Entity GridCustomization</summary>
		public virtual System.Int32 OrderNr
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.OrderNr);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for OrderNr because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.OrderNr);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)GridCustomizationFieldIndex.OrderNr, value))
				{
					OnOrderNrChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The GroupBy property of the Entity GridCustomization</summary>
		public virtual System.Int32 GroupBy
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.GroupBy);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for GroupBy because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.GroupBy);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)GridCustomizationFieldIndex.GroupBy, value))
				{
					OnGroupByChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Filter property of the Entity GridCustomization</summary>
		public virtual System.String Filter
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.Filter);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Filter because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.Filter);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)GridCustomizationFieldIndex.Filter, value))
				{
					OnFilterChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The WidthPercent property of the Entity GridCustomization</summary>
		public virtual System.Double WidthPercent
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.WidthPercent);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for WidthPercent because it is set to NULL.");
				}
				return (System.Double)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)GridCustomizationFieldIndex.WidthPercent);
					if((currentValue != null) && ((System.Double)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)GridCustomizationFieldIndex.WidthPercent, value))
				{
					OnWidthPercentChanged();
					DbUtils.OnChange();
				}
			}
		}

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
							_task.UnsetRelatedEntity(this, "GridCustomization");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "GridCustomization");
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
			return base.ToXml("GridCustomizationEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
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
			DesetupSyncTask(true);
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this GridCustomization.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateGridCustomizationDAO().DeleteGridCustomization(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(GridCustomizationFieldIndex fieldIndex)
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

		/// <summary> Raises the GridTagChanged event.</summary>
		protected virtual void OnGridTagChanged()
		{
			if(GridTagChanged != null)
			{
				GridTagChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ColumnNameChanged event.</summary>
		protected virtual void OnColumnNameChanged()
		{
			if(ColumnNameChanged != null)
			{
				ColumnNameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the VisibleIndexChanged event.</summary>
		protected virtual void OnVisibleIndexChanged()
		{
			if(VisibleIndexChanged != null)
			{
				VisibleIndexChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the OrderNrChanged event.</summary>
		protected virtual void OnOrderNrChanged()
		{
			if(OrderNrChanged != null)
			{
				OrderNrChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the GroupByChanged event.</summary>
		protected virtual void OnGroupByChanged()
		{
			if(GroupByChanged != null)
			{
				GroupByChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the FilterChanged event.</summary>
		protected virtual void OnFilterChanged()
		{
			if(FilterChanged != null)
			{
				FilterChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the WidthPercentChanged event.</summary>
		protected virtual void OnWidthPercentChanged()
		{
			if(WidthPercentChanged != null)
			{
				WidthPercentChanged(this, new EventArgs());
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
			return DAOFactory.CreateGridCustomizationDAO().AddGridCustomization(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateGridCustomizationDAO().UpdateGridCustomization(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateGridCustomizationDAO().UpdateGridCustomization(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.GridCustomizationEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new GridCustomizationValidator();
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
			_fieldsCustomProperties.Add("GridTag", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ColumnName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("VisibleIndex", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("OrderNr", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("GroupBy", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Filter", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("WidthPercent", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, GridCustomizationValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.GridCustomizationEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_task = null;
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;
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
					_task.UnsetRelatedEntity(this, "GridCustomization");
				}
				base.UnsetEntitySyncInformation("Task", _task, GridCustomizationEntityBase.Relations.TaskEntityUsingTaskID);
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
				base.SetEntitySyncInformation("Task", _task, GridCustomizationEntityBase.Relations.TaskEntityUsingTaskID);
				_task.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_task.IsNew)
				{
					base.SyncFKFields(GridCustomizationEntityBase.Relations.TaskEntityUsingTaskID, _task);
				}
			}
			_alreadyFetchedTask = (relatedEntity != null);
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for GridCustomization which data should be fetched into this GridCustomization object</param>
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
			DAOFactory.CreateGridCustomizationDAO().FetchGridCustomization(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static GridCustomizationRelations Relations
		{
			get { return new GridCustomizationRelations(); }
		}
	}
}
