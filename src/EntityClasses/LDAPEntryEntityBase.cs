namespace LORBEFEN.EntityClasses
{
	/// <summary>Single entity class which represents a row in table: 'LDAPEntry'. <br /><br /></summary>
	[System.Serializable]
	public abstract class LDAPEntryEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		private LDAPTaskEntity _lDAPTask;
		private bool	_alwaysFetchLDAPTask, _alreadyFetchedLDAPTask;
		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;
		#region Class Constructors
		static LDAPEntryEntityBase()
		{
			// static constructor
			SetupCustomPropertyHashtables();
		}
		/// <summary>CTor</summary>
		public LDAPEntryEntityBase() 
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.LDAPEntryEntityFactory());
		}


		/// <summary>CTor</summary>
		/// <param name="rowID"></param>
		public LDAPEntryEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.LDAPEntryValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.LDAPEntryEntityFactory());
		}


		/// <summary>CTor</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The custom validator object for this LDAPEntryEntity</param>
		public LDAPEntryEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPEntryValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.LDAPEntryEntityFactory());
		}


		/// <summary>CTor</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The custom validator object for this LDAPEntryEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use which created this instance.</param>
		public LDAPEntryEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPEntryValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use which created this instance.</param>
		public LDAPEntryEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Deserialize constructor</summary>
		/// <param name="info">The SerializationInfo instance to read the entity from.</param>
		/// <param name="context">The StreamingContext impacting the deserialization.</param>
		protected LDAPEntryEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{

			// The related task comes back with the entity, so its AfterSave hook has to be
			// attached again; event subscriptions are not kept across serialization.
			_lDAPTask = (LDAPTaskEntity)info.GetValue("_lDAPTask", typeof(LDAPTaskEntity));
			if(_lDAPTask!=null)
			{
				_lDAPTask.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			// The fetch flags are restored so that deserializing does not cause an immediate lazy
			// reload.
			_alwaysFetchLDAPTask = info.GetBoolean("_alwaysFetchLDAPTask");
			_alreadyFetchedLDAPTask = info.GetBoolean("_alreadyFetchedLDAPTask");

			// __LLBLGENPRO_USER_CODE_REGION_START SerializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		#endregion


		// __LLBLGENPRO_USER_CODE_REGION_START ReadXmlOverride
		/// <summary>Reads the entity data from an xml node.</summary>
		/// <param name="node">The xml node to read the values from.</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// After reading XML, a task already present counts as fetched, which avoids a reload
			// on first access.
			_alreadyFetchedLDAPTask = (_lDAPTask!=null);

		}
		// __LLBLGENPRO_USER_CODE_REGION_END



		/// <summary>Saves the Entity to the persistent storage. Will perform an insert if the entity
		/// is new, otherwise an update is performed.</summary>
		/// <param name="updateRestriction">Restriction when doing updates. Callee should always use the UpdateRestriction property.
		/// </param>
		/// <param name="recurse">Flag to signal to recursively save any related entities as well.</param>
		/// <returns>true if Save succeeded, false otherwise</returns>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool successful = false;
			LORBEFEN.HelperClasses.Transaction saveTransaction = null;
			if(recurse && !base.ParticipatesInTransaction)
			{
				saveTransaction = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				saveTransaction.Add(this);
				successful = true;
			}

			try
			{
				bool savedSuccessfully = base.Save(updateRestriction, recurse);
				if (successful)
				{
					if(savedSuccessfully)
					{
						saveTransaction.Commit();
					}
					else
					{
						saveTransaction.Rollback();
					}
				}
				return savedSuccessfully;
			}
			catch
			{
				if (successful)
				{
					saveTransaction.Rollback();
				}
				throw;
			}
			finally
			{
				if (successful)
				{
					saveTransaction.Dispose();
				}
			}
		}
		
		
		/// <summary>Gets the object data to serialize.</summary>
		/// <param name="info">The SerializationInfo instance to write the Entity to.</param>
		/// <param name="context">The StreamingContext impacting the serialization.</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Written before the base data so the keys match what the deserialize constructor
			// reads.
			info.AddValue("_lDAPTask", (_lDAPTask!=null ? _lDAPTask : null));
			info.AddValue("_alwaysFetchLDAPTask", _alwaysFetchLDAPTask);
			info.AddValue("_alreadyFetchedLDAPTask", _alreadyFetchedLDAPTask);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection, otherwise it will 
		/// set the property.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity. Can be null/Nothing, which will unset an existing relation if fieldName points to a single-value relation.</param>
		/// <param name="fieldName">Name of the field which the <i>relatedEntity</i> participates in, in our entity</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				// The related side calls here with "LDAPTask"; the name must match the one used
				// for the sync information.
				case "LDAPTask":
					SetupSyncLDAPTask(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property to the entity specified. If the property is a collection, 
		/// it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the field which the entity participates in, in our entity</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "LDAPTask":
					// Passes false because the related task started this call; signalling it back
					// would loop between the two.
					DesetupSyncLDAPTask(false);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities this Entity instance depends on (parent). Only useful for entities which are in fetched state.</summary>
		/// <returns>List with zero or more parent Entity objects this instance depends on through relations.</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Gets a list of all entities which depend on this Entity instance (child). Only usefull for entities which are in fetched state.</summary>
		/// <returns>List with zero or more child Entity objects.</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			if(_lDAPTask!=null)
			{
				// Only a task already loaded is returned; this never triggers a fetch.
				toReturn.Add(_lDAPTask);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entities this entity has a relation with, and which entities are paged version of the main entity.
		/// Only usefull for entities which are fetched and have a relation of the type PagingOneToOne</summary>
		/// <returns>List with zero or more related paged entities.</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Converts this entity to an xml node.</summary>
		/// <returns>The xml node holding the entity data.</returns>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml() 
		{
			return base.ToXml("LDAPEntryEntity");
		}
		
		/// <summary>Retrieves the hashcode of the PK field(s) of this object.</summary>
		/// <returns>int with the hashcode based on the PK field(s) of this object. If this entity is new (IsNew) it will return the base.GetHashCode() result instead.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		#region Custom Entity code
		
		/// <summary>Will fetch entity of type 'LDAPEntryEntity' using PK value(s) provided.
		/// If the entity is already fetched, it will refetch the entity. 
		/// Returns true if succeeded, false otherwise.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}
		
		
		/// <summary>Refetches the entity from persistent storage based on its current PK, in the current transaction. Any uncommitted changes made to the entity will be lost.</summary>
		/// <returns>True if Refetch succeeded, false otherwise. When false is returned and an ORMQueryExecutionException was thrown by the actual data-access code, the original exception is preserved
		/// and returned as well</returns>
		public override bool Refetch()
		{
			// The RowID getter throws if the key field is NULL, so a refetch of an unsaved entity
			// with no key fails at this line.
			return Fetch(this.RowID);
		}
			
		
		/// <summary>Will unset all equal Entity references in all related entities of this entity to this entity.</summary>
		public bool UnsetRelatedEntities()
		{
			// Detaching the task first stops its AfterSave from writing FK values into a deleted
			// entity.
			DesetupSyncLDAPTask(true);
			return true;
		}
		
		/// <summary>Will delete the Entity from the persistent storage.</summary>
		/// <param name="deleteRestriction">Restriction to be used when deleting.</param>
		/// <returns>True if the delete was successful, false otherwise.</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			
			// The row is removed first; base bookkeeping runs only after the DAO reports success.
			bool successful = LORBEFEN.FactoryClasses.DAOFactory.CreateLDAPEntryDAO().DeleteLDAPEntry(this.Fields, this.Transaction, deleteRestriction);

			if(successful)
			{
				base.Delete(deleteRestriction);
			}
			return successful;
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in was NULL, false otherwise. If the field object is not mapped to a field in the
		/// database (IsMapped==false) the method will always return false</summary>
		/// <param name="fieldIndex">Index of the field for which to retrieve the orignal value</param>
		/// <returns>True if field with name equal to passed in name was NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(LDAPEntryFieldIndex fieldIndex)
		{
			return (this.Fields[(int)fieldIndex].IsNull);
		}
		
		/// <summary>Retrieves the related entity of type 'LDAPTaskEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'LDAPTaskEntity' which is related to this entity.</returns>
		public virtual LDAPTaskEntity GetSingleLDAPTask()
		{
			return GetSingleLDAPTask(false);
		}
		

		/// <summary>Retrieves the related entity of type 'LDAPTaskEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'LDAPTaskEntity' which is related to this entity.</returns>
		public virtual LDAPTaskEntity GetSingleLDAPTask(bool forceFetch)
		{
			// Nothing is fetched during (de)serialization, so a task that was not serialized
			// cannot be loaded halfway through.
			if( ( !_alreadyFetchedLDAPTask || forceFetch || _alwaysFetchLDAPTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				int lDAPTaskIDOriginal = 0;
				// A NULL LDAPTaskID makes the getter throw; it is caught so the value stays 0 and
				// no task is returned.
				try
				{
					lDAPTaskIDOriginal = LDAPTaskID;
				}
				catch
				{ }
				
				// A key of 0 is treated the same as no task, so null is returned and the fetched
				// flag stays false, which means the next call tries again.
				if (lDAPTaskIDOriginal == 0)
				{
					return null;
				}

				LDAPTaskEntity newEntity = new LDAPTaskEntity();
				newEntity.FetchUsingPK(LDAPTaskID);
				// IndexOf matches by the entity's equality, so a task fetched earlier is reused
				// and every entry shares one task instance.
				int indexOfEntity = LORBEFEN.DaoClasses.LDAPTaskDAO.LDAPTaskInstances.IndexOf(newEntity);
				if(indexOfEntity != -1)
				{
					this.LDAPTask = LORBEFEN.DaoClasses.LDAPTaskDAO.LDAPTaskInstances[indexOfEntity];
				}
				else
				{
					if (base.ParticipatesInTransaction)
					{
						// A new task is enlisted in the current transaction so its fetch and later
						// saves see the same data.
						base.Transaction.Add(newEntity);
					}
					this.LDAPTask = newEntity;
					// The fresh task is cached in the shared list; later lookups for the same key
					// return this instance.
					LORBEFEN.DaoClasses.LDAPTaskDAO.LDAPTaskInstances.Add(newEntity);
				}
				// Set even when the fetch found no row, so only forceFetch or AlwaysFetchLDAPTask
				// triggers another fetch.
				_alreadyFetchedLDAPTask = true;
			}
			return _lDAPTask;
		}

		#endregion

		/// <summary>Event which will be raised when the value of the field which corresponds with RowID has changed.</summary>
		public event System.EventHandler RowIDChanged;
		/// <summary>Event which will be raised when the value of the field which corresponds with LDAPTaskID has changed.</summary>
		public event System.EventHandler LDAPTaskIDChanged;
		/// <summary>Event which will be raised when the value of the field which corresponds with Entry has changed.</summary>
		public event System.EventHandler EntryChanged;

		/// <summary>The CustomProperties of this entity type (static). </summary>
		public static System.Collections.Hashtable CustomProperties { get { return _customProperties;}}

		/// <summary>The custom properties for the type of this entity instance. </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType { get { return CustomProperties;}}
		
		/// <summary>The FieldsCustomProperties of this entity type (static).<br/><br/></summary>
		public static System.Collections.Hashtable FieldsCustomProperties { get { return _fieldsCustomProperties;}}
		
		/// <summary>The custom properties for the type of this entity instance.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType { get { return FieldsCustomProperties;}}
		
		/// <summary>Creates a new instance of the LDAPEntryRelations class.</summary>
		public static LORBEFEN.RelationClasses.LDAPEntryRelations Relations { get { return new LORBEFEN.RelationClasses.LDAPEntryRelations();}}
		
		
		/// <summary>Gets / sets a value indicating whether related entities will always be re-fetched from the persistent storage even if they are alread fetched and available in the object instance.</summary>
		/// <remarks>When set to false, a related entity is fetched only once from the persistent storage. When the instance or one of its related entities is refetched, the related entity is refetched as well. When set to true, 
		/// related entities will always be refetched</remarks>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchLDAPTask { get { return _alwaysFetchLDAPTask; } set { _alwaysFetchLDAPTask = value; } }

		/// <summary>Represents the field RowID in the LDAPEntry table.</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				System.Object fieldValue = GetCurrentFieldValue((int)LDAPEntryFieldIndex.RowID);
				if(fieldValue == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)fieldValue;
			}
			set
			{
				if(!this.IsNew)
				{
					// not new, so the field is already in the db.
					System.Object currentValue = GetCurrentFieldValue((int)LDAPEntryFieldIndex.RowID);
					System.Object newValue = value;
					if ((currentValue == null && newValue == null) || (currentValue != null && newValue != null && (System.Int32)newValue == (System.Int32)currentValue))
					{
						return;
					}

				}

				if(SetNewFieldValue((int)LDAPEntryFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		
		/// <summary>Represents the field LDAPTaskID in the LDAPEntry table.</summary>
		public virtual System.Int32 LDAPTaskID
		{
			get
			{
				System.Object fieldValue = GetCurrentFieldValue((int)LDAPEntryFieldIndex.LDAPTaskID);
				if(fieldValue == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for LDAPTaskID because it is set to NULL.");
				}
				return (System.Int32)fieldValue;
			}
			set
			{
				if(!this.IsNew)
				{
					// not new, so the field is already in the db.
					System.Object currentValue = GetCurrentFieldValue((int)LDAPEntryFieldIndex.LDAPTaskID);
					System.Object newValue = value;
					if ((currentValue == null && newValue == null) || (currentValue != null && newValue != null && (System.Int32)newValue == (System.Int32)currentValue))
					{
						return;
					}

				}

				if(SetNewFieldValue((int)LDAPEntryFieldIndex.LDAPTaskID, value))
				{
					OnLDAPTaskIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		
		/// <summary>Represents the field Entry in the LDAPEntry table.</summary>
		public virtual System.String Entry
		{
			get
			{
				System.Object fieldValue = GetCurrentFieldValue((int)LDAPEntryFieldIndex.Entry);
				if(fieldValue == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Entry because it is set to NULL.");
				}
				return (System.String)fieldValue;
			}
			set
			{
				if(!this.IsNew)
				{
					// not new, so the field is already in the db.
					System.Object currentValue = GetCurrentFieldValue((int)LDAPEntryFieldIndex.Entry);
					System.Object newValue = value;
					if ((currentValue == null && newValue == null) || (currentValue != null && newValue != null && (System.String)newValue == (System.String)currentValue))
					{
						return;
					}

				}

				if(SetNewFieldValue((int)LDAPEntryFieldIndex.Entry, value))
				{
					OnEntryChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary> Gets / sets related entity of type 'LDAPTaskEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual LDAPTaskEntity LDAPTask
		{
			get { return GetSingleLDAPTask(false); }
			set
			{
				// During deserialization the other side is not signalled, because it may not be
				// fully rebuilt yet.
				if(base.IsDeserializing)
				{
					SetupSyncLDAPTask(value);
				}
				else
				{
					if(value==null)
					{
						if(_lDAPTask != null)
						{
							// Unlinking is handed to the task, which calls back into
							// UnsetRelatedEntity with "LDAPTask".
							_lDAPTask.UnsetRelatedEntity(this, "LDAPEntry");
						}
					}
					else
					{
						// Linking is handed to the task, which calls back into SetRelatedEntity so
						// both sides stay in step.
						value.SetRelatedEntity(this, "LDAPEntry");
					}
				}
			}
		}

		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityMethods
		// __LLBLGENPRO_USER_CODE_REGION_END
		
		#region Custom Entity event handlers
		/// <summary>Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(this.RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
			// __LLBLGENPRO_USER_CODE_REGION_START OnRowIDChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Raises the LDAPTaskIDChanged event.</summary>
		protected virtual void OnLDAPTaskIDChanged()
		{
			if(this.LDAPTaskIDChanged!=null)
			{
				LDAPTaskIDChanged(this, new System.EventArgs());
			}
			// __LLBLGENPRO_USER_CODE_REGION_START OnLDAPTaskIDChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Raises the EntryChanged event.</summary>
		protected virtual void OnEntryChanged()
		{
			if(this.EntryChanged!=null)
			{
				EntryChanged(this, new System.EventArgs());
			}
			// __LLBLGENPRO_USER_CODE_REGION_START OnEntryChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		/// <summary>Handles the AfterSave event of a related entity by syncing the FK fields with it.</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			System.Collections.ArrayList pkToFkInformationList = new System.Collections.ArrayList(GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < pkToFkInformationList.Count; i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS info = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)pkToFkInformationList[i];
				base.SyncFKFields(info.Relation, info.DataSupplyingEntity);
			}
			// __LLBLGENPRO_USER_CODE_REGION_START OnEntityAfterSave
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		#endregion

		#region Included Code

		#endregion

		#region Custom Persistence handling
		/// <summary>Performs the insert of the entity in the persistent storage holding the data of the current entity.</summary>
		/// <returns>true if INSERT was succesful</returns>
		protected override bool InsertEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateLDAPEntryDAO().AddLDAPEntry(this.Fields, this.Transaction);
		}
	
		/// <summary>Performs the update of the entity in the persistent storage holding the data of the current entity.</summary>
		/// <returns>true if UPDATE was succesful, false if UPDATE failed.</returns>
		protected override bool UpdateEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateLDAPEntryDAO().UpdateLDAPEntry(this.Fields, this.Transaction);
		}
		/// <summary>Performs the update of the entity in the persistent storage holding the data of the current entity.</summary>
		/// <param name="updateRestriction">The restriction to be used as the filter. 
		/// It will be AND'ed with the filter (Primary Key) which is embedded in the fieldcollection. </param>
		/// <returns>true if UPDATE was succesful, false if UPDATE failed.</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateLDAPEntryDAO().UpdateLDAPEntry(this.Fields, this.Transaction, updateRestriction);
		}
		#endregion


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
			_fieldsCustomProperties.Add("LDAPTaskID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Entry", fieldHashtable);
		}
		#endregion
		
		#region Class Property Declarations
		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
			_lDAPTask = null;
			// These flags start false, so the first access to LDAPTask performs the lazy fetch.
			_alwaysFetchLDAPTask = false;
			_alreadyFetchedLDAPTask = false;
		}


		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use which created this instance.</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.LDAPEntryEntity);

			// Marking the entity new makes the next Save perform an insert.
			this.IsNew=true;
			this.EntityFactoryToUse = entityFactoryToUse;
			// The empty constructors always use a default validator; only the fetch constructors
			// take one from the caller.
			this.Validator = new LORBEFEN.ValidatorClasses.LDAPEntryValidator();
		}

		/// <summary> Initializes the class for loading an entity .</summary>
		/// <param name="rowID">PK value for LDAPEntry which data should be fetched into this LDAPEntry object</param>
		/// <param name="validator">The validator object for this LDAPEntryEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use which created this instance.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPEntryValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END

			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.LDAPEntryEntity);
			// Fields must exist before Fetch, because the DAO fills them in place.
			bool wasSuccesful = Fetch(rowID);
			// A missing row leaves a new entity, so a later Save inserts a row instead of updating
			// one.
			this.IsNew = !wasSuccesful;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}		
		#endregion


		#region Custom Methods
		/// <summary>Remove the sync logic for member _lDAPTask</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncLDAPTask(bool signalRelatedEntity)
		{
			if(_lDAPTask!=null)
			{
				// The AfterSave handler is removed so that a task which is no longer linked cannot
				// overwrite this entity's LDAPTaskID.
				_lDAPTask.AfterSave-=new System.EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_lDAPTask.UnsetRelatedEntity(this, "LDAPEntry");
				}
				// The sync information must be cleared while _lDAPTask still points to the old
				// task, since the call is passed that instance.
				base.UnsetEntitySyncInformation("LDAPTask", _lDAPTask, Relations.LDAPTaskEntityUsingLDAPTaskID);
				_lDAPTask = null;
			}
		}
		
		/// <summary>setups the sync logic for member _lDAPTask</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncLDAPTask(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Any earlier task is unlinked first, so only one AfterSave subscription is ever
			// active.
			DesetupSyncLDAPTask(true);
			if(relatedEntity!=null)
			{
				_lDAPTask = (LDAPTaskEntity)relatedEntity;
				_lDAPTask.AfterSave+=new System.EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("LDAPTask", _lDAPTask, Relations.LDAPTaskEntityUsingLDAPTaskID);
				// A new task has no key yet; its FK value is copied later through
				// OnEntityAfterSave, once it has been saved.
				if(!_lDAPTask.IsNew)
				{
					base.SyncFKFields(Relations.LDAPTaskEntityUsingLDAPTaskID, _lDAPTask);
				}
			}
			// Passing null here counts as "not fetched", so the next read of LDAPTask fetches the
			// task again.
			_alreadyFetchedLDAPTask = (relatedEntity!=null);
		}

		/// <summary>Fetches the entity from the persistent storage. Fetch will change the state of this entity into Fetched
		/// if succeeded.</summary>
		/// <param name="rowID">PK value for LDAPEntry which data should be fetched into this LDAPEntry object</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START CustomFetchBegin
			// __LLBLGENPRO_USER_CODE_REGION_END
			LORBEFEN.FactoryClasses.DAOFactory.CreateLDAPEntryDAO().FetchLDAPEntry(this.Fields, this.Transaction, rowID);
			// Success is judged from the field state after the DAO call, not from a return value.
			bool wasSuccesful = (this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			if(wasSuccesful)
			{
				// __LLBLGENPRO_USER_CODE_REGION_START CustomFetchSuccess
				// __LLBLGENPRO_USER_CODE_REGION_END
				this.IsNew = false;
			}
			return wasSuccesful;
		}
		#endregion
	}
}
