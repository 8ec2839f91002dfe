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
	/// <summary>Base class for the CategoryEntity class.</summary>
	[Serializable]
	public abstract class CategoryEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private CategoryNodeCollection _categoryNodes;
		private bool _alwaysFetchCategoryNodes, _alreadyFetchedCategoryNodes;
		private TaskEntity _task;
		private bool _alwaysFetchTask, _alreadyFetchedTask;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary> The RowIDChanged event handler.</summary>
		public event EventHandler RowIDChanged;
		/// <summary> The GroupIDChanged event handler.</summary>
		public event EventHandler GroupIDChanged;
		/// <summary> The TableNrChanged event handler.</summary>
		public event EventHandler TableNrChanged;
		/// <summary> The SourceNmChanged event handler.</summary>
		public event EventHandler SourceNmChanged;
		/// <summary> The SourceColumnNmChanged event handler.</summary>
		public event EventHandler SourceColumnNmChanged;
		/// <summary> The GIDChanged event handler.</summary>
		public event EventHandler GIDChanged;
		/// <summary> The OptionsChanged event handler.</summary>
		public event EventHandler OptionsChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static CategoryEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public CategoryEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new CategoryEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Category which data should be fetched into this Category object</param>
		public CategoryEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new CategoryValidator(), new PropertyDescriptorFactory(), new CategoryEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Category which data should be fetched into this Category object</param>
		/// <param name="validator">The custom validator object for this CategoryEntity</param>
		public CategoryEntityBase(System.Int32 rowID, CategoryValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new CategoryEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Category which data should be fetched into this Category object</param>
		/// <param name="validator">The custom validator object for this CategoryEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public CategoryEntityBase(System.Int32 rowID, CategoryValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public CategoryEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected CategoryEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_categoryNodes = (CategoryNodeCollection)info.GetValue("_categoryNodes", typeof(CategoryNodeCollection));
			_alwaysFetchCategoryNodes = info.GetBoolean("_alwaysFetchCategoryNodes");
			_alreadyFetchedCategoryNodes = info.GetBoolean("_alreadyFetchedCategoryNodes");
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
			_alreadyFetchedCategoryNodes = (_categoryNodes.Count > 0);
			_alreadyFetchedTask = (_task != null);
		}

		/// <summary>Saves the current Category.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this Category.</param>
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
			info.AddValue("_categoryNodes", _categoryNodes);
			info.AddValue("_alwaysFetchCategoryNodes", _alwaysFetchCategoryNodes);
			info.AddValue("_alreadyFetchedCategoryNodes", _alreadyFetchedCategoryNodes);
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

		/// <summary> The RowID property of the Entity Category</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CategoryFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)CategoryFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CategoryFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The GroupID property of the Entity Category</summary>
		public virtual System.Int32 GroupID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CategoryFieldIndex.GroupID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for GroupID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CategoryFieldIndex.GroupID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CategoryFieldIndex.GroupID, value))
				{
					OnGroupIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The TableNr property of the Entity Category</summary>
		public virtual System.Int32 TableNr
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CategoryFieldIndex.TableNr);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for TableNr because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CategoryFieldIndex.TableNr);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CategoryFieldIndex.TableNr, value))
				{
					OnTableNrChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SourceNm property of the Entity Category</summary>
		public virtual System.String SourceNm
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CategoryFieldIndex.SourceNm);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SourceNm because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CategoryFieldIndex.SourceNm);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CategoryFieldIndex.SourceNm, value))
				{
					OnSourceNmChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SourceColumnNm property of the Entity Category</summary>
		public virtual System.String SourceColumnNm
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CategoryFieldIndex.SourceColumnNm);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SourceColumnNm because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CategoryFieldIndex.SourceColumnNm);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CategoryFieldIndex.SourceColumnNm, value))
				{
					OnSourceColumnNmChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The GID property of the Entity Category</summary>
		public virtual System.String GID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CategoryFieldIndex.GID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for GID because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CategoryFieldIndex.GID);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CategoryFieldIndex.GID, value))
				{
					OnGIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Options property of the Entity Category</summary>
		public virtual System.String Options
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CategoryFieldIndex.Options);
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
					object currentValue = base.GetCurrentFieldValue((int)CategoryFieldIndex.Options);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CategoryFieldIndex.Options, value))
				{
					OnOptionsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Retrieves the related entity collection 'CategoryNodes', using a relation of type '1:n'</summary>
		public virtual CategoryNodeCollection CategoryNodes
		{
			get { return GetMultiCategoryNodes(false); }
		}
		/// <summary>Gets / sets if the collection 'CategoryNodes' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchCategoryNodes { get { return _alwaysFetchCategoryNodes; } set { _alwaysFetchCategoryNodes = value; } }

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
							_task.UnsetRelatedEntity(this, "Category");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "Category");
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
				case "CategoryNodes":
					_categoryNodes.Add((CategoryNodeEntity)relatedEntity);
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
				case "CategoryNodes":
					_categoryNodes.Remove((CategoryNodeEntity)relatedEntity);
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
			toReturn.Add(_categoryNodes);
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("CategoryEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Retrieves all related entities of type 'CategoryNodeEntity' using a relation of type '1:n'.</summary>
		public virtual CategoryNodeCollection GetMultiCategoryNodes(bool forceFetch)
		{
			if(!_alreadyFetchedCategoryNodes || forceFetch || _alwaysFetchCategoryNodes)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_categoryNodes.ParticipatesInTransaction)
					{
						this.Transaction.Add(_categoryNodes);
					}
					_categoryNodes.SuppressClearInGetMulti = !forceFetch;
					_categoryNodes.GetMultiManyToOne(this, (CategoryNodeEntityBase)null);
					_categoryNodes.SuppressClearInGetMulti = false;
					_alreadyFetchedCategoryNodes = true;
				}
			}
			return _categoryNodes;
		}

		/// <summary> Retrieves all related entities of type 'CategoryNodeEntity' using a relation of type '1:n'.</summary>
		public virtual CategoryNodeCollection GetMultiCategoryNodes(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedCategoryNodes || forceFetch || _alwaysFetchCategoryNodes)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_categoryNodes.ParticipatesInTransaction)
					{
						this.Transaction.Add(_categoryNodes);
					}
					_categoryNodes.SuppressClearInGetMulti = !forceFetch;
					_categoryNodes.GetMultiManyToOne(this, (CategoryNodeEntityBase)null, filter);
					_categoryNodes.SuppressClearInGetMulti = false;
					_alreadyFetchedCategoryNodes = true;
				}
			}
			return _categoryNodes;
		}

		/// <summary> Retrieves all related entities of type 'CategoryNodeEntity' using a relation of type '1:n'.</summary>
		public virtual CategoryNodeCollection GetMultiCategoryNodes(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedCategoryNodes || forceFetch || _alwaysFetchCategoryNodes)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_categoryNodes.ParticipatesInTransaction)
					{
						this.Transaction.Add(_categoryNodes);
					}
					_categoryNodes.SuppressClearInGetMulti = !forceFetch;
					_categoryNodes.EntityFactoryToUse = entityFactoryToUse;
					_categoryNodes.GetMultiManyToOne(this, (CategoryNodeEntityBase)null);
					_categoryNodes.SuppressClearInGetMulti = false;
					_alreadyFetchedCategoryNodes = true;
				}
			}
			return _categoryNodes;
		}

		/// <summary> Retrieves all related entities of type 'CategoryNodeEntity' using a relation of type '1:n'.</summary>
		public virtual CategoryNodeCollection GetMultiCategoryNodes(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedCategoryNodes || forceFetch || _alwaysFetchCategoryNodes)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_categoryNodes.ParticipatesInTransaction)
					{
						this.Transaction.Add(_categoryNodes);
					}
					_categoryNodes.SuppressClearInGetMulti = !forceFetch;
					_categoryNodes.EntityFactoryToUse = entityFactoryToUse;
					_categoryNodes.GetMultiManyToOne(this, (CategoryNodeEntityBase)null, filter);
					_categoryNodes.SuppressClearInGetMulti = false;
					_alreadyFetchedCategoryNodes = true;
				}
			}
			return _categoryNodes;
		}

		/// <summary> Sets the collection parameters for the collection for 'CategoryNodes'.</summary>
		public virtual void SetCollectionParametersCategoryNodes(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_categoryNodes.SortClauses = sortClauses;
			_categoryNodes.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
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
						idToSet = GroupID;
					}
					catch
					{
					}
					if(idToSet == 0)
					{
						return null;
					}
					TaskEntity newEntity = new TaskEntity();
					newEntity.FetchUsingPK(GroupID);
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
				GetMultiCategoryNodes(false);
			}
			if(_categoryNodes.Count > 0)
			{
				return false;
			}
			DesetupSyncTask(true);
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this Category.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateCategoryDAO().DeleteCategory(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(CategoryFieldIndex fieldIndex)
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

		/// <summary> Raises the GroupIDChanged event.</summary>
		protected virtual void OnGroupIDChanged()
		{
			if(GroupIDChanged != null)
			{
				GroupIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the TableNrChanged event.</summary>
		protected virtual void OnTableNrChanged()
		{
			if(TableNrChanged != null)
			{
				TableNrChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SourceNmChanged event.</summary>
		protected virtual void OnSourceNmChanged()
		{
			if(SourceNmChanged != null)
			{
				SourceNmChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SourceColumnNmChanged event.</summary>
		protected virtual void OnSourceColumnNmChanged()
		{
			if(SourceColumnNmChanged != null)
			{
				SourceColumnNmChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the GIDChanged event.</summary>
		protected virtual void OnGIDChanged()
		{
			if(GIDChanged != null)
			{
				GIDChanged(this, new EventArgs());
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
			return DAOFactory.CreateCategoryDAO().AddCategory(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateCategoryDAO().UpdateCategory(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateCategoryDAO().UpdateCategory(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new CategoryValidator();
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
			_fieldsCustomProperties.Add("GroupID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("TableNr", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SourceNm", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SourceColumnNm", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("GID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Options", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, CategoryValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_categoryNodes = new CategoryNodeCollection(propertyDescriptorFactoryToUse, new CategoryNodeEntityFactory());
			_categoryNodes.SetContainingEntityInfo(this, "Category");
			_alwaysFetchCategoryNodes = false;
			_alreadyFetchedCategoryNodes = false;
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
					_task.UnsetRelatedEntity(this, "Category");
				}
				base.UnsetEntitySyncInformation("Task", _task, CategoryEntityBase.Relations.TaskEntityUsingGroupID);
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
				base.SetEntitySyncInformation("Task", _task, CategoryEntityBase.Relations.TaskEntityUsingGroupID);
				_task.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_task.IsNew)
				{
					base.SyncFKFields(CategoryEntityBase.Relations.TaskEntityUsingGroupID, _task);
				}
			}
			_alreadyFetchedTask = (relatedEntity != null);
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for Category which data should be fetched into this Category object</param>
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
			DAOFactory.CreateCategoryDAO().FetchCategory(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static CategoryRelations Relations
		{
			get { return new CategoryRelations(); }
		}
	}
}
