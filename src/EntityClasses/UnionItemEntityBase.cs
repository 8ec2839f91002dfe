using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.RelationClasses;

namespace LORBEFEN.EntityClasses
{
///<summary>
/// Entity base class which represents the entity 'UnionItem'. Supports serialization of derived classes.
/// </summary>
[Serializable()]
public abstract class UnionItemEntityBase : EntityBase, ISerializable
{
	#region Class Member Declarations
		private UnionMappingCollection	_unionMapping;
		private bool	_alwaysFetchUnionMapping, _alreadyFetchedUnionMapping;
		private UnionSourceCollection	_unionSource;
		private bool	_alwaysFetchUnionSource, _alreadyFetchedUnionSource;
		private UnionEntity _union;
		private bool	_alwaysFetchUnion, _alreadyFetchedUnion;
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;
	#endregion
		
		/// <summary>Raised when the value of the field RowID changed. </summary>
		public event EventHandler RowIDChanged;
		
		/// <summary>Raised when the value of the field UnionID changed. </summary>
		public event EventHandler UnionIDChanged;
		
		/// <summary>Raised when the value of the field Name changed. </summary>
		public event EventHandler NameChanged;
		
		/// <summary>Raised when the value of the field Order changed. </summary>
		public event EventHandler OrderChanged;
		
		/// <summary>Raised when the value of the field DefaultValue changed. </summary>
		public event EventHandler DefaultValueChanged;



	/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
	static UnionItemEntityBase()
	{
		SetupCustomPropertyHashtables();
	}

	/// <summary> CTor</summary>
	public UnionItemEntityBase():base()
	{
		InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.UnionItemEntityFactory());
	}
	
	/// <summary> CTor</summary>
	/// <remarks>The entity fields which are passed to this CTor have two main purposes:<br/>
	/// 1) Field values which are part of the PK of the Entity are used to load the entity from the persistent storage. <br/>
	/// 2) Field values which aren't part of the PK of the Entity are used to initialize fields in memory so that when the entity is 
	/// saved, it will store the values. The client passed fields will be removed if the field is mapped onto a RowVersion field. The 
	/// new value will then be read from the persistent storage during a re-fetch. <br/>
	/// When an entity is saved, a so called ConcurrencyPredicate (ORMQuery.cs) is created which is used to check the data in the 
	/// persistent storage on concurrency violations (if applicable), using the fields marked as 'for concurrency checking'. If such a 
	/// field isn't passed in this constructor, those fields aren't checked during a save action.</remarks>
	/// <param name="rowID">FieldValue for field RowID. This value is part of the PK and will be used to fetch an entity from the persistent storage.</param>
	public UnionItemEntityBase(System.Int32 rowID)
		: this(rowID, new LORBEFEN.ValidatorClasses.UnionItemValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.UnionItemEntityFactory())
	{
	}

	/// <summary> CTor</summary>
	/// <remarks>The entity fields which are passed to this CTor have two main purposes:<br/>
	/// 1) Field values which are part of the PK of the Entity are used to load the entity from the persistent storage. <br/>
	/// 2) Field values which aren't part of the PK of the Entity are used to initialize fields in memory so that when the entity is 
	/// saved, it will store the values. The client passed fields will be removed if the field is mapped onto a RowVersion field. The 
	/// new value will then be read from the persistent storage during a re-fetch. <br/>
	/// When an entity is saved, a so called ConcurrencyPredicate (ORMQuery.cs) is created which is used to check the data in the 
	/// persistent storage on concurrency violations (if applicable), using the fields marked as 'for concurrency checking'. If such a 
	/// field isn't passed in this constructor, those fields aren't checked during a save action.</remarks>
	/// <param name="rowID">FieldValue for field RowID. This value is part of the PK and will be used to fetch an entity from the persistent storage.</param>
	/// <param name="validator">The custom validator object for this UnionItemEntity</param>
	public UnionItemEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.UnionItemValidator validator)
		: this(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.UnionItemEntityFactory())
	{
	}

	/// <summary> CTor</summary>
	/// <remarks>The entity fields which are passed to this CTor have two main purposes:<br/>
	/// 1) Field values which are part of the PK of the Entity are used to load the entity from the persistent storage. <br/>
	/// 2) Field values which aren't part of the PK of the Entity are used to initialize fields in memory so that when the entity is 
	/// saved, it will store the values. The client passed fields will be removed if the field is mapped onto a RowVersion field. The 
	/// new value will then be read from the persistent storage during a re-fetch. <br/>
	/// When an entity is saved, a so called ConcurrencyPredicate (ORMQuery.cs) is created which is used to check the data in the 
	/// persistent storage on concurrency violations (if applicable), using the fields marked as 'for concurrency checking'. If such a 
	/// field isn't passed in this constructor, those fields aren't checked during a save action.</remarks>
	/// <param name="rowID">FieldValue for field RowID. This value is part of the PK and will be used to fetch an entity from the persistent storage.</param>
	/// <param name="validator">The custom validator object for this UnionItemEntity</param>
	/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory object to use instead of the default one</param>
	/// <param name="entityFactoryToUse">Entity factory to use instead of the default one</param>
	public UnionItemEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.UnionItemValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
	{
		InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
	}

	/// <summary> Empty CTor. Completely empty entity, without any initialization to database defaults.</summary>
	/// <param name="propertyDescriptorFactoryToUse">propertyDescriptorFactoryToUse</param>
	/// <param name="entityFactoryToUse">entityFactoryToUse</param>
	public UnionItemEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
	{
		InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
	}
	
	
	/// <summary> CTor for deserialization</summary>
	/// <param name="info">Serialization info</param>
	/// <param name="context">The serialization context to use for deserialization</param>
	protected UnionItemEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
	{
		_unionMapping = (UnionMappingCollection)info.GetValue("_unionMapping", typeof(UnionMappingCollection));

		_alwaysFetchUnionMapping = info.GetBoolean("_alwaysFetchUnionMapping");
		_alreadyFetchedUnionMapping = info.GetBoolean("_alreadyFetchedUnionMapping");

		_unionSource = (UnionSourceCollection)info.GetValue("_unionSource", typeof(UnionSourceCollection));

		_alwaysFetchUnionSource = info.GetBoolean("_alwaysFetchUnionSource");
		_alreadyFetchedUnionSource = info.GetBoolean("_alreadyFetchedUnionSource");
		_union = (UnionEntity)info.GetValue("_union", typeof(UnionEntity));
		if(_union!=null)
		{
			_union.AfterSave += new EventHandler(OnEntityAfterSave);
		}

		_alwaysFetchUnion = info.GetBoolean("_alwaysFetchUnion");
		_alreadyFetchedUnion = info.GetBoolean("_alreadyFetchedUnion");


	}

				
	/// <summary>Reads all related data from the XmlNode specified. Used by XmlHelper class.</summary>
	public override void ReadXml(System.Xml.XmlNode node)
	{
		base.ReadXml(node);
		_alreadyFetchedUnionMapping = (_unionMapping.Count > 0);
		_alreadyFetchedUnionSource = (_unionSource.Count > 0);
		_alreadyFetchedUnion = (_union != null);
	}

	/// <summary>Saves the entity to the persistent storage</summary>
	/// <param name="updateRestriction">filter for the update operation</param>
	/// <param name="recurse">if true, will also save any dependent related entities in a recursive further</param>
	/// <returns>true if save succeeded, otherwise false</returns>
	public override bool Save(IPredicate updateRestriction, bool recurse)
	{
		bool startedTransaction = false;
		Transaction saveTransaction = null;
		if(recurse && !this.ParticipatesInTransaction)
		{
			saveTransaction = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
			saveTransaction.Add(this);
			startedTransaction = true;
		}

		try
		{
			bool toReturn = base.Save(updateRestriction, recurse);
			if(startedTransaction)
			{
				if(toReturn)
				{
					saveTransaction.Commit();
				}
				else
				{
					saveTransaction.Rollback();
				}
			}
			return toReturn;
		}
		catch
		{
			if(startedTransaction)
			{
				saveTransaction.Rollback();
			}
			throw;
		}
		finally
		{
			if(startedTransaction)
			{
				saveTransaction.Dispose();
			}
		}
	}
	
	/// <summary>Serializes this entity using the .NET framework Serializer</summary>
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		info.AddValue("_unionMapping", _unionMapping);
		info.AddValue("_alwaysFetchUnionMapping", _alwaysFetchUnionMapping);
		info.AddValue("_alreadyFetchedUnionMapping", _alreadyFetchedUnionMapping);

		info.AddValue("_unionSource", _unionSource);
		info.AddValue("_alwaysFetchUnionSource", _alwaysFetchUnionSource);
		info.AddValue("_alreadyFetchedUnionSource", _alreadyFetchedUnionSource);
		info.AddValue("_union", _union);
		info.AddValue("_alwaysFetchUnion", _alwaysFetchUnion);
		info.AddValue("_alreadyFetchedUnion", _alreadyFetchedUnion);

		base.GetObjectData(info, context);
	}


	/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
	/// <remarks>Used by prefetch path logic.</remarks>
	/// <param name="fieldName">Name of the property.</param>
	/// <param name="relatedEntity">Entity to set as a related entity.</param>
	public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
	{
		switch(fieldName)
		{
			case "Union":
				this.SetupSyncUnion(relatedEntity);
				break;
			case "UnionMapping":
				_unionMapping.Add(relatedEntity);
				break;
			default:
				break;
		}
	}
	
			
	/// <summary>Unsets the related entity property to the entity specified.</summary>
	/// <remarks>If the property is a collection, it will remove the entity specified from that collection</remarks>
	/// <param name="relatedEntity">Entity to unset as a related entity.</param>
	/// <param name="fieldName">Name of the property.</param>
	public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
	{
		switch(fieldName)
		{
			case "Union":
				this.DesetupSyncUnion(false);
				break;
			case "UnionMapping":
				_unionMapping.Remove(relatedEntity);
				break;
			default:
				break;
		}

	}
	
	/// <summary>Gets a list of all entities which depend on this entity (that is, entities with required relations to this entity) </summary>
	/// <returns>ArrayList with referencing entities.</returns>
	public override System.Collections.ArrayList GetDependingRelatedEntities() 
	{
		System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
		return toReturn;
	}

	/// <summary>Gets a list of all RelatedEntitiesReferenced entities, that is the related entities which are
	/// referenced by this entity.</summary>
	/// <returns>ArrayList with referenced entities.</returns>
	public override System.Collections.ArrayList GetDependentRelatedEntities()
	{
		System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
		if(_union!=null)
		{
			toReturn.Add(_union);
		}
		return toReturn;
	}

	/// <summary>Gets a list of all member entities, that is the related entities stored in the member collections, which are
	/// related to this entity.</summary>
	/// <returns>ArrayList with member entities.</returns>
	public override System.Collections.ArrayList GetMemberEntityCollections()
	{
		System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
		toReturn.Add(_unionMapping);
		return toReturn;
	}

#if !CF	
	/// <summary> Obsolete method, use WriteXml() instead.</summary>
	[Obsolete("ToXml is obsolete. use WriteXml instead.")]
	public override System.Xml.XmlNode ToXml()
	{
		return ToXml("UnionItemEntity");
	}
#endif
	

	/// <summary> Gets a hashcode for this instance, which is the base' hashcode.</summary>
	public override int GetHashCode()
	{
		return base.GetHashCode();
	}


	/// <summary> Will fetch the entity using the Primary Key value specified.</summary>
	/// <remarks> 
	/// Only usable on entities stored in tables with a single field primary key.
	/// </remarks>
	/// <param name="rowID"> PK value for UnionItem which data should be fetched into this UnionItemEntity object</param>
	public bool FetchUsingPK(System.Int32 rowID) 
	{
		return Fetch(rowID);
	}

	/// <summary> Will (re)fetch the data from the persistent storage using the stored PK value(s). Any
	/// currently loaded data in the entity, including related entities, is discarded and replaced with newly
	/// fetched data. The state of the entity after a successful call to this method will be the same as after 
	/// a call to a succesful FetchUsingXX method, it is loaded and not new. </summary>
	/// <returns> True if the refetch was successful, false if the entity was deleted in the mean time.</returns>
	public override bool Refetch()
	{
		return Fetch(this.RowID);
	}

	/// <summary>
	/// This method is used to unset entity refererences from the other side of all one-to-one and m:1 relations. It will unset references by calling the accompanied setter with null. 
	/// </summary>
	public bool UnsetRelatedEntities()
	{
		if(!this.IsNew)
		{
			GetMultiUnionMapping(false);
		}
		if(_unionMapping.Count > 0)
		{
			return false;
		}

		this.DesetupSyncUnion(true);
		return true;
	}
	
	/// <summary>
	/// Executes the deletion of this entity specified by a filter object.
	/// </summary>
	/// <returns>true if deletion succeeded, false otherwise</returns>
	/// <param name="deleteRestriction">Predicate to apply to delete action of this UnionItem</param>
	public override bool Delete(IPredicate deleteRestriction)
	{
		bool success = this.UnsetRelatedEntities() && DAOFactory.CreateUnionItemDAO().DeleteUnionItem(this.Fields, this.Transaction, deleteRestriction);
		if(success)
		{
			base.Delete(deleteRestriction);
		}
		return success;
	}


	/// <summary>Determines whether the field on the specified index is null. If a field value is null,
	/// it could have different reasons. It's also possible the field wasn't read when the entity was fetched.</summary>
	/// <returns>true if the field value is null, false otherwise.</returns>
	public bool TestOriginalFieldValueForNull(UnionItemFieldIndex fieldIndex)
	{
		return this.Fields[(int)fieldIndex].IsNull;
	}

	/// <summary> Retrieves all related entities of type 'UnionMappingEntity' using a relation of type '1:n'.</summary>
	/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
	/// <returns>Filled collection with all related entities of type 'UnionMappingEntity'</returns>
	public virtual UnionMappingCollection GetMultiUnionMapping(bool forceFetch)
	{
		if(!_alreadyFetchedUnionMapping || forceFetch || _alwaysFetchUnionMapping)
		{
			if(!this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_unionMapping.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionMapping);
				}
				_unionMapping.SuppressClearInGetMulti = !forceFetch;
				_unionMapping.GetMultiManyToOne(this, null);
				_unionMapping.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionMapping = true;
			}
		}
		return _unionMapping;
	}

	/// <summary> Retrieves all related entities of type 'UnionMappingEntity' using a relation of type '1:n'.</summary>
	/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
	/// <param name="filter">Extra filter to limit the resultset.</param>
	/// <returns>Filled collection with all related entities of type 'UnionMappingEntity'</returns>
	public virtual UnionMappingCollection GetMultiUnionMapping(bool forceFetch, IPredicateExpression filter)
	{
		if(!_alreadyFetchedUnionMapping || forceFetch || _alwaysFetchUnionMapping)
		{
			if(!this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_unionMapping.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionMapping);
				}
				_unionMapping.SuppressClearInGetMulti = !forceFetch;
				_unionMapping.GetMultiManyToOne(this, null, filter);
				_unionMapping.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionMapping = true;
			}
		}
		return _unionMapping;
	}

	/// <summary> Retrieves all related entities of type 'UnionMappingEntity' using a relation of type '1:n'.</summary>
	/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
	/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
	/// <returns>Filled collection with all related entities of type 'UnionMappingEntity'</returns>
	public virtual UnionMappingCollection GetMultiUnionMapping(bool forceFetch, IEntityFactory entityFactoryToUse)
	{
		if(!_alreadyFetchedUnionMapping || forceFetch || _alwaysFetchUnionMapping)
		{
			if(!this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_unionMapping.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionMapping);
				}
				_unionMapping.SuppressClearInGetMulti = !forceFetch;
				_unionMapping.EntityFactoryToUse = entityFactoryToUse;
				_unionMapping.GetMultiManyToOne(this, null);
				_unionMapping.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionMapping = true;
			}
		}
		return _unionMapping;
	}

	/// <summary> Retrieves all related entities of type 'UnionMappingEntity' using a relation of type '1:n'.</summary>
	/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
	/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
	/// <param name="filter">Extra filter to limit the resultset.</param>
	/// <returns>Filled collection with all related entities of type 'UnionMappingEntity'</returns>
	public virtual UnionMappingCollection GetMultiUnionMapping(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
	{
		if(!_alreadyFetchedUnionMapping || forceFetch || _alwaysFetchUnionMapping)
		{
			if(!this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_unionMapping.ParticipatesInTransaction)
				{
					this.Transaction.Add(_unionMapping);
				}
				_unionMapping.SuppressClearInGetMulti = !forceFetch;
				_unionMapping.EntityFactoryToUse = entityFactoryToUse;
				_unionMapping.GetMultiManyToOne(this, null, filter);
				_unionMapping.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionMapping = true;
			}
		}
		return _unionMapping;
	}

	/// <summary> Sets the collection parameters for the collection for 'UnionMapping'.</summary>
	/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. When set to 0, this parameter is ignored</param>
	/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
	public virtual void SetCollectionParametersUnionMapping(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
	{
		_unionMapping.SortClauses = sortClauses;
		_unionMapping.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
	}

	/// <summary> Retrieves all related entities of type 'UnionSourceEntity' using a relation of type 'm:n'.</summary>
	/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
	/// <returns>Filled collection with all related entities of type 'UnionSourceEntity'</returns>
	public virtual UnionSourceCollection GetMultiUnionSource(bool forceFetch)
	{
		if(!_alreadyFetchedUnionSource || forceFetch || _alwaysFetchUnionSource)
		{
			if(!this.IsSerializing && !this.IsDeserializing)
			{
				_unionSource.SuppressClearInGetMulti = !forceFetch;
				_unionSource.GetMultiManyToManyUsingUnionItem(this);
				_unionSource.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionSource = true;
			}
		}
		return _unionSource;
	}

	/// <summary> Retrieves all related entities of type 'UnionSourceEntity' using a relation of type 'm:n'.</summary>
	/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
	/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToMany() routine.</param>
	/// <returns>Filled collection with all related entities of type 'UnionSourceEntity'</returns>
	public virtual UnionSourceCollection GetMultiUnionSource(bool forceFetch, IEntityFactory entityFactoryToUse)
	{
		if(!_alreadyFetchedUnionSource || forceFetch || _alwaysFetchUnionSource)
		{
			if(!this.IsSerializing && !this.IsDeserializing)
			{
				_unionSource.SuppressClearInGetMulti = !forceFetch;
				_unionSource.EntityFactoryToUse = entityFactoryToUse;
				_unionSource.GetMultiManyToManyUsingUnionItem(this);
				_unionSource.SuppressClearInGetMulti = false;
				_alreadyFetchedUnionSource = true;
			}
		}
		return _unionSource;
	}

	/// <summary> Sets the collection parameters for the collection for 'UnionSource'.</summary>
	/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. When set to 0, this parameter is ignored</param>
	/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
	public virtual void SetCollectionParametersUnionSource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
	{
		_unionSource.SortClauses = sortClauses;
		_unionSource.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
	}

	/// <summary> Retrieves the related entity of type 'UnionEntity', using a relation of type 'n:1'</summary>
	/// <returns>A fetched entity of type 'UnionEntity' which is related to this entity.</returns>
	public virtual UnionEntity GetSingleUnion()
	{
		return GetSingleUnion(false);
	}

	/// <summary> Retrieves the related entity of type 'UnionEntity', using a relation of type 'n:1'</summary>
	/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
	/// <returns>A fetched entity of type 'UnionEntity' which is related to this entity.</returns>
	public virtual UnionEntity GetSingleUnion(bool forceFetch)
	{
		if(!_alreadyFetchedUnion || forceFetch || _alwaysFetchUnion)
		{
			if(!this.IsSerializing && !this.IsDeserializing)
			{
				int unionID = 0;
				try
				{
					unionID = this.UnionID;
				}
				catch
				{
				}
				if(unionID == 0)
				{
					return null;
				}

				UnionEntity newEntity = new UnionEntity();
				newEntity.FetchUsingPK(this.UnionID);
				int index = UnionDAO.UnionInstances.IndexOf(newEntity);
				if(index != -1)
				{
					this.Union = UnionDAO.UnionInstances[index];
				}
				else
				{
					if(this.ParticipatesInTransaction)
					{
						this.Transaction.Add(newEntity);
					}
					this.Union = newEntity;
					UnionDAO.UnionInstances.Add(newEntity);
				}
				_alreadyFetchedUnion = true;
			}
		}
		return _union;
	}

	/// <summary> Method which will raise the event 'RowIDChanged' </summary>
	protected virtual void OnRowIDChanged()
	{
		if(RowIDChanged != null)
		{
			RowIDChanged(this, new EventArgs());
		}
	}

	/// <summary> Method which will raise the event 'UnionIDChanged' </summary>
	protected virtual void OnUnionIDChanged()
	{
		if(UnionIDChanged != null)
		{
			UnionIDChanged(this, new EventArgs());
		}
	}

	/// <summary> Method which will raise the event 'NameChanged' </summary>
	protected virtual void OnNameChanged()
	{
		if(NameChanged != null)
		{
			NameChanged(this, new EventArgs());
		}
	}

	/// <summary> Method which will raise the event 'OrderChanged' </summary>
	protected virtual void OnOrderChanged()
	{
		if(OrderChanged != null)
		{
			OrderChanged(this, new EventArgs());
		}
	}

	/// <summary> Method which will raise the event 'DefaultValueChanged' </summary>
	protected virtual void OnDefaultValueChanged()
	{
		if(DefaultValueChanged != null)
		{
			DefaultValueChanged(this, new EventArgs());
		}
	}

	/// <summary>Handles the AfterSave event of a related entity by syncing the FK fields with the saved entity.</summary>
	/// <param name="sender">The related entity which was saved</param>
	/// <param name="e">The event arguments</param>
	protected virtual void OnEntityAfterSave(object sender, EventArgs e)
	{
		IEntity savedEntity = (IEntity)sender;
		ArrayList syncInfos = new ArrayList(base.GetEntitySyncInformation(savedEntity).Values);
		for(int i = 0; i < syncInfos.Count; i++)
		{
			EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)syncInfos[i];
			base.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
		}
	}

	/// <summary>Performs the insert action of a new Entity to the persistent storage</summary>
	/// <returns> True if Insert succeeded, false otherwise.</returns>
	protected override bool InsertEntity()
	{
		return DAOFactory.CreateUnionItemDAO().AddUnionItem(this.Fields, this.Transaction);
	}

	/// <summary>Performs the update action of an existing Entity to the persistent storage</summary>
	/// <returns> True if Update succeeded, false otherwise.</returns>
	protected override bool UpdateEntity()
	{
		return DAOFactory.CreateUnionItemDAO().UpdateUnionItem(this.Fields, this.Transaction);
	}

	/// <summary> Updates the entity in the persistent storage</summary>
	/// <returns> True if the update action succeeed, false otherwise.</returns>
	/// <param name="updateRestriction">Predicate to apply to update action of this UnionItem</param>
	protected override bool UpdateEntity(IPredicate updateRestriction)
	{
		return DAOFactory.CreateUnionItemDAO().UpdateUnionItem(this.Fields, this.Transaction, updateRestriction);
	}

	/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
	/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory object to use instead of the default one</param>
	/// <param name="entityFactoryToUse">Entity factory to use instead of the default one</param>
	private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
	{
		InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
		this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);
		this.IsNew=true;
		this.EntityFactoryToUse = entityFactoryToUse;
		this.Validator = new LORBEFEN.ValidatorClasses.UnionItemValidator();
	}

	#region Custom Property Hashtable Setup
	/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
	private static void SetupCustomPropertyHashtables()
	{
		_customProperties = new Hashtable();
		_fieldsCustomProperties = new Hashtable();

		Hashtable fieldHashtable;
		fieldHashtable = new Hashtable();
		_fieldsCustomProperties.Add("RowID", fieldHashtable);
		fieldHashtable = new Hashtable();
		_fieldsCustomProperties.Add("UnionID", fieldHashtable);
		fieldHashtable = new Hashtable();
		_fieldsCustomProperties.Add("Name", fieldHashtable);
		fieldHashtable = new Hashtable();
		_fieldsCustomProperties.Add("Order", fieldHashtable);
		fieldHashtable = new Hashtable();
		_fieldsCustomProperties.Add("DefaultValue", fieldHashtable);
	}
	#endregion

	/// <summary>Initializes the class for loading an existing entity from the database. Uses the passed in fields and prefetchPath to load the entity, and uses the passed in validator and propertyDescriptorFactory.</summary>
	/// <param name="rowID">PK value for UnionItem which data should be fetched into this UnionItem object</param>
	/// <param name="validator">The custom validator object for this UnionItemEntity</param>
	/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory object to use instead of the default one</param>
	/// <param name="entityFactoryToUse">Entity factory to use instead of the default one</param>
	private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.UnionItemValidator validator, IPropertyDescriptorFactory	propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
	{
		InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
		this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionItemEntity);
		bool wasSuccesful = Fetch(rowID);
		this.IsNew=!wasSuccesful;
		this.Validator = validator;
		this.EntityFactoryToUse = entityFactoryToUse;
	}

	/// <summary>Initializes the members, after actual loading of data into the members, mainly initializing the collections and related entities</summary>
	/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory object to use instead of the default one</param>
	/// <param name="entityFactoryToUse">Entity factory to use instead of the default one</param>
	private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
	{
		// Collections 
		_unionMapping = new UnionMappingCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.UnionMappingEntityFactory());
		_unionMapping.SetContainingEntityInfo(this, "UnionItem");
		_alwaysFetchUnionMapping = false;
		_alreadyFetchedUnionMapping = false;

		_unionSource = new UnionSourceCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.UnionSourceEntityFactory());
		_alwaysFetchUnionSource = false;
		_alreadyFetchedUnionSource = false;

		// Related entities, referenced 
		_union = null;
		_alwaysFetchUnion = false;
		_alreadyFetchedUnion = false;
	}

	/// <summary>Removes the sync logic for member _union</summary>
	/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
	private void DesetupSyncUnion(bool signalRelatedEntity)
	{
		if(_union!=null)
		{
			_union.AfterSave -= new EventHandler(OnEntityAfterSave);
			if(signalRelatedEntity)
			{
				_union.UnsetRelatedEntity(this, "UnionItem");
			}
			base.UnsetEntitySyncInformation("Union", _union, Relations.UnionEntityUsingUnionID);
			_union = null;
		}
	}

	/// <summary>Sets the sync logic for member _union</summary>
	/// <param name="relatedEntity">Instance to set as the related entity of type entityBase</param>
	private void SetupSyncUnion(IEntity relatedEntity)
	{
		DesetupSyncUnion(true);
		
		if(relatedEntity!=null)
		{
			_union = (UnionEntity)relatedEntity;
			_union.AfterSave += new EventHandler(OnEntityAfterSave);
			base.SetEntitySyncInformation("Union", _union, Relations.UnionEntityUsingUnionID);
			if(!_union.IsNew)
			{
				base.SyncFKFields(Relations.UnionEntityUsingUnionID, _union);
			}
		}
		_alreadyFetchedUnion = (relatedEntity!=null);
	}

	/// <summary> Fetches the entity from the persistent storage using the PK value specified.</summary>
	/// <param name="rowID">PK value for UnionItem which data should be fetched into this UnionItem object</param>
	/// <returns>True if succeeded, false otherwise.</returns>
	private bool Fetch(System.Int32 rowID)
	{
		DAOFactory.CreateUnionItemDAO().FetchUnionItem(this.Fields, this.Transaction, rowID);
		bool fetchResult = false;
		if(this.Fields.State == EntityState.Fetched)
		{
			this.IsNew = false;
			fetchResult = true;
		}
		return fetchResult;
	}

	#region Class Property Declarations
	/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
	public static UnionItemRelations Relations
	{
		get { return new UnionItemRelations(); }
	}

	/// <summary> The custom properties for this entity type.</summary>
	public static Hashtable CustomProperties
	{
		get { return _customProperties; }
	}

	/// <summary> The custom properties for the type of this entity instance.</summary>
	[Browsable(false)]
	public virtual Hashtable CustomPropertiesOfType
	{
		get { return CustomProperties; }
	}

	/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
	public static Hashtable FieldsCustomProperties
	{
		get { return _fieldsCustomProperties; }
	}

	/// <summary> The custom properties for the fields of the type of this entity instance. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
	[Browsable(false)]
	public virtual Hashtable FieldsCustomPropertiesOfType
	{
		get { return FieldsCustomProperties; }
	}

	/// <summary> The RowID property of the Entity UnionItem</summary>
	/// <exception cref="ORMFieldIsNullException">When the field is NULL</exception>
	public virtual System.Int32 RowID
	{
		get
		{
			object valueToReturn = base.GetCurrentFieldValue(0);
			if(valueToReturn == null)
			{
				throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
			}
			return (System.Int32)valueToReturn;
		}
		set
		{
			if(!this.IsNew && object.Equals(base.GetCurrentFieldValue(0), value))
			{
				return;
			}
			if(base.SetNewFieldValue(0, value))
			{
				OnRowIDChanged();
				DbUtils.OnChange();
			}
		}
	}

	/// <summary> The UnionID property of the Entity UnionItem</summary>
	/// <exception cref="ORMFieldIsNullException">When the field is NULL</exception>
	public virtual System.Int32 UnionID
	{
		get
		{
			object valueToReturn = base.GetCurrentFieldValue(1);
			if(valueToReturn == null)
			{
				throw new ORMFieldIsNullException("Cannot get the value for UnionID because it is set to NULL.");
			}
			return (System.Int32)valueToReturn;
		}
		set
		{
			if(!this.IsNew && object.Equals(base.GetCurrentFieldValue(1), value))
			{
				return;
			}
			if(base.SetNewFieldValue(1, value))
			{
				OnUnionIDChanged();
				DbUtils.OnChange();
			}
		}
	}

	/// <summary> The Name property of the Entity UnionItem</summary>
	/// <exception cref="ORMFieldIsNullException">When the field is NULL</exception>
	public virtual System.String Name
	{
		get
		{
			object valueToReturn = base.GetCurrentFieldValue(2);
			if(valueToReturn == null)
			{
				throw new ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
			}
			return (System.String)valueToReturn;
		}
		set
		{
			if(!this.IsNew && object.Equals(base.GetCurrentFieldValue(2), value))
			{
				return;
			}
			if(base.SetNewFieldValue(2, value))
			{
				OnNameChanged();
				DbUtils.OnChange();
			}
		}
	}

	/// <summary> The Order property of the Entity UnionItem</summary>
	/// <exception cref="ORMFieldIsNullException">When the field is NULL</exception>
	public virtual System.Int32 Order
	{
		get
		{
			object valueToReturn = base.GetCurrentFieldValue(3);
			if(valueToReturn == null)
			{
				throw new ORMFieldIsNullException("Cannot get the value for Order because it is set to NULL.");
			}
			return (System.Int32)valueToReturn;
		}
		set
		{
			if(!this.IsNew && object.Equals(base.GetCurrentFieldValue(3), value))
			{
				return;
			}
			if(base.SetNewFieldValue(3, value))
			{
				OnOrderChanged();
				DbUtils.OnChange();
			}
		}
	}

	/// <summary> The DefaultValue property of the Entity UnionItem</summary>
	/// <exception cref="ORMFieldIsNullException">When the field is NULL</exception>
	public virtual System.String DefaultValue
	{
		get
		{
			object valueToReturn = base.GetCurrentFieldValue(4);
			if(valueToReturn == null)
			{
				throw new ORMFieldIsNullException("Cannot get the value for DefaultValue because it is set to NULL.");
			}
			return (System.String)valueToReturn;
		}
		set
		{
			if(!this.IsNew && object.Equals(base.GetCurrentFieldValue(4), value))
			{
				return;
			}
			if(base.SetNewFieldValue(4, value))
			{
				OnDefaultValueChanged();
				DbUtils.OnChange();
			}
		}
	}

	/// <summary> Retrieves all related entities of type 'UnionMappingEntity' using a relation of type '1:n'.</summary>
	public virtual UnionMappingCollection UnionMapping
	{
		get { return GetMultiUnionMapping(false); }
	}

	/// <summary> Gets / sets the lazy loading flag for UnionMapping. When set to true, UnionMapping is always refetched from the 
	/// persistent storage. When set to false, the data is only fetched the first time UnionMapping is accessed.</summary>
	[Browsable(false)]
	public bool AlwaysFetchUnionMapping
	{
		get { return _alwaysFetchUnionMapping; }
		set { _alwaysFetchUnionMapping = value; }
	}

	/// <summary> Retrieves all related entities of type 'UnionSourceEntity' using a relation of type 'm:n'.</summary>
	public virtual UnionSourceCollection UnionSource
	{
		get { return GetMultiUnionSource(false); }
	}

	/// <summary> Gets / sets the lazy loading flag for UnionSource. When set to true, UnionSource is always refetched from the 
	/// persistent storage. When set to false, the data is only fetched the first time UnionSource is accessed.</summary>
	[Browsable(false)]
	public bool AlwaysFetchUnionSource
	{
		get { return _alwaysFetchUnionSource; }
		set { _alwaysFetchUnionSource = value; }
	}

	/// <summary> Gets / sets related entity of type 'UnionEntity'. Setting this property to a new object will make the load-on-demand feature 
	/// to stop fetching data from the persistent storage when this property is accessed.</summary>
	[Browsable(false)]
	public virtual UnionEntity Union
	{
		get { return GetSingleUnion(false); }
		set
		{
			if(this.IsDeserializing)
			{
				SetupSyncUnion(value);
				return;
			}
			if(value == null)
			{
				if(_union != null)
				{
					_union.UnsetRelatedEntity(this, "UnionItem");
				}
			}
			else
			{
				((IEntity)value).SetRelatedEntity(this, "UnionItem");
			}
		}
	}

	/// <summary> Gets / sets the lazy loading flag for Union. When set to true, Union is always refetched from the 
	/// persistent storage. When set to false, the data is only fetched the first time Union is accessed.</summary>
	[Browsable(false)]
	public bool AlwaysFetchUnion
	{
		get { return _alwaysFetchUnion; }
		set { _alwaysFetchUnion = value; }
	}
	#endregion
}
}
