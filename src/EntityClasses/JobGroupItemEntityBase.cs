using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the entity 'JobGroupItem'.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract partial class JobGroupItemEntityBase : EntityBase, ISerializable
	{
		private JobGroupEntity _jobGroup;
		private bool	_alwaysFetchJobGroup, _alreadyFetchedJobGroup;
		private ScheduleJobEntity _scheduleJob;
		private bool	_alwaysFetchScheduleJob, _alreadyFetchedScheduleJob;

		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;

		/// <summary>Event which is raised when RowID changes value.</summary>
		public event EventHandler RowIDChanged;
		/// <summary>Event which is raised when JobID changes value.</summary>
		public event EventHandler JobIDChanged;
		/// <summary>Event which is raised when GroupID changes value.</summary>
		public event EventHandler GroupIDChanged;
		/// <summary>Event which is raised when OrderNr changes value.</summary>
		public event EventHandler OrderNrChanged;
		/// <summary>Event which is raised when ErrorHandlingType changes value.</summary>
		public event EventHandler ErrorHandlingTypeChanged;
		/// <summary>Event which is raised when ErrorHandlingID changes value.</summary>
		public event EventHandler ErrorHandlingIDChanged;

		/// <summary>
		/// Builds the shared per-type custom property tables once, before any instance exists, so
		/// every instance reads the same tables.
		/// </summary>
		static JobGroupItemEntityBase()
		{
			SetupCustomPropertyHashtables();
		}
		/// <summary> CTor</summary>
		public JobGroupItemEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.JobGroupItemEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for JobGroupItem which data should be fetched into this JobGroupItem object</param>
		public JobGroupItemEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.JobGroupItemValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.JobGroupItemEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for JobGroupItem which data should be fetched into this JobGroupItem object</param>
		/// <param name="validator">The custom validator object for this JobGroupItemEntity</param>
		public JobGroupItemEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobGroupItemValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.JobGroupItemEntityFactory());
		}
		/// <summary> CTor</summary>
		public JobGroupItemEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for JobGroupItem which data should be fetched into this JobGroupItem object</param>
		/// <param name="validator">The custom validator object for this JobGroupItemEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use</param>
		/// <param name="entityFactoryToUse">The IEntityFactory instance to use.</param>
		public JobGroupItemEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobGroupItemValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected JobGroupItemEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Related entities come back from the stream, but their AfterSave handlers are
			// attached again here so FK syncing resumes after deserialization.
			_jobGroup = (JobGroupEntity)info.GetValue("_jobGroup", typeof(JobGroupEntity));
			if(_jobGroup!=null)
			{
				_jobGroup.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchJobGroup = info.GetBoolean("_alwaysFetchJobGroup");
			_alreadyFetchedJobGroup = info.GetBoolean("_alreadyFetchedJobGroup");
			_scheduleJob = (ScheduleJobEntity)info.GetValue("_scheduleJob", typeof(ScheduleJobEntity));
			if(_scheduleJob!=null)
			{
				_scheduleJob.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchScheduleJob = info.GetBoolean("_alwaysFetchScheduleJob");
			_alreadyFetchedScheduleJob = info.GetBoolean("_alreadyFetchedScheduleJob");
		}
		/// <summary>Reads and binds the data inside the passed in XmlNode into this entity (auto XML databinding)</summary>
		/// <param name="node">XmlNode containing the data for this entity</param>
		public override void ReadXml(XmlNode node) 
		{
			base.ReadXml(node);
			// After an XML read, a related entity counts as fetched only if the XML filled it in.
			// Otherwise the next getter call loads it from storage.
			_alreadyFetchedJobGroup = (_jobGroup != null);
			_alreadyFetchedScheduleJob = (_scheduleJob != null);
		}
		/// <summary>Saves the current in-memory state of the entity to the persistent storage, if it was never saved before, otherwise it will do an Update.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			// success means this call created the transaction and owns it. It is not the save
			// result, and it decides who commits, rolls back and disposes t.
			bool success = false;
			Transaction t = null;

			// A transaction is only opened for a recursive save that is not already in one. If an
			// outer transaction exists, the caller commits or rolls it back.
			if(recurse && !this.ParticipatesInTransaction)
			{
				t = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				t.Add(this);

				success = true;
			}
			try
			{
				bool result = base.Save(updateRestriction, recurse);
				if(success)
				{
					// The commit runs only after base.Save returns. If the save throws, nothing is
					// committed.
					if(result)
					{
						t.Commit();
					}
					else
					{
						t.Rollback();
					}
				}
				return result;
			}
			catch
			{
				if(success)
				{
					// Rolls back only the transaction this method opened, then rethrows so the
					// caller still sees the failure.
					t.Rollback();
				}
				throw ;
			}
			finally
			{
				if(success)
				{
					// Disposal happens on every path, but only for a transaction created here. An
					// outer transaction stays open.
					t.Dispose();
				}
			}
		}
		/// <summary>Gets the ObjectData which can be serialized. Used for serializing the entity. Implements ISerializable.GetObjectData. Used for serialization of the Entity.</summary>
		/// <param name="info">Serialization info object to save object data to</param>
		/// <param name="context">Serialization context</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// These keys must match the names read in the deserialization constructor, or the
			// related entities and fetch flags are lost on a round trip.
			info.AddValue("_jobGroup", _jobGroup);
			info.AddValue("_alwaysFetchJobGroup", _alwaysFetchJobGroup);
			info.AddValue("_alreadyFetchedJobGroup", _alreadyFetchedJobGroup);
			info.AddValue("_scheduleJob", _scheduleJob);
			info.AddValue("_alwaysFetchScheduleJob", _alwaysFetchScheduleJob);
			info.AddValue("_alreadyFetchedScheduleJob", _alreadyFetchedScheduleJob);
			
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of related entity</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				// The names are the relation field names used by the related entities. Unknown
				// names are ignored.
				case "JobGroup":
					SetupSyncJobGroup(relatedEntity);
					break;
				case "ScheduleJob":
					SetupSyncScheduleJob(relatedEntity);
					break;

				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity which was previously references via SetRelatedEnity, the entity specified is checked for being equal, but is not deleted.</summary>
		/// <param name="relatedEntity">Related entity to unset</param>
		/// <param name="fieldName">Name of related entity</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "JobGroup":
					// false because the related entity started this unset, so it is not called
					// back.
					DesetupSyncJobGroup(false);
					break;
				case "ScheduleJob":
					DesetupSyncScheduleJob(false);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities this entity depends on, meaning entities which this entity fields' value points to. Is used when saving this entity </summary>
		/// <returns>ArrayList with all entities this entity depends on</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}
		/// <summary>Gets a list of all entities this entity has a dependency on, meaning entities which fields point to the field values of this entity. Used when deleting this entity, to prefetch these objects so the cascading action can be executed</summary>
		/// <returns>List with entities this entity depends on</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			// Only related entities currently held in memory are listed. Nothing is fetched here.
			if(_jobGroup!=null)
			{
				toReturn.Add(_jobGroup);
			}
			if(_scheduleJob!=null)
			{
				toReturn.Add(_scheduleJob);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>ArrayList with references to all entity collections stored in member variables of this entity.</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();

			return toReturn;
		}

		/// <summary>Creates an XmlNode object for this entity, and fills it with all fields which aren't null. It does not save
		/// related entities</summary>
		/// <returns>Gets XmlNode object for this entity which contains all field of this object which aren't null, for automatic XML serialization.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			return base.ToXml("JobGroupItemEntity");
		}

		/// <summary> Gets a hash value which represents the current state of the object.</summary>
		/// <returns>hash value for the current object</returns>
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		/// <summary>Fetches the contents of this entity from the persistent storage based on the PK passed in</summary>
		/// <param name="rowID">rowID value for JobGroupItem which data should be fetched into this JobGroupItem object</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}
		/// <summary>Refetches this entity from the persistent storage and returns true if succeeded</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// RowID throws ORMFieldIsNullException when the PK is NULL, so a refetch needs a set
			// PK.
			return Fetch(RowID);
		}
		/// <summary>Disassociates any related entities still referenced by this entity. Will not set related FK fields to null.</summary>
		/// <returns>always true</returns>
		public bool UnsetRelatedEntities()
		{
			// true makes each related entity drop this item from its own side as well.
			DesetupSyncJobGroup(true);
			DesetupSyncScheduleJob(true);
			return true;
		}


		/// <summary>
		/// Deletes this Entity from the persistent storage. If the entity is deleted, it will be removed from any live EntityCollection
		/// it was in previously.
		/// </summary>
		/// <param name="deleteRestriction">Additional query parameters to use in deletion statement(s)</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// Related entities are detached before the delete, so their AfterSave handlers no
			// longer point at a deleted row.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			// The row is deleted through the DAO inside this entity's transaction, if it has one.
			bool success = DAOFactory.CreateJobGroupItemDAO().DeleteJobGroupItem(this.Fields, this.Transaction, deleteRestriction);
			if(success)
			{
				// Remove from any EntityCollection
				base.Delete(deleteRestriction);
			}
			return success;
		}
		
		/// <summary>Tests the original field value for null value using the current original field as index</summary>
		/// <param name="fieldIndex">Index of field to test</param>
		/// <returns>True if NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(JobGroupItemFieldIndex fieldIndex)
		{
			return (Fields[(int)fieldIndex].IsNull);
		}

		#region Relationship fetcher methods

		/// <summary>Retrieves all related entities of type 'JobGroupEntity' using a relation of type 'N:1'</summary>
		/// <returns>A fetched entity</returns>
		public virtual JobGroupEntity GetSingleJobGroup()
		{
			return GetSingleJobGroup(false);
		}

		/// <summary>Retrieves all related entities of type 'JobGroupEntity' using a relation of type 'N:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity</returns>
		public virtual JobGroupEntity GetSingleJobGroup(bool forceFetch)
		{
			// A fetch is attempted when the group was never loaded, when the caller forces it, or
			// when AlwaysFetchJobGroup is set. Otherwise the cached _jobGroup is returned, even if
			// it is null.
			if( ( !_alreadyFetchedJobGroup || forceFetch || _alwaysFetchJobGroup))
			{
			    // No fetch during (de)serialization, because the setters below would start sync
			    // logic on a half-built object.
			    if (!this.IsSerializing && !this.IsDeserializing)
			    {
				    int groupID = 0;
				    try
				    {
				        // The GroupID getter throws when the field is NULL. That case is treated
				        // as "no group" rather than an error.
				        groupID = this.GroupID;
				    }
				    catch
				    {
				        return null;
				    }
				    // 0 is taken as an unset FK, so no fetch is made for it.
				    if(groupID == 0)
				    {
				        return null;
				    }
				    JobGroupEntity newEntity = new JobGroupEntity();
				    newEntity.FetchUsingPK(GroupID);
				    
				    // The fetched copy is looked up in the static shared list. If an equal
				    // instance is already there, it is reused, so items of the same group share
				    // one JobGroupEntity object.
				    int relatedEntityLocation = JobGroupDAO.JobGroupInstances.IndexOf(newEntity);
				    if(relatedEntityLocation > -1)
				    {
				        JobGroup = JobGroupDAO.JobGroupInstances[relatedEntityLocation];
				    }
				    else 
				    {
					    // Only a newly registered instance is enlisted in this entity's
					    // transaction. A reused shared instance keeps whatever transaction state
					    // it already has.
					    if(ParticipatesInTransaction)
					    {
						    this.Transaction.Add(newEntity);
					    }
				        JobGroup = newEntity;
				        // Add in static instances list
				        JobGroupDAO.JobGroupInstances.Add(newEntity);
				    }
				    // The flag is set only on this path. An early null return leaves it false, so
				    // the next call tries again.
				    _alreadyFetchedJobGroup = true;
			    }
			}
			return _jobGroup;
		}

		/// <summary>Retrieves all related entities of type 'ScheduleJobEntity' using a relation of type '1:1'</summary>
		/// <returns>A fetched entity</returns>
		public virtual ScheduleJobEntity GetSingleScheduleJob()
		{
			return GetSingleScheduleJob(false);
		}

		/// <summary>Retrieves all related entities of type 'ScheduleJobEntity' using a relation of type '1:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity</returns>
		public virtual ScheduleJobEntity GetSingleScheduleJob(bool forceFetch)
		{
			// Same rules as GetSingleJobGroup, driven by JobID and AlwaysFetchScheduleJob.
			if( ( !_alreadyFetchedScheduleJob || forceFetch || _alwaysFetchScheduleJob))
			{
			    if (!this.IsSerializing && !this.IsDeserializing)
			    {
				    int jobID = 0;
				    try
				    {
				        // The JobID getter throws when the field is NULL, which is treated as no
				        // job.
				        jobID = this.JobID;
				    }
				    catch
				    {
				        return null;
				    }
				    // A JobID of 0 counts as unset, so no fetch is made.
				    if(jobID == 0)
				    {
				        return null;
				    }
				    ScheduleJobEntity newEntity = new ScheduleJobEntity();
				    newEntity.FetchUsingPK(JobID);
				    
				    // An equal instance already in the static list is reused, so items pointing at
				    // the same job share one ScheduleJobEntity.
				    int relatedEntityLocation = ScheduleJobDAO.ScheduleJobInstances.IndexOf(newEntity);
				    if(relatedEntityLocation > -1)
				    {
				        ScheduleJob = ScheduleJobDAO.ScheduleJobInstances[relatedEntityLocation];
				    }
				    else 
				    {
					    // Only a new instance is added to this entity's transaction before it is
					    // registered in the shared list.
					    if(ParticipatesInTransaction)
					    {
						    this.Transaction.Add(newEntity);
					    }
				        ScheduleJob = newEntity;
				        // Add in static instances list
				        ScheduleJobDAO.ScheduleJobInstances.Add(newEntity);
				    }
				    _alreadyFetchedScheduleJob = true;
			    }
			}
			return _scheduleJob;
		}


		#endregion

		#region Field change event raisers

		/// <summary>Raises the RowIDChanged event</summary>
		protected virtual void OnRowIDChanged()
		{
			// The handler is checked for null because the event may have no subscribers.
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the JobIDChanged event</summary>
		protected virtual void OnJobIDChanged()
		{
			if(JobIDChanged != null)
			{
				JobIDChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the GroupIDChanged event</summary>
		protected virtual void OnGroupIDChanged()
		{
			if(GroupIDChanged != null)
			{
				GroupIDChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the OrderNrChanged event</summary>
		protected virtual void OnOrderNrChanged()
		{
			if(OrderNrChanged != null)
			{
				OrderNrChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the ErrorHandlingTypeChanged event</summary>
		protected virtual void OnErrorHandlingTypeChanged()
		{
			if(ErrorHandlingTypeChanged != null)
			{
				ErrorHandlingTypeChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the ErrorHandlingIDChanged event</summary>
		protected virtual void OnErrorHandlingIDChanged()
		{
			if(ErrorHandlingIDChanged != null)
			{
				ErrorHandlingIDChanged(this, new EventArgs());
			}
		}

		#endregion

		#region Custom Event Hookups/Handlers for events in related Entities

		/// <summary>Synchronizes the FK fields with a related entity after that entity has been saved</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			IEntity relatedEntityToSynch = (IEntity)sender;
			// The sync entries are copied into a list before looping, so FK syncing does not
			// enumerate the live table directly.
			ArrayList fieldsToSyncWithRelatedEntities = new ArrayList(GetEntitySyncInformation(relatedEntityToSynch).Values);
			for(int i = 0; i<fieldsToSyncWithRelatedEntities.Count; i++)
			{
				EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)fieldsToSyncWithRelatedEntities[i];
				// Copies the saved related entity's key values into this entity's FK fields. This
				// covers a related entity that was new when it was linked.
				this.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}
		#endregion

		#region Persistence and initialization

		/// <summary>Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			// Used by base.Save for new entities, inside this entity's transaction, if it has one.
			return DAOFactory.CreateJobGroupItemDAO().AddJobGroupItem(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateJobGroupItemDAO().UpdateJobGroupItem(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateJobGroupItemDAO().UpdateJobGroupItem(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// A fresh fields object, with IsNew true, makes the first Save an insert.
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.JobGroupItemEntity);
			this.IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;
			this.Validator = new LORBEFEN.ValidatorClasses.JobGroupItemValidator();
		}

		/// <summary>Initializes the class for the entity and fetches the data for this entity.</summary>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobGroupItemValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.JobGroupItemEntity);
			// A failed fetch, for example when no row has this rowID, leaves an empty entity with
			// IsNew true, so saving it inserts instead of updating.
			bool wasSuccesful = Fetch(rowID);
			this.IsNew = !wasSuccesful;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			// Starts with no related entities loaded, so the first getter call fetches them.
			_jobGroup = null;
			_alwaysFetchJobGroup = false;
			_alreadyFetchedJobGroup = false;
			_scheduleJob = null;
			_alwaysFetchScheduleJob = false;
			_alreadyFetchedScheduleJob = false;
		}

		/// <summary>Removes the sync logic for member _jobGroup</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncJobGroup(bool signalRelatedEntity)
		{
			if(_jobGroup != null)
			{
				// The handler is removed before the reference is cleared. Otherwise a later save
				// of the old group would still sync FKs into this item.
				_jobGroup.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					// The related entity is told only when the unset starts on this side, which
					// avoids a call back and forth.
					_jobGroup.UnsetRelatedEntity(this, "JobGroupItems");
				}
				UnsetEntitySyncInformation("JobGroup", _jobGroup, Relations.JobGroupEntityUsingGroupID);
				_jobGroup = null;
			}
		}

		/// <summary>Sets up the sync logic for member _jobGroup</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncJobGroup(IEntity relatedEntity)
		{
			// Any previous group is detached first, so at most one AfterSave handler from this
			// item is attached at a time.
			DesetupSyncJobGroup(true);
			if(relatedEntity != null)
			{
				_jobGroup = (JobGroupEntity)relatedEntity;
				_jobGroup.AfterSave += new EventHandler(OnEntityAfterSave);
				SetEntitySyncInformation("JobGroup", _jobGroup, Relations.JobGroupEntityUsingGroupID);
				// A new group has no saved key yet. Its key is copied by OnEntityAfterSave once it
				// is saved.
				if(!_jobGroup.IsNew)
				{
					SyncFKFields(Relations.JobGroupEntityUsingGroupID, _jobGroup);
				}
			}
			// Setting null also marks the group as not fetched, so the next getter call loads it
			// from GroupID.
			_alreadyFetchedJobGroup = (relatedEntity != null);
		}

		/// <summary>Removes the sync logic for member _scheduleJob</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncScheduleJob(bool signalRelatedEntity)
		{
			if(_scheduleJob != null)
			{
				// The handler is removed before the reference is cleared, so a later save of the
				// old job no longer changes this item's JobID.
				_scheduleJob.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					// The related entity is called back only when the unset starts here.
					_scheduleJob.UnsetRelatedEntity(this, "JobGroupItem");
				}
				UnsetEntitySyncInformation("ScheduleJob", _scheduleJob, Relations.ScheduleJobEntityUsingJobID);
				_scheduleJob = null;
			}
		}

		/// <summary>Sets up the sync logic for member _scheduleJob</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncScheduleJob(IEntity relatedEntity)
		{
			// The current job is detached first, so only one handler is attached at a time.
			DesetupSyncScheduleJob(true);
			if(relatedEntity != null)
			{
				_scheduleJob = (ScheduleJobEntity)relatedEntity;
				_scheduleJob.AfterSave += new EventHandler(OnEntityAfterSave);
				SetEntitySyncInformation("ScheduleJob", _scheduleJob, Relations.ScheduleJobEntityUsingJobID);
				// The FK is copied now only when the job already has a stored key. Otherwise it is
				// copied after the job is saved.
				if(!_scheduleJob.IsNew)
				{
					SyncFKFields(Relations.ScheduleJobEntityUsingJobID, _scheduleJob);
				}
			}
			// Clearing the job resets the fetched flag, so the getter can load it again from
			// JobID.
			_alreadyFetchedScheduleJob = (relatedEntity != null);
		}

		/// <summary>Fetches the entity from the persistent storage.</summary>
		/// <param name="rowID">PK value for JobGroupItem which data should be fetched into this JobGroupItem object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateJobGroupItemDAO().FetchJobGroupItem(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			// Only the Fetched state counts as success. A missing row leaves the fields unfetched
			// and returns false.
			if(this.Fields.State == EntityState.Fetched)
			{
				this.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		#endregion

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();

			Hashtable fieldHashtable;

			// Each field gets its own empty table under the field name. The keys must match the
			// property names.
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("JobID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("GroupID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("OrderNr", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ErrorHandlingType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ErrorHandlingID", fieldHashtable);
		}

		#endregion

		#region Class Property Declarations

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static JobGroupItemRelations Relations { get { return new JobGroupItemRelations(); } }

		/// <summary> Represents the hashtable with in it the custom properties for this entity type.</summary>
		public static System.Collections.Hashtable CustomProperties {get { return _customProperties;}}

		/// <summary>Returns the custom properties hashtable of this type</summary>
		[Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType { get { return CustomProperties; } }

		/// <summary> Represents the hashtable with in it the field custom properties for all fields.</summary>
		public static System.Collections.Hashtable FieldsCustomProperties {get { return _fieldsCustomProperties;}}

		/// <summary>Returns the FieldCustomProperties hashtable of this type</summary>
		[Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType { get { return FieldsCustomProperties; } }

		/// <summary> The RowID property of the Entity JobGroupItem<br/><br/></summary>
		/// <remarks>Mapped on  table field: "JobGroupItem"."RowID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 RowID 
		{ 
			get
			{
				// A NULL field value throws instead of returning 0, so a NULL and a stored 0 stay
				// distinguishable.
				object value = GetCurrentFieldValue((int)JobGroupItemFieldIndex.RowID);
				if(value == null)
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				return (System.Int32)value;
			}
			set
			{ 
				// For saved entities an equal value is a no-op, with no change event and no
				// DbUtils.OnChange. New entities always write, so a first assignment of the
				// default value still marks the field.
				if(!this.IsNew)
				{
					object currentValue = this.GetCurrentFieldValue((int)JobGroupItemFieldIndex.RowID);
					if(currentValue != null && (System.Int32)currentValue == value)
						return;
				}
				// The change event and DbUtils.OnChange fire only when SetNewFieldValue reports an
				// actual change.
				if(SetNewFieldValue((int)JobGroupItemFieldIndex.RowID, value))
				{
				    OnRowIDChanged( );
				    DbUtils.OnChange();
				}
			} 
		}
		/// <summary> The JobID property of the Entity JobGroupItem<br/><br/></summary>
		/// <remarks>Mapped on  table field: "JobGroupItem"."JobID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 JobID 
		{ 
			get
			{
				object value = GetCurrentFieldValue((int)JobGroupItemFieldIndex.JobID);
				if(value == null)
					throw new ORMFieldIsNullException("Cannot get the value for JobID because it is set to NULL.");
				return (System.Int32)value;
			}
			set
			{ 
				// Equal values on a saved entity are skipped, so they raise no event. Changing
				// JobID does not clear _scheduleJob.
				if(!this.IsNew)
				{
					object currentValue = this.GetCurrentFieldValue((int)JobGroupItemFieldIndex.JobID);
					if(currentValue != null && (System.Int32)currentValue == value)
						return;
				}
				if(SetNewFieldValue((int)JobGroupItemFieldIndex.JobID, value))
				{
				    OnJobIDChanged( );
				    DbUtils.OnChange();
				}
			} 
		}
		/// <summary> The GroupID property of the Entity JobGroupItem<br/><br/></summary>
		/// <remarks>Mapped on  table field: "JobGroupItem"."GroupID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 GroupID 
		{ 
			get
			{
				object value = GetCurrentFieldValue((int)JobGroupItemFieldIndex.GroupID);
				if(value == null)
					throw new ORMFieldIsNullException("Cannot get the value for GroupID because it is set to NULL.");
				return (System.Int32)value;
			}
			set
			{ 
				// Equal values on a saved entity are skipped. Changing GroupID does not clear
				// _jobGroup.
				if(!this.IsNew)
				{
					object currentValue = this.GetCurrentFieldValue((int)JobGroupItemFieldIndex.GroupID);
					if(currentValue != null && (System.Int32)currentValue == value)
						return;
				}
				if(SetNewFieldValue((int)JobGroupItemFieldIndex.GroupID, value))
				{
				    OnGroupIDChanged( );
				    DbUtils.OnChange();
				}
			} 
		}
		/// <summary> The OrderNr property of the Entity JobGroupItem<br/><br/></summary>
		/// <remarks>Mapped on  table field: "JobGroupItem"."OrderNr".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 OrderNr 
		{ 
			get
			{
				object value = GetCurrentFieldValue((int)JobGroupItemFieldIndex.OrderNr);
				if(value == null)
					throw new ORMFieldIsNullException("Cannot get the value for OrderNr because it is set to NULL.");
				return (System.Int32)value;
			}
			set
			{ 
				// Equal values on a saved entity are skipped, with no event.
				if(!this.IsNew)
				{
					object currentValue = this.GetCurrentFieldValue((int)JobGroupItemFieldIndex.OrderNr);
					if(currentValue != null && (System.Int32)currentValue == value)
						return;
				}
				if(SetNewFieldValue((int)JobGroupItemFieldIndex.OrderNr, value))
				{
				    OnOrderNrChanged( );
				    DbUtils.OnChange();
				}
			} 
		}
		/// <summary> The ErrorHandlingType property of the Entity JobGroupItem<br/><br/></summary>
		/// <remarks>Mapped on  table field: "JobGroupItem"."ErrorHandlingType".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ErrorHandlingType 
		{ 
			get
			{
				object value = GetCurrentFieldValue((int)JobGroupItemFieldIndex.ErrorHandlingType);
				if(value == null)
					throw new ORMFieldIsNullException("Cannot get the value for ErrorHandlingType because it is set to NULL.");
				return (System.Int32)value;
			}
			set
			{ 
				// Equal values on a saved entity are skipped, with no event.
				if(!this.IsNew)
				{
					object currentValue = this.GetCurrentFieldValue((int)JobGroupItemFieldIndex.ErrorHandlingType);
					if(currentValue != null && (System.Int32)currentValue == value)
						return;
				}
				if(SetNewFieldValue((int)JobGroupItemFieldIndex.ErrorHandlingType, value))
				{
				    OnErrorHandlingTypeChanged( );
				    DbUtils.OnChange();
				}
			} 
		}
		/// <summary> The ErrorHandlingID property of the Entity JobGroupItem<br/><br/></summary>
		/// <remarks>Mapped on  table field: "JobGroupItem"."ErrorHandlingID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ErrorHandlingID 
		{ 
			get
			{
				object value = GetCurrentFieldValue((int)JobGroupItemFieldIndex.ErrorHandlingID);
				if(value == null)
					throw new ORMFieldIsNullException("Cannot get the value for ErrorHandlingID because it is set to NULL.");
				return (System.Int32)value;
			}
			set
			{ 
				// Equal values on a saved entity are skipped, with no event.
				if(!this.IsNew)
				{
					object currentValue = this.GetCurrentFieldValue((int)JobGroupItemFieldIndex.ErrorHandlingID);
					if(currentValue != null && (System.Int32)currentValue == value)
						return;
				}
				if(SetNewFieldValue((int)JobGroupItemFieldIndex.ErrorHandlingID, value))
				{
				    OnErrorHandlingIDChanged( );
				    DbUtils.OnChange();
				}
			} 
		}
		/// <summary> Gets / sets related entity of type 'JobGroupEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual JobGroupEntity JobGroup
		{
			// Reading the property can hit the database through the lazy fetch rules of
			// GetSingleJobGroup.
			get	{ return GetSingleJobGroup(false); }
			set
			{
				// During deserialization the link is set up directly. Otherwise the group's side
				// handles the assignment, so both sides of the relation stay linked.
				if(this.IsDeserializing)
				{
					SetupSyncJobGroup(value);
				}
				else
				{
					if(value == null)
					{
						// Assigning null with no current group does nothing.
						if(_jobGroup != null)
						{
							_jobGroup.UnsetRelatedEntity(this, "JobGroupItems");
						}
					}
					else
					{
						((IEntity)value).SetRelatedEntity(this, "JobGroupItems");
					}
				}
			}
		}
		/// <summary> Gets / sets a value indicating whether the related entity of type 'JobGroup' should always be fetched when the entity is fetched, regardless of whether it has already been fetched before.</summary>
		[Browsable(false)]
		public bool AlwaysFetchJobGroup
		{
			get	{ return _alwaysFetchJobGroup; }
			set	{ _alwaysFetchJobGroup = value; }
		}
		/// <summary> Gets / sets related entity of type 'ScheduleJobEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual ScheduleJobEntity ScheduleJob
		{
			// Reading the property can fetch the job through GetSingleScheduleJob.
			get	{ return GetSingleScheduleJob(false); }
			set
			{
				// During deserialization the link is set up directly. Otherwise the job's side
				// handles it under the relation name "JobGroupItem".
				if(this.IsDeserializing)
				{
					SetupSyncScheduleJob(value);
				}
				else
				{
					if(value == null)
					{
						if(_scheduleJob != null)
						{
							_scheduleJob.UnsetRelatedEntity(this, "JobGroupItem");
						}
					}
					else
					{
						((IEntity)value).SetRelatedEntity(this, "JobGroupItem");
					}
				}
			}
		}
		/// <summary> Gets / sets a value indicating whether the related entity of type 'ScheduleJob' should always be fetched when the entity is fetched, regardless of whether it has already been fetched before.</summary>
		[Browsable(false)]
		public bool AlwaysFetchScheduleJob
		{
			get	{ return _alwaysFetchScheduleJob; }
			set	{ _alwaysFetchScheduleJob = value; }
		}


		#endregion

    }
}
