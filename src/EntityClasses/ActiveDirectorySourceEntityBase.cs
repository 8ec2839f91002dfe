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
	/// <summary>Base class for the ActiveDirectorySourceEntity class.</summary>
	[Serializable]
	public abstract class ActiveDirectorySourceEntityBase : EntityBase, ISerializable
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
		/// <summary> The HostChanged event handler.</summary>
		public event EventHandler HostChanged;
		/// <summary> The PortChanged event handler.</summary>
		public event EventHandler PortChanged;
		/// <summary> The UserNameChanged event handler.</summary>
		public event EventHandler UserNameChanged;
		/// <summary> The PasswordChanged event handler.</summary>
		public event EventHandler PasswordChanged;
		/// <summary> The DistinguishedNameChanged event handler.</summary>
		public event EventHandler DistinguishedNameChanged;
		/// <summary> The MaxResultChanged event handler.</summary>
		public event EventHandler MaxResultChanged;
		/// <summary> The FilterChanged event handler.</summary>
		public event EventHandler FilterChanged;
		/// <summary> The PageSizeChanged event handler.</summary>
		public event EventHandler PageSizeChanged;
		/// <summary> The SearchScopeChanged event handler.</summary>
		public event EventHandler SearchScopeChanged;
		/// <summary> The CustomLDAPChanged event handler.</summary>
		public event EventHandler CustomLDAPChanged;
		/// <summary> The SelectFieldsChanged event handler.</summary>
		public event EventHandler SelectFieldsChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static ActiveDirectorySourceEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public ActiveDirectorySourceEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new ActiveDirectorySourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ActiveDirectorySource which data should be fetched into this ActiveDirectorySource object</param>
		public ActiveDirectorySourceEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new ActiveDirectorySourceValidator(), new PropertyDescriptorFactory(), new ActiveDirectorySourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ActiveDirectorySource which data should be fetched into this ActiveDirectorySource object</param>
		/// <param name="validator">The custom validator object for this ActiveDirectorySourceEntity</param>
		public ActiveDirectorySourceEntityBase(System.Int32 rowID, ActiveDirectorySourceValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new ActiveDirectorySourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ActiveDirectorySource which data should be fetched into this ActiveDirectorySource object</param>
		/// <param name="validator">The custom validator object for this ActiveDirectorySourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public ActiveDirectorySourceEntityBase(System.Int32 rowID, ActiveDirectorySourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public ActiveDirectorySourceEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected ActiveDirectorySourceEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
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

		/// <summary>Saves the current ActiveDirectorySource.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this ActiveDirectorySource.</param>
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

		/// <summary> The RowID property of the Entity ActiveDirectorySource</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The TaskID property of the Entity ActiveDirectorySource</summary>
		public virtual System.Int32 TaskID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.TaskID);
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
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.TaskID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.TaskID, value))
				{
					OnTaskIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Host property of the Entity ActiveDirectorySource</summary>
		public virtual System.String Host
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.Host);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Host because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.Host);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.Host, value))
				{
					OnHostChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Port property of the Entity ActiveDirectorySource</summary>
		public virtual System.Int32 Port
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.Port);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Port because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.Port);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.Port, value))
				{
					OnPortChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The UserName property of the Entity ActiveDirectorySource</summary>
		public virtual System.String UserName
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.UserName);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for UserName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.UserName);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.UserName, value))
				{
					OnUserNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Password property of the Entity ActiveDirectorySource</summary>
		public virtual System.String Password
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.Password);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Password because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.Password);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.Password, value))
				{
					OnPasswordChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The DistinguishedName property of the Entity ActiveDirectorySource</summary>
		public virtual System.String DistinguishedName
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.DistinguishedName);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for DistinguishedName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.DistinguishedName);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.DistinguishedName, value))
				{
					OnDistinguishedNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The MaxResult property of the Entity ActiveDirectorySource</summary>
		public virtual System.Int32 MaxResult
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.MaxResult);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for MaxResult because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.MaxResult);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.MaxResult, value))
				{
					OnMaxResultChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Filter property of the Entity ActiveDirectorySource</summary>
		public virtual System.String Filter
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.Filter);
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
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.Filter);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.Filter, value))
				{
					OnFilterChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The PageSize property of the Entity ActiveDirectorySource</summary>
		public virtual System.Int32 PageSize
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.PageSize);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for PageSize because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.PageSize);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.PageSize, value))
				{
					OnPageSizeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SearchScope property of the Entity ActiveDirectorySource</summary>
		public virtual System.Byte SearchScope
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.SearchScope);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SearchScope because it is set to NULL.");
				}
				return (System.Byte)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.SearchScope);
					if((currentValue != null) && ((System.Byte)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.SearchScope, value))
				{
					OnSearchScopeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The CustomLDAP property of the Entity ActiveDirectorySource</summary>
		public virtual System.String CustomLDAP
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.CustomLDAP);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for CustomLDAP because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.CustomLDAP);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.CustomLDAP, value))
				{
					OnCustomLDAPChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SelectFields property of the Entity ActiveDirectorySource</summary>
		public virtual System.String SelectFields
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.SelectFields);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SelectFields because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ActiveDirectorySourceFieldIndex.SelectFields);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ActiveDirectorySourceFieldIndex.SelectFields, value))
				{
					OnSelectFieldsChanged();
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
							_task.UnsetRelatedEntity(this, "ActiveDirectorySource");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "ActiveDirectorySource");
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
			return base.ToXml("ActiveDirectorySourceEntity");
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
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this ActiveDirectorySource.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateActiveDirectorySourceDAO().DeleteActiveDirectorySource(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(ActiveDirectorySourceFieldIndex fieldIndex)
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

		/// <summary> Raises the HostChanged event.</summary>
		protected virtual void OnHostChanged()
		{
			if(HostChanged != null)
			{
				HostChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the PortChanged event.</summary>
		protected virtual void OnPortChanged()
		{
			if(PortChanged != null)
			{
				PortChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the UserNameChanged event.</summary>
		protected virtual void OnUserNameChanged()
		{
			if(UserNameChanged != null)
			{
				UserNameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the PasswordChanged event.</summary>
		protected virtual void OnPasswordChanged()
		{
			if(PasswordChanged != null)
			{
				PasswordChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the DistinguishedNameChanged event.</summary>
		protected virtual void OnDistinguishedNameChanged()
		{
			if(DistinguishedNameChanged != null)
			{
				DistinguishedNameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the MaxResultChanged event.</summary>
		protected virtual void OnMaxResultChanged()
		{
			if(MaxResultChanged != null)
			{
				MaxResultChanged(this, new EventArgs());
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

		/// <summary> Raises the PageSizeChanged event.</summary>
		protected virtual void OnPageSizeChanged()
		{
			if(PageSizeChanged != null)
			{
				PageSizeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SearchScopeChanged event.</summary>
		protected virtual void OnSearchScopeChanged()
		{
			if(SearchScopeChanged != null)
			{
				SearchScopeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the CustomLDAPChanged event.</summary>
		protected virtual void OnCustomLDAPChanged()
		{
			if(CustomLDAPChanged != null)
			{
				CustomLDAPChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SelectFieldsChanged event.</summary>
		protected virtual void OnSelectFieldsChanged()
		{
			if(SelectFieldsChanged != null)
			{
				SelectFieldsChanged(this, new EventArgs());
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
			return DAOFactory.CreateActiveDirectorySourceDAO().AddActiveDirectorySource(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateActiveDirectorySourceDAO().UpdateActiveDirectorySource(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateActiveDirectorySourceDAO().UpdateActiveDirectorySource(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ActiveDirectorySourceEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new ActiveDirectorySourceValidator();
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
			_fieldsCustomProperties.Add("Host", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Port", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("UserName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Password", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DistinguishedName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("MaxResult", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Filter", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("PageSize", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SearchScope", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("CustomLDAP", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SelectFields", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, ActiveDirectorySourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ActiveDirectorySourceEntity);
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
					_task.UnsetRelatedEntity(this, "ActiveDirectorySource");
				}
				base.UnsetEntitySyncInformation("Task", _task, ActiveDirectorySourceEntityBase.Relations.TaskEntityUsingTaskID);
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
				base.SetEntitySyncInformation("Task", _task, ActiveDirectorySourceEntityBase.Relations.TaskEntityUsingTaskID);
				_task.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_task.IsNew)
				{
					base.SyncFKFields(ActiveDirectorySourceEntityBase.Relations.TaskEntityUsingTaskID, _task);
				}
			}
			_alreadyFetchedTask = (relatedEntity != null);
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for ActiveDirectorySource which data should be fetched into this ActiveDirectorySource object</param>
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
			DAOFactory.CreateActiveDirectorySourceDAO().FetchActiveDirectorySource(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ActiveDirectorySourceRelations Relations
		{
			get { return new ActiveDirectorySourceRelations(); }
		}
	}
}
