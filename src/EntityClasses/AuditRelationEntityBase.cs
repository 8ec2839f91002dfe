using System;
using System.Xml;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.ValidatorClasses;


namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the <b>AuditRelationEntity</b> Entity</summary>
	[Serializable]
	public abstract class AuditRelationEntityBase : EntityBase, ISerializable
	{

	#region Class Member Declarations
		private AuditConsolidateEntity _auditConsolidate;
		private bool	_alwaysFetchAuditConsolidate, _alreadyFetchedAuditConsolidate;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		static AuditRelationEntityBase()
		{
			SetupCustomPropertyHashtables();
		}
	#endregion

		/// <summary> CTor</summary>
		public AuditRelationEntityBase() :
				base()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new AuditRelationEntityFactory());
		}
	
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for AuditRelation which data should be fetched into this AuditRelation object</param>
		public AuditRelationEntityBase(System.Int32 rowID):base()
		{
			InitClassFetch(rowID, new AuditRelationValidator(), new PropertyDescriptorFactory(), new AuditRelationEntityFactory());

		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for AuditRelation which data should be fetched into this AuditRelation object</param>
		/// <param name="validator">The custom validator object for this AuditRelationEntity</param>
		public AuditRelationEntityBase(System.Int32 rowID, AuditRelationValidator validator):base()
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new AuditRelationEntityFactory());

		}


		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for AuditRelation which data should be fetched into this AuditRelation object</param>
		/// <param name="validator">The custom validator object for this AuditRelationEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		public AuditRelationEntityBase(System.Int32 rowID, AuditRelationValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse):base()
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);

		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		public AuditRelationEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base()
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary> Protected Constructor for deserialization. </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected AuditRelationEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// get the auditconsolidate entity for this entity
			_auditConsolidate = (AuditConsolidateEntity)info.GetValue("_auditConsolidate", typeof(AuditConsolidateEntity));
			// After deserialization, the AfterSave handler is hooked again so that a key produced
			// when the related entry is saved still flows back into AuditID. Event subscriptions
			// are not kept when the entity is serialized.
			if((_auditConsolidate!=null))
			{
				_auditConsolidate.AfterSave += new EventHandler(OnEntityAfterSave);
			}

			// These keys must match the names written in GetObjectData, or deserialization fails.
			_alwaysFetchAuditConsolidate = info.GetBoolean("_alwaysFetchAuditConsolidate");
			
			_alreadyFetchedAuditConsolidate = info.GetBoolean("_alreadyFetchedAuditConsolidate");
			
		}

		/// <summary>Fills this object with the values found in the passed in XmlNode returned from ToXml()</summary>
		/// <param name="node">the xmlnode containing the values which values should be read and stored into the fields of this object.</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			// Reading XML can fill in the related entry. If one arrived, it is marked as fetched
			// so the next access does not overwrite it from the database.
			_alreadyFetchedAuditConsolidate = (_auditConsolidate != null);
		}

		/// <summary>Saves the object to the persistent storage. Will save all fetched related entities which are marked as new and/or dirty as well. Any new, related entity is saved through a new transaction if the current AuditRelation is non-transactional, otherwise it save through the active transaction.
		/// </summary>
		/// <param name="updateRestriction">The update restriction Predicate to add to the query.</param>
		/// <param name="recurse">When true, it will save any fetched related entities as well, otherwise only this entity.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{	
			bool successfullySavedFromRecursion = false;
			LORBEFEN.HelperClasses.Transaction transToUse = null;
			// Only the outermost recursive save that is not already in a transaction opens its own
			// ReadCommitted transaction. Nested or enlisted saves reuse the caller's transaction
			// and leave commit and rollback to it.
			if(recurse && !ParticipatesInTransaction)
			{
				// start a transaction, since this is the outermost Save() call and it's not transaction bound itself
				transToUse = new LORBEFEN.HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				transToUse.Add(this);
				// Despite its name, this flag means "this call owns the transaction". It is set
				// before the save runs, so commit, rollback and dispose all follow the same rule.
				successfullySavedFromRecursion = true;
			}

			try
			{
				// The result is returned even when it is false; the owned transaction is then
				// rolled back, as it is on an exception.
				bool saveResult=base.Save(updateRestriction, recurse);
				if (successfullySavedFromRecursion)
				{
					if(saveResult)
					{
						transToUse.Commit();
					}
					else
					{
						transToUse.Rollback();
					}
				}
				return saveResult;
			}
			catch
			{
				if (successfullySavedFromRecursion)
				{
					transToUse.Rollback();
				}
				// Rethrown so callers see the original failure once the owned transaction has been
				// rolled back.
				throw;
			}
			finally
			{
				if (successfullySavedFromRecursion)
				{
					// The owned transaction is disposed on every path, whether the save succeeded,
					// returned false or threw.
					transToUse.Dispose();
				}
			}
		}

		/// <summary>Gets the data necessary for persisting this object to a dataset in a specific format</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The related entry and both fetch flags are written under fixed names. The
			// deserialization constructor reads these same names back.
			info.AddValue("_auditConsolidate", _auditConsolidate);
			info.AddValue("_alwaysFetchAuditConsolidate", _alwaysFetchAuditConsolidate);
			info.AddValue("_alreadyFetchedAuditConsolidate", _alreadyFetchedAuditConsolidate);
			base.GetObjectData(info, context);
		}


		/// <summary>Sets the related entity property to the entity specified. If the entity is a 'foreign key' entity, it will set the foreign key value as well.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of field to set the relation for</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "AuditConsolidate":
					// Only the "AuditConsolidate" relation name is handled. Any other name is
					// ignored without an error.
					SetupSyncAuditConsolidate(relatedEntity);
					break;

				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property by setting it to null and it will undo counterpart setters</summary>
		/// <param name="relatedEntity">Entity which is to be unset as a related entity</param>
		/// <param name="fieldName">Name of field to undo the relation for</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "AuditConsolidate":
					// Passes false because the related entity started this unset, and signalling
					// it back would call it again.
					DesetupSyncAuditConsolidate(false);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets an array of all the IEntity instances which depend on this entity.</summary>
		/// <returns></returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary>Gets an array of all the IEntity instances this entity depends on.</summary>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			// The consolidated entry is the only entity this record depends on. It is listed only
			// once it has been loaded or assigned.
			if(_auditConsolidate!=null)
			{
				toReturn.Add(_auditConsolidate);
			}
			return toReturn;
		}


		/// <summary>Gets an array of all member entity collections which use this Entity as the related entity</summary>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList(0);
			return toReturn;
		}

		/// <summary>Utility method which is used by Xml serialization to be able to serialize this object as xml, this method is also leveraged to get a the XmlSchema for this object</summary>
		/// <returns></returns>
		#pragma warning disable 618
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		#pragma warning restore 618
		public override XmlNode ToXml()
		{
			return ToXml("AuditRelationEntity");
		}

		/// <summary>Gets the hashcode for this instance.</summary>
		/// <returns>the hashcode</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Fetches the contents of this AuditRelation from the persistent storage using the primary key.</summary>
		/// <param name="rowID">PK value of AuditRelation which data should be fetched into this AuditRelation object</param>
		/// <returns>True if fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>Refetches the contents of this entity using a new database connection and overwrites all modified data in the entity.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}

		/// <summary>Unsets relations of type 'FK' to related entities.</summary>
		public bool UnsetRelatedEntities()

		{
		// Passes true so the related entry also drops its link back to this record.
		DesetupSyncAuditConsolidate(true);
			return true;
		}


		/// <summary>Deletes the Entity from the persistent storage using an optional Transaction Object and optional predicate. </summary>
		/// <param name="deleteRestriction">The restriction to add to the query for deleting the entity.</param>
		/// <returns>True if the Delete operation succeeded, otherwise false</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			bool result = true;
			// unset relations to related entities prior to delete to avoid integrity constraints
			if(!UnsetRelatedEntities())
			{
				return false;
			}
		
			result = DAOFactory.CreateAuditRelationDAO().DeleteAuditRelation(this.Fields, this.Transaction, deleteRestriction);

			// The base delete runs only after the DAO removes the row, so in-memory state changes
			// only on success.
			if (result)
			{
				base.Delete(deleteRestriction);
			}
			return result;
		}


		/// <summary>
		/// Checks if the field value is null
		/// <param name="fieldIndex">The index.</param>
		/// </summary>
		public bool TestOriginalFieldValueForNull(AuditRelationFieldIndex fieldIndex)
		{
			// This reads the current field value, which, despite the method's name, may already
			// hold an unsaved change.
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Retrieves the related entity of type 'AuditConsolidateEntity' using a relation of type '1:1'</summary>
		/// <returns>A fetched related entity of type 'AuditConsolidateEntity'</returns>
		public virtual AuditConsolidateEntity GetSingleAuditConsolidate()
		{
			return GetSingleAuditConsolidate(false);
		}

		/// <summary> Retrieves the related entity of type 'AuditConsolidateEntity' using a relation of type '1:1'</summary>
		/// <param name="forceFetch">if true, it will fetch the related entity again even if it was fetched before. </param>
		/// <returns>A fetched related entity of type 'AuditConsolidateEntity'</returns>
		public virtual AuditConsolidateEntity GetSingleAuditConsolidate(bool forceFetch)
		{ 
			// Lazy fetch of the consolidated audit entry. It runs on first access, when forced, or
			// on every access if AlwaysFetchAuditConsolidate is set. It never runs while
			// serializing or deserializing, so the stream's own value is kept as it stands.
			if( ( !_alreadyFetchedAuditConsolidate || forceFetch || _alwaysFetchAuditConsolidate) && !base.IsSerializing && !base.IsDeserializing)
			{
				int auditconsolidateID = 0;
				// Reading AuditID throws ORMFieldIsNullException when the field is NULL.
				// Swallowing it leaves the id at 0, so a NULL key is treated the same as no key.
				try
				{
					auditconsolidateID = AuditID;
				}
				catch
				{
				}

				// An AuditID of 0 (or NULL) means there is no related entry, so this returns null
				// without a query. The fetched flag is not set on this path, so the next access
				// tries again.
				if(auditconsolidateID == 0) 
				{
					return null;
				}
				
				AuditConsolidateEntity newEntity = new AuditConsolidateEntity();
				// AuditID is read again at this point; it is the same value already stored in
				// auditconsolidateID.
				newEntity.FetchUsingPK(AuditID);
				// A shared list of AuditConsolidate instances is checked first. If an equal entity
				// is already listed, that instance is reused, so records pointing at the same
				// entry share one object. The entity just fetched is then dropped.
				int idToIndex = DaoClasses.AuditConsolidateDAO.AuditConsolidateInstances.IndexOf(newEntity);
				if(idToIndex != -1)
				{
					this.AuditConsolidate = DaoClasses.AuditConsolidateDAO.AuditConsolidateInstances[idToIndex];
				}
				else
				{
					// Only a newly listed entity joins this record's active transaction, so its
					// later persistence runs inside the same unit of work.
					if(base.ParticipatesInTransaction)
					{
						base.Transaction.Add(newEntity);
					}
					
					this.AuditConsolidate = newEntity;
					// The instance is listed only after it is wired up as the related entity.
					// Later lookups for the same entry then return this object.
					DaoClasses.AuditConsolidateDAO.AuditConsolidateInstances.Add(newEntity);
					
				}

				// This is set last because assigning AuditConsolidate goes through
				// SetupSyncAuditConsolidate, which also updates the flag. Setting it here marks
				// the fetch as done no matter which branch ran.
				_alreadyFetchedAuditConsolidate = true;
			}
			return _auditConsolidate;
		}


		/// <summary>Event delegate for event RowIDChanged</summary> 
		public event EventHandler RowIDChanged;

		/// <summary>Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}
		/// <summary>Event delegate for event AuditIDChanged</summary> 
		public event EventHandler AuditIDChanged;

		/// <summary>Raises the AuditIDChanged event.</summary>
		protected virtual void OnAuditIDChanged()
		{
			if(AuditIDChanged != null)
			{
				AuditIDChanged(this, new EventArgs());
			}
		}
		/// <summary>Event delegate for event FromKeyChanged</summary> 
		public event EventHandler FromKeyChanged;

		/// <summary>Raises the FromKeyChanged event.</summary>
		protected virtual void OnFromKeyChanged()
		{
			if(FromKeyChanged != null)
			{
				FromKeyChanged(this, new EventArgs());
			}
		}
		/// <summary>Event delegate for event ToKeyChanged</summary> 
		public event EventHandler ToKeyChanged;

		/// <summary>Raises the ToKeyChanged event.</summary>
		protected virtual void OnToKeyChanged()
		{
			if(ToKeyChanged != null)
			{
				ToKeyChanged(this, new EventArgs());
			}
		}
		/// <summary>Event delegate for event TypeChanged</summary> 
		public event EventHandler TypeChanged;

		/// <summary>Raises the TypeChanged event.</summary>
		protected virtual void OnTypeChanged()
		{
			if(TypeChanged != null)
			{
				TypeChanged(this, new EventArgs());
			}
		}
		/// <summary>Event delegate for event ActionChanged</summary> 
		public event EventHandler ActionChanged;

		/// <summary>Raises the ActionChanged event.</summary>
		protected virtual void OnActionChanged()
		{
			if(ActionChanged != null)
			{
				ActionChanged(this, new EventArgs());
			}
		}
		/// <summary>Event delegate for event FailedIndChanged</summary> 
		public event EventHandler FailedIndChanged;

		/// <summary>Raises the FailedIndChanged event.</summary>
		protected virtual void OnFailedIndChanged()
		{
			if(FailedIndChanged != null)
			{
				FailedIndChanged(this, new EventArgs());
			}
		}
		/// <summary>Handles the AfterSave events of the aggregated entities. It resynchronizes the new primary keys made on the inside the entity graph back into the FK fields.</summary>
		/// <param name="sender">The entity sending the event</param>
		/// <param name="e">The argument of the eventhandler</param>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			IEntity relatedEntity = (IEntity)sender;
			// A copy of the sync records is taken before looping, because syncing foreign key
			// fields may change the underlying collection.
			ArrayList infoObjects = new ArrayList(GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < infoObjects.Count; i++)
			{
				EntitySyncInfoSS info = (EntitySyncInfoSS)infoObjects[i];
				// Copies the primary key the related entity received when it was saved into this
				// record's foreign key field, for example AuditID.
				SyncFKFields(info.Relation, info.DataSupplyingEntity);
			}
		}

		/// <summary>Inserts the Entity into the persistent storage using an optional Transaction Object.</summary>
		/// <returns>True if the Insert operation succeeded, otherwise false</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateAuditRelationDAO().AddAuditRelation(this.Fields, this.Transaction);
		}

		/// <summary>Updates the Entity into the persistent storage using an optional Transaction Object.</summary>
		/// <returns>True if the Update operation succeeded, otherwise false</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateAuditRelationDAO().UpdateAuditRelation(this.Fields, this.Transaction);
		}

		/// <summary>Updates the Entity into the persistent storage using an optional Transaction Object, restricted by the updateRestriction.</summary>
		/// <param name="updateRestriction">The update restriction Predicate to add to the query for updating this AuditRelation</param>
		/// <returns>True if the Update operation succeeded, otherwise false</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateAuditRelationDAO().UpdateAuditRelation(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);


			// Fields
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AuditRelationEntity);

			// new
			this.IsNew = true;

			// factory to use
			this.EntityFactoryToUse = entityFactoryToUse;

			// validator
			this.Validator = new AuditRelationValidator();
		}	

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties =  new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable;
				fieldHashtable = new Hashtable();
				_fieldsCustomProperties.Add("RowID", fieldHashtable);
				fieldHashtable = new Hashtable();
				_fieldsCustomProperties.Add("AuditID", fieldHashtable);
				fieldHashtable = new Hashtable();
				_fieldsCustomProperties.Add("FromKey", fieldHashtable);
				fieldHashtable = new Hashtable();
				_fieldsCustomProperties.Add("ToKey", fieldHashtable);
				fieldHashtable = new Hashtable();
				_fieldsCustomProperties.Add("Type", fieldHashtable);
				fieldHashtable = new Hashtable();
				_fieldsCustomProperties.Add("Action", fieldHashtable);
				fieldHashtable = new Hashtable();
				_fieldsCustomProperties.Add("FailedInd", fieldHashtable);
		}

		/// <summary>Initializes the class with the passed in rowID</summary>
		/// <param name="rowID">PK value for AuditRelation which data should be fetched into this AuditRelation object</param>
		/// <param name="validator">The validator object for this AuditRelationEntity</param>
		private void InitClassFetch(System.Int32 rowID, AuditRelationValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);


			// Fields
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AuditRelationEntity);

			// new
			bool wasSuccesful = Fetch(rowID);
			// A failed fetch leaves the entity marked new, so a later Save inserts it instead of
			// updating it. An id with no matching row gives an empty new entity, not an error.
			this.IsNew = !(wasSuccesful);

			// validator
			this.Validator = validator;

			// factory to use
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes all class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{

			_auditConsolidate = null;
			_alwaysFetchAuditConsolidate = false;
			_alreadyFetchedAuditConsolidate = false;

		}

		/// <summary>Unsyncs the netsted relation with name 'AuditConsolidate' which points to this entity from the other end using the FK fields which are part of the relation.</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncAuditConsolidate(bool signalRelatedEntity)
		{
			if(_auditConsolidate!=null)
			{
				// The handler must be removed before the reference is cleared. Otherwise a saved
				// entry that is no longer linked would still push its key into this record.
				_auditConsolidate.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_auditConsolidate.UnsetRelatedEntity(this, "AuditRelation");
				}
				// Removing the sync information stops the relation's primary key from being copied
				// into AuditID later.
				base.UnsetEntitySyncInformation("AuditConsolidate", _auditConsolidate, Relations.AuditConsolidateEntityUsingAuditID);
				_auditConsolidate=null;
			}
		}

		/// <summary>Syncs the nested relation with name 'AuditConsolidate' which points to this entity using the FK fields which are part of a 
		/// relation.</summary>
		/// <param name="relatedEntity">The entity which is related to this entity</param>
		private void SetupSyncAuditConsolidate(IEntity relatedEntity)
		{
			// Any previous link is torn down first, so at most one related entry is subscribed and
			// synced at a time.
			DesetupSyncAuditConsolidate(true);

			if(relatedEntity!=null)
			{
				_auditConsolidate = (AuditConsolidateEntity)relatedEntity;
				_auditConsolidate.AfterSave += new EventHandler(OnEntityAfterSave);

				base.SetEntitySyncInformation("AuditConsolidate", _auditConsolidate, Relations.AuditConsolidateEntityUsingAuditID);
				// Foreign key fields are copied only from an entry that is already persisted. For
				// a new entry, the key is copied in OnEntityAfterSave once that entry is saved.
				if(!_auditConsolidate.IsNew)
				{
					this.SyncFKFields(Relations.AuditConsolidateEntityUsingAuditID, _auditConsolidate);
				}
			}
			// Assigning null also clears the fetched flag, so the next read loads the entry again
			// from AuditID.
			_alreadyFetchedAuditConsolidate = (relatedEntity!=null);
		}

		/// <summary>Fetches the contents of this AuditRelation from the persistent storage using the primary key.</summary>
		/// <param name="rowID">PK value of AuditRelation which data should be fetched into this AuditRelation object</param>
		/// <returns>True if fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateAuditRelationDAO().FetchAuditRelation(this.Fields, this.Transaction, rowID);
			
			bool wasSuccesful = false;
			// Success is judged by the state of the fields after the DAO call, not by any return
			// value. A missing row leaves the state unchanged and gives false.
			if(this.Fields.State == EntityState.Fetched)
			{
				this.IsNew = false;
				wasSuccesful = true;
			}
			return wasSuccesful;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static AuditRelationRelations Relations
		{
			// A new relations object is built on every access.
			get	{ return new AuditRelationRelations(); }
		}

		/// <summary> Hashtable containing custom properties of the entity</summary>
		public static Hashtable CustomProperties    {get { return _customProperties;}}

		/// <summary> Returns the hashtable with the custom properties for this Entity instance</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType    {get { return AuditRelationEntity.CustomProperties;}}

		/// <summary> Hashtable containing custom properties per field of an entity</summary>
		public static Hashtable FieldsCustomProperties    {get { return _fieldsCustomProperties;}}

		/// <summary> Returns the hashtable with the fields custom properties for this Entity instance</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType    {get { return AuditRelationEntity.FieldsCustomProperties;}}

		/// <summary> The RowID property of the Entity AuditRelation<br/><br/></summary>
		/// <value>System.Int32 RowID</value>
		public virtual System.Int32 RowID
		{
			get
			{
				object value =  GetCurrentFieldValue((int)AuditRelationFieldIndex.RowID); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			
			set
			{
				// On a new entity, the same-value check is skipped so that every assignment is
				// recorded, even a repeat of the default.
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)AuditRelationFieldIndex.RowID);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.Int32)newValue == (System.Int32)currentValue)
						{
							return;
						}
					}
				}
			
				if (SetNewFieldValue((int)AuditRelationFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					// The change events and DbUtils.OnChange fire only when SetNewFieldValue
					// reports that the value actually changed.
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The AuditID property of the Entity AuditRelation<br/><br/></summary>
		/// <value>System.Int32 AuditID</value>
		public virtual System.Int32 AuditID
		{
			get
			{
				object value =  GetCurrentFieldValue((int)AuditRelationFieldIndex.AuditID); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for AuditID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)AuditRelationFieldIndex.AuditID);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.Int32)newValue == (System.Int32)currentValue)
						{
							return;
						}
					}
				}
			
				if (SetNewFieldValue((int)AuditRelationFieldIndex.AuditID, value))
				{
					OnAuditIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The FromKey property of the Entity AuditRelation<br/><br/></summary>
		/// <value>System.String FromKey</value>
		public virtual System.String FromKey
		{
			get
			{
				object value =  GetCurrentFieldValue((int)AuditRelationFieldIndex.FromKey); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for FromKey because it is set to NULL.");
				}
				return (System.String)value;
			}
			
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)AuditRelationFieldIndex.FromKey);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						// The string == operator compares by value, so setting an equal string is
						// a no-op.
						if((System.String)newValue == (System.String)currentValue)
						{
							return;
						}
					}
				}
			
				if (SetNewFieldValue((int)AuditRelationFieldIndex.FromKey, value))
				{
					OnFromKeyChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ToKey property of the Entity AuditRelation<br/><br/></summary>
		/// <value>System.String ToKey</value>
		public virtual System.String ToKey
		{
			get
			{
				object value =  GetCurrentFieldValue((int)AuditRelationFieldIndex.ToKey); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ToKey because it is set to NULL.");
				}
				return (System.String)value;
			}
			
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)AuditRelationFieldIndex.ToKey);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.String)newValue == (System.String)currentValue)
						{
							return;
						}
					}
				}
			
				if (SetNewFieldValue((int)AuditRelationFieldIndex.ToKey, value))
				{
					OnToKeyChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Type property of the Entity AuditRelation<br/><br/></summary>
		/// <value>System.String Type</value>
		public virtual System.String Type
		{
			get
			{
				object value =  GetCurrentFieldValue((int)AuditRelationFieldIndex.Type); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Type because it is set to NULL.");
				}
				return (System.String)value;
			}
			
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)AuditRelationFieldIndex.Type);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.String)newValue == (System.String)currentValue)
						{
							return;
						}
					}
				}
			
				if (SetNewFieldValue((int)AuditRelationFieldIndex.Type, value))
				{
					OnTypeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Action property of the Entity AuditRelation<br/><br/></summary>
		/// <value>System.Byte Action</value>
		public virtual System.Byte Action
		{
			get
			{
				object value =  GetCurrentFieldValue((int)AuditRelationFieldIndex.Action); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Action because it is set to NULL.");
				}
				return (System.Byte)value;
			}
			
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)AuditRelationFieldIndex.Action);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.Byte)newValue == (System.Byte)currentValue)
						{
							return;
						}
					}
				}
			
				if (SetNewFieldValue((int)AuditRelationFieldIndex.Action, value))
				{
					OnActionChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The FailedInd property of the Entity AuditRelation<br/><br/></summary>
		/// <value>System.Boolean FailedInd</value>
		public virtual System.Boolean FailedInd
		{
			get
			{
				object value =  GetCurrentFieldValue((int)AuditRelationFieldIndex.FailedInd); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for FailedInd because it is set to NULL.");
				}
				return (System.Boolean)value;
			}
			
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)AuditRelationFieldIndex.FailedInd);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.Boolean)newValue == (System.Boolean)currentValue)
						{
							return;
						}
					}
				}
			
				if (SetNewFieldValue((int)AuditRelationFieldIndex.FailedInd, value))
				{
					OnFailedIndChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets / sets related entity of type 'AuditConsolidateEntity' which has a 1:1 relation to this entity.</summary>
		/// <remarks>The entity returned by this property will / has been fetched using 'GetSingleAuditConsolidate()'.</remarks>
		/// <value>AuditConsolidateEntity</value>
		[Browsable(false)]
		public virtual AuditConsolidateEntity AuditConsolidate
		{
			get
			{
				return GetSingleAuditConsolidate(false);
			}
			set
			{
				// During deserialization the link is wired directly. Otherwise the request goes
				// through the related entity's SetRelatedEntity or UnsetRelatedEntity, which then
				// calls back into this record to sync both sides.
				if(base.IsDeserializing)
				{
					SetupSyncAuditConsolidate(value);
				}
				else
				{
					// Setting null when nothing is linked does nothing.
					if(value==null)
					{
						if(_auditConsolidate != null)
						{
							_auditConsolidate.UnsetRelatedEntity(this, "AuditRelation");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "AuditRelation");
					}
				}
			}
		}

		/// <summary>Gets / sets whether AuditConsolidate is always fetched when the property AuditConsolidate is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchAuditConsolidate
		{ 
			get	{ return _alwaysFetchAuditConsolidate; }
			set	{ _alwaysFetchAuditConsolidate = value; }
		}
	}
}
