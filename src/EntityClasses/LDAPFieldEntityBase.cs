///////////////////////////////////////////////////////////////
// This is generated code. 
///////////////////////////////////////////////////////////////
using System;
using System.Xml;
using System.Data;
using System.Collections;
using System.Runtime.Serialization;

using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.DaoClasses;
using System.ComponentModel;

using SD.LLBLGen.Pro.ORMSupportClasses;

	
namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the LDAPFieldEntity class.</summary>
	[Serializable]
	public abstract class LDAPFieldEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase
		, ISerializable
			{
		private LDAPTaskEntity _lDAPTask;
		private bool _alwaysFetchLDAPTask, _alreadyFetchedLDAPTask;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;

		#region Events
    		
		/// <summary> The RowIDChanged event handler</summary>
        public event System.EventHandler RowIDChanged;
		/// <summary> The LDAPTaskIDChanged event handler</summary>
        public event System.EventHandler LDAPTaskIDChanged;
		/// <summary> The FieldChanged event handler</summary>
        public event System.EventHandler FieldChanged;
		/// <summary> The SeparatorChanged event handler</summary>
        public event System.EventHandler SeparatorChanged;
		#endregion
		

  		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static LDAPFieldEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

        /// <summary> CTor</summary>
		public LDAPFieldEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.LDAPFieldEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for LDAPField which data should be fetched into this LDAPField object</param>
		public LDAPFieldEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.LDAPFieldValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.LDAPFieldEntityFactory());
		}
		
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for LDAPField which data should be fetched into this LDAPField object</param>
		/// <param name="validator">The custom validator object for this LDAPFieldEntity</param>
		public LDAPFieldEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPFieldValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.LDAPFieldEntityFactory());
		}
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for LDAPField which data should be fetched into this LDAPField object</param>
		/// <param name="validator">The custom validator object for this LDAPFieldEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">A custom instance implementing IPropertyDescriptorFactory to use </param>
		/// <param name="entityFactoryToUse"> A custom instance which implements the IEntityFactory interface used to generate a LDAPFieldEntity object</param>
		public LDAPFieldEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPFieldValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}


		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">A custom instance implementing IPropertyDescriptorFactory to use </param>
		/// <param name="entityFactoryToUse"> A custom instance which implements the IEntityFactory interface used to generate a LDAPFieldEntity object</param>
		public LDAPFieldEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
				
		/// <summary> Protected constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected LDAPFieldEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The related task is restored from the stream and its AfterSave handler reattached,
			// since event subscriptions are not serialized.
			_lDAPTask = (LDAPTaskEntity)info.GetValue("_lDAPTask", typeof(LDAPTaskEntity));
			if (_lDAPTask!=null)
			{
				_lDAPTask.AfterSave += new System.EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchLDAPTask = info.GetBoolean("_alwaysFetchLDAPTask");
			_alreadyFetchedLDAPTask = info.GetBoolean("_alreadyFetchedLDAPTask");

		}

		/// <summary>Reads in the data of an XML node and places it into this Entity object directly. This is a dispatch wrapper around the actual implementation.</summary>
		/// <param name="node">The xML node to read the data from</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			// __LLBLGENPRO_USER_CODE_REGION_START AdditionalReadXml
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			// re-setup sync releated stuff
			_alreadyFetchedLDAPTask = (_lDAPTask!=null);

		}

		/// <summary> Saves the entity. Includes a check to see if Validator is set, if so it calls the Validate() method first.
		/// It will save in recursive mode, meaning that entities related to this entity which have unsaved changes and are dirty,
		/// will be saved as well. If you need a more controlled save action with more granular control, see the Save(bool recurse) overload. 
		/// This Save() method will not save this Entity to a different connection than the one it was fetched from. To save this Entity to
		/// a different connection,1 using the Save(bool) overload or 2 first set a new Transaction object using the Transaction property.</summary>
		/// <param name="updateRestriction"> If specified, the Update query for this Entity object will be appended with the predicate, making it a conditional
		/// query based on the specified restrictions. For example, this can be used  for optimistic concurrency control.</param>
		/// <param name="recurse">If true, will save all dirty (IsDirty() == true) related entities recursively down the hierarchy. It will not affect sibling or parent entities of this entity.
		/// A false value will save *only* this entity, its fk field(s) for the entities kept in its related fields and the entity fields marked as dirty, but
		/// all related entities present in the member variables will be left untouched (not saved). 
		/// <br/><b>Default value is true</b></param>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool performNestedSave = false;
			Transaction trans = null;
			// A private transaction is opened only for a recursive save outside any existing
			// transaction, so this entity and its dirty related entities are written all or
			// nothing. Inside a caller's transaction the caller owns commit and rollback.
			if(recurse && !this.ParticipatesInTransaction)
			{
				trans = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				trans.Add(this);
				performNestedSave = true;
			}
			try
			{
				bool toReturn = base.Save(updateRestriction, recurse);
				if(performNestedSave)
					if(toReturn)
						trans.Commit();
					else
						trans.Rollback();
				
				return toReturn;
			}
			catch
			{
				// Any failure during the recursive save rolls back everything written so far and
				// rethrows the original exception to the caller.
				if(performNestedSave)
					trans.Rollback();
				throw;
			}
			finally
			{
				// Disposal runs on success and on failure, but only for a transaction this method
				// created.
				if(performNestedSave)
					trans.Dispose();
			}
		}

		/// <summary> Implementation of the GetObjectData function defined by ISerializable</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The related task and both fetch flags go into the stream so a deserialized entity
			// keeps its link without refetching.
			info.AddValue("_lDAPTask", _lDAPTask);
			info.AddValue("_alwaysFetchLDAPTask", _alwaysFetchLDAPTask);
			info.AddValue("_alreadyFetchedLDAPTask", _alreadyFetchedLDAPTask);
				
			base.GetObjectData(info, context);
		}
			
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the property which will hold relatedEntity.</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "LDAPTask":
					SetupSyncLDAPTask(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property with the entity specified. If the property is a collection, it will remove the entity specified to that collection</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the property which holds relatedEntity.</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "LDAPTask":
					DesetupSyncLDAPTask(false);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a list of all entity types where the current entity type is a subtype of. </summary>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
				
			return toReturn;
		}

		/// <summary> Gets a list of all entity types where the current entity type is supertype of</summary>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			// The task is listed only while one is linked in memory; an unloaded task is not
			// included.
			if(_lDAPTask!=null)
			{
				toReturn.Add(_lDAPTask);
			}

			// __LLBLGENPRO_USER_CODE_REGION_START GetDependentRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END

			return toReturn;
		}

		/// <summary> Gets a list of all member variables which are of the type EntityCollection. </summary>
		/// <remarks>Only member variables which are currently not null are returned.</remarks>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();

			// __LLBLGENPRO_USER_CODE_REGION_START GetMemberEntityCollections
			// __LLBLGENPRO_USER_CODE_REGION_END

			return toReturn;
		}


		/// <summary>Creates an XML document representation of the entity. </summary>
		/// <returns>XmlNode with the xml persistence data of this entity.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("LDAPFieldEntity"); 
		}

        /// <summary> Gets the hashcode for this instance</summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		/// <summary> Fetches the current set PK value for this entity from the persistent storage (re-fetch). Any changes in the fields of this
		/// entity will be discarded. Any fields marked as dirty will be set to not dirty again.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary> Fetches the current set PK value for this entity from the persistent storage (re-fetch). Any changes in the fields of this
		/// entity will be discarded and replaced with the values found in persistent storage. Any fields marked as dirty will be set to not dirty again.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}
		


 


		/// <summary>Deletes the related entities which are referenced by this entity, when the relation is set-up with cascading or are self-servicing (the foreign key is defined on the related entity).</summary>
		/// <returns>true if the cascading relations are successfully removed, false otherwise. This method always returns true</returns>
		/// <remarks>Only called using the DAO and if Cascaded Deletes are to be invoked manually.</remarks>
		public bool UnsetRelatedEntities()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PreUnsetRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END

			DesetupSyncLDAPTask(true);
			return true;
		}
			
		/// <summary> Deletes this entity from the persistent storage, using an optional predicate expression.</summary> 
		/// <param name="deleteRestriction">If specified, the Delete query for this Entity will be appended with the predicate, making it
		/// a conditional query. Example usage: to perform optimistic concurrency control</param>
		/// <returns>True if succeeded, false otherwise.</returns> 
		public override bool Delete(IPredicate deleteRestriction)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PreDelete
			// __LLBLGENPRO_USER_CODE_REGION_END
			if(!this.UnsetRelatedEntities())
			{
				// error while unsetting releated entities
				return false;
			}

			// Related links are released before the row is deleted; the base delete runs only when
			// the DAO reports the row was removed.
			bool __toReturn;
			__toReturn = DAOFactory.CreateLDAPFieldDAO().DeleteLDAPField(this.Fields, Transaction, deleteRestriction);

			if(__toReturn)
			{
				base.Delete(deleteRestriction);
			}

			// __LLBLGENPRO_USER_CODE_REGION_START PostDelete
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			return __toReturn; 
		}


		/// <summary> Tests if the original value of the field with the fieldIndex specified, is NULL. FOR INTERNAL USAGE.</summary>
		/// <param name="fieldIndex">Index of the field to test if it's null</param>
		/// <returns>True if the field's original value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(LDAPFieldFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}
		/// <summary>Retrieves the related entity of type 'LDAPTaskEntity' which is related to this entity.</summary>
		/// <returns>A fetched entity of type 'LDAPTaskEntity' which is related to this entity.</returns>
		public virtual LDAPTaskEntity GetSingleLDAPTask()
		{
			return GetSingleLDAPTask(false);
		}

		/// <summary>Retrieves the related entity of type 'LDAPTaskEntity' which is related to this entity.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'LDAPTaskEntity' which is related to this entity.</returns>
		public virtual LDAPTaskEntity GetSingleLDAPTask(bool forceFetch)
		{
			// Lazy load of the task: fetched when never fetched, when forced, or when
			// AlwaysFetchLDAPTask is set, but never while this entity is being serialized or
			// deserialized, so a stream round trip does not trigger database reads.
			if( ( !_alreadyFetchedLDAPTask || forceFetch || _alwaysFetchLDAPTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				// A NULL foreign key makes the LDAPTaskID getter throw; the empty catch turns that
				// into 0, so a NULL link and a link of 0 both return null without a query.
				int fkValue = 0;
				try
				{
					fkValue = this.LDAPTaskID;
				}
				catch
				{
				}

				if(fkValue == 0)
				{
					return null;
				}

				LDAPTaskEntity newEntity = new LDAPTaskEntity();
				newEntity.FetchUsingPK(LDAPTaskID);

				// LDAPTaskInstances is a shared list of task instances; IndexOf looks for an equal
				// entity so that field mappings of the same task share one object instead of each
				// holding its own copy.
				int instanceToUse = LDAPTaskDAO.LDAPTaskInstances.IndexOf(newEntity);
				
				// When a matching instance is found, the freshly fetched entity is dropped and the
				// shared one is linked instead.
				if(instanceToUse != -1)
				{
					this.LDAPTask = LDAPTaskDAO.LDAPTaskInstances[instanceToUse];
				}
				else
				{
					
					// A new task instance joins this entity's transaction so later saves through
					// it commit or roll back together with this entity.
					if(this.ParticipatesInTransaction)
					{
						this.Transaction.Add(newEntity);
					}
					// Assigning through the LDAPTask property goes through the task's
					// SetRelatedEntity, which wires the AfterSave handler and sync information
					// rather than just setting the field.
					this.LDAPTask = newEntity;
					LDAPTaskDAO.LDAPTaskInstances.Add(newEntity);
				}

				// Set only after a fetch attempt with a nonzero key; a return of null for a zero
				// key leaves the flag false, so the next access checks again.
				_alreadyFetchedLDAPTask = true;
			}
			
			return _lDAPTask;
		}
		
		#region Custom Event Invocaton
		/// <summary> Method which raises the event: RowIDChanged</summary>
		protected virtual void OnRowIDChanged() 
		{
			// __LLBLGENPRO_USER_CODE_REGION_START OnRowIDChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
			if (this.RowIDChanged != null)
			{
				this.RowIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Method which raises the event: LDAPTaskIDChanged</summary>
		protected virtual void OnLDAPTaskIDChanged() 
		{
			// __LLBLGENPRO_USER_CODE_REGION_START OnLDAPTaskIDChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
			if (this.LDAPTaskIDChanged != null)
			{
				this.LDAPTaskIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Method which raises the event: FieldChanged</summary>
		protected virtual void OnFieldChanged() 
		{
			// __LLBLGENPRO_USER_CODE_REGION_START OnFieldChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
			if (this.FieldChanged != null)
			{
				this.FieldChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Method which raises the event: SeparatorChanged</summary>
		protected virtual void OnSeparatorChanged() 
		{
			// __LLBLGENPRO_USER_CODE_REGION_START OnSeparatorChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
			if (this.SeparatorChanged != null)
			{
				this.SeparatorChanged(this, new System.EventArgs());
			}
		}
		#endregion



		/// <summary> Event handler which will be called when the related entity of type 'LDAPTask' is saved. The event handler will refresh the foreign key fields related to the 
		/// fields of the related entity.</summary>
		/// <param name="sender">Sending object</param>
		/// <param name="e">Event arguments</param>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			IEntity entity = (IEntity)sender;
			// The sync information is copied into a list first because SyncFKFields may change the
			// set being read.
			ArrayList dependendEntityInformation = new ArrayList(this.GetEntitySyncInformation(entity).Values);
			for(int i = 0; i < dependendEntityInformation.Count; i++)
			{
				EntitySyncInfoSS info = (EntitySyncInfoSS)dependendEntityInformation[i];
				// Copies the saved entity's primary key values into this entity's foreign key
				// fields, e.g. a task saved with RowID 42 sets LDAPTaskID to 42.
				this.SyncFKFields(info.Relation, info.DataSupplyingEntity);
			}
		}

		#region Persistence methods

		/// <summary> Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateLDAPFieldDAO().AddLDAPField(base.Fields, base.Transaction);
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateLDAPFieldDAO().UpdateLDAPField(base.Fields, base.Transaction);
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateLDAPFieldDAO().UpdateLDAPField(base.Fields, base.Transaction, updateRestriction);
		}

		#endregion

		#region Class initialization

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use</param>
		/// <param name="entityFactoryToUse">Entity factory to use</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPFieldEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			// A new entity always gets a default validator, while a fetched one uses the validator
			// passed in, which may be null.
			base.Validator = new LDAPFieldValidator();
		}

		/// <summary> Initializes the class with the data of the entity with the PK value specified, fetched from the persistent storage.</summary>
		/// <param name="rowID">PK value for LDAPField which data should be fetched into this LDAPField object</param>
		/// <param name="validator">The validator object for this LDAPFieldEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use</param>
		/// <param name="entityFactoryToUse">Entity factory to use</param>
		private void InitClassFetch(System.Int32 rowID, LDAPFieldValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPFieldEntity);
			// If no row with this key exists, the entity stays new, so a later Save inserts
			// instead of updating.
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_lDAPTask = null;
			_alwaysFetchLDAPTask = false;
			_alreadyFetchedLDAPTask = false;
		}

		#endregion

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Each of the four fields gets its own empty table keyed by field name; a field
			// missing here has no entry in FieldsCustomProperties.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();

			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("LDAPTaskID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Field", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Separator", fieldHashtable);
		}
		#endregion

		#region Related entity synchronization

		/// <summary> Removes the sync logic for member _lDAPTask</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncLDAPTask(bool signalRelatedEntity)
		{
			if(_lDAPTask != null)
			{
				// Removing the handler works with a new delegate because delegates on the same
				// method and target compare equal.
				_lDAPTask.AfterSave -= new System.EventHandler(OnEntityAfterSave);
				// False when called from UnsetRelatedEntity, which is itself invoked by the task;
				// signaling back there would recurse.
				if(signalRelatedEntity)
				{
					_lDAPTask.UnsetRelatedEntity(this, "LDAPField");
				}
				base.UnsetEntitySyncInformation("LDAPTask", _lDAPTask, LDAPFieldEntityBase.Relations.LDAPTaskEntityUsingLDAPTaskID);
				_lDAPTask = null;
			}
		}

		/// <summary> setups the sync logic for member _lDAPTask</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncLDAPTask(IEntity relatedEntity)
		{
			// The previous task is always unlinked first, including its AfterSave handler; without
			// this, a replaced task would still push its key into this entity when saved.
			DesetupSyncLDAPTask(true);
			if(relatedEntity != null)
			{
				_lDAPTask = (LDAPTaskEntity)relatedEntity;
				_lDAPTask.AfterSave += new System.EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("LDAPTask", _lDAPTask, LDAPFieldEntityBase.Relations.LDAPTaskEntityUsingLDAPTaskID);
				// A task that is still new has no key yet; its foreign key is copied in by
				// OnEntityAfterSave once it is saved.
				if(!_lDAPTask.IsNew)
				{
					base.SyncFKFields(LDAPFieldEntityBase.Relations.LDAPTaskEntityUsingLDAPTaskID, _lDAPTask);
				}
			}
			// Linking null counts as not fetched, so the next LDAPTask access will try the
			// database again.
			_alreadyFetchedLDAPTask = (relatedEntity != null);
		}

		#endregion

		/// <summary> Fetches the entity from the persistent storage. Fetch simply reads the entity into an EntityFields object. </summary>
		/// <param name="rowID">PK value for LDAPField which data should be fetched into this LDAPField object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateLDAPFieldDAO().FetchLDAPField(base.Fields, base.Transaction, rowID);

			bool fetchResult = false;
			// Success is judged by the fields reaching the Fetched state, not by a return value
			// from the DAO.
			if(base.Fields.State == EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static LDAPFieldRelations Relations
		{
			// A new relations object is built on every access; callers should not rely on getting
			// the same instance twice.
			get	{ return new LDAPFieldRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return LDAPFieldEntityBase.CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type.</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> The custom properties for the fields of the type of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return LDAPFieldEntityBase.FieldsCustomProperties;}
		}

		/// <summary> The RowID property of the Entity LDAPField</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				// A NULL column makes the getter throw rather than return a default; check with
				// TestOriginalFieldValueForNull first when NULL is possible.
				object valueToReturn = base.GetCurrentFieldValue((int)LDAPFieldFieldIndex.RowID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				// For an existing entity, assigning the value it already holds returns early, so
				// the field is not marked dirty and no change event fires. New entities always
				// pass the value on.
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)LDAPFieldFieldIndex.RowID);
					object newValue = value;
					if((currentValue == null) && (newValue == null))
					{
						return;
					}
					if((currentValue != null) && (newValue != null) && ((System.Int32)newValue == (System.Int32)currentValue))
					{
						return;
					}
				}
				// SetNewFieldValue returns false when it refuses the value; events and
				// DbUtils.OnChange run only when the value was accepted.
				if(base.SetNewFieldValue((int)LDAPFieldFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The LDAPTaskID property of the Entity LDAPField</summary>
		public virtual System.Int32 LDAPTaskID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)LDAPFieldFieldIndex.LDAPTaskID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for LDAPTaskID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)LDAPFieldFieldIndex.LDAPTaskID);
					object newValue = value;
					if((currentValue == null) && (newValue == null))
					{
						return;
					}
					if((currentValue != null) && (newValue != null) && ((System.Int32)newValue == (System.Int32)currentValue))
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)LDAPFieldFieldIndex.LDAPTaskID, value))
				{
					OnLDAPTaskIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Field property of the Entity LDAPField</summary>
		public virtual System.String Field
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)LDAPFieldFieldIndex.Field);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Field because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)LDAPFieldFieldIndex.Field);
					object newValue = value;
					if((currentValue == null) && (newValue == null))
					{
						return;
					}
					// Strings are compared with ==, so the comparison is by value and case
					// sensitive; "CN" and "cn" count as different and mark the field dirty.
					if((currentValue != null) && (newValue != null) && ((System.String)newValue == (System.String)currentValue))
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)LDAPFieldFieldIndex.Field, value))
				{
					OnFieldChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Separator property of the Entity LDAPField</summary>
		public virtual System.String Separator
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)LDAPFieldFieldIndex.Separator);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Separator because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)LDAPFieldFieldIndex.Separator);
					object newValue = value;
					if((currentValue == null) && (newValue == null))
					{
						return;
					}
					if((currentValue != null) && (newValue != null) && ((System.String)newValue == (System.String)currentValue))
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)LDAPFieldFieldIndex.Separator, value))
				{
					OnSeparatorChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets / sets related entity of type 'LDAPTaskEntity'. This property is not visible in databound grids.</summary>
		[Browsable(false)]
		public virtual LDAPTaskEntity LDAPTask
		{
			get	{ return GetSingleLDAPTask(false); }
			set
			{
				// During deserialization the link is set directly. Otherwise the task's own
				// SetRelatedEntity or UnsetRelatedEntity is called, which calls back into this
				// entity, so both sides stay in step.
				if(this.IsDeserializing)
				{
					SetupSyncLDAPTask(value);
				}
				else
				{
					// Setting null with no task linked does nothing.
					if(value==null)
					{
						if(_lDAPTask != null)
						{
							_lDAPTask.UnsetRelatedEntity(this, "LDAPField");
						}
					}
					else
					{
						((IEntity)value).SetRelatedEntity(this, "LDAPField");
					}
				}
			}
		}

		/// <summary> Gets / sets the lazy loading flag for LDAPTask. When set to true, LDAPTask is always refetched from the
		/// persistent storage. When set to false, the data is only fetched the first time LDAPTask is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchLDAPTask
		{
			get	{ return _alwaysFetchLDAPTask; }
			set	{ _alwaysFetchLDAPTask = value; }
		}
		#endregion

		#region Included Code

		#endregion
		

		#region Custom Entity code


		#endregion

		#region Included Code

		#endregion

	}
}
