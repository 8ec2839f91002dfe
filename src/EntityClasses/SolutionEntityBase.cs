using System;
using System.Collections;
using System.ComponentModel;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the SolutionEntity class which represents the Solution table.<br/><br/></summary>
	[Serializable]
	public abstract class SolutionEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		private LORBEFEN.CollectionClasses.TaskCollection _tasks;
		private bool	_alwaysFetchTasks, _alreadyFetchedTasks;
		private LORBEFEN.CollectionClasses.DataSourceCollection _dataSource;
		private bool	_alwaysFetchDataSource, _alreadyFetchedDataSource;
		private TaskEntity _startupTask;
		private bool	_alwaysFetchStartupTask, _alreadyFetchedStartupTask;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;

		#region Class Constructor

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or a derived class is constructed. </summary>
		static SolutionEntityBase()
		{
			// Runs once, before the first instance of this class or a derived class is built.
			SetupCustomPropertyHashtables();
		}


		/// <summary> CTor</summary>
		public SolutionEntityBase()
		{
			// Builds a new empty entity with a default SolutionValidator; nothing is read from the
			// database.
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SolutionEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Solution which data should be fetched into this Solution object</param>
		public SolutionEntityBase(System.Int32 rowID)
		{
			// Fetches the row at once; if no row with rowID exists, the entity stays new.
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.SolutionValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SolutionEntityFactory());
		}
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Solution which data should be fetched into this Solution object</param>
		/// <param name="validator">The custom validator object for this SolutionEntity</param>
		public SolutionEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.SolutionValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SolutionEntityFactory());
		}
		
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Solution which data should be fetched into this Solution object</param>
		/// <param name="validator">The custom validator object for this SolutionEntity</param>
		/// <param name="propertyDescriptorFactoryToUse"></param>
		/// <param name="entityFactoryToUse">The factory class to instantiate additional entity objects in this entity dependency graph.</param>
		public SolutionEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.SolutionValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The factory class to instantiate additional entity objects in this entity dependency graph.</param>
		public SolutionEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected SolutionEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// These keys must match the names written in GetObjectData; a renamed key makes
			// GetValue or GetBoolean throw during deserialization.
			this._tasks = (LORBEFEN.CollectionClasses.TaskCollection)info.GetValue("_tasks", typeof(LORBEFEN.CollectionClasses.TaskCollection));
			this._alwaysFetchTasks = info.GetBoolean("_alwaysFetchTasks");
			this._alreadyFetchedTasks = info.GetBoolean("_alreadyFetchedTasks");
			this._dataSource = (LORBEFEN.CollectionClasses.DataSourceCollection)info.GetValue("_dataSource", typeof(LORBEFEN.CollectionClasses.DataSourceCollection));
			this._alwaysFetchDataSource = info.GetBoolean("_alwaysFetchDataSource");
			this._alreadyFetchedDataSource = info.GetBoolean("_alreadyFetchedDataSource");
			this._startupTask = (TaskEntity)info.GetValue("_startupTask", typeof(TaskEntity));
			// The AfterSave handler is attached again to the deserialized startup task, so saving
			// that task later still copies its key into this entity.
			if(this._startupTask!=null)
			{
				this._startupTask.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			this._alwaysFetchStartupTask = info.GetBoolean("_alwaysFetchStartupTask");
			this._alreadyFetchedStartupTask = info.GetBoolean("_alreadyFetchedStartupTask");
		}

		#endregion


		/// <summary>Reads the entity from the given XML node and sets the fetched flags of the related data accordingly.</summary>
		/// <param name="node">The XML node to read the entity from</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// The fetched flags follow what the XML contained. A node with no tasks leaves
			// _alreadyFetchedTasks false, so the next read of Tasks queries the database instead
			// of returning the empty collection.
			_alreadyFetchedTasks = (this._tasks.Count > 0);		// set the bool flag
			_alreadyFetchedDataSource = (this._dataSource.Count > 0);		// set the bool flag
			// A startup task read from XML counts as fetched. Without one, StartupTask fetches by
			// StartupTaskID on first access.
			_alreadyFetchedStartupTask = (this._startupTask != null);		// set the bool flag
		}
		
		/// <summary>Saves the current in-memory state of this entity in the persistent storage and, if recurse = true, also does so for 
		/// related entities. Returns true if succesful, otherwise false</summary>
		/// <param name="updateRestriction">Predicate expression which is used in the WHERE clause of the UPDATE query which is executed if the 
		/// fields of this entity have changed. This can be used to implement optimistic concurrency scenario's.</param>
		/// <param name="recurse">If true will traverse the related tree recursively to the leaf nodes, if false will traverse the related tree  
		/// only 1 level deep (so the first level of related entities) to save as well</param>
		/// <remarks>A recursive save outside of a running transaction is executed inside its own transaction, which is committed on success
		/// and rolled back on failure.</remarks>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			// large is true only when this call created the transaction. Commit, Rollback and
			// Dispose below run only then, so a transaction joined from outside is left for its
			// owner to finish.
			bool large = false;
			LORBEFEN.HelperClasses.Transaction structTransaction = null;
			// A non-recursive save, or a save inside an existing transaction, runs without a
			// transaction of its own here.
			if (recurse && !this.ParticipatesInTransaction)
			{
				structTransaction = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				// This entity is enlisted before base.Save, so the recursive save of related
				// entities runs inside the new transaction.
				structTransaction.Add(this);
				large = true;
			}
			try
			{ 
				bool success = base.Save(updateRestriction, recurse);
				if(large)
				{ 
					// A false result from base.Save is rolled back, as is an exception.
					if(success)
					{
						structTransaction.Commit();
					}
					else
					{
						structTransaction.Rollback();
					}
				}
				return success;
			}
			catch
			{ 
				if(large)
				{ 
					structTransaction.Rollback();
				}
				// The exception is rethrown after the rollback, and the finally block still
				// disposes the transaction created here.
				throw;
			}
			finally
			{ 
				if(large)
				{ 
					structTransaction.Dispose();
				}
			}
		}

		#region Custom Notifications

		#region RowIDChanged

		/// <summary>Occurs after the value of the property RowID has changed.</summary>
		public event EventHandler RowIDChanged;

		/// <summary>Called when the value of the property RowID has changed. Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}
		#endregion

		#region NameChanged

		/// <summary>Occurs after the value of the property Name has changed.</summary>
		public event EventHandler NameChanged;

		/// <summary>Called when the value of the property Name has changed. Raises the NameChanged event.</summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged!=null)
			{
				NameChanged(this, new EventArgs());
			}
		}
		#endregion

		#region DescriptionChanged

		/// <summary>Occurs after the value of the property Description has changed.</summary>
		public event EventHandler DescriptionChanged;

		/// <summary>Called when the value of the property Description has changed. Raises the DescriptionChanged event.</summary>
		protected virtual void OnDescriptionChanged()
		{
			if(DescriptionChanged!=null)
			{
				DescriptionChanged(this, new EventArgs());
			}
		}
		#endregion

		#region PasswordChanged

		/// <summary>Occurs after the value of the property Password has changed.</summary>
		public event EventHandler PasswordChanged;

		/// <summary>Called when the value of the property Password has changed. Raises the PasswordChanged event.</summary>
		protected virtual void OnPasswordChanged()
		{
			if(PasswordChanged!=null)
			{
				PasswordChanged(this, new EventArgs());
			}
		}
		#endregion

		#region StartupTaskIDChanged

		/// <summary>Occurs after the value of the property StartupTaskID has changed.</summary>
		public event EventHandler StartupTaskIDChanged;

		/// <summary>Called when the value of the property StartupTaskID has changed. Raises the StartupTaskIDChanged event.</summary>
		protected virtual void OnStartupTaskIDChanged()
		{
			if(StartupTaskIDChanged!=null)
			{
				StartupTaskIDChanged(this, new EventArgs());
			}
		}
		#endregion

		#region ScrollXChanged

		/// <summary>Occurs after the value of the property ScrollX has changed.</summary>
		public event EventHandler ScrollXChanged;

		/// <summary>Called when the value of the property ScrollX has changed. Raises the ScrollXChanged event.</summary>
		protected virtual void OnScrollXChanged()
		{
			if(ScrollXChanged!=null)
			{
				ScrollXChanged(this, new EventArgs());
			}
		}
		#endregion

		#region ScrollYChanged

		/// <summary>Occurs after the value of the property ScrollY has changed.</summary>
		public event EventHandler ScrollYChanged;

		/// <summary>Called when the value of the property ScrollY has changed. Raises the ScrollYChanged event.</summary>
		protected virtual void OnScrollYChanged()
		{
			if(ScrollYChanged!=null)
			{
				ScrollYChanged(this, new EventArgs());
			}
		}
		#endregion

		#region SystemIndChanged

		/// <summary>Occurs after the value of the property SystemInd has changed.</summary>
		public event EventHandler SystemIndChanged;

		/// <summary>Called when the value of the property SystemInd has changed. Raises the SystemIndChanged event.</summary>
		protected virtual void OnSystemIndChanged()
		{
			if(SystemIndChanged!=null)
			{
				SystemIndChanged(this, new EventArgs());
			}
		}
		#endregion
		#endregion

		#region Custom Event handlers

		/// <summary>The event handler executed when the contained entity fires its AfterSave event. This event handler synchronizes FK/PK values which are read-only in
		/// contained entities to their actual values in the related entities.
		/// </summary>
		/// <param name="sender">sender object, mostly the contained entity</param>
		/// <param name="e">empty eventargs object</param>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			IEntity relatedEntity = (IEntity)sender;
			// The sync entries for the sender are copied into a list first, so the loop walks a
			// snapshot of them.
			ArrayList infoObjects = new ArrayList(base.GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < infoObjects.Count; i++)
			{
				EntitySyncInfoSS setInfo = (EntitySyncInfoSS)infoObjects[i];
				// Copies key values from the saved entity into this entity's foreign key fields.
				// For example, a startup task that gets key 12 on insert leaves StartupTaskID at
				// 12.
				base.SyncFKFields(setInfo.Relation, setInfo.DataSupplyingEntity);
			}
		}
		#endregion
		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static LORBEFEN.RelationClasses.SolutionRelations Relations { get { return new LORBEFEN.RelationClasses.SolutionRelations();}	}
		/// <summary> The custom properties for this entity type.</summary>
		public static Hashtable CustomProperties {get { return _customProperties;}}
		/// <summary> The custom properties for the type of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType { get { return CustomProperties; } }
		/// <summary> The custom properties for the fields of this entity type.</summary>
		public static Hashtable FieldsCustomProperties {get { return _fieldsCustomProperties;}}
		/// <summary> The custom properties for the fields of the type of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType { get { return FieldsCustomProperties; } }
		/// <summary> The RowID property of the Entity Solution<br/><br/></summary>
		public virtual System.Int32 RowID
		{
			// A NULL field throws ORMFieldIsNullException here instead of returning 0; every
			// getter below behaves the same way.
			get { return (System.Int32)GetNonNullFieldValue(SolutionFieldIndex.RowID, "RowID"); }
			set	
			{ 					
				// For a new entity this check is always false, so every assignment is stored even
				// when it equals the current value.
				if(IsSameAsCurrentValue(SolutionFieldIndex.RowID, value))
				{
					return;
				}
				// The Changed event and DbUtils.OnChange run only when SetNewFieldValue reports
				// the value was stored, with the event first; the setters below follow the same
				// order.
				if(SetNewFieldValue((int)SolutionFieldIndex.RowID, value))
				{ 
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange(); 
				}
			}
		}
		/// <summary> The Name property of the Entity Solution<br/><br/></summary>
		public virtual System.String Name
		{
			get { return (System.String)GetNonNullFieldValue(SolutionFieldIndex.Name, "Name"); }
			set	
			{ 					
				if(IsSameAsCurrentValue(SolutionFieldIndex.Name, value))
				{
					return;
				}
				if(SetNewFieldValue((int)SolutionFieldIndex.Name, value))
				{ 
					OnNameChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange(); 
				}
			}
		}
		/// <summary> The Description property of the Entity Solution<br/><br/></summary>
		public virtual System.String Description
		{
			get { return (System.String)GetNonNullFieldValue(SolutionFieldIndex.Description, "Description"); }
			set	
			{ 					
				if(IsSameAsCurrentValue(SolutionFieldIndex.Description, value))
				{
					return;
				}
				if(SetNewFieldValue((int)SolutionFieldIndex.Description, value))
				{ 
					OnDescriptionChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange(); 
				}
			}
		}
		/// <summary> The Password property of the Entity Solution<br/><br/></summary>
		public virtual System.String Password
		{
			get { return (System.String)GetNonNullFieldValue(SolutionFieldIndex.Password, "Password"); }
			set	
			{ 					
				if(IsSameAsCurrentValue(SolutionFieldIndex.Password, value))
				{
					return;
				}
				if(SetNewFieldValue((int)SolutionFieldIndex.Password, value))
				{ 
					OnPasswordChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange(); 
				}
			}
		}
		
		/// <summary> The UID property of the Entity Solution<br/><br/></summary>
		public virtual System.Guid UID
		{
			get { return (System.Guid)GetNonNullFieldValue(SolutionFieldIndex.UID, "UID"); }
			set
			{ 					
				if(IsSameAsCurrentValue(SolutionFieldIndex.UID, value))
				{
					return;
				}
				if(SetNewFieldValue((int)SolutionFieldIndex.UID, value))
				{ 
					OnPasswordChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange(); 
				}
			}
		}
		/// <summary> The StartupTaskID property of the Entity Solution<br/><br/></summary>
		public virtual System.Int32 StartupTaskID
		{
			get { return (System.Int32)GetNonNullFieldValue(SolutionFieldIndex.StartupTaskID, "StartupTaskID"); }
			set	
			{ 					
				if(IsSameAsCurrentValue(SolutionFieldIndex.StartupTaskID, value))
				{
					return;
				}
				if(SetNewFieldValue((int)SolutionFieldIndex.StartupTaskID, value))
				{ 
					OnStartupTaskIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange(); 
				}
			}
		}
		/// <summary> The ScrollX property of the Entity Solution<br/><br/></summary>
		public virtual System.Int32 ScrollX
		{
			get { return (System.Int32)GetNonNullFieldValue(SolutionFieldIndex.ScrollX, "ScrollX"); }
			set	
			{ 					
				if(IsSameAsCurrentValue(SolutionFieldIndex.ScrollX, value))
				{
					return;
				}
				if(SetNewFieldValue((int)SolutionFieldIndex.ScrollX, value))
				{ 
					OnScrollXChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange(); 
				}
			}
		}
		/// <summary> The ScrollY property of the Entity Solution<br/><br/></summary>
		public virtual System.Int32 ScrollY
		{
			get { return (System.Int32)GetNonNullFieldValue(SolutionFieldIndex.ScrollY, "ScrollY"); }
			set	
			{ 					
				if(IsSameAsCurrentValue(SolutionFieldIndex.ScrollY, value))
				{
					return;
				}
				if(SetNewFieldValue((int)SolutionFieldIndex.ScrollY, value))
				{ 
					OnScrollYChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange(); 
				}
			}
		}
		/// <summary> The SystemInd property of the Entity Solution<br/><br/></summary>
		public virtual System.Boolean SystemInd
		{
			get { return (System.Boolean)GetNonNullFieldValue(SolutionFieldIndex.SystemInd, "SystemInd"); }
			set	
			{ 					
				if(IsSameAsCurrentValue(SolutionFieldIndex.SystemInd, value))
				{
					return;
				}
				if(SetNewFieldValue((int)SolutionFieldIndex.SystemInd, value))
				{ 
					OnSystemIndChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange(); 
				}
			}
		}

		/// <summary> Gets the LORBEFEN.CollectionClasses.TaskCollection object with all Tasks.which are related to this entity as a one-to-many relationship.</summary>
		public virtual LORBEFEN.CollectionClasses.TaskCollection Tasks { get { return GetMultiTasks(false); } }

			/// <summary>
			/// When true, every read of Tasks fetches again. The getter passes forceFetch false, so
			/// new rows are appended to the current contents without clearing them first.
			/// </summary>
			[Browsable(false)]
			public bool AlwaysFetchTasks
			{ 
				get { return _alwaysFetchTasks; }
				set { _alwaysFetchTasks=value; }
			}
	
		/// <summary> Gets (or creates, if the property is null) the LORBEFEN.CollectionClasses.DataSourceCollection collection of references to related DataSource objects,
		/// by means of a many-to-many relation.</summary>
		public virtual LORBEFEN.CollectionClasses.DataSourceCollection DataSource 
		{ 
			get { return GetMultiDataSource(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchDataSource
		{ 
			get { return _alwaysFetchDataSource; }
			set { _alwaysFetchDataSource=value; }
		}
	
		/// <summary> Gets / sets the related entity of type 'TaskEntity' which is the startup task of this entity.<br/><br/></summary>
		[Browsable(false)]
		public virtual TaskEntity StartupTask
		{
			get	{ return GetSingleStartupTask(false); }
			set
			{ 
				// During deserialization the task is wired directly. Outside it, the assignment
				// goes through the task's SetRelatedEntity or UnsetRelatedEntity under the name
				// Solution_, and _startupTask is not set in this setter.
				if(this.IsDeserializing)
				{ 
					this.SetupSyncStartupTask(value);
				}
				else
				{
					if(value==null)
					{
						// Assigning null when no startup task is held does nothing.
						if(_startupTask != null)
						{
							_startupTask.UnsetRelatedEntity(this, "Solution_");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "Solution_");
					}
				}
			}
		}

		[Browsable(false)]
		public bool AlwaysFetchStartupTask
		{ 
			get { return _alwaysFetchStartupTask; }
			set { _alwaysFetchStartupTask=value; }
		}

		#endregion
		

		#region ISerializable Members

		/// <summary>Obtains the data of the object to serialize.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("_tasks", this._tasks);
			info.AddValue("_alwaysFetchTasks", _alwaysFetchTasks);
			info.AddValue("_alreadyFetchedTasks", _alreadyFetchedTasks);
			info.AddValue("_dataSource", this._dataSource);
			info.AddValue("_alwaysFetchDataSource", _alwaysFetchDataSource);
			info.AddValue("_alreadyFetchedDataSource", _alreadyFetchedDataSource);
			info.AddValue("_startupTask", _startupTask);
			info.AddValue("_alwaysFetchStartupTask", _alwaysFetchStartupTask);
			info.AddValue("_alreadyFetchedStartupTask", _alreadyFetchedStartupTask);
			
			// The base data is added after this class's values. The keys above are the ones the
			// deserialization constructor reads back.
			base.GetObjectData (info, context);
		}
		#endregion

			
		/// <summary> Performs the real work for setting related entities. Used for deserialization fixups (1-n,1-1 relations for refetching graphs) and during insert
		/// cycles. For every entity the fk has to be dirty as well and has to match the current value.
		/// </summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of the fieldname to set the relation for.</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Only StartupTask and Tasks are handled; any other field name is ignored without
			// error.
			switch(fieldName)
			{
				case "StartupTask":
					this.SetupSyncStartupTask(relatedEntity);
					break;
				case "Tasks":
					_tasks.Add(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary> Unsets the related entity, if the passed in entity is related to this entity.
		/// </summary>
		/// <param name="relatedEntity">Entity to unset as a related entity.</param>
		/// <param name="fieldName">Name of the field in which the current entity has to unset the relation.</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "StartupTask":
					// false is passed because the task itself is unsetting the relation, so it is
					// not asked to unset it again.
					this.DesetupSyncStartupTask(false);
					break;
				case "Tasks":
					_tasks.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets all related data objects, stored in the property with the name passed in. Used by DataAccessAdapter objects.</summary>
		/// <returns>ArrayList with references to all the related entities, stored in the properties of this entity, with the name fieldName</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;

		}

		/// <summary>Gets all directly related entities this entity depends on.</summary>
		/// <returns>ArrayList with the startup task, if one is set.</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			// The startup task is the only entity this one depends on, and it is listed only when
			// set.
			ArrayList toReturn = new ArrayList();
			if(_startupTask != null)
			{
				toReturn.Add(_startupTask);
			}

			return toReturn;
		}
	
		/// <summary>Gets all related member entity collections, which should be deleted by the data access adapter when this 
		/// entity is deleted. This routine traverses all directly related collections which have a cascading relation, directed towards
		/// the related entities. These should be removed when self is deleted. </summary>
		/// <returns>ArrayList with references to all the entity collections to delete.</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			toReturn.Add(this._tasks);

			return toReturn;
		}


	
		/// <summary>Retrieves the related entity of type 'TaskEntity', using a relation of type '1:n'.</summary>
		/// <returns>A fetched entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual LORBEFEN.CollectionClasses.TaskCollection GetMultiTasks(bool forceFetch)
		{
			// Loads when not fetched yet, when forced, or when AlwaysFetchTasks is set, and never
			// while this entity is being serialized or deserialized.
			if( ( !_alreadyFetchedTasks || forceFetch || _alwaysFetchTasks) && !base.IsSerializing && !base.IsDeserializing)
			{
				// only load data if be& not IsDeserializing, otherwise we're fetching the data twice.
				if(base.ParticipatesInTransaction && !_tasks.ParticipatesInTransaction)
				{
					// The collection joins this entity's transaction once, so the read runs in the
					// same transaction as pending changes.
					base.Transaction.Add(_tasks);
				}
				// gets multi-entity with related data to this, so no paging supplied, and no m-m used.
				_tasks.SuppressClearInGetMulti=!forceFetch;
				// SuppressClearInGetMulti was set to !forceFetch just before this call. A forced
				// fetch clears the collection first; a lazy fetch keeps what is already in it.
				_tasks.GetMultiManyToOne(null, this);
				// The flag is reset so other GetMulti calls on the collection clear as usual.
				_tasks.SuppressClearInGetMulti=false;
				// If the fetch throws, this line is not reached and the next access tries again.
				_alreadyFetchedTasks = true;
			}
			return _tasks;
		}
		
		/// <summary>Retrieves the related entity of type 'TaskEntity', using a relation of type '1:n', but with a filter.</summary>
		/// <returns>A filtered collection of 'TaskEntity' objects which are related to this entity.</returns>
		public virtual LORBEFEN.CollectionClasses.TaskCollection GetMultiTasks(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedTasks || forceFetch || _alwaysFetchTasks) && !base.IsSerializing && !base.IsDeserializing)
			{
				// only load data if be& not IsDeserializing, otherwise we're fetching the data twice.
				if(base.ParticipatesInTransaction && !_tasks.ParticipatesInTransaction)
				{
					base.Transaction.Add(_tasks);
				}
				// gets multi-entity with related data to this, so no paging supplied, and no m-m used.
				_tasks.SuppressClearInGetMulti=!forceFetch;
				// Same rules as GetMultiTasks(bool); the filter narrows the rows fetched.
				_tasks.GetMultiManyToOne(null, this, filter);
				_tasks.SuppressClearInGetMulti=false;
				_alreadyFetchedTasks = true;
			}
			return _tasks;
		}

		/// <summary>Retrieves the related entity of type 'TaskEntity', using a relation of type '1:n'. Uses the specified entityfactory for creating new entity objects.</summary>
		/// <param name="entityFactoryToUse">The entity factory to use when creating entities within collections.</param>
		/// <returns>A fetched entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual LORBEFEN.CollectionClasses.TaskCollection GetMultiTasks(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedTasks || forceFetch || _alwaysFetchTasks) && !base.IsSerializing && !base.IsDeserializing)
			{
				// only load data if be& not IsDeserializing, otherwise we're fetching the data twice.
				if(base.ParticipatesInTransaction && !_tasks.ParticipatesInTransaction)
				{
					base.Transaction.Add(_tasks);
				}
				// gets multi-entity with related data to this, so no paging supplied, and no m-m used.
				_tasks.SuppressClearInGetMulti=!forceFetch;
				// The factory stays assigned to the collection and is used by later fetches too,
				// including GetMultiTasks(bool).
				_tasks.EntityFactoryToUse = entityFactoryToUse;
				_tasks.GetMultiManyToOne(null, this);
				_tasks.SuppressClearInGetMulti=false;
				_alreadyFetchedTasks = true;
			}
			return _tasks;
		}
		
		/// <summary>Retrieves the related entity of type 'TaskEntity', using a relation of type '1:n', but with a filter. Uses the specified entityfactory for creating new entity objects.</summary>
		/// <param name="entityFactoryToUse">The entity factory to use when creating entities within collections.</param>
		/// <returns>A filtered collection of 'TaskEntity' objects which are related to this entity.</returns>
		public virtual LORBEFEN.CollectionClasses.TaskCollection GetMultiTasks(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedTasks || forceFetch || _alwaysFetchTasks) && !base.IsSerializing && !base.IsDeserializing)
			{
				// only load data if be& not IsDeserializing, otherwise we're fetching the data twice.
				if(base.ParticipatesInTransaction && !_tasks.ParticipatesInTransaction)
				{
					base.Transaction.Add(_tasks);
				}
				// gets multi-entity with related data to this, so no paging supplied, and no m-m used.
				_tasks.SuppressClearInGetMulti=!forceFetch;
				_tasks.EntityFactoryToUse = entityFactoryToUse;
				_tasks.GetMultiManyToOne(null, this, filter);
				_tasks.SuppressClearInGetMulti=false;
				_alreadyFetchedTasks = true;
			}
			return _tasks;
		}

		/// <summary>Sets the collection parameters for the collection for 'Tasks'. These settings will be taken into account
		/// when the property Tasks is requested or GetMultiTasks is called.</summary>
		public virtual void SetCollectionParametersTasks(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// Takes effect on the next fetch only. A collection already fetched keeps its contents
			// until GetMultiTasks is called with forceFetch or AlwaysFetchTasks is set.
			_tasks.SortClauses=sortClauses;
			_tasks.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves the related entities of type 'DataSourceEntity', using a relation of type 'm:n', by fetching the collection using the relation of this entity.</summary>
		/// <returns>Collection with all the DataSourceEntity objects which are related to this entity</returns>
		public virtual LORBEFEN.CollectionClasses.DataSourceCollection GetMultiDataSource(bool forceFetch)
		{
			// Same fetch rules as Tasks. This collection is read through the many-to-many relation
			// using this solution and is not added to the transaction here.
			if( ( !_alreadyFetchedDataSource || forceFetch || _alwaysFetchDataSource) && !base.IsSerializing && !base.IsDeserializing)
			{
				// only load data if be& not IsDeserializing, otherwise we're fetching the data twice.
				_dataSource.SuppressClearInGetMulti=!forceFetch;
				_dataSource.GetMultiManyToManyUsingSolution(this);
				_dataSource.SuppressClearInGetMulti=false;
				_alreadyFetchedDataSource = true;
			}
			return _dataSource;
		}

		/// <summary>Retrieves the related entities of type 'DataSourceEntity', using a relation of type 'm:n', by fetching the collection using the relation of this entity. Uses the specified entityfactory for creating new entity objects.</summary>
		/// <param name="entityFactoryToUse">The entity factory to use when creating entities within collections.</param>
		/// <returns>Collection with all the DataSourceEntity objects which are related to this entity</returns>
		public virtual LORBEFEN.CollectionClasses.DataSourceCollection GetMultiDataSource(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedDataSource || forceFetch || _alwaysFetchDataSource) && !base.IsSerializing && !base.IsDeserializing)
			{
				// only load data if be& not IsDeserializing, otherwise we're fetching the data twice.
				_dataSource.SuppressClearInGetMulti=!forceFetch;
				_dataSource.EntityFactoryToUse = entityFactoryToUse;
				_dataSource.GetMultiManyToManyUsingSolution(this);
				_dataSource.SuppressClearInGetMulti=false;
				_alreadyFetchedDataSource = true;
			}
			return _dataSource;
		}


		/// <summary>Sets the collection parameters for the collection for 'DataSource'. These settings will be taken into account
		/// when the property DataSource is requested or GetMultiDataSource is called.</summary>
		public virtual void SetCollectionParametersDataSource(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			_dataSource.SortClauses=sortClauses;
			_dataSource.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves the related entity of type 'TaskEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual TaskEntity GetSingleStartupTask()
		{
			return GetSingleStartupTask(false);
		}

		/// <summary>Retrieves the related entity of type 'TaskEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual TaskEntity GetSingleStartupTask(bool forceFetch)
		{
			if( ( !_alreadyFetchedStartupTask || forceFetch || _alwaysFetchStartupTask) && !base.IsSerializing && !base.IsDeserializing)
			{
				// Is not lazy or is lazy but not yet fetched. We have to fetch it. In both cases, the following fetch will do the right thing: it
				// will fetch the entity if the entity isn't fetched yet (Lazy case) or it will refetch the entity if it was already fetched (Eager case)

				// only load data if be& not IsDeserializing, otherwise we're fetching the data twice.
				int foreignStartupTaskID = 0;
				// A NULL StartupTaskID makes the getter throw; the exception is caught and the key
				// is treated as 0.
				try
				{
					foreignStartupTaskID = StartupTaskID;
				}
				catch
				{
					// a startup task id which can't be read counts as no startup task
				}
				// A key of 0 or NULL returns null without setting _alreadyFetchedStartupTask, so
				// every access reads the key again. A task held in _startupTask is not returned in
				// this case.
				if (foreignStartupTaskID == 0)
				{
					return null;
				}
				TaskEntity newEntity = new TaskEntity();			// create a new entity instance
				// The row is read from the database before the shared cache is checked, so a query
				// runs on every fetch even when a cached instance ends up being used.
				newEntity.FetchUsingPK(StartupTaskID);						// fetch the data
				// IndexOf compares with TaskEntity.Equals. When an equal instance is already in
				// TaskDAO.TaskInstances, that shared instance becomes the startup task and the new
				// fetch is dropped, so solutions loaded this way share one task object.
				int index = LORBEFEN.DaoClasses.TaskDAO.TaskInstances.IndexOf(newEntity);
				if (index != -1)
				{
					// Assigning through StartupTask routes the relation through the task's
					// SetRelatedEntity.
					StartupTask = LORBEFEN.DaoClasses.TaskDAO.TaskInstances[index];
				}
				else
				{
					// add it to the transaction if a transaction is in progress.
					if(base.ParticipatesInTransaction)
					{
						// Only a newly fetched instance joins the transaction; a cached instance
						// is not added here.
						base.Transaction.Add(newEntity);
					}
					StartupTask = newEntity;
					// The new instance is cached, and later lookups from any solution find it.
					LORBEFEN.DaoClasses.TaskDAO.TaskInstances.Add(newEntity);
				}
				_alreadyFetchedStartupTask = true;
			}
			
			return _startupTask;
		}
		
		/// <summary>Converts this entity's data into a valid XML string</summary>
		/// <returns>A valid XML string with this entity's data in it.</returns>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("SolutionEntity");
		}

		/// <summary>Gets the hashcode for this entity, which is usable in hashing structures like HashTables.</summary>
		/// <returns>A hashcode which represents this object</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}


		#region Fetch method
		
		/// <summary>Retrieves the data for the entity with the given PK value, making a new query to the database everytime this method is called.</summary>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}	

		/// <summary>ReFetches the data for the current entity using the entities current state.</summary>
		/// <returns>true if the refetch succeeded, false otherwise
		/// </returns>
		public override bool Refetch()
		{
			// Refetch uses the current RowID, so a NULL RowID throws ORMFieldIsNullException
			// before any query runs.
			return Fetch(this.RowID);
		}
		#endregion
		
	#region Custom Property Hashtable Setup
		/// <summary> Fills the lookup hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{	
			// Runs once from the static constructor, and the tables are shared by all instances
			// and derived classes. Each listed field gets its own empty table keyed by property
			// name.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Password", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("StartupTaskID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ScrollX", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ScrollY", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SystemInd", fieldHashtable);
		}
		#endregion

		#region Custom Persistence logic

		/// <summary>Inserts this new entity into the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateSolutionDAO().AddSolution(this.Fields, this.Transaction);
		}

		/// <summary>Updates this entity in the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateSolutionDAO().UpdateSolution(this.Fields, this.Transaction);
		}

		/// <summary>Updates this entity in the persistent storage, using the passed in restriction.</summary>
		/// <param name="updateRestriction">Predicate expression which is used in the WHERE clause of the UPDATE query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateSolutionDAO().UpdateSolution(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Gets the current value of the field, throwing an ORMFieldIsNullException if it is NULL.</summary>
		/// <param name="fieldIndex">The index of the field to read</param>
		/// <param name="propertyName">The name of the property, used in the exception message</param>
		private object GetNonNullFieldValue(SolutionFieldIndex fieldIndex, string propertyName)
		{
			object currentValue = GetCurrentFieldValue((int)fieldIndex);
			if(currentValue == null)
			{
				throw new ORMFieldIsNullException("Cannot get the value for " + propertyName + " because it is set to NULL.");
			}
			return currentValue;
		}

		/// <summary>Returns true if this entity isn't new and the field already holds the passed in value.</summary>
		/// <param name="fieldIndex">The index of the field to compare</param>
		/// <param name="value">The value to compare with</param>
		private bool IsSameAsCurrentValue(SolutionFieldIndex fieldIndex, object value)
		{
			// A new entity always reports a change, so setters on a new entity always write the
			// field.
			if(IsNew)
			{
				return false;
			}
			object currentValue = GetCurrentFieldValue((int)fieldIndex);
			// NULL and NULL count as the same; NULL and a value never do.
			if(currentValue == null && value == null)
			{
				return true;
			}
			// Boxed values compare with Equals. For example, two strings "A" compare by content,
			// and Int32 5 equals a stored Int32 5.
			return (currentValue != null) && (value != null) && value.Equals(currentValue);
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Solution which data should be fetched into this Solution object</param>
		/// <param name="validator">The custom validator object for this SolutionEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The factory class to instantiate additional entity objects in this entity dependency graph.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.SolutionValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			// check if the entity has to be fetched
			bool wasSuccesfullyRead = Fetch(rowID);
			IsNew = !wasSuccesfullyRead;

			Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
}


		/// <summary> Removes the sync logic for member _startupTask. Is used by SetupSyncStartupTask() and UnsetRelatedEntity()</summary>
		/// <param name="signalRelatedEntity">If set to false, it will not unset the relation in the related entity, otherwise it will.</param>
		private void DesetupSyncStartupTask(bool signalRelatedEntity)
		{
			// Nothing happens when no startup task is held.
			if(this._startupTask!=null)
			{
				// The handler is removed first, so later saves of the old task no longer write its
				// key into this entity.
				_startupTask.AfterSave-=new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_startupTask.UnsetRelatedEntity(this, "Solution_");
				}
				base.UnsetEntitySyncInformation("StartupTask", _startupTask, Relations.TaskEntityUsingStartupTaskID);
				this._startupTask = null;
			}
		}

		/// <summary> Sets the sync logic for member _startupTask</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncStartupTask(IEntity relatedEntity)
		{
			// The old task is detached first and told to drop this solution, so only one task at a
			// time holds the handler and the sync information.
			DesetupSyncStartupTask(true);
			if(relatedEntity==null)
			{
				this._startupTask = null;
			}
			else
			{
				this._startupTask = (TaskEntity)relatedEntity;
				_startupTask.AfterSave += new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("StartupTask", _startupTask, Relations.TaskEntityUsingStartupTaskID);
				// A new task has no key yet; OnEntityAfterSave copies it once the task is saved.
				if(!_startupTask.IsNew)
				{
					base.SyncFKFields(Relations.TaskEntityUsingStartupTaskID, _startupTask);
				}
			}
			
			// The flag is true only for a non-null task. After clearing, the next read of
			// StartupTask fetches again by StartupTaskID.
			_alreadyFetchedStartupTask = (relatedEntity != null);
		}


		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			this._tasks = new LORBEFEN.CollectionClasses.TaskCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.TaskEntityFactory());
			this._tasks.SetContainingEntityInfo(this, "Solution");
			_alwaysFetchTasks = false;
			_alreadyFetchedTasks = false;
			this._dataSource = new LORBEFEN.CollectionClasses.DataSourceCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.DataSourceEntityFactory());
			_alwaysFetchDataSource = false;
			_alreadyFetchedDataSource = false;
			this._startupTask = null;
			_alwaysFetchStartupTask = false;
			_alreadyFetchedStartupTask = false;

		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Always installs a new SolutionValidator, so the constructors without a validator
			// argument get the default one.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SolutionEntity);
			IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;

			Validator = new LORBEFEN.ValidatorClasses.SolutionValidator();
}

		/// <summary>Unsets the related startup task, unless tasks are still related to this entity.</summary>
		/// <returns>false if tasks are still related to this entity, true otherwise.</returns>
		public bool UnsetRelatedEntities()
		{
			// Tasks that were never fetched are loaded first, so they block this too.
			if(!this.IsNew)
			{
				GetMultiTasks(false);
			}
			if(this._tasks.Count > 0)
			{
				return false;
			}	
			// With no tasks held, the startup task is detached and told to drop this solution.
			this.DesetupSyncStartupTask(true);
			return true;
		}
		
		/// <summary>Implementation of the Deletion in the database. Will call deletes which are required to be called after this entity is deleted.</summary>
		/// <param name="deleteRestriction">A predicate expression which should be used as a filter for the entities to delete </param>
		/// <returns>True if succeeded, false otherwise</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// With related tasks, Delete returns false without deleting. Otherwise the startup
			// task is detached before the delete runs, and it stays detached if the delete fails.
			if(!UnsetRelatedEntities())
			{
				// tasks are still related to this entity, deleting it is not allowed.
				return false;
			}
			bool successful = LORBEFEN.FactoryClasses.DAOFactory.CreateSolutionDAO().DeleteSolution(this.Fields, this.Transaction, deleteRestriction);

			if(successful)
			{
				// The base Delete runs only after the database delete succeeded; its result is not
				// used.
				base.Delete(deleteRestriction);
			}
			return successful;
		}


		/// <summary>Returns true if the field with the given index currently holds NULL.</summary>
		public bool TestOriginalFieldValueForNull(SolutionFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}
		/// <summary>Fetches the entity with the given PK value into this object.</summary>
		/// <param name="rowID">PK value for Solution which data should be fetched into this Solution object</param>
		private bool Fetch(System.Int32 rowID)
		{
			// Success is judged from Fields.State, not from the DAO call; only a state of Fetched
			// counts.
			LORBEFEN.FactoryClasses.DAOFactory.CreateSolutionDAO().FetchSolution(this.Fields, this.Transaction, rowID );
			bool wasSuccesful = false;
			// A missing row returns false and leaves IsNew unchanged here.
			if(Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				IsNew = false;		// no new row could've been fetched
				wasSuccesful = true;
			}
			return wasSuccesful;
		}
		#endregion

	}
}
