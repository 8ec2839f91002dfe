using System;
using System.ComponentModel;
using System.Collections;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;


namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Base class for the QuerySourceEntity which is an entity which represents the QuerySource table.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class QuerySourceEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;

		/// <summary> Event which is raised when RowID changes.</summary>
		public event System.EventHandler RowIDChanged;

		/// <summary> Event which is raised when Name changes.</summary>
		public event System.EventHandler NameChanged;

		/// <summary> Event which is raised when Query changes.</summary>
		public event System.EventHandler QueryChanged;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static QuerySourceEntityBase()
		{
			// This runs once per AppDomain, before the first instance or static member is used.
			// Every instance shares the hashtables built here.
			SetupCustomPropertyHashtables();
		}


		/// <summary> CTor</summary>
		public QuerySourceEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.QuerySourceEntityFactory());
		}
		
		/// <summary> CTor</summary>
		/// <param name="rowID"></param>
		public QuerySourceEntityBase(System.Int32 rowID)
		{
			// This constructor reads from the database through the DAO while the object is being
			// built.
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.QuerySourceValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.QuerySourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The custom validator object for this QuerySourceEntity</param>
		public QuerySourceEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.QuerySourceValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.QuerySourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID"></param>
		/// <param name="propertyDescriptorFactoryToUse">Factory to use for creating property descriptors</param>
		/// <param name="entityFactoryToUse">Factory to use which was used to construct this object</param>
		public QuerySourceEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.QuerySourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">Factory to use for creating property descriptors</param>
		/// <param name="entityFactoryToUse">Factory to use which was used to construct this object</param>
		public QuerySourceEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor for serialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected QuerySourceEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}


		/// <summary>Reads all child Entity instances belonging to this instance from the XmlNode specified and adds these child Entity instances to the collection fields of this object.</summary>
		/// <param name="node">the XmlNode to use to read the elements from.</param>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
		}


		/// <summary> Saves the current in-memory entity to the persistent storage (if necessary), and all related items through 1:1, 1:n and m:1 relations using the predicate expression specified. </summary>
		/// <remarks>Is recursive to update all entities related to the current Entity through a 1:1, 1:n or m:1 relation, which are new or
		/// whose FK fields aren't set yet. </remarks>
		/// <param name="updateRestriction">Predicate expression which expresses the limitation criteria for the Update query.</param>
		/// <param name="recurse">Recursive flag. If set to true, all the directly related child entities of this entity (if any) which are dirty are saved as well (with the same restriction expression).
		/// If set to false, only themselves is saved.</param>
		/// <returns>true if Save succeeded, false otherwise.</returns>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			// This flag is true only when this call created the transaction. An outer transaction
			// is committed or rolled back by whoever owns it, never here.
			bool successful = false;
			LORBEFEN.HelperClasses.Transaction trans = null;
			// A transaction is opened only for a recursive save outside any transaction, so that
			// this entity and its saved related entities commit or roll back together.
			if(recurse && !ParticipatesInTransaction)
			{
				trans = new LORBEFEN.HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				// The entity joins the transaction before base.Save runs, so every insert or
				// update in the recursion uses it.
				trans.Add(this);
				successful = true;
			}
			try
			{
				bool toReturn = base.Save(updateRestriction, recurse);
				if(successful)
				{
					// The commit runs only when base.Save returns true without throwing; a false
					// result is rolled back.
					if(toReturn)
					{
						trans.Commit();
					}
					else
					{
						trans.Rollback();
					}
				}
				return toReturn;
			}
			catch
			{
				if(successful)
				{
					// The rollback runs only for a transaction created by this call. The exception
					// is then rethrown unchanged.
					trans.Rollback();
				}
				throw;
			}
			finally
			{
				if(successful)
				{
					// Disposal is in finally, so the transaction created here is released after a
					// commit and after a rollback alike.
					trans.Dispose();
				}
			}
		}


		/// <summary>ISerializable member. Serializes the entity data.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);
		}
		

		/// <summary> Actually sets the related entity, or removes the current reference if <b>relatedEntity</b> is null</summary>
		/// <param name="relatedEntity">Related entity to set</param>
		/// <param name="fieldName">Name of the field the reference is mapped on</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
		}
		

		/// <summary> Removes the mapping for an related entity. The link will be made dirty so on save it will be removed from the database
		/// but it will leave the still related entity untouched (but no longer with a relation to it, which will be deleted if <b>relatedEntity </b>is
		/// a new entity.)
		/// Will also set the foreign key fields on this entity and optionally on the related entity to NULL.
		/// </summary>
		/// <param name="relatedEntity">Entity to remove the relation with</param>
		/// <param name="fieldName">Name of the field the reference is mapped on.</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
		}


		/// <summary>Returns an ArrayList with all the entities which have to be saved before this entity can be saved. These
		/// are entities which are referenced by this entity and without saving them first, this entity can't be saved because
		/// this entity is dependent on them through a foreign key. </summary>
		/// <returns>ArrayList with entities to save before this entity can be saved.</returns>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			// A new empty list is returned on every call, never null. This entity has no related
			// entities to save first.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// none
			return toReturn;
		}

		/// <summary>Returns an ArrayList with all the entities which have to be saved after this entity has been saved. These
		/// are entities which are referencing this entity and without saving this entity first, they can't be saved because
		/// these entities are dependent on this entity through a foreign key. </summary>
		/// <returns>ArrayList with entities to save after this entity has been saved.</returns>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			// This returns an empty list on every call, never null. No entity depends on this one.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// none
			return toReturn;
		}


		/// <summary>Returns an ArrayList with all the entities which are depending on this entity. These are all entities referencing
		/// this entity. An example is Order->[OrderDetails], when this instance is an Order instance. </summary>
		/// <returns>ArrayList with entities this entity depends on. </returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			// This returns an empty list on every call, never null. This entity has no member
			// collections.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// none
			return toReturn;
		}


		/// <summary> Converts this entity to an XmlNode.</summary>
		/// <returns>XmlNode with the entity data</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			// The element name written here is "QuerySourceEntity".
			return base.ToXml("QuerySourceEntity");
		}


		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		
		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables() 
		{
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();
			System.Collections.Hashtable fieldHashtable = null;
			fieldHashtable = new System.Collections.Hashtable();
			// The keys must match the field names exactly. Hashtable.Add throws on a duplicate
			// key, so adding a field twice would make the type initializer fail.
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Query", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">Factory to use for creating property descriptors</param>
		/// <param name="entityFactoryToUse">Factory to use which was used to construct this object</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);

			// The fields are created fresh for this entity type before IsNew is set. The property
			// accessors read and write only this object.
			Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.QuerySourceEntity);

			IsNew=true;
			EntityFactoryToUse = entityFactoryToUse;
			// A new empty entity always gets a fresh default validator. Only the fetching
			// constructors accept a caller-supplied one.
			Validator = new LORBEFEN.ValidatorClasses.QuerySourceValidator();
		}


		/// <summary> Initializes the class for loading an existing row from the database using the primary key</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The validator object for this QuerySourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Factory to use for creating property descriptors</param>
		/// <param name="entityFactoryToUse">Factory to use which was used to construct this object</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.QuerySourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			
			Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.QuerySourceEntity);
			bool wasSuccesful = Fetch(rowID);
			// When no row with rowID exists, the entity stays new and keeps empty fields. A later
			// Save would then insert rather than update.
			IsNew = !wasSuccesful;

			// The validator and entity factory are assigned after the fetch, so the fetch runs
			// with neither of them set on this instance.
			Validator = validator;

			EntityFactoryToUse = entityFactoryToUse;
		}
		

		/// <summary> Initializes all class members</summary>
		/// <param name="propertyDescriptorFactoryToUse">Factory to use for creating property descriptors</param>
		/// <param name="entityFactoryToUse">Factory to use which was used to construct this object</param>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
		}


		/// <summary> Fetches the entity data from the persistent storage (using the PK). </summary>
		/// <param name="rowID"></param>
		/// <returns>True if succeeded, false otherwise</returns>
		private bool Fetch(int rowID)
		{

			LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().FetchQuerySource(Fields, this.Transaction, rowID);
			// Success is read from the fields' state after the DAO call, not from a return value.
			// Anything but Fetched counts as not found.
			bool wasSuccesful = Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			if(wasSuccesful)
			{
				// IsNew is cleared only on success. A failed fetch leaves IsNew as it was.
				IsNew = false;
			}
			return wasSuccesful;
		}


		/// <summary> Fetches the entity from the persistent storage using the primary key.</summary>
		/// <param name="rowID"></param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool FetchUsingPK(int rowID)
		{
			return Fetch(rowID);
		}


		/// <summary> Refetches the entity from the persistent storage using its current primary key value.</summary>
		/// <returns>True if succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// The fetch uses the current RowID. If RowID is null, the getter throws
			// ORMFieldIsNullException before any fetch is tried.
			return Fetch(RowID);
		}


		/// <summary> Will UN-set all relations this entity has. The entities aren't updated/deleted/save at all. Only this instance will not have any relation
		/// binding anymore. Entities on the 'other side' will also be unset, assuming their inverse relation has been setup correctly.</summary>
		/// <returns>True if all unset operations succeeded, false otherwise</returns>
		public bool UnsetRelatedEntities() 
		{
			return true;
		}


		/// <summary> Deletes the entity from the persistent storage, using the predicate expression specified.</summary>
		/// <param name="deleteRestriction">Predicate expression which expresses the limitation criteria for the delete query.</param>
		/// <returns>True if the delete went ok, otherwise false.</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// UnsetRelatedEntities always returns true here, so the delete always goes on to the
			// DAO.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			
			// Only the DAO result decides what this method returns. The base delete runs only
			// after the DAO reports success.
			bool result = LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().DeleteQuerySource(Fields, this.Transaction, deleteRestriction);
			if(result)
			{
				base.Delete(deleteRestriction);
			}
			return result;
		}
		

		/// <summary>Determines whether the field specified by the enum value passed in is set to null (SQL NULL). Always returns false for non-nullable fields.</summary>
		/// <returns>true if the field is set to null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(LORBEFEN.QuerySourceFieldIndex fieldIndex)
		{
			// The enum value is used directly as the index into Fields, so the enum order must
			// match the field order.
			return Fields[(int)fieldIndex].IsNull;
		}



		#region Custom EntityBase Code
		
		#region Virtual event handlers
		/// <summary> Called when RowID has been changed</summary>
		protected virtual void OnRowIDChanged()
		{
			// The null check skips raising the event when no handlers are attached. A new
			// EventArgs is created on each call.
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Called when Name has been changed</summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged != null)
			{
				NameChanged(this, new System.EventArgs());
			}
		}

		/// <summary> Called when Query has been changed</summary>
		protected virtual void OnQueryChanged()
		{
			if(QueryChanged != null)
			{
				QueryChanged(this, new System.EventArgs());
			}
		}

		/// <summary>Event receiver for entity sync action. Is called when a related entity has been saved.</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			// we receive events from all entities we relate to through the field sync vehicle using this backward call.
			// for each typed collection we have to see if the entity which raised the event is the same type. If so,
			// the sync has to be performed for that entity. 
			
			IEntity relatedEntity = (IEntity)sender;
			// The values are copied into a list before the loop, so the loop runs over the sync
			// entries as they were when the event arrived.
			System.Collections.ArrayList syncInfoValues = new System.Collections.ArrayList(GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < syncInfoValues.Count; i++)
			{
				EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)syncInfoValues[i];
				// Each entry's relation and data-supplying entity are synced in turn.
				SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}
		#endregion

		/// <summary> Saves the entity. This method redirects the action to the correct method using the datafactory. It creates a new dao and calls
		/// the corresponding methods. Is called by the Save() method. </summary>
		/// <returns>true if save succeeded, false otherwise.</returns>
		protected override bool InsertEntity()
		{
			// The insert uses this entity's Transaction, so inside a save transaction it commits
			// or rolls back with the rest.
			bool result = LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().AddQuerySource(Fields, this.Transaction);
			return result;
		}


		/// <summary> Updates the entity. This method redirects the action to the correct method using the datafactory. It creates a new dao and calls
		/// the corresponding methods. Is called by the Save() method.</summary>
		/// <returns>true if save succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			bool result = LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().UpdateQuerySource(Fields, this.Transaction);
			return result;
		}


		/// <summary> Updates the entity. This method redirects the action to the correct method using the datafactory. It creates a new dao and calls
		/// the corresponding methods. Is called by the Save() method.</summary>
		/// <param name="updateRestriction">Predicate expression which expresses the limitation criteria for the Update query.</param>
		/// <returns>true if save succeeded, false otherwise.</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			// The restriction is passed to the DAO, which limits the update with it.
			bool result = LORBEFEN.FactoryClasses.DAOFactory.CreateQuerySourceDAO().UpdateQuerySource(Fields, this.Transaction, updateRestriction);
			return result;
		}

		
		#endregion


		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static LORBEFEN.RelationClasses.QuerySourceRelations Relations
		{
			// Each get builds a new relations object, so callers should not rely on reference
			// equality between reads.
			get	{ return new LORBEFEN.RelationClasses.QuerySourceRelations(); }
		}


		/// <summary>Returns the custom properties hashtable which is stored in a static member. With public get/set, it's overriding the instance based 
		/// customproperties. 
		/// </summary>
		public static System.Collections.Hashtable CustomProperties
		{
			// This is the same static table for every instance. A change made through any instance
			// is seen by all of them.
			get { return _customProperties;}
		}
		
		/// <summary>Returns the custom properties hashtable which is stored in an instance member. </summary>
		[Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			// This instance accessor only forwards to the static table. It never returns a
			// per-instance copy.
			get { return QuerySourceEntityBase.CustomProperties;}
		}
		

		/// <summary>Returns the field custom properties hashtable of static scope which is.
		/// </summary>
		public static System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}


		/// <summary>Returns the field custom properties hashtable of instance scope.</summary>
		[Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			get { return QuerySourceEntityBase.FieldsCustomProperties;}
		}


		/// <summary> The RowID property of the Entity QuerySource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "QuerySource"."RowID".<br/>
		/// Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				// A null field raises ORMFieldIsNullException instead of returning 0. Callers must
				// not read RowID before it has been set or fetched.
				object rowID = GetCurrentFieldValue((int)QuerySourceFieldIndex.RowID);
				if (rowID != null)
				{
					return (int)rowID;
				}
				else
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
			}
			set 
			{
				// The equality short-cut applies only to entities that are not new. On a new
				// entity, every assignment goes to SetNewFieldValue.
				if(!IsNew)
				{
					object currentRowID = GetCurrentFieldValue((int)QuerySourceFieldIndex.RowID);
					object newRowID = value;					
					if(currentRowID == null && newRowID == null)
					{
						return;
					}
					else if(currentRowID != null && newRowID != null)
					{
						if((int)newRowID == (int)currentRowID)
						{
							return;
						}
					}
				}

				// The change event and the shared DbUtils.OnChange signal fire only when
				// SetNewFieldValue reports that it set the value. The entity's own event is raised
				// first.
				if(SetNewFieldValue((int)QuerySourceFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}


		/// <summary> The Name property of the Entity QuerySource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "QuerySource"."Name".<br/>
		/// Table field type characteristics (type, precision, scale, length): VARCHAR, 0, 0, 100.<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Name
		{
			get
			{
				// A null Name raises ORMFieldIsNullException rather than returning null or an
				// empty string.
				object name = GetCurrentFieldValue((int)QuerySourceFieldIndex.Name);
				if (name != null)
				{
					return (string)name;
				}
				else
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
				}
			}
			set 
			{
				// On a loaded entity, assigning the same string, or null over null, returns
				// without raising anything. Null versus non-null falls through and is set.
				if(!IsNew)
				{
					object currentName = GetCurrentFieldValue((int)QuerySourceFieldIndex.Name);
					object newName = value;					
					if(currentName == null && newName == null)
					{
						return;
					}
					else if(currentName != null && newName != null)
					{
						// This is ordinal string equality, so "abc" and "ABC" count as different
						// and both raise NameChanged.
						if((string)newName == (string)currentName)
						{
							return;
						}
					}
				}

				if(SetNewFieldValue((int)QuerySourceFieldIndex.Name, value))
				{
					OnNameChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}


		/// <summary> The Query property of the Entity QuerySource<br/><br/></summary>
		/// <remarks>Mapped on  table field: "QuerySource"."Query".<br/>
		/// Table field type characteristics (type, precision, scale, length): VARCHAR, 0, 0, 1024.<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Query
		{
			get
			{
				// A null Query raises ORMFieldIsNullException rather than returning null or an
				// empty string.
				object query = GetCurrentFieldValue((int)QuerySourceFieldIndex.Query);
				if (query != null)
				{
					return (string)query;
				}
				else
				{
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Query because it is set to NULL.");
				}
			}
			set 
			{
				// The same rule as Name applies. Only a real change on a loaded entity, or any
				// assignment on a new one, can raise QueryChanged and DbUtils.OnChange.
				if(!IsNew)
				{
					object currentQuery = GetCurrentFieldValue((int)QuerySourceFieldIndex.Query);
					object newQuery = value;					
					if(currentQuery == null && newQuery == null)
					{
						return;
					}
					else if(currentQuery != null && newQuery != null)
					{
						if((string)newQuery == (string)currentQuery)
						{
							return;
						}
					}
				}

				if(SetNewFieldValue((int)QuerySourceFieldIndex.Query, value))
				{
					OnQueryChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}
		#endregion
				
		
	}
}
