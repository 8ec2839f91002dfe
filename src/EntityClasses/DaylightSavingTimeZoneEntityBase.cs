using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN.DaoClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Entity base class which represents the base class for the entity 'DaylightSavingTimeZone'.<br/><br/></summary>
	[Serializable]
	public abstract class DaylightSavingTimeZoneEntityBase : EntityBase, ISerializable
	{
		private DaylightSavingRuleEntity _daylightSavingRule;
		private bool	_alwaysFetchDaylightSavingRule, _alreadyFetchedDaylightSavingRule;

		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;
	
		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static DaylightSavingTimeZoneEntityBase()
		{
			// Both tables are built once per AppDomain before any instance exists. They are shared
			// by every instance and every derived class.
			SetupCustomPropertyHashtables();
		}


		#region Class Property Declarations


		/// <summary>Occurs when the value of the RowID property of this instance of DaylightSavingTimeZoneEntity changes.</summary>
		public event EventHandler RowIDChanged;
		/// <summary>Occurs when the value of the DaylightSavingRuleID property of this instance of DaylightSavingTimeZoneEntity changes.</summary>
		public event EventHandler DaylightSavingRuleIDChanged;
		/// <summary>Occurs when the value of the TimeZoneOID property of this instance of DaylightSavingTimeZoneEntity changes.</summary>
		public event EventHandler TimeZoneOIDChanged;


		#endregion

		#region Custom Property Hashtable Setup

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable;
			fieldHashtable = new Hashtable();
			// There is one empty table per field name. Hashtable.Add throws on a duplicate key, so
			// each field may be listed only once.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DaylightSavingRuleID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("TimeZoneOID", fieldHashtable);
		}

		#endregion


		#region Constructors/Destructors

		/// <summary>Default constructor.</summary>
		public DaylightSavingTimeZoneEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new DaylightSavingTimeZoneEntityFactory());
		}
		
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for DaylightSavingTimeZone which data should be fetched into this DaylightSavingTimeZone object</param>
		public DaylightSavingTimeZoneEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new DaylightSavingTimeZoneValidator(), new PropertyDescriptorFactory(), new DaylightSavingTimeZoneEntityFactory());
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for DaylightSavingTimeZone which data should be fetched into this DaylightSavingTimeZone object</param>
		/// <param name="validator">The custom validator object for this DaylightSavingTimeZoneEntity</param>
		public DaylightSavingTimeZoneEntityBase(System.Int32 rowID, DaylightSavingTimeZoneValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new DaylightSavingTimeZoneEntityFactory());
		}
		
		/// <summary>USED BY LLBLGEN PRO RUNTIME. CTor used for Dependency Injection purposes. INTERNAL, USE DaylightSavingTimeZoneEntity over this.</summary>
		/// <param name="rowID">PK value for DaylightSavingTimeZone which data should be fetched into this DaylightSavingTimeZone object</param>
		/// <param name="validator">The custom validator object for this DaylightSavingTimeZoneEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance used during deserialization</param>
		/// <param name="entityFactoryToUse">The IEntityFactory instance used during deserialization</param>
		public DaylightSavingTimeZoneEntityBase(System.Int32 rowID, DaylightSavingTimeZoneValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>USED BY LLBLGEN PRO RUNTIME. CTor used for Dependency Injection purposes. INTERNAL, USE DaylightSavingTimeZoneEntity over this.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance used during deserialization</param>
		/// <param name="entityFactoryToUse">The IEntityFactory instance used during deserialization</param>
		public DaylightSavingTimeZoneEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
				
		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected DaylightSavingTimeZoneEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
					// The related rule comes back with the serialized graph. It is re-subscribed
					// to AfterSave so that its key can still be copied into DaylightSavingRuleID
					// after the rule is saved.
					_daylightSavingRule = (DaylightSavingRuleEntity)info.GetValue("_daylightSavingRule", typeof(DaylightSavingRuleEntity));
					if(_daylightSavingRule!=null)
					{
						_daylightSavingRule.AfterSave+=new EventHandler(OnEntityAfterSave);
					}
					_alwaysFetchDaylightSavingRule = info.GetBoolean("_alwaysFetchDaylightSavingRule");
					_alreadyFetchedDaylightSavingRule = info.GetBoolean("_alreadyFetchedDaylightSavingRule");
		}

		#endregion


		#region Entity Base Event Handlers

		/// <summary>Calls base Entity implementation and updates the state of related entities.</summary>
		/// <param name="node">The XmlNode to read the entity's field and entity data from.</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			// base.ReadXml may set the related rule while reading. The fetched flag follows
			// whether a rule ended up attached, so a rule restored from XML is not fetched again.
			_alreadyFetchedDaylightSavingRule = (_daylightSavingRule != null);
		}

		#endregion


		#region Save Method overrides

		/// <summary>Will save any added or changed entities related to this entity before calling the actual save routine (SaveInternal). Propagates isNew parameter to related elements. Saves the entity to the database using the needed insert or update logic. Will save all fields in the entity. Concurrency check is not applied in this method.</summary>
		/// <param name="updateRestriction">Optional predicate expression to check before updating, extra to the concurrency check. If the entity is to be deleted, this parameter is ignored.</param>
		/// <param name="recurse">When set, will save all added / changed sub-entities as well. If false, this method has no usefull effect.</param>
		/// <returns>true if save succeeded, false otherwise</returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.LLBLGenEntityIsReadOnlyException">Thrown when the entity is read-only and a problem was encountered during save as read-only entities can't be saved.</exception>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMConcurrencyException">Thrown when the current set was fetched with stats and one or more entities fetched in the set were changed by another user since they were fetched (so in the meantime).</exception>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">Thrown when a re-raised exception is encountered. The re-raised exception is always caught inside, logged and then re-thrown as this exception type.</exception>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMEntityValidationException">Thrown when the entity is invalid. In this case the transaction (if present) is not rolled back.</exception>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMException">Thrown when the entity is invalid, or when the Entity's Transaction property is already assigned with a (different) value. In this case the transaction (if present) is not rolled back.</exception>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMEntitySaveFailedUnknownReasonException">Thrown when the entity's changes could not be saved due to reasons not documented currently with the developer.</exception>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool userInitiatedTransaction=false;
			Transaction containingTransaction=null;
			// A private transaction is created only for a recursive save that is not already
			// enlisted. If the entity already participates in a transaction, the caller owns the
			// commit and rollback.
			if(recurse && !ParticipatesInTransaction)
			{
				// ReadCommitted isolation is used, and this entity is added before base.Save runs.
				// Related entities saved recursively then join the same transaction.
				containingTransaction = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				containingTransaction.Add(this);
				userInitiatedTransaction=true;
			}

			try
			{
				bool successful= base.Save(updateRestriction, recurse);
				if(userInitiatedTransaction)
				{
					// The commit runs only when base.Save returned true; a false result is rolled
					// back, as is an exception below.
					if(successful)
					{
						containingTransaction.Commit();
					}
					else
					{
						containingTransaction.Rollback();
					}
				}
				return successful;
			}
			catch
			{
				if(userInitiatedTransaction)
				{
					containingTransaction.Rollback();
				}
				// A bare throw rethrows the original exception with its stack trace intact after
				// the private transaction has been rolled back.
				throw;
			}
			finally
			{
				if(userInitiatedTransaction)
				{
					// The private transaction is disposed on every path. A transaction supplied by
					// the caller is never disposed here.
					containingTransaction.Dispose();
				}
			}
		}

		#endregion


		#region GetObjectData for serialization Method overrides

		/// <summary>Gets the object data for serialization.</summary>
		/// <param name="info">serialization info</param>
		/// <param name="context">serialization context</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The related rule is serialized together with both flags. The deserialization
			// constructor reads the same three keys, so the names must match on both sides.
			info.AddValue("_daylightSavingRule", _daylightSavingRule);
				info.AddValue("_alwaysFetchDaylightSavingRule", _alwaysFetchDaylightSavingRule);
			info.AddValue("_alreadyFetchedDaylightSavingRule", _alreadyFetchedDaylightSavingRule);
			base.GetObjectData(info, context);
		}

		#endregion
		
		#region Custom IEntity.SetRelatedEntity Methods
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity's property</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DaylightSavingRule":
					SetupSyncDaylightSavingRule(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity's property</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DaylightSavingRule":
					DesetupSyncDaylightSavingRule(false);
					break;
				default:
					break;
			}	
		}
		
		/// <summary>Gets a list of all entity references from this entity to other entity instances. Needed for recursive saves and transactions.</summary>
		/// <returns>ArrayList with IEntity references to other entity instances.</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}
		
		/// <summary>Gets a list of all entity collections stored as member variables in this entity. Needed for recursive saves</summary>
		/// <returns>ArrayList with references to entity collections stored in member variable of this instance. Only 1:n related collections are returned.</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			// The rule is the side this entity's foreign key points to, so a recursive save must
			// persist it first. A missing rule contributes nothing to the list.
			if(_daylightSavingRule!=null)
			{
				toReturn.Add(_daylightSavingRule);
			}
			return toReturn;
		}
		
		/// <summary>Gets a list of all m:n 'internal' collections which are referenced by this entity, and persisted by this entity's recursive persist logic</summary>
		/// <returns>ArrayList with all referenced m:n 'internal' collections</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}
		#endregion
				
		/// <summary>Creates a new XmlNode instance for this entity, with the value of all fields, performing type coercion if necessary</summary>
		/// <returns>XmlNode with the XML representation for the entity.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			return base.ToXml("DaylightSavingTimeZoneEntity");		}

		/// <summary>Gets the hashcode for this instance</summary>
		/// <returns>hashcode</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Fetches the entity from the persistent storage using the pk value passed in.</summary>
		/// <param name="rowID">PK value for DaylightSavingTimeZone which data should be fetched into this DaylightSavingTimeZone object</param>
		/// <returns>true if the fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}
		
		
		/// <summary>Refetches this entity using the current primary key value. </summary>
		/// <returns>bool. Will return true if Refetch() succeeded. If the entity is deleted in the database, the fetch will fail.</returns>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}
		
		/// <summary>Unsets all related Entities of this Entity in their member variables. This is necessary for deleting this Entity.</summary>
		/// <returns>True if the unset operation was successful, false otherwise.</returns>
		public bool UnsetRelatedEntities()
		{
			DesetupSyncDaylightSavingRule(true);
			return true;
		}

		/// <summary>Deletes the Entity using the currently set EntityContainer. </summary>
		/// <param name="deleteRestriction">Optional predicate expression to check before deleting, extra to the concurrency check.</param>
		/// <returns>true if deletion succeeded, false otherwise</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// The link to the rule is dropped and the rule is notified before the row is deleted.
			// This happens even if the database delete then fails.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateDaylightSavingTimeZoneDAO().DeleteDaylightSavingTimeZone(base.Fields, base.Transaction, deleteRestriction);
			// Base delete bookkeeping only runs when the DAO reports that the row was removed.
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}
		
		/// <summary>Tests the original value of the field represented by the fieldIndex enum value for a NULL value. </summary>
		/// <returns>true if the original value was null, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(DaylightSavingTimeZoneFieldIndex fieldIndex)
		{
			// This reads the stored field's null flag through base.Fields, not the current value
			// property, so it does not throw on NULL the way the getters do.
			return base.Fields[(int)fieldIndex].IsNull;
		}
		

		/// <summary> Retrieves the related entity of type 'DaylightSavingRuleEntity', using the relation specified by the relation object 'DaylightSavingRuleEntityUsingDaylightSavingRuleID'</summary>
		/// <returns>A fetched entity of type 'DaylightSavingRuleEntity'</returns>
		public virtual DaylightSavingRuleEntity GetSingleDaylightSavingRule() 
		{ 
			return GetSingleDaylightSavingRule(false);
		}

		/// <summary> Retrieves the related entity of type 'DaylightSavingRuleEntity', using the relation specified by the relation object 'DaylightSavingRuleEntityUsingDaylightSavingRuleID'</summary>
		/// <param name="forceFetch">When set to true, the entity will always be retrieved from the persistent storage, even if it's already in memory</param>
		/// <returns>A fetched entity of type 'DaylightSavingRuleEntity'</returns>
		public virtual DaylightSavingRuleEntity GetSingleDaylightSavingRule(bool forceFetch) 
		{
			// The rule is reloaded when it has never been fetched, when the caller forces it, or
			// when AlwaysFetchDaylightSavingRule is set. Loading is skipped during serialization,
			// so reading the property from GetObjectData never hits the database.
			if( ( !_alreadyFetchedDaylightSavingRule || forceFetch || _alwaysFetchDaylightSavingRule) && !IsSerializing && !IsDeserializing)
			{
				int relatedPKValue = 0;
				try
				{
					// The getter throws ORMFieldIsNullException on a NULL field. That exception is
					// swallowed here and left as zero, so NULL and 0 both mean "no rule".
					relatedPKValue = DaylightSavingRuleID;
				}
				catch (Exception) { }

				// A rule key of 0 returns null without setting _alreadyFetchedDaylightSavingRule.
				// Every later call therefore rechecks the key instead of caching the absence.
				if(relatedPKValue == 0)
				{
					return null;
				}

				DaylightSavingRuleEntity foundResult = new DaylightSavingRuleEntity();
				foundResult.FetchUsingPK(DaylightSavingRuleID);
				// FetchUsingPK has already run, so a cache hit costs one database read and then
				// discards foundResult. IndexOf matches the cached instance through the entity's
				// Equals, not by reference.
				int idx = DaoClasses.DaylightSavingRuleDAO.DaylightSavingRuleInstances.IndexOf(foundResult);
				if(idx != -1)
				{
				    // entity is already in the cache, use this instance instead
					DaylightSavingRule = DaoClasses.DaylightSavingRuleDAO.DaylightSavingRuleInstances[idx];
				}
				else 
				{
					// register the entity with the Helper
					if(base.ParticipatesInTransaction)
					{
				        base.Transaction.Add(foundResult);
				    }
					DaylightSavingRule = foundResult;

					// add the entity to live instances
					DaoClasses.DaylightSavingRuleDAO.DaylightSavingRuleInstances.Add(foundResult);
				}
				// This is set even when the rule entity never calls back to fill
				// _daylightSavingRule. In that case later calls return the null field without
				// fetching again, unless forceFetch or AlwaysFetchDaylightSavingRule is used.
				_alreadyFetchedDaylightSavingRule = true;
			}
			return _daylightSavingRule;
		}

		/// <summary> Raises the RowIDChanged event. </summary>
		protected virtual void OnRowIDChanged() 
		{
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}
		/// <summary> Raises the DaylightSavingRuleIDChanged event. </summary>
		protected virtual void OnDaylightSavingRuleIDChanged() 
		{
			if(DaylightSavingRuleIDChanged != null)
			{
				DaylightSavingRuleIDChanged(this, new EventArgs());
			}
		}
		/// <summary> Raises the TimeZoneOIDChanged event. </summary>
		protected virtual void OnTimeZoneOIDChanged() 
		{
			if(TimeZoneOIDChanged != null)
			{
				TimeZoneOIDChanged(this, new EventArgs());
			}
		}


		/// <summary> Event handler for the EntityAfterSave event. Used to inform related entities if they're still in synch.</summary>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			// Sender is the related rule that was just saved. Its freshly assigned key values are
			// copied into this entity's foreign key fields.
			IEntity relatedEntity = (IEntity)sender;
			ArrayList mappings = new ArrayList(base.GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < mappings.Count; i++) 
			{
				EntitySyncInfoSS syncDetails = (EntitySyncInfoSS)mappings[i];
				base.SyncFKFields(syncDetails.Relation, syncDetails.DataSupplyingEntity);
			}
		}

		/// <summary>Saves the entity to the database using the needed insert or update logic. Will save all fields in the entity. Concurrency check is not applied in this method.</summary>
		/// <returns>true if Save succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().AddDaylightSavingTimeZone(base.Fields, base.Transaction);
		}

		/// <summary>Saves the entity to the database using the needed insert or update logic. Will save all fields in the entity, also non-dirty fields. Concurrency check is not applied in this method.</summary>
		/// <returns>true if Save succeeded, false otherwise</returns>
		protected override bool UpdateEntity() 
		{
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().UpdateDaylightSavingTimeZone(base.Fields, base.Transaction);
		}

		/// <summary>Saves the entity to the database using the update restriction specified. Will save all fields in the entity. Concurrency check is not applied in this method.</summary>
		/// <returns>true if Save succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateDaylightSavingTimeZoneDAO().UpdateDaylightSavingTimeZone(base.Fields, base.Transaction, updateRestriction);
		}


								
		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_daylightSavingRule = null;
			_alwaysFetchDaylightSavingRule = false;
			_alreadyFetchedDaylightSavingRule = false;
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance to use to obtain entity property descriptors with</param>
		/// <param name="entityFactoryToUse">The IEntityFactory instance to use to obtain entity factory instances with</param> 
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingTimeZoneEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
		
			// An empty entity always gets a fresh default validator. Only the fetching
			// constructors accept a caller-supplied validator.
			base.Validator =  new DaylightSavingTimeZoneValidator();
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassFetch(System.Int32 rowID, DaylightSavingTimeZoneValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingTimeZoneEntity);
	
			// If no row with this key exists, the entity stays new. A later Save would then insert
			// instead of update.
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;

			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}
		
		/// <summary> Sets up the sync logic between the entity pointed to by the property and this entity.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncDaylightSavingRule(IEntity relatedEntity)
		{
			// Any previous rule is detached first, including its AfterSave handler and sync info.
			// Without this, a replaced rule would keep pushing its key into this entity.
			DesetupSyncDaylightSavingRule(true);

			if(relatedEntity==null)
			{
				_daylightSavingRule = null;
			}
			else
			{
				_daylightSavingRule = (DaylightSavingRuleEntity)relatedEntity;
				_daylightSavingRule.AfterSave += new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("DaylightSavingRule", _daylightSavingRule, Relations.DaylightSavingRuleEntityUsingDaylightSavingRuleID);
				// The key is copied only from a rule that is already stored. A new rule gets no
				// key until it is saved, and OnEntityAfterSave copies it at that point.
				if(!_daylightSavingRule.IsNew)
				{
					base.SyncFKFields(Relations.DaylightSavingRuleEntityUsingDaylightSavingRuleID, _daylightSavingRule);
				}
			}
			// Setting null counts as not fetched, so the next access reloads the rule from
			// DaylightSavingRuleID.
			_alreadyFetchedDaylightSavingRule = (relatedEntity!=null);
		}
		
		/// <summary> Disposes the sync logic between the entity pointed to by the property and this entity</summary>
		/// <param name="signalRelatedEntity">if set to true, will signal the related entity to unset its relation to this entity, if false it will only remove the reference to the related entity.</param>
		private void DesetupSyncDaylightSavingRule(bool signalRelatedEntity)
		{
			if(_daylightSavingRule!=null)
			{
				// Removing the handler works because delegate equality compares the target and the
				// method, so a new delegate instance matches the one that was added.
				_daylightSavingRule.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					// UnsetRelatedEntity passes false to avoid signalling back into the rule. A
					// call that came from the rule itself would otherwise bounce back and forth
					// between the two entities.
					_daylightSavingRule.UnsetRelatedEntity(this, "DaylightSavingTimeZone");
				}
				base.UnsetEntitySyncInformation("DaylightSavingRule", _daylightSavingRule, Relations.DaylightSavingRuleEntityUsingDaylightSavingRuleID);
				_daylightSavingRule=null;
			}
		}
		/// <summary>Fetches the entity from the persistent storage. Fetch logic is routed to the proper DAO. </summary>
		/// <param name="rowID">PK value for DaylightSavingTimeZone which data should be fetched into this DaylightSavingTimeZone object</param>
		/// <returns>true if fetch succeeded</returns>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateDaylightSavingTimeZoneDAO().FetchDaylightSavingTimeZone(base.Fields, base.Transaction, rowID);
			bool wasSuccesfullyRead = false;
			// The DAO reports success only through the field state, not a return value. A key that
			// is not found leaves the state unchanged.
			if(this.Fields.State == EntityState.Fetched)
			{
				base.IsNew = false;
				wasSuccesfullyRead = true;
			}
			return wasSuccesfullyRead;
		}
		
		#region Class Property Declarations
		/// <summary>Returns a new, empty DataRelationCollection instance which is to be used as input for relationInfo in PersistenceInfo instances which are used for fetching sets using prefetch paths.</summary>
		public static LORBEFEN.RelationClasses.DaylightSavingTimeZoneRelations Relations {get { return new LORBEFEN.RelationClasses.DaylightSavingTimeZoneRelations(); }}
		
	///<summary>Gets the custom properties hashtable which is used during de-serialization to attach custom properties</summary>
	public static Hashtable CustomProperties
	{
		get { return _customProperties;}
	}

	///<summary>Returns the actual custom properties hashtable. For databinding purposes this hashtable is flattened to one level. If you want to traverse it for all custom properties, use this property.</summary>
	[Browsable(false)]
	public virtual Hashtable CustomPropertiesOfType
	{
		get { return CustomProperties; }
	}
	
	/// <summary>Gets the custom properties hashtable of fields which is used during de-serialization to attach field custom properties</summary>
	public static Hashtable FieldsCustomProperties
	{
		get { return _fieldsCustomProperties;}
	}

	/// <summary>Returns the actual fields custom properties hashtable. For databinding purposes this hashtable is flattened to one level. If you want to traverse it for all custom properties, use this property.</summary>
	[Browsable(false)]
	public virtual Hashtable FieldsCustomPropertiesOfType
	{
		get { return FieldsCustomProperties; }
	}

	/// <summary>The RowID property of the Entity DaylightSavingTimeZone<br/><br/></summary>
	/// <remarks>Mapped on  table field: "DaylightSavingTimeZone"."RowID".<br/>Table field type characteristics (type, precision, scale, length): INTEGER, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is writable): false, false.</remarks>
	public virtual System.Int32 RowID
	{
		get
		{
			object value = GetCurrentFieldValue((int)DaylightSavingTimeZoneFieldIndex.RowID);
			if (value==null)
			{
				throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
			}
			return (System.Int32)value;
		}

		set
		{
			// For a stored entity, writing the same value returns early with no change event. Any
			// other value is passed on to SetNewFieldValue, which decides whether to accept it.
			if(!IsNew)
			{
				// if the property is part of the active PK, it can't be updated, so validate value with current. 
				object curValue = GetCurrentFieldValue((int)DaylightSavingTimeZoneFieldIndex.RowID);
				object newValue = value;
				if(curValue == null && newValue == null)
				{
					return;
				}
				if(curValue != null && newValue != null && (System.Int32)newValue == (System.Int32)curValue)
				{
					return;
				}
			}
			// The change event and DbUtils.OnChange fire only when SetNewFieldValue reports that
			// the value actually changed.
			if(SetNewFieldValue((int)DaylightSavingTimeZoneFieldIndex.RowID, value))
			{
				OnRowIDChanged();
				HelperClasses.DbUtils.OnChange();
			}
		}
	}

	/// <summary>The DaylightSavingRuleID property of the Entity DaylightSavingTimeZone<br/><br/></summary>
	/// <remarks>Mapped on  table field: "DaylightSavingTimeZone"."DaylightSavingRuleID".<br/>Table field type characteristics (type, precision, scale, length): INTEGER, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is writable): false, false.</remarks>
	public virtual System.Int32 DaylightSavingRuleID
	{
		get
		{
			object value = GetCurrentFieldValue((int)DaylightSavingTimeZoneFieldIndex.DaylightSavingRuleID);
			if (value==null)
			{
				throw new ORMFieldIsNullException("Cannot get the value for DaylightSavingRuleID because it is set to NULL.");
			}
			return (System.Int32)value;
		}

		set
		{
			// This uses the same same-value check as RowID. Changing the key does not clear the
			// cached rule or _alreadyFetchedDaylightSavingRule, so DaylightSavingRule can return
			// the old rule until forceFetch is used.
			if(!IsNew)
			{
				object curValue = GetCurrentFieldValue((int)DaylightSavingTimeZoneFieldIndex.DaylightSavingRuleID);
				object newValue = value;
				if(curValue == null && newValue == null)
				{
					return;
				}
				if(curValue != null && newValue != null && (System.Int32)newValue == (System.Int32)curValue)
				{
					return;
				}
			}
			if(SetNewFieldValue((int)DaylightSavingTimeZoneFieldIndex.DaylightSavingRuleID, value))
			{
				OnDaylightSavingRuleIDChanged();
				HelperClasses.DbUtils.OnChange();
			}
		}
	}

	/// <summary>The TimeZoneOID property of the Entity DaylightSavingTimeZone<br/><br/></summary>
	public virtual System.Decimal TimeZoneOID
	{
		get
		{
			object value = GetCurrentFieldValue((int)DaylightSavingTimeZoneFieldIndex.TimeZoneOID);
			if (value==null)
			{
				throw new ORMFieldIsNullException("Cannot get the value for TimeZoneOID because it is set to NULL.");
			}
			return (System.Decimal)value;
		}

		set
		{
			if(!IsNew)
			{
				object curValue = GetCurrentFieldValue((int)DaylightSavingTimeZoneFieldIndex.TimeZoneOID);
				object newValue = value;
				if(curValue == null && newValue == null)
				{
					return;
				}
				// Decimal equality ignores scale, so writing 1.0 over 1 is treated as no change.
				if(curValue != null && newValue != null && (System.Decimal)newValue == (System.Decimal)curValue)
				{
					return;
				}
			}
			if(SetNewFieldValue((int)DaylightSavingTimeZoneFieldIndex.TimeZoneOID, value))
			{
				OnTimeZoneOIDChanged();
				HelperClasses.DbUtils.OnChange();
			}
		}
	}
	
	
	/// <summary> Gets / sets related entity of type 'DaylightSavingRuleEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
	[Browsable(false)]
	public virtual DaylightSavingRuleEntity DaylightSavingRule
	{
		get
		{
			return GetSingleDaylightSavingRule(false);
		}
		set
		{
			// During deserialization the link is wired directly. Otherwise both setting and
			// clearing go through the rule's own SetRelatedEntity or UnsetRelatedEntity, which is
			// expected to call back into this entity.
			if(base.IsDeserializing)
			{
				SetupSyncDaylightSavingRule(value);
			}
			else
			{
				if(value==null)
				{
					// Clearing when no rule is attached does nothing. In particular the rule is
					// not fetched first.
					if(_daylightSavingRule != null)
					{
						_daylightSavingRule.UnsetRelatedEntity(this, "DaylightSavingTimeZone");
					}
				}
				else
				{
					value.SetRelatedEntity(this, "DaylightSavingTimeZone");
				}
			}
		}
	}

		/// <summary>Sets the lazy loading flag for the property DaylightSavingRule. True if lazy loading is active for this property, false otherwise. When lazy loading is enabled for a property, the related entity is fetched when the property is requested for the first time. </summary>
		[Browsable(false)]
		public bool AlwaysFetchDaylightSavingRule
		{
			get	{ return _alwaysFetchDaylightSavingRule; }
			set	{ _alwaysFetchDaylightSavingRule = value; }
		}
	#endregion
		

	}
}
