namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the AttributesCustomSourceEntity class.</summary>
	[System.Serializable]
	public abstract class AttributesCustomSourceEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		private CustomSourceEntity _customSource;
		private bool	_alwaysFetchCustomSource, _alreadyFetchedCustomSource;
		private TaskEntity _task;
		private bool	_alwaysFetchTask, _alreadyFetchedTask;

		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;


		#region Class Constructors

		static AttributesCustomSourceEntityBase()
		{
			// Runs once per type, so all instances share the same custom property tables.
			SetupCustomPropertyHashtables();
		}
		/// <summary>CTor</summary>
		public AttributesCustomSourceEntityBase() : base()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.AttributesCustomSourceEntityFactory());
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for AttributesCustomSource which data should be fetched into this AttributesCustomSource object</param>
		public AttributesCustomSourceEntityBase(System.Int32 rowID) : base()
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.AttributesCustomSourceValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.AttributesCustomSourceEntityFactory());
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for AttributesCustomSource which data should be fetched into this AttributesCustomSource object</param>
		/// <param name="validator">The custom validator object for this AttributesCustomSourceEntity</param>
		public AttributesCustomSourceEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.AttributesCustomSourceValidator validator) : base()
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.AttributesCustomSourceEntityFactory());
		}
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for AttributesCustomSource which data should be fetched into this AttributesCustomSource object</param>
		/// <param name="validator">The custom validator object for this AttributesCustomSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public AttributesCustomSourceEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.AttributesCustomSourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base()
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public AttributesCustomSourceEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base()
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">Serialization info object.</param>
		/// <param name="context">Serialization context object.</param>
		protected AttributesCustomSourceEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// Related entities come back from the stream without event wiring, so the AfterSave
			// handler is attached again here, or FK syncing would stop after a round trip.
			_customSource = (CustomSourceEntity)info.GetValue("_customSource", typeof(CustomSourceEntity));
			if(_customSource!=null)
			{
				_customSource.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchCustomSource = info.GetBoolean("_alwaysFetchCustomSource");
			_alreadyFetchedCustomSource = info.GetBoolean("_alreadyFetchedCustomSource");
			_task = (TaskEntity)info.GetValue("_task", typeof(TaskEntity));
			if(_task!=null)
			{
				_task.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			_alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");
		}

		#endregion
		

		/// <summary>Reads the entity from the XML node specified and marks the related entities read as already fetched.</summary>
		public override void ReadXml(System.Xml.XmlNode node)
		{
 			// After base loading, any related entity found in the XML counts as already fetched,
 			// so the next read does not replace it with a database copy.
 			base.ReadXml(node);
 			_alreadyFetchedCustomSource = (_customSource != null);
 			_alreadyFetchedTask = (_task != null);
		}

		/// <summary>Saves the current object using the setting provided in the parameters. It will save any related sub-entity objects which are new when Recurse = true.</summary>
		/// <param name="updateRestriction">If Recurse is true, it will only recursively save sub-entities when the parent entity was saved. If the updateRestriction evaluates to false, they won't be saved recursively.</param>
		/// <param name="recurse">If true, the entity is saved within a database transaction and will save all updated objects, referenced entities with the FK pointing to this entity as well as sub-entities using the same approach. If false only this single object is saved, so no transaction is used. If new custom related entities are referenced which still have to be saved because they are new, they are saved non-recursively.</param>
		/// <returns>true if save succeeded, false otherwise.</returns>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool startedTransaction = false;
			LORBEFEN.HelperClasses.Transaction toUse = null;
			// start a transaction if necessary
			if(recurse && !this.ParticipatesInTransaction)
			{
				// start a new one with an auto generated name.
				toUse = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				toUse.Add(this);
				startedTransaction = true;
			}

			try
			{
				// A false result or a thrown exception rolls back the transaction this method
				// started.
				bool successful = base.Save(updateRestriction, recurse);

				if(startedTransaction)
				{
					if(successful)
					{
						toUse.Commit();
					}
					else
					{
						toUse.Rollback();
					}
				}
				return successful;
			}
			catch
			{
				if(startedTransaction)
				{
					toUse.Rollback();
				}
				// Rethrown after rollback so the caller still sees the original failure.
				throw;
			}
			finally
			{
				if(startedTransaction)
				{
					// Disposed only when started here, in every outcome, so a caller's transaction
					// is never closed by this method.
					toUse.Dispose();
				}
			}
		}

		/// <summary>ISerializable member. Stores the related entities and their fetch flags in the serialization info.</summary>
		/// <param name="info">Serialization info object.</param>
		/// <param name="context">Serialization context object.</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Order of names does not matter, but each name must match the one read in the
			// deserialization constructor exactly.
			info.AddValue("_customSource", _customSource);
			info.AddValue("_alwaysFetchCustomSource", _alwaysFetchCustomSource);
			info.AddValue("_alreadyFetchedCustomSource", _alreadyFetchedCustomSource);
			info.AddValue("_task", _task);
			info.AddValue("_alwaysFetchTask", _alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", _alreadyFetchedTask);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of field to set the related entity to.</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "CustomSource":
					SetupSyncCustomSource(relatedEntity);
					break;
				case "Task":
					SetupSyncTask(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property which matches with the entity passed. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity.</param>
		/// <param name="fieldName">Name of field to unset the related entity from.</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "CustomSource":
					DesetupSyncCustomSource(false);
					break;
				case "Task":
					DesetupSyncTask(false);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a list with entities which are depending on this entity being saved, and are fields of type EntityRelation, on which INotifyPropertyChanged.PropertyChanged is called when this object signals its own property change.</summary>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			// this entity doesn't have any depending relationship on itself.
			return new System.Collections.ArrayList();

		}

		
		/// <summary>Gets an arraylist with all the entities this entity references by their fields of type EntityRelation, so the opposite of GetDependingRelatedEntities().</summary>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			if(_customSource!=null)
			{
				toReturn.Add(_customSource);
			}
			if(_task!=null)
			{
				toReturn.Add(_task);
			}
			return toReturn;
		}

		/// <summary>Gets a list with entities which are owned by a field of this entity. These other entities are saved at a cascade save of this entity. Each entity which isn't persisted but is in this list will always get SaveEntity called.</summary>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			// Always empty, because this entity owns no collections of related entities.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		/// <returns>XmlNode with the XML representation of this entity</returns>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("AttributesCustomSourceEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();
			System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			// Every field gets its own empty table, so looking up a field name always finds a
			// table even when no custom properties are defined.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("TaskID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("CustomSourceID", fieldHashtable);
		}
		#endregion

		#region Class Property Declarations



		/// <summary> Returns a new AttributesCustomSourceRelations object that contains all relations of this type.</summary>
		/// <value>AttributesCustomSourceRelations object with the relations of this entity</value>
		public static LORBEFEN.RelationClasses.AttributesCustomSourceRelations Relations
		{
			// Returns a new relations object on each call; code that compares relations should not
			// rely on reference equality.
			get	{ return new LORBEFEN.RelationClasses.AttributesCustomSourceRelations(); }
		}

		/// <summary> The hashtable with custom properties for this EntityType. The key is the name of the property, the value is the value of the property as a string.</summary>
		/// <value>Hashtable with custom properties for this EntityType.</value>
		public static System.Collections.Hashtable CustomProperties {get { return _customProperties;} }


		/// <summary> The hashtable with hashtables per field with their custom properties. For every field which has customer properties defined, the name of the field is used as the key, the value is a Hashtable with custom properties for that field. There the key is the name of the property, the value is the value of the property as a string.</summary>
		/// <value>Hashtable with field custom properties for this EntityType.</value>
		public static System.Collections.Hashtable FieldsCustomProperties {get { return _fieldsCustomProperties;} }

		/// <summary> Gets the custom properties hashtable of this element (entity or field), of the current entity sub-type.</summary>
		/// <value> Custom properties hashtable, of the current entity sub-type, for this element</value>
		/// <remarks>Clones which want to return a different custom properties hashtable based on their entity sub-type have to override this property.</remarks>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType { get { return CustomProperties;} }

		/// <summary> Gets the fields hashtable of custom properties of this element (entity or field), of the current entity sub-type.</summary>
		/// <value> Fields custom properties hashtable, of the current entity sub-type, for this element</value>
		/// <remarks>Clones which want to return a different fields custom properties hashtable based on their entity sub-type have to override this property.</remarks>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType { get { return FieldsCustomProperties;} }


		/// <summary>The RowID property of the Entity AttributesCustomSource<br/><br/></summary>
		/// <value>System.Int32 RowID</value>
		public virtual System.Int32 RowID
		{
			get
			{
				System.Object current = base.GetCurrentFieldValue((int)AttributesCustomSourceFieldIndex.RowID);
				if(current == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)current;
			}
			set
			{
				// A new entity always writes the value, even an equal one, so it is marked as set
				// and included in an insert; a stored entity skips writes that change nothing.
				if(!this.IsNew)
				{
					System.Object current = base.GetCurrentFieldValue((int)AttributesCustomSourceFieldIndex.RowID);
					System.Object desired = value;
					if(current == null && desired == null)
					{
						// no change
						return;
					}
					// Desired is a boxed non-null Int32, so only the value comparison can end the
					// setter early.
					if(current != null && desired != null && ((System.Int32)desired == (System.Int32)current))
					{
						// no change
						return;
					}
				}
				// Change events and DbUtils.OnChange run only when SetNewFieldValue reports that
				// the value was accepted.
				if(SetNewFieldValue((int)AttributesCustomSourceFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}

			}
		}
		/// <summary>The TaskID property of the Entity AttributesCustomSource<br/><br/></summary>
		/// <value>System.Int32 TaskID</value>
		public virtual System.Int32 TaskID
		{
			get
			{
				System.Object current = base.GetCurrentFieldValue((int)AttributesCustomSourceFieldIndex.TaskID);
				if(current == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for TaskID because it is set to NULL.");
				}
				return (System.Int32)current;
			}
			set
			{
				if(!this.IsNew)
				{
					System.Object current = base.GetCurrentFieldValue((int)AttributesCustomSourceFieldIndex.TaskID);
					System.Object desired = value;
					if(current == null && desired == null)
					{
						// no change
						return;
					}
					// Equal values on a stored entity return here, so TaskIDChanged is raised only
					// for a real change.
					if(current != null && desired != null && ((System.Int32)desired == (System.Int32)current))
					{
						// no change
						return;
					}
				}
				if(SetNewFieldValue((int)AttributesCustomSourceFieldIndex.TaskID, value))
				{
					OnTaskIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}

			}
		}
		/// <summary>The CustomSourceID property of the Entity AttributesCustomSource<br/><br/></summary>
		/// <value>System.Int32 CustomSourceID</value>
		public virtual System.Int32 CustomSourceID
		{
			get
			{
				System.Object current = base.GetCurrentFieldValue((int)AttributesCustomSourceFieldIndex.CustomSourceID);
				if(current == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for CustomSourceID because it is set to NULL.");
				}
				return (System.Int32)current;
			}
			set
			{
				if(!this.IsNew)
				{
					System.Object current = base.GetCurrentFieldValue((int)AttributesCustomSourceFieldIndex.CustomSourceID);
					System.Object desired = value;
					if(current == null && desired == null)
					{
						// no change
						return;
					}
					// A stored entity with the same CustomSourceID keeps its field state
					// unchanged, and no event is raised.
					if(current != null && desired != null && ((System.Int32)desired == (System.Int32)current))
					{
						// no change
						return;
					}
				}
				if(SetNewFieldValue((int)AttributesCustomSourceFieldIndex.CustomSourceID, value))
				{
					OnCustomSourceIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}

			}
		}
		
		/// <summary>Gets the single instance of CustomSourceEntity the EntityRelation 'CustomSourceEntityUsingCustomSourceID' creates. This method will create the related entity if necessary. If the property has to query the database for the related entity, the passed forcefetch flag is evaluated. (See also the Fields property)</summary>
		/// <remarks>If the parent entity CustomSourceEntity is not persisted yet and this is a load or fetch routine, the instance returned is prepared for refetching when the parent entity becomes persisted, otherwise it will be fetched by using the current transaction</remarks>
		/// <value> The single related entity of type CustomSourceEntity which represents the related Entity instance.</value>
		[System.ComponentModel.Browsable(false)]
		public virtual CustomSourceEntity CustomSource
		{
			get { return GetSingleCustomSource(false); }
			// While deserializing, the link is wired straight in, because the related entity may
			// not be ready to take the back-call; otherwise the related entity is asked to set or
			// unset the link, and it calls SetRelatedEntity or UnsetRelatedEntity here in turn.
			set { if(this.IsDeserializing) { SetupSyncCustomSource(value);} else { if(value==null) { if(_customSource != null) { _customSource.UnsetRelatedEntity(this, "AttributesCustomSource"); }} else { value.SetRelatedEntity(this, "AttributesCustomSource"); } } }
		}
		/// <summary>Gets the single instance of CustomSourceEntity, using the cached version if it was already fetched.</summary>
		/// <returns> The single related entity of type CustomSourceEntity, or null if not set.</returns>
		public virtual CustomSourceEntity GetSingleCustomSource()
		{
			return GetSingleCustomSource(false);
		}
		/// <summary>Gets the single instance of CustomSourceEntity. This method will create the related entity if necessary. If the property has to query the database for the related entity, the passed forcefetch flag is evaluated. (See also the Fields property)</summary>
		/// <remarks>If the parent entity CustomSourceEntity is not persisted yet and this is a load or fetch routine, the instance returned is prepared for refetching when the parent entity becomes persisted, otherwise it will be fetched by using the current transaction</remarks>
		/// <param name="forceFetch">When this parameter is true, it will discard any in-memory cached version of the related entity and will re-fetch a new version.</param>
		/// <value> The single related entity of type CustomSourceEntity which represents the related Entity instance.</value>
		public virtual CustomSourceEntity GetSingleCustomSource(bool forceFetch)
		{
			// Lazy load runs only when not yet loaded, when forced, or when always-fetch is on,
			// and never while serializing or deserializing, so a fetch never starts in the middle
			// of writing or rebuilding the object graph.
			if( ( !_alreadyFetchedCustomSource || forceFetch || _alwaysFetchCustomSource) && !this.IsSerializing && !this.IsDeserializing )
			{
				int primaryKey = 0;
				try
				{
					// Reading CustomSourceID throws when the field is NULL, so the exception is
					// swallowed and the key stays 0; a NULL key and a key of 0 both end up
					// returning null with no database call.
					primaryKey = this.CustomSourceID;
				}
				catch
				{
				}
				if(primaryKey == 0)
				{
					return null;
				}
				CustomSourceEntity newEntity = new CustomSourceEntity();

				newEntity.FetchUsingPK(this.CustomSourceID);
				// IndexOf runs after the fetch, so a match in the shared instance list depends on
				// how CustomSourceEntity compares for equality; on a match the entity already in
				// the list is linked and the freshly fetched one is dropped.
				int indexOfEntity = LORBEFEN.DaoClasses.CustomSourceDAO.CustomSourceInstances.IndexOf(newEntity);
				if(indexOfEntity!=-1)
				{
					// Assigning the property, not the field, goes through the related entity's
					// SetRelatedEntity, which calls back into SetupSyncCustomSource, so both sides
					// of the link stay in step.
					CustomSource = LORBEFEN.DaoClasses.CustomSourceDAO.CustomSourceInstances[indexOfEntity];
				}
				else
				{
					// A newly fetched entity joins the current transaction so later saves of it go
					// through the same connection and commit or roll back with this entity.
					if(ParticipatesInTransaction)
					{
						Transaction.Add(newEntity);
					}
					CustomSource = newEntity;
					LORBEFEN.DaoClasses.CustomSourceDAO.CustomSourceInstances.Add(newEntity);
				}
				// Set even when the link resolved to an existing shared instance, so the next
				// plain read returns the cached reference without another fetch.
				_alreadyFetchedCustomSource = true;
			}
			return _customSource;
		}

		/// <summary> Gets / sets the flag whether the related CustomSource entity is always refetched from the database.</summary>
		/// <value>when set to true it will always discard any cached version of the entity and always refetch from the database</value>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchCustomSource
		{
			get { return _alwaysFetchCustomSource; }
			set	{ _alwaysFetchCustomSource = value; }
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		private	void SetupSyncCustomSource(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Any previous link is torn down first, with the old entity told, so its AfterSave
			// handler is removed and it stops pointing back here.
			DesetupSyncCustomSource(true);
			if(relatedEntity != null)
			{
				_customSource = (CustomSourceEntity)relatedEntity;
				_customSource.AfterSave += new System.EventHandler(OnEntityAfterSave);
				SetEntitySyncInformation("CustomSource", _customSource, Relations.CustomSourceEntityUsingCustomSourceID);
				// A new related entity has no stored key yet, so the FK is copied later, when its
				// AfterSave event fires; only a persisted entity is synced right away.
				if(!_customSource.IsNew)
				{
					SyncFKFields( Relations.CustomSourceEntityUsingCustomSourceID, _customSource);
				}
			}
			// Linking counts as loaded, so a later read will not replace the entity set by hand;
			// unlinking with null clears the flag so the next read fetches again.
			_alreadyFetchedCustomSource = (relatedEntity != null);
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified to that collection.</summary>
		private	void DesetupSyncCustomSource(bool signalRelatedEntity)
		{
			if(_customSource!=null)
			{
				// Removing the handler matters so a detached entity that is saved later no longer
				// rewrites this entity's foreign key.
				_customSource.AfterSave -= new System.EventHandler(OnEntityAfterSave);
				// Passed false when the call comes from the related entity itself during
				// UnsetRelatedEntity, which stops the two sides from calling each other again.
				if(signalRelatedEntity)
				{
					_customSource.UnsetRelatedEntity(this, "AttributesCustomSource");
				}
				UnsetEntitySyncInformation("CustomSource", _customSource, Relations.CustomSourceEntityUsingCustomSourceID);
				_customSource = null;
			}
		}

		/// <summary> Gets / sets related entity of type 'TaskEntity'. This property will fetch the related entity if necessary. If no related entity is set for this property, null is returned.</summary>
		/// <remarks>If the parent entity TaskEntity is not persisted yet and this is a load or fetch routine, the instance returned is prepared for refetching when the parent entity becomes persisted, otherwise it will be fetched by using the current transaction</remarks>
		/// <value> The related entity of type TaskEntity, or null if not set.</value>
		[System.ComponentModel.Browsable(false)]
		public virtual TaskEntity Task
		{
			get { return GetSingleTask(false); }
			// Same two paths as CustomSource: direct wiring during deserialization, or a round
			// trip through the related TaskEntity so both ends agree.
			set { if(this.IsDeserializing) { SetupSyncTask(value);} else { if(value==null) { if(_task != null) { _task.UnsetRelatedEntity(this, "AttributesCustomSource"); }} else { value.SetRelatedEntity(this, "AttributesCustomSource"); } } }
		}

		/// <summary> Gets related entity of type 'TaskEntity', using the cached version if it was already fetched.</summary>
		/// <returns>The related entity of type TaskEntity, or null if not set.</returns>
		public virtual TaskEntity GetSingleTask()
		{
			return GetSingleTask(false);
		}

		/// <summary> Gets / sets related entity of type 'TaskEntity'. If no related entity is set for this property, null is returned.</summary>
		/// <remarks>If the parent entity TaskEntity is not persisted yet and this is a load or fetch routine, the instance returned is prepared for refetching when the parent entity becomes persisted, otherwise it will be fetched by using the current transaction</remarks>
		/// <param name="forceFetch">When this parameter is true, it will discard any in-memory cached version of the related entity and will re-fetch a new version.</param>
		/// <returns>The related entity of type TaskEntity, or null if not set.</returns>
		public virtual TaskEntity GetSingleTask(bool forceFetch)
		{
			// Same rules as the CustomSource lazy load: skipped while serializing or
			// deserializing, and rerun when forced or when always-fetch is on.
			if( ( !_alreadyFetchedTask || forceFetch || _alwaysFetchTask) && !this.IsSerializing && !this.IsDeserializing )
			{
				// saved entity, try a fetch.
				int primaryKey = 0;
				try
				{
					// A NULL TaskID throws here; the catch leaves the key at 0, and a key of 0
					// returns null without touching the database.
					primaryKey = this.TaskID;
				}
				catch
				{
				}
				if(primaryKey == 0)
				{
					return null;
				}
				TaskEntity newEntity = new TaskEntity();

				newEntity.FetchUsingPK(this.TaskID);
				int indexOfEntity = LORBEFEN.DaoClasses.TaskDAO.TaskInstances.IndexOf(newEntity);
				if(indexOfEntity!=-1)
				{
					// Existing shared Task instance is linked instead of the new fetch, so every
					// entity reading this task shares one object.
					Task = LORBEFEN.DaoClasses.TaskDAO.TaskInstances[indexOfEntity];
				}
				else
				{
					// Only the freshly fetched entity is enlisted; a shared instance taken from
					// the list keeps whatever transaction state it already had.
					if(ParticipatesInTransaction)
					{
						Transaction.Add(newEntity);
					}
					Task = newEntity;
					LORBEFEN.DaoClasses.TaskDAO.TaskInstances.Add(newEntity);
				}
				_alreadyFetchedTask = true;
			}
			return _task;
		}

		/// <summary> Gets / sets the flag whether the related Task entity is always refetched from the database.</summary>
		/// <value>when set to true it will always discard any cached version of the entity and always refetch from the database</value>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchTask
		{
			get { return _alwaysFetchTask; }
			set	{ _alwaysFetchTask = value; }
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		private	void SetupSyncTask(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Old Task link is removed and told first, so one entity never keeps AfterSave
			// handlers on two tasks at once.
			DesetupSyncTask(true);
			if(relatedEntity != null)
			{
				_task = (TaskEntity)relatedEntity;
				_task.AfterSave += new System.EventHandler(OnEntityAfterSave);
				SetEntitySyncInformation("Task", _task, Relations.TaskEntityUsingTaskID);
				// The FK is synced now only for a persisted task; a new task supplies its key
				// through OnEntityAfterSave once it is saved.
				if(!_task.IsNew)
				{
					SyncFKFields( Relations.TaskEntityUsingTaskID, _task);
				}
			}
			_alreadyFetchedTask = (relatedEntity != null);
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified to that collection.</summary>
		private	void DesetupSyncTask(bool signalRelatedEntity)
		{
			if(_task!=null)
			{
				_task.AfterSave -= new System.EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_task.UnsetRelatedEntity(this, "AttributesCustomSource");
				}
				UnsetEntitySyncInformation("Task", _task, Relations.TaskEntityUsingTaskID);
				_task = null;
			}
		}

		/// <summary>Event which is raised when the value of property RowID changes</summary>
		public event System.EventHandler RowIDChanged;

		/// <summary>Called when the value of property RowID changes. Will raise the event RowIDChanged</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
				RowIDChanged(this, new System.EventArgs());
		}
		
		/// <summary>Event which is raised when the value of property TaskID changes</summary>
		public event System.EventHandler TaskIDChanged;

		/// <summary>Called when the value of property TaskID changes. Will raise the event TaskIDChanged</summary>
		protected virtual void OnTaskIDChanged()
		{
			if(TaskIDChanged!=null)
				TaskIDChanged(this, new System.EventArgs());
		}
		
		/// <summary>Event which is raised when the value of property CustomSourceID changes</summary>
		public event System.EventHandler CustomSourceIDChanged;

		/// <summary>Called when the value of property CustomSourceID changes. Will raise the event CustomSourceIDChanged</summary>
		protected virtual void OnCustomSourceIDChanged()
		{
			if(CustomSourceIDChanged!=null)
				CustomSourceIDChanged(this, new System.EventArgs());
		}


		#endregion

		#region Custom Persistence Code
		/// <summary>Event handler. Called when the AfterSave event of a sub entity is raised, so we can sync FK field values from that entity into ours.</summary>
		/// <param name="sender">The object which raised the event</param>
		/// <param name="e">EventArguments used for the event.</param>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			// examine whether the Fk fields have to be sync-ed and if so, do this with the PK value of the related entity.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// Sync entries are copied to a new list before the loop, so SyncFKFields can change
			// the stored sync information without breaking the iteration.
			System.Collections.ArrayList infoToProcess = new System.Collections.ArrayList(base.GetEntitySyncInformation(relatedEntity).Values);

			for (int i = 0; i < infoToProcess.Count; i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS esi = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)infoToProcess[i];
				// Copies the primary key just set on the saved related entity into this entity's
				// matching FK field, for example a new Task saved with id 12 sets TaskID to 12.
				base.SyncFKFields(esi.Relation, esi.DataSupplyingEntity);
			}
		}
		
		/// <summary>Saves the entity to the database, using the DAO of the entity. This is a protected method, use the generated Save() method on the entity object.</summary>
		/// <returns>true if save succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateAttributesCustomSourceDAO().AddAttributesCustomSource(this.Fields, this.Transaction);
		}

		/// <summary>Updates the entity to the database, using the DAO of the entity. Called from within Save, on Entity sub-type level</summary>
		/// <returns>true if save succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateAttributesCustomSourceDAO().UpdateAttributesCustomSource(this.Fields, this.Transaction);
		}

		/// <summary>Updates the entity to the database, using the DAO of the entity and the predicates specified. This is e.g. used to update multiple entities at once, which all fit the predicate expression specified. Called from within Save, on Entity sub-type level</summary>
		/// <remarks>Be very carefull with this method, the predicate can be anything, including 1=1.</remarks>
		/// <param name="updateRestriction">The predicate expression to use as the filter for the update</param>
		/// <returns>true if save succeeded, false otherwise</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateAttributesCustomSourceDAO().UpdateAttributesCustomSource(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Deletes the entity from the database, using the DAO of the entity. It will first break the relationships with the related entities in memory.</summary>
		/// <param name="deleteRestriction">The filter to select the entities to delete.</param>
		/// <returns>true if delete succeeded, false otherwise</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// Links to the related entities are removed in memory before the database delete;
			// UnsetRelatedEntities always returns true, so this early exit is never taken.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = LORBEFEN.FactoryClasses.DAOFactory.CreateAttributesCustomSourceDAO().DeleteAttributesCustomSource(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				// Base delete runs only after the DAO reports success, so a failed delete keeps
				// the entity's in-memory state.
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field with the fieldIndex is NULL</summary>
		/// <param name="fieldIndex">Index of the field</param>
		/// <returns>true if the field value is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(AttributesCustomSourceFieldIndex fieldIndex)
		{
			return ((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore)this.Fields[(int)fieldIndex]).IsNull;
		}


		/// <summary>Refetches the entity from the persistent storage.</summary>
		public override bool Refetch()
		{
			// Refetch needs RowID to be set; a NULL RowID throws ORMFieldIsNullException here.
			return Fetch(this.RowID);
		}
/// <summary>Removes all known relations this entity has with its related entities. </summary>
/// <returns>true if successful, false otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			DesetupSyncCustomSource(true);
			DesetupSyncTask(true);
			return true;
		}
		#endregion	
		/// <summary>Fetches the entity using the PK field values specified</summary>
		/// <param name="rowID">PK value for AttributesCustomSource which data should be fetched into this AttributesCustomSource object</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>Fetches the data from persistent storage using the PK value.</summary>
		/// <param name="rowID">PK value for AttributesCustomSource which data should be fetched into this AttributesCustomSource object</param>
		/// <returns>true if succeeded, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{
			LORBEFEN.FactoryClasses.DAOFactory.CreateAttributesCustomSourceDAO().FetchAttributesCustomSource(this.Fields, this.Transaction, rowID);
			bool wasSuccesful = false;
			// Success is judged by field state, not by the DAO call; a missing row leaves the
			// state unfetched and IsNew unchanged.
			if(this.Fields.State==SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				this.IsNew = false;
				wasSuccesful = true;
			}
			return wasSuccesful;
		}

		/// <summary> Init for this type</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AttributesCustomSourceEntity);
			this.IsNew=true;
			this.EntityFactoryToUse = entityFactoryToUse;
			// Empty constructors always get the default validator; only the fetch constructors
			// take a validator from the caller.
			this.Validator = new LORBEFEN.ValidatorClasses.AttributesCustomSourceValidator();
		}

		/// <summary>Initializes the class members</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			_customSource = null;
			_alwaysFetchCustomSource = false;
			_alreadyFetchedCustomSource = false;
			_task = null;
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;
		}

		/// <summary> Initializes the class with the passed in primary key values and validator</summary>
		/// <param name="rowID">PK value for AttributesCustomSource which data should be fetched into this AttributesCustomSource object</param>
		/// <param name="validator">The custom validator object for this AttributesCustomSourceEntity</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.AttributesCustomSourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.AttributesCustomSourceEntity);
			// A failed fetch leaves the entity new, so a later Save inserts it rather than
			// updating it.
			bool wasSuccesful = Fetch(rowID);
			this.IsNew = !wasSuccesful;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}
	}
}
