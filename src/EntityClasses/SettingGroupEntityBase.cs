using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Entity base class which represents the base class for the entity 'SettingGroup'.<br/><br/></summary>
	[Serializable]
	public abstract partial class SettingGroupEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable  // __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END
	{
		/// <summary>
		/// Built once by the static constructor and shared by every SettingGroup instance through
		/// CustomPropertiesOfType.
		/// </summary>
		private	static Hashtable	_customProperties;
		/// <summary>
		/// One inner table per field name. The names must match the properties below.
		/// </summary>
		private static Hashtable	_fieldsCustomProperties;

		/// <summary>
		/// The ...Changed events fire from the setters, and only when SetNewFieldValue accepted the
		/// value.
		/// </summary>
		public event EventHandler RowIDChanged;
		public event EventHandler NameChanged;
		public event EventHandler DescriptionChanged;
		public event EventHandler PrefixChanged;

		/// <summary>
		/// Any exception here makes the type unusable, raising TypeInitializationException on every
		/// later access.
		/// </summary>
		static SettingGroupEntityBase()
		{
			SetupCustomPropertyHashtables();
		}
		/// <summary>CTor</summary>
		public SettingGroupEntityBase()
		{
			// New, unfetched group. IsNew is true, so the first Save inserts.
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SettingGroupEntityFactory());
		}
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for SettingGroup which data should be fetched into this SettingGroup object</param>
		public SettingGroupEntityBase(System.Int32 rowID)
		{
			// The constructor itself queries the store. If the row is not found, the object stays
			// new instead of failing.
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.SettingGroupValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SettingGroupEntityFactory());
		}
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for SettingGroup which data should be fetched into this SettingGroup object</param>
		/// <param name="validator">The custom validator object for this SettingGroupEntity</param>
		public SettingGroupEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.SettingGroupValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SettingGroupEntityFactory());
		}
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for SettingGroup which data should be fetched into this SettingGroup object</param>
		/// <param name="validator">The custom validator object for this SettingGroupEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation which is to be used to construct PropertyDescriptor objects so the Property Management is Customizable.</param>
		/// <param name="entityFactoryToUse">the entity factory to use for construction of related entities.</param>
		public SettingGroupEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.SettingGroupValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// The validator is taken from the caller unchanged, even if it is null.
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation which is to be used to construct PropertyDescriptor objects so the Property Management is Customizable.</param>
		/// <param name="entityFactoryToUse">the entity factory to use for construction of related entities.</param>
		public SettingGroupEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Empty group with caller-supplied factories. The validator is still the default
			// SettingGroupValidator.
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">serialization info</param>
		/// <param name="context">context info</param> 
		protected SettingGroupEntityBase(SerializationInfo info, StreamingContext context):base(info, context)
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
			bool transactionCreated = false;
			LORBEFEN.HelperClasses.Transaction transaction=null;
			// Opens a transaction only for a recursive save that is not already inside one.
			// Otherwise the caller's transaction, or none, applies.
			if(recurse && !this.ParticipatesInTransaction)
			{
				// create transaction for this save operation. 
				transaction = new LORBEFEN.HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				// Enlisting sets this.Transaction, which the DAO calls below pass along.
				transaction.Add(this);
				transactionCreated = true;
			}
			
			try
			{
				// IsNew decides between InsertEntity and UpdateEntity.
				bool toReturn = base.Save(updateRestriction, recurse);
				
				// if transaction was created here, commit. 
				if(transactionCreated)
				{
					// A false return without an exception is rolled back.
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
					// Rolled back before rethrowing, and only when this method owns the
					// transaction.
					transaction.Rollback();
				}
				throw;
			}
			finally
			{
				if(transactionCreated)
				{
					// Disposed on every path once created here, so no transaction left open.
					transaction.Dispose();
				}
			}
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not need to be serialized as well.</summary> 
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Event subscribers are not carried over. Attach them again after deserializing.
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
			// SettingGroup has no related entity properties, so any fieldName is ignored.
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
			// A new empty list on each call. A delete therefore has no related entities to process
			// first.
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
			// The element name "SettingGroupEntity" is the root of the generated XML.
			return base.ToXml("SettingGroupEntity");
		}


		/// <summary>Gets the hashcode for this entity based on the PK values of the entity. Is used for comparing two entities.</summary> 
		/// <returns>hashcode</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Fetches the entity from the persistent storage using its PK value(s). When the fetch succeeds, all fields of the entity are overwritten with the values found in 
		/// the persistent storage. If the fetch fails (entity is not found) the entity is left untouched.</summary>
		/// <param name="rowID">PK value 0 for the SettingGroup which data has to be fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			// A false result leaves IsNew unchanged and the field values unspecified.
			return Fetch(rowID);
		}

		/// <summary>Refetches this entity from the persistent storage. If the entity has changes, these changes are discarded</summary>
		/// <returns>true if succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// Throws ORMFieldIsNullException if RowID was never set, and discards unsaved changes
			// on success.
			return Fetch(RowID);
		}

		/// <summary>Unsets all related data of this settinggroup object. The setting group has no related entities.</summary> 
		/// <returns>True if Succeeded, False otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			return true;
		}

		/// <summary>Override of the EntityBase.Delete() method. Now takes parameter deleteRestriction so custom deletion queries can be added to the base SelfServicingAdapter delete action.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// UnsetRelatedEntities always returns true here, so the DAO delete always runs.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			// Runs in the current transaction, if any, with the caller's predicate added.
			bool toReturn = LORBEFEN.FactoryClasses.DAOFactory.CreateSettingGroupDAO().DeleteSettingGroup(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				// The base delete follows only a successful row delete. The DAO's result is what
				// the caller receives.
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}
		/// <summary>Tests the original value of the field as passed through the parameter fieldIndex if it is null.</summary>
		/// <param name="fieldIndex">Index of field to test for null value</param>
		/// <returns>true if null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(SettingGroupFieldIndex fieldIndex)
		{
			// The enum is used as a positional index, so SettingGroupFieldIndex must match the
			// field layout from EntityFieldsFactory.
			return ((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore)Fields[(int)fieldIndex]).IsNull;
		}

		/// <summary>Event relay method which is called when the RowID property value changed in any way</summary>
		protected virtual void OnRowIDChanged()
		{
			// The null check avoids NullReferenceException when nobody has subscribed.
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
		/// <summary>Event relay method which is called when the Prefix property value changed in any way</summary>
		protected virtual void OnPrefixChanged()
		{
			if(PrefixChanged!=null)
			{
				PrefixChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Relay function.</summary>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			// Throws InvalidCastException if sender is not an IEntity.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// Iterating over a copy keeps the loop independent of changes SyncFKFields may make.
			ArrayList entitySyncInfoList = new ArrayList(GetEntitySyncInformation(entity).Values);
			for(int i=0;i<entitySyncInfoList.Count;i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS syncInfo = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)entitySyncInfoList[i];
				// Pulls key values from the just-saved supplying entity into this entity's FK
				// fields.
				SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}
		/// <summary>Performs the insert action of a new Entity to the persistent storage, through the DataAccessAdapter object passed.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			// Passes all fields and the enlisted transaction, which may be null, to the DAO. Its
			// flag is the result.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateSettingGroupDAO().AddSettingGroup(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action of this Entity to the persistent storage, through the DataAccessAdapter object passed.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateSettingGroupDAO().UpdateSettingGroup(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action of this Entity to the persistent storage, through the DataAccessAdapter object passed.</summary>
		/// <param name="updateRestriction">predicate expression which should be used for the update action.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			// If the predicate matches no row, false is returned unchanged.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateSettingGroupDAO().UpdateSettingGroup(this.Fields, this.Transaction, updateRestriction);
		}
		/// <summary> Initializes the class members</summary>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Runs before Fields exists, matching the order in InitClassFetch.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END	
			
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SettingGroupEntity);

			// New groups are inserted on their first Save.
			this.IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;

			// Always the default validator. Only the fetch constructors accept a custom one.
			this.Validator = new LORBEFEN.ValidatorClasses.SettingGroupValidator();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty 2
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable;
			fieldHashtable = new Hashtable();
			// Hashtable.Add rejects duplicate keys, so each field name appears once.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Prefix", fieldHashtable);
		}

		/// <summary> Initializes the class and fetches the data for the PK value specified.</summary>
		/// <param name="validator">The custom validator object for this SettingGroupEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation which is to be used to construct PropertyDescriptor objects so the Property Management is Customizable</param>
		/// <param name="entityFactoryToUse">the entity factory to use for construction of related entities.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.SettingGroupValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Must come before Fields is created, as in InitClassEmpty.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END

			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SettingGroupEntity);
			// Needs the Fields object from the previous line, which Fetch fills in place.
			bool wasSuccesful = Fetch(rowID);
			// A missing row keeps IsNew true, so a later Save inserts.
			this.IsNew = !wasSuccesful;

			// Assigned after loading, so the validator is not involved in the fetch.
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
			// The DAO's return value is ignored. The fields' state afterwards decides success.
			LORBEFEN.FactoryClasses.DAOFactory.CreateSettingGroupDAO().FetchSettingGroup(this.Fields, this.Transaction, rowID);

			// __LLBLGENPRO_USER_CODE_REGION_START PostFetchCode
			// __LLBLGENPRO_USER_CODE_REGION_END
			bool fetchResult = false;
			// Any state other than Fetched means no row was loaded, and IsNew is left as it was.
			if(this.Fields.State==SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				// Entity fetched, Set new flag to false
				this.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}
		/// <summary>Gets the LLBLGenProEntityRelationFactoryClass instance which produces SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation instances for relationships in this data model. Is intended for Dynamic Queries.</summary>
		/// <returns>RelationCollection instance with all SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelations available for this entity</returns>
		public static LORBEFEN.RelationClasses.SettingGroupRelations Relations { get { return new LORBEFEN.RelationClasses.SettingGroupRelations(); } }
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
		/// <summary>The RowID property of the Entity SettingGroup<br/><br/></summary>
		/// <remarks>Mapped on  table field: "PreferenceKeyGroup"."RowID"<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0<br/>Table field behavior characteristics (is nullable, is readonly): , </remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)SettingGroupFieldIndex.RowID);
				// A NULL RowID throws instead of returning 0.
				if(fieldValue == null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				// Unboxing requires an exact Int32. Another boxed type throws
				// InvalidCastException.
				return (System.Int32)fieldValue;
			}
			set	{
				// New entities skip the equality check, so every assignment reaches
				// SetNewFieldValue.
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)SettingGroupFieldIndex.RowID);
					object nval = value;
					if(current == null && nval == null) return;
					// Reassigning the same id to a fetched group returns early, with no event and
					// no DbUtils.OnChange.
					if(current != null && nval != null && ((int)nval==(int)current)) return;
				}
				// The entity's event fires before the global DbUtils.OnChange, and both only on an
				// accepted change.
				if(SetNewFieldValue((int)SettingGroupFieldIndex.RowID, value)) { OnRowIDChanged(); LORBEFEN.HelperClasses.DbUtils.OnChange(); }
			}
		}
		/// <summary>The Name property of the Entity SettingGroup<br/><br/></summary>
		/// <remarks>Mapped on  table field: "PreferenceKeyGroup"."Name"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 50<br/>Table field behavior characteristics (is nullable, is readonly): , </remarks>
		public virtual System.String Name
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)SettingGroupFieldIndex.Name);
				if(fieldValue == null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
				return (System.String)fieldValue;
			}
			set	{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)SettingGroupFieldIndex.Name);
					object nval = value;
					if(current == null && nval == null) return;
					// Ordinal, case-sensitive comparison. "Main" over "main" is a change and
					// raises NameChanged.
					if(current != null && nval != null && ((string)nval==(string)current)) return;
				}
				// Column limit is 50 characters. Nothing here enforces it.
				if(SetNewFieldValue((int)SettingGroupFieldIndex.Name, value)) { OnNameChanged(); LORBEFEN.HelperClasses.DbUtils.OnChange(); }
			}
		}
		/// <summary>The Description property of the Entity SettingGroup<br/><br/></summary>
		/// <remarks>Mapped on  table field: "PreferenceKeyGroup"."Description"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 50<br/>Table field behavior characteristics (is nullable, is readonly): , </remarks>
		public virtual System.String Description
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)SettingGroupFieldIndex.Description);
				if(fieldValue == null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Description because it is set to NULL.");
				return (System.String)fieldValue;
			}
			set	{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)SettingGroupFieldIndex.Description);
					object nval = value;
					if(current == null && nval == null) return;
					if(current != null && nval != null && ((string)nval==(string)current)) return;
				}
				if(SetNewFieldValue((int)SettingGroupFieldIndex.Description, value)) { OnDescriptionChanged(); LORBEFEN.HelperClasses.DbUtils.OnChange(); }
			}
		}
		/// <summary>The Prefix property of the Entity SettingGroup<br/><br/></summary>
		/// <remarks>Mapped on  table field: "PreferenceKeyGroup"."Prefix"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 50<br/>Table field behavior characteristics (is nullable, is readonly): , </remarks>
		public virtual System.String Prefix
		{
			get
			{
				object fieldValue = GetCurrentFieldValue((int)SettingGroupFieldIndex.Prefix);
				// A NULL Prefix throws ORMFieldIsNullException rather than returning null or an
				// empty string.
				if(fieldValue == null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Prefix because it is set to NULL.");
				return (System.String)fieldValue;
			}
			set	{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)SettingGroupFieldIndex.Prefix);
					object nval = value;
					if(current == null && nval == null) return;
					// Only two non-null strings reach this line. Two nulls returned on the line
					// above.
					if(current != null && nval != null && ((string)nval==(string)current)) return;
				}
				// PrefixChanged, then DbUtils.OnChange, only after SetNewFieldValue accepted the
				// value.
				if(SetNewFieldValue((int)SettingGroupFieldIndex.Prefix, value)) { OnPrefixChanged(); LORBEFEN.HelperClasses.DbUtils.OnChange(); }
			}
		}
	}
}
