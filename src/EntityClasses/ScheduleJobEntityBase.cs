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
	/// <summary>Base class for the ScheduleJobEntity class.</summary>
	[Serializable]
	public abstract class ScheduleJobEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private JobGroupItemCollection _jobGroupItem;
		private bool _alwaysFetchJobGroupItem, _alreadyFetchedJobGroupItem;
		private ScheduleStepCollection _scheduleStep;
		private bool _alwaysFetchScheduleStep, _alreadyFetchedScheduleStep;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary> The RowIDChanged event handler.</summary>
		public event EventHandler RowIDChanged;
		/// <summary> The JobSysNameChanged event handler.</summary>
		public event EventHandler JobSysNameChanged;
		/// <summary> The JobNameChanged event handler.</summary>
		public event EventHandler JobNameChanged;
		/// <summary> The ComputerChanged event handler.</summary>
		public event EventHandler ComputerChanged;
		/// <summary> The OptionsChanged event handler.</summary>
		public event EventHandler OptionsChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static ScheduleJobEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public ScheduleJobEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new ScheduleJobEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ScheduleJob which data should be fetched into this ScheduleJob object</param>
		public ScheduleJobEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new ScheduleJobValidator(), new PropertyDescriptorFactory(), new ScheduleJobEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ScheduleJob which data should be fetched into this ScheduleJob object</param>
		/// <param name="validator">The custom validator object for this ScheduleJobEntity</param>
		public ScheduleJobEntityBase(System.Int32 rowID, ScheduleJobValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new ScheduleJobEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ScheduleJob which data should be fetched into this ScheduleJob object</param>
		/// <param name="validator">The custom validator object for this ScheduleJobEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public ScheduleJobEntityBase(System.Int32 rowID, ScheduleJobValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public ScheduleJobEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected ScheduleJobEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_jobGroupItem = (JobGroupItemCollection)info.GetValue("_jobGroupItem", typeof(JobGroupItemCollection));
			_alwaysFetchJobGroupItem = info.GetBoolean("_alwaysFetchJobGroupItem");
			_alreadyFetchedJobGroupItem = info.GetBoolean("_alreadyFetchedJobGroupItem");
			_scheduleStep = (ScheduleStepCollection)info.GetValue("_scheduleStep", typeof(ScheduleStepCollection));
			_alwaysFetchScheduleStep = info.GetBoolean("_alwaysFetchScheduleStep");
			_alreadyFetchedScheduleStep = info.GetBoolean("_alreadyFetchedScheduleStep");
		}

		/// <summary>Reads this entity from the XML node passed in and marks the relations as fetched when the related entities are present.</summary>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedJobGroupItem = (_jobGroupItem.Count > 0);
			_alreadyFetchedScheduleStep = (_scheduleStep.Count > 0);
		}

		/// <summary>Saves the current ScheduleJob.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this ScheduleJob.</param>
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
			info.AddValue("_jobGroupItem", _jobGroupItem);
			info.AddValue("_alwaysFetchJobGroupItem", _alwaysFetchJobGroupItem);
			info.AddValue("_alreadyFetchedJobGroupItem", _alreadyFetchedJobGroupItem);
			info.AddValue("_scheduleStep", _scheduleStep);
			info.AddValue("_alwaysFetchScheduleStep", _alwaysFetchScheduleStep);
			info.AddValue("_alreadyFetchedScheduleStep", _alreadyFetchedScheduleStep);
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

		/// <summary> The RowID property of the Entity ScheduleJob</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleJobFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)ScheduleJobFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleJobFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The JobSysName property of the Entity ScheduleJob</summary>
		public virtual System.String JobSysName
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleJobFieldIndex.JobSysName);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for JobSysName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ScheduleJobFieldIndex.JobSysName);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleJobFieldIndex.JobSysName, value))
				{
					OnJobSysNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The JobName property of the Entity ScheduleJob</summary>
		public virtual System.String JobName
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleJobFieldIndex.JobName);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for JobName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ScheduleJobFieldIndex.JobName);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleJobFieldIndex.JobName, value))
				{
					OnJobNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Computer property of the Entity ScheduleJob</summary>
		public virtual System.String Computer
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleJobFieldIndex.Computer);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Computer because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ScheduleJobFieldIndex.Computer);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleJobFieldIndex.Computer, value))
				{
					OnComputerChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Options property of the Entity ScheduleJob</summary>
		public virtual System.String Options
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleJobFieldIndex.Options);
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
					object currentValue = base.GetCurrentFieldValue((int)ScheduleJobFieldIndex.Options);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleJobFieldIndex.Options, value))
				{
					OnOptionsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Retrieves the related entity collection 'JobGroupItem', using a relation of type '1:n'</summary>
		public virtual JobGroupItemCollection JobGroupItem
		{
			get { return GetMultiJobGroupItem(false); }
		}
		/// <summary>Gets / sets if the collection 'JobGroupItem' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchJobGroupItem { get { return _alwaysFetchJobGroupItem; } set { _alwaysFetchJobGroupItem = value; } }

		/// <summary>Retrieves the related entity collection 'ScheduleStep', using a relation of type '1:n'</summary>
		public virtual ScheduleStepCollection ScheduleStep
		{
			get { return GetMultiScheduleStep(false); }
		}
		/// <summary>Gets / sets if the collection 'ScheduleStep' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchScheduleStep { get { return _alwaysFetchScheduleStep; } set { _alwaysFetchScheduleStep = value; } }

		/// <summary>Sets the related entity property to the entity specified. Additionally it sets the sync info for this property.</summary>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "JobGroupItem":
					_jobGroupItem.Add((JobGroupItemEntity)relatedEntity);
					break;
				case "ScheduleStep":
					_scheduleStep.Add((ScheduleStepEntity)relatedEntity);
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
				case "JobGroupItem":
					_jobGroupItem.Remove((JobGroupItemEntity)relatedEntity);
					break;
				case "ScheduleStep":
					_scheduleStep.Remove((ScheduleStepEntity)relatedEntity);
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
			toReturn.Add(_jobGroupItem);
			toReturn.Add(_scheduleStep);
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("ScheduleJobEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Retrieves all related entities of type 'JobGroupItemEntity' using a relation of type '1:n'.</summary>
		public virtual JobGroupItemCollection GetMultiJobGroupItem(bool forceFetch)
		{
			if(!_alreadyFetchedJobGroupItem || forceFetch || _alwaysFetchJobGroupItem)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_jobGroupItem.ParticipatesInTransaction)
					{
						this.Transaction.Add(_jobGroupItem);
					}
					_jobGroupItem.SuppressClearInGetMulti = !forceFetch;
					_jobGroupItem.GetMultiManyToOne((JobGroupEntityBase)null, this);
					_jobGroupItem.SuppressClearInGetMulti = false;
					_alreadyFetchedJobGroupItem = true;
				}
			}
			return _jobGroupItem;
		}

		/// <summary> Retrieves all related entities of type 'JobGroupItemEntity' using a relation of type '1:n'.</summary>
		public virtual JobGroupItemCollection GetMultiJobGroupItem(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedJobGroupItem || forceFetch || _alwaysFetchJobGroupItem)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_jobGroupItem.ParticipatesInTransaction)
					{
						this.Transaction.Add(_jobGroupItem);
					}
					_jobGroupItem.SuppressClearInGetMulti = !forceFetch;
					_jobGroupItem.GetMultiManyToOne((JobGroupEntityBase)null, this, filter);
					_jobGroupItem.SuppressClearInGetMulti = false;
					_alreadyFetchedJobGroupItem = true;
				}
			}
			return _jobGroupItem;
		}

		/// <summary> Retrieves all related entities of type 'JobGroupItemEntity' using a relation of type '1:n'.</summary>
		public virtual JobGroupItemCollection GetMultiJobGroupItem(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedJobGroupItem || forceFetch || _alwaysFetchJobGroupItem)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_jobGroupItem.ParticipatesInTransaction)
					{
						this.Transaction.Add(_jobGroupItem);
					}
					_jobGroupItem.SuppressClearInGetMulti = !forceFetch;
					_jobGroupItem.EntityFactoryToUse = entityFactoryToUse;
					_jobGroupItem.GetMultiManyToOne((JobGroupEntityBase)null, this);
					_jobGroupItem.SuppressClearInGetMulti = false;
					_alreadyFetchedJobGroupItem = true;
				}
			}
			return _jobGroupItem;
		}

		/// <summary> Retrieves all related entities of type 'JobGroupItemEntity' using a relation of type '1:n'.</summary>
		public virtual JobGroupItemCollection GetMultiJobGroupItem(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedJobGroupItem || forceFetch || _alwaysFetchJobGroupItem)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_jobGroupItem.ParticipatesInTransaction)
					{
						this.Transaction.Add(_jobGroupItem);
					}
					_jobGroupItem.SuppressClearInGetMulti = !forceFetch;
					_jobGroupItem.EntityFactoryToUse = entityFactoryToUse;
					_jobGroupItem.GetMultiManyToOne((JobGroupEntityBase)null, this, filter);
					_jobGroupItem.SuppressClearInGetMulti = false;
					_alreadyFetchedJobGroupItem = true;
				}
			}
			return _jobGroupItem;
		}

		/// <summary> Sets the collection parameters for the collection for 'JobGroupItem'.</summary>
		public virtual void SetCollectionParametersJobGroupItem(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_jobGroupItem.SortClauses = sortClauses;
			_jobGroupItem.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ScheduleStepEntity' using a relation of type '1:n'.</summary>
		public virtual ScheduleStepCollection GetMultiScheduleStep(bool forceFetch)
		{
			if(!_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
					{
						this.Transaction.Add(_scheduleStep);
					}
					_scheduleStep.SuppressClearInGetMulti = !forceFetch;
					_scheduleStep.GetMultiManyToOne((CustomActionEntityBase)null, this, (ScheduleStepEntityBase)null, (TaskEntityBase)null);
					_scheduleStep.SuppressClearInGetMulti = false;
					_alreadyFetchedScheduleStep = true;
				}
			}
			return _scheduleStep;
		}

		/// <summary> Retrieves all related entities of type 'ScheduleStepEntity' using a relation of type '1:n'.</summary>
		public virtual ScheduleStepCollection GetMultiScheduleStep(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
					{
						this.Transaction.Add(_scheduleStep);
					}
					_scheduleStep.SuppressClearInGetMulti = !forceFetch;
					_scheduleStep.GetMultiManyToOne((CustomActionEntityBase)null, this, (ScheduleStepEntityBase)null, (TaskEntityBase)null, filter);
					_scheduleStep.SuppressClearInGetMulti = false;
					_alreadyFetchedScheduleStep = true;
				}
			}
			return _scheduleStep;
		}

		/// <summary> Retrieves all related entities of type 'ScheduleStepEntity' using a relation of type '1:n'.</summary>
		public virtual ScheduleStepCollection GetMultiScheduleStep(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
					{
						this.Transaction.Add(_scheduleStep);
					}
					_scheduleStep.SuppressClearInGetMulti = !forceFetch;
					_scheduleStep.EntityFactoryToUse = entityFactoryToUse;
					_scheduleStep.GetMultiManyToOne((CustomActionEntityBase)null, this, (ScheduleStepEntityBase)null, (TaskEntityBase)null);
					_scheduleStep.SuppressClearInGetMulti = false;
					_alreadyFetchedScheduleStep = true;
				}
			}
			return _scheduleStep;
		}

		/// <summary> Retrieves all related entities of type 'ScheduleStepEntity' using a relation of type '1:n'.</summary>
		public virtual ScheduleStepCollection GetMultiScheduleStep(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
					{
						this.Transaction.Add(_scheduleStep);
					}
					_scheduleStep.SuppressClearInGetMulti = !forceFetch;
					_scheduleStep.EntityFactoryToUse = entityFactoryToUse;
					_scheduleStep.GetMultiManyToOne((CustomActionEntityBase)null, this, (ScheduleStepEntityBase)null, (TaskEntityBase)null, filter);
					_scheduleStep.SuppressClearInGetMulti = false;
					_alreadyFetchedScheduleStep = true;
				}
			}
			return _scheduleStep;
		}

		/// <summary> Sets the collection parameters for the collection for 'ScheduleStep'.</summary>
		public virtual void SetCollectionParametersScheduleStep(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_scheduleStep.SortClauses = sortClauses;
			_scheduleStep.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary>Disconnects all related entities from this entity instance. Used by cascading deletes.</summary>
		/// <returns>True if all disconnects succeeded, otherwise false.</returns>
		public bool UnsetRelatedEntities()
		{
			if(!this.IsNew)
			{
				GetMultiJobGroupItem(false);
				GetMultiScheduleStep(false);
			}
			if(_jobGroupItem.Count > 0)
			{
				return false;
			}
			if(_scheduleStep.Count > 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this ScheduleJob.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateScheduleJobDAO().DeleteScheduleJob(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(ScheduleJobFieldIndex fieldIndex)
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

		/// <summary> Raises the JobSysNameChanged event.</summary>
		protected virtual void OnJobSysNameChanged()
		{
			if(JobSysNameChanged != null)
			{
				JobSysNameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the JobNameChanged event.</summary>
		protected virtual void OnJobNameChanged()
		{
			if(JobNameChanged != null)
			{
				JobNameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ComputerChanged event.</summary>
		protected virtual void OnComputerChanged()
		{
			if(ComputerChanged != null)
			{
				ComputerChanged(this, new EventArgs());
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
			return DAOFactory.CreateScheduleJobDAO().AddScheduleJob(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateScheduleJobDAO().UpdateScheduleJob(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateScheduleJobDAO().UpdateScheduleJob(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ScheduleJobEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new ScheduleJobValidator();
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
			_fieldsCustomProperties.Add("JobSysName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("JobName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Computer", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Options", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, ScheduleJobValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ScheduleJobEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_jobGroupItem = new JobGroupItemCollection(propertyDescriptorFactoryToUse, new JobGroupItemEntityFactory());
			_jobGroupItem.SetContainingEntityInfo(this, "ScheduleJob");
			_alwaysFetchJobGroupItem = false;
			_alreadyFetchedJobGroupItem = false;
			_scheduleStep = new ScheduleStepCollection(propertyDescriptorFactoryToUse, new ScheduleStepEntityFactory());
			_scheduleStep.SetContainingEntityInfo(this, "ScheduleJob");
			_alwaysFetchScheduleStep = false;
			_alreadyFetchedScheduleStep = false;
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for ScheduleJob which data should be fetched into this ScheduleJob object</param>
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
			DAOFactory.CreateScheduleJobDAO().FetchScheduleJob(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ScheduleJobRelations Relations
		{
			get { return new ScheduleJobRelations(); }
		}
	}
}
