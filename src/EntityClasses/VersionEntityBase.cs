using System;
using System.ComponentModel;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.Data;
using LORBEFEN.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN.HelperClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Entity base class which represents the base class for the entity 'Version'.<br/><br/></summary>
	[Serializable]
	public abstract class VersionEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable
	{
		private static Hashtable			_customProperties;
		private static Hashtable			_fieldsCustomProperties;
		/// <summary>Event which is raised when RowID is changed. </summary>
		public event EventHandler RowIDChanged;
		/// <summary>Event which is raised when DatabaseVersion is changed. </summary>
		public event EventHandler DatabaseVersionChanged;
		/// <summary>Event which is raised when ApplicationVersion is changed. </summary>
		public event EventHandler ApplicationVersionChanged;


		
		static VersionEntityBase()
		{
			// The static constructor fills both tables once per AppDomain, before any instance or
			// static property is used.
			SetupCustomPropertyHashtables();
		}


		/// <summary> CTor</summary>
		public VersionEntityBase():base()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new VersionEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Version which data should be fetched into this Version object</param>
		public VersionEntityBase(System.Int32 rowID)
		{
			// The fetch happens inside the constructor, so a database error while loading surfaces
			// as an exception from new.
			InitClassFetch(rowID, new VersionValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new VersionEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Version which data should be fetched into this Version object</param>
		/// <param name="validator">The custom validator object for this VersionEntity</param>
		public VersionEntityBase(System.Int32 rowID, VersionValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new VersionEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="rowID">PK value for Version which data should be fetched into this Version object</param>
		/// <param name="validator">The custom validator object for this VersionEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">Factory to use to create this entity</param>
		public VersionEntityBase(System.Int32 rowID, VersionValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">Factory to use to create this entity</param>
		public VersionEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}


		/// <summary>Protected Constructor for deserialization.</summary>
		protected VersionEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// All state is restored by the base deserialization constructor. Nothing of this class
			// is rebuilt here, so the change events have no subscribers after deserialization.
			return;
		}
		
		
		/// <summary>Reads the XML data into itself.</summary>
		/// <param name="node">The XmlNode to read from.</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
		}


		/// <summary>Saves the current in-memory state of this entity instance to persistent storage.</summary>
		/// <param name="updateRestriction">Predicate expression for the Save operation. If it evaluates to false, no action will be taken</param>
		/// <param name="recurse">Flag to control whether or not to save associated sub-graphs (i.e., related entities).</param>
		/// <returns>True if save succeeded or if concurrency predicate is not met, false otherwise</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool createdTransaction = false;
			Transaction transactionToUse=null;
					
			if(recurse)
			{
				// we have to add the entities to save recursively to a transaction object.
				// we use one if one is already available. If not, we create one.
				if(!this.ParticipatesInTransaction)
				{
					// The transaction is created here only when a recursive save is asked for and
					// this entity is not already enlisted in one. When the caller already owns a
					// transaction, this method neither commits, rolls back nor disposes it.
					transactionToUse = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
					// Enlisting this entity makes the base save run its inserts and updates, and
					// those of related entities, on this transaction's connection.
					transactionToUse.Add(this);
					// This flag alone decides whether this method owns the transaction and must
					// end it below.
					createdTransaction = true;
				}
			}

			try
			{
				// With recurse false, or with a caller-owned transaction, this call runs without
				// any transaction opened here.
				bool savedSuccessfully = base.Save(updateRestriction, recurse);
				if(createdTransaction)
				{
					// Commit happens only after the whole base save returns true. A false result, such
					// as an unmet update restriction, is rolled back and then returned as is.
					if(savedSuccessfully)
					{
						transactionToUse.Commit();
					}
					else
					{
						transactionToUse.Rollback();
					}
				}

				return savedSuccessfully;
			}
			catch
			{
				if(createdTransaction)
				{
					// Any exception undoes everything saved in this call before it is rethrown
					// unchanged. A caller-owned transaction is left for the caller to roll back.
					transactionToUse.Rollback();
				}
				throw;
			}
			finally
			{
				if(createdTransaction)
				{
					// Disposal runs on both the commit and the rollback path, but only for a
					// transaction created above.
					transactionToUse.Dispose();
				}
			}
		}

		/// <summary>Gets the data to serialize for this object</summary>
		/// <param name="info">The place to add serialization info to</param>
		/// <param name="context">The context in combination with the selector which is part of the base class.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// No fields of this class are added, because the base already serializes the entity's
			// field data.
			base.GetObjectData(info, context);
		}


		/// <summary>Does nothing, as this entity doesn't reference any other entity.</summary>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
		}

		/// <summary>Does nothing, as this entity doesn't reference any other entity.</summary>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
		}


		/// <summary>Gets a list of all entities this entity depends on, that is, all entities this entity references. This is a snapshot list, containing the
		/// referenced entities assigned to their respective fields. The fields are the fields in this entity which represent the FK's. </summary>
		/// <returns>listing all required entities the fields are assigned to for this Entity. If a field is mentioned twice, the last one will be used (overwritten).</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			// This entity has no foreign keys, so the list is always empty.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}


		/// <summary>Gets a list of all entities referencing this entity. This is a snapshot list, containing the
		/// referencing entities. If this entity has back-referencing self-referencing recursive relations these references are not returned.</summary>
		/// <returns>Entity Collection with reference to this Entity. Only1:N related entities are returned</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			// No entity references this one, so the list is always empty.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}


		/// <summary>Gets a list of all member entity collections, which are returned by properties in this entity class.</summary>
		/// <returns>ArrayList with member entity collections</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			// This entity exposes no entity collections, so the list is always empty.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}



		
		/// <summary>Converts the current instance to an XmlNode representation</summary>
		/// <returns>XmlNode containing the entity's data</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			// The name given here becomes the root element name of the produced XML.
			return base.ToXml("VersionEntity");
		}
						
		
		
		/// <summary>Returns the hashcode for this instance
		/// <br/><br/>"The general contract of the method 'Object.GetHashCode' is: 
		///     "When the method 'Equals(Object)' reports that two objects are equal, the
		///     method 'GetHashCode' returns the same integer value for each of the two
		///     objects."</summary>
		/// <returns>hashcode for this instance</returns>
		public override int GetHashCode()
		{
			// Hashing is left to the base so that it stays consistent with the base Equals.
			return base.GetHashCode();
		}


		/// <summary>Fetches the entity from the persistent storage using its PK. </summary>
		/// <param name="rowID">PK value.</param>
		/// <returns>True if Fetch succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>Refetches the Entity using its PK value. The PK value is extracted from this object. Any additional actions in derived classes are also performed</summary>
		/// <returns>True if succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// RowID throws ORMFieldIsNullException when the key field is null, so refetching a new
			// entity whose key was never set fails instead of fetching.
			return Fetch(this.RowID);
		}

		/// <summary>
		/// Unsets all related entity references, so all related entities will be removed from this entity (set to null). This also includes the entity this
		/// entity has a reference to (example: Order.Customer and this causes the FK of Order, e.g. CustomerID to be set to null.
		/// </summary>
		public bool UnsetRelatedEntities()
		{
			return true;
		}
		
		
		/// <summary>Deletes the entity from the persistent storage using its PK value if it is known that this entity has dependents in the persistent storage which will cause an integrity constraint violation when this entity would be deleted. This method unsets
		/// first all relations to the dependent entities after that the entity is deleted.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// UnsetRelatedEntities always returns true here, because this entity has no relations,
			// so the delete always goes ahead.
			if (!UnsetRelatedEntities())
				return false;
			// The row is deleted through the DAO first, in this entity's current transaction, if
			// any.
			bool toReturn = DAOFactory.CreateVersionDAO().DeleteVersion(this.Fields, this.Transaction, deleteRestriction);
			// The base delete runs only after the DAO reports success, so a failed or restricted
			// delete leaves this object's state untouched.
			if (toReturn) base.Delete(deleteRestriction);	// remove PK from Object Store
			return toReturn;
		}

		/// <summary>Test if the value for the field with the fieldIndex parameter and the original value of that field, is NULL. This means whether the original field value was NULL or unknown in case of a new Entity or after a refetch. </summary>
		/// <param name="fieldIndex">Index of the field to test if that field's original value is NULL</param>
		/// <returns>True if the field's original value is NULL, false otherwise or if the parameter was out of range.</returns>
		public bool TestOriginalFieldValueForNull(VersionFieldIndex fieldIndex)
		{
			// The cast maps the enum straight to a position in Fields. An out-of-range index goes
			// to the Fields indexer unchecked.
			return (this.Fields[(int)fieldIndex].IsNull);
		}
		
		#region Custom Property Hashtable Setup
		/// <summary> Initializes all hashtables</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// _customProperties stays empty; only the per-field table receives entries.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable customproperties;
			// RowID
			customproperties = new Hashtable();
			// Each field name maps to its own empty table. Hashtable.Add throws on a duplicate
			// key, so every field name may appear only once.
			_fieldsCustomProperties.Add("RowID", customproperties);
			// DatabaseVersion
			customproperties = new Hashtable();
			_fieldsCustomProperties.Add("DatabaseVersion", customproperties);
			// ApplicationVersion
			customproperties = new Hashtable();
			_fieldsCustomProperties.Add("ApplicationVersion", customproperties);
		}
		#endregion

		#region Custom Event handlers
		/// <summary> Called when [row ID changed].</summary>
		protected virtual void OnRowIDChanged()
		{
			// Checking for null first avoids a NullReferenceException when there are no
			// subscribers.
			if(this.RowIDChanged!=null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Called when [database version changed].</summary>
		protected virtual void OnDatabaseVersionChanged()
		{
			if(this.DatabaseVersionChanged!=null)
			{
				DatabaseVersionChanged(this, new EventArgs());
			}
		}

		/// <summary> Called when [application version changed].</summary>
		protected virtual void OnApplicationVersionChanged()
		{
			if(this.ApplicationVersionChanged!=null)
			{
				ApplicationVersionChanged(this, new EventArgs());
			}
		}
		/// <summary> Called after entity is saved</summary>
		protected virtual void OnEntityAfterSave(System.Object sender, System.EventArgs e)
		{
			
			// Syncs the FK fields with the sync information of the saved entity, so related FK fields
			// can be refreshed.
			IEntity entityToBeSaved = (IEntity)sender;			
			// The sync information is copied into a list before the loop, so the loop does not
			// enumerate the base collection while syncing FK fields.
			ArrayList keysAdded = new ArrayList(base.GetEntitySyncInformation(entityToBeSaved).Values);
			for(int i=0;i<keysAdded.Count;i++)
			{
				EntitySyncInfoSS itemWithSyncInfoItems = (EntitySyncInfoSS)keysAdded[i];
				// Each relation copies key values from the entity that supplied them into this
				// entity's FK fields.
				base.SyncFKFields(itemWithSyncInfoItems.Relation, itemWithSyncInfoItems.DataSupplyingEntity);
			}
		}
		#endregion

		/// <summary> Performs the insert action of a new Entity to the persistent storage using the specified DAO. </summary>
		/// <returns>true if insert succeeded</returns>
		protected override bool InsertEntity()
		{
			// The insert runs in this entity's current transaction when it takes part in one.
			return DAOFactory.CreateVersionDAO().AddVersion(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update action on an existing Entity to the persistent storage using the specified DAO. </summary>
		/// <returns>true if update succeeded or concurrency predicate resulted in zero affected rows</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateVersionDAO().UpdateVersion(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update action on an existing Entity to the persistent storage using the specified DAO, using the predicate expression specified, for an optimistic concurrency check. </summary>
		/// <param name="updateRestriction">Predicate expression used for optimistic concurrency check</param>
		/// <returns>true if update succeeded or concurrency predicate resulted in zero affected rows</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			// The restriction is passed through for the optimistic concurrency check; zero
			// affected rows is not reported as an error.
			return DAOFactory.CreateVersionDAO().UpdateVersion(this.Fields, this.Transaction, updateRestriction);
		}


		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">Factory to use to create this entity</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			
			// A fresh fields object for VersionEntity is created, so no values carry over from
			// elsewhere.
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.VersionEntity);
			// A new entity is inserted, not updated, on its first save.
			this.IsNew=true;
			this.EntityFactoryToUse = entityFactoryToUse;
			
			// validator
			this.Validator = new LORBEFEN.ValidatorClasses.VersionValidator();
			
		}							
				
		/// <summary>Initializes the class for loading an existing Entity using its PK.</summary>
		/// <param name="rowID">Primary key value</param>
		/// <param name="validator">Validator instance</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">Factory to use to create this entity</param>
		private void InitClassFetch(System.Int32 rowID, VersionValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.VersionEntity);
			
			// attempt fetch. If not succeeded, initialize with empty data.
			bool wasSuccesful = Fetch(rowID);
			// A key that matches no row yields a new entity with empty fields, so later saves
			// insert instead of update. Callers must check IsNew to tell whether the row existed.
			this.IsNew=!wasSuccesful;
			
			this.Validator = validator;
			
			this.EntityFactoryToUse = entityFactoryToUse;
		}
		
		/// <summary>Initializes the member collections and supported functions.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">Factory to use to create this entity</param>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
		}

		/// <summary> Fetches the entity from the persistent storage using its PK value. Fetch behavior is determined by the IEntityFactory
		/// object for this entity.</summary>
		/// <param name="rowID">PK value of Version which data should be fetched into this Version object</param>
		/// <returns>True if Fetch was successful, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			LORBEFEN.FactoryClasses.DAOFactory.CreateVersionDAO().FetchVersion(this.Fields, this.Transaction, rowID);

			bool fetchResult = false;
						
			// Success is read from the field state the DAO leaves behind, not from any value
			// returned by FetchVersion. A missing row leaves the state other than Fetched, so the
			// result is false.
			if (this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				// IsNew is cleared only on success. A failed fetch does not set IsNew back to
				// true; InitClassFetch does that itself.
				this.IsNew = false;
				fetchResult = true;
			}

			return fetchResult;
		}


		/// <summary>Gets the relations supported by this entity.</summary>
		public static new VersionRelations Relations
		{
			// Each access returns a new VersionRelations instance.
			get	{ return new VersionRelations(); }
		}



		/// <summary>Returns the custom properties of this entity type. </summary>
		public static System.Collections.Hashtable CustomProperties
		{
			get	{ return _customProperties; }
		}

		/// <summary>Returns the custom properties of this entity type. </summary>
		[Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			// This reads the static table through VersionEntity, so every instance shares the same
			// table.
			get { return VersionEntity.CustomProperties;}
		}
		
		/// <summary>Returns the custom properties per field of this entity type. </summary>
		public static System.Collections.Hashtable FieldsCustomProperties
		{
			get	{ return _fieldsCustomProperties; }
		}

		/// <summary>Returns the custom properties per field of this entity type. </summary>
		[Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			get { return VersionEntity.FieldsCustomProperties;}
		}			

		/// <summary>The RowID property of the Entity Version<br/><br/></summary>
		/// <remarks>Primary key: yes</remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				// The getter throws instead of returning a default. Call
				// TestOriginalFieldValueForNull first when the field may be null, for example on a
				// new entity.
				object value = GetCurrentFieldValue((int)VersionFieldIndex.RowID);
				if (value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)value;						
			}
			set
			{	
				// The unchanged-value check applies only to fetched entities. On a new entity
				// every assignment, even of the current value, reaches SetNewFieldValue.
				if(!IsNew)
				{
					object original = GetCurrentFieldValue((int)VersionFieldIndex.RowID);
					object newVal = value;
					if(original == null && newVal == null)
					{
						return;
					}
					else if((original!=null) && (newVal != null) && ((System.Int32)newVal == (System.Int32)original))
					{
						return;
					}
				}
				// The change event and DbUtils.OnChange fire only when SetNewFieldValue reports
				// that the field value was accepted and changed.
				if(SetNewFieldValue((int)VersionFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					// The entity's own event is raised before the global change notification, so
					// subscribers to RowIDChanged see the new value first.
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The DatabaseVersion property of the Entity Version<br/><br/></summary>
		public virtual System.String DatabaseVersion
		{
			get
			{
				// A null DatabaseVersion throws instead of returning null or an empty string.
				object value = GetCurrentFieldValue((int)VersionFieldIndex.DatabaseVersion);
				if (value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for DatabaseVersion because it is set to NULL.");
				}
				return (System.String)value;						
			}
			set
			{	
				if(!IsNew)
				{
					object original = GetCurrentFieldValue((int)VersionFieldIndex.DatabaseVersion);
					object newVal = value;
					if(original == null && newVal == null)
					{
						return;
					}
					else if((original!=null) && (newVal != null) && ((System.String)newVal == (System.String)original))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)VersionFieldIndex.DatabaseVersion, value))
				{
					OnDatabaseVersionChanged();
					// Same order as the other setters: the per-field event first, then the global
					// notification.
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The ApplicationVersion property of the Entity Version<br/><br/></summary>
		public virtual System.String ApplicationVersion
		{
			get
			{
				// A null ApplicationVersion throws instead of returning null or an empty string.
				object value = GetCurrentFieldValue((int)VersionFieldIndex.ApplicationVersion);
				if (value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ApplicationVersion because it is set to NULL.");
				}
				return (System.String)value;						
			}
			set
			{	
				if(!IsNew)
				{
					object original = GetCurrentFieldValue((int)VersionFieldIndex.ApplicationVersion);
					object newVal = value;
					if(original == null && newVal == null)
					{
						return;
					}
					else if((original!=null) && (newVal != null) && ((System.String)newVal == (System.String)original))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)VersionFieldIndex.ApplicationVersion, value))
				{
					OnApplicationVersionChanged();
					DbUtils.OnChange();
				}
			}
		}
	}
}
