///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.DaoClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the entity 'UnionSource'.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class UnionSourceEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END
		, ISerializable
	{
		#region Class Member Declarations
		private LORBEFEN.CollectionClasses.UnionMappingCollection	_unionMapping;
		private bool	_alwaysFetchUnionMapping, _alreadyFetchedUnionMapping;
		private LORBEFEN.CollectionClasses.UnionItemCollection _unionItem;
		private bool	_alwaysFetchUnionItem, _alreadyFetchedUnionItem;
		private UnionEntity _union;
		private bool	_alwaysFetchUnion, _alreadyFetchedUnion;
        /// <summary>
        /// Static tables shared by every instance of this type. They are filled once by the static
        /// constructor.
        /// </summary>
        private static Hashtable _customProperties;
        private static Hashtable _fieldsCustomProperties;

		#endregion

		/// <summary>Event which will be raised when a field value has been changed for field: RowID.</summary>
		public event EventHandler RowIDChanged;
		/// <summary>Event which will be raised when a field value has been changed for field: UnionID.</summary>
		public event EventHandler UnionIDChanged;
		/// <summary>Event which will be raised when a field value has been changed for field: Name.</summary>
		public event EventHandler NameChanged;
		/// <summary>Event which will be raised when a field value has been changed for field: Alias.</summary>
		public event EventHandler AliasChanged;

		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalEvents
		// __LLBLGENPRO_USER_CODE_REGION_END

		static UnionSourceEntityBase()
		{
			// Runs once before the first use of the type, so CustomProperties and
			// FieldsCustomProperties are never null for callers.
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor.<br/><br/>Initializes a new instance of the <see cref="UnionSourceEntityBase"/> class.</summary>
		public UnionSourceEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.UnionSourceEntityFactory());
		}

		/// <summary>CTor. For framework usage.</summary>
		/// <remarks>Uses rowID to fetch the Entity from the persistent storage.</remarks>
		/// <param name="rowID"></param>
		public UnionSourceEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.UnionSourceValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.UnionSourceEntityFactory());
		}

		/// <summary>CTor. For framework usage.</summary>
		/// <remarks>Uses rowID to fetch the Entity from the persistent storage.</remarks>
		/// <param name="rowID"></param><param name="validator">The custom validator object for this UnionSourceEntity</param>
		public UnionSourceEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.UnionSourceValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.UnionSourceEntityFactory());
		}

		/// <summary>CTor. For framework usage.</summary>
		/// <remarks>Uses rowID to fetch the Entity from the persistent storage.</remarks>
		/// <param name="rowID"></param><param name="validator">The custom validator object for this UnionSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Factory implementation that's to be used to get IPropertyDescriptor objects by this entity. Usually the PropertyDescriptorFactory singleton instance.</param>
		/// <param name="entityFactoryToUse">The entity factory to use for this entiy</param>
		public UnionSourceEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.UnionSourceValidator validator, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>CTor. Which initializes the UnionSourceEntityBase object with empty (new) field objects.</summary>
		/// <param name="propertyDescriptorFactoryToUse">Factory implementation that's to be used to get IPropertyDescriptor objects by this entity. Usually the PropertyDescriptorFactory singleton instance.</param>
		/// <param name="entityFactoryToUse">The entity factory to use for this entiy</param>
		public UnionSourceEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
				
		/// <summary>The constructor used during deserialization of this object.</summary>
		/// <param name="info">The info object containing the serialized data.</param>
		/// <param name="context">The serialization context.</param>
		protected UnionSourceEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The keys read here must match the names written in GetObjectData exactly, or
			// GetValue throws.
			this._unionMapping = (LORBEFEN.CollectionClasses.UnionMappingCollection)info.GetValue("_unionMapping", typeof(LORBEFEN.CollectionClasses.UnionMappingCollection));
			_alwaysFetchUnionMapping = info.GetBoolean("_alwaysFetchUnionMapping");
			_alreadyFetchedUnionMapping = info.GetBoolean("_alreadyFetchedUnionMapping");
			_unionItem = (LORBEFEN.CollectionClasses.UnionItemCollection)info.GetValue("_unionItem", typeof(LORBEFEN.CollectionClasses.UnionItemCollection));
			_alwaysFetchUnionItem = info.GetBoolean("_alwaysFetchUnionItem");
			_alreadyFetchedUnionItem = info.GetBoolean("_alreadyFetchedUnionItem");
			// Event handlers are not serialized, so the AfterSave hook on the union must be
			// attached again after deserialization. Without it, FK sync after the union saves
			// would stop.
			this._union = (UnionEntity)info.GetValue("_union", typeof(UnionEntity));
			if (this._union!=null)
			{
				this._union.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchUnion = info.GetBoolean("_alwaysFetchUnion");
			_alreadyFetchedUnion = info.GetBoolean("_alreadyFetchedUnion");
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		/// <summary>Reads all related data from the XmlNode specified directly into this Entity.</summary>
		/// <param name="node"></param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// After XML load, a non-empty collection counts as fetched. An empty one is fetched
			// from the store on next access, because an empty node and an unloaded relation look
			// the same.
			_alreadyFetchedUnionMapping = (_unionMapping.Count > 0);
			_alreadyFetchedUnionItem = (_unionItem.Count > 0);
			// A union read from XML is kept and not refetched on next access.
			_alreadyFetchedUnion = (this._union != null);
		}

		/// <summary>Will save the entity and any depending objects using the passed in transaction.</summary>
		/// <param name="updateRestriction">If this parameter is true, an update of an entity which has its IsDirty property set to false, won't actual perform an update query on the persistent storage. If the parameter is false, it will.</param>
		/// <param name="recurse">When true, it will save any updated objects in the object graph which was fetch along with this entity. When false, it will only save this entity.</param>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			// rollback is true only when this call created the transaction. A caller that already
			// enlisted this entity keeps control of commit and rollback.
			bool rollback = false;
			LORBEFEN.HelperClasses.Transaction trans = null;
			// A transaction is opened only for a recursive save. A non-recursive save of a single
			// entity runs without one.
			if(recurse && !this.ParticipatesInTransaction)
			{
				trans = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				trans.Add(this);
				rollback = true;
			}
			try
			{
				bool toReturn = base.Save(updateRestriction, recurse);
				if(rollback && toReturn) trans.Commit();
				else if(rollback) trans.Rollback();
				return toReturn;
			}
			catch
			{
				// Undoes every save made in the recursive pass, then rethrows so the caller still
				// sees the failure.
				if(rollback) trans.Rollback();
				throw;
			}
			finally
			{
				// Disposes only the transaction this call opened, whether it committed or failed.
				if(rollback) trans.Dispose();
			}
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The info object to fill with the serialized data.</param>
		/// <param name="context">The serialization context.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Every key added here is read back by the deserialization constructor. Add or rename
			// them in both places together.
			info.AddValue("_unionMapping", _unionMapping);
			info.AddValue("_alwaysFetchUnionMapping", _alwaysFetchUnionMapping);
			info.AddValue("_alreadyFetchedUnionMapping", _alreadyFetchedUnionMapping);
			info.AddValue("_unionItem", _unionItem);
			info.AddValue("_alwaysFetchUnionItem", _alwaysFetchUnionItem);
			info.AddValue("_alreadyFetchedUnionItem", _alreadyFetchedUnionItem);
			info.AddValue("_union", _union);
			info.AddValue("_alwaysFetchUnion", _alwaysFetchUnion);
			info.AddValue("_alreadyFetchedUnion", _alreadyFetchedUnion);
			base.GetObjectData(info, context);
		}
		
		/// <summary>Gets the related entities of type 'UnionSourceEntity' to this entity which are not related through any dependent relationships.<br/><br/>
		/// The related entities are returned in a list, and can be empty (<em>IList.Count = 0</em>) if the related entities are not present for this
		/// entity.</summary>
		// __LLBLGENPRO_USER_CODE_REGION_START GetDependingRelatedEntities
		// __LLBLGENPRO_USER_CODE_REGION_END
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START GetDependingRelatedEntitiesCode
			// __LLBLGENPRO_USER_CODE_REGION_END
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// __LLBLGENPRO_USER_CODE_REGION_START AdditionalGetDependingRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}

		/// <summary>Gets the related entities of type 'UnionSourceEntity' to this entity which are related through depending relationships.<br/><br/>
		/// The related entities are returned in a list, and can be empty (<em>IList.Count = 0</em>) if the related entities are not present for this
		/// entity.</summary>
		// __LLBLGENPRO_USER_CODE_REGION_START GetDependentRelatedEntities
		// __LLBLGENPRO_USER_CODE_REGION_END
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// Only the union is returned here. The mapping and item collections are never listed
			// as dependent.
			if(this._union!=null)
			{
				toReturn.Add(this._union);
			}
			// __LLBLGENPRO_USER_CODE_REGION_START AdditionalGetDependentRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}

		/// <summary>Gets a list of all member-collections (1:n related entities which are contained as collections) in this object.<br/><br/>
		/// Mainly for databinding purposes.</summary>
		// __LLBLGENPRO_USER_CODE_REGION_START GetMemberEntityCollections
		// __LLBLGENPRO_USER_CODE_REGION_END
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// Only the mapping collection is listed. The UnionItem collection is not included.
			toReturn.Add(this._unionMapping);
			// __LLBLGENPRO_USER_CODE_REGION_START AdditionalGetMemberEntityCollections
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}
		
		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of field mapped onto the related entity's property.</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{

			// A fieldName other than these two is ignored silently.
			switch(fieldName)
			{
				case "Union":
					SetupSyncUnion(relatedEntity);
					break;
				case "UnionMapping":
					this._unionMapping.Add(relatedEntity);
					break;
			}
		}
		
		/// <summary> Unsets the related entity property referenced by the entity specified.</summary>
		/// <param name="relatedEntity">Entity which should be unset as a related entity.</param>
		/// <param name="fieldName">Name of field mapped onto the related entity's property.</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Called by the union itself, so the union is not signalled back.
			switch(fieldName)
			{
				case "Union":
					DesetupSyncUnion(false);
					break;
				case "UnionMapping":
					this._unionMapping.Remove(relatedEntity);
					break;
			}
		}

		/// <summary>Converts this entity to XML.</summary>
		/// <returns>XmlNode with this entity's data</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("UnionSourceEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rowID">PK value for UnionSource which data should be fetched into this UnionSource object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>
		/// Method which does a complete refetch of the data in this Entity based on the current Primary Key as specified by the 
		/// field fields defining this instance. Fields which aren't available in the fetched resultset, will be left untouched (so not reset to default) so old info is 
		/// available, but no tracking is provided if a field is available in one query and another. This method is much faster when compared to the normal Fetch method.
		/// When the entity was unable to refetch itself because the current entity was deleted in the meantime, the method will throw an ORMEntityRefetchException.
		/// </summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Refetches by the current RowID. A null RowID makes the getter throw before any query
			// runs.
			return Fetch(this.RowID);
		}

		/// <summary>Removes all relationships this entity has to other entities in the database. If this entity has to be deleted in the database due to recursive functionality in the so called
		/// RemoveDependentRelations subroutine, the relationships to other entities have to be removed, otherwise these other entities can't be deleted. Only for internal use.</summary>
		/// <returns>false if a related entity has to be saved to remove the dependency. In that case the operation should be aborted.</returns>
		public bool UnsetRelatedEntities()
		{
			// Mappings that were never fetched are loaded first. Any mapping blocks the unset
			// and leaves the union link untouched.
			if(!this.IsNew)
			{
				GetMultiUnionMapping(false);
			}
			if(this._unionMapping.Count>0)
			{
				return false;
			}
			// Passing true also tells the union to drop this entity from its side.
			DesetupSyncUnion(true);
			return true;
		}

		/// <summary>Will perform the delete of this entity in the persistent storage. Does not recurse.</summary>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction) 
		{
			// When mappings block the unset, Delete returns false without sending any
			// delete to the store.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateUnionSourceDAO().DeleteUnionSource(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				// The base delete runs only after the DAO has removed the row. A failed DAO delete
				// leaves the entity's state as it was.
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary>Returns true if the field with the index specified is NULL.</summary>
		/// <param name="fieldIndex">Index of the field to test</param>
		/// <returns>true if the field with the passed in index is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(UnionSourceFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Retrieves all related entities of type 'UnionMappingEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'UnionMappingEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.UnionMappingCollection GetMultiUnionMapping(bool forceFetch)
		{
			if( ( !_alreadyFetchedUnionMapping || forceFetch || _alwaysFetchUnionMapping) && !base.IsSerializing && !base.IsDeserializing)
			{
				// Enlists the collection in this entity's transaction so the fetch reads through
				// the same transaction. Without this, it could miss rows written but not yet
				// committed.
				if(base.ParticipatesInTransaction && !_unionMapping.ParticipatesInTransaction)
				{
					base.Transaction.Add(_unionMapping);
				}
				// Without forceFetch, clearing is suppressed, so fetched rows are merged into what
				// the collection already holds and unsaved changes survive. With forceFetch, the
				// collection is cleared first.
				_unionMapping.SuppressClearInGetMulti=!forceFetch;
				_unionMapping.GetMultiManyToOne(null, this);
				// Reset right after the fetch so other GetMulti calls on this collection clear it
				// as usual.
				_unionMapping.SuppressClearInGetMulti=false;
				_alreadyFetchedUnionMapping = true;
			}
			return _unionMapping;
		}

		/// <summary>Retrieves all related entities of type 'UnionMappingEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'UnionMappingEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.UnionMappingCollection GetMultiUnionMapping(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedUnionMapping || forceFetch || _alwaysFetchUnionMapping) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_unionMapping.ParticipatesInTransaction)
				{
					base.Transaction.Add(_unionMapping);
				}
				_unionMapping.SuppressClearInGetMulti=!forceFetch;
				_unionMapping.GetMultiManyToOne(null, this, filter);
				_unionMapping.SuppressClearInGetMulti=false;
				_alreadyFetchedUnionMapping = true;
			}
			return _unionMapping;
		}

		/// <summary>Retrieves all related entities of type 'UnionMappingEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.UnionMappingCollection GetMultiUnionMapping(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedUnionMapping || forceFetch || _alwaysFetchUnionMapping) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_unionMapping.ParticipatesInTransaction)
				{
					base.Transaction.Add(_unionMapping);
				}
				_unionMapping.SuppressClearInGetMulti=!forceFetch;
				_unionMapping.EntityFactoryToUse = entityFactoryToUse;
				_unionMapping.GetMultiManyToOne(null, this);
				_unionMapping.SuppressClearInGetMulti=false;
				_alreadyFetchedUnionMapping = true;
			}
			return _unionMapping;
		}

		/// <summary>Retrieves all related entities of type 'UnionMappingEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.UnionMappingCollection GetMultiUnionMapping(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedUnionMapping || forceFetch || _alwaysFetchUnionMapping) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_unionMapping.ParticipatesInTransaction)
				{
					base.Transaction.Add(_unionMapping);
				}
				_unionMapping.SuppressClearInGetMulti=!forceFetch;
				_unionMapping.EntityFactoryToUse = entityFactoryToUse;
				_unionMapping.GetMultiManyToOne(null, this, filter);
				_unionMapping.SuppressClearInGetMulti=false;
				_alreadyFetchedUnionMapping = true;
			}
			return _unionMapping;
		}

		/// <summary>Sets the collection parameters for the collection for 'UnionMapping'. These settings will be taken into account
		/// when the property UnionMapping is requested or GetMultiUnionMapping is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersUnionMapping(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// The settings apply to the next fetch. A maxNumberOfItemsToReturn of 0 means no
			// limit.
			_unionMapping.SortClauses=sortClauses;
			_unionMapping.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves all related entities of type 'UnionItemEntity' using a relation of type 'm:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'UnionItemEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.UnionItemCollection GetMultiUnionItem(bool forceFetch)
		{
			// Same lazy rule as UnionMapping, but the m:n fetch here is not enlisted in this
			// entity's transaction.
			if( ( !_alreadyFetchedUnionItem || forceFetch || _alwaysFetchUnionItem) && !base.IsSerializing && !base.IsDeserializing)
			{
				_unionItem.SuppressClearInGetMulti=!forceFetch;
				_unionItem.GetMultiManyToManyUsingUnionSource(this);
				_unionItem.SuppressClearInGetMulti=false;
				_alreadyFetchedUnionItem = true;
			}
			return _unionItem;
		}

		/// <summary>Retrieves all related entities of type 'UnionItemEntity' using a relation of type 'm:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToMany() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual LORBEFEN.CollectionClasses.UnionItemCollection GetMultiUnionItem(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedUnionItem || forceFetch || _alwaysFetchUnionItem) && !base.IsSerializing && !base.IsDeserializing)
			{
				_unionItem.SuppressClearInGetMulti=!forceFetch;
				_unionItem.EntityFactoryToUse = entityFactoryToUse;
				_unionItem.GetMultiManyToManyUsingUnionSource(this);
				_unionItem.SuppressClearInGetMulti=false;
				_alreadyFetchedUnionItem = true;
			}
			return _unionItem;
		}

		/// <summary>Sets the collection parameters for the collection for 'UnionItem'. These settings will be taken into account
		/// when the property UnionItem is requested or GetMultiUnionItem is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersUnionItem(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// The settings apply to the next fetch. A maxNumberOfItemsToReturn of 0 means no
			// limit.
			_unionItem.SortClauses=sortClauses;
			_unionItem.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves the related entity of type 'UnionEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'UnionEntity' which is related to this entity.</returns>
		public virtual UnionEntity GetSingleUnion()
		{
			return GetSingleUnion(false);
		}

		/// <summary>Retrieves the related entity of type 'UnionEntity', using a relation of type 'n:1'. Already fetched union entities are taken from the shared instance list.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'UnionEntity' which is related to this entity, or null if no union is set.</returns>
		public virtual UnionEntity GetSingleUnion(bool forceFetch)
		{
			// Fetches only when not yet fetched, when forced, or when AlwaysFetchUnion is set. It
			// never fetches while this entity is being serialized or deserialized, so writing or
			// reading a stream never queries the store.
			if( ( !_alreadyFetchedUnion || forceFetch || _alwaysFetchUnion) && !base.IsSerializing && !base.IsDeserializing)
			{
				// A null UnionID makes the getter throw ORMFieldIsNullException. The empty catch
				// swallows it and unionID stays 0, so a null key and a key of 0 both end in a null
				// return.
				int unionID = 0;
				try
				{
					unionID = this.UnionID;
				}
				catch
				{
				}
				// This early return leaves _alreadyFetchedUnion false, so every later access tries
				// again until UnionID holds a nonzero value.
				if(unionID == 0)
				{
					return null;
				}
				// The union is always loaded from the store first. The shared
				// UnionDAO.UnionInstances list is only checked after that, so a cache hit still
				// costs a query.
				UnionEntity newEntity = new UnionEntity();
				newEntity.FetchUsingPK(this.UnionID);
				// IndexOf compares with the entity's Equals. On a hit, the instance already in the
				// shared list is used and the one just fetched is discarded. All sources pointing
				// to that union then share one object, along with its unsaved changes.
				int cachedIndex = LORBEFEN.DaoClasses.UnionDAO.UnionInstances.IndexOf(newEntity);
				if(cachedIndex != -1)
				{
					// The cached instance is not added to this entity's transaction here, unlike
					// the new instance in the other branch.
					this.Union = LORBEFEN.DaoClasses.UnionDAO.UnionInstances[cachedIndex];
				}
				else
				{
					// The new instance is enlisted before it is linked, so its later saves run in
					// the same transaction as this entity.
					if(base.ParticipatesInTransaction)
					{
						base.Transaction.Add(newEntity);
					}
					// Assigning through the Union setter, not the field, hands the link to the
					// union's SetRelatedEntity. The instance is added to the shared list only
					// after that, so later sources find it.
					this.Union = newEntity;
					LORBEFEN.DaoClasses.UnionDAO.UnionInstances.Add(newEntity);
				}
				_alreadyFetchedUnion = true;
			}
			return _union;
		}

		/// <summary>Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the UnionIDChanged event.</summary>
		protected virtual void OnUnionIDChanged()
		{
			if(UnionIDChanged!=null)
			{
				UnionIDChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the NameChanged event.</summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged!=null)
			{
				NameChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the AliasChanged event.</summary>
		protected virtual void OnAliasChanged()
		{
			if(AliasChanged!=null)
			{
				AliasChanged(this, new EventArgs());
			}
		}

		/// <summary>Removes the sync logic for member _union</summary>
		private void DesetupSyncUnion(bool signalRelatedEntity)
		{
			if(this._union!=null)
			{
				// The handler is removed before the reference is cleared. This works because a new
				// delegate for the same method and target compares equal to the one added.
				this._union.AfterSave-=new EventHandler(OnEntityAfterSave);
				// Called with false when the union itself started the unset, so the union is not
				// asked to unset this entity a second time.
				if(signalRelatedEntity)
				{
					this._union.UnsetRelatedEntity(this, "UnionSource");
				}
				
				base.UnsetEntitySyncInformation("Union", this._union, Relations.UnionEntityUsingUnionID);
				this._union=null;
			}
		}

		/// <summary>Sets up the sync logic for member _union</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncUnion(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Detaches from the previous union first. That union loses this entity and its
			// AfterSave handler, so one source is never linked to two unions.
			DesetupSyncUnion(true);
			if(relatedEntity!=null)
			{
				this._union = (UnionEntity)relatedEntity;
				this._union.AfterSave+=new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("Union", this._union, Relations.UnionEntityUsingUnionID);
				// A union that already exists has a key, so UnionID is copied now. For a new
				// union, the copy waits until OnEntityAfterSave runs after the union's insert.
				if(!this._union.IsNew)
				{
					// the sync object already exists, so update now.
					base.SyncFKFields(Relations.UnionEntityUsingUnionID, this._union);
				}
			}
			// Marks the union as fetched only when one was set. After setting null, the next
			// access fetches again by UnionID.
			_alreadyFetchedUnion = (relatedEntity != null);
		}

		/// <summary>Checks if any of the entity collections referenced by this entity have changed, after this entity has been saved. If
		/// so, the fk field in the collection object is updated to this object's value (if this object's value is different) and the sync query is re-executed.</summary>
		/// <remarks>Has to be executed after the save of this entity</remarks>
		/// <param name="sender">Sender of the OnEntityAfterSave event.</param>
		/// <param name="eventArgs">EventArgs instance</param>
		protected virtual void OnEntityAfterSave(object sender, EventArgs eventArgs)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity entityToSync = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity)sender;
			// The sync entries are copied into a list first, so the loop works on a snapshot of
			// the values.
			ArrayList allSyncInfo = new ArrayList(base.GetEntitySyncInformation(entityToSync).Values);
			for(int i=0; i < allSyncInfo.Count; i++)
			{
				EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)allSyncInfo[i];
				// Copies the FK value from each supplying entity. For example, after a new union
				// is inserted and gets its key, UnionID here takes that key.
				base.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}

		/// <summary>Will perform the insert of the entity in the persistent storage. Does not recurse.</summary>
		protected override bool InsertEntity() 
		{
			return DAOFactory.CreateUnionSourceDAO().AddUnionSource(this.Fields, this.Transaction);
		}
		
		/// <summary>Will perform the update of the entity in the persistent storage. Does not recurse.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateUnionSourceDAO().UpdateUnionSource(this.Fields, this.Transaction);
		}

		/// <summary>	Will perform the update of the entity in the persistent storage. Does not recurse.</summary>
		/// <param name="updateRestriction">Restriction which has to be met for the update to be performed.</param>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return DAOFactory.CreateUnionSourceDAO().UpdateUnionSource(this.Fields, this.Transaction, updateRestriction);
		}
		
		/// <summary>Initializes the instance with empty values</summary>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use for this entiy</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// The member collections are created before Fields, so ReadXml and the GetMulti
			// methods can always read their Count.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionSourceEntity);
			base.IsNew=true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new LORBEFEN.ValidatorClasses.UnionSourceValidator();
			
			// __LLBLGENPRO_USER_CODE_REGION_START AfterInitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

        #region Custom Property Hashtable Setup
        /// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
        private static void SetupCustomPropertyHashtables()
        {
            _customProperties = new Hashtable();
            _fieldsCustomProperties = new Hashtable();
            Hashtable fieldHashtable = null;
            // Each field gets its own empty table, so later entries for one field do not show up
            // under another.
            fieldHashtable = new Hashtable();
            _fieldsCustomProperties.Add("RowID", fieldHashtable);

            fieldHashtable = new Hashtable();
            _fieldsCustomProperties.Add("UnionID", fieldHashtable);

            fieldHashtable = new Hashtable();
            _fieldsCustomProperties.Add("Name", fieldHashtable);

            fieldHashtable = new Hashtable();
            _fieldsCustomProperties.Add("Alias", fieldHashtable);

        }
        #endregion

		/// <summary>Initializes the instance for fetching</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The custom validator object for this UnionSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse"></param>
		/// <param name="entityFactoryToUse"></param>
		private void InitClassFetch(int rowID, LORBEFEN.ValidatorClasses.UnionSourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.UnionSourceEntity);
			// IsNew depends on whether a row was found. For a missing rowID the entity stays new
			// with empty fields, and a later save inserts.
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			
			// The validator is set after the fetch, so it takes no part in loading the row.
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
			// __LLBLGENPRO_USER_CODE_REGION_START AfterInitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes the object's member collections/references and sets all to empty value</summary>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use for this entiy</param>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			_unionMapping = new LORBEFEN.CollectionClasses.UnionMappingCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.UnionMappingEntityFactory());
			// Registers this entity as the containing entity of the collection under the name
			// UnionSource.
			_unionMapping.SetContainingEntityInfo(this, "UnionSource");
			_alwaysFetchUnionMapping = false;
			_alreadyFetchedUnionMapping = false;
			_unionItem = new LORBEFEN.CollectionClasses.UnionItemCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.UnionItemEntityFactory());
			_alwaysFetchUnionItem = false;
			_alreadyFetchedUnionItem = false;
			_union = null;
			_alwaysFetchUnion = false;
			_alreadyFetchedUnion = false;
		}

		/// <summary>Fetches the contents of this UnionSourceEntity.</summary>
		/// <param name="rowID">rowID value to search on</param>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateUnionSourceDAO().FetchUnionSource(this.Fields, this.Transaction, rowID);

			bool wasSuccesful = false;
			// Success is judged by the field state after the DAO call. A missing row leaves the
			// state not Fetched, so this returns false.
			if(this.Fields.State==SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				this.IsNew = false;
				wasSuccesful = true;
			}

			return wasSuccesful;
		}

		#region Class Property Declarations
		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static LORBEFEN.RelationClasses.UnionSourceRelations Relations
		{
			// Each access builds a new relations object.
			get	{ return new LORBEFEN.RelationClasses.UnionSourceRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type.</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of the type of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>The RowID property of the Entity UnionSource</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)UnionSourceFieldIndex.RowID);
				// A null field throws instead of returning a default. GetSingleUnion relies on
				// this for UnionID and catches it.
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				// Only entities that already exist skip setting an equal value. For example, a
				// fetched entity with UnionID 7 set to 7 returns here with no event. A new entity
				// passes every value to SetNewFieldValue.
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)UnionSourceFieldIndex.RowID);
					object newValue = value;
					if(currentValue == null && newValue == null) return;
					if(currentValue != null && newValue != null && (System.Int32)newValue == (System.Int32)currentValue) return;
				}
				// The event and DbUtils.OnChange fire only when SetNewFieldValue reports a change.
				if(base.SetNewFieldValue((int)UnionSourceFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The UnionID property of the Entity UnionSource</summary>
		public virtual System.Int32 UnionID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)UnionSourceFieldIndex.UnionID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for UnionID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)UnionSourceFieldIndex.UnionID);
					object newValue = value;
					if(currentValue == null && newValue == null) return;
					if(currentValue != null && newValue != null && (System.Int32)newValue == (System.Int32)currentValue) return;
				}
				if(base.SetNewFieldValue((int)UnionSourceFieldIndex.UnionID, value))
				{
					OnUnionIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Name property of the Entity UnionSource</summary>
		public virtual System.String Name
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)UnionSourceFieldIndex.Name);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)UnionSourceFieldIndex.Name);
					object newValue = value;
					if(currentValue == null && newValue == null) return;
					if(currentValue != null && newValue != null && (System.String)newValue == (System.String)currentValue) return;
				}
				if(base.SetNewFieldValue((int)UnionSourceFieldIndex.Name, value))
				{
					OnNameChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Alias property of the Entity UnionSource</summary>
		public virtual System.String Alias
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)UnionSourceFieldIndex.Alias);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Alias because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)UnionSourceFieldIndex.Alias);
					object newValue = value;
					if(currentValue == null && newValue == null) return;
					if(currentValue != null && newValue != null && (System.String)newValue == (System.String)currentValue) return;
				}
				if(base.SetNewFieldValue((int)UnionSourceFieldIndex.Alias, value))
				{
					OnAliasChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary>Retrieves all related entities of type 'UnionMappingEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.UnionMappingCollection UnionMapping
		{
			get	{ return GetMultiUnionMapping(false); }
		}

		/// <summary>Gets / sets the lazy loading flag for UnionMapping. When set to true, UnionMapping is always refetched from the
		/// persistent storage. When set to false, the data is only fetched the first time UnionMapping is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchUnionMapping
		{
			get	{ return _alwaysFetchUnionMapping; }
			set	{ _alwaysFetchUnionMapping = value; }
		}

		/// <summary>Retrieves all related entities of type 'UnionItemEntity' using a relation of type 'm:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.UnionItemCollection UnionItem
		{
			get { return GetMultiUnionItem(false); }
		}

		/// <summary>Gets / sets the lazy loading flag for UnionItem. When set to true, UnionItem is always refetched from the
		/// persistent storage. When set to false, the data is only fetched the first time UnionItem is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchUnionItem
		{
			get	{ return _alwaysFetchUnionItem; }
			set	{ _alwaysFetchUnionItem = value; }
		}

		/// <summary>Gets / sets related entity of type 'UnionEntity'. This property is not visible in databound grids.</summary>
		[Browsable(false)]
		public virtual UnionEntity Union
		{
			// Reading Union may trigger the lazy fetch in GetSingleUnion, including a store query.
			get	{ return GetSingleUnion(false); }
			set
			{
				// During deserialization the reference is wired directly, without calling into the
				// union.
				if(base.IsDeserializing)
				{
					SetupSyncUnion(value);
				}
				else
				{
					// Setting null when no union is loaded does nothing.
					if(value==null)
					{
						if(_union != null)
						{
							_union.UnsetRelatedEntity(this, "UnionSource");
						}
					}
					else
					{
						((IEntity)value).SetRelatedEntity(this, "UnionSource");
					}
				}
			}
		}

		/// <summary>Gets / sets the lazy loading flag for Union. When set to true, Union is always refetched from the
		/// persistent storage. When set to false, the data is only fetched the first time Union is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchUnion
		{
			get	{ return _alwaysFetchUnion; }
			set	{ _alwaysFetchUnion = value; }
		}
		#endregion


		#region Custom Entity Code

		#endregion
		

		#region Included Code

		#endregion
	}
}
