using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.HelperClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Base class for the CustomImportSourceEntity class. This is the base class for all entity 'classes' which can be fetched into a typed list. 
	/// It implements all functionality for the fields and it provides template methods for customization of the behavior of the CustomImportSourceEntity class. 
	/// This class is abstract.
	/// </summary>
	[Serializable]
	public abstract class CustomImportSourceEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable
	{
		#region Class Member Declarations
		private LORBEFEN.CollectionClasses.CustomImportFieldCollection _customImportField;
		private bool	_alwaysFetchCustomImportField, _alreadyFetchedCustomImportField;
		private LORBEFEN.CollectionClasses.CustomImportSettingCollection _customImportSetting;
		private bool	_alwaysFetchCustomImportSetting, _alreadyFetchedCustomImportSetting;
		private TaskEntity _task;
		private bool	_alwaysFetchTask, _alreadyFetchedTask;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		/// <summary>
		/// RowIDChanged Event
		/// </summary>
		public event EventHandler RowIDChanged;
		/// <summary>
		/// TaskIDChanged Event
		/// </summary>
		public event EventHandler TaskIDChanged;
		/// <summary>
		/// ImportTypeChanged Event
		/// </summary>
		public event EventHandler ImportTypeChanged;
		/// <summary>
		/// ImportReferenceChanged Event
		/// </summary>
		public event EventHandler ImportReferenceChanged;


		#region Class Constructors
		/// <summary>
		/// Static CTor for setting up custom property hashtables. 
		/// </summary>
		static CustomImportSourceEntityBase()
		{
			// The static tables are built once per type, before any instance or static property
			// reads them.
			SetupCustomPropertyHashtables();
		}


		/// <summary>
		/// CTor
		/// </summary>
		public CustomImportSourceEntityBase() 
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CustomImportSourceEntityFactory());
		}
        
		/// <summary>
		/// CTor which will fetch the entity based on the primary key specified
		/// </summary>
		public CustomImportSourceEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.CustomImportSourceValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CustomImportSourceEntityFactory());
		}

		/// <summary>
		/// CTor which will fetch the entity based on the primary key specified, using the validator specified
		/// </summary>
		public CustomImportSourceEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.CustomImportSourceValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CustomImportSourceEntityFactory());
		}

		/// <summary>
		/// CTor which will fetch the entity based on the primary key specified, using the FieldInfoProvider and PropertyDescriptorFactory and EntityFactory specified
		/// </summary>
		public CustomImportSourceEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.CustomImportSourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>
		/// CTor
		/// </summary>
		public CustomImportSourceEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) 
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		protected CustomImportSourceEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START Constructor
			// __LLBLGENPRO_USER_CODE_REGION_END				
			_customImportField = (LORBEFEN.CollectionClasses.CustomImportFieldCollection)info.GetValue("_customImportField", typeof(LORBEFEN.CollectionClasses.CustomImportFieldCollection));
			_alwaysFetchCustomImportField = info.GetBoolean("_alwaysFetchCustomImportField");
			_alreadyFetchedCustomImportField = info.GetBoolean("_alreadyFetchedCustomImportField");

			_customImportSetting = (LORBEFEN.CollectionClasses.CustomImportSettingCollection)info.GetValue("_customImportSetting", typeof(LORBEFEN.CollectionClasses.CustomImportSettingCollection));
			_alwaysFetchCustomImportSetting = info.GetBoolean("_alwaysFetchCustomImportSetting");
			_alreadyFetchedCustomImportSetting = info.GetBoolean("_alreadyFetchedCustomImportSetting");
			_task = (TaskEntity)info.GetValue("_task", typeof(TaskEntity));
			// The AfterSave handler is not serialized, so it is reattached here to keep foreign
			// key syncing working after deserialization.
			if(_task!=null)
			{
				_task.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			_alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Reads all related data from the XmlNode specified, into this instance and its related other entities.
		/// Which XmlNode Element these related entities are in depends on the node passed, e.g. if you pass a 
		/// node which contains a Customer instance (with name "Customer"), its entities are located in an element
		/// called "EntityCollections" two levels deep from the node passed (node/EntityCollections/EntityType). If you
		/// pass a node which contains an employee instance (name "Employee"), its (sub)entities are located in an element
		/// called "EmployeeCollections" one level deep from the node passed (employeeNode/EntityCollections/EntityType).
		/// </summary>
		/// <param name="node">an Xml node which determines the element to read from for this entity and its related data.</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			// check whether the fetched data can be used for prefetch paths.
			_alreadyFetchedCustomImportField = ((System.Collections.CollectionBase)_customImportField).Count > 0;
			_alreadyFetchedCustomImportSetting = ((System.Collections.CollectionBase)_customImportSetting).Count > 0;
			// A task read from XML counts as fetched so it is not replaced by a database read.
			_alreadyFetchedTask = (_task != null);
		}

		/// <summary>
		/// Saves the current in-memory state of this instance to the persistent storage, optionally along with all related entities as specified by the refetchPolicy.
		/// </summary>
		/// <param name="updateRestriction">predicate which defines which entities to update. Can be null.</param>
		/// <param name="recurse">When true, it will save all not-new related entities as well, recursively. When false, only this entity will be saved.</param>
		/// <remarks>Retrieves the EntityState information of this entity using the state methods (like IsNew, IsDirty, IsDeleted) and based on this state will use
		/// InsertEntity/UpdateEntity/DeleteEntity to persist the entity.</remarks>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool saveAnyway=false;
			Transaction trans = null;
			// A private transaction is only opened for a recursive save that is not already inside
			// a caller's transaction; otherwise the caller owns commit and rollback.
			if (recurse && !this.ParticipatesInTransaction)
			{
				// Read committed keeps the recursive save from reading uncommitted rows written by
				// other sessions.
				trans = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				trans.Add(this);
				// This flag marks that this method owns the transaction and must commit, roll back
				// and dispose it.
				saveAnyway=true;
			}
		
			try
			{
				bool successful = base.Save(updateRestriction, recurse);

				if(saveAnyway)
				{
					// Commit happens only after the whole recursive save has returned, so either
					// all related rows are written or none are.
					if(successful)
					{
						trans.Commit();
					}
					else
					{
						trans.Rollback();
					}
				}
				return successful;
			}
			catch
			{
				if(saveAnyway)
				{
					// Any failure rolls back everything written during the recursive save and then
					// rethrows the original exception.
					trans.Rollback();
				}
				throw;
			}
			finally
			{
				if(saveAnyway)
				{
					// Dispose runs on both paths, so the connection held by the private
					// transaction is released even after a rollback.
					trans.Dispose();
				}
			}
		}

		/// <summary>
		/// GetObjectData, will serialize all members of this class to the info object passed. it will also serialize all related entities which are directly referenced by this entity.
		/// which are kept in member variables. These members are written with their own GetObjectData implementation.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Related data is written before the base fields; the names used here must match those
			// read back in the deserialization constructor.
			info.AddValue("_customImportField", (object)_customImportField);
			info.AddValue("_alwaysFetchCustomImportField", _alwaysFetchCustomImportField);
			info.AddValue("_alreadyFetchedCustomImportField", _alreadyFetchedCustomImportField);
			info.AddValue("_customImportSetting", (object)_customImportSetting);
			info.AddValue("_alwaysFetchCustomImportSetting", _alwaysFetchCustomImportSetting);
			info.AddValue("_alreadyFetchedCustomImportSetting", _alreadyFetchedCustomImportSetting);
			info.AddValue("_task", (object)_task);
			info.AddValue("_alwaysFetchTask", _alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", _alreadyFetchedTask);

			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Sets the related entity property to the entity specified. If the propery is a collection, it will add the entity specified to that collection.
		/// </summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of field mapped onto the related entity property</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Task":
					SetupSyncTask(relatedEntity);
					break;
				case "CustomImportField":
					// Adding to the collection is expected to set the child's link back to this
					// source.
					_customImportField.Add(relatedEntity);
					break;
				case "CustomImportSetting":
					_customImportSetting.Add(relatedEntity);
					break;
				default:
					break;
			}
		}
	
		/// <summary>
		/// Unsets the related entity property to the entity specified. If the propery is a collection, it will remove the entity specified from that collection.
		/// </summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of field mapped onto the related entity property</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Task":
					// The task started this unset, so it is not signalled back.
					DesetupSyncTask(false);
					break;
				case "CustomImportField":
					_customImportField.Remove(relatedEntity);
					break;
				case "CustomImportSetting":
					_customImportSetting.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}
	
		///<summary>
		/// Gets a collection of all the related entities which are re-used during ReadXml and WriteXml.
		///</summary>
		///<returns>A collection of all related entities (1 level deep).</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			// This entity has no related entities that it depends on for saving in this direction,
			// so the list is always empty.
			return new ArrayList();
		}
			
		///<summary>
		/// Gets a collection of all the related entities over a 1:n relation, which are re-used during ReadXml and WriteXml.
		///</summary>
		///<returns>A collection of all related entities over a 1:n relation (1 level deep).</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// The task appears only when one is held; a null task is left out rather than added as
			// null.
			if(_task!=null)
			{
				toReturn.Add(_task);
			}
			return toReturn;
		}

		///<summary>
		/// Gets a collection of all collections which are re-used during ReadXml and WriteXml.
		///</summary>
		///<returns>A collection of all 1:n and m:n related collections (1 level deep)</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new ArrayList();
			// The settings collection always follows the fields collection in this list.
			toReturn.Add(_customImportField);
			toReturn.Add(_customImportSetting);
			return toReturn;
		}

        /// <summary>
        /// Converts the contents of this entity into an xml structure which can be read back with the method ReadXml(). Entities related
        /// to this entity will not be converted. 
        /// </summary>
        /// <returns>XmlNode to append to a parent node</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			return ToXml("CustomImportSourceEntity");
		}

		/// <summary>
		/// Implements GetHashCode() for this instance for use in hashing algorithms and data structures like a hashtable, using the PK of this entity as the source of the hash.
		/// </summary>
		/// <returns>hash</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#region Custom Methods
		/// <summary>
		/// Fetches the contents of this instance from persistent storage, using the pk specified.
		/// </summary>
		/// <param name="rowID">PK value to use to fetch the contents of this entity from persistent storage.</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>
		/// Refetches this entity from the persistent storage
		/// </summary>
		/// <returns>True if refetch succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// The key used is the current RowID, so a changed but unsaved RowID fetches a
			// different row.
			return Fetch(this.RowID);
		}

		/// <summary>
		/// Disassociates all associated entities from this entity by means of the foreign key fields. If this entity has dirty fk fields, they will be saved as well. If this entity
		/// is deleted the dependent entities which have to be saved as well are saved. 
		/// </summary>
		/// <returns>true if succeeded, false otherwise. If false is returned, this entity should be considered invalid</returns>
		/// <remarks>This method is recursive in that it will invoke UnsetRelatedEntities() for every related entity available</remarks>
		public bool UnsetRelatedEntities()
		{
			// A source that still has fields or settings cannot be detached, so deletion
			// stops here and returns false rather than leaving those child rows orphaned.
			if(!this.IsNew)
			{
				GetMultiCustomImportField(false);
				GetMultiCustomImportSetting(false);
			}
			if(_customImportField.Count > 0)
			{
				return false;
			}
			if(_customImportSetting.Count > 0)
			{
				return false;
			}

			// The task link is dropped with a signal to the task, so the task no longer lists this
			// source.
			DesetupSyncTask(true);
			return true;
		}

		/// <summary>
		/// Deletes the instance using the database. When true is returned the instance
		/// isn't dirty anymore, IsNew is true and all field values are flagged as dirty. This means that a call
		/// to Save() will perform an INSERT query. 
		/// </summary>
		/// <remarks>This method is recursive in that it will invoke UnsetRelatedEntities() for every related entity available</remarks>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// If the children block detaching, nothing is sent to the database and false is
			// returned.
			if(!UnsetRelatedEntities())
			{
				return false;
			}

			// The delete runs inside this entity's transaction, if any, and the restriction is
			// passed to the DAO with the key.
			bool successful = LORBEFEN.FactoryClasses.DAOFactory.CreateCustomImportSourceDAO().DeleteCustomImportSource(this.Fields, this.Transaction, deleteRestriction);

			// The base state change, which marks the instance as new again, is applied only when
			// the database delete reported success.
			if(successful)
			{
				base.Delete(deleteRestriction);
			}

			return successful;
		}

		/// <summary>
		/// Determines whether the field object mapped onto the field identified by fieldIndex holds a NULL value or not
		///</summary>
		/// <param name="fieldIndex">Index of the field to retrieve the NULL value state of</param>
		/// <returns>true if the field currently has no value, i.e. points to NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(CustomImportSourceFieldIndex fieldIndex)
		{
			// Reads the field's current null state, which after a fetch is the state read from the
			// database.
			return (this.Fields[(int)fieldIndex].IsNull);
		}


		// __LLBLGENPRO_USER_CODE_REGION_START CustomMethods
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion


		#region Custom Related Entity Collection Management Methods
		
		/// <summary> Gets contained collection CustomImportFieldCollection with the set filter and sort, with option to initiate a refresh fetch. </summary>
		/// <param name="forceFetch">Flag indicating wether the collection has to be refetched, discarding any current data in the collection</param>
		/// <returns>Filled collection</returns>
		public virtual LORBEFEN.CollectionClasses.CustomImportFieldCollection GetMultiCustomImportField(bool forceFetch)
		{
			// A fetch runs when the collection was never loaded, a refresh is forced, or
			// always-fetch is on, but never while serializing or deserializing, so serialization
			// does not trigger database reads.
			if((!_alreadyFetchedCustomImportField || forceFetch || _alwaysFetchCustomImportField) && !base.IsSerializing && !base.IsDeserializing)
			{
				// The collection joins this entity's transaction so its read sees the same
				// uncommitted data as this entity.
				if(base.ParticipatesInTransaction && !_customImportField.ParticipatesInTransaction)
				{
					base.Transaction.Add(_customImportField);
				}
				// Without a forced refresh, the fetch adds to the rows already held instead of
				// clearing them; with forceFetch the collection is cleared first.
				_customImportField.SuppressClearInGetMulti=!forceFetch;
				_customImportField.GetMultiManyToOne(this);
				// The flag is reset straight after the fetch so later direct fetches on the
				// collection clear as normal.
				_customImportField.SuppressClearInGetMulti=false;
				// Marked as fetched even when no rows come back, so an empty result is not fetched
				// again on every read.
				_alreadyFetchedCustomImportField = true;
			}
			return _customImportField;
		}

		/// <summary> Gets contained collection CustomImportFieldCollection with the set filter and sort, with option to initiate a refresh fetch. </summary>
		/// <param name="forceFetch">Flag indicating wether the collection has to be refetched, discarding any current data in the collection</param>
		/// <param name="filter">Extra filter expression</param>
		/// <returns>Filled collection</returns>
		public virtual LORBEFEN.CollectionClasses.CustomImportFieldCollection GetMultiCustomImportField(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			if((!_alreadyFetchedCustomImportField || forceFetch || _alwaysFetchCustomImportField) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_customImportField.ParticipatesInTransaction)
				{
					base.Transaction.Add(_customImportField);
				}
				// Same append-versus-clear rule as the overload without a filter.
				_customImportField.SuppressClearInGetMulti=!forceFetch;
				_customImportField.GetMultiManyToOne(this, filter);
				_customImportField.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomImportField = true;
			}
			return _customImportField;
		}
		
		/// <summary> Gets contained collection CustomImportFieldCollection with the set filter and sort, with option to initiate a refresh fetch. </summary>
		/// <param name="forceFetch">Flag indicating wether the collection has to be refetched, discarding any current data in the collection</param>
		/// <param name="entityFactoryToUse">The entity factory to use when fetching the entities.</param>
		/// <returns>Filled collection</returns>
		public virtual LORBEFEN.CollectionClasses.CustomImportFieldCollection GetMultiCustomImportField(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			if((!_alreadyFetchedCustomImportField || forceFetch || _alwaysFetchCustomImportField) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_customImportField.ParticipatesInTransaction)
				{
					base.Transaction.Add(_customImportField);
				}
				_customImportField.SuppressClearInGetMulti=!forceFetch;
				// The factory is stored on the collection and stays in use for later fetches
				// through the other overloads.
				_customImportField.EntityFactoryToUse = entityFactoryToUse;
				_customImportField.GetMultiManyToOne(this);
				_customImportField.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomImportField = true;
			}
			return _customImportField;
		}

		/// <summary> Gets contained collection CustomImportFieldCollection with the set filter and sort, with option to initiate a refresh fetch. </summary>
		/// <param name="forceFetch">Flag indicating wether the collection has to be refetched, discarding any current data in the collection</param>
		/// <param name="entityFactoryToUse">The entity factory to use when fetching the entities.</param>
		/// <param name="filter">Extra filter expression</param>
		/// <returns>Filled collection</returns>
		public virtual LORBEFEN.CollectionClasses.CustomImportFieldCollection GetMultiCustomImportField(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			if((!_alreadyFetchedCustomImportField || forceFetch || _alwaysFetchCustomImportField) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_customImportField.ParticipatesInTransaction)
				{
					base.Transaction.Add(_customImportField);
				}
				_customImportField.SuppressClearInGetMulti=!forceFetch;
				_customImportField.EntityFactoryToUse = entityFactoryToUse;
				_customImportField.GetMultiManyToOne(this, filter);
				_customImportField.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomImportField = true;
			}
			return _customImportField;
		}
		
		/// <summary>Sets the collection parameters for the collection for 'CustomImportField'. These settings will be taken into account
		/// when the property CustomImportField is requested or GetMultiCustomImportField is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort order of the items retrieved.</param>
		public virtual void SetCollectionParametersCustomImportField(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			_customImportField.SortClauses=sortClauses;
			_customImportField.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		
		/// <summary> Gets contained collection CustomImportSettingCollection with the set filter and sort, with option to initiate a refresh fetch. </summary>
		/// <param name="forceFetch">Flag indicating wether the collection has to be refetched, discarding any current data in the collection</param>
		/// <returns>Filled collection</returns>
		public virtual LORBEFEN.CollectionClasses.CustomImportSettingCollection GetMultiCustomImportSetting(bool forceFetch)
		{
			if((!_alreadyFetchedCustomImportSetting || forceFetch || _alwaysFetchCustomImportSetting) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_customImportSetting.ParticipatesInTransaction)
				{
					base.Transaction.Add(_customImportSetting);
				}
				// Without a forced refresh the fetch adds to the held settings instead of clearing
				// them.
				_customImportSetting.SuppressClearInGetMulti=!forceFetch;
				_customImportSetting.GetMultiManyToOne(this);
				_customImportSetting.SuppressClearInGetMulti=false;
				// Marked as fetched even for an empty result, so reads do not go back to the
				// database each time.
				_alreadyFetchedCustomImportSetting = true;
			}
			return _customImportSetting;
		}

		/// <summary> Gets contained collection CustomImportSettingCollection with the set filter and sort, with option to initiate a refresh fetch. </summary>
		/// <param name="forceFetch">Flag indicating wether the collection has to be refetched, discarding any current data in the collection</param>
		/// <param name="filter">Extra filter expression</param>
		/// <returns>Filled collection</returns>
		public virtual LORBEFEN.CollectionClasses.CustomImportSettingCollection GetMultiCustomImportSetting(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			if((!_alreadyFetchedCustomImportSetting || forceFetch || _alwaysFetchCustomImportSetting) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_customImportSetting.ParticipatesInTransaction)
				{
					base.Transaction.Add(_customImportSetting);
				}
				_customImportSetting.SuppressClearInGetMulti=!forceFetch;
				_customImportSetting.GetMultiManyToOne(this, filter);
				_customImportSetting.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomImportSetting = true;
			}
			return _customImportSetting;
		}
		
		/// <summary> Gets contained collection CustomImportSettingCollection with the set filter and sort, with option to initiate a refresh fetch. </summary>
		/// <param name="forceFetch">Flag indicating wether the collection has to be refetched, discarding any current data in the collection</param>
		/// <param name="entityFactoryToUse">The entity factory to use when fetching the entities.</param>
		/// <returns>Filled collection</returns>
		public virtual LORBEFEN.CollectionClasses.CustomImportSettingCollection GetMultiCustomImportSetting(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			if((!_alreadyFetchedCustomImportSetting || forceFetch || _alwaysFetchCustomImportSetting) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_customImportSetting.ParticipatesInTransaction)
				{
					base.Transaction.Add(_customImportSetting);
				}
				_customImportSetting.SuppressClearInGetMulti=!forceFetch;
				// The factory is kept on the collection for all later fetches of the settings.
				_customImportSetting.EntityFactoryToUse = entityFactoryToUse;
				_customImportSetting.GetMultiManyToOne(this);
				_customImportSetting.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomImportSetting = true;
			}
			return _customImportSetting;
		}

		/// <summary> Gets contained collection CustomImportSettingCollection with the set filter and sort, with option to initiate a refresh fetch. </summary>
		/// <param name="forceFetch">Flag indicating wether the collection has to be refetched, discarding any current data in the collection</param>
		/// <param name="entityFactoryToUse">The entity factory to use when fetching the entities.</param>
		/// <param name="filter">Extra filter expression</param>
		/// <returns>Filled collection</returns>
		public virtual LORBEFEN.CollectionClasses.CustomImportSettingCollection GetMultiCustomImportSetting(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			if((!_alreadyFetchedCustomImportSetting || forceFetch || _alwaysFetchCustomImportSetting) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_customImportSetting.ParticipatesInTransaction)
				{
					base.Transaction.Add(_customImportSetting);
				}
				_customImportSetting.SuppressClearInGetMulti=!forceFetch;
				_customImportSetting.EntityFactoryToUse = entityFactoryToUse;
				_customImportSetting.GetMultiManyToOne(this, filter);
				_customImportSetting.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomImportSetting = true;
			}
			return _customImportSetting;
		}
		
		/// <summary>Sets the collection parameters for the collection for 'CustomImportSetting'. These settings will be taken into account
		/// when the property CustomImportSetting is requested or GetMultiCustomImportSetting is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort order of the items retrieved.</param>
		public virtual void SetCollectionParametersCustomImportSetting(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			_customImportSetting.SortClauses=sortClauses;
			_customImportSetting.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		
		/// <summary> Gets a single related instance of type 'TaskEntity'. Will return null if no entity is found.</summary>
		/// <returns>Fetched entity of type TaskEntity or null if the entity was not found using the fk fields in this entity.</returns>
		public virtual TaskEntity GetSingleTask()
		{
			return GetSingleTask(false);
		}

				
		/// <summary> Gets a single related instance of type 'TaskEntity'. Will return null if no entity is found.</summary>
		/// <param name="forceFetch">Flag indicating wether the entity has to be refetched, discarding any current data in the collection</param>
		/// <returns>Fetched entity of type TaskEntity or null if the entity was not found using the fk fields in this entity.</returns>
		public virtual TaskEntity GetSingleTask(bool forceFetch)
		{
			// The same load rule as the collections applies: fetch if not yet loaded, forced, or
			// always-fetch, and never while serializing or deserializing.
			if((!_alreadyFetchedTask || forceFetch || _alwaysFetchTask) && !base.IsSerializing && !base.IsDeserializing)
			{
				// A TaskID of zero, or one that cannot be read because the field is NULL and the
				// getter throws, is treated as "no task" and makes this method return null without
				// fetching.
				int currentPK = 0;
				try
				{
					currentPK = this.TaskID;
				}
				catch
				{
				}

				// Zero is the sentinel for "no owning task"; a real task key is expected to be
				// non-zero.
				if(currentPK==0)
				{
					return null;
				}
				else
				{

					TaskEntity newEntity = new TaskEntity();
					// The task is fetched first and only then looked up in the shared instance
					// list, because the list's IndexOf needs the fetched values to match an
					// existing instance; on a match the fetched copy is dropped and the shared one
					// is used.
					newEntity.FetchUsingPK(this.TaskID);
					// See if it's already among the known instances
					int index = LORBEFEN.DaoClasses.TaskDAO.TaskInstances.IndexOf(newEntity);
					if(index != -1)
					{
						// Reusing the shared instance means every source that points at the same
						// task holds the same object, so a change made through one is seen by the
						// others.
						this.Task = LORBEFEN.DaoClasses.TaskDAO.TaskInstances[index];
					}
					else
					{
						// Only a task that is not already shared joins this entity's transaction;
						// a reused shared instance keeps its own transaction state.
						if(base.ParticipatesInTransaction)
						{
							base.Transaction.Add(newEntity);
						}
						this.Task = newEntity;
						// Only a task that was not already known is added, so the shared list
						// holds at most one instance per matching task.
						LORBEFEN.DaoClasses.TaskDAO.TaskInstances.Add(newEntity);
					}
					// Marked as fetched even if the fetch found no row, in which case the task
					// entity stays new.
					_alreadyFetchedTask = true;
				}
			}
			return _task;
		}
		#endregion

	
		#region Custom Event Handlers

		/// <summary>
		/// Executes logic after the RowID property is changed.
		/// </summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Executes logic after the TaskID property is changed.
		/// </summary>
		protected virtual void OnTaskIDChanged()
		{
			if(TaskIDChanged!=null)
			{
				TaskIDChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Executes logic after the ImportType property is changed.
		/// </summary>
		protected virtual void OnImportTypeChanged()
		{
			if(ImportTypeChanged!=null)
			{
				ImportTypeChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Executes logic after the ImportReference property is changed.
		/// </summary>
		protected virtual void OnImportReferenceChanged()
		{
			if(ImportReferenceChanged!=null)
			{
				ImportReferenceChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Called when this entity has completed its save action
		/// </summary>
		/// <param name="sender">the entity instance which sent this event</param>
		/// <param name="e">empty parameter object</param>
		protected virtual void OnEntityAfterSave(Object sender, EventArgs e)
		{
			// The sender is the related task that was just saved; every sync entry recorded for it
			// is replayed so its new key values flow into this entity's foreign key fields.
			IEntity synchronizedEntity = (IEntity)sender;
			// The values are copied into a new list so the loop does not walk the live table while
			// syncing may change it.
			ArrayList syncInfos = new ArrayList(GetEntitySyncInformation(synchronizedEntity).Values);
			for(int idx = 0; idx < syncInfos.Count; idx++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS info = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)syncInfos[idx];
				this.SyncFKFields(info.Relation, info.DataSupplyingEntity);
			}
		}
		#endregion

	
		#region Custom DAO Save and Delete methods
		/// <summary>
		/// Inserts the entity into the database
		/// </summary>
		/// <returns>True if Insert succeeded or false if it failed.</returns>
		protected override bool InsertEntity()
		{
			// The DAO writes the fields inside this entity's transaction, which is null when the
			// entity is not enlisted in one.
			bool result =  LORBEFEN.FactoryClasses.DAOFactory.CreateCustomImportSourceDAO().AddCustomImportSource(this.Fields, this.Transaction);
			return result;
		}

	
		/// <summary>
		/// Updates this entity in the database.
		/// </summary>
		/// <returns>True if the update succeeded, or false if it failed.</returns>
		protected override bool UpdateEntity()
		{
			bool result =  LORBEFEN.FactoryClasses.DAOFactory.CreateCustomImportSourceDAO().UpdateCustomImportSource(this.Fields, this.Transaction);
			return result;
		}

		/// <summary>
		/// Updates this entity in the database.
		/// </summary>
		/// <param name="updateRestriction">The predicate to use as the update restriction.</param>
		/// <returns>True if the update succeeded, or false if it failed.</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			// The restriction is passed to the DAO, which applies it in addition to the primary
			// key.
			bool result =  LORBEFEN.FactoryClasses.DAOFactory.CreateCustomImportSourceDAO().UpdateCustomImportSource(this.Fields, this.Transaction, updateRestriction);
			return result;
		}
		#endregion

	
		#region Custom PrimaryKey/Index Fetch method code
	
		/// <summary>
		/// Performs creation, initialize and instance members initialization
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use</param>
		/// <param name="entityFactoryToUse">EntityFactory to use</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// A fresh, empty field set is created before any value can be read or set.
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomImportSourceEntity);
            // Marking the entity as new makes the next Save perform an insert.
            this.IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;
			// The empty-entity path always uses the default validator, whatever factories were
			// passed.
			this.Validator = new LORBEFEN.ValidatorClasses.CustomImportSourceValidator();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables() 
		{
			// Field property tables are keyed by field name; an entity type with no custom
			// properties still gets an empty table per field.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
            Hashtable fieldHashtable = null;
            fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("TaskID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ImportType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ImportReference", fieldHashtable);
		}

		/// <summary>
		/// Initializes the class for fetching the entity, using the Property Descriptor and Entity Factory factories to create property information objects.
		/// </summary>
		/// <param name="rowID">PK value for CustomImportSource which data should be fetched into this CustomImportSource object</param>
		/// <param name="validator">The validator object for this CustomImportSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use</param>
		/// <param name="entityFactoryToUse">EntityFactory to use</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.CustomImportSourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Member collections are built before the fetch so that they exist even if the fetch
			// fails.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomImportSourceEntity);
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetchBegin
			// __LLBLGENPRO_USER_CODE_REGION_END
			bool wasSuccesful = Fetch(rowID);
            // If no row is found for the key, the entity stays new, and a later Save inserts it.
            this.IsNew = !wasSuccesful;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetchEnd
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>
		/// Initializes the member collections and related entities.
		/// </summary>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembersBegin
			// __LLBLGENPRO_USER_CODE_REGION_END	
			_customImportField = new LORBEFEN.CollectionClasses.CustomImportFieldCollection((SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory)propertyDescriptorFactoryToUse, (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)new LORBEFEN.FactoryClasses.CustomImportFieldEntityFactory());
			// Registering this entity as the container lets the child collection fill in each
			// child's link back to this source.
			_customImportField.SetContainingEntityInfo(this, "CustomImportSource");
			_alwaysFetchCustomImportField = false;
			_alreadyFetchedCustomImportField = false;

			_customImportSetting = new LORBEFEN.CollectionClasses.CustomImportSettingCollection((SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory)propertyDescriptorFactoryToUse, (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)new LORBEFEN.FactoryClasses.CustomImportSettingEntityFactory());
			_customImportSetting.SetContainingEntityInfo(this, "CustomImportSource");
			_alwaysFetchCustomImportSetting = false;
			_alreadyFetchedCustomImportSetting = false;
			// No task is held until it is read or set.
			_task = null;
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembersEnd
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>
		/// Removes the synchronization with the related Task entity.
		/// </summary>
		private void DesetupSyncTask(bool signalRelatedEntity)
		{
			if(_task!=null)
			{
				// The handler must be removed with the same method target so that a detached task
				// no longer pushes its key into this entity after it is saved.
				_task.AfterSave -= new EventHandler(OnEntityAfterSave);
				// The signal is skipped when the task itself started the unset, so the two sides
				// do not call each other back and forth.
				if(signalRelatedEntity)
				{
					this._task.UnsetRelatedEntity(this, "CustomImportSource");
				}

				base.UnsetEntitySyncInformation("Task", _task, Relations.TaskEntityUsingTaskID);
				_task = null;
			}
		}

		/// <summary>
		/// sets the relation properties between the entities using this entity as a pk or an fk. Will automatically set related properties relying on the properties set.
		/// If properties are set (not null) which aren't relating to this entity they will be unset bypassing the delete checks.
		/// </summary>
		/// <param name="relatedEntity"></param>
		private void SetupSyncTask(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// The previous task is always detached first, with a signal back to it, so the old
			// task stops holding this source and its AfterSave handler is removed before a new one
			// is attached.
			DesetupSyncTask(true);
			if(relatedEntity==null)
			{
				_task = null;
			}
			else
			{
				_task = (TaskEntity)relatedEntity;
				// Listening to the task's AfterSave lets this entity copy the task's key into
				// TaskID once a new task receives its identity value from the database.
				_task.AfterSave += new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("Task", _task, Relations.TaskEntityUsingTaskID);
				// A new task has no key yet, so the foreign key is copied only for a task that
				// already exists; for a new one the copy happens later in OnEntityAfterSave.
				if(!_task.IsNew)
				{
					this.SyncFKFields(Relations.TaskEntityUsingTaskID, _task);
				}
			}
			// Setting a task counts as having fetched it, so the getter will not replace it with a
			// database read; clearing it allows a later read to fetch again.
			_alreadyFetchedTask = (relatedEntity!=null);

		}
		
		/// <summary>
		/// Fetches the contents of this instance from persistent storage, using the pk specified.
		/// </summary>
		/// <param name="rowID">PK value to use to fetch the contents of this instance from persistent storage.</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START FetchBegin
			// __LLBLGENPRO_USER_CODE_REGION_END
			LORBEFEN.FactoryClasses.DAOFactory.CreateCustomImportSourceDAO().FetchCustomImportSource(this.Fields, this.Transaction, rowID);
			// Success is judged by the field set's state after the DAO call, not by a return
			// value, so a missing row yields false.
			bool fetchSucceeded = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
            	// A fetched row means the entity exists in the database and a later Save updates
            	// it.
            	this.IsNew = false;
				fetchSucceeded = true;
			}
			// __LLBLGENPRO_USER_CODE_REGION_START FetchEnd
			// __LLBLGENPRO_USER_CODE_REGION_END
			return fetchSucceeded;
		}
		#endregion

		#region Included code
		/// <summary> Gets the relations of this entity </summary>
		public static LORBEFEN.RelationClasses.CustomImportSourceRelations Relations
		{
			// A new relations object is built on each access; callers that use it repeatedly can
			// keep their own copy.
			get { return new LORBEFEN.RelationClasses.CustomImportSourceRelations();}
		}
		#endregion

		#region Custom Properties

        /// <summary>
		/// Returns the custom properties defined on the entity level.
		/// </summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>
		/// Returns the custom properties as set for this entity instance.
		/// </summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			// Instance access returns the same shared table as the static property, so a change
			// through one is seen by all instances.
			get { return CustomProperties;}
		}

		/// <summary>
		/// Returns the custom properties defined for the fields on the entity level.
		/// </summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>
		/// Returns the custom properties as set for the fields of this entity instance.
		/// </summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			// Instance access returns the same shared table as the static property, so a change
			// through one is seen by all instances.
			get { return FieldsCustomProperties;}
		}




		/// <summary> The RowID property of the Entity CustomImportSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomImportSource"."RowID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)CustomImportSourceFieldIndex.RowID);
				if(valueToReturn == null)
				{
					// RowID is an identity column, so a new entity has no value until it is
					// inserted, and reading it then throws.
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set	
			{
				// The no-change check runs only for stored entities; on a new entity every set
				// goes through to the field.
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)CustomImportSourceFieldIndex.RowID);
					object newValue = value;
					if(originalValue == null && newValue == null)
					{
						return;
					}
					// Setting the value already held returns early, so neither the change event
					// nor the global change notice fires.
					if(originalValue != null && newValue != null && (int)newValue == (int)originalValue)
					{
						return;
					}
				}
				// Listeners are notified only when the field store reports an actual change.
				if(SetNewFieldValue((int)CustomImportSourceFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The TaskID property of the Entity CustomImportSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomImportSource"."TaskID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 TaskID
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)CustomImportSourceFieldIndex.TaskID);
				if(valueToReturn == null)
				{
					// Reading TaskID before it is set throws rather than returning zero.
					throw new ORMFieldIsNullException("Cannot get the value for TaskID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set	
			{
				// The no-change check runs only for stored entities; on a new entity every set is
				// passed to the field store.
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)CustomImportSourceFieldIndex.TaskID);
					object newValue = value;
					if(originalValue == null && newValue == null)
					{
						return;
					}
					// An unchanged key returns early, so no change event or global change notice
					// fires.
					if(originalValue != null && newValue != null && (int)newValue == (int)originalValue)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportSourceFieldIndex.TaskID, value))
				{
					OnTaskIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ImportType property of the Entity CustomImportSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomImportSource"."ImportType".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ImportType
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)CustomImportSourceFieldIndex.ImportType);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ImportType because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set	
			{
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)CustomImportSourceFieldIndex.ImportType);
					object newValue = value;
					if(originalValue == null && newValue == null)
					{
						return;
					}
					if(originalValue != null && newValue != null && (int)newValue == (int)originalValue)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportSourceFieldIndex.ImportType, value))
				{
					OnImportTypeChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ImportReference property of the Entity CustomImportSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomImportSource"."ImportReference".<br/>Table field type characteristics (type, precision, scale, length): Char, 0, 0, 30.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String ImportReference
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)CustomImportSourceFieldIndex.ImportReference);
				if(valueToReturn == null)
				{
					// The column is not nullable, so a NULL here means the value was never set or
					// loaded.
					throw new ORMFieldIsNullException("Cannot get the value for ImportReference because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set	
			{
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)CustomImportSourceFieldIndex.ImportReference);
					object newValue = value;
					if(originalValue == null && newValue == null)
					{
						return;
					}
					// String values are compared with the == operator, so the comparison is
					// ordinal and case-sensitive.
					if(originalValue != null && newValue != null && (string)newValue == (string)originalValue)
					{
						return;
					}
				}
				if(SetNewFieldValue((int)CustomImportSourceFieldIndex.ImportReference, value))
				{
					OnImportReferenceChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}




		/// <summary> Gets the ICM.CollectionClasses.CustomImportFieldCollection collection the member: CustomImportField. If it is not initialized, a new collection will be loaded with the entities
		/// that are related with this entity. In case of an New entity, a new collection is returned which isn't populated (making a fetch telling you the number of entities is still available in the collection)</summary>
		public virtual LORBEFEN.CollectionClasses.CustomImportFieldCollection CustomImportField
		{
			// Reading this property can hit the database the first time it is used, or every time
			// when always-fetch is on.
			get	{ return GetMultiCustomImportField(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for the contained collection. When true, the collection will always initiate a refetch when asked for its contents</summary>
		[Browsable(false)]
		public bool AlwaysFetchCustomImportField
		{
			get { return _alwaysFetchCustomImportField; }
			// When true, each access to CustomImportField reloads it from the database.
			set	{ _alwaysFetchCustomImportField = value; }
		}

		/// <summary> Gets the ICM.CollectionClasses.CustomImportSettingCollection collection the member: CustomImportSetting. If it is not initialized, a new collection will be loaded with the entities
		/// that are related with this entity. In case of an New entity, a new collection is returned which isn't populated (making a fetch telling you the number of entities is still available in the collection)</summary>
		public virtual LORBEFEN.CollectionClasses.CustomImportSettingCollection CustomImportSetting
		{
			get	{ return GetMultiCustomImportSetting(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for the contained collection. When true, the collection will always initiate a refetch when asked for its contents</summary>
		[Browsable(false)]
		public bool AlwaysFetchCustomImportSetting
		{
			get { return _alwaysFetchCustomImportSetting; }
			set	{ _alwaysFetchCustomImportSetting = value; }
		}

		/// <summary> Gets / Sets the related entity of type 'TaskEntity'. 
		/// If set to null, you'll have unset the related entity.</summary>
		[Browsable(false)]
		public virtual TaskEntity Task
		{
			get
			{
				// Reading this property can hit the database the first time it is used, or every
				// time when always-fetch is on.
				return GetSingleTask(false);
			}
			set
			{
				// During deserialization the link is wired directly, because the task on the other
				// side may not be fully rebuilt yet and cannot take part in the usual two-way
				// handshake.
				if(base.IsDeserializing)
				{
					SetupSyncTask(value);
				}
				else
				{
					// Outside deserialization the change goes through the task, which is expected
					// to call back into SetRelatedEntity or UnsetRelatedEntity here, so both sides
					// stay consistent.
					if(value==null)
					{
						// Setting null when no task is held does nothing.
						if(_task != null)
						{
							_task.UnsetRelatedEntity(this, "CustomImportSource");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "CustomImportSource");
					}
				}
			}
		}

		/// <summary> Gets / sets the lazy loading flag for Task</summary>
		[Browsable(false)]
		public bool AlwaysFetchTask
		{
			get	{ return _alwaysFetchTask; }
			// When true, each access to Task reloads it from the database.
			set	{ _alwaysFetchTask = value; }
		}



		#endregion		

		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalClasses
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
