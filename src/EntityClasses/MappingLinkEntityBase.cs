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
	/// <summary>Base class for the MappingLinkEntity class.</summary>
	[Serializable]
	public abstract class MappingLinkEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private MappingEntity _mapping;
		private bool _alwaysFetchMapping, _alreadyFetchedMapping;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary> The RowIDChanged event handler.</summary>
		public event EventHandler RowIDChanged;
		/// <summary> The MappingIDChanged event handler.</summary>
		public event EventHandler MappingIDChanged;
		/// <summary> The NameChanged event handler.</summary>
		public event EventHandler NameChanged;
		/// <summary> The SourceColumnChanged event handler.</summary>
		public event EventHandler SourceColumnChanged;
		/// <summary> The TargetColumnChanged event handler.</summary>
		public event EventHandler TargetColumnChanged;
		/// <summary> The ShowSourceChanged event handler.</summary>
		public event EventHandler ShowSourceChanged;
		/// <summary> The ShowTargetChanged event handler.</summary>
		public event EventHandler ShowTargetChanged;
		/// <summary> The MappingTypeChanged event handler.</summary>
		public event EventHandler MappingTypeChanged;
		/// <summary> The ConditionalColumnChanged event handler.</summary>
		public event EventHandler ConditionalColumnChanged;
		/// <summary> The OrderNrChanged event handler.</summary>
		public event EventHandler OrderNrChanged;
		/// <summary> The SortOperatorChanged event handler.</summary>
		public event EventHandler SortOperatorChanged;
		/// <summary> The OptionsChanged event handler.</summary>
		public event EventHandler OptionsChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static MappingLinkEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public MappingLinkEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new MappingLinkEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for MappingLink which data should be fetched into this MappingLink object</param>
		public MappingLinkEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new MappingLinkValidator(), new PropertyDescriptorFactory(), new MappingLinkEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for MappingLink which data should be fetched into this MappingLink object</param>
		/// <param name="validator">The custom validator object for this MappingLinkEntity</param>
		public MappingLinkEntityBase(System.Int32 rowID, MappingLinkValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new MappingLinkEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for MappingLink which data should be fetched into this MappingLink object</param>
		/// <param name="validator">The custom validator object for this MappingLinkEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public MappingLinkEntityBase(System.Int32 rowID, MappingLinkValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public MappingLinkEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected MappingLinkEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_mapping = (MappingEntity)info.GetValue("_mapping", typeof(MappingEntity));
			if(_mapping!=null)
			{
				_mapping.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchMapping = info.GetBoolean("_alwaysFetchMapping");
			_alreadyFetchedMapping = info.GetBoolean("_alreadyFetchedMapping");
		}

		/// <summary>Reads this entity from the XML node passed in and marks the relations as fetched when the related entities are present.</summary>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedMapping = (_mapping != null);
		}

		/// <summary>Saves the current MappingLink.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this MappingLink.</param>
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
			info.AddValue("_mapping", _mapping);
			info.AddValue("_alwaysFetchMapping", _alwaysFetchMapping);
			info.AddValue("_alreadyFetchedMapping", _alreadyFetchedMapping);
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

		/// <summary> The RowID property of the Entity MappingLink</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The MappingID property of the Entity MappingLink</summary>
		public virtual System.Int32 MappingID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.MappingID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for MappingID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.MappingID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.MappingID, value))
				{
					OnMappingIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Name property of the Entity MappingLink</summary>
		public virtual System.String Name
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.Name);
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
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.Name);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.Name, value))
				{
					OnNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SourceColumn property of the Entity MappingLink</summary>
		public virtual System.String SourceColumn
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.SourceColumn);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SourceColumn because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.SourceColumn);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.SourceColumn, value))
				{
					OnSourceColumnChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The TargetColumn property of the Entity MappingLink</summary>
		public virtual System.String TargetColumn
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.TargetColumn);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for TargetColumn because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.TargetColumn);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.TargetColumn, value))
				{
					OnTargetColumnChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ShowSource property of the Entity MappingLink</summary>
		public virtual System.Boolean ShowSource
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.ShowSource);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ShowSource because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.ShowSource);
					if((currentValue != null) && ((System.Boolean)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.ShowSource, value))
				{
					OnShowSourceChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ShowTarget property of the Entity MappingLink</summary>
		public virtual System.Boolean ShowTarget
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.ShowTarget);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ShowTarget because it is set to NULL.");
				}
				return (System.Boolean)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.ShowTarget);
					if((currentValue != null) && ((System.Boolean)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.ShowTarget, value))
				{
					OnShowTargetChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The MappingType property of the Entity MappingLink</summary>
		public virtual System.Int32 MappingType
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.MappingType);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for MappingType because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.MappingType);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.MappingType, value))
				{
					OnMappingTypeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ConditionalColumn property of the Entity MappingLink</summary>
		public virtual System.String ConditionalColumn
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.ConditionalColumn);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ConditionalColumn because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.ConditionalColumn);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.ConditionalColumn, value))
				{
					OnConditionalColumnChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The OrderNr property of the Entity MappingLink</summary>
		public virtual System.Int32 OrderNr
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.OrderNr);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for OrderNr because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.OrderNr);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.OrderNr, value))
				{
					OnOrderNrChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SortOperator property of the Entity MappingLink</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.SortOperator SortOperator
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.SortOperator);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SortOperator because it is set to NULL.");
				}
				return (SD.LLBLGen.Pro.ORMSupportClasses.SortOperator)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.SortOperator);
					if((currentValue != null) && ((SD.LLBLGen.Pro.ORMSupportClasses.SortOperator)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.SortOperator, value))
				{
					OnSortOperatorChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Options property of the Entity MappingLink</summary>
		public virtual System.String Options
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.Options);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Options because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)MappingLinkFieldIndex.Options);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)MappingLinkFieldIndex.Options, value))
				{
					OnOptionsChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> Retrieves the related entity of type 'MappingEntity', using a relation of type 'n:1'</summary>
		[Browsable(false)]
		public virtual MappingEntity Mapping
		{
			get { return GetSingleMapping(false); }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncMapping(value);
				}
				else
				{
					if(value==null)
					{
						if(_mapping != null)
						{
							_mapping.UnsetRelatedEntity(this, "MappingLink");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "MappingLink");
					}
				}
			}
		}
		/// <summary> Gets / sets the flag to always refetch the related entity of type 'MappingEntity' when it is requested.</summary>
		[Browsable(false)]
		public bool AlwaysFetchMapping { get { return _alwaysFetchMapping; } set { _alwaysFetchMapping = value; } }

		/// <summary>Sets the related entity property to the entity specified. Additionally it sets the sync info for this property.</summary>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Mapping":
					SetupSyncMapping(relatedEntity);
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
				case "Mapping":
					DesetupSyncMapping(false);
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
			if(_mapping!=null)
			{
				toReturn.Add(_mapping);
			}
			return toReturn;
		}

		/// <summary> Gets all member entity collections of this entity.</summary>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("MappingLinkEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Retrieves the related entity of type 'MappingEntity', using a relation of type 'n:1'</summary>
		public virtual MappingEntity GetSingleMapping()
		{
			return GetSingleMapping(false);
		}

		/// <summary> Retrieves the related entity of type 'MappingEntity', using a relation of type 'n:1', optionally refetching it.</summary>
		/// <param name="forceFetch">When true, the related entity is always refetched from the database.</param>
		public virtual MappingEntity GetSingleMapping(bool forceFetch)
		{
			if(!_alreadyFetchedMapping || forceFetch || _alwaysFetchMapping)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					int idToSet = 0;
					try
					{
						idToSet = MappingID;
					}
					catch
					{
					}
					if(idToSet == 0)
					{
						return null;
					}
					MappingEntity newEntity = new MappingEntity();
					newEntity.FetchUsingPK(MappingID);
					int indexOfInMemoryInstance = MappingDAO.MappingInstances.IndexOf(newEntity);
					if(indexOfInMemoryInstance != -1)
					{
						Mapping = MappingDAO.MappingInstances[indexOfInMemoryInstance];
					}
					else
					{
						if(this.ParticipatesInTransaction)
						{
							Transaction.Add(newEntity);
						}
						Mapping = newEntity;
						MappingDAO.MappingInstances.Add(newEntity);
					}
					_alreadyFetchedMapping = true;
				}
			}
			return _mapping;
		}

		/// <summary>Disconnects all related entities from this entity instance. Used by cascading deletes.</summary>
		/// <returns>True if all disconnects succeeded, otherwise false.</returns>
		public bool UnsetRelatedEntities()
		{
			DesetupSyncMapping(true);
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this MappingLink.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateMappingLinkDAO().DeleteMappingLink(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(MappingLinkFieldIndex fieldIndex)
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

		/// <summary> Raises the MappingIDChanged event.</summary>
		protected virtual void OnMappingIDChanged()
		{
			if(MappingIDChanged != null)
			{
				MappingIDChanged(this, new EventArgs());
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

		/// <summary> Raises the SourceColumnChanged event.</summary>
		protected virtual void OnSourceColumnChanged()
		{
			if(SourceColumnChanged != null)
			{
				SourceColumnChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the TargetColumnChanged event.</summary>
		protected virtual void OnTargetColumnChanged()
		{
			if(TargetColumnChanged != null)
			{
				TargetColumnChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ShowSourceChanged event.</summary>
		protected virtual void OnShowSourceChanged()
		{
			if(ShowSourceChanged != null)
			{
				ShowSourceChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ShowTargetChanged event.</summary>
		protected virtual void OnShowTargetChanged()
		{
			if(ShowTargetChanged != null)
			{
				ShowTargetChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the MappingTypeChanged event.</summary>
		protected virtual void OnMappingTypeChanged()
		{
			if(MappingTypeChanged != null)
			{
				MappingTypeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ConditionalColumnChanged event.</summary>
		protected virtual void OnConditionalColumnChanged()
		{
			if(ConditionalColumnChanged != null)
			{
				ConditionalColumnChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the OrderNrChanged event.</summary>
		protected virtual void OnOrderNrChanged()
		{
			if(OrderNrChanged != null)
			{
				OrderNrChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SortOperatorChanged event.</summary>
		protected virtual void OnSortOperatorChanged()
		{
			if(SortOperatorChanged != null)
			{
				SortOperatorChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the OptionsChanged event.</summary>
		protected virtual void OnOptionsChanged()
		{
			if(OptionsChanged != null)
			{
				OptionsChanged(this, new EventArgs());
			}
		}

		/// <summary> Synchronizes the FK fields with the related entity after that entity has been saved.</summary>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			IEntity savedEntity = (IEntity)sender;
			ArrayList syncInfos = new ArrayList(base.GetEntitySyncInformation(savedEntity).Values);
			for(int i = 0; i < syncInfos.Count; i++)
			{
				EntitySyncInfoSS syncInfo = (EntitySyncInfoSS)syncInfos[i];
				base.SyncFKFields(syncInfo.Relation, syncInfo.DataSupplyingEntity);
			}
		}

		/// <summary> Inserts this entity into the persistent storage.</summary>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateMappingLinkDAO().AddMappingLink(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateMappingLinkDAO().UpdateMappingLink(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateMappingLinkDAO().UpdateMappingLink(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MappingLinkEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new MappingLinkValidator();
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
			_fieldsCustomProperties.Add("MappingID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SourceColumn", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("TargetColumn", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ShowSource", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ShowTarget", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("MappingType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ConditionalColumn", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("OrderNr", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SortOperator", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Options", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, MappingLinkValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MappingLinkEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_mapping = null;
			_alwaysFetchMapping = false;
			_alreadyFetchedMapping = false;
		}

		/// <summary> Removes the sync logic for member _mapping</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncMapping(bool signalRelatedEntity)
		{
			if(_mapping != null)
			{
				_mapping.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_mapping.UnsetRelatedEntity(this, "MappingLink");
				}
				base.UnsetEntitySyncInformation("Mapping", _mapping, MappingLinkEntityBase.Relations.MappingEntityUsingMappingID);
				_mapping = null;
			}
		}

		/// <summary> Sets up the sync logic for member _mapping</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncMapping(IEntity relatedEntity)
		{
			DesetupSyncMapping(true);
			if(relatedEntity != null)
			{
				_mapping = (MappingEntity)relatedEntity;
				base.SetEntitySyncInformation("Mapping", _mapping, MappingLinkEntityBase.Relations.MappingEntityUsingMappingID);
				_mapping.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_mapping.IsNew)
				{
					base.SyncFKFields(MappingLinkEntityBase.Relations.MappingEntityUsingMappingID, _mapping);
				}
			}
			_alreadyFetchedMapping = (relatedEntity != null);
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for MappingLink which data should be fetched into this MappingLink object</param>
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
			DAOFactory.CreateMappingLinkDAO().FetchMappingLink(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static MappingLinkRelations Relations
		{
			get { return new MappingLinkRelations(); }
		}
	}
}
