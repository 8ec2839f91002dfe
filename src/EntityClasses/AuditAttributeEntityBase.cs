namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the AuditAttributeEntity class.</summary>
	[System.Serializable]
	public abstract class AuditAttributeEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		private AuditConsolidateEntity _auditConsolidate;
		private bool _alwaysFetchAuditConsolidate, _alreadyFetchedAuditConsolidate;
		private static System.Collections.Hashtable _customProperties;
		private static System.Collections.Hashtable _fieldsCustomProperties;


		#region Custom Property Hashtable Setup
        /// <summary> Initializes the hashtables for the entity type and entity field custom properties.</summary>
		static AuditAttributeEntityBase()
		{
			// The hashtables are built once per type and shared by every instance through
			// CustomPropertiesOfType and FieldsCustomPropertiesOfType.
			SetupCustomPropertyHashtables();
		}
		
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties.</summary>
        private static void SetupCustomPropertyHashtables()
        {
            _customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();
			System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			// Each field name gets its own empty table. Adding the same name twice would throw
			// from Hashtable.Add.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("AuditID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Key", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("AttributeName", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("OldValue", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("NewValue", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("FailedInd", fieldHashtable);
		}
		#endregion
		

		#region Class Property Declarations
		/// <summary> Gets the Hashtable with custom properties for this EntityType</summary>
		public static System.Collections.Hashtable CustomProperties {get { return _customProperties;}}

		/// <summary> Gets the Hashtable with custom properties for the Entity fields. The returned Hashtable contains per fieldname a Hashtable instance.</summary>
		public static System.Collections.Hashtable FieldsCustomProperties { get { return _fieldsCustomProperties;}}

		/// <summary> The RowID property of the Entity AuditAttribute<br/><br/></summary>
		public virtual System.Int32 RowID
		{
			get
			{
				// A NULL field throws rather than returning a default. Use
				// TestOriginalFieldValueForNull to test for NULL before reading.
				object valueToReturn = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.RowID);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				// For an entity that already exists, setting the same value is a no-op, so no
				// event is raised and the field is not marked changed. A new entity always goes
				// through SetNewFieldValue.
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.RowID);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null && (System.Int32)newValue == (System.Int32)currentValue)
					{
						return;
					}
				}
				// The change event and DbUtils.OnChange fire only when SetNewFieldValue reports
				// that the value was accepted.
				if(base.SetNewFieldValue((int)AuditAttributeFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The AuditID property of the Entity AuditAttribute<br/><br/></summary>
		public virtual System.Int32 AuditID
		{
			get
			{
				// Callers such as GetSingleAuditConsolidate catch this exception to handle a NULL
				// foreign key.
				object valueToReturn = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.AuditID);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for AuditID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.AuditID);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null && (System.Int32)newValue == (System.Int32)currentValue)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)AuditAttributeFieldIndex.AuditID, value))
				{
					OnAuditIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Key property of the Entity AuditAttribute<br/><br/></summary>
		public virtual System.String Key
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.Key);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Key because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.Key);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null && (System.String)newValue == (System.String)currentValue)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)AuditAttributeFieldIndex.Key, value))
				{
					OnKeyChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The AttributeName property of the Entity AuditAttribute<br/><br/></summary>
		public virtual System.String AttributeName
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.AttributeName);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for AttributeName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.AttributeName);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null && (System.String)newValue == (System.String)currentValue)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)AuditAttributeFieldIndex.AttributeName, value))
				{
					OnAttributeNameChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The OldValue property of the Entity AuditAttribute<br/><br/></summary>
		public virtual System.String OldValue
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.OldValue);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for OldValue because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.OldValue);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null && (System.String)newValue == (System.String)currentValue)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)AuditAttributeFieldIndex.OldValue, value))
				{
					OnOldValueChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The NewValue property of the Entity AuditAttribute<br/><br/></summary>
		public virtual System.String NewValue
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.NewValue);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for NewValue because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.NewValue);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null && (System.String)newValue == (System.String)currentValue)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)AuditAttributeFieldIndex.NewValue, value))
				{
					OnNewValueChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The FailedInd property of the Entity AuditAttribute<br/><br/></summary>
		public virtual System.Boolean FailedInd
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.FailedInd);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for FailedInd because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditAttributeFieldIndex.FailedInd);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null && (System.Boolean)newValue == (System.Boolean)currentValue)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)AuditAttributeFieldIndex.FailedInd, value))
				{
					OnFailedIndChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets / sets related entity of type 'AuditConsolidateEntity' in the role of 'AuditConsolidate'.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual AuditConsolidateEntity AuditConsolidate
		{
			get	{ return GetSingleAuditConsolidate(false); }
			set
			{
				// During deserialization the link is set directly, without calling into the
				// related entity, because that entity may not be fully restored yet.
				if(base.IsDeserializing)
				{
					SetupSyncAuditConsolidate(value);				
				}
				else
				{
					// Setting null only asks the current related entity to drop this one. The
					// member is cleared when that entity calls back through UnsetRelatedEntity.
					if(value==null)
					{
						if(_auditConsolidate != null)
						{
							_auditConsolidate.UnsetRelatedEntity(this, "AuditAttribute");
						}
					}
					else
					{
						// The related entity calls back into SetRelatedEntity, which ends in
						// SetupSyncAuditConsolidate. The link is therefore stored by that callback
						// and not by this setter.
						value.SetRelatedEntity(this, "AuditAttribute");
					}
				}
			}
		}
  
		/// <summary> Gets / sets a value indicating whether the AuditConsolidate property is always refetched. The refetch indicator only considered when the 'AlreadyFetched' Property is set to true, otherwise a fetch will always occur.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchAuditConsolidate
		{
			get	{ return _alwaysFetchAuditConsolidate; }
			set { _alwaysFetchAuditConsolidate = value; }
		}

		/// <summary> Returns the RelationCollection for the relations this Entity is involved in.</summary>
		public static LORBEFEN.RelationClasses.AuditAttributeRelations Relations { get { return new LORBEFEN.RelationClasses.AuditAttributeRelations(); } }
		#endregion


		#region Custom Properties
		/// <summary> Gets the custom properties hashtable for this entity instance.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType {get {return CustomProperties;}}

		/// <summary> Gets the custom properties hashtable for the fields of this entity instance.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType {get {return FieldsCustomProperties;}}
		#endregion


		#region Events
		/// <summary> Represents the method that will handle the RowIDChanged event raised when the RowID property value changed.</summary>
		public event System.EventHandler RowIDChanged;

		/// <summary> Represents the method that will handle the AuditIDChanged event raised when the AuditID property value changed.</summary>
		public event System.EventHandler AuditIDChanged;

		/// <summary> Represents the method that will handle the KeyChanged event raised when the Key property value changed.</summary>
		public event System.EventHandler KeyChanged;

		/// <summary> Represents the method that will handle the AttributeNameChanged event raised when the AttributeName property value changed.</summary>
		public event System.EventHandler AttributeNameChanged;

		/// <summary> Represents the method that will handle the OldValueChanged event raised when the OldValue property value changed.</summary>
		public event System.EventHandler OldValueChanged;

		/// <summary> Represents the method that will handle the NewValueChanged event raised when the NewValue property value changed.</summary>
		public event System.EventHandler NewValueChanged;

		/// <summary> Represents the method that will handle the FailedIndChanged event raised when the FailedInd property value changed.</summary>
		public event System.EventHandler FailedIndChanged;

		/// <summary>Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary>Raises the AuditIDChanged event.</summary>
		protected virtual void OnAuditIDChanged()
		{
			if(AuditIDChanged != null)
			{
				AuditIDChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary>Raises the KeyChanged event.</summary>
		protected virtual void OnKeyChanged()
		{
			if(KeyChanged != null)
			{
				KeyChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary>Raises the AttributeNameChanged event.</summary>
		protected virtual void OnAttributeNameChanged()
		{
			if(AttributeNameChanged != null)
			{
				AttributeNameChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary>Raises the OldValueChanged event.</summary>
		protected virtual void OnOldValueChanged()
		{
			if(OldValueChanged != null)
			{
				OldValueChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary>Raises the NewValueChanged event.</summary>
		protected virtual void OnNewValueChanged()
		{
			if(NewValueChanged != null)
			{
				NewValueChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary>Raises the FailedIndChanged event.</summary>
		protected virtual void OnFailedIndChanged()
		{
			if(FailedIndChanged != null)
			{
				FailedIndChanged(this, new System.EventArgs());
			}
		}
		#endregion


		#region Constructors
		/// <summary>CTor</summary>
		public AuditAttributeEntityBase() :base()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.AuditAttributeEntityFactory());
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for AuditAttribute which data should be fetched into this AuditAttribute object</param>
		public AuditAttributeEntityBase(System.Int32 rowID):this(rowID, new LORBEFEN.ValidatorClasses.AuditAttributeValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.AuditAttributeEntityFactory())
		{
		}
			
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for AuditAttribute which data should be fetched into this AuditAttribute object</param>
		/// <param name="validator">The custom validator object for this AuditAttributeEntity</param>
		public AuditAttributeEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.AuditAttributeValidator validator) : this(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.AuditAttributeEntityFactory())
		{
		}
	
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for AuditAttribute which data should be fetched into this AuditAttribute object</param>
		/// <param name="validator">The custom validator object for this AuditAttributeEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory object used for Inter-object communication</param>
		/// <param name="entityFactoryToUse">Entity Factory to use. For resolving factory during deserialization</param>
		public AuditAttributeEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.AuditAttributeValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		

		/// <summary>CTor for deserialization</summary>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory object used for Inter-object communication</param>
		/// <param name="entityFactoryToUse">Entity Factory to use. For resolving factory during deserialization</param>
		public AuditAttributeEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
				

		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		/// <remarks>Used by objects which make use of .NET remoting.</remarks>
		protected AuditAttributeEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// The related entity is restored from the stream together with this one. Its AfterSave
			// hook is rewired here because event subscriptions are not carried across
			// serialization.
			_auditConsolidate = (AuditConsolidateEntity)info.GetValue("_auditConsolidate", typeof(AuditConsolidateEntity));
			if (_auditConsolidate!=null)
			{
				_auditConsolidate.AfterSave += new System.EventHandler(OnEntityAfterSave);
			}

			// Both fetch flags are restored, so a deserialized entity does not trigger a lazy
			// fetch it did not need before.
			_alwaysFetchAuditConsolidate = info.GetBoolean("_alwaysFetchAuditConsolidate");
			_alreadyFetchedAuditConsolidate = info.GetBoolean("_alreadyFetchedAuditConsolidate");
		}

		#endregion

		/// <summary>Reads the entity data from the XmlNode passed.</summary>
		/// <param name="node">XmlNode to read the data from.</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// After an XML read, the relation counts as fetched only when a related entity came
			// with the XML. Otherwise the first read of AuditConsolidate fetches it.
			_alreadyFetchedAuditConsolidate = (_auditConsolidate!=null);
		}
						

		/// <summary> Saves the entity and its sub-branch to persistent storage if it is dirty or new and transacted, otherwise it will do nothing.</summary>
		/// <param name="updateRestriction">User-defined restriction to limit the scope of the update action to a single branch of recursively dependent entities.</param>
		/// <param name="recurse">Flag to specify whether or not to persist the subbranch of objects that are referenced by the current object. True indicates to persist the sub-branch, false indicates that only the object itself should be persisted.</param>
		/// <returns>true if the save operation succeeded, false otherwise</returns>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool success = false;
			LORBEFEN.HelperClasses.Transaction toDispose = null;
			// A private transaction is opened only for a recursive save that is not already inside
			// a transaction. In that case success is true and means "this method owns toDispose";
			// it does not mean the save succeeded.
			if(recurse && !this.ParticipatesInTransaction)
			{
				// start a transaction for the entity which doesn't participate in any transaction
				toDispose = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				toDispose.Add((SD.LLBLGen.Pro.ORMSupportClasses.ITransactionalElement)this);
				// save the hierarchy:
				success = true;
			}
				try
				{
					// A non-recursive save, or one inside a caller's transaction, runs without a
					// local transaction. The caller then commits or rolls back.
					bool parentCallSuccess = base.Save(updateRestriction, recurse);
					if(success)
					{
						// The owned transaction is committed only after the whole branch has been
						// saved. If the base save throws, the catch rolls back every element added
						// to it.
						if(parentCallSuccess)
						{
							toDispose.Commit();
						}
						else
						{
							toDispose.Rollback();
						}
					}
					// ok, return 
					return parentCallSuccess;
				}
				catch
				{
					if(success) toDispose.Rollback();
					// The exception is rethrown after the rollback, so callers see the original
					// failure and no false result is returned.
					throw;
				}
				finally
				{
					// The transaction is disposed on every path, including the commit and rollback
					// paths.
					if(toDispose != null)
					{
						toDispose.Dispose();
					}
				}
		}
			
						
		/// <summary>Sets a relatedEntity found at this entitie's branch of the object tree, depending on the fieldName passed. </summary>
		/// <param name="relatedEntity">Related entity to set</param>
		/// <param name="fieldName">Name of the field mapped onto the relation the relatedEntity should be related to</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				// Any field name other than "AuditConsolidate" is ignored without error.
				case "AuditConsolidate":
					SetupSyncAuditConsolidate(relatedEntity);
					break;
				default:
					break;
			}
		}
			
						
		/// <summary>Unsets the related entity, if it is found. If this entity doesn't contain the entity, the request is ignored. Unsetting is done using the fieldname.</summary>
		/// <param name="relatedEntity">Entity to unset</param>
		/// <param name="fieldName">Name of the field on which the property descriptor is located for the field mapped onto the relation.</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "AuditConsolidate":
					// False is passed because the related entity started this unset, so calling it
					// back would repeat the request.
					DesetupSyncAuditConsolidate(false);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a list of all entities this entity depends upon. </summary>
		/// <returns>ArrayList with the entities this entity depends upon.</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}
		
		/// <summary>Gets a list of all entities stored as a member variable in this entity which should be persisted directly after this entity. </summary>
		/// <returns>ArrayList with entities stored in member variables of this entity which should be persisted directly after this entity.</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();

			// The related entity is returned here, so a recursive save persists it as part of this
			// entity's branch.
			if(_auditConsolidate!=null)
			{
				toReturn.Add(_auditConsolidate);
			}
			return toReturn;
		}
		
		/// <summary>Gets a list of all entity collections stored as a member variable in this entity. </summary>
		/// <returns>ArrayList with the entity collections stored in member variables of this entity.</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Gets the XML representation of this entity.</summary>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml() { return ToXml("AuditAttributeEntity"); }

		/// <summary> Returns the hash code for this entity.</summary>
		/// <returns>The hash code of the entity.</returns>
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary> Fetches in the AuditAttribute using the PK values passed as parameters. If the entity doesn't exist, the entity will not be changed. </summary>
		/// <param name="rowID">PK value 1 of AuditAttribute which data should be fetched into this AuditAttribute object</param>
		/// <returns>true if fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary> Refetches the entity from the persistent storage using its current PK value.</summary>
		/// <returns>True if the refetch succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// Refetch reads RowID, which throws when the primary key is NULL, so it only works on
			// an entity that has a key.
			return Fetch(RowID);
		}

		/// <summary>Breaks the bidirectional relations between this entity and the entities it is currently related with, before the entity is deleted.
		/// The following related entities will be unset: AuditConsolidate.</summary>
		/// <returns>True if the method call succeeded.</returns>
		public bool UnsetRelatedEntities()
		{
			DesetupSyncAuditConsolidate(true);
			return true;
		}
		
		/// <summary> Deletes this entity from the persistent storage. When the entity is in transaction with other entity objects and the transaction commits, the other objects will be persisted as well.</summary>
		/// <returns>True if deletion succeeds, false otherwise</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// Relations are broken before the row is deleted, so the related entity no longer
			// references an entity that is gone.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			// as we're deleting breaking these relations is the right thing to do (the graph to delete is build in the dao's ).
			bool toReturn = LORBEFEN.FactoryClasses.DAOFactory.CreateAuditAttributeDAO().DeleteAuditAttribute(this.Fields, this.Transaction, deleteRestriction);
			// The base Delete runs only after the DAO reports success. A false result leaves the
			// entity state as it was.
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}
			

		/// <summary>Tests the field value for the field with the fieldIndex passed to be null.</summary>
		/// <param name="fieldIndex">Index of the field to test if its value is null.</param>
		/// <returns>true if the field value is null, false otherwise</returns>
		/// <remarks>Only useful for testing for DBNull for nullable fields</remarks>
		public bool TestOriginalFieldValueForNull(AuditAttributeFieldIndex fieldIndex)
		{
			// This reads the field's IsNull flag directly, so it never throws the way the property
			// getters do on NULL.
			return this.Fields[(int)fieldIndex].IsNull;
		}
		/// <summary>Gets single instance of AuditConsolidateEntity for the AuditConsolidate property.</summary>
		/// <returns>AuditConsolidateEntity instance</returns>
		public virtual AuditConsolidateEntity GetSingleAuditConsolidate() { return GetSingleAuditConsolidate(false); }
		/// <summary>Gets single instance of AuditConsolidateEntity for the AuditConsolidate property.</summary>
		/// <param name="forceFetch">Flag to indicate if a refetch has to be done, even when the related entity has already been fetched</param>
		/// <returns>AuditConsolidateEntity instance</returns>
		public virtual AuditConsolidateEntity GetSingleAuditConsolidate(bool forceFetch)
		{
			// The related entity is fetched only when it has not been fetched yet, when the caller
			// forces it, or when AlwaysFetchAuditConsolidate is set. Nothing is fetched while the
			// entity is being serialized or deserialized, so the stored member is returned as it
			// stands.
			if( ( !_alreadyFetchedAuditConsolidate || forceFetch || _alwaysFetchAuditConsolidate) && !base.IsSerializing && !base.IsDeserializing)
			{
				// read the FK value in .AuditID before fetching the related entity
				int oldValue = 0;
				// Reading AuditID throws ORMFieldIsNullException when the field is NULL. The empty
				// catch turns that case into 0, so a NULL foreign key and a key of 0 are both
				// treated as "no related entity".
				try
				{
					oldValue = this.AuditID;
				}
				catch
				{
				}

				// A return here leaves _alreadyFetchedAuditConsolidate unchanged, so the next call
				// tries to fetch again.
				if(oldValue == 0)
				{
					// can't be, not existing.
					return null;
				}

				// FetchUsingPK leaves the fields unfetched when no row matches, and that entity is
				// still linked below. Only the missing-row check through AuditID 0 yields null.
				AuditConsolidateEntity newEntity = new AuditConsolidateEntity();
				newEntity.FetchUsingPK(this.AuditID);
				// IndexOf on the shared instance list relies on the list's equality comparison.
				// When a matching instance already exists, that instance is linked so every audit
				// attribute shares one object per consolidated audit entry.
				int index = LORBEFEN.DaoClasses.AuditConsolidateDAO.AuditConsolidateInstances.IndexOf(newEntity);
				if(index != -1)
				{
					this.AuditConsolidate = LORBEFEN.DaoClasses.AuditConsolidateDAO.AuditConsolidateInstances[index];
				}
				else
				{
					// new entity, add it to this transaction
					if(base.ParticipatesInTransaction)
					{
						// A freshly fetched entity joins this entity's transaction, so it commits
						// or rolls back together with this entity.
						base.Transaction.Add(newEntity);
					}
					// Assigning through the property routes the link through
					// AuditConsolidateEntity.SetRelatedEntity, which keeps both sides of the
					// relation in step.
					this.AuditConsolidate = newEntity;
					// add it also to the identity map.
					LORBEFEN.DaoClasses.AuditConsolidateDAO.AuditConsolidateInstances.Add(newEntity);
				}
				// This flag is set even when the fetch found no row, so later calls without
				// forceFetch return the cached member.
				_alreadyFetchedAuditConsolidate = true;
			}
			return _auditConsolidate;
		}


		/// <summary>After save hook which syncs properties with their target properties if needed.</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			// refetch the FK fields which could have been changed in this save
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// The sync information is copied into a new list before the loop, so SyncFKFields can
			// change the entity's sync data without disturbing the enumeration.
			System.Collections.ArrayList dataToRead = new System.Collections.ArrayList(GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < dataToRead.Count; i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS syncInfo = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)dataToRead[i];
				SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}


		/// <summary>Performs the insert of the entity in the persitent storage (db)</summary>
		/// <returns>True if succeeded, false otherwise.</returns>
		protected override bool InsertEntity()
		{
			 return LORBEFEN.FactoryClasses.DAOFactory.CreateAuditAttributeDAO().AddAuditAttribute(this.Fields, this.Transaction);
		}
		

		/// <summary>Performs the update of the entity in the persitent storage (db)</summary>
		/// <returns>True if succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			 return LORBEFEN.FactoryClasses.DAOFactory.CreateAuditAttributeDAO().UpdateAuditAttribute(this.Fields, this.Transaction);
		}
			

		/// <summary>Performs the update of the entity in the persitent storage (db), but limits the scope of the update action with the updateRestriction passed.</summary>
		/// <returns>True if succeeded, false otherwise.</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateAuditAttributeDAO().UpdateAuditAttribute(this.Fields, this.Transaction, updateRestriction);
		}
		

		/// <summary>Initializes this instance using the property descriptor factory and the entity factory passed.</summary>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory object used for Inter-object communication</param>
		/// <param name="entityFactoryToUse">Entity Factory to use. For resolving factory during deserialization</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AuditAttributeEntity);
			

			this.IsNew=true;
			this.EntityFactoryToUse = entityFactoryToUse;
			
			// An empty entity always gets a fresh validator, since this path takes none as a
			// parameter.
			this.Validator = new LORBEFEN.ValidatorClasses.AuditAttributeValidator();
		}

		/// <summary>Initializes this instance with the validator object passed and fetches the entity with the PK value passed.</summary>
		/// <param name="validator">The custom validator object for this AuditAttributeEntity</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.AuditAttributeValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AuditAttributeEntity);
			

			// The entity stays new when no row with this primary key exists. A later Save then
			// inserts the row instead of updating it.
			bool fetchResult = Fetch(rowID);
			this.IsNew= !(fetchResult);
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}
		

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			_auditConsolidate = null;
			_alwaysFetchAuditConsolidate = false;
			_alreadyFetchedAuditConsolidate = false;
		}

								
		/// <summary> Removes the sync logic for member _auditConsolidate</summary>
		/// <param name="signalRelatedEntity">if set to true it will call UnsetRelatedEntity on the referenced entity, otherwise this is not called.</param>
		private void DesetupSyncAuditConsolidate(bool signalRelatedEntity)
		{
			if(_auditConsolidate== null)
			{
				return;
			}

			// The handler is removed before the member is cleared. Otherwise the old related
			// entity would keep this entity alive and keep rewriting its foreign key on every
			// save.
			_auditConsolidate.AfterSave -= new System.EventHandler(OnEntityAfterSave);
			// UnsetRelatedEntity passes false here because the call arrives from the related
			// entity itself. Signalling back would call into it again.
			if(signalRelatedEntity)
			{
				_auditConsolidate.UnsetRelatedEntity(this, "AuditAttribute");
			}
			base.UnsetEntitySyncInformation("AuditConsolidate", _auditConsolidate, Relations.AuditConsolidateEntityUsingAuditID);
			_auditConsolidate = null;
		}
				

		/// <summary> synchronizes the related entity referenced by member _auditConsolidate with the entity it's pointing to. It will first remove existing sync data.</summary>
		/// <param name="relatedEntity">Entity to synchronize with.</param>
		private void SetupSyncAuditConsolidate(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Existing sync data is removed first and the old related entity is told to unset this
			// one. Without this step, the old entity's AfterSave would stay wired to this entity's
			// handler.
			DesetupSyncAuditConsolidate(true);
			if(relatedEntity != null)
			{
				_auditConsolidate = (AuditConsolidateEntity)relatedEntity;
				// Subscribing to AfterSave lets OnEntityAfterSave copy the foreign key back into
				// AuditID once the related entity is saved and its primary key is known.
				_auditConsolidate.AfterSave += new System.EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("AuditConsolidate", _auditConsolidate, Relations.AuditConsolidateEntityUsingAuditID);
				// Foreign keys are copied right away only from an entity that already exists in
				// storage. A new entity gets no key until it is saved, and the AfterSave hook then
				// does the copy.
				if(!_auditConsolidate.IsNew)
				{
					base.SyncFKFields(Relations.AuditConsolidateEntityUsingAuditID, _auditConsolidate);
				}
			}

			// Setting this to true stops GetSingleAuditConsolidate from refetching and overwriting
			// an entity that was just assigned. Passing null resets it, so the next read fetches
			// again.
			_alreadyFetchedAuditConsolidate = (relatedEntity != null);
		}
				

		/// <summary>Fetches the entity from the persistent storage.</summary>
		/// <param name="rowID">PK value 1 of AuditAttribute which data should be fetched into this AuditAttribute object</param>
		/// <returns>true if fetch succeeded and data was found, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{

			LORBEFEN.FactoryClasses.DAOFactory.CreateAuditAttributeDAO().FetchAuditAttribute(this.Fields, this.Transaction, rowID);
			bool toReturn=false;
			// Success is judged by the fields' state after the DAO call. A missing row therefore
			// gives false and leaves IsNew unchanged.
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				this.IsNew= false;
				toReturn = true;
			}
			return toReturn;
		}
		
		#region Custom Serialization Routines
		/// <summary>Serializes the sync info to the passed in serialization info object</summary>
		/// <remarks>Only used for when objects are remoting'ed</remarks>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			#region Serialize AuditConsolidate
			// The keys written here must match the names read in the deserialization constructor.
			info.AddValue("_auditConsolidate", (_auditConsolidate!=null ? _auditConsolidate : null));
			info.AddValue("_alwaysFetchAuditConsolidate", _alwaysFetchAuditConsolidate);
			info.AddValue("_alreadyFetchedAuditConsolidate", _alreadyFetchedAuditConsolidate);
			#endregion
			// serialize base object
			base.GetObjectData(info, context);
		}
		#endregion
	}
}
