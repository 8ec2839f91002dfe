using System;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the CategoryTypeEntity class.</summary>
	[Serializable]
	public abstract class CategoryTypeEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		/// <summary> Occurs when RowID is changed.</summary>
		public event System.EventHandler RowIDChanged;
		/// <summary> Occurs when GroupID is changed.</summary>
		public event System.EventHandler GroupIDChanged;
		/// <summary> Occurs when IconIndex is changed.</summary>
		public event System.EventHandler IconIndexChanged;
		/// <summary> Occurs when Caption is changed.</summary>
		public event System.EventHandler CaptionChanged;

		private CategoryGroupEntity _categoryGroup;
		private bool _alwaysFetchCategoryGroup, _alreadyFetchedCategoryGroup;
		/// <summary>
		/// The custom property tables are static and shared by every instance. They are filled once
		/// in the static constructor before any instance exists.
		/// </summary>
		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static CategoryTypeEntityBase()
		{
			SetupCustomPropertyHashtables();
		}
		
		/// <summary>CTor</summary>
		public CategoryTypeEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CategoryTypeEntityFactory());
		}


		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CategoryType which data should be fetched into this CategoryType object</param>
		public CategoryTypeEntityBase(System.Int32 rowID) : this(rowID, new LORBEFEN.ValidatorClasses.CategoryTypeValidator())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CategoryType which data should be fetched into this CategoryType object</param>
		/// <param name="validator">The custom validator object for this CategoryTypeEntity</param>
		public CategoryTypeEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.CategoryTypeValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CategoryTypeEntityFactory());
		}
		
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CategoryType which data should be fetched into this CategoryType object</param>
		/// <param name="validator">The custom validator object for this CategoryTypeEntity</param>
		/// <param name="entityFactoryToUse">Factory to use instead of the static factory.</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		public CategoryTypeEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.CategoryTypeValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary> CTor. Using this constructor, the entity is not initialized and is mainly used for (de) serialization purposes.</summary>
		/// <param name="entityFactoryToUse">Factory to use instead of the static factory.</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		public CategoryTypeEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Serialization context.</param>
		protected CategoryTypeEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// The group travels with the serialized entity. Its AfterSave handler is attached
			// again here, so later saves of the group still update GroupID.
			_categoryGroup = (CategoryGroupEntity)info.GetValue("_categoryGroup", typeof(CategoryGroupEntity));
			if(_categoryGroup!=null)
			{
				_categoryGroup.AfterSave += new System.EventHandler(OnEntityAfterSave);
			}
			// These names must match the keys written in GetObjectData.
			_alwaysFetchCategoryGroup = info.GetBoolean("_alwaysFetchCategoryGroup");
			_alreadyFetchedCategoryGroup = info.GetBoolean("_alreadyFetchedCategoryGroup");
			
		}

		/// <summary>Reads the entity data from the XmlNode passed in.</summary>
		/// <param name="node">The XmlNode to read the data from.</param>
		public override void ReadXml(System.Xml.XmlNode node) 
		{
			base.ReadXml(node);
			// After XML is read, the group counts as fetched only if the XML carried one.
			// Otherwise the next access loads it by GroupID.
			_alreadyFetchedCategoryGroup = (_categoryGroup != null);

		}

		/// <summary>Saves the current in-memory entity to the database. If the entity is new, it will be inserted into the database, otherwise it will be updated. For all HCLs related to this entity, the foreign key fields are updated with the values of the primary key of this entity after they're saved.</summary>
		/// <param name="updateRestriction">The predicate expression to use as the WHERE part of the update statement.</param>
		/// <param name="recurse">When set to true, also all directly related entities will be saved.</param> 
		/// <returns>True if save succeeded, false otherwise.</returns> 
		/// <remarks>This method executes within the currenlty active transaction, or creates one if none is available.</remarks>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool rollbackWasOwnedBySaveRoutine = false;
			LORBEFEN.HelperClasses.Transaction trans = null;
			// A transaction is created here only for a recursive save outside any existing
			// transaction. Otherwise the save runs inside the caller's transaction, and the caller
			// commits or rolls it back.
			if(recurse && !ParticipatesInTransaction)
			{
				trans = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				trans.Add(this);
				rollbackWasOwnedBySaveRoutine=true;
			}

			try
			{
				bool toReturn = base.Save(updateRestriction, recurse);
				// Commit, rollback and dispose happen only when this method created the
				// transaction. A transaction that belongs to the caller is left untouched, even
				// when the save fails.
				if(rollbackWasOwnedBySaveRoutine)
				{
					if(toReturn)
					{
						trans.Commit();
					}
					else
					{
						trans.Rollback();
					}
				}
				return toReturn;
			}
			catch
			{
				if(rollbackWasOwnedBySaveRoutine)
				{
					trans.Rollback();
				}
				// The original exception is rethrown after the rollback.
				throw;
			}
			finally
			{
				if(rollbackWasOwnedBySaveRoutine)
				{
					trans.Dispose();
				}
			}
		}
		
		/// <summary>GetObjectData implementation used by the ISerializable interface.</summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Serialization context.</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// The keys written here must match those read in the deserialization constructor.
			// Renaming one side breaks reading of already serialized data.
			info.AddValue("_categoryGroup", _categoryGroup);
			info.AddValue("_alwaysFetchCategoryGroup", _alwaysFetchCategoryGroup);
			info.AddValue("_alreadyFetchedCategoryGroup", _alreadyFetchedCategoryGroup);

			base.GetObjectData(info, context);

		}
		
		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks> Used by prefetch path logic.</remarks>
		/// <param name="relatedEntity">DataRelation name or field name of the Entity's property to set.</param>
		/// <param name="fieldName">Name of the field.</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "CategoryGroup":
					SetupSyncCategoryGroup(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary> Unsets the related entity property to Null. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">DataRelation name or field name of the Entity's property to unset.</param>
		/// <param name="fieldName">Name of the field.</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "CategoryGroup":
					DesetupSyncCategoryGroup(false);
					break;
				default:
					break;
			}
		}
		
		/// <summary> Gets a list of all entities which depend on this entity</summary>
		/// <returns>ArrayList with entities which depend on this entity</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			// No entity depends on a category type, so this list is always empty.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary> Gets a list of all entities where this entity has a depending on (so entities this entity has a foreign key to)</summary>
		/// <returns>ArrayList with entities this entity depends on</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// The group is the only entity this one holds a foreign key to. It is listed only when
			// linked.
			if(_categoryGroup!=null)
			{
				toReturn.Add(_categoryGroup);
			}
			
			return toReturn;
		}

		/// <summary> Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>ArrayList with entity collections of this entity</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();

			return toReturn;
		}

		/// <summary>
		/// Converts the object to XML.
		/// </summary>
		/// <remarks>Is marked as obsolete. Use WriteXml instead. </remarks>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("CategoryTypeEntity");
		}


		/// <summary>Gets the hashcode for this instance, which is the hashcode of the PK fields in the current instance. </summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Fetches the entity from the persistent storage.</summary> 
		/// <param name="rowID">PK value for CategoryType which data should be fetched into this CategoryType object</param>
		/// <returns>True if Fetch succeeded, false otherwise.</returns>
		/// <remarks>This method executes within the currenlty active transaction, or creates one if none is available.</remarks>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			bool _toReturn = Fetch(rowID);
			return _toReturn;
		}
		
		/// <summary>Refetches this entity from the persistent storage</summary>
		/// <returns>True if refetch succeeded, false otherwise.</returns>
		/// <remarks>This method executes within the currenlty active transaction, or creates one if none is available.</remarks>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}

		/// <summary>removes the sync logic for member _categoryGroup</summary>
		private void DesetupSyncCategoryGroup(bool signalRelatedEntity)
		{
			if(_categoryGroup!= null)
			{
				// Removing a new delegate works because delegates compare equal when they share
				// the same target and method. This detaches the handler added in
				// SetupSyncCategoryGroup.
				_categoryGroup.AfterSave -= new System.EventHandler(OnEntityAfterSave);
				// With signalRelatedEntity false, the group is not told about the unlink.
				// UnsetRelatedEntity passes false because the call comes from the group's side.
				if(signalRelatedEntity)
				{
					_categoryGroup.UnsetRelatedEntity(this, "CategoryType");
				}
				UnsetEntitySyncInformation("CategoryGroup", _categoryGroup, LORBEFEN.EntityClasses.CategoryTypeEntityBase.Relations.CategoryGroupEntityUsingGroupID);
				_categoryGroup = null;
			}
		}

		/// <summary>sets the sync logic for member _categoryGroup</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityCategoryGroup</param>
		private void SetupSyncCategoryGroup(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// The old group is unlinked first. This removes its AfterSave handler, so saving the
			// previous group can no longer overwrite this entity's GroupID.
			DesetupSyncCategoryGroup(true);
			if(relatedEntity==null)
			{
				_alreadyFetchedCategoryGroup = false;
				return;
			}
			_categoryGroup = (CategoryGroupEntity)relatedEntity;
			_categoryGroup.AfterSave += new System.EventHandler(OnEntityAfterSave);
			SetEntitySyncInformation("CategoryGroup", relatedEntity, LORBEFEN.EntityClasses.CategoryTypeEntityBase.Relations.CategoryGroupEntityUsingGroupID);
			// A new group has no primary key yet, so its key is not copied now. OnEntityAfterSave
			// copies it into GroupID once the group has been saved.
			if(!_categoryGroup.IsNew)
			{
				SyncFKFields(LORBEFEN.EntityClasses.CategoryTypeEntityBase.Relations.CategoryGroupEntityUsingGroupID, relatedEntity);
			}
			_alreadyFetchedCategoryGroup = true;
		}

		/// <summary>Called by the Delete method. Override this method to unset related entities first. This method should only unset relations </summary>
		/// <returns>False if not everything got saved / unset/ deleted, which will result in a rollback, true otherwise.</returns> 
		/// <remarks>Uses the current Transaction object. Use UnsetResolverEntities() if you want to unset resolver entities.</remarks>
		/// <remarks>This method executes within the currenlty active transaction, or creates one if none is available.</remarks>
		public bool UnsetRelatedEntities()
		{
			// This always returns true, so Delete always goes on to the database delete. The group
			// is unlinked before the row is removed.
			DesetupSyncCategoryGroup(true);
			return true;
		}
		
		/// <summary>Deletes the Entity from the persistent storage</summary>
		/// <returns>True if deletion succeeded, false otherwise.</returns>
		/// <remarks>This method executes within the currenlty active transaction, or creates one if none is available.</remarks>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// First unset any relations marked for unset
			if(!UnsetRelatedEntities())
			{
				// failed.
				return false;
			}
			// The base class post-delete logic runs only after the row was actually deleted. A
			// false result leaves the entity as it was and is returned to the caller.
			bool _toReturn = LORBEFEN.FactoryClasses.DAOFactory.CreateCategoryTypeDAO().DeleteCategoryType(this.Fields, this.Transaction, deleteRestriction);
			if(_toReturn)
			{
				// base class post-delete logic
				base.Delete(deleteRestriction);
			}
			return _toReturn;
		}
		
		/// <summary> Returns true if the original value for the field with the fieldIndex passed in has a NULL value</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if the field's original value is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(CategoryTypeFieldIndex fieldIndex)
		{
			// This reads the field's IsNull flag in the current Fields collection.
			return (this.Fields[(int)fieldIndex].IsNull);
		}

		/// <summary> Retrieves the related entity of type 'CategoryGroupEntity', using a relation of type 'n:1'. If a new related entity had to be created, it will be returned as such.</summary>
		/// <returns>A fetched entity of type 'CategoryGroupEntity' which is related to this entity.</returns>
		public virtual CategoryGroupEntity GetSingleCategoryGroup()
		{
			return GetSingleCategoryGroup(false);
		}
		
		/// <summary> Retrieves the related entity of type 'CategoryGroupEntity', using a relation of type 'n:1'. If a new related entity had to be created, it will be returned as such.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'CategoryGroupEntity' which is related to this entity.</returns>
		public virtual CategoryGroupEntity GetSingleCategoryGroup(bool forceFetch)
		{
			// The related group is loaded only when not yet loaded, when a refetch is forced, or
			// when AlwaysFetchCategoryGroup is set. It is never loaded while this entity is being
			// serialized or deserialized, so those passes see only the group already held in
			// _categoryGroup.
			if(((!_alreadyFetchedCategoryGroup) || forceFetch || _alwaysFetchCategoryGroup) && !this.IsSerializing && !this.IsDeserializing)
			{
				int relatedEntityPK=0;
				try
				{
					// GroupID throws ORMFieldIsNullException when the field is NULL. That case is
					// caught and treated as having no group, so the caller gets null instead of an
					// exception.
					relatedEntityPK = this.GroupID;
				}
				catch
				{
					return null;
				}
				// A GroupID of 0 counts as no group, and no fetch is tried.
				if(relatedEntityPK == 0)
				{
					return null;
				}
				CategoryGroupEntity newEntity = new CategoryGroupEntity();
					newEntity.FetchUsingPK(this.GroupID);
				// A group already held in CategoryGroupDAO.CategoryGroupInstances is reused in
				// place of the freshly fetched copy. This lets every category type that shares a
				// group point to the same instance. The match depends on how CategoryGroupEntity
				// defines equality.
				int tryGetIndex = LORBEFEN.DaoClasses.CategoryGroupDAO.CategoryGroupInstances.IndexOf(newEntity);
				if(tryGetIndex != -1)
				{
					// Assigning through the CategoryGroup property rather than the field routes
					// the link through the group's SetRelatedEntity.
					this.CategoryGroup = LORBEFEN.DaoClasses.CategoryGroupDAO.CategoryGroupInstances[tryGetIndex];
				}
				else
				{
					// A newly fetched group joins this entity's active transaction, so later saves
					// of the group take part in it.
					if(ParticipatesInTransaction)
					{
						Transaction.Add(newEntity);
					}
					this.CategoryGroup = newEntity;
					// Only groups that were not found are added to the shared list, so each group
					// appears in it once.
					LORBEFEN.DaoClasses.CategoryGroupDAO.CategoryGroupInstances.Add(newEntity);
				}
				// The group counts as fetched even when the shared list supplied it. The next
				// plain access returns the cached _categoryGroup without another database call.
				_alreadyFetchedCategoryGroup = true;
			}
			return _categoryGroup;
		}

		/// <summary>Raises the RowIDChanged event. </summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary>Raises the GroupIDChanged event. </summary>
		protected virtual void OnGroupIDChanged()
		{
			if(GroupIDChanged != null)
			{
				GroupIDChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary>Raises the IconIndexChanged event. </summary>
		protected virtual void OnIconIndexChanged()
		{
			if(IconIndexChanged != null)
			{
				IconIndexChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary>Raises the CaptionChanged event. </summary>
		protected virtual void OnCaptionChanged()
		{
			if(CaptionChanged != null)
			{
				CaptionChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Method called when an entity this entity is related to is saved, to allow this entity to update its foreign key field(s) to this related entity with the Primary Key field(s) of this related entity</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// The sync entries are copied into a separate list before SyncFKFields runs on each
			// entry, so the loop does not walk the live collection.
			System.Collections.ArrayList foreignKeysToUpdate = new System.Collections.ArrayList(this.GetEntitySyncInformation(entity).Values);
			for(int i=0;i<foreignKeysToUpdate.Count;i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS eI = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)foreignKeysToUpdate[i];
				SyncFKFields(eI.Relation, eI.DataSupplyingEntity);
			}
		}

		/// <summary>Performs the insert of the entity in the persistent storage.</summary>
		protected override bool InsertEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateCategoryTypeDAO().AddCategoryType(this.Fields, this.Transaction);
		}
		
		/// <summary>Performs the update of the entity in the persistent storage.</summary>
		protected override bool UpdateEntity() 
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateCategoryTypeDAO().UpdateCategoryType(this.Fields, this.Transaction);
		}
		
		/// <summary>Performs the update of the entity in the persistent storage, using an update restriction.</summary>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateCategoryTypeDAO().UpdateCategoryType(this.Fields, this.Transaction, updateRestriction);
		}
		
		/// <summary>Initializes this Entity with the Empty values</summary>
		/// <param name="entityFactoryToUse">Factory to use instead of the static factory.</param>
		/// <param name="propertyDescriptorFactoryToUse">The entity factory to use.</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// all fields empty, which means that all fields are null and unchanged
			// Set the fields default value
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryTypeEntity);

			// new, all defaults are set
			this.IsNew=true;
			this.EntityFactoryToUse = entityFactoryToUse;

			// Initialize the Validator
			this.Validator = new LORBEFEN.ValidatorClasses.CategoryTypeValidator();
		}
		
		/// <summary>Sets up the custom properties hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();

			System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			// Each field gets its own empty table, keyed by the property name.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("GroupID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("IconIndex", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Caption", fieldHashtable);
		}

		/// <summary>Initializes this Entity with the PK values</summary>
		/// <param name="rowID">PK value for CategoryType which data should be fetched into this CategoryType object</param>
		/// <param name="validator">The custom validator object for this CategoryTypeEntity</param>
		/// <param name="entityFactoryToUse">Factory to use instead of the static factory.</param>
		/// <param name="propertyDescriptorFactoryToUse">The entity factory to use.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.CategoryTypeValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// Set the fields default value
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryTypeEntity);
			// fetch it
			bool fetchResult = Fetch(rowID);
			// A failed fetch leaves the entity marked new, so a later Save inserts it instead of
			// updating it.
			if (fetchResult)
			{
				this.IsNew = false;
			}
			else
			{
				this.IsNew = true;
			}

			// Unlike InitClassEmpty, this path keeps the validator the caller supplies.
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the class members</summary>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			_categoryGroup = null;
			_alwaysFetchCategoryGroup = false;
			_alreadyFetchedCategoryGroup = false;
		}

		/// <summary>Fetches the entity from the persistent storage. Will fetch all fields.</summary> 
		/// <param name="rowID">PK value for CategoryType which data should be fetched into this CategoryType object</param>
		/// <returns>True if Fetch succeeded, false otherwise.</returns>
		/// <remarks>This method executes within the currenlty active transaction, or creates one if none is available.</remarks>
		private bool Fetch(System.Int32 rowID)
		{
			LORBEFEN.FactoryClasses.DAOFactory.CreateCategoryTypeDAO().FetchCategoryType(this.Fields, this.Transaction, rowID);
			bool wasFetchSuccessful = false;
			// Success is judged by the fields' state after the DAO call, not by a return value. A
			// missing row leaves the state unfetched, and the method returns false.
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				this.IsNew = false;
				wasFetchSuccessful = true;
			}
			
			return wasFetchSuccessful;
		}

		/// <summary>Returns a Relations object for this Entity, with all the relations of this entity </summary>
		public static LORBEFEN.RelationClasses.CategoryTypeRelations Relations
		{
			// Each access builds a new relations object, so the result can be used freely but
			// should not be kept for identity checks.
			get	{ return new LORBEFEN.RelationClasses.CategoryTypeRelations(); }
		}





		/// <summary>The custom properties for this entity type.</summary>
		public static System.Collections.Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type.</summary>
		public static System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>The RowID property of the Entity CategoryType<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CategoryType"."RowID".<br/>Table field type characteristics (type, precision, scale, length): Integer, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): Not nullable, not readonly.<br/></remarks>
		public virtual System.Int32 RowID
		{
			get 
			{
				object currentFieldValue = GetCurrentFieldValue((int)CategoryTypeFieldIndex.RowID);
				if (currentFieldValue == null) {
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)currentFieldValue;
			}
			set
			{
				// The equality check applies only to entities that already exist. A new entity
				// always passes the value on, so even unchanged values get set. The null tests
				// cannot trigger for Int32 values, which are never null once boxed.
				if (!this.IsNew) {
					object currentFieldValue = GetCurrentFieldValue((int)CategoryTypeFieldIndex.RowID);
					object nevwFieldValue = value;
					if (currentFieldValue == null && nevwFieldValue == null) {
						return;
					}
					
					if (currentFieldValue != null) {
						if (nevwFieldValue != null) {
							if ((System.Int32)nevwFieldValue == (System.Int32)currentFieldValue) {
								return;
							}
						}
					}
				}
				// The event and DbUtils.OnChange fire only when SetNewFieldValue reports that the
				// field was actually set.
				if(SetNewFieldValue((int)CategoryTypeFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>The GroupID property of the Entity CategoryType<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CategoryType"."GroupID".<br/>Table field type characteristics (type, precision, scale, length): Integer, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): Not nullable, not readonly.<br/></remarks>
		public virtual System.Int32 GroupID
		{
			get 
			{
				object currentFieldValue = GetCurrentFieldValue((int)CategoryTypeFieldIndex.GroupID);
				if (currentFieldValue == null) {
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for GroupID because it is set to NULL.");
				}
				return (System.Int32)currentFieldValue;
			}
			set
			{
				if (!this.IsNew) {
					object currentFieldValue = GetCurrentFieldValue((int)CategoryTypeFieldIndex.GroupID);
					object nevwFieldValue = value;
					if (currentFieldValue == null && nevwFieldValue == null) {
						return;
					}
					
					if (currentFieldValue != null) {
						if (nevwFieldValue != null) {
							if ((System.Int32)nevwFieldValue == (System.Int32)currentFieldValue) {
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CategoryTypeFieldIndex.GroupID, value))
				{
					OnGroupIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>The IconIndex property of the Entity CategoryType<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CategoryType"."IconIndex".<br/>Table field type characteristics (type, precision, scale, length): Integer, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): Not nullable, not readonly.<br/></remarks>
		public virtual System.Int32 IconIndex
		{
			get 
			{
				object currentFieldValue = GetCurrentFieldValue((int)CategoryTypeFieldIndex.IconIndex);
				if (currentFieldValue == null) {
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for IconIndex because it is set to NULL.");
				}
				return (System.Int32)currentFieldValue;
			}
			set
			{
				if (!this.IsNew) {
					object currentFieldValue = GetCurrentFieldValue((int)CategoryTypeFieldIndex.IconIndex);
					object nevwFieldValue = value;
					if (currentFieldValue == null && nevwFieldValue == null) {
						return;
					}
					
					if (currentFieldValue != null) {
						if (nevwFieldValue != null) {
							if ((System.Int32)nevwFieldValue == (System.Int32)currentFieldValue) {
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CategoryTypeFieldIndex.IconIndex, value))
				{
					OnIconIndexChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>The Caption property of the Entity CategoryType<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CategoryType"."Caption".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 50.<br/>Table field behavior characteristics (is nullable, is readonly): Not nullable, not readonly.<br/></remarks>
		/// <remarks>Maximum length: 50.</remarks>
		public virtual System.String Caption
		{
			get 
			{
				object currentFieldValue = GetCurrentFieldValue((int)CategoryTypeFieldIndex.Caption);
				if (currentFieldValue == null) {
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Caption because it is set to NULL.");
				}
				return (System.String)currentFieldValue;
			}
			set
			{
				if (!this.IsNew) {
					object currentFieldValue = GetCurrentFieldValue((int)CategoryTypeFieldIndex.Caption);
					object nevwFieldValue = value;
					if (currentFieldValue == null && nevwFieldValue == null) {
						return;
					}
					
					if (currentFieldValue != null) {
						if (nevwFieldValue != null) {
							// The string == operator compares by content, so assigning an equal
							// caption on a stored entity raises no event. Caption is limited to 50
							// characters by its column.
							if ((System.String)nevwFieldValue == (System.String)currentFieldValue) {
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CategoryTypeFieldIndex.Caption, value))
				{
					OnCaptionChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>Retrieves the related entity of type 'CategoryGroupEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'CategoryGroupEntity' which is related to this entity.</returns>
		[System.ComponentModel.Browsable(false)]
		public virtual CategoryGroupEntity CategoryGroup
		{
			get	{ return GetSingleCategoryGroup(false); }
			set 
			{
				// During deserialization the link is set up directly. At other times the change
				// goes through the group's SetRelatedEntity or UnsetRelatedEntity, so both sides
				// stay in step.
				if(this.IsDeserializing)
				{
					SetupSyncCategoryGroup(value);
				}
				else
				{
					// Setting null unlinks only when a group is currently held. With no group,
					// nothing happens.
					if(value==null)
					{
						if(_categoryGroup != null)
						{
							_categoryGroup.UnsetRelatedEntity(this, "CategoryType");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "CategoryType");
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether related entity 'CategoryGroup' will always be fetched when the related property 'CategoryGroup' is accessed.</summary>
		/// <remarks>Direction of the relation was the defining element. Related entity will be cached.</remarks>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchCategoryGroup
		{
			get	{ return _alwaysFetchCategoryGroup; }
			set	{ _alwaysFetchCategoryGroup = value; }
		}
	}
}
