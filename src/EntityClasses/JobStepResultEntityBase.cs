namespace LORBEFEN.EntityClasses
{
	/// <summary>Single entity class which represents a row in table: 'JobStepResult'. <br /><br /></summary>
	[System.Serializable]
	public abstract class JobStepResultEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;
		#region Class Constructors
		/// <summary>
		/// Builds the shared custom-property tables once per type, before any instance or static
		/// property is used.
		/// </summary>
		static JobStepResultEntityBase()
		{
			// static constructor
			SetupCustomPropertyHashtables();
		}
		/// <summary>CTor</summary>
		public JobStepResultEntityBase() 
		{
			// A new, empty entity gets a fresh validator from InitClassEmpty; no row is read from
			// storage.
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.JobStepResultEntityFactory());
		}


		/// <summary>CTor</summary>
		/// <param name="rowID"></param>
		public JobStepResultEntityBase(System.Int32 rowID)
		{
			// Tries to load the row with this key; if no row is found, the entity stays marked as
			// new.
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.JobStepResultValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.JobStepResultEntityFactory());
		}


		/// <summary>CTor</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The custom validator object for this JobStepResultEntity</param>
		public JobStepResultEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobStepResultValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.JobStepResultEntityFactory());
		}


		/// <summary>CTor</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The custom validator object for this JobStepResultEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use which created this instance.</param>
		public JobStepResultEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobStepResultValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use which created this instance.</param>
		public JobStepResultEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Deserialize constructor</summary>
		/// <param name="info">The SerializationInfo instance to read the entity from.</param>
		/// <param name="context">The StreamingContext impacting the deserialization.</param>
		protected JobStepResultEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START SerializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		#endregion


		// __LLBLGENPRO_USER_CODE_REGION_START ReadXmlOverride
		/// <summary>Reads the entity data from an xml node.</summary>
		/// <param name="node">The xml node to read the values from.</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);

		}
		// __LLBLGENPRO_USER_CODE_REGION_END



		/// <summary>Saves the Entity to the persistent storage. Will perform an insert if the entity
		/// is new, otherwise an update is performed.</summary>
		/// <param name="updateRestriction">Restriction when doing updates. Callee should always use the UpdateRestriction property.
		/// </param>
		/// <param name="recurse">Flag to signal to recursively save any related entities as well.</param>
		/// <returns>true if Save succeeded, false otherwise</returns>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool successful = false;
			// The local flag "successful" records only that this method opened its own
			// transaction; it does not report whether the save worked.
			LORBEFEN.HelperClasses.Transaction saveTransaction = null;
			// A transaction is opened only for a recursive save that is not already inside a
			// caller's transaction, so related entities are written all-or-nothing.
			if(recurse && !base.ParticipatesInTransaction)
			{
				saveTransaction = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				saveTransaction.Add(this);
				successful = true;
			}

			try
			{
				// The save result is returned as is; a false result rolls back the transaction
				// this method opened.
				bool savedSuccessfully = base.Save(updateRestriction, recurse);
				if (successful)
				{
					// Commit only when this method created the transaction; a caller's transaction
					// is left for the caller to finish.
					if(savedSuccessfully)
					{
						saveTransaction.Commit();
					}
					else
					{
						saveTransaction.Rollback();
					}
				}
				return savedSuccessfully;
			}
			catch
			{
				if (successful)
				{
					// Roll back only the transaction opened here, then rethrow so the caller still
					// sees the original exception.
					saveTransaction.Rollback();
				}
				throw;
			}
			finally
			{
				if (successful)
				{
					// Dispose only the transaction opened here; a caller's transaction stays open
					// and in use.
					saveTransaction.Dispose();
				}
			}
		}
		
		
		/// <summary>Gets the object data to serialize.</summary>
		/// <param name="info">The SerializationInfo instance to write the Entity to.</param>
		/// <param name="context">The StreamingContext impacting the serialization.</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection, otherwise it will 
		/// set the property.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity. Can be null/Nothing, which will unset an existing relation if fieldName points to a single-value relation.</param>
		/// <param name="fieldName">Name of the field which the <i>relatedEntity</i> participates in, in our entity</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			// This entity type has no relations, so any field name is ignored.
			switch(fieldName)
			{
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property to the entity specified. If the property is a collection, 
		/// it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the field which the entity participates in, in our entity</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			// This entity type has no relations, so there is nothing to unset for any field name.
			switch(fieldName)
			{
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities this Entity instance depends on (parent). Only useful for entities which are in fetched state.</summary>
		/// <returns>List with zero or more parent Entity objects this instance depends on through relations.</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Gets a list of all entities which depend on this Entity instance (child). Only usefull for entities which are in fetched state.</summary>
		/// <returns>List with zero or more child Entity objects.</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Gets a list of all entities this entity has a relation with, and which entities are paged version of the main entity.
		/// Only usefull for entities which are fetched and have a relation of the type PagingOneToOne</summary>
		/// <returns>List with zero or more related paged entities.</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Converts this entity to an xml node.</summary>
		/// <returns>The xml node holding the entity data.</returns>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml() 
		{
			return base.ToXml("JobStepResultEntity");
		}
		
		/// <summary>Retrieves the hashcode of the PK field(s) of this object.</summary>
		/// <returns>int with the hashcode based on the PK field(s) of this object. If this entity is new (IsNew) it will return the base.GetHashCode() result instead.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		#region Custom Entity code
		
		/// <summary>Will fetch entity of type 'JobStepResultEntity' using PK value(s) provided.
		/// If the entity is already fetched, it will refetch the entity. 
		/// Returns true if succeeded, false otherwise.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			// Reads into the existing field set; a failed fetch leaves IsNew as it was.
			return Fetch(rowID);
		}
		
		
		/// <summary>Refetches the entity from persistent storage based on its current PK, in the current transaction. Any uncommitted changes made to the entity will be lost.</summary>
		/// <returns>True if Refetch succeeded, false otherwise. When false is returned and an ORMQueryExecutionException was thrown by the actual data-access code, the original exception is preserved
		/// and returned as well</returns>
		public override bool Refetch()
		{
			// The RowID getter throws if the key field is NULL, so a refetch of an unsaved entity
			// with no key fails at this line.
			return Fetch(this.RowID);
		}
			
		
		/// <summary>Will unset all equal Entity references in all related entities of this entity to this entity.</summary>
		public bool UnsetRelatedEntities()
		{
			// Nothing to detach for this type, so Delete always goes on to the DAO.
			return true;
		}
		
		/// <summary>Will delete the Entity from the persistent storage.</summary>
		/// <param name="deleteRestriction">Restriction to be used when deleting.</param>
		/// <returns>True if the delete was successful, false otherwise.</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			
			// The row is removed first; base bookkeeping runs only after the DAO reports success.
			bool successful = LORBEFEN.FactoryClasses.DAOFactory.CreateJobStepResultDAO().DeleteJobStepResult(this.Fields, this.Transaction, deleteRestriction);

			if(successful)
			{
				base.Delete(deleteRestriction);
			}
			return successful;
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in was NULL, false otherwise. If the field object is not mapped to a field in the
		/// database (IsMapped==false) the method will always return false</summary>
		/// <param name="fieldIndex">Index of the field for which to retrieve the orignal value</param>
		/// <returns>True if field with name equal to passed in name was NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(JobStepResultFieldIndex fieldIndex)
		{
			// Reads IsNull from the field object at this index, whatever its current state.
			return (this.Fields[(int)fieldIndex].IsNull);
		}
		#endregion

		/// <summary>Event which will be raised when the value of the field which corresponds with RowID has changed.</summary>
		public event System.EventHandler RowIDChanged;
		/// <summary>Event which will be raised when the value of the field which corresponds with ErrorHandlingTypeID has changed.</summary>
		public event System.EventHandler ErrorHandlingTypeIDChanged;
		/// <summary>Event which will be raised when the value of the field which corresponds with Description has changed.</summary>
		public event System.EventHandler DescriptionChanged;

		/// <summary>The CustomProperties of this entity type (static). </summary>
		public static System.Collections.Hashtable CustomProperties { get { return _customProperties;}}

		/// <summary>The custom properties for the type of this entity instance. </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType { get { return CustomProperties;}}
		
		/// <summary>The FieldsCustomProperties of this entity type (static).<br/><br/></summary>
		public static System.Collections.Hashtable FieldsCustomProperties { get { return _fieldsCustomProperties;}}
		
		/// <summary>The custom properties for the type of this entity instance.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType { get { return FieldsCustomProperties;}}
		
		/// <summary>Creates a new instance of the JobStepResultRelations class.</summary>
		public static LORBEFEN.RelationClasses.JobStepResultRelations Relations { get { return new LORBEFEN.RelationClasses.JobStepResultRelations();}}
		
		/// <summary>Represents the field RowID in the JobStepResult table.</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				// Getters throw rather than return a default, so a NULL column cannot be mistaken
				// for 0.
				System.Object fieldValue = GetCurrentFieldValue((int)JobStepResultFieldIndex.RowID);
				if(fieldValue == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)fieldValue;
			}
			set
			{
				// For an entity that is already stored, setting the same value is a no-op, so no
				// event fires and no change is flagged. A new entity always passes through to
				// SetNewFieldValue.
				if(!this.IsNew)
				{
					// not new, so the field is already in the db.
					System.Object currentValue = GetCurrentFieldValue((int)JobStepResultFieldIndex.RowID);
					System.Object newValue = value;
					if ((currentValue == null && newValue == null) || (currentValue != null && newValue != null && (System.Int32)newValue == (System.Int32)currentValue))
					{
						return;
					}

				}

				// The event and the application-wide change flag fire only when SetNewFieldValue
				// reports that the value was actually taken.
				if(SetNewFieldValue((int)JobStepResultFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		
		/// <summary>Represents the field ErrorHandlingTypeID in the JobStepResult table.</summary>
		public virtual System.Int32 ErrorHandlingTypeID
		{
			get
			{
				System.Object fieldValue = GetCurrentFieldValue((int)JobStepResultFieldIndex.ErrorHandlingTypeID);
				if(fieldValue == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ErrorHandlingTypeID because it is set to NULL.");
				}
				return (System.Int32)fieldValue;
			}
			set
			{
				if(!this.IsNew)
				{
					// not new, so the field is already in the db.
					System.Object currentValue = GetCurrentFieldValue((int)JobStepResultFieldIndex.ErrorHandlingTypeID);
					System.Object newValue = value;
					if ((currentValue == null && newValue == null) || (currentValue != null && newValue != null && (System.Int32)newValue == (System.Int32)currentValue))
					{
						return;
					}

				}

				if(SetNewFieldValue((int)JobStepResultFieldIndex.ErrorHandlingTypeID, value))
				{
					OnErrorHandlingTypeIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		
		/// <summary>Represents the field Description in the JobStepResult table.</summary>
		public virtual System.String Description
		{
			get
			{
				System.Object fieldValue = GetCurrentFieldValue((int)JobStepResultFieldIndex.Description);
				if(fieldValue == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Description because it is set to NULL.");
				}
				return (System.String)fieldValue;
			}
			set
			{
				if(!this.IsNew)
				{
					// not new, so the field is already in the db.
					System.Object currentValue = GetCurrentFieldValue((int)JobStepResultFieldIndex.Description);
					System.Object newValue = value;
					// The == operator on strings compares by value, so an equal but distinct
					// string instance counts as unchanged.
					if ((currentValue == null && newValue == null) || (currentValue != null && newValue != null && (System.String)newValue == (System.String)currentValue))
					{
						return;
					}

				}

				if(SetNewFieldValue((int)JobStepResultFieldIndex.Description, value))
				{
					OnDescriptionChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityMethods
		// __LLBLGENPRO_USER_CODE_REGION_END
		
		#region Custom Entity event handlers
		/// <summary>Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(this.RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
			// __LLBLGENPRO_USER_CODE_REGION_START OnRowIDChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Raises the ErrorHandlingTypeIDChanged event.</summary>
		protected virtual void OnErrorHandlingTypeIDChanged()
		{
			if(this.ErrorHandlingTypeIDChanged!=null)
			{
				ErrorHandlingTypeIDChanged(this, new System.EventArgs());
			}
			// __LLBLGENPRO_USER_CODE_REGION_START OnErrorHandlingTypeIDChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Raises the DescriptionChanged event.</summary>
		protected virtual void OnDescriptionChanged()
		{
			if(this.DescriptionChanged!=null)
			{
				DescriptionChanged(this, new System.EventArgs());
			}
			// __LLBLGENPRO_USER_CODE_REGION_START OnDescriptionChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		/// <summary>Handles the AfterSave event of a related entity by syncing the FK fields with it.</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// The values are copied into a list first, so syncing FK fields can change the sync
			// information without breaking the loop.
			System.Collections.ArrayList pkToFkInformationList = new System.Collections.ArrayList(GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < pkToFkInformationList.Count; i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS info = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)pkToFkInformationList[i];
				base.SyncFKFields(info.Relation, info.DataSupplyingEntity);
			}
			// __LLBLGENPRO_USER_CODE_REGION_START OnEntityAfterSave
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		#endregion

		#region Included Code

		#endregion

		#region Custom Persistence handling
		/// <summary>Performs the insert of the entity in the persistent storage holding the data of the current entity.</summary>
		/// <returns>true if INSERT was succesful</returns>
		protected override bool InsertEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateJobStepResultDAO().AddJobStepResult(this.Fields, this.Transaction);
		}
	
		/// <summary>Performs the update of the entity in the persistent storage holding the data of the current entity.</summary>
		/// <returns>true if UPDATE was succesful, false if UPDATE failed.</returns>
		protected override bool UpdateEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateJobStepResultDAO().UpdateJobStepResult(this.Fields, this.Transaction);
		}
		/// <summary>Performs the update of the entity in the persistent storage holding the data of the current entity.</summary>
		/// <param name="updateRestriction">The restriction to be used as the filter. 
		/// It will be AND'ed with the filter (Primary Key) which is embedded in the fieldcollection. </param>
		/// <returns>true if UPDATE was succesful, false if UPDATE failed.</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateJobStepResultDAO().UpdateJobStepResult(this.Fields, this.Transaction, updateRestriction);
		}
		#endregion


		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every mapped field gets its own empty table; the keys must match the field names
			// used by the property descriptors.
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();
            System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("ErrorHandlingTypeID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
		}
		#endregion
		
		#region Class Property Declarations
		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use which created this instance.</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobStepResultEntity);

			// Marking the entity new makes the next Save perform an insert.
			this.IsNew=true;
			this.EntityFactoryToUse = entityFactoryToUse;
			// The empty constructors always use a default validator; only the fetch constructors
			// take one from the caller.
			this.Validator = new LORBEFEN.ValidatorClasses.JobStepResultValidator();
		}

		/// <summary> Initializes the class for loading an entity .</summary>
		/// <param name="rowID">PK value for JobStepResult which data should be fetched into this JobStepResult object</param>
		/// <param name="validator">The validator object for this JobStepResultEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use which created this instance.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobStepResultValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END

			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobStepResultEntity);
			// Fields must exist before Fetch, because the DAO fills them in place.
			bool wasSuccesful = Fetch(rowID);
			// A missing row leaves a new entity, so a later Save inserts a row instead of updating
			// one.
			this.IsNew = !wasSuccesful;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}		
		#endregion


		#region Custom Methods
		/// <summary>Fetches the entity from the persistent storage. Fetch will change the state of this entity into Fetched
		/// if succeeded.</summary>
		/// <param name="rowID">PK value for JobStepResult which data should be fetched into this JobStepResult object</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START CustomFetchBegin
			// __LLBLGENPRO_USER_CODE_REGION_END
			LORBEFEN.FactoryClasses.DAOFactory.CreateJobStepResultDAO().FetchJobStepResult(this.Fields, this.Transaction, rowID);
			// Success is judged from the field state after the DAO call, not from a return value.
			bool wasSuccesful = (this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			if(wasSuccesful)
			{
				// __LLBLGENPRO_USER_CODE_REGION_START CustomFetchSuccess
				// __LLBLGENPRO_USER_CODE_REGION_END
				this.IsNew = false;
			}
			return wasSuccesful;
		}
		#endregion
	}
}
