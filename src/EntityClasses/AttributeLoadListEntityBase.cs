using System;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Base class for the AttributeLoadListEntity class which represents the entity 'AttributeLoadList'.<br/><br/>
	/// 	</summary>
	[Serializable]
	public abstract class AttributeLoadListEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		#region Events

		/// <summary> Fires when the RowID property value changes. </summary>
		public event System.EventHandler RowIDChanged;
		/// <summary> Fires when the GroupID property value changes. </summary>
		public event System.EventHandler GroupIDChanged;
		/// <summary> Fires when the TableName property value changes. </summary>
		public event System.EventHandler TableNameChanged;
		/// <summary> Fires when the LoadType property value changes. </summary>
		public event System.EventHandler LoadTypeChanged;
		#endregion

		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;

		#region Class Constructor
		
		/// <summary>
		/// The static constructor runs once per type, before first use. That guarantees both
		/// hashtables exist before any static property reads them.
		/// </summary>
		static AttributeLoadListEntityBase()
		{
			SetupCustomPropertyHashtables();		
		}
		
		#endregion

		
		/// <summary> CTor.<br/><br/></summary>
		public AttributeLoadListEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.AttributeLoadListEntityFactory());
		}


		/// <summary> CTOR</summary>
		/// <param name="rowID">PK value for AttributeLoadList which data should be fetched into this AttributeLoadList object</param>
		public AttributeLoadListEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.AttributeLoadListValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.AttributeLoadListEntityFactory());
		}
		
		/// <summary> CTOR</summary>
		/// <param name="rowID">PK value for AttributeLoadList which data should be fetched into this AttributeLoadList object</param>
		/// <param name="validator">The custom validator object for this AttributeLoadListEntity</param>
		public AttributeLoadListEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.AttributeLoadListValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.AttributeLoadListEntityFactory());
		}
		

		/// <summary> CTOR</summary>
		/// <param name="rowID">PK value for AttributeLoadList which data should be fetched into this AttributeLoadList object</param>
		/// <param name="validator">The <i>IValidator</i> object for this AttributeLoadListEntity which should be used.</param>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory implementation to use when resolving property names to metadata objects</param>
		/// <param name="entityFactoryToUse">Specific Factory object to use for creating the related entity objects mapped on this entity.</param>
		public AttributeLoadListEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.AttributeLoadListValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
			

		/// <summary>Initializes a new instance of the <see cref="AttributeLoadListEntityBase"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory implementation to use when resolving property names to metadata objects</param>
		/// <param name="entityFactoryToUse">Specific Factory object to use for creating the related entity objects mapped on this entity.</param>
		public AttributeLoadListEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary>Protected constructor which is mainly meant as a constructor for deserialization purposes.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		protected AttributeLoadListEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}


		/// <summary>Reads the data from the specified XML node and fills the field with the read data.</summary>
		/// <param name="node">XML node</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
		}

		/// <summary>Saves the entity elements to the persistent storage.</summary>
		/// <param name="updateRestriction">predicate expression used in the filter in the update query which updates the existing row in the persistent storage.
		/// Usefull for optimistic concurrency control (when a field is used in an optimistic concurrency predicate).</param>
		/// <param name="recurse">If true, it will look into the object graph of this object and perform the save action also on all directly referenced sub-objects in the graph</param>
		/// <returns>true if successful, false otherwise</returns>
		/// <remarks>In case of an exception, the transaction gets rolled back or the exception is rethrown if the entity save was part of an outer transaction. When the methods returns the exception
		/// is already handled.</remarks>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool toReturn = false;
			LORBEFEN.HelperClasses.Transaction topLevelTransaction = null;
			// Save opens a transaction only when the save recurses and the entity is not already
			// enlisted in one. When an outer transaction exists, the outer owner commits, rolls
			// back and disposes it.
			if(recurse && !this.ParticipatesInTransaction)
			{
				// The transaction uses ReadCommitted isolation. Adding this entity to it before
				// the base save means the whole recursive graph is written inside that one
				// transaction.
				topLevelTransaction = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				topLevelTransaction.Add(this);
				// toReturn records that this call owns the transaction. It is not the method's
				// result, which comes from base.Save, and it guards the commit, the rollback and
				// the dispose below.
				toReturn = true;
			}
			try
			{
				bool successful = base.Save(updateRestriction, recurse);
				if(toReturn)
				{
					// Commit runs only after base.Save returns true without throwing. A false
					// result is rolled back.
					if(successful)
					{
						topLevelTransaction.Commit();
					}
					else
					{
						topLevelTransaction.Rollback();
					}
				}
				return successful;
			}
			catch
			{
				if(toReturn)
				{
					// On any exception the owned transaction is rolled back before the exception
					// is rethrown unchanged. An outer transaction is left for its owner to handle.
					topLevelTransaction.Rollback();
				}
				throw;
			}
			finally
			{
				// The dispose sits in finally, so it also runs on the rethrow path. It runs only
				// for a transaction created in this method.
				if(toReturn)
				{
					// Only dispose of a top-level transaction i.e. transactions we create in our code
					topLevelTransaction.Dispose();
				}
			}
		}


		/// <summary> Function used by serialization when the EntityHierarchyType is GraphUsingGetObjectData. For internal use only. Use ISerializable.GetObjectData() for external use of this functionality</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity's property</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
		}
	
		/// <summary>Unsets the related entity property. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity's property</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
		}
		

		/// <summary>Gets a list with all the dependend relations for this entity.</summary>
		/// <returns>An <see cref="System.Collections.ArrayList">ArrayList</see> with relations which are depending on this entity (so the opposite of dependent). Element type: <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation">IEntityRelation</see>.</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			// This entity has no mapped relations, so every call returns a new empty list that
			// callers may modify freely.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Gets a list with all the dependent relations for this entity.</summary>
		/// <returns>An <see cref="System.Collections.ArrayList">ArrayList</see> with relations which are depenended on this entity, so the opposite of depending relations. Element type: <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation">IEntityRelation</see>.</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			// Returns a new empty list on every call, because this entity has no relations it
			// depends on.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Gets an arraylist with all the IEntityCollection member references.</summary>
		/// <returns>An <see cref="System.Collections.ArrayList">ArrayList</see> with references to collections. Element type: <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection">IEntityCollection</see>.</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			// Returns a new empty list on every call, because this entity holds no member
			// collections.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rowID">PK value for AttributeLoadList which data should be fetched into this AttributeLoadList object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>Refetches the entity from the persistent storage. Refetch is used to re-load an Entity which is marked "Out-of-sync", due to a save action.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Refetch loads by the current RowID value. If RowID is NULL, the getter throws before
			// any database call is made.
			return Fetch(this.RowID);
		}

		/// <summary>Unsets the related entities of this entity before a delete.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			return true;
		}

		/// <summary>Deletes the entity from the persistent storage.</summary>
		/// <param name="deleteRestriction">Predicate expression used in the filter of the delete query.</param>
		/// <returns>true if Delete succeeded, false otherwise</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// UnsetRelatedEntities always returns true for this entity, so this early return is
			// never taken as the code stands.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			// The delete runs in the entity's current transaction, if it has one, and applies
			// deleteRestriction as an extra filter.
			bool toReturn = LORBEFEN.FactoryClasses.DAOFactory.CreateAttributeLoadListDAO().DeleteAttributeLoadList(this.Fields, this.Transaction, deleteRestriction);
			// The base delete runs only after the DAO reports that the row was deleted. A false
			// result leaves the entity's state untouched.
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary>Returns true if the field with the specified index is NULL.</summary>
		/// <param name="fieldIndex">Index of the field to test</param>
		/// <returns>true if the field is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(AttributeLoadListFieldIndex fieldIndex)
		{
			// The field is read through IEntityFieldCore to get its IsNull flag, using the enum
			// value as the index.
			return ((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore)this.Fields[(int)fieldIndex]).IsNull;
		}

		/// <summary>Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			// The null check avoids a NullReferenceException when no handler is subscribed. Each
			// raise passes a new EventArgs.
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Raises the GroupIDChanged event.</summary>
		protected virtual void OnGroupIDChanged()
		{
			// Raises GroupIDChanged only when at least one handler is subscribed.
			if(GroupIDChanged != null)
			{
				GroupIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Raises the TableNameChanged event.</summary>
		protected virtual void OnTableNameChanged()
		{
			// Raises TableNameChanged only when at least one handler is subscribed.
			if(TableNameChanged != null)
			{
				TableNameChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Raises the LoadTypeChanged event.</summary>
		protected virtual void OnLoadTypeChanged()
		{
			// Raises LoadTypeChanged only when at least one handler is subscribed.
			if(LoadTypeChanged != null)
			{
				LoadTypeChanged(this, new System.EventArgs());
			}
		}
		#region Custom Property Hashtable Setup

		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// These tables are static and shared by every instance of the type. A change made
			// through one instance is seen by all of them.
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();

			System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			// Each field gets its own empty hashtable, so adding a property to one field does not
			// affect the others. Hashtable.Add throws on a duplicate key, so each field name may
			// appear only once.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("GroupID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("TableName", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("LoadType", fieldHashtable);
		}
		#endregion

		#region Class Initialization

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use</param>
		/// <param name="entityFactoryToUse">Entity factory to use</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// Fields are created before IsNew is set, so the flag applies to the new field set.
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.AttributeLoadListEntity);
			this.IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;
			// This path always creates a fresh validator. The constructors that take no validator
			// argument therefore never share one between entities.
			this.Validator = new LORBEFEN.ValidatorClasses.AttributeLoadListValidator();
		}

		/// <summary>Initializes the class and fetches the data of the entity with the primary key specified.</summary>
		/// <param name="rowID">PK value for AttributeLoadList which data should be fetched into this AttributeLoadList object</param>
		/// <param name="validator">The validator object for this AttributeLoadListEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use</param>
		/// <param name="entityFactoryToUse">Entity factory to use</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.AttributeLoadListValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.AttributeLoadListEntity);
			// Fields must already be created before Fetch runs, because the DAO fills this.Fields
			// in place.
			bool wasSuccesful = Fetch(rowID);
			// If the key is not found, the entity stays new with empty fields. A later Save would
			// then insert a row instead of updating one. Callers can check IsNew to tell the two
			// cases apart.
			this.IsNew = !wasSuccesful;
			// The validator and entity factory are assigned only after the fetch, so neither is in
			// place while the fetch runs.
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the class members.</summary>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
		}

		/// <summary>Fetches the entity from the persistent storage.</summary>
		/// <param name="rowID">PK value for AttributeLoadList which data should be fetched into this AttributeLoadList object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			LORBEFEN.FactoryClasses.DAOFactory.CreateAttributeLoadListDAO().FetchAttributeLoadList(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			// Success is read from the field state, not from the DAO call's result. If no row
			// matches rowID, the state does not become Fetched, the method returns false, and
			// IsNew keeps its previous value.
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				this.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}
		#endregion
		#region Custom DAO save/update/delete hooks code

		/// <summary>Called within a transaction just after the insert/save/update of this entity was successfully completed</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			// Synchronize all relation data with foreign key fields which represent the relation, on this entity.
			System.Collections.ArrayList relations = new System.Collections.ArrayList(this.GetEntitySyncInformation(((SD.LLBLGen.Pro.ORMSupportClasses.IEntity)(sender))).Values);
			// The sync-info values are copied into an ArrayList before the loop. SyncFKFields then
			// runs once per relation the sender supplied data for.
			for(int i = 0;i < relations.Count;i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS entitySyncInfo = ((SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)(relations[i]));
				this.SyncFKFields(entitySyncInfo.Relation, entitySyncInfo.DataSupplyingEntity);
			}
		}
		#endregion
		#region DAO Save/Update/Delete methods code

		/// <summary>Inserts the_ current entity in the persistent data store. Is used by the Save() method. May not be used to direct call this method as it doesn't resolve all details with regards to
		/// transaction usage.</summary>
		/// <returns>true if Insert succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			// The insert runs in the entity's current transaction, or without one when Transaction
			// is null.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateAttributeLoadListDAO().AddAttributeLoadList(this.Fields, this.Transaction);
		}
	
		/// <summary>Updates the current entity in the persistent data store. Is used by the Save() method. May not be used to direct call this method as it doesn't resolve all details with regards to
		/// transaction usage. Uses the SaveUsingUpdateRestriction() alternative method if the updateRestriction is specified.</summary>
		/// <returns>true if the update succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateAttributeLoadListDAO().UpdateAttributeLoadList(this.Fields, this.Transaction);
		}

		/// <summary>Updates the current entity in the persistent data store using an update restriction. May not be used to direct call this method as it doesn't resolve all details with regards to
		/// transaction usage.</summary>
		/// <param name="updateRestriction">Predicate expression used in the filter of the update query which updates the existing row in the persistent storage.</param>
		/// <returns>true if the udpate succeeded, false otherwise</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			// The update applies updateRestriction as an extra filter, which is the basis for
			// optimistic concurrency checks.
			return LORBEFEN.FactoryClasses.DAOFactory.CreateAttributeLoadListDAO().UpdateAttributeLoadList(this.Fields, this.Transaction, updateRestriction);
		}
		#endregion
		#region Deprecated methods

		/// <summary>
		/// DEPRECATED. Converts this object to XML format
		/// </summary>
		/// <returns>An XmlNode object containing this object in XML format</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			// The literal gives the XML element name used for this entity.
			return base.ToXml("AttributeLoadListEntity");
		}
		#endregion

		/// <summary>
		/// Calculates a Hashcode for this object, representing a bit pattern over the members.
		/// </summary>
		/// <returns>An integer (suitable for bitpattern-like usage)>Hashcode for this object</returns>
		public override int GetHashCode()
		{
			// The hash code is delegated unchanged to the base class.
			return base.GetHashCode();
		}
		#region Class Property Declarations

		/// <summary>
		/// Returns the relations object which contain the relations of this entity with other entities.
		/// </summary>
		public static LORBEFEN.RelationClasses.AttributeLoadListRelations Relations
		{
			// Each read builds a new relations object. Cache it in a local variable when it is
			// used repeatedly.
			get	{ return new LORBEFEN.RelationClasses.AttributeLoadListRelations(); }
		}
			

		/// <summary>Gets a hashtable with custom properties for this entity's type. Can be used by Dev's in code generation templates</summary>
		public static System.Collections.Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Gets a hashtable with custom properties for the fields of this entity's type. Can be used by Dev's in code generation templates</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			// This instance property returns the same static table as CustomProperties.
			get { return AttributeLoadListEntityBase.CustomProperties;}
		}

		/// <summary>Gets a hashtable with custom properties for the fields of this entity. Can be used by Dev's in code generation templates</summary>
		public static System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets a hashtable with custom properties for the fields of this entity's type. Can be used by Dev's in code generation templates</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			// This instance property returns the same static table as FieldsCustomProperties.
			get { return AttributeLoadListEntityBase.FieldsCustomProperties;}
		}

		/// <summary>A unique identifer for an attribute load list</summary>
		/// <remarks>Mapped on  table field: "AttributeLoadList"."RowID".<br/>Table field type characteristics (type, precision, scale, length): Integer, 10, 0, 0.</remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)AttributeLoadListFieldIndex.RowID);
				// A NULL field throws instead of returning 0. On a new entity whose RowID was
				// never set, this getter throws.
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set		
			{
				// For a fetched entity, assigning the value it already holds is a no-op: no event
				// fires and OnChange is not called. A new entity always passes the value to
				// SetNewFieldValue, even if it is unchanged.
				if(!IsNew && System.Object.Equals(GetCurrentFieldValue((int)AttributeLoadListFieldIndex.RowID), value))
				{
					return;
				}
				// The change event and DbUtils.OnChange run only when SetNewFieldValue reports
				// that the field was actually set. The event fires first, then OnChange.
				if(SetNewFieldValue((int)AttributeLoadListFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The GroupID property of the Entity AttributeLoadList<br/><br/></summary>
		/// <remarks>Mapped on  table field: "AttributeLoadList"."GroupID".<br/>Table field type characteristics (type, precision, scale, length): Integer, 10, 0, 0.</remarks>
		public virtual System.Int32 GroupID
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)AttributeLoadListFieldIndex.GroupID);
				// A NULL GroupID throws rather than returning 0, because an Int32 cannot hold
				// NULL.
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for GroupID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set		
			{
				// Same rule as RowID: on an existing entity an equal value is skipped without
				// raising GroupIDChanged.
				if(!IsNew && System.Object.Equals(GetCurrentFieldValue((int)AttributeLoadListFieldIndex.GroupID), value))
				{
					return;
				}
				if(SetNewFieldValue((int)AttributeLoadListFieldIndex.GroupID, value))
				{
					OnGroupIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The TableName property of the Entity AttributeLoadList<br/><br/></summary>
		/// <remarks>Mapped on  table field: "AttributeLoadList"."TableName".<br/>Table field type characteristics (type, precision, scale, length): NChar, 0, 0, 128.</remarks>
		public virtual System.String TableName
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)AttributeLoadListFieldIndex.TableName);
				// A NULL TableName throws rather than returning null, so callers never see a null
				// string from this getter.
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for TableName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set		
			{
				// Object.Equals compares strings by value. Reassigning identical text to a fetched
				// entity therefore raises no event.
				if(!IsNew && System.Object.Equals(GetCurrentFieldValue((int)AttributeLoadListFieldIndex.TableName), value))
				{
					return;
				}
				if(SetNewFieldValue((int)AttributeLoadListFieldIndex.TableName, value))
				{
					OnTableNameChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The LoadType property of the Entity AttributeLoadList<br/><br/></summary>
		/// <remarks>Mapped on  table field: "AttributeLoadList"."LoadType".<br/>Table field type characteristics (type, precision, scale, length): PrimitiveInteger, 0, 0, 0.</remarks>
		public virtual System.Int32 LoadType
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)AttributeLoadListFieldIndex.LoadType);
				// A NULL LoadType throws rather than returning 0, because an Int32 cannot hold
				// NULL.
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for LoadType because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set		
			{
				// Same rule as RowID: on an existing entity an equal value is skipped without
				// raising LoadTypeChanged.
				if(!IsNew && System.Object.Equals(GetCurrentFieldValue((int)AttributeLoadListFieldIndex.LoadType), value))
				{
					return;
				}
				if(SetNewFieldValue((int)AttributeLoadListFieldIndex.LoadType, value))
				{
					OnLoadTypeChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		#endregion
	}
}
