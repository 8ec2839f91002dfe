using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;
using LORBEFEN;
using LORBEFEN.CollectionClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.DaoClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Base class for the CustomSourceEntity class.</summary>
	[Serializable]
	public abstract class CustomSourceEntityBase : EntityBase, ISerializable
		// __LLBLGENPRO_USER_CODE_REGION_START DerivedClassInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END
	{
		private AttributesCustomSourceCollection	_attributesCustomSource;
		private bool	_alwaysFetchAttributesCustomSource, _alreadyFetchedAttributesCustomSource;
		private SourceCollection	_source;
		private bool	_alwaysFetchSource, _alreadyFetchedSource;
		private TaskCollection	_task;
		private bool	_alwaysFetchTask, _alreadyFetchedTask;
		private DiagramCollection	_diagram;
		private bool	_alwaysFetchDiagram, _alreadyFetchedDiagram;
		private DataSourceEntity _dataSource;
		private bool	_alwaysFetchDataSource, _alreadyFetchedDataSource;
	
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;


		#region Class Constructors

		static CustomSourceEntityBase()
		{
			SetupCustomPropertyHashtables();
		}


		/// <summary>Initializes a new instance of the <see cref="CustomSourceEntityBase"/> class.</summary>
		public CustomSourceEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new CustomSourceEntityFactory());
		}

		/// <summary>Initializes a new instance of the <see cref="CustomSourceEntityBase"/> class.</summary>
		/// <param name="rowID">PK value for CustomSource which data should be fetched into this CustomSource object</param>
		public CustomSourceEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new CustomSourceValidator(), new PropertyDescriptorFactory(), new CustomSourceEntityFactory());
		}

		/// <summary>Initializes a new instance of the <see cref="CustomSourceEntityBase"/> class.</summary>
		/// <param name="rowID">PK value for CustomSource which data should be fetched into this CustomSource object</param>
		/// <param name="validator">The custom validator object for this CustomSourceEntity</param>
		public CustomSourceEntityBase(System.Int32 rowID, CustomSourceValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new CustomSourceEntityFactory());
		}

		/// <summary>Initializes a new instance of the <see cref="CustomSourceEntityBase"/> class.</summary>
		/// <param name="rowID">PK value for CustomSource which data should be fetched into this CustomSource object</param>
		/// <param name="validator">The custom validator object for this CustomSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance to use.</param>
		/// <param name="entityFactoryToUse">The IEntityFactory instance to use.</param>
		public CustomSourceEntityBase(System.Int32 rowID, CustomSourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Initializes a new instance of the <see cref="CustomSourceEntityBase"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance to use.</param>
		/// <param name="entityFactoryToUse">The IEntityFactory instance to use.</param>
		public CustomSourceEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Context.</param>
		protected CustomSourceEntityBase(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Each key read here must match the one written in GetObjectData exactly. A missing or
			// renamed key makes GetValue or GetBoolean throw a SerializationException.
			this._attributesCustomSource = (AttributesCustomSourceCollection)info.GetValue("_attributesCustomSource", typeof(AttributesCustomSourceCollection));
			this._alwaysFetchAttributesCustomSource = info.GetBoolean("_alwaysFetchAttributesCustomSource");
			this._alreadyFetchedAttributesCustomSource = info.GetBoolean("_alreadyFetchedAttributesCustomSource");
			this._source = (SourceCollection)info.GetValue("_source", typeof(SourceCollection));
			this._alwaysFetchSource = info.GetBoolean("_alwaysFetchSource");
			this._alreadyFetchedSource = info.GetBoolean("_alreadyFetchedSource");
			this._task = (TaskCollection)info.GetValue("_task", typeof(TaskCollection));
			this._alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			this._alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");
			this._diagram = (DiagramCollection)info.GetValue("_diagram", typeof(DiagramCollection));
			this._alwaysFetchDiagram = info.GetBoolean("_alwaysFetchDiagram");
			this._alreadyFetchedDiagram = info.GetBoolean("_alreadyFetchedDiagram");
			this._dataSource = (DataSourceEntity)info.GetValue("_dataSource", typeof(DataSourceEntity));
			if(this._dataSource!=null)
			{
				// The handler is attached again because this constructor assigns the field
				// directly instead of going through SetupSyncDataSource. Without it,
				// OnEntityAfterSave would not run when the deserialized DataSource is saved.
				this._dataSource.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			this._alwaysFetchDataSource = info.GetBoolean("_alwaysFetchDataSource");
			this._alreadyFetchedDataSource = info.GetBoolean("_alreadyFetchedDataSource");

			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		#endregion

		
		/// <summary>Reads the entity and its related data from the given XmlNode</summary>
		/// <param name="node">The XmlNode to read from</param>
		public override void ReadXml(XmlNode node)
		{
			// The flags below are set only after base.ReadXml has run, and they come from whatever
			// it left in the members.
			base.ReadXml(node);
			// After reading XML, the fetched flags follow the contents. A collection read with 3
			// items counts as fetched and is returned without a query. An empty one counts as not
			// fetched, so its first access queries storage.
			_alreadyFetchedAttributesCustomSource = (_attributesCustomSource.Count > 0);
			_alreadyFetchedSource = (_source.Count > 0);
			_alreadyFetchedTask = (_task.Count > 0);
			_alreadyFetchedDiagram = (_diagram.Count > 0);
			// A DataSource present in the XML is treated as fetched; none means the next access
			// runs the ConnectionID lookup.
			_alreadyFetchedDataSource = (_dataSource != null);
		}

		/// <summary>Implementation of the Save method, including code to save all FK dependent objects of this entity</summary>
		/// <param name="updateRestriction">Restriction to apply to the update</param>
		/// <param name="recurse">If true, the save will be done recursively</param>
		/// <returns>true if the save succeeded, false otherwise</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool startedTransaction = false;
			Transaction csSaveTransaction = null;
			// A transaction is started here only for a recursive save by an entity that is not
			// already in one. Otherwise the save runs in the caller's transaction, or with none.
			if(recurse && !this.ParticipatesInTransaction)
			{
				// The entity joins the transaction before base.Save, so the whole recursive save
				// runs inside it with ReadCommitted isolation.
				csSaveTransaction = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				csSaveTransaction.Add(this);
				startedTransaction = true;
			}

			// __LLBLGENPRO_USER_CODE_REGION_START SavingCustomCode
			// __LLBLGENPRO_USER_CODE_REGION_END
			try
			{
				bool toReturn = base.Save(updateRestriction, recurse);
				if(startedTransaction)
				{
					// The commit happens only when base.Save returns true without throwing; a false
					// result is rolled back.
					if(toReturn)
					{
						csSaveTransaction.Commit();
					}
					else
					{
						csSaveTransaction.Rollback();
					}
				}
				return toReturn;
			}
			catch
			{
				if(startedTransaction)
				{
					// On an exception the rollback happens and the exception is rethrown unchanged.
					csSaveTransaction.Rollback();
				}
				throw;
			}
			finally
			{
				if(startedTransaction)
				{
					// The transaction is disposed in finally only when this method created it, so
					// a caller's transaction is never disposed here.
					csSaveTransaction.Dispose();
				}
			}
		}

		/// <summary>Gets all the data which has to be serialized, by adding that data to the info object.</summary>
		/// <param name="info">Info object to fill.</param>
		/// <param name="context">Context.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Every key written here is read back by name in the deserialization constructor, so
			// add or rename entries in both places together.
			info.AddValue("_attributesCustomSource", _attributesCustomSource);
			info.AddValue("_alwaysFetchAttributesCustomSource", _alwaysFetchAttributesCustomSource);
			info.AddValue("_alreadyFetchedAttributesCustomSource", _alreadyFetchedAttributesCustomSource);
			info.AddValue("_source", _source);
			info.AddValue("_alwaysFetchSource", _alwaysFetchSource);
			info.AddValue("_alreadyFetchedSource", _alreadyFetchedSource);
			info.AddValue("_task", _task);
			info.AddValue("_alwaysFetchTask", _alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", _alreadyFetchedTask);
			info.AddValue("_diagram", _diagram);
			info.AddValue("_alwaysFetchDiagram", _alwaysFetchDiagram);
			info.AddValue("_alreadyFetchedDiagram", _alreadyFetchedDiagram);
			info.AddValue("_dataSource", _dataSource);
			info.AddValue("_alwaysFetchDataSource", _alwaysFetchDataSource);
			info.AddValue("_alreadyFetchedDataSource", _alreadyFetchedDataSource);
		
			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
			base.GetObjectData(info, context);
		}





		/// <summary>Sets a supplied related entity to the property mapping to it. Used when deserializing this entity</summary>
		/// <param name="relatedEntity">Related entity to set</param>
		/// <param name="fieldName">Name of the field to set the related entity to</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Only DataSource, AttributesCustomSource and Source are handled. Any other field
			// name, including Task and Diagram, is ignored.
			switch(fieldName)
			{
				case "DataSource":
					// The DataSource goes through the sync setup rather than a plain assignment,
					// so the AfterSave subscription and the FK sync are set up with it.
					SetupSyncDataSource(relatedEntity);
					break;
				case "AttributesCustomSource":
					// No duplicate check is made here; whether adding the same entity twice keeps
					// two copies depends on the collection.
					_attributesCustomSource.Add(relatedEntity);
					break;
				case "Source":
					_source.Add(relatedEntity);
					break;


				default:
					break;
			}
		}
			


		/// <summary>Unsets a supplied related entity, which is mapped to the property mapping to it. Used when deserializing this entity</summary>
		/// <param name="relatedEntity">Related entity to set</param>
		/// <param name="fieldName">Name of the field to unset the related entity from</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DataSource":
					// Passing false means the related entity is not told to drop this one, unlike
					// in UnsetRelatedEntities.
					DesetupSyncDataSource(false);
					break;
				case "AttributesCustomSource":
					_attributesCustomSource.Remove(relatedEntity);
					break;
				case "Source":
					_source.Remove(relatedEntity);
					break;

				default:
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity, (the entities required for this entity's save to succeed)</summary>
		public override ArrayList GetDependingRelatedEntities()
		{
			// This returns a new empty list on each call; no relation of this entity is listed as
			// depending on it.
			return new ArrayList();
		}


	
		/// <summary>Gets a collection of related entities referenced by this IEntity instance, which this IEntity instance depend on (the entities required for those entities' save to succeed)</summary>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			// The DataSource holds the key that ConnectionID refers to, so it is the one entity to
			// save before this one. With none attached, the list is empty.
			if(_dataSource!=null)
			{
				toReturn.Add(_dataSource);
			}
			return toReturn;
		}

		/// <summary>Gets a collection of related entities referenced by this IEntity instance, which are member of the entity</summary>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			// Only the two 1:n collections are listed as members; the m:n Task and Diagram
			// collections are not.
			toReturn.Add(_attributesCustomSource);
			toReturn.Add(_source);
			return toReturn;
		}

		

		/// <summary>Creates the XML for this object</summary>
		/// <returns>The Xml node with the XML for this object</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml()
		{
			return ToXml("CustomSourceEntity");
		}


		/// <summary>Returns a unique hashcode for this instance</summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}



		/// <summary>Will perform a Fetch on the entity using the value of the PK field as the PK value to use in the Fetch query. If no entity is found, IsNew will be set to true.</summary>
		/// <param name="rowID">value to use as PK value for Fetch() query</param>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}



		/// <summary>Will fetch the entity again, using the current PK value to make lookup possible, by using a suitable Fetch() query. Current changes in the entity will be replaced with values fetched in this call. If no entity is found, IsNew will be set to true.</summary>
		/// <returns>true if Refetch succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// The current RowID is used, so this throws ORMFieldIsNullException when RowID holds
			// null.
			return Fetch(this.RowID);
		}


		/// <summary>Will unset all related entities, which are referenced by this entity, by calling the unset method for the referenced entity. Deletions won't be persisted.</summary>
		/// <returns>True if all related entities can be unset, false otherwise. If false, this method won't unset any related entity</returns>
		public bool UnsetRelatedEntities()
		{
			// Collections that were never fetched are loaded first, so related rows in the database
			// block the unset too. Returning false leaves the DataSource attached.
			if(!this.IsNew)
			{
				GetMultiAttributesCustomSource(false);
				GetMultiSource(false);
			}
			if(_attributesCustomSource.Count>0)
			{
				return false;
			}
			if(_source.Count>0)
			{
				return false;
			}

			// This is reached only when both collections are empty, and the DataSource is told to
			// drop this entity.
			DesetupSyncDataSource(true);
			return true;
		}

		/// <summary>Will delete the entity with the PK specified from the persistent storage. If the PK represents an entity in a hierarchy then the corresponding entity of that hierarchy is deleted. Any reference in memory to this entity will not be updated.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="deleteRestriction">Extra filter to apply when deleting</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// A delete with related attribute or source entities returns false before any delete
			// is sent.
			if(!this.UnsetRelatedEntities())
			{
				return false;
			}

			// __LLBLGENPRO_USER_CODE_REGION_START DeleteAction1
			// __LLBLGENPRO_USER_CODE_REGION_END				
			bool toReturn = DAOFactory.CreateCustomSourceDAO().DeleteCustomSource(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				// The base delete runs only after the DAO reports success. On failure it is
				// skipped and false is returned.
				base.Delete(deleteRestriction);
			// __LLBLGENPRO_USER_CODE_REGION_START DeleteAction2
			// __LLBLGENPRO_USER_CODE_REGION_END				
			}
			return toReturn;
		}

		/// <summary>Determines whether the specified value for the field is null or empty.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>True if the field represents null or empty, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(CustomSourceFieldIndex fieldIndex)
		{
			return (this.Fields[(int)fieldIndex].IsNull);
		}

		// __LLBLGENPRO_USER_CODE_REGION_START CustomMethods

		// __LLBLGENPRO_USER_CODE_REGION_END

		#region Custom Entity Collection Property Accessors (code are non-CustomInline)
	
		// __LLBLGENPRO_USER_CODE_REGION_START PreFetchPathCustomProperties
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>Retrieves the related entity of type 'AttributesCustomSourceCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <returns>Returns the requested collection</returns>
		public virtual AttributesCustomSourceCollection GetMultiAttributesCustomSource(bool forceFetch)
		{
			// A query runs when the collection has not been fetched, when forceFetch is true, or
			// when AlwaysFetch is set. Otherwise the cached collection is returned without a
			// query.
			if(!_alreadyFetchedAttributesCustomSource || forceFetch || _alwaysFetchAttributesCustomSource)
			{
				// No query is issued while the entity is being serialized or deserialized. The
				// collection is returned as it stands, and its flag is left unchanged.
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					// The collection is enlisted in this entity's transaction so the fetch runs
					// inside it. The check keeps it from being added a second time.
					if(ParticipatesInTransaction && !_attributesCustomSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_attributesCustomSource);
					}
					// Without forceFetch, items already in the collection are kept and the fetched
					// ones are added to them. A forced fetch clears it first. The flag is then
					// reset so other fetches on the collection clear as usual.
					_attributesCustomSource.SuppressClearInGetMulti=!forceFetch;
					_attributesCustomSource.GetMultiManyToOne(this, null);
					_attributesCustomSource.SuppressClearInGetMulti=false;
					_alreadyFetchedAttributesCustomSource = true;
				}
			}
			return _attributesCustomSource;
		}
		
		/// <summary>Retrieves the related entity of type 'AttributesCustomSourceCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <param name="filter">IPredicateExpression to limit the set of AttributesCustomSourceEntity entities to return</param>
		/// <returns>Returns the requested collection</returns>
		public virtual AttributesCustomSourceCollection GetMultiAttributesCustomSource(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedAttributesCustomSource || forceFetch || _alwaysFetchAttributesCustomSource)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_attributesCustomSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_attributesCustomSource);
					}
					_attributesCustomSource.SuppressClearInGetMulti=!forceFetch;
					_attributesCustomSource.GetMultiManyToOne(this, null, filter);
					_attributesCustomSource.SuppressClearInGetMulti=false;
					_alreadyFetchedAttributesCustomSource = true;
				}
			}
			return _attributesCustomSource;
		}
		
		/// <summary>Retrieves the related entity of type 'AttributesCustomSourceCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <param name="entityFactoryToUse">Factory to use, if the factory is available. Otherwise it will be ignored.</param>
		/// <returns>Returns the requested collection</returns>
		public virtual AttributesCustomSourceCollection GetMultiAttributesCustomSource(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedAttributesCustomSource || forceFetch || _alwaysFetchAttributesCustomSource)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_attributesCustomSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_attributesCustomSource);
					}
					_attributesCustomSource.SuppressClearInGetMulti=!forceFetch;
					// The factory stays set on the collection, so later fetches through the other
					// overloads use it too.
					_attributesCustomSource.EntityFactoryToUse = entityFactoryToUse;
					_attributesCustomSource.GetMultiManyToOne(this, null);
					_attributesCustomSource.SuppressClearInGetMulti=false;
					_alreadyFetchedAttributesCustomSource = true;
				}
			}
			return _attributesCustomSource;
		}
		
		/// <summary>Retrieves the related entity of type 'AttributesCustomSourceCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <param name="entityFactoryToUse">Factory to use, if the factory is available. Otherwise it will be ignored.</param>
		/// <param name="filter">IPredicateExpression to limit the set of AttributesCustomSourceEntity entities to return</param>
		/// <returns>Returns the requested collection</returns>
		public virtual AttributesCustomSourceCollection GetMultiAttributesCustomSource(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedAttributesCustomSource || forceFetch || _alwaysFetchAttributesCustomSource)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_attributesCustomSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_attributesCustomSource);
					}
					_attributesCustomSource.SuppressClearInGetMulti=!forceFetch;
					_attributesCustomSource.EntityFactoryToUse = entityFactoryToUse;
					_attributesCustomSource.GetMultiManyToOne(this, null, filter);
					_attributesCustomSource.SuppressClearInGetMulti=false;
					_alreadyFetchedAttributesCustomSource = true;
				}
			}
			return _attributesCustomSource;
		}

		/// <summary>Sets the collection parameters for the collection for 'AttributesCustomSource'. If this call gets ignored or not, depends on the supplied parameters and the used constructor to create this instance.</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">the sort values + direction for the resultset on retrieval</param>
		public virtual void SetCollectionParametersAttributesCustomSource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This only stores the settings on the collection. They take effect on its next fetch
			// and do not refetch by themselves.
			_attributesCustomSource.SortClauses=sortClauses;
			_attributesCustomSource.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
	
		// __LLBLGENPRO_USER_CODE_REGION_START PreFetchPathCustomProperties
		/// <summary>Retrieves the related entity of type 'SourceCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <returns>Returns the requested collection</returns>
		public virtual SourceCollection GetMultiSource(bool forceFetch)
		{
			// This follows the same fetch rules as GetMultiAttributesCustomSource: fetch when not
			// yet fetched, forced or always-fetch, and never while serializing.
			if(!_alreadyFetchedSource || forceFetch || _alwaysFetchSource)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_source.ParticipatesInTransaction)
					{
						this.Transaction.Add(_source);
					}
					_source.SuppressClearInGetMulti=!forceFetch;
					_source.GetMultiManyToOne(this, null);
					_source.SuppressClearInGetMulti=false;
					_alreadyFetchedSource = true;
				}
			}
			return _source;
		}
		
		/// <summary>Retrieves the related entity of type 'SourceCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <param name="filter">IPredicateExpression to limit the set of SourceEntity entities to return</param>
		/// <returns>Returns the requested collection</returns>
		public virtual SourceCollection GetMultiSource(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedSource || forceFetch || _alwaysFetchSource)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_source.ParticipatesInTransaction)
					{
						this.Transaction.Add(_source);
					}
					_source.SuppressClearInGetMulti=!forceFetch;
					_source.GetMultiManyToOne(this, null, filter);
					_source.SuppressClearInGetMulti=false;
					_alreadyFetchedSource = true;
				}
			}
			return _source;
		}
		
		/// <summary>Retrieves the related entity of type 'SourceCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <param name="entityFactoryToUse">Factory to use, if the factory is available. Otherwise it will be ignored.</param>
		/// <returns>Returns the requested collection</returns>
		public virtual SourceCollection GetMultiSource(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedSource || forceFetch || _alwaysFetchSource)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_source.ParticipatesInTransaction)
					{
						this.Transaction.Add(_source);
					}
					_source.SuppressClearInGetMulti=!forceFetch;
					_source.EntityFactoryToUse = entityFactoryToUse;
					_source.GetMultiManyToOne(this, null);
					_source.SuppressClearInGetMulti=false;
					_alreadyFetchedSource = true;
				}
			}
			return _source;
		}
		
		/// <summary>Retrieves the related entity of type 'SourceCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <param name="entityFactoryToUse">Factory to use, if the factory is available. Otherwise it will be ignored.</param>
		/// <param name="filter">IPredicateExpression to limit the set of SourceEntity entities to return</param>
		/// <returns>Returns the requested collection</returns>
		public virtual SourceCollection GetMultiSource(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedSource || forceFetch || _alwaysFetchSource)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_source.ParticipatesInTransaction)
					{
						this.Transaction.Add(_source);
					}
					_source.SuppressClearInGetMulti=!forceFetch;
					_source.EntityFactoryToUse = entityFactoryToUse;
					_source.GetMultiManyToOne(this, null, filter);
					_source.SuppressClearInGetMulti=false;
					_alreadyFetchedSource = true;
				}
			}
			return _source;
		}

		/// <summary>Sets the collection parameters for the collection for 'Source'. If this call gets ignored or not, depends on the supplied parameters and the used constructor to create this instance.</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">the sort values + direction for the resultset on retrieval</param>
		public virtual void SetCollectionParametersSource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_source.SortClauses=sortClauses;
			_source.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		// __LLBLGENPRO_USER_CODE_REGION_START PreFetchPathCustomProperties
		/// <summary>Retrieves the related entity of type 'TaskCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <returns>Returns the requested collection</returns>
		public virtual TaskCollection GetMultiTask(bool forceFetch)
		{
			// Unlike the 1:n collections, Task and Diagram are not enlisted in this entity's
			// transaction before fetching.
			if(!_alreadyFetchedTask || forceFetch || _alwaysFetchTask)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					// The same clear rule as the 1:n collections applies: only a forced fetch
					// empties the collection first.
					_task.SuppressClearInGetMulti=!forceFetch;
					_task.GetMultiManyToManyUsingCustomSource(this);
					_task.SuppressClearInGetMulti=false;
					_alreadyFetchedTask = true;
				}
			}
			return _task;
		}
		
		/// <summary>Retrieves the related entity of type 'TaskCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <param name="entityFactoryToUse">Factory to use, if the factory is available. Otherwise it will be ignored.</param>
		/// <returns>Returns the requested collection</returns>
		public virtual TaskCollection GetMultiTask(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedTask || forceFetch || _alwaysFetchTask)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					_task.SuppressClearInGetMulti=!forceFetch;
					_task.EntityFactoryToUse = entityFactoryToUse;
					_task.GetMultiManyToManyUsingCustomSource(this);
					_task.SuppressClearInGetMulti=false;
					_alreadyFetchedTask = true;
				}
			}
			return _task;
		}

		/// <summary>Sets the collection parameters for the collection for 'Task'. If this call gets ignored or not, depends on the supplied parameters and the used constructor to create this instance.</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">the sort values + direction for the resultset on retrieval</param>
		public virtual void SetCollectionParametersTask(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_task.SortClauses=sortClauses;
			_task.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		// __LLBLGENPRO_USER_CODE_REGION_START PreFetchPathCustomProperties
		/// <summary>Retrieves the related entity of type 'DiagramCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <returns>Returns the requested collection</returns>
		public virtual DiagramCollection GetMultiDiagram(bool forceFetch)
		{
			if(!_alreadyFetchedDiagram || forceFetch || _alwaysFetchDiagram)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					_diagram.SuppressClearInGetMulti=!forceFetch;
					_diagram.GetMultiManyToManyUsingCustomSource(this);
					_diagram.SuppressClearInGetMulti=false;
					_alreadyFetchedDiagram = true;
				}
			}
			return _diagram;
		}
		
		/// <summary>Retrieves the related entity of type 'DiagramCollection' to this entity. If the instance wasn't already favorited, it will perform a Get/Prefetch Path/FetchMulti or Multi filtered fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the query instead of favorizing a (possibly) previously cached result</param>
		/// <param name="entityFactoryToUse">Factory to use, if the factory is available. Otherwise it will be ignored.</param>
		/// <returns>Returns the requested collection</returns>
		public virtual DiagramCollection GetMultiDiagram(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedDiagram || forceFetch || _alwaysFetchDiagram)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					_diagram.SuppressClearInGetMulti=!forceFetch;
					_diagram.EntityFactoryToUse = entityFactoryToUse;
					_diagram.GetMultiManyToManyUsingCustomSource(this);
					_diagram.SuppressClearInGetMulti=false;
					_alreadyFetchedDiagram = true;
				}
			}
			return _diagram;
		}

		/// <summary>Sets the collection parameters for the collection for 'Diagram'. If this call gets ignored or not, depends on the supplied parameters and the used constructor to create this instance.</summary>
		/// <param name="maxNumberOfItemsToReturn">the maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">the sort values + direction for the resultset on retrieval</param>
		public virtual void SetCollectionParametersDiagram(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_diagram.SortClauses=sortClauses;
			_diagram.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		// __LLBLGENPRO_USER_CODE_REGION_START PreFetchPathCustomProperties
		#endregion
		#region Custom Single Entity Property Accessors (code are non-CustomInline)
		
		// __LLBLGENPRO_USER_CODE_REGION_START PreFetchPathCustomProperties

		/// <summary>Retrieves the related entity of type 'DataSourceEntity', using a relation of type 'm:1'</summary>
		/// <returns>A fetched entity of type 'DataSourceEntity' which is related to this entity.</returns>
		public virtual DataSourceEntity GetSingleDataSource()
		{
			return GetSingleDataSource(false);
		}

		/// <summary>Retrieves the related entity of type 'DataSourceEntity', using a relation of type 'm:1'. If the instance wasn't already favorited, it will perform a Single fetch or Prefetch Path fetch. If the instance was previously favorited, or no fetch is required, it will completely avoid executing a query. Prefetch-path queries will always be executed, regardless the favorite state. If the entity is new, no fetch will be performed.</summary>
		/// <param name="forceFetch">Flag to forcibly re-execute the single fetch / Prefetch Path instead of favorizing a (possibly) previously cached result</param>
		/// <returns>A fetched entity of type 'DataSourceEntity' which is related to this entity.</returns>
		public virtual DataSourceEntity GetSingleDataSource(bool forceFetch)
		{
			if(!_alreadyFetchedDataSource || forceFetch || _alwaysFetchDataSource)
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					// ConnectionID throws when its field holds null. That case and an id of 0 both
					// make this method return null without a fetch. The already-fetched flag stays
					// false, so every later access runs this check again.
					var id = 0; try { id = ConnectionID; } catch {};
					if (id == 0) return null;
					
					DataSourceEntity newEntity = new DataSourceEntity();
					// The DataSource is read from storage first and only then compared with the
					// shared instance list, so a database read happens even when a matching
					// instance is already held there.
					newEntity.FetchUsingPK(ConnectionID);
					// DataSourceInstances is a shared list, and IndexOf matches by the entity's
					// Equals. An equal instance already in the list is reused and the one just
					// fetched is dropped. For example, with ConnectionID 5 and an equal entity at
					// index 2, the instance at index 2 becomes this entity's DataSource.
					int pos = DaoClasses.DataSourceDAO.DataSourceInstances.IndexOf(newEntity);
					if (pos != -1)
					{
						DataSource = DaoClasses.DataSourceDAO.DataSourceInstances[pos];
					}
					else
					{
						// Only an instance that is about to join the shared list is enlisted in
						// this entity's transaction; a reused instance is left as it is.
						if(this.ParticipatesInTransaction)
						{
							this.Transaction.Add(newEntity);
						}
						DataSource = newEntity;
						// It is added after the assignment, so later entities with the same
						// ConnectionID pick up this same instance instead of their own copy.
						DaoClasses.DataSourceDAO.DataSourceInstances.Add(newEntity);
					}
					// The setter hands the assignment to the related entity, so this flag is set
					// here to stop the next call without forceFetch from repeating the lookup.
					_alreadyFetchedDataSource = true;
				}
			}	
			return _dataSource;
		}

		
		// __LLBLGENPRO_USER_CODE_REGION_START PreFetchPathCustomProperties

		#endregion

		#region Included Code





		#endregion

		/// <summary>
		/// Event which is raised when a property value changes on RowID
		/// </summary>
		public event EventHandler RowIDChanged;

		/// <summary>
		/// Called when RowID has changed
		/// </summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Event which is raised when a property value changes on OrderNr
		/// </summary>
		public event EventHandler OrderNrChanged;

		/// <summary>
		/// Called when OrderNr has changed
		/// </summary>
		protected virtual void OnOrderNrChanged()
		{
			if(OrderNrChanged!=null)
			{
				OrderNrChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Event which is raised when a property value changes on Name
		/// </summary>
		public event EventHandler NameChanged;

		/// <summary>
		/// Called when Name has changed
		/// </summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged!=null)
			{
				NameChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Event which is raised when a property value changes on TableNm
		/// </summary>
		public event EventHandler TableNmChanged;

		/// <summary>
		/// Called when TableNm has changed
		/// </summary>
		protected virtual void OnTableNmChanged()
		{
			if(TableNmChanged!=null)
			{
				TableNmChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Event which is raised when a property value changes on PrimaryKey
		/// </summary>
		public event EventHandler PrimaryKeyChanged;

		/// <summary>
		/// Called when PrimaryKey has changed
		/// </summary>
		protected virtual void OnPrimaryKeyChanged()
		{
			if(PrimaryKeyChanged!=null)
			{
				PrimaryKeyChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Event which is raised when a property value changes on IncrementalFields
		/// </summary>
		public event EventHandler IncrementalFieldsChanged;

		/// <summary>
		/// Called when IncrementalFields has changed
		/// </summary>
		protected virtual void OnIncrementalFieldsChanged()
		{
			if(IncrementalFieldsChanged!=null)
			{
				IncrementalFieldsChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Event which is raised when a property value changes on LinkMasterSource
		/// </summary>
		public event EventHandler LinkMasterSourceChanged;

		/// <summary>
		/// Called when LinkMasterSource has changed
		/// </summary>
		protected virtual void OnLinkMasterSourceChanged()
		{
			if(LinkMasterSourceChanged!=null)
			{
				LinkMasterSourceChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Event which is raised when a property value changes on LinkFromFields
		/// </summary>
		public event EventHandler LinkFromFieldsChanged;

		/// <summary>
		/// Called when LinkFromFields has changed
		/// </summary>
		protected virtual void OnLinkFromFieldsChanged()
		{
			if(LinkFromFieldsChanged!=null)
			{
				LinkFromFieldsChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Event which is raised when a property value changes on LinkToFields
		/// </summary>
		public event EventHandler LinkToFieldsChanged;

		/// <summary>
		/// Called when LinkToFields has changed
		/// </summary>
		protected virtual void OnLinkToFieldsChanged()
		{
			if(LinkToFieldsChanged!=null)
			{
				LinkToFieldsChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Event which is raised when a property value changes on InputFilter
		/// </summary>
		public event EventHandler InputFilterChanged;

		/// <summary>
		/// Called when InputFilter has changed
		/// </summary>
		protected virtual void OnInputFilterChanged()
		{
			if(InputFilterChanged!=null)
			{
				InputFilterChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Event which is raised when a property value changes on ConnectionID
		/// </summary>
		public event EventHandler ConnectionIDChanged;

		/// <summary>
		/// Called when ConnectionID has changed
		/// </summary>
		protected virtual void OnConnectionIDChanged()
		{
			if(ConnectionIDChanged!=null)
			{
				ConnectionIDChanged(this, new System.EventArgs());
			}
		}

		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode

		// __LLBLGENPRO_USER_CODE_REGION_END

		#region Entity Save and Synchronization


		/// <summary>
		/// Called when the entity has been saved. Will locate EntityInformation objects in the ReferentialConstraint objects related to this entity and will synchronize FK fields referenced
		/// by those objects.
		/// </summary>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			// This runs for the DataSource this entity is subscribed to. After that entity saves,
			// each sync entry registered for it copies its key fields into this entity's FK
			// fields.
			IEntity entityRefTyped = (IEntity)sender;
			ArrayList gleanedEntitySyncInfoObjects = new ArrayList(base.GetEntitySyncInformation(entityRefTyped).Values);
			for(int i = 0; i < gleanedEntitySyncInfoObjects.Count; i++)
			{
				EntitySyncInfoSS entitySyncInfoSS = (EntitySyncInfoSS)gleanedEntitySyncInfoObjects[i];
				SyncFKFields(entitySyncInfoSS.Relation, entitySyncInfoSS.DataSupplyingEntity);
			}
		}
		#endregion

		#region Persistence related methods

		/// <summary>Will insert the entity to the database. The method will use the Fields collection of this object to insert. All fields which value different then DBNull and which mapped onto an database field (so no virtual fields) are inserted. This includes FK fields. If the PK represented by this entity represents a entity in an inheritance hierarchy, then the insert propagates throughout all the levels of the hierarchy. Any fields which were read-only or skipped during a Fetch will be read back from the persistent storage after the INSERT query.</summary>
		/// <returns>true if the insert succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateCustomSourceDAO().AddCustomSource(this.Fields, this.Transaction);
		}


		/// <summary>Will update the entity to the database. The method will use the Fields collection of this object to update. All fields which are marked as Dirty and which mapped onto an database field (so no virtual fields) are updated. This includes FK fields. If the PK represented by this entity represents a entity in an inheritance hierarchy, then the update will propagate throughout all the levels of the hierarchy. Any fields which are read-only will be skipped and if any field is automatically updated by the database (such as a 'last modified' datetime field) it'll be read back after the UPDATE query. </summary>
		/// <returns>true if the update succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateCustomSourceDAO().UpdateCustomSource(this.Fields, this.Transaction);
		}
		

		/// <summary>Will update the entity to the database. The method will use the Fields collection of this object to update. All fields which are marked as Dirty and which mapped onto an database field (so no virtual fields) are updated. This includes FK fields. If the PK represented by this entity represents a entity in an inheritance hierarchy, then the update will propagate throughout all the levels of the hierarchy. Any fields which are read-only will be skipped and if any field is automatically updated by the database (such as a 'last modified' datetime field) it'll be read back after the UPDATE query. </summary>
		/// <param name="updateRestriction">The user supplied restriction to use in the UdateEntity query</param>
		/// <returns>true if the update succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateCustomSourceDAO().UpdateCustomSource(this.Fields, this.Transaction, updateRestriction);
		}

		
		#endregion

		#region Custom Persistence Code
		#endregion
	
		#region Generated Constructor 

		/// <summary>Initializes the class members</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			// Members are set up before Fields, and the empty path marks the entity as new without
			// any fetch.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// __LLBLGENPRO_USER_CODE_REGION_START InitEmptyEntityFields
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomSourceEntity);
			// __LLBLGENPRO_USER_CODE_REGION_END

			this.IsNew=true;
			this.EntityFactoryToUse = entityFactoryToUse;

			// __LLBLGENPRO_USER_CODE_REGION_START InitEmptyCollections
			// __LLBLGENPRO_USER_CODE_REGION_END
			// __LLBLGENPRO_USER_CODE_REGION_START InitEmptyMisc
			this.Validator = new CustomSourceValidator();
			// __LLBLGENPRO_USER_CODE_REGION_END
		}					

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// This runs once, from the static constructor. It creates one empty table per field,
			// keyed by property name, so lookups in FieldsCustomProperties must use these exact
			// names.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();

			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("OrderNr", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("TableNm", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("PrimaryKey", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("IncrementalFields", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("LinkMasterSource", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("LinkFromFields", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("LinkToFields", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("InputFilter", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ConnectionID", fieldHashtable);
		}

		/// <summary>Initializes the class with the fetched data of the entity with the given PK</summary>
		private void InitClassFetch(System.Int32 rowID, CustomSourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			// Members are reset before the fetch, so the collections start empty and every fetched
			// flag is false.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CustomSourceEntity);
			bool wasSuccesful = Fetch(rowID);
			// Fetch only ever clears IsNew. Setting it here also marks the entity as new when no
			// row has rowID. The validator and factory are assigned after the fetch.
			this.IsNew = !wasSuccesful;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the related collections and the related entity references</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			// Both init paths pass through here, so every collection is replaced and every flag
			// reset. The 1:n collections record this entity as their container under
			// "CustomSource"; Task and Diagram do not.
			_attributesCustomSource = new AttributesCustomSourceCollection(propertyDescriptorFactoryToUse, new AttributesCustomSourceEntityFactory());
			_attributesCustomSource.SetContainingEntityInfo(this, "CustomSource");
			_alwaysFetchAttributesCustomSource = false;
			_alreadyFetchedAttributesCustomSource = false;
			_source = new SourceCollection(propertyDescriptorFactoryToUse, new SourceEntityFactory());
			_source.SetContainingEntityInfo(this, "CustomSource");
			_alwaysFetchSource = false;
			_alreadyFetchedSource = false;
			_task = new TaskCollection(propertyDescriptorFactoryToUse, new TaskEntityFactory());
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;
			_diagram = new DiagramCollection(propertyDescriptorFactoryToUse, new DiagramEntityFactory());
			_alwaysFetchDiagram = false;
			_alreadyFetchedDiagram = false;
			// DataSource starts detached. It is loaded on first access through ConnectionID, or
			// set through SetRelatedEntity.
			_dataSource = null;
			_alwaysFetchDataSource = false;
			_alreadyFetchedDataSource = false;
		}

		/// <summary>Removes the sync logic for member _dataSource</summary>
		/// <param name="signalRelatedEntity">If set to true, it will notify the related entity that this entity is unset</param>
		private void DesetupSyncDataSource(bool signalRelatedEntity)
		{
			// This does nothing when no DataSource is attached, so callers may call it
			// unconditionally.
			if(_dataSource != null)
			{
				_dataSource.AfterSave-=new EventHandler(OnEntityAfterSave);
				// UnsetRelatedEntity passes false and UnsetRelatedEntities passes true. Only the
				// latter tells the DataSource to drop this entity.
				if(signalRelatedEntity)
				{
					_dataSource.UnsetRelatedEntity(this, "CustomSource");
				}
				// This removes the sync entry made in SetupSyncDataSource under the same name and
				// relation, so a later save of the old DataSource no longer reaches this entity's
				// FK.
				base.UnsetEntitySyncInformation("DataSource", _dataSource, Relations.DataSourceEntityUsingConnectionID);
				_dataSource = null;
			}
		}

		/// <summary>Sets up the sync logic for member _dataSource</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncDataSource(IEntity relatedEntity)
		{
			// Unhooking the previous DataSource first keeps at most one AfterSave subscription and
			// one sync entry. Without it, a replaced DataSource would still write its key into
			// this entity when it is saved.
			DesetupSyncDataSource(true);
			if(relatedEntity!=null)
			{
				_dataSource = (DataSourceEntity)relatedEntity;
				_dataSource.AfterSave+=new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("DataSource", _dataSource, Relations.DataSourceEntityUsingConnectionID);
				// A new DataSource has no stored key yet, so the FK is copied now only from a
				// persisted one. For a new one, OnEntityAfterSave copies the key once that entity
				// has been saved.
				if(!_dataSource.IsNew)
				{
					base.SyncFKFields(Relations.DataSourceEntityUsingConnectionID, _dataSource);
				}
			}
			// A null argument leaves the reference cleared and marks DataSource as not fetched, so
			// the next access goes back through GetSingleDataSource.
			_alreadyFetchedDataSource = (relatedEntity!=null);
		}

		/// <summary>Fetches the entity from the persistent storage. Fetch simply reads the entity into an EntityFields object.</summary>
		/// <param name="rowID">PK value for CustomSource which data should be fetched into this CustomSource object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateCustomSourceDAO().FetchCustomSource(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			// Success is read from the field state after the DAO call. This method never sets
			// IsNew to true.
			if(this.Fields.State == EntityState.Fetched)
			{
				this.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		// __LLBLGENPRO_USER_CODE_REGION_START PrivateClassCtors
		// __LLBLGENPRO_USER_CODE_REGION_END


		#endregion
		

		#region Generated Custom Properties
		/// <summary>
		/// The relations object holding all relations of this entity with other entity classes.
		/// </summary>
		public static CustomSourceRelations Relations 
		{
			// A new CustomSourceRelations is returned on every access.
			get	{ return new CustomSourceRelations(); }
		}
	

		/// <summary>The custom properties for this entity type.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>The custom properties for this entity type.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return CustomProperties; }
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>The custom properties for the type of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}

		/// <summary>The RowID property of the Entity CustomSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomSource"."RowID"<br/>Table field type characteristics (type, precision, scale, length): INT, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				object value = GetCurrentFieldValue((int)CustomSourceFieldIndex.RowID); 
				// A null field throws ORMFieldIsNullException instead of returning 0.
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}
			
			set	
			{
				// For an entity that is not new, assigning the value already stored returns early,
				// and no change event fires. A new entity always goes on to SetNewFieldValue.
				if(!this.IsNew)
				{
					object current = GetCurrentFieldValue((int)CustomSourceFieldIndex.RowID);
					object value_to_set = value;

					if(current == null)
					{
						if(value_to_set == null)
						{
							return;
						}
					}
					else
					{
						if(value_to_set != null)
						{
							// The values are compared after unboxing, so equal numbers count as no
							// change.
							if(((Int32)value_to_set) == ((Int32)current)) 
							{
								return;
							}
						}
					}
				}
				// The change event and DbUtils.OnChange run only when SetNewFieldValue reports
				// that the field changed.
				if(SetNewFieldValue((int)CustomSourceFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The OrderNr property of the Entity CustomSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomSource"."OrderNr"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 50<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String OrderNr
		{
			get
			{
				object value = GetCurrentFieldValue((int)CustomSourceFieldIndex.OrderNr); 
				// The string getters follow the same rule and never return null; a null field
				// throws.
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for OrderNr because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}
			
			set	
			{
				if(!this.IsNew)
				{
					object current = GetCurrentFieldValue((int)CustomSourceFieldIndex.OrderNr);
					object value_to_set = value;

					if(current == null)
					{
						if(value_to_set == null)
						{
							return;
						}
					}
					else
					{
						if(value_to_set != null)
						{
							// String == compares ordinally and case-sensitively, so a change of
							// case alone counts as a real change.
							if(((string)value_to_set) == ((string)current)) 
							{
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CustomSourceFieldIndex.OrderNr, value))
				{
					OnOrderNrChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Name property of the Entity CustomSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomSource"."Name"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 255<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Name
		{
			get
			{
				object value = GetCurrentFieldValue((int)CustomSourceFieldIndex.Name); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}
			
			set	
			{
				if(!this.IsNew)
				{
					object current = GetCurrentFieldValue((int)CustomSourceFieldIndex.Name);
					object value_to_set = value;

					if(current == null)
					{
						if(value_to_set == null)
						{
							return;
						}
					}
					else
					{
						if(value_to_set != null)
						{
							if(((string)value_to_set) == ((string)current)) 
							{
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CustomSourceFieldIndex.Name, value))
				{
					OnNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The TableNm property of the Entity CustomSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomSource"."TableNm"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 255<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String TableNm
		{
			get
			{
				object value = GetCurrentFieldValue((int)CustomSourceFieldIndex.TableNm); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for TableNm because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}
			
			set	
			{
				if(!this.IsNew)
				{
					object current = GetCurrentFieldValue((int)CustomSourceFieldIndex.TableNm);
					object value_to_set = value;

					if(current == null)
					{
						if(value_to_set == null)
						{
							return;
						}
					}
					else
					{
						if(value_to_set != null)
						{
							if(((string)value_to_set) == ((string)current)) 
							{
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CustomSourceFieldIndex.TableNm, value))
				{
					OnTableNmChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The PrimaryKey property of the Entity CustomSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomSource"."PrimaryKey"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 255<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String PrimaryKey
		{
			get
			{
				object value = GetCurrentFieldValue((int)CustomSourceFieldIndex.PrimaryKey); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for PrimaryKey because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}
			
			set	
			{
				if(!this.IsNew)
				{
					object current = GetCurrentFieldValue((int)CustomSourceFieldIndex.PrimaryKey);
					object value_to_set = value;

					if(current == null)
					{
						if(value_to_set == null)
						{
							return;
						}
					}
					else
					{
						if(value_to_set != null)
						{
							if(((string)value_to_set) == ((string)current)) 
							{
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CustomSourceFieldIndex.PrimaryKey, value))
				{
					OnPrimaryKeyChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The IncrementalFields property of the Entity CustomSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomSource"."IncrementalFields"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 255<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String IncrementalFields
		{
			get
			{
				object value = GetCurrentFieldValue((int)CustomSourceFieldIndex.IncrementalFields); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for IncrementalFields because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}
			
			set	
			{
				if(!this.IsNew)
				{
					object current = GetCurrentFieldValue((int)CustomSourceFieldIndex.IncrementalFields);
					object value_to_set = value;

					if(current == null)
					{
						if(value_to_set == null)
						{
							return;
						}
					}
					else
					{
						if(value_to_set != null)
						{
							if(((string)value_to_set) == ((string)current)) 
							{
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CustomSourceFieldIndex.IncrementalFields, value))
				{
					OnIncrementalFieldsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The LinkMasterSource property of the Entity CustomSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomSource"."LinkMasterSource"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 255<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String LinkMasterSource
		{
			get
			{
				object value = GetCurrentFieldValue((int)CustomSourceFieldIndex.LinkMasterSource); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for LinkMasterSource because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}
			
			set	
			{
				if(!this.IsNew)
				{
					object current = GetCurrentFieldValue((int)CustomSourceFieldIndex.LinkMasterSource);
					object value_to_set = value;

					if(current == null)
					{
						if(value_to_set == null)
						{
							return;
						}
					}
					else
					{
						if(value_to_set != null)
						{
							if(((string)value_to_set) == ((string)current)) 
							{
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CustomSourceFieldIndex.LinkMasterSource, value))
				{
					OnLinkMasterSourceChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The LinkFromFields property of the Entity CustomSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomSource"."LinkFromFields"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 255<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String LinkFromFields
		{
			get
			{
				object value = GetCurrentFieldValue((int)CustomSourceFieldIndex.LinkFromFields); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for LinkFromFields because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}
			
			set	
			{
				if(!this.IsNew)
				{
					object current = GetCurrentFieldValue((int)CustomSourceFieldIndex.LinkFromFields);
					object value_to_set = value;

					if(current == null)
					{
						if(value_to_set == null)
						{
							return;
						}
					}
					else
					{
						if(value_to_set != null)
						{
							if(((string)value_to_set) == ((string)current)) 
							{
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CustomSourceFieldIndex.LinkFromFields, value))
				{
					OnLinkFromFieldsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The LinkToFields property of the Entity CustomSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomSource"."LinkToFields"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 255<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String LinkToFields
		{
			get
			{
				object value = GetCurrentFieldValue((int)CustomSourceFieldIndex.LinkToFields); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for LinkToFields because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}
			
			set	
			{
				if(!this.IsNew)
				{
					object current = GetCurrentFieldValue((int)CustomSourceFieldIndex.LinkToFields);
					object value_to_set = value;

					if(current == null)
					{
						if(value_to_set == null)
						{
							return;
						}
					}
					else
					{
						if(value_to_set != null)
						{
							if(((string)value_to_set) == ((string)current)) 
							{
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CustomSourceFieldIndex.LinkToFields, value))
				{
					OnLinkToFieldsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The InputFilter property of the Entity CustomSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomSource"."InputFilter"<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String InputFilter
		{
			get
			{
				object value = GetCurrentFieldValue((int)CustomSourceFieldIndex.InputFilter); 
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for InputFilter because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}
			
			set	
			{
				if(!this.IsNew)
				{
					object current = GetCurrentFieldValue((int)CustomSourceFieldIndex.InputFilter);
					object value_to_set = value;

					if(current == null)
					{
						if(value_to_set == null)
						{
							return;
						}
					}
					else
					{
						if(value_to_set != null)
						{
							if(((string)value_to_set) == ((string)current)) 
							{
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CustomSourceFieldIndex.InputFilter, value))
				{
					OnInputFilterChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The ConnectionID property of the Entity CustomSource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CustomSource"."ConnectionID"<br/>Table field type characteristics (type, precision, scale, length): INT, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ConnectionID
		{
			get
			{
				object value = GetCurrentFieldValue((int)CustomSourceFieldIndex.ConnectionID); 
				// GetSingleDataSource relies on this throw to detect a null ConnectionID.
				if (value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ConnectionID because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}
			
			set	
			{
				if(!this.IsNew)
				{
					object current = GetCurrentFieldValue((int)CustomSourceFieldIndex.ConnectionID);
					object value_to_set = value;

					if(current == null)
					{
						if(value_to_set == null)
						{
							return;
						}
					}
					else
					{
						if(value_to_set != null)
						{
							if(((Int32)value_to_set) == ((Int32)current)) 
							{
								return;
							}
						}
					}
				}
				if(SetNewFieldValue((int)CustomSourceFieldIndex.ConnectionID, value))
				{
					// Changing ConnectionID does not itself reload DataSource. A DataSource
					// already fetched stays cached until forceFetch or AlwaysFetchDataSource.
					OnConnectionIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> Retrieves the related entity collection 'AttributesCustomSource', using a relation of type '1:n'</summary>
		/// <returns>A collection of related entities</returns>
		public virtual AttributesCustomSourceCollection AttributesCustomSource
		{
			// Reading this property can run a query; see GetMultiAttributesCustomSource for when
			// it does.
			get	{ return GetMultiAttributesCustomSource(false); }
		}

		/// <summary>Gets / sets the lazy loading flag for AttributesCustomSource. True to enable lazy loading, false to disable it.</summary>
		[Browsable(false)]
		public bool AlwaysFetchAttributesCustomSource
		{
			// When true, every access queries again, not only the first.
			get { return _alwaysFetchAttributesCustomSource; }
			set	{ _alwaysFetchAttributesCustomSource = value; }
		}
		/// <summary> Retrieves the related entity collection 'Source', using a relation of type '1:n'</summary>
		/// <returns>A collection of related entities</returns>
		public virtual SourceCollection Source
		{
			get	{ return GetMultiSource(false); }
		}

		/// <summary>Gets / sets the lazy loading flag for Source. True to enable lazy loading, false to disable it.</summary>
		[Browsable(false)]
		public bool AlwaysFetchSource
		{
			get { return _alwaysFetchSource; }
			set	{ _alwaysFetchSource = value; }
		}
		/// <summary> Retrieves the related entity collection 'Task', using a relation of type 'm:n'</summary>
		/// <returns>A collection of related entities</returns>
		public virtual TaskCollection Task
		{
			get	{ return GetMultiTask(false); }
		}

		/// <summary>Gets / sets the lazy loading flag for Task. True to enable lazy loading, false to disable it.</summary>
		[Browsable(false)]
		public bool AlwaysFetchTask
		{
			get { return _alwaysFetchTask; }
			set	{ _alwaysFetchTask = value; }
		}
		/// <summary> Retrieves the related entity collection 'Diagram', using a relation of type 'm:n'</summary>
		/// <returns>A collection of related entities</returns>
		public virtual DiagramCollection Diagram
		{
			get	{ return GetMultiDiagram(false); }
		}

		/// <summary>Gets / sets the lazy loading flag for Diagram. True to enable lazy loading, false to disable it.</summary>
		[Browsable(false)]
		public bool AlwaysFetchDiagram
		{
			get { return _alwaysFetchDiagram; }
			set	{ _alwaysFetchDiagram = value; }
		}

		/// <summary>Retrieves the related entity of type 'DataSourceEntity', using a relation of type 'm:1'</summary>
		/// <returns>A fetched entity of type 'DataSourceEntity' which is related to this entity.</returns>
		[Browsable(false)]
		public virtual DataSourceEntity DataSource
		{
			// Reading DataSource can query storage and may return an instance shared through
			// DataSourceDAO.DataSourceInstances.
			get { return GetSingleDataSource(false); }
			set
			{
				// During deserialization the DataSource is wired in directly. Otherwise the
				// related entity's SetRelatedEntity or UnsetRelatedEntity is called with
				// "CustomSource".
				if(this.IsDeserializing)
				{
					SetupSyncDataSource(value);
				}
				else
				{
					if(value==null)
					{
						// Assigning null when no DataSource is attached does nothing.
						if(_dataSource != null)
						{
							_dataSource.UnsetRelatedEntity(this, "CustomSource");
						}
					}
					else
					{
						((IEntity)value).SetRelatedEntity(this, "CustomSource");
					}
				}
			}
		}

		/// <summary>Gets / sets the lazy loading flag for DataSource. True to enable lazy loading, false to disable it.</summary>
		[Browsable(false)]
		public bool AlwaysFetchDataSource
		{
			get { return _alwaysFetchDataSource; }
			// When true, every read of DataSource repeats the ConnectionID lookup, including the
			// storage read.
			set	{ _alwaysFetchDataSource = value; }
		}
		#endregion
		

		#region Custom Entity code

		// __LLBLGENPRO_USER_CODE_REGION_START CustomCode
		// __LLBLGENPRO_USER_CODE_REGION_END

		#endregion

		#region Custom Included code

		// __LLBLGENPRO_USER_CODE_REGION_START CustomCode1
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion

		#region Included Code

		#endregion
	}
}
