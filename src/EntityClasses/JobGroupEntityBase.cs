using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml;

using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;

using LORBEFEN.CollectionClasses;
using LORBEFEN.DaoClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the entity 'JobGroup'.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class JobGroupEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable
	{
		private LORBEFEN.CollectionClasses.JobGroupCollection	_childJobGroups;
		private bool	_alwaysFetchChildJobGroups, _alreadyFetchedChildJobGroups;
		private LORBEFEN.CollectionClasses.JobGroupItemCollection	_jobGroupItems;
		private bool	_alwaysFetchJobGroupItems, _alreadyFetchedJobGroupItems;
		private LORBEFEN.CollectionClasses.ScheduleJobCollection _scheduleJob;
		private bool	_alwaysFetchScheduleJob, _alreadyFetchedScheduleJob;
		private JobGroupEntity _parentJobGroup;
		private bool	_alwaysFetchParentJobGroup, _alreadyFetchedParentJobGroup;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes are constructed. </summary>
		static JobGroupEntityBase()
		{
			// The hashtables are static and filled once per type. They are shared by every
			// instance and by derived classes.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public JobGroupEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new JobGroupEntityFactory());
		}
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for JobGroup which data should be fetched into this JobGroup object</param>
		public JobGroupEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.JobGroupValidator(), new PropertyDescriptorFactory(), new JobGroupEntityFactory());
		}
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for JobGroup which data should be fetched into this JobGroup object</param>
		/// <param name="validator">The custom validator object for this JobGroupEntity</param>
		public JobGroupEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobGroupValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new JobGroupEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for JobGroup which data should be fetched into this JobGroup object</param>
		/// <param name="validator">The custom validator object for this JobGroupEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">alternative factory to use to properties</param>
		/// <param name="entityFactoryToUse">Entity factory to use.</param>
		public JobGroupEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobGroupValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">alternative factory to use to properties</param>
		/// <param name="entityFactoryToUse">Entity factory to use.</param>
		public JobGroupEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}



		/// <summary> Protected CTor, for deserialization</summary>
		protected JobGroupEntityBase(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
			// The field names read here must match the keys written in GetObjectData exactly. A
			// renamed key makes GetValue or GetBoolean throw during deserialization.
			_childJobGroups = (LORBEFEN.CollectionClasses.JobGroupCollection)info.GetValue("_childJobGroups", typeof(LORBEFEN.CollectionClasses.JobGroupCollection));
			_alwaysFetchChildJobGroups = info.GetBoolean("_alwaysFetchChildJobGroups");
			_alreadyFetchedChildJobGroups = info.GetBoolean("_alreadyFetchedChildJobGroups");
			_jobGroupItems = (LORBEFEN.CollectionClasses.JobGroupItemCollection)info.GetValue("_jobGroupItems", typeof(LORBEFEN.CollectionClasses.JobGroupItemCollection));
			_alwaysFetchJobGroupItems = info.GetBoolean("_alwaysFetchJobGroupItems");
			_alreadyFetchedJobGroupItems = info.GetBoolean("_alreadyFetchedJobGroupItems");

			_scheduleJob = (LORBEFEN.CollectionClasses.ScheduleJobCollection)info.GetValue("_scheduleJob", typeof(LORBEFEN.CollectionClasses.ScheduleJobCollection));
			_alwaysFetchScheduleJob = info.GetBoolean("_alwaysFetchScheduleJob");
			_alreadyFetchedScheduleJob = info.GetBoolean("_alreadyFetchedScheduleJob");
			_parentJobGroup = (JobGroupEntity)info.GetValue("_parentJobGroup", typeof(JobGroupEntity));
			// The AfterSave handler is attached again for the restored parent. This way, when that
			// parent is saved, its key is still copied into ParentGroupID.
			if(_parentJobGroup!=null)
			{
				_parentJobGroup.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchParentJobGroup = info.GetBoolean("_alwaysFetchParentJobGroup");
			_alreadyFetchedParentJobGroup = info.GetBoolean("_alreadyFetchedParentJobGroup");
		}
		
		/// <summary> Gets / sets the value of the RowIDChanged event.</summary>
		public event System.EventHandler RowIDChanged;

		/// <summary> Gets / sets the value of the ParentGroupIDChanged event.</summary>
		public event System.EventHandler ParentGroupIDChanged;

		/// <summary> Gets / sets the value of the ParallelIndChanged event.</summary>
		public event System.EventHandler ParallelIndChanged;

		/// <summary> Gets / sets the value of the GroupNmChanged event.</summary>
		public event System.EventHandler GroupNmChanged;

		/// <summary> Gets / sets the value of the OrderNrChanged event.</summary>
		public event System.EventHandler OrderNrChanged;
	
		/// <summary> Deserializes this entity from XML and marks the directly related entities which were read as already fetched.</summary>
		/// <param name="node"></param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// An empty collection counts as not fetched. As a result, the first later access still
			// queries storage even if the XML carried no related rows.
			_alreadyFetchedChildJobGroups = (_childJobGroups.Count > 0);
			_alreadyFetchedJobGroupItems = (_jobGroupItems.Count > 0);

			_alreadyFetchedScheduleJob = (_scheduleJob.Count > 0);
			// The parent is marked as fetched only when the XML contained one. With a null parent
			// the next read queries storage.
			_alreadyFetchedParentJobGroup = (_parentJobGroup != null);
		}

		/// <summary>Saves the entity to the persistent storage, if it has to be saved. The entity writes itself to the database if it is dirty (currently modified) or new.
		/// It will reset the IsNew and IsDirty flags to false. It can also recursively save all FK related entities which are contained in memory as well by passing in
		/// the recurse argument.
		/// </summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <param name="recurse">True if all related entities in memory have to be saved as well, false otherwise.</param>
		/// <exception cref="SqlException">Is thrown when a database related error occured.</exception>
		/// <returns>True if succeeded, false otherwise.</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			// Despite its name, this flag is set before anything is saved. It records that this
			// method created txToUse and therefore must commit, roll back and dispose it.
			bool successfullySavedInRecusiveCall = false;
			LORBEFEN.HelperClasses.Transaction txToUse = null;
			// A transaction is opened here only for a recursive save that is not already inside a
			// caller's transaction. Otherwise the caller owns commit and rollback.
			if(recurse && !ParticipatesInTransaction)
			{
				txToUse = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				// Adding this entity to the transaction routes its inserts and updates through the
				// transaction's connection. The related entities saved by the recursive call share
				// that connection.
				txToUse.Add(this);
				successfullySavedInRecusiveCall = true;
			}
			try
			{
				bool successfullySaved = base.Save(updateRestriction, recurse);
				if(successfullySavedInRecusiveCall)
				{
					if(successfullySaved)
					{
						txToUse.Commit();
					}
					else
					{
						txToUse.Rollback();
					}
				}
				return successfullySaved;
			}
			catch
			{
				// The rollback covers every row written during the recursive save. The exception
				// is then rethrown unchanged.
				if(successfullySavedInRecusiveCall)
				{
					txToUse.Rollback();
				}
				throw;
			}
			finally
			{
				// Disposal runs on both success and failure, but only for a transaction created in
				// this call.
				if(successfullySavedInRecusiveCall)
				{
					txToUse.Dispose();
				}
			}
		}



		/// <summary> Serializes this entity using the LLBLGen Pro runtime. Serializes all set directly related entities as well, except for m:n related entities, these are not serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// These keys are read back by the deserialization constructor. Keep both lists in
			// step.
			info.AddValue("_childJobGroups", (object)_childJobGroups);
			info.AddValue("_alwaysFetchChildJobGroups", _alwaysFetchChildJobGroups);
			info.AddValue("_alreadyFetchedChildJobGroups", _alreadyFetchedChildJobGroups);
			info.AddValue("_jobGroupItems", (object)_jobGroupItems);
			info.AddValue("_alwaysFetchJobGroupItems", _alwaysFetchJobGroupItems);
			info.AddValue("_alreadyFetchedJobGroupItems", _alreadyFetchedJobGroupItems);

			info.AddValue("_scheduleJob", (object)_scheduleJob);
			info.AddValue("_alwaysFetchScheduleJob", _alwaysFetchScheduleJob);
			info.AddValue("_alreadyFetchedScheduleJob", _alreadyFetchedScheduleJob);
			info.AddValue("_parentJobGroup", (object)_parentJobGroup);
			info.AddValue("_alwaysFetchParentJobGroup", _alwaysFetchParentJobGroup);
			info.AddValue("_alreadyFetchedParentJobGroup", _alreadyFetchedParentJobGroup);

			// The base data is written after this class's members. The order matches no positional
			// rule because SerializationInfo is keyed by name.
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of field mapped onto the related entity property to set the related entity to. In case of a 1:n relation, the collection
		/// identified by this fieldname will get the entity related entities added. In case of a 1:1 or n:1 relation, the field tag will point to the field to set the related entity to</param> 
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ParentJobGroup":
					SetupSyncParentJobGroup(relatedEntity);
					break;
				case "ChildJobGroups":
					// The ChildJobGroups and JobGroupItems cases only touch the collections. The
					// member's own parent link is set through the containing-entity info given in
					// InitClassMembers.
					_childJobGroups.Add(relatedEntity);
					break;
				case "JobGroupItems":
					_jobGroupItems.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param> 
		/// <param name="fieldName">Name of field mapped onto the related entity property to unset the related entity for. In case of a 1:n relation, the collection
		/// identified by this fieldname will get the entity related removed. In case of a 1:1 or n:1 relation, the field tag will point to the field to unset the relation.</param> 
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ParentJobGroup":
					DesetupSyncParentJobGroup(false);
					break;
				case "ChildJobGroups":
					_childJobGroups.Remove(relatedEntity);
					break;
				case "JobGroupItems":
					_jobGroupItems.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			// No related entity depends on this one in memory, so the list is always empty.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}
		
		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			// The parent, when set, is returned so that it can be saved before this group and its
			// key copied over.
			if(_parentJobGroup!=null)
			{
				toReturn.Add(_parentJobGroup);
			}
			return toReturn;
		}
		
		/// <summary> Gets an ArrayList of all entity collections stored as member variables in this entity.</summary>
		/// <returns>ArrayList with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			toReturn.Add(_childJobGroups);
			toReturn.Add(_jobGroupItems);
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		/// <returns>XmlNode with the data of this entity</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("JobGroupEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rowID">PK value for JobGroup which data should be fetched into this JobGroup object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary> Refetches the Entity from the persistent storage. Refetch is used to re-load an Entity which is marked "Out-of-sync", due to a save action. </summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// This refetches by the current RowID. If that field is NULL, the getter throws before
			// any query runs.
			return Fetch(this.RowID);
		}

		/// <summary> Detaches this entity from its parent. Fails when the entity still has child groups or job group items.</summary>
		/// <returns>true if the related entities were unset, false otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			// Collections that were never loaded are fetched first, so a group whose children
			// exist only in the database fails this check too.
			if(!this.IsNew)
			{
				GetMultiChildJobGroups(false);
				GetMultiJobGroupItems(false);
			}
			if(_childJobGroups.Count > 0)
			{
				return false;
			}
			if(_jobGroupItems.Count > 0)
			{
				return false;
			}
			// The parent is signalled, so this group is removed from the parent's ChildJobGroups
			// before the row is deleted.
			DesetupSyncParentJobGroup(true);
			return true;
		}

		/// <summary> Deletes the Entity from the persistent storage, using the delete restriction specified.</summary>
		/// <param name="deleteRestriction">Predicate expression, meant for concurrency checks in a delete query</param>
		/// <returns>true if Delete succeeded, false otherwise</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// Delete refuses to run while child groups or job group items are present. In that
			// case nothing is removed and false is returned.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool wasSuccesful = DAOFactory.CreateJobGroupDAO().DeleteJobGroup(base.Fields, base.Transaction, deleteRestriction);
			// The base Delete runs only after the DAO reports success. This keeps the entity's
			// state unchanged when the database delete did not happen.
			if(wasSuccesful)
			{
				base.Delete(deleteRestriction);
			}
			return wasSuccesful;
		}

		/// <summary> Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(JobGroupFieldIndex fieldIndex)
		{
			// This reads the field's IsNull flag, which reflects the stored value and not pending
			// changes.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Retrieves all related entities of type 'JobGroupEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'JobGroupEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.JobGroupCollection GetMultiChildJobGroups(bool forceFetch)
		{
			// A fetch runs when the collection was never loaded, when the caller forces it, or
			// when AlwaysFetchChildJobGroups is set. It never runs during serialization or
			// deserialization, so a half-built entity does not issue queries.
			if( ( !_alreadyFetchedChildJobGroups || forceFetch || _alwaysFetchChildJobGroups) && !base.IsSerializing && !base.IsDeserializing)
			{
				// Enlisting the collection in this entity's transaction lets the query run on the
				// same connection, so it sees rows written but not yet committed there.
				if(base.ParticipatesInTransaction && !_childJobGroups.ParticipatesInTransaction)
				{
					base.Transaction.Add(_childJobGroups);
				}
				// Without forceFetch the collection is not cleared first. Fetched rows are merged
				// with unsaved in-memory changes instead of replacing them.
				_childJobGroups.SuppressClearInGetMulti=!forceFetch;
				_childJobGroups.GetMultiManyToOne(this);
				// The flag is reset straight after the fetch so that later fetches on this shared
				// collection object start from the default again.
				_childJobGroups.SuppressClearInGetMulti=false;
				_alreadyFetchedChildJobGroups = true;
			}
			return _childJobGroups;
		}

		/// <summary> Retrieves all related entities of type 'JobGroupEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'JobGroupEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.JobGroupCollection GetMultiChildJobGroups(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedChildJobGroups || forceFetch || _alwaysFetchChildJobGroups) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_childJobGroups.ParticipatesInTransaction)
				{
					base.Transaction.Add(_childJobGroups);
				}
				_childJobGroups.SuppressClearInGetMulti=!forceFetch;
				_childJobGroups.GetMultiManyToOne(this, filter);
				_childJobGroups.SuppressClearInGetMulti=false;
				_alreadyFetchedChildJobGroups = true;
			}
			return _childJobGroups;
		}

		/// <summary> Retrieves all related entities of type 'JobGroupEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.JobGroupCollection GetMultiChildJobGroups(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedChildJobGroups || forceFetch || _alwaysFetchChildJobGroups) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_childJobGroups.ParticipatesInTransaction)
				{
					base.Transaction.Add(_childJobGroups);
				}
				_childJobGroups.SuppressClearInGetMulti=!forceFetch;
				_childJobGroups.EntityFactoryToUse = entityFactoryToUse;
				_childJobGroups.GetMultiManyToOne(this);
				_childJobGroups.SuppressClearInGetMulti=false;
				_alreadyFetchedChildJobGroups = true;
			}
			return _childJobGroups;
		}

		/// <summary> Retrieves all related entities of type 'JobGroupEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.JobGroupCollection GetMultiChildJobGroups(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedChildJobGroups || forceFetch || _alwaysFetchChildJobGroups) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_childJobGroups.ParticipatesInTransaction)
				{
					base.Transaction.Add(_childJobGroups);
				}
				_childJobGroups.SuppressClearInGetMulti=!forceFetch;
				_childJobGroups.EntityFactoryToUse = entityFactoryToUse;
				_childJobGroups.GetMultiManyToOne(this, filter);
				_childJobGroups.SuppressClearInGetMulti=false;
				_alreadyFetchedChildJobGroups = true;
			}
			return _childJobGroups;
		}

		/// <summary> Sets the collection parameters for the collection for 'ChildJobGroups'. These settings will be taken into account
		/// when the property ChildJobGroups is requested or GetMultiChildJobGroups is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersChildJobGroups(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_childJobGroups.SortClauses=sortClauses;
			// A value of 0 for the maximum means there is no limit. The settings take effect only
			// on the next fetch, not on rows already loaded.
			_childJobGroups.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'JobGroupItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'JobGroupItemEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.JobGroupItemCollection GetMultiJobGroupItems(bool forceFetch)
		{
			if( ( !_alreadyFetchedJobGroupItems || forceFetch || _alwaysFetchJobGroupItems) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_jobGroupItems.ParticipatesInTransaction)
				{
					base.Transaction.Add(_jobGroupItems);
				}
				_jobGroupItems.SuppressClearInGetMulti=!forceFetch;
				// The null ScheduleJobEntityBase argument leaves the second relation of
				// JobGroupItem unfiltered. Only the link to this group restricts the result.
				_jobGroupItems.GetMultiManyToOne(this, (ScheduleJobEntityBase)null);
				_jobGroupItems.SuppressClearInGetMulti=false;
				_alreadyFetchedJobGroupItems = true;
			}
			return _jobGroupItems;
		}

		/// <summary> Retrieves all related entities of type 'JobGroupItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'JobGroupItemEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.JobGroupItemCollection GetMultiJobGroupItems(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedJobGroupItems || forceFetch || _alwaysFetchJobGroupItems) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_jobGroupItems.ParticipatesInTransaction)
				{
					base.Transaction.Add(_jobGroupItems);
				}
				_jobGroupItems.SuppressClearInGetMulti=!forceFetch;
				_jobGroupItems.GetMultiManyToOne(this, (ScheduleJobEntityBase)null, filter);
				_jobGroupItems.SuppressClearInGetMulti=false;
				_alreadyFetchedJobGroupItems = true;
			}
			return _jobGroupItems;
		}

		/// <summary> Retrieves all related entities of type 'JobGroupItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.JobGroupItemCollection GetMultiJobGroupItems(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedJobGroupItems || forceFetch || _alwaysFetchJobGroupItems) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_jobGroupItems.ParticipatesInTransaction)
				{
					base.Transaction.Add(_jobGroupItems);
				}
				_jobGroupItems.SuppressClearInGetMulti=!forceFetch;
				_jobGroupItems.EntityFactoryToUse = entityFactoryToUse;
				_jobGroupItems.GetMultiManyToOne(this, (ScheduleJobEntityBase)null);
				_jobGroupItems.SuppressClearInGetMulti=false;
				_alreadyFetchedJobGroupItems = true;
			}
			return _jobGroupItems;
		}

		/// <summary> Retrieves all related entities of type 'JobGroupItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.JobGroupItemCollection GetMultiJobGroupItems(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedJobGroupItems || forceFetch || _alwaysFetchJobGroupItems) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_jobGroupItems.ParticipatesInTransaction)
				{
					base.Transaction.Add(_jobGroupItems);
				}
				_jobGroupItems.SuppressClearInGetMulti=!forceFetch;
				_jobGroupItems.EntityFactoryToUse = entityFactoryToUse;
				_jobGroupItems.GetMultiManyToOne(this, (ScheduleJobEntityBase)null, filter);
				_jobGroupItems.SuppressClearInGetMulti=false;
				_alreadyFetchedJobGroupItems = true;
			}
			return _jobGroupItems;
		}

		/// <summary> Sets the collection parameters for the collection for 'JobGroupItems'. These settings will be taken into account
		/// when the property JobGroupItems is requested or GetMultiJobGroupItems is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersJobGroupItems(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_jobGroupItems.SortClauses=sortClauses;
			_jobGroupItems.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ScheduleJobEntity' using a relation of type 'm:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'ScheduleJobEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.ScheduleJobCollection GetMultiScheduleJob(bool forceFetch)
		{
			if( ( !_alreadyFetchedScheduleJob || forceFetch || _alwaysFetchScheduleJob) && !base.IsSerializing && !base.IsDeserializing)
			{
				// ScheduleJob is reached through an m:n relation. It is not enlisted in the
				// transaction here, it is not returned by GetMemberEntityCollections, and
				// SetRelatedEntity does not handle it.
				_scheduleJob.SuppressClearInGetMulti=!forceFetch;
				_scheduleJob.GetMultiManyToManyUsingJobGroup(this);
				_scheduleJob.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleJob = true;
			}
			return _scheduleJob;
		}

		/// <summary> Retrieves all related entities of type 'ScheduleJobEntity' using a relation of type 'm:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToMany() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.ScheduleJobCollection GetMultiScheduleJob(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedScheduleJob || forceFetch || _alwaysFetchScheduleJob) && !base.IsSerializing && !base.IsDeserializing)
			{
				_scheduleJob.SuppressClearInGetMulti=!forceFetch;
				_scheduleJob.EntityFactoryToUse = entityFactoryToUse;
				_scheduleJob.GetMultiManyToManyUsingJobGroup(this);
				_scheduleJob.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleJob = true;
			}
			return _scheduleJob;
		}

		/// <summary> Sets the collection parameters for the collection for 'ScheduleJob'. These settings will be taken into account
		/// when the property ScheduleJob is requested or GetMultiScheduleJob is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersScheduleJob(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_scheduleJob.SortClauses=sortClauses;
			_scheduleJob.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves the related entity of type 'JobGroupEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'JobGroupEntity' which is related to this entity.</returns>
		public virtual JobGroupEntity GetSingleParentJobGroup()
		{
			return GetSingleParentJobGroup(false);
		}

		/// <summary> Retrieves the related entity of type 'JobGroupEntity', using a relation of type 'n:1'. Returns null when no parent group is set.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'JobGroupEntity' which is related to this entity.</returns>
		public virtual JobGroupEntity GetSingleParentJobGroup(bool forceFetch)
		{
			if( ( !_alreadyFetchedParentJobGroup || forceFetch || _alwaysFetchParentJobGroup) && !base.IsSerializing && !base.IsDeserializing)
			{
				// A null ParentGroupID makes the getter throw ORMFieldIsNullException. The
				// exception is swallowed here, so a NULL column is treated the same as 0.
				int parentGroupID = 0;
				try
				{
					parentGroupID = this.ParentGroupID;
				}
				catch
				{
				}
				// Both 0 and NULL mean "no parent group". In that case null is returned and the
				// already-fetched flag is left unset, so every later read retries the check.
				if(parentGroupID == 0)
				{
					return null;
				}
				// The entity is loaded from storage before anything else. The reason is that the
				// JobGroupInstances lookup compares by the entity's equality, which needs the
				// fetched key.
				JobGroupEntity newEntity = new JobGroupEntity();
				newEntity.FetchUsingPK(this.ParentGroupID);
				// If an equal instance is already held in JobGroupDAO.JobGroupInstances, that
				// instance is reused as the parent. The freshly fetched copy is then dropped, so
				// all children share one parent object.
				int index = JobGroupDAO.JobGroupInstances.IndexOf(newEntity);
				if(index != -1)
				{
					this.ParentJobGroup = JobGroupDAO.JobGroupInstances[index];
				}
				else
				{
					// Only a newly introduced instance is enlisted in this entity's transaction. A
					// reused shared instance keeps whatever transaction state it already has.
					if(base.ParticipatesInTransaction)
					{
						base.Transaction.Add(newEntity);
					}
					this.ParentJobGroup = newEntity;
					JobGroupDAO.JobGroupInstances.Add(newEntity);
				}
				_alreadyFetchedParentJobGroup = true;
			}
			return _parentJobGroup;
		}

		/// <summary> Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ParentGroupIDChanged event.</summary>
		protected virtual void OnParentGroupIDChanged()
		{
			if(ParentGroupIDChanged!=null)
			{
				ParentGroupIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ParallelIndChanged event.</summary>
		protected virtual void OnParallelIndChanged()
		{
			if(ParallelIndChanged!=null)
			{
				ParallelIndChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the GroupNmChanged event.</summary>
		protected virtual void OnGroupNmChanged()
		{
			if(GroupNmChanged!=null)
			{
				GroupNmChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the OrderNrChanged event.</summary>
		protected virtual void OnOrderNrChanged()
		{
			if(OrderNrChanged!=null)
			{
				OrderNrChanged(this, new EventArgs());
			}
		}

		/// <summary> Handles the AfterSave event of a related entity and synchronizes the FK fields of this entity with it.</summary>
		/// <param name="sender">The related entity which was saved</param>
		/// <param name="e">The event arguments</param>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			IEntity savedEntity = (IEntity)sender;
			// The sync entries are copied into a list first, because SyncFKFields may change the
			// sync information while the loop runs.
			ArrayList syncInfos = new ArrayList(base.GetEntitySyncInformation(savedEntity).Values);
			for(int i = 0; i < syncInfos.Count; i++)
			{
				EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)syncInfos[i];
				// The key values are copied from the saved entity into this entity's FK fields.
				// For example, once a new parent is saved, its fresh RowID becomes this group's
				// ParentGroupID.
				base.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}

		/// <summary>Inserts the entity into the database using the DAO class</summary>
		/// <returns>True if Insert succeeds, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateJobGroupDAO().AddJobGroup(base.Fields, base.Transaction);
		}

		/// <summary>Updates the entity into the database using the DAO class</summary>
		/// <returns>True if Update succeeds, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateJobGroupDAO().UpdateJobGroup(base.Fields, base.Transaction);
		}

		/// <summary>Updates the entity into the database using the DAO class, using the predicateexpression passed</summary>
		/// <returns>True if Update succeeds, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateJobGroupDAO().UpdateJobGroup(base.Fields, base.Transaction, updateRestriction);
		}


		/// <summary>Initializes all internal datamembers. This method is called by the default CTor and all other CTors</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			this.InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// The fields object is created after the members, because the collections set up there
			// do not depend on it. IsNew is set only after Fields exists.
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);
			base.IsNew=true; 
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new LORBEFEN.ValidatorClasses.JobGroupValidator();

		}


		/// <summary> Initializes custom property hashtables, for use with the UseCustomPropertyNames option</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			// Each field gets its own empty table, so lookups by field name always find an entry
			// instead of returning null.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ParentGroupID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ParallelInd", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("GroupNm", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("OrderNr", fieldHashtable);
		}

		/// <summary> Initializes the class and fetches the data of the entity with the primary key specified.</summary>
		/// <param name="validator">The Validator object for this JobGroupEntity</param>
		/// <param name="rowID">PK value for JobGroup which data should be fetched into this JobGroup object</param>
		/// <param name="propertyDescriptorFactoryToUse">alternative factory to use to properties</param>
		/// <param name="entityFactoryToUse">Entity factory to use.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobGroupValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			this.InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.JobGroupEntity);
			// If no row with rowID exists, the entity stays new, and a later Save inserts it
			// instead of updating it.
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			// Unlike InitClassEmpty, this path keeps the caller's validator, which may be null.
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes all internal datamembers (related entity objects, entity collections). Is called from all ctors.</summary>
		/// <param name="propertyDescriptorFactoryToUse">the property descriptor factory to use to create the propertydescriptor objects, so they can be replaced.</param>
		/// <param name="entityFactoryToUse">Entity factory to use in related fields</param>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			// create the reusable collection objects.
			_childJobGroups = new LORBEFEN.CollectionClasses.JobGroupCollection(propertyDescriptorFactoryToUse, new JobGroupEntityFactory());
			// set the name so the collectionclass knows how to setup the containing JobGroup in case of derived classes.
			_childJobGroups.SetContainingEntityInfo(this, "ParentJobGroup");
			_alwaysFetchChildJobGroups = false;
			_alreadyFetchedChildJobGroups = false;

			// create the reusable collection objects.
			_jobGroupItems = new LORBEFEN.CollectionClasses.JobGroupItemCollection(propertyDescriptorFactoryToUse, new JobGroupItemEntityFactory());
			// set the name so the collectionclass knows how to setup the containing JobGroup in case of derived classes.
			_jobGroupItems.SetContainingEntityInfo(this, "JobGroup");
			_alwaysFetchJobGroupItems = false;
			_alreadyFetchedJobGroupItems = false;


			// create the reusable collection objects.
			_scheduleJob = new LORBEFEN.CollectionClasses.ScheduleJobCollection(propertyDescriptorFactoryToUse, new ScheduleJobEntityFactory());
			_alwaysFetchScheduleJob = false;
			_alreadyFetchedScheduleJob = false;
			_parentJobGroup = null;
			_alwaysFetchParentJobGroup = false;
			_alreadyFetchedParentJobGroup = false;
		}

		/// <summary>Tears the current sync setup of the related entity ParentJobGroup down</summary>
		/// <param name="signalRelatedEntity">true if the related entity should be signaled about this tear down, otherwise false.</param>
		private void DesetupSyncParentJobGroup(bool signalRelatedEntity)
		{
			if(_parentJobGroup!=null)
			{
				// Unsubscribing works because delegates created for the same instance method and
				// target compare equal.
				_parentJobGroup.AfterSave-=new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					// This is signalled only when asked. UnsetRelatedEntity on the parent calls
					// back here with false, which stops the two sides from calling each other
					// endlessly.
					_parentJobGroup.UnsetRelatedEntity(this, "ChildJobGroups");
				}
				// The sync entry is removed, so a later save of the old parent no longer
				// overwrites ParentGroupID.
				base.UnsetEntitySyncInformation("ParentJobGroup", _parentJobGroup, JobGroupEntityBase.Relations.JobGroupEntityUsingParentGroupID);
				_parentJobGroup = null;
			}
		}
		
		/// <summary> Establishes the sync logic for the related entity of type 'JobGroup' which maps to the entity instance referenced by this object.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncParentJobGroup(IEntity relatedEntity)
		{
			// Tear down any previous parent first, and signal it so the old parent removes this
			// group from its ChildJobGroups. Without this step, a reassigned group would stay
			// listed under both parents and would keep reacting to the old parent's AfterSave.
			DesetupSyncParentJobGroup(true);
			if(relatedEntity==null)
			{
				_parentJobGroup = null;
			}
			else
			{
				_parentJobGroup = (JobGroupEntity)relatedEntity;
				// every time we set a new object, we have to re-setup the sync logic
				_parentJobGroup.AfterSave+=new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("ParentJobGroup", _parentJobGroup, JobGroupEntityBase.Relations.JobGroupEntityUsingParentGroupID);
				// A new parent has no stored RowID yet, so there is nothing to copy into
				// ParentGroupID. Its key is copied later, when its AfterSave event runs
				// OnEntityAfterSave.
				if (!_parentJobGroup.IsNew)
				{
					base.SyncFKFields(JobGroupEntityBase.Relations.JobGroupEntityUsingParentGroupID, _parentJobGroup);
				}
			}
			// The parent is marked as fetched only when one was actually set. After a null
			// assignment, the next read of ParentJobGroup goes back to storage.
			_alreadyFetchedParentJobGroup = (relatedEntity != null);
		}
		
		/// <summary>Fetches the entity from the persistent storage, using the primary key value passed in.</summary>
		/// <param name="rowID">PK value for JobGroup which data should be fetched into this JobGroup object</param>
		/// <returns>true if succeeded, false otherwise</returns>
		private bool Fetch(System.Int32 rowID)
		{
			
			// Success is read from the fields' state rather than from a return value. If no row is
			// found, the state never becomes Fetched.
			DAOFactory.CreateJobGroupDAO().FetchJobGroup(base.Fields, base.Transaction, rowID);

			bool wasSuccesful = false;
			if((base.Fields.State == EntityState.Fetched))
			{
				// IsNew is cleared only on success. A failed fetch leaves the flag as it was.
				base.IsNew = false;
				wasSuccesful = true;
			}
			return wasSuccesful;
		}


		/// <summary> Returns the relations object of the entity JobGroup.</summary>
		public static JobGroupRelations Relations
		{
			// A new relations object is built on every access, so callers must not compare
			// instances by reference.
			get	{ return new JobGroupRelations(); }
		}

		/// <summary> Gets the custom properties hashtable per field, which contains custom properties specified in the customproperties file for the fields of this entity.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Gets the custom properties hashtable per field, which contains custom properties specified in the customproperties file for the fields of this entity</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return CustomProperties; }
		}

		/// <summary> Gets the custom properties hashtable per field, which contains hashtables per field with custom properties</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> Gets the custom properties hashtable per field, which contains hashtables per field with custom properties</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}



		/// <summary>Gets / sets value for property RowID.</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object value = GetCurrentFieldValue((int)JobGroupFieldIndex.RowID);
				if (value == null)
				{
					// A NULL column cannot be returned as an Int32, so reading it throws. Callers
					// that allow NULL should test TestOriginalFieldValueForNull or catch the
					// exception.
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set	
			{ 
				// For a new entity the equality shortcut is skipped, so every assignment reaches
				// SetNewFieldValue and marks the field as changed.
				if((!IsNew))
				{
					 object currentValue = GetCurrentFieldValue((int)JobGroupFieldIndex.RowID);
					 object newValue = value;
					 if ((currentValue == null) && (newValue == null))
					 {
						 return;
					 }
					 if ((currentValue != null) && (newValue != null) && ((System.Int32)newValue == (System.Int32)currentValue))
					 {
						 return;
					 }
				}
				// The change event and DbUtils.OnChange fire only when SetNewFieldValue reports
				// that the value actually changed.
				if(SetNewFieldValue((int)JobGroupFieldIndex.RowID, value))
				{
					OnRowIDChanged();		// notify
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>Gets / sets value for property ParentGroupID.</summary>
		public virtual System.Int32 ParentGroupID
		{
			get
			{
				object value = GetCurrentFieldValue((int)JobGroupFieldIndex.ParentGroupID);
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ParentGroupID because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set	
			{ 
				if((!IsNew))
				{
					 object currentValue = GetCurrentFieldValue((int)JobGroupFieldIndex.ParentGroupID);
					 object newValue = value;
					 if ((currentValue == null) && (newValue == null))
					 {
						 return;
					 }
					 if ((currentValue != null) && (newValue != null) && ((System.Int32)newValue == (System.Int32)currentValue))
					 {
						 return;
					 }
				}
				if(SetNewFieldValue((int)JobGroupFieldIndex.ParentGroupID, value))
				{
					OnParentGroupIDChanged();		// notify
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>Gets / sets value for property ParallelInd.</summary>
		public virtual System.Boolean ParallelInd
		{
			get
			{
				object value = GetCurrentFieldValue((int)JobGroupFieldIndex.ParallelInd);
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ParallelInd because it is set to NULL.");
				}
				return (System.Boolean)value;
			}
			set	
			{ 
				if((!IsNew))
				{
					 object currentValue = GetCurrentFieldValue((int)JobGroupFieldIndex.ParallelInd);
					 object newValue = value;
					 if ((currentValue == null) && (newValue == null))
					 {
						 return;
					 }
					 if ((currentValue != null) && (newValue != null) && ((System.Boolean)newValue == (System.Boolean)currentValue))
					 {
						 return;
					 }
				}
				if(SetNewFieldValue((int)JobGroupFieldIndex.ParallelInd, value))
				{
					OnParallelIndChanged();		// notify
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>Gets / sets value for property GroupNm.</summary>
		public virtual System.String GroupNm
		{
			get
			{
				object value = GetCurrentFieldValue((int)JobGroupFieldIndex.GroupNm);
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for GroupNm because it is set to NULL.");
				}
				return (System.String)value;
			}
			set	
			{ 
				if((!IsNew))
				{
					 object currentValue = GetCurrentFieldValue((int)JobGroupFieldIndex.GroupNm);
					 object newValue = value;
					 if ((currentValue == null) && (newValue == null))
					 {
						 return;
					 }
					 // Strings are compared by value, so assigning an equal but separate string to
					 // a fetched entity is a no-op.
					 if ((currentValue != null) && (newValue != null) && ((System.String)newValue == (System.String)currentValue))
					 {
						 return;
					 }
				}
				if(SetNewFieldValue((int)JobGroupFieldIndex.GroupNm, value))
				{
					OnGroupNmChanged();		// notify
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>Gets / sets value for property OrderNr.</summary>
		public virtual System.Int32 OrderNr
		{
			get
			{
				object value = GetCurrentFieldValue((int)JobGroupFieldIndex.OrderNr);
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for OrderNr because it is set to NULL.");
				}
				return (System.Int32)value;
			}
			set	
			{ 
				if((!IsNew))
				{
					 object currentValue = GetCurrentFieldValue((int)JobGroupFieldIndex.OrderNr);
					 object newValue = value;
					 if ((currentValue == null) && (newValue == null))
					 {
						 return;
					 }
					 if ((currentValue != null) && (newValue != null) && ((System.Int32)newValue == (System.Int32)currentValue))
					 {
						 return;
					 }
				}
				if(SetNewFieldValue((int)JobGroupFieldIndex.OrderNr, value))
				{
					OnOrderNrChanged();		// notify
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		/// <summary>Gets the related entities of type 'JobGroup'</summary>
		public virtual LORBEFEN.CollectionClasses.JobGroupCollection ChildJobGroups
		{
			get { return GetMultiChildJobGroups(false); }
		}
		
		/// <summary>Get / Set the property which determines if ChildJobGroups should always be refetched if it is requested. </summary>
		[Browsable(false)]
		public bool AlwaysFetchChildJobGroups
		{
			get { return _alwaysFetchChildJobGroups;}
			set { _alwaysFetchChildJobGroups = value;}
		}
		/// <summary>Gets the related entities of type 'JobGroupItem'</summary>
		public virtual LORBEFEN.CollectionClasses.JobGroupItemCollection JobGroupItems
		{
			get { return GetMultiJobGroupItems(false); }
		}
		
		/// <summary>Get / Set the property which determines if JobGroupItems should always be refetched if it is requested. </summary>
		[Browsable(false)]
		public bool AlwaysFetchJobGroupItems
		{
			get { return _alwaysFetchJobGroupItems;}
			set { _alwaysFetchJobGroupItems = value;}
		}
		/// <summary>Gets the related entities of type 'ScheduleJob'</summary>
		public virtual LORBEFEN.CollectionClasses.ScheduleJobCollection ScheduleJob
		{
			get { return GetMultiScheduleJob(false); }
		}
		
		/// <summary>Get / Set the property which determines if ScheduleJob should always be refetched if it is requested. </summary>
		[Browsable(false)]
		public bool AlwaysFetchScheduleJob
		{
			get { return _alwaysFetchScheduleJob;}
			set { _alwaysFetchScheduleJob = value;}
		}

		/// <summary>Gets / sets the parent entity of type 'JobGroup' which is related to this entity via a relation of type 'n:1'. If the related entity isn't available, it will automatically be fetched from the persistent storage.
		/// If no parent group is set, null is returned.</summary>
		[Browsable(false)]
		public virtual JobGroupEntity ParentJobGroup
		{
			get { return GetSingleParentJobGroup(false);}
			// Outside deserialization the setter does not assign the field itself. It asks the new
			// parent, or the current parent when value is null, to add or remove this group
			// through "ChildJobGroups". That keeps both sides of the relation consistent.
			set
			{
				// While deserializing, the parent's collection is being rebuilt from the stream as
				// well. Going through the parent here would touch a half-restored object, so the
				// sync is set up locally only.
				if(base.IsDeserializing)
				{
					SetupSyncParentJobGroup(value);
				}
				else
				{
					if(value==null)
					{
						if(_parentJobGroup != null)
						{
							_parentJobGroup.UnsetRelatedEntity(this, "ChildJobGroups");
						}
					}
					else
					{
						// The parent adds this entity to its ChildJobGroups collection. That
						// collection was told through SetContainingEntityInfo to set
						// "ParentJobGroup" on its members, which is how this side gets its link.
						value.SetRelatedEntity(this, "ChildJobGroups");
					}
				}
			}
		}
		
		/// <summary>Get / Set the property which determines if ParentJobGroup should always be refetched if it is requested. </summary>
		[Browsable(false)]
		public bool AlwaysFetchParentJobGroup
		{
			get { return _alwaysFetchParentJobGroup;}
			set { _alwaysFetchParentJobGroup = value;}
		}

	}
}
