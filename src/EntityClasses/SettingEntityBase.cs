using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Entity base class which represents the base class for the entity 'Setting'.<br/><br/></summary>
	[Serializable]
	public abstract partial class SettingEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable  // __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END
	{
		/// <summary>
		/// Created once by the static constructor and shared by every instance.
		/// CustomPropertiesOfType returns this same table, so a change made through one entity is
		/// seen by all of them.
		/// </summary>
		private	static Hashtable	_customProperties;
		/// <summary>
		/// Keyed by field name, with one inner table per field. The keys must match the property
		/// names below, because lookups are made by name.
		/// </summary>
		private static Hashtable	_fieldsCustomProperties;

		/// <summary>
		/// Each ...Changed event is raised from its property setter, and only when SetNewFieldValue
		/// reports that it stored the value.
		/// </summary>
		public event EventHandler RowIDChanged;
		public event EventHandler NameChanged;
		public event EventHandler DescriptionChanged;
		public event EventHandler ValueChanged;
		public event EventHandler KeyChanged;
		public event EventHandler DataTypeChanged;

		/// <summary>
		/// Builds the tables once per type, before first use. If it throws, for example through a
		/// duplicate key, the type cannot be used at all: every later access raises
		/// TypeInitializationException.
		/// </summary>
		static SettingEntityBase()
		{
			// Hashtable.Add throws on a duplicate key, so each field name may be added only once.
			SetupCustomPropertyHashtables();
		}
		/// <summary>CTor</summary>
		public SettingEntityBase()
		{
			// Creates an empty entity that is never fetched. IsNew stays true, so the first Save
			// inserts.
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SettingEntityFactory());
		}
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Setting which data should be fetched into this Setting object</param>
		public SettingEntityBase(System.Int32 rowID)
		{
			// Reads from the store inside the constructor, so data access must be available when
			// the object is created. If no row matches, the object stays new and is not an error.
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.SettingValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SettingEntityFactory());
		}
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Setting which data should be fetched into this Setting object</param>
		/// <param name="validator">The custom validator object for this SettingEntity</param>
		public SettingEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.SettingValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SettingEntityFactory());
		}
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Setting which data should be fetched into this Setting object</param>
		/// <param name="validator">The custom validator object for this SettingEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation which is to be used to construct PropertyDescriptor objects so the Property Management is Customizable.</param>
		/// <param name="entityFactoryToUse">the entity factory to use for construction of related entities.</param>
		public SettingEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.SettingValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// The caller's validator is used as given. A null validator leaves the entity without
			// one.
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation which is to be used to construct PropertyDescriptor objects so the Property Management is Customizable.</param>
		/// <param name="entityFactoryToUse">the entity factory to use for construction of related entities.</param>
		public SettingEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Empty entity built with the caller's factories. The validator is still the default
			// SettingValidator, set in InitClassEmpty.
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">serialization info</param>
		/// <param name="context">context info</param> 
		protected SettingEntityBase(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}
		/// <summary>Reads all related data from the XmlNode specified which represents a 
		/// self-contained entity XML definition.</summary>
		/// <param name="node">XmlNode to read data from</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
		}

		/// <summary>Saves the current in-memory state of the entity to the persistent storage. Does a recursive save if recurse is true.</summary>
		/// <param name="updateRestriction">predicate to use for updates</param>
		/// <param name="recurse">if true, a recursive save will be done, otherwise not</param>
		/// <returns>true if save succeeded, otherwise false.</returns>
		/// <remarks>Will throw an ORMQueryExecutionException if the entity is read-only. Check for read-only state by calling the IsReadOnly() function.</remarks>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			// Tracks whether this call owns the transaction. Only the owner commits, rolls back
			// and disposes it.
			bool transactionCreated = false;
			LORBEFEN.HelperClasses.Transaction transaction=null;
			// A transaction is opened only for a recursive save outside an existing one. A
			// non-recursive save, or one already enlisted, runs in the caller's context, and the
			// caller decides commit or rollback.
			if(recurse && !this.ParticipatesInTransaction)
			{
				// create transaction for this save operation. 
				transaction = new LORBEFEN.HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				// Enlisting sets this.Transaction. The DAO calls made by InsertEntity and
				// UpdateEntity pass it along, so they run inside this transaction.
				transaction.Add(this);
				transactionCreated = true;
			}
			
			try
			{
				// The base class picks insert or update from IsNew. With recurse true it also
				// walks GetMemberEntityCollections, which is empty here.
				bool toReturn = base.Save(updateRestriction, recurse);
				
				// if transaction was created here, commit. 
				if(transactionCreated)
				{
					// A false result is not an exception, so it is rolled back on this path.
					if(toReturn)
					{
						transaction.Commit();
					}
					else
					{
						transaction.Rollback();
					}
				}
				return toReturn;
			}
			catch
			{
				// if transaction was created here, rollback and re-throw exception.
				if(transactionCreated)
				{
					// Rollback comes before the rethrow, so an exception from a recursive save
					// leaves no partial writes from this transaction.
					transaction.Rollback();
				}
				// A bare throw keeps the original exception and its stack trace.
				throw;
			}
			finally
			{
				if(transactionCreated)
				{
					// Runs on both the commit and the rollback path, so a transaction created here
					// is always released.
					transaction.Dispose();
				}
			}
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not need to be serialized as well.</summary> 
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only the base state is written. The ...Changed events get no subscribers back after
			// deserialization and must be attached again.
			base.GetObjectData(info, context);
			
			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the related entity property to set (or add to, in case of a 1:n relation)</param>
		/// <remarks>Used by inheriting entity classes to enable 'inheritance' relationships</remarks>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			// Setting has no related entity properties, so every fieldName falls through and the
			// call does nothing.
			switch(fieldName)
			{
				default:
					break;
			}
		}
		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the related entity property to unset (or remove from, in case of a 1:n relation)</param>
		/// <remarks>Used by inheriting entity classes to enable 'inheritance' relationships</remarks>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				default:
					break;
			}
		}
		/// <summary>Gets a list of all entities, which are related to the current entity through an FK stored in the current entity, including optional entities (so entities in fields which can be NULL). This method is used when the current
		/// entity is about to be deleted, and the graph for all elements have to be processed before a delete can occur.</summary>
		/// <returns>ArrayList with all entities related to this entity</returns>
		/// <remarks>The elements in the list are subclasses of EntityBase</remarks>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			// A new empty list on each call. Delete and recursive save find nothing to process
			// before or after this entity.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn; 
		}
		/// <summary>Gets a list of all entities, which are related to the current entity through an FK stored in the related entities, with a cascading delete characteristic. This method is used when the current entity
		/// is about to be deleted, and the graph for all elements have to be processed before a delete can occur.</summary>
		/// <returns>ArrayList with all entities depending on this entity</returns>
		/// <remarks>The elements in the list are subclasses of EntityBase</remarks>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}
		/// <summary>Collects the member collections of this entity object, for recursive entity saves.</summary>
		/// <returns>ArrayList with member collections of this entity</returns>
		/// <remarks>returns an empty list if this entity has no members.</remarks>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}


		/// <summary>Creates an XmlNode which represents the current entity as self-contained xml document.</summary>
		/// <returns>Node with XML definition</returns>
		/// <remarks>Data is NOT taken from the persistent storage, but from the entity itself.</remarks>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			// The element name "SettingEntity" becomes the root of the produced XML.
			return base.ToXml("SettingEntity");
		}


		/// <summary>Gets the hashcode for this entity based on the PK values of the entity. Is used for comparing two entities.</summary> 
		/// <returns>hashcode</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Fetches the entity from the persistent storage using its PK value(s). When the fetch succeeds, all fields of the entity are overwritten with the values found in 
		/// the persistent storage. If the fetch fails (entity is not found) the entity is left untouched.</summary>
		/// <param name="rowID">PK value 0 for the Setting which data has to be fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			// On false, the fields are whatever the DAO left and IsNew is not changed. Check the
			// result before trusting any values.
			return Fetch(rowID);
		}

		/// <summary>Refetches this entity from the persistent storage. If the entity has changes, these changes are discarded</summary>
		/// <returns>true if succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// Reads RowID through its getter, so this throws ORMFieldIsNullException on an entity
			// whose RowID was never set. Pending in-memory changes are overwritten on success.
			return Fetch(RowID);
		}

		/// <summary>Unsets all related data of this setting object. The setting has no related entities.</summary> 
		/// <returns>True if Succeeded, False otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			return true;
		}

		/// <summary>Override of the EntityBase.Delete() method. Now takes parameter deleteRestriction so custom deletion queries can be added to the base SelfServicingAdapter delete action.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// UnsetRelatedEntities always returns true here, so the delete always goes on to the
			// DAO.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			// Runs in the entity's current transaction, if any, with the caller's extra predicate
			// added to the delete.
			bool toReturn = LORBEFEN.FactoryClasses.DAOFactory.CreateSettingDAO().DeleteSetting(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				// The base delete runs only after the row delete succeeded. Its own result is
				// ignored, and the DAO's result is returned.
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}
		/// <summary>Tests the original value of the field as passed through the parameter fieldIndex if it is null.</summary>
		/// <param name="fieldIndex">Index of field to test for null value</param>
		/// <returns>true if null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(SettingFieldIndex fieldIndex)
		{
			// The enum value is cast to a position in Fields, so SettingFieldIndex must stay in
			// the same order as the fields object built by EntityFieldsFactory.
			return ((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore)Fields[(int)fieldIndex]).IsNull;
		}

		/// <summary>Event relay method which is called when the RowID property value changed in any way</summary>
		protected virtual void OnRowIDChanged()
		{
			// Checked first because invoking an event with no subscribers would throw
			// NullReferenceException.
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Event relay method which is called when the Name property value changed in any way</summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged!=null)
			{
				NameChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Event relay method which is called when the Description property value changed in any way</summary>
		protected virtual void OnDescriptionChanged()
		{
			if(DescriptionChanged!=null)
			{
				DescriptionChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Event relay method which is called when the Value property value changed in any way</summary>
		protected virtual void OnValueChanged()
		{
			if(ValueChanged!=null)
			{
				ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Event relay method which is called when the Key property value changed in any way</summary>
		protected virtual void OnKeyChanged()
		{
			if(KeyChanged!=null)
			{
				KeyChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Event relay method which is called when the DataType property value changed in any way</summary>
		protected virtual void OnDataTypeChanged()
		{
			if(DataTypeChanged!=null)
			{
				DataTypeChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Relay function.</summary>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			// sender must implement IEntity. Anything else throws InvalidCastException here.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// Iterates over a copy, so SyncFKFields cannot disturb the enumeration of the live
			// sync table.
			ArrayList entitySyncInfoList = new ArrayList(GetEntitySyncInformation(entity).Values);
			for(int i=0;i<entitySyncInfoList.Count;i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS syncInfo = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)entitySyncInfoList[i];
				// Copies key values from the entity that supplies the data, which has just been
				// saved, into this entity's FK fields for that relation.
				SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}
		/// <summary>Performs the insert action of a new Entity to the persistent storage, through the DataAccessAdapter object passed.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			// Sends all current field values and the enlisted transaction, or null outside one.
			// The DAO's flag becomes the insert result.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateSettingDAO().AddSetting(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action of this Entity to the persistent storage, through the DataAccessAdapter object passed.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			// Update with no extra predicate, matched on the current fields.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateSettingDAO().UpdateSetting(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action of this Entity to the persistent storage, through the DataAccessAdapter object passed.</summary>
		/// <param name="updateRestriction">predicate expression which should be used for the update action.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			// The predicate narrows the update. If no row matches, the DAO's false result is
			// returned as is.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateSettingDAO().UpdateSetting(this.Fields, this.Transaction, updateRestriction);
		}
		/// <summary> Initializes the class members</summary>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Currently a no-op apart from the user code region. It is kept first so that user
			// code runs before Fields exists.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END	
			
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SettingEntity);

			// Marks the entity for insert on its first Save.
			this.IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;

			// Always a default validator here. Only the fetch constructors accept one from the
			// caller.
			this.Validator = new LORBEFEN.ValidatorClasses.SettingValidator();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty 2
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		private static void SetupCustomPropertyHashtables()
		{
			// Entity-level table, created empty.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable;
			fieldHashtable = new Hashtable();
			// One empty table per field. The names listed here must cover every property below.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Value", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Key", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DataType", fieldHashtable);
		}

		/// <summary> Initializes the class and fetches the data for the PK value specified.</summary>
		/// <param name="validator">The custom validator object for this SettingEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation which is to be used to construct PropertyDescriptor objects so the Property Management is Customizable</param>
		/// <param name="entityFactoryToUse">the entity factory to use for construction of related entities.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.SettingValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Runs before Fields is created, the same order as in InitClassEmpty.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END

			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SettingEntity);
			// Fields must exist before this call, because Fetch fills this.Fields in place.
			bool wasSuccesful = Fetch(rowID);
			// A missing row leaves the entity new, so a later Save inserts instead of updating.
			this.IsNew = !wasSuccesful;

			// Set after the fetch, so the validator plays no part in loading the row.
			this.Validator = validator;

			this.EntityFactoryToUse = entityFactoryToUse;
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch2
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> Initializes the Entity Collection's members.</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation which is to be used to construct PropertyDescriptor objects so the Property Management is Customizable</param>
		/// <param name="entityFactoryToUse">the entity factory to use for construction of related entities.</param>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers  
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> Fetch data from the persistent storage using the PK value(s). When the fetch succeeds, all fields of the entity are overwritten with the values found 
		/// in the persistent storage and IsNew is set to false.</summary>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Int32 rowID) 
		{
			// The DAO's return value is not used. Success is judged only from the fields' state
			// afterwards.
			LORBEFEN.FactoryClasses.DAOFactory.CreateSettingDAO().FetchSetting(this.Fields, this.Transaction, rowID);

			// __LLBLGENPRO_USER_CODE_REGION_START PostFetchCode
			// __LLBLGENPRO_USER_CODE_REGION_END
			bool fetchResult = false;
			// Any state other than Fetched, for example when no row matched, counts as failure and
			// leaves IsNew as it was.
			if(this.Fields.State==SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				// Entity fetched, Set new flag to false
				this.IsNew = false;
				// Success is reported only after IsNew was cleared, so callers see a consistent
				// state.
				fetchResult = true;
			}
			return fetchResult;
		}
		/// <summary>Gets the LLBLGenProEntityRelationFactoryClass instance which produces SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation instances for relationships in this data model. Is intended for Dynamic Queries.</summary>
		/// <returns>RelationCollection instance with all SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelations available for this entity</returns>
		public static LORBEFEN.RelationClasses.SettingRelations Relations { get { return new LORBEFEN.RelationClasses.SettingRelations(); } }
		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>For future use.</remarks>
		public static Hashtable CustomProperties {get { return _customProperties;}}
		/// <summary>Returns the custom properties for this instance. Can be overwritten to specify custom properties per instance</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType {get { return CustomProperties;}}
		/// <summary> The custom properties for the type of this entity instance.</summary>
		/// <remarks>For future use.</remarks>
		public static Hashtable FieldsCustomProperties {get {return _fieldsCustomProperties; }}
		/// <summary>Returns the custom properties for the fields of this instance. Can be overwritten to specify custom properties per instance</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType {get{ return FieldsCustomProperties;}}
		/// <summary>The RowID property of the Entity Setting<br/><br/></summary>
		/// <remarks>Mapped on  table field: "PreferenceKey"."RowID"<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0<br/>Table field behavior characteristics (is nullable, is readonly): , </remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				// A NULL column value has no Int32 form, so the getter throws instead of returning
				// 0.
				object fieldValue = GetCurrentFieldValue((int)SettingFieldIndex.RowID);
				if(fieldValue == null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				// This is an unboxing cast, so the stored object must be exactly Int32. Any other
				// boxed type throws InvalidCastException.
				return (System.Int32)fieldValue;
			}
			set	{
				// On a new entity every assignment goes through to SetNewFieldValue. Only on
				// fetched entities are equal values filtered out here.
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)SettingFieldIndex.RowID);
					object nval = value;
					if(current == null && nval == null) return;
					// Assigning the current value, for example 7 over 7, returns early. No event
					// fires and DbUtils.OnChange is not called.
					if(current != null && nval != null && ((int)nval==(int)current)) return;
				}
				// The entity's own event runs first, then the global DbUtils.OnChange
				// notification. Both run only when the value was stored.
				if(SetNewFieldValue((int)SettingFieldIndex.RowID, value)) { OnRowIDChanged(); LORBEFEN.HelperClasses.DbUtils.OnChange(); }
			}
		}
		/// <summary>The Name property of the Entity Setting<br/><br/></summary>
		/// <remarks>Mapped on  table field: "PreferenceKey"."Name"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 50<br/>Table field behavior characteristics (is nullable, is readonly): , </remarks>
		public virtual System.String Name
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)SettingFieldIndex.Name);
				// A NULL Name throws rather than returning null.
				if(fieldValue == null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
				return (System.String)fieldValue;
			}
			set	{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)SettingFieldIndex.Name);
					object nval = value;
					if(current == null && nval == null) return;
					// String == is ordinal and case-sensitive. "Alpha" over "Alpha" is skipped,
					// but "alpha" over "Alpha" counts as a change and raises NameChanged.
					if(current != null && nval != null && ((string)nval==(string)current)) return;
				}
				// The column allows 50 characters. This setter does no length check of its own.
				if(SetNewFieldValue((int)SettingFieldIndex.Name, value)) { OnNameChanged(); LORBEFEN.HelperClasses.DbUtils.OnChange(); }
			}
		}
		/// <summary>The Description property of the Entity Setting<br/><br/></summary>
		/// <remarks>Mapped on  table field: "PreferenceKey"."Description"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 50<br/>Table field behavior characteristics (is nullable, is readonly): , </remarks>
		public virtual System.String Description
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)SettingFieldIndex.Description);
				if(fieldValue == null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Description because it is set to NULL.");
				return (System.String)fieldValue;
			}
			set	{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)SettingFieldIndex.Description);
					object nval = value;
					if(current == null && nval == null) return;
					if(current != null && nval != null && ((string)nval==(string)current)) return;
				}
				if(SetNewFieldValue((int)SettingFieldIndex.Description, value)) { OnDescriptionChanged(); LORBEFEN.HelperClasses.DbUtils.OnChange(); }
			}
		}
		/// <summary>The Value property of the Entity Setting<br/><br/></summary>
		/// <remarks>Mapped on  table field: "PreferenceKey"."Value"<br/>Table field type characteristics (type, precision, scale, length): VARCHAR, 0, 0, 1000<br/>Table field behavior characteristics (is nullable, is readonly): , </remarks>
		public virtual System.String Value
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)SettingFieldIndex.Value);
				// Unlike the other text fields, this column is VARCHAR(1000), not NVARCHAR(50).
				if(fieldValue == null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Value because it is set to NULL.");
				return (System.String)fieldValue;
			}
			set	{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)SettingFieldIndex.Value);
					object nval = value;
					if(current == null && nval == null) return;
					// Comparing two nulls is handled on the line above, so this line only sees two
					// non-null strings.
					if(current != null && nval != null && ((string)nval==(string)current)) return;
				}
				if(SetNewFieldValue((int)SettingFieldIndex.Value, value)) { OnValueChanged(); LORBEFEN.HelperClasses.DbUtils.OnChange(); }
			}
		}
		/// <summary>The Key property of the Entity Setting<br/><br/></summary>
		/// <remarks>Mapped on  table field: "PreferenceKey"."Key"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 50<br/>Table field behavior characteristics (is nullable, is readonly): , </remarks>
		public virtual System.String Key
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)SettingFieldIndex.Key);
				if(fieldValue == null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Key because it is set to NULL.");
				return (System.String)fieldValue;
			}
			set	{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)SettingFieldIndex.Key);
					object nval = value;
					if(current == null && nval == null) return;
					if(current != null && nval != null && ((string)nval==(string)current)) return;
				}
				if(SetNewFieldValue((int)SettingFieldIndex.Key, value)) { OnKeyChanged(); LORBEFEN.HelperClasses.DbUtils.OnChange(); }
			}
		}
		/// <summary>The DataType property of the Entity Setting<br/><br/></summary>
		/// <remarks>Mapped on  table field: "PreferenceKey"."DataType"<br/>Table field type characteristics (type, precision, scale, length): TINYINT, 3, 0, 0<br/>Table field behavior characteristics (is nullable, is readonly): , </remarks>
		public virtual System.Byte DataType
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)SettingFieldIndex.DataType);
				if(fieldValue == null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for DataType because it is set to NULL.");
				// The column is TINYINT, so the value is unboxed as Byte (0 to 255). A boxed Int32
				// here would throw InvalidCastException.
				return (System.Byte)fieldValue;
			}
			set	{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)SettingFieldIndex.DataType);
					object nval = value;
					if(current == null && nval == null) return;
					// Compares as byte. Assigning 3 over 3 raises no DataTypeChanged.
					if(current != null && nval != null && ((byte)nval==(byte)current)) return;
				}
				if(SetNewFieldValue((int)SettingFieldIndex.DataType, value)) { OnDataTypeChanged(); LORBEFEN.HelperClasses.DbUtils.OnChange(); }
			}
		}

	}
}
