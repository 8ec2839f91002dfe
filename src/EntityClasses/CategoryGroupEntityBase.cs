///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using System.Xml;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Entity base class which represents the base class for the entity <b>CategoryGroup</b>.<br/><br/></summary>
	/// <remarks>Generated code.</remarks>
	[Serializable]
	public abstract class CategoryGroupEntityBase : EntityBase, ISerializable
	{
		private CategoryTypeCollection	_categoryType;
		private bool	_alwaysFetchCategoryType, _alreadyFetchedCategoryType;

		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;


		/// <summary>Occurs after the RowID property value has been changed.</summary>
		public event EventHandler RowIDChanged;
		/// <summary>Occurs after the Caption property value has been changed.</summary>
		public event EventHandler CaptionChanged;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or a derived class is constructed.</summary>
		static CategoryGroupEntityBase()
		{
			// Runs once per application domain, before the first instance. The hashtables are
			// static and shared by every instance and every derived class.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public CategoryGroupEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new CategoryGroupEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CategoryGroup which data should be fetched into this CategoryGroup object</param>
		public CategoryGroupEntityBase(System.Int32 rowID)
		{
			// Fetches immediately. When no row matches, the object is still constructed, as a new
			// entity.
			InitClassFetch(rowID, new CategoryGroupValidator(), new PropertyDescriptorFactory(), new CategoryGroupEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CategoryGroup which data should be fetched into this CategoryGroup object</param>
		/// <param name="validator">The custom validator object for this CategoryGroupEntity</param>
		public CategoryGroupEntityBase(System.Int32 rowID, CategoryGroupValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new CategoryGroupEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CategoryGroup which data should be fetched into this CategoryGroup object</param>
		/// <param name="validator">The custom validator object for this CategoryGroupEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use in GetItemProperties method of contained collections.</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use when creating entity objects during a GetMulti() call.</param>
		public CategoryGroupEntityBase(System.Int32 rowID, CategoryGroupValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use in GetItemProperties method of contained collections.</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use when creating entity objects during a GetMulti() call.</param>
		public CategoryGroupEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected CategoryGroupEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// These key names must match those written in GetObjectData exactly, or
			// deserialization throws.
			_categoryType = (CategoryTypeCollection)info.GetValue("_categoryType", typeof(CategoryTypeCollection));
			_alwaysFetchCategoryType = info.GetBoolean("_alwaysFetchCategoryType");
			_alreadyFetchedCategoryType = info.GetBoolean("_alreadyFetchedCategoryType");
		}

		/// <summary>Reads the entity's data from the passed in XML node and marks the related collections as fetched when they received data.</summary>
		/// <param name="node">The XML node to read from</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			// An empty collection after reading XML leaves the fetched flag false, so the next
			// access to CategoryType will still query storage instead of returning the empty list.
			_alreadyFetchedCategoryType = (_categoryType.Count > 0);
		}

		/// <summary>Saves the entity. When recurse is true and no transaction is active, a new transaction is started for the recursive save.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query.</param>
		/// <param name="recurse">When true, it will save all dirty objects referenced (directly or indirectly) by this entity also.</param>
		/// <returns>true if Save succeeded, false otherwise</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool transactionStartedInThisScope = false;
			Transaction transactionManager = null;

			// A transaction is created here only for a recursive save outside any existing
			// transaction. Inside a caller's transaction, commit and rollback are left to that
			// caller.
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
				// Rolls back only the transaction started here, then rethrows, so a caller's
				// transaction is never rolled back by this method.
				if(transactionStartedInThisScope)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			finally
			{
				// Disposal happens on both the success and the failure path, but only for the
				// transaction this method created.
				if(transactionStartedInThisScope)
				{
					transactionManager.Dispose();
				}
			}
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only the related collection and its two flags are written here. The event handlers
			// are not written, so subscribers are lost after a round trip.
			info.AddValue("_categoryType", _categoryType);
			info.AddValue("_alwaysFetchCategoryType", _alwaysFetchCategoryType);
			info.AddValue("_alreadyFetchedCategoryType", _alreadyFetchedCategoryType);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the related entity.</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Unrecognized field names are ignored without error.
			switch(fieldName)
			{
				case "CategoryType":
					_categoryType.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property from the entity specified.</summary>
		/// <param name="relatedEntity">Entity to remove as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the related entity.</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "CategoryType":
					_categoryType.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			// Empty in both directions, so no related entity is reported as depending on, or
			// required by, this entity.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary>Gets an ArrayList of all entity collections stored as member variables in this entity.</summary>
		/// <returns>ArrayList with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			// The category type collection is the only member collection. It is returned as the
			// live instance, not a copy.
			toReturn.Add(_categoryType);
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		/// <returns>XmlNode with the entity's data</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("CategoryGroupEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rowID">PK value for CategoryGroup which data should be fetched into this CategoryGroup object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>Refetches the Entity from the persistent storage.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Reads RowID through the property, so Refetch throws ORMFieldIsNullException when
			// RowID is NULL.
			return Fetch(this.RowID);
		}

		/// <summary>Checks whether this entity can be deleted, which is only the case when no related category types exist.</summary>
		/// <returns>true if there are no related category types, false otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			// A collection that was never fetched is loaded first, so types that exist in the
			// database are counted too.
			if(!this.IsNew)
			{
				GetMultiCategoryType(false);
			}
			if(_categoryType.Count > 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>Deletes the Entity from the persistent storage.</summary>
		/// <param name="deleteRestriction">Predicate expression, meant for concurrency checks in a delete query.</param>
		/// <returns>true if Delete succeeded, false otherwise</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			// The DAO delete runs first. The base Delete is called only when the DAO reports
			// success, so a false result leaves the entity's state untouched.
			bool result = DAOFactory.CreateCategoryGroupDAO().DeleteCategoryGroup(base.Fields, base.Transaction, deleteRestriction);
			if(result)
			{
				base.Delete(deleteRestriction);
			}
			return result;
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in is NULL</summary>
		/// <param name="fieldIndex">Index of the field to test if its original value is NULL</param>
		/// <returns>true if the field's original value is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(CategoryGroupFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Retrieves all related entities of type 'CategoryTypeEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'CategoryTypeEntity'</returns>
		public virtual CategoryTypeCollection GetMultiCategoryType(bool forceFetch)
		{
			// A fetch runs when the collection has never been fetched, when the caller forces it,
			// or when AlwaysFetchCategoryType is set. Otherwise the cached collection is returned
			// unchanged.
			if(!_alreadyFetchedCategoryType || forceFetch || _alwaysFetchCategoryType)
			{
				// While the entity is being serialized or deserialized, no query runs and the
				// in-memory collection is returned as is. This keeps serialization from triggering
				// database access through the lazy property.
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					// Enlists the collection in the entity's own transaction so that the fetch
					// reads inside the same transaction. It is added only once, because the check
					// is skipped when the collection is already participating.
					if(base.ParticipatesInTransaction && !_categoryType.ParticipatesInTransaction)
					{
						base.Transaction.Add(_categoryType);
					}
					// When forceFetch is false, clearing is suppressed, so items already in the
					// collection, including unsaved additions, stay and fetched rows are added
					// alongside them. When forceFetch is true, the collection is cleared before
					// the query.
					_categoryType.SuppressClearInGetMulti=!forceFetch;
					_categoryType.GetMultiManyToOne(this);
					// The flag is reset at once so that other GetMulti calls made directly on the
					// collection clear it as they normally would.
					_categoryType.SuppressClearInGetMulti=false;
					_alreadyFetchedCategoryType = true;
				}
			}
			return _categoryType;
		}

		/// <summary>Retrieves all related entities of type 'CategoryTypeEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'CategoryTypeEntity'</returns>
		public virtual CategoryTypeCollection GetMultiCategoryType(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedCategoryType || forceFetch || _alwaysFetchCategoryType)
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					if(base.ParticipatesInTransaction && !_categoryType.ParticipatesInTransaction)
					{
						base.Transaction.Add(_categoryType);
					}
					_categoryType.SuppressClearInGetMulti=!forceFetch;
					_categoryType.GetMultiManyToOne(this, filter);
					_categoryType.SuppressClearInGetMulti=false;
					_alreadyFetchedCategoryType = true;
				}
			}
			return _categoryType;
		}

		/// <summary>Retrieves all related entities of type 'CategoryTypeEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual CategoryTypeCollection GetMultiCategoryType(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedCategoryType || forceFetch || _alwaysFetchCategoryType)
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					if(base.ParticipatesInTransaction && !_categoryType.ParticipatesInTransaction)
					{
						base.Transaction.Add(_categoryType);
					}
					_categoryType.SuppressClearInGetMulti=!forceFetch;
					// The factory stays assigned to the collection after this call, so later
					// overloads without a factory argument keep using it.
					_categoryType.EntityFactoryToUse = entityFactoryToUse;
					_categoryType.GetMultiManyToOne(this);
					_categoryType.SuppressClearInGetMulti=false;
					_alreadyFetchedCategoryType = true;
				}
			}
			return _categoryType;
		}

		/// <summary>Retrieves all related entities of type 'CategoryTypeEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual CategoryTypeCollection GetMultiCategoryType(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedCategoryType || forceFetch || _alwaysFetchCategoryType)
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					if(base.ParticipatesInTransaction && !_categoryType.ParticipatesInTransaction)
					{
						base.Transaction.Add(_categoryType);
					}
					_categoryType.SuppressClearInGetMulti=!forceFetch;
					_categoryType.EntityFactoryToUse = entityFactoryToUse;
					_categoryType.GetMultiManyToOne(this, filter);
					_categoryType.SuppressClearInGetMulti=false;
					_alreadyFetchedCategoryType = true;
				}
			}
			return _categoryType;
		}

		/// <summary>Sets the collection parameters for the collection for 'CategoryType'. These settings will be taken into account
		/// when the property CategoryType is requested or GetMultiCategoryType is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval.</param>
		public virtual void SetCollectionParametersCategoryType(System.Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These settings take effect on the next query only. Because the fetched flag is not
			// reset, that means a first, forced or always-on fetch.
			_categoryType.SortClauses=sortClauses;
			_categoryType.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Raises the CaptionChanged event.</summary>
		protected virtual void OnCaptionChanged()
		{
			if(CaptionChanged!=null)
			{
				CaptionChanged(this, new System.EventArgs());
			}
		}


		/// <summary>Processes Synchronization Information lost after Save.</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			IEntity affectedEntity = (IEntity)sender;
			// Each sync entry supplies the relation and the entity whose values are copied into
			// this entity's foreign key fields after that entity is saved.
			ArrayList l = new System.Collections.ArrayList(base.GetEntitySyncInformation(affectedEntity).Values);
			for(int i = 0; i < l.Count; i++)
			{
				EntitySyncInfoSS eai = (EntitySyncInfoSS)l[i];
				base.SyncFKFields(eai.Relation, eai.DataSupplyingEntity);
			}
		}

		/// <summary>Performs the insert of a new entity into the persistent storage.</summary>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateCategoryGroupDAO().AddCategoryGroup(base.Fields, base.Transaction);
		}
		/// <summary>Performs the update of this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateCategoryGroupDAO().UpdateCategoryGroup(base.Fields, base.Transaction);
		}

		/// <summary>Performs the update of this entity in the persistent storage, restricted by the passed in predicate.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query.</param>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateCategoryGroupDAO().UpdateCategoryGroup(base.Fields, base.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use in GetItemProperties method of contained collections.</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use when creating entity objects during a GetMulti() call.</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// The collections are created before Fields. The passed entity factory is stored, but
			// the validator is always a new CategoryGroupValidator here.
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryGroupEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new CategoryGroupValidator();
		}

		#region Custom Property Hashtable Setup
		/// <summary> Fills the custom properties hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();

			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			// One entry per mapped field name, each starting as an empty table.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Caption", fieldHashtable);
		}
		#endregion

		/// <summary>Initializes the class for the entity and fetches the data for this entity.</summary>
		/// <param name="rowID">PK value for CategoryGroup which data should be fetched into this CategoryGroup object</param>
		/// <param name="validator">The validator object for this CategoryGroupEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptor factory to use in GetItemProperties method of contained collections.</param>
		/// <param name="entityFactoryToUse">The EntityFactory to use when creating entity objects during a GetMulti() call.</param>
		private void InitClassFetch(System.Int32 rowID, CategoryGroupValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryGroupEntity);
			// If no row matches rowID, IsNew becomes true, so a later Save inserts instead of
			// updating.
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			// The validator and factory are assigned after the fetch, so neither is in place while
			// Fetch runs.
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			// The collection always gets its own CategoryTypeEntityFactory, independent of the
			// entityFactoryToUse passed in. It is then tied to this entity under the name
			// "CategoryGroup".
			_categoryType = new CategoryTypeCollection(propertyDescriptorFactoryToUse, new CategoryTypeEntityFactory());
			_categoryType.SetContainingEntityInfo(this, "CategoryGroup");
			_alwaysFetchCategoryType = false;
			_alreadyFetchedCategoryType = false;
		}
		
		/// <summary>Fetches the entity from the persistent storage.</summary>
		/// <param name="rowID">PK value for CategoryGroup which data should be fetched into this CategoryGroup object</param>
		private bool Fetch(System.Int32 rowID) 
		{
			DAOFactory.CreateCategoryGroupDAO().FetchCategoryGroup(base.Fields, base.Transaction, rowID);
			bool fetchResult = false;
			// Success is judged from the field state set by the DAO, not from a return value. A
			// missing row leaves the state not Fetched, and the result stays false.
			if(base.Fields.State == EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static CategoryGroupRelations Relations
		{
			// Each access builds a new relations object.
			get	{ return new CategoryGroupRelations(); }
		}

		/// <summary> The hashtable containing custom properties for this entity type.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary> The custom properties for this entity type.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return CategoryGroupEntityBase.CustomProperties; }
		}

		/// <summary> The hashtable containing custom field properties for this entity type.</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary> The custom field properties for this entity type.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return CategoryGroupEntityBase.FieldsCustomProperties; }
		}

		/// <summary> The RowID property of the Entity CategoryGroup<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CategoryGroup"."RowID".<br/>Primary key field in table: "CATEGORYGROUP".</remarks>
		/// <exception cref="ORMFieldIsNullException">When the field is NULL.</exception>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CategoryGroupFieldIndex.RowID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set	
			{ 
				// Equal values are skipped only for entities that are not new. On a new entity
				// every assignment reaches SetNewFieldValue.
				if(!IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)CategoryGroupFieldIndex.RowID);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					if(currentValue != null && newValue != null && (System.Int32)newValue == (System.Int32)currentValue)
					{
						return;
					}
				}
				// The change event and DbUtils.OnChange fire only when SetNewFieldValue reports
				// that the value was stored.
				if(base.SetNewFieldValue((int)CategoryGroupFieldIndex.RowID, value))
				{
					OnRowIDChanged();
                    DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Caption property of the Entity CategoryGroup<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CategoryGroup"."Caption".</remarks>
		/// <exception cref="ORMFieldIsNullException">When the field is NULL.</exception>
		public virtual System.String Caption
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)CategoryGroupFieldIndex.Caption);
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
					object currentValue = base.GetCurrentFieldValue((int)CategoryGroupFieldIndex.Caption);
					object newValue = value;
					if(currentValue == null && newValue == null)
					{
						return;
					}
					// String equality here compares content ordinally, so a change of case counts
					// as a change.
					if(currentValue != null && newValue != null && (System.String)newValue == (System.String)currentValue)
					{
						return;
					}
				}
				if(base.SetNewFieldValue((int)CategoryGroupFieldIndex.Caption, value))
				{
					OnCaptionChanged();
                    DbUtils.OnChange();
				}
			}
		}

		/// <summary>Retrieves all related entities of type 'CategoryTypeEntity' using a relation of type '1:n'.</summary>
		/// <remarks>This property is added for databinding convenience, however it is recommeded to use the method 'GetMultiCategoryType()', because 
		/// this property is rather expensive and a method tells the user to cache the result when it has to be used more than once in the same scope.</remarks>
		public virtual CategoryTypeCollection CategoryType
		{
			// Each read may run a query. The same collection instance is returned every time, so
			// callers share one list.
			get	{ return GetMultiCategoryType(false); }
		}

		/// <summary>Gets / sets the lazy loading flag for CategoryType. When set to true, CategoryType is always refetched from the 
		/// persistent storage. When set to false, the data is only fetched the first time CategoryType is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchCategoryType
		{
			// With this set, every read of CategoryType queries again. Since that read passes
			// forceFetch false, existing items are kept rather than cleared.
			get	{ return _alwaysFetchCategoryType; }
			set	{ _alwaysFetchCategoryType = value; }
		}
	}
}
