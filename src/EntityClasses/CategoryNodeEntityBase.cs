using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Base class for the CategoryNodeEntity class.
	/// </summary>
    [Serializable]
	public abstract class CategoryNodeEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable
	{
		#region Class Member Declarations
        private LORBEFEN.CollectionClasses.CategoryNodeCollection _childs;
        private bool	_alwaysFetchChilds, _alreadyFetchedChilds;
        private LORBEFEN.CollectionClasses.CategoryCollection _category_;
        private bool	_alwaysFetchCategory_, _alreadyFetchedCategory_;
        private CategoryEntity _category;
        private bool	_alwaysFetchCategory, _alreadyFetchedCategory;
        private CategoryNodeEntity _parent;
        private bool	_alwaysFetchParent, _alreadyFetchedParent;

    /// <summary>The hashtable containing the custom properties for this entity</summary>
    private static System.Collections.Hashtable _customProperties;
    /// <summary>The hashtable containing the custom properties per field for this entity</summary>
    private static System.Collections.Hashtable _fieldsCustomProperties;
		#endregion

    #region Events

    /// <summary>Event which is raised when RowID changes.</summary>
    public event System.EventHandler RowIDChanged;
    /// <summary>Event which is raised when CategoryID changes.</summary>
    public event System.EventHandler CategoryIDChanged;
    /// <summary>Event which is raised when ParentID changes.</summary>
    public event System.EventHandler ParentIDChanged;
    /// <summary>Event which is raised when Caption changes.</summary>
    public event System.EventHandler CaptionChanged;
    /// <summary>Event which is raised when IconIndex changes.</summary>
    public event System.EventHandler IconIndexChanged;
		#endregion
	
		#region Statics
		/// <summary> Static CTor for setting up custom property hashtables.</summary>
		static CategoryNodeEntityBase()
		{
			// Runs once per AppDomain, before the first use of this type.
			SetupCustomPropertyHashtables();
		}

		/// <summary> Sets up the custom property hashtables.</summary>
        private static void SetupCustomPropertyHashtables()
        {
		    // One empty table is created per field, so a lookup by field name never returns null
		    // for the five names listed here.
		    _customProperties = new System.Collections.Hashtable();
            _fieldsCustomProperties = new System.Collections.Hashtable();

            System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("CategoryID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("ParentID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Caption", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("IconIndex", fieldHashtable);
		}
		#endregion

		#region Class Constructors
        /// <summary>
        /// Default constructor.<br/><br/>
        /// This constructor will create an instance of the entity class and setup a new entity factory.
        /// </summary>
		public CategoryNodeEntityBase()
		{
            InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CategoryNodeEntityFactory());
		}
		
        /// <summary>
        /// CTor
        /// </summary>
        /// <param name="rowID">PK value for CategoryNode which data should be fetched into this CategoryNode object</param>
		public CategoryNodeEntityBase(System.Int32 rowID)
        {
            InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.CategoryNodeValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CategoryNodeEntityFactory());
		}

        /// <summary> CTOR</summary>
        /// <param name="rowID">PK value for CategoryNode which data should be fetched into this CategoryNode object</param>
        /// <param name="validator">The custom validator object for this CategoryNodeEntity</param>
        public CategoryNodeEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.CategoryNodeValidator validator)
        {
            InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CategoryNodeEntityFactory());
		}
		/// <summary> CTOR</summary>
		/// <param name="rowID">PK value for CategoryNode which data should be fetched into this CategoryNode object</param>
        /// <param name="validator">The custom validator object for this CategoryNodeEntity</param>
        /// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance which is used inside the set of objects to create new PropertyDescriptors.</param>
        /// <param name="entityFactoryToUse">The IEntityFactory instance which is used to create this entity and related entities and collections.</param>
        public CategoryNodeEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.CategoryNodeValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

        /// <summary>
        /// CTor
        /// </summary>
        /// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance which is used inside the set of objects to create new PropertyDescriptors.</param>
        /// <param name="entityFactoryToUse">The IEntityFactory instance which is used to create this entity and related entities and collections.</param>
        public CategoryNodeEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
        }

        /// <summary>Protected constructor for deserialization.</summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Serialization context.</param>
        protected CategoryNodeEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
            _childs = (LORBEFEN.CollectionClasses.CategoryNodeCollection)info.GetValue("_childs", typeof(LORBEFEN.CollectionClasses.CategoryNodeCollection));
		    _alwaysFetchChilds = info.GetBoolean("_alwaysFetchChilds");
			_alreadyFetchedChilds = info.GetBoolean("_alreadyFetchedChilds");
            _category_ = (LORBEFEN.CollectionClasses.CategoryCollection)info.GetValue("_category_", typeof(LORBEFEN.CollectionClasses.CategoryCollection));
		    _alwaysFetchCategory_ = info.GetBoolean("_alwaysFetchCategory_");
			_alreadyFetchedCategory_ = info.GetBoolean("_alreadyFetchedCategory_");
		    _category = (CategoryEntity)info.GetValue("_category", typeof(CategoryEntity));
            // The AfterSave handlers are hooked up again here, so a restored related entity still
            // pushes its key into this entity after it is saved.
            if(_category!=null)
            {
                _category.AfterSave += new System.EventHandler(OnEntityAfterSave);
            }
		    _alwaysFetchCategory = info.GetBoolean("_alwaysFetchCategory");
			_alreadyFetchedCategory = info.GetBoolean("_alreadyFetchedCategory");
		    _parent = (CategoryNodeEntity)info.GetValue("_parent", typeof(CategoryNodeEntity));
            if(_parent!=null)
            {
                _parent.AfterSave += new System.EventHandler(OnEntityAfterSave);
            }
		    _alwaysFetchParent = info.GetBoolean("_alwaysFetchParent");
			_alreadyFetchedParent = info.GetBoolean("_alreadyFetchedParent");
        }
		#endregion

		/// <summary>Reads data from the Xml and into this entity. </summary>
		/// <param name="node">The Xml Node to read the data from.</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedChilds = (_childs.Count > 0);
			_alreadyFetchedCategory_ = (_category_.Count > 0);
			_alreadyFetchedCategory = (_category != null);
			_alreadyFetchedParent = (_parent != null);
		}

        /// <summary>
        /// Saves the current in-memory state of the entity into the persistent storage.<br/><br/>
        /// If 'recurse' is true and the entity doesn't participate in a transaction yet, the save is done inside a new transaction
        /// which is committed on success and rolled back when an exception is thrown.
        /// </summary>
        /// <param name="updateRestriction">Restriction to apply when the entity is updated.</param>
        /// <param name="recurse">If true, this entity will save all dirty and loaded related entities.</param>
        /// <returns>true if the save succeeded, false otherwise.</returns>
        public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
        {
			bool newTransactionNeeded = false;
			LORBEFEN.HelperClasses.Transaction toUse = null;
			if(recurse && !this.ParticipatesInTransaction)
			{
				newTransactionNeeded = true;
				toUse = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				// This entity is enlisted before saving, so the whole recursive save runs in this
				// one transaction.
				toUse.Add(this);
			}
 			try
            {
			    bool toReturn = base.Save(updateRestriction, recurse);
			    if(newTransactionNeeded)
			    {
				    if(toReturn)
				    {
				    	toUse.Commit();
				    }
				    else
				    {
				    	toUse.Rollback();
				    }
			    }
				return toReturn;
            }
            catch
            {
				// On any exception the own transaction is rolled back and the exception is
				// rethrown unchanged. A caller's transaction is left untouched.
				if(newTransactionNeeded)
				{
					// roll back.
					toUse.Rollback();
				}
				throw;
			}
			finally
			{
				// The own transaction is disposed on every path, including after commit or
				// rollback.
				if(newTransactionNeeded)
				{
					toUse.Dispose();
				}
			}
        }

        /// <summary>
        /// Writes the state of this entity to the passed in serializationinfo object
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_childs", _childs);
            info.AddValue("_alwaysFetchChilds", _alwaysFetchChilds);
            info.AddValue("_alreadyFetchedChilds", _alreadyFetchedChilds);
            info.AddValue("_category_", _category_);
            info.AddValue("_alwaysFetchCategory_", _alwaysFetchCategory_);
            info.AddValue("_alreadyFetchedCategory_", _alreadyFetchedCategory_);
            info.AddValue("_category", _category);
            info.AddValue("_alwaysFetchCategory", _alwaysFetchCategory);
            info.AddValue("_alreadyFetchedCategory", _alreadyFetchedCategory);
            info.AddValue("_parent", _parent);
            info.AddValue("_alwaysFetchParent", _alwaysFetchParent);
            info.AddValue("_alreadyFetchedParent", _alreadyFetchedParent);
            
            base.GetObjectData(info, context);
        }

		/// <summary>
		/// Sets the related entity property to the passed in entity, for the passed in fieldname. Based on the fieldname the
		/// foreign key fields related to this relation are updated. 
		/// </summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of field mapped onto the related entity's property to set.</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Category":
					SetupSyncCategory(relatedEntity);
					break;
				case "Parent":
					SetupSyncParent(relatedEntity);
					break;
				case "Childs":
					_childs.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Unsets the related entity property for the passed in fieldname, or removes the passed in entity from the related collection.
		/// </summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of field mapped onto the related entity's property to unset.</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Category":
					DesetupSyncCategory(false);
					break;
				case "Parent":
					DesetupSyncParent(false);
					break;
				case "Childs":
					_childs.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Gets all related entities which depend on this entity and should be saved after this entity.
		/// </summary>
		/// <returns>ArrayList with references to IEntityCollections which are related entities of this entity which are depending on this entity and should be
		/// saved after this entity but before related entities which are not depending on this entity.</returns>
        public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();

			return toReturn;
		}
		
		/// <summary>
		/// Gets all related entities this entity depends on, which should be saved before this entity.
		/// </summary>
		/// <returns>ArrayList with references to related entities of this entity which this entity depends on and should be
		/// saved before this entity is saved. </returns>
        public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();

			if(_category!=null)
			{
				toReturn.Add(_category);
			}
			if(_parent!=null)
			{
				toReturn.Add(_parent);
			}

			return toReturn;
		}

		/// <summary>Gets all the member entity collections, so collections which have an m:1 relation with this entity.</summary>
		/// <returns>ArrayList with references to member IEntityCollections</returns>
        public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			toReturn.Add(_childs);

			return toReturn;
		}

		/// <summary>Returns an Xml representation of the current entity including its members and foreign key values.</summary>
		/// <returns>xml representation of current entity including its members and foreign keys as a XmlNode instance.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
        public override System.Xml.XmlNode ToXml()
		{
			return this.ToXml("CategoryNodeEntity");
		}
		
		/// <summary>Returns a hash code for this instance.</summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"></see>.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
        /// <summary> Retrieves the entity using its PK value</summary>
        /// <param name="rowID">PK value for CategoryNode which data should be fetched into this CategoryNode object</param>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary> This method will refetch the entity using its current PK value.</summary>
		public override bool Refetch()
		{
            return Fetch(this.RowID);
		}

		/// <summary>
		/// Disconnects this entity from its related Category and Parent entities. If child nodes exist, nothing is disconnected.
		/// </summary>
		/// <returns>true if the entity was disconnected, false if it still has child nodes</returns>
        public bool UnsetRelatedEntities()
		{
			if(!this.IsNew)
			{
				GetMultiChilds(false);
			}
			if(_childs.Count > 0)
			{
				return false;
			}
			// Both related entities are signalled, so each one drops this node from its own side
			// as well.
			DesetupSyncCategory(true);
			DesetupSyncParent(true);
			return true;
		}
		
		/// <summary>
		/// Deletes this entity from the persistent storage.
		/// </summary>
		/// <param name="deleteRestriction">Restriction to apply when the entity is deleted.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			if(!this.UnsetRelatedEntities())
			{
				return false;
			}
			// The Category and Parent links have already been dropped at this point, even if the
			// database delete then returns false.
			bool toReturn = LORBEFEN.FactoryClasses.DAOFactory.CreateCategoryNodeDAO().DeleteCategoryNode(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				// re-set fields to default so entity can be reused.
	           base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary>
		/// Tests if for the field specified by the index the field value is null or not.
		/// </summary>
		/// <param name="fieldIndex">the index of the field to check on null</param>
		/// <returns>True if the field's value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(CategoryNodeFieldIndex fieldIndex)
		{
			return this.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Retrieves in memory the related entities of type 'CategoryNodeEntity' which are related to this entity via a relation of type '1:n'.
		/// If a fetch has been done, the fetch is not performed, unless forceFetch or AlwaysFetchChilds is set.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory set of related entities and will refetch this set</param>
		/// <returns>Collection with the related entities of type 'CategoryNodeEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.CategoryNodeCollection GetMultiChilds(bool forceFetch)
		{
			// No fetch happens while the entity is being serialized or deserialized, so those
			// steps never reach the database.
			if(( !_alreadyFetchedChilds || forceFetch || _alwaysFetchChilds) && !base.IsSerializing && !base.IsDeserializing)
			{
				// When this entity is in a transaction, the collection joins the same transaction,
				// so the fetch reads under the same isolation.
				if(base.ParticipatesInTransaction && !_childs.ParticipatesInTransaction)
				{
					base.Transaction.Add(_childs);
				}
				_childs.SuppressClearInGetMulti=!forceFetch;
                // Loads the nodes whose ParentID equals this entity's key, which makes them its
                // children.
                _childs.GetMultiManyToOne(null, this);
				// The flag is reset after each fetch, so a later caller starts from the default
				// clearing behaviour.
				_childs.SuppressClearInGetMulti=false;
				_alreadyFetchedChilds = true;
			}
			return _childs;
		}

		/// <summary> Retrieves in memory the related entities of type 'CategoryNodeEntity' which are related to this entity via a relation of type '1:n', 
		/// using a filter. 
		/// If a fetch has been done, the fetch is not performed, unless forceFetch or AlwaysFetchChilds is set.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory set of related entities and will refetch this set</param>
		/// <param name="filter">Extra filter to limit the set of objects to retrieve.</param>
		/// <returns>Collection with the related entities of type 'CategoryNodeEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.CategoryNodeCollection GetMultiChilds(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			if(( !_alreadyFetchedChilds || forceFetch || _alwaysFetchChilds) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_childs.ParticipatesInTransaction)
				{
					base.Transaction.Add(_childs);
				}
				_childs.SuppressClearInGetMulti=!forceFetch;
                _childs.GetMultiManyToOne(null, this, filter);
				_childs.SuppressClearInGetMulti=false;
				_alreadyFetchedChilds = true;
			}
			return _childs;
		}
        /// <summary> Retrieves in memory the related entities of type 'CategoryNodeEntity' which are related to this entity via a relation of type '1:n'.
        /// If a fetch has been done, the fetch is not performed, unless forceFetch or AlwaysFetchChilds is set.</summary>
        /// <param name="forceFetch">if true it will discard any changes currently in the in-memory set of related entities and will refetch this set</param>
        /// <param name="entityFactoryToUse">Factory instance to use to create the entities in the collections instead of the default factory</param>
        /// <returns>Collection with the related entities of type 'CategoryNodeEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.CategoryNodeCollection GetMultiChilds(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			if(( !_alreadyFetchedChilds || forceFetch || _alwaysFetchChilds) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_childs.ParticipatesInTransaction)
				{
					base.Transaction.Add(_childs);
				}
				_childs.SuppressClearInGetMulti=!forceFetch;
                _childs.EntityFactoryToUse = entityFactoryToUse;
                _childs.GetMultiManyToOne(null, this);
                _childs.SuppressClearInGetMulti=false;
				_alreadyFetchedChilds = true;
			}
			return _childs;
		}
		
		/// <summary> Retrieves in memory the related entities of type 'CategoryNodeEntity' which are related to this entity via a relation of type '1:n', 
		/// using a filter. 
		/// If a fetch has been done, the fetch is not performed, unless forceFetch or AlwaysFetchChilds is set.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory set of related entities and will refetch this set</param>
         /// <param name="entityFactoryToUse">Factory instance to use to create the entities in the collections instead of the default factory</param>
		/// <param name="filter">Extra filter to limit the set of objects to retrieve.</param>
		/// <returns>Collection with the related entities of type 'CategoryNodeEntity'</returns>
		public virtual LORBEFEN.CollectionClasses.CategoryNodeCollection GetMultiChilds(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			if(( !_alreadyFetchedChilds || forceFetch || _alwaysFetchChilds) && !base.IsSerializing && !base.IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_childs.ParticipatesInTransaction)
				{
					base.Transaction.Add(_childs);
				}
				_childs.SuppressClearInGetMulti=!forceFetch;
                _childs.EntityFactoryToUse = entityFactoryToUse;
                _childs.GetMultiManyToOne(null, this, filter);
				_childs.SuppressClearInGetMulti=false;
				_alreadyFetchedChilds = true;
			}
			return _childs;
		}
		
		/// <summary>Sets the collection parameters for the collection for 'Childs'. These settings will be taken into account
		/// when the property Childs is requested or GetMultiChilds is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clause to sort the resulting set by.</param>
		public virtual void SetCollectionParametersChilds(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// set the parameters on the collection object.
			_childs.SortClauses = sortClauses;
			_childs.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves in memory the related entities of type 'Category' which are related to this entity via a relation of type 'm:n'.
		/// If a fetch has been done, the fetch is not performed, unless forceFetch or AlwaysFetchCategory_ is set.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory set of related entities and will refetch this set</param>
		/// <returns>Collection with the related entities of type 'Category'</returns>
		public virtual LORBEFEN.CollectionClasses.CategoryCollection GetMultiCategory_(bool forceFetch)
		{
			if(( !_alreadyFetchedCategory_ || forceFetch || _alwaysFetchCategory_) && !base.IsSerializing && !base.IsDeserializing)
			{
				_category_.SuppressClearInGetMulti=!forceFetch;
				// Loads the categories reached through the m:n relation, starting from this node.
				_category_.GetMultiManyToManyUsingCategoryNode_(this);
				_category_.SuppressClearInGetMulti=false;
				_alreadyFetchedCategory_ = true;
			}
			return _category_;
		}
		
		/// <summary> Retrieves in memory the related entities of type 'Category' which are related to this entity via a relation of type 'm:n'. 
		/// If a fetch has been done, the fetch is not performed, unless forceFetch or AlwaysFetchCategory_ is set.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory set of related entities and will refetch this set</param>
		/// <returns>Collection with the related entities of type 'Category'</returns>
        /// <param name="entityFactoryToUse">Factory instance to use to create the entities in the collections instead of the default factory</param>
		public virtual LORBEFEN.CollectionClasses.CategoryCollection GetMultiCategory_(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			if(( !_alreadyFetchedCategory_ || forceFetch || _alwaysFetchCategory_) && !base.IsSerializing && !base.IsDeserializing)
			{
				_category_.SuppressClearInGetMulti=!forceFetch;
                _category_.EntityFactoryToUse = entityFactoryToUse;
                _category_.GetMultiManyToManyUsingCategoryNode_(this);
                _category_.SuppressClearInGetMulti=false;
				_alreadyFetchedCategory_ = true;
			}
			return _category_;
		}

		/// <summary>Sets the collection parameters for the collection for 'Category_'. These settings will be taken into account
		/// when the property Category_ is requested or GetMultiCategory_ is called. </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clause to sort the resulting set by.</param>
		public virtual void SetCollectionParametersCategory_(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// set the parameters on the collection object.
			_category_.SortClauses = sortClauses;
			_category_.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}
		
        /// <summary> Retrieves in memory the related entity of type 'CategoryEntity', using the already loaded related entity
        /// if a fetch has been done.</summary>
        /// <returns>CategoryEntity which is related to this entity.</returns>
        public virtual CategoryEntity GetSingleCategory()
        {
            return GetSingleCategory(false);
        }

		/// <summary> Retrieves in memory the related entity of type 'CategoryEntity'. 
		/// If a fetch has been done, the fetch is not performed, unless forceFetch or AlwaysFetchCategory is set.
		/// Returns null when no CategoryID is set.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory set of related entity and will refetch this entity</param>
		/// <returns>CategoryEntity which is related to this entity.</returns>
		public virtual CategoryEntity GetSingleCategory(bool forceFetch)
		{
            if( ( !_alreadyFetchedCategory || forceFetch || _alwaysFetchCategory) && !base.IsSerializing && !base.IsDeserializing)
            {
				int current = 0;
				try{
					current = this.CategoryID;
				}catch{}
				if(current == 0)
				{
					return null;
				}
                CategoryEntity newEntity = new CategoryEntity();

                newEntity.FetchUsingPK((this.CategoryID));

                // use the CategoryInstances to search this instance. If it's found, the caching is controlled by CategoryInstances.
                int instanceIndex = LORBEFEN.DaoClasses.CategoryDAO.CategoryInstances.IndexOf(newEntity);
                if(instanceIndex != -1)
                {
                    this.Category = LORBEFEN.DaoClasses.CategoryDAO.CategoryInstances[instanceIndex];
                }
                else
                {
                    if(base.ParticipatesInTransaction)
                    {
                        base.Transaction.Add(newEntity);
                    }
				    this.Category = newEntity;		
				    LORBEFEN.DaoClasses.CategoryDAO.CategoryInstances.Add(newEntity);
                }
                _alreadyFetchedCategory = true;
			}
			return _category;
		}
		
        /// <summary> Retrieves in memory the parent entity of type 'CategoryNodeEntity', using the already loaded related entity
        /// if a fetch has been done.</summary>
        /// <returns>CategoryNodeEntity which is related to this entity.</returns>
        public virtual CategoryNodeEntity GetSingleParent()
        {
            return GetSingleParent(false);
        }

		/// <summary> Retrieves in memory the parent entity of type 'CategoryNodeEntity'. 
		/// If a fetch has been done, the fetch is not performed, unless forceFetch or AlwaysFetchParent is set.
		/// Returns null when no ParentID is set.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory set of related entity and will refetch this entity</param>
		/// <returns>CategoryNodeEntity which is related to this entity.</returns>
		public virtual CategoryNodeEntity GetSingleParent(bool forceFetch)
		{
            if( ( !_alreadyFetchedParent || forceFetch || _alwaysFetchParent) && !base.IsSerializing && !base.IsDeserializing)
            {
				// A real parent key of 0 cannot be told apart from NULL here and is always treated
				// as "no parent".
				int current = 0;
				try{
					current = this.ParentID;
				}catch{}
				if(current == 0)
				{
					return null;
				}
                CategoryNodeEntity newEntity = new CategoryNodeEntity();

                newEntity.FetchUsingPK((this.ParentID));

                // use the CategoryNodeInstances to search this instance. If it's found, the caching is controlled by CategoryNodeInstances.
                int instanceIndex = LORBEFEN.DaoClasses.CategoryNodeDAO.CategoryNodeInstances.IndexOf(newEntity);
                if(instanceIndex != -1)
                {
                    this.Parent = LORBEFEN.DaoClasses.CategoryNodeDAO.CategoryNodeInstances[instanceIndex];
                }
                else
                {
                    // Only an instance that was not found in the shared list is enlisted, because
                    // that is the one this entity will hold on to.
                    if(base.ParticipatesInTransaction)
                    {
                        base.Transaction.Add(newEntity);
                    }
				    this.Parent = newEntity;		
				    // It is added to the shared list after Parent is set, so later lookups for the
				    // same key return this instance.
				    LORBEFEN.DaoClasses.CategoryNodeDAO.CategoryNodeInstances.Add(newEntity);
                }
                _alreadyFetchedParent = true;
			}
			return _parent;
		}

        /// <summary>
        /// Raises the RowIDChanged event
        /// </summary>
        protected virtual void OnRowIDChanged()
        {
            if(RowIDChanged != null)
            {
                RowIDChanged(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Raises the CategoryIDChanged event
        /// </summary>
        protected virtual void OnCategoryIDChanged()
        {
            if(CategoryIDChanged != null)
            {
                CategoryIDChanged(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Raises the ParentIDChanged event
        /// </summary>
        protected virtual void OnParentIDChanged()
        {
            if(ParentIDChanged != null)
            {
                ParentIDChanged(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Raises the CaptionChanged event
        /// </summary>
        protected virtual void OnCaptionChanged()
        {
            if(CaptionChanged != null)
            {
                CaptionChanged(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Raises the IconIndexChanged event
        /// </summary>
        protected virtual void OnIconIndexChanged()
        {
            if(IconIndexChanged != null)
            {
                IconIndexChanged(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Syncs the FK fields of this entity with a related entity after that entity has been saved.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
        {
            IEntity entityToSync = (IEntity)sender;
            System.Collections.ArrayList fieldsToSync = new System.Collections.ArrayList(base.GetEntitySyncInformation(entityToSync).Values);
            for(int i = 0; i < fieldsToSync.Count; i++)
            {
                SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS syncInfo = (SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS)fieldsToSync[i];
                base.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
            }
        }

        /// <summary>
        /// Executes the insert query for this object. 
        /// </summary>
        /// <returns>True if succeeded, false otherwise.</returns>
        protected override bool InsertEntity()
		{
            return LORBEFEN.FactoryClasses.DAOFactory.CreateCategoryNodeDAO().AddCategoryNode(this.Fields, this.Transaction);
        }

        /// <summary>
        /// Executes the update query for this object.
        /// </summary>
        /// <returns>True if succeeded, false otherwise.</returns>
        protected override bool UpdateEntity()
		{
            return LORBEFEN.FactoryClasses.DAOFactory.CreateCategoryNodeDAO().UpdateCategoryNode(this.Fields, this.Transaction);
        }

        /// <summary>
        /// Executes the update query for this object, 
        /// using the specified filter.
        /// </summary>
        /// <returns>True if succeeded, false otherwise.</returns>
        protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
            return LORBEFEN.FactoryClasses.DAOFactory.CreateCategoryNodeDAO().UpdateCategoryNode(this.Fields, this.Transaction, updateRestriction);
        }

		/// <summary>Initializes the class members</summary>
        private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
        {
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// Fields enumeration
            base.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);

			// new
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
            // validator
            base.Validator = new LORBEFEN.ValidatorClasses.CategoryNodeValidator();
		}

		/// <summary>Initializes the class and fetches the entity data using the passed in PK value.</summary>
		/// <param name="rowID">PK value for CategoryNode which data should be fetched into this CategoryNode object</param>
	    /// <param name="validator">The custom validator object for this CategoryNodeEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The factory used within the set of objects to generate IPropertyDescriptor instances.</param>
		/// <param name="entityFactoryToUse">The factory used to produce related entities.</param>
        private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.CategoryNodeValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
        {
 			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			// Fields enumeration
            base.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);
			// An entity whose key was not found stays new, so a save inserts it instead of
			// updating it.
			bool fetchResult = Fetch(rowID);
			base.IsNew = !fetchResult;
		    // validator
		    base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
        }

		/// <summary>Initializes the member collections and helper objects.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The factory used within the set of objects to generate IPropertyDescriptor instances.</param>
		/// <param name="entityFactoryToUse">The factory used to produce related entities.</param>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// collections and external entity relations
			this._childs = new LORBEFEN.CollectionClasses.CategoryNodeCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.CategoryNodeEntityFactory());
			// The children collection is bound to this entity under "Parent", so nodes added to it
			// are treated as having this node as their parent.
			this._childs.SetContainingEntityInfo(this, "Parent");
			_alwaysFetchChilds = false;
			_alreadyFetchedChilds = false;
			this._category_ = new LORBEFEN.CollectionClasses.CategoryCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.CategoryEntityFactory());
			_alwaysFetchCategory_ = false;
			_alreadyFetchedCategory_ = false;
			_category = null;
			_alwaysFetchCategory = false;
			_alreadyFetchedCategory = false;
			_parent = null;
			_alwaysFetchParent = false;
			_alreadyFetchedParent = false;
		}
		
        /// <summary>
        /// Will desetup the sync logic related to the related entity object within field Category. It will remove
        /// itself from the set of objects to update.
        /// </summary>
        /// <param name="signalRelatedEntity">if true, the related entity itself should be signalled to remove this object from its sync collection. If the
        /// call comes from the related entity itself to remove this object from it self, this value should be set to false</param>
        private void DesetupSyncCategory(bool signalRelatedEntity)
        {
            if(this._category != null)
            {
                // The AfterSave handler is removed before _category is cleared. Otherwise a later
                // save of the old category would still copy its key into this entity's CategoryID.
                _category.AfterSave -= new System.EventHandler(OnEntityAfterSave);
                if(signalRelatedEntity)
                {
                    _category.UnsetRelatedEntity(this, "CategoryNodes");
                }
                base.UnsetEntitySyncInformation("Category", this._category, Relations.CategoryEntityUsingCategoryID);
                this._category = null;
            }
        }
        /// <summary>
        /// Will setup the sync logic related to the related entity object within field Category. If the related entity is not new,
        /// its PK field value is copied into our local FK field. Will add itself as to be synced object to the related entity, for
        /// back-syncing after a save. Will also set the reference to the related entity in our internal member _category.</summary>
        private void SetupSyncCategory(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
        {
            DesetupSyncCategory(true);
 
			if(relatedEntity==null)
			{
				_category=null;
			}
			else
			{
                _category = (CategoryEntity)relatedEntity;
                _category.AfterSave += new System.EventHandler(OnEntityAfterSave);
			    base.SetEntitySyncInformation("Category", _category, Relations.CategoryEntityUsingCategoryID);
                // The key is copied only from a category that is not new. For a new one the key
                // does not exist yet, and it is copied later by OnEntityAfterSave.
                if(!_category.IsNew)
                {
                    base.SyncFKFields(Relations.CategoryEntityUsingCategoryID, _category);
			    }
			}
			// Setting a related entity counts as fetched, so GetSingleCategory will not overwrite
			// it with a database copy. Setting null makes the next read fetch again.
			_alreadyFetchedCategory = (relatedEntity != null);
        }
        /// <summary>
        /// Will desetup the sync logic related to the related entity object within field Parent. It will remove
        /// itself from the set of objects to update.
        /// </summary>
        /// <param name="signalRelatedEntity">if true, the related entity itself should be signalled to remove this object from its sync collection. If the
        /// call comes from the related entity itself to remove this object from it self, this value should be set to false</param>
        private void DesetupSyncParent(bool signalRelatedEntity)
        {
            if(this._parent != null)
            {
                _parent.AfterSave -= new System.EventHandler(OnEntityAfterSave);
                if(signalRelatedEntity)
                {
                    _parent.UnsetRelatedEntity(this, "Childs");
                }
                base.UnsetEntitySyncInformation("Parent", this._parent, Relations.CategoryNodeEntityUsingParentID);
                this._parent = null;
            }
        }
        /// <summary>
        /// Will setup the sync logic related to the related entity object within field Parent. If the related entity is not new,
        /// its PK field value is copied into our local FK field. Will add itself as to be synced object to the related entity, for
        /// back-syncing after a save. Will also set the reference to the related entity in our internal member _parent.</summary>
        private void SetupSyncParent(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
        {
            DesetupSyncParent(true);
 
			if(relatedEntity==null)
			{
				_parent=null;
			}
			else
			{
                _parent = (CategoryNodeEntity)relatedEntity;
                _parent.AfterSave += new System.EventHandler(OnEntityAfterSave);
			    base.SetEntitySyncInformation("Parent", _parent, Relations.CategoryNodeEntityUsingParentID);
                // A new parent has no key yet. ParentID is filled in by OnEntityAfterSave once the
                // parent is saved.
                if(!_parent.IsNew)
                {
                    base.SyncFKFields(Relations.CategoryNodeEntityUsingParentID, _parent);
			    }
			}
			// Same fetched-flag rule as for Category.
			_alreadyFetchedParent = (relatedEntity != null);
        }

		/// <summary> Fetches the entity data using the passed in PK value</summary>
		private bool Fetch(System.Int32 rowID)
		{
			LORBEFEN.FactoryClasses.DAOFactory.CreateCategoryNodeDAO().FetchCategoryNode(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary>Creates a new instance of the RelationCollection object for the relations of this entity</summary>
		public static LORBEFEN.RelationClasses.CategoryNodeRelations Relations
		{
			// Each access creates a new relations object; callers should not expect the same
			// instance twice.
			get	{ return new LORBEFEN.RelationClasses.CategoryNodeRelations();}
		}

		/// <summary> The hashtable containing custom properties for this Entity type. The hashtable contains per fieldname, a hashtable with custom properties for that field.</summary>
        public static System.Collections.Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> CustomPropertiesOfType returns a hashtable which will contain the custom attributes of the CLI element this classfile represents. If there are none, an empty hashtable is returned. </summary>
        [Browsable(false)]
        public virtual System.Collections.Hashtable CustomPropertiesOfType
        {
			get { return CategoryNodeEntity.CustomProperties; }
        }

		/// <summary> The hashtable containing per field, custom properties. Per field a hashtable is available containing per custom property for that field a value. </summary>
        public static System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> FieldsCustomPropertiesOfType returns a hashtable with per field a hashtable containing the custom attributes of the CLI element this classfile represents for that particular field. If there are none, an empty hashtable is returned per field. </summary>
        [Browsable(false)]
        public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
        {
			get { return CategoryNodeEntity.FieldsCustomProperties; }
        }
		
		/// <summary> Returns the value of the RowID property of this entity. This property can also be set through the property RowID. </summary>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">Thrown when the field value is null.</exception>
        public virtual System.Int32 RowID
        {
			get
			{
				object value = GetCurrentFieldValue((int)CategoryNodeFieldIndex.RowID);
				// A NULL column makes the getter throw instead of returning 0. The lookups in
				// GetSingleCategory and GetSingleParent depend on catching this.
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (int)value;
			}
			set
			{
				// For a saved entity, writing the value it already holds is ignored, so no change
				// event or OnChange fires. For a new entity every write goes through.
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)CategoryNodeFieldIndex.RowID);
					object desiredValue = value;
					if(originalValue == null && desiredValue == null)
					{
						return ;
					}
					else if(originalValue != null && desiredValue != null && (int)desiredValue == (int)originalValue)
					{
						return ;
					}
				}
				// The event and DbUtils.OnChange are raised only when SetNewFieldValue reports an
				// actual change.
				if(SetNewFieldValue((int)CategoryNodeFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
        }

		/// <summary> Returns the value of the CategoryID property of this entity. This property can also be set through the property CategoryID. </summary>
			/// <value>The CategoryID property of the Entity, as a System.Int32</value>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">Thrown when the field value is null.</exception>
        public virtual System.Int32 CategoryID
        {
			get
			{
				object value = GetCurrentFieldValue((int)CategoryNodeFieldIndex.CategoryID);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for CategoryID because it is set to NULL.");
				}
				return (int)value;
			}
			set
			{
				// Same no-change rule as RowID.
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)CategoryNodeFieldIndex.CategoryID);
					object desiredValue = value;
					if(originalValue == null && desiredValue == null)
					{
						return ;
					}
					else if(originalValue != null && desiredValue != null && (int)desiredValue == (int)originalValue)
					{
						return ;
					}
				}
				if(SetNewFieldValue((int)CategoryNodeFieldIndex.CategoryID, value))
				{
					OnCategoryIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
        }

		/// <summary> Returns the value of the ParentID property of this entity. This property can also be set through the property ParentID. </summary>
			/// <value>The ParentID property of the Entity, as a System.Int32</value>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">Thrown when the field value is null.</exception>
        public virtual System.Int32 ParentID
        {
			get
			{
				object value = GetCurrentFieldValue((int)CategoryNodeFieldIndex.ParentID);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ParentID because it is set to NULL.");
				}
				return (int)value;
			}
			set
			{
				// Same no-change rule as RowID. Writing ParentID directly does not update the
				// loaded Parent reference.
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)CategoryNodeFieldIndex.ParentID);
					object desiredValue = value;
					if(originalValue == null && desiredValue == null)
					{
						return ;
					}
					else if(originalValue != null && desiredValue != null && (int)desiredValue == (int)originalValue)
					{
						return ;
					}
				}
				if(SetNewFieldValue((int)CategoryNodeFieldIndex.ParentID, value))
				{
					OnParentIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
        }

		/// <summary> Returns the value of the Caption property of this entity. This property can also be set through the property Caption. </summary>
			/// <value>The Caption property of the Entity, as a System.String</value>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">Thrown when the field value is null.</exception>
        public virtual System.String Caption
        {
			get
			{
				object value = GetCurrentFieldValue((int)CategoryNodeFieldIndex.Caption);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Caption because it is set to NULL.");
				}
				return (string)value;
			}
			set
			{
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)CategoryNodeFieldIndex.Caption);
					object desiredValue = value;
					if(originalValue == null && desiredValue == null)
					{
						return ;
					}
					else if(originalValue != null && desiredValue != null && (string)desiredValue == (string)originalValue)
					{
						return ;
					}
				}
				if(SetNewFieldValue((int)CategoryNodeFieldIndex.Caption, value))
				{
					OnCaptionChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
        }

		/// <summary> Returns the value of the IconIndex property of this entity. This property can also be set through the property IconIndex. </summary>
			/// <value>The IconIndex property of the Entity, as a System.Int32</value>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException">Thrown when the field value is null.</exception>
        public virtual System.Int32 IconIndex
        {
			get
			{
				object value = GetCurrentFieldValue((int)CategoryNodeFieldIndex.IconIndex);
				if(value == null)
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for IconIndex because it is set to NULL.");
				}
				return (int)value;
			}
			set
			{
				// Same no-change rule as RowID.
				if(!this.IsNew)
				{
					object originalValue = GetCurrentFieldValue((int)CategoryNodeFieldIndex.IconIndex);
					object desiredValue = value;
					if(originalValue == null && desiredValue == null)
					{
						return ;
					}
					else if(originalValue != null && desiredValue != null && (int)desiredValue == (int)originalValue)
					{
						return ;
					}
				}
				if(SetNewFieldValue((int)CategoryNodeFieldIndex.IconIndex, value))
				{
					OnIconIndexChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
        }

		/// <summary> Retrieves all child nodes of type 'CategoryNodeEntity', using the already fetched collection if a fetch has been done.</summary>
		/// <returns>Collection with the related entities of type 'CategoryNodeEntity'</returns>
        public virtual LORBEFEN.CollectionClasses.CategoryNodeCollection Childs
        {
			get	{ return GetMultiChilds(false); }
        }

		/// <summary>Gets / sets if the Childs collection should always be refetched when Childs is called. </summary>
        [Browsable(false)]
		public bool AlwaysFetchChilds
		{
			get { return _alwaysFetchChilds; }
			set	{ _alwaysFetchChilds = value; }
		}

		/// <summary> Retrieves all related entities of type 'CategoryEntity' using a m:n relation, using the already fetched collection if a fetch has been done.</summary>
		/// <returns>Collection with the related entities of type 'CategoryEntity'</returns>
        public virtual LORBEFEN.CollectionClasses.CategoryCollection Category_
        {
			get	{ return GetMultiCategory_(false); }
        }

		/// <summary>Gets / sets if the Category_ collection should always be refetched when Category_ is called. </summary>
        [Browsable(false)]
		public bool AlwaysFetchCategory_
		{
			get { return _alwaysFetchCategory_; }
			set	{ _alwaysFetchCategory_ = value; }
		}
		
		/// <summary> Gets / sets the related entity of type 'CategoryEntity'. Outside deserialization, setting it is done through the related entity.</summary>
		/// <returns>CategoryEntity</returns>
        [Browsable(false)]
		public virtual CategoryEntity Category
		{
			get	{ return GetSingleCategory(false); }
            // Outside deserialization the link is not written here. The category is asked to add
            // or remove this node under its "CategoryNodes" relation, and this class's
            // SetRelatedEntity/UnsetRelatedEntity handle the call that comes back. During
            // deserialization the link is set up directly.
            set
            {
                if(base.IsDeserializing)
                {
                    SetupSyncCategory(value);
                }
                else
                {
                    // Assigning null while no category is held does nothing.
                    if(value == null)
                    {
                        if(_category != null)
                        {
                            _category.UnsetRelatedEntity(this, "CategoryNodes");
                        }
                    }
                    else
                    {
                        ((IEntity)value).SetRelatedEntity(this, "CategoryNodes");
                    }
                }
            }
		}
		
		/// <summary>Gets / sets if the Category should always be refetched when Category is called. </summary>
        [Browsable(false)]
		public bool AlwaysFetchCategory
		{
			get { return _alwaysFetchCategory; }
			set	{ _alwaysFetchCategory = value; }
		}
		
		/// <summary> Gets / sets the parent entity of type 'CategoryNodeEntity'. Outside deserialization, setting it is done through the parent entity.</summary>
		/// <returns>CategoryNodeEntity</returns>
        [Browsable(false)]
		public virtual CategoryNodeEntity Parent
		{
			get	{ return GetSingleParent(false); }
            // Same routing as Category, but it goes through the parent's "Childs" relation. During
            // deserialization the sync is set up directly.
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
                            _parent.UnsetRelatedEntity(this, "Childs");
                        }
                    }
                    else
                    {
                        ((IEntity)value).SetRelatedEntity(this, "Childs");
                    }
                }
            }
		}
		
		/// <summary>Gets / sets if the Parent should always be refetched when Parent is called. </summary>
        [Browsable(false)]
		public bool AlwaysFetchParent
		{
			get { return _alwaysFetchParent; }
			set	{ _alwaysFetchParent = value; }
		}
	}
}
