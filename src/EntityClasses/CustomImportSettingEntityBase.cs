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
	/// <summary>Base class for the CustomImportSettingEntity class.</summary>
	[Serializable]
	public abstract class CustomImportSettingEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private CustomImportSourceEntity _customImportSource;
		private bool _alwaysFetchCustomImportSource, _alreadyFetchedCustomImportSource;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary> The RowIDChanged event handler.</summary>
		public event EventHandler RowIDChanged;
		/// <summary> The CustomImportIDChanged event handler.</summary>
		public event EventHandler CustomImportIDChanged;
		/// <summary> The SettingNameChanged event handler.</summary>
		public event EventHandler SettingNameChanged;
		/// <summary> The SettingValueChanged event handler.</summary>
		public event EventHandler SettingValueChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static CustomImportSettingEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public CustomImportSettingEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new CustomImportSettingEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CustomImportSetting which data should be fetched into this CustomImportSetting object</param>
		public CustomImportSettingEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new CustomImportSettingValidator(), new PropertyDescriptorFactory(), new CustomImportSettingEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CustomImportSetting which data should be fetched into this CustomImportSetting object</param>
		/// <param name="validator">The custom validator object for this CustomImportSettingEntity</param>
		public CustomImportSettingEntityBase(System.Int32 rowID, CustomImportSettingValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new CustomImportSettingEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CustomImportSetting which data should be fetched into this CustomImportSetting object</param>
		/// <param name="validator">The custom validator object for this CustomImportSettingEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public CustomImportSettingEntityBase(System.Int32 rowID, CustomImportSettingValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public CustomImportSettingEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected CustomImportSettingEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_customImportSource = (CustomImportSourceEntity)info.GetValue("_customImportSource", typeof(CustomImportSourceEntity));
			if(_customImportSource!=null)
			{
				_customImportSource.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchCustomImportSource = info.GetBoolean("_alwaysFetchCustomImportSource");
			_alreadyFetchedCustomImportSource = info.GetBoolean("_alreadyFetchedCustomImportSource");
		}

		/// <summary>Reads this entity from the XML node passed in and marks the relations as fetched when the related entities are present.</summary>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedCustomImportSource = (_customImportSource != null);
		}

		/// <summary>Saves the current CustomImportSetting.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this CustomImportSetting.</param>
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
			info.AddValue("_customImportSource", _customImportSource);
			info.AddValue("_alwaysFetchCustomImportSource", _alwaysFetchCustomImportSource);
			info.AddValue("_alreadyFetchedCustomImportSource", _alreadyFetchedCustomImportSource);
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

		/// <summary> The RowID property of the Entity CustomImportSetting</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportSettingFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)CustomImportSettingFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportSettingFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The CustomImportID property of the Entity CustomImportSetting</summary>
		public virtual System.Int32 CustomImportID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportSettingFieldIndex.CustomImportID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for CustomImportID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CustomImportSettingFieldIndex.CustomImportID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportSettingFieldIndex.CustomImportID, value))
				{
					OnCustomImportIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SettingName property of the Entity CustomImportSetting</summary>
		public virtual System.String SettingName
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportSettingFieldIndex.SettingName);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SettingName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CustomImportSettingFieldIndex.SettingName);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportSettingFieldIndex.SettingName, value))
				{
					OnSettingNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SettingValue property of the Entity CustomImportSetting</summary>
		public virtual System.String SettingValue
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportSettingFieldIndex.SettingValue);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SettingValue because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CustomImportSettingFieldIndex.SettingValue);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportSettingFieldIndex.SettingValue, value))
				{
					OnSettingValueChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> Retrieves the related entity of type 'CustomImportSourceEntity', using a relation of type 'n:1'</summary>
		[Browsable(false)]
		public virtual CustomImportSourceEntity CustomImportSource
		{
			get { return GetSingleCustomImportSource(false); }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncCustomImportSource(value);
				}
				else
				{
					if(value==null)
					{
						if(_customImportSource != null)
						{
							_customImportSource.UnsetRelatedEntity(this, "CustomImportSetting");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "CustomImportSetting");
					}
				}
			}
		}
		/// <summary> Gets / sets the flag to always refetch the related entity of type 'CustomImportSourceEntity' when it is requested.</summary>
		[Browsable(false)]
		public bool AlwaysFetchCustomImportSource { get { return _alwaysFetchCustomImportSource; } set { _alwaysFetchCustomImportSource = value; } }

		/// <summary>Sets the related entity property to the entity specified. Additionally it sets the sync info for this property.</summary>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "CustomImportSource":
					SetupSyncCustomImportSource(relatedEntity);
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
				case "CustomImportSource":
					DesetupSyncCustomImportSource(false);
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
			if(_customImportSource!=null)
			{
				toReturn.Add(_customImportSource);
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
			return base.ToXml("CustomImportSettingEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Retrieves the related entity of type 'CustomImportSourceEntity', using a relation of type 'n:1'</summary>
		public virtual CustomImportSourceEntity GetSingleCustomImportSource()
		{
			return GetSingleCustomImportSource(false);
		}

		/// <summary> Retrieves the related entity of type 'CustomImportSourceEntity', using a relation of type 'n:1', optionally refetching it.</summary>
		/// <param name="forceFetch">When true, the related entity is always refetched from the database.</param>
		public virtual CustomImportSourceEntity GetSingleCustomImportSource(bool forceFetch)
		{
			if(!_alreadyFetchedCustomImportSource || forceFetch || _alwaysFetchCustomImportSource)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					int idToSet = 0;
					try
					{
						idToSet = CustomImportID;
					}
					catch
					{
					}
					if(idToSet == 0)
					{
						return null;
					}
					CustomImportSourceEntity newEntity = new CustomImportSourceEntity();
					newEntity.FetchUsingPK(CustomImportID);
					int indexOfInMemoryInstance = CustomImportSourceDAO.CustomImportSourceInstances.IndexOf(newEntity);
					if(indexOfInMemoryInstance != -1)
					{
						CustomImportSource = CustomImportSourceDAO.CustomImportSourceInstances[indexOfInMemoryInstance];
					}
					else
					{
						if(this.ParticipatesInTransaction)
						{
							Transaction.Add(newEntity);
						}
						CustomImportSource = newEntity;
						CustomImportSourceDAO.CustomImportSourceInstances.Add(newEntity);
					}
					_alreadyFetchedCustomImportSource = true;
				}
			}
			return _customImportSource;
		}

		/// <summary>Disconnects all related entities from this entity instance. Used by cascading deletes.</summary>
		/// <returns>True if all disconnects succeeded, otherwise false.</returns>
		public bool UnsetRelatedEntities()
		{
			DesetupSyncCustomImportSource(true);
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this CustomImportSetting.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateCustomImportSettingDAO().DeleteCustomImportSetting(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(CustomImportSettingFieldIndex fieldIndex)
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

		/// <summary> Raises the CustomImportIDChanged event.</summary>
		protected virtual void OnCustomImportIDChanged()
		{
			if(CustomImportIDChanged != null)
			{
				CustomImportIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SettingNameChanged event.</summary>
		protected virtual void OnSettingNameChanged()
		{
			if(SettingNameChanged != null)
			{
				SettingNameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SettingValueChanged event.</summary>
		protected virtual void OnSettingValueChanged()
		{
			if(SettingValueChanged != null)
			{
				SettingValueChanged(this, new EventArgs());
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
			return DAOFactory.CreateCustomImportSettingDAO().AddCustomImportSetting(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateCustomImportSettingDAO().UpdateCustomImportSetting(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateCustomImportSettingDAO().UpdateCustomImportSetting(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportSettingEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new CustomImportSettingValidator();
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
			_fieldsCustomProperties.Add("CustomImportID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SettingName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SettingValue", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, CustomImportSettingValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportSettingEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_customImportSource = null;
			_alwaysFetchCustomImportSource = false;
			_alreadyFetchedCustomImportSource = false;
		}

		/// <summary> Removes the sync logic for member _customImportSource</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncCustomImportSource(bool signalRelatedEntity)
		{
			if(_customImportSource != null)
			{
				_customImportSource.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_customImportSource.UnsetRelatedEntity(this, "CustomImportSetting");
				}
				base.UnsetEntitySyncInformation("CustomImportSource", _customImportSource, CustomImportSettingEntityBase.Relations.CustomImportSourceEntityUsingCustomImportID);
				_customImportSource = null;
			}
		}

		/// <summary> Sets up the sync logic for member _customImportSource</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncCustomImportSource(IEntity relatedEntity)
		{
			DesetupSyncCustomImportSource(true);
			if(relatedEntity != null)
			{
				_customImportSource = (CustomImportSourceEntity)relatedEntity;
				base.SetEntitySyncInformation("CustomImportSource", _customImportSource, CustomImportSettingEntityBase.Relations.CustomImportSourceEntityUsingCustomImportID);
				_customImportSource.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_customImportSource.IsNew)
				{
					base.SyncFKFields(CustomImportSettingEntityBase.Relations.CustomImportSourceEntityUsingCustomImportID, _customImportSource);
				}
			}
			_alreadyFetchedCustomImportSource = (relatedEntity != null);
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for CustomImportSetting which data should be fetched into this CustomImportSetting object</param>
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
			DAOFactory.CreateCustomImportSettingDAO().FetchCustomImportSetting(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static CustomImportSettingRelations Relations
		{
			get { return new CustomImportSettingRelations(); }
		}
	}
}
