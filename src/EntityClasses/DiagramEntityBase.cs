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
	/// <summary>Base class for the DiagramEntity class.</summary>
	[Serializable]
	public abstract class DiagramEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private FunctoidCollection _functoids;
		private bool _alwaysFetchFunctoids, _alreadyFetchedFunctoids;
		private SourceCollection _sources;
		private bool _alwaysFetchSources, _alreadyFetchedSources;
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
		/// <summary> The DistinctInputIndChanged event handler.</summary>
		public event EventHandler DistinctInputIndChanged;
		/// <summary> The DistinctOutputIndChanged event handler.</summary>
		public event EventHandler DistinctOutputIndChanged;
		/// <summary> The FilterChanged event handler.</summary>
		public event EventHandler FilterChanged;
		/// <summary> The ScrollXChanged event handler.</summary>
		public event EventHandler ScrollXChanged;
		/// <summary> The ScrollYChanged event handler.</summary>
		public event EventHandler ScrollYChanged;
		/// <summary> The CorrectTZIndChanged event handler.</summary>
		public event EventHandler CorrectTZIndChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static DiagramEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public DiagramEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new DiagramEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Diagram which data should be fetched into this Diagram object</param>
		public DiagramEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new DiagramValidator(), new PropertyDescriptorFactory(), new DiagramEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Diagram which data should be fetched into this Diagram object</param>
		/// <param name="validator">The custom validator object for this DiagramEntity</param>
		public DiagramEntityBase(System.Int32 rowID, DiagramValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new DiagramEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Diagram which data should be fetched into this Diagram object</param>
		/// <param name="validator">The custom validator object for this DiagramEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public DiagramEntityBase(System.Int32 rowID, DiagramValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public DiagramEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected DiagramEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_functoids = (FunctoidCollection)info.GetValue("_functoids", typeof(FunctoidCollection));
			_alwaysFetchFunctoids = info.GetBoolean("_alwaysFetchFunctoids");
			_alreadyFetchedFunctoids = info.GetBoolean("_alreadyFetchedFunctoids");
			_sources = (SourceCollection)info.GetValue("_sources", typeof(SourceCollection));
			_alwaysFetchSources = info.GetBoolean("_alwaysFetchSources");
			_alreadyFetchedSources = info.GetBoolean("_alreadyFetchedSources");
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
			_alreadyFetchedFunctoids = (_functoids.Count > 0);
			_alreadyFetchedSources = (_sources.Count > 0);
			_alreadyFetchedTask = (_task != null);
		}

		/// <summary>Saves the current Diagram.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this Diagram.</param>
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
			info.AddValue("_functoids", _functoids);
			info.AddValue("_alwaysFetchFunctoids", _alwaysFetchFunctoids);
			info.AddValue("_alreadyFetchedFunctoids", _alreadyFetchedFunctoids);
			info.AddValue("_sources", _sources);
			info.AddValue("_alwaysFetchSources", _alwaysFetchSources);
			info.AddValue("_alreadyFetchedSources", _alreadyFetchedSources);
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

		/// <summary> The RowID property of the Entity Diagram</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DiagramFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)DiagramFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DiagramFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The TaskID property of the Entity Diagram</summary>
		public virtual System.Int32 TaskID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DiagramFieldIndex.TaskID);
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
					object currentValue = base.GetCurrentFieldValue((int)DiagramFieldIndex.TaskID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DiagramFieldIndex.TaskID, value))
				{
					OnTaskIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The DistinctInputInd property of the Entity Diagram</summary>
		public virtual System.Boolean DistinctInputInd
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DiagramFieldIndex.DistinctInputInd);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for DistinctInputInd because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)DiagramFieldIndex.DistinctInputInd);
					if((currentValue != null) && ((System.Boolean)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DiagramFieldIndex.DistinctInputInd, value))
				{
					OnDistinctInputIndChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The DistinctOutputInd property of the Entity Diagram</summary>
		public virtual System.Boolean DistinctOutputInd
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DiagramFieldIndex.DistinctOutputInd);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for DistinctOutputInd because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)DiagramFieldIndex.DistinctOutputInd);
					if((currentValue != null) && ((System.Boolean)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DiagramFieldIndex.DistinctOutputInd, value))
				{
					OnDistinctOutputIndChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Filter property of the Entity Diagram</summary>
		public virtual System.String Filter
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DiagramFieldIndex.Filter);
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
					object currentValue = base.GetCurrentFieldValue((int)DiagramFieldIndex.Filter);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DiagramFieldIndex.Filter, value))
				{
					OnFilterChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ScrollX property of the Entity Diagram</summary>
		public virtual System.Int32 ScrollX
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DiagramFieldIndex.ScrollX);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ScrollX because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)DiagramFieldIndex.ScrollX);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DiagramFieldIndex.ScrollX, value))
				{
					OnScrollXChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ScrollY property of the Entity Diagram</summary>
		public virtual System.Int32 ScrollY
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DiagramFieldIndex.ScrollY);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ScrollY because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)DiagramFieldIndex.ScrollY);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DiagramFieldIndex.ScrollY, value))
				{
					OnScrollYChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The CorrectTZInd property of the Entity Diagram</summary>
		public virtual System.Boolean CorrectTZInd
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)DiagramFieldIndex.CorrectTZInd);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for CorrectTZInd because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)DiagramFieldIndex.CorrectTZInd);
					if((currentValue != null) && ((System.Boolean)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)DiagramFieldIndex.CorrectTZInd, value))
				{
					OnCorrectTZIndChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Retrieves the related entity collection 'Functoids', using a relation of type '1:n'</summary>
		public virtual FunctoidCollection Functoids
		{
			get { return GetMultiFunctoids(false); }
		}
		/// <summary>Gets / sets if the collection 'Functoids' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchFunctoids { get { return _alwaysFetchFunctoids; } set { _alwaysFetchFunctoids = value; } }

		/// <summary>Retrieves the related entity collection 'Sources', using a relation of type '1:n'</summary>
		public virtual SourceCollection Sources
		{
			get { return GetMultiSources(false); }
		}
		/// <summary>Gets / sets if the collection 'Sources' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchSources { get { return _alwaysFetchSources; } set { _alwaysFetchSources = value; } }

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
							_task.UnsetRelatedEntity(this, "Diagram");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "Diagram");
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
				case "Functoids":
					_functoids.Add((FunctoidEntity)relatedEntity);
					break;
				case "Sources":
					_sources.Add((SourceEntity)relatedEntity);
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
				case "Functoids":
					_functoids.Remove((FunctoidEntity)relatedEntity);
					break;
				case "Sources":
					_sources.Remove((SourceEntity)relatedEntity);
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
			toReturn.Add(_functoids);
			toReturn.Add(_sources);
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("DiagramEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Retrieves all related entities of type 'FunctoidEntity' using a relation of type '1:n'.</summary>
		public virtual FunctoidCollection GetMultiFunctoids(bool forceFetch)
		{
			if(!_alreadyFetchedFunctoids || forceFetch || _alwaysFetchFunctoids)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_functoids.ParticipatesInTransaction)
					{
						this.Transaction.Add(_functoids);
					}
					_functoids.SuppressClearInGetMulti = !forceFetch;
					_functoids.GetMultiManyToOne(this);
					_functoids.SuppressClearInGetMulti = false;
					_alreadyFetchedFunctoids = true;
				}
			}
			return _functoids;
		}

		/// <summary> Retrieves all related entities of type 'FunctoidEntity' using a relation of type '1:n'.</summary>
		public virtual FunctoidCollection GetMultiFunctoids(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedFunctoids || forceFetch || _alwaysFetchFunctoids)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_functoids.ParticipatesInTransaction)
					{
						this.Transaction.Add(_functoids);
					}
					_functoids.SuppressClearInGetMulti = !forceFetch;
					_functoids.GetMultiManyToOne(this, filter);
					_functoids.SuppressClearInGetMulti = false;
					_alreadyFetchedFunctoids = true;
				}
			}
			return _functoids;
		}

		/// <summary> Retrieves all related entities of type 'FunctoidEntity' using a relation of type '1:n'.</summary>
		public virtual FunctoidCollection GetMultiFunctoids(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedFunctoids || forceFetch || _alwaysFetchFunctoids)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_functoids.ParticipatesInTransaction)
					{
						this.Transaction.Add(_functoids);
					}
					_functoids.SuppressClearInGetMulti = !forceFetch;
					_functoids.EntityFactoryToUse = entityFactoryToUse;
					_functoids.GetMultiManyToOne(this);
					_functoids.SuppressClearInGetMulti = false;
					_alreadyFetchedFunctoids = true;
				}
			}
			return _functoids;
		}

		/// <summary> Retrieves all related entities of type 'FunctoidEntity' using a relation of type '1:n'.</summary>
		public virtual FunctoidCollection GetMultiFunctoids(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedFunctoids || forceFetch || _alwaysFetchFunctoids)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_functoids.ParticipatesInTransaction)
					{
						this.Transaction.Add(_functoids);
					}
					_functoids.SuppressClearInGetMulti = !forceFetch;
					_functoids.EntityFactoryToUse = entityFactoryToUse;
					_functoids.GetMultiManyToOne(this, filter);
					_functoids.SuppressClearInGetMulti = false;
					_alreadyFetchedFunctoids = true;
				}
			}
			return _functoids;
		}

		/// <summary> Sets the collection parameters for the collection for 'Functoids'.</summary>
		public virtual void SetCollectionParametersFunctoids(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_functoids.SortClauses = sortClauses;
			_functoids.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'SourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceCollection GetMultiSources(bool forceFetch)
		{
			if(!_alreadyFetchedSources || forceFetch || _alwaysFetchSources)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sources.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sources);
					}
					_sources.SuppressClearInGetMulti = !forceFetch;
					_sources.GetMultiManyToOne((CustomSourceEntityBase)null, this);
					_sources.SuppressClearInGetMulti = false;
					_alreadyFetchedSources = true;
				}
			}
			return _sources;
		}

		/// <summary> Retrieves all related entities of type 'SourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceCollection GetMultiSources(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedSources || forceFetch || _alwaysFetchSources)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sources.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sources);
					}
					_sources.SuppressClearInGetMulti = !forceFetch;
					_sources.GetMultiManyToOne((CustomSourceEntityBase)null, this, filter);
					_sources.SuppressClearInGetMulti = false;
					_alreadyFetchedSources = true;
				}
			}
			return _sources;
		}

		/// <summary> Retrieves all related entities of type 'SourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceCollection GetMultiSources(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedSources || forceFetch || _alwaysFetchSources)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sources.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sources);
					}
					_sources.SuppressClearInGetMulti = !forceFetch;
					_sources.EntityFactoryToUse = entityFactoryToUse;
					_sources.GetMultiManyToOne((CustomSourceEntityBase)null, this);
					_sources.SuppressClearInGetMulti = false;
					_alreadyFetchedSources = true;
				}
			}
			return _sources;
		}

		/// <summary> Retrieves all related entities of type 'SourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceCollection GetMultiSources(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedSources || forceFetch || _alwaysFetchSources)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sources.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sources);
					}
					_sources.SuppressClearInGetMulti = !forceFetch;
					_sources.EntityFactoryToUse = entityFactoryToUse;
					_sources.GetMultiManyToOne((CustomSourceEntityBase)null, this, filter);
					_sources.SuppressClearInGetMulti = false;
					_alreadyFetchedSources = true;
				}
			}
			return _sources;
		}

		/// <summary> Sets the collection parameters for the collection for 'Sources'.</summary>
		public virtual void SetCollectionParametersSources(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_sources.SortClauses = sortClauses;
			_sources.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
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
			if(!this.IsNew)
			{
				GetMultiFunctoids(false);
				GetMultiSources(false);
			}
			if(_functoids.Count > 0)
			{
				return false;
			}
			if(_sources.Count > 0)
			{
				return false;
			}
			DesetupSyncTask(true);
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this Diagram.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateDiagramDAO().DeleteDiagram(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(DiagramFieldIndex fieldIndex)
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

		/// <summary> Raises the DistinctInputIndChanged event.</summary>
		protected virtual void OnDistinctInputIndChanged()
		{
			if(DistinctInputIndChanged != null)
			{
				DistinctInputIndChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the DistinctOutputIndChanged event.</summary>
		protected virtual void OnDistinctOutputIndChanged()
		{
			if(DistinctOutputIndChanged != null)
			{
				DistinctOutputIndChanged(this, new EventArgs());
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

		/// <summary> Raises the ScrollXChanged event.</summary>
		protected virtual void OnScrollXChanged()
		{
			if(ScrollXChanged != null)
			{
				ScrollXChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ScrollYChanged event.</summary>
		protected virtual void OnScrollYChanged()
		{
			if(ScrollYChanged != null)
			{
				ScrollYChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the CorrectTZIndChanged event.</summary>
		protected virtual void OnCorrectTZIndChanged()
		{
			if(CorrectTZIndChanged != null)
			{
				CorrectTZIndChanged(this, new EventArgs());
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
			return DAOFactory.CreateDiagramDAO().AddDiagram(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateDiagramDAO().UpdateDiagram(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateDiagramDAO().UpdateDiagram(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DiagramEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new DiagramValidator();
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
			_fieldsCustomProperties.Add("DistinctInputInd", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DistinctOutputInd", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Filter", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ScrollX", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ScrollY", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("CorrectTZInd", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, DiagramValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DiagramEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_functoids = new FunctoidCollection(propertyDescriptorFactoryToUse, new FunctoidEntityFactory());
			_functoids.SetContainingEntityInfo(this, "Diagram");
			_alwaysFetchFunctoids = false;
			_alreadyFetchedFunctoids = false;
			_sources = new SourceCollection(propertyDescriptorFactoryToUse, new SourceEntityFactory());
			_sources.SetContainingEntityInfo(this, "Diagram");
			_alwaysFetchSources = false;
			_alreadyFetchedSources = false;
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
					_task.UnsetRelatedEntity(this, "Diagram");
				}
				base.UnsetEntitySyncInformation("Task", _task, DiagramEntityBase.Relations.TaskEntityUsingTaskID);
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
				base.SetEntitySyncInformation("Task", _task, DiagramEntityBase.Relations.TaskEntityUsingTaskID);
				_task.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_task.IsNew)
				{
					base.SyncFKFields(DiagramEntityBase.Relations.TaskEntityUsingTaskID, _task);
				}
			}
			_alreadyFetchedTask = (relatedEntity != null);
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for Diagram which data should be fetched into this Diagram object</param>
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
			DAOFactory.CreateDiagramDAO().FetchDiagram(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static DiagramRelations Relations
		{
			get { return new DiagramRelations(); }
		}
	}
}
