using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

using LORBEFEN;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the entity 'ParamValueLiteralEntity'.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class ParamValueLiteralEntityBase : EntityBase, ISerializable
	{
		private FunctoidEntity _functoid;
		private bool	_alwaysFetchFunctoid, _alreadyFetchedFunctoid;
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;

		#region Class Property Declarations
		/// <summary> Gets / sets the related entity of type 'FunctoidEntity' which has to be set using a fetch action earlier.</summary>
		/// <remarks>If the related fetch hasn't been done yet, it will first fetch the related entity</remarks>
		/// <returns> null if the related entity hasn't been set, or hasn't been fetched yet</returns>
		/// <remarks>If the current entity is new, no fetch is performed, and the instance returned is the instance set using the property setter</remarks>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">When a fetch action is needed and the fetch failed</exception>
		[Browsable(false)]
		public virtual FunctoidEntity Functoid
		{
			get { return GetSingleFunctoid(false); }
			set
			{
				// While deserializing, the sync is set up directly, because the other side may not
				// be fully built yet. Outside deserializing, the related entity is told first and
				// calls back into SetRelatedEntity or UnsetRelatedEntity, which keeps both sides
				// in step.
				if(base.IsDeserializing)
				{
					SetupSyncFunctoid(value);
				}
				else
				{
					if(value==null)
					{
						// Setting null when nothing is linked does nothing. When a functoid is
						// linked, it is asked to unset this side, and the local clear comes back
						// through its call to UnsetRelatedEntity.
						if(_functoid != null)
						{
							_functoid.UnsetRelatedEntity(this, "ParamValueLiteral");
						}
					}
					else
					{
						((IEntity)value).SetRelatedEntity(this, "ParamValueLiteral");
					}
				}
			}
		}
		/// <summary>Gets / sets related entity of type 'FunctoidEntity', using the relation specified. If the related fetch hasn't been done yet, or always has to be refetched, it will first fetch the entity</summary>
		/// <remarks>If the current entity is new, no fetch is performed, and the related entity is not fetched either. </remarks>
		/// <returns> Null if the related entity hasn't been set, or hasn't been fetched yet, otherwise the reference to the related entity.</returns>
		/// <param name="forceFetch">if true, it will discard any changes currently in the instance to the entity and refetch the entity from the persistent storage</param>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">When a fetch action is needed and the fetch failed</exception>
		public virtual FunctoidEntity GetSingleFunctoid(bool forceFetch)
		{
			// Skipped while serializing or deserializing so that writing or reading this entity
			// never runs a database query. With forceFetch false and AlwaysFetchFunctoid false,
			// only the first read fetches; later reads return the cached _functoid even when it is
			// null.
			if(( !_alreadyFetchedFunctoid || forceFetch || _alwaysFetchFunctoid) && !base.IsSerializing && !base.IsDeserializing)
			{
				int refetchKeyValue = 0;
				// If one of the key fields is not set, no fetch is possible and attempted
				try 
				{
					// FunctoidID throws ORMFieldIsNullException when the field is NULL, for
					// example on a new entity whose FK was never set. The empty catch turns that
					// into the 0 value that ends the fetch below.
					refetchKeyValue = this.FunctoidID;
				}
				catch
				{
				}
				// It can be that the key value is 0, which is not allowed. In that case abort refetch, there can't be a value. 
				if(refetchKeyValue == 0)
				{
					// A key of 0 also stops the fetch. _alreadyFetchedFunctoid stays false, so
					// every later read tries again until a non-zero FunctoidID is set.
					return null;
				}


				FunctoidEntity newEntity = new FunctoidEntity();
				newEntity.FetchUsingPK(FunctoidID);
				// IndexOf compares against the shared FunctoidDAO.FunctoidInstances list. When a
				// match is found, that shared instance is used and the freshly fetched one is
				// dropped, so several entities that point at the same functoid share one object.
				int instanceIndex = FunctoidDAO.FunctoidInstances.IndexOf(newEntity);
				if(instanceIndex!=-1)
				{
					Functoid = FunctoidDAO.FunctoidInstances[instanceIndex];
				}
				else
				{
					// The new instance joins this entity's transaction, so its reads run on the
					// same connection and isolation as the owner.
					if(base.ParticipatesInTransaction)
					{
						base.Transaction.Add(newEntity);
					}
					// Assigning through the Functoid property sets up the two-way link, so the
					// functoid also knows about this entity. The instance is added to the shared
					// list after that, so the next caller can reuse it.
					Functoid = newEntity;
					FunctoidDAO.FunctoidInstances.Add(newEntity);
				}
				// Set after both branches, so a later read returns _functoid without querying,
				// unless forceFetch or AlwaysFetchFunctoid is set.
				_alreadyFetchedFunctoid = true;
			}
			return _functoid;
		}
		
		/// <summary>Returns the related entity of type 'FunctoidEntity' using the relation specified which has to be set using a fetch action earlier. If the related fetch hasn't been done yet, attempt to get it will cause a runtime exception.</summary>
		/// <returns> null if the related entity hasn't been set, or hasn't been fetched yet</returns>
		/// <remarks>If the current entity is new, no fetch is performed, and the related entity is not fetched either. If the related entity is not yet set, setting this property, causes the relationship to be setup as well.</remarks>
		public virtual FunctoidEntity GetSingleFunctoid()
		{
			return GetSingleFunctoid(false);
		}
		
		/// <summary> Sets the lazy loading flag for the Functoid property.</summary>
		/// <remarks>when set to true, the related entity will always be fetched from the database, otherwise it will only be fetched the first time the property is accessed. By default this value is set to false.</remarks>
		[Browsable(false)]
		public bool AlwaysFetchFunctoid
		{
			get { return _alwaysFetchFunctoid; }
			set { _alwaysFetchFunctoid = value; }
		}
		
		#endregion


		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ParamValueLiteralRelations Relations
		{
			// A new relations object is built on every call. Callers should not rely on getting
			// the same instance twice.
			get { return new ParamValueLiteralRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>Ready for runtime use</remarks>
		public static Hashtable CustomProperties 
		{ 
			get { return _customProperties;}
		}
	
		/// <summary> The custom properties for the type of this entity instance.</summary>
		/// <remarks>Ready for runtime use</remarks>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType 
		{ 
			get { return CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a seperate hashtable (name-value pairs) which represent the custom properties for that field.</summary>
		/// <remarks>Ready for runtime use</remarks>
		public static Hashtable FieldsCustomProperties 
		{ 
			get { return _fieldsCustomProperties;}
		}

		/// <summary> The custom properties for the fields of the type of this entity instance.  The returned Hashtable contains per fieldname a seperate hashtable (name-value pairs) which represent the custom properties for that field.</summary>
		/// <remarks>Ready for runtime use</remarks>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType 
		{ 
			get { return FieldsCustomProperties;}
		}

		/// <summary> Gets / sets the value of the field 'RowID'.</summary>
		/// <remarks>Type: Int32.</remarks>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">When the field is set to NULL</exception>
		public virtual System.Int32 RowID
		{
			get
			{
				object currentValue = base.GetCurrentFieldValue((int)ParamValueLiteralFieldIndex.RowID);
				if(currentValue == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)currentValue;
			}
			set	
			{
				// Equality is skipped only for entities that are not new. On a new entity every
				// assignment goes to SetNewFieldValue, so even setting the same value can mark the
				// field changed. The same rule holds for the other three field setters.
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ParamValueLiteralFieldIndex.RowID);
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
				// The change event and DbUtils.OnChange run only when SetNewFieldValue reports
				// that it stored a value. A rejected or unchanged value raises nothing.
				if(SetNewFieldValue((int)ParamValueLiteralFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary> Gets / sets the value of the field 'FunctoidID'.</summary>
		/// <remarks>Type: Int32.<br/>FK field.</remarks>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">When the field is set to NULL</exception>
		public virtual System.Int32 FunctoidID
		{
			get
			{
				object currentValue = base.GetCurrentFieldValue((int)ParamValueLiteralFieldIndex.FunctoidID);
				if(currentValue == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for FunctoidID because it is set to NULL.");
				}
				return (System.Int32)currentValue;
			}
			set	
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ParamValueLiteralFieldIndex.FunctoidID);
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
				// Changing the FK here does not clear or refetch _functoid. The cached related
				// entity can point at a different row until GetSingleFunctoid(true) is called.
				if(SetNewFieldValue((int)ParamValueLiteralFieldIndex.FunctoidID, value))
				{
					OnFunctoidIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets / sets the value of the field 'ParamCode'.</summary>
		/// <remarks>Type: Int32.</remarks>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">When the field is set to NULL</exception>
		public virtual System.Int32 ParamCode
		{
			get
			{
				object currentValue = base.GetCurrentFieldValue((int)ParamValueLiteralFieldIndex.ParamCode);
				if(currentValue == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ParamCode because it is set to NULL.");
				}
				return (System.Int32)currentValue;
			}
			set	
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ParamValueLiteralFieldIndex.ParamCode);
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
				if(SetNewFieldValue((int)ParamValueLiteralFieldIndex.ParamCode, value))
				{
					OnParamCodeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets / sets the value of the field 'Literal'.</summary>
		/// <remarks>Type: String.</remarks>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">When the field is set to NULL</exception>
		public virtual System.String Literal
		{
			get
			{
				object currentValue = base.GetCurrentFieldValue((int)ParamValueLiteralFieldIndex.Literal);
				if(currentValue == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Literal because it is set to NULL.");
				}
				return (System.String)currentValue;
			}
			set	
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ParamValueLiteralFieldIndex.Literal);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					// Strings are compared by value with ==, so assigning equal text to an entity
					// that is not new causes no change event.
					if(currentValue != null && newValue != null && (System.String)newValue == (System.String)currentValue)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ParamValueLiteralFieldIndex.Literal, value))
				{
					OnLiteralChanged();
					DbUtils.OnChange();
				}
			}
		}



		#endregion

		#region Custom Entity event handlers
		/// <summary>Event which is raised when RowID changes</summary>
		public event System.EventHandler RowIDChanged;
		/// <summary>Event which is raised when FunctoidID changes</summary>
		public event System.EventHandler FunctoidIDChanged;
		/// <summary>Event which is raised when ParamCode changes</summary>
		public event System.EventHandler ParamCodeChanged;
		/// <summary>Event which is raised when Literal changes</summary>
		public event System.EventHandler LiteralChanged;

		/// <summary>Raises the RowIDChanged event. This method is invoked automatically when the value of RowID changes.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Raises the FunctoidIDChanged event. This method is invoked automatically when the value of FunctoidID changes.</summary>
		protected virtual void OnFunctoidIDChanged()
		{
			if(FunctoidIDChanged!=null)
			{
				FunctoidIDChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Raises the ParamCodeChanged event. This method is invoked automatically when the value of ParamCode changes.</summary>
		protected virtual void OnParamCodeChanged()
		{
			if(ParamCodeChanged!=null)
			{
				ParamCodeChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Raises the LiteralChanged event. This method is invoked automatically when the value of Literal changes.</summary>
		protected virtual void OnLiteralChanged()
		{
			if(LiteralChanged!=null)
			{
				LiteralChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Synchronizes the FK fields of this entity with the related entity which was just saved.</summary>
		/// <param name="sender">The related entity which was saved</param>
		/// <param name="e">Event arguments</param>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			IEntity relatedEntity = (IEntity)sender;
			// The sync entries are copied into an ArrayList before the loop, so SyncFKFields can
			// change the sync information without breaking the iteration.
			ArrayList syncInfos = new ArrayList(base.GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < syncInfos.Count; i++)
			{
				EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)syncInfos[i];
				// After the related functoid is saved, its key, which may be newly generated, is
				// copied into this entity's FunctoidID field.
				base.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}
		#endregion

		#region Included Constructors
			
		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static ParamValueLiteralEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public ParamValueLiteralEntityBase():base()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new ParamValueLiteralEntityFactory());
		}
		
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ParamValueLiteral which data should be fetched into this ParamValueLiteral object</param>
		public ParamValueLiteralEntityBase(System.Int32 rowID):base()
		{
			InitClassFetch(rowID, new ParamValueLiteralValidator(), new PropertyDescriptorFactory(), new ParamValueLiteralEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ParamValueLiteral which data should be fetched into this ParamValueLiteral object</param>
		/// <param name="validator">The custom validator object for this ParamValueLiteralEntity</param>
		public ParamValueLiteralEntityBase(System.Int32 rowID, ParamValueLiteralValidator validator):base()
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new ParamValueLiteralEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ParamValueLiteral which data should be fetched into this ParamValueLiteral object</param>
		/// <param name="validator">The custom validator object for this ParamValueLiteralEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		public ParamValueLiteralEntityBase(System.Int32 rowID, ParamValueLiteralValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse):base()
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		public ParamValueLiteralEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse):base()
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ParamValueLiteralEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Only fields written by GetObjectData are read here. Event handlers are not
			// serialized, so the AfterSave subscription has to be hooked up again by hand, or FK
			// sync after the functoid is saved would stop working.
			_functoid = (FunctoidEntity)info.GetValue("_functoid", typeof(FunctoidEntity));
			if(_functoid != null)
			{
				_functoid.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchFunctoid = info.GetBoolean("_alwaysFetchFunctoid");
			_alreadyFetchedFunctoid = info.GetBoolean("_alreadyFetchedFunctoid");
		}

		#endregion

		#region Included Serialization and Persistence
		/// <summary>Reads the entity from the xml node passed in and marks the related entity as fetched when it is set.</summary>
		/// <param name="node">The xml node to read from</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			// After reading XML, a related functoid that is present counts as already fetched, so
			// the first read does not replace it with a database copy.
			_alreadyFetchedFunctoid = (_functoid != null);
		}

		/// <summary>Saves the entity. When recurse is true and the entity doesn't participate in a transaction yet, the save is done inside a new transaction.</summary>
		/// <param name="updateRestriction">Predicate which limits the update</param>
		/// <param name="recurse">When true, related entities are saved as well</param>
		/// <returns>true if the save was succesful</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool transactionStartedInThisScope = false;
			Transaction transactionManager = null;
			// A transaction is started only for recursive saves that are not already inside one.
			// When the caller's transaction is in use, commit and rollback are left to the caller.
			if(recurse && !base.ParticipatesInTransaction)
			{
				transactionManager = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				transactionManager.Add(this);
				transactionStartedInThisScope = true;
			}
			try
			{
				bool result = base.Save(updateRestriction, recurse);
				if(transactionStartedInThisScope)
				{
					if(result)
					{
						transactionManager.Commit();
					}
					else
					{
						transactionManager.Rollback();
					}
				}
				return result;
			}
			catch
			{
				// Rollback happens only for a transaction created here, and the exception is
				// always rethrown. The finally block disposes that transaction on both success and
				// failure.
				if(transactionStartedInThisScope)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			finally
			{
				if(transactionStartedInThisScope)
				{
					transactionManager.Dispose();
				}
			}
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The fields of this class are written before base.GetObjectData. The deserializing
			// constructor reads the same names, so a rename must be made in both places.
			info.AddValue("_functoid", _functoid);
			info.AddValue("_alwaysFetchFunctoid", _alwaysFetchFunctoid);
			info.AddValue("_alreadyFetchedFunctoid", _alreadyFetchedFunctoid);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Functoid":
					SetupSyncFunctoid(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property for the entity specified.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Functoid":
					// Passing false stops the call from going back to the functoid, which is what
					// started this unset. Signalling it again would loop between the two entities.
					DesetupSyncFunctoid(false);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			// Only the functoid is listed as something this entity depends on, so a recursive save
			// can store it first and its key is known.
			ArrayList toReturn = new ArrayList();
			if(_functoid != null)
			{
				toReturn.Add(_functoid);
			}
			return toReturn;
		}

		/// <summary>Gets an ArrayList of all entity collections stored as member variables in this entity.</summary>
		/// <returns>ArrayList with 0 or more entity collections</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		/// <returns>XmlNode with the entity data</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("ParamValueLiteralEntity");
		}

		/// <summary>Returns the hashcode of this entity.</summary>
		/// <returns>The hashcode</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#region Included StaticRelationsRelatedMethods
		/// <summary>Fetches the entity using the unique constraint on FunctoidID and ParamCode. If the current entity is a new entity, it will become an non-new entity.</summary>
		/// <param name="functoidID">Value for the field FunctoidID</param>
		/// <param name="paramCode">Value for the field ParamCode</param>
		/// <returns>True if succesful, false if no entity was found in the persistent storage</returns>
		public bool FetchUsingUCFunctoidIDParamCode(System.Int32 functoidID, System.Int32 paramCode )
		{
			ParamValueLiteralDAO dao = DAOFactory.CreateParamValueLiteralDAO();
			base.Fields = dao.FetchParamValueLiteralUsingUCFunctoidIDParamCode(Transaction, functoidID, paramCode);
			bool entityFound = false;
			// When no row matches the FunctoidID and ParamCode pair, IsNew is left as it was and
			// false is returned. The fields have already been replaced by what the DAO returned.
			if(this.Fields.State == EntityState.Fetched)
			{
				IsNew = false;
				entityFound = true;
			}
			return entityFound;
		}			
		
		/// <summary>Performs a fetch over the datasource using a given PrimaryKey value. If the current entity is a new entity, it will become an non-new entity.</summary>
		/// <param name="rowID">PK of ParamValueLiteral object to fetch.</param>
		/// <returns>True if succesful, false if no entity was found in the persistent storage</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}
		/// <summary>Retrieves the entity of this instance freshly from the persistent storage. The current field values are discarded.</summary>
		/// <remarks>Performs a refetch, to load the freshest values for this entity from the datasource, discarding all (if any) changes made to the fields of this entity so far.
		/// This method can't be used if the current entity is a new entity.</remarks>
		/// <returns>False if the entity can't be found anymore in the persistent storage, otherwise true.</returns>
		public override bool Refetch()
		{
			// RowID throws when the PK is NULL, so Refetch cannot be used on a new entity that has
			// no key yet.
			return Fetch(this.RowID);
		}
		
		#endregion

		#region Included StaticDeleteMethods
		/// <summary>Unsets the related entities in relationships ParamValueLiteral->Functoid.</summary>
		/// <returns>True if the deletion was succesfull, or false if it wasn't. When false is returned the datasource could be in an inconsistent state, depending on the error.</returns>
		public bool UnsetRelatedEntities()
		{
			// Always returns true. Delete therefore always detaches the functoid, and tells it,
			// before the row delete is attempted, even if that delete then fails.
			DesetupSyncFunctoid(true);
			return true;
		}
		/// <summary>Deletes this entity from the persistent storage, using the current PrimaryKey value.</summary>
		/// <param name="deleteRestriction">Additional restriction to limit the delete action to this entity. Is most of the time not used.</param>
		/// <returns>True if the deletion was succesfull, or false if it wasn't. When false is returned the datasource could be in an inconsistent state, depending on the error.</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool paramValueLiteralDeleted  = DAOFactory.CreateParamValueLiteralDAO().DeleteParamValueLiteral(this.Fields, Transaction, deleteRestriction);
			if(paramValueLiteralDeleted)
			{
				// The base delete bookkeeping runs only after the DAO reports that the row was
				// deleted.
				base.Delete(deleteRestriction);
			}
			return paramValueLiteralDeleted;
		}
		#endregion

		#region Custom Functions
		/// <summary>Returns true if the original value for the field with the fieldIndex passed in represents null/not set, false if it has a value</summary>
		/// <returns>true if the field's original value is null/not set, false otherwise</returns>
		/// <param name="fieldIndex">Index of the field to test if its original value is null/not set</param>
		public bool TestOriginalFieldValueForNull(ParamValueLiteralFieldIndex fieldIndex)
		{
			// This reads the field's stored null flag and ignores any current value set since the
			// entity was loaded.
			return ((IEntityFieldCore)Fields[(int)fieldIndex]).IsNull;
		}
		#endregion

		#region Private and Protected Methods
		/// <summary>Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateParamValueLiteralDAO().AddParamValueLiteral(base.Fields, base.Transaction);
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateParamValueLiteralDAO().UpdateParamValueLiteral(base.Fields, base.Transaction);
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <param name="updateRestriction">Predicate which limits the update</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateParamValueLiteralDAO().UpdateParamValueLiteral(base.Fields, base.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueLiteralEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			// A new entity always gets a fresh default validator. Only the fetch constructors
			// accept a caller-supplied one.
			base.Validator = new ParamValueLiteralValidator();
		}

		/// <summary>Sets up the custom property hashtables of the entity and its fields.</summary>
		private static void SetupCustomPropertyHashtables()
		{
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
			_fieldsCustomProperties.Add("Literal", fieldHashtable);
		}

		/// <summary>Initializes the class and fetches the entity with the PK value passed in.</summary>
		/// <param name="rowID">PK value for ParamValueLiteral which data should be fetched into this ParamValueLiteral object</param>
		/// <param name="validator">The validator object for this ParamValueLiteralEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use</param>
		/// <param name="entityFactoryToUse">The entity factory to use</param>
		private void InitClassFetch(System.Int32 rowID, ParamValueLiteralValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueLiteralEntity);
			bool wasSuccesful = Fetch(rowID);
			// When no row with rowID exists, the entity stays new, so a later Save inserts rather
			// than updates.
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_functoid = null;
			_alwaysFetchFunctoid = false;
			_alreadyFetchedFunctoid = false;
		}

		/// <summary>Removes the sync logic for member _functoid</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncFunctoid(bool signalRelatedEntity)
		{
			if(_functoid != null)
			{
				// A new delegate can be used to unsubscribe because delegates that point at the
				// same method on the same target compare equal.
				_functoid.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_functoid.UnsetRelatedEntity(this, "ParamValueLiteral");
				}
				base.UnsetEntitySyncInformation("Functoid", _functoid, Relations.FunctoidEntityUsingFunctoidID);
				_functoid = null;
			}
		}

		/// <summary>Setup the sync logic for member _functoid</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncFunctoid(IEntity relatedEntity)
		{
			// Any earlier functoid is detached and told about it first, so an entity is never
			// subscribed to two functoids' AfterSave events.
			DesetupSyncFunctoid(true);
			if(relatedEntity != null)
			{
				_functoid = (FunctoidEntity)relatedEntity;
				_functoid.AfterSave += new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("Functoid", _functoid, Relations.FunctoidEntityUsingFunctoidID);
				// FK fields are copied at once only from a functoid that is already stored. For a
				// new functoid, the AfterSave handler fills in FunctoidID once it has been saved.
				if(!_functoid.IsNew)
				{
					base.SyncFKFields(Relations.FunctoidEntityUsingFunctoidID, _functoid);
				}
			}
			// Setting null marks the functoid as not fetched, so the next read may load it from
			// FunctoidID again.
			_alreadyFetchedFunctoid = (relatedEntity != null);
		}

		/// <summary>Fetches the entity from the persistent storage.</summary>
		/// <param name="rowID">PK value for ParamValueLiteral which data should be fetched into this ParamValueLiteral object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateParamValueLiteralDAO().FetchParamValueLiteral(base.Fields, base.Transaction, rowID);
			bool fetchResult = false;
			// Success is judged by the fields' state and not by a return value. A missing row
			// leaves IsNew unchanged here.
			if(base.Fields.State == EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}
		#endregion
	}
}
