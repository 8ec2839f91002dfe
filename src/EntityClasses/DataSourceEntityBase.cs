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
	/// <summary>Base class for the DataSourceEntity class.</summary>
	[Serializable]
	public abstract class DataSourceEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private CustomSourceCollection _customSource;
		private bool _alwaysFetchCustomSource, _alreadyFetchedCustomSource;
		private TaskCollection _task;
		private bool _alwaysFetchTask, _alreadyFetchedTask;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary> The RowIDChanged event handler.</summary>
		public event EventHandler RowIDChanged;
		/// <summary> The ContextIDChanged event handler.</summary>
		public event EventHandler ContextIDChanged;
		/// <summary> The NameChanged event handler.</summary>
		public event EventHandler NameChanged;
		/// <summary> The DataSourceTypeChanged event handler.</summary>
		public event EventHandler DataSourceTypeChanged;
		/// <summary> The EncryptedChanged event handler.</summary>
		public event EventHandler EncryptedChanged;
		/// <summary> The ConnectionStringChanged event handler.</summary>
		public event EventHandler ConnectionStringChanged;
		/// <summary> The OptionsChanged event handler.</summary>
		public event EventHandler OptionsChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static DataSourceEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public DataSourceEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new DataSourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for DataSource which data should be fetched into this DataSource object</param>
		public DataSourceEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new DataSourceValidator(), new PropertyDescriptorFactory(), new DataSourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for DataSource which data should be fetched into this DataSource object</param>
		/// <param name="validator">The custom validator object for this DataSourceEntity</param>
		public DataSourceEntityBase(System.Int32 rowID, DataSourceValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new DataSourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for DataSource which data should be fetched into this DataSource object</param>
		/// <param name="validator">The custom validator object for this DataSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public DataSourceEntityBase(System.Int32 rowID, DataSourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public DataSourceEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected DataSourceEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_customSource = (CustomSourceCollection)info.GetValue("_customSource", typeof(CustomSourceCollection));
			_alwaysFetchCustomSource = info.GetBoolean("_alwaysFetchCustomSource");
			_alreadyFetchedCustomSource = info.GetBoolean("_alreadyFetchedCustomSource");
			_task = (TaskCollection)info.GetValue("_task", typeof(TaskCollection));
			_alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			_alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");
		}

		/// <summary>Reads this entity from the XML node passed in and marks the relations as fetched when the related entities are present.</summary>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedCustomSource = (_customSource.Count > 0);
			_alreadyFetchedTask = (_task.Count > 0);
		}

		/// <summary>Saves the current DataSource.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this DataSource.</param>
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
			info.AddValue("_customSource", _customSource);
			info.AddValue("_alwaysFetchCustomSource", _alwaysFetchCustomSource);
			info.AddValue("_alreadyFetchedCustomSource", _alreadyFetchedCustomSource);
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

		/// <summary> The RowID property of the Entity DataSource</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DataSourceFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)DataSourceFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DataSourceFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ContextID property of the Entity DataSource</summary>
		public virtual System.Int32 ContextID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DataSourceFieldIndex.ContextID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ContextID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)DataSourceFieldIndex.ContextID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DataSourceFieldIndex.ContextID, value))
				{
					OnContextIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Name property of the Entity DataSource</summary>
		public virtual System.String Name
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DataSourceFieldIndex.Name);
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
					object currentValue = base.GetCurrentFieldValue((int)DataSourceFieldIndex.Name);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DataSourceFieldIndex.Name, value))
				{
					OnNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The DataSourceType property of the Entity DataSource</summary>
		public virtual System.Int32 DataSourceType
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DataSourceFieldIndex.DataSourceType);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for DataSourceType because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)DataSourceFieldIndex.DataSourceType);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DataSourceFieldIndex.DataSourceType, value))
				{
					OnDataSourceTypeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Encrypted property of the Entity DataSource</summary>
		public virtual System.Boolean Encrypted
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DataSourceFieldIndex.Encrypted);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Encrypted because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)DataSourceFieldIndex.Encrypted);
					if((currentValue != null) && ((System.Boolean)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DataSourceFieldIndex.Encrypted, value))
				{
					OnEncryptedChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ConnectionString property of the Entity DataSource</summary>
		public virtual System.String ConnectionString
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DataSourceFieldIndex.ConnectionString);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ConnectionString because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)DataSourceFieldIndex.ConnectionString);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DataSourceFieldIndex.ConnectionString, value))
				{
					OnConnectionStringChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Options property of the Entity DataSource</summary>
		public virtual System.String Options
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DataSourceFieldIndex.Options);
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
					object currentValue = base.GetCurrentFieldValue((int)DataSourceFieldIndex.Options);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DataSourceFieldIndex.Options, value))
				{
					OnOptionsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Retrieves the related entity collection 'CustomSource', using a relation of type '1:n'</summary>
		public virtual CustomSourceCollection CustomSource
		{
			get { return GetMultiCustomSource(false); }
		}
		/// <summary>Gets / sets if the collection 'CustomSource' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchCustomSource { get { return _alwaysFetchCustomSource; } set { _alwaysFetchCustomSource = value; } }

		/// <summary>Retrieves the related entity collection 'Task', using a relation of type '1:n'</summary>
		public virtual TaskCollection Task
		{
			get { return GetMultiTask(false); }
		}
		/// <summary>Gets / sets if the collection 'Task' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchTask { get { return _alwaysFetchTask; } set { _alwaysFetchTask = value; } }

		/// <summary>Sets the related entity property to the entity specified. Additionally it sets the sync info for this property.</summary>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "CustomSource":
					_customSource.Add((CustomSourceEntity)relatedEntity);
					break;
				case "Task":
					_task.Add((TaskEntity)relatedEntity);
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
				case "CustomSource":
					_customSource.Remove((CustomSourceEntity)relatedEntity);
					break;
				case "Task":
					_task.Remove((TaskEntity)relatedEntity);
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
			return toReturn;
		}

		/// <summary> Gets all member entity collections of this entity.</summary>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			toReturn.Add(_customSource);
			toReturn.Add(_task);
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("DataSourceEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Retrieves all related entities of type 'CustomSourceEntity' using a relation of type '1:n'.</summary>
		public virtual CustomSourceCollection GetMultiCustomSource(bool forceFetch)
		{
			if(!_alreadyFetchedCustomSource || forceFetch || _alwaysFetchCustomSource)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_customSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_customSource);
					}
					_customSource.SuppressClearInGetMulti = !forceFetch;
					_customSource.GetMultiManyToOne(this);
					_customSource.SuppressClearInGetMulti = false;
					_alreadyFetchedCustomSource = true;
				}
			}
			return _customSource;
		}

		/// <summary> Retrieves all related entities of type 'CustomSourceEntity' using a relation of type '1:n'.</summary>
		public virtual CustomSourceCollection GetMultiCustomSource(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedCustomSource || forceFetch || _alwaysFetchCustomSource)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_customSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_customSource);
					}
					_customSource.SuppressClearInGetMulti = !forceFetch;
					_customSource.GetMultiManyToOne(this, filter);
					_customSource.SuppressClearInGetMulti = false;
					_alreadyFetchedCustomSource = true;
				}
			}
			return _customSource;
		}

		/// <summary> Retrieves all related entities of type 'CustomSourceEntity' using a relation of type '1:n'.</summary>
		public virtual CustomSourceCollection GetMultiCustomSource(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedCustomSource || forceFetch || _alwaysFetchCustomSource)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_customSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_customSource);
					}
					_customSource.SuppressClearInGetMulti = !forceFetch;
					_customSource.EntityFactoryToUse = entityFactoryToUse;
					_customSource.GetMultiManyToOne(this);
					_customSource.SuppressClearInGetMulti = false;
					_alreadyFetchedCustomSource = true;
				}
			}
			return _customSource;
		}

		/// <summary> Retrieves all related entities of type 'CustomSourceEntity' using a relation of type '1:n'.</summary>
		public virtual CustomSourceCollection GetMultiCustomSource(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedCustomSource || forceFetch || _alwaysFetchCustomSource)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_customSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_customSource);
					}
					_customSource.SuppressClearInGetMulti = !forceFetch;
					_customSource.EntityFactoryToUse = entityFactoryToUse;
					_customSource.GetMultiManyToOne(this, filter);
					_customSource.SuppressClearInGetMulti = false;
					_alreadyFetchedCustomSource = true;
				}
			}
			return _customSource;
		}

		/// <summary> Sets the collection parameters for the collection for 'CustomSource'.</summary>
		public virtual void SetCollectionParametersCustomSource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_customSource.SortClauses = sortClauses;
			_customSource.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'TaskEntity' using a relation of type '1:n'.</summary>
		public virtual TaskCollection GetMultiTask(bool forceFetch)
		{
			if(!_alreadyFetchedTask || forceFetch || _alwaysFetchTask)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_task.ParticipatesInTransaction)
					{
						this.Transaction.Add(_task);
					}
					_task.SuppressClearInGetMulti = !forceFetch;
					_task.GetMultiManyToOne(this, (SolutionEntityBase)null);
					_task.SuppressClearInGetMulti = false;
					_alreadyFetchedTask = true;
				}
			}
			return _task;
		}

		/// <summary> Retrieves all related entities of type 'TaskEntity' using a relation of type '1:n'.</summary>
		public virtual TaskCollection GetMultiTask(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedTask || forceFetch || _alwaysFetchTask)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_task.ParticipatesInTransaction)
					{
						this.Transaction.Add(_task);
					}
					_task.SuppressClearInGetMulti = !forceFetch;
					_task.GetMultiManyToOne(this, (SolutionEntityBase)null, filter);
					_task.SuppressClearInGetMulti = false;
					_alreadyFetchedTask = true;
				}
			}
			return _task;
		}

		/// <summary> Retrieves all related entities of type 'TaskEntity' using a relation of type '1:n'.</summary>
		public virtual TaskCollection GetMultiTask(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedTask || forceFetch || _alwaysFetchTask)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_task.ParticipatesInTransaction)
					{
						this.Transaction.Add(_task);
					}
					_task.SuppressClearInGetMulti = !forceFetch;
					_task.EntityFactoryToUse = entityFactoryToUse;
					_task.GetMultiManyToOne(this, (SolutionEntityBase)null);
					_task.SuppressClearInGetMulti = false;
					_alreadyFetchedTask = true;
				}
			}
			return _task;
		}

		/// <summary> Retrieves all related entities of type 'TaskEntity' using a relation of type '1:n'.</summary>
		public virtual TaskCollection GetMultiTask(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedTask || forceFetch || _alwaysFetchTask)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_task.ParticipatesInTransaction)
					{
						this.Transaction.Add(_task);
					}
					_task.SuppressClearInGetMulti = !forceFetch;
					_task.EntityFactoryToUse = entityFactoryToUse;
					_task.GetMultiManyToOne(this, (SolutionEntityBase)null, filter);
					_task.SuppressClearInGetMulti = false;
					_alreadyFetchedTask = true;
				}
			}
			return _task;
		}

		/// <summary> Sets the collection parameters for the collection for 'Task'.</summary>
		public virtual void SetCollectionParametersTask(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_task.SortClauses = sortClauses;
			_task.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary>Disconnects all related entities from this entity instance. Used by cascading deletes.</summary>
		/// <returns>True if all disconnects succeeded, otherwise false.</returns>
		public bool UnsetRelatedEntities()
		{
			if(!this.IsNew)
			{
				GetMultiCustomSource(false);
				GetMultiTask(false);
			}
			if(_customSource.Count > 0)
			{
				return false;
			}
			if(_task.Count > 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this DataSource.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateDataSourceDAO().DeleteDataSource(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(DataSourceFieldIndex fieldIndex)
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

		/// <summary> Raises the ContextIDChanged event.</summary>
		protected virtual void OnContextIDChanged()
		{
			if(ContextIDChanged != null)
			{
				ContextIDChanged(this, new EventArgs());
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

		/// <summary> Raises the DataSourceTypeChanged event.</summary>
		protected virtual void OnDataSourceTypeChanged()
		{
			if(DataSourceTypeChanged != null)
			{
				DataSourceTypeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the EncryptedChanged event.</summary>
		protected virtual void OnEncryptedChanged()
		{
			if(EncryptedChanged != null)
			{
				EncryptedChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ConnectionStringChanged event.</summary>
		protected virtual void OnConnectionStringChanged()
		{
			if(ConnectionStringChanged != null)
			{
				ConnectionStringChanged(this, new EventArgs());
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

		/// <summary> Inserts this entity into the persistent storage.</summary>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateDataSourceDAO().AddDataSource(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateDataSourceDAO().UpdateDataSource(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateDataSourceDAO().UpdateDataSource(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DataSourceEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new DataSourceValidator();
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
			_fieldsCustomProperties.Add("ContextID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DataSourceType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Encrypted", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ConnectionString", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Options", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, DataSourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DataSourceEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_customSource = new CustomSourceCollection(propertyDescriptorFactoryToUse, new CustomSourceEntityFactory());
			_customSource.SetContainingEntityInfo(this, "DataSource");
			_alwaysFetchCustomSource = false;
			_alreadyFetchedCustomSource = false;
			_task = new TaskCollection(propertyDescriptorFactoryToUse, new TaskEntityFactory());
			_task.SetContainingEntityInfo(this, "DataSource");
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for DataSource which data should be fetched into this DataSource object</param>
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
			DAOFactory.CreateDataSourceDAO().FetchDataSource(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static DataSourceRelations Relations
		{
			get { return new DataSourceRelations(); }
		}
	}
}
