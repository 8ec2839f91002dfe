///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 5.6
// Code is generated on: 7/21/2020 11:37:06 AM
// Code is generated using templates: SD.TemplateBindings.NET11SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////
// Changes to this file will be lost, and can affect proper working of the application. Check the
// documentation on how to make changes effectively.
//////////////////////////////////////////////////////
using System;
using LORBEFEN;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Xml.Serialization;
using System.Collections;
using System.Data;
using System.Xml;
using System.Runtime.Serialization;



namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Base class for the MappingActionEntity  class.
	/// </summary>
	[Serializable]
	public abstract  class MappingActionEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable
    {
		#region	Class Member Declarations
		private MappingEntity _mapping;
		private bool	_alwaysFetchMapping, _alreadyFetchedMapping;

		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		/// <summary>
		/// CLASS Initializer (Static Constructor for class / Type).
		/// </summary>
		static MappingActionEntityBase()
		{
			// The custom-property tables are built once per type and shared by every instance.
			SetupCustomPropertyHashtables();
		}
		/// <summary>
		/// CTor. This constructor creates a completely empty entity.
		/// </summary>
		public MappingActionEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.MappingActionEntityFactory());
		}
		/// <summary>
		/// CTor. This constructor will fetch the MappingActionEntity entity using the primary key specified
		/// </summary>
		/// <param name="rowID">The rowID.</param>
		public MappingActionEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.MappingActionValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.MappingActionEntityFactory());
		}
		/// <summary>
		/// CTor. This constructor will fetch the MappingActionEntity entity using the primary key specified, using a custom validator implementation instead of the normal validator implementation
		/// </summary>
		/// <param name="rowID">The rowID.</param>
		/// <param name="validator">The validator, which will be assigned to Validator property after initialization</param>
		public MappingActionEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.MappingActionValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.MappingActionEntityFactory());
		}
		/// <summary>
		/// CTor. This constructor will fetch the MappingActionEntity entity using the primary key specified, using a custom validator implementation instead of the normal validator implementation, using the factories specified into the CTor
		/// </summary>
		/// <param name="rowID">The rowID.</param>
		/// <param name="validator">The validator, which will be assigned to Validator property after initialization</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public MappingActionEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.MappingActionValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		/// <summary>
		/// CTor. Using this constructor, the entity should be initialized empty, however with the Propertydescriptor factory instance passed, which has to be an instance of the proper type. See remarks.
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <remarks>Used by generated code.</remarks>
		public MappingActionEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}


		/// <summary> Protected constructor for deserialization.</summary>
		protected MappingActionEntityBase(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// After deserialization the AfterSave hook on the related mapping has to be added
			// again, because event subscriptions are not restored. Without it, a later save of the
			// mapping would not copy its key into MappingID.
			_mapping = (MappingEntity)info.GetValue("_mapping", typeof(MappingEntity));
			if(_mapping!=null)
			{
				_mapping.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			// These flags are restored so the lazy fetch in GetSingleMapping behaves as it did
			// before serialization.
			_alwaysFetchMapping = info.GetBoolean("_alwaysFetchMapping");
			_alreadyFetchedMapping = info.GetBoolean("_alreadyFetchedMapping");
		}


		/// <summary> Method which will read a single XML element by using the reader specified. Will set the fields
		/// of this object with the values read from the XML element. Can be used for custom serialization schemes.</summary>
		/// <param name="node">The parent node.</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			// __LLBLGENPRO_USER_CODE_REGION_START SPECIAL_DESERIALIZATION
			// __LLBLGENPRO_USER_CODE_REGION_END
			_alreadyFetchedMapping = (_mapping != null);
		}


		/// <summary>Saves the entity on which it is called. Conditionally a subset of the entities in the graph are also saved when recurse
		/// is set to true.</summary>
		/// <param name="updateRestriction">A predicate expression which is used to define a restriction to be applied on entities to be updated. This parameter has only
		/// value when 'recurse' is set to true. This predicate is typically used in situations where a TargetPerEntity entity hierarchy is present. When
		/// set, it means the 'recursive save' should take this updateRestriction into account before updating an existing entity. The recursion is still
		/// there to ensure the recursive passing of the updateRestriction, so all entities still will be visited. 
		/// If the recurse parameter is false this parameter is ignored.</param>
		/// <param name="recurse">When set to true, it will save the entire in-memory object graph of the currently loaded objects which have changes pending. When
		/// false it will save only this entity.</param>
		/// <remarks>When changing data it's always advised to set recurse to true, if this entity has been fetched
		/// using related entities or has related entities added to the graph, before calling the save routine. If an
		/// entity hierarchy has been loaded and recurse is set to false, only this entity is saved, no matter if related entities have been changed too.
		/// In the latter case, you're advised to consider using a transaction object so you can safeguard data persistence.
		/// When this entity is new and has a set of new related entities, it might be recursively saved, despite the recurse parameter when a required to the new
		/// related entities is present.</remarks>
		/// <seealso cref="Transaction"/>
		/// <returns>true if Save succeeded, false otherwise.</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool refetchAfterSave = false;
			// __LLBLGENPRO_USER_CODE_REGION_START SAVE_METHOD_1
			// __LLBLGENPRO_USER_CODE_REGION_END
			#region Save to database code
			Transaction toplevelTransaction = null;
			// A private transaction is opened only for a recursive save that is not already inside
			// a caller's transaction. That way every entity in the graph commits or rolls back
			// together. A non-recursive save, or one inside an outer transaction, relies on the
			// caller.
			if(recurse && !ParticipatesInTransaction)
			{
				toplevelTransaction=new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				toplevelTransaction.Add(this);
				// This flag is set here but not read afterwards in this method.
				refetchAfterSave = true;
			}

			try
			{
				// Commit runs only after the whole graph has saved. Any exception skips it, the
				// catch rolls back, and the exception is rethrown unchanged.
				bool savedOk = base.Save(updateRestriction, recurse);

				if(toplevelTransaction!=null)
				{
					if(savedOk)
					{
						toplevelTransaction.Commit();
					}
					else
					{
						toplevelTransaction.Rollback();
					}
				}

				// __LLBLGENPRO_USER_CODE_REGION_START SAVE_REFETCH
				// __LLBLGENPRO_USER_CODE_REGION_END

				// __LLBLGENPRO_USER_CODE_REGION_START SAVE_METHOD_2
				// __LLBLGENPRO_USER_CODE_REGION_END
				return savedOk;
			}
			catch
			{
				// __LLBLGENPRO_USER_CODE_REGION_START CATCH_SAVE_RECURSION
				// __LLBLGENPRO_USER_CODE_REGION_END
				if(toplevelTransaction!=null)
				{
					toplevelTransaction.Rollback();
				}
				throw;
			}
			finally
			{
				// The transaction is disposed on every path, after commit or after rollback, so
				// its connection is released even when the save throws.
				if(toplevelTransaction!=null)	
				{
					toplevelTransaction.Dispose();
					toplevelTransaction = null;
				}
			}
			#endregion
		}


		/// <summary>
		/// Gets the object data for the serialization.
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START GETOBJECTDATA_METHOD_1
			// __LLBLGENPRO_USER_CODE_REGION_END
			info.AddValue("_mapping", (_mapping!=null? _mapping: null));
			info.AddValue("_alwaysFetchMapping", _alwaysFetchMapping);
			info.AddValue("_alreadyFetchedMapping", _alreadyFetchedMapping);

			base.GetObjectData(info, context);
			// __LLBLGENPRO_USER_CODE_REGION_START GETOBJECTDATA_METHOD_2
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		/// <summary>
		/// Sets a single related Entity to this entity, using a relation specified by the fieldName
		/// </summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which has to be used to relate the entity mapped by relatedEntity to this entity</param>
		/// <remarks>Used by DataAccessAdapter to sync the in-memory entity graph</remarks>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Mapping":
					SetupSyncMapping(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Unsets the related entity of the type 'MappingEntity' which was related to this entity. 
		/// </summary>
		/// <param name="relatedEntity">The related entity to unset.</param>
		/// <param name="fieldName">Name of field mapped onto the relation which has to be used to unset the entity mapped by relatedEntity to this entity.</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Mapping":
					DesetupSyncMapping(false);
					break;
				default:
					break;
			}
		}

		/// <summary>	
		/// Gets a list of all entities referenced by this entity using a many:1 or 1:1 relation (those entities are contained in'depending' resultsets)
		/// </summary>
		/// <returns>ArrayList with references</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			// This entity has no relations on the depending side, so the list is always empty.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}


		/// <summary>	
		/// Gets a list of all entities referenced by this entity using a 1:1 or 1:n relation (those entities contain references to this Entity).
		/// </summary>
		/// <returns>ArrayList with references</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			// The mapping is listed only when it is already loaded in memory. Nothing is fetched
			// here.
			if(_mapping!=null)
			{
				toReturn.Add(_mapping);
			}
			return toReturn;
		}


		/// <summary>	
		/// Gets a list of all entityCollections referenced by this entity (those collections contain references to this Entity).
		/// </summary>
		/// <returns>ArrayList with references</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}


		/// <summary> Exports the current object as an XmlNode</summary>
		/// <returns>the current object serialized into an XmlNode</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			return ToXml("MappingActionEntity");
		}


		/// <summary>
		/// Override of the GetHashCode, to make sure two objects which have the same content but are not the same in-memory instance will have the same hashcode
		/// </summary>
		/// <returns>hashcode</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}


		/// <summary>
		/// Fetches the contents of this entity from the persistent storage using the primary key
		/// </summary>
		/// <param name="rowID">The rowID.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>
		/// Refetches this entity from the persistent storage
		/// </summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}


		/// <summary>
		/// Unsets all related entities of this entity
		/// </summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			DesetupSyncMapping(true);
			return true;
		}

		/// <summary> Deletes this entity from the persistent storage.</summary>
		/// <returns>true if successful, false if not</returns>
		/// <param name="deleteRestriction">Predicate to limit the delete query.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// All related links are removed before the delete so that no AfterSave hooks or sync
			// entries remain on the related mapping.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool result = LORBEFEN.FactoryClasses.DAOFactory.CreateMappingActionDAO().DeleteMappingAction(this.Fields, base.Transaction, deleteRestriction);
			// The base in-memory delete handling runs only if the data layer reports that the row
			// was deleted.
			if(result)
			{
				base.Delete(deleteRestriction);
			}
			return result;
		}


		/// <summary> Returns true if the original value for the field with the fieldIndex passed in represents null.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field's original value is null</param>
		/// <returns>true if the field's original value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(MappingActionFieldIndex fieldIndex)
		{
			return (base.Fields[(int)fieldIndex].IsNull);
		}

		/// <summary> Retrieves the related entity of type 'MappingEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'MappingEntity' which is related to this entity.</returns>
		public virtual MappingEntity GetSingleMapping()
		{
			return GetSingleMapping(false);
		}

		/// <summary> Retrieves the related entity of type 'MappingEntity', using a relation of type 'n:1', and optionally forces a fetch from the persistent storage</summary>
		/// <param name="forceFetch">When set to true, it will discard any in-memory fetched version of the related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'MappingEntity' which is related to this entity.</returns>
		public virtual MappingEntity GetSingleMapping(bool forceFetch)
		{
			// The lazy fetch runs when the mapping was never loaded, when forceFetch is true, or
			// when AlwaysFetchMapping is set. It never runs while the entity is being serialized
			// or deserialized, so those paths see only the in-memory reference.
			if( ( !_alreadyFetchedMapping || forceFetch || _alwaysFetchMapping) && !base.IsSerializing && !base.IsDeserializing)
			{
				int id = 0;
				// If MappingID holds NULL, its getter throws, and this catch swallows that. The id
				// stays 0, so a NULL foreign key and a zero foreign key both return null without
				// touching storage.
				try
				{
					id = this.MappingID; //PK in lhs, fk in rhs. 
				}
				catch
				{
				}
				if(id == 0)
				{
					return null;
				}

				// The fetched instance is compared against MappingDAO.MappingInstances. If an
				// equal instance is already there, that shared instance is used and this fresh
				// copy is dropped, so entities that point at the same mapping share one object.
				MappingEntity newEntity = new MappingEntity();
				newEntity.FetchUsingPK(this.MappingID);
				int foundIndex = LORBEFEN.DaoClasses.MappingDAO.MappingInstances.IndexOf(newEntity);
				if(foundIndex != -1)
				{
					this.Mapping = LORBEFEN.DaoClasses.MappingDAO.MappingInstances[foundIndex];
				}
				else
				{
					// The new mapping joins the running transaction so its fetch and later saves
					// use the same connection as this entity. An instance found in
					// MappingInstances is not added here.
					if(ParticipatesInTransaction)
					{
						this.Transaction.Add(newEntity);
					}
					// The Mapping setter goes through newEntity.SetRelatedEntity. That path is
					// expected to come back into SetupSyncMapping, which hooks AfterSave and syncs
					// MappingID.
					this.Mapping = newEntity;
					LORBEFEN.DaoClasses.MappingDAO.MappingInstances.Add(newEntity);
				}
				// This flag is set even when the fetch found no row. Later calls then return the
				// cached reference without a fetch unless forceFetch or AlwaysFetchMapping is set.
				_alreadyFetchedMapping = true;
			}
			return _mapping;
		}

		/// <summary> Event which is raised when the value of the field RowID has changed.</summary>
		public event System.EventHandler RowIDChanged;

		/// <summary> Event which is raised when the value of the field MappingID has changed.</summary>
		public event System.EventHandler MappingIDChanged;

		/// <summary> Event which is raised when the value of the field KeyValue has changed.</summary>
		public event System.EventHandler KeyValueChanged;

		/// <summary> Event which is raised when the value of the field ActionID has changed.</summary>
		public event System.EventHandler ActionIDChanged;

		/// <summary> Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the MappingIDChanged event.</summary>
		protected virtual void OnMappingIDChanged()
		{
			if(MappingIDChanged!=null)
			{
				MappingIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the KeyValueChanged event.</summary>
		protected virtual void OnKeyValueChanged()
		{
			if(KeyValueChanged!=null)
			{
				KeyValueChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ActionIDChanged event.</summary>
		protected virtual void OnActionIDChanged()
		{
			if(ActionIDChanged!=null)
			{
				ActionIDChanged(this, new EventArgs());
			}
		}



		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalMethods
		// __LLBLGENPRO_USER_CODE_REGION_END

		#region Custom Property Hashtable Setup
        /// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
        {
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();

			Hashtable fieldHashtable;
			fieldHashtable = new Hashtable();
			// Each field gets its own empty table, keyed by field name. These keys have to match
			// the field names used elsewhere.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("MappingID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("KeyValue", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ActionID", fieldHashtable);
		}
		#endregion

		#region Entity persistence methods

		/// <summary> Inserts this entity as a new record into the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateMappingActionDAO().AddMappingAction(base.Fields, base.Transaction);
		}

		/// <summary> Updates the record of this entity in the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateMappingActionDAO().UpdateMappingAction(base.Fields, base.Transaction);
		}

		/// <summary> Updates the record of this entity in the persistent storage, limited by the restriction specified.</summary>
		/// <param name="updateRestriction">Predicate to limit the update query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateMappingActionDAO().UpdateMappingAction(base.Fields, base.Transaction, updateRestriction);
		}
		#endregion

		#region Entity Class Initialization METHODS

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
        /// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
        /// <param name="entityFactoryToUse">The entity factory to use.</param>
        private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Init the members to defaults
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// Init the fields collection
			base.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingActionEntity);


			this.IsNew=true;

			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new LORBEFEN.ValidatorClasses.MappingActionValidator();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> Initializes the class and fetches the entity with the primary key specified.</summary>
		/// <param name="rowID">The rowID.</param>
		/// <param name="validator">The validator to assign to the Validator property.</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.MappingActionValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Init the members to defaults
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// Init the fields collection
			base.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.MappingActionEntity);

			bool wasSuccesful = Fetch(rowID);
			// If no row matches rowID, the entity stays marked as new, so a later Save inserts a
			// record instead of updating one.
			this.IsNew = !wasSuccesful;

			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}
		#endregion
		/// <summary>
		/// Initializes the class members
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			_mapping = null;
			_alwaysFetchMapping = false;
			_alreadyFetchedMapping = false;
		}

		#region Entity Class Setup Sync Related Entities METHODS

		/// <summary> Desetups the sync logic for member 'Mapping'.</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncMapping(bool signalRelatedEntity)
		{
			// When signalRelatedEntity is false, the call comes from the mapping's own unset path,
			// so the mapping is not called back. That stops the two sides from recursing into each
			// other.
			if(_mapping!=null)
			{
				_mapping.AfterSave-= new System.EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_mapping.UnsetRelatedEntity(this, "MappingAction");
				}
				UnsetEntitySyncInformation("Mapping", _mapping, MappingActionEntityBase.Relations.MappingEntityUsingMappingID);
				_mapping = null;
			}
		}

		/// <summary> setups the sync logic for member 'Mapping'</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncMapping(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Any earlier mapping is detached first, and told about it, so the old and new mapping
			// are never both linked to this entity.
			DesetupSyncMapping(true);
			// Passing null only clears the link. The fetched flag is reset so the next access to
			// Mapping fetches again.
			if(relatedEntity==null)
			{
				_alreadyFetchedMapping = false;
				return;
			}

			_mapping = (MappingEntity)relatedEntity;
			_mapping.AfterSave+=new EventHandler(OnEntityAfterSave);
			SetEntitySyncInformation("Mapping", _mapping, MappingActionEntityBase.Relations.MappingEntityUsingMappingID);
			// A new mapping has no stored key yet, so MappingID cannot be copied now. The
			// AfterSave hook added above copies it once the mapping has been saved.
			if(!_mapping.IsNew)
			{
				// only when the 1 isn't new, we can set this relation.
				SyncFKFields(MappingActionEntityBase.Relations.MappingEntityUsingMappingID, _mapping);
			}
			// __LLBLGENPRO_USER_CODE_REGION_START SetupSyncMapping
			// __LLBLGENPRO_USER_CODE_REGION_END
			_alreadyFetchedMapping = (relatedEntity != null);
		}
		#endregion

		#region Entity fetch method

		/// <summary> Retrieves the entity from the persistent storage using the primary key specified</summary>
		/// <returns>true if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START AuthorizeFetch
			// __LLBLGENPRO_USER_CODE_REGION_END
			LORBEFEN.FactoryClasses.DAOFactory.CreateMappingActionDAO().FetchMappingAction(this.Fields, base.Transaction, rowID);

			bool fetchResult = false;
			// Success is decided by the field state after the call, not by the DAO's return value.
			if(this.Fields.State==SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				this.IsNew=false;
				fetchResult = true;
			}
			// __LLBLGENPRO_USER_CODE_REGION_START AfterFetch
			// __LLBLGENPRO_USER_CODE_REGION_END
			return fetchResult;
		}
		#endregion

		/// <summary> Performs the after save event for related entities.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The instance containing the event data.</param>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			// The sender is a related entity that has just been saved. Its current key values are
			// copied into this entity's foreign key fields for each relation registered by
			// SetEntitySyncInformation.
			IEntity entity = (IEntity)sender;
			ArrayList fieldInfos = new ArrayList(base.GetEntitySyncInformation(entity).Values);
			for(int i = 0; i < fieldInfos.Count;i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS fieldInfo = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)fieldInfos[i];
				base.SyncFKFields(fieldInfo.Relation, fieldInfo.DataSupplyingEntity);
			}
		}


		/// <summary>
		/// Gets the relations collection which is used to query all relationship info for this Entity type.
		/// </summary>
		public static LORBEFEN.RelationClasses.MappingActionRelations Relations
		{
			// Each access returns a new relations object, so nothing is shared between callers.
			get	{ return new LORBEFEN.RelationClasses.MappingActionRelations(); }
		}


		/// <summary>
		/// Gets the custom properties hashtable for this Entity type.
		/// </summary>
		public static System.Collections.Hashtable CustomProperties
		{
			get { return _customProperties;}
		}


		/// <summary>
		/// Gets the custom properties hashtable for this Entity type.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			get { return MappingActionEntityBase.CustomProperties;}
		}


		/// <summary>
		/// Gets the fields custom properties hashtable for this Entity type.
		/// </summary>
		public static System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}


		/// <summary>
		/// Gets the fields custom properties hashtable for this Entity type.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			get { return MappingActionEntityBase.FieldsCustomProperties;}
		}


		/// <summary> The RowID property of the Entity MappingAction<br/><br/></summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object value = GetCurrentFieldValue((int)MappingActionFieldIndex.RowID);
				if(value==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set
			{
				// For a new entity the value is always written, even when it is unchanged, because
				// a save can follow. For a fetched entity, an equal value returns early so the
				// field and the entity do not become dirty.
				if(!this.IsNew)
				{
					// Before we set the field, check if there is no new value assigned, which is equal to the current value
					// which will imply we don't have to set the value and consequently make the field dirty (and the entity).
					// Allow if new, because a save can follow.
					object currentValue = GetCurrentFieldValue((int)MappingActionFieldIndex.RowID);
					object newValue = value;
					if((currentValue==null) && (newValue==null))
					{
						return;
					}
					else if((currentValue!=null) && (newValue!=null) && ((System.Int32)newValue == (System.Int32)currentValue))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingActionFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					// Both the event and the change hook fire only when SetNewFieldValue reports
					// that the value was actually stored.
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The MappingID property of the Entity MappingAction<br/><br/></summary>
		public virtual System.Int32 MappingID
		{
			get
			{
				object value = GetCurrentFieldValue((int)MappingActionFieldIndex.MappingID);
				if(value==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for MappingID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set
			{
				if(!this.IsNew)
				{
					// Before we set the field, check if there is no new value assigned, which is equal to the current value
					// which will imply we don't have to set the value and consequently make the field dirty (and the entity).
					// Allow if new, because a save can follow.
					object currentValue = GetCurrentFieldValue((int)MappingActionFieldIndex.MappingID);
					object newValue = value;
					if((currentValue==null) && (newValue==null))
					{
						return;
					}
					else if((currentValue!=null) && (newValue!=null) && ((System.Int32)newValue == (System.Int32)currentValue))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingActionFieldIndex.MappingID, value))
				{
					OnMappingIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The KeyValue property of the Entity MappingAction<br/><br/></summary>
		public virtual System.String KeyValue
		{
			get
			{
				object value = GetCurrentFieldValue((int)MappingActionFieldIndex.KeyValue);
				if(value==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for KeyValue because it is set to NULL.");
				}
				return (System.String)value;
			}
			set
			{
				if(!this.IsNew)
				{
					// Before we set the field, check if there is no new value assigned, which is equal to the current value
					// which will imply we don't have to set the value and consequently make the field dirty (and the entity).
					// Allow if new, because a save can follow.
					object currentValue = GetCurrentFieldValue((int)MappingActionFieldIndex.KeyValue);
					object newValue = value;
					if((currentValue==null) && (newValue==null))
					{
						return;
					}
					else if((currentValue!=null) && (newValue!=null) && ((System.String)newValue == (System.String)currentValue))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingActionFieldIndex.KeyValue, value))
				{
					OnKeyValueChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ActionID property of the Entity MappingAction<br/><br/></summary>
		public virtual System.Int32 ActionID
		{
			get
			{
				object value = GetCurrentFieldValue((int)MappingActionFieldIndex.ActionID);
				if(value==null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ActionID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set
			{
				if(!this.IsNew)
				{
					// Before we set the field, check if there is no new value assigned, which is equal to the current value
					// which will imply we don't have to set the value and consequently make the field dirty (and the entity).
					// Allow if new, because a save can follow.
					object currentValue = GetCurrentFieldValue((int)MappingActionFieldIndex.ActionID);
					object newValue = value;
					if((currentValue==null) && (newValue==null))
					{
						return;
					}
					else if((currentValue!=null) && (newValue!=null) && ((System.Int32)newValue == (System.Int32)currentValue))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingActionFieldIndex.ActionID, value))
				{
					OnActionIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets the MappingEntity object for this entity
		/// <br/><br/> which is related to this entity by a relation of type n:1. If the related entity isn't available, it will be automatically fetched from the persistent storage.  
		/// <br/><br/> </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual MappingEntity Mapping
		{
			get { return GetSingleMapping(false); }
			set
			{
				// During deserialization the link is set directly. Outside deserialization the
				// change is routed through the mapping's SetRelatedEntity or UnsetRelatedEntity,
				// which call back into this entity to keep both sides in sync.
				if(base.IsDeserializing)
				{
					SetupSyncMapping(value);
				}
				else
				{
					// Setting null when no mapping is linked does nothing.
					if(value==null)
					{
						if(_mapping != null)
						{
							_mapping.UnsetRelatedEntity(this, "MappingAction");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "MappingAction");
					}							
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this Entity object should always fetch the related MappingEntity entity from the persistent storage, also
		/// if it was already retrieved before. 
		///<br/><br/>If set to false, the Entity object will check if a related entity has already been retrieved before, and not fetch it again. This is the default.
		///<br/><br/>If set to true, the Entity object will always refetch the entity.
		///</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchMapping
		{
			get { return _alwaysFetchMapping; }
			set { _alwaysFetchMapping = value; }
		}
	}
}
