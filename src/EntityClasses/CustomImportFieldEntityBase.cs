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
	/// <summary>Base class for the CustomImportFieldEntity class.</summary>
	[Serializable]
	public abstract class CustomImportFieldEntityBase : EntityBase, ISerializable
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
		/// <summary> The IncludeChanged event handler.</summary>
		public event EventHandler IncludeChanged;
		/// <summary> The OrdinalChanged event handler.</summary>
		public event EventHandler OrdinalChanged;
		/// <summary> The NameChanged event handler.</summary>
		public event EventHandler NameChanged;
		/// <summary> The DataTypeChanged event handler.</summary>
		public event EventHandler DataTypeChanged;
		/// <summary> The OptionsChanged event handler.</summary>
		public event EventHandler OptionsChanged;
		/// <summary> The OriginChanged event handler.</summary>
		public event EventHandler OriginChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static CustomImportFieldEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public CustomImportFieldEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new CustomImportFieldEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CustomImportField which data should be fetched into this CustomImportField object</param>
		public CustomImportFieldEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new CustomImportFieldValidator(), new PropertyDescriptorFactory(), new CustomImportFieldEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CustomImportField which data should be fetched into this CustomImportField object</param>
		/// <param name="validator">The custom validator object for this CustomImportFieldEntity</param>
		public CustomImportFieldEntityBase(System.Int32 rowID, CustomImportFieldValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new CustomImportFieldEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CustomImportField which data should be fetched into this CustomImportField object</param>
		/// <param name="validator">The custom validator object for this CustomImportFieldEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public CustomImportFieldEntityBase(System.Int32 rowID, CustomImportFieldValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public CustomImportFieldEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected CustomImportFieldEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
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

		/// <summary>Saves the current CustomImportField.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this CustomImportField.</param>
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

		/// <summary> The RowID property of the Entity CustomImportField</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportFieldFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The CustomImportID property of the Entity CustomImportField</summary>
		public virtual System.Int32 CustomImportID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.CustomImportID);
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
					object currentValue = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.CustomImportID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportFieldFieldIndex.CustomImportID, value))
				{
					OnCustomImportIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Include property of the Entity CustomImportField</summary>
		public virtual System.Boolean Include
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.Include);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Include because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.Include);
					if((currentValue != null) && ((System.Boolean)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportFieldFieldIndex.Include, value))
				{
					OnIncludeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Ordinal property of the Entity CustomImportField</summary>
		public virtual System.Int32 Ordinal
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.Ordinal);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Ordinal because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.Ordinal);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportFieldFieldIndex.Ordinal, value))
				{
					OnOrdinalChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Name property of the Entity CustomImportField</summary>
		public virtual System.String Name
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.Name);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.Name);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportFieldFieldIndex.Name, value))
				{
					OnNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The DataType property of the Entity CustomImportField</summary>
		public virtual System.Int32 DataType
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.DataType);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for DataType because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.DataType);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportFieldFieldIndex.DataType, value))
				{
					OnDataTypeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Options property of the Entity CustomImportField</summary>
		public virtual System.String Options
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.Options);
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
					object currentValue = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.Options);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportFieldFieldIndex.Options, value))
				{
					OnOptionsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Origin property of the Entity CustomImportField</summary>
		public virtual System.String Origin
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.Origin);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Origin because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CustomImportFieldFieldIndex.Origin);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportFieldFieldIndex.Origin, value))
				{
					OnOriginChanged();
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
							_customImportSource.UnsetRelatedEntity(this, "CustomImportField");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "CustomImportField");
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
			return base.ToXml("CustomImportFieldEntity");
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
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this CustomImportField.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateCustomImportFieldDAO().DeleteCustomImportField(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(CustomImportFieldFieldIndex fieldIndex)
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

		/// <summary> Raises the IncludeChanged event.</summary>
		protected virtual void OnIncludeChanged()
		{
			if(IncludeChanged != null)
			{
				IncludeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the OrdinalChanged event.</summary>
		protected virtual void OnOrdinalChanged()
		{
			if(OrdinalChanged != null)
			{
				OrdinalChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the NameChanged event.</summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged != null)
			{
				NameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the DataTypeChanged event.</summary>
		protected virtual void OnDataTypeChanged()
		{
			if(DataTypeChanged != null)
			{
				DataTypeChanged(this, new EventArgs());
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

		/// <summary> Raises the OriginChanged event.</summary>
		protected virtual void OnOriginChanged()
		{
			if(OriginChanged != null)
			{
				OriginChanged(this, new EventArgs());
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
			return DAOFactory.CreateCustomImportFieldDAO().AddCustomImportField(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateCustomImportFieldDAO().UpdateCustomImportField(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateCustomImportFieldDAO().UpdateCustomImportField(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportFieldEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new CustomImportFieldValidator();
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
			_fieldsCustomProperties.Add("Include", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Ordinal", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DataType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Options", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Origin", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, CustomImportFieldValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomImportFieldEntity);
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
					_customImportSource.UnsetRelatedEntity(this, "CustomImportField");
				}
				base.UnsetEntitySyncInformation("CustomImportSource", _customImportSource, CustomImportFieldEntityBase.Relations.CustomImportSourceEntityUsingCustomImportID);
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
				base.SetEntitySyncInformation("CustomImportSource", _customImportSource, CustomImportFieldEntityBase.Relations.CustomImportSourceEntityUsingCustomImportID);
				_customImportSource.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_customImportSource.IsNew)
				{
					base.SyncFKFields(CustomImportFieldEntityBase.Relations.CustomImportSourceEntityUsingCustomImportID, _customImportSource);
				}
			}
			_alreadyFetchedCustomImportSource = (relatedEntity != null);
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for CustomImportField which data should be fetched into this CustomImportField object</param>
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
			DAOFactory.CreateCustomImportFieldDAO().FetchCustomImportField(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static CustomImportFieldRelations Relations
		{
			get { return new CustomImportFieldRelations(); }
		}
	}
}
