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
	/// <summary>Base class for the MappingEntity class.</summary>
	[Serializable]
	public abstract class MappingEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private ConsolidationTaskCollection _consolidationTask;
		private bool _alwaysFetchConsolidationTask, _alreadyFetchedConsolidationTask;
		private MappingActionCollection _mappingAction;
		private bool _alwaysFetchMappingAction, _alreadyFetchedMappingAction;
		private MappingLinkCollection _mappingLink;
		private bool _alwaysFetchMappingLink, _alreadyFetchedMappingLink;
		private TaskCollection _task;
		private bool _alwaysFetchTask, _alreadyFetchedTask;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary> The RowIDChanged event handler.</summary>
		public event EventHandler RowIDChanged;
		/// <summary> The SourceChanged event handler.</summary>
		public event EventHandler SourceChanged;
		/// <summary> The TargetChanged event handler.</summary>
		public event EventHandler TargetChanged;
		/// <summary> The OptionsChanged event handler.</summary>
		public event EventHandler OptionsChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static MappingEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public MappingEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new MappingEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Mapping which data should be fetched into this Mapping object</param>
		public MappingEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new MappingValidator(), new PropertyDescriptorFactory(), new MappingEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Mapping which data should be fetched into this Mapping object</param>
		/// <param name="validator">The custom validator object for this MappingEntity</param>
		public MappingEntityBase(System.Int32 rowID, MappingValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new MappingEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Mapping which data should be fetched into this Mapping object</param>
		/// <param name="validator">The custom validator object for this MappingEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public MappingEntityBase(System.Int32 rowID, MappingValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public MappingEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected MappingEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_consolidationTask = (ConsolidationTaskCollection)info.GetValue("_consolidationTask", typeof(ConsolidationTaskCollection));
			_alwaysFetchConsolidationTask = info.GetBoolean("_alwaysFetchConsolidationTask");
			_alreadyFetchedConsolidationTask = info.GetBoolean("_alreadyFetchedConsolidationTask");
			_mappingAction = (MappingActionCollection)info.GetValue("_mappingAction", typeof(MappingActionCollection));
			_alwaysFetchMappingAction = info.GetBoolean("_alwaysFetchMappingAction");
			_alreadyFetchedMappingAction = info.GetBoolean("_alreadyFetchedMappingAction");
			_mappingLink = (MappingLinkCollection)info.GetValue("_mappingLink", typeof(MappingLinkCollection));
			_alwaysFetchMappingLink = info.GetBoolean("_alwaysFetchMappingLink");
			_alreadyFetchedMappingLink = info.GetBoolean("_alreadyFetchedMappingLink");
			_task = (TaskCollection)info.GetValue("_task", typeof(TaskCollection));
			_alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			_alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");
		}

		/// <summary>Reads this entity from the XML node passed in and marks the relations as fetched when the related entities are present.</summary>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedConsolidationTask = (_consolidationTask.Count > 0);
			_alreadyFetchedMappingAction = (_mappingAction.Count > 0);
			_alreadyFetchedMappingLink = (_mappingLink.Count > 0);
			_alreadyFetchedTask = (_task.Count > 0);
		}

		/// <summary>Saves the current Mapping.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this Mapping.</param>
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
			info.AddValue("_consolidationTask", _consolidationTask);
			info.AddValue("_alwaysFetchConsolidationTask", _alwaysFetchConsolidationTask);
			info.AddValue("_alreadyFetchedConsolidationTask", _alreadyFetchedConsolidationTask);
			info.AddValue("_mappingAction", _mappingAction);
			info.AddValue("_alwaysFetchMappingAction", _alwaysFetchMappingAction);
			info.AddValue("_alreadyFetchedMappingAction", _alreadyFetchedMappingAction);
			info.AddValue("_mappingLink", _mappingLink);
			info.AddValue("_alwaysFetchMappingLink", _alwaysFetchMappingLink);
			info.AddValue("_alreadyFetchedMappingLink", _alreadyFetchedMappingLink);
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

		/// <summary> The RowID property of the Entity Mapping</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)MappingFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Source property of the Entity Mapping</summary>
		public virtual System.String Source
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingFieldIndex.Source);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Source because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingFieldIndex.Source);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingFieldIndex.Source, value))
				{
					OnSourceChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Target property of the Entity Mapping</summary>
		public virtual System.String Target
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingFieldIndex.Target);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Target because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingFieldIndex.Target);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingFieldIndex.Target, value))
				{
					OnTargetChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Options property of the Entity Mapping</summary>
		public virtual System.String Options
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingFieldIndex.Options);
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
					object currentValue = base.GetCurrentFieldValue((int)MappingFieldIndex.Options);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingFieldIndex.Options, value))
				{
					OnOptionsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Retrieves the related entity collection 'ConsolidationTask', using a relation of type '1:n'</summary>
		public virtual ConsolidationTaskCollection ConsolidationTask
		{
			get { return GetMultiConsolidationTask(false); }
		}
		/// <summary>Gets / sets if the collection 'ConsolidationTask' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchConsolidationTask { get { return _alwaysFetchConsolidationTask; } set { _alwaysFetchConsolidationTask = value; } }

		/// <summary>Retrieves the related entity collection 'MappingAction', using a relation of type '1:n'</summary>
		public virtual MappingActionCollection MappingAction
		{
			get { return GetMultiMappingAction(false); }
		}
		/// <summary>Gets / sets if the collection 'MappingAction' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchMappingAction { get { return _alwaysFetchMappingAction; } set { _alwaysFetchMappingAction = value; } }

		/// <summary>Retrieves the related entity collection 'MappingLink', using a relation of type '1:n'</summary>
		public virtual MappingLinkCollection MappingLink
		{
			get { return GetMultiMappingLink(false); }
		}
		/// <summary>Gets / sets if the collection 'MappingLink' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchMappingLink { get { return _alwaysFetchMappingLink; } set { _alwaysFetchMappingLink = value; } }

		/// <summary>Retrieves the related entity collection 'Task', using a relation of type 'm:n'</summary>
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
				case "ConsolidationTask":
					_consolidationTask.Add((ConsolidationTaskEntity)relatedEntity);
					break;
				case "MappingAction":
					_mappingAction.Add((MappingActionEntity)relatedEntity);
					break;
				case "MappingLink":
					_mappingLink.Add((MappingLinkEntity)relatedEntity);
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
				case "ConsolidationTask":
					_consolidationTask.Remove((ConsolidationTaskEntity)relatedEntity);
					break;
				case "MappingAction":
					_mappingAction.Remove((MappingActionEntity)relatedEntity);
					break;
				case "MappingLink":
					_mappingLink.Remove((MappingLinkEntity)relatedEntity);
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
			toReturn.Add(_consolidationTask);
			toReturn.Add(_mappingAction);
			toReturn.Add(_mappingLink);
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("MappingEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Retrieves all related entities of type 'ConsolidationTaskEntity' using a relation of type '1:n'.</summary>
		public virtual ConsolidationTaskCollection GetMultiConsolidationTask(bool forceFetch)
		{
			if(!_alreadyFetchedConsolidationTask || forceFetch || _alwaysFetchConsolidationTask)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_consolidationTask.ParticipatesInTransaction)
					{
						this.Transaction.Add(_consolidationTask);
					}
					_consolidationTask.SuppressClearInGetMulti = !forceFetch;
					_consolidationTask.GetMultiManyToOne(this, (TaskEntityBase)null);
					_consolidationTask.SuppressClearInGetMulti = false;
					_alreadyFetchedConsolidationTask = true;
				}
			}
			return _consolidationTask;
		}

		/// <summary> Retrieves all related entities of type 'ConsolidationTaskEntity' using a relation of type '1:n'.</summary>
		public virtual ConsolidationTaskCollection GetMultiConsolidationTask(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedConsolidationTask || forceFetch || _alwaysFetchConsolidationTask)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_consolidationTask.ParticipatesInTransaction)
					{
						this.Transaction.Add(_consolidationTask);
					}
					_consolidationTask.SuppressClearInGetMulti = !forceFetch;
					_consolidationTask.GetMultiManyToOne(this, (TaskEntityBase)null, filter);
					_consolidationTask.SuppressClearInGetMulti = false;
					_alreadyFetchedConsolidationTask = true;
				}
			}
			return _consolidationTask;
		}

		/// <summary> Retrieves all related entities of type 'ConsolidationTaskEntity' using a relation of type '1:n'.</summary>
		public virtual ConsolidationTaskCollection GetMultiConsolidationTask(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedConsolidationTask || forceFetch || _alwaysFetchConsolidationTask)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_consolidationTask.ParticipatesInTransaction)
					{
						this.Transaction.Add(_consolidationTask);
					}
					_consolidationTask.SuppressClearInGetMulti = !forceFetch;
					_consolidationTask.EntityFactoryToUse = entityFactoryToUse;
					_consolidationTask.GetMultiManyToOne(this, (TaskEntityBase)null);
					_consolidationTask.SuppressClearInGetMulti = false;
					_alreadyFetchedConsolidationTask = true;
				}
			}
			return _consolidationTask;
		}

		/// <summary> Retrieves all related entities of type 'ConsolidationTaskEntity' using a relation of type '1:n'.</summary>
		public virtual ConsolidationTaskCollection GetMultiConsolidationTask(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedConsolidationTask || forceFetch || _alwaysFetchConsolidationTask)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_consolidationTask.ParticipatesInTransaction)
					{
						this.Transaction.Add(_consolidationTask);
					}
					_consolidationTask.SuppressClearInGetMulti = !forceFetch;
					_consolidationTask.EntityFactoryToUse = entityFactoryToUse;
					_consolidationTask.GetMultiManyToOne(this, (TaskEntityBase)null, filter);
					_consolidationTask.SuppressClearInGetMulti = false;
					_alreadyFetchedConsolidationTask = true;
				}
			}
			return _consolidationTask;
		}

		/// <summary> Sets the collection parameters for the collection for 'ConsolidationTask'.</summary>
		public virtual void SetCollectionParametersConsolidationTask(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_consolidationTask.SortClauses = sortClauses;
			_consolidationTask.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'MappingActionEntity' using a relation of type '1:n'.</summary>
		public virtual MappingActionCollection GetMultiMappingAction(bool forceFetch)
		{
			if(!_alreadyFetchedMappingAction || forceFetch || _alwaysFetchMappingAction)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_mappingAction.ParticipatesInTransaction)
					{
						this.Transaction.Add(_mappingAction);
					}
					_mappingAction.SuppressClearInGetMulti = !forceFetch;
					_mappingAction.GetMultiManyToOne(this);
					_mappingAction.SuppressClearInGetMulti = false;
					_alreadyFetchedMappingAction = true;
				}
			}
			return _mappingAction;
		}

		/// <summary> Retrieves all related entities of type 'MappingActionEntity' using a relation of type '1:n'.</summary>
		public virtual MappingActionCollection GetMultiMappingAction(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedMappingAction || forceFetch || _alwaysFetchMappingAction)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_mappingAction.ParticipatesInTransaction)
					{
						this.Transaction.Add(_mappingAction);
					}
					_mappingAction.SuppressClearInGetMulti = !forceFetch;
					_mappingAction.GetMultiManyToOne(this, filter);
					_mappingAction.SuppressClearInGetMulti = false;
					_alreadyFetchedMappingAction = true;
				}
			}
			return _mappingAction;
		}

		/// <summary> Retrieves all related entities of type 'MappingActionEntity' using a relation of type '1:n'.</summary>
		public virtual MappingActionCollection GetMultiMappingAction(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedMappingAction || forceFetch || _alwaysFetchMappingAction)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_mappingAction.ParticipatesInTransaction)
					{
						this.Transaction.Add(_mappingAction);
					}
					_mappingAction.SuppressClearInGetMulti = !forceFetch;
					_mappingAction.EntityFactoryToUse = entityFactoryToUse;
					_mappingAction.GetMultiManyToOne(this);
					_mappingAction.SuppressClearInGetMulti = false;
					_alreadyFetchedMappingAction = true;
				}
			}
			return _mappingAction;
		}

		/// <summary> Retrieves all related entities of type 'MappingActionEntity' using a relation of type '1:n'.</summary>
		public virtual MappingActionCollection GetMultiMappingAction(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedMappingAction || forceFetch || _alwaysFetchMappingAction)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_mappingAction.ParticipatesInTransaction)
					{
						this.Transaction.Add(_mappingAction);
					}
					_mappingAction.SuppressClearInGetMulti = !forceFetch;
					_mappingAction.EntityFactoryToUse = entityFactoryToUse;
					_mappingAction.GetMultiManyToOne(this, filter);
					_mappingAction.SuppressClearInGetMulti = false;
					_alreadyFetchedMappingAction = true;
				}
			}
			return _mappingAction;
		}

		/// <summary> Sets the collection parameters for the collection for 'MappingAction'.</summary>
		public virtual void SetCollectionParametersMappingAction(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_mappingAction.SortClauses = sortClauses;
			_mappingAction.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'MappingLinkEntity' using a relation of type '1:n'.</summary>
		public virtual MappingLinkCollection GetMultiMappingLink(bool forceFetch)
		{
			if(!_alreadyFetchedMappingLink || forceFetch || _alwaysFetchMappingLink)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_mappingLink.ParticipatesInTransaction)
					{
						this.Transaction.Add(_mappingLink);
					}
					_mappingLink.SuppressClearInGetMulti = !forceFetch;
					_mappingLink.GetMultiManyToOne(this);
					_mappingLink.SuppressClearInGetMulti = false;
					_alreadyFetchedMappingLink = true;
				}
			}
			return _mappingLink;
		}

		/// <summary> Retrieves all related entities of type 'MappingLinkEntity' using a relation of type '1:n'.</summary>
		public virtual MappingLinkCollection GetMultiMappingLink(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedMappingLink || forceFetch || _alwaysFetchMappingLink)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_mappingLink.ParticipatesInTransaction)
					{
						this.Transaction.Add(_mappingLink);
					}
					_mappingLink.SuppressClearInGetMulti = !forceFetch;
					_mappingLink.GetMultiManyToOne(this, filter);
					_mappingLink.SuppressClearInGetMulti = false;
					_alreadyFetchedMappingLink = true;
				}
			}
			return _mappingLink;
		}

		/// <summary> Retrieves all related entities of type 'MappingLinkEntity' using a relation of type '1:n'.</summary>
		public virtual MappingLinkCollection GetMultiMappingLink(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedMappingLink || forceFetch || _alwaysFetchMappingLink)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_mappingLink.ParticipatesInTransaction)
					{
						this.Transaction.Add(_mappingLink);
					}
					_mappingLink.SuppressClearInGetMulti = !forceFetch;
					_mappingLink.EntityFactoryToUse = entityFactoryToUse;
					_mappingLink.GetMultiManyToOne(this);
					_mappingLink.SuppressClearInGetMulti = false;
					_alreadyFetchedMappingLink = true;
				}
			}
			return _mappingLink;
		}

		/// <summary> Retrieves all related entities of type 'MappingLinkEntity' using a relation of type '1:n'.</summary>
		public virtual MappingLinkCollection GetMultiMappingLink(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedMappingLink || forceFetch || _alwaysFetchMappingLink)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_mappingLink.ParticipatesInTransaction)
					{
						this.Transaction.Add(_mappingLink);
					}
					_mappingLink.SuppressClearInGetMulti = !forceFetch;
					_mappingLink.EntityFactoryToUse = entityFactoryToUse;
					_mappingLink.GetMultiManyToOne(this, filter);
					_mappingLink.SuppressClearInGetMulti = false;
					_alreadyFetchedMappingLink = true;
				}
			}
			return _mappingLink;
		}

		/// <summary> Sets the collection parameters for the collection for 'MappingLink'.</summary>
		public virtual void SetCollectionParametersMappingLink(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_mappingLink.SortClauses = sortClauses;
			_mappingLink.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'TaskEntity' using a relation of type 'm:n'.</summary>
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
					_task.GetMultiManyToManyUsingMapping(this);
					_task.SuppressClearInGetMulti = false;
					_alreadyFetchedTask = true;
				}
			}
			return _task;
		}

		/// <summary>Disconnects all related entities from this entity instance. Used by cascading deletes.</summary>
		/// <returns>True if all disconnects succeeded, otherwise false.</returns>
		public bool UnsetRelatedEntities()
		{
			if(!this.IsNew)
			{
				GetMultiConsolidationTask(false);
				GetMultiMappingAction(false);
				GetMultiMappingLink(false);
			}
			if(_consolidationTask.Count > 0)
			{
				return false;
			}
			if(_mappingAction.Count > 0)
			{
				return false;
			}
			if(_mappingLink.Count > 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this Mapping.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateMappingDAO().DeleteMapping(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(MappingFieldIndex fieldIndex)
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

		/// <summary> Raises the SourceChanged event.</summary>
		protected virtual void OnSourceChanged()
		{
			if(SourceChanged != null)
			{
				SourceChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the TargetChanged event.</summary>
		protected virtual void OnTargetChanged()
		{
			if(TargetChanged != null)
			{
				TargetChanged(this, new EventArgs());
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
			return DAOFactory.CreateMappingDAO().AddMapping(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateMappingDAO().UpdateMapping(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateMappingDAO().UpdateMapping(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MappingEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new MappingValidator();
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
			_fieldsCustomProperties.Add("Source", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Target", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Options", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, MappingValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MappingEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_consolidationTask = new ConsolidationTaskCollection(propertyDescriptorFactoryToUse, new ConsolidationTaskEntityFactory());
			_consolidationTask.SetContainingEntityInfo(this, "Mapping");
			_alwaysFetchConsolidationTask = false;
			_alreadyFetchedConsolidationTask = false;
			_mappingAction = new MappingActionCollection(propertyDescriptorFactoryToUse, new MappingActionEntityFactory());
			_mappingAction.SetContainingEntityInfo(this, "Mapping");
			_alwaysFetchMappingAction = false;
			_alreadyFetchedMappingAction = false;
			_mappingLink = new MappingLinkCollection(propertyDescriptorFactoryToUse, new MappingLinkEntityFactory());
			_mappingLink.SetContainingEntityInfo(this, "Mapping");
			_alwaysFetchMappingLink = false;
			_alreadyFetchedMappingLink = false;
			_task = new TaskCollection(propertyDescriptorFactoryToUse, new TaskEntityFactory());
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for Mapping which data should be fetched into this Mapping object</param>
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
			DAOFactory.CreateMappingDAO().FetchMapping(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static MappingRelations Relations
		{
			get { return new MappingRelations(); }
		}
	}
}
