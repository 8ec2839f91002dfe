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
	/// <summary>Base class for the ScheduleStepEntity class.</summary>
	[Serializable]
	public abstract class ScheduleStepEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private CustomActionEntity _customAction;
		private bool _alwaysFetchCustomAction, _alreadyFetchedCustomAction;
		private ScheduleJobEntity _scheduleJob;
		private bool _alwaysFetchScheduleJob, _alreadyFetchedScheduleJob;
		private TaskEntity _task;
		private bool _alwaysFetchTask, _alreadyFetchedTask;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary> The RowIDChanged event handler.</summary>
		public event EventHandler RowIDChanged;
		/// <summary> The JobIDChanged event handler.</summary>
		public event EventHandler JobIDChanged;
		/// <summary> The NameChanged event handler.</summary>
		public event EventHandler NameChanged;
		/// <summary> The StepNrChanged event handler.</summary>
		public event EventHandler StepNrChanged;
		/// <summary> The TaskIDChanged event handler.</summary>
		public event EventHandler TaskIDChanged;
		/// <summary> The OptionsChanged event handler.</summary>
		public event EventHandler OptionsChanged;
		/// <summary> The CustomActionIDChanged event handler.</summary>
		public event EventHandler CustomActionIDChanged;
		/// <summary> The EnabledIndChanged event handler.</summary>
		public event EventHandler EnabledIndChanged;
		/// <summary> The ErrorHandlingTypeChanged event handler.</summary>
		public event EventHandler ErrorHandlingTypeChanged;
		/// <summary> The ErrorHandlingIDChanged event handler.</summary>
		public event EventHandler ErrorHandlingIDChanged;
		/// <summary> The NoErrorIndChanged event handler.</summary>
		public event EventHandler NoErrorIndChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static ScheduleStepEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public ScheduleStepEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new ScheduleStepEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ScheduleStep which data should be fetched into this ScheduleStep object</param>
		public ScheduleStepEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new ScheduleStepValidator(), new PropertyDescriptorFactory(), new ScheduleStepEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ScheduleStep which data should be fetched into this ScheduleStep object</param>
		/// <param name="validator">The custom validator object for this ScheduleStepEntity</param>
		public ScheduleStepEntityBase(System.Int32 rowID, ScheduleStepValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new ScheduleStepEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ScheduleStep which data should be fetched into this ScheduleStep object</param>
		/// <param name="validator">The custom validator object for this ScheduleStepEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public ScheduleStepEntityBase(System.Int32 rowID, ScheduleStepValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public ScheduleStepEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected ScheduleStepEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_customAction = (CustomActionEntity)info.GetValue("_customAction", typeof(CustomActionEntity));
			if(_customAction!=null)
			{
				_customAction.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchCustomAction = info.GetBoolean("_alwaysFetchCustomAction");
			_alreadyFetchedCustomAction = info.GetBoolean("_alreadyFetchedCustomAction");
			_scheduleJob = (ScheduleJobEntity)info.GetValue("_scheduleJob", typeof(ScheduleJobEntity));
			if(_scheduleJob!=null)
			{
				_scheduleJob.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchScheduleJob = info.GetBoolean("_alwaysFetchScheduleJob");
			_alreadyFetchedScheduleJob = info.GetBoolean("_alreadyFetchedScheduleJob");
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
			_alreadyFetchedCustomAction = (_customAction != null);
			_alreadyFetchedScheduleJob = (_scheduleJob != null);
			_alreadyFetchedTask = (_task != null);
		}

		/// <summary>Saves the current ScheduleStep.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this ScheduleStep.</param>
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
			info.AddValue("_customAction", _customAction);
			info.AddValue("_alwaysFetchCustomAction", _alwaysFetchCustomAction);
			info.AddValue("_alreadyFetchedCustomAction", _alreadyFetchedCustomAction);
			info.AddValue("_scheduleJob", _scheduleJob);
			info.AddValue("_alwaysFetchScheduleJob", _alwaysFetchScheduleJob);
			info.AddValue("_alreadyFetchedScheduleJob", _alreadyFetchedScheduleJob);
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

		/// <summary> The RowID property of the Entity ScheduleStep</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleStepFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The JobID property of the Entity ScheduleStep</summary>
		public virtual System.Int32 JobID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.JobID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for JobID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.JobID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleStepFieldIndex.JobID, value))
				{
					OnJobIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Name property of the Entity ScheduleStep</summary>
		public virtual System.String Name
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.Name);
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
					object currentValue = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.Name);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleStepFieldIndex.Name, value))
				{
					OnNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The StepNr property of the Entity ScheduleStep</summary>
		public virtual System.Int32 StepNr
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.StepNr);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for StepNr because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.StepNr);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleStepFieldIndex.StepNr, value))
				{
					OnStepNrChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The TaskID property of the Entity ScheduleStep</summary>
		public virtual System.Int32 TaskID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.TaskID);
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
					object currentValue = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.TaskID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleStepFieldIndex.TaskID, value))
				{
					OnTaskIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Options property of the Entity ScheduleStep</summary>
		public virtual System.String Options
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.Options);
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
					object currentValue = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.Options);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleStepFieldIndex.Options, value))
				{
					OnOptionsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The CustomActionID property of the Entity ScheduleStep</summary>
		public virtual System.Int32 CustomActionID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.CustomActionID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for CustomActionID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.CustomActionID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleStepFieldIndex.CustomActionID, value))
				{
					OnCustomActionIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The EnabledInd property of the Entity ScheduleStep</summary>
		public virtual System.Boolean EnabledInd
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.EnabledInd);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for EnabledInd because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.EnabledInd);
					if((currentValue != null) && ((System.Boolean)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleStepFieldIndex.EnabledInd, value))
				{
					OnEnabledIndChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ErrorHandlingType property of the Entity ScheduleStep</summary>
		public virtual System.Int32 ErrorHandlingType
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.ErrorHandlingType);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ErrorHandlingType because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.ErrorHandlingType);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleStepFieldIndex.ErrorHandlingType, value))
				{
					OnErrorHandlingTypeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ErrorHandlingID property of the Entity ScheduleStep</summary>
		public virtual System.Int32 ErrorHandlingID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.ErrorHandlingID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ErrorHandlingID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.ErrorHandlingID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleStepFieldIndex.ErrorHandlingID, value))
				{
					OnErrorHandlingIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The NoErrorInd property of the Entity ScheduleStep</summary>
		public virtual System.Boolean NoErrorInd
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.NoErrorInd);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for NoErrorInd because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ScheduleStepFieldIndex.NoErrorInd);
					if((currentValue != null) && ((System.Boolean)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleStepFieldIndex.NoErrorInd, value))
				{
					OnNoErrorIndChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> Retrieves the related entity of type 'CustomActionEntity', using a relation of type 'n:1'</summary>
		[Browsable(false)]
		public virtual CustomActionEntity CustomAction
		{
			get { return GetSingleCustomAction(false); }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncCustomAction(value);
				}
				else
				{
					if(value==null)
					{
						if(_customAction != null)
						{
							_customAction.UnsetRelatedEntity(this, "ScheduleStep");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "ScheduleStep");
					}
				}
			}
		}
		/// <summary> Gets / sets the flag to always refetch the related entity of type 'CustomActionEntity' when it is requested.</summary>
		[Browsable(false)]
		public bool AlwaysFetchCustomAction { get { return _alwaysFetchCustomAction; } set { _alwaysFetchCustomAction = value; } }

		/// <summary> Retrieves the related entity of type 'ScheduleJobEntity', using a relation of type 'n:1'</summary>
		[Browsable(false)]
		public virtual ScheduleJobEntity ScheduleJob
		{
			get { return GetSingleScheduleJob(false); }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncScheduleJob(value);
				}
				else
				{
					if(value==null)
					{
						if(_scheduleJob != null)
						{
							_scheduleJob.UnsetRelatedEntity(this, "ScheduleStep");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "ScheduleStep");
					}
				}
			}
		}
		/// <summary> Gets / sets the flag to always refetch the related entity of type 'ScheduleJobEntity' when it is requested.</summary>
		[Browsable(false)]
		public bool AlwaysFetchScheduleJob { get { return _alwaysFetchScheduleJob; } set { _alwaysFetchScheduleJob = value; } }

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
							_task.UnsetRelatedEntity(this, "ScheduleStep");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "ScheduleStep");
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
				case "CustomAction":
					SetupSyncCustomAction(relatedEntity);
					break;
				case "ScheduleJob":
					SetupSyncScheduleJob(relatedEntity);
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
				case "CustomAction":
					DesetupSyncCustomAction(false);
					break;
				case "ScheduleJob":
					DesetupSyncScheduleJob(false);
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
			if(_customAction!=null)
			{
				toReturn.Add(_customAction);
			}
			if(_scheduleJob!=null)
			{
				toReturn.Add(_scheduleJob);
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
			return base.ToXml("ScheduleStepEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Retrieves the related entity of type 'CustomActionEntity', using a relation of type 'n:1'</summary>
		public virtual CustomActionEntity GetSingleCustomAction()
		{
			return GetSingleCustomAction(false);
		}

		/// <summary> Retrieves the related entity of type 'CustomActionEntity', using a relation of type 'n:1', optionally refetching it.</summary>
		/// <param name="forceFetch">When true, the related entity is always refetched from the database.</param>
		public virtual CustomActionEntity GetSingleCustomAction(bool forceFetch)
		{
			if(!_alreadyFetchedCustomAction || forceFetch || _alwaysFetchCustomAction)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					int idToSet = 0;
					try
					{
						idToSet = CustomActionID;
					}
					catch
					{
					}
					if(idToSet == 0)
					{
						return null;
					}
					CustomActionEntity newEntity = new CustomActionEntity();
					newEntity.FetchUsingPK(CustomActionID);
					int indexOfInMemoryInstance = CustomActionDAO.CustomActionInstances.IndexOf(newEntity);
					if(indexOfInMemoryInstance != -1)
					{
						CustomAction = CustomActionDAO.CustomActionInstances[indexOfInMemoryInstance];
					}
					else
					{
						if(this.ParticipatesInTransaction)
						{
							Transaction.Add(newEntity);
						}
						CustomAction = newEntity;
						CustomActionDAO.CustomActionInstances.Add(newEntity);
					}
					_alreadyFetchedCustomAction = true;
				}
			}
			return _customAction;
		}

		/// <summary> Retrieves the related entity of type 'ScheduleJobEntity', using a relation of type 'n:1'</summary>
		public virtual ScheduleJobEntity GetSingleScheduleJob()
		{
			return GetSingleScheduleJob(false);
		}

		/// <summary> Retrieves the related entity of type 'ScheduleJobEntity', using a relation of type 'n:1', optionally refetching it.</summary>
		/// <param name="forceFetch">When true, the related entity is always refetched from the database.</param>
		public virtual ScheduleJobEntity GetSingleScheduleJob(bool forceFetch)
		{
			if(!_alreadyFetchedScheduleJob || forceFetch || _alwaysFetchScheduleJob)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					int idToSet = 0;
					try
					{
						idToSet = JobID;
					}
					catch
					{
					}
					if(idToSet == 0)
					{
						return null;
					}
					ScheduleJobEntity newEntity = new ScheduleJobEntity();
					newEntity.FetchUsingPK(JobID);
					int indexOfInMemoryInstance = ScheduleJobDAO.ScheduleJobInstances.IndexOf(newEntity);
					if(indexOfInMemoryInstance != -1)
					{
						ScheduleJob = ScheduleJobDAO.ScheduleJobInstances[indexOfInMemoryInstance];
					}
					else
					{
						if(this.ParticipatesInTransaction)
						{
							Transaction.Add(newEntity);
						}
						ScheduleJob = newEntity;
						ScheduleJobDAO.ScheduleJobInstances.Add(newEntity);
					}
					_alreadyFetchedScheduleJob = true;
				}
			}
			return _scheduleJob;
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
			DesetupSyncCustomAction(true);
			DesetupSyncScheduleJob(true);
			DesetupSyncTask(true);
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this ScheduleStep.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateScheduleStepDAO().DeleteScheduleStep(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(ScheduleStepFieldIndex fieldIndex)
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

		/// <summary> Raises the JobIDChanged event.</summary>
		protected virtual void OnJobIDChanged()
		{
			if(JobIDChanged != null)
			{
				JobIDChanged(this, new EventArgs());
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

		/// <summary> Raises the StepNrChanged event.</summary>
		protected virtual void OnStepNrChanged()
		{
			if(StepNrChanged != null)
			{
				StepNrChanged(this, new EventArgs());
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

		/// <summary> Raises the OptionsChanged event.</summary>
		protected virtual void OnOptionsChanged()
		{
			if(OptionsChanged != null)
			{
				OptionsChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the CustomActionIDChanged event.</summary>
		protected virtual void OnCustomActionIDChanged()
		{
			if(CustomActionIDChanged != null)
			{
				CustomActionIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the EnabledIndChanged event.</summary>
		protected virtual void OnEnabledIndChanged()
		{
			if(EnabledIndChanged != null)
			{
				EnabledIndChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ErrorHandlingTypeChanged event.</summary>
		protected virtual void OnErrorHandlingTypeChanged()
		{
			if(ErrorHandlingTypeChanged != null)
			{
				ErrorHandlingTypeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ErrorHandlingIDChanged event.</summary>
		protected virtual void OnErrorHandlingIDChanged()
		{
			if(ErrorHandlingIDChanged != null)
			{
				ErrorHandlingIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the NoErrorIndChanged event.</summary>
		protected virtual void OnNoErrorIndChanged()
		{
			if(NoErrorIndChanged != null)
			{
				NoErrorIndChanged(this, new EventArgs());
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
			return DAOFactory.CreateScheduleStepDAO().AddScheduleStep(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateScheduleStepDAO().UpdateScheduleStep(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateScheduleStepDAO().UpdateScheduleStep(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ScheduleStepEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new ScheduleStepValidator();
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
			_fieldsCustomProperties.Add("JobID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("StepNr", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("TaskID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Options", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("CustomActionID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("EnabledInd", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ErrorHandlingType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ErrorHandlingID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("NoErrorInd", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, ScheduleStepValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ScheduleStepEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_customAction = null;
			_alwaysFetchCustomAction = false;
			_alreadyFetchedCustomAction = false;
			_scheduleJob = null;
			_alwaysFetchScheduleJob = false;
			_alreadyFetchedScheduleJob = false;
			_task = null;
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;
		}

		/// <summary> Removes the sync logic for member _customAction</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncCustomAction(bool signalRelatedEntity)
		{
			if(_customAction != null)
			{
				_customAction.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_customAction.UnsetRelatedEntity(this, "ScheduleStep");
				}
				base.UnsetEntitySyncInformation("CustomAction", _customAction, ScheduleStepEntityBase.Relations.CustomActionEntityUsingCustomActionID);
				_customAction = null;
			}
		}

		/// <summary> Sets up the sync logic for member _customAction</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncCustomAction(IEntity relatedEntity)
		{
			DesetupSyncCustomAction(true);
			if(relatedEntity != null)
			{
				_customAction = (CustomActionEntity)relatedEntity;
				base.SetEntitySyncInformation("CustomAction", _customAction, ScheduleStepEntityBase.Relations.CustomActionEntityUsingCustomActionID);
				_customAction.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_customAction.IsNew)
				{
					base.SyncFKFields(ScheduleStepEntityBase.Relations.CustomActionEntityUsingCustomActionID, _customAction);
				}
			}
			_alreadyFetchedCustomAction = (relatedEntity != null);
		}

		/// <summary> Removes the sync logic for member _scheduleJob</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncScheduleJob(bool signalRelatedEntity)
		{
			if(_scheduleJob != null)
			{
				_scheduleJob.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_scheduleJob.UnsetRelatedEntity(this, "ScheduleStep");
				}
				base.UnsetEntitySyncInformation("ScheduleJob", _scheduleJob, ScheduleStepEntityBase.Relations.ScheduleJobEntityUsingJobID);
				_scheduleJob = null;
			}
		}

		/// <summary> Sets up the sync logic for member _scheduleJob</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncScheduleJob(IEntity relatedEntity)
		{
			DesetupSyncScheduleJob(true);
			if(relatedEntity != null)
			{
				_scheduleJob = (ScheduleJobEntity)relatedEntity;
				base.SetEntitySyncInformation("ScheduleJob", _scheduleJob, ScheduleStepEntityBase.Relations.ScheduleJobEntityUsingJobID);
				_scheduleJob.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_scheduleJob.IsNew)
				{
					base.SyncFKFields(ScheduleStepEntityBase.Relations.ScheduleJobEntityUsingJobID, _scheduleJob);
				}
			}
			_alreadyFetchedScheduleJob = (relatedEntity != null);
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
					_task.UnsetRelatedEntity(this, "ScheduleStep");
				}
				base.UnsetEntitySyncInformation("Task", _task, ScheduleStepEntityBase.Relations.TaskEntityUsingTaskID);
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
				base.SetEntitySyncInformation("Task", _task, ScheduleStepEntityBase.Relations.TaskEntityUsingTaskID);
				_task.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_task.IsNew)
				{
					base.SyncFKFields(ScheduleStepEntityBase.Relations.TaskEntityUsingTaskID, _task);
				}
			}
			_alreadyFetchedTask = (relatedEntity != null);
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for ScheduleStep which data should be fetched into this ScheduleStep object</param>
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
			DAOFactory.CreateScheduleStepDAO().FetchScheduleStep(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ScheduleStepRelations Relations
		{
			get { return new ScheduleStepRelations(); }
		}
	}
}
