///////////////////////////////////////////////////////////////
// This is generated code.
//////////////////////////////////////////////////////////////
using System;
using System.Xml;
using System.Data;
using System.Collections;
using System.Runtime.Serialization;
#if !CF
using System.ComponentModel;
#endif

using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN.CollectionClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the entity 'SourceSource'.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class SourceSourceEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private global::LORBEFEN.CollectionClasses.SourceRelationCollection	_relationItems;
		private bool	_alwaysFetchRelationItems, _alreadyFetchedRelationItems;
		private global::LORBEFEN.CollectionClasses.SourceItemCollection	_sourceItemsAsParent;
		private bool	_alwaysFetchSourceItemsAsParent, _alreadyFetchedSourceItemsAsParent;
		private global::LORBEFEN.CollectionClasses.SourceItemCollection	_sourceItemsAsChild;
		private bool	_alwaysFetchSourceItemsAsChild, _alreadyFetchedSourceItemsAsChild;
		private SourceEntity _parent;
		private bool	_alwaysFetchParent, _alreadyFetchedParent;
		private SourceEntity _child;
		private bool	_alwaysFetchChild, _alreadyFetchedChild;

		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary>Occurs when a new value is assigned to the SourceSourceID property.</summary>
		public event EventHandler SourceSourceIDChanged;
		/// <summary>Occurs when a new value is assigned to the Source1ID property.</summary>
		public event EventHandler Source1IDChanged;
		/// <summary>Occurs when a new value is assigned to the Source2ID property.</summary>
		public event EventHandler Source2IDChanged;
		/// <summary>Occurs when a new value is assigned to the RelationType property.</summary>
		public event EventHandler RelationTypeChanged;
		/// <summary>Occurs when a new value is assigned to the PrioJoinInd property.</summary>
		public event EventHandler PrioJoinIndChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static SourceSourceEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public SourceSourceEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new SourceSourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="sourceSourceID">PK value for SourceSource which data should be fetched into this SourceSource object</param>
		public SourceSourceEntityBase(System.Int32 sourceSourceID)
		{
			InitClassFetch(sourceSourceID, new SourceSourceValidator(), new PropertyDescriptorFactory(), new SourceSourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="sourceSourceID">PK value for SourceSource which data should be fetched into this SourceSource object</param>
		/// <param name="validator">The custom validator object for this SourceSourceEntity</param>
		public SourceSourceEntityBase(System.Int32 sourceSourceID, SourceSourceValidator validator)
		{
			InitClassFetch(sourceSourceID, validator, new PropertyDescriptorFactory(), new SourceSourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="sourceSourceID">PK value for SourceSource which data should be fetched into this SourceSource object</param>
		/// <param name="validator">The custom validator object for this SourceSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use in GetItemProperties method of contained collections.</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use when creating entity objects during a GetMulti() call.</param>
		public SourceSourceEntityBase(System.Int32 sourceSourceID, SourceSourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(sourceSourceID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use in GetItemProperties method of contained collections.</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use when creating entity objects during a GetMulti() call.</param>
		public SourceSourceEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected CTor for deserialization</summary>
		protected SourceSourceEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_relationItems = (SourceRelationCollection)info.GetValue("_relationItems", typeof(SourceRelationCollection));
			_alwaysFetchRelationItems = info.GetBoolean("_alwaysFetchRelationItems");
			_alreadyFetchedRelationItems = info.GetBoolean("_alreadyFetchedRelationItems");
			_sourceItemsAsParent = (SourceItemCollection)info.GetValue("_sourceItemsAsParent", typeof(SourceItemCollection));
			_alwaysFetchSourceItemsAsParent = info.GetBoolean("_alwaysFetchSourceItemsAsParent");
			_alreadyFetchedSourceItemsAsParent = info.GetBoolean("_alreadyFetchedSourceItemsAsParent");
			_sourceItemsAsChild = (SourceItemCollection)info.GetValue("_sourceItemsAsChild", typeof(SourceItemCollection));
			_alwaysFetchSourceItemsAsChild = info.GetBoolean("_alwaysFetchSourceItemsAsChild");
			_alreadyFetchedSourceItemsAsChild = info.GetBoolean("_alreadyFetchedSourceItemsAsChild");
			_parent = (SourceEntity)info.GetValue("_parent", typeof(SourceEntity));
			if(_parent != null)
			{
				_parent.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchParent = info.GetBoolean("_alwaysFetchParent");
			_alreadyFetchedParent = info.GetBoolean("_alreadyFetchedParent");
			_child = (SourceEntity)info.GetValue("_child", typeof(SourceEntity));
			if(_child != null)
			{
				_child.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchChild = info.GetBoolean("_alwaysFetchChild");
			_alreadyFetchedChild = info.GetBoolean("_alreadyFetchedChild");
		}

		/// <summary>Will fill this entity from the passed in xml node and sets the already-fetched flags.</summary>
		/// <param name="node">The node to read from.</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedRelationItems = (_relationItems.Count > 0);
			_alreadyFetchedSourceItemsAsParent = (_sourceItemsAsParent.Count > 0);
			_alreadyFetchedSourceItemsAsChild = (_sourceItemsAsChild.Count > 0);
			_alreadyFetchedParent = (_parent != null);
			_alreadyFetchedChild = (_child != null);
		}

		/// <summary>Saves the entity, recursively in its own transaction when requested and no transaction is active.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query.</param>
		/// <param name="recurse">When true, it will save all dirty objects referenced (directly or indirectly) by this entity also.</param>
		/// <returns>true if Save succeeded, false otherwise</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool transactionStartedInThisScope = false;
			Transaction transactionManager = null;

			if(recurse && !base.ParticipatesInTransaction)
			{
				transactionManager = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				transactionManager.Add(this);
				transactionStartedInThisScope = true;
			}
			try
			{
				bool result = base.Save(updateRestriction, recurse);
				if(transactionStartedInThisScope)
				{
					if(result)
					{
						transactionManager.Commit();
					}
					else
					{
						transactionManager.Rollback();
					}
				}
				return result;
			}
			catch
			{
				if(transactionStartedInThisScope)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			finally
			{
				if(transactionStartedInThisScope)
				{
					transactionManager.Dispose();
				}
			}
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_relationItems", _relationItems);
			info.AddValue("_alwaysFetchRelationItems", _alwaysFetchRelationItems);
			info.AddValue("_alreadyFetchedRelationItems", _alreadyFetchedRelationItems);
			info.AddValue("_sourceItemsAsParent", _sourceItemsAsParent);
			info.AddValue("_alwaysFetchSourceItemsAsParent", _alwaysFetchSourceItemsAsParent);
			info.AddValue("_alreadyFetchedSourceItemsAsParent", _alreadyFetchedSourceItemsAsParent);
			info.AddValue("_sourceItemsAsChild", _sourceItemsAsChild);
			info.AddValue("_alwaysFetchSourceItemsAsChild", _alwaysFetchSourceItemsAsChild);
			info.AddValue("_alreadyFetchedSourceItemsAsChild", _alreadyFetchedSourceItemsAsChild);
			info.AddValue("_parent", _parent);
			info.AddValue("_alwaysFetchParent", _alwaysFetchParent);
			info.AddValue("_alreadyFetchedParent", _alreadyFetchedParent);
			info.AddValue("_child", _child);
			info.AddValue("_alwaysFetchChild", _alwaysFetchChild);
			info.AddValue("_alreadyFetchedChild", _alreadyFetchedChild);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Parent":
					SetupSyncParent(relatedEntity);
					break;
				case "Child":
					SetupSyncChild(relatedEntity);
					break;
				case "RelationItems":
					_relationItems.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property for the entity specified.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Parent":
					DesetupSyncParent(false);
					break;
				case "Child":
					DesetupSyncChild(false);
					break;
				case "RelationItems":
					_relationItems.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			if(_parent != null)
			{
				toReturn.Add(_parent);
			}
			if(_child != null)
			{
				toReturn.Add(_child);
			}
			return toReturn;
		}

		/// <summary>Gets an ArrayList of all entity collections stored as member variables in this entity.</summary>
		/// <returns>ArrayList with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			toReturn.Add(_relationItems);
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		/// <returns>XmlNode with the entity's data</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("SourceSourceEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="sourceSourceID">PK value for SourceSource which data should be fetched into this SourceSource object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int32 sourceSourceID)
		{
			return Fetch(sourceSourceID);
		}

		/// <summary>Refetches the entity from the persistent storage.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(SourceSourceID);
		}

		/// <summary>Unsets the related entities, unless related relation items exist.</summary>
		/// <returns>true if the related entities were unset, false otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			if(GetMultiRelationItems(false).Count > 0)
			{
				return false;
			}
			DesetupSyncParent(true);
			DesetupSyncChild(true);
			return true;
		}

		/// <summary>Deletes the entity from the persistent storage.</summary>
		/// <param name="deleteRestriction">Predicate expression, meant for concurrency checks in a delete query.</param>
		/// <returns>true if Delete succeeded, false otherwise</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool deleted = DAOFactory.CreateSourceSourceDAO().DeleteSourceSource(base.Fields, base.Transaction, deleteRestriction);
			if(deleted)
			{
				base.Delete(deleteRestriction);
			}
			return deleted;
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage, was NULL.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(SourceSourceFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'SourceRelationEntity'</returns>
		public virtual SourceRelationCollection GetMultiRelationItems(bool forceFetch)
		{
			if( ( !_alreadyFetchedRelationItems || forceFetch || _alwaysFetchRelationItems) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_relationItems.ParticipatesInTransaction)
				{
					base.Transaction.Add(_relationItems);
				}
				_relationItems.SuppressClearInGetMulti = !forceFetch;
				_relationItems.GetMultiManyToOne(null, null, this);
				_relationItems.SuppressClearInGetMulti = false;
				_alreadyFetchedRelationItems = true;
			}
			return _relationItems;
		}

		/// <summary>Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n', filtered.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'SourceRelationEntity'</returns>
		public virtual SourceRelationCollection GetMultiRelationItems(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedRelationItems || forceFetch || _alwaysFetchRelationItems) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_relationItems.ParticipatesInTransaction)
				{
					base.Transaction.Add(_relationItems);
				}
				_relationItems.SuppressClearInGetMulti = !forceFetch;
				_relationItems.GetMultiManyToOne(null, null, this, filter);
				_relationItems.SuppressClearInGetMulti = false;
				_alreadyFetchedRelationItems = true;
			}
			return _relationItems;
		}

		/// <summary>Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n', with the passed in factory.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual SourceRelationCollection GetMultiRelationItems(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedRelationItems || forceFetch || _alwaysFetchRelationItems) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_relationItems.ParticipatesInTransaction)
				{
					base.Transaction.Add(_relationItems);
				}
				_relationItems.SuppressClearInGetMulti = !forceFetch;
				_relationItems.EntityFactoryToUse = entityFactoryToUse;
				_relationItems.GetMultiManyToOne(null, null, this);
				_relationItems.SuppressClearInGetMulti = false;
				_alreadyFetchedRelationItems = true;
			}
			return _relationItems;
		}

		/// <summary>Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n', with the passed in factory and filter.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual SourceRelationCollection GetMultiRelationItems(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedRelationItems || forceFetch || _alwaysFetchRelationItems) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_relationItems.ParticipatesInTransaction)
				{
					base.Transaction.Add(_relationItems);
				}
				_relationItems.SuppressClearInGetMulti = !forceFetch;
				_relationItems.EntityFactoryToUse = entityFactoryToUse;
				_relationItems.GetMultiManyToOne(null, null, this, filter);
				_relationItems.SuppressClearInGetMulti = false;
				_alreadyFetchedRelationItems = true;
			}
			return _relationItems;
		}

		/// <summary>Sets the collection parameters for the collection for 'RelationItems'.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersRelationItems(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_relationItems.SortClauses = sortClauses;
			_relationItems.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves all related entities of type 'SourceItemEntity' using a relation of type 'm:n', as parent.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'SourceItemEntity'</returns>
		public virtual SourceItemCollection GetMultiSourceItemsAsParent(bool forceFetch)
		{
			if( ( !_alreadyFetchedSourceItemsAsParent || forceFetch || _alwaysFetchSourceItemsAsParent) && !base.IsSerializing && !base.IsDeserializing)
			{
				_sourceItemsAsParent.SuppressClearInGetMulti = !forceFetch;
				_sourceItemsAsParent.GetMultiManyToManyUsingSourceSourceAsParent(this);
				_sourceItemsAsParent.SuppressClearInGetMulti = false;
				_alreadyFetchedSourceItemsAsParent = true;
			}
			return _sourceItemsAsParent;
		}

		/// <summary>Retrieves all related entities of type 'SourceItemEntity' using a relation of type 'm:n', as parent, with the passed in factory.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMulti routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual SourceItemCollection GetMultiSourceItemsAsParent(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedSourceItemsAsParent || forceFetch || _alwaysFetchSourceItemsAsParent) && !base.IsSerializing && !base.IsDeserializing)
			{
				_sourceItemsAsParent.SuppressClearInGetMulti = !forceFetch;
				_sourceItemsAsParent.EntityFactoryToUse = entityFactoryToUse;
				_sourceItemsAsParent.GetMultiManyToManyUsingSourceSourceAsParent(this);
				_sourceItemsAsParent.SuppressClearInGetMulti = false;
				_alreadyFetchedSourceItemsAsParent = true;
			}
			return _sourceItemsAsParent;
		}

		/// <summary>Sets the collection parameters for the collection for 'SourceItemsAsParent'.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersSourceItemsAsParent(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_sourceItemsAsParent.SortClauses = sortClauses;
			_sourceItemsAsParent.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves all related entities of type 'SourceItemEntity' using a relation of type 'm:n', as child.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'SourceItemEntity'</returns>
		public virtual SourceItemCollection GetMultiSourceItemsAsChild(bool forceFetch)
		{
			if( ( !_alreadyFetchedSourceItemsAsChild || forceFetch || _alwaysFetchSourceItemsAsChild) && !base.IsSerializing && !base.IsDeserializing)
			{
				_sourceItemsAsChild.SuppressClearInGetMulti = !forceFetch;
				_sourceItemsAsChild.GetMultiManyToManyUsingSourceSourceAsChild(this);
				_sourceItemsAsChild.SuppressClearInGetMulti = false;
				_alreadyFetchedSourceItemsAsChild = true;
			}
			return _sourceItemsAsChild;
		}

		/// <summary>Retrieves all related entities of type 'SourceItemEntity' using a relation of type 'm:n', as child, with the passed in factory.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMulti routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual SourceItemCollection GetMultiSourceItemsAsChild(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedSourceItemsAsChild || forceFetch || _alwaysFetchSourceItemsAsChild) && !base.IsSerializing && !base.IsDeserializing)
			{
				_sourceItemsAsChild.SuppressClearInGetMulti = !forceFetch;
				_sourceItemsAsChild.EntityFactoryToUse = entityFactoryToUse;
				_sourceItemsAsChild.GetMultiManyToManyUsingSourceSourceAsChild(this);
				_sourceItemsAsChild.SuppressClearInGetMulti = false;
				_alreadyFetchedSourceItemsAsChild = true;
			}
			return _sourceItemsAsChild;
		}

		/// <summary>Sets the collection parameters for the collection for 'SourceItemsAsChild'.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersSourceItemsAsChild(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_sourceItemsAsChild.SortClauses = sortClauses;
			_sourceItemsAsChild.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves the related entity of type 'SourceEntity' using a relation of type 'n:1'.</summary>
		/// <returns>A fetched entity of type 'SourceEntity' which is related to this entity.</returns>
		public virtual SourceEntity GetSingleParent()
		{
			return GetSingleParent(false);
		}

		/// <summary>Retrieves the related entity of type 'SourceEntity' using a relation of type 'n:1', reusing a cached instance when available.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'SourceEntity' which is related to this entity.</returns>
		public virtual SourceEntity GetSingleParent(bool forceFetch)
		{
			if( ( !_alreadyFetchedParent || forceFetch || _alwaysFetchParent) && !base.IsSerializing && !base.IsDeserializing)
			{
				int source1ID = 0;
				try
				{
					source1ID = Source1ID;
				}
				catch
				{
				}
				if(source1ID == 0)
				{
					return null;
				}
				SourceEntity newEntity = new SourceEntity();
				newEntity.FetchUsingPK(Source1ID);
				int index = SourceDAO.SourceInstances.IndexOf(newEntity);
				if(index != -1)
				{
					Parent = SourceDAO.SourceInstances[index];
				}
				else
				{
					if(base.ParticipatesInTransaction)
					{
						base.Transaction.Add(newEntity);
					}
					Parent = newEntity;
					SourceDAO.SourceInstances.Add(newEntity);
				}
				_alreadyFetchedParent = true;
			}
			return _parent;
		}

		/// <summary>Retrieves the related entity of type 'SourceEntity' using a relation of type 'n:1'.</summary>
		/// <returns>A fetched entity of type 'SourceEntity' which is related to this entity.</returns>
		public virtual SourceEntity GetSingleChild()
		{
			return GetSingleChild(false);
		}

		/// <summary>Retrieves the related entity of type 'SourceEntity' using a relation of type 'n:1', reusing a cached instance when available.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'SourceEntity' which is related to this entity.</returns>
		public virtual SourceEntity GetSingleChild(bool forceFetch)
		{
			if( ( !_alreadyFetchedChild || forceFetch || _alwaysFetchChild) && !base.IsSerializing && !base.IsDeserializing)
			{
				int source2ID = 0;
				try
				{
					source2ID = Source2ID;
				}
				catch
				{
				}
				if(source2ID == 0)
				{
					return null;
				}
				SourceEntity newEntity = new SourceEntity();
				newEntity.FetchUsingPK(Source2ID);
				int index = SourceDAO.SourceInstances.IndexOf(newEntity);
				if(index != -1)
				{
					Child = SourceDAO.SourceInstances[index];
				}
				else
				{
					if(base.ParticipatesInTransaction)
					{
						base.Transaction.Add(newEntity);
					}
					Child = newEntity;
					SourceDAO.SourceInstances.Add(newEntity);
				}
				_alreadyFetchedChild = true;
			}
			return _child;
		}

		/// <summary>Raises the SourceSourceIDChanged event.</summary>
		protected virtual void OnSourceSourceIDChanged()
		{
			if(SourceSourceIDChanged != null)
			{
				SourceSourceIDChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the Source1IDChanged event.</summary>
		protected virtual void OnSource1IDChanged()
		{
			if(Source1IDChanged != null)
			{
				Source1IDChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the Source2IDChanged event.</summary>
		protected virtual void OnSource2IDChanged()
		{
			if(Source2IDChanged != null)
			{
				Source2IDChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the RelationTypeChanged event.</summary>
		protected virtual void OnRelationTypeChanged()
		{
			if(RelationTypeChanged != null)
			{
				RelationTypeChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the PrioJoinIndChanged event.</summary>
		protected virtual void OnPrioJoinIndChanged()
		{
			if(PrioJoinIndChanged != null)
			{
				PrioJoinIndChanged(this, new EventArgs());
			}
		}

		/// <summary>Handles the AfterSave event of a related entity by syncing the FK fields.</summary>
		/// <param name="sender">The related entity which was saved.</param>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			IEntity relatedEntity = (IEntity)sender;
			ArrayList syncInfos = new ArrayList(base.GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < syncInfos.Count; i++)
			{
				EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)syncInfos[i];
				base.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}

		/// <summary>Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateSourceSourceDAO().AddSourceSource(base.Fields, base.Transaction);
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateSourceSourceDAO().UpdateSourceSource(base.Fields, base.Transaction);
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateSourceSourceDAO().UpdateSourceSource(base.Fields, base.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.SourceSourceEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new SourceSourceValidator();
		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			_customProperties.Add("FunctoidInputs", "");

			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SourceSourceID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Source1ID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Source2ID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RelationType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("PrioJoinInd", fieldHashtable);
		}

		/// <summary>Initializes the class and fetches the entity with the given primary key.</summary>
		private void InitClassFetch(System.Int32 sourceSourceID, SourceSourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.SourceSourceEntity);
			bool wasSuccesful = Fetch(sourceSourceID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the class members.</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_relationItems = new SourceRelationCollection(propertyDescriptorFactoryToUse, new SourceRelationEntityFactory());
			_relationItems.SetContainingEntityInfo(this, "SourceSource");
			_alwaysFetchRelationItems = false;
			_alreadyFetchedRelationItems = false;
			_sourceItemsAsParent = new SourceItemCollection(propertyDescriptorFactoryToUse, new SourceItemEntityFactory());
			_alwaysFetchSourceItemsAsParent = false;
			_alreadyFetchedSourceItemsAsParent = false;
			_sourceItemsAsChild = new SourceItemCollection(propertyDescriptorFactoryToUse, new SourceItemEntityFactory());
			_alwaysFetchSourceItemsAsChild = false;
			_alreadyFetchedSourceItemsAsChild = false;
			_parent = null;
			_alwaysFetchParent = false;
			_alreadyFetchedParent = false;
			_child = null;
			_alwaysFetchChild = false;
			_alreadyFetchedChild = false;
		}

		/// <summary>Removes the sync logic for member _parent</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncParent(bool signalRelatedEntity)
		{
			if(_parent != null)
			{
				_parent.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_parent.UnsetRelatedEntity(this, "SourceSourceAsParent");
				}
				base.UnsetEntitySyncInformation("Parent", _parent, Relations.SourceEntityUsingSource1ID);
				_parent = null;
			}
		}

		/// <summary>Sets up the sync logic for member _parent</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncParent(IEntity relatedEntity)
		{
			DesetupSyncParent(true);
			if(relatedEntity != null)
			{
				_parent = (SourceEntity)relatedEntity;
				_parent.AfterSave += new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("Parent", _parent, Relations.SourceEntityUsingSource1ID);
				if(!_parent.IsNew)
				{
					base.SyncFKFields(Relations.SourceEntityUsingSource1ID, _parent);
				}
			}
			_alreadyFetchedParent = (relatedEntity != null);
		}

		/// <summary>Removes the sync logic for member _child</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncChild(bool signalRelatedEntity)
		{
			if(_child != null)
			{
				_child.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_child.UnsetRelatedEntity(this, "SourceSourceAsChild");
				}
				base.UnsetEntitySyncInformation("Child", _child, Relations.SourceEntityUsingSource2ID);
				_child = null;
			}
		}

		/// <summary>Sets up the sync logic for member _child</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncChild(IEntity relatedEntity)
		{
			DesetupSyncChild(true);
			if(relatedEntity != null)
			{
				_child = (SourceEntity)relatedEntity;
				_child.AfterSave += new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("Child", _child, Relations.SourceEntityUsingSource2ID);
				if(!_child.IsNew)
				{
					base.SyncFKFields(Relations.SourceEntityUsingSource2ID, _child);
				}
			}
			_alreadyFetchedChild = (relatedEntity != null);
		}

		/// <summary>Fetches the entity from the persistent storage.</summary>
		/// <param name="sourceSourceID">PK value for SourceSource which data should be fetched into this SourceSource object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 sourceSourceID)
		{
			DAOFactory.CreateSourceSourceDAO().FetchSourceSource(base.Fields, base.Transaction, sourceSourceID);
			bool fetchResult = false;
			if(base.Fields.State == EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		#region Class Property Declarations
		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static SourceSourceRelations Relations
		{
			get	{ return new SourceSourceRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return CustomProperties; }
		}

		/// <summary>The custom properties for the fields of this entity type.</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>The custom properties for the fields of the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}

		/// <summary> The Source1ID property of the Entity SourceSource<br/><br/></summary>
		public virtual System.Int32 Source1ID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceSourceFieldIndex.Source1ID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Source1ID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceSourceFieldIndex.Source1ID);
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
				if(base.SetNewFieldValue((int)SourceSourceFieldIndex.Source1ID, value))
				{
					OnSource1IDChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary> The Source2ID property of the Entity SourceSource<br/><br/></summary>
		public virtual System.Int32 Source2ID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceSourceFieldIndex.Source2ID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Source2ID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceSourceFieldIndex.Source2ID);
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
				if(base.SetNewFieldValue((int)SourceSourceFieldIndex.Source2ID, value))
				{
					OnSource2IDChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary> The RelationType property of the Entity SourceSource<br/><br/></summary>
		public virtual System.Int32 RelationType
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceSourceFieldIndex.RelationType);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RelationType because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceSourceFieldIndex.RelationType);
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
				if(base.SetNewFieldValue((int)SourceSourceFieldIndex.RelationType, value))
				{
					OnRelationTypeChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary> The PrioJoinInd property of the Entity SourceSource<br/><br/></summary>
		public virtual System.Boolean PrioJoinInd
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceSourceFieldIndex.PrioJoinInd);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for PrioJoinInd because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceSourceFieldIndex.PrioJoinInd);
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
				if(base.SetNewFieldValue((int)SourceSourceFieldIndex.PrioJoinInd, value))
				{
					OnPrioJoinIndChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary> The SourceSourceID property of the Entity SourceSource<br/><br/></summary>
		public virtual System.Int32 SourceSourceID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceSourceFieldIndex.SourceSourceID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SourceSourceID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceSourceFieldIndex.SourceSourceID);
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
				if(base.SetNewFieldValue((int)SourceSourceFieldIndex.SourceSourceID, value))
				{
					OnSourceSourceIDChanged();
					DbUtils.OnChange();
				}
			}
		}
		/// <summary> The RelationItems property of the Entity SourceSource<br/><br/></summary>
		public virtual global::LORBEFEN.CollectionClasses.SourceRelationCollection RelationItems
		{
			get	{ return GetMultiRelationItems(false); }
		}
		/// <summary> Gets / sets the lazy loading flag for RelationItems.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchRelationItems
		{
			get	{ return _alwaysFetchRelationItems; }
			set	{ _alwaysFetchRelationItems = value; }
		}

		/// <summary> The SourceItemsAsParent property of the Entity SourceSource<br/><br/></summary>
		public virtual global::LORBEFEN.CollectionClasses.SourceItemCollection SourceItemsAsParent
		{
			get { return GetMultiSourceItemsAsParent(false); }
		}
		/// <summary> Gets / sets the lazy loading flag for SourceItemsAsParent.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchSourceItemsAsParent
		{
			get	{ return _alwaysFetchSourceItemsAsParent; }
			set	{ _alwaysFetchSourceItemsAsParent = value; }
		}

		/// <summary> The SourceItemsAsChild property of the Entity SourceSource<br/><br/></summary>
		public virtual global::LORBEFEN.CollectionClasses.SourceItemCollection SourceItemsAsChild
		{
			get { return GetMultiSourceItemsAsChild(false); }
		}
		/// <summary> Gets / sets the lazy loading flag for SourceItemsAsChild.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchSourceItemsAsChild
		{
			get	{ return _alwaysFetchSourceItemsAsChild; }
			set	{ _alwaysFetchSourceItemsAsChild = value; }
		}

		/// <summary> The Parent property of the Entity SourceSource<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual SourceEntity Parent
		{
			get	{ return GetSingleParent(false); }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncParent(value);
				}
				else
				{
					if(value == null)
					{
						if(_parent != null)
						{
							_parent.UnsetRelatedEntity(this, "SourceSourceAsParent");
						}
					}
					else
					{
						((IEntity)value).SetRelatedEntity(this, "SourceSourceAsParent");
					}
				}
			}
		}
		/// <summary> Gets / sets the lazy loading flag for Parent.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchParent
		{
			get	{ return _alwaysFetchParent; }
			set	{ _alwaysFetchParent = value; }
		}

		/// <summary> The Child property of the Entity SourceSource<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual SourceEntity Child
		{
			get	{ return GetSingleChild(false); }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncChild(value);
				}
				else
				{
					if(value == null)
					{
						if(_child != null)
						{
							_child.UnsetRelatedEntity(this, "SourceSourceAsChild");
						}
					}
					else
					{
						((IEntity)value).SetRelatedEntity(this, "SourceSourceAsChild");
					}
				}
			}
		}
		/// <summary> Gets / sets the lazy loading flag for Child.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchChild
		{
			get	{ return _alwaysFetchChild; }
			set	{ _alwaysFetchChild = value; }
		}
		#endregion
	}
}
