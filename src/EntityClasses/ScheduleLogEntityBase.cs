namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the entity 'ScheduleLog'. <br/><br/>
	/// 
	/// </summary>
	[System.Serializable]
	public abstract class ScheduleLogEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		private LORBEFEN.CollectionClasses.ScheduleLogItemCollection	_scheduleLogItem;
		private bool	_alwaysFetchScheduleLogItem, _alreadyFetchedScheduleLogItem;
		
		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;

		/// <summary>Event which is raised when RowID changes value.</summary>
		public event System.EventHandler RowIDChanged;
		/// <summary>Event which is raised when Start changes value.</summary>
		public event System.EventHandler StartChanged;
		/// <summary>Event which is raised when Stop changes value.</summary>
		public event System.EventHandler StopChanged;
		/// <summary>Event which is raised when JobID changes value.</summary>
		public event System.EventHandler JobIDChanged;
		/// <summary>Event which is raised when JobName changes value.</summary>
		public event System.EventHandler JobNameChanged;
		/// <summary>Event which is raised when ProcessID changes value.</summary>
		public event System.EventHandler ProcessIDChanged;
		/// <summary>Event which is raised when ReturnCode changes value.</summary>
		public event System.EventHandler ReturnCodeChanged;


		#region Class Constructors

		/// <summary>Initializes a new instance of the <see cref="ScheduleLogEntityBase"/> class.</summary>
		static ScheduleLogEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>Initializes a new instance of the <see cref="ScheduleLogEntityBase"/> class.</summary>
		public ScheduleLogEntityBase() 
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.ScheduleLogEntityFactory());
		}
		
		/// <summary>Initializes a new instance of the <see cref="ScheduleLogEntityBase"/> class.</summary>
		/// <param name="rowID">PK value for ScheduleLog which data should be fetched into this ScheduleLog object</param>
		public ScheduleLogEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.ScheduleLogValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.ScheduleLogEntityFactory());
		}

		/// <summary>Initializes a new instance of the <see cref="ScheduleLogEntityBase"/> class.</summary>
		/// <param name="rowID">PK value for ScheduleLog which data should be fetched into this ScheduleLog object</param>
		/// <param name="validator">The custom validator object for this ScheduleLogEntity</param>
		public ScheduleLogEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.ScheduleLogValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.ScheduleLogEntityFactory());
		}
		
		/// <summary>Initializes a new instance of the <see cref="ScheduleLogEntityBase"/> class.</summary>
		/// <param name="rowID">PK value for ScheduleLog which data should be fetched into this ScheduleLog object</param>
		/// <param name="validator">The custom validator object for this ScheduleLogEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Factory object to be used for constructing the PropertyDescriptor objects contained in this collection</param>
		/// <param name="entityFactoryToUse">Factory object to be used for constructing entities related to this type. Will be cascaded to all related collections.</param>
		public ScheduleLogEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.ScheduleLogValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

        /// <summary>Initializes a new instance of the <see cref="ScheduleLogEntityBase"/> class.</summary>
        /// <param name="propertyDescriptorFactoryToUse">Factory object to be used for constructing the PropertyDescriptor objects contained in this collection</param>
        /// <param name="entityFactoryToUse">Factory object to be used for constructing entities related to this type. Will be cascaded to all related collections.</param>
        public ScheduleLogEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
        {
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
        }

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected ScheduleLogEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			_scheduleLogItem = (LORBEFEN.CollectionClasses.ScheduleLogItemCollection)info.GetValue("_scheduleLogItem", typeof(LORBEFEN.CollectionClasses.ScheduleLogItemCollection));
			_alwaysFetchScheduleLogItem = info.GetBoolean("_alwaysFetchScheduleLogItem");
			_alreadyFetchedScheduleLogItem = info.GetBoolean("_alreadyFetchedScheduleLogItem");
		}
		#endregion


		#region Methods

		/// <summary> ReadXml implementation. Reads the contents of a Xml stream into this ScheduleLogEntity</summary>
		/// <remarks>XmlSchema must be read prior to calling this method</remarks>
		/// <param name="node">The node.</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedScheduleLogItem = (((System.Collections.CollectionBase)(this._scheduleLogItem)).Count > 0);
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();
			System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Start", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Stop", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("JobID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("JobName", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("ProcessID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("ReturnCode", fieldHashtable);
		}
		#endregion

		/// <summary> Saves the entity and directly related entities recursively. If the Entity is new, it will be saved and for the fields for which the values have been
		/// fetched from a related entity the PK will be set. For IMappingRelations these relations are saved and will be automatically registered as IRelationPK instances. The
		/// related entity will be examined, if it's new and unsaved and the referenced object is not new, it will be saved before the save of the queried entity is performed. After the save
		/// action has been performed, all directly related entities will be saved recursively. The saved entities (including the root) will call AcceptChanges() to reset
		/// their IsDirty flag values, after the complete save procedure has finished. If there are TypeConverters defined for fields for which FK fields are present in the relation,
		/// the code generator will generate code which will map FK values bi-directional, but will perform no field value conversion. More information about this subject can
		/// be found on the http://www.llblgen.com/tinyforum/Messages.aspx?ThreadID=11045  . </summary>
		/// <param name="updateRestriction">The predicate expression (filter) to use for update actions. This is used in a concurrency scenario. Make sure this predicate expression
		/// only evaluates on fields in the entity's main table, all fields which are not in the main table will be ignored when the query is executed.</param>
		/// <param name="recurse">When true, this call will be propagated recursively into all directly related entities.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool transactionCreated=false;
			LORBEFEN.HelperClasses.Transaction toUse = null;
			// A transaction is created here only for a recursive save that is not already in one,
			// so the entity and its related lines are committed or rolled back together. When the
			// caller owns the transaction, this method neither commits, rolls back nor disposes
			// it.
			if(recurse && !this.ParticipatesInTransaction)
			{
				toUse = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				toUse.Add(this);
				transactionCreated = true;
			}
			try
			{
				// The result of base.Save is returned even when it is false. The created
				// transaction is rolled back in that case, as it is on an exception.
				bool success = base.Save(updateRestriction, recurse);
				if(transactionCreated)
				{
					if(success)
					{
						toUse.Commit();
					}
					else
					{
						toUse.Rollback();
					}
				}
				return success;
			}
			catch
			{
				// The rollback runs only for a transaction created above. The exception is
				// rethrown unchanged, so the caller still sees the original failure.
				if(transactionCreated)
				{
					toUse.Rollback();
				}
				throw;
			}
			finally
			{
				// Dispose runs after Commit or Rollback on both paths, and only for a transaction
				// this method owns.
				if(transactionCreated)
				{
					toUse.Dispose();
				}
			}
		}


		/// <summary>
		/// Gets the object data which is custom serialized for this object by this object. Required by the ISerializable interface.
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The serialization context.</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// These three keys must match the names read in the deserialization constructor.
			// Renaming one on either side breaks round-tripping of the related lines and of the
			// fetch flags.
			info.AddValue("_scheduleLogItem", (object)this._scheduleLogItem);
			info.AddValue("_alwaysFetchScheduleLogItem", _alwaysFetchScheduleLogItem);
			info.AddValue("_alreadyFetchedScheduleLogItem", _alreadyFetchedScheduleLogItem);

			// Serialize base class
			base.GetObjectData(info, context);
		}
		

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity"></param>
		/// <param name="fieldName"></param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			// Only the navigator name "ScheduleLogItem" is handled. Any other field name is
			// ignored silently and never throws.
			switch(fieldName)
			{
				case "ScheduleLogItem":
					_scheduleLogItem.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property referenced by the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity"></param>
		/// <param name="fieldName"></param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ScheduleLogItem":
					_scheduleLogItem.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets all related data objects, which have to be saved first before this entity can be saved (so all entities where this entity has a dependent relation on, and the related entity is not persisted yet)</summary>
		/// <returns>ArrayList containing EntityBase objects</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			// This entity depends on no other entity for its save, so the list is always empty.
			System.Collections.ArrayList	toReturn	= new System.Collections.ArrayList();
			return toReturn;
		}


		/// <summary>Gets all related data objects, which depend on this object (so all entities where their relation with the current entity is dependent and the foreign key field(s) which point to this entity are part of their PK fields), so which have to be deleted first before this entity can be deleted.</summary>
		/// <returns>ArrayList containing EntityBase objects</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			// No related entity has to be deleted first, so the list is always empty. Related
			// lines are instead blocked by UnsetRelatedEntities before a delete.
			System.Collections.ArrayList	toReturn	= new System.Collections.ArrayList();
			return toReturn;
		}
		
		
		/// <summary>Returns all related entity collections which have their foreign key field(s) set. These relations are relations in which this entity takes part.</summary>
		/// <returns>ArrayList with references to all member collections (1:n ) this entity has a relation with.</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList	toReturn = new System.Collections.ArrayList();
			toReturn.Add(this._scheduleLogItem);
			return toReturn;
		}

		/// <summary>Converts this ScheduleLogEntity entity instance into an XmlNode.</summary>
		/// <returns>The XmlNode holding the entity data.</returns>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("ScheduleLogEntity");
		}


		/// <summary>Gets the hashcode for this instance. Uses the base class and adds the hashcodes of all subtype instances. It's performing at maximum one level deep.</summary>
		/// <returns>hashcode.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}


		/// <summary>Fetches the entity with the PK value specified from the persistent storage.</summary>
		/// <param name="rowID">PK value for ScheduleLog</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}


		/// <summary>
		/// Performs a refetch of this entity from the persistent storage. Any modified fields in this entity are discarded by the refetch. Will return false if the entity
		/// is deleted in the persistent storage.
		/// </summary>
		/// <returns>True if succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}

		/// <summary>
		/// Performs a check if the entity can be deleted because there are no related entities which make the delete action unsuccessful
		/// </summary>
		/// <returns>True if the unsetting was successful (or no unset was necessary), false otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			// This checks only the lines currently loaded in memory. If they were never fetched
			// the count is zero, so the delete is allowed here even if rows exist in storage.
			if(this._scheduleLogItem.Count>0)
			{
				return false;
			}

			return true;
		}

		/// <summary> Deletes the entity from the persistent storage. It first checks if deleting is allowed and sets up the required internal deletion logic.</summary>
		/// <param name="deleteRestriction">The restriction/filter to use.</param>
		/// <returns>True if deletion succeeded, false otherwise</returns>
		/// <remarks>Will not delete if there are one or more FK dependencies</remarks>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// Check if all mandatory reverse relations are set:
			// if not, the unsetting wasn't succesful, so return false.
			if(!UnsetRelatedEntities())
			{
				return false; 
			}

			// The DAO delete runs inside this entity's transaction, if any. The base Delete runs
			// only after the DAO reports success, so a failed delete leaves the entity state
			// untouched.
			bool success = LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().DeleteScheduleLog(this.Fields, this.Transaction, deleteRestriction);
			if(success)
			{
				base.Delete(deleteRestriction);
			}

			return success;
		}


		/// <summary> Determines whether the field which is mapped onto the fieldIndex specified is NULL, or if it has no value assigned. </summary>
		/// <param name="fieldIndex">Index of the field as in ScheduleLogFieldIndex enum.</param>
		/// <returns>true if the original fieldvalue for the specified fieldIndex is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(LORBEFEN.ScheduleLogFieldIndex fieldIndex)
		{
			return ((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore)this.Fields[(int)fieldIndex]).IsNull;
		}


		/// <summary> Gets the related ScheduleLogItemCollection instance using a relation of the type '1:n'</summary>
		/// <param name="forceFetch">Defines if the collection should be refetched or not.</param>
		/// <returns>a fetched instance of type ScheduleLogItemCollection</returns>
		public virtual LORBEFEN.CollectionClasses.ScheduleLogItemCollection GetMultiScheduleLogItem(bool forceFetch)
		{
 			// A fetch happens when the lines were not yet loaded, when the caller forces it, or
 			// when AlwaysFetchScheduleLogItem is set. In every other case the cached collection is
 			// returned as is.
 			if(!_alreadyFetchedScheduleLogItem || forceFetch || _alwaysFetchScheduleLogItem)
 			{
				// No fetch happens while the entity is being serialized or deserialized. The
				// collection is returned as it is and the fetched flag stays unchanged.
				if(!this.IsSerializing && !IsDeserializing)
				{
					// The collection is enlisted in this entity's transaction, so the fetch reads
					// through the same connection and sees uncommitted changes.
					if(this.ParticipatesInTransaction && !_scheduleLogItem.ParticipatesInTransaction)
					{
						this.Transaction.Add(_scheduleLogItem);
					}
					// Without forceFetch the existing items are kept and merged with the fetch
					// result. A forced fetch clears them first. The flag is reset afterwards so
					// later GetMulti calls clear as normal.
					_scheduleLogItem.SuppressClearInGetMulti=!forceFetch;
					_scheduleLogItem.GetMultiManyToOne(this);
					_scheduleLogItem.SuppressClearInGetMulti=false;
					_alreadyFetchedScheduleLogItem = true;
				}
			}
			return _scheduleLogItem;
		}

		/// <summary> Gets the related ScheduleLogItemCollection instance using a relation of the type '1:n'</summary>
		/// <param name="forceFetch">Defines if the collection should be refetched or not.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>a fetched instance of type ScheduleLogItemCollection</returns>
		public virtual LORBEFEN.CollectionClasses.ScheduleLogItemCollection GetMultiScheduleLogItem(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
 			if(!_alreadyFetchedScheduleLogItem || forceFetch || _alwaysFetchScheduleLogItem)
 			{
				if(!this.IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_scheduleLogItem.ParticipatesInTransaction)
					{
						this.Transaction.Add(_scheduleLogItem);
					}
					_scheduleLogItem.SuppressClearInGetMulti=!forceFetch;
					_scheduleLogItem.GetMultiManyToOne(this, filter);
					_scheduleLogItem.SuppressClearInGetMulti=false;
					_alreadyFetchedScheduleLogItem = true;
				}
			}
			return _scheduleLogItem;
		}

		/// <summary> Gets the related ScheduleLogItemCollection instance using a relation of the type '1:n'</summary>
		/// <param name="forceFetch">Defines if the collection should be refetched or not.</param>
		/// <param name="entityFactoryToUse">The factory to use in the collection</param>
		/// <returns>a fetched instance of type ScheduleLogItemCollection</returns>
		public virtual LORBEFEN.CollectionClasses.ScheduleLogItemCollection GetMultiScheduleLogItem(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
 			if(!_alreadyFetchedScheduleLogItem || forceFetch || _alwaysFetchScheduleLogItem)
 			{
				if(!this.IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_scheduleLogItem.ParticipatesInTransaction)
					{
						this.Transaction.Add(_scheduleLogItem);
					}
					_scheduleLogItem.SuppressClearInGetMulti=!forceFetch;
					// The factory set here stays on the collection after this call and is used by
					// later fetches and by new items.
					_scheduleLogItem.EntityFactoryToUse = entityFactoryToUse;
					_scheduleLogItem.GetMultiManyToOne(this);
					_scheduleLogItem.SuppressClearInGetMulti=false;
					_alreadyFetchedScheduleLogItem = true;
				}
			}
			return _scheduleLogItem;
		}

		/// <summary> Gets the related ScheduleLogItemCollection instance using a relation of the type '1:n'</summary>
		/// <param name="forceFetch">Defines if the collection should be refetched or not.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <param name="entityFactoryToUse">The factory to use in the collection</param>
		/// <returns>a fetched instance of type ScheduleLogItemCollection</returns>
		public virtual LORBEFEN.CollectionClasses.ScheduleLogItemCollection GetMultiScheduleLogItem(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
 			if(!_alreadyFetchedScheduleLogItem || forceFetch || _alwaysFetchScheduleLogItem)
 			{
				if(!this.IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_scheduleLogItem.ParticipatesInTransaction)
					{
						this.Transaction.Add(_scheduleLogItem);
					}
					_scheduleLogItem.SuppressClearInGetMulti=!forceFetch;
					_scheduleLogItem.EntityFactoryToUse = entityFactoryToUse;
					_scheduleLogItem.GetMultiManyToOne(this, filter);
					_scheduleLogItem.SuppressClearInGetMulti=false;
					_alreadyFetchedScheduleLogItem = true;
				}
			}
			return _scheduleLogItem;
		}

		/// <summary> Sets the collection parameters for the collection for 'ScheduleLogItem'. These settings will be taken into account
		/// when the property ScheduleLogItem is requested or GetMultiScheduleLogItem is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval.</param>
		public virtual void SetCollectionParametersScheduleLogItem(System.Int64 maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// These settings apply only to later fetches. Lines already loaded are not trimmed or
			// re-sorted.
			this._scheduleLogItem.SortClauses=sortClauses;
			this._scheduleLogItem.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Raises the OnRowIDChanged event. </summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Raises the OnStartChanged event. </summary>
		protected virtual void OnStartChanged()
		{
			if(StartChanged!=null)
			{
				StartChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Raises the OnStopChanged event. </summary>
		protected virtual void OnStopChanged()
		{
			if(StopChanged!=null)
			{
				StopChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Raises the OnJobIDChanged event. </summary>
		protected virtual void OnJobIDChanged()
		{
			if(JobIDChanged!=null)
			{
				JobIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Raises the OnJobNameChanged event. </summary>
		protected virtual void OnJobNameChanged()
		{
			if(JobNameChanged!=null)
			{
				JobNameChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Raises the OnProcessIDChanged event. </summary>
		protected virtual void OnProcessIDChanged()
		{
			if(ProcessIDChanged!=null)
			{
				ProcessIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Raises the OnReturnCodeChanged event. </summary>
		protected virtual void OnReturnCodeChanged()
		{
			if(ReturnCodeChanged!=null)
			{
				ReturnCodeChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Handles the 'EntityAfterSave' event on internal elements (due to to alwaysFetch/lazy laoding) outside of a normal save call.</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity savedEntity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// The sync values are copied into a list before looping, because SyncFKFields may
			// change the collection behind them.
			System.Collections.ArrayList syncInfos = new System.Collections.ArrayList(this.GetEntitySyncInformation(savedEntity).Values);
			foreach(SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS info in syncInfos)
			{
				SyncFKFields(info.Relation, info.DataSupplyingEntity);
			}
		}




		#region Custom Methods
		
		/// <summary> Inserts the entity using the entity's DAO. Uses model information to perform the insert procedure.</summary>
		/// <returns>True if Insert succeeded, false otherwise</returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">When a SQL error occurs.</exception>
		protected override bool InsertEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().AddScheduleLog(this.Fields, this.Transaction);
		}
		
		/// <summary> Updates the entity using the entity's DAO. Uses model information to perform the update procedure.</summary>
		/// <returns>True if Update succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().UpdateScheduleLog(this.Fields, this.Transaction);
		}

		/// <summary> Updates the entity directly in the persistent storage using the entity's DAO.
		/// Uses and thrown the same methods/exceptions as Save() does. </summary>
		/// <param name="updateRestriction">restriction to impose on the update query, e.g. for concurrency</param>
		/// <returns>True if update succeeded, false otherwise.</returns>
		/// <exception cref="System.Runtime.InteropServices.ExternalException">When the insert action failed due to a PK violation or any other database error</exception>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.OptimisticConcurrencyException">When a filter on the predicate of the query is used and no rows were affected.</exception>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().UpdateScheduleLog(this.Fields, this.Transaction, updateRestriction);
		}
		
		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{			
			// Collections
			this._scheduleLogItem = new LORBEFEN.CollectionClasses.ScheduleLogItemCollection(propertyDescriptorFactoryToUse, (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)new LORBEFEN.FactoryClasses.ScheduleLogItemEntityFactory());
			// The collection is tied to this entity under "ScheduleLog", so items added to it get
			// their foreign key synced to this record.
			this._scheduleLogItem.SetContainingEntityInfo(this, "ScheduleLog");

			_alwaysFetchScheduleLogItem = false;
			_alreadyFetchedScheduleLogItem = false;
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// A fresh fields object marks every field as unset. The property getters throw
			// ORMFieldIsNullException until a value is assigned.
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleLogEntity);
			this.IsNew=true;

			this.EntityFactoryToUse = entityFactoryToUse;

			this.Validator = new LORBEFEN.ValidatorClasses.ScheduleLogValidator();
		}

		/// <summary> Initializes the class for fetching the Entity with the PK specified.</summary>
		/// <param name="rowID">PK value for ScheduleLog</param>
		/// <param name="validator">The custom validator object for this ScheduleLogEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Factory object to be used for constructing the PropertyDescriptor objects contained in this collection</param>
		/// <param name="entityFactoryToUse">Factory object to be used for constructing entities related to this type. Will be cascaded to all related collections.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.ScheduleLogValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Init members
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// Init Custom stuff
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleLogEntity);

			// Fetch data
			bool wasSuccesful = Fetch(rowID);

			// Set new status
			this.IsNew = !wasSuccesful;

			// Set Validator and EntityFactoryToUse
 			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Fetches the entity using the full inheritance hierarchy (including this entity's entity field values). Uses model information to perform the fetch procedure.</summary>
		private bool Fetch(System.Int32 rowID)
		{
			// The DAO call's return value is ignored. Success is judged only by the fields
			// reaching the Fetched state, so a missing row leaves the state unchanged and returns
			// false.
			LORBEFEN.FactoryClasses.DAOFactory.CreateScheduleLogDAO().FetchScheduleLog(this.Fields, this.Transaction, rowID);
			bool wasSuccesful = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				this.IsNew = false;
				wasSuccesful = true;
			}
			return wasSuccesful;
		}

		#endregion

		#endregion

        public static LORBEFEN.RelationClasses.ScheduleLogRelations Relations 
		{
			// A new relations object is created on every access, so callers should not compare
			// instances.
			get	{ return new LORBEFEN.RelationClasses.ScheduleLogRelations(); }
		}
		

		/// <summary> The custom properties for this entity type.</summary>
		public static System.Collections.Hashtable CustomProperties 
		{
			get { return _customProperties;}
		}
		
		/// <summary> The custom properties for the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType 
		{
			get { return ScheduleLogEntity.CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type.</summary>
		public static System.Collections.Hashtable FieldsCustomProperties 
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary> The custom properties for the fields of the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType 
		{
			get { return ScheduleLogEntity.FieldsCustomProperties;}
		}

		/// <summary> The RowID property of the Entity ScheduleLog<br/><br/></summary>
		public virtual System.Int32 RowID
		{
			// A field that is null or was never set throws instead of returning a default. For
			// example, RowID on a new unsaved entity throws rather than returning 0.
			get
			{
				System.Object value = GetCurrentFieldValue((int)ScheduleLogFieldIndex.RowID); 
				if(value==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}
			set	
			{ 
				// On a new entity the equality shortcut is skipped, so assigning a value equal to
				// the current one still goes through SetNewFieldValue.
				if(!this.IsNew)
				{
					System.Object currentValue = GetCurrentFieldValue((int)ScheduleLogFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				// The Changed event and DbUtils.OnChange fire only when SetNewFieldValue reports a
				// real change.
				if(SetNewFieldValue((int)ScheduleLogFieldIndex.RowID, value))
				{
					this.OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}		
		/// <summary> The Start property of the Entity ScheduleLog<br/><br/></summary>
		public virtual System.DateTime Start
		{
			get
			{
				System.Object value = GetCurrentFieldValue((int)ScheduleLogFieldIndex.Start); 
				if(value==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Start because it is set to NULL.");
				}
				else
				{
					return (System.DateTime)value;
				}
			}
			set	
			{ 
				if(!this.IsNew)
				{
					System.Object currentValue = GetCurrentFieldValue((int)ScheduleLogFieldIndex.Start);
					if((currentValue != null) && ((System.DateTime)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogFieldIndex.Start, value))
				{
					this.OnStartChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}		
		/// <summary> The Stop property of the Entity ScheduleLog<br/><br/></summary>
		public virtual System.DateTime Stop
		{
			get
			{
				System.Object value = GetCurrentFieldValue((int)ScheduleLogFieldIndex.Stop); 
				if(value==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Stop because it is set to NULL.");
				}
				else
				{
					return (System.DateTime)value;
				}
			}
			set	
			{ 
				if(!this.IsNew)
				{
					System.Object currentValue = GetCurrentFieldValue((int)ScheduleLogFieldIndex.Stop);
					if((currentValue != null) && ((System.DateTime)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogFieldIndex.Stop, value))
				{
					this.OnStopChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}		
		/// <summary> The JobID property of the Entity ScheduleLog<br/><br/></summary>
		public virtual System.Int32 JobID
		{
			get
			{
				System.Object value = GetCurrentFieldValue((int)ScheduleLogFieldIndex.JobID); 
				if(value==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for JobID because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}
			set	
			{ 
				if(!this.IsNew)
				{
					System.Object currentValue = GetCurrentFieldValue((int)ScheduleLogFieldIndex.JobID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogFieldIndex.JobID, value))
				{
					this.OnJobIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}		
		/// <summary> The JobName property of the Entity ScheduleLog<br/><br/></summary>
		public virtual System.String JobName
		{
			get
			{
				System.Object value = GetCurrentFieldValue((int)ScheduleLogFieldIndex.JobName); 
				if(value==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for JobName because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}
			set	
			{ 
				if(!this.IsNew)
				{
					System.Object currentValue = GetCurrentFieldValue((int)ScheduleLogFieldIndex.JobName);
					// JobName is the only reference-typed field. Null on both sides counts as
					// unchanged, and string equality is ordinal with case significant, so "Job"
					// and "job" count as a change.
					if((currentValue == null) && (value == null))
					{
						return;
					}
					if((currentValue != null) && (value != null) && ((System.String)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogFieldIndex.JobName, value))
				{
					this.OnJobNameChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}		
		/// <summary> The ProcessID property of the Entity ScheduleLog<br/><br/></summary>
		public virtual System.Int32 ProcessID
		{
			get
			{
				System.Object value = GetCurrentFieldValue((int)ScheduleLogFieldIndex.ProcessID); 
				if(value==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ProcessID because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}
			set	
			{ 
				if(!this.IsNew)
				{
					System.Object currentValue = GetCurrentFieldValue((int)ScheduleLogFieldIndex.ProcessID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogFieldIndex.ProcessID, value))
				{
					this.OnProcessIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}		
		/// <summary> The ReturnCode property of the Entity ScheduleLog<br/><br/></summary>
		public virtual System.Int32 ReturnCode
		{
			get
			{
				System.Object value = GetCurrentFieldValue((int)ScheduleLogFieldIndex.ReturnCode); 
				if(value==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ReturnCode because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}
			set	
			{ 
				if(!this.IsNew)
				{
					System.Object currentValue = GetCurrentFieldValue((int)ScheduleLogFieldIndex.ReturnCode);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ScheduleLogFieldIndex.ReturnCode, value))
				{
					this.OnReturnCodeChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}	



		/// <summary> Represents the navigator which is mapped onto the association 'ScheduleLogItemEntity.ScheduleLogItem - ScheduleLogEntity.ScheduleLog (m:1)'</summary>
		public virtual LORBEFEN.CollectionClasses.ScheduleLogItemCollection ScheduleLogItem
		{
			// Reading this property can query the database on first access, or on every access
			// when AlwaysFetchScheduleLogItem is true.
			get	{ return GetMultiScheduleLogItem(false); }
		}
        
		/// <summary> Gets / sets the lazy loading flag for the navigator ScheduleLogItem</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchScheduleLogItem
		{
			get	{ return _alwaysFetchScheduleLogItem; }
			set	{ _alwaysFetchScheduleLogItem = value; }
		}

    }
}
