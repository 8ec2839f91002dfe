using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.Data;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Base class for the ParamValueFunctoidEntity class.
	/// </summary>
	[Serializable]
	public abstract class ParamValueFunctoidEntityBase : EntityBase, ISerializable
	{
		private FunctoidEntity _functoid;
		private bool	_alwaysFetchFunctoid, _alreadyFetchedFunctoid;
		private FunctoidEntity _valueFunctoid;
		private bool	_alwaysFetchValueFunctoid, _alreadyFetchedValueFunctoid;
		
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;

		#region Class Constructors

		/// <summary>
		/// Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.
		/// </summary>
		static ParamValueFunctoidEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> 
		/// CTor
		/// </summary>
		public ParamValueFunctoidEntityBase() 
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new ParamValueFunctoidEntityFactory());
		}

		/// <summary> 
		/// CTor for fetch. Fetches the entity with PK: rowID using the DAO
		/// </summary>
		public ParamValueFunctoidEntityBase(System.Int32 rowID )
		{
			InitClassFetch(rowID, new ParamValueFunctoidValidator(), new PropertyDescriptorFactory(), new ParamValueFunctoidEntityFactory());
		}

		/// <summary> 
		/// CTor for fetch. Fetches the entity with PK: rowID using the DAO and the validator specified
		/// </summary>
		public ParamValueFunctoidEntityBase(System.Int32 rowID, ParamValueFunctoidValidator validator )
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new ParamValueFunctoidEntityFactory());
		}

		/// <summary> 
		/// CTor for fetch. Fetches the entity with PK: rowID using the DAO and the validator, property descriptor factory 
		/// and entity factory objects specified
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory instance to use to generate propertydescriptor objects for this class</param>
		/// <param name="entityFactoryToUse">IEntityFactory instance to use to generate child / related entity objects.</param>
		public ParamValueFunctoidEntityBase(System.Int32 rowID, ParamValueFunctoidValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary>
		/// CTor. Creates a new, empty entity using the factories specified. No fetch takes place.
		/// </summary>
		public ParamValueFunctoidEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			this.InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> Protected CTor for deserialization</summary>
		protected ParamValueFunctoidEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Deserialized related entities get the AfterSave handler again, because handlers are
			// never written by GetObjectData.
			_functoid = (FunctoidEntity)info.GetValue("_functoid", typeof(FunctoidEntity));
			if(_functoid!=null)
			{
				_functoid.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			// Names and order must match the AddValue calls in GetObjectData; a renamed key throws
			// SerializationException on deserialization.
			_alwaysFetchFunctoid = info.GetBoolean("_alwaysFetchFunctoid");
			_alreadyFetchedFunctoid = info.GetBoolean("_alreadyFetchedFunctoid");
			_valueFunctoid = (FunctoidEntity)info.GetValue("_valueFunctoid", typeof(FunctoidEntity));
			if(_valueFunctoid!=null)
			{
				_valueFunctoid.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchValueFunctoid = info.GetBoolean("_alwaysFetchValueFunctoid");
			_alreadyFetchedValueFunctoid = info.GetBoolean("_alreadyFetchedValueFunctoid");
		}
		#endregion
		
		#region Class Property Declarations
		/// <summary>Gets the Relations object which contains all relationinfo to other entities for this entity class</summary>
		public static ParamValueFunctoidRelations Relations
		{
			// A new relations object is created on each access; the relation properties used for
			// syncing come from it each time.
			get { return new ParamValueFunctoidRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>The custom properties for this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return ParamValueFunctoidEntity.CustomProperties; }
		}

		/// <summary>The custom properties for the type of this entity instance's fields.</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the type of this entity instance's fields.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return ParamValueFunctoidEntity.FieldsCustomProperties; }
		}

		/// <summary>Gets / Sets the RowID property.</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				Object value = this.GetCurrentFieldValue((int)ParamValueFunctoidFieldIndex.RowID);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set
			{ 
				// The equality short-circuit applies only to fetched entities. A new entity always
				// writes the value, so assigning the default 0 still marks the field as set and
				// changed.
				if(!this.IsNew)
				{
					Object oldValue = this.GetCurrentFieldValue((int)ParamValueFunctoidFieldIndex.RowID);
					Object newValue = value;
					// These paths are unreachable for a non-nullable Int32 but are kept for the
					// general pattern; comparing unboxed values avoids reference equality on boxed
					// ints.
					if((oldValue == null) && (newValue == null))
					{
						return;
					}
					if((oldValue != null) && (newValue!=null) && ((System.Int32)newValue == (System.Int32)oldValue))
					{
						return;
					}
				}
				// SetNewFieldValue returns false when nothing was stored, and then neither the
				// change event nor DbUtils.OnChange fires.
				if(this.SetNewFieldValue((int)ParamValueFunctoidFieldIndex.RowID, value))
				{
					this.OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Gets / Sets the FunctoidID property.</summary>
		public virtual System.Int32 FunctoidID
		{
			get
			{
				Object value = this.GetCurrentFieldValue((int)ParamValueFunctoidFieldIndex.FunctoidID);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for FunctoidID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set
			{ 
				if(!this.IsNew)
				{
					Object oldValue = this.GetCurrentFieldValue((int)ParamValueFunctoidFieldIndex.FunctoidID);
					Object newValue = value;
					if((oldValue == null) && (newValue == null))
					{
						return;
					}
					if((oldValue != null) && (newValue!=null) && ((System.Int32)newValue == (System.Int32)oldValue))
					{
						return;
					}
				}
				if(this.SetNewFieldValue((int)ParamValueFunctoidFieldIndex.FunctoidID, value))
				{
					this.OnFunctoidIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Gets / Sets the ParamCode property.</summary>
		public virtual System.Int32 ParamCode
		{
			get
			{
				Object value = this.GetCurrentFieldValue((int)ParamValueFunctoidFieldIndex.ParamCode);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ParamCode because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set
			{ 
				if(!this.IsNew)
				{
					Object oldValue = this.GetCurrentFieldValue((int)ParamValueFunctoidFieldIndex.ParamCode);
					Object newValue = value;
					if((oldValue == null) && (newValue == null))
					{
						return;
					}
					if((oldValue != null) && (newValue!=null) && ((System.Int32)newValue == (System.Int32)oldValue))
					{
						return;
					}
				}
				if(this.SetNewFieldValue((int)ParamValueFunctoidFieldIndex.ParamCode, value))
				{
					this.OnParamCodeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Gets / Sets the ValueFunctoidID property: the FunctoidID of the value functoid called as parameter to this functoid.</summary>
		public virtual System.Int32 ValueFunctoidID
		{
			get
			{
				Object value = this.GetCurrentFieldValue((int)ParamValueFunctoidFieldIndex.ValueFunctoidID);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ValueFunctoidID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set
			{ 
				if(!this.IsNew)
				{
					Object oldValue = this.GetCurrentFieldValue((int)ParamValueFunctoidFieldIndex.ValueFunctoidID);
					Object newValue = value;
					if((oldValue == null) && (newValue == null))
					{
						return;
					}
					if((oldValue != null) && (newValue!=null) && ((System.Int32)newValue == (System.Int32)oldValue))
					{
						return;
					}
				}
				if(this.SetNewFieldValue((int)ParamValueFunctoidFieldIndex.ValueFunctoidID, value))
				{
					this.OnValueFunctoidIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Gets / Sets the ValueParamCode property: the ParamCode of the value functoid called as parameter to this functoid.</summary>
		public virtual System.Int32 ValueParamCode
		{
			get
			{
				Object value = this.GetCurrentFieldValue((int)ParamValueFunctoidFieldIndex.ValueParamCode);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ValueParamCode because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set
			{ 
				if(!this.IsNew)
				{
					Object oldValue = this.GetCurrentFieldValue((int)ParamValueFunctoidFieldIndex.ValueParamCode);
					Object newValue = value;
					if((oldValue == null) && (newValue == null))
					{
						return;
					}
					if((oldValue != null) && (newValue!=null) && ((System.Int32)newValue == (System.Int32)oldValue))
					{
						return;
					}
				}
				if(this.SetNewFieldValue((int)ParamValueFunctoidFieldIndex.ValueParamCode, value))
				{
					this.OnValueParamCodeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Gets / sets the related entity of type 'FunctoidEntity' referenced through FunctoidID.</summary>
		[Browsable(false)]
		public virtual FunctoidEntity Functoid
		{
			get
			{
				return GetSingleFunctoid(false);
			}
			set
			{
				// During deserialization the related entity is wired locally only; the other side
				// is not told, since its collection is being rebuilt from the same stream.
				if(this.IsDeserializing)
				{
					SetupSyncFunctoid(value);
				}
				else
				{
					// Setting null only asks the current related entity to drop this one; that
					// entity is expected to call back UnsetRelatedEntity, which clears _functoid.
					if(value==null)
					{ 
						if(_functoid != null)
						{
							_functoid.UnsetRelatedEntity(this, "ParamValueFunctoids");
						}
					}
					else
					{
						// The related entity adds this one to its collection and calls back
						// SetRelatedEntity("Functoid"), which does the local setup and copies the
						// foreign key.
						value.SetRelatedEntity(this, "ParamValueFunctoids");
					}
				}
			}
		}
		
		/// <summary>Gets / sets whether related entity 'Functoid' should always be fetched when it is requested, regardless of whether it is already in memory or not.</summary>
		[Browsable(false)]
		public bool AlwaysFetchFunctoid
		{
			get { return _alwaysFetchFunctoid; }
			set { _alwaysFetchFunctoid = value; }
		}

		/// <summary>Gets / sets the related entity of type 'FunctoidEntity' referenced through ValueFunctoidID.</summary>
		[Browsable(false)]
		public virtual FunctoidEntity ValueFunctoid
		{
			get
			{
				return GetSingleValueFunctoid(false);
			}
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncValueFunctoid(value);
				}
				else
				{
					// Same callback pattern as Functoid, through the "NestedParamValueFunctoids"
					// collection on the value-supplying entity.
					if(value==null)
					{ 
						if(_valueFunctoid != null)
						{
							_valueFunctoid.UnsetRelatedEntity(this, "NestedParamValueFunctoids");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "NestedParamValueFunctoids");
					}
				}
			}
		}
		
		/// <summary>Gets / sets whether related entity 'ValueFunctoid' should always be fetched when it is requested, regardless of whether it is already in memory or not.</summary>
		[Browsable(false)]
		public bool AlwaysFetchValueFunctoid
		{
			get { return _alwaysFetchValueFunctoid; }
			set { _alwaysFetchValueFunctoid = value; }
		}
	
		#endregion
		
		#region Custom Entity code
		
		/// <summary>Represents the method that will handle the RowIDChanged event raised when the RowID property value is changed.</summary>
		public event System.EventHandler RowIDChanged;
		/// <summary>Represents the method that will handle the FunctoidIDChanged event raised when the FunctoidID property value is changed.</summary>
		public event System.EventHandler FunctoidIDChanged;
		/// <summary>Represents the method that will handle the ParamCodeChanged event raised when the ParamCode property value is changed.</summary>
		public event System.EventHandler ParamCodeChanged;
		/// <summary>Represents the method that will handle the ValueFunctoidIDChanged event raised when the ValueFunctoidID property value is changed.</summary>
		public event System.EventHandler ValueFunctoidIDChanged;
		/// <summary>Represents the method that will handle the ValueParamCodeChanged event raised when the ValueParamCode property value is changed.</summary>
		public event System.EventHandler ValueParamCodeChanged;		
	
		#endregion

		
		#region Class Methods
		/// <summary>Reads the entity from the XML node passed in and marks the related entities read as already fetched.</summary>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			// Related entities read from XML count as loaded, so the first getter call does not
			// replace them with a database fetch; a missing element leaves the flag false.
			_alreadyFetchedFunctoid = (_functoid != null);
			_alreadyFetchedValueFunctoid = (_valueFunctoid != null);
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Event handlers are left out on purpose; the deserialization constructor re-hooks
			// AfterSave on each restored related entity.
			info.AddValue("_functoid", _functoid);
			info.AddValue("_alwaysFetchFunctoid", _alwaysFetchFunctoid);
			info.AddValue("_alreadyFetchedFunctoid", _alreadyFetchedFunctoid);
			info.AddValue("_valueFunctoid", _valueFunctoid);
			info.AddValue("_alwaysFetchValueFunctoid", _alwaysFetchValueFunctoid);
			info.AddValue("_alreadyFetchedValueFunctoid", _alreadyFetchedValueFunctoid);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Field names not listed fall through and are ignored without error.
			switch(fieldName)
			{
				case "Functoid":
					SetupSyncFunctoid(relatedEntity);
					break;
				case "ValueFunctoid":
					SetupSyncValueFunctoid(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property for the field specified.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Passes false because the related entity is already removing this one from its own
			// collection.
			switch(fieldName)
			{
				case "Functoid":
					DesetupSyncFunctoid(false);
					break;
				case "ValueFunctoid":
					DesetupSyncValueFunctoid(false);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity. This entity has none.</summary>
		public override ArrayList GetDependingRelatedEntities()
		{
			return new ArrayList();
		}
		
		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on.</summary>
		public override ArrayList GetDependentRelatedEntities()
		{
			// Both related entities are returned so a recursive save can write them first and
			// their keys exist before this row is inserted.
			ArrayList toReturn = new ArrayList();
			if(_functoid!=null)
			{
				toReturn.Add(_functoid);
			}
			if(_valueFunctoid!=null)
			{
				toReturn.Add(_valueFunctoid);
			}
			return toReturn;
		}
		
		/// <summary>Gets the entity collections referenced by this entity. This entity has none.</summary>
		public override ArrayList GetMemberEntityCollections()
		{
			return new ArrayList();
		}

		/// <summary>Converts this entity to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("ParamValueFunctoidEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		public bool TestOriginalFieldValueForNull(ParamValueFunctoidFieldIndex fieldIndex)
		{
			return this.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Sets the several member variables of this instance back to their initial value.
		/// </summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			this.InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// Fields must exist before IsNew is set, since IsNew is stored on the fields object.
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueFunctoidEntity);
			this.IsNew=true;
			this.EntityFactoryToUse = entityFactoryToUse;

			// The empty constructor always uses the default validator, even when custom factories
			// are passed in.
			this.Validator = new ParamValueFunctoidValidator();
		}
		
		private static void SetupCustomPropertyHashtables()


		{
			// Runs once per AppDomain from the static constructor; every field gets its own empty
			// table, so per-field custom properties start empty.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("FunctoidID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ParamCode", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ValueFunctoidID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ValueParamCode", fieldHashtable);
		}

		/// <summary> Initializes the class with the passed in values as the primary key of the entity to fetch.
		/// </summary>
		/// <param name="rowID">PK value for ParamValueFunctoid which data should be fetched into this ParamValueFunctoid object</param>
		private void InitClassFetch(System.Int32 rowID, ParamValueFunctoidValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			this.InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueFunctoidEntity);
			// A row that is not found leaves the entity new, so a later Save inserts rather than
			// updates.
			bool wasSuccesful = Fetch(rowID);
			this.IsNew = !wasSuccesful;
			// Validator and factory are assigned after the fetch, so no validator runs during the
			// fetch itself.
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the member variables of this entity, using sensible default values.
		/// </summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_functoid = null;
			_alwaysFetchFunctoid = false;
			_alreadyFetchedFunctoid = false;
			_valueFunctoid = null;
			_alwaysFetchValueFunctoid = false;
			_alreadyFetchedValueFunctoid = false;
		}

		/// <summary> Performs the desync setup when the related Functoid entity is about to be replaced or unset.</summary>
		/// <param name="signalRelatedEntity">if set to true, it will call an UnsetRelatedEntity on the related entity instance, otherwise it won't. Only set to false when the related entity is
		/// being replaced inside an already ongoing UnsetRelatedEntity.</param>
		private void DesetupSyncFunctoid(bool signalRelatedEntity)
		{
			// The handler is removed before the reference is cleared; otherwise a later save of
			// the old related entity would still overwrite this entity's foreign key.
			if(_functoid!=null)
			{
				_functoid.AfterSave -= new EventHandler(OnEntityAfterSave);
				// SetRelatedEntity and UnsetRelatedEntity on this class pass false, because the
				// related entity started the change and calling back would recurse.
				if(signalRelatedEntity)
				{
					_functoid.UnsetRelatedEntity(this, "ParamValueFunctoids");
				}
				base.UnsetEntitySyncInformation("Functoid", _functoid, Relations.FunctoidEntityUsingFunctoidID);
				_functoid = null;
			}
		}

		/// <summary> Sets the related Functoid entity to the entity passed in.
		/// Then it synchronizes the FK fields in this entity with the proper field values of the relatedEntity passed in.</summary>
		private void SetupSyncFunctoid(IEntity relatedEntity)
		{
			// The old relation is always torn down first, signalling the old related entity so its
			// collection drops this entity; passing null therefore just unsets.
			DesetupSyncFunctoid(true);
			// When relatedEntity is the entity just torn down, _functoid is already null at this
			// point, so the same instance is set up again rather than skipped.
			if((_functoid!=relatedEntity) && relatedEntity!=null)
			{
				_functoid = ((FunctoidEntity)(relatedEntity));
				_functoid.AfterSave += new EventHandler(OnEntityAfterSave);
				this.SetEntitySyncInformation("Functoid", _functoid, Relations.FunctoidEntityUsingFunctoidID);
				// A new related entity has no key yet, so the foreign key is copied now only for a
				// saved one; for a new one, OnEntityAfterSave copies it once that entity has been
				// saved.
				if(!_functoid.IsNew)
				{
					this.SyncFKFields(Relations.FunctoidEntityUsingFunctoidID, relatedEntity);
				}
			}
			// Setting marks the relation as loaded, so a later getter does not refetch over an
			// in-memory assignment; setting null clears the flag, so the next get reloads from
			// FunctoidID.
			_alreadyFetchedFunctoid = (relatedEntity!=null);
		}

		/// <summary> Performs the desync setup when the related ValueFunctoid entity is about to be replaced or unset.</summary>
		/// <param name="signalRelatedEntity">if set to true, it will call an UnsetRelatedEntity on the related entity instance, otherwise it won't. Only set to false when the related entity is
		/// being replaced inside an already ongoing UnsetRelatedEntity.</param>
		private void DesetupSyncValueFunctoid(bool signalRelatedEntity)
		{
			// Same teardown as DesetupSyncFunctoid, for the ValueFunctoid relation and its
			// "NestedParamValueFunctoids" collection on the other side.
			if(_valueFunctoid!=null)
			{
				_valueFunctoid.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_valueFunctoid.UnsetRelatedEntity(this, "NestedParamValueFunctoids");
				}
				base.UnsetEntitySyncInformation("ValueFunctoid", _valueFunctoid, Relations.FunctoidEntityUsingValueFunctoidID);
				_valueFunctoid = null;
			}
		}

		/// <summary> Sets the related ValueFunctoid entity to the entity passed in.
		/// Then it synchronizes the FK fields in this entity with the proper field values of the relatedEntity passed in.</summary>
		private void SetupSyncValueFunctoid(IEntity relatedEntity)
		{
			// Same teardown-then-setup order as SetupSyncFunctoid, for the ValueFunctoidID
			// relation.
			DesetupSyncValueFunctoid(true);
			if((_valueFunctoid!=relatedEntity) && relatedEntity!=null)
			{
				_valueFunctoid = ((FunctoidEntity)(relatedEntity));
				_valueFunctoid.AfterSave += new EventHandler(OnEntityAfterSave);
				this.SetEntitySyncInformation("ValueFunctoid", _valueFunctoid, Relations.FunctoidEntityUsingValueFunctoidID);
				// The foreign key is copied only from a saved ValueFunctoid; a new one supplies
				// its key through OnEntityAfterSave after its insert.
				if(!_valueFunctoid.IsNew)
				{
					this.SyncFKFields(Relations.FunctoidEntityUsingValueFunctoidID, relatedEntity);
				}
			}
			_alreadyFetchedValueFunctoid = (relatedEntity!=null);
		}
		
		/// <summary> Fetches the entity from the persistent storage using its PK. If successful
		/// it will return true, otherwise false. If the id was not found in the persistent
		/// storage, IsNew returns true after the call, otherwise false.</summary>
		/// <param name="rowID">PK value for ParamValueFunctoid which data should be fetched into this ParamValueFunctoid object</param>
		private bool Fetch(System.Int32 rowID)
		{
			// The DAO fills this.Fields in place; success is judged only by the resulting State.
			DAOFactory.CreateParamValueFunctoidDAO().FetchParamValueFunctoid(this.Fields, this.Transaction, rowID );

			bool wasSuccesful = false;
			if(this.Fields.State == EntityState.Fetched)
			{
				this.IsNew = false;
				wasSuccesful = true;
			}
			return wasSuccesful;
		}

		/// <summary>Synchronizes the FK fields of this entity with the PK fields of the related entity which was saved.</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			// Raised by any related entity this instance subscribed to. After it saves, every
			// recorded relation to it is resynced, so a newly inserted Functoid pushes its
			// generated key into FunctoidID or ValueFunctoidID.
			IEntity entity = (IEntity)sender;
			// Copied into a new list so the sync information can change during SyncFKFields
			// without breaking the loop.
			ArrayList valuesToSet = new ArrayList(GetEntitySyncInformation(entity).Values);
			for( int i=0; i < valuesToSet.Count; i++ )
			{
				EntitySyncInfoSS entityInformation = (EntitySyncInfoSS)valuesToSet[i];
				this.SyncFKFields(entityInformation.Relation, entityInformation.DataSupplyingEntity);
			}
		}

		/// <summary>Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Raises the FunctoidIDChanged event.</summary>
		protected virtual void OnFunctoidIDChanged()
		{
			if(FunctoidIDChanged!=null)
			{
				FunctoidIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Raises the ParamCodeChanged event.</summary>
		protected virtual void OnParamCodeChanged()
		{
			if(ParamCodeChanged!=null)
			{
				ParamCodeChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Raises the ValueFunctoidIDChanged event.</summary>
		protected virtual void OnValueFunctoidIDChanged()
		{
			if(ValueFunctoidIDChanged!=null)
			{
				ValueFunctoidIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Raises the ValueParamCodeChanged event.</summary>
		protected virtual void OnValueParamCodeChanged()
		{
			if(ValueParamCodeChanged!=null)
			{
				ValueParamCodeChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary>Initiates the save action of this entity to the persistent storage.</summary>
		/// <param name="updateRestriction">filter for the updates to perform, if it is defined</param>
		/// <param name="recurse">Whether or not to recursively save the objects in the graph, false otherwise</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse) 
		{
			// in recursive mode, start a transaction on the graph if there is no current transaction
			bool startedTransaction = false;
			Transaction toUse = null;
			// A transaction is started only for a recursive save outside an existing one, so the
			// whole graph commits or rolls back together; a caller's transaction is left for the
			// caller to end.
			if(recurse && (!ParticipatesInTransaction))
			{
				toUse = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				toUse.Add(this);
				startedTransaction = true;
			}
			
			try
			{
				bool toReturn = base.Save(updateRestriction, recurse);
				if(startedTransaction)
				{
					if(toReturn)
					{
						toUse.Commit();
					}
					else
					{
						toUse.Rollback();
					}
				}
				return toReturn;
			}
			catch 
			{
				if(startedTransaction)
				{
					// Rollback before rethrowing, so a failed graph save leaves no partial rows;
					// the original exception propagates.
					toUse.Rollback();
				}
				throw;
			}
			finally
			{
				if(startedTransaction)
				{
					toUse.Dispose();
				}
			}
		}

		/// <summary> Refetches this entity from the persistent storage</summary>
		/// <returns>true if succeeded (a row was found to refetch), otherwise false</returns>
		public override bool Refetch()
		{
			// Throws ORMFieldIsNullException when RowID is NULL, as on a never-saved entity.
			return Fetch(this.RowID);	
		}
		
		/// <summary>
		/// Deletes this entity from the persistent storage using the primary key or the filter defined.
		/// </summary>
		/// <param name="deleteRestriction">filter to restrict the delete action.</param>
		/// <returns>true upon success, false upon failure</returns>
		public override bool Delete(IPredicate deleteRestriction) 
		{
			// UnsetRelatedEntities always returns true, so this check never stops the delete.
			if(!UnsetRelatedEntities())
			{
				return false;
			}

			bool deleteActionSucceeded = DAOFactory.CreateParamValueFunctoidDAO().DeleteParamValueFunctoid(this.Fields, this.Transaction, deleteRestriction);
			if(deleteActionSucceeded)
			{
				// Base cleanup runs only after the row was removed; a failed delete keeps the
				// in-memory state.
				base.Delete(deleteRestriction);
			}
			return deleteActionSucceeded;
		}
				
		/// <summary> Unsets all related entities this entity's FK fields are pointing to.
		/// </summary>
		/// <returns>true if the unset action succeeded.</returns>
		public bool UnsetRelatedEntities() 
		{
			// Both relations are dropped before deleting, so the related entities' collections no
			// longer hold a deleted row.
			DesetupSyncFunctoid(true);
			DesetupSyncValueFunctoid(true);
			return true;	
		}

		/// <summary>Fetches this entity using the unique constraint on FunctoidID and ParamCode.</summary>
		/// <param name="functoidID">Value for the FunctoidID field of the unique constraint</param>
		/// <param name="paramCode">Value for the ParamCode field of the unique constraint</param>
		/// <returns>Returns true if fetch was successful, false otherwise.</returns>
		public bool FetchUsingUCFunctoidIDParamCode(System.Int32 functoidID, System.Int32 paramCode )
		{
			ParamValueFunctoidDAO dao = (ParamValueFunctoidDAO)DAOFactory.CreateParamValueFunctoidDAO();
			// Unlike Fetch, this replaces the Fields object with the one the DAO returns.
			this.Fields = dao.FetchParamValueFunctoidUsingUCFunctoidIDParamCode( this.Transaction, functoidID, paramCode);
			bool wasSuccesful = false;
			if(this.Fields.State == EntityState.Fetched)
			{
				this.IsNew = false;
				wasSuccesful = true;
			}
			return wasSuccesful;
		}


		/// <summary> performs a fetch using the PK field(s). This method actually just calls Fetch, but is included for conformity reasons.</summary>
		/// <param name="rowID">PK value for ParamValueFunctoid which data should be fetched into this ParamValueFunctoid object</param>
		/// <returns>Returns true if fetch was successful, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}
		
		/// <summary> Inserts a new row in the persistent storage which will represent this entity.</summary>
		/// <returns>True if succeeded, false otherwise</returns>
		protected override bool InsertEntity() 
		{
			return DAOFactory.CreateParamValueFunctoidDAO().AddParamValueFunctoid(this.Fields, this.Transaction);
		}
		
		/// <summary> Updates in the persistent storage the row represented by this entity</summary>
		/// <returns>True if succeeded, false otherwise</returns>
		protected override bool UpdateEntity() 
		{
			return DAOFactory.CreateParamValueFunctoidDAO().UpdateParamValueFunctoid(this.Fields, this.Transaction);
		}
		
		/// <summary> Updates in the persistent storage the row(s) specified in the filter</summary>
		/// <param name="updateRestriction">filter</param>
		/// <returns>True if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateParamValueFunctoidDAO().UpdateParamValueFunctoid(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Gets the FunctoidEntity instance related to this entity through FunctoidID.</summary>
		public virtual FunctoidEntity GetSingleFunctoid()
		{
			return GetSingleFunctoid(false);
		}
		
		/// <summary>Gets the FunctoidEntity instance related to this entity through FunctoidID.</summary>
		/// <param name="forceFetch">When set to true, the related entity will always be refetched from the persistent storage, otherwise not. If the actual fetch is skipped, the possibly available entity in memory is returned. null is returned if FunctoidID isn't set.</param>
		/// <returns></returns>
		public virtual FunctoidEntity GetSingleFunctoid(bool forceFetch)
		{
			// Lazy load of the Functoid side: runs when not yet loaded, when forced, or when
			// AlwaysFetchFunctoid is set, but never while serializing or deserializing, so writing
			// or reading the object graph cannot trigger database access.
			if((!_alreadyFetchedFunctoid || forceFetch || _alwaysFetchFunctoid) && !this.IsSerializing && !this.IsDeserializing)
			{
				// Reading FunctoidID throws ORMFieldIsNullException when the field is NULL; the
				// empty catch leaves aPKValue at 0, so a NULL key and a key of 0 both return null
				// without a fetch.
				int aPKValue = 0;
				try
				{
					aPKValue = this.FunctoidID;
				}
				catch
				{
				}
				// An early return here leaves _alreadyFetchedFunctoid unchanged, so the next call
				// tries again once FunctoidID has been set.
				if(aPKValue == 0)
				{
					return null;
				}
				
				// execute a fetch
				FunctoidEntity newEntity = new FunctoidEntity();
				newEntity.FetchUsingPK(this.FunctoidID);

				// IndexOf relies on FunctoidEntity equality, presumably by primary key values, so
				// a fresh fetch of an already loaded row resolves to the shared instance in
				// FunctoidInstances and the new object is discarded.
				int indexOfExistingEntity = FunctoidDAO.FunctoidInstances.IndexOf(newEntity);
				if(indexOfExistingEntity != -1)
				{
					// An entity with the same value for the PK fields is found in the DAO's ActiveEntity list, use that instance
					this.Functoid = FunctoidDAO.FunctoidInstances[indexOfExistingEntity];
				}
				else
				{
					if(this.ParticipatesInTransaction)
					{
						// Only a newly created instance joins the current transaction; a reused
						// instance from the shared list keeps whatever transaction it already had.
						this.Transaction.Add(newEntity);
					}
					// Add the instance to the active entities list of the dao so it can be reused if referenced otherwise/later on.
					this.Functoid = newEntity;
					// Registered after the property assignment, so later requests for the same
					// key, from this or any other entity, reuse this object.
					FunctoidDAO.FunctoidInstances.Add(newEntity);
				}
				// Set explicitly because the fetch may resolve to an existing instance; either way
				// the relation counts as loaded until forced or AlwaysFetch asks again.
				_alreadyFetchedFunctoid = true;
			}
			return _functoid;
		}
		


		/// <summary>Gets the FunctoidEntity instance related to this entity through ValueFunctoidID.</summary>
		public virtual FunctoidEntity GetSingleValueFunctoid()
		{
			return GetSingleValueFunctoid(false);
		}
		
		/// <summary>Gets the FunctoidEntity instance related to this entity through ValueFunctoidID.</summary>
		/// <param name="forceFetch">When set to true, the related entity will always be refetched from the persistent storage, otherwise not. If the actual fetch is skipped, the possibly available entity in memory is returned. null is returned if ValueFunctoidID isn't set.</param>
		/// <returns></returns>
		public virtual FunctoidEntity GetSingleValueFunctoid(bool forceFetch)
		{
			// Same lazy-load rule as GetSingleFunctoid, applied to the ValueFunctoidID relation.
			if((!_alreadyFetchedValueFunctoid || forceFetch || _alwaysFetchValueFunctoid) && !this.IsSerializing && !this.IsDeserializing)
			{
				// A NULL ValueFunctoidID throws inside the getter and is swallowed, so NULL and 0
				// both yield null with no fetch and no change to _alreadyFetchedValueFunctoid.
				int aPKValue = 0;
				try
				{
					aPKValue = this.ValueFunctoidID;
				}
				catch
				{
				}
				if(aPKValue == 0)
				{
					return null;
				}
				
				// execute a fetch
				FunctoidEntity newEntity = new FunctoidEntity();
				newEntity.FetchUsingPK(this.ValueFunctoidID);

				// Reuses the shared FunctoidInstances list, so Functoid and ValueFunctoid return
				// the same object when both keys name the same row.
				int indexOfExistingEntity = FunctoidDAO.FunctoidInstances.IndexOf(newEntity);
				if(indexOfExistingEntity != -1)
				{
					// An entity with the same value for the PK fields is found in the DAO's ActiveEntity list, use that instance
					this.ValueFunctoid = FunctoidDAO.FunctoidInstances[indexOfExistingEntity];
				}
				else
				{
					if(this.ParticipatesInTransaction)
					{
						this.Transaction.Add(newEntity);
					}
					// Add the instance to the active entities list of the dao so it can be reused if referenced otherwise/later on.
					this.ValueFunctoid = newEntity;
					FunctoidDAO.FunctoidInstances.Add(newEntity);
				}
				_alreadyFetchedValueFunctoid = true;
			}
			return _valueFunctoid;
		}
			
		#endregion
	}
}
