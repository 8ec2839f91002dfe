using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;


using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.EntityClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the SourceRelationEntity</summary>
	[Serializable]
	public abstract class SourceRelationEntityBase : EntityBase, ISerializable	{
		private SourceItemEntity _parent;
		private bool	_alwaysFetchParent, _alreadyFetchedParent;
		private SourceItemEntity _child;
		private bool	_alwaysFetchChild, _alreadyFetchedChild;
		private SourceSourceEntity _sourceSource;
		private bool	_alwaysFetchSourceSource, _alreadyFetchedSourceSource;

		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;

		static SourceRelationEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		public SourceRelationEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new SourceRelationEntityFactory());
		}

		/// <summary>CTor</summary>
		/// <param name="rowID"></param>
		public SourceRelationEntityBase(System.Int32 rowID): this(rowID, new SourceRelationValidator())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The custom validator implementation for this entity</param>
		public SourceRelationEntityBase(System.Int32 rowID, SourceRelationValidator validator): this(rowID, validator, new PropertyDescriptorFactory(), new SourceRelationEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The custom validator object for this SourceRelationEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance to use to create member descriptors.</param>
		/// <param name="entityFactoryToUse">The IEntityFactory implementation to use for constructing this entity instance</param>
		public SourceRelationEntityBase(System.Int32 rowID, SourceRelationValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The IEntityFactory implementation to use for constructing this entity instance</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance to use to create member descriptors.</param>
		public SourceRelationEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serilization context</param>
		protected SourceRelationEntityBase(SerializationInfo info, StreamingContext context): base(info, context)
		{
			_parent = (SourceItemEntity) info.GetValue("_parent", typeof(SourceItemEntity));
			if(_parent!=null)
			{
				_parent.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchParent = info.GetBoolean("_alwaysFetchParent");
			_alreadyFetchedParent = info.GetBoolean("_alreadyFetchedParent");

			_child = (SourceItemEntity) info.GetValue("_child", typeof(SourceItemEntity));
			if(_child!=null)
			{
				_child.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchChild = info.GetBoolean("_alwaysFetchChild");
			_alreadyFetchedChild = info.GetBoolean("_alreadyFetchedChild");

			_sourceSource = (SourceSourceEntity) info.GetValue("_sourceSource", typeof(SourceSourceEntity));
			if(_sourceSource!=null)
			{
				_sourceSource.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchSourceSource = info.GetBoolean("_alwaysFetchSourceSource");
			_alreadyFetchedSourceSource = info.GetBoolean("_alreadyFetchedSourceSource");

		}

		/// <summary>Reads the data of this entity from the XML node passed in and marks the related entities which are set as fetched.</summary>
		/// <param name="node">The XML node to read the data from</param>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedParent = (_parent != null);
			_alreadyFetchedChild = (_child != null);
			_alreadyFetchedSourceSource = (_sourceSource != null);
		}

		/// <summary>Saves the SourceRelationEntity using the transaction.</summary>
		/// <param name="updateRestriction">The update restriction to use on the DB</param>
		/// <param name="recurse">If true, it will save related entities</param>
		/// <returns>True if save succeeded, otherwise false</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool committedSuccesFully = false;
			Transaction toUse=null;
			if(recurse && !this.ParticipatesInTransaction)
			{
				toUse = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				toUse.Add(this);
				committedSuccesFully = true;
			}
			try
			{
				bool toReturn = base.Save(updateRestriction, recurse);
				if(committedSuccesFully)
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
				if(committedSuccesFully)
				{
					toUse.Rollback();
				}
				throw;
			}
			finally
			{
				if(committedSuccesFully)
				{
					toUse.Dispose();
				}
			}
		}


		/// <summary>Retrieves the related entity of type 'SourceItemEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'SourceItemEntity' which is related to this entity.</returns>
		public virtual SourceItemEntity GetSingleParent(bool forceFetch)
		{
			if((!_alreadyFetchedParent) || forceFetch || _alwaysFetchParent)
			{
#if !CF
				if(!this.IsSerializing && !this.IsDeserializing)
				{
#endif
				// use try .. catch here so we don't have to check for our own generated
				// not null constraints.
				// GetCurrentFieldValue() below throws an exception when a field is null, and 
				// in those cases we should skip the execution of the query.
				int tmp_apiResultDeclaredHere=0;
				try { tmp_apiResultDeclaredHere = Source1; }
				catch { }
				if(tmp_apiResultDeclaredHere == 0)
				{
					return null;
				}
				SourceItemEntity toReturn = new SourceItemEntity();
				toReturn.FetchUsingPK(this.Source1);
				int id = LORBEFEN.DaoClasses.SourceItemDAO.SourceItemInstances.IndexOf(toReturn);
				if(id != -1)
				{
					this.Parent = LORBEFEN.DaoClasses.SourceItemDAO.SourceItemInstances[id];
				}
				else
				{
					if(this.ParticipatesInTransaction)
					{
						this.Transaction.Add(toReturn);
					}
					this.Parent = toReturn;
					LORBEFEN.DaoClasses.SourceItemDAO.SourceItemInstances.Add(toReturn);
				}
				_alreadyFetchedParent = true;
#if !CF
				}
#endif
			}
			return _parent;
		}

		/// <summary>Retrieves the related entity of type 'SourceItemEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'SourceItemEntity' which is related to this entity.</returns>
		public virtual SourceItemEntity GetSingleChild()
		{
			return GetSingleChild(false);
		}

		/// <summary>Retrieves the related entity of type 'SourceItemEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'SourceItemEntity' which is related to this entity.</returns>
		public virtual SourceItemEntity GetSingleChild(bool forceFetch)
		{
			if((!_alreadyFetchedChild) || forceFetch || _alwaysFetchChild)
			{
#if !CF
				if(!this.IsSerializing && !this.IsDeserializing)
				{
#endif
				// use try .. catch here so we don't have to check for our own generated
				// not null constraints.
				// GetCurrentFieldValue() below throws an exception when a field is null, and 
				// in those cases we should skip the execution of the query.
				int tmp_apiResultDeclaredHere=0;
				try { tmp_apiResultDeclaredHere = Source2; }
				catch { }
				if(tmp_apiResultDeclaredHere == 0)
				{
					return null;
				}
				SourceItemEntity toReturn = new SourceItemEntity();
				toReturn.FetchUsingPK(this.Source2);
				int id = LORBEFEN.DaoClasses.SourceItemDAO.SourceItemInstances.IndexOf(toReturn);
				if(id != -1)
				{
					this.Child = LORBEFEN.DaoClasses.SourceItemDAO.SourceItemInstances[id];
				}
				else
				{
					if(this.ParticipatesInTransaction)
					{
						this.Transaction.Add(toReturn);
					}
					this.Child = toReturn;
					LORBEFEN.DaoClasses.SourceItemDAO.SourceItemInstances.Add(toReturn);
				}
				_alreadyFetchedChild = true;
#if !CF
				}
#endif
			}
			return _child;
		}

		/// <summary>Retrieves the related entity of type 'SourceSourceEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'SourceSourceEntity' which is related to this entity.</returns>
		public virtual SourceSourceEntity GetSingleSourceSource()
		{
			return GetSingleSourceSource(false);
		}

		/// <summary>Retrieves the related entity of type 'SourceSourceEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'SourceSourceEntity' which is related to this entity.</returns>
		public virtual SourceSourceEntity GetSingleSourceSource(bool forceFetch)
		{
			if((!_alreadyFetchedSourceSource) || forceFetch || _alwaysFetchSourceSource)
			{
#if !CF
				if(!this.IsSerializing && !this.IsDeserializing)
				{
#endif
				// use try .. catch here so we don't have to check for our own generated
				// not null constraints.
				// GetCurrentFieldValue() below throws an exception when a field is null, and 
				// in those cases we should skip the execution of the query.
				int tmp_apiResultDeclaredHere=0;
				try { tmp_apiResultDeclaredHere = SourceSourceID; }
				catch { }
				if(tmp_apiResultDeclaredHere == 0)
				{
					return null;
				}
				SourceSourceEntity toReturn = new SourceSourceEntity();
				toReturn.FetchUsingPK(this.SourceSourceID);
				int id = LORBEFEN.DaoClasses.SourceSourceDAO.SourceSourceInstances.IndexOf(toReturn);
				if(id != -1)
				{
					this.SourceSource = LORBEFEN.DaoClasses.SourceSourceDAO.SourceSourceInstances[id];
				}
				else
				{
					if(this.ParticipatesInTransaction)
					{
						this.Transaction.Add(toReturn);
					}
					this.SourceSource = toReturn;
					LORBEFEN.DaoClasses.SourceSourceDAO.SourceSourceInstances.Add(toReturn);
				}
				_alreadyFetchedSourceSource = true;
#if !CF
				}
#endif
			}
			return _sourceSource;
		}







		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the property according to which the related entity has to be set</param>
		/// <remarks>Used by prefetch path logic.</remarks>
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
				case "SourceSource":
					SetupSyncSourceSource(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Removes the entity passed from the related entity property if single sided. If the property is an collection, it will remove the entity specified from that collection</summary>
		/// <param name="relatedEntity">Entity to be removed from the related entity property</param>
		/// <param name="fieldName">Name of the property according to which the related entity has to be removed</param>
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
				case "SourceSource":
					DesetupSyncSourceSource(false);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets an ArrayList with all the entities which are depending on this entity, that is to say, all entities of which this entity is the parent of.</summary>
		/// <returns>ArrayList with all the depending entities of this entity.</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();

			return toReturn;
		}

		/// <summary>Gets an ArrayList with all the entities which this entity depends on, that is to say, all entities of which this entity is depending on.</summary>
		/// <returns>ArrayList with all the entities this entity is depending on.</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();

			if(_parent!=null)
			{
				toReturn.Add(_parent);
			}
			if(_child!=null)
			{
				toReturn.Add(_child);
			}
			if(_sourceSource!=null)
			{
				toReturn.Add(_sourceSource);
			}
			return toReturn;
		}


		/// <summary>Gets an ArrayList of all the EntityCollections this entity instance has.</summary>
		/// <returns>ArrayList with entitycollections</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();

			return toReturn;
		}


	
#if !CF

		/// <summary>Creates an XML document containing the data of this Entity instance. Only the fields which are pesistent are stored in XML.</summary>
		/// <returns>XmlNode with the structure of an XmlDocument, containing the data of this Entity instance.</returns>
		[
			Obsolete("ToXml is obsolete. use WriteXml instead."),
		]
		public override XmlNode ToXml()
		{
			return ToXml("SourceRelationEntity");
		}
#endif

		/// <summary>Computes the hashcode for this instance. Override if you need custom hashcode computation routine</summary>
		/// <returns>hashcode for this instance</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}






		/// <summary>Fetches the entity from the persistent storage to this entity, using a specific primary key. If the fetch succeeds, the entity returned in IsNew = false. Otherwise it's true</summary>
		/// <returns>true if the fetch succeeded and data was found, otherwise false</returns>
		public bool FetchUsingPK(System.Int32 rowID) 
		{
			return Fetch(rowID);
		}




		/// <summary>Refetches this entity from the persistent storage</summary>
		/// <returns>True if succeeded, false otherwise</returns>
		public override bool Refetch() 
		{
			return Fetch(this.RowID);
		}


		/// <summary>Unsets all related entities of this entity instance.</summary>
		/// <returns>true if all related entities are unset, otherwise false</returns>
		public bool UnsetRelatedEntities()
		{
			DesetupSyncParent(true);
			DesetupSyncChild(true);
			DesetupSyncSourceSource(true);
			return true;
		}

		/// <summary>Deletes the element from the persistent storage using a user-specified predicate expression.</summary>
		/// <param name="deleteRestriction">The user-specified predicate expression to use. Only entities which adhere to the expression supplied will be deleted.</param>
		/// <returns>true if deleted succeeded, otherwise false</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				// Not all related entities could be unset, deletion can't proceed
				return false;
			}

			bool toReturn = DAOFactory.CreateSourceRelationDAO().DeleteSourceRelation(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary>Returns true if the original value for the field indicated through the fieldIndex parameter is null, otherwise false</summary>
		/// <param name="fieldIndex">Index of the field to test if that field's original value is null</param>
		public bool TestOriginalFieldValueForNull(SourceRelationFieldIndex fieldIndex)
		{
			return ((IEntityFieldCore)this.Fields[(int)fieldIndex]).IsNull;
		}
		/// <summary>Retrieves the related entity of type 'SourceItemEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'SourceItemEntity' which is related to this entity.</returns>
		public virtual SourceItemEntity GetSingleParent() { return GetSingleParent(false); }




		#region Custom Property Hashtable Setup
		/// <summary>Fills the custom properties hashtables</summary>
		private static void SetupCustomPropertyHashtables() 
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SourceSourceID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Source1", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Source2", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Prio", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Flags", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Operator", fieldHashtable);
		}
		#endregion

		#region Class Property Declarations
		/// <summary>Returns a hashtable with custom properties for this entity, which are custom attributes at the entity level. Keyname is name of the custom attribute, value is the value of the custom attribute</summary>
		public static Hashtable CustomProperties 
		{
			get { return _customProperties;}
		}

		/// <summary>Returns a hashtable with custom properties for the fields in this entity. Per field that has custom properties a hashtable is available, call .CustomProperties on the returned hashtable. Keyname is name of the field.</summary>
		public static Hashtable FieldsCustomProperties 
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Returns a hashtable with custom properties for this entity, which are custom attributes at the entity level. Keyname is name of the custom attribute, value is the value of the custom attribute. Is the same as the static property CustomProperties, only for this entity class type</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType 
		{
			get { return CustomProperties;}
		}

		/// <summary>Returns a hashtable with custom properties for the fields of this entity. Per field that has custom properties a hashtable is available, call .CustomProperties on the returned hashtable. Keyname is name of the field. Is the same as the static property FieldsCustomProperties, only for this entity class type</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType 
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>The RowID property of the Entity SourceRelation<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SourceRelation"."RowID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 RowID
		{
			get
			{
				object value = GetCurrentFieldValue((int)SourceRelationFieldIndex.RowID);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}

				return (System.Int32)value;
			}
			set
			{
				if(!this.IsNew)
				{
					// First get the old entity and compare values.
					object oldValue = GetCurrentFieldValue((int)SourceRelationFieldIndex.RowID);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						// both are null, so no need to update. Otherwise a .RowID can throw an exception!
						return;
					}

					if(oldValue != null && newValue != null && (System.Int32)newValue == (System.Int32)oldValue)
					{
						// both are equal, so we don't have to do anything.
						return;
					}
				}
				if(SetNewFieldValue((int)SourceRelationFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The SourceSourceID property of the Entity SourceRelation<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SourceRelation"."SourceSourceID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 SourceSourceID
		{
			get
			{
				object value = GetCurrentFieldValue((int)SourceRelationFieldIndex.SourceSourceID);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SourceSourceID because it is set to NULL.");
				}

				return (System.Int32)value;
			}
			set
			{
				if(!this.IsNew)
				{
					// First get the old entity and compare values.
					object oldValue = GetCurrentFieldValue((int)SourceRelationFieldIndex.SourceSourceID);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						// both are null, so no need to update. Otherwise a .SourceSourceID can throw an exception!
						return;
					}

					if(oldValue != null && newValue != null && (System.Int32)newValue == (System.Int32)oldValue)
					{
						// both are equal, so we don't have to do anything.
						return;
					}
				}
				if(SetNewFieldValue((int)SourceRelationFieldIndex.SourceSourceID, value))
				{
					OnSourceSourceIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Source1 property of the Entity SourceRelation<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SourceRelation"."Source1".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 Source1
		{
			get
			{
				object value = GetCurrentFieldValue((int)SourceRelationFieldIndex.Source1);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Source1 because it is set to NULL.");
				}

				return (System.Int32)value;
			}
			set
			{
				if(!this.IsNew)
				{
					// First get the old entity and compare values.
					object oldValue = GetCurrentFieldValue((int)SourceRelationFieldIndex.Source1);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						// both are null, so no need to update. Otherwise a .Source1 can throw an exception!
						return;
					}

					if(oldValue != null && newValue != null && (System.Int32)newValue == (System.Int32)oldValue)
					{
						// both are equal, so we don't have to do anything.
						return;
					}
				}
				if(SetNewFieldValue((int)SourceRelationFieldIndex.Source1, value))
				{
					OnSource1Changed();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Source2 property of the Entity SourceRelation<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SourceRelation"."Source2".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 Source2
		{
			get
			{
				object value = GetCurrentFieldValue((int)SourceRelationFieldIndex.Source2);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Source2 because it is set to NULL.");
				}

				return (System.Int32)value;
			}
			set
			{
				if(!this.IsNew)
				{
					// First get the old entity and compare values.
					object oldValue = GetCurrentFieldValue((int)SourceRelationFieldIndex.Source2);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						// both are null, so no need to update. Otherwise a .Source2 can throw an exception!
						return;
					}

					if(oldValue != null && newValue != null && (System.Int32)newValue == (System.Int32)oldValue)
					{
						// both are equal, so we don't have to do anything.
						return;
					}
				}
				if(SetNewFieldValue((int)SourceRelationFieldIndex.Source2, value))
				{
					OnSource2Changed();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Prio property of the Entity SourceRelation<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SourceRelation"."Prio".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 Prio
		{
			get
			{
				object value = GetCurrentFieldValue((int)SourceRelationFieldIndex.Prio);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Prio because it is set to NULL.");
				}

				return (System.Int32)value;
			}
			set
			{
				if(!this.IsNew)
				{
					// First get the old entity and compare values.
					object oldValue = GetCurrentFieldValue((int)SourceRelationFieldIndex.Prio);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						// both are null, so no need to update. Otherwise a .Prio can throw an exception!
						return;
					}

					if(oldValue != null && newValue != null && (System.Int32)newValue == (System.Int32)oldValue)
					{
						// both are equal, so we don't have to do anything.
						return;
					}
				}
				if(SetNewFieldValue((int)SourceRelationFieldIndex.Prio, value))
				{
					OnPrioChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Flags property of the Entity SourceRelation<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SourceRelation"."Flags".<br/>Table field type characteristics (type, precision, scale, length): TinyInt, 3, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Byte Flags
		{
			get
			{
				object value = GetCurrentFieldValue((int)SourceRelationFieldIndex.Flags);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Flags because it is set to NULL.");
				}

				return (System.Byte)value;
			}
			set
			{
				if(!this.IsNew)
				{
					// First get the old entity and compare values.
					object oldValue = GetCurrentFieldValue((int)SourceRelationFieldIndex.Flags);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						// both are null, so no need to update. Otherwise a .Flags can throw an exception!
						return;
					}

					if(oldValue != null && newValue != null && (System.Byte)newValue == (System.Byte)oldValue)
					{
						// both are equal, so we don't have to do anything.
						return;
					}
				}
				if(SetNewFieldValue((int)SourceRelationFieldIndex.Flags, value))
				{
					OnFlagsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>The Operator property of the Entity SourceRelation<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SourceRelation"."Operator".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 Operator
		{
			get
			{
				object value = GetCurrentFieldValue((int)SourceRelationFieldIndex.Operator);
				if(value == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Operator because it is set to NULL.");
				}

				return (System.Int32)value;
			}
			set
			{
				if(!this.IsNew)
				{
					// First get the old entity and compare values.
					object oldValue = GetCurrentFieldValue((int)SourceRelationFieldIndex.Operator);
					object newValue = value;
					if(oldValue == null && newValue == null)
					{
						// both are null, so no need to update. Otherwise a .Operator can throw an exception!
						return;
					}

					if(oldValue != null && newValue != null && (System.Int32)newValue == (System.Int32)oldValue)
					{
						// both are equal, so we don't have to do anything.
						return;
					}
				}
				if(SetNewFieldValue((int)SourceRelationFieldIndex.Operator, value))
				{
					OnOperatorChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Gets / sets related entity of type 'SourceItemEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[Browsable(false)]
		public virtual SourceItemEntity Parent
		{
			get
			{
				return GetSingleParent(false);
			}
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncParent(value);
				}
				else
				{
					if(value==null)
					{
						if(_parent != null)
						{
							_parent.UnsetRelatedEntity(this, "SourceRelationsAsParent");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "SourceRelationsAsParent");
					}
				}
			}
		}
		[Browsable(false)]
		public bool AlwaysFetchParent
		{
			get { return _alwaysFetchParent; }
			set	{ _alwaysFetchParent = value; }
		}

		/// <summary>Gets / sets related entity of type 'SourceItemEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[Browsable(false)]
		public virtual SourceItemEntity Child
		{
			get
			{
				return GetSingleChild(false);
			}
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncChild(value);
				}
				else
				{
					if(value==null)
					{
						if(_child != null)
						{
							_child.UnsetRelatedEntity(this, "SourceRelationsAsChild");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "SourceRelationsAsChild");
					}
				}
			}
		}
		[Browsable(false)]
		public bool AlwaysFetchChild
		{
			get { return _alwaysFetchChild; }
			set	{ _alwaysFetchChild = value; }
		}

		/// <summary>Gets / sets related entity of type 'SourceSourceEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[Browsable(false)]
		public virtual SourceSourceEntity SourceSource
		{
			get
			{
				return GetSingleSourceSource(false);
			}
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncSourceSource(value);
				}
				else
				{
					if(value==null)
					{
						if(_sourceSource != null)
						{
							_sourceSource.UnsetRelatedEntity(this, "RelationItems");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "RelationItems");
					}
				}
			}
		}
		[Browsable(false)]
		public bool AlwaysFetchSourceSource
		{
			get { return _alwaysFetchSourceSource; }
			set	{ _alwaysFetchSourceSource = value; }
		}








		#endregion

		#region Custom Entity code
		#region RowChanged Event Raising
		public event EventHandler RowIDChanged;
		public event EventHandler SourceSourceIDChanged;
		public event EventHandler Source1Changed;
		public event EventHandler Source2Changed;
		public event EventHandler PrioChanged;
		public event EventHandler FlagsChanged;
		public event EventHandler OperatorChanged;

		/// <summary>Fires the OnRowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}
		/// <summary>Fires the OnSourceSourceIDChanged event.</summary>
		protected virtual void OnSourceSourceIDChanged()
		{
			if(SourceSourceIDChanged != null)
			{
				SourceSourceIDChanged(this, new EventArgs());
			}
		}
		/// <summary>Fires the OnSource1Changed event.</summary>
		protected virtual void OnSource1Changed()
		{
			if(Source1Changed != null)
			{
				Source1Changed(this, new EventArgs());
			}
		}
		/// <summary>Fires the OnSource2Changed event.</summary>
		protected virtual void OnSource2Changed()
		{
			if(Source2Changed != null)
			{
				Source2Changed(this, new EventArgs());
			}
		}
		/// <summary>Fires the OnPrioChanged event.</summary>
		protected virtual void OnPrioChanged()
		{
			if(PrioChanged != null)
			{
				PrioChanged(this, new EventArgs());
			}
		}
		/// <summary>Fires the OnFlagsChanged event.</summary>
		protected virtual void OnFlagsChanged()
		{
			if(FlagsChanged != null)
			{
				FlagsChanged(this, new EventArgs());
			}
		}
		/// <summary>Fires the OnOperatorChanged event.</summary>
		protected virtual void OnOperatorChanged()
		{
			if(OperatorChanged != null)
			{
				OperatorChanged(this, new EventArgs());
			}
		}
		#endregion


		/// <summary>Required by ISerializable. For more info see: http://support.microsoft.com/kb/312112/EN-US/ .</summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Serialization context</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_parent", _parent);
			info.AddValue("_alwaysFetchParent", _alwaysFetchParent);
			info.AddValue("_alreadyFetchedParent", _alreadyFetchedParent);
			info.AddValue("_child", _child);
			info.AddValue("_alwaysFetchChild", _alwaysFetchChild);
			info.AddValue("_alreadyFetchedChild", _alreadyFetchedChild);
			info.AddValue("_sourceSource", _sourceSource);
			info.AddValue("_alwaysFetchSourceSource", _alwaysFetchSourceSource);
			info.AddValue("_alreadyFetchedSourceSource", _alreadyFetchedSourceSource);

			base.GetObjectData(info, context);
		}

		/// <summary>Raised when a related entity is saved. Used for sync. of the FK fields.</summary>
		/// <param name="sender">sender</param>
		/// <param name="e">empty eventargs</param>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			IEntity currentEntity = (IEntity)sender;

			ArrayList fieldsToUpdate = new ArrayList(base.GetEntitySyncInformation(currentEntity).Values);
			for(int i = 0; i < fieldsToUpdate.Count; i++)
			{
				EntitySyncInfoSS info = (EntitySyncInfoSS) fieldsToUpdate[i];
				base.SyncFKFields(info.Relation, info.DataSupplyingEntity);
			}
		}

		/// <summary>Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateSourceRelationDAO().AddSourceRelation(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateSourceRelationDAO().UpdateSourceRelation(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateSourceRelationDAO().UpdateSourceRelation(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance to use to create member descriptors.</param>
		/// <param name="entityFactoryToUse">The IEntityFactory implementation to use for constructing this entity instance</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.SourceRelationEntity);
			this.IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;
			this.Validator = new SourceRelationValidator();
		}

		/// <summary>Initializes the class with the data of the entity with the primary key passed in.</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The validator object for this SourceRelationEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance to use to create member descriptors.</param>
		/// <param name="entityFactoryToUse">The IEntityFactory implementation to use for constructing this entity instance</param>
		private void InitClassFetch(System.Int32 rowID, SourceRelationValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.SourceRelationEntity);
			bool wasSuccesful = Fetch(rowID);
			this.IsNew = !wasSuccesful;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Initializes the class members</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory instance to use to create member descriptors.</param>
		/// <param name="entityFactoryToUse">The IEntityFactory implementation to use for constructing this entity instance</param>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_parent = null;
			_alwaysFetchParent = false;
			_alreadyFetchedParent = false;
			_child = null;
			_alwaysFetchChild = false;
			_alreadyFetchedChild = false;
			_sourceSource = null;
			_alwaysFetchSourceSource = false;
			_alreadyFetchedSourceSource = false;
		}




		/// <summary>ISerializable. Sets the related entity property, if possible, to the Entity passed in</summary>
		/// <param name="relatedEntity">current related entity</param>
		private void SetupSyncParent(IEntity relatedEntity)
		{
			DesetupSyncParent(true);
			if(relatedEntity==null)
			{
				_parent = null;
				_alreadyFetchedParent = false;
				return;
			}

			_parent = (SourceItemEntity)(relatedEntity);
			_parent.AfterSave += new EventHandler(OnEntityAfterSave);
			base.SetEntitySyncInformation("Parent", relatedEntity, Relations.SourceItemEntityUsingSource1);
			if(!_parent.IsNew)
			{
				base.SyncFKFields(Relations.SourceItemEntityUsingSource1, relatedEntity);
			}
			_alreadyFetchedParent = true;
		}

		/// <summary>Sets sync logic for member _parent</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncParent(bool signalRelatedEntity)
		{
			if(_parent!= null)
			{
				_parent.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_parent.UnsetRelatedEntity(this, "SourceRelationsAsParent");
				}
				base.UnsetEntitySyncInformation("Parent", _parent, Relations.SourceItemEntityUsingSource1);
				_parent = null;
			}
		}
		/// <summary>ISerializable. Sets the related entity property, if possible, to the Entity passed in</summary>
		/// <param name="relatedEntity">current related entity</param>
		private void SetupSyncChild(IEntity relatedEntity)
		{
			DesetupSyncChild(true);
			if(relatedEntity==null)
			{
				_child = null;
				_alreadyFetchedChild = false;
				return;
			}

			_child = (SourceItemEntity)(relatedEntity);
			_child.AfterSave += new EventHandler(OnEntityAfterSave);
			base.SetEntitySyncInformation("Child", relatedEntity, Relations.SourceItemEntityUsingSource2);
			if(!_child.IsNew)
			{
				base.SyncFKFields(Relations.SourceItemEntityUsingSource2, relatedEntity);
			}
			_alreadyFetchedChild = true;
		}

		/// <summary>Sets sync logic for member _child</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncChild(bool signalRelatedEntity)
		{
			if(_child!= null)
			{
				_child.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_child.UnsetRelatedEntity(this, "SourceRelationsAsChild");
				}
				base.UnsetEntitySyncInformation("Child", _child, Relations.SourceItemEntityUsingSource2);
				_child = null;
			}
		}
		/// <summary>ISerializable. Sets the related entity property, if possible, to the Entity passed in</summary>
		/// <param name="relatedEntity">current related entity</param>
		private void SetupSyncSourceSource(IEntity relatedEntity)
		{
			DesetupSyncSourceSource(true);
			if(relatedEntity==null)
			{
				_sourceSource = null;
				_alreadyFetchedSourceSource = false;
				return;
			}

			_sourceSource = (SourceSourceEntity)(relatedEntity);
			_sourceSource.AfterSave += new EventHandler(OnEntityAfterSave);
			base.SetEntitySyncInformation("SourceSource", relatedEntity, Relations.SourceSourceEntityUsingSourceSourceID);
			if(!_sourceSource.IsNew)
			{
				base.SyncFKFields(Relations.SourceSourceEntityUsingSourceSourceID, relatedEntity);
			}
			_alreadyFetchedSourceSource = true;
		}

		/// <summary>Sets sync logic for member _sourceSource</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncSourceSource(bool signalRelatedEntity)
		{
			if(_sourceSource!= null)
			{
				_sourceSource.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_sourceSource.UnsetRelatedEntity(this, "RelationItems");
				}
				base.UnsetEntitySyncInformation("SourceSource", _sourceSource, Relations.SourceSourceEntityUsingSourceSourceID);
				_sourceSource = null;
			}
		}

		/// <summary>Fetches the entity from the persistent storage using the primary key passed in.</summary>
		/// <param name="rowID"></param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateSourceRelationDAO().FetchSourceRelation(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == EntityState.Fetched)
			{
				this.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}


		/// <summary>Creates the Relations object for this entity.</summary>
		/// <returns>Relations collection with all available relation objects which can be used to construct a PredicateExpression objects which contain booleans with subquery's.</returns>
		public static RelationClasses.SourceRelationRelations Relations
		{
			get	{ return new RelationClasses.SourceRelationRelations(); }
		}
		#endregion
	}
}
