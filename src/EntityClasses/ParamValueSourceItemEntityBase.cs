using System;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;

///<summary>
/// This is a generated base class for the Entity class. It contains the fields which map to the database, as well as object in relations the entity has.
/// </summary>
namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the ParamValueSourceItemEntity class.</summary>
	[Serializable]
	public abstract class ParamValueSourceItemEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{ 
		#region Class Member Declarations
		private FunctoidEntity _functoid;
		private bool _alwaysFetchFunctoid, _alreadyFetchedFunctoid;
		private SourceItemEntity _sourceItem;
		private bool _alwaysFetchSourceItem, _alreadyFetchedSourceItem;
		private static System.Collections.Hashtable _customProperties;
		private static System.Collections.Hashtable _fieldsCustomProperties;
		#endregion

		/// <summary>Raised when the value of the field 'RowID' has changed</summary>
		public event System.EventHandler RowIDChanged;
		/// <summary>Raised when the value of the field 'FunctoidID' has changed</summary>
		public event System.EventHandler FunctoidIDChanged;
		/// <summary>Raised when the value of the field 'ParamCode' has changed</summary>
		public event System.EventHandler ParamCodeChanged;
		/// <summary>Raised when the value of the field 'SourceItemID' has changed</summary>
		public event System.EventHandler SourceItemIDChanged;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static ParamValueSourceItemEntityBase()
		{
			SetupCustomPropertyHashtables();
		}
		
		/// <summary> CTor</summary>
		public ParamValueSourceItemEntityBase() : base()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new ParamValueSourceItemEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ParamValueSourceItem which data should be fetched into this ParamValueSourceItem object</param>
		public ParamValueSourceItemEntityBase(System.Int32 rowID) : base()
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.ParamValueSourceItemValidator(), new PropertyDescriptorFactory(), new ParamValueSourceItemEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ParamValueSourceItem which data should be fetched into this ParamValueSourceItem object</param>
		/// <param name="validator">The custom validator object for this ParamValueSourceItemEntity</param>
		public ParamValueSourceItemEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueSourceItemValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new ParamValueSourceItemEntityFactory());
		}
		
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ParamValueSourceItem which data should be fetched into this ParamValueSourceItem object</param>
		/// <param name="validator">The custom validator object for this ParamValueSourceItemEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">Entity factory to use.</param>
		public ParamValueSourceItemEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueSourceItemValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">Entity factory to use.</param>
		public ParamValueSourceItemEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected Ctor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ParamValueSourceItemEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			_functoid = (FunctoidEntity)info.GetValue("_functoid", typeof(FunctoidEntity));
			if(_functoid!=null)
			{
				// Re-attach the after-save handler, because event subscriptions are not carried
				// through serialization. Without it, a related entity saved after deserializing
				// would not push its new primary key into this entity's foreign key fields.
				_functoid.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchFunctoid = info.GetBoolean("_alwaysFetchFunctoid");
			_alreadyFetchedFunctoid = info.GetBoolean("_alreadyFetchedFunctoid");
			_sourceItem = (SourceItemEntity)info.GetValue("_sourceItem", typeof(SourceItemEntity));
			if(_sourceItem!=null)
			{
				_sourceItem.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchSourceItem = info.GetBoolean("_alwaysFetchSourceItem");
			_alreadyFetchedSourceItem = info.GetBoolean("_alreadyFetchedSourceItem");
		}
		
		/// <summary>Reads the entity's XML presentation from the passed in node. Will consume nested objects if available.</summary>
		/// <param name="node">The node to read from.</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);

			// After reading XML, a related entity counts as fetched only when one was actually
			// read into the field. This keeps the lazy getters from fetching again over
			// XML-supplied data.
			_alreadyFetchedFunctoid = (_functoid != null);
			_alreadyFetchedSourceItem = (_sourceItem != null);
		}

		/// <summary>Saves the parameter ParamValueSourceItem object using the passed in recursion boolean if child objects should be recursively saved as part of this save action</summary>
		/// <param name="updateRestriction">predicate expression, which defines which rows to update. Only used when a persistence action is required on the database</param>
		/// <param name="recurse">Flag which is true if child objects should be saved as part of this save action, otherwise false</param>
		/// <returns>true if succeeded, false otherwise, for example when validation fails.</returns>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool savePerformed = false;
			Transaction topLevelTransaction = null;
			// A top-level transaction is opened only for a recursive save when none is active yet.
			// Nested saves then reuse the caller's transaction and leave commit and rollback to
			// the caller. savePerformed records that this call owns the transaction.
			if(recurse && !ParticipatesInTransaction)
			{
				topLevelTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				topLevelTransaction.Add(this);
				savePerformed = true;
			}
			try
			{
				// Derived classes rely on base.Save to pick between InsertEntity and UpdateEntity,
				// and to save related entities first when recurse is true.
				bool toReturn = base.Save(updateRestriction, recurse);
				if(savePerformed)
				{
					// The commit happens only when this call created the transaction and the save
					// returned true. A save that returns false is rolled back.
					if(toReturn)
					{
						topLevelTransaction.Commit();
					}
					else
					{
						topLevelTransaction.Rollback();
					}
				}
				return toReturn;
			}
			catch
			{
				if(savePerformed)
				{
					// The rollback is limited to a transaction this call opened. The exception is
					// rethrown unchanged so the caller still sees the failure.
					topLevelTransaction.Rollback();
				}
				throw;
			}
			finally
			{
				// Disposal in finally releases the owned transaction on both the success path and
				// the failure path.
				if(savePerformed && topLevelTransaction!=null)
				{
					topLevelTransaction.Dispose();
				}
			}
		}

		#region ISerializable Members
		/// <summary>Used by ISerializable implementation, property of ISerializable so the complete ISerializable pattern is supported</summary>
		/// <param name="info">object to write the serializable data into</param>
		/// <param name="context">context of the serialization action.</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("_functoid", (_functoid!=null ? _functoid : null));
			info.AddValue("_alwaysFetchFunctoid", _alwaysFetchFunctoid);
			info.AddValue("_alreadyFetchedFunctoid", _alreadyFetchedFunctoid);
			info.AddValue("_sourceItem", (_sourceItem!=null ? _sourceItem : null));
			info.AddValue("_alwaysFetchSourceItem", _alwaysFetchSourceItem);
			info.AddValue("_alreadyFetchedSourceItem", _alreadyFetchedSourceItem);

			base.GetObjectData(info, context);
		}
		#endregion


		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of field mapped onto relation to set relatedEntity for</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Functoid":
					SetupSyncFunctoid(relatedEntity);
					break;
				case "SourceItem":
					SetupSyncSourceItem(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of property which is mapped onto the relation to unset the relatedEntity for</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Functoid":
					// The related entity started this unset itself, so it is not signaled again.
					// Signaling it would loop back into this method.
					DesetupSyncFunctoid(false);
					break;
				case "SourceItem":
					DesetupSyncSourceItem(false);
					break;
				default:
					break;
			}
		}
		
		/// <summary> Gets a list of all entities which depend on this entity, that is entities which are referenced by a FK of this entity and have a direction of 'related entity depends on this entity'</summary>
		/// <returns>ArrayList with all entities needed by this entity instance, to save this entity first</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			// An empty list is returned because no related entity holds a foreign key to this one.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}
		
		
		/// <summary>Gets a list of all entities which are depending on this entity, that is entities which have a FK defined to this entity and have a direction of 'this entity depends on related entity'</summary>
		/// <returns>ArrayList with all entities which depend on this entity instance, to save those entities first (after this entity was saved)</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			// Both the Functoid and the SourceItem are returned here because this entity's foreign
			// keys point at them. They are saved before this entity, so their primary keys exist
			// when FunctoidID and SourceItemID are synced.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			if(_functoid!=null)
			{
				toReturn.Add(_functoid);
			}
			if(_sourceItem!=null)
			{
				toReturn.Add(_sourceItem);
			}

			return toReturn;
		}

		/// <summary>Gets a list of all member entity collections in this instance (if they're null, they will be initialized as a side effect)</summary>
		/// <returns>ArrayList with all entity collections in this entity instance, which should be recursed into when performing recursive actions like save or delete action</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			// An empty list is returned because this entity has no collection members to recurse
			// into during save or delete.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Obtains this instance as an XmlNode. Only properties currently set will be put into the returned XmlNode instance.</summary>
		/// <returns>XML representation.</returns>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("ParamValueSourceItemEntity");
		}
		
		#region Custom .Net methods code

		/// <summary> Returns the hashcode of this entity</summary>
		/// <returns>Hashcode of the entity</returns>
		public override int GetHashCode()
		{
			// The override only forwards to the base, so hashing and equality follow the base
			// entity behaviour, which the shared instance lists depend on.
			return base.GetHashCode();
		}
		#endregion
		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static LORBEFEN.RelationClasses.ParamValueSourceItemRelations Relations
		{
			// A new relations object is built on every access. Callers that use it often should
			// keep a local reference.
			get	{ return new LORBEFEN.RelationClasses.ParamValueSourceItemRelations(); }
		}
				
		/// <summary>The custom properties for this entity type.
		/// <br/><br/> This static base implementation uses a static readonly instance, however descendant classes are free to override this property by specifying their own behavior.</summary>
		public static System.Collections.Hashtable CustomProperties
		{
			get	{ return _customProperties;}
		}
		
		/// <summary>The custom properties for the type of this entity instance.
		/// <br/><br/>This non-static member returns a typed instance of the static CustomProperties value (so on this instance itself).</summary>
		/// <remarks>See notes at CustomProperties of this class</remarks>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}		
				
		
		
		/// <summary>The custom properties for the fields of this entity type.
		/// <br/><br/> This static base implementation uses a static readonly instance, however descendant classes are free to override this property by specifying their own behavior.</summary>
		public static System.Collections.Hashtable FieldsCustomProperties
		{
			get	{ return _fieldsCustomProperties;}
		}
		
		/// <summary>The custom properties for the fields of the type of this entity instance.
		/// <br/><br/>This non-static member returns a typed instance of the static FieldsCustomProperties value (so on this instance's type itself).</summary>
		/// <remarks>See notes at FieldsCustomProperties of this class</remarks>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}
		
		/// <summary> Represents the field 'RowID'. <br/><br/></summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object currentValue = GetCurrentFieldValue((int)ParamValueSourceItemFieldIndex.RowID);
				if(currentValue == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)currentValue;
			}
			set
			{
				// For an entity that is already stored, assigning the value it already holds is
				// skipped. No change event is raised and the entity is not marked as changed. For
				// a new entity the value is always passed to SetNewFieldValue.
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)ParamValueSourceItemFieldIndex.RowID);
					if(currentValue != null && (System.Int32)currentValue == value)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ParamValueSourceItemFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					// The global change notification fires only when SetNewFieldValue reports that
					// the field value actually changed, and it fires after the field event.
					DbUtils.OnChange();
				}
			}
		}
		
		/// <summary> Represents the field 'FunctoidID'. <br/><br/></summary>
		public virtual System.Int32 FunctoidID
		{
			get
			{
				object currentValue = GetCurrentFieldValue((int)ParamValueSourceItemFieldIndex.FunctoidID);
				if(currentValue == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for FunctoidID because it is set to NULL.");
				}
				return (System.Int32)currentValue;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)ParamValueSourceItemFieldIndex.FunctoidID);
					if(currentValue != null && (System.Int32)currentValue == value)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ParamValueSourceItemFieldIndex.FunctoidID, value))
				{
					OnFunctoidIDChanged();
					DbUtils.OnChange();
				}
			}
		}
		
		/// <summary> Represents the field 'ParamCode'. <br/><br/></summary>
		public virtual System.Int32 ParamCode
		{
			get
			{
				object currentValue = GetCurrentFieldValue((int)ParamValueSourceItemFieldIndex.ParamCode);
				if(currentValue == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ParamCode because it is set to NULL.");
				}
				return (System.Int32)currentValue;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)ParamValueSourceItemFieldIndex.ParamCode);
					if(currentValue != null && (System.Int32)currentValue == value)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ParamValueSourceItemFieldIndex.ParamCode, value))
				{
					OnParamCodeChanged();
					DbUtils.OnChange();
				}
			}
		}
		
		/// <summary> Represents the field 'SourceItemID'. <br/><br/></summary>
		public virtual System.Int32 SourceItemID
		{
			get
			{
				object currentValue = GetCurrentFieldValue((int)ParamValueSourceItemFieldIndex.SourceItemID);
				if(currentValue == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for SourceItemID because it is set to NULL.");
				}
				return (System.Int32)currentValue;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)ParamValueSourceItemFieldIndex.SourceItemID);
					if(currentValue != null && (System.Int32)currentValue == value)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ParamValueSourceItemFieldIndex.SourceItemID, value))
				{
					OnSourceItemIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> Returns true if the current value of the field with the given index is NULL.</summary>
		public bool TestOriginalFieldValueForNull(ParamValueSourceItemFieldIndex fieldIndex)
		{
			// The name says "Original", but this reads the IsNull flag of the field at the given
			// index in the current Fields collection.
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Gets / sets related entity of type 'FunctoidEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual FunctoidEntity Functoid
		{
			get
			{
				return GetSingleFunctoid(false);
			}
			set
			{
				// While deserializing, the link is set directly. The related entity is not called
				// back, because its side is being restored by deserialization too.
				if(base.IsDeserializing)
				{
					SetupSyncFunctoid(value);
				}
				else
				{
					if(value==null)
					{
						if(_functoid!=null)
						{
							// Setting null asks the current Functoid to drop this entity. The
							// Functoid is expected to call back into UnsetRelatedEntity here,
							// which clears _functoid.
							_functoid.UnsetRelatedEntity(this, "ParamValueSourceItem");
						}
					}
					else
					{
						// The link is made through the related entity, so it can record this
						// entity on its side. It then calls SetRelatedEntity here, which runs
						// SetupSyncFunctoid.
						value.SetRelatedEntity(this, "ParamValueSourceItem");
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether the related entity property 'Functoid' should always be fetched in GetMulti() routines.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchFunctoid
		{
			get { return _alwaysFetchFunctoid; }
			set { _alwaysFetchFunctoid = value;}
		}
		/// <summary> Gets / sets related entity of type 'SourceItemEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual SourceItemEntity SourceItem
		{
			get
			{
				return GetSingleSourceItem(false);
			}
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncSourceItem(value);
				}
				else
				{
					if(value==null)
					{
						if(_sourceItem!=null)
						{
							// Unlinking goes through the SourceItem so it can remove this entity
							// from its "ParamValueSourceItems" side before it calls back here.
							_sourceItem.UnsetRelatedEntity(this, "ParamValueSourceItems");
						}
					}
					else
					{
						// The SourceItem side is notified first. Its call back into
						// SetRelatedEntity performs SetupSyncSourceItem.
						value.SetRelatedEntity(this, "ParamValueSourceItems");
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether the related entity property 'SourceItem' should always be fetched in GetMulti() routines.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchSourceItem
		{
			get { return _alwaysFetchSourceItem; }
			set { _alwaysFetchSourceItem = value; }
		}
		#endregion
		
		#region Custom Entity code

		/// <summary> Fetches the contents of this entity using a (typed)entity collection which should contain only one entity and will use TransactionControlToUse for the database transaction.</summary>
		/// <param name="functoidID">Parameter, for which parameter the predicate field 'UC_FunctoidIDParamCode' belongs to.</param>
		/// <param name="paramCode">Parameter, for which parameter the predicate field 'UC_FunctoidIDParamCode' belongs to.</param>
		/// <returns>True if fetch was succesful, false otherwise</returns>
		public bool FetchUsingUCFunctoidIDParamCode(System.Int32 functoidID, System.Int32 paramCode)
		{
			LORBEFEN.DaoClasses.ParamValueSourceItemDAO dao = LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO();
			this.Fields = dao.FetchParamValueSourceItemUsingUCFunctoidIDParamCode(this.Transaction, functoidID, paramCode);
			// Success is decided by the fields' state after the DAO call, not by a return value.
			// The entity is marked as no longer new only on success. On failure, the replaced
			// Fields object stays in place.
			bool wasSuccesful = (this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			if(wasSuccesful)
			{
				this.IsNew = false;
			}
			return wasSuccesful;
		}


		/// <summary> Fetches the entity with the primary key passed in.</summary>
		/// <param name="rowID">PK value for ParamValueSourceItem which data should be fetched into this ParamValueSourceItem object</param>
		/// <returns>true if fetch successful, false if entity not found. Can throw exception if something's wrong.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>Refetches the contents for this entity instance. NOTE: changed fields are not undone, so the new information overwrites changes made! The Refetch cyclesutilize a new transaction</summary>
		/// <returns>A boolean which indicates if the refetch operation succeeded.</returns>
		public override bool Refetch()
		{
			// The refetch reads RowID first, so it throws ORMFieldIsNullException when the primary
			// key is NULL.
			return Fetch(this.RowID);
		}

		/// <summary>Disconnects all entities which are related to this entity, without first persisting these other entities. Useful when you have to resolve circular save dependencies in an
		/// object graph and you want to branch saving after this entity is persisted.</summary>
		public bool UnsetRelatedEntities()
		{
			DesetupSyncFunctoid(true);
			DesetupSyncSourceItem(true);
			return true;
		}


		/// <summary> Deletes this entity from the database. Any other entities which depend on this entity through referential integrity constraints in the database, will
		/// also be deleted, or the referential integrity constraint will set foreign key fields in related entities to NULL. If delete rules aren't set for these relations,
		/// the query to delete the entity might fail. Only deletes the entity, no subtypes. If subtypes are in the way, the delete to the database fails with an exception. Any embedded
		/// objects in this entity are read-only, not saved.</summary>
		/// <param name="deleteRestriction">Predicate, which defines which entities have to be deleted.</param>
		/// <returns>true if succeeded, false otherwise, for example when validation fails.</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// Both relations are unlinked before the delete, so the related entities stop holding
			// this entity and stop syncing keys into it. This happens even if the database delete
			// then fails.
			if (this.UnsetRelatedEntities() == false)
			{
				return false;
			}

			var toReturn = DAOFactory.CreateParamValueSourceItemDAO().DeleteParamValueSourceItem(this.Fields, this.Transaction, deleteRestriction);
			if (toReturn)
			{
				// The base delete runs only after the DAO reports that the row was deleted.
				base.Delete(deleteRestriction);			
			}
			return toReturn;
		}
        

		/// <summary> Gets the single related FunctoidEntity instance to which this entity is related</summary>
		/// <returns>FunctoidEntity instance</returns>
		public virtual FunctoidEntity GetSingleFunctoid()
		{
			return GetSingleFunctoid(false);
		}

		/// <summary> Gets the single related FunctoidEntity instance to which this entity is related. Will perform a fetch, if not yet fetched and forceFetch is set to true</summary>
		/// <returns>FunctoidEntity instance</returns>
		public virtual FunctoidEntity GetSingleFunctoid(bool forceFetch)
		{
			if( ( !_alreadyFetchedFunctoid || forceFetch || _alwaysFetchFunctoid) && !base.IsSerializing && !base.IsDeserializing)
			{
                // FunctoidID throws ORMFieldIsNullException when the field is NULL. The exception
                // is swallowed so that a NULL foreign key, like a value of 0, makes the getter
                // return null instead of fetching.
                int refetchField = 0;
                try
                {
                    refetchField = this.FunctoidID;
                }
                catch
                {
                }
				// A key of 0 is treated as "no related Functoid". No fetch is tried, and
				// _alreadyFetchedFunctoid stays false, so the next call checks again.
				if(refetchField == 0)
				{
					return null;
				}

				FunctoidEntity newEntity = new FunctoidEntity();
				newEntity.FetchUsingPK(this.FunctoidID);
				// The shared FunctoidDAO.FunctoidInstances list is searched for an equal entity.
				// When one is found, that instance is linked instead of the newly fetched copy, so
				// related entities share one object per Functoid. This relies on the entity's
				// equality comparison, not on reference equality.
				int entitytLocationInCollection = DaoClasses.FunctoidDAO.FunctoidInstances.IndexOf(newEntity);
				if(entitytLocationInCollection != -1)
				{
					this.Functoid = LORBEFEN.DaoClasses.FunctoidDAO.FunctoidInstances[entitytLocationInCollection];
				}
				else
				{
					if(base.ParticipatesInTransaction)
					{
						// A freshly fetched Functoid is enlisted in this entity's transaction, so
						// later saves through either object run on the same connection. An
						// instance taken from the shared list is not enlisted here.
						base.Transaction.Add(newEntity);
					}
					this.Functoid = newEntity;
                    // The new instance is added to the shared list only after it is linked. Later
                    // lookups for the same key then return this same object.
                    LORBEFEN.DaoClasses.FunctoidDAO.FunctoidInstances.Add(newEntity);
				}
				_alreadyFetchedFunctoid = true;
			} 
			return _functoid;
		}
		/// <summary> Gets the single related SourceItemEntity instance to which this entity is related</summary>
		/// <returns>SourceItemEntity instance</returns>
		public virtual SourceItemEntity GetSingleSourceItem()
		{
			return GetSingleSourceItem(false);
		}

		/// <summary> Gets the single related SourceItemEntity instance to which this entity is related. Will perform a fetch, if not yet fetched and forceFetch is set to true</summary>
		/// <returns>SourceItemEntity instance</returns>
		public virtual SourceItemEntity GetSingleSourceItem(bool forceFetch)
		{
			if( ( !_alreadyFetchedSourceItem || forceFetch || _alwaysFetchSourceItem) && !base.IsSerializing && !base.IsDeserializing)
			{
                // SourceItemID throws ORMFieldIsNullException when the field is NULL. The
                // exception is swallowed so that a NULL foreign key is handled like 0, and the
                // getter returns null.
                int refetchField = 0;
                try
                {
                    refetchField = this.SourceItemID;
                }
                catch
                {
                }
				// A key of 0 means there is no related SourceItem. Null is returned without
				// marking the relation as fetched.
				if(refetchField == 0)
				{
					return null;
				}

				SourceItemEntity newEntity = new SourceItemEntity();
				newEntity.FetchUsingPK(this.SourceItemID);
				// The shared SourceItemDAO.SourceItemInstances list is searched first, so every
				// entity pointing at the same SourceItem holds the same object. Equality comes
				// from the entity's own comparison.
				int entitytLocationInCollection = DaoClasses.SourceItemDAO.SourceItemInstances.IndexOf(newEntity);
				if(entitytLocationInCollection != -1)
				{
					this.SourceItem = LORBEFEN.DaoClasses.SourceItemDAO.SourceItemInstances[entitytLocationInCollection];
				}
				else
				{
					if(base.ParticipatesInTransaction)
					{
						// Only a newly created instance is enlisted in the current transaction. A
						// reused shared instance keeps whatever transaction state it already has.
						base.Transaction.Add(newEntity);
					}
					this.SourceItem = newEntity;
                    LORBEFEN.DaoClasses.SourceItemDAO.SourceItemInstances.Add(newEntity);
				}
				_alreadyFetchedSourceItem = true;
			} 
			return _sourceItem;
		}

		/// <summary>Event which is raised when the value of the field with fieldname 'RowID' has changed</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Event which is raised when the value of the field with fieldname 'FunctoidID' has changed</summary>
		protected virtual void OnFunctoidIDChanged()
		{
			if(FunctoidIDChanged!=null)
			{
				FunctoidIDChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Event which is raised when the value of the field with fieldname 'ParamCode' has changed</summary>
		protected virtual void OnParamCodeChanged()
		{
			if(ParamCodeChanged!=null)
			{
				ParamCodeChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Event which is raised when the value of the field with fieldname 'SourceItemID' has changed</summary>
		protected virtual void OnSourceItemIDChanged()
		{
			if(SourceItemIDChanged!=null)
			{
				SourceItemIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event handler which will be called when an entity related to this entity is saved.</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity;
			// The sender is the related entity that was just saved. Each sync entry registered for
			// it copies its current primary key into the matching foreign key field of this
			// entity. For example, a Functoid that receives key 17 on insert sets FunctoidID to
			// 17.
			System.Collections.ArrayList keysToUnload = new System.Collections.ArrayList(this.GetEntitySyncInformation(entity= (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender).Values);
			for(int i = 0; i < keysToUnload.Count; i++)
			{
				// re-sync any fields of this entity which point to the new PK values of this previously new entity.
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS entitySyncInfo = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)keysToUnload[i];
				this.SyncFKFields(entitySyncInfo.Relation, entitySyncInfo.DataSupplyingEntity);
			}
		}

		/// <summary>Performs the insert action of a new Entity to the persistent storage, uses the technology this DAO was built for.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateParamValueSourceItemDAO().AddParamValueSourceItem(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action of an existing Entity in the persistent storage, uses the technology this DAO was built for.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateParamValueSourceItemDAO().UpdateParamValueSourceItem(this.Fields, this.Transaction);
		}
		
		/// <summary>Performs the update using a predicate expression action of an existing Entity in the persistent storage, uses the technology this DAO was built for.</summary>
		/// <param name="updateRestriction">Predicate, which defines which entities have to be updated in the persistent storage. Only used when a persistence action is required on the database</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return DAOFactory.CreateParamValueSourceItemDAO().UpdateParamValueSourceItem(this.Fields, this.Transaction, updateRestriction);
		}
		
		#endregion

		/// <summary>Initializes this Entity with the Empty values.</summary>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// New entities start with a fresh field set and IsNew true, so the first Save inserts.
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);
			this.IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;
			// Empty construction always installs a default validator, unlike InitClassFetch, which
			// uses the validator it is passed.
			Validator = new LORBEFEN.ValidatorClasses.ParamValueSourceItemValidator();
		}

		///<summary>
		/// Initializes the hashtables for the entity type and entity field custom properties. 
		///</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// This runs once per type from the static constructor. Each field name gets its own
			// empty hashtable for custom properties.
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();
			System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("FunctoidID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("ParamCode", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("SourceItemID", fieldHashtable);
		}

		/// <summary>Initializes this Entity with the PK values specified in the parameters.</summary>
		/// <param name="rowID">PK Value 1.</param>
		/// <param name="validator">The Validator object for this ParamValueSourceItemEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">Entity factory to use.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueSourceItemValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceItemEntity);
			// When the fetch fails, IsNew stays true, so a later Save inserts a new row instead of
			// updating a missing one.
			bool wasSuccesful = Fetch(rowID);
			this.IsNew = !wasSuccesful;
			Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			_functoid = null;
			_alwaysFetchFunctoid = false;
			_alreadyFetchedFunctoid = false;
			_sourceItem = null;
			_alwaysFetchSourceItem = false;
			_alreadyFetchedSourceItem = false;
		}
		

		/// <summary>Removes the sync logic for member _functoid</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncFunctoid(bool signalRelatedEntity)
		{
			if(_functoid!=null)
			{
				// A new delegate over the same method and target compares equal, so this removes
				// the handler added in SetupSyncFunctoid.
				_functoid.AfterSave-= new System.EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_functoid.UnsetRelatedEntity(this, "ParamValueSourceItem");
				}
				// The sync entry is removed, so later saves of the old Functoid no longer write
				// its key into FunctoidID. The FunctoidID value already synced is kept.
				base.UnsetEntitySyncInformation("Functoid", _functoid, Relations.FunctoidEntityUsingFunctoidID);

				_functoid = null;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		private void SetupSyncFunctoid(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Any existing link is torn down first, with the old Functoid signaled. Without this,
			// the old Functoid would keep this entity and keep its after-save handler.
			DesetupSyncFunctoid(true);
			if(relatedEntity==null)
			{
				_functoid = null;
			}
			else
			{
				_functoid = (FunctoidEntity)relatedEntity;
				_functoid.AfterSave+= new System.EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("Functoid", _functoid, Relations.FunctoidEntityUsingFunctoidID);
				// Foreign key fields are copied right away only from a Functoid that is already
				// stored. A new one has no primary key yet, so it syncs through OnEntityAfterSave
				// after it is saved.
				if(!_functoid.IsNew)
				{
					base.SyncFKFields(Relations.FunctoidEntityUsingFunctoidID, _functoid);
				}
			}
			// Setting null marks the relation as not fetched, so the next getter call may load it
			// again from FunctoidID.
			_alreadyFetchedFunctoid = (relatedEntity != null);

		}
		
		/// <summary>Removes the sync logic for member _sourceItem</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncSourceItem(bool signalRelatedEntity)
		{
			if(_sourceItem!=null)
			{
				// This removes the after-save subscription added in SetupSyncSourceItem, so the
				// old SourceItem stops triggering key syncs here.
				_sourceItem.AfterSave-= new System.EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_sourceItem.UnsetRelatedEntity(this, "ParamValueSourceItems");
				}
				base.UnsetEntitySyncInformation("SourceItem", _sourceItem, Relations.SourceItemEntityUsingSourceItemID);

				_sourceItem = null;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		private void SetupSyncSourceItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// The previous SourceItem is unlinked and signaled before the new one is attached, so
			// it never holds this entity twice.
			DesetupSyncSourceItem(true);
			if(relatedEntity==null)
			{
				_sourceItem = null;
			}
			else
			{
				_sourceItem = (SourceItemEntity)relatedEntity;
				_sourceItem.AfterSave+= new System.EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("SourceItem", _sourceItem, Relations.SourceItemEntityUsingSourceItemID);
				// Only a SourceItem that already exists supplies SourceItemID immediately. A new
				// one supplies it later, through the after-save handler.
				if(!_sourceItem.IsNew)
				{
					base.SyncFKFields(Relations.SourceItemEntityUsingSourceItemID, _sourceItem);
				}
			}
			// A null link leaves the relation marked as not fetched, so GetSingleSourceItem may
			// fetch again.
			_alreadyFetchedSourceItem = (relatedEntity != null);

		}
		

		/// <summary> Private method which fetches the entity with the primary key passed in using the transaction object specified and using the PredicateExpression to select the entity. </summary>
		private bool Fetch(System.Int32 rowID)
		{
			LORBEFEN.DaoClasses.ParamValueSourceItemDAO dao = LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceItemDAO();
			// The DAO fills this.Fields in place. Success is read from the resulting field state,
			// not from a return value.
			dao.FetchParamValueSourceItem(this.Fields, this.Transaction, rowID);
			bool wasSuccesful = (this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			if(wasSuccesful)
			{
				this.IsNew = false;
			}
			return wasSuccesful;
		}
	}
}
