using System;
using System.Data;
using System.Xml;
using System.Runtime.Serialization;
using System.Collections;
using System.ComponentModel;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.DaoClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the SourceItemEntity class.</summary>
	[Serializable]
	public abstract class SourceItemEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase
					, ISerializable
	{
		#region Class Member Declarations
		private ParamValueSourceItemCollection	_paramValueSourceItems;
		/// <summary>
		/// The always flag forces a reload on every read. The already flag records a completed load
		/// and is cleared only by re-initializing or by deserialized state.
		/// </summary>
		private bool	_alwaysFetchParamValueSourceItems, _alreadyFetchedParamValueSourceItems;
		private SourceRelationCollection	_sourceRelationsAsParent;
		private bool	_alwaysFetchSourceRelationsAsParent, _alreadyFetchedSourceRelationsAsParent;
		private SourceRelationCollection	_sourceRelationsAsChild;
		private bool	_alwaysFetchSourceRelationsAsChild, _alreadyFetchedSourceRelationsAsChild;
		private FunctoidCollection	_functoids;
		private bool	_alwaysFetchFunctoids, _alreadyFetchedFunctoids;
		private SourceSourceCollection	_sourceSourceAsParent;
		private bool	_alwaysFetchSourceSourceAsParent, _alreadyFetchedSourceSourceAsParent;
		private SourceSourceCollection	_sourceSourceAsChild;
		private bool	_alwaysFetchSourceSourceAsChild, _alreadyFetchedSourceSourceAsChild;
		/// <summary>
		/// Null until loaded or assigned. The AfterSave handler is attached only while this field
		/// holds a source.
		/// </summary>
		private SourceEntity _source;
		private bool	_alwaysFetchSource, _alreadyFetchedSource;

		/// <summary>
		/// Static and shared by every instance, filled once by the static constructor.
		/// </summary>
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary>Event which is raised when RowID changes value.</summary>
		public event EventHandler RowIDChanged;
		/// <summary>Event which is raised when SourceID changes value.</summary>
		public event EventHandler SourceIDChanged;
		/// <summary>Event which is raised when Name changes value.</summary>
		public event EventHandler NameChanged;
		/// <summary>Event which is raised when DataType changes value.</summary>
		public event EventHandler DataTypeChanged;
		/// <summary>Event which is raised when Caption changes value.</summary>
		public event EventHandler CaptionChanged;
		/// <summary>Event which is raised when Ordinal changes value.</summary>
		public event EventHandler OrdinalChanged;
		/// <summary>Event which is raised when IsSelected changes value.</summary>
		public event EventHandler IsSelectedChanged;
		/// <summary>Event which is raised when Origin changes value.</summary>
		public event EventHandler OriginChanged;
		#endregion

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is fetched.</summary>
		static SourceItemEntityBase()
		{
			// Runs before any instance exists, so the property tables are never null when read.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public SourceItemEntityBase()
		{
			// Creates an unsaved entity with empty fields and a default validator. No database
			// access happens.
			InitClassEmpty(new PropertyDescriptorFactory(), new SourceItemEntityFactory());
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for SourceItem which data should be fetched into this SourceItem object</param>
		public SourceItemEntityBase(System.Int32 rowID)
		{
			// Fetches at once. If no row has this key, the object stays new rather than throwing.
			InitClassFetch(rowID, new SourceItemValidator(), new PropertyDescriptorFactory(), new SourceItemEntityFactory());
		}
		
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for SourceItem which data should be fetched into this SourceItem object</param>
		/// <param name="validator">The custom validator object for this SourceItemEntity</param>
		public SourceItemEntityBase(System.Int32 rowID, SourceItemValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new SourceItemEntityFactory());
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for SourceItem which data should be fetched into this SourceItem object</param>
		/// <param name="validator">The custom validator object for this SourceItemEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use in GetItemProperties method of contained collections.</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use when creating entity objects during a GetMulti() call.</param>
		public SourceItemEntityBase(System.Int32 rowID, SourceItemValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use in GetItemProperties method of contained collections.</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use when creating entity objects during a GetMulti() call.</param>
		public SourceItemEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary> CTor</summary>
		/// <param name="info">The info object to deserialize from.</param>
		/// <param name="context">The context for the serialization action.</param>
		/// <exception cref="System.Runtime.Serialization.SerializationException">Thrown when deserialization fails.</exception>
		protected SourceItemEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Field names and types must match the keys written in GetObjectData. A missing key
			// makes deserialization throw.
			this._paramValueSourceItems = (ParamValueSourceItemCollection)info.GetValue("_paramValueSourceItems", typeof(ParamValueSourceItemCollection));
			this._alwaysFetchParamValueSourceItems = info.GetBoolean("_alwaysFetchParamValueSourceItems");
			this._alreadyFetchedParamValueSourceItems = info.GetBoolean("_alreadyFetchedParamValueSourceItems");

			this._sourceRelationsAsParent = (SourceRelationCollection)info.GetValue("_sourceRelationsAsParent", typeof(SourceRelationCollection));
			this._alwaysFetchSourceRelationsAsParent = info.GetBoolean("_alwaysFetchSourceRelationsAsParent");
			this._alreadyFetchedSourceRelationsAsParent = info.GetBoolean("_alreadyFetchedSourceRelationsAsParent");

			this._sourceRelationsAsChild = (SourceRelationCollection)info.GetValue("_sourceRelationsAsChild", typeof(SourceRelationCollection));
			this._alwaysFetchSourceRelationsAsChild = info.GetBoolean("_alwaysFetchSourceRelationsAsChild");
			this._alreadyFetchedSourceRelationsAsChild = info.GetBoolean("_alreadyFetchedSourceRelationsAsChild");

			this._functoids = (FunctoidCollection)info.GetValue("_functoids", typeof(FunctoidCollection));
			this._alwaysFetchFunctoids = info.GetBoolean("_alwaysFetchFunctoids");
			this._alreadyFetchedFunctoids = info.GetBoolean("_alreadyFetchedFunctoids");
			this._sourceSourceAsParent = (SourceSourceCollection)info.GetValue("_sourceSourceAsParent", typeof(SourceSourceCollection));
			this._alwaysFetchSourceSourceAsParent = info.GetBoolean("_alwaysFetchSourceSourceAsParent");
			this._alreadyFetchedSourceSourceAsParent = info.GetBoolean("_alreadyFetchedSourceSourceAsParent");

			this._sourceSourceAsChild = (SourceSourceCollection)info.GetValue("_sourceSourceAsChild", typeof(SourceSourceCollection));
			this._alwaysFetchSourceSourceAsChild = info.GetBoolean("_alwaysFetchSourceSourceAsChild");
			this._alreadyFetchedSourceSourceAsChild = info.GetBoolean("_alreadyFetchedSourceSourceAsChild");
			// Event handlers are not serialized, so the AfterSave subscription to the restored
			// source has to be made again here.
			this._source = (SourceEntity)info.GetValue("_source", typeof(SourceEntity));
			if(this._source!=null)
			{
				// Re-attaches the handler so SourceID is synced again when the restored source is
				// saved.
				this._source.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			this._alwaysFetchSource = info.GetBoolean("_alwaysFetchSource");
			this._alreadyFetchedSource = info.GetBoolean("_alreadyFetchedSource");
		}

		/// <summary>Reads all related data from the XML node, belonging to this object instance. Used during deserialization of the entire related entities object graph.</summary>
		/// <param name="node">XmlNode to read from</param>
		public override void ReadXml(XmlNode node)
		{
			// The fetched flags come from what the XML held. An empty collection is left unfetched
			// and loads from the database on first access, and a present Source counts as fetched.
			base.ReadXml(node);
			this._alreadyFetchedParamValueSourceItems  = _paramValueSourceItems.Count > 0;
			this._alreadyFetchedSourceRelationsAsParent  = _sourceRelationsAsParent.Count > 0;
			this._alreadyFetchedSourceRelationsAsChild  = _sourceRelationsAsChild.Count > 0;
			this._alreadyFetchedFunctoids = (_functoids.Count > 0);
			this._alreadyFetchedSourceSourceAsParent  = _sourceSourceAsParent.Count > 0;
			this._alreadyFetchedSourceSourceAsChild  = _sourceSourceAsChild.Count > 0;
			// Source counts as fetched only if the XML held it.
			this._alreadyFetchedSource = (_source != null);
		}

		/// <summary>Saves the current in-memory state of the entity to the database, using the transaction specified and optionally recursing.
		/// </summary>
		/// <param name="updateRestriction"></param>
		/// <param name="recurse">Flag which triggers graph-persistence.</param>
		/// <remarks>If the entity doesn't participate in a transaction and recursion is requested, a new transaction is created to save the entity. If an entity in the object graph is not a new entity, only changes made will be persisted.</remarks>
		/// <returns>True if succeeded, false otherwise</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool toReturn = false;
			Transaction toUse = null;
			// A local transaction is created only for a recursive save outside any transaction, so
			// every entity in the graph is saved together. An entity that already participates
			// keeps the caller's transaction.
			if(recurse && !base.ParticipatesInTransaction)
			{
				// no transaction.
				toUse = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				toUse.Add(this);
				// toReturn only records that the transaction is owned here. It is not the save
				// result.
				toReturn = true;
			}
			
			try
			{
				bool saveSuccessful = base.Save(updateRestriction, recurse);
				if(toReturn)
				{
					// The commit runs only when base.Save returns true. A false result or an
					// exception rolls back.
					if(saveSuccessful)
					{
						toUse.Commit();
					}
					else
					{
						toUse.Rollback();
					}
				}
				return saveSuccessful;
			}
			catch
			{
				if(toReturn)
				{
					// was the local transaction. rollback.
					toUse.Rollback();
				}
				// The original exception is rethrown after rollback. The finally block still
				// disposes the local transaction.
				throw;
			}
			finally
			{
				if(toReturn)
				{
					// was the local transaction. Dispose.
					toUse.Dispose();
				}
			}
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The info object to serialize into.</param>
		/// <param name="context">The context for the serialization action.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each key here must have a matching read in the deserialization constructor. The
			// flags travel with the collections, so a restored entity does not reload what was
			// already fetched.
			info.AddValue("_paramValueSourceItems", _paramValueSourceItems);
			info.AddValue("_alwaysFetchParamValueSourceItems", _alwaysFetchParamValueSourceItems);
			info.AddValue("_alreadyFetchedParamValueSourceItems", _alreadyFetchedParamValueSourceItems);
			info.AddValue("_sourceRelationsAsParent", _sourceRelationsAsParent);
			info.AddValue("_alwaysFetchSourceRelationsAsParent", _alwaysFetchSourceRelationsAsParent);
			info.AddValue("_alreadyFetchedSourceRelationsAsParent", _alreadyFetchedSourceRelationsAsParent);
			info.AddValue("_sourceRelationsAsChild", _sourceRelationsAsChild);
			info.AddValue("_alwaysFetchSourceRelationsAsChild", _alwaysFetchSourceRelationsAsChild);
			info.AddValue("_alreadyFetchedSourceRelationsAsChild", _alreadyFetchedSourceRelationsAsChild);
			info.AddValue("_functoids", _functoids);
			info.AddValue("_alwaysFetchFunctoids", _alwaysFetchFunctoids);
			info.AddValue("_alreadyFetchedFunctoids", _alreadyFetchedFunctoids);
			info.AddValue("_sourceSourceAsParent", _sourceSourceAsParent);
			info.AddValue("_alwaysFetchSourceSourceAsParent", _alwaysFetchSourceSourceAsParent);
			info.AddValue("_alreadyFetchedSourceSourceAsParent", _alreadyFetchedSourceSourceAsParent);
			info.AddValue("_sourceSourceAsChild", _sourceSourceAsChild);
			info.AddValue("_alwaysFetchSourceSourceAsChild", _alwaysFetchSourceSourceAsChild);
			info.AddValue("_alreadyFetchedSourceSourceAsChild", _alreadyFetchedSourceSourceAsChild);
			info.AddValue("_source", _source);
			info.AddValue("_alwaysFetchSource", _alwaysFetchSource);
			info.AddValue("_alreadyFetchedSource", _alreadyFetchedSource);

			// Called after this class's values are added, which keeps the base state in the same
			// SerializationInfo.
			base.GetObjectData(info, context);
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Only Source and the three 1:n collections are handled. Any other name, including
			// Functoids and SourceSource, is ignored without error.
			switch(fieldName)
			{
				case "Source":
					SetupSyncSource(relatedEntity);
					break;
				case "ParamValueSourceItems":
					// The entity is added without a duplicate check, so a repeated prefetch can
					// add it twice.
					_paramValueSourceItems.Add(relatedEntity);
					break;
				case "SourceRelationsAsParent":
					_sourceRelationsAsParent.Add(relatedEntity);
					break;
				case "SourceRelationsAsChild":
					_sourceRelationsAsChild.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to remove as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Source":
					// The source is already removing this item, so it is not signalled back.
					DesetupSyncSource(false);
					break;
				case "ParamValueSourceItems":
					_paramValueSourceItems.Remove(relatedEntity);
					break;
				case "SourceRelationsAsParent":
					_sourceRelationsAsParent.Remove(relatedEntity);
					break;
				case "SourceRelationsAsChild":
					_sourceRelationsAsChild.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			// Always empty: no other entity is listed here as depending on this one for its key.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			// Reads the field rather than the property, so no lazy fetch happens. An unloaded
			// source is not reported.
			if(_source!=null)
			{
				toReturn.Add(_source);
			}
			return toReturn;
		}

		/// <summary>Implementation of the GetMemberEntityCollections function</summary>
		/// <returns></returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			// Only the three 1:n collections are listed. The m:n collections Functoids and
			// SourceSource are not.
			toReturn.Add(_paramValueSourceItems);
			toReturn.Add(_sourceRelationsAsParent);
			toReturn.Add(_sourceRelationsAsChild);
			return toReturn;
		}

		/// <summary> Converts this SourceItemEntity instance to XML. </summary>
		/// <remarks>Alias for ToXml without optional parameters</remarks>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			// The element name is fixed to the entity type name.
			return base.ToXml("SourceItemEntity");
		}

		/// <summary> Gets a hashcode for this instance.</summary>
		/// <returns>Hashcode for this SourceItemEntity instance.</returns>
		public override int GetHashCode()
		{
			// Hashing is left to the base so it stays consistent with base equality.
			int hash = base.GetHashCode();
			return hash;
		}		

		/// <summary>Fetches the entity from the persistent storage, using the PK field values in the entity.</summary>
		/// <returns>True if Fetch succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			// A missing row returns false and leaves IsNew unchanged, since Fetch only clears it
			// on success.
			return Fetch(rowID);
		}

		/// <summary>Refetches the field values of this entity from the persistent storage.</summary>
		/// <returns>true if the fetch succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// RowID throws ORMFieldIsNullException when it is NULL, so calling this on a new
			// entity without a key throws instead of returning false.
			return Fetch(this.RowID);
		}

		/// <summary>Sets all foreign key fields which are mapped to a primary key field of a referenced entity to null. Effectively, this removes all references
		/// to other entities made in this entity instance, without setting the references themselves to null. It will only unset these references when they're currently set in this
		/// entity instance.</summary>
		/// <returns>False if one or more referenced entities couldn't be disconnected because one of the related entity collections isn't empty, true otherwise.</returns>
		public bool UnsetRelatedEntities()
		{
			// A collection that was never fetched is loaded first, so rows that exist in the
			// database block too.
			if(!this.IsNew)
			{
				GetMultiParamValueSourceItems(false);
				GetMultiSourceRelationsAsParent(false);
				GetMultiSourceRelationsAsChild(false);
			}
			if(_paramValueSourceItems.Count>0)
			{
				// related entities found while they're not saved. Return false;
				return false;
			}
			if(_sourceRelationsAsParent.Count>0)
			{
				// related entities found while they're not saved. Return false;
				return false;
			}
			if(_sourceRelationsAsChild.Count>0)
			{
				// related entities found while they're not saved. Return false;
				return false;
			}

			// disconnect and return true.
			DesetupSyncSource(true);	
			return true;
		}
		
		/// <summary>Deletes the entity from the persistent storage. If the related entities couldn't be unset, it will return false (without action).</summary>
		/// <param name="deleteRestriction"></param>
		/// <remarks>If this entity has to be deleted in a transaction, use an overload which accepts a transaction</remarks>
		/// <returns>true if the delete was successful, false otherwise.</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// On false, nothing is sent to the database and the entity stays unchanged.
			if(!UnsetRelatedEntities())
			{
				// Delete can't be performed: the relations couldn't be unset.
				return false;
			}
			bool toReturn = DAOFactory.CreateSourceItemDAO().DeleteSourceItem(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				// Base cleanup runs only after the DAO reports the row deleted. A failed delete
				// leaves the in-memory state as it was.
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}
		
		/// <summary> Tests the value of the field specified by the fieldIndex for null</summary>
		/// <param name="fieldIndex">Index of the field to test</param>
		/// <remarks>For internal use only.</remarks>
		/// <returns>True if the field value is null, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(SourceItemFieldIndex fieldIndex)
		{
			// Reports whether the field in this entity's Fields is NULL. The typed getters throw
			// in that case.
			return this.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceItemEntity' using a relation of type '1:n'</summary>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual ParamValueSourceItemCollection GetMultiParamValueSourceItems(bool forceFetch)
		{
			if( ( !_alreadyFetchedParamValueSourceItems ) || forceFetch || _alwaysFetchParamValueSourceItems) 
			{
				// While serializing or deserializing, the collection is returned as it stands,
				// without any database access.
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					// The collection joins this entity's transaction before the fetch so it reads
					// inside that transaction.
					if(this.ParticipatesInTransaction && !_paramValueSourceItems.ParticipatesInTransaction)
					{
						Transaction.Add(_paramValueSourceItems);
					}
					
					// Without forceFetch the existing items are kept and the fetched rows are
					// merged in. With forceFetch the collection is cleared first. The flag is
					// reset so later GetMulti calls on the collection clear as usual.
					_paramValueSourceItems.SuppressClearInGetMulti=!forceFetch;
					// The position of this argument selects the ParamValueSourceItem key that
					// refers to this item.
					_paramValueSourceItems.GetMultiManyToOne(null, this);
					_paramValueSourceItems.SuppressClearInGetMulti=false;

					// Set only after GetMulti returns. If the fetch throws, the flag stays false
					// and the next access tries again.
					_alreadyFetchedParamValueSourceItems = true;
				}
			}
			return _paramValueSourceItems;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceItemEntity' using a relation of type '1:n'</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual ParamValueSourceItemCollection GetMultiParamValueSourceItems(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedParamValueSourceItems ) || forceFetch || _alwaysFetchParamValueSourceItems) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_paramValueSourceItems.ParticipatesInTransaction)
					{
						Transaction.Add(_paramValueSourceItems);
					}
					
					_paramValueSourceItems.SuppressClearInGetMulti=!forceFetch;
					_paramValueSourceItems.GetMultiManyToOne(null, this, filter);
					_paramValueSourceItems.SuppressClearInGetMulti=false;

					_alreadyFetchedParamValueSourceItems = true;
				}
			}
			return _paramValueSourceItems;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceItemEntity' using a relation of type '1:n'</summary>
		/// <param name="entityFactoryToUse">Factory to use to create the entities which will be contained in the collection returned.</param>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual ParamValueSourceItemCollection GetMultiParamValueSourceItems(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedParamValueSourceItems ) || forceFetch || _alwaysFetchParamValueSourceItems) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_paramValueSourceItems.ParticipatesInTransaction)
					{
						Transaction.Add(_paramValueSourceItems);
					}
					
					_paramValueSourceItems.SuppressClearInGetMulti=!forceFetch;
					// The factory stays set on the collection and is used by later fetches through
					// the overloads that take no factory.
					_paramValueSourceItems.EntityFactoryToUse = entityFactoryToUse;
					_paramValueSourceItems.GetMultiManyToOne(null, this);
					_paramValueSourceItems.SuppressClearInGetMulti=false;

					_alreadyFetchedParamValueSourceItems = true;
				}
			}
			return _paramValueSourceItems;
		}
		
		/// <summary> Retrieves all related entities of type 'ParamValueSourceItemEntity' using a relation of type '1:n'</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="entityFactoryToUse">Factory to use to create the entities which will be contained in the collection returned.</param>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual ParamValueSourceItemCollection GetMultiParamValueSourceItems(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedParamValueSourceItems ) || forceFetch || _alwaysFetchParamValueSourceItems) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_paramValueSourceItems.ParticipatesInTransaction)
					{
						Transaction.Add(_paramValueSourceItems);
					}
					
					_paramValueSourceItems.SuppressClearInGetMulti=!forceFetch;
					_paramValueSourceItems.EntityFactoryToUse = entityFactoryToUse;
					_paramValueSourceItems.GetMultiManyToOne(null, this, filter);
					_paramValueSourceItems.SuppressClearInGetMulti=false;

					_alreadyFetchedParamValueSourceItems = true;
				}
			}
			return _paramValueSourceItems;
		}
		
		/// <summary>Sets the collection parameters for the collection for 'ParamValueSourceItems'. These form the parameters for the collection to use when a new
		/// collection is needed. With these parameters the proper GetMulti() method is selected.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with the next GetMulti() query</param>
		/// <param name="sortClauses">Sort clauses to use for the next GetMulti() query</param>
		public virtual void SetCollectionParametersParamValueSourceItems(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These settings apply to the next GetMulti. They do not clear the fetched flag, so a
			// lazy read will not refetch; pass forceFetch to apply them at once.
			_paramValueSourceItems.SortClauses=sortClauses;
			_paramValueSourceItems.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary> Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n'</summary>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual SourceRelationCollection GetMultiSourceRelationsAsParent(bool forceFetch)
		{
			if( ( !_alreadyFetchedSourceRelationsAsParent ) || forceFetch || _alwaysFetchSourceRelationsAsParent) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceRelationsAsParent.ParticipatesInTransaction)
					{
						Transaction.Add(_sourceRelationsAsParent);
					}
					
					_sourceRelationsAsParent.SuppressClearInGetMulti=!forceFetch;
					// This item in the first position means relations where it is the parent.
					_sourceRelationsAsParent.GetMultiManyToOne(this, null, null);
					_sourceRelationsAsParent.SuppressClearInGetMulti=false;

					_alreadyFetchedSourceRelationsAsParent = true;
				}
			}
			return _sourceRelationsAsParent;
		}

		/// <summary> Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n'</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual SourceRelationCollection GetMultiSourceRelationsAsParent(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedSourceRelationsAsParent ) || forceFetch || _alwaysFetchSourceRelationsAsParent) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceRelationsAsParent.ParticipatesInTransaction)
					{
						Transaction.Add(_sourceRelationsAsParent);
					}
					
					_sourceRelationsAsParent.SuppressClearInGetMulti=!forceFetch;
					_sourceRelationsAsParent.GetMultiManyToOne(this, null, null, filter);
					_sourceRelationsAsParent.SuppressClearInGetMulti=false;

					_alreadyFetchedSourceRelationsAsParent = true;
				}
			}
			return _sourceRelationsAsParent;
		}

		/// <summary> Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n'</summary>
		/// <param name="entityFactoryToUse">Factory to use to create the entities which will be contained in the collection returned.</param>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual SourceRelationCollection GetMultiSourceRelationsAsParent(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedSourceRelationsAsParent ) || forceFetch || _alwaysFetchSourceRelationsAsParent) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceRelationsAsParent.ParticipatesInTransaction)
					{
						Transaction.Add(_sourceRelationsAsParent);
					}
					
					_sourceRelationsAsParent.SuppressClearInGetMulti=!forceFetch;
					_sourceRelationsAsParent.EntityFactoryToUse = entityFactoryToUse;
					_sourceRelationsAsParent.GetMultiManyToOne(this, null, null);
					_sourceRelationsAsParent.SuppressClearInGetMulti=false;

					_alreadyFetchedSourceRelationsAsParent = true;
				}
			}
			return _sourceRelationsAsParent;
		}
		
		/// <summary> Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n'</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="entityFactoryToUse">Factory to use to create the entities which will be contained in the collection returned.</param>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual SourceRelationCollection GetMultiSourceRelationsAsParent(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedSourceRelationsAsParent ) || forceFetch || _alwaysFetchSourceRelationsAsParent) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceRelationsAsParent.ParticipatesInTransaction)
					{
						Transaction.Add(_sourceRelationsAsParent);
					}
					
					_sourceRelationsAsParent.SuppressClearInGetMulti=!forceFetch;
					_sourceRelationsAsParent.EntityFactoryToUse = entityFactoryToUse;
					_sourceRelationsAsParent.GetMultiManyToOne(this, null, null, filter);
					_sourceRelationsAsParent.SuppressClearInGetMulti=false;

					_alreadyFetchedSourceRelationsAsParent = true;
				}
			}
			return _sourceRelationsAsParent;
		}
		
		/// <summary>Sets the collection parameters for the collection for 'SourceRelationsAsParent'. These form the parameters for the collection to use when a new
		/// collection is needed. With these parameters the proper GetMulti() method is selected.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with the next GetMulti() query</param>
		/// <param name="sortClauses">Sort clauses to use for the next GetMulti() query</param>
		public virtual void SetCollectionParametersSourceRelationsAsParent(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_sourceRelationsAsParent.SortClauses=sortClauses;
			_sourceRelationsAsParent.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n'</summary>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual SourceRelationCollection GetMultiSourceRelationsAsChild(bool forceFetch)
		{
			if( ( !_alreadyFetchedSourceRelationsAsChild ) || forceFetch || _alwaysFetchSourceRelationsAsChild) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceRelationsAsChild.ParticipatesInTransaction)
					{
						Transaction.Add(_sourceRelationsAsChild);
					}
					
					_sourceRelationsAsChild.SuppressClearInGetMulti=!forceFetch;
					// This item in the second position means relations where it is the child.
					_sourceRelationsAsChild.GetMultiManyToOne(null, this, null);
					_sourceRelationsAsChild.SuppressClearInGetMulti=false;

					_alreadyFetchedSourceRelationsAsChild = true;
				}
			}
			return _sourceRelationsAsChild;
		}

		/// <summary> Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n'</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual SourceRelationCollection GetMultiSourceRelationsAsChild(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedSourceRelationsAsChild ) || forceFetch || _alwaysFetchSourceRelationsAsChild) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceRelationsAsChild.ParticipatesInTransaction)
					{
						Transaction.Add(_sourceRelationsAsChild);
					}
					
					_sourceRelationsAsChild.SuppressClearInGetMulti=!forceFetch;
					_sourceRelationsAsChild.GetMultiManyToOne(null, this, null, filter);
					_sourceRelationsAsChild.SuppressClearInGetMulti=false;

					_alreadyFetchedSourceRelationsAsChild = true;
				}
			}
			return _sourceRelationsAsChild;
		}

		/// <summary> Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n'</summary>
		/// <param name="entityFactoryToUse">Factory to use to create the entities which will be contained in the collection returned.</param>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual SourceRelationCollection GetMultiSourceRelationsAsChild(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedSourceRelationsAsChild ) || forceFetch || _alwaysFetchSourceRelationsAsChild) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceRelationsAsChild.ParticipatesInTransaction)
					{
						Transaction.Add(_sourceRelationsAsChild);
					}
					
					_sourceRelationsAsChild.SuppressClearInGetMulti=!forceFetch;
					_sourceRelationsAsChild.EntityFactoryToUse = entityFactoryToUse;
					_sourceRelationsAsChild.GetMultiManyToOne(null, this, null);
					_sourceRelationsAsChild.SuppressClearInGetMulti=false;

					_alreadyFetchedSourceRelationsAsChild = true;
				}
			}
			return _sourceRelationsAsChild;
		}
		
		/// <summary> Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n'</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="entityFactoryToUse">Factory to use to create the entities which will be contained in the collection returned.</param>
		/// <returns>Filled collection with the related entities.</returns>
		public virtual SourceRelationCollection GetMultiSourceRelationsAsChild(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedSourceRelationsAsChild ) || forceFetch || _alwaysFetchSourceRelationsAsChild) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceRelationsAsChild.ParticipatesInTransaction)
					{
						Transaction.Add(_sourceRelationsAsChild);
					}
					
					_sourceRelationsAsChild.SuppressClearInGetMulti=!forceFetch;
					_sourceRelationsAsChild.EntityFactoryToUse = entityFactoryToUse;
					_sourceRelationsAsChild.GetMultiManyToOne(null, this, null, filter);
					_sourceRelationsAsChild.SuppressClearInGetMulti=false;

					_alreadyFetchedSourceRelationsAsChild = true;
				}
			}
			return _sourceRelationsAsChild;
		}
		
		/// <summary>Sets the collection parameters for the collection for 'SourceRelationsAsChild'. These form the parameters for the collection to use when a new
		/// collection is needed. With these parameters the proper GetMulti() method is selected.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with the next GetMulti() query</param>
		/// <param name="sortClauses">Sort clauses to use for the next GetMulti() query</param>
		public virtual void SetCollectionParametersSourceRelationsAsChild(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_sourceRelationsAsChild.SortClauses=sortClauses;
			_sourceRelationsAsChild.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary> Retrieves all related entities of type 'FunctoidEntity'.</summary>
		/// <returns>Filled collection with the related entities.</returns>
		/// <remarks>This function retrieves all related entities using an m:n relation</remarks>
		public virtual FunctoidCollection GetMultiFunctoids(bool forceFetch)
		{
			if( ( !_alreadyFetchedFunctoids ) || forceFetch || _alwaysFetchFunctoids) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					// Unlike the 1:n fetches, this m:n fetch does not enlist the collection in
					// this entity's transaction.
					_functoids.SuppressClearInGetMulti=!forceFetch;
					_functoids.GetMultiManyToManyUsingSourceItem(this);

					_functoids.SuppressClearInGetMulti=false;
					_alreadyFetchedFunctoids = true;
				}
			}
			return _functoids;
		}

		/// <summary> Retrieves all related entities of type 'FunctoidEntity'.</summary>
		/// <param name="entityFactoryToUse">Factory to use to create the entities which will be contained in the collection returned.</param>
		/// <returns>Filled collection with the related entities.</returns>
		/// <remarks>This function retrieves all related entities using an m:n relation</remarks>
		public virtual FunctoidCollection GetMultiFunctoids(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedFunctoids ) || forceFetch || _alwaysFetchFunctoids) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					_functoids.SuppressClearInGetMulti=!forceFetch;
					_functoids.EntityFactoryToUse = entityFactoryToUse;
					_functoids.GetMultiManyToManyUsingSourceItem(this);

					_functoids.SuppressClearInGetMulti=false;
					_alreadyFetchedFunctoids = true;
				}
			}
			return _functoids;
		}
		
		/// <summary>Sets the collection parameters for the collection for 'Functoids'. These form the parameters for the collection to use when a new
		/// collection is needed. With these parameters the proper GetMulti() method is selected.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with the next GetMulti() query</param>
		/// <param name="sortClauses">Sort clauses to use for the next GetMulti() query</param>
		public virtual void SetCollectionParametersFunctoids(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_functoids.SortClauses=sortClauses;
			_functoids.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity'.</summary>
		/// <returns>Filled collection with the related entities.</returns>
		/// <remarks>This function retrieves all related entities using an m:n relation</remarks>
		public virtual SourceSourceCollection GetMultiSourceSourceAsParent(bool forceFetch)
		{
			if( ( !_alreadyFetchedSourceSourceAsParent ) || forceFetch || _alwaysFetchSourceSourceAsParent) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					_sourceSourceAsParent.SuppressClearInGetMulti=!forceFetch;
					// The method name selects which side of the SourceSource link matches this
					// item. The AsChild variant below uses the other side.
					_sourceSourceAsParent.GetMultiManyToManyUsingSourceItemsAsParent(this);

					_sourceSourceAsParent.SuppressClearInGetMulti=false;
					_alreadyFetchedSourceSourceAsParent = true;
				}
			}
			return _sourceSourceAsParent;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity'.</summary>
		/// <param name="entityFactoryToUse">Factory to use to create the entities which will be contained in the collection returned.</param>
		/// <returns>Filled collection with the related entities.</returns>
		/// <remarks>This function retrieves all related entities using an m:n relation</remarks>
		public virtual SourceSourceCollection GetMultiSourceSourceAsParent(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedSourceSourceAsParent ) || forceFetch || _alwaysFetchSourceSourceAsParent) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					_sourceSourceAsParent.SuppressClearInGetMulti=!forceFetch;
					_sourceSourceAsParent.EntityFactoryToUse = entityFactoryToUse;
					_sourceSourceAsParent.GetMultiManyToManyUsingSourceItemsAsParent(this);

					_sourceSourceAsParent.SuppressClearInGetMulti=false;
					_alreadyFetchedSourceSourceAsParent = true;
				}
			}
			return _sourceSourceAsParent;
		}
		
		/// <summary>Sets the collection parameters for the collection for 'SourceSourceAsParent'. These form the parameters for the collection to use when a new
		/// collection is needed. With these parameters the proper GetMulti() method is selected.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with the next GetMulti() query</param>
		/// <param name="sortClauses">Sort clauses to use for the next GetMulti() query</param>
		public virtual void SetCollectionParametersSourceSourceAsParent(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_sourceSourceAsParent.SortClauses=sortClauses;
			_sourceSourceAsParent.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity'.</summary>
		/// <returns>Filled collection with the related entities.</returns>
		/// <remarks>This function retrieves all related entities using an m:n relation</remarks>
		public virtual SourceSourceCollection GetMultiSourceSourceAsChild(bool forceFetch)
		{
			if( ( !_alreadyFetchedSourceSourceAsChild ) || forceFetch || _alwaysFetchSourceSourceAsChild) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					_sourceSourceAsChild.SuppressClearInGetMulti=!forceFetch;
					_sourceSourceAsChild.GetMultiManyToManyUsingSourceItemsAsChild(this);

					_sourceSourceAsChild.SuppressClearInGetMulti=false;
					_alreadyFetchedSourceSourceAsChild = true;
				}
			}
			return _sourceSourceAsChild;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity'.</summary>
		/// <param name="entityFactoryToUse">Factory to use to create the entities which will be contained in the collection returned.</param>
		/// <returns>Filled collection with the related entities.</returns>
		/// <remarks>This function retrieves all related entities using an m:n relation</remarks>
		public virtual SourceSourceCollection GetMultiSourceSourceAsChild(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedSourceSourceAsChild ) || forceFetch || _alwaysFetchSourceSourceAsChild) 
			{
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					_sourceSourceAsChild.SuppressClearInGetMulti=!forceFetch;
					_sourceSourceAsChild.EntityFactoryToUse = entityFactoryToUse;
					_sourceSourceAsChild.GetMultiManyToManyUsingSourceItemsAsChild(this);

					_sourceSourceAsChild.SuppressClearInGetMulti=false;
					_alreadyFetchedSourceSourceAsChild = true;
				}
			}
			return _sourceSourceAsChild;
		}
		
		/// <summary>Sets the collection parameters for the collection for 'SourceSourceAsChild'. These form the parameters for the collection to use when a new
		/// collection is needed. With these parameters the proper GetMulti() method is selected.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with the next GetMulti() query</param>
		/// <param name="sortClauses">Sort clauses to use for the next GetMulti() query</param>
		public virtual void SetCollectionParametersSourceSourceAsChild(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_sourceSourceAsChild.SortClauses=sortClauses;
			_sourceSourceAsChild.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves the related entity of type 'SourceEntity', using a relation of type 'm:1'</summary>
		/// <returns>Fetched related entity.</returns>
		public virtual SourceEntity GetSingleSource()
		{
			return GetSingleSource(false);
		}
		
		/// <summary> Retrieves the related entity of type 'SourceEntity', using a relation of type 'm:1'</summary>
		/// <returns>Fetched related entity.</returns>
		/// <param name="forceFetch">When set to true, the entity is always re-fetched from the persistent storage, even when the related entity is already available.</param>
		public virtual SourceEntity GetSingleSource(bool forceFetch)
		{
			// Any one of the three conditions triggers a fetch. AlwaysFetchSource makes every read
			// go to the database.
			if( !_alreadyFetchedSource || forceFetch || _alwaysFetchSource)
			{
				// While serializing or deserializing, the held value is returned as is, which may
				// be null, with no database access.
				if(!this.IsSerializing && !this.IsDeserializing)
				{
					// SourceID throws ORMFieldIsNullException on a NULL column. That exception is
					// swallowed here, and 0 stays as the marker for no related source.
					int relatedEntityPK = 0;
					try
					{
						relatedEntityPK = SourceID;
					}
					catch
					{
						// SourceID is NULL, no related entity to fetch.
					}
				
					// A SourceID of 0 is treated the same as NULL. The method returns without
					// fetching and leaves the already-fetched flag false, so every read of Source
					// checks again.
					if(relatedEntityPK==0)
					{
						return null;
					}
			
					SourceEntity newEntity = new SourceEntity();
					// The fetch always runs before the cache lookup, because the fetched instance
					// is what IndexOf looks for.
					newEntity.FetchUsingPK(SourceID);

					// Use an existing instance from the store's cache if available.
					int cachedIndex = LORBEFEN.DaoClasses.SourceDAO.SourceInstances.IndexOf(newEntity);
					// When a cached instance is used, the fresh one is dropped and is not enlisted
					// in this entity's transaction.
					if(cachedIndex != -1)
					{
						this.Source = LORBEFEN.DaoClasses.SourceDAO.SourceInstances[cachedIndex];
					}
					else
					{
						// Only an uncached instance joins the transaction, so a cached instance
						// may be bound to another transaction or to none.
						if(ParticipatesInTransaction)
						{
							Transaction.Add(newEntity);
						}
						this.Source = newEntity;
						// add this entity to the store's cache
						LORBEFEN.DaoClasses.SourceDAO.SourceInstances.Add(newEntity);
					}
					// Reached on both cache paths, so Source is not fetched again until forceFetch
					// or AlwaysFetchSource is set.
					_alreadyFetchedSource = true;
				}
			}
			return _source;
		}

		/// <summary>Event raiser for the RowIDChanged event</summary>
		protected virtual void OnRowIDChanged()
		{
			// Copying is not done, so handlers added or removed on another thread during the call
			// may be missed.
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event raiser for the SourceIDChanged event</summary>
		protected virtual void OnSourceIDChanged()
		{
			if(SourceIDChanged!=null)
			{
				SourceIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event raiser for the NameChanged event</summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged!=null)
			{
				NameChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event raiser for the DataTypeChanged event</summary>
		protected virtual void OnDataTypeChanged()
		{
			if(DataTypeChanged!=null)
			{
				DataTypeChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event raiser for the CaptionChanged event</summary>
		protected virtual void OnCaptionChanged()
		{
			if(CaptionChanged!=null)
			{
				CaptionChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event raiser for the OrdinalChanged event</summary>
		protected virtual void OnOrdinalChanged()
		{
			if(OrdinalChanged!=null)
			{
				OrdinalChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event raiser for the IsSelectedChanged event</summary>
		protected virtual void OnIsSelectedChanged()
		{
			if(IsSelectedChanged!=null)
			{
				IsSelectedChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event raiser for the OriginChanged event</summary>
		protected virtual void OnOriginChanged()
		{
			if(OriginChanged!=null)
			{
				OriginChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Handles the AfterSave event sent by related entities</summary>
		/// <remarks>It will synchronize FK fields after save.</remarks>
		/// <param name="sender">Entity which fired the event</param>
		/// <param name="e">Event arguments</param>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			// The sender must be an IEntity, or the cast throws. Only the source is subscribed in
			// this class.
			IEntity entity = (IEntity)sender;
			
			// The values are copied into a new list before the loop, so the loop does not
			// enumerate the sync information that SyncFKFields works on.
			ArrayList syncInformation = new ArrayList(base.GetEntitySyncInformation(entity).Values);
			foreach(EntitySyncInfoSS syncInfo in syncInformation)
			{
				// Copies the key of the saved entity into this item's foreign key field, for
				// example SourceID.
				base.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}


		/// <summary>Saves the entity to the persistent storage. Entity will always be saved, regardless if the entity is New or if it's been fetched.</summary>
		/// <returns>true if save succeeded, false otherwise.</returns>
		protected override bool InsertEntity()
		{
			// Used by Save for new entities. The DAO writes the current field values within this
			// entity's transaction.
			return DAOFactory.CreateSourceItemDAO().AddSourceItem(this.Fields, this.Transaction);
		}
		
		/// <summary>Updates the entity in the persisten storage. Entity will always be updated, regardless if the entity is not New or if it's been fetched.</summary>
		/// <returns>Returns true if the update succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateSourceItemDAO().UpdateSourceItem(this.Fields, this.Transaction);
		}

		/// <summary>Updates the member entities in the persisten storage. </summary>
		/// <returns>Returns true if the update succeeded, false otherwise.</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			// The predicate limits which rows the update may touch. The result comes straight from
			// the DAO.
			return DAOFactory.CreateSourceItemDAO().UpdateSourceItem(this.Fields, this.Transaction, updateRestriction);
		}


		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			
			// Creates new fields, sets IsNew to true, the entity factory and the validator.
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceItemEntity);
			// New entities are inserted on Save and skip the same-value check in the setters.
			this.IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;
			// The empty constructors always get a fresh SourceItemValidator. Only the fetch
			// constructors take a caller's validator.
			this.Validator = new LORBEFEN.ValidatorClasses.SourceItemValidator();
		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Runs once per application domain from the static constructor. Every instance shares
			// these tables, so a change made through any instance is seen by all.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();

			// Each field gets its own empty table, keyed by the field name the property uses.
			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SourceID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DataType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Caption", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Ordinal", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("IsSelected", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Origin", fieldHashtable);
		}

		/// <summary>Initializes the class and fetches the entity with the PK value specified.</summary>
		/// <param name="rowID">The row ID.</param>
		/// <param name="validator">The validator.</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassFetch(System.Int32 rowID, SourceItemValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			// The collections must exist before Fetch and before any member uses them. ReadXml and
			// the GetMulti methods read their Count without null checks.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// Fields are created before Fetch because the DAO fills this object in place.
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.SourceItemEntity);
			// Fetch requested Entity
			bool fetchResult = Fetch(rowID);
			// A missing row does not throw. It leaves an empty entity marked new, with RowID
			// unset.
			this.IsNew=!fetchResult;
			// The validator is set after Fetch, so it does not run on the fetched values.
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the class members</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{	
			_paramValueSourceItems = new ParamValueSourceItemCollection(propertyDescriptorFactoryToUse, new ParamValueSourceItemEntityFactory());
			// The name given is the field on the related entity that points back here. "Parent"
			// and "Child" select which of the two SourceRelation keys is filled.
			_paramValueSourceItems.SetContainingEntityInfo(this, "SourceItem");
			_alwaysFetchParamValueSourceItems = false;
			_alreadyFetchedParamValueSourceItems = false;
			_sourceRelationsAsParent = new SourceRelationCollection(propertyDescriptorFactoryToUse, new SourceRelationEntityFactory());
			_sourceRelationsAsParent.SetContainingEntityInfo(this, "Parent");
			_alwaysFetchSourceRelationsAsParent = false;
			_alreadyFetchedSourceRelationsAsParent = false;
			_sourceRelationsAsChild = new SourceRelationCollection(propertyDescriptorFactoryToUse, new SourceRelationEntityFactory());
			_sourceRelationsAsChild.SetContainingEntityInfo(this, "Child");
			_alwaysFetchSourceRelationsAsChild = false;
			_alreadyFetchedSourceRelationsAsChild = false;
			// The m:n collections get no containing-entity info, so adding to them does not link
			// their items back to this item.
			_functoids = new FunctoidCollection(propertyDescriptorFactoryToUse, new FunctoidEntityFactory());
			_alwaysFetchFunctoids = false;
			_alreadyFetchedFunctoids = false;
			_sourceSourceAsParent = new SourceSourceCollection(propertyDescriptorFactoryToUse, new SourceSourceEntityFactory());
			_alwaysFetchSourceSourceAsParent = false;
			_alreadyFetchedSourceSourceAsParent = false;
			_sourceSourceAsChild = new SourceSourceCollection(propertyDescriptorFactoryToUse, new SourceSourceEntityFactory());
			_alwaysFetchSourceSourceAsChild = false;
			_alreadyFetchedSourceSourceAsChild = false;
			// No source is held and no AfterSave handler is attached until Source is loaded or
			// assigned.
			_source = null;
			_alwaysFetchSource = false;
			_alreadyFetchedSource = false;
		}

		/// <summary> Removes the sync logic for member _source</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncSource(bool signalRelatedEntity)
		{
			if(_source!=null)
			{
				_source.AfterSave-=new EventHandler(OnEntityAfterSave);

				// Pass false when the source started the unlink. Calling back into its
				// UnsetRelatedEntity would repeat the removal from its side.
				if(signalRelatedEntity)
				{
					_source.UnsetRelatedEntity(this, "SourceItems");
				}
				// The sync entry must be removed with the same name and relation it was registered
				// under in SetupSyncSource.
				base.UnsetEntitySyncInformation("Source", _source, Relations.SourceEntityUsingSourceID);
				_source = null;
			}
		}

		/// <summary> Sets the sync logic for member _source</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncSource(IEntity relatedEntity)
		{
			// Detach any previous source first so its AfterSave handler stops syncing SourceID
			// into this item, even when the same source is assigned again.
			DesetupSyncSource(true);
			
			if(relatedEntity!=null)
			{
				_source = (SourceEntity)relatedEntity;
				_source.AfterSave+=new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("Source", _source, Relations.SourceEntityUsingSourceID);
				// A new source has no key to copy yet. Its AfterSave event, subscribed above,
				// copies the key once the source is saved.
				if(!_source.IsNew)
				{
					base.SyncFKFields(Relations.SourceEntityUsingSourceID, _source);
				}
			}

			// An explicit null marks Source as not fetched, so the next read of Source loads it
			// from SourceID again.
			_alreadyFetchedSource = (relatedEntity != null);
		}

		/// <summary>Fetches a Entity from the persistent storage into this object</summary>
		/// <param name="rowID">PK value for SourceItem which data should be fetched into this SourceItem object</param>
		/// <returns>true if PK value refers to existing entity in the database and Fetch succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			// The DAO result is not used. Success is judged by whether the fields ended up in the
			// Fetched state.
			DAOFactory.CreateSourceItemDAO().FetchSourceItem(this.Fields, this.Transaction, rowID);
					
			bool fetchSucceeded = false;
			// Any other state, including a missing row, leaves IsNew as it was and returns false.
			if(base.Fields.State == EntityState.Fetched)
			{
				this.IsNew=false;
				fetchSucceeded = true;
			}
			return fetchSucceeded;
		}

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static SourceItemRelations Relations
		{
			// A new relations object is built on every access.
			get	{ return new SourceItemRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type.</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> The custom properties for the fields of the type of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The RowID property of the Entity SourceItem</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceItemFieldIndex.RowID);
				// A NULL column throws instead of returning a default. Use
				// TestOriginalFieldValueForNull to check first.
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				// For a fetched entity, writing the same value returns early, so no change event
				// fires and DbUtils.OnChange is not called. A new entity always passes the value
				// on.
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceItemFieldIndex.RowID);
					// The null check is needed because unboxing null to Int32 throws.
					if(currentValue != null && (System.Int32)currentValue == value)
					{
						return;
					}
				}
				// Events fire only when SetNewFieldValue reports the value was accepted as a
				// change.
				if(base.SetNewFieldValue((int)SourceItemFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SourceID property of the Entity SourceItem</summary>
		public virtual System.Int32 SourceID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceItemFieldIndex.SourceID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SourceID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				// Changing SourceID here does not reset _source or its fetched flag, so an already
				// loaded Source stays as it was.
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceItemFieldIndex.SourceID);
					if(currentValue != null && (System.Int32)currentValue == value)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)SourceItemFieldIndex.SourceID, value))
				{
					OnSourceIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Name property of the Entity SourceItem</summary>
		public virtual System.String Name
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceItemFieldIndex.Name);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceItemFieldIndex.Name);
					// A string cast of null is allowed, so a NULL column compares equal to a null
					// value without a separate check.
					if((System.String)currentValue == value)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)SourceItemFieldIndex.Name, value))
				{
					OnNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The DataType property of the Entity SourceItem</summary>
		public virtual System.String DataType
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceItemFieldIndex.DataType);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for DataType because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceItemFieldIndex.DataType);
					if((System.String)currentValue == value)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)SourceItemFieldIndex.DataType, value))
				{
					OnDataTypeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Caption property of the Entity SourceItem</summary>
		public virtual System.String Caption
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceItemFieldIndex.Caption);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Caption because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceItemFieldIndex.Caption);
					if((System.String)currentValue == value)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)SourceItemFieldIndex.Caption, value))
				{
					OnCaptionChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Ordinal property of the Entity SourceItem</summary>
		public virtual System.Int32 Ordinal
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceItemFieldIndex.Ordinal);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Ordinal because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceItemFieldIndex.Ordinal);
					if(currentValue != null && (System.Int32)currentValue == value)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)SourceItemFieldIndex.Ordinal, value))
				{
					OnOrdinalChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The IsSelected property of the Entity SourceItem</summary>
		public virtual System.Boolean IsSelected
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceItemFieldIndex.IsSelected);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for IsSelected because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceItemFieldIndex.IsSelected);
					// The null check is needed because unboxing null to Boolean throws.
					if(currentValue != null && (System.Boolean)currentValue == value)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)SourceItemFieldIndex.IsSelected, value))
				{
					OnIsSelectedChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Origin property of the Entity SourceItem</summary>
		public virtual System.String Origin
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceItemFieldIndex.Origin);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Origin because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceItemFieldIndex.Origin);
					if((System.String)currentValue == value)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)SourceItemFieldIndex.Origin, value))
				{
					OnOriginChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceItemEntity' using a relation of type '1:n'.</summary>
		public virtual ParamValueSourceItemCollection ParamValueSourceItems
		{
			// Every read may go to the database: the first time, and on every read when
			// AlwaysFetchParamValueSourceItems is set.
			get	{ return GetMultiParamValueSourceItems(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for ParamValueSourceItems.</summary>
		[Browsable(false)]
		public bool AlwaysFetchParamValueSourceItems
		{
			// When true, each read of the collection property reloads from the database, merging
			// rows into the existing items.
			get	{ return _alwaysFetchParamValueSourceItems; }
			set	{ _alwaysFetchParamValueSourceItems = value; }
		}

		/// <summary> Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n'.</summary>
		public virtual SourceRelationCollection SourceRelationsAsParent
		{
			get	{ return GetMultiSourceRelationsAsParent(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for SourceRelationsAsParent.</summary>
		[Browsable(false)]
		public bool AlwaysFetchSourceRelationsAsParent
		{
			get	{ return _alwaysFetchSourceRelationsAsParent; }
			set	{ _alwaysFetchSourceRelationsAsParent = value; }
		}

		/// <summary> Retrieves all related entities of type 'SourceRelationEntity' using a relation of type '1:n'.</summary>
		public virtual SourceRelationCollection SourceRelationsAsChild
		{
			get	{ return GetMultiSourceRelationsAsChild(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for SourceRelationsAsChild.</summary>
		[Browsable(false)]
		public bool AlwaysFetchSourceRelationsAsChild
		{
			get	{ return _alwaysFetchSourceRelationsAsChild; }
			set	{ _alwaysFetchSourceRelationsAsChild = value; }
		}

		/// <summary> Retrieves all related entities of type 'FunctoidEntity' using a relation of type 'm:n'.</summary>
		public virtual FunctoidCollection Functoids
		{
			get { return GetMultiFunctoids(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for Functoids.</summary>
		[Browsable(false)]
		public bool AlwaysFetchFunctoids
		{
			get	{ return _alwaysFetchFunctoids; }
			set	{ _alwaysFetchFunctoids = value; }
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity' using a relation of type 'm:n'.</summary>
		public virtual SourceSourceCollection SourceSourceAsParent
		{
			get { return GetMultiSourceSourceAsParent(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for SourceSourceAsParent.</summary>
		[Browsable(false)]
		public bool AlwaysFetchSourceSourceAsParent
		{
			get	{ return _alwaysFetchSourceSourceAsParent; }
			set	{ _alwaysFetchSourceSourceAsParent = value; }
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity' using a relation of type 'm:n'.</summary>
		public virtual SourceSourceCollection SourceSourceAsChild
		{
			get { return GetMultiSourceSourceAsChild(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for SourceSourceAsChild.</summary>
		[Browsable(false)]
		public bool AlwaysFetchSourceSourceAsChild
		{
			get	{ return _alwaysFetchSourceSourceAsChild; }
			set	{ _alwaysFetchSourceSourceAsChild = value; }
		}

		/// <summary> Gets / sets related entity of type 'SourceEntity'.</summary>
		[Browsable(false)]
		public virtual SourceEntity Source
		{
			// Reading Source may hit the database and may return a cached instance shared with
			// other items.
			get	{ return GetSingleSource(false); }
			set
			{
				// While deserializing, the link is wired here directly through SetupSyncSource.
				// Otherwise the assignment is handed to the source's SetRelatedEntity or
				// UnsetRelatedEntity under the name "SourceItems", and this setter never assigns
				// _source itself.
				if(base.IsDeserializing)
				{
					SetupSyncSource(value);
				}
				else
				{
					if(value==null)
					{
						// Assigning null when no source is held does nothing.
						if(_source != null)
						{
							_source.UnsetRelatedEntity(this, "SourceItems");
						}
					}
					else
					{
						// The source side receives this item under "SourceItems", the name its
						// collection uses for this relation.
						value.SetRelatedEntity(this, "SourceItems");
					}
				}
			}
		}

		/// <summary> Gets / sets the lazy loading flag for Source.</summary>
		[Browsable(false)]
		public bool AlwaysFetchSource
		{
			get	{ return _alwaysFetchSource; }
			set	{ _alwaysFetchSource = value; }
		}
		#endregion
	}
}
