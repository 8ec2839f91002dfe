using System;

namespace LORBEFEN.EntityClasses
{
///<summary>
///Entity base class which represents the base class for the entity 'CustomActionEntity'.<br/><br/>
/// </summary>
[Serializable()]
public abstract class CustomActionEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{ 
	//===================================================================================
	// Class Member Declarations
	//===================================================================================
		private LORBEFEN.CollectionClasses.ScheduleStepCollection	_scheduleStep;
		private bool	_alwaysFetchScheduleStep, _alreadyFetchedScheduleStep;
		private LORBEFEN.CollectionClasses.ScheduleJobCollection	_scheduleJob;
		private bool	_alwaysFetchScheduleJob, _alreadyFetchedScheduleJob;
		private LORBEFEN.CollectionClasses.ScheduleStepCollection	_scheduleStep_;
		private bool	_alwaysFetchScheduleStep_, _alreadyFetchedScheduleStep_;
		private LORBEFEN.CollectionClasses.TaskCollection	_task;
		private bool	_alwaysFetchTask, _alreadyFetchedTask;
		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;




		/// <summary>
		/// Static CTor for setting up custom property hashtables.
		/// </summary>
		static CustomActionEntityBase()
		{
			// Runs once per type before first use, so the static hashtables exist before any
			// instance reads CustomProperties.
			SetupCustomPropertyHashtables();
		}
		/// <summary>Initializes a new instance of the <see cref="CustomActionEntityBase"/> class.</summary>
		public CustomActionEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CustomActionEntityFactory());
		}

		/// <summary>Initializes a new instance of the <see cref="CustomActionEntityBase"/> class.</summary>
		/// <param name="rowID">PK value for CustomAction which data should be fetched into this CustomAction object.</param>
		public CustomActionEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.CustomActionValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CustomActionEntityFactory());
		}
		/// <summary>Initializes a new instance of the <see cref="CustomActionEntityBase"/> class.</summary>
		/// <param name="rowID">PK value for CustomAction which data should be fetched into this CustomAction object.</param>
		/// <param name="validator">The custom validator object for this CustomActionEntity</param>
		public CustomActionEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.CustomActionValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CustomActionEntityFactory());
		}

		/// <summary>Initializes a new instance of the <see cref="CustomActionEntityBase"/> class.</summary>
		/// <param name="rowID">PK value for CustomAction which data should be fetched into this CustomAction object.</param>
		/// <param name="propertyDescriptorFactoryToUse">A factory for property descriptors for the PropertyDescriptor objects return by this entity</param>
		/// <param name="validator">The custom validator object for this CustomActionEntity</param>
		/// <param name="entityFactoryToUse">The factory to use when retrieving related entity references</param>
		public CustomActionEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.CustomActionValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}


		/// <summary>Initializes a new instance of the <see cref="CustomActionEntityBase"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">A factory for property descriptors for the PropertyDescriptor objects return by this entity</param>
		/// <param name="entityFactoryToUse">The factory to use when retrieving related entity references</param>
		public CustomActionEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> Protected constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected CustomActionEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// The key strings must match those written in GetObjectData exactly. A rename on one
			// side breaks deserialization of existing streams.
			this._scheduleStep = (LORBEFEN.CollectionClasses.ScheduleStepCollection)info.GetValue("_scheduleStep", typeof(LORBEFEN.CollectionClasses.ScheduleStepCollection));
			this._alwaysFetchScheduleStep = info.GetBoolean("_alwaysFetchScheduleStep");
			this._alreadyFetchedScheduleStep = info.GetBoolean("_alreadyFetchedScheduleStep");
			this._scheduleJob = (LORBEFEN.CollectionClasses.ScheduleJobCollection)info.GetValue("_scheduleJob", typeof(LORBEFEN.CollectionClasses.ScheduleJobCollection));
			this._alwaysFetchScheduleJob = info.GetBoolean("_alwaysFetchScheduleJob");
			this._alreadyFetchedScheduleJob = info.GetBoolean("_alreadyFetchedScheduleJob");
			this._scheduleStep_ = (LORBEFEN.CollectionClasses.ScheduleStepCollection)info.GetValue("_scheduleStep_", typeof(LORBEFEN.CollectionClasses.ScheduleStepCollection));
			this._alwaysFetchScheduleStep_ = info.GetBoolean("_alwaysFetchScheduleStep_");
			this._alreadyFetchedScheduleStep_ = info.GetBoolean("_alreadyFetchedScheduleStep_");
			this._task = (LORBEFEN.CollectionClasses.TaskCollection)info.GetValue("_task", typeof(LORBEFEN.CollectionClasses.TaskCollection));
			this._alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			this._alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");
		}





		/// <summary> Reads the XML of the entity and marks the related collections which received data as already fetched.</summary>
		/// <param name="node">Node containing the column value overrides for the entity. The entity is loaded with per column
		/// overrides on top of its state now. The node element is namespace-qualified, but has to be loaded by a namespace aware loader.</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// The flags are derived from what the XML put into each collection, so an empty
			// collection stays unfetched and is loaded from the database on first access.
			this._alreadyFetchedScheduleStep = (_scheduleStep.Count > 0);
			this._alreadyFetchedScheduleJob = (_scheduleJob.Count > 0);
			this._alreadyFetchedScheduleStep_ = (_scheduleStep_.Count > 0);
			this._alreadyFetchedTask = (_task.Count > 0);
		}

		/// <summary>
		/// Saves the entity to persistent storage using the passed updateRestriction
		/// </summary>
		/// <param name="updateRestriction">The update restriction to pass for the Update query.
		/// If null or empty, no update restriction is used. If the entity is new or doesn't have to be updated, the update restriction is not used.</param>
		/// <param name="recurse">When true, all the related entities are also saved by this entity, recursively</param>
		/// <returns>true if the entity was saved to the database, otherwise false</returns>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool createdTransaction = false;
			bool savedSuccessfully = false;
			LORBEFEN.HelperClasses.Transaction toUse=null;
			// A transaction is created only for a recursive save when none is active already. A
			// caller's transaction is left for the caller to commit or roll back.
			if(recurse && !this.ParticipatesInTransaction)
			{
				// ReadCommitted is the isolation level used for the whole recursive save, which
				// covers this entity and every related entity saved with it.
				toUse = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				// The entity must be added before base.Save so that all related saves run on this
				// connection and commit or roll back together.
				toUse.Add(this);
				createdTransaction = true;
			}
			try
			{
				savedSuccessfully = base.Save(updateRestriction, recurse);
				if(createdTransaction)
				{
					if(savedSuccessfully)
					{
						toUse.Commit();
					}
					else
					{
						toUse.Rollback();
					}
				}
				return savedSuccessfully;
			}
			catch
			{
				// The rollback and disposal below act only on a transaction created here. The
				// exception is rethrown unchanged, so callers still see the failure.
				if(createdTransaction)
				{
					toUse.Rollback();
				}
				throw;
			}
			finally
			{
				if(createdTransaction)
				{
					toUse.Dispose();
				}
			}
		}

		/// <summary> Required by ISerializable. Populates the SerializationInfo with the data of this class.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("_scheduleStep", this._scheduleStep);
			info.AddValue("_alwaysFetchScheduleStep", _alwaysFetchScheduleStep);
			info.AddValue("_alreadyFetchedScheduleStep", _alreadyFetchedScheduleStep);
			info.AddValue("_scheduleJob", this._scheduleJob);
			info.AddValue("_alwaysFetchScheduleJob", _alwaysFetchScheduleJob);
			info.AddValue("_alreadyFetchedScheduleJob", _alreadyFetchedScheduleJob);
			info.AddValue("_scheduleStep_", this._scheduleStep_);
			info.AddValue("_alwaysFetchScheduleStep_", _alwaysFetchScheduleStep_);
			info.AddValue("_alreadyFetchedScheduleStep_", _alreadyFetchedScheduleStep_);
			info.AddValue("_task", this._task);
			info.AddValue("_alwaysFetchTask", _alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", _alreadyFetchedTask);

			// The base data is added after this class's values, which mirrors the deserialization
			// constructor where base(info, context) restores its own part.
			base.GetObjectData(info, context);
		}


		/// <summary> Adds the related entity to the member mapped on the field name specified.</summary>
		/// <param name="fieldName">Name of the field</param>
		/// <param name="relatedEntity">Related entity</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ScheduleStep":
					// Only "ScheduleStep" is mapped. Any other field name is silently ignored, and
					// the other three collections are never set through this path.
					_scheduleStep.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Removes the related entity from the member mapped on the field name specified.</summary>
		/// <param name="relatedEntity">Related entity</param>
		/// <param name="fieldName">Name of the field</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ScheduleStep":
					_scheduleStep.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a list of all entities this entity depends on.</summary>
		/// <returns>Empty ArrayList</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			return new System.Collections.ArrayList();
		}

		/// <summary> Gets a list of all entities which depend on this entity.</summary>
		/// <returns>Empty ArrayList</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			return new System.Collections.ArrayList();
		}

		/// <summary> Gets a list of all entity collections stored as member variables in this entity. </summary>
		/// <returns>ArrayList with references to all entity collections stored in this entity as member variables as SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection instances</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// Only _scheduleStep is listed, so the recursive save and other collection-wide
			// operations on member collections cover it but not the job, step or task collections.
			toReturn.Add(_scheduleStep);
			return toReturn;
		}


		/// <summary>
		/// Returns this entity as an Xml string, using no namespace for the entity node and values encoded into element content.
		/// </summary>
		/// <returns>A string with a XmlRepresentation of the entity.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("CustomActionEntity");
		}





		/// <summary>Gets the hashcode for this entity.</summary>
		/// <returns>hashcode for this entity</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}




		/// <summary> Fetches the entity with the PK value specified into this entity.</summary>
		/// <param name="rowID">PK value of the CustomAction to fetch</param>
		/// <returns>true if the entity was found, otherwise false</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			bool result =  Fetch(rowID);
			return result;
		}
		
		/// <summary>Refetches the entity from the database using its current PK value.</summary>
		public  override bool Refetch()
		{
			// Uses the current RowID, so if RowID has been changed but not saved, the refetch
			// loads that other row into this entity.
			bool result =  Fetch(this.RowID);
			return result;
		}

		/// <summary>Checks whether the entity can be deleted: it can't while schedule steps still refer to it.</summary>
		/// <returns>true if no schedule steps are present, otherwise false</returns>
		public bool UnsetRelatedEntities()
		{
			// A collection that was never fetched is loaded first, so steps that exist in the
			// database are counted too.
			if(!this.IsNew)
			{
				GetMultiScheduleStep(false);
			}
			if(_scheduleStep.Count > 0)
			{
				return false;
			}
			return true;
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();
			System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			// One empty per-field table is created for each of the five fields. Field names must
			// match the property names used by lookups into FieldsCustomProperties.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("ActionTypeID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("TemplateInd", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Data", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Params", fieldHashtable);
		}
		#endregion

		/// <summary>Initializes the class for an empty, new entity.</summary>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomActionEntity);
			this.IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;
			// An empty entity always gets a new default validator. Only the fetching constructors
			// accept one from the caller.
			this.Validator = new LORBEFEN.ValidatorClasses.CustomActionValidator();
		}

		/// <summary>Initializes the class and fetches the entity with the PK value specified.</summary>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.CustomActionValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CustomActionEntity);
			// Fetch decides IsNew: if the PK row is not found, the object stays a new entity
			// carrying the requested PK fields instead of throwing.
			bool wasSuccesful = Fetch(rowID);
			// Fetch sets IsNew to false itself on success. This line also covers the not-found
			// case by setting IsNew to true.
			this.IsNew = !wasSuccesful;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			this._scheduleStep = new LORBEFEN.CollectionClasses.ScheduleStepCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.ScheduleStepEntityFactory());
			// Registering the containing entity lets the ScheduleStep entities added to this
			// collection be linked back to this custom action under the "CustomAction" name.
			this._scheduleStep.SetContainingEntityInfo(this, "CustomAction");
			_alwaysFetchScheduleStep = false;
			_alreadyFetchedScheduleStep = false;
			this._scheduleJob = new LORBEFEN.CollectionClasses.ScheduleJobCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.ScheduleJobEntityFactory());
			_alwaysFetchScheduleJob = false;
			_alreadyFetchedScheduleJob = false;
			this._scheduleStep_ = new LORBEFEN.CollectionClasses.ScheduleStepCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.ScheduleStepEntityFactory());
			_alwaysFetchScheduleStep_ = false;
			_alreadyFetchedScheduleStep_ = false;
			this._task = new LORBEFEN.CollectionClasses.TaskCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.TaskEntityFactory());
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;
		}

		/// <summary>Fetches the entity from the persistent storage.</summary>
		/// <param name="rowID">PK value for CustomAction which data should be fetched into this CustomAction object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			LORBEFEN.FactoryClasses.DAOFactory.CreateCustomActionDAO().FetchCustomAction(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			// Success is read from the field state after the DAO call, not from its return value.
			// Any state other than Fetched counts as not found.
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				this.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}




		/// <summary>Removes entity from the database. </summary>
		/// <param name="deleteRestriction">optional parameter: If not null, will perform a conditional delete</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// Deletion is refused while _scheduleStep holds entries, and the method returns false
			// without touching the database. Only this collection is checked; the job, step and
			// task collections are ignored.
			if(!UnsetRelatedEntities()) return false;
			bool success = LORBEFEN.FactoryClasses.DAOFactory.CreateCustomActionDAO().DeleteCustomAction(this.Fields, this.Transaction, deleteRestriction);
			// The base Delete runs only after the DAO reports success, so a failed or restricted
			// delete leaves the in-memory entity unmarked.
			if(success) base.Delete(deleteRestriction);
			return success;
		}


	
	

		/// <summary>
		/// Tests whether the value of the field with the given index is NULL.
		/// </summary>
		/// <param name="fieldIndex">field index.</param>
		public Boolean TestOriginalFieldValueForNull(CustomActionFieldIndex fieldIndex)
		{
			return this.Fields[(int)fieldIndex].IsNull;
		}




		/// <summary>Fetches the related entities mapped on the relation of type 'ScheduleStep'.
		/// The set of related entities is added to the member _scheduleStep.
		/// The fetch is done when not fetched yet, or when forceFetch or AlwaysFetchScheduleStep is set.</summary>
		/// <param name="forceFetch">When set to true it will ignore already fetched status and Always refetch from the database.</param>
		/// <returns>The collection with the related entities after the refetch was done.</returns>
		public virtual CollectionClasses.ScheduleStepCollection GetMultiScheduleStep(bool forceFetch)
		{
			// The related collection is loaded when it has not been loaded yet, when forceFetch is
			// true, or when AlwaysFetchScheduleStep is set. Loading is skipped during
			// serialization, so serializing never triggers database queries.
			if( ( !_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep) && !this.IsSerializing && !this.IsDeserializing)
			{
				// The collection joins this entity's transaction so that the read sees the
				// transaction's uncommitted rows and uses its connection.
				if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
				{
					this.Transaction.Add(_scheduleStep);
				}
				// Without forceFetch, the load adds to the existing contents instead of clearing
				// them. The flag is reset right after so later GetMulti calls on the collection
				// clear as usual.
				this._scheduleStep.SuppressClearInGetMulti=!forceFetch;
				// Only this entity is passed as a filter; the null job, step and task arguments
				// leave the other foreign keys unfiltered.
				this._scheduleStep.GetMultiManyToOne(this, (ScheduleJobEntityBase)null, (ScheduleStepEntityBase)null, (TaskEntityBase)null);
				this._scheduleStep.SuppressClearInGetMulti=false;
				this._alreadyFetchedScheduleStep = true;
			}
			return _scheduleStep;
		}

		/// <summary>Fetches the related entities mapped on the relation of type 'ScheduleStep'.
		/// The set of related entities is added to the member _scheduleStep.
		/// The fetch is done when not fetched yet, or when forceFetch or AlwaysFetchScheduleStep is set.</summary>
		/// <param name="forceFetch">When set to true it will ignore already fetched status and Always refetch from the database.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>The collection with the related entities after the refetch was done.</returns>
		public virtual CollectionClasses.ScheduleStepCollection GetMultiScheduleStep(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
				{
					this.Transaction.Add(_scheduleStep);
				}
				this._scheduleStep.SuppressClearInGetMulti=!forceFetch;
				this._scheduleStep.GetMultiManyToOne(this, (ScheduleJobEntityBase)null, (ScheduleStepEntityBase)null, (TaskEntityBase)null, filter);
				this._scheduleStep.SuppressClearInGetMulti=false;
				this._alreadyFetchedScheduleStep = true;
			}
			return _scheduleStep;
		}

		/// <summary>Fetches the related entities mapped on the relation of type 'ScheduleStep'.
		/// The set of related entities is added to the member _scheduleStep.
		/// The fetch is done when not fetched yet, or when forceFetch or AlwaysFetchScheduleStep is set.</summary>
		/// <param name="forceFetch">When set to true it will ignore already fetched status and Always refetch from the database.</param>
		/// <param name="entityFactoryToUse">Factory to use to produce the entity objects</param>
		/// <returns>The collection with the related entities after the refetch was done.</returns>
		public virtual CollectionClasses.ScheduleStepCollection GetMultiScheduleStep(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
				{
					this.Transaction.Add(_scheduleStep);
				}
				this._scheduleStep.SuppressClearInGetMulti=!forceFetch;
				// The factory stays set on the collection after this call, so later fetches
				// through the other overloads also use it.
				this._scheduleStep.EntityFactoryToUse = entityFactoryToUse;
				this._scheduleStep.GetMultiManyToOne(this, (ScheduleJobEntityBase)null, (ScheduleStepEntityBase)null, (TaskEntityBase)null);
				this._scheduleStep.SuppressClearInGetMulti=false;
				this._alreadyFetchedScheduleStep = true;
			}
			return _scheduleStep;
		}

		/// <summary>Fetches the related entities mapped on the relation of type 'ScheduleStep'.
		/// The set of related entities is added to the member _scheduleStep.
		/// The fetch is done when not fetched yet, or when forceFetch or AlwaysFetchScheduleStep is set.</summary>
		/// <param name="forceFetch">When set to true it will ignore already fetched status and Always refetch from the database.</param>
		/// <param name="entityFactoryToUse">Factory to use to produce the entity objects</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>The collection with the related entities after the refetch was done.</returns>
		public virtual CollectionClasses.ScheduleStepCollection GetMultiScheduleStep(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
				{
					this.Transaction.Add(_scheduleStep);
				}
				this._scheduleStep.SuppressClearInGetMulti=!forceFetch;
				this._scheduleStep.EntityFactoryToUse = entityFactoryToUse;
				this._scheduleStep.GetMultiManyToOne(this, (ScheduleJobEntityBase)null, (ScheduleStepEntityBase)null, (TaskEntityBase)null, filter);
				this._scheduleStep.SuppressClearInGetMulti=false;
				this._alreadyFetchedScheduleStep = true;
			}
			return _scheduleStep;
		}

		/// <summary> Sets the collection parameters for the collection for 'ScheduleStep'. These settings will be taken into account
		/// when the property ScheduleStep is requested or GetMultiScheduleStep is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">desired number of items to return ( or 0 for all ) </param>
		/// <param name="sortClauses">expression which defines how the returned items are sorted by the database ( or null to not specify any sorting ). Example: ScheduleStepFieldIndex.FieldIndex1 Descending.</param>
		public virtual void SetCollectionParametersScheduleStep(System.Int64 maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			this._scheduleStep.SortClauses=sortClauses;
			// A value of 0 returns all items. The settings take effect on the next fetch, not on
			// data that is already loaded.
			this._scheduleStep.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary>Fetches the related entities mapped on the relation of type 'ScheduleJob'.
		/// The set of related entities is added to the member _scheduleJob.
		/// The fetch is done when not fetched yet, or when forceFetch or AlwaysFetchScheduleJob is set.</summary>
		/// <param name="forceFetch">When set to true it will ignore already fetched status and Always refetch from the database.</param>
		/// <returns>The collection with the related entities after the refetch was done.</returns>
		public virtual CollectionClasses.ScheduleJobCollection GetMultiScheduleJob(bool forceFetch)
		{
			if(( !_alreadyFetchedScheduleJob || forceFetch || _alwaysFetchScheduleJob) && !this.IsSerializing && !this.IsDeserializing)
			{
				// Unlike GetMultiScheduleStep, the many-to-many fetches do not enlist the
				// collection in this entity's transaction.
				this._scheduleJob.SuppressClearInGetMulti=!forceFetch;
				this._scheduleJob.GetMultiManyToManyUsingCustomAction(this);
				this._scheduleJob.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleJob = true;
			}
			return _scheduleJob;
		}

		/// <summary>Fetches the related entities mapped on the relation of type 'ScheduleJob'.
		/// The set of related entities is added to the member _scheduleJob.
		/// The fetch is done when not fetched yet, or when forceFetch or AlwaysFetchScheduleJob is set.</summary>
		/// <param name="forceFetch">When set to true it will ignore already fetched status and Always refetch from the database.</param>
		/// <param name="entityFactoryToUse">Factory to use to produce the entity objects</param>
		/// <returns>The collection with the related entities after the refetch was done.</returns>
		public virtual CollectionClasses.ScheduleJobCollection GetMultiScheduleJob(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			if(( !_alreadyFetchedScheduleJob || forceFetch || _alwaysFetchScheduleJob) && !this.IsSerializing && !this.IsDeserializing)
			{
				this._scheduleJob.SuppressClearInGetMulti=!forceFetch;
				this._scheduleJob.EntityFactoryToUse = entityFactoryToUse;
				this._scheduleJob.GetMultiManyToManyUsingCustomAction(this);
				this._scheduleJob.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleJob = true;
			}
			return _scheduleJob;
		}

		/// <summary> Sets the collection parameters for the collection for 'ScheduleJob'. These settings will be taken into account
		/// when the property ScheduleJob is requested or GetMultiScheduleJob is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">desired number of items to return ( or 0 for all ) </param>
		/// <param name="sortClauses">expression which defines how the returned items are sorted by the database ( or null to not specify any sorting ). Example: ScheduleJobFieldIndex.FieldIndex1 Descending.</param>
		public virtual void SetCollectionParametersScheduleJob(System.Int64 maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			this._scheduleJob.SortClauses=sortClauses;
			this._scheduleJob.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary>Fetches the related entities mapped on the relation of type 'ScheduleStep_'.
		/// The set of related entities is added to the member _scheduleStep_.
		/// The fetch is done when not fetched yet, or when forceFetch or AlwaysFetchScheduleStep_ is set.</summary>
		/// <param name="forceFetch">When set to true it will ignore already fetched status and Always refetch from the database.</param>
		/// <returns>The collection with the related entities after the refetch was done.</returns>
		public virtual CollectionClasses.ScheduleStepCollection GetMultiScheduleStep_(bool forceFetch)
		{
			if(( !_alreadyFetchedScheduleStep_ || forceFetch || _alwaysFetchScheduleStep_) && !this.IsSerializing && !this.IsDeserializing)
			{
				this._scheduleStep_.SuppressClearInGetMulti=!forceFetch;
				this._scheduleStep_.GetMultiManyToManyUsingCustomAction_(this);
				this._scheduleStep_.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleStep_ = true;
			}
			return _scheduleStep_;
		}

		/// <summary>Fetches the related entities mapped on the relation of type 'ScheduleStep_'.
		/// The set of related entities is added to the member _scheduleStep_.
		/// The fetch is done when not fetched yet, or when forceFetch or AlwaysFetchScheduleStep_ is set.</summary>
		/// <param name="forceFetch">When set to true it will ignore already fetched status and Always refetch from the database.</param>
		/// <param name="entityFactoryToUse">Factory to use to produce the entity objects</param>
		/// <returns>The collection with the related entities after the refetch was done.</returns>
		public virtual CollectionClasses.ScheduleStepCollection GetMultiScheduleStep_(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			if(( !_alreadyFetchedScheduleStep_ || forceFetch || _alwaysFetchScheduleStep_) && !this.IsSerializing && !this.IsDeserializing)
			{
				this._scheduleStep_.SuppressClearInGetMulti=!forceFetch;
				this._scheduleStep_.EntityFactoryToUse = entityFactoryToUse;
				this._scheduleStep_.GetMultiManyToManyUsingCustomAction_(this);
				this._scheduleStep_.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleStep_ = true;
			}
			return _scheduleStep_;
		}

		/// <summary> Sets the collection parameters for the collection for 'ScheduleStep_'. These settings will be taken into account
		/// when the property ScheduleStep_ is requested or GetMultiScheduleStep_ is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">desired number of items to return ( or 0 for all ) </param>
		/// <param name="sortClauses">expression which defines how the returned items are sorted by the database ( or null to not specify any sorting ). Example: ScheduleStepFieldIndex.FieldIndex1 Descending.</param>
		public virtual void SetCollectionParametersScheduleStep_(System.Int64 maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			this._scheduleStep_.SortClauses=sortClauses;
			this._scheduleStep_.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary>Fetches the related entities mapped on the relation of type 'Task'.
		/// The set of related entities is added to the member _task.
		/// The fetch is done when not fetched yet, or when forceFetch or AlwaysFetchTask is set.</summary>
		/// <param name="forceFetch">When set to true it will ignore already fetched status and Always refetch from the database.</param>
		/// <returns>The collection with the related entities after the refetch was done.</returns>
		public virtual CollectionClasses.TaskCollection GetMultiTask(bool forceFetch)
		{
			if(( !_alreadyFetchedTask || forceFetch || _alwaysFetchTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				this._task.SuppressClearInGetMulti=!forceFetch;
				this._task.GetMultiManyToManyUsingCustomAction(this);
				this._task.SuppressClearInGetMulti=false;
				_alreadyFetchedTask = true;
			}
			return _task;
		}

		/// <summary>Fetches the related entities mapped on the relation of type 'Task'.
		/// The set of related entities is added to the member _task.
		/// The fetch is done when not fetched yet, or when forceFetch or AlwaysFetchTask is set.</summary>
		/// <param name="forceFetch">When set to true it will ignore already fetched status and Always refetch from the database.</param>
		/// <param name="entityFactoryToUse">Factory to use to produce the entity objects</param>
		/// <returns>The collection with the related entities after the refetch was done.</returns>
		public virtual CollectionClasses.TaskCollection GetMultiTask(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			if(( !_alreadyFetchedTask || forceFetch || _alwaysFetchTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				this._task.SuppressClearInGetMulti=!forceFetch;
				this._task.EntityFactoryToUse = entityFactoryToUse;
				this._task.GetMultiManyToManyUsingCustomAction(this);
				this._task.SuppressClearInGetMulti=false;
				_alreadyFetchedTask = true;
			}
			return _task;
		}

		/// <summary> Sets the collection parameters for the collection for 'Task'. These settings will be taken into account
		/// when the property Task is requested or GetMultiTask is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">desired number of items to return ( or 0 for all ) </param>
		/// <param name="sortClauses">expression which defines how the returned items are sorted by the database ( or null to not specify any sorting ). Example: TaskFieldIndex.FieldIndex1 Descending.</param>
		public virtual void SetCollectionParametersTask(System.Int64 maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			this._task.SortClauses=sortClauses;
			this._task.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary>Returns the relations of this entity.</summary>
		public static LORBEFEN.RelationClasses.CustomActionRelations Relations
		{
			// A new relations object is created on every access.
			get	{ return new LORBEFEN.RelationClasses.CustomActionRelations(); }
		}


		/// <summary>Syncs the FK fields of this entity with the related entity which was saved.</summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">event parameters</param>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// The values are copied into an ArrayList first, so SyncFKFields can run without
			// enumerating the sync table directly.
			System.Collections.ArrayList fieldSyncData = new System.Collections.ArrayList(this.GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < fieldSyncData.Count; i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS currentSynInfo = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)fieldSyncData[i];
				SyncFKFields(currentSynInfo.Relation, currentSynInfo.DataSupplyingEntity);
			}
		}



		/// <summary> Performs the insert action of a new Entity to persistent storage.</summary>
		protected override bool InsertEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateCustomActionDAO().AddCustomAction(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action on this entity to persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateCustomActionDAO().UpdateCustomAction(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update with a filter action on this entity to persistent storage.</summary>
		/// <param name="updateRestriction">Extra filter</param>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return LORBEFEN.FactoryClasses.DAOFactory.CreateCustomActionDAO().UpdateCustomAction(this.Fields, this.Transaction, updateRestriction);
		}


		#region Property Changed Notification Event Generators
		
		/// <summary>Event which is raised when the RowID property changes.</summary>
		public event System.EventHandler RowIDChanged;

		/// <summary> Raises the RowIDChanged event</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event which is raised when the ActionTypeID property changes.</summary>
		public event System.EventHandler ActionTypeIDChanged;

		/// <summary> Raises the ActionTypeIDChanged event</summary>
		protected virtual void OnActionTypeIDChanged()
		{
			if(ActionTypeIDChanged != null)
			{
				ActionTypeIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event which is raised when the TemplateInd property changes.</summary>
		public event System.EventHandler TemplateIndChanged;

		/// <summary> Raises the TemplateIndChanged event</summary>
		protected virtual void OnTemplateIndChanged()
		{
			if(TemplateIndChanged != null)
			{
				TemplateIndChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event which is raised when the Data property changes.</summary>
		public event System.EventHandler DataChanged;

		/// <summary> Raises the DataChanged event</summary>
		protected virtual void OnDataChanged()
		{
			if(DataChanged != null)
			{
				DataChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event which is raised when the Params property changes.</summary>
		public event System.EventHandler ParamsChanged;

		/// <summary> Raises the ParamsChanged event</summary>
		protected virtual void OnParamsChanged()
		{
			if(ParamsChanged != null)
			{
				ParamsChanged(this, new System.EventArgs());
			}
		}
	
		#endregion



		/// <summary>The RowID property of the Entity CustomAction<br/><br/></summary>
		public virtual System.Int32 RowID
		{ 
			get
			{
				object value = GetCurrentFieldValue((int)CustomActionFieldIndex.RowID);
				// A NULL field throws ORMFieldIsNullException instead of returning a default. Use
				// TestOriginalFieldValueForNull to check first.
				if(value==null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				return (System.Int32)value;
			}
			set	
			{ 
				// For a new entity the equality check is skipped, so every assignment goes to
				// SetNewFieldValue even when the value is the same.
				if(!this.IsNew)
				{
					object oldValue = GetCurrentFieldValue((int)CustomActionFieldIndex.RowID);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						return;
					}
					if(oldValue != null && newValue != null)
					{
						// An unchanged value returns early, so no change event is raised and
						// DbUtils.OnChange is not called.
						if((System.Int32)newValue == (System.Int32)oldValue)
						{
							return;
						}
					}
				}
				// Events fire only when SetNewFieldValue reports that the value was actually
				// changed.
				if(SetNewFieldValue((int)CustomActionFieldIndex.RowID, value))
				{
					this.OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The ActionTypeID property of the Entity CustomAction<br/><br/></summary>
		public virtual System.Int32 ActionTypeID
		{ 
			get
			{
				object value = GetCurrentFieldValue((int)CustomActionFieldIndex.ActionTypeID);
				if(value==null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ActionTypeID because it is set to NULL.");
				return (System.Int32)value;
			}
			set	
			{ 
				if(!this.IsNew)
				{
					object oldValue = GetCurrentFieldValue((int)CustomActionFieldIndex.ActionTypeID);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						return;
					}
					if(oldValue != null && newValue != null)
					{
						if((System.Int32)newValue == (System.Int32)oldValue)
						{
							return;
						}
					}
				}
				if(SetNewFieldValue((int)CustomActionFieldIndex.ActionTypeID, value))
				{
					this.OnActionTypeIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The TemplateInd property of the Entity CustomAction<br/><br/></summary>
		public virtual System.Boolean TemplateInd
		{ 
			get
			{
				object value = GetCurrentFieldValue((int)CustomActionFieldIndex.TemplateInd);
				if(value==null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for TemplateInd because it is set to NULL.");
				return (System.Boolean)value;
			}
			set	
			{ 
				if(!this.IsNew)
				{
					object oldValue = GetCurrentFieldValue((int)CustomActionFieldIndex.TemplateInd);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						return;
					}
					if(oldValue != null && newValue != null)
					{
						if((System.Boolean)newValue == (System.Boolean)oldValue)
						{
							return;
						}
					}
				}
				if(SetNewFieldValue((int)CustomActionFieldIndex.TemplateInd, value))
				{
					this.OnTemplateIndChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Data property of the Entity CustomAction<br/><br/></summary>
		public virtual System.String Data
		{ 
			get
			{
				object value = GetCurrentFieldValue((int)CustomActionFieldIndex.Data);
				if(value==null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Data because it is set to NULL.");
				return (System.String)value;
			}
			set	
			{ 
				if(!this.IsNew)
				{
					object oldValue = GetCurrentFieldValue((int)CustomActionFieldIndex.Data);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						return;
					}
					if(oldValue != null && newValue != null)
					{
						// Strings are compared by value with ==, so an equal but separate string
						// instance counts as unchanged.
						if((System.String)newValue == (System.String)oldValue)
						{
							return;
						}
					}
				}
				if(SetNewFieldValue((int)CustomActionFieldIndex.Data, value))
				{
					this.OnDataChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Params property of the Entity CustomAction<br/><br/></summary>
		public virtual System.String Params
		{ 
			get
			{
				object value = GetCurrentFieldValue((int)CustomActionFieldIndex.Params);
				if(value==null) throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Params because it is set to NULL.");
				return (System.String)value;
			}
			set	
			{ 
				if(!this.IsNew)
				{
					object oldValue = GetCurrentFieldValue((int)CustomActionFieldIndex.Params);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						return;
					}
					if(oldValue != null && newValue != null)
					{
						if((System.String)newValue == (System.String)oldValue)
						{
							return;
						}
					}
				}
				if(SetNewFieldValue((int)CustomActionFieldIndex.Params, value))
				{
					this.OnParamsChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>Gets the LORBEFEN.CollectionClasses.ScheduleStepCollection collection the member _scheduleStep points to.</summary>
		public virtual LORBEFEN.CollectionClasses.ScheduleStepCollection ScheduleStep
		{
			get { return GetMultiScheduleStep(false); }
		}

		/// <summary>Gets / sets the lazy loading flag for ScheduleStep.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchScheduleStep
		{
			get	{ return _alwaysFetchScheduleStep; }
			set	{ _alwaysFetchScheduleStep = value; }
		}

		/// <summary>Gets the LORBEFEN.CollectionClasses.ScheduleJobCollection collection the member _scheduleJob points to.</summary>
		public virtual LORBEFEN.CollectionClasses.ScheduleJobCollection ScheduleJob
		{
			get { return GetMultiScheduleJob(false); }
		}

		/// <summary>Gets / sets the lazy loading flag for ScheduleJob.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchScheduleJob
		{
			get	{ return _alwaysFetchScheduleJob; }
			set	{ _alwaysFetchScheduleJob = value; }
		}

		/// <summary>Gets the LORBEFEN.CollectionClasses.ScheduleStepCollection collection the member _scheduleStep_ points to.</summary>
		public virtual LORBEFEN.CollectionClasses.ScheduleStepCollection ScheduleStep_
		{
			get { return GetMultiScheduleStep_(false); }
		}

		/// <summary>Gets / sets the lazy loading flag for ScheduleStep_.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchScheduleStep_
		{
			get	{ return _alwaysFetchScheduleStep_; }
			set	{ _alwaysFetchScheduleStep_ = value; }
		}

		/// <summary>Gets the LORBEFEN.CollectionClasses.TaskCollection collection the member _task points to.</summary>
		public virtual LORBEFEN.CollectionClasses.TaskCollection Task
		{
			get { return GetMultiTask(false); }
		}

		/// <summary>Gets / sets the lazy loading flag for Task.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchTask
		{
			get	{ return _alwaysFetchTask; }
			set	{ _alwaysFetchTask = value; }
		}



		///<summary>Returns the hashtable with the field custom properties for this entity.</summary>
		public static System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		///<summary>Returns the hashtable with the custom properties for this entity.</summary>
		public static System.Collections.Hashtable CustomProperties
		{
			get { return _customProperties;}
		}
		
		///<summary>Returns the hashtable with the custom properties for this entity instance. Is by default the same collection as the static LORBEFEN.EntityClasses.CustomActionEntity.CustomProperties.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			// By default this returns the shared static table, so any change made through one
			// instance is seen by every instance.
			get { return CustomProperties;}
		}
		
		
		
		///<summary>Returns the hashtable with the field custom properties for this entity instance. Is by default the same collection as the static LORBEFEN.EntityClasses.CustomActionEntity.FieldsCustomProperties.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}
	}
}
