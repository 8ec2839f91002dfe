using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;

using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN;
using LORBEFEN.CollectionClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Base class for the AuditConsolidateEntity class.</summary>
	[Serializable]
	public abstract class AuditConsolidateEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private AuditAttributeCollection _auditAttribute;
		private bool _alwaysFetchAuditAttribute, _alreadyFetchedAuditAttribute;
		private AuditRelationCollection _auditRelation;
		private bool _alwaysFetchAuditRelation, _alreadyFetchedAuditRelation;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary> The RowIDChanged event handler.</summary>
		public event EventHandler RowIDChanged;
		/// <summary> The ArchivedIndChanged event handler.</summary>
		public event EventHandler ArchivedIndChanged;
		/// <summary> The SourceChanged event handler.</summary>
		public event EventHandler SourceChanged;
		/// <summary> The StartDateChanged event handler.</summary>
		public event EventHandler StartDateChanged;
		/// <summary> The EndDateChanged event handler.</summary>
		public event EventHandler EndDateChanged;
		/// <summary> The TypeChanged event handler.</summary>
		public event EventHandler TypeChanged;
		/// <summary> The ObjectCountChanged event handler.</summary>
		public event EventHandler ObjectCountChanged;
		/// <summary> The AttributeCountChanged event handler.</summary>
		public event EventHandler AttributeCountChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static AuditConsolidateEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public AuditConsolidateEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new AuditConsolidateEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for AuditConsolidate which data should be fetched into this AuditConsolidate object</param>
		public AuditConsolidateEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new AuditConsolidateValidator(), new PropertyDescriptorFactory(), new AuditConsolidateEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for AuditConsolidate which data should be fetched into this AuditConsolidate object</param>
		/// <param name="validator">The custom validator object for this AuditConsolidateEntity</param>
		public AuditConsolidateEntityBase(System.Int32 rowID, AuditConsolidateValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new AuditConsolidateEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for AuditConsolidate which data should be fetched into this AuditConsolidate object</param>
		/// <param name="validator">The custom validator object for this AuditConsolidateEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public AuditConsolidateEntityBase(System.Int32 rowID, AuditConsolidateValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public AuditConsolidateEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected AuditConsolidateEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_auditAttribute = (AuditAttributeCollection)info.GetValue("_auditAttribute", typeof(AuditAttributeCollection));
			_alwaysFetchAuditAttribute = info.GetBoolean("_alwaysFetchAuditAttribute");
			_alreadyFetchedAuditAttribute = info.GetBoolean("_alreadyFetchedAuditAttribute");
			_auditRelation = (AuditRelationCollection)info.GetValue("_auditRelation", typeof(AuditRelationCollection));
			_alwaysFetchAuditRelation = info.GetBoolean("_alwaysFetchAuditRelation");
			_alreadyFetchedAuditRelation = info.GetBoolean("_alreadyFetchedAuditRelation");
		}

		/// <summary>Reads this entity from the XML node passed in and marks the relations as fetched when the related entities are present.</summary>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedAuditAttribute = (_auditAttribute.Count > 0);
			_alreadyFetchedAuditRelation = (_auditRelation.Count > 0);
		}

		/// <summary>Saves the current AuditConsolidate.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this AuditConsolidate.</param>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool saveWithinSaveAction = false;
			Transaction transactionForSave = null;
			if(recurse && !base.ParticipatesInTransaction)
			{
				transactionForSave = new Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				transactionForSave.Add(this);
				saveWithinSaveAction = true;
			}
			try
			{
				bool toReturn = base.Save(updateRestriction, recurse);
				if(saveWithinSaveAction)
				{
					if(toReturn)
					{
						transactionForSave.Commit();
					}
					else
					{
						transactionForSave.Rollback();
					}
				}
				return toReturn;
			}
			catch
			{
				if(saveWithinSaveAction)
				{
					transactionForSave.Rollback();
				}
				throw;
			}
			finally
			{
				if(saveWithinSaveAction)
				{
					transactionForSave.Dispose();
					transactionForSave = null;
				}
			}
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_auditAttribute", _auditAttribute);
			info.AddValue("_alwaysFetchAuditAttribute", _alwaysFetchAuditAttribute);
			info.AddValue("_alreadyFetchedAuditAttribute", _alreadyFetchedAuditAttribute);
			info.AddValue("_auditRelation", _auditRelation);
			info.AddValue("_alwaysFetchAuditRelation", _alwaysFetchAuditRelation);
			info.AddValue("_alreadyFetchedAuditRelation", _alreadyFetchedAuditRelation);
			base.GetObjectData(info, context);
		}

		/// <summary>Gets the custom properties for this entity type.</summary>
		public static Hashtable CustomProperties { get { return _customProperties; } }
		/// <summary>Gets the custom properties for the fields of this entity type.</summary>
		public static Hashtable FieldsCustomProperties { get { return _fieldsCustomProperties; } }
		/// <summary> Gets the custom properties hashtable of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType { get { return CustomProperties; } }
		/// <summary> Gets the custom properties hashtable of the fields of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType { get { return FieldsCustomProperties; } }

		/// <summary> The RowID property of the Entity AuditConsolidate</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.RowID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)AuditConsolidateFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ArchivedInd property of the Entity AuditConsolidate</summary>
		public virtual System.Boolean ArchivedInd
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.ArchivedInd);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ArchivedInd because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.ArchivedInd);
					if((currentValue != null) && ((System.Boolean)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)AuditConsolidateFieldIndex.ArchivedInd, value))
				{
					OnArchivedIndChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Source property of the Entity AuditConsolidate</summary>
		public virtual System.String Source
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.Source);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Source because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.Source);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)AuditConsolidateFieldIndex.Source, value))
				{
					OnSourceChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The StartDate property of the Entity AuditConsolidate</summary>
		public virtual System.DateTime StartDate
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.StartDate);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for StartDate because it is set to NULL.");
				}
				return (System.DateTime)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.StartDate);
					if((currentValue != null) && ((System.DateTime)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)AuditConsolidateFieldIndex.StartDate, value))
				{
					OnStartDateChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The EndDate property of the Entity AuditConsolidate</summary>
		public virtual System.DateTime EndDate
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.EndDate);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for EndDate because it is set to NULL.");
				}
				return (System.DateTime)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.EndDate);
					if((currentValue != null) && ((System.DateTime)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)AuditConsolidateFieldIndex.EndDate, value))
				{
					OnEndDateChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Type property of the Entity AuditConsolidate</summary>
		public virtual System.Int32 Type
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.Type);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Type because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.Type);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)AuditConsolidateFieldIndex.Type, value))
				{
					OnTypeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ObjectCount property of the Entity AuditConsolidate</summary>
		public virtual System.Int32 ObjectCount
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.ObjectCount);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ObjectCount because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.ObjectCount);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)AuditConsolidateFieldIndex.ObjectCount, value))
				{
					OnObjectCountChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The AttributeCount property of the Entity AuditConsolidate</summary>
		public virtual System.Int32 AttributeCount
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.AttributeCount);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for AttributeCount because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)AuditConsolidateFieldIndex.AttributeCount);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)AuditConsolidateFieldIndex.AttributeCount, value))
				{
					OnAttributeCountChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Retrieves the related entity collection 'AuditAttribute', using a relation of type '1:n'</summary>
		public virtual AuditAttributeCollection AuditAttribute
		{
			get { return GetMultiAuditAttribute(false); }
		}
		/// <summary>Gets / sets if the collection 'AuditAttribute' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchAuditAttribute { get { return _alwaysFetchAuditAttribute; } set { _alwaysFetchAuditAttribute = value; } }

		/// <summary>Retrieves the related entity collection 'AuditRelation', using a relation of type '1:n'</summary>
		public virtual AuditRelationCollection AuditRelation
		{
			get { return GetMultiAuditRelation(false); }
		}
		/// <summary>Gets / sets if the collection 'AuditRelation' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchAuditRelation { get { return _alwaysFetchAuditRelation; } set { _alwaysFetchAuditRelation = value; } }

		/// <summary>Sets the related entity property to the entity specified. Additionally it sets the sync info for this property.</summary>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "AuditAttribute":
					_auditAttribute.Add((AuditAttributeEntity)relatedEntity);
					break;
				case "AuditRelation":
					_auditRelation.Add((AuditRelationEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property of which the name is specified and disconnects it from this entity.</summary>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "AuditAttribute":
					_auditAttribute.Remove((AuditAttributeEntity)relatedEntity);
					break;
				case "AuditRelation":
					_auditRelation.Remove((AuditRelationEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets all related data objects which depend on this entity.</summary>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary> Gets all fetched related entities this entity depends on.</summary>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary> Gets all member entity collections of this entity.</summary>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			toReturn.Add(_auditAttribute);
			toReturn.Add(_auditRelation);
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("AuditConsolidateEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Retrieves all related entities of type 'AuditAttributeEntity' using a relation of type '1:n'.</summary>
		public virtual AuditAttributeCollection GetMultiAuditAttribute(bool forceFetch)
		{
			if(!_alreadyFetchedAuditAttribute || forceFetch || _alwaysFetchAuditAttribute)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_auditAttribute.ParticipatesInTransaction)
					{
						this.Transaction.Add(_auditAttribute);
					}
					_auditAttribute.SuppressClearInGetMulti = !forceFetch;
					_auditAttribute.GetMultiManyToOne(this);
					_auditAttribute.SuppressClearInGetMulti = false;
					_alreadyFetchedAuditAttribute = true;
				}
			}
			return _auditAttribute;
		}

		/// <summary> Retrieves all related entities of type 'AuditAttributeEntity' using a relation of type '1:n'.</summary>
		public virtual AuditAttributeCollection GetMultiAuditAttribute(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedAuditAttribute || forceFetch || _alwaysFetchAuditAttribute)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_auditAttribute.ParticipatesInTransaction)
					{
						this.Transaction.Add(_auditAttribute);
					}
					_auditAttribute.SuppressClearInGetMulti = !forceFetch;
					_auditAttribute.GetMultiManyToOne(this, filter);
					_auditAttribute.SuppressClearInGetMulti = false;
					_alreadyFetchedAuditAttribute = true;
				}
			}
			return _auditAttribute;
		}

		/// <summary> Retrieves all related entities of type 'AuditAttributeEntity' using a relation of type '1:n'.</summary>
		public virtual AuditAttributeCollection GetMultiAuditAttribute(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedAuditAttribute || forceFetch || _alwaysFetchAuditAttribute)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_auditAttribute.ParticipatesInTransaction)
					{
						this.Transaction.Add(_auditAttribute);
					}
					_auditAttribute.SuppressClearInGetMulti = !forceFetch;
					_auditAttribute.EntityFactoryToUse = entityFactoryToUse;
					_auditAttribute.GetMultiManyToOne(this);
					_auditAttribute.SuppressClearInGetMulti = false;
					_alreadyFetchedAuditAttribute = true;
				}
			}
			return _auditAttribute;
		}

		/// <summary> Retrieves all related entities of type 'AuditAttributeEntity' using a relation of type '1:n'.</summary>
		public virtual AuditAttributeCollection GetMultiAuditAttribute(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedAuditAttribute || forceFetch || _alwaysFetchAuditAttribute)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_auditAttribute.ParticipatesInTransaction)
					{
						this.Transaction.Add(_auditAttribute);
					}
					_auditAttribute.SuppressClearInGetMulti = !forceFetch;
					_auditAttribute.EntityFactoryToUse = entityFactoryToUse;
					_auditAttribute.GetMultiManyToOne(this, filter);
					_auditAttribute.SuppressClearInGetMulti = false;
					_alreadyFetchedAuditAttribute = true;
				}
			}
			return _auditAttribute;
		}

		/// <summary> Sets the collection parameters for the collection for 'AuditAttribute'.</summary>
		public virtual void SetCollectionParametersAuditAttribute(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_auditAttribute.SortClauses = sortClauses;
			_auditAttribute.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'AuditRelationEntity' using a relation of type '1:n'.</summary>
		public virtual AuditRelationCollection GetMultiAuditRelation(bool forceFetch)
		{
			if(!_alreadyFetchedAuditRelation || forceFetch || _alwaysFetchAuditRelation)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_auditRelation.ParticipatesInTransaction)
					{
						this.Transaction.Add(_auditRelation);
					}
					_auditRelation.SuppressClearInGetMulti = !forceFetch;
					_auditRelation.GetMultiManyToOne(this);
					_auditRelation.SuppressClearInGetMulti = false;
					_alreadyFetchedAuditRelation = true;
				}
			}
			return _auditRelation;
		}

		/// <summary> Retrieves all related entities of type 'AuditRelationEntity' using a relation of type '1:n'.</summary>
		public virtual AuditRelationCollection GetMultiAuditRelation(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedAuditRelation || forceFetch || _alwaysFetchAuditRelation)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_auditRelation.ParticipatesInTransaction)
					{
						this.Transaction.Add(_auditRelation);
					}
					_auditRelation.SuppressClearInGetMulti = !forceFetch;
					_auditRelation.GetMultiManyToOne(this, filter);
					_auditRelation.SuppressClearInGetMulti = false;
					_alreadyFetchedAuditRelation = true;
				}
			}
			return _auditRelation;
		}

		/// <summary> Retrieves all related entities of type 'AuditRelationEntity' using a relation of type '1:n'.</summary>
		public virtual AuditRelationCollection GetMultiAuditRelation(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedAuditRelation || forceFetch || _alwaysFetchAuditRelation)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_auditRelation.ParticipatesInTransaction)
					{
						this.Transaction.Add(_auditRelation);
					}
					_auditRelation.SuppressClearInGetMulti = !forceFetch;
					_auditRelation.EntityFactoryToUse = entityFactoryToUse;
					_auditRelation.GetMultiManyToOne(this);
					_auditRelation.SuppressClearInGetMulti = false;
					_alreadyFetchedAuditRelation = true;
				}
			}
			return _auditRelation;
		}

		/// <summary> Retrieves all related entities of type 'AuditRelationEntity' using a relation of type '1:n'.</summary>
		public virtual AuditRelationCollection GetMultiAuditRelation(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedAuditRelation || forceFetch || _alwaysFetchAuditRelation)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_auditRelation.ParticipatesInTransaction)
					{
						this.Transaction.Add(_auditRelation);
					}
					_auditRelation.SuppressClearInGetMulti = !forceFetch;
					_auditRelation.EntityFactoryToUse = entityFactoryToUse;
					_auditRelation.GetMultiManyToOne(this, filter);
					_auditRelation.SuppressClearInGetMulti = false;
					_alreadyFetchedAuditRelation = true;
				}
			}
			return _auditRelation;
		}

		/// <summary> Sets the collection parameters for the collection for 'AuditRelation'.</summary>
		public virtual void SetCollectionParametersAuditRelation(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_auditRelation.SortClauses = sortClauses;
			_auditRelation.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary>Disconnects all related entities from this entity instance. Used by cascading deletes.</summary>
		/// <returns>True if all disconnects succeeded, otherwise false.</returns>
		public bool UnsetRelatedEntities()
		{
			if(!this.IsNew)
			{
				GetMultiAuditAttribute(false);
				GetMultiAuditRelation(false);
			}
			if(_auditAttribute.Count > 0)
			{
				return false;
			}
			if(_auditRelation.Count > 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this AuditConsolidate.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateAuditConsolidateDAO().DeleteAuditConsolidate(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(AuditConsolidateFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ArchivedIndChanged event.</summary>
		protected virtual void OnArchivedIndChanged()
		{
			if(ArchivedIndChanged != null)
			{
				ArchivedIndChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SourceChanged event.</summary>
		protected virtual void OnSourceChanged()
		{
			if(SourceChanged != null)
			{
				SourceChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the StartDateChanged event.</summary>
		protected virtual void OnStartDateChanged()
		{
			if(StartDateChanged != null)
			{
				StartDateChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the EndDateChanged event.</summary>
		protected virtual void OnEndDateChanged()
		{
			if(EndDateChanged != null)
			{
				EndDateChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the TypeChanged event.</summary>
		protected virtual void OnTypeChanged()
		{
			if(TypeChanged != null)
			{
				TypeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ObjectCountChanged event.</summary>
		protected virtual void OnObjectCountChanged()
		{
			if(ObjectCountChanged != null)
			{
				ObjectCountChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the AttributeCountChanged event.</summary>
		protected virtual void OnAttributeCountChanged()
		{
			if(AttributeCountChanged != null)
			{
				AttributeCountChanged(this, new EventArgs());
			}
		}

		/// <summary> Inserts this entity into the persistent storage.</summary>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateAuditConsolidateDAO().AddAuditConsolidate(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateAuditConsolidateDAO().UpdateAuditConsolidate(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateAuditConsolidateDAO().UpdateAuditConsolidate(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.AuditConsolidateEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new AuditConsolidateValidator();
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
			_fieldsCustomProperties.Add("ArchivedInd", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Source", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("StartDate", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("EndDate", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Type", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ObjectCount", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("AttributeCount", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, AuditConsolidateValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.AuditConsolidateEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_auditAttribute = new AuditAttributeCollection(propertyDescriptorFactoryToUse, new AuditAttributeEntityFactory());
			_auditAttribute.SetContainingEntityInfo(this, "AuditConsolidate");
			_alwaysFetchAuditAttribute = false;
			_alreadyFetchedAuditAttribute = false;
			_auditRelation = new AuditRelationCollection(propertyDescriptorFactoryToUse, new AuditRelationEntityFactory());
			_auditRelation.SetContainingEntityInfo(this, "AuditConsolidate");
			_alwaysFetchAuditRelation = false;
			_alreadyFetchedAuditRelation = false;
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for AuditConsolidate which data should be fetched into this AuditConsolidate object</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary>Refetches this entity from the persistent storage</summary>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}

		/// <summary> Fetches the entity from the persistent storage, using the current transaction object if present.</summary>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateAuditConsolidateDAO().FetchAuditConsolidate(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static AuditConsolidateRelations Relations
		{
			get { return new AuditConsolidateRelations(); }
		}
	}
}
