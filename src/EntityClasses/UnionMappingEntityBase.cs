namespace LORBEFEN.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	using System;
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>
	/// Base class for the UnionMappingEntity class.
	/// </summary>
	[Serializable()]
	public abstract class UnionMappingEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		private UnionItemEntity _unionItem;
		/// <summary>
		/// The "already" flags record whether the reference was loaded or set. The "always" flags
		/// force a database read on every get.
		/// </summary>
		private bool _alwaysFetchUnionItem, _alreadyFetchedUnionItem;
		private UnionSourceEntity _unionSource;
		private bool _alwaysFetchUnionSource, _alreadyFetchedUnionSource;
		private static System.Collections.Hashtable _customProperties;
		private static System.Collections.Hashtable _fieldsCustomProperties;

		#region Class Event Handlers
		/// <summary>Raised when the RowID field changes</summary>
		public event EventHandler RowIDChanged;
		/// <summary>Raised when the UnionItemID field changes</summary>
		public event EventHandler UnionItemIDChanged;
		/// <summary>Raised when the UnionSourceID field changes</summary>
		public event EventHandler UnionSourceIDChanged;
		/// <summary>Raised when the Name field changes</summary>
		public event EventHandler NameChanged;
		/// <summary>Raised when the DefaultValue field changes</summary>
		public event EventHandler DefaultValueChanged;
		#endregion

		/// <summary>CTor</summary>
		static UnionMappingEntityBase()
		{
			// Runs once per type before any instance exists, so the static tables are never null
			// for instances.
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		public UnionMappingEntityBase():base()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.UnionMappingEntityFactory());
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for UnionMapping which data should be fetched into this UnionMapping object</param>
		public UnionMappingEntityBase(System.Int32 rowID):base()
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.UnionMappingValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.UnionMappingEntityFactory());
		}
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for UnionMapping which data should be fetched into this UnionMapping object</param>
		/// <param name="validator">The custom validator object for this UnionMappingEntity</param>
		public UnionMappingEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.UnionMappingValidator validator):base()
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.UnionMappingEntityFactory());
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for UnionMapping which data should be fetched into this UnionMapping object</param>
		/// <param name="validator">The custom validator object for this UnionMappingEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory used to instantiate the property descriptors for this entity's type</param>
		/// <param name="entityFactoryToUse">The entity factory to use by default to create this entity's related entities.</param>
		public UnionMappingEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.UnionMappingValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):base()
		{
			this.InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory used to instantiate the property descriptors for this entity's type</param>
		/// <param name="entityFactoryToUse">The entity factory to use by default to create this entity's related entities.</param>
		public UnionMappingEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):base()
		{
			this.InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}


		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		protected UnionMappingEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// Keys must match the names written in GetObjectData. Event handlers are not
			// serialized, so the AfterSave subscription is restored here. Without it, a later save
			// of the related item would not copy its key into UnionItemID.
			_unionItem = (UnionItemEntity)info.GetValue("_unionItem", typeof(UnionItemEntity));
			if(_unionItem!=null)
			{
				_unionItem.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchUnionItem = info.GetBoolean("_alwaysFetchUnionItem");
			_alreadyFetchedUnionItem = info.GetBoolean("_alreadyFetchedUnionItem");

			// Same restoration for the source; the key names must match GetObjectData.
			_unionSource = (UnionSourceEntity)info.GetValue("_unionSource", typeof(UnionSourceEntity));
			if(_unionSource!=null)
			{
				_unionSource.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchUnionSource = info.GetBoolean("_alwaysFetchUnionSource");
			_alreadyFetchedUnionSource = info.GetBoolean("_alreadyFetchedUnionSource");
		}
	



		/// <summary> Reads all of the values for this entity from the passed in xml tree</summary>
		/// <param name="node">xml node with which this entity has to be initialized</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// After an XML load, related entities present in the XML count as fetched, so the lazy
			// getters keep them instead of reading the database. Absent ones load on first access.
			_alreadyFetchedUnionItem = (_unionItem != null);
			_alreadyFetchedUnionSource = (_unionSource != null);
		}

		/// <summary>Performs the save action for the entity, and if <i>recurse</i> is set to true, for all associated entities too, if those have to be saved, as an atomic action. If the entity is new, a new row is added and if the entity isn't new but dirty, the row is updated. If the entity isn't new and isn't dirty, and recurse is true it will visit all related entities depending on it and will save it if dirty. If the entity isn't new, not dirty and recurse is false, nothing is done. If the entity is scheduled for removal it will be removed from the persistent storage. In case of recursive saves, it will skip SelfServicing related savings (uses transaction). It skips fields marked as read only. GetMultiManyToMany elements aren't saved.</summary>
		/// <param name="updateRestriction">Predicate expression without target to perform additional action for update.</param>
		/// <param name="recurse">When true, it will save all dirty entities related to this entity first, before saving this entity, and will save all related entities which are dirty after this entity is successfully saved. When false it will only save this entity, and only if it is dirty.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>For more information, see <seealso cref="SD.LLBLGen.Pro.ORMSupportClasses.ManyToManyUsageType"/></remarks>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool didStartTransaction = false;
			LORBEFEN.HelperClasses.Transaction transaction = null;
			// A transaction is started here only for a recursive save that is not already inside
			// one. A non-recursive save, or a save inside a caller's transaction, runs as the
			// caller set it up.
			if (!base.ParticipatesInTransaction && recurse)
			{
				transaction = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted,"SaveRecursively");
				// Added before base.Save so this entity and the related saves run in the same
				// transaction.
				transaction.Add(this);
				didStartTransaction = true;
			}
			
			try
			{
				bool toReturn = base.Save(updateRestriction, recurse);
				if (didStartTransaction)
				{
					// Commit only after base.Save returns true. A false result is rolled back.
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
				// On any exception, a transaction started here is rolled back and the exception is
				// rethrown unchanged. A caller's transaction is left for the caller to roll back.
				if (didStartTransaction)
				{
					transaction.Rollback();
				}
				throw;
			}
			finally
			{
				// Disposed on every path, but only if it was started here.
				if (didStartTransaction)
				{
					transaction.Dispose();
				}
			}
			

		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Only the related references and their flags are written here. Field values are left
			// to base.GetObjectData, and event subscriptions are not written.
			info.AddValue("_unionItem", _unionItem);
			info.AddValue("_alwaysFetchUnionItem", _alwaysFetchUnionItem);
			info.AddValue("_alreadyFetchedUnionItem", _alreadyFetchedUnionItem);
			info.AddValue("_unionSource", _unionSource);
			info.AddValue("_alwaysFetchUnionSource", _alwaysFetchUnionSource);
			info.AddValue("_alreadyFetchedUnionSource", _alreadyFetchedUnionSource);

			base.GetObjectData(info, context);
		}

		/// <summary>Gets the hashtable with the custom properties for this entity type.</summary>
		public static System.Collections.Hashtable CustomProperties
		{
			// Shared by every instance of this type.
			get { return _customProperties; }
		}

		/// <summary>Gets the hashtable with the custom properties for this UnionMappingEntity. The return value is typed, for databinding purposes.</summary>
		/// <remarks>Property is used for relations defined in the UnionMappingEntity entity.</remarks>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			get
			{
				// Returns the shared static table. A change made through any instance is seen by
				// all of them.
				return CustomProperties;
			}
		}

		/// <summary>Gets the hashtable with the custom properties for the fields of this entity type.</summary>
		public static System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}
		
		/// <summary>Gets the hashtable with the custom field properties for this UnionMappingEntity. The return value is typed, for databinding purposes.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			get
			{
				return FieldsCustomProperties;
			}
		}

		/// <summary>Gets or sets the RowID field. </summary>
		public virtual System.Int32 RowID
		{
			get
			{
				// __LLBLGENPRO_USER_CODE_REGION_START GetRowID
				object value = GetCurrentFieldValue((int)UnionMappingFieldIndex.RowID);
				// A NULL field throws instead of returning a default. Code that can meet NULL must
				// catch ORMFieldIsNullException, as GetSingleUnionItem does.
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)value;
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			set	
			{ 
				// For a fetched entity an equal value returns early, so the field is not marked
				// changed and no events fire. A new entity always goes through SetNewFieldValue.
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)UnionMappingFieldIndex.RowID);
					if(currentValue != null && (System.Int32)currentValue == value)
					{
						return;
					}
				}
				// The event and DbUtils.OnChange run only when SetNewFieldValue reports that the
				// value was taken.
				if(SetNewFieldValue((int)UnionMappingFieldIndex.RowID, value))
				{	
					OnRowIDChanged();
					// __LLBLGENPRO_USER_CODE_REGION_START RowIDChanged
					LORBEFEN.HelperClasses.DbUtils.OnChange();
					// __LLBLGENPRO_USER_CODE_REGION_END
				}
			}
		}

		/// <summary>Gets or sets the UnionItemID field. </summary>
		public virtual System.Int32 UnionItemID
		{
			get
			{
				// __LLBLGENPRO_USER_CODE_REGION_START GetUnionItemID
				object value = GetCurrentFieldValue((int)UnionMappingFieldIndex.UnionItemID);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for UnionItemID because it is set to NULL.");
				}
				return (int)value;
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			set	
			{ 
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)UnionMappingFieldIndex.UnionItemID);
					if(currentValue != null && (int)currentValue == value)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)UnionMappingFieldIndex.UnionItemID, value))
				{	
					OnUnionItemIDChanged();
					// __LLBLGENPRO_USER_CODE_REGION_START UnionItemIDChanged
					LORBEFEN.HelperClasses.DbUtils.OnChange();
					// __LLBLGENPRO_USER_CODE_REGION_END
				}
			}
		}

		/// <summary>Gets or sets the UnionSourceID field. </summary>
		public virtual System.Int32 UnionSourceID
		{
			get
			{
				// __LLBLGENPRO_USER_CODE_REGION_START GetUnionSourceID
				object value = GetCurrentFieldValue((int)UnionMappingFieldIndex.UnionSourceID);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for UnionSourceID because it is set to NULL.");
				}
				return (int)value;
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			set	
			{ 
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)UnionMappingFieldIndex.UnionSourceID);
					if(currentValue != null && (int)currentValue == value)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)UnionMappingFieldIndex.UnionSourceID, value))
				{	
					OnUnionSourceIDChanged();
					// __LLBLGENPRO_USER_CODE_REGION_START UnionSourceIDChanged
					LORBEFEN.HelperClasses.DbUtils.OnChange();
					// __LLBLGENPRO_USER_CODE_REGION_END
				}
			}
		}

		/// <summary>Gets or sets the Name field. </summary>
		public virtual System.String Name
		{
			get
			{
				// __LLBLGENPRO_USER_CODE_REGION_START GetName
				object value = GetCurrentFieldValue((int)UnionMappingFieldIndex.Name);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
				}
				return (string)value;
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			set	
			{ 
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)UnionMappingFieldIndex.Name);
					// String == compares contents. A NULL stored value equals a null value, so
					// assigning null to a NULL Name is skipped.
					if((string)currentValue == value)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)UnionMappingFieldIndex.Name, value))
				{	
					OnNameChanged();
					// __LLBLGENPRO_USER_CODE_REGION_START NameChanged
					LORBEFEN.HelperClasses.DbUtils.OnChange();
					// __LLBLGENPRO_USER_CODE_REGION_END
				}
			}
		}

		/// <summary>Gets or sets the DefaultValue field. </summary>
		public virtual System.String DefaultValue
		{
			get
			{
				// __LLBLGENPRO_USER_CODE_REGION_START GetDefaultValue
				object value = GetCurrentFieldValue((int)UnionMappingFieldIndex.DefaultValue);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for DefaultValue because it is set to NULL.");
				}
				return (string)value;
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			set	
			{ 
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)UnionMappingFieldIndex.DefaultValue);
					// Same content comparison as Name. Null assigned to a NULL DefaultValue
					// returns early.
					if((string)currentValue == value)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)UnionMappingFieldIndex.DefaultValue, value))
				{	
					OnDefaultValueChanged();
					// __LLBLGENPRO_USER_CODE_REGION_START DefaultValueChanged
					LORBEFEN.HelperClasses.DbUtils.OnChange();
					// __LLBLGENPRO_USER_CODE_REGION_END
				}
			}
		}

		/// <summary>Retrieves the related entity of type 'UnionItemEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'UnionItemEntity' which is related to this entity.</returns>
		[System.ComponentModel.Browsable(false)]
		public virtual UnionItemEntity UnionItem
		{
			get { return GetSingleUnionItem(false); }
			set
			{
				// While deserializing, the reference is wired locally without calling the new
				// item's SetRelatedEntity.
				if(base.IsDeserializing)
				{
					SetupSyncUnionItem(value);
					return;
				}
				// Null detaches the currently held item through its own UnsetRelatedEntity. When
				// no item is held, nothing happens.
				if(value == null)
				{
					if(_unionItem != null)
					{
						_unionItem.UnsetRelatedEntity(this, "UnionMapping");
					}
				}
				else
				{
					// A non-null item attaches itself under the name "UnionMapping" rather than
					// _unionItem being assigned here.
					value.SetRelatedEntity(this, "UnionMapping");
				}
			}
		}
		
		/// <summary>Gets / sets the lazy loading flag for UnionItem<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchUnionItem
		{
			get	{ return _alwaysFetchUnionItem; }
			set	{ _alwaysFetchUnionItem = value; }
		}
		
		/// <summary>Retrieves the related entity of type 'UnionSourceEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'UnionSourceEntity' which is related to this entity.</returns>
		[System.ComponentModel.Browsable(false)]
		public virtual UnionSourceEntity UnionSource
		{
			get { return GetSingleUnionSource(false); }
			set
			{
				// Same local wiring during deserialization as for UnionItem.
				if(base.IsDeserializing)
				{
					SetupSyncUnionSource(value);
					return;
				}
				if(value == null)
				{
					if(_unionSource != null)
					{
						_unionSource.UnsetRelatedEntity(this, "UnionMapping");
					}
				}
				else
				{
					value.SetRelatedEntity(this, "UnionMapping");
				}
			}
		}
		
		/// <summary>Gets / sets the lazy loading flag for UnionSource<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchUnionSource
		{
			get	{ return _alwaysFetchUnionSource; }
			set	{ _alwaysFetchUnionSource = value; }
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>This method executes the logic as well as perform delay loading in the related entity if fieldName specifies a property which represents a relation</remarks>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the related entity's property to set or add to</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			// Names other than the two relations are ignored without error.
			switch(fieldName)
			{
				case "UnionItem":
					SetupSyncUnionItem(relatedEntity);
					break;
				case "UnionSource":
					SetupSyncUnionSource(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection</summary>
		/// <remarks>This method executes the logic as well as perform delay loading in the related entity if fieldName specifies a property which represents a relation. Forwards to other authorized code to back link related entities as well, if available.</remarks>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the related entity's property to unset or remove from</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "UnionItem":
					// false, because the call comes from the related entity itself. Signalling it
					// back would call into it again.
					DesetupSyncUnionItem(false);
					break;
				case "UnionSource":
					DesetupSyncUnionSource(false);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all related entities which depending on this instance and thus need saving before this entity can be saved.</summary>
		/// <returns>A list of all depending related entities.</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Gets a list of all related entities on which this instance depends and thus need saving first, before this entity can be saved.</summary>
		/// <returns>A list of all dependent related entities.</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			// Entities listed here are saved before this one, because this row stores their IDs as
			// foreign keys.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// Only references already held are listed. Lazy loading is not triggered here.
			if(_unionItem!=null)
			{
				toReturn.Add(_unionItem);
			}
			if(_unionSource!=null)
			{
				toReturn.Add(_unionSource);
			}

			return toReturn;
		}


		/// <summary>Gets a list of all collections that are member of this instance and which have to be saved _after_ this instance is saved.</summary>
		/// <returns>A list of all member entity collections.</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Creates and returns an XML representation of this object by calling ToXml(string) with "UnionMappingEntity" as the rootname.</summary>
		/// <returns>XML with the contents of this object recursively.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("UnionMappingEntity");
		}

		/// <summary>Returns a hashcode for this instance</summary>
		/// <returns>Hashcode</returns>
		public override int GetHashCode()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START HashCode
			return base.GetHashCode();
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key. Delete and Save actions
		/// won't succeed upon failure, the others will. Overwrites existing data.</summary>
		/// <param name="rowID">PK value for UnionMapping which data should be fetched into this UnionMapping object</param>
		/// <returns>true If succeeded, false upon failure. Delete/Save actions will return false on a failure, others will throw the exception.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}


		/// <summary>Re-fetches the contents of this entity from the persistent storage using the current contents. Delete and Save actions
		/// won't succeed upon failure, the others will. Overwrites existing data.</summary>
		/// <returns>true If succeeded, false upon failure. Delete/Save actions will return false on a failure, others will throw the exception.</returns>
		public override bool Refetch()
		{
			// Throws ORMFieldIsNullException when RowID is NULL.
			return Fetch(this.RowID);
		}

		/// <summary>Sets the internal parameters of all related entities to null, so they don't point to this entity anymore</summary>
		/// <returns>true if the internal parameters could be set to null, false if their reference has to remain.</returns>
		public bool UnsetRelatedEntities()
		{
			// true signals each related entity so it drops its back reference as well.
			DesetupSyncUnionItem(true);
			DesetupSyncUnionSource(true);
			return true;
		}
		
		/// <summary>Deletes the entity from the persistent storage using deleteRestriction as an additional filter</summary>
		/// <param name="deleteRestriction">Predicate expression used for the delete query</param>
		/// <returns>Returns true if deletion was successful, false otherwise</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeleteMethod1

			// __LLBLGENPRO_USER_CODE_REGION_END
			if(!UnsetRelatedEntities())
				return false;
			bool toReturn = LORBEFEN.FactoryClasses.DAOFactory.CreateUnionMappingDAO().DeleteUnionMapping(this.Fields, base.Transaction, deleteRestriction);
			if(toReturn)
			{
				// The base delete runs only after the DAO reports that the row was removed.
				base.Delete(deleteRestriction);

				// __LLBLGENPRO_USER_CODE_REGION_START DeleteMethod2

				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			return toReturn;
		}

		/// <summary>Determines whether the field with the fieldIndex passed in has a null value as its current field value.</summary>
		/// <param name="fieldIndex">Index of the field which has to be tested for null</param>
		/// <returns>true if value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(UnionMappingFieldIndex fieldIndex)
		{
			return this.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Retrieves the related entity of type 'UnionItemEntity' using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'UnionItemEntity' which is related to this entity.</returns>
		public virtual UnionItemEntity GetSingleUnionItem()
		{
			return GetSingleUnionItem(false);
		}

		/// <summary>Retrieves the related entity of type 'UnionItemEntity' using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch another instance of the related entity.</param>
		/// <returns>A fetched entity of type 'UnionItemEntity' which is related to this entity.</returns>
		public virtual UnionItemEntity GetSingleUnionItem(bool forceFetch)
		{
			// The database is read only when the item was never loaded, forceFetch is true or
			// AlwaysFetchUnionItem is set. It is never read while this entity is being serialized
			// or deserialized; in those cases the current reference is returned as it is.
			if( ( !_alreadyFetchedUnionItem || forceFetch || _alwaysFetchUnionItem) && !base.IsSerializing && !base.IsDeserializing)
			{
				// Stays 0 when the getter throws ORMFieldIsNullException for a NULL UnionItemID.
				// The empty catch swallows that, so a NULL foreign key is handled the same as 0.
				int relatedID = 0;
				try
				{
					relatedID = this.UnionItemID;
				}
				catch
				{
				}
				// 0 or NULL means there is no related item. Null is returned even if _unionItem
				// holds an entity. _alreadyFetchedUnionItem is left unset, so each later call
				// checks again.
				if(relatedID == 0)
				{
					return null;
				}
				UnionItemEntity newEntity = new UnionItemEntity();
				// The row is always read here, even when a cached instance is used below and this
				// copy is dropped.
				newEntity.FetchUsingPK(this.UnionItemID);
				// The shared UnionItemInstances list is looked up with the fresh copy. On a match,
				// every mapping that loads this item ends up holding the one cached object.
				int cacheIndex = LORBEFEN.DaoClasses.UnionItemDAO.UnionItemInstances.IndexOf(newEntity);
				
				if(cacheIndex != -1)
				{
					UnionItem = LORBEFEN.DaoClasses.UnionItemDAO.UnionItemInstances[cacheIndex];
				}
				else
				{
					// Only a copy that is not yet cached is enlisted in this entity's transaction.
					// A cached instance is attached without being enlisted.
					if(base.ParticipatesInTransaction)
					{
						base.Transaction.Add(newEntity);
					}
					// Assigned through the UnionItem property, not the field, so the item's
					// SetRelatedEntity wiring runs and the AfterSave handler and sync information
					// are set up.
					UnionItem = newEntity;
					LORBEFEN.DaoClasses.UnionItemDAO.UnionItemInstances.Add(newEntity);
				}
				// Set last, after assignment. Later calls without forceFetch return _unionItem
				// with no database read unless AlwaysFetchUnionItem is set.
				_alreadyFetchedUnionItem = true;
			}
			return _unionItem;
		}
		
		/// <summary>Retrieves the related entity of type 'UnionSourceEntity' using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'UnionSourceEntity' which is related to this entity.</returns>
		public virtual UnionSourceEntity GetSingleUnionSource()
		{
			return GetSingleUnionSource(false);
		}

		/// <summary>Retrieves the related entity of type 'UnionSourceEntity' using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch another instance of the related entity.</param>
		/// <returns>A fetched entity of type 'UnionSourceEntity' which is related to this entity.</returns>
		public virtual UnionSourceEntity GetSingleUnionSource(bool forceFetch)
		{
			// Same rules as GetSingleUnionItem, applied to UnionSourceID and the
			// UnionSourceInstances cache.
			if( ( !_alreadyFetchedUnionSource || forceFetch || _alwaysFetchUnionSource) && !base.IsSerializing && !base.IsDeserializing)
			{
				int relatedID = 0;
				try
				{
					relatedID = this.UnionSourceID;
				}
				catch
				{
				}
				// 0 or NULL means there is no related source. Null is returned and the fetched
				// flag is left unset.
				if(relatedID == 0)
				{
					return null;
				}
				UnionSourceEntity newEntity = new UnionSourceEntity();
				newEntity.FetchUsingPK(this.UnionSourceID);
				// A match in the shared list replaces the copy just read, so all mappings share
				// one UnionSourceEntity per row.
				int cacheIndex = LORBEFEN.DaoClasses.UnionSourceDAO.UnionSourceInstances.IndexOf(newEntity);
				
				if(cacheIndex != -1)
				{
					UnionSource = LORBEFEN.DaoClasses.UnionSourceDAO.UnionSourceInstances[cacheIndex];
				}
				else
				{
					if(base.ParticipatesInTransaction)
					{
						base.Transaction.Add(newEntity);
					}
					UnionSource = newEntity;
					LORBEFEN.DaoClasses.UnionSourceDAO.UnionSourceInstances.Add(newEntity);
				}
				_alreadyFetchedUnionSource = true;
			}
			return _unionSource;
		}

		/// <summary>Method which raises the event RowIDChanged.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Method which raises the event UnionItemIDChanged.</summary>
		protected virtual void OnUnionItemIDChanged()
		{
			if(UnionItemIDChanged!=null)
			{
				UnionItemIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Method which raises the event UnionSourceIDChanged.</summary>
		protected virtual void OnUnionSourceIDChanged()
		{
			if(UnionSourceIDChanged!=null)
			{
				UnionSourceIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Method which raises the event NameChanged.</summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged!=null)
			{
				NameChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Method which raises the event DefaultValueChanged.</summary>
		protected virtual void OnDefaultValueChanged()
		{
			if(DefaultValueChanged!=null)
			{
				DefaultValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Gets the relations object with the relations for this entity</summary>
		public static LORBEFEN.RelationClasses.UnionMappingRelations Relations
		{
			// A new relations object is created on every access.
			get	{ return new LORBEFEN.RelationClasses.UnionMappingRelations(); }
		}
		/// <summary>Handle an event that was signaled how we are subscribed.</summary>
		/// <param name="sender">Entity that signaled</param>
		/// <param name="e">Event argument.</param>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// The loop runs over a copy of the sync sets rather than the live collection.
			System.Collections.ArrayList syncSets = new System.Collections.ArrayList(base.GetEntitySyncInformation(relatedEntity).Values);
			for(int i=0;i<syncSets.Count;i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS syncSet = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)syncSets[i];
				// Copies the saved entity's key into this entity's foreign key fields. This is how
				// an item that was new when attached supplies its ID once inserted.
				base.SyncFKFields(syncSet.Relation, syncSet.DataSupplyingEntity);
			}
		}


		/// <summary>Performs the insert action of a new Entity into persistent storage.</summary>
		/// <returns>true if Insert succeeded, false otherwise.</returns>
		protected override bool InsertEntity()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START InsertMethod1

			// __LLBLGENPRO_USER_CODE_REGION_END
			LORBEFEN.DaoClasses.UnionMappingDAO dao = LORBEFEN.FactoryClasses.DAOFactory.CreateUnionMappingDAO();
			bool toReturn = dao.AddUnionMapping(this.Fields, base.Transaction);
			// __LLBLGENPRO_USER_CODE_REGION_START InsertMethod2

			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}

		/// <summary>Performs the update action of an existing Entity into persistent storage.</summary>
		/// <returns>true if Update succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START UpdateMethod1

			// __LLBLGENPRO_USER_CODE_REGION_END
			LORBEFEN.DaoClasses.UnionMappingDAO dao = LORBEFEN.FactoryClasses.DAOFactory.CreateUnionMappingDAO();
			bool toReturn = dao.UpdateUnionMapping(this.Fields, base.Transaction);
			// __LLBLGENPRO_USER_CODE_REGION_START UpdateMethod2

			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}

		/// <summary>Performs the update action of an existing Entity with an additional filter into persistent storage.</summary>
		/// <param name="updateRestriction">Filter to use with the update query.</param>
		/// <returns>true if Update succeeded, false otherwise.</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START UpdateMethod1

			// __LLBLGENPRO_USER_CODE_REGION_END
			LORBEFEN.DaoClasses.UnionMappingDAO dao = LORBEFEN.FactoryClasses.DAOFactory.CreateUnionMappingDAO();
			bool toReturn = dao.UpdateUnionMapping(this.Fields, base.Transaction, updateRestriction);
			// __LLBLGENPRO_USER_CODE_REGION_START UpdateMethod2

			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}


		/// <summary> Initializes the class members</summary>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			this.InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty

			// __LLBLGENPRO_USER_CODE_REGION_END

			base.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionMappingEntity);
			// Marked new so the first Save inserts.
			base.IsNew=true;

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty2

			// __LLBLGENPRO_USER_CODE_REGION_END

			base.EntityFactoryToUse = entityFactoryToUse;
			// A new UnionMappingValidator is always used here, whichever factories were passed in.
			base.Validator = new LORBEFEN.ValidatorClasses.UnionMappingValidator();
		}

		/// <summary> Initializes the custom property hashtables for use by the DataBinding functionality in the designer.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();

			// __LLBLGENPRO_USER_CODE_REGION_START CustomPropertyhashtables

			// __LLBLGENPRO_USER_CODE_REGION_END
			System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			// One empty hashtable per field, keyed by field name. Hashtable.Add throws on a
			// duplicate key, so each name appears only once.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("UnionItemID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("UnionSourceID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("DefaultValue", fieldHashtable);
		}

		/// <summary> Initializes the class and fetches its data using the primary key.</summary>
		/// <param name="rowID">PK value for UnionMapping which data should be fetched into this UnionMapping object</param>
		/// <param name="validator">The validator object for this UnionMappingEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">the property descriptor factory.</param>
		/// <param name="entityFactoryToUse">The entity factory to use, when creating related entities.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.UnionMappingValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			this.InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch

			// __LLBLGENPRO_USER_CODE_REGION_END

			base.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionMappingEntity);
			// A missing row throws nothing here.
			bool wasSuccesful = Fetch(rowID);
			// A missing row leaves the entity new, so saving it later inserts a row instead of
			// updating one.
			base.IsNew = !wasSuccesful;

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch2

			// __LLBLGENPRO_USER_CODE_REGION_END
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the members of the entity and its collections.</summary>
		/// <param name="propertyDescriptorFactoryToUse">the property descriptor factory.</param>
		/// <param name="entityFactoryToUse">the entity factory to use to create the related entities</param>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Constructors call this before Fields is created, so both relations start unloaded
			// and lazy.
			_unionItem = null;
			_alwaysFetchUnionItem = false;
			_alreadyFetchedUnionItem = false;
			_unionSource = null;
			_alwaysFetchUnionSource = false;
			_alreadyFetchedUnionSource = false;

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers

			// __LLBLGENPRO_USER_CODE_REGION_END


		}
	
		/// <summary>De-Setups the sync logic for member _unionItem</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncUnionItem(bool signalRelatedEntity)
		{
			if(_unionItem!=null) 
			{
				// A new delegate for the same method and target removes the one added in
				// SetupSync. Without this, the old item's later saves would still overwrite this
				// entity's foreign key.
				_unionItem.AfterSave-=new EventHandler(OnEntityAfterSave);

				if(signalRelatedEntity)
				{
					_unionItem.UnsetRelatedEntity(this, "UnionMapping");
				}
				// Drops the sync entry so OnEntityAfterSave no longer has a relation to apply for
				// this item.
				base.UnsetEntitySyncInformation("UnionItem", _unionItem, Relations.UnionItemEntityUsingUnionItemID);
				_unionItem = null;
			}
		}
		
		
		/// <summary>Setups the sync logic for member _unionItem</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncUnionItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Any previous item is detached and told so first, so at most one item is subscribed
			// at a time.
			DesetupSyncUnionItem(true);

			if(relatedEntity!=null)
			{
				_unionItem = (UnionItemEntity)relatedEntity;
				_unionItem.AfterSave+=new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("UnionItem",_unionItem, Relations.UnionItemEntityUsingUnionItemID);
				// A new item has no key yet. Its key is copied by OnEntityAfterSave once it is
				// saved.
				if(!_unionItem.IsNew)
				{
					base.SyncFKFields(Relations.UnionItemEntityUsingUnionItemID, _unionItem);
				}
			}
			

			// Null also clears the fetched flag, so the next get reads UnionItemID and loads
			// again.
			_alreadyFetchedUnionItem = (relatedEntity!=null);
		}
		/// <summary>De-Setups the sync logic for member _unionSource</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncUnionSource(bool signalRelatedEntity)
		{
			if(_unionSource!=null) 
			{
				// Same removal for the source; without it the old source's saves would keep
				// changing UnionSourceID.
				_unionSource.AfterSave-=new EventHandler(OnEntityAfterSave);

				if(signalRelatedEntity)
				{
					_unionSource.UnsetRelatedEntity(this, "UnionMapping");
				}
				base.UnsetEntitySyncInformation("UnionSource", _unionSource, Relations.UnionSourceEntityUsingUnionSourceID);
				_unionSource = null;
			}
		}
		
		
		/// <summary>Setups the sync logic for member _unionSource</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncUnionSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Detach and signal the previous source first.
			DesetupSyncUnionSource(true);

			if(relatedEntity!=null)
			{
				_unionSource = (UnionSourceEntity)relatedEntity;
				_unionSource.AfterSave+=new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("UnionSource",_unionSource, Relations.UnionSourceEntityUsingUnionSourceID);
				// A new source is synced later, after it is saved.
				if(!_unionSource.IsNew)
				{
					base.SyncFKFields(Relations.UnionSourceEntityUsingUnionSourceID, _unionSource);
				}
			}
			

			// Null clears the flag so the next get loads again from UnionSourceID.
			_alreadyFetchedUnionSource = (relatedEntity!=null);
		}


		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rowID">PK value for UnionMapping which data should be fetched into this UnionMapping object</param>
		/// <returns>if the fetch succeeded or not</returns>
		private bool Fetch(System.Int32 rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START FetchMethod1

			// __LLBLGENPRO_USER_CODE_REGION_END
			LORBEFEN.DaoClasses.UnionMappingDAO dao = LORBEFEN.FactoryClasses.DAOFactory.CreateUnionMappingDAO();
			dao.FetchUnionMapping(this.Fields, base.Transaction, rowID);
			bool wasSuccesful = false;
			// Success is judged by the field state, not by the DAO call. A row that is not found
			// leaves IsNew as it was.
			if(this.Fields.State== SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;

				wasSuccesful = true;
			}

			// __LLBLGENPRO_USER_CODE_REGION_START FetchMethod2

			// __LLBLGENPRO_USER_CODE_REGION_END

			return wasSuccesful;
		}
	}
}
