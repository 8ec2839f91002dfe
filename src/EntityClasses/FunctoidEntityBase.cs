using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.DaoClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.RelationClasses;
namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Base class for the FunctoidEntity class.</summary>
	[Serializable]
	public abstract class FunctoidEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable
	{
		#region Class Member Declarations
		/// <summary>
		/// Each related member has an AlwaysFetch flag, which re-queries on every read, and an
		/// AlreadyFetched flag, which is set after the first load and rebuilt by ReadXml and
		/// deserialization.
		/// </summary>
		private ParamValueFunctoidCollection _paramValueFunctoids;
		private bool	_alwaysFetchParamValueFunctoids, _alreadyFetchedParamValueFunctoids;
		private ParamValueFunctoidCollection _nestedParamValueFunctoids;
		private bool	_alwaysFetchNestedParamValueFunctoids, _alreadyFetchedNestedParamValueFunctoids;
		private ParamValueLiteralCollection _paramValueLiteral;
		private bool	_alwaysFetchParamValueLiteral, _alreadyFetchedParamValueLiteral;
		private ParamValueSourceCollection _paramValueSource;
		private bool	_alwaysFetchParamValueSource, _alreadyFetchedParamValueSource;
		private ParamValueSourceItemCollection _paramValueSourceItem;
		private bool	_alwaysFetchParamValueSourceItem, _alreadyFetchedParamValueSourceItem;
		private SourceItemCollection _sourceItem;
		private bool	_alwaysFetchSourceItem, _alreadyFetchedSourceItem;
		private DiagramEntity _diagram;
		private bool	_alwaysFetchDiagram, _alreadyFetchedDiagram;

		/// <summary>
		/// Both tables are static, shared by every instance and derived class, and filled once by
		/// the static constructor.
		/// </summary>
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;

		#endregion

		/// <summary>Event which is raised when property value of field RowID is changed.</summary>
		public event EventHandler RowIDChanged;
		/// <summary>Event which is raised when property value of field DiagramID is changed.</summary>
		public event EventHandler DiagramIDChanged;
		/// <summary>Event which is raised when property value of field ClassName is changed.</summary>
		public event EventHandler ClassNameChanged;
		/// <summary>Event which is raised when property value of field Name is changed.</summary>
		public event EventHandler NameChanged;
		/// <summary>Event which is raised when property value of field Left is changed.</summary>
		public event EventHandler LeftChanged;
		/// <summary>Event which is raised when property value of field Top is changed.</summary>
		public event EventHandler TopChanged;
		/// <summary>Event which is raised when property value of field Width is changed.</summary>
		public event EventHandler WidthChanged;
		/// <summary>Event which is raised when property value of field Height is changed.</summary>
		public event EventHandler HeightChanged;
		/// <summary>Event which is raised when property value of field Description is changed.</summary>
		public event EventHandler DescriptionChanged;
		/// <summary>Event which is raised when property value of field Include is changed.</summary>
		public event EventHandler IncludeChanged;


		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static FunctoidEntityBase()
		{
			// This runs once, before the first instance or static member access, so the tables
			// exist for every constructor path.
			SetupCustomPropertyHashtables();
		}
		


		/// <summary> CTor</summary>
		public FunctoidEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory() ,  new FunctoidEntityFactory() );
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Functoid which data should be fetched into this Functoid object</param>
		public FunctoidEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new FunctoidValidator()  , new PropertyDescriptorFactory() , new FunctoidEntityFactory() );
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Functoid which data should be fetched into this Functoid object</param>
		/// <param name="validator">The custom validator object for this FunctoidEntity</param>
		public FunctoidEntityBase(System.Int32 rowID, FunctoidValidator validator)
		{
			InitClassFetch(rowID, validator  , new PropertyDescriptorFactory() , new FunctoidEntityFactory() );
		}


		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Functoid which data should be fetched into this Functoid object</param>
		/// <param name="validator">The custom validator object for this FunctoidEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use.</param>
		/// <param name="entityFactoryToUse">EntityFactory to use.</param>
		public FunctoidEntityBase(System.Int32 rowID, FunctoidValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use.</param>
		/// <param name="entityFactoryToUse">EntityFactory to use.</param>
		public FunctoidEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary>CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected FunctoidEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Every key read here must match the name written in GetObjectData exactly. GetValue
			// and GetBoolean throw SerializationException for a key that is not present.
			_paramValueFunctoids = (ParamValueFunctoidCollection)info.GetValue("_paramValueFunctoids", typeof(ParamValueFunctoidCollection));
			_alwaysFetchParamValueFunctoids = info.GetBoolean("_alwaysFetchParamValueFunctoids");
			_alreadyFetchedParamValueFunctoids = info.GetBoolean("_alreadyFetchedParamValueFunctoids");
			_nestedParamValueFunctoids = (ParamValueFunctoidCollection)info.GetValue("_nestedParamValueFunctoids", typeof(ParamValueFunctoidCollection));
			_alwaysFetchNestedParamValueFunctoids = info.GetBoolean("_alwaysFetchNestedParamValueFunctoids");
			_alreadyFetchedNestedParamValueFunctoids = info.GetBoolean("_alreadyFetchedNestedParamValueFunctoids");
			_paramValueLiteral = (ParamValueLiteralCollection)info.GetValue("_paramValueLiteral", typeof(ParamValueLiteralCollection));
			_alwaysFetchParamValueLiteral = info.GetBoolean("_alwaysFetchParamValueLiteral");
			_alreadyFetchedParamValueLiteral = info.GetBoolean("_alreadyFetchedParamValueLiteral");
			_paramValueSource = (ParamValueSourceCollection)info.GetValue("_paramValueSource", typeof(ParamValueSourceCollection));
			_alwaysFetchParamValueSource = info.GetBoolean("_alwaysFetchParamValueSource");
			_alreadyFetchedParamValueSource = info.GetBoolean("_alreadyFetchedParamValueSource");
			_paramValueSourceItem = (ParamValueSourceItemCollection)info.GetValue("_paramValueSourceItem", typeof(ParamValueSourceItemCollection));
			_alwaysFetchParamValueSourceItem = info.GetBoolean("_alwaysFetchParamValueSourceItem");
			_alreadyFetchedParamValueSourceItem = info.GetBoolean("_alreadyFetchedParamValueSourceItem");
			_sourceItem = (SourceItemCollection)info.GetValue("_sourceItem", typeof(SourceItemCollection));
			_alwaysFetchSourceItem = info.GetBoolean("_alwaysFetchSourceItem");
			_alreadyFetchedSourceItem = info.GetBoolean("_alreadyFetchedSourceItem");
			_diagram = (DiagramEntity)info.GetValue("_diagram", typeof(DiagramEntity));
			// Event subscriptions are not serialized, so the AfterSave handler is reattached to a
			// deserialized diagram. This keeps DiagramID in step when that diagram is saved later.
			if(_diagram!=null)
			{
				_diagram.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchDiagram = info.GetBoolean("_alwaysFetchDiagram");
			_alreadyFetchedDiagram = info.GetBoolean("_alreadyFetchedDiagram");
		}

		/// <summary>Reads the XML and transforms it into an entity.</summary>
		/// <param name="node"></param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// The fetched flags are rebuilt from what the XML brought in. A non-empty collection
			// counts as fetched. An empty one stays unfetched, so its first read queries storage.
			_alreadyFetchedParamValueFunctoids = (_paramValueFunctoids.Count > 0);
			_alreadyFetchedNestedParamValueFunctoids = (_nestedParamValueFunctoids.Count > 0);
			_alreadyFetchedParamValueLiteral = (_paramValueLiteral.Count > 0);
			_alreadyFetchedParamValueSource = (_paramValueSource.Count > 0);
			_alreadyFetchedParamValueSourceItem = (_paramValueSourceItem.Count > 0);
			_alreadyFetchedSourceItem = (_sourceItem.Count > 0);
			// The diagram counts as fetched only when the XML supplied one.
			_alreadyFetchedDiagram = (_diagram != null);

		}

		
		/// <summary>Saves the entity. When recurse is true and the entity doesn't participate in a transaction yet, the save is done in a new transaction which is rolled back when the save fails.</summary>
		/// <param name="updateRestriction">Predicate which has to be true for the update to take place</param>
		/// <param name="recurse">When true, related new/dirty entities are saved as well.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			// A transaction is opened here only for a recursive save that is not already inside a
			// transaction, so this entity and the related entities saved with it commit or roll
			// back together. A caller's own transaction is left for the caller to commit.
			bool transactionStarted = false;
			ITransaction topLevelTransaction=null;
			if(recurse && !this.ParticipatesInTransaction)
			{
				topLevelTransaction = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				topLevelTransaction.Add(this);
				transactionStarted=true;
			}
			try
			{
				bool successfull = base.Save(updateRestriction, recurse);
				// A false result without an exception is rolled back, so nothing written before
				// it is kept.
				if(transactionStarted)
				{
					if(successfull)
					{
						topLevelTransaction.Commit();
					}
					else
					{
						topLevelTransaction.Rollback();
					}
				}
				return successfull;
			}
			catch
			{
				// Rollback runs only for a transaction opened here, and the exception is rethrown
				// unchanged.
				if(transactionStarted)
				{
					topLevelTransaction.Rollback();
				}
				throw;
			}
			finally
			{
				// Disposal sits in finally so it runs after commit, after rollback and on the
				// rethrow path alike.
				if(transactionStarted)
				{
					topLevelTransaction.Dispose();
				}
			}
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each value added here must be read back under the same name in the deserialization
			// constructor. Event handlers are left out and rebuilt there.
			info.AddValue("_paramValueFunctoids", _paramValueFunctoids);
			info.AddValue("_alwaysFetchParamValueFunctoids", _alwaysFetchParamValueFunctoids);
			info.AddValue("_alreadyFetchedParamValueFunctoids", _alreadyFetchedParamValueFunctoids);
			info.AddValue("_nestedParamValueFunctoids", _nestedParamValueFunctoids);
			info.AddValue("_alwaysFetchNestedParamValueFunctoids", _alwaysFetchNestedParamValueFunctoids);
			info.AddValue("_alreadyFetchedNestedParamValueFunctoids", _alreadyFetchedNestedParamValueFunctoids);
			info.AddValue("_paramValueLiteral", _paramValueLiteral);
			info.AddValue("_alwaysFetchParamValueLiteral", _alwaysFetchParamValueLiteral);
			info.AddValue("_alreadyFetchedParamValueLiteral", _alreadyFetchedParamValueLiteral);
			info.AddValue("_paramValueSource", _paramValueSource);
			info.AddValue("_alwaysFetchParamValueSource", _alwaysFetchParamValueSource);
			info.AddValue("_alreadyFetchedParamValueSource", _alreadyFetchedParamValueSource);
			info.AddValue("_paramValueSourceItem", _paramValueSourceItem);
			info.AddValue("_alwaysFetchParamValueSourceItem", _alwaysFetchParamValueSourceItem);
			info.AddValue("_alreadyFetchedParamValueSourceItem", _alreadyFetchedParamValueSourceItem);
			info.AddValue("_sourceItem", _sourceItem);
			info.AddValue("_alwaysFetchSourceItem", _alwaysFetchSourceItem);
			info.AddValue("_alreadyFetchedSourceItem", _alreadyFetchedSourceItem);
			info.AddValue("_diagram", _diagram);
			info.AddValue("_alwaysFetchDiagram", _alwaysFetchDiagram);
			info.AddValue("_alreadyFetchedDiagram", _alreadyFetchedDiagram);
			// SerializationInfo is read back by name, so the position of the base call does not
			// matter for loading.
			base.GetObjectData(info, context);
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the related entity</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Diagram":
					SetupSyncDiagram(relatedEntity);
					break;
				case "ParamValueFunctoids":
					// Adding to a collection does not trigger its lazy fetch and leaves its
					// already-fetched flag unchanged.
					_paramValueFunctoids.Add(relatedEntity);
					break;
				case "NestedParamValueFunctoids":
					_nestedParamValueFunctoids.Add(relatedEntity);
					break;
				case "ParamValueLiteral":
					_paramValueLiteral.Add(relatedEntity);
					break;
				case "ParamValueSource":
					_paramValueSource.Add(relatedEntity);
					break;
				case "ParamValueSourceItem":
					_paramValueSourceItem.Add(relatedEntity);
					break;
				// Unknown names, SourceItem included, are ignored without error.
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property for the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the related entity</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Diagram":
					// This passes false so the diagram is not signalled back about the same unset
					// it is performing.
					DesetupSyncDiagram(false);
					break;
				case "ParamValueFunctoids":
					_paramValueFunctoids.Remove(relatedEntity);
					break;
				case "NestedParamValueFunctoids":
					_nestedParamValueFunctoids.Remove(relatedEntity);
					break;
				case "ParamValueLiteral":
					_paramValueLiteral.Remove(relatedEntity);
					break;
				case "ParamValueSource":
					_paramValueSource.Remove(relatedEntity);
					break;
				case "ParamValueSourceItem":
					_paramValueSourceItem.Remove(relatedEntity);
					break;
				default:
					// Unknown names, SourceItem included, are ignored without error.
					break;
			}
		}

		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity. Always empty for this entity.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			// This is always empty, since no single-entity member here depends on this entity.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}
		
		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			// Only the diagram is listed here. The child collections are reported through
			// GetMemberEntityCollections.
			if(_diagram!=null)
			{
				toReturn.Add(_diagram);
			}
			return toReturn;
		}
		
		/// <summary> Gets the entity collections held by this entity.</summary>
		/// <returns>Collection with the entity collection objects of this entity</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			// The order of this list is fixed, and the m:n SourceItem collection is not part of
			// it.
			ArrayList toReturn = new ArrayList();
			toReturn.Add(_paramValueFunctoids);
			toReturn.Add(_nestedParamValueFunctoids);
			toReturn.Add(_paramValueLiteral);
			toReturn.Add(_paramValueSource);
			toReturn.Add(_paramValueSourceItem);
			return toReturn;
		}

		/// <summary>Converts the entity to XML.</summary>
		/// <returns>The entity as XmlNode</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			return base.ToXml("FunctoidEntity");
		}

		/// <summary>Returns the hashcode of the base class.</summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rowID">PK value for Functoid which data should be fetched into this Functoid object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			// This returns false when no row matches the key.
			return Fetch(rowID);
		}

		/// <summary> Refetches the entity from the persistent storage.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// RowID throws ORMFieldIsNullException when the key was never set, so a new entity
			// cannot be refetched.
			return Fetch(this.RowID);
		}

		/// <summary> Unlinks the related diagram. Fails when any of the related collections still holds entities.</summary>
		/// <returns>true if the related entities were unset, false otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			// A collection never read is loaded first, so rows that exist in storage block too.
			// The SourceItem collection is not checked.
			if(!this.IsNew)
			{
				GetMultiParamValueFunctoids(false);
				GetMultiNestedParamValueFunctoids(false);
				GetMultiParamValueLiteral(false);
				GetMultiParamValueSource(false);
				GetMultiParamValueSourceItem(false);
			}
			if(_paramValueFunctoids.Count > 0)
			{
				return false;
			}
			if(_nestedParamValueFunctoids.Count > 0)
			{
				return false;
			}
			if(_paramValueLiteral.Count > 0)
			{
				return false;
			}
			if(_paramValueSource.Count > 0)
			{
				return false;
			}
			if(_paramValueSourceItem.Count > 0)
			{
				return false;
			}
			// This is reached only when all five collections are empty. Passing true makes the
			// diagram drop this functoid from its Functoids too.
			DesetupSyncDiagram(true);
			return true;
		}

		/// <summary> Deletes the entity from the persistent storage, if the related entities could be unset first.</summary>
		/// <param name="deleteRestriction">Predicate which has to be true for the delete to take place</param>
		/// <returns>true if Delete succeeded, false otherwise</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			// This returns false without deleting anything when any checked child collection still
			// holds entities.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			// The diagram link has already been removed at this point and stays removed even if
			// this delete reports failure.
			bool deleted = DAOFactory.CreateFunctoidDAO().DeleteFunctoid(this.Fields, this.Transaction, deleteRestriction);
			// base.Delete is reached only after the DAO reports the row deleted, and its own
			// result is not used. The DAO result is what the method returns.
			if(deleted)
			{
				base.Delete(deleteRestriction);
			}
			return deleted;
		}

		/// <summary> Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(FunctoidFieldIndex fieldIndex)
		{
			return this.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueFunctoidEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'ParamValueFunctoidEntity'</returns>
		public virtual ParamValueFunctoidCollection GetMultiParamValueFunctoids(bool forceFetch)
		{
			if((!_alreadyFetchedParamValueFunctoids || forceFetch || _alwaysFetchParamValueFunctoids) && !this.IsSerializing && !this.IsDeserializing)
			{
				// Enlisting the collection runs the lazy query inside the entity's transaction, so
				// it sees rows written earlier in that uncommitted transaction. The check stops
				// the collection being added twice.
				if(this.ParticipatesInTransaction && !_paramValueFunctoids.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueFunctoids);
				}
				// Without forceFetch, the query adds to the current contents instead of clearing
				// them first, which keeps entities added in memory. The flag is reset right after,
				// so later fetches on the collection clear as usual.
				_paramValueFunctoids.SuppressClearInGetMulti=!forceFetch;
				// This entity fills the first relation argument and null leaves the second
				// unfiltered, selecting the parameter values owned by this functoid.
				_paramValueFunctoids.GetMultiManyToOne(this, (FunctoidEntityBase)null);
				_paramValueFunctoids.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueFunctoids = true;
			}
			return _paramValueFunctoids;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueFunctoidEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'ParamValueFunctoidEntity'</returns>
		public virtual ParamValueFunctoidCollection GetMultiParamValueFunctoids(bool forceFetch, IPredicateExpression filter)
		{
			if((!_alreadyFetchedParamValueFunctoids || forceFetch || _alwaysFetchParamValueFunctoids) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueFunctoids.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueFunctoids);
				}
				_paramValueFunctoids.SuppressClearInGetMulti=!forceFetch;
				_paramValueFunctoids.GetMultiManyToOne(this, (FunctoidEntityBase)null, filter);
				_paramValueFunctoids.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueFunctoids = true;
			}
			return _paramValueFunctoids;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueFunctoidEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual ParamValueFunctoidCollection GetMultiParamValueFunctoids(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if((!_alreadyFetchedParamValueFunctoids || forceFetch || _alwaysFetchParamValueFunctoids) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueFunctoids.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueFunctoids);
				}
				_paramValueFunctoids.SuppressClearInGetMulti=!forceFetch;
				// The factory assigned here stays on the collection and is used by later fetches
				// as well.
				_paramValueFunctoids.EntityFactoryToUse = entityFactoryToUse;
				_paramValueFunctoids.GetMultiManyToOne(this, (FunctoidEntityBase)null);
				_paramValueFunctoids.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueFunctoids = true;
			}
			return _paramValueFunctoids;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueFunctoidEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual ParamValueFunctoidCollection GetMultiParamValueFunctoids(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if((!_alreadyFetchedParamValueFunctoids || forceFetch || _alwaysFetchParamValueFunctoids) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueFunctoids.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueFunctoids);
				}
				_paramValueFunctoids.SuppressClearInGetMulti=!forceFetch;
				_paramValueFunctoids.EntityFactoryToUse = entityFactoryToUse;
				_paramValueFunctoids.GetMultiManyToOne(this, (FunctoidEntityBase)null, filter);
				_paramValueFunctoids.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueFunctoids = true;
			}
			return _paramValueFunctoids;
		}

		/// <summary> Sets the collection parameters for the collection for 'ParamValueFunctoids'.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. When set to 0, all items are returned.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersParamValueFunctoids(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These settings apply to the next fetch only. Nothing is queried here.
			_paramValueFunctoids.SortClauses=sortClauses;
			_paramValueFunctoids.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueFunctoidEntity' which use this entity as nested functoid, using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'ParamValueFunctoidEntity'</returns>
		public virtual ParamValueFunctoidCollection GetMultiNestedParamValueFunctoids(bool forceFetch)
		{
			if((!_alreadyFetchedNestedParamValueFunctoids || forceFetch || _alwaysFetchNestedParamValueFunctoids) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_nestedParamValueFunctoids.ParticipatesInTransaction)
				{
					this.Transaction.Add(_nestedParamValueFunctoids);
				}
				_nestedParamValueFunctoids.SuppressClearInGetMulti=!forceFetch;
				// Here this entity fills the second argument, selecting parameter values that use
				// this functoid as their nested value. This matches the "ValueFunctoid" name the
				// collection was given.
				_nestedParamValueFunctoids.GetMultiManyToOne((FunctoidEntityBase)null, this);
				_nestedParamValueFunctoids.SuppressClearInGetMulti=false;
				_alreadyFetchedNestedParamValueFunctoids = true;
			}
			return _nestedParamValueFunctoids;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueFunctoidEntity' which use this entity as nested functoid, using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'ParamValueFunctoidEntity'</returns>
		public virtual ParamValueFunctoidCollection GetMultiNestedParamValueFunctoids(bool forceFetch, IPredicateExpression filter)
		{
			if((!_alreadyFetchedNestedParamValueFunctoids || forceFetch || _alwaysFetchNestedParamValueFunctoids) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_nestedParamValueFunctoids.ParticipatesInTransaction)
				{
					this.Transaction.Add(_nestedParamValueFunctoids);
				}
				_nestedParamValueFunctoids.SuppressClearInGetMulti=!forceFetch;
				_nestedParamValueFunctoids.GetMultiManyToOne((FunctoidEntityBase)null, this, filter);
				_nestedParamValueFunctoids.SuppressClearInGetMulti=false;
				_alreadyFetchedNestedParamValueFunctoids = true;
			}
			return _nestedParamValueFunctoids;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueFunctoidEntity' which use this entity as nested functoid, using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual ParamValueFunctoidCollection GetMultiNestedParamValueFunctoids(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if((!_alreadyFetchedNestedParamValueFunctoids || forceFetch || _alwaysFetchNestedParamValueFunctoids) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_nestedParamValueFunctoids.ParticipatesInTransaction)
				{
					this.Transaction.Add(_nestedParamValueFunctoids);
				}
				_nestedParamValueFunctoids.SuppressClearInGetMulti=!forceFetch;
				_nestedParamValueFunctoids.EntityFactoryToUse = entityFactoryToUse;
				_nestedParamValueFunctoids.GetMultiManyToOne((FunctoidEntityBase)null, this);
				_nestedParamValueFunctoids.SuppressClearInGetMulti=false;
				_alreadyFetchedNestedParamValueFunctoids = true;
			}
			return _nestedParamValueFunctoids;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueFunctoidEntity' which use this entity as nested functoid, using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual ParamValueFunctoidCollection GetMultiNestedParamValueFunctoids(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if((!_alreadyFetchedNestedParamValueFunctoids || forceFetch || _alwaysFetchNestedParamValueFunctoids) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_nestedParamValueFunctoids.ParticipatesInTransaction)
				{
					this.Transaction.Add(_nestedParamValueFunctoids);
				}
				_nestedParamValueFunctoids.SuppressClearInGetMulti=!forceFetch;
				_nestedParamValueFunctoids.EntityFactoryToUse = entityFactoryToUse;
				_nestedParamValueFunctoids.GetMultiManyToOne((FunctoidEntityBase)null, this, filter);
				_nestedParamValueFunctoids.SuppressClearInGetMulti=false;
				_alreadyFetchedNestedParamValueFunctoids = true;
			}
			return _nestedParamValueFunctoids;
		}

		/// <summary> Sets the collection parameters for the collection for 'NestedParamValueFunctoids'.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. When set to 0, all items are returned.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersNestedParamValueFunctoids(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_nestedParamValueFunctoids.SortClauses=sortClauses;
			_nestedParamValueFunctoids.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueLiteralEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'ParamValueLiteralEntity'</returns>
		public virtual ParamValueLiteralCollection GetMultiParamValueLiteral(bool forceFetch)
		{
			if((!_alreadyFetchedParamValueLiteral || forceFetch || _alwaysFetchParamValueLiteral) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueLiteral.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueLiteral);
				}
				_paramValueLiteral.SuppressClearInGetMulti=!forceFetch;
				// Literal parameter values are selected by this functoid alone, hence the single
				// argument.
				_paramValueLiteral.GetMultiManyToOne(this);
				_paramValueLiteral.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueLiteral = true;
			}
			return _paramValueLiteral;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueLiteralEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'ParamValueLiteralEntity'</returns>
		public virtual ParamValueLiteralCollection GetMultiParamValueLiteral(bool forceFetch, IPredicateExpression filter)
		{
			if((!_alreadyFetchedParamValueLiteral || forceFetch || _alwaysFetchParamValueLiteral) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueLiteral.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueLiteral);
				}
				_paramValueLiteral.SuppressClearInGetMulti=!forceFetch;
				_paramValueLiteral.GetMultiManyToOne(this, filter);
				_paramValueLiteral.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueLiteral = true;
			}
			return _paramValueLiteral;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueLiteralEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual ParamValueLiteralCollection GetMultiParamValueLiteral(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if((!_alreadyFetchedParamValueLiteral || forceFetch || _alwaysFetchParamValueLiteral) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueLiteral.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueLiteral);
				}
				_paramValueLiteral.SuppressClearInGetMulti=!forceFetch;
				_paramValueLiteral.EntityFactoryToUse = entityFactoryToUse;
				_paramValueLiteral.GetMultiManyToOne(this);
				_paramValueLiteral.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueLiteral = true;
			}
			return _paramValueLiteral;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueLiteralEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual ParamValueLiteralCollection GetMultiParamValueLiteral(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if((!_alreadyFetchedParamValueLiteral || forceFetch || _alwaysFetchParamValueLiteral) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueLiteral.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueLiteral);
				}
				_paramValueLiteral.SuppressClearInGetMulti=!forceFetch;
				_paramValueLiteral.EntityFactoryToUse = entityFactoryToUse;
				_paramValueLiteral.GetMultiManyToOne(this, filter);
				_paramValueLiteral.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueLiteral = true;
			}
			return _paramValueLiteral;
		}

		/// <summary> Sets the collection parameters for the collection for 'ParamValueLiteral'.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. When set to 0, all items are returned.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersParamValueLiteral(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_paramValueLiteral.SortClauses=sortClauses;
			_paramValueLiteral.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'ParamValueSourceEntity'</returns>
		public virtual ParamValueSourceCollection GetMultiParamValueSource(bool forceFetch)
		{
			if((!_alreadyFetchedParamValueSource || forceFetch || _alwaysFetchParamValueSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueSource);
				}
				_paramValueSource.SuppressClearInGetMulti=!forceFetch;
				// The source side is passed as a null SourceEntityBase, so only this functoid
				// filters the result.
				_paramValueSource.GetMultiManyToOne(this, (SourceEntityBase)null);
				_paramValueSource.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueSource = true;
			}
			return _paramValueSource;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'ParamValueSourceEntity'</returns>
		public virtual ParamValueSourceCollection GetMultiParamValueSource(bool forceFetch, IPredicateExpression filter)
		{
			if((!_alreadyFetchedParamValueSource || forceFetch || _alwaysFetchParamValueSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueSource);
				}
				_paramValueSource.SuppressClearInGetMulti=!forceFetch;
				_paramValueSource.GetMultiManyToOne(this, (SourceEntityBase)null, filter);
				_paramValueSource.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueSource = true;
			}
			return _paramValueSource;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual ParamValueSourceCollection GetMultiParamValueSource(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if((!_alreadyFetchedParamValueSource || forceFetch || _alwaysFetchParamValueSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueSource);
				}
				_paramValueSource.SuppressClearInGetMulti=!forceFetch;
				_paramValueSource.EntityFactoryToUse = entityFactoryToUse;
				_paramValueSource.GetMultiManyToOne(this, (SourceEntityBase)null);
				_paramValueSource.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueSource = true;
			}
			return _paramValueSource;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual ParamValueSourceCollection GetMultiParamValueSource(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if((!_alreadyFetchedParamValueSource || forceFetch || _alwaysFetchParamValueSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueSource);
				}
				_paramValueSource.SuppressClearInGetMulti=!forceFetch;
				_paramValueSource.EntityFactoryToUse = entityFactoryToUse;
				_paramValueSource.GetMultiManyToOne(this, (SourceEntityBase)null, filter);
				_paramValueSource.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueSource = true;
			}
			return _paramValueSource;
		}

		/// <summary> Sets the collection parameters for the collection for 'ParamValueSource'.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. When set to 0, all items are returned.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersParamValueSource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_paramValueSource.SortClauses=sortClauses;
			_paramValueSource.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'ParamValueSourceItemEntity'</returns>
		public virtual ParamValueSourceItemCollection GetMultiParamValueSourceItem(bool forceFetch)
		{
			if((!_alreadyFetchedParamValueSourceItem || forceFetch || _alwaysFetchParamValueSourceItem) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueSourceItem.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueSourceItem);
				}
				_paramValueSourceItem.SuppressClearInGetMulti=!forceFetch;
				// The source item side is passed as null, so only this functoid filters the
				// result.
				_paramValueSourceItem.GetMultiManyToOne(this, (SourceItemEntityBase)null);
				_paramValueSourceItem.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueSourceItem = true;
			}
			return _paramValueSourceItem;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'ParamValueSourceItemEntity'</returns>
		public virtual ParamValueSourceItemCollection GetMultiParamValueSourceItem(bool forceFetch, IPredicateExpression filter)
		{
			if((!_alreadyFetchedParamValueSourceItem || forceFetch || _alwaysFetchParamValueSourceItem) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueSourceItem.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueSourceItem);
				}
				_paramValueSourceItem.SuppressClearInGetMulti=!forceFetch;
				_paramValueSourceItem.GetMultiManyToOne(this, (SourceItemEntityBase)null, filter);
				_paramValueSourceItem.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueSourceItem = true;
			}
			return _paramValueSourceItem;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual ParamValueSourceItemCollection GetMultiParamValueSourceItem(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if((!_alreadyFetchedParamValueSourceItem || forceFetch || _alwaysFetchParamValueSourceItem) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueSourceItem.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueSourceItem);
				}
				_paramValueSourceItem.SuppressClearInGetMulti=!forceFetch;
				_paramValueSourceItem.EntityFactoryToUse = entityFactoryToUse;
				_paramValueSourceItem.GetMultiManyToOne(this, (SourceItemEntityBase)null);
				_paramValueSourceItem.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueSourceItem = true;
			}
			return _paramValueSourceItem;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual ParamValueSourceItemCollection GetMultiParamValueSourceItem(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if((!_alreadyFetchedParamValueSourceItem || forceFetch || _alwaysFetchParamValueSourceItem) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_paramValueSourceItem.ParticipatesInTransaction)
				{
					this.Transaction.Add(_paramValueSourceItem);
				}
				_paramValueSourceItem.SuppressClearInGetMulti=!forceFetch;
				_paramValueSourceItem.EntityFactoryToUse = entityFactoryToUse;
				_paramValueSourceItem.GetMultiManyToOne(this, (SourceItemEntityBase)null, filter);
				_paramValueSourceItem.SuppressClearInGetMulti=false;
				_alreadyFetchedParamValueSourceItem = true;
			}
			return _paramValueSourceItem;
		}

		/// <summary> Sets the collection parameters for the collection for 'ParamValueSourceItem'.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. When set to 0, all items are returned.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersParamValueSourceItem(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_paramValueSourceItem.SortClauses=sortClauses;
			_paramValueSourceItem.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'SourceItemEntity' using a relation of type 'm:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'SourceItemEntity'</returns>
		public virtual SourceItemCollection GetMultiSourceItem(bool forceFetch)
		{
			if((!_alreadyFetchedSourceItem || forceFetch || _alwaysFetchSourceItem) && !this.IsSerializing && !this.IsDeserializing)
			{
				// The m:n fetch goes through the Functoids link. Unlike the 1:n fetches, this
				// collection is not added to the entity's transaction.
				_sourceItem.SuppressClearInGetMulti=!forceFetch;
				_sourceItem.GetMultiManyToManyUsingFunctoids(this);
				_sourceItem.SuppressClearInGetMulti=false;
				_alreadyFetchedSourceItem = true;
			}
			return _sourceItem;
		}

		/// <summary> Retrieves all related entities of type 'SourceItemEntity' using a relation of type 'm:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToMany() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual SourceItemCollection GetMultiSourceItem(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if((!_alreadyFetchedSourceItem || forceFetch || _alwaysFetchSourceItem) && !this.IsSerializing && !this.IsDeserializing)
			{
				_sourceItem.SuppressClearInGetMulti=!forceFetch;
				_sourceItem.EntityFactoryToUse = entityFactoryToUse;
				_sourceItem.GetMultiManyToManyUsingFunctoids(this);
				_sourceItem.SuppressClearInGetMulti=false;
				_alreadyFetchedSourceItem = true;
			}
			return _sourceItem;
		}

		/// <summary> Sets the collection parameters for the collection for 'SourceItem'.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. When set to 0, all items are returned.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersSourceItem(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_sourceItem.SortClauses=sortClauses;
			_sourceItem.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves the related entity of type 'DiagramEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'DiagramEntity' which is related to this entity.</returns>
		public virtual DiagramEntity GetSingleDiagram()
		{
			// This overload never forces, so an already loaded diagram is returned as is unless
			// AlwaysFetchDiagram is set.
			return GetSingleDiagram(false);
		}

		/// <summary> Retrieves the related entity of type 'DiagramEntity', using a relation of type 'n:1'. Shared diagram instances are reused.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'DiagramEntity' which is related to this entity, or null if no diagram is set.</returns>
		public virtual DiagramEntity GetSingleDiagram(bool forceFetch)
		{
			// This is the lazy-load guard used by every related getter. It fetches when nothing
			// was fetched yet, when forced, or when AlwaysFetch is on. It never fetches while
			// serializing or deserializing, so writing or reading the object graph does not query
			// the database.
			if((!_alreadyFetchedDiagram || forceFetch || _alwaysFetchDiagram) && !this.IsSerializing && !this.IsDeserializing)
			{
				// DiagramID is read inside a try because its getter throws ORMFieldIsNullException
				// while the field is NULL, as it is on a new functoid whose diagram was never set.
				// Any such failure leaves diagramID at 0.
				int diagramID = 0;
				try
				{
					diagramID = this.DiagramID;
				}
				catch
				{
				}
				// Zero counts as "no diagram", so null is returned. _alreadyFetchedDiagram stays
				// false here, so the next read tries the lookup again.
				if(diagramID == 0)
				{
					return null;
				}
				// The diagram is always fetched from storage first, even when a shared instance
				// already exists. In that case the fetched copy is only used to look the instance
				// up and is then dropped.
				DiagramEntity newEntity = new DiagramEntity();
				newEntity.FetchUsingPK(this.DiagramID);
				// DiagramDAO.DiagramInstances holds diagram objects shared across functoids. An
				// entry the list treats as equal to the freshly fetched one is reused, so
				// functoids of the same diagram end up pointing at one object.
				int index = DiagramDAO.DiagramInstances.IndexOf(newEntity);
				if(index != -1)
				{
					this.Diagram = DiagramDAO.DiagramInstances[index];
				}
				else
				{
					// Only a newly kept diagram joins this entity's transaction. A reused shared
					// instance keeps whatever transaction state it already has.
					if(this.ParticipatesInTransaction)
					{
						this.Transaction.Add(newEntity);
					}
					// The property setter hands the link to the diagram through SetRelatedEntity
					// under "Functoids" rather than assigning _diagram directly.
					this.Diagram = newEntity;
					// Registering the new instance lets later lookups from other functoids find
					// and reuse it.
					DiagramDAO.DiagramInstances.Add(newEntity);
				}
				_alreadyFetchedDiagram = true;
			}
			return _diagram;
		}

		/// <summary> Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the DiagramIDChanged event.</summary>
		protected virtual void OnDiagramIDChanged()
		{
			if(DiagramIDChanged != null)
			{
				DiagramIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ClassNameChanged event.</summary>
		protected virtual void OnClassNameChanged()
		{
			if(ClassNameChanged != null)
			{
				ClassNameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the NameChanged event.</summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged != null)
			{
				NameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the LeftChanged event.</summary>
		protected virtual void OnLeftChanged()
		{
			if(LeftChanged != null)
			{
				LeftChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the TopChanged event.</summary>
		protected virtual void OnTopChanged()
		{
			if(TopChanged != null)
			{
				TopChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the WidthChanged event.</summary>
		protected virtual void OnWidthChanged()
		{
			if(WidthChanged != null)
			{
				WidthChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the HeightChanged event.</summary>
		protected virtual void OnHeightChanged()
		{
			if(HeightChanged != null)
			{
				HeightChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the DescriptionChanged event.</summary>
		protected virtual void OnDescriptionChanged()
		{
			if(DescriptionChanged != null)
			{
				DescriptionChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the IncludeChanged event.</summary>
		protected virtual void OnIncludeChanged()
		{
			if(IncludeChanged != null)
			{
				IncludeChanged(this, new EventArgs());
			}
		}

		/// <summary> Handler for the AfterSave event of a related entity. Syncs the FK fields with the saved entity.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			IEntity relatedEntity = (IEntity)sender;
			// The sync entries are copied into a list first, so SyncFKFields works through a fixed
			// snapshot instead of the live collection.
			ArrayList syncInfos = new ArrayList(this.GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < syncInfos.Count; i++)
			{
				EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)syncInfos[i];
				// Each entry copies the saved entity's key into this entity's foreign key fields.
				// For example, DiagramID receives the key the diagram got on insert.
				this.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}

		/// <summary> Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			FunctoidDAO dao = (FunctoidDAO)DAOFactory.CreateFunctoidDAO();
			return dao.AddFunctoid(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			FunctoidDAO dao = (FunctoidDAO)DAOFactory.CreateFunctoidDAO();
			return dao.UpdateFunctoid(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <param name="updateRestriction">Predicate which has to be true for the update to take place</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			FunctoidDAO dao = (FunctoidDAO)DAOFactory.CreateFunctoidDAO();
			return dao.UpdateFunctoid(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use.</param>
		/// <param name="entityFactoryToUse">EntityFactory to use.</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// A fresh fields object starts with every value NULL, so the field getters throw until
			// values are set.
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.FunctoidEntity);
			this.IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;
			// The empty constructors always use the default validator. Only the rowID constructors
			// accept a custom one.
			this.Validator = new FunctoidValidator();
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Each field gets its own empty table, keyed by the field's name. Reusing one table
			// for several fields would merge their properties.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DiagramID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ClassName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Left", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Top", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Width", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Height", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Include", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class with data fetched from the persistent storage for the PK value passed in.</summary>
		/// <param name="rowID">PK value for Functoid which data should be fetched into this Functoid object</param>
		/// <param name="validator">The validator object for this FunctoidEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use.</param>
		/// <param name="entityFactoryToUse">EntityFactory to use.</param>
		private void InitClassFetch(System.Int32 rowID, FunctoidValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// Fields must exist before Fetch, which loads into them.
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.FunctoidEntity);
			bool wasSuccesful = Fetch(rowID);
			// When no row matches, IsNew stays true and the constructor still completes without an
			// error.
			this.IsNew = !wasSuccesful;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use.</param>
		/// <param name="entityFactoryToUse">EntityFactory to use.</param>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			// Every collection exists after construction, so the getters, count checks and member
			// lists never see null. Each collection is told its owner and the name of the property
			// on the child side.
			_paramValueFunctoids = new ParamValueFunctoidCollection(propertyDescriptorFactoryToUse, new ParamValueFunctoidEntityFactory());
			_paramValueFunctoids.SetContainingEntityInfo(this, "Functoid");
			_alwaysFetchParamValueFunctoids = false;
			_alreadyFetchedParamValueFunctoids = false;
			_nestedParamValueFunctoids = new ParamValueFunctoidCollection(propertyDescriptorFactoryToUse, new ParamValueFunctoidEntityFactory());
			// The nested collection uses "ValueFunctoid", the second relation side, to match the
			// fetch that passes this entity in second position.
			_nestedParamValueFunctoids.SetContainingEntityInfo(this, "ValueFunctoid");
			_alwaysFetchNestedParamValueFunctoids = false;
			_alreadyFetchedNestedParamValueFunctoids = false;
			_paramValueLiteral = new ParamValueLiteralCollection(propertyDescriptorFactoryToUse, new ParamValueLiteralEntityFactory());
			_paramValueLiteral.SetContainingEntityInfo(this, "Functoid");
			_alwaysFetchParamValueLiteral = false;
			_alreadyFetchedParamValueLiteral = false;
			_paramValueSource = new ParamValueSourceCollection(propertyDescriptorFactoryToUse, new ParamValueSourceEntityFactory());
			_paramValueSource.SetContainingEntityInfo(this, "Functoid");
			_alwaysFetchParamValueSource = false;
			_alreadyFetchedParamValueSource = false;
			_paramValueSourceItem = new ParamValueSourceItemCollection(propertyDescriptorFactoryToUse, new ParamValueSourceItemEntityFactory());
			_paramValueSourceItem.SetContainingEntityInfo(this, "Functoid");
			_alwaysFetchParamValueSourceItem = false;
			_alreadyFetchedParamValueSourceItem = false;
			// The m:n collection gets no containing-entity info. It is also left out of
			// GetMemberEntityCollections, SetRelatedEntity and UnsetRelatedEntity.
			_sourceItem = new SourceItemCollection(propertyDescriptorFactoryToUse, new SourceItemEntityFactory());
			_alwaysFetchSourceItem = false;
			_alreadyFetchedSourceItem = false;
			_diagram = null;
			_alwaysFetchDiagram = false;
			_alreadyFetchedDiagram = false;
		}

		/// <summary> Removes the sync logic for member _diagram</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncDiagram(bool signalRelatedEntity)
		{
			// This does nothing when no diagram is linked.
			if(_diagram != null)
			{
				_diagram.AfterSave-=new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_diagram.UnsetRelatedEntity(this, "Functoids");
				}
				this.UnsetEntitySyncInformation("Diagram", _diagram, FunctoidEntityBase.Relations.DiagramEntityUsingDiagramID);
				_diagram = null;
			}
		}

		/// <summary> Sets up the sync logic for member _diagram</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncDiagram(IEntity relatedEntity)
		{
			// Unhooking the previous diagram first prevents a second AfterSave subscription and
			// removes this entity from the old diagram's Functoids.
			DesetupSyncDiagram(true);
			if(relatedEntity!=null)
			{
				_diagram = (DiagramEntity)relatedEntity;
				_diagram.AfterSave+=new EventHandler(OnEntityAfterSave);
				this.SetEntitySyncInformation("Diagram", _diagram, FunctoidEntityBase.Relations.DiagramEntityUsingDiagramID);
				// A new diagram has no key yet, so copying it into DiagramID waits for the
				// diagram's AfterSave, handled by OnEntityAfterSave. An already saved diagram has
				// its key copied right away.
				if(!_diagram.IsNew)
				{
					this.SyncFKFields(FunctoidEntityBase.Relations.DiagramEntityUsingDiagramID, _diagram);
				}
			}
			// Passing null clears the link and marks the diagram as not fetched, so the next read
			// goes back to storage.
			_alreadyFetchedDiagram = (relatedEntity!=null);
		}

		/// <summary> Fetches the entity from the persistent storage.</summary>
		/// <param name="rowID">PK value for Functoid which data should be fetched into this Functoid object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			FunctoidDAO dao = (FunctoidDAO)DAOFactory.CreateFunctoidDAO();
			dao.FetchFunctoid(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			// Success is judged from the fields' state after the DAO call. IsNew is only ever
			// cleared here, never set.
			if(this.Fields.State == EntityState.Fetched)
			{
				this.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static FunctoidRelations Relations
		{
			// Each read of this property builds a new relations object.
			get	{ return new FunctoidRelations(); }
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
			// This is virtual so a derived entity type can return its own table in place of the
			// shared static one.
			get { return CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type.</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary> The custom properties for the fields of this type.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}

		/// <summary> Represents the field Functoid.RowID</summary>
		public virtual System.Int32 RowID
		{
			get	
			{
				object value = GetCurrentFieldValue((int)FunctoidFieldIndex.RowID);
				if(value == null)
				{
					// Reading a NULL field throws instead of returning a default. Every field
					// getter here behaves the same, so reading a field before it is set on a new
					// entity throws.
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}		
			
			set
			{
				// For an entity already in storage, writing the current value returns early, with
				// no change event and no DbUtils.OnChange call. A new entity always goes on to
				// SetNewFieldValue. The other field setters follow the same rule.
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)FunctoidFieldIndex.RowID);
					object newValue = value;
					// newValue is a boxed Int32 and never null. The null branches only matter when
					// the stored field is NULL, and in that case the write goes ahead.
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.Int32)newValue == (System.Int32)currentValue)
						{
							return;
						}
					}
				}

				// The change event and DbUtils.OnChange fire only when SetNewFieldValue reports
				// that the value was accepted.
				if(SetNewFieldValue((int)FunctoidFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
	
		/// <summary> Represents the field Functoid.DiagramID</summary>
		public virtual System.Int32 DiagramID
		{
			get	
			{
				object value = GetCurrentFieldValue((int)FunctoidFieldIndex.DiagramID);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for DiagramID because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}		
			
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)FunctoidFieldIndex.DiagramID);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.Int32)newValue == (System.Int32)currentValue)
						{
							return;
						}
					}
				}

				if(SetNewFieldValue((int)FunctoidFieldIndex.DiagramID, value))
				{
					OnDiagramIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
	
		/// <summary> Represents the field Functoid.ClassName</summary>
		public virtual System.String ClassName
		{
			get	
			{
				object value = GetCurrentFieldValue((int)FunctoidFieldIndex.ClassName);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ClassName because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}		
			
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)FunctoidFieldIndex.ClassName);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						// String == compares contents, so an equal but separate string instance is
						// treated as unchanged.
						if((System.String)newValue == (System.String)currentValue)
						{
							return;
						}
					}
				}

				if(SetNewFieldValue((int)FunctoidFieldIndex.ClassName, value))
				{
					OnClassNameChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
	
		/// <summary> Represents the field Functoid.Name</summary>
		public virtual System.String Name
		{
			get	
			{
				object value = GetCurrentFieldValue((int)FunctoidFieldIndex.Name);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}		
			
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)FunctoidFieldIndex.Name);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.String)newValue == (System.String)currentValue)
						{
							return;
						}
					}
				}

				if(SetNewFieldValue((int)FunctoidFieldIndex.Name, value))
				{
					OnNameChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
	
		/// <summary> Represents the field Functoid.Left</summary>
		public virtual System.Int32 Left
		{
			get	
			{
				object value = GetCurrentFieldValue((int)FunctoidFieldIndex.Left);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Left because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}		
			
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)FunctoidFieldIndex.Left);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.Int32)newValue == (System.Int32)currentValue)
						{
							return;
						}
					}
				}

				if(SetNewFieldValue((int)FunctoidFieldIndex.Left, value))
				{
					OnLeftChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
	
		/// <summary> Represents the field Functoid.Top</summary>
		public virtual System.Int32 Top
		{
			get	
			{
				object value = GetCurrentFieldValue((int)FunctoidFieldIndex.Top);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Top because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}		
			
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)FunctoidFieldIndex.Top);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.Int32)newValue == (System.Int32)currentValue)
						{
							return;
						}
					}
				}

				if(SetNewFieldValue((int)FunctoidFieldIndex.Top, value))
				{
					OnTopChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
	
		/// <summary> Represents the field Functoid.Width</summary>
		public virtual System.Int32 Width
		{
			get	
			{
				object value = GetCurrentFieldValue((int)FunctoidFieldIndex.Width);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Width because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}		
			
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)FunctoidFieldIndex.Width);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.Int32)newValue == (System.Int32)currentValue)
						{
							return;
						}
					}
				}

				if(SetNewFieldValue((int)FunctoidFieldIndex.Width, value))
				{
					OnWidthChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
	
		/// <summary> Represents the field Functoid.Height</summary>
		public virtual System.Int32 Height
		{
			get	
			{
				object value = GetCurrentFieldValue((int)FunctoidFieldIndex.Height);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Height because it is set to NULL.");
				}
				else
				{
					return (System.Int32)value;
				}
			}		
			
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)FunctoidFieldIndex.Height);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.Int32)newValue == (System.Int32)currentValue)
						{
							return;
						}
					}
				}

				if(SetNewFieldValue((int)FunctoidFieldIndex.Height, value))
				{
					OnHeightChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
	
		/// <summary> Represents the field Functoid.Description</summary>
		public virtual System.String Description
		{
			get	
			{
				object value = GetCurrentFieldValue((int)FunctoidFieldIndex.Description);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Description because it is set to NULL.");
				}
				else
				{
					return (System.String)value;
				}
			}		
			
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)FunctoidFieldIndex.Description);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.String)newValue == (System.String)currentValue)
						{
							return;
						}
					}
				}

				if(SetNewFieldValue((int)FunctoidFieldIndex.Description, value))
				{
					OnDescriptionChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
	
		/// <summary> Represents the field Functoid.Include</summary>
		public virtual System.Boolean Include
		{
			get	
			{
				object value = GetCurrentFieldValue((int)FunctoidFieldIndex.Include);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Include because it is set to NULL.");
				}
				else
				{
					return (System.Boolean)value;
				}
			}		
			
			set
			{
				if(!IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)FunctoidFieldIndex.Include);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null)
					{
						if((System.Boolean)newValue == (System.Boolean)currentValue)
						{
							return;
						}
					}
				}

				if(SetNewFieldValue((int)FunctoidFieldIndex.Include, value))
				{
					OnIncludeChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
	
		/// <summary> Retrieves all related entities of type 'ParamValueFunctoidEntity' using a relation of type '1:n'.</summary>
		public virtual ParamValueFunctoidCollection ParamValueFunctoids
		{
			get { return GetMultiParamValueFunctoids(false); }
		}


		/// <summary>When true, ParamValueFunctoids is fetched each time the property is read.</summary>
		[Browsable(false)]
		public bool AlwaysFetchParamValueFunctoids
		{
			get { return _alwaysFetchParamValueFunctoids; }
			set	{ _alwaysFetchParamValueFunctoids = value; }
		}

		/// <summary> Retrieves all related entities of type 'ParamValueFunctoidEntity' which use this entity as nested functoid, using a relation of type '1:n'.</summary>
		public virtual ParamValueFunctoidCollection NestedParamValueFunctoids
		{
			get { return GetMultiNestedParamValueFunctoids(false); }
		}


		/// <summary>When true, NestedParamValueFunctoids is fetched each time the property is read.</summary>
		[Browsable(false)]
		public bool AlwaysFetchNestedParamValueFunctoids
		{
			get { return _alwaysFetchNestedParamValueFunctoids; }
			set	{ _alwaysFetchNestedParamValueFunctoids = value; }
		}

		/// <summary> Retrieves all related entities of type 'ParamValueLiteralEntity' using a relation of type '1:n'.</summary>
		public virtual ParamValueLiteralCollection ParamValueLiteral
		{
			get { return GetMultiParamValueLiteral(false); }
		}


		/// <summary>When true, ParamValueLiteral is fetched each time the property is read.</summary>
		[Browsable(false)]
		public bool AlwaysFetchParamValueLiteral
		{
			get { return _alwaysFetchParamValueLiteral; }
			set	{ _alwaysFetchParamValueLiteral = value; }
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceEntity' using a relation of type '1:n'.</summary>
		public virtual ParamValueSourceCollection ParamValueSource
		{
			get { return GetMultiParamValueSource(false); }
		}


		/// <summary>When true, ParamValueSource is fetched each time the property is read.</summary>
		[Browsable(false)]
		public bool AlwaysFetchParamValueSource
		{
			get { return _alwaysFetchParamValueSource; }
			set	{ _alwaysFetchParamValueSource = value; }
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceItemEntity' using a relation of type '1:n'.</summary>
		public virtual ParamValueSourceItemCollection ParamValueSourceItem
		{
			get { return GetMultiParamValueSourceItem(false); }
		}


		/// <summary>When true, ParamValueSourceItem is fetched each time the property is read.</summary>
		[Browsable(false)]
		public bool AlwaysFetchParamValueSourceItem
		{
			get { return _alwaysFetchParamValueSourceItem; }
			set	{ _alwaysFetchParamValueSourceItem = value; }
		}

		/// <summary> Retrieves all related entities of type 'SourceItemEntity' using a relation of type 'm:n'.</summary>
		public virtual SourceItemCollection SourceItem
		{
			get { return GetMultiSourceItem(false); }
		}


		/// <summary>When true, SourceItem is fetched each time the property is read.</summary>
		[Browsable(false)]
		public bool AlwaysFetchSourceItem
		{
			get { return _alwaysFetchSourceItem; }
			set	{ _alwaysFetchSourceItem = value; }
		}

		/// <summary> Retrieves the related entity of type 'DiagramEntity', related to this entity by a m:1 relationship</summary>
		[Browsable(false)]
		public virtual DiagramEntity Diagram
		{
			get	{ return GetSingleDiagram(false); }
			set
			{
				// While deserializing, the link is wired directly without calling into the
				// diagram.
				if(this.IsDeserializing)
				{
					SetupSyncDiagram(value);
				}
				else
				{
					// Outside deserialization, the change goes through the diagram's
					// SetRelatedEntity or UnsetRelatedEntity under "Functoids" so both ends stay
					// in step. Setting null while no diagram is linked does nothing.
					if(value==null)
					{
						if(_diagram != null)
						{
							_diagram.UnsetRelatedEntity(this, "Functoids");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "Functoids");
					}
				}
			}
		}
		
		/// <summary>When true, Diagram is fetched each time the property is read.</summary>
		[Browsable(false)]
		public bool AlwaysFetchDiagram
		{
			get	{ return _alwaysFetchDiagram; }
			set	{ _alwaysFetchDiagram = value; }
		}

		#endregion
	}
}
