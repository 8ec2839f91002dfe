using System;
using System.Data;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.ComponentModel;

using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.DaoClasses;
namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the ScheduleLogItemEntity class.</summary>
	[Serializable]
	public abstract class ScheduleLogItemEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable
	{
        #region Class Member Declarations
		private ScheduleLogEntity _scheduleLog;
		private bool	_alwaysFetchScheduleLog, _alreadyFetchedScheduleLog;

		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary>Event which is raised when RowID changes value.</summary>
		public event EventHandler RowIDChanged;
		/// <summary>Event which is raised when LogID changes value.</summary>
		public event EventHandler LogIDChanged;
		/// <summary>Event which is raised when StepID changes value.</summary>
		public event EventHandler StepIDChanged;
		/// <summary>Event which is raised when StepName changes value.</summary>
		public event EventHandler StepNameChanged;
		/// <summary>Event which is raised when LogDate changes value.</summary>
		public event EventHandler LogDateChanged;
		/// <summary>Event which is raised when MessageType changes value.</summary>
		public event EventHandler MessageTypeChanged;
		/// <summary>Event which is raised when Message changes value.</summary>
		public event EventHandler MessageChanged;
		/// <summary>Event which is raised when ResultCode changes value.</summary>
		public event EventHandler ResultCodeChanged;
		#endregion

        #region Class Constructors
		/// <summary>
		/// The custom property tables are built once per type and shared by all instances.
		/// </summary>
		static ScheduleLogItemEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public ScheduleLogItemEntityBase() 
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new ScheduleLogItemEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <remarks>For framework usage</remarks>
		/// <param name="rowID">PK value for ScheduleLogItem which data should be fetched into this ScheduleLogItem object</param>
		public ScheduleLogItemEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new ValidatorClasses.ScheduleLogItemValidator(), new PropertyDescriptorFactory(), new ScheduleLogItemEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ScheduleLogItem which data should be fetched into this ScheduleLogItem object</param>
		/// <param name="validator">The custom validator object for this ScheduleLogItemEntity</param>
		public ScheduleLogItemEntityBase(System.Int32 rowID, ScheduleLogItemValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new ScheduleLogItemEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ScheduleLogItem which data should be fetched into this ScheduleLogItem object</param>
		/// <param name="validator">The custom validator object for this ScheduleLogItemEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The factory instance of which the IPropertyDescriptorFactory implementing instance is created.</param>
		/// <param name="entityFactoryToUse">The factory instance of which the IEntityFactory implementing instance is created.</param>
		public ScheduleLogItemEntityBase(System.Int32 rowID, ScheduleLogItemValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The factory instance of which the IPropertyDescriptorFactory implementing instance is created.</param>
		/// <param name="entityFactoryToUse">The factory instance of which the IEntityFactory implementing instance is created.</param>
		public ScheduleLogItemEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"> The info.</param>
		/// <param name="context"> The context.</param>
		protected ScheduleLogItemEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The key names must match those written in GetObjectData.
			_scheduleLog = (ScheduleLogEntity)info.GetValue("_scheduleLog", typeof(ScheduleLogEntity));
			if(_scheduleLog!=null)
			{
				// The AfterSave handler is attached again, so saving the deserialized log still
				// updates LogID here.
				_scheduleLog.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchScheduleLog = info.GetBoolean("_alwaysFetchScheduleLog");
			_alreadyFetchedScheduleLog = info.GetBoolean("_alreadyFetchedScheduleLog");
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_scheduleLog = null;
			_alwaysFetchScheduleLog = false;
			_alreadyFetchedScheduleLog = false;

		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The factory instance of which the IPropertyDescriptorFactory implementing instance is created.</param>
		/// <param name="entityFactoryToUse">The factory instance of which the IEntityFactory implementing instance is created.</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleLogItemEntity);
			this.IsNew=true;
			base.EntityFactoryToUse = entityFactoryToUse;
			// A new entity always gets a fresh default validator. The fetch constructors instead
			// use the validator passed to them.
			base.Validator = new ScheduleLogItemValidator();
		}
		
		/// <summary>Initializes the class for loading an instance using a PK. If the PK isn't available into the DB, the object will be marked deleted</summary>
		/// <param name="rowID">PK value for ScheduleLogItem which data should be fetched into this ScheduleLogItem object</param>
		/// <param name="validator">The validator userd to validate this entity instance</param>
		/// <param name="propertyDescriptorFactoryToUse">The factory instance of which the IPropertyDescriptorFactory implementing instance is created.</param>
		/// <param name="entityFactoryToUse">The factory instance of which the IEntityFactory implementing instance is created.</param>
		private void InitClassFetch(System.Int32 rowID, ScheduleLogItemValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleLogItemEntity);
			bool wasSuccesful = Fetch(rowID);
			// A RowID with no matching row leaves the entity new, so a later Save inserts instead
			// of updating.
			this.IsNew=!wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the custom property hashtables for the type ScheduleLogItemEntity</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Each field gets its own table, even when it is empty, so a lookup by any of the
			// eight field names finds an entry.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("LogID", fieldHashtable);
			fieldHashtable = new Hashtable();
			fieldHashtable.Add("MS_Description", @"Semi Linked to Step, not mandantory coz Steps can be deleted");
			_fieldsCustomProperties.Add("StepID", fieldHashtable);
			fieldHashtable = new Hashtable();
			fieldHashtable.Add("MS_Description", @"Name of Step, Included for history");
			_fieldsCustomProperties.Add("StepName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("LogDate", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("MessageType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Message", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResultCode", fieldHashtable);
		}
		
		#endregion

		#region Class Methods

		/// <summary> Reads the entity data from the given XML node and marks the related entity as fetched if present.</summary>
		/// <param name="node">The XML node to read from.</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			// If the XML supplied the related log, it counts as already fetched and the lazy
			// getter will not query the database for it.
			_alreadyFetchedScheduleLog = (_scheduleLog != null);
		}

		/// <summary> Saves the entity, wrapping a recursive save in its own transaction if none is active.</summary>
		/// <param name="updateRestriction">Predicate restricting the update.</param>
		/// <param name="recurse">true to save related entities as well.</param>
		/// <returns>true if the save succeeded</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool transactionStartedInThisScope = false;
			HelperClasses.Transaction transactionManager = null;
			// A private transaction is opened only for a recursive save that is not already part
			// of a transaction. When the caller supplies the transaction, the caller commits or
			// rolls back.
			if(recurse && !base.ParticipatesInTransaction)
			{
				transactionManager = new HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				transactionManager.Add(this);
				transactionStartedInThisScope = true;
			}
			try
			{
				bool result = base.Save(updateRestriction, recurse);
				if(transactionStartedInThisScope)
				{
					if(result)
					{
						transactionManager.Commit();
					}
					else
					{
						transactionManager.Rollback();
					}
				}
				return result;
			}
			catch
			{
				// Any exception rolls back this scope's transaction and is then rethrown. Callers
				// therefore see the failure and nothing half-saved is committed.
				if(transactionStartedInThisScope)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			finally
			{
				// Only a transaction created in this scope is disposed here. A caller's
				// transaction is left open.
				if(transactionStartedInThisScope)
				{
					transactionManager.Dispose();
				}
			}
		}

		/// <summary> Stores the member data of this entity into the serialization info.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The related log and both flags are written under the key names that the
			// deserialization constructor reads back.
			info.AddValue("_scheduleLog", _scheduleLog);
			info.AddValue("_alwaysFetchScheduleLog", _alwaysFetchScheduleLog);
			info.AddValue("_alreadyFetchedScheduleLog", _alreadyFetchedScheduleLog);
			base.GetObjectData(info, context);
		}

		/// <summary> Sets the related entity with the given field name.</summary>
		/// <param name="relatedEntity">The related entity.</param>
		/// <param name="fieldName">Name of the field mapped onto the relation.</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ScheduleLog":
					SetupSyncScheduleLog(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity with the given field name.</summary>
		/// <param name="relatedEntity">The related entity.</param>
		/// <param name="fieldName">Name of the field mapped onto the relation.</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ScheduleLog":
					// Passes false so the ScheduleLog is not called back while it is the one doing
					// the unset.
					DesetupSyncScheduleLog(false);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets the entities which depend on this entity.</summary>
		/// <returns>An empty list</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			// No entity depends on a log item, so the list is always empty.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary> Gets the entities this entity depends on.</summary>
		/// <returns>A list with the related ScheduleLog, if set</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			// The parent ScheduleLog is the only entity this row depends on, and it is listed only
			// when it is linked.
			if(_scheduleLog!=null)
			{
				toReturn.Add(_scheduleLog);
			}
			return toReturn;
		}

		/// <summary> Gets the entity collections held by this entity.</summary>
		/// <returns>An empty list</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			// This entity holds no collections, so the list is always empty.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary> Converts this entity to XML.</summary>
		/// <returns>The XML node with the entity data</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("ScheduleLogItemEntity");
		}

		/// <summary> Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Fetches the entity using the given PK value.</summary>
		/// <param name="rowID">PK value for ScheduleLogItem which data should be fetched into this ScheduleLogItem object</param>
		/// <returns>true if the fetch succeeded</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary> Refetches the entity from the database using its current PK value.</summary>
		/// <returns>true if the refetch succeeded</returns>
		public override bool Refetch()
		{
			// Uses the current RowID, so this throws ORMFieldIsNullException when RowID is NULL.
			return Fetch(this.RowID);
		}

		/// <summary> Unsets all related entities of this entity.</summary>
		/// <returns>true</returns>
		public bool UnsetRelatedEntities()
		{
			// Signals the linked log as well, so both sides drop the relation. The method always
			// returns true.
			DesetupSyncScheduleLog(true);
			return true;
		}

		/// <summary> Deletes the entity from the database.</summary>
		/// <param name="deleteRestriction">Predicate restricting the delete.</param>
		/// <returns>true if the delete succeeded</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			// The related log is unlinked before the row is deleted. Base state is marked deleted
			// only when the database delete reports success, and that same result is returned.
			bool wasSuccesful = DAOFactory.CreateScheduleLogItemDAO().DeleteScheduleLogItem(base.Fields, base.Transaction, deleteRestriction);
			if(wasSuccesful)
			{
				base.Delete(deleteRestriction);
			}
			return wasSuccesful;
		}

		/// <summary> Returns the related ScheduleLog entity, fetching it if needed.</summary>
		public virtual ScheduleLogEntity GetSingleScheduleLog()
		{
			return GetSingleScheduleLog(false);
		}

		/// <summary> Returns the related ScheduleLog entity, fetching it if needed or forced.</summary>
		/// <param name="forceFetch">true to always fetch from the database.</param>
		public virtual ScheduleLogEntity GetSingleScheduleLog(bool forceFetch)
		{
			// The lazy load runs when nothing is loaded yet, when forceFetch is passed, or when
			// AlwaysFetchScheduleLog is set. It is skipped while serializing or deserializing, and
			// then the current _scheduleLog is returned unchanged.
			if(!_alreadyFetchedScheduleLog || forceFetch || _alwaysFetchScheduleLog)
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					int logID = 0;
					// Reading LogID throws ORMFieldIsNullException when the field is NULL. The
					// exception is swallowed so that a NULL LogID is treated like 0, which means
					// there is no parent and the method returns null.
					try
					{
						logID = this.LogID;
					}
					catch
					{
					}
					if(logID==0)
					{
						return null;
					}
					ScheduleLogEntity newEntity = new ScheduleLogEntity();
					newEntity.FetchUsingPK(this.LogID);
					// ScheduleLogInstances is a shared list. If an equal ScheduleLog is already in
					// it, that instance is linked and the one just fetched is dropped. Otherwise
					// the new instance is linked and added to the list.
					int indexOfExisting = ScheduleLogDAO.ScheduleLogInstances.IndexOf(newEntity);
					if(indexOfExisting!=-1)
					{
						this.ScheduleLog = ScheduleLogDAO.ScheduleLogInstances[indexOfExisting];
					}
					else
					{
						if(base.ParticipatesInTransaction)
						{
							// A log fetched inside an active transaction joins that transaction,
							// so its later saves and fetches use the same connection.
							base.Transaction.Add(newEntity);
						}
						this.ScheduleLog = newEntity;
						ScheduleLogDAO.ScheduleLogInstances.Add(newEntity);
					}
					// The flag is set only on this path. If the method returns early because LogID
					// is 0, the next call tries again.
					_alreadyFetchedScheduleLog = true;
				}
			}
			return _scheduleLog;
		}

		/// <summary> Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the LogIDChanged event.</summary>
		protected virtual void OnLogIDChanged()
		{
			if(LogIDChanged!=null)
			{
				LogIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the StepIDChanged event.</summary>
		protected virtual void OnStepIDChanged()
		{
			if(StepIDChanged!=null)
			{
				StepIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the StepNameChanged event.</summary>
		protected virtual void OnStepNameChanged()
		{
			if(StepNameChanged!=null)
			{
				StepNameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the LogDateChanged event.</summary>
		protected virtual void OnLogDateChanged()
		{
			if(LogDateChanged!=null)
			{
				LogDateChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the MessageTypeChanged event.</summary>
		protected virtual void OnMessageTypeChanged()
		{
			if(MessageTypeChanged!=null)
			{
				MessageTypeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the MessageChanged event.</summary>
		protected virtual void OnMessageChanged()
		{
			if(MessageChanged!=null)
			{
				MessageChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ResultCodeChanged event.</summary>
		protected virtual void OnResultCodeChanged()
		{
			if(ResultCodeChanged!=null)
			{
				ResultCodeChanged(this, new EventArgs());
			}
		}

		/// <summary> Synchronizes the FK fields after a related entity has been saved.</summary>
		/// <param name="sender">The saved related entity.</param>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			// Runs after a linked ScheduleLog is saved. It copies its key into LogID through every
			// sync entry registered for that entity.
			IEntity relatedEntity = (IEntity)sender;
			ArrayList syncInfos = new ArrayList(base.GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < syncInfos.Count; i++)
			{
				EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)syncInfos[i];
				base.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}

		/// <summary> Inserts the entity into the database.</summary>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateScheduleLogItemDAO().AddScheduleLogItem(base.Fields, base.Transaction);
		}

		/// <summary> Updates the entity in the database.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateScheduleLogItemDAO().UpdateScheduleLogItem(base.Fields, base.Transaction);
		}

		/// <summary> Updates the entity in the database using the given restriction.</summary>
		/// <param name="updateRestriction">Predicate restricting the update.</param>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateScheduleLogItemDAO().UpdateScheduleLogItem(base.Fields, base.Transaction, updateRestriction);
		}

		/// <summary> Removes the synchronization with the related ScheduleLog entity.</summary>
		/// <param name="signalRelatedEntity">true to notify the related entity as well.</param>
		private void DesetupSyncScheduleLog(bool signalRelatedEntity)
		{
			if(_scheduleLog != null)
			{
				// The handler is detached so that a later save of a log that is no longer linked
				// does not overwrite LogID here.
				_scheduleLog.AfterSave-=new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_scheduleLog.UnsetRelatedEntity(this, "ScheduleLogItem");
				}
				base.UnsetEntitySyncInformation("ScheduleLog", _scheduleLog, Relations.ScheduleLogEntityUsingLogID);
				_scheduleLog = null;
			}
		}

		/// <summary> Sets up the synchronization with the related ScheduleLog entity.</summary>
		/// <param name="relatedEntity">The new related entity.</param>
		private void SetupSyncScheduleLog(IEntity relatedEntity)
		{
			// The old link is removed first so this entity never has two AfterSave subscriptions
			// or two sync entries.
			DesetupSyncScheduleLog(true);
			if(relatedEntity!=null)
			{
				_scheduleLog = (ScheduleLogEntity)relatedEntity;
				_scheduleLog.AfterSave+=new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("ScheduleLog", _scheduleLog, Relations.ScheduleLogEntityUsingLogID);
				// A new log has no key yet, so LogID cannot be copied now. The AfterSave handler
				// copies it once the log has been saved.
				if(!_scheduleLog.IsNew)
				{
					base.SyncFKFields(Relations.ScheduleLogEntityUsingLogID, _scheduleLog);
				}
			}
			// Linking null marks the relation as not loaded, so the lazy getter will query the
			// database again.
			_alreadyFetchedScheduleLog = (relatedEntity!=null);
		}

		/// <summary> Fetches the entity with the given PK value into this object.</summary>
		/// <param name="rowID">PK value for ScheduleLogItem which data should be fetched into this ScheduleLogItem object</param>
		/// <returns>true if the entity was found</returns>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateScheduleLogItemDAO().FetchScheduleLogItem(base.Fields, base.Transaction, rowID);
			bool fetchResult = false;
			// Success is judged only by the fields reaching the Fetched state. When no row
			// matches, false is returned and IsNew is not touched here.
			if(base.Fields.State == EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		#endregion

		#region Class Property Declarations

		/// <summary> Gets the Relations instance with all related Entities.</summary>
		public static RelationClasses.ScheduleLogItemRelations Relations
		{
			// A new relations object is created on every read.
			get	{ return new RelationClasses.ScheduleLogItemRelations(); }
		}


		/// <summary>returns the hashtable with custom properties for this Entity type.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> returns the hashtable with the custom field properties for this Entity type</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>returns the hashtable with custom properties for this Entity instance.</summary>
		/// <remarks>This method is virtual to be overriden in descender if needed.</remarks>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			// Returns the shared static table, so changes made through one instance are seen by
			// all.
			get { return CustomProperties;}
		}

		/// <summary> returns the hashtable with the custom field properties for this Entity instance</summary>
		/// <remarks>This method is virtual to be overriden in descender if needed.</remarks>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>Gets / sets the value of the Field RowID. PK</summary>
		/// <remarks>Mapped onto DB field: ScheduleLogItem.RowID</remarks>
		public virtual System.Int32 RowID
		{ 
			get
			{
				object result = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.RowID);
				// A NULL field throws instead of returning 0, because the value type cannot
				// represent NULL. Callers can check first with TestOriginalFieldValueForNull.
				if(result==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)result;
			}
			set
			{
				// For an entity that is not new, setting the value it already holds returns early.
				// No change event fires and DbUtils.OnChange is not called. For a new entity the
				// value always goes through SetNewFieldValue.
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.RowID);
					object actualValue = value;
					if((originalValue==null && actualValue==null))
					{
						return;
					}
					if((originalValue!=null && actualValue!=null) && (originalValue.Equals(actualValue)))
					{
						return;
					}
				}
				// The change event and DbUtils.OnChange fire only when SetNewFieldValue reports
				// the value was stored.
				if(SetNewFieldValue((int)ScheduleLogItemFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>Gets / sets the value of the Field LogID.</summary>
		/// <remarks>Mapped onto DB field: ScheduleLogItem.LogID</remarks>
		public virtual System.Int32 LogID
		{ 
			get
			{
				object result = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.LogID);
				// A NULL LogID throws here. GetSingleScheduleLog catches this and treats the
				// entity as having no parent.
				if(result==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for LogID because it is set to NULL.");
				}
				return (System.Int32)result;
			}
			set
			{
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.LogID);
					object actualValue = value;
					if((originalValue==null && actualValue==null))
					{
						return;
					}
					if((originalValue!=null && actualValue!=null) && (originalValue.Equals(actualValue)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogItemFieldIndex.LogID, value))
				{
					OnLogIDChanged();
					HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>Gets / sets the value of the Field StepID. Semi Linked to Step, not mandantory coz Steps can be deleted</summary>
		/// <remarks>Mapped onto DB field: ScheduleLogItem.StepID</remarks>
		public virtual System.Int32 StepID
		{ 
			get
			{
				object result = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.StepID);
				if(result==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for StepID because it is set to NULL.");
				}
				return (System.Int32)result;
			}
			set
			{
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.StepID);
					object actualValue = value;
					if((originalValue==null && actualValue==null))
					{
						return;
					}
					if((originalValue!=null && actualValue!=null) && (originalValue.Equals(actualValue)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogItemFieldIndex.StepID, value))
				{
					OnStepIDChanged();
					HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>Gets / sets the value of the Field StepName. Name of Step, Included for history</summary>
		/// <remarks>Mapped onto DB field: ScheduleLogItem.StepName</remarks>
		public virtual System.String StepName
		{ 
			get
			{
				object result = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.StepName);
				// A NULL StepName throws rather than returning a null string.
				if(result==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for StepName because it is set to NULL.");
				}
				return (System.String)result;
			}
			set
			{
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.StepName);
					object actualValue = value;
					if((originalValue==null && actualValue==null))
					{
						return;
					}
					if((originalValue!=null && actualValue!=null) && (originalValue.Equals(actualValue)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogItemFieldIndex.StepName, value))
				{
					OnStepNameChanged();
					HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>Gets / sets the value of the Field LogDate.</summary>
		/// <remarks>Mapped onto DB field: ScheduleLogItem.LogDate</remarks>
		public virtual System.DateTime LogDate
		{ 
			get
			{
				object result = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.LogDate);
				if(result==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for LogDate because it is set to NULL.");
				}
				return (System.DateTime)result;
			}
			set
			{
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.LogDate);
					object actualValue = value;
					if((originalValue==null && actualValue==null))
					{
						return;
					}
					if((originalValue!=null && actualValue!=null) && (originalValue.Equals(actualValue)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogItemFieldIndex.LogDate, value))
				{
					OnLogDateChanged();
					HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>Gets / sets the value of the Field MessageType.</summary>
		/// <remarks>Mapped onto DB field: ScheduleLogItem.MessageType</remarks>
		public virtual System.Int32 MessageType
		{ 
			get
			{
				object result = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.MessageType);
				if(result==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for MessageType because it is set to NULL.");
				}
				return (System.Int32)result;
			}
			set
			{
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.MessageType);
					object actualValue = value;
					if((originalValue==null && actualValue==null))
					{
						return;
					}
					if((originalValue!=null && actualValue!=null) && (originalValue.Equals(actualValue)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogItemFieldIndex.MessageType, value))
				{
					OnMessageTypeChanged();
					HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>Gets / sets the value of the Field Message.</summary>
		/// <remarks>Mapped onto DB field: ScheduleLogItem.Message</remarks>
		public virtual System.String Message
		{ 
			get
			{
				object result = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.Message);
				// A NULL Message throws rather than returning a null string.
				if(result==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Message because it is set to NULL.");
				}
				return (System.String)result;
			}
			set
			{
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.Message);
					object actualValue = value;
					if((originalValue==null && actualValue==null))
					{
						return;
					}
					if((originalValue!=null && actualValue!=null) && (originalValue.Equals(actualValue)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogItemFieldIndex.Message, value))
				{
					OnMessageChanged();
					HelperClasses.DbUtils.OnChange();
				}
			}
		}


		/// <summary>Gets / sets the value of the Field ResultCode.</summary>
		/// <remarks>Mapped onto DB field: ScheduleLogItem.ResultCode</remarks>
		public virtual System.Int32 ResultCode
		{ 
			get
			{
				object result = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.ResultCode);
				if(result==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ResultCode because it is set to NULL.");
				}
				return (System.Int32)result;
			}
			set
			{
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)ScheduleLogItemFieldIndex.ResultCode);
					object actualValue = value;
					if((originalValue==null && actualValue==null))
					{
						return;
					}
					if((originalValue!=null && actualValue!=null) && (originalValue.Equals(actualValue)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogItemFieldIndex.ResultCode, value))
				{
					OnResultCodeChanged();
					HelperClasses.DbUtils.OnChange();
				}
			}
		}


		/// <summary>Gets / sets related entity of type 'ScheduleLogEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual ScheduleLogEntity ScheduleLog
		{
			// Reading the property can trigger a database fetch through GetSingleScheduleLog.
			get	{ return GetSingleScheduleLog(false); }
			set
			{
				// During deserialization the link is wired here directly. At any other time the
				// assignment goes through the ScheduleLog side with the name "ScheduleLogItem".
				if(base.IsDeserializing)
				{
					SetupSyncScheduleLog(value);
				}
				else
				{
					// Assigning null when no log is linked does nothing.
					if(value==null)
					{
						if(_scheduleLog != null)
						{
							_scheduleLog.UnsetRelatedEntity(this, "ScheduleLogItem");
						}
					}
					else
					{
						((IEntity)value).SetRelatedEntity(this, "ScheduleLogItem");
					}
				}
			}
		}

		/// <summary>Gets / sets the lazy loading flag for ScheduleLog. When set to true, ScheduleLog is always refetched from the database.</summary>
		[Browsable(false)]
		public bool AlwaysFetchScheduleLog
		{
			get	{ return _alwaysFetchScheduleLog; }
			// When true, every read of ScheduleLog queries the database again, even if the log is
			// already loaded.
			set	{ _alwaysFetchScheduleLog = value; }
		}
		
		#endregion
        #region Custom Methods

        /// <summary> Gets a value indicating whether the field with the given index is null.</summary>
        /// <param name="fieldIndex">Index of the field.</param>
        /// <returns>true if the field with the given index is null</returns>
        public bool TestOriginalFieldValueForNull(ScheduleLogItemFieldIndex fieldIndex)
        {
            // Reads the null flag of the field at that index, which lets a caller avoid the
            // ORMFieldIsNullException thrown by the property getters.
            return Fields[(int)fieldIndex].IsNull;
        }

        #endregion

    }
}
