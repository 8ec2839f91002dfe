using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Base class for the DaylightSavingRuleEntity class.
	/// </summary>
	[Serializable]
	public abstract class DaylightSavingRuleEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private DaylightSavingTimeZoneCollection	_daylightSavingTimeZone;
		private bool	_alwaysFetchDaylightSavingTimeZone, _alreadyFetchedDaylightSavingTimeZone;

		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;
		#endregion

		#region Class Constructors

		/// <summary>
		/// Static CTor, sets up the custom property hashtables.
		/// </summary>
		static DaylightSavingRuleEntityBase()
		{
			// This runs once per AppDomain before the first use of the type, so the shared
			// hashtables exist before any instance or static property reads them.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public DaylightSavingRuleEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new DaylightSavingRuleEntityFactory());
		}
		
		/// <summary> CTor for fetching an existing entity using its PK.</summary>
		/// <param name="rowID">PK value for DaylightSavingRule which data should be fetched into this DaylightSavingRule object</param>
		public DaylightSavingRuleEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new DaylightSavingRuleValidator(), new PropertyDescriptorFactory(), new DaylightSavingRuleEntityFactory());
		}

		/// <summary> CTor for fetching an existing entity using its PK.</summary>
		/// <param name="rowID">PK value for DaylightSavingRule which data should be fetched into this DaylightSavingRule object</param>
		/// <param name="validator">The custom validator object for this DaylightSavingRuleEntity</param>
		public DaylightSavingRuleEntityBase(System.Int32 rowID, DaylightSavingRuleValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new DaylightSavingRuleEntityFactory());
		}

		/// <summary> CTor for fetching an existing entity using its PK, and using the supplied factories.</summary>
		/// <param name="rowID">PK value for DaylightSavingRule which data should be fetched into this DaylightSavingRule object</param>
		/// <param name="validator">The custom validator object for this DaylightSavingRuleEntity</param>
		public DaylightSavingRuleEntityBase(System.Int32 rowID, DaylightSavingRuleValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor for using the supplied factories.</summary>
		public DaylightSavingRuleEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected CTor, for (de)serialization</summary>
		protected DaylightSavingRuleEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{

			// These keys must match the names written in GetObjectData; a renamed key makes
			// deserialization fail.
			_daylightSavingTimeZone = (DaylightSavingTimeZoneCollection)info.GetValue("_daylightSavingTimeZone", typeof(DaylightSavingTimeZoneCollection));
			_alwaysFetchDaylightSavingTimeZone = info.GetBoolean("_alwaysFetchDaylightSavingTimeZone");
			_alreadyFetchedDaylightSavingTimeZone = info.GetBoolean("_alreadyFetchedDaylightSavingTimeZone");
		}
		#endregion

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// The tables are static and shared by all instances; changes made through
			// CustomProperties affect every entity of this type.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable;
			
			fieldHashtable = new Hashtable();
			// The keys are the entity field names, and each field gets its own empty table.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("StartTime", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("StartDay", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("StartMonth", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("StartDayInMonth", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("EndTime", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("EndDay", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("EndMonth", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("EndDayInMonth", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("UTC_Plus_ST", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("CountryDescription", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SundayIsNumberInWeek", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ValidFromYear", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ValidTillYear", fieldHashtable);
		}
		#endregion

		#region ISerializable Members
		/// <summary>Reads the entity data from the given XmlNode and marks the related time zones as fetched when any were read.</summary>
		/// <param name="node">XmlNode to read from</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			// After XML is read, the time zones count as fetched only if any were present. An
			// empty collection leaves the flag false, so the next access queries the database.
			_alreadyFetchedDaylightSavingTimeZone = _daylightSavingTimeZone.Count > 0;
		}


		/// <summary> Saves the entity. When saving recursively outside a transaction, a new transaction is started for the save.</summary>
		/// <param name="updateRestriction">Extra filter to limit the rows affected by the update operation</param>
		/// <param name="recurse">When true, related entities are saved as well</param>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool successful_ = false;

			// Start a new transaction, if requested.
			Transaction transaction_ = null;
			// A transaction is opened here only for a recursive save that is not already inside
			// one. The flag set below records that this method owns the transaction, so only the
			// owner commits, rolls back and disposes it. Saves inside a caller's transaction leave
			// those steps to the caller.
			if(recurse && !base.ParticipatesInTransaction)
			{
				transaction_ = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				transaction_.Add(this);
				// This flag means "this call created the transaction", not "the save succeeded".
				// The commit, rollback and dispose steps below all test it.
				successful_ = true;
			}

			try
			{
				// Save recursively.
				bool savedSuccessfully_ = base.Save(updateRestriction, recurse);
				
				// A commit happens only when base.Save returns true without throwing. A false result
				// is rolled back and returned as false.
				if(successful_)
				{
					// Commit the outermost transaction only. The other scopes are Roll-up scopes.
					if(savedSuccessfully_)
					{
						transaction_.Commit();
					}
					else
					{
						transaction_.Rollback();
					}
				}

				return savedSuccessfully_;
			}
			catch
			{
				// Roll transaction back.
				if(successful_)
				{
					// This rolls back only a transaction created by this call, then the exception
					// is rethrown unchanged.
					transaction_.Rollback();
				}

				// Re-throw the exception.
				throw;
			}
			finally
			{
				// The finally block disposes the owned transaction whether the save committed or
				// rolled back.
				if(successful_)
				{
					// Release resources.
					transaction_.Dispose();
				}
			}
		}


		
		/// <summary> Serializes this entity using the SerializationInfo and StreamingContext</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Streaming context</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{			
			// The keys written here are read back by the serialization constructor. Both sides
			// must change together.
			info.AddValue("_daylightSavingTimeZone", (object)_daylightSavingTimeZone);
			info.AddValue("_alwaysFetchDaylightSavingTimeZone", _alwaysFetchDaylightSavingTimeZone);
			info.AddValue("_alreadyFetchedDaylightSavingTimeZone", _alreadyFetchedDaylightSavingTimeZone);

			// Entity fields are written by the base class after the related collection and flags.
			base.GetObjectData(info, context);
		}
				
		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by data access logic.</remarks>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of the property.</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Unknown field names are ignored without error.
			switch(fieldName)
			{
				case "DaylightSavingTimeZone":
					// This adds to the in-memory collection only. Nothing is saved or fetched
					// here.
					this._daylightSavingTimeZone.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity referenced by the property with the name specified. If the property represents a collection, it will remove the entity specified from that collection.</summary>
		/// <remarks>Used by data access logic.</remarks>
		/// <param name="relatedEntity">Entity which is to be removed as a related entity.</param>
		/// <param name="fieldName">Name of the property.</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DaylightSavingTimeZone":
					// This removes from the in-memory collection only; the database row is
					// unchanged until saved.
					this._daylightSavingTimeZone.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}
			
		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity, and which are contained by this entity</summary>
		/// <returns>ArrayList with references to the entities this entity depends on</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			// The list is empty because this entity has no related entities it depends on or that
			// depend on it.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on, and which are contained by this entity</summary>
		/// <returns>ArrayList with references to the entities this entity depends on</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}
		
		/// <summary> Gets a List of all EntityCollections binded to this entity.</summary>
		/// <returns>ArrayList with references to the EntityCollections binded to this entity.</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			// This returns the internal collection itself, so changes made through the list affect
			// this entity.
			toReturn.Add(_daylightSavingTimeZone);
			return toReturn;
		}
		#endregion

		/// <summary>Converts this entity to XML.</summary>
		/// <returns>XmlNode with the entity data</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("DaylightSavingRuleEntity");
		}

		#region Custom Resultset Fetch Methods

		/// <summary> Retrieves all related entities of type 'DaylightSavingTimeZoneEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'DaylightSavingTimeZoneEntity'</returns>
		public virtual DaylightSavingTimeZoneCollection GetMultiDaylightSavingTimeZone(bool forceFetch)
		{
			// The single | evaluates both operands, with the same truth table as ||. The
			// collection is fetched when it has not been fetched yet, when forceFetch is true, or
			// when AlwaysFetch is set. Otherwise the cached collection is returned without a
			// query.
			if((!_alreadyFetchedDaylightSavingTimeZone | forceFetch) || _alwaysFetchDaylightSavingTimeZone)
			{
				// No query runs while the entity is being serialized or deserialized. The
				// collection then keeps the contents restored from the stream, and the
				// already-fetched flag stays as it was.
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					// The collection is enlisted in this entity's transaction so the related rows
					// are read on the same connection and transaction as the entity.
					if(base.ParticipatesInTransaction && !_daylightSavingTimeZone.ParticipatesInTransaction)
					{
						base.Transaction.Add(_daylightSavingTimeZone);
					}
					// Without forceFetch, clearing is suppressed, so rows already in the
					// collection, including unsaved changes, are kept when the query results are
					// merged in. With forceFetch, the collection is cleared first.
					_daylightSavingTimeZone.SuppressClearInGetMulti = !forceFetch;
					_daylightSavingTimeZone.GetMultiManyToOne(this);
					// The suppress flag is reset right after the fetch so later GetMulti calls on
					// the collection clear as usual.
					_daylightSavingTimeZone.SuppressClearInGetMulti = false;
					// The flag is set even when the query returns no rows, so an empty result is
					// not queried again until forced or AlwaysFetch is set.
					_alreadyFetchedDaylightSavingTimeZone = true;
				}
			}
			return _daylightSavingTimeZone;
		}

		/// <summary> Retrieves all related entities of type 'DaylightSavingTimeZoneEntity' using a relation of type '1:n', restricted by the filter specified.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'DaylightSavingTimeZoneEntity'</returns>
		public virtual DaylightSavingTimeZoneCollection GetMultiDaylightSavingTimeZone(bool forceFetch, IPredicateExpression filter)
		{
			if((!_alreadyFetchedDaylightSavingTimeZone | forceFetch) || _alwaysFetchDaylightSavingTimeZone)
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					if(base.ParticipatesInTransaction && !_daylightSavingTimeZone.ParticipatesInTransaction)
					{
						base.Transaction.Add(_daylightSavingTimeZone);
					}
					_daylightSavingTimeZone.SuppressClearInGetMulti = !forceFetch;
					// The filter narrows the rows; the link to this rule comes from
					// GetMultiManyToOne(this).
					_daylightSavingTimeZone.GetMultiManyToOne(this, filter);
					_daylightSavingTimeZone.SuppressClearInGetMulti = false;
					_alreadyFetchedDaylightSavingTimeZone = true;
				}
			}
			return _daylightSavingTimeZone;
		}

		/// <summary> Retrieves all related entities of type 'DaylightSavingTimeZoneEntity' using a relation of type '1:n', using the entity factory specified.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual DaylightSavingTimeZoneCollection GetMultiDaylightSavingTimeZone(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if((!_alreadyFetchedDaylightSavingTimeZone | forceFetch) || _alwaysFetchDaylightSavingTimeZone)
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					if(base.ParticipatesInTransaction && !_daylightSavingTimeZone.ParticipatesInTransaction)
					{
						base.Transaction.Add(_daylightSavingTimeZone);
					}
					_daylightSavingTimeZone.SuppressClearInGetMulti = !forceFetch;
					// The factory assignment is not reset afterwards. Later fetches through this
					// collection keep using this factory until it is set again.
					_daylightSavingTimeZone.EntityFactoryToUse = entityFactoryToUse;
					_daylightSavingTimeZone.GetMultiManyToOne(this);
					_daylightSavingTimeZone.SuppressClearInGetMulti = false;
					_alreadyFetchedDaylightSavingTimeZone = true;
				}
			}
			return _daylightSavingTimeZone;
		}

		/// <summary> Retrieves all related entities of type 'DaylightSavingTimeZoneEntity' using a relation of type '1:n', using the entity factory and filter specified.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual DaylightSavingTimeZoneCollection GetMultiDaylightSavingTimeZone(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if((!_alreadyFetchedDaylightSavingTimeZone | forceFetch) || _alwaysFetchDaylightSavingTimeZone)
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					if(base.ParticipatesInTransaction && !_daylightSavingTimeZone.ParticipatesInTransaction)
					{
						base.Transaction.Add(_daylightSavingTimeZone);
					}
					_daylightSavingTimeZone.SuppressClearInGetMulti = !forceFetch;
					// The factory stays assigned to the collection after this call, as in the
					// overload without a filter.
					_daylightSavingTimeZone.EntityFactoryToUse = entityFactoryToUse;
					_daylightSavingTimeZone.GetMultiManyToOne(this, filter);
					_daylightSavingTimeZone.SuppressClearInGetMulti = false;
					_alreadyFetchedDaylightSavingTimeZone = true;
				}
			}
			return _daylightSavingTimeZone;
		}

		#endregion

		#region Class Property Declarations
		/// <summary>Returns a new DaylightSavingRuleRelations object which contains all relation information of this entity. </summary>
		public static DaylightSavingRuleRelations Relations
		{
			// A new relations object is built on every read.
			get { return new DaylightSavingRuleRelations();}
		}
		
		/// <summary>The custom properties for this entity type.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>The custom properties for this entity type.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			// The instance properties return the same static tables as the static properties.
			get { return CustomProperties; }
		}
				
		/// <summary>The custom properties for the fields of this entity type.</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}
		
		/// <summary>RowID property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."RowID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				// A NULL field throws instead of returning the type's default, so reading a field
				// that was never set on a new entity fails.
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.RowID);
				if (temp == null)
				{
					// The exception names the field, which tells callers which unset column was
					// read.
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
 
				return (System.Int32)(temp);
			}

			set
			{
				// The unchanged-value short cut applies only to entities that are not new. On a
				// new entity, every assignment goes to SetNewFieldValue, even when it repeats the
				// current value.
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.RowID);
					object newValue = value;

					// Both values null counts as no change, so no event is raised and no change is
					// recorded.
					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.Int32)newValue==(System.Int32)currentValue))
						return;
				}

				// The changed event and DbUtils.OnChange fire only when SetNewFieldValue reports
				// that it accepted the value.
				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					// DbUtils.OnChange runs after the field-specific event, once per accepted
					// change to any field of this entity.
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>StartTime property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."StartTime".<br/>Table field type characteristics (type, precision, scale, length): DATETIME, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime StartTime
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.StartTime);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for StartTime because it is set to NULL.");
				}
 
				return (System.DateTime)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.StartTime);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.DateTime)newValue==(System.DateTime)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.StartTime, value))
				{
					OnStartTimeChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>StartDay property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."StartDay".<br/>Table field type characteristics (type, precision, scale, length): SMALLINT, 5, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int16 StartDay
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.StartDay);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for StartDay because it is set to NULL.");
				}
 
				return (System.Int16)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.StartDay);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.Int16)newValue==(System.Int16)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.StartDay, value))
				{
					OnStartDayChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>StartMonth property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."StartMonth".<br/>Table field type characteristics (type, precision, scale, length): SMALLINT, 5, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int16 StartMonth
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.StartMonth);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for StartMonth because it is set to NULL.");
				}
 
				return (System.Int16)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.StartMonth);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.Int16)newValue==(System.Int16)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.StartMonth, value))
				{
					OnStartMonthChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>StartDayInMonth property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."StartDayInMonth".<br/>Table field type characteristics (type, precision, scale, length): SMALLINT, 5, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int16 StartDayInMonth
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.StartDayInMonth);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for StartDayInMonth because it is set to NULL.");
				}
 
				return (System.Int16)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.StartDayInMonth);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.Int16)newValue==(System.Int16)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.StartDayInMonth, value))
				{
					OnStartDayInMonthChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>EndTime property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."EndTime".<br/>Table field type characteristics (type, precision, scale, length): DATETIME, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime EndTime
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.EndTime);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for EndTime because it is set to NULL.");
				}
 
				return (System.DateTime)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.EndTime);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.DateTime)newValue==(System.DateTime)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.EndTime, value))
				{
					OnEndTimeChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>EndDay property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."EndDay".<br/>Table field type characteristics (type, precision, scale, length): SMALLINT, 5, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int16 EndDay
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.EndDay);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for EndDay because it is set to NULL.");
				}
 
				return (System.Int16)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.EndDay);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.Int16)newValue==(System.Int16)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.EndDay, value))
				{
					OnEndDayChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>EndMonth property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."EndMonth".<br/>Table field type characteristics (type, precision, scale, length): SMALLINT, 5, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int16 EndMonth
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.EndMonth);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for EndMonth because it is set to NULL.");
				}
 
				return (System.Int16)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.EndMonth);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.Int16)newValue==(System.Int16)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.EndMonth, value))
				{
					OnEndMonthChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>EndDayInMonth property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."EndDayInMonth".<br/>Table field type characteristics (type, precision, scale, length): SMALLINT, 5, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int16 EndDayInMonth
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.EndDayInMonth);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for EndDayInMonth because it is set to NULL.");
				}
 
				return (System.Int16)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.EndDayInMonth);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.Int16)newValue==(System.Int16)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.EndDayInMonth, value))
				{
					OnEndDayInMonthChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>UTC_Plus_ST property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."UTC_Plus_ST".<br/>Table field type characteristics (type, precision, scale, length): SMALLINT, 5, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int16 UTC_Plus_ST
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.UTC_Plus_ST);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for UTC_Plus_ST because it is set to NULL.");
				}
 
				return (System.Int16)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.UTC_Plus_ST);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.Int16)newValue==(System.Int16)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.UTC_Plus_ST, value))
				{
					OnUTC_Plus_STChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>CountryDescription property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."CountryDescription".<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 300.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String CountryDescription
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.CountryDescription);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for CountryDescription because it is set to NULL.");
				}
 
				return (System.String)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.CountryDescription);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					// Strings are compared by value with ==. Text that differs only in case counts
					// as a change.
					if((currentValue!=null) && (newValue!=null) && ((System.String)newValue==(System.String)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.CountryDescription, value))
				{
					OnCountryDescriptionChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>SundayIsNumberInWeek property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."SundayIsNumberInWeek".<br/>Table field type characteristics (type, precision, scale, length): SMALLINT, 5, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int16 SundayIsNumberInWeek
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.SundayIsNumberInWeek);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SundayIsNumberInWeek because it is set to NULL.");
				}
 
				return (System.Int16)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.SundayIsNumberInWeek);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.Int16)newValue==(System.Int16)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.SundayIsNumberInWeek, value))
				{
					OnSundayIsNumberInWeekChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>ValidFromYear property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."ValidFromYear".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ValidFromYear
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.ValidFromYear);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ValidFromYear because it is set to NULL.");
				}
 
				return (System.Int32)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.ValidFromYear);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.Int32)newValue==(System.Int32)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.ValidFromYear, value))
				{
					OnValidFromYearChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary>ValidTillYear property of the Entity DaylightSavingRule<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DaylightSavingRule"."ValidTillYear".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ValidTillYear
		{
			get
			{
				object temp = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.ValidTillYear);
				if (temp == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ValidTillYear because it is set to NULL.");
				}
 
				return (System.Int32)(temp);
			}

			set
			{
				if(IsNew != true)
				{
					object currentValue = GetCurrentFieldValue((int)DaylightSavingRuleFieldIndex.ValidTillYear);
					object newValue = value;

					if((currentValue == null) && (newValue == null))
						return;

					if((currentValue!=null) && (newValue!=null) && ((System.Int32)newValue==(System.Int32)currentValue))
						return;
				}

				if(SetNewFieldValue((int)DaylightSavingRuleFieldIndex.ValidTillYear, value))
				{
					OnValidTillYearChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Represents the collection of related entities of type 'DaylightSavingTimeZone', fetched when not fetched yet.</summary>
		public virtual DaylightSavingTimeZoneCollection DaylightSavingTimeZone
		{
			// Reading this property can run a database query. It fetches the first time and on
			// every read when AlwaysFetch is set.
			get	{ return GetMultiDaylightSavingTimeZone(false); }
		}
		/// <summary> Sets the collection parameters for the collection for 'DaylightSavingTimeZone'. </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersDaylightSavingTimeZone(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These settings apply only to later fetches. A collection that is already loaded is
			// not re-sorted or trimmed.
			_daylightSavingTimeZone.SortClauses=sortClauses;
			_daylightSavingTimeZone.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}
		/// <summary>Gets or sets a value indicating whether the 'DaylightSavingTimeZone' collection is always refetched when it is read.</summary>
		[Browsable(false)]
		public bool AlwaysFetchDaylightSavingTimeZone
		{
			get { return _alwaysFetchDaylightSavingTimeZone; }
			// When set to true, every read of the DaylightSavingTimeZone property re-queries the
			// database.
			set	{ _alwaysFetchDaylightSavingTimeZone = value; }
		}
		#endregion

		#region Custom Entity code

		#endregion

		#region Methods
		/// <summary>
		/// Occurs when RowID has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler RowIDChanged;
		/// <summary>
		/// Occurs when StartTime has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler StartTimeChanged;
		/// <summary>
		/// Occurs when StartDay has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler StartDayChanged;
		/// <summary>
		/// Occurs when StartMonth has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler StartMonthChanged;
		/// <summary>
		/// Occurs when StartDayInMonth has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler StartDayInMonthChanged;
		/// <summary>
		/// Occurs when EndTime has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler EndTimeChanged;
		/// <summary>
		/// Occurs when EndDay has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler EndDayChanged;
		/// <summary>
		/// Occurs when EndMonth has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler EndMonthChanged;
		/// <summary>
		/// Occurs when EndDayInMonth has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler EndDayInMonthChanged;
		/// <summary>
		/// Occurs when UTC_Plus_ST has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler UTC_Plus_STChanged;
		/// <summary>
		/// Occurs when CountryDescription has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler CountryDescriptionChanged;
		/// <summary>
		/// Occurs when SundayIsNumberInWeek has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler SundayIsNumberInWeekChanged;
		/// <summary>
		/// Occurs when ValidFromYear has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler ValidFromYearChanged;
		/// <summary>
		/// Occurs when ValidTillYear has been set to a new value. This event will never occur for virtual and readonly fields. 
		/// </summary>
		public event System.EventHandler ValidTillYearChanged;

		/// <summary> Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			// The handler check avoids a NullReferenceException when nobody subscribed.
			if (RowIDChanged != null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the StartTimeChanged event.</summary>
		protected virtual void OnStartTimeChanged()
		{
			if (StartTimeChanged != null)
			{
				StartTimeChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the StartDayChanged event.</summary>
		protected virtual void OnStartDayChanged()
		{
			if (StartDayChanged != null)
			{
				StartDayChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the StartMonthChanged event.</summary>
		protected virtual void OnStartMonthChanged()
		{
			if (StartMonthChanged != null)
			{
				StartMonthChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the StartDayInMonthChanged event.</summary>
		protected virtual void OnStartDayInMonthChanged()
		{
			if (StartDayInMonthChanged != null)
			{
				StartDayInMonthChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the EndTimeChanged event.</summary>
		protected virtual void OnEndTimeChanged()
		{
			if (EndTimeChanged != null)
			{
				EndTimeChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the EndDayChanged event.</summary>
		protected virtual void OnEndDayChanged()
		{
			if (EndDayChanged != null)
			{
				EndDayChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the EndMonthChanged event.</summary>
		protected virtual void OnEndMonthChanged()
		{
			if (EndMonthChanged != null)
			{
				EndMonthChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the EndDayInMonthChanged event.</summary>
		protected virtual void OnEndDayInMonthChanged()
		{
			if (EndDayInMonthChanged != null)
			{
				EndDayInMonthChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the UTC_Plus_STChanged event.</summary>
		protected virtual void OnUTC_Plus_STChanged()
		{
			if (UTC_Plus_STChanged != null)
			{
				UTC_Plus_STChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the CountryDescriptionChanged event.</summary>
		protected virtual void OnCountryDescriptionChanged()
		{
			if (CountryDescriptionChanged != null)
			{
				CountryDescriptionChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the SundayIsNumberInWeekChanged event.</summary>
		protected virtual void OnSundayIsNumberInWeekChanged()
		{
			if (SundayIsNumberInWeekChanged != null)
			{
				SundayIsNumberInWeekChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the ValidFromYearChanged event.</summary>
		protected virtual void OnValidFromYearChanged()
		{
			if (ValidFromYearChanged != null)
			{
				ValidFromYearChanged(this, new System.EventArgs());
			}
		}
		
		/// <summary> Raises the ValidTillYearChanged event.</summary>
		protected virtual void OnValidTillYearChanged()
		{
			if (ValidTillYearChanged != null)
			{
				ValidTillYearChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Checks if the value of a field in the fields collection is NULL</summary>
		/// <param name="fieldIndex">Index in the FieldIndex enumeration, of the field to check</param>
		/// <returns>True if NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(DaylightSavingRuleFieldIndex fieldIndex)
		{
			// This reads the IsNull flag of the field in the Fields collection, not the value
			// returned by the property getter.
			return (bool)Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Performs the insert action of a new Entity in the persistent storage, using a predefined DAO instance</summary>
		/// <returns>true if Insert succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			// The insert goes through the entity's current transaction; when there is none, the
			// DAO receives null.
			return (bool)DAOFactory.CreateDaylightSavingRuleDAO().AddDaylightSavingRule(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update action on an existing Entity in the persistent storage, using a predefined DAO instance</summary>
		/// <returns>true if Update succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return (bool)DAOFactory.CreateDaylightSavingRuleDAO().UpdateDaylightSavingRule(this.Fields, this.Transaction);
		}
		/// <summary> Performs the action on an existing Entity in the persistent storage, using a predefined DAO instance which updates the values specified through the updateRestriction. If the object is new, it will not persist this entity. </summary>
		/// <param name="updateRestriction">Extra filter to limit the rows affect by the update operation, when the object is not new.</param>
		/// <returns>True if Save succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			// The update applies only to rows that also match updateRestriction; when none match,
			// false is returned.
			return (bool)DAOFactory.CreateDaylightSavingRuleDAO().UpdateDaylightSavingRule(this.Fields, this.Transaction, updateRestriction);
		}
		
		/// <summary>Deletes the Entity from persistent storage using a predefined DAO instance which only deletes this entity when the filter is satisfied.</summary>
		/// <param name="deleteRestriction">Extra filter to limit the rows affected by the delete operation.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// Delete refuses, returning false without deleting anything, when the time zone
			// collection holds any entries. Time zones that were never fetched are loaded first.
			if(!this.UnsetRelatedEntities())
			{
				return false;
			}
			// The row is deleted only if deleteRestriction, when given, is also satisfied;
			// otherwise success is false.
			bool success = DAOFactory.CreateDaylightSavingRuleDAO().DeleteDaylightSavingRule(this.Fields, this.Transaction, deleteRestriction);
			if(success)
			{
				// The base delete runs only after the database delete succeeded, so a failed or
				// filtered-out delete leaves the entity state as it was.
				base.Delete(deleteRestriction);
			}
			return success;
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory for the collections of this entity</param>
		/// <param name="entityFactoryToUse">The entity factory to use for this entity</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			// Members must be initialised before Fields is assigned, because the related
			// collection is created here and later code expects it to be non-null.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// A fresh, empty field set marks this object as a new entity with no values.
			Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DaylightSavingRuleEntity);
			IsNew = true;
			EntityFactoryToUse = entityFactoryToUse;
			// Entities created empty always get a new default validator. Only the fetch
			// constructors accept one from the caller.
			Validator = new DaylightSavingRuleValidator();
		}

		/// <summary> Initializes the class and fetches the entity with the PK specified.</summary>
		/// <param name="rowID">PK value for DaylightSavingRule which data should be fetched into this DaylightSavingRule object</param>
		/// <param name="validator">The validator object for this DaylightSavingRuleEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory for the collections of this entity</param>
		/// <param name="entityFactoryToUse">The entity factory to use for this entity</param>
		private void InitClassFetch(System.Int32 rowID, DaylightSavingRuleValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// Fields must exist before Fetch, which loads the row into this.Fields.
			Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DaylightSavingRuleEntity);
			bool wasSuccesful = Fetch(rowID);
			// When no row has the given PK, the object stays a new entity. A later Save would then
			// insert instead of update.
			IsNew = !wasSuccesful;
			// The validator and factory are assigned after the fetch, so they play no part in
			// loading the row.
			Validator = validator;
			EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members.</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory for the collections of this entity</param>
		/// <param name="entityFactoryToUse">The entity factory to use for this entity</param>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			// The collection always uses a DaylightSavingTimeZoneEntityFactory, whatever entity
			// factory was passed for this entity.
			_daylightSavingTimeZone = new DaylightSavingTimeZoneCollection(propertyDescriptorFactoryToUse, new DaylightSavingTimeZoneEntityFactory());
			// This links the collection to this entity under the "DaylightSavingRule" name, which
			// lets added time zones be tied to this rule.
			_daylightSavingTimeZone.SetContainingEntityInfo(this, "DaylightSavingRule");
			_alwaysFetchDaylightSavingTimeZone = false;
			_alreadyFetchedDaylightSavingTimeZone = false;
		}


		/// <summary>Performs the fetch of an Entity from persistent storage, using a predefined DAO instance</summary>
		/// <param name="rowID">PK value for DaylightSavingRule which data should be fetched into this DaylightSavingRule object</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}
		
		/// <summary>Refetches this entity from the persistent storage</summary>
		/// <returns>True if succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Refetch reads RowID through its getter, which throws when the PK is NULL, as on a
			// new entity that was never saved.
			return Fetch(this.RowID);
		}
		
		/// <summary> Fetches the entity from the persistent storage. The data to fetch is specified with the Parameters given.</summary>
		/// <param name="rowID">PK value for DaylightSavingRule which data should be fetched into this DaylightSavingRule object</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{
			// The DAO reports its outcome through the field state rather than a return value, so
			// success is read from Fields.State below.
			DAOFactory.CreateDaylightSavingRuleDAO().FetchDaylightSavingRule(this.Fields, this.Transaction, rowID);
			bool wasSuccesful = Fields.State==EntityState.Fetched;
			if(wasSuccesful)
			{
				// A successful fetch clears IsNew. A failed one leaves IsNew as it was.
				this.IsNew = false;
			}
			return wasSuccesful;
		}
		
		/// <summary> Syncs the FK fields with the data supplying entities after a save action.</summary>
		/// <param name="sender">The saved entity which supplies the data.</param>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			IEntity dataSupplyingEntity = (IEntity)sender;
			// The sync information values are copied into an ArrayList before the loop.
			ArrayList infos = new ArrayList(base.GetEntitySyncInformation(dataSupplyingEntity).Values);
			for(int i = 0; i < infos.Count; i++)
			{
				EntitySyncInfoSS info = (EntitySyncInfoSS)infos[i];
				// The FK fields of this entity are refreshed from each saved entity that supplies
				// them, for example to pick up a new identity value.
				base.SyncFKFields(info.Relation, info.DataSupplyingEntity);
			}
		}

		/// <summary>Performs a check if the Entity has any relations with other entities. Is used to determine if the given entity can
		/// be deleted. If there are relations, deleting the entity can result in an exception</summary>
		/// <returns>True if no relations with other entities are present, false otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			// A collection that was never fetched is loaded first, so zones in the database are
			// counted too. It unsets nothing.
			if(!this.IsNew)
			{
				GetMultiDaylightSavingTimeZone(false);
			}
			if(_daylightSavingTimeZone.Count > 0)
			{
				return false;
			}
			return true;
		}


		/// <summary>Gets the hashcode for this entity, especially for entity use in hashtables.</summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// This defers to the base implementation; no fields of this class are mixed into the
			// hash.
			return base.GetHashCode ();
		}
		#endregion
	}
}
