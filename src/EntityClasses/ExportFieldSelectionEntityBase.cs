using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.ValidatorClasses;
using System.Collections;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Base class for the ExportFieldSelectionEntity class. This is an abstract class and should not be instantiated. To create a new object of type 'ExportFieldSelection'
	///  use the ExportFieldSelectionEntity class
	/// </summary>
	[Serializable]
	public abstract class ExportFieldSelectionEntityBase : EntityBase, ISerializable
	{
		public event EventHandler RowIDChanged;
		
		public event EventHandler MappingIDChanged;
		
		public event EventHandler FieldNameChanged;
		

		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static ExportFieldSelectionEntityBase()
		{
			// These tables are static, so every instance of every subtype shares them. They are
			// built once, before first use.
			SetupCustomPropertyHashtables();
		}
		/// <summary> CTor</summary>
		public ExportFieldSelectionEntityBase()
		{
			// Creates an empty, new entity with the default validator and no fetch.
			InitClassEmpty(new PropertyDescriptorFactory(), new ExportFieldSelectionEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ExportFieldSelection which data should be fetched into this ExportFieldSelection object</param>
		public ExportFieldSelectionEntityBase(System.Int32 rowID)
		{
			// Fetches at construction time. A key that is not found leaves a new, empty entity
			// rather than throwing.
			InitClassFetch(rowID, new ExportFieldSelectionValidator(), new PropertyDescriptorFactory(), new ExportFieldSelectionEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ExportFieldSelection which data should be fetched into this ExportFieldSelection object</param>
		/// <param name="validator">The custom validator object for this ExportFieldSelectionEntity</param>
		public ExportFieldSelectionEntityBase(System.Int32 rowID, ExportFieldSelectionValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new ExportFieldSelectionEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ExportFieldSelection which data should be fetched into this ExportFieldSelection object</param>
		/// <param name="validator">The custom validator object for this ExportFieldSelectionEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Factory used to create PropertyDescriptor objects, which contain descriptive information about the entity's properties. Use the factory to inject a custom PropertyDescriptor factory and bypass the built-in factory.</param>
		/// <param name="entityFactoryToUse">Factory used to create entity instances.</param>
		public ExportFieldSelectionEntityBase(System.Int32 rowID, ExportFieldSelectionValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <remarks>Added for Adapter .NET</remarks>
		public ExportFieldSelectionEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> Private Constructor for deserialization</summary>
		protected ExportFieldSelectionEntityBase(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}

		/// <summary>Reads and sets the values of all non-transient instance fields from the xml data</summary>
		/// <param name="node">node with xml data to read the values from</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
		}

		/// <summary> Saves the current in-memory entity to the database. If the entity is new, a new row will be added to the database when this method
		/// is called. Otherwise, the existing row will be updated.  The implementation of Save() depends on the inheritor, and should
		/// use the Save(IPredicate updateRestriction) method.</summary>
		/// <param name="updateRestriction">Filter predicate to limit the rows affected by a 'update' operation, only used when an update action is going to be performed.</param>
		/// <param name="recurse">Flag which is used for saving dirty fields of contained entities</param>
		/// <returns>true if save succeeded, false otherwise</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool entityIsBeingSaved = false; 
			LORBEFEN.HelperClasses.Transaction contBlock = null;
			
			if (recurse && !ParticipatesInTransaction)
			{
				// Only a recursive save that is not already inside a caller's transaction gets its
				// own ReadCommitted transaction. This entity is added to it so that the base save
				// runs inside it.
				contBlock = new LORBEFEN.HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				contBlock.Add(this);
				entityIsBeingSaved = true;
			}
			try
			{
				// Any exception from the base save goes to the catch block, which rolls back the
				// transaction opened here before rethrowing.
				bool successfulSave = base.Save(updateRestriction, recurse);
				if(entityIsBeingSaved)
				{
					// Commit happens only when this method created the transaction. A transaction
					// supplied by the caller is left for the caller to commit or roll back.
					if(successfulSave)
					{
						contBlock.Commit();
					}
					else
					{
						contBlock.Rollback();
					}
				}
				return successfulSave;
			}
			catch
			{
				if(entityIsBeingSaved)
				{
					// Rollback applies only to the transaction created above. The exception is
					// then rethrown unchanged, so callers see the original failure.
					contBlock.Rollback();
				}
				throw;
			}
			finally
			{
				if(entityIsBeingSaved)
				{
					// Disposal runs whether the save succeeded or threw, but only for the
					// transaction this method owns.
					contBlock.Dispose();
					contBlock = null;
				}
			}
		}

		/// <summary>Populates the serialization info with the data of this entity.</summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. This entity has no related entities.</summary>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
		}

		/// <summary>Unsets the related entity property. This entity has no related entities.</summary>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
		}

		/// <summary>Gets a list of all entities this entity depends on.</summary>
		public override ArrayList GetDependingRelatedEntities()
		{
			return new ArrayList();
		}

		/// <summary>Gets a list of all entities which depend on this entity.</summary>
		public override ArrayList GetDependentRelatedEntities()
		{
			return new ArrayList();
		}

		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		public override ArrayList GetMemberEntityCollections()
		{
			return new ArrayList();
		}
		
		/// <summary>Gets the data of this entity formatted as an XML string. This method is obsolete, use WriteXml instead.</summary>
		/// <returns>The data of this entity formatted as an XML string</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The root element name written by the obsolete ToXml is fixed here.
			return ToXml("ExportFieldSelectionEntity");
		}

		/// <summary> Gets the hashcode for this object. </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}


		/// <summary>Fetches the entity data from the persistent storage using the passed in rowID. When the fetch succeeds the entity will be in sync
		/// with the persistent storage again. If the fetch succeeded and the entity was New, the entity
		/// will no longer be New.</summary>
		/// <param name="rowID">the PK value to use to fetch this ExportFieldSelection</param>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>Fetches the entity data from the persistent storage using its PK value(s).</summary>
		/// <returns>True if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(RowID);
		}

		/// <summary>Unsets all members of type EntityBase</summary>
		public bool UnsetRelatedEntities()
		{
			return true;
		}

		/// <summary> Deletes the current ExportFieldSelection from the persistent storage.</summary>
		/// <param name="deleteRestriction">Filter predicate to limit the rows affected by the delete action.</param>
		/// <returns>True if Delete succeeded, false otherwise</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// UnsetRelatedEntities always returns true here, because this entity has no related
			// entities.
			if (!UnsetRelatedEntities())
			{
				return false;
			}
			
			// The row is removed through the DAO within this entity's current transaction, if any,
			// and limited by deleteRestriction.
			bool success =  LORBEFEN.FactoryClasses.DAOFactory.CreateExportFieldSelectionDAO().DeleteExportFieldSelection(this.Fields, this.Transaction, deleteRestriction);
			if(success)
			{
				// The base delete runs only after the DAO reports success. A failed delete
				// therefore leaves the in-memory state unchanged and returns false.
				base.Delete(deleteRestriction);
			}
			return success;
		}
		
					

		/// <summary> Tests the original value of a field to see if its value is equal to NULL</summary>
		/// <param name="fieldIndex">Index of the field to test if its original value is NULL</param>
		/// <returns>true if original field value is Null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(ExportFieldSelectionFieldIndex fieldIndex)
		{
			// The test reads IsNull on the field object at this index.
			return (this.Fields[(int)fieldIndex].IsNull);
		}
		
		/// <summary>Called when a property is changed and the RowID field's value changes.</summary>
		protected virtual void OnRowIDChanged()
		{
			// Null check: raising the event with no subscribers would throw a
			// NullReferenceException.
			if(RowIDChanged != null)
			{ 
				RowIDChanged(this, new EventArgs());
			}
		}
		
		/// <summary>Called when a property is changed and the MappingID field's value changes.</summary>
		protected virtual void OnMappingIDChanged()
		{
			// Null check, as for RowIDChanged.
			if(MappingIDChanged != null)
			{ 
				MappingIDChanged(this, new EventArgs());
			}
		}
		
		/// <summary>Called when a property is changed and the FieldName field's value changes.</summary>
		protected virtual void OnFieldNameChanged()
		{
			// Null check, as for RowIDChanged.
			if(FieldNameChanged != null)
			{ 
				FieldNameChanged(this, new EventArgs());
			}
		}
		

		/// <summary>
		/// Handles the event 'After save'
		/// </summary>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			IEntity entity = (IEntity)sender;
			// The sync information is copied into a new list before the loop, so SyncFKFields
			// works over a fixed snapshot.
			ArrayList entitySyncInfoObjects = new ArrayList(GetEntitySyncInformation(entity).Values);
			for(int i = 0; i < entitySyncInfoObjects.Count; i++)
			{
				EntitySyncInfoSS infoObject = (EntitySyncInfoSS)entitySyncInfoObjects[i];
				// Foreign key fields are copied from each entity that supplies data, once that
				// entity has been saved.
				this.SyncFKFields(infoObject.Relation, infoObject.DataSupplyingEntity);

			}
		}


		
		/// <summary> Performs the insert action of a new Entity of type 'ExportFieldSelection'. This method should be called directly after the Entity
		/// is constructed, directly after it's Transaction property is set to a valid transaction object.</summary>
		/// <returns>True if the insert succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			// Inserts use this entity's current Transaction. Outside a transaction the DAO decides
			// how the connection is used.
			return DAOFactory.CreateExportFieldSelectionDAO().AddExportFieldSelection(this.Fields, this.Transaction);
		}
		
		/// <summary> Performs the update action on an Entity of type 'ExportFieldSelection'.</summary>
		/// <returns>True if the Update succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateExportFieldSelectionDAO().UpdateExportFieldSelection(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update action on an Entity of type 'ExportFieldSelection', limited by the update restriction passed in.</summary>
		/// <param name="updateRestriction">Update restriction predicate. If null or pointing to an empty collection, no predicate is used.</param>
		/// <returns>True if the Update succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			// The restriction limits which rows the update may touch. According to the remarks,
			// null means no restriction.
			return DAOFactory.CreateExportFieldSelectionDAO().UpdateExportFieldSelection(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// Initialize the EntityFields Factory and add it to this entity
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExportFieldSelectionEntity);

			// This object is new
			this.IsNew = true;
			
			// Set the EntityFactoryToUse for this entity.
			EntityFactoryToUse = entityFactoryToUse;

			// Validator creation
			this.Validator = new LORBEFEN.ValidatorClasses.ExportFieldSelectionValidator();
		}

		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			
			Hashtable fieldHashtable;
			
			fieldHashtable = new Hashtable();
			// Each key must match a field name exactly. Add throws if the same name is registered
			// twice.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);

			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("MappingID", fieldHashtable);

			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("FieldName", fieldHashtable);
		}
		
		/// <summary>Initializes the class and fetches the entity with the PK value passed in.</summary>
		/// <param name="validator">The validator object for this ExportFieldSelectionEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Factory used to create PropertyDescriptor objects, which contain descriptive information about the entity's properties. Use the factory to inject a custom PropertyDescriptor factory and bypass the built-in factory.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassFetch(System.Int32 rowID, ExportFieldSelectionValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// Initialize the EntityFields Factory and add it to this entity
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExportFieldSelectionEntity);

			// Fetch
			bool wasSuccesful = Fetch(rowID);
			
			// New or not
			this.IsNew = !wasSuccesful;
	
			// Validator set 
			this.Validator = validator;

			// Set the EntityFactoryToUse for this entity.
			EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the Class members</summary>
		/// <param name="propertyDescriptorFactoryToUse">Factory used to create PropertyDescriptor objects, which contain descriptive information about the entity's properties. Use the factory to inject a custom PropertyDescriptor factory and bypass the built-in factory.</param>
		/// <param name="entityFactoryToUse">The entity factory to use. Can be a factory which is specific for a subtype of this entity</param>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
		}

		/// <summary> Fetches the entity data from the persistent storage using the passed in rowID. When the fetch succeeds the entity will be in sync
		/// with the persistent storage again. If the fetch succeeded and the entity was New, the entity
		/// will no longer be New.</summary>
		/// <param name="rowID">the PK value to use to fetch this ExportFieldSelection</param>
		private bool Fetch(System.Int32 rowID)
		{
			LORBEFEN.FactoryClasses.DAOFactory.CreateExportFieldSelectionDAO().FetchExportFieldSelection(this.Fields, this.Transaction, rowID);
			bool threwException = false;
			// The result depends on the field set's state after the DAO call. It is true only when
			// that state is Fetched, and only then is IsNew cleared.
			if(this.Fields.State == EntityState.Fetched)
			{
				// this is a succesful fetch, set IsNew to false
				this.IsNew=false;
				threwException = true;
			}

			// done, return true if this object was succesfully loaded or false if it's not.
			return threwException;
		}


		#region Class Property Declarations

		/// <summary>Returns the Relations collection available for this Entity</summary>
		public static new ExportFieldSelectionRelations Relations
		{
			// Each read returns a new relations object. Holding on to one instance avoids repeated
			// allocation.
			get	{ return new ExportFieldSelectionRelations();	}
		}

		/// <summary>Returns the hashtable with custom properties for this instance. These are custom properties for this Entity only</summary>
		public static new Hashtable CustomProperties
		{
			get {return _customProperties;}
		}
		
		/// <summary>Returns the hashtable with custom properties for the fields for this instance. These are custom properties for the fields for this Entity only</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			// Returns the same static table for all instances. A change through one instance is
			// visible through every other.
			get { return CustomProperties;}
		}

		/// <summary>Returns the hashtable with custom field properties for this instance.</summary>
		public static new Hashtable FieldsCustomProperties
		{
			get{ return _fieldsCustomProperties;}
		}

		/// <summary>Returns the hashtable with custom field properties for the fields for this instance.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			// Also static and shared, and keyed by field name, as set up in
			// SetupCustomPropertyHashtables.
			get { return FieldsCustomProperties;}
		}
		
		/// <summary> The RowID property of the Entity ExportFieldSelection<br/><br/></summary>
		/// <summary>Primary key field.</summary>
		public virtual System.Int32 RowID
		{
			get { 
					// Reading a field that holds NULL throws ORMFieldIsNullException rather than
					// returning a default of 0.
					if(base.GetCurrentFieldValue((int)ExportFieldSelectionFieldIndex.RowID) == null)
					{
						throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
					}
					else
					{ 
						return (System.Int32)base.GetCurrentFieldValue((int)ExportFieldSelectionFieldIndex.RowID);
					}
				}
			set	
				{ 
					// For an entity that is not new, assigning the current value returns early, so
					// no change event is raised. A new entity always goes through
					// SetNewFieldValue.
					if(!IsNew)
					{
						object currentValue = base.GetCurrentFieldValue((int)ExportFieldSelectionFieldIndex.RowID);
						if(currentValue != null && (System.Int32)currentValue == value)
						{
							return;
						}
					}
					// The changed event and DbUtils.OnChange fire only when SetNewFieldValue
					// reports that the value was accepted, and the event fires first.
					if(base.SetNewFieldValue((int)ExportFieldSelectionFieldIndex.RowID, value))
					{ 
						OnRowIDChanged();
						LORBEFEN.HelperClasses.DbUtils.OnChange();
					}
				}
		}

		/// <summary> The MappingID property of the Entity ExportFieldSelection<br/><br/></summary>
		public virtual System.Int32 MappingID
		{
			get { 
					// As with RowID, a NULL MappingID throws instead of returning 0.
					if(base.GetCurrentFieldValue((int)ExportFieldSelectionFieldIndex.MappingID) == null)
					{
						throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for MappingID because it is set to NULL.");
					}
					else
					{ 
						return (System.Int32)base.GetCurrentFieldValue((int)ExportFieldSelectionFieldIndex.MappingID);
					}
				}
			set	
				{ 
					// Same rule as RowID: an unchanged value on a stored entity skips the set and
					// the events.
					if(!IsNew)
					{
						object currentValue = base.GetCurrentFieldValue((int)ExportFieldSelectionFieldIndex.MappingID);
						if(currentValue != null && (System.Int32)currentValue == value)
						{
							return;
						}
					}
					// Events fire only when the field set accepts the new value.
					if(base.SetNewFieldValue((int)ExportFieldSelectionFieldIndex.MappingID, value))
					{ 
						OnMappingIDChanged();
						LORBEFEN.HelperClasses.DbUtils.OnChange();
					}
				}
		}

		/// <summary> The FieldName property of the Entity ExportFieldSelection<br/><br/></summary>
		public virtual System.String FieldName
		{
			get { 
					// A NULL FieldName throws rather than returning null. Callers must check with
					// TestOriginalFieldValueForNull first.
					if(base.GetCurrentFieldValue((int)ExportFieldSelectionFieldIndex.FieldName) == null)
					{
						throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for FieldName because it is set to NULL.");
					}
					else
					{ 
						return (System.String)base.GetCurrentFieldValue((int)ExportFieldSelectionFieldIndex.FieldName);
					}
				}
			set	
				{ 
					// For a stored entity, a null assigned over a null, or an equal string,
					// returns early without raising events.
					if(!IsNew)
					{
						object currentValue = base.GetCurrentFieldValue((int)ExportFieldSelectionFieldIndex.FieldName);
						if(currentValue == null && value == null)
						{
							return;
						}
						// String equality here compares contents, not references, so "A" assigned
						// over an existing "A" is treated as unchanged.
						if(currentValue != null && value != null && value == (System.String)currentValue)
						{
							return;
						}
					}
					// Events fire only when the field set accepts the new value.
					if(base.SetNewFieldValue((int)ExportFieldSelectionFieldIndex.FieldName, value))
					{ 
						OnFieldNameChanged();
						LORBEFEN.HelperClasses.DbUtils.OnChange();
					}
				}
		}

		#endregion
	}
}
