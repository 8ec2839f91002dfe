using System;

namespace LORBEFEN.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>Entity class which represents the entity 'ParamValueSource'.<br/><br/></summary>
	[Serializable]
	public abstract class ParamValueSourceEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{

		private FunctoidEntity _functoid;
		private bool	_alwaysFetchFunctoid, _alreadyFetchedFunctoid;
		private SourceEntity _source;
		private bool	_alwaysFetchSource, _alreadyFetchedSource;

		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		static ParamValueSourceEntityBase()
		{
			// The static constructor fills both tables once per type, before any instance or
			// static property uses them.
			SetupCustomPropertyHashtables();
		}

		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();
			System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			// One empty table is added per field, keyed by the field name exactly as the
			// properties use it. Adding the same name twice would make Hashtable.Add throw.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("FunctoidID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("ParamCode", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("SourceID", fieldHashtable);
		}
		#endregion


		/// <summary> CTor</summary>
		public ParamValueSourceEntityBase() :base()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.ParamValueSourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ParamValueSource which data should be fetched into this ParamValueSource object</param>
		public ParamValueSourceEntityBase(System.Int32 rowID):this(rowID, new LORBEFEN.ValidatorClasses.ParamValueSourceValidator())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ParamValueSource which data should be fetched into this ParamValueSource object</param>
		/// <param name="validator">The custom validator object for this ParamValueSourceEntity</param>
		public ParamValueSourceEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueSourceValidator validator):this(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.ParamValueSourceEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ParamValueSource which data should be fetched into this ParamValueSource object</param>
		/// <param name="validator">The custom validator object for this ParamValueSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Factory to use when instantiating the PropertyDescriptors for this entity.</param>
		/// <param name="entityFactoryToUse">Factory instance of the EntityFactory for this Entity</param>
		public ParamValueSourceEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueSourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">Factory to use when instantiating the PropertyDescriptors for this entity.</param>
		/// <param name="entityFactoryToUse">Factory instance of the EntityFactory for this Entity</param>
		public ParamValueSourceEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>CTor for deserialization</summary>
		protected ParamValueSourceEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// Related references are restored from the stream, and AfterSave handlers are attached
			// again. Without those handlers, saving a related entity after deserialization would
			// no longer copy its key into FunctoidID or SourceID.
			_functoid = (FunctoidEntity)info.GetValue("_functoid", typeof(FunctoidEntity));
			if(_functoid!=null)
			{
				_functoid.AfterSave+=new EventHandler(OnEntityAfterSave);
			}

			_alwaysFetchFunctoid = info.GetBoolean("_alwaysFetchFunctoid");
			_alreadyFetchedFunctoid = info.GetBoolean("_alreadyFetchedFunctoid");

			// The same restore as for _functoid. The names read here must match the names written
			// in GetObjectData.
			_source = (SourceEntity)info.GetValue("_source", typeof(SourceEntity));
			if(_source!=null)
			{
				_source.AfterSave+=new EventHandler(OnEntityAfterSave);
			}

			_alwaysFetchSource = info.GetBoolean("_alwaysFetchSource");
			_alreadyFetchedSource = info.GetBoolean("_alreadyFetchedSource");

			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor

			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Reads data from an XML document into the fields of this entity</summary>
		/// <param name="node">XmlNode representing the root node of the sub-tree in which to find the fields</param>
		/// <remarks> This method expects to be called with the XmlNode representing the node of the entity.</remarks>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);

			// After XML is read, a related entity that arrived with the data counts as already
			// fetched, so the lazy getter does not reload it. When no related entity arrived, the
			// flag stays false and the getter loads on demand.
			_alreadyFetchedFunctoid = (_functoid != null);
			_alreadyFetchedSource = (_source != null);
		}

		/// <summary>Saves this entity. When recursing outside a transaction, the save is wrapped in a new transaction.</summary>
		/// <param name="updateRestriction">Predicate expression used in the UPDATE query which is executed against the persistent storage.</param>
		/// <param name="recurse">If set to true, subtypes in an inheritance hierarchy will be updated as well</param>
		/// <returns>true if Save succeeded, false otherwise</returns>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PreSaveTransactionSetup
			LORBEFEN.HelperClasses.Transaction usedTransaction = null;
			bool contextInUse = false;
			// A private transaction is opened only for a recursive save that is not already part
			// of a caller's transaction. An enclosing transaction stays under the caller's
			// control, and this method neither commits nor rolls it back.
			if(recurse && !base.ParticipatesInTransaction)
			{
				// ReadCommitted is used so that a recursive save of the whole graph commits or
				// fails as one unit.
				usedTransaction = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				// The entity has to join the new transaction before base.Save runs, so that every
				// insert and update uses it.
				usedTransaction.Add(this);
				contextInUse = true;
			}
			try
			{
			// __LLBLGENPRO_USER_CODE_REGION_END

			// __LLBLGENPRO_USER_CODE_REGION_START PreSave

				bool toReturn = base.Save(updateRestriction, recurse);

			// __LLBLGENPRO_USER_CODE_REGION_END

			// __LLBLGENPRO_USER_CODE_REGION_START PostSave
			if(contextInUse)
			{
				// The commit happens only when this method created the transaction and toReturn
				// is true; a false toReturn is rolled back and still returned.
				if(toReturn)
				{
					usedTransaction.Commit();
				}
				else
				{
					usedTransaction.Rollback();
				}
			}
			return toReturn;
			}
			catch
			{
				// The rollback is limited to a transaction this method opened. The exception is
				// then rethrown unchanged.
				if(contextInUse)
				{
					usedTransaction.Rollback();
				}
				throw;
			}
			finally
			{
				// The transaction is disposed on every path, but only when this method owns it.
				if(contextInUse)
				{
					usedTransaction.Dispose();
				}
			}
			// __LLBLGENPRO_USER_CODE_REGION_END

		}

		/// <summary> Gets the data of this entity during serialization</summary>
		/// <param name="info">Serialization data container</param>
		/// <param name="context">Streaming context</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// The value is written whether or not it is null. The deserialization constructor
			// accepts a null and then skips the handler hookup.
			info.AddValue("_functoid", (_functoid!=null ? _functoid : null));
			info.AddValue("_alwaysFetchFunctoid", _alwaysFetchFunctoid);
			info.AddValue("_alreadyFetchedFunctoid", _alreadyFetchedFunctoid);
			info.AddValue("_source", (_source!=null ? _source : null));
			info.AddValue("_alwaysFetchSource", _alwaysFetchSource);
			info.AddValue("_alreadyFetchedSource", _alreadyFetchedSource);

			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END

			base.GetObjectData(info, context);
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity"></param>
		/// <param name="fieldName"></param>
		/// <remarks>Used by prefetch path logic.</remarks>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Functoid":
					// Prefetch logic routes by field name. Unknown names are ignored without
					// error.
					SetupSyncFunctoid(relatedEntity);
					break;
				case "Source":
					SetupSyncSource(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity"></param>
		/// <param name="fieldName"></param>
		/// <remarks> Doesn't take care of lazy loading or collections, so it can be used by prefetch path logic as well.</remarks>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Functoid":
					// false is passed because the call comes from the related side. Signalling
					// back would bounce between the two entities without end.
					DesetupSyncFunctoid(false);
					break;
				case "Source":
					// false is passed for the same reason: the related entity started this unset.
					DesetupSyncSource(false);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a collection of all related entities</summary>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			// This entity has no depending entities or member collections, so both lists are
			// always empty.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary> Gets a collection of all related entities</summary>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// Only links that are already loaded are returned, Functoid first and then Source.
			// Nothing is fetched here.
			if(_functoid!=null)
			{
				toReturn.Add(_functoid);
			}
			if(_source!=null)
			{
				toReturn.Add(_source);
			}

			return toReturn;
		}

		/// <summary> Gets a collection of all related entity collections</summary>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary> Creates the xml document containing the data of this entity.</summary>
		/// <returns>XmlNode representing the entity.</returns>
		/// <remarks> In the returned xml node, the node name will be the name of the entity, and for every passed member name a node with
		/// that name containing the (string represented!) field value with the field name as node name is gathered. No foreign key fields will be exported.
		/// The method <see cref="WriteXml"/> will write the returned xml data directly to an xml file. </remarks>
		/// <exception cref="System.InvalidOperationException">when this method is called while the entity is new and has unsaved changes or when the entity is deleted.</exception>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return ToXml("ParamValueSourceEntity"); 
		}

		/// <summary>Serves as a hash function for a particular type. </summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START OverrideGetHashCode
				return base.GetHashCode();
			// __LLBLGENPRO_USER_CODE_REGION_END

		}

		/// <summary> Fetches the entity from the persistent storage using the PK value.</summary>
		/// <param name="rowID">PK value for ParamValueSource which data should be fetched into this ParamValueSource object</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START FetchUsingPK
			
			return	Fetch(rowID);
			// __LLBLGENPRO_USER_CODE_REGION_END

		}

		/// <summary>Refetches this entity from the persistent storage (see also <see cref="SD.LLBLGen.Pro.ORMSupportClasses.EntityBase"/>.RefetchAndRefreshFields())</summary>
		public override bool Refetch()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RefetchEntity

			return Fetch(this.RowID);
			// __LLBLGENPRO_USER_CODE_REGION_END

		}

		/// <summary>Disassociates all related entities in the graph (where possible) for this entity </summary>
		/// <returns>true if succeeded</returns>
		public bool UnsetRelatedEntities()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START UnsetRelationEntitiesInGraph
			DesetupSyncFunctoid(true);
			// UnsetRelatedEntities always returns true, and it signals each related entity so that
			// it drops its reference as well.
			DesetupSyncSource(true);

			return true;
			// __LLBLGENPRO_USER_CODE_REGION_END

		}

		/// <summary>Deletes this entity from the persistent storage. Will disassociate all related and dependent entities in the graph (where possible) prior to delete. (if the RI is specified as cascade delete, the cascade delete logic will take care of the related and dependent entities in the graph.</summary>
		/// <remarks>Deletion will be based on the primary key value which is present in the field(s) of this entity.</remarks>
		/// <returns>True if Delete succeeded, false otherwise</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// Relations are unlinked before the delete so that no AfterSave handler or sync info
			// still points at a deleted row.
			if(!this.UnsetRelatedEntities())
			{
				return false;
			}
			// __LLBLGENPRO_USER_CODE_REGION_START PreDelete
			// __LLBLGENPRO_USER_CODE_REGION_END
			bool toReturn = LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().DeleteParamValueSource(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				// __LLBLGENPRO_USER_CODE_REGION_START PostDeleteEntityCleanup
				base.Delete(deleteRestriction);
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			return toReturn;
		}

		/// <summary>Determines whether the fieldValue type of the field specified by fieldIndex is equal to null. Is equal to IsNull(fieldIndex) if the field is in its original state. Is useful for situations where you've marked fields with PreventUpdateIfNull.</summary>
		/// <param name="fieldIndex">Fieldindex of the field to check</param>
		/// <returns>True if the original field value of the field is null</returns>
		public bool TestOriginalFieldValueForNull(ParamValueSourceFieldIndex fieldIndex)
		{
			return (base.Fields[(int)fieldIndex].IsNull);
		}


		/// <summary> Retrieves the related entity of type 'FunctoidEntity' using a relation of type '1:1'</summary>
		/// <returns>A fetched entity of type 'FunctoidEntity' which is related to this entity.</returns>
		public virtual FunctoidEntity GetSingleFunctoid()
		{
			return GetSingleFunctoid(false);
		}

		/// <summary> Retrieves the related entity of type 'FunctoidEntity' using a relation of type '1:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch another instance from the persistent storage</param>
		/// <returns>A fetched entity of type 'FunctoidEntity' which is related to this entity.</returns>
		public virtual FunctoidEntity GetSingleFunctoid(bool forceFetch)
		{
			// Related data is loaded only when it has not been loaded yet, when a reload is
			// forced, or when AlwaysFetchFunctoid is set. Nothing is loaded while this entity is
			// being serialized or deserialized, so that a getter call during (de)serialization
			// cannot reach the database.
			if(( !_alreadyFetchedFunctoid || forceFetch || _alwaysFetchFunctoid) && !base.IsSerializing && !base.IsDeserializing)
			{
				// The key defaults to 0. If FunctoidID is NULL, its getter throws
				// ORMFieldIsNullException, which is swallowed here and leaves the key at 0.
				int refetchPKValue = Convert.ToInt32(0);
				try
				{
					refetchPKValue = this.FunctoidID;
				}
				catch
				{
				}
				// A key of 0, whether real or from a NULL field, means there is no related
				// functoid. The method returns null without setting _alreadyFetchedFunctoid, so
				// the next call tries again.
				if(refetchPKValue == 0)
				{
					return null;
				}
				FunctoidEntity newEntity = new FunctoidEntity();
				newEntity.FetchUsingPK(this.FunctoidID);
				// The shared pool is searched with Equals. If an equal instance is already pooled,
				// that instance is linked and the freshly fetched newEntity is dropped. This keeps
				// one object per row for everyone using the pool.
				int currentEntityIndex = LORBEFEN.DaoClasses.FunctoidDAO.FunctoidInstances.IndexOf(newEntity);
				if(currentEntityIndex != -1)
				{
					this.Functoid = LORBEFEN.DaoClasses.FunctoidDAO.FunctoidInstances[currentEntityIndex];
				}
				else
				{
					// Current entity should be added to the pool. To make sure Equals works properly for
					// entity instances, we'll have to make sure the current entity is part of the Transaction
					// so there'll be one graphnode per unique entity in memory (= unique on PK) in the transaction graph.
					// This for example prevents the scenario that from multiple entities having a relation with an entity and
					// prefetching that relation on those entities, you'll end up with multiple entity objects pointing
					// to the same database row but forming island graphs in memory. 
					// Not having this code would make the OptimisticConcurrencyExceptions
					// to occur not only on Save which could be construed as correct behavior. 
					if(base.ParticipatesInTransaction)
					{
						base.Transaction.Add(newEntity);
					}
					// Assigning through the property links the entity by calling SetRelatedEntity
					// on the related side. It does not write _functoid directly.
					this.Functoid = newEntity;
					LORBEFEN.DaoClasses.FunctoidDAO.FunctoidInstances.Add(newEntity);
				}
				// This is set only after a real fetch attempt. The null-key path above leaves the
				// flag unchanged.
				_alreadyFetchedFunctoid = true;
			}
			return _functoid;
		}


		/// <summary> Retrieves the related entity of type 'SourceEntity' using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'SourceEntity' which is related to this entity.</returns>
		public virtual SourceEntity GetSingleSource()
		{
			return GetSingleSource(false);
		}

		/// <summary> Retrieves the related entity of type 'SourceEntity' using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch another instance from the persistent storage</param>
		/// <returns>A fetched entity of type 'SourceEntity' which is related to this entity.</returns>
		public virtual SourceEntity GetSingleSource(bool forceFetch)
		{
			// The rules are the same as for Functoid: load on first use, on a forced reload or
			// when AlwaysFetchSource is set, and never during (de)serialization.
			if(( !_alreadyFetchedSource || forceFetch || _alwaysFetchSource) && !base.IsSerializing && !base.IsDeserializing)
			{
				// A NULL SourceID throws in its getter. That exception is swallowed here, so the
				// key stays 0.
				int refetchPKValue = Convert.ToInt32(0);
				try
				{
					refetchPKValue = this.SourceID;
				}
				catch
				{
				}
				// A key of 0 means no source. The fetched flag is left false, so later calls
				// retry.
				if(refetchPKValue == 0)
				{
					return null;
				}
				SourceEntity newEntity = new SourceEntity();
				newEntity.FetchUsingPK(this.SourceID);
				// An equal pooled instance is preferred over the new fetch, so that one row maps
				// to one in-memory object.
				int currentEntityIndex = LORBEFEN.DaoClasses.SourceDAO.SourceInstances.IndexOf(newEntity);
				if(currentEntityIndex != -1)
				{
					this.Source = LORBEFEN.DaoClasses.SourceDAO.SourceInstances[currentEntityIndex];
				}
				else
				{
					// Current entity should be added to the pool. To make sure Equals works properly for
					// entity instances, we'll have to make sure the current entity is part of the Transaction
					// so there'll be one graphnode per unique entity in memory (= unique on PK) in the transaction graph.
					// This for example prevents the scenario that from multiple entities having a relation with an entity and
					// prefetching that relation on those entities, you'll end up with multiple entity objects pointing
					// to the same database row but forming island graphs in memory. 
					// Not having this code would make the OptimisticConcurrencyExceptions
					// to occur not only on Save which could be construed as correct behavior. 
					if(base.ParticipatesInTransaction)
					{
						base.Transaction.Add(newEntity);
					}
					this.Source = newEntity;
					LORBEFEN.DaoClasses.SourceDAO.SourceInstances.Add(newEntity);
				}
				// The flag is set only after an actual fetch attempt.
				_alreadyFetchedSource = true;
			}
			return _source;
		}


		/// <summary> Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the FunctoidIDChanged event.</summary>
		protected virtual void OnFunctoidIDChanged()
		{
			if(FunctoidIDChanged!=null)
			{
				FunctoidIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ParamCodeChanged event.</summary>
		protected virtual void OnParamCodeChanged()
		{
			if(ParamCodeChanged!=null)
			{
				ParamCodeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SourceIDChanged event.</summary>
		protected virtual void OnSourceIDChanged()
		{
			if(SourceIDChanged!=null)
			{
				SourceIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Handles notifications for a entity which has been 'after' saved. It will synchronize all
		/// (referential) foreign key fields with the current field values of entities it has a relation with. </summary>
		/// <param name="sender">Entity which has been recently saved. Can't be a DataEntity.</param>
		/// <param name="e">Empty Event Arguments object</param>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			// get entity which fired the event
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity savedEntity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// The sync entries are copied into a list before looping, and each one copies the
			// saved entity's key fields into this entity's foreign keys.
			System.Collections.ArrayList syncInformationCollection = new System.Collections.ArrayList(base.GetEntitySyncInformation(savedEntity).Values);
			for(int i = 0; i < syncInformationCollection.Count; i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS syncInformation = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)syncInformationCollection[i];
				base.SyncFKFields(syncInformation.Relation, syncInformation.DataSupplyingEntity);
			}
		}

		/// <summary>Performs the insert of this entity in the persistent storage</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().AddParamValueSource(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update of this entity in the persistent storage</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().UpdateParamValueSource(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update of this entity in the persistent storage, but using a custom update filter</summary>
		/// <param name="updateRestriction">Predicate expression used in the UPDATE query which is executed against the persistent storage.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().UpdateParamValueSource(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">Factory to use when instantiating the PropertyDescriptors for this entity.</param>
		/// <param name="entityFactoryToUse">Factory instance of the EntityFactory for this Entity</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceEntity);
			// An empty entity always gets the default validator. Only the fetching constructor
			// accepts a caller's validator.
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new LORBEFEN.ValidatorClasses.ParamValueSourceValidator();
		}

		/// <summary> Initializes the class members and fetches the entity with the given PK value.</summary>
		/// <param name="rowID">PK value for ParamValueSource which data should be fetched into this ParamValueSource object</param>
		/// <param name="validator">The validator object for this ParamValueSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Factory to use when instantiating the PropertyDescriptors for this entity.</param>
		/// <param name="entityFactoryToUse">Factory instance of the EntityFactory for this Entity</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueSourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Members are reset before the fields object is created, and both happen before the
			// fetch, which writes into those fields.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ParamValueSourceEntity);
			// When no row matches rowID, the entity stays marked new, so a later Save inserts
			// instead of updating.
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the internal members </summary>
		/// <param name="propertyDescriptorFactoryToUse">Factory to use when instantiating the PropertyDescriptors for this entity.</param>
		/// <param name="entityFactoryToUse">Factory instance of the EntityFactory for this Entity</param>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END			
			_functoid = null;
			_alwaysFetchFunctoid = false;
			_alreadyFetchedFunctoid = false;
			_source = null;
			_alwaysFetchSource = false;
			_alreadyFetchedSource = false;
		}

		/// <summary>Removes the sync logic for member _functoid</summary>
		/// <param name="signalRelatedEntity">if set to true it will call an UnsetRelatedEntity on the related entity with the reference to the current entity,
		/// otherwise it will not. Not setting it to true can result in endless recursion if the related entity also calls UnsetRelatedEntity.</param>
		private void DesetupSyncFunctoid(bool signalRelatedEntity)
		{
			if(_functoid!=null)
			{
				// The handler is detached before the reference is cleared. A later save of the old
				// functoid must not overwrite this entity's FunctoidID.
				_functoid.AfterSave-=new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					// "ParamValueSource" is the field name under which the related entity holds
					// this one.
					_functoid.UnsetRelatedEntity(this, "ParamValueSource");
				}
				// Sync info is removed under the same "Functoid" key and relation used in
				// SetupSyncFunctoid.
				base.UnsetEntitySyncInformation("Functoid", _functoid, Relations.FunctoidEntityUsingFunctoidID);
				_functoid = null;
			}
		}

		/// <summary>setups the sync logic for member _functoid</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncFunctoid(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Any previous link is removed first. This detaches its AfterSave handler and sync
			// info, so replacing the functoid never leaves two handlers updating FunctoidID.
			DesetupSyncFunctoid(true);
			if(relatedEntity!=null)
			{
				_functoid = (FunctoidEntity)relatedEntity;
				_functoid.AfterSave+=new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("Functoid", _functoid, Relations.FunctoidEntityUsingFunctoidID);
				// Keys are copied right away only from a related entity that is already saved. For
				// a new one, the key is copied when its AfterSave fires and reaches
				// OnEntityAfterSave.
				if(!_functoid.IsNew)
				{
					base.SyncFKFields(Relations.FunctoidEntityUsingFunctoidID, _functoid);
				}
			}
			// Passing null clears the link and resets the flag, so the next getter call loads from
			// the database again.
			_alreadyFetchedFunctoid = (relatedEntity != null);
		}

		/// <summary>Removes the sync logic for member _source</summary>
		/// <param name="signalRelatedEntity">if set to true it will call an UnsetRelatedEntity on the related entity with the reference to the current entity,
		/// otherwise it will not. Not setting it to true can result in endless recursion if the related entity also calls UnsetRelatedEntity.</param>
		private void DesetupSyncSource(bool signalRelatedEntity)
		{
			if(_source!=null)
			{
				// Detaching the handler stops saves of the old source from changing SourceID.
				_source.AfterSave-=new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_source.UnsetRelatedEntity(this, "ParamValueSource");
				}
				base.UnsetEntitySyncInformation("Source", _source, Relations.SourceEntityUsingSourceID);
				_source = null;
			}
		}

		/// <summary>setups the sync logic for member _source</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// The old source link is removed before the new one is attached, to avoid duplicate
			// AfterSave handlers.
			DesetupSyncSource(true);
			if(relatedEntity!=null)
			{
				_source = (SourceEntity)relatedEntity;
				_source.AfterSave+=new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("Source", _source, Relations.SourceEntityUsingSourceID);
				// An unsaved source has no key yet. SourceID is synced later through
				// OnEntityAfterSave.
				if(!_source.IsNew)
				{
					base.SyncFKFields(Relations.SourceEntityUsingSourceID, _source);
				}
			}
			// A null source resets the fetched flag, which allows lazy loading again.
			_alreadyFetchedSource = (relatedEntity != null);
		}

		/// <summary> Fetches the entity from the persistent storage using the PK value.</summary>
		/// <param name="rowID">PK value for ParamValueSource which data should be fetched into this ParamValueSource object</param>
		/// <returns>True if succeeded, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{
			// Success is judged from the field state after the fetch and not from a DAO return
			// value. A missing row leaves the state other than Fetched, and the method returns
			// false.
			LORBEFEN.FactoryClasses.DAOFactory.CreateParamValueSourceDAO().FetchParamValueSource(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(base.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}


		/// <summary>Gets the relations factory of the RelationClasses in the correct namespace</summary>
		/// <returns>Relation object, ready for use</returns>
		public static LORBEFEN.RelationClasses.ParamValueSourceRelations Relations
		{
			// Every access builds a new relations object. Callers should not depend on getting the
			// same instance back.
			get { return new LORBEFEN.RelationClasses.ParamValueSourceRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		public static System.Collections.Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> The custom properties for this entity type.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			get { return ParamValueSourceEntityBase.CustomProperties;}
		}

		/// <summary> Returns the custom fields hashtable, which contains per fieldname a hashtable with custom properties, for this entity type.</summary>
		public static System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> Returns the custom fields hashtable, which contains per fieldname a hashtable with custom properties, for this entity type.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			get { return ParamValueSourceEntityBase.FieldsCustomProperties;}
		}

		/// <summary> Gets / sets field value. FieldIndex.RowID</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				// A NULL field makes the getter throw instead of returning 0. Callers that may see
				// NULL should check the field before reading it.
				System.Object value = GetCurrentFieldValue((int)ParamValueSourceFieldIndex.RowID);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set 
			{
				// The equality short-cut applies only to entities that are not new. For new ones,
				// every assignment goes to SetNewFieldValue, so even a default 0 gets marked as
				// set.
				if(!this.IsNew)
				{
					System.Object currentValue = this.GetCurrentFieldValue((int)ParamValueSourceFieldIndex.RowID);
					// If the stored value is NULL, assigning any number counts as a change. For
					// example, setting 5 when the field is already 5 returns here without firing
					// events.
					if(currentValue != null && value == (System.Int32)currentValue)
					{
						return;
					}
				}
				// The change event and DbUtils.OnChange fire only when SetNewFieldValue reports
				// that it accepted the value.
				if(SetNewFieldValue((int)ParamValueSourceFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets / sets field value. FieldIndex.FunctoidID</summary>
		public virtual System.Int32 FunctoidID
		{
			get
			{
				System.Object value = GetCurrentFieldValue((int)ParamValueSourceFieldIndex.FunctoidID);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for FunctoidID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set 
			{
				if(!this.IsNew)
				{
					System.Object currentValue = this.GetCurrentFieldValue((int)ParamValueSourceFieldIndex.FunctoidID);
					if(currentValue != null && value == (System.Int32)currentValue)
					{
						return;
					}
				}
				// Events fire only on an accepted change. FunctoidID is also written by FK sync
				// from a saved Functoid.
				if(SetNewFieldValue((int)ParamValueSourceFieldIndex.FunctoidID, value))
				{
					OnFunctoidIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets / sets field value. FieldIndex.ParamCode</summary>
		public virtual System.Int32 ParamCode
		{
			get
			{
				System.Object value = GetCurrentFieldValue((int)ParamValueSourceFieldIndex.ParamCode);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ParamCode because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set 
			{
				if(!this.IsNew)
				{
					System.Object currentValue = this.GetCurrentFieldValue((int)ParamValueSourceFieldIndex.ParamCode);
					if(currentValue != null && value == (System.Int32)currentValue)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)ParamValueSourceFieldIndex.ParamCode, value))
				{
					OnParamCodeChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets / sets field value. FieldIndex.SourceID</summary>
		public virtual System.Int32 SourceID
		{
			get
			{
				System.Object value = GetCurrentFieldValue((int)ParamValueSourceFieldIndex.SourceID);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for SourceID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set 
			{
				if(!this.IsNew)
				{
					System.Object currentValue = this.GetCurrentFieldValue((int)ParamValueSourceFieldIndex.SourceID);
					if(currentValue != null && value == (System.Int32)currentValue)
					{
						return;
					}
				}
				// SourceID can also change through FK sync when a linked Source is saved.
				if(SetNewFieldValue((int)ParamValueSourceFieldIndex.SourceID, value))
				{
					OnSourceIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets / sets related entity of type 'FunctoidEntity' which has a 1:1 relation to this entity.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual FunctoidEntity Functoid
		{
			get	{ return GetSingleFunctoid(false); }
			set
			{
				// During deserialization the link is made directly, without notifying the related
				// entity, because that entity may not be fully restored yet.
				if(base.IsDeserializing)
				{
					SetupSyncFunctoid(value);
				}
				else
				{
					// Setting null when nothing is linked does nothing. Otherwise the related
					// entity is asked to drop this one.
					if(value==null)
					{
						if(_functoid != null)
						{
							_functoid.UnsetRelatedEntity(this, "ParamValueSource");
						}
					}
					else
					{
						// The link is made from the related side, which hands this entity to
						// SetRelatedEntity and gets _functoid set there.
						value.SetRelatedEntity(this, "ParamValueSource");
					}
				}
			}
		}

		/// <summary>Property for setting the direction of eager fetching for 1:1 related Functoid, when the referencing 'ParamValueSource' entity is fetched in a query.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchFunctoid
		{
			// When this is true, every getter call refetches the Functoid and discards any unsaved
			// changes held in the loaded instance.
			get { return _alwaysFetchFunctoid; }
			set	{ _alwaysFetchFunctoid = value; }
		}

		/// <summary> Gets / sets related entity of type 'SourceEntity' which has a n:1 relation to this entity.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual SourceEntity Source
		{
			get	{ return GetSingleSource(false); }
			set
			{
				// The same deserialization path applies as for Functoid: the link is made directly
				// without notifying.
				if(base.IsDeserializing)
				{
					SetupSyncSource(value);
				}
				else
				{
					if(value==null)
					{
						if(_source != null)
						{
							_source.UnsetRelatedEntity(this, "ParamValueSource");
						}
					}
					else
					{
						// Source is linked through the related entity, so both sides stay
						// consistent.
						value.SetRelatedEntity(this, "ParamValueSource");
					}
				}
			}
		}

		/// <summary>Property for setting the direction of eager fetching for M:1 related Source, when the referencing 'ParamValueSource' entity is fetched in a query.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchSource
		{
			// When this is true, the Source getter refetches on every access.
			get { return _alwaysFetchSource; }
			set	{ _alwaysFetchSource = value; }
		}


		//  __LLBLGENPRO_USER_CODE_REGION_START PostFieldAndRelationPropertiesInEntityClass

		/// <summary> Event which will be raised when the value of the RowID property has changed </summary>
		public event EventHandler RowIDChanged;
		/// <summary> Event which will be raised when the value of the FunctoidID property has changed </summary>
		public event EventHandler FunctoidIDChanged;
		/// <summary> Event which will be raised when the value of the ParamCode property has changed </summary>
		public event EventHandler ParamCodeChanged;
		/// <summary> Event which will be raised when the value of the SourceID property has changed </summary>
		public event EventHandler SourceIDChanged;

		//  __LLBLGENPRO_USER_CODE_REGION_END

	}
}
