namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for entity 'ExcelSheet'.
	/// </summary>
	[System.Serializable]
	public abstract class ExcelSheetEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		private ExcelSourceEntity _excelSource;
		private bool _alwaysFetchExcelSource, _alreadyFetchedExcelSource;
		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;

		/// <summary>Occurs when the value of the RowID property of the entity has changed.</summary>
		public event System.EventHandler RowIDChanged;
		/// <summary>Occurs when the value of the ExcelSourceID property of the entity has changed.</summary>
		public event System.EventHandler ExcelSourceIDChanged;
		/// <summary>Occurs when the value of the SheetName property of the entity has changed.</summary>
		public event System.EventHandler SheetNameChanged;
		/// <summary>Occurs when the value of the Headers property of the entity has changed.</summary>
		public event System.EventHandler HeadersChanged;
		/// <summary>Occurs when the value of the TableName property of the entity has changed.</summary>
		public event System.EventHandler TableNameChanged;


		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static ExcelSheetEntityBase()
		{
			SetupCustomPropertyHashtables();
		}


		/// <summary> CTor</summary>
		public ExcelSheetEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.ExcelSheetEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ExcelSheet which data should be fetched into this ExcelSheet object</param>
		public ExcelSheetEntityBase(System.Int32 rowID) 
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.ExcelSheetValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.ExcelSheetEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ExcelSheet which data should be fetched into this ExcelSheet object</param>
		/// <param name="validator">The custom validator object for this ExcelSheetEntity</param>
		public ExcelSheetEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.ExcelSheetValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.ExcelSheetEntityFactory());
		}
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for ExcelSheet which data should be fetched into this ExcelSheet object</param>
		/// <param name="validator">The custom validator object for this ExcelSheetEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">A property descriptor factory, created by the caller. It will be used as this entity instance is deserialized.</param>
		/// <param name="entityFactoryToUse">A entity factory, which will be used  (normally a singleton) whenever a factory is required for this entity.</param>
		public ExcelSheetEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.ExcelSheetValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		public ExcelSheetEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) 
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ExcelSheetEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// Reads the same keys GetObjectData writes; renaming a key on either side breaks
			// deserializing existing streams.
			_excelSource = (ExcelSourceEntity)info.GetValue("_excelSource", typeof(ExcelSourceEntity));
			if(_excelSource!=null)
			{
				// The AfterSave subscription is not serialized, so it is attached again here;
				// without it, saving the deserialized source would no longer copy its new key into
				// ExcelSourceID.
				_excelSource.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchExcelSource = info.GetBoolean("_alwaysFetchExcelSource");
			_alreadyFetchedExcelSource = info.GetBoolean("_alreadyFetchedExcelSource");
		}


		/// <summary>Reads the entity data for this entity instance from a raw typed XmlNode object</summary>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// After XML loading, the source counts as fetched only if one came in with the XML;
			// otherwise the first read of ExcelSource queries the database.
			_alreadyFetchedExcelSource = (_excelSource != null);
		}



		/// <summary>Saves the entity to the persistent storage</summary>
		/// <remarks>The entity is saved to the persistent storage in its current in-memory state. </remarks>
		/// <param name="recurse">If set to true, all related entities fetched into this entity are saved as well, recursively. If false, only this entity is saved to the persistent storage. Property related entities with means all entities fetched for this entity, which are not directly targeted by a relation.</param>
		/// <returns>true if the save succeeded. In that case, this instance is attached to the persistent storage. False otherwise. If this entity is read-only, it won't be saved and a falure is returned.<br/><br/>
		///  If this entity is participating in a transaction the state of the transaction affects the result of this method. If the transaction is not committed (because commit is false) the save action failed although this method can return true. If the transaction isn't committed, be sure to abort the callee method by using a try-catch construct which rolls back the transaction and act upon failures.
		///  </returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure which occurred while executing the query, ORMQueryExecutionExceptions are thrown.</exception>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMEntityValidationException">In case of a validation error, ORMEntityValidationExceptions are thrown and the query will not be executed.</exception>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool startedTransaction = false;
			LORBEFEN.HelperClasses.Transaction transactionToUse = null;
			// The entity isn't participating in a transaction and recursive save is enabled, meaning we start our own transaction.
			if(recurse && !this.ParticipatesInTransaction)
			{
				transactionToUse = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				transactionToUse.Add(this);
				startedTransaction = true;
			}
			try
			{
				// A false result from base.Save or an exception rolls back the transaction
				// started here.
				bool toReturn = base.Save(updateRestriction, recurse);
				if(startedTransaction)
				{
					// Commit the transaction we started
					if(toReturn)
					{
						transactionToUse.Commit();
					}
					else
					{
						transactionToUse.Rollback();
					}
				}
				return toReturn;
			}
			catch
			{
				if(startedTransaction)
				{
					// rollback the transaction we started. 
					transactionToUse.Rollback();
				}
				// The original exception is rethrown after rollback so callers see
				// ORMQueryExecutionException or ORMEntityValidationException unchanged; Dispose
				// still runs in finally.
				throw;
			}
			finally
			{
				if(startedTransaction)
				{
					// Dispose the transaction we started
					transactionToUse.Dispose();
				}
			}
		}



		/// <summary> Gets the data of this entity in the form of an XmlNode</summary>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("ExcelSheetEntity");
		}



		/// <summary>Serializes this entity using the standard .NET Framework binary serialization method</summary> 
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Cast to object so the reference is stored as a serialized object, possibly null; the
			// constructor above reads it back with GetValue and a null check.
			info.AddValue("_excelSource", (object)_excelSource);
			info.AddValue("_alwaysFetchExcelSource", _alwaysFetchExcelSource);
			info.AddValue("_alreadyFetchedExcelSource", _alreadyFetchedExcelSource);

			// Base data is added after the related-entity members; both end up in the same
			// SerializationInfo.
			base.GetObjectData(info, context);
		}
		


		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the related entity property to set (or add to), or the name of the FK field which identifies the related entity</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ExcelSource":
					SetupSyncExcelSource(relatedEntity);	
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the related entity property to unset (or remove from the collection), or the name of the FK field which identifies the currently related entity</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ExcelSource":
					DesetupSyncExcelSource(false);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all directly depending (so not transitively) on this entity entities  (entities which have a relation targeting this entity). These entities will be passed a call to DeleteDependingRelatedEntities before this entity is deleted.</summary>
		/// <returns>An ArrayList which contains references to entities which directly depend on this entity </returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			System.Collections.ArrayList dependingEntitiesToReturn = new System.Collections.ArrayList();// fk no -> pk yes
			return dependingEntitiesToReturn;
		}

		/// <summary>Gets a list of all directly dependent (so not transitively) entities  (entities which are targeted by a relation of this entity). These entities will be passed a call to DeleteDependentRelatedEntities before this entity is deleted.</summary>
		/// <returns>An ArrayList which contains references to entities on which this entity directly depends on</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList dependentEntitiesToReturn = new System.Collections.ArrayList();// fk yes -> pk no
			if(_excelSource != null)
			{
				dependentEntitiesToReturn.Add(_excelSource);
			}
			return dependentEntitiesToReturn;
		}

		/// <summary>Gets a collection of all dependent entities which are dependent on this entity, but are themselves directly depending on more than one entity.
		/// </summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by an ArrayList instance</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}



		/// <summary>Gets the hashcode for this instance</summary>
		/// <returns>hashcode</returns>
		/// <remarks>Based on the current values of the fields in this object. So the value can change over time.</remarks>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}


		/// <summary>
		/// Fetches from the persistent storage the ExcelSheet with the PK specified. 
		/// </summary>
		/// <param name="rowID">PK value for ExcelSheet which data should be fetched into this ExcelSheet object</param>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}


		/// <summary> Refetches this entity from the persistent storage</summary>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}

		/// <summary>Removes the sync logic for all related entities of this entity.</summary>
		public bool UnsetRelatedEntities()
		{
			DesetupSyncExcelSource(true);
			return true;
		}


		/// <summary>
		/// Deletes the entity from the persistent storage.
		/// </summary>
		/// <param name="deleteRestriction">A predicate expression which should be used as a filter for the entities to delete.</param>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure which occurred while executing the query, ORMQueryExecutionExceptions are thrown.</exception>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// Related-entity sync is torn down before the row is deleted, and the parent source is
			// told to drop this sheet from "Sheets". UnsetRelatedEntities always returns true, so
			// this early return never happens with the shown code.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			// Deletion goes through the DAO with this entity's transaction and the optional
			// restriction; base.Delete runs only when the DAO reports a deleted row, so a
			// restriction that matches nothing leaves the entity state unchanged.
			bool toReturn = LORBEFEN.FactoryClasses.DAOFactory.CreateExcelSheetDAO().DeleteExcelSheet(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}


		/// <summary>Determines whether a field in _fields has its initial value, which means it wasn't changed ever.</summary>
		/// <param name="fieldIndex">Index of the field to check</param>
		/// <returns>true if value is original, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(ExcelSheetFieldIndex fieldIndex)
		{
			// Despite the name, this reports whether the current field value is NULL, not whether
			// it was ever changed.
			return (this.Fields[(int)fieldIndex].IsNull);
		}

		#region Class Property Declarations

		/// <summary>Retrieves the related entity of type 'ExcelSourceEntity', using a relation of type 'n:1'</summary>
		/// <returns>A SD.LLBLGen.Pro.ORMSupportClasses.IEntity instance, or a null reference if the related entity doesn't exists.<br/><br/></returns>
		/// <remarks>Exceptions which are raised by the call to the Fetch() of the related entity are not caugt, so any exception indicating query problems will be propagated</remarks>
		public virtual ExcelSourceEntity GetSingleExcelSource()
		{
			return GetSingleExcelSource(false);
		}
		

		/// <summary>Retrieves the related entity of type 'ExcelSourceEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'ExcelSourceEntity' which is related to this entity.</returns>
		public virtual ExcelSourceEntity GetSingleExcelSource(bool forceFetch)
		{
			// Lazy load runs when the source was never loaded, when the caller forces it, or when
			// AlwaysFetchExcelSource is set. It is skipped while serializing or deserializing, so
			// reading ExcelSource during (de)serialization never hits the database and returns
			// whatever _excelSource already holds.
			if((!_alreadyFetchedExcelSource || forceFetch || _alwaysFetchExcelSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				int id=0;
				// Reading ExcelSourceID throws ORMFieldIsNullException when the FK field is NULL;
				// the empty catch turns that into id 0, so a sheet with no source gets null
				// instead of an exception.
				try
				{
					id = this.ExcelSourceID;
				}
				catch
				{

				}
			
				// Zero is treated as "no parent": a NULL FK and a stored FK of 0 both return null
				// here without a query, and _alreadyFetchedExcelSource stays false, so the next
				// read tries again.
				if(id==0)
				{
					// not know id, just return null;
					return null;
				}

				LORBEFEN.EntityClasses.ExcelSourceEntity entityTmp = new LORBEFEN.EntityClasses.ExcelSourceEntity();
				// The result of FetchUsingPK is not checked; if no row matches, entityTmp stays a
				// new, empty entity and is still attached and cached below.
				entityTmp.FetchUsingPK(ExcelSourceID);

				// ExcelSourceDAO.ExcelSourceInstances is a shared static list of loaded sources.
				// IndexOf compares with the entity's Equals, so a source that is already cached is
				// reused and sheets of the same source share one instance instead of holding
				// separate copies.
				int relatedIndex = LORBEFEN.DaoClasses.ExcelSourceDAO.ExcelSourceInstances.IndexOf(entityTmp);
				if(relatedIndex!=-1)
				{
					// Assigning through the ExcelSource property, not the field, routes through
					// the source's SetRelatedEntity(this, "Sheets"), which is expected to call
					// back into SetupSyncExcelSource and wire the AfterSave handler and sync info.
					ExcelSource= LORBEFEN.DaoClasses.ExcelSourceDAO.ExcelSourceInstances[relatedIndex];
				}
				else
				{
					// Only a newly fetched instance is enlisted in this entity's transaction; a
					// cached instance keeps whatever transaction state it already had.
					if(ParticipatesInTransaction)
					{
						Transaction.Add(entityTmp);
					}

					ExcelSource= entityTmp;
					// The freshly fetched instance joins the shared cache so later lookups from
					// any sheet find it.
					LORBEFEN.DaoClasses.ExcelSourceDAO.ExcelSourceInstances.Add(entityTmp);
				}
				// Marked as fetched even when the cached instance was used, so the next plain read
				// returns _excelSource without a query unless forced or AlwaysFetchExcelSource is
				// true.
				_alreadyFetchedExcelSource = true;
			}
			return _excelSource;

		}
	
		/// <summary>Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(this.RowIDChanged != null)
			{
				this.RowIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Raises the ExcelSourceIDChanged event.</summary>
		protected virtual void OnExcelSourceIDChanged()
		{
			if(this.ExcelSourceIDChanged != null)
			{
				this.ExcelSourceIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Raises the SheetNameChanged event.</summary>
		protected virtual void OnSheetNameChanged()
		{
			if(this.SheetNameChanged != null)
			{
				this.SheetNameChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Raises the HeadersChanged event.</summary>
		protected virtual void OnHeadersChanged()
		{
			if(this.HeadersChanged != null)
			{
				this.HeadersChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Raises the TableNameChanged event.</summary>
		protected virtual void OnTableNameChanged()
		{
			if(this.TableNameChanged != null)
			{
				this.TableNameChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Handles the AfterSave event of a related entity.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			// A related entity is saved: sync the FK fields of this entity with the values of that entity.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// Values are copied into a new list first so SyncFKFields can run without iterating
			// the sync-information table directly.
			System.Collections.ArrayList syncDataList = new System.Collections.ArrayList(this.GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < syncDataList.Count; i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS syncData = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)syncDataList[i];
				// Copies the saved source's primary key into this sheet's FK field; for a new
				// source this is how ExcelSourceID gets its database-assigned value before this
				// sheet is inserted.
				SyncFKFields(syncData.Relation, syncData.DataSupplyingEntity);
			}
		}

		/// <summary>Override which handles the insert of a new entity of this type into the persistent storage.</summary>
		/// <returns>Returns true if succeeded, false otherwise. On false, row level persistence info was added to the error queue</returns>
		protected override bool InsertEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateExcelSheetDAO().AddExcelSheet(this.Fields, this.Transaction);
		}

		/// <summary>Override which handles the update of an existing entity in the persistent storage.</summary>
		/// <returns>Returns true if succeeded, false otherwise. On false, row level persistence info was added to the error queue</returns>
		protected override bool UpdateEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateExcelSheetDAO().UpdateExcelSheet(this.Fields, this.Transaction);
		}

		/// <summary>Override which handles the update of an existing entity in the persistent storage using an updateRestriction.</summary>
		/// <returns>Returns true if succeeded, false otherwise. On false, row level persistence info was added to the error queue</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateExcelSheetDAO().UpdateExcelSheet(this.Fields, this.Transaction, updateRestriction);
		}


		/// <summary>Initializes this instance with default values as defined in the entity model. </summary>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExcelSheetEntity);
		
			this.IsNew=true;
			this.EntityFactoryToUse = entityFactoryToUse;

			this.Validator = new LORBEFEN.ValidatorClasses.ExcelSheetValidator();
		}
		

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Both tables are filled once, in the static constructor, and are shared by all
			// instances; the per-field tables start empty.
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();

			System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("ExcelSourceID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("SheetName", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Headers", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("TableName", fieldHashtable);
		}


		/// <summary>Initializes this instance with values for the entity fields from the concrete entity, using the given validator</summary>
		/// <param name="validator">IValidator instance to use for validator</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.ExcelSheetValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ExcelSheetEntity);

			// fetch
			bool wasSuccesful = Fetch(rowID);

			// When no row matches rowID the entity stays new, so a later Save inserts rather than
			// updates.
			this.IsNew=!(wasSuccesful);


			this.Validator = validator;

			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			_excelSource = null;
			_alwaysFetchExcelSource = false;
			_alreadyFetchedExcelSource = false;

		}

		/// <summary>Removes the sync logic for member _excelSource</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncExcelSource(bool signalRelatedEntity)
		{
			if(_excelSource!=null)
			{
				// Unsubscribing with a new delegate works because delegates to the same method and
				// target compare equal.
				_excelSource.AfterSave -= new System.EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					// signalRelatedEntity is false when the source itself called
					// UnsetRelatedEntity; passing true there would call back into the source and
					// loop.
					_excelSource.UnsetRelatedEntity(this, "Sheets");

				}
				this.UnsetEntitySyncInformation("ExcelSource", _excelSource, Relations.ExcelSourceEntityUsingExcelSourceID);
				_excelSource = null;
			}
		}

		/// <summary>setups the sync logic for member _excelSource</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncExcelSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Any previous source is detached first, including its AfterSave handler, so an old
			// source's later saves cannot overwrite ExcelSourceID.
			DesetupSyncExcelSource(true);
			if(relatedEntity!=null)
			{
				_excelSource = (ExcelSourceEntity)relatedEntity;
				_excelSource.AfterSave += new System.EventHandler(OnEntityAfterSave);
				this.SetEntitySyncInformation("ExcelSource", _excelSource, Relations.ExcelSourceEntityUsingExcelSourceID);
				// A new source has no key yet; its FK value arrives later through
				// OnEntityAfterSave once it is saved.
				if(!_excelSource.IsNew)
				{
					this.SyncFKFields(Relations.ExcelSourceEntityUsingExcelSourceID, _excelSource);
				}
			}
			// Setting a null source also clears the fetched flag, so the next read lazily loads
			// from ExcelSourceID again.
			_alreadyFetchedExcelSource = (relatedEntity != null);
		}


		/// <summary>Fetches the entity from the persistent storage into this instance.</summary>
		/// <param name="rowID">PK value for ExcelSheet which data should be fetched into this ExcelSheet object</param>
		/// <returns>true if the entity was found, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{
			LORBEFEN.FactoryClasses.DAOFactory.CreateExcelSheetDAO().FetchExcelSheet(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			// Success is judged by the field state the DAO leaves behind, not by a return value;
			// any state other than Fetched means "not found" and IsNew is not touched here.
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				this.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}


		#region Custom ExcelSheetEntityBase code
		#endregion

		#endregion
		#region Relations

		/// <summary>Returns all the relations for the entitytype, as a static property. This is nessecary to make it possible to get a collection of related entity relation info without the need of an instantiated entity. </summary>
		public static LORBEFEN.RelationClasses.ExcelSheetRelations Relations
		{
			// A new relations object is built on every access; callers should keep the result
			// rather than read this in a loop.
			get	{ return new LORBEFEN.RelationClasses.ExcelSheetRelations(); }
		}
		#endregion

		#region Custom Properties
		/// <summary>Returns the hashtable with the custom properties for this entity. The returned Hashtable is static, is defined in the generated base class for this entity, is filled in static CTor of this class and is read-only. </summary>
		public static System.Collections.Hashtable CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary>Returns the hashtable with the custom properties for this entity, which are specific for the type of this entity. </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>Returns the hashtable with the custom properties for the fields for this entity. The returned Hashtable is static, is defined in the generated base class for this entity, is filled in static CTor of this class and is read-only. </summary>
		public static System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
	
		/// <summary>Returns the hashtable with the custom properties for the fields for this entity, which are specific for the type of this entity. </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		#endregion

		#region Field Properties

		/// <summary>The RowID property of the Entity ExcelSheet</summary>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">When the field is NULL.</exception>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ExcelSheetFieldIndex.RowID);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				// For a new entity, every assignment reaches SetNewFieldValue, even with an equal
				// value; the equality shortcut applies only to fetched entities.
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ExcelSheetFieldIndex.RowID);
					object newValue = value;
					if((currentValue == null) && (newValue == null))
					{
						return;
					}
					if((currentValue != null) && (newValue != null) && ((System.Int32)newValue == (System.Int32)currentValue))
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)ExcelSheetFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					// Each field change that the base accepts also notifies DbUtils.OnChange,
					// after the property's own changed event.
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The ExcelSourceID property of the Entity ExcelSheet</summary>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">When the field is NULL.</exception>
		public virtual System.Int32 ExcelSourceID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ExcelSheetFieldIndex.ExcelSourceID);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ExcelSourceID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ExcelSheetFieldIndex.ExcelSourceID);
					object newValue = value;
					if((currentValue == null) && (newValue == null))
					{
						return;
					}
					if((currentValue != null) && (newValue != null) && ((System.Int32)newValue == (System.Int32)currentValue))
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)ExcelSheetFieldIndex.ExcelSourceID, value))
				{
					OnExcelSourceIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The SheetName property of the Entity ExcelSheet</summary>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">When the field is NULL.</exception>
		public virtual System.String SheetName
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ExcelSheetFieldIndex.SheetName);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for SheetName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ExcelSheetFieldIndex.SheetName);
					object newValue = value;
					if((currentValue == null) && (newValue == null))
					{
						return;
					}
					// String comparison here is ordinal and case-sensitive, so a value differing
					// only in case counts as a change.
					if((currentValue != null) && (newValue != null) && ((System.String)newValue == (System.String)currentValue))
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)ExcelSheetFieldIndex.SheetName, value))
				{
					OnSheetNameChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Headers property of the Entity ExcelSheet</summary>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">When the field is NULL.</exception>
		public virtual System.Boolean Headers
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ExcelSheetFieldIndex.Headers);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Headers because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ExcelSheetFieldIndex.Headers);
					object newValue = value;
					if((currentValue == null) && (newValue == null))
					{
						return;
					}
					if((currentValue != null) && (newValue != null) && ((System.Boolean)newValue == (System.Boolean)currentValue))
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)ExcelSheetFieldIndex.Headers, value))
				{
					OnHeadersChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The TableName property of the Entity ExcelSheet</summary>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">When the field is NULL.</exception>
		public virtual System.String TableName
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)ExcelSheetFieldIndex.TableName);
				if(valueToReturn == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for TableName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)ExcelSheetFieldIndex.TableName);
					object newValue = value;
					if((currentValue == null) && (newValue == null))
					{
						return;
					}
					if((currentValue != null) && (newValue != null) && ((System.String)newValue == (System.String)currentValue))
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)ExcelSheetFieldIndex.TableName, value))
				{
					OnTableNameChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>Gets / sets related entity of type 'ExcelSourceEntity'. The related entity is fetched on demand.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual ExcelSourceEntity ExcelSource
		{
			get
			{
				return GetSingleExcelSource(false);
			}
			set
			{
				// During deserialization the sync is wired directly, because the related entity's
				// SetRelatedEntity cannot be relied on while the graph is half built.
				if(this.IsDeserializing)
				{
					SetupSyncExcelSource(value);
				}
				else
				{
					if(value==null)
					{
						// Clearing with no current source does nothing; otherwise the source
						// removes this sheet from its "Sheets" side, which calls back into
						// UnsetRelatedEntity here.
						if(_excelSource != null)
						{
							_excelSource.UnsetRelatedEntity(this, "Sheets");
						}
					}
					else
					{
						((SD.LLBLGen.Pro.ORMSupportClasses.IEntity)value).SetRelatedEntity(this, "Sheets");
					}
				}
			}
		}

		/// <summary>Gets / sets the lazy loading flag for ExcelSource. When set to true, ExcelSource is always refetched from the persistent storage.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchExcelSource
		{
			get { return _alwaysFetchExcelSource; }
			set { _alwaysFetchExcelSource = value; }
		}

		#endregion


		#region Custom Entity logic


		#endregion
		#region Included Code

		#endregion
	}
}
