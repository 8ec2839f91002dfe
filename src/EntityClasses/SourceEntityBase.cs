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
	/// <summary>Base class for the SourceEntity class.</summary>
	[Serializable]
	public abstract class SourceEntityBase : EntityBase, ISerializable
	{
		#region Class Member Declarations
		private ParamValueSourceCollection _paramValueSource;
		private bool _alwaysFetchParamValueSource, _alreadyFetchedParamValueSource;
		private SourceItemCollection _sourceItems;
		private bool _alwaysFetchSourceItems, _alreadyFetchedSourceItems;
		private SourceSourceCollection _sourceSourceAsParent;
		private bool _alwaysFetchSourceSourceAsParent, _alreadyFetchedSourceSourceAsParent;
		private SourceSourceCollection _sourceSourceAsChild;
		private bool _alwaysFetchSourceSourceAsChild, _alreadyFetchedSourceSourceAsChild;
		private CustomSourceEntity _customSource;
		private bool _alwaysFetchCustomSource, _alreadyFetchedCustomSource;
		private DiagramEntity _diagram;
		private bool _alwaysFetchDiagram, _alreadyFetchedDiagram;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary> The RowIDChanged event handler.</summary>
		public event EventHandler RowIDChanged;
		/// <summary> The DiagramIDChanged event handler.</summary>
		public event EventHandler DiagramIDChanged;
		/// <summary> The ClassNameChanged event handler.</summary>
		public event EventHandler ClassNameChanged;
		/// <summary> The NameChanged event handler.</summary>
		public event EventHandler NameChanged;
		/// <summary> The LeftChanged event handler.</summary>
		public event EventHandler LeftChanged;
		/// <summary> The TopChanged event handler.</summary>
		public event EventHandler TopChanged;
		/// <summary> The WidthChanged event handler.</summary>
		public event EventHandler WidthChanged;
		/// <summary> The HeightChanged event handler.</summary>
		public event EventHandler HeightChanged;
		/// <summary> The FilterChanged event handler.</summary>
		public event EventHandler FilterChanged;
		/// <summary> The DescriptionChanged event handler.</summary>
		public event EventHandler DescriptionChanged;
		/// <summary> The AliasChanged event handler.</summary>
		public event EventHandler AliasChanged;
		/// <summary> The FilterTypeChanged event handler.</summary>
		public event EventHandler FilterTypeChanged;
		/// <summary> The CustomSourceIDChanged event handler.</summary>
		public event EventHandler CustomSourceIDChanged;
		/// <summary> The OriginChanged event handler.</summary>
		public event EventHandler OriginChanged;
		/// <summary> The OwnerChanged event handler.</summary>
		public event EventHandler OwnerChanged;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static SourceEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public SourceEntityBase()
		{
			InitClassEmpty(new PropertyDescriptorFactory(), new SourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Source which data should be fetched into this Source object</param>
		public SourceEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new SourceValidator(), new PropertyDescriptorFactory(), new SourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Source which data should be fetched into this Source object</param>
		/// <param name="validator">The custom validator object for this SourceEntity</param>
		public SourceEntityBase(System.Int32 rowID, SourceValidator validator)
		{
			InitClassFetch(rowID, validator, new PropertyDescriptorFactory(), new SourceEntityFactory());
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Source which data should be fetched into this Source object</param>
		/// <param name="validator">The custom validator object for this SourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public SourceEntityBase(System.Int32 rowID, SourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public SourceEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		protected SourceEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_paramValueSource = (ParamValueSourceCollection)info.GetValue("_paramValueSource", typeof(ParamValueSourceCollection));
			_alwaysFetchParamValueSource = info.GetBoolean("_alwaysFetchParamValueSource");
			_alreadyFetchedParamValueSource = info.GetBoolean("_alreadyFetchedParamValueSource");
			_sourceItems = (SourceItemCollection)info.GetValue("_sourceItems", typeof(SourceItemCollection));
			_alwaysFetchSourceItems = info.GetBoolean("_alwaysFetchSourceItems");
			_alreadyFetchedSourceItems = info.GetBoolean("_alreadyFetchedSourceItems");
			_sourceSourceAsParent = (SourceSourceCollection)info.GetValue("_sourceSourceAsParent", typeof(SourceSourceCollection));
			_alwaysFetchSourceSourceAsParent = info.GetBoolean("_alwaysFetchSourceSourceAsParent");
			_alreadyFetchedSourceSourceAsParent = info.GetBoolean("_alreadyFetchedSourceSourceAsParent");
			_sourceSourceAsChild = (SourceSourceCollection)info.GetValue("_sourceSourceAsChild", typeof(SourceSourceCollection));
			_alwaysFetchSourceSourceAsChild = info.GetBoolean("_alwaysFetchSourceSourceAsChild");
			_alreadyFetchedSourceSourceAsChild = info.GetBoolean("_alreadyFetchedSourceSourceAsChild");
			_customSource = (CustomSourceEntity)info.GetValue("_customSource", typeof(CustomSourceEntity));
			if(_customSource!=null)
			{
				_customSource.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchCustomSource = info.GetBoolean("_alwaysFetchCustomSource");
			_alreadyFetchedCustomSource = info.GetBoolean("_alreadyFetchedCustomSource");
			_diagram = (DiagramEntity)info.GetValue("_diagram", typeof(DiagramEntity));
			if(_diagram!=null)
			{
				_diagram.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchDiagram = info.GetBoolean("_alwaysFetchDiagram");
			_alreadyFetchedDiagram = info.GetBoolean("_alreadyFetchedDiagram");
		}

		/// <summary>Reads this entity from the XML node passed in and marks the relations as fetched when the related entities are present.</summary>
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedParamValueSource = (_paramValueSource.Count > 0);
			_alreadyFetchedSourceItems = (_sourceItems.Count > 0);
			_alreadyFetchedSourceSourceAsParent = (_sourceSourceAsParent.Count > 0);
			_alreadyFetchedSourceSourceAsChild = (_sourceSourceAsChild.Count > 0);
			_alreadyFetchedCustomSource = (_customSource != null);
			_alreadyFetchedDiagram = (_diagram != null);
		}

		/// <summary>Saves the current Source.</summary>
		/// <param name="updateRestriction">The update restriction to check before this entity is saved. Can be null.</param>
		/// <param name="recurse">Use true if all newly associated related entities are also to be saved with this Source.</param>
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
			info.AddValue("_paramValueSource", _paramValueSource);
			info.AddValue("_alwaysFetchParamValueSource", _alwaysFetchParamValueSource);
			info.AddValue("_alreadyFetchedParamValueSource", _alreadyFetchedParamValueSource);
			info.AddValue("_sourceItems", _sourceItems);
			info.AddValue("_alwaysFetchSourceItems", _alwaysFetchSourceItems);
			info.AddValue("_alreadyFetchedSourceItems", _alreadyFetchedSourceItems);
			info.AddValue("_sourceSourceAsParent", _sourceSourceAsParent);
			info.AddValue("_alwaysFetchSourceSourceAsParent", _alwaysFetchSourceSourceAsParent);
			info.AddValue("_alreadyFetchedSourceSourceAsParent", _alreadyFetchedSourceSourceAsParent);
			info.AddValue("_sourceSourceAsChild", _sourceSourceAsChild);
			info.AddValue("_alwaysFetchSourceSourceAsChild", _alwaysFetchSourceSourceAsChild);
			info.AddValue("_alreadyFetchedSourceSourceAsChild", _alreadyFetchedSourceSourceAsChild);
			info.AddValue("_customSource", _customSource);
			info.AddValue("_alwaysFetchCustomSource", _alwaysFetchCustomSource);
			info.AddValue("_alreadyFetchedCustomSource", _alreadyFetchedCustomSource);
			info.AddValue("_diagram", _diagram);
			info.AddValue("_alwaysFetchDiagram", _alwaysFetchDiagram);
			info.AddValue("_alreadyFetchedDiagram", _alreadyFetchedDiagram);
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

		/// <summary> The RowID property of the Entity Source</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.RowID);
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
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The DiagramID property of the Entity Source</summary>
		public virtual System.Int32 DiagramID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.DiagramID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for DiagramID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.DiagramID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.DiagramID, value))
				{
					OnDiagramIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ClassName property of the Entity Source</summary>
		public virtual System.String ClassName
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.ClassName);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ClassName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.ClassName);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.ClassName, value))
				{
					OnClassNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Name property of the Entity Source</summary>
		public virtual System.String Name
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.Name);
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
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.Name);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.Name, value))
				{
					OnNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Left property of the Entity Source</summary>
		public virtual System.Int32 Left
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.Left);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Left because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.Left);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.Left, value))
				{
					OnLeftChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Top property of the Entity Source</summary>
		public virtual System.Int32 Top
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.Top);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Top because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.Top);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.Top, value))
				{
					OnTopChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Width property of the Entity Source</summary>
		public virtual System.Int32 Width
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.Width);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Width because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.Width);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.Width, value))
				{
					OnWidthChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Height property of the Entity Source</summary>
		public virtual System.Int32 Height
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.Height);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Height because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.Height);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.Height, value))
				{
					OnHeightChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Filter property of the Entity Source</summary>
		public virtual System.String Filter
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.Filter);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Filter because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.Filter);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.Filter, value))
				{
					OnFilterChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Description property of the Entity Source</summary>
		public virtual System.String Description
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.Description);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Description because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.Description);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.Description, value))
				{
					OnDescriptionChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Alias property of the Entity Source</summary>
		public virtual System.String Alias
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.Alias);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Alias because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.Alias);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.Alias, value))
				{
					OnAliasChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The FilterType property of the Entity Source</summary>
		public virtual System.Byte FilterType
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.FilterType);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for FilterType because it is set to NULL.");
				}
				return (System.Byte)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.FilterType);
					if((currentValue != null) && ((System.Byte)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.FilterType, value))
				{
					OnFilterTypeChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The CustomSourceID property of the Entity Source</summary>
		public virtual System.Int32 CustomSourceID
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.CustomSourceID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for CustomSourceID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.CustomSourceID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.CustomSourceID, value))
				{
					OnCustomSourceIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Origin property of the Entity Source</summary>
		public virtual System.String Origin
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.Origin);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Origin because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.Origin);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.Origin, value))
				{
					OnOriginChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Owner property of the Entity Source</summary>
		public virtual System.String Owner
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)SourceFieldIndex.Owner);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Owner because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = base.GetCurrentFieldValue((int)SourceFieldIndex.Owner);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)SourceFieldIndex.Owner, value))
				{
					OnOwnerChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary>Retrieves the related entity collection 'ParamValueSource', using a relation of type '1:n'</summary>
		public virtual ParamValueSourceCollection ParamValueSource
		{
			get { return GetMultiParamValueSource(false); }
		}
		/// <summary>Gets / sets if the collection 'ParamValueSource' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchParamValueSource { get { return _alwaysFetchParamValueSource; } set { _alwaysFetchParamValueSource = value; } }

		/// <summary>Retrieves the related entity collection 'SourceItems', using a relation of type '1:n'</summary>
		public virtual SourceItemCollection SourceItems
		{
			get { return GetMultiSourceItems(false); }
		}
		/// <summary>Gets / sets if the collection 'SourceItems' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchSourceItems { get { return _alwaysFetchSourceItems; } set { _alwaysFetchSourceItems = value; } }

		/// <summary>Retrieves the related entity collection 'SourceSourceAsParent', using a relation of type '1:n'</summary>
		public virtual SourceSourceCollection SourceSourceAsParent
		{
			get { return GetMultiSourceSourceAsParent(false); }
		}
		/// <summary>Gets / sets if the collection 'SourceSourceAsParent' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchSourceSourceAsParent { get { return _alwaysFetchSourceSourceAsParent; } set { _alwaysFetchSourceSourceAsParent = value; } }

		/// <summary>Retrieves the related entity collection 'SourceSourceAsChild', using a relation of type '1:n'</summary>
		public virtual SourceSourceCollection SourceSourceAsChild
		{
			get { return GetMultiSourceSourceAsChild(false); }
		}
		/// <summary>Gets / sets if the collection 'SourceSourceAsChild' has to be always refetched when this property is accessed</summary>
		[Browsable(false)]
		public bool AlwaysFetchSourceSourceAsChild { get { return _alwaysFetchSourceSourceAsChild; } set { _alwaysFetchSourceSourceAsChild = value; } }

		/// <summary> Retrieves the related entity of type 'CustomSourceEntity', using a relation of type 'n:1'</summary>
		[Browsable(false)]
		public virtual CustomSourceEntity CustomSource
		{
			get { return GetSingleCustomSource(false); }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncCustomSource(value);
				}
				else
				{
					if(value==null)
					{
						if(_customSource != null)
						{
							_customSource.UnsetRelatedEntity(this, "Source");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "Source");
					}
				}
			}
		}
		/// <summary> Gets / sets the flag to always refetch the related entity of type 'CustomSourceEntity' when it is requested.</summary>
		[Browsable(false)]
		public bool AlwaysFetchCustomSource { get { return _alwaysFetchCustomSource; } set { _alwaysFetchCustomSource = value; } }

		/// <summary> Retrieves the related entity of type 'DiagramEntity', using a relation of type 'n:1'</summary>
		[Browsable(false)]
		public virtual DiagramEntity Diagram
		{
			get { return GetSingleDiagram(false); }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncDiagram(value);
				}
				else
				{
					if(value==null)
					{
						if(_diagram != null)
						{
							_diagram.UnsetRelatedEntity(this, "Sources");
						}
					}
					else
					{
						value.SetRelatedEntity(this, "Sources");
					}
				}
			}
		}
		/// <summary> Gets / sets the flag to always refetch the related entity of type 'DiagramEntity' when it is requested.</summary>
		[Browsable(false)]
		public bool AlwaysFetchDiagram { get { return _alwaysFetchDiagram; } set { _alwaysFetchDiagram = value; } }

		/// <summary>Sets the related entity property to the entity specified. Additionally it sets the sync info for this property.</summary>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "CustomSource":
					SetupSyncCustomSource(relatedEntity);
					break;
				case "Diagram":
					SetupSyncDiagram(relatedEntity);
					break;
				case "ParamValueSource":
					_paramValueSource.Add((ParamValueSourceEntity)relatedEntity);
					break;
				case "SourceItems":
					_sourceItems.Add((SourceItemEntity)relatedEntity);
					break;
				case "SourceSourceAsParent":
					_sourceSourceAsParent.Add((SourceSourceEntity)relatedEntity);
					break;
				case "SourceSourceAsChild":
					_sourceSourceAsChild.Add((SourceSourceEntity)relatedEntity);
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
				case "CustomSource":
					DesetupSyncCustomSource(false);
					break;
				case "Diagram":
					DesetupSyncDiagram(false);
					break;
				case "ParamValueSource":
					_paramValueSource.Remove((ParamValueSourceEntity)relatedEntity);
					break;
				case "SourceItems":
					_sourceItems.Remove((SourceItemEntity)relatedEntity);
					break;
				case "SourceSourceAsParent":
					_sourceSourceAsParent.Remove((SourceSourceEntity)relatedEntity);
					break;
				case "SourceSourceAsChild":
					_sourceSourceAsChild.Remove((SourceSourceEntity)relatedEntity);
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
			if(_customSource!=null)
			{
				toReturn.Add(_customSource);
			}
			if(_diagram!=null)
			{
				toReturn.Add(_diagram);
			}
			return toReturn;
		}

		/// <summary> Gets all member entity collections of this entity.</summary>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			toReturn.Add(_paramValueSource);
			toReturn.Add(_sourceItems);
			toReturn.Add(_sourceSourceAsParent);
			toReturn.Add(_sourceSourceAsChild);
			return toReturn;
		}

		/// <summary>Converts this entity to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("SourceEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceEntity' using a relation of type '1:n'.</summary>
		public virtual ParamValueSourceCollection GetMultiParamValueSource(bool forceFetch)
		{
			if(!_alreadyFetchedParamValueSource || forceFetch || _alwaysFetchParamValueSource)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_paramValueSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_paramValueSource);
					}
					_paramValueSource.SuppressClearInGetMulti = !forceFetch;
					_paramValueSource.GetMultiManyToOne((FunctoidEntityBase)null, this);
					_paramValueSource.SuppressClearInGetMulti = false;
					_alreadyFetchedParamValueSource = true;
				}
			}
			return _paramValueSource;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceEntity' using a relation of type '1:n'.</summary>
		public virtual ParamValueSourceCollection GetMultiParamValueSource(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedParamValueSource || forceFetch || _alwaysFetchParamValueSource)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_paramValueSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_paramValueSource);
					}
					_paramValueSource.SuppressClearInGetMulti = !forceFetch;
					_paramValueSource.GetMultiManyToOne((FunctoidEntityBase)null, this, filter);
					_paramValueSource.SuppressClearInGetMulti = false;
					_alreadyFetchedParamValueSource = true;
				}
			}
			return _paramValueSource;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceEntity' using a relation of type '1:n'.</summary>
		public virtual ParamValueSourceCollection GetMultiParamValueSource(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedParamValueSource || forceFetch || _alwaysFetchParamValueSource)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_paramValueSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_paramValueSource);
					}
					_paramValueSource.SuppressClearInGetMulti = !forceFetch;
					_paramValueSource.EntityFactoryToUse = entityFactoryToUse;
					_paramValueSource.GetMultiManyToOne((FunctoidEntityBase)null, this);
					_paramValueSource.SuppressClearInGetMulti = false;
					_alreadyFetchedParamValueSource = true;
				}
			}
			return _paramValueSource;
		}

		/// <summary> Retrieves all related entities of type 'ParamValueSourceEntity' using a relation of type '1:n'.</summary>
		public virtual ParamValueSourceCollection GetMultiParamValueSource(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedParamValueSource || forceFetch || _alwaysFetchParamValueSource)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_paramValueSource.ParticipatesInTransaction)
					{
						this.Transaction.Add(_paramValueSource);
					}
					_paramValueSource.SuppressClearInGetMulti = !forceFetch;
					_paramValueSource.EntityFactoryToUse = entityFactoryToUse;
					_paramValueSource.GetMultiManyToOne((FunctoidEntityBase)null, this, filter);
					_paramValueSource.SuppressClearInGetMulti = false;
					_alreadyFetchedParamValueSource = true;
				}
			}
			return _paramValueSource;
		}

		/// <summary> Sets the collection parameters for the collection for 'ParamValueSource'.</summary>
		public virtual void SetCollectionParametersParamValueSource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_paramValueSource.SortClauses = sortClauses;
			_paramValueSource.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'SourceItemEntity' using a relation of type '1:n'.</summary>
		public virtual SourceItemCollection GetMultiSourceItems(bool forceFetch)
		{
			if(!_alreadyFetchedSourceItems || forceFetch || _alwaysFetchSourceItems)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceItems.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceItems);
					}
					_sourceItems.SuppressClearInGetMulti = !forceFetch;
					_sourceItems.GetMultiManyToOne(this);
					_sourceItems.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceItems = true;
				}
			}
			return _sourceItems;
		}

		/// <summary> Retrieves all related entities of type 'SourceItemEntity' using a relation of type '1:n'.</summary>
		public virtual SourceItemCollection GetMultiSourceItems(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedSourceItems || forceFetch || _alwaysFetchSourceItems)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceItems.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceItems);
					}
					_sourceItems.SuppressClearInGetMulti = !forceFetch;
					_sourceItems.GetMultiManyToOne(this, filter);
					_sourceItems.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceItems = true;
				}
			}
			return _sourceItems;
		}

		/// <summary> Retrieves all related entities of type 'SourceItemEntity' using a relation of type '1:n'.</summary>
		public virtual SourceItemCollection GetMultiSourceItems(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedSourceItems || forceFetch || _alwaysFetchSourceItems)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceItems.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceItems);
					}
					_sourceItems.SuppressClearInGetMulti = !forceFetch;
					_sourceItems.EntityFactoryToUse = entityFactoryToUse;
					_sourceItems.GetMultiManyToOne(this);
					_sourceItems.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceItems = true;
				}
			}
			return _sourceItems;
		}

		/// <summary> Retrieves all related entities of type 'SourceItemEntity' using a relation of type '1:n'.</summary>
		public virtual SourceItemCollection GetMultiSourceItems(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedSourceItems || forceFetch || _alwaysFetchSourceItems)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceItems.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceItems);
					}
					_sourceItems.SuppressClearInGetMulti = !forceFetch;
					_sourceItems.EntityFactoryToUse = entityFactoryToUse;
					_sourceItems.GetMultiManyToOne(this, filter);
					_sourceItems.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceItems = true;
				}
			}
			return _sourceItems;
		}

		/// <summary> Sets the collection parameters for the collection for 'SourceItems'.</summary>
		public virtual void SetCollectionParametersSourceItems(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_sourceItems.SortClauses = sortClauses;
			_sourceItems.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceSourceCollection GetMultiSourceSourceAsParent(bool forceFetch)
		{
			if(!_alreadyFetchedSourceSourceAsParent || forceFetch || _alwaysFetchSourceSourceAsParent)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceSourceAsParent.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceSourceAsParent);
					}
					_sourceSourceAsParent.SuppressClearInGetMulti = !forceFetch;
					_sourceSourceAsParent.GetMultiManyToOne(this, (SourceEntityBase)null);
					_sourceSourceAsParent.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceSourceAsParent = true;
				}
			}
			return _sourceSourceAsParent;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceSourceCollection GetMultiSourceSourceAsParent(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedSourceSourceAsParent || forceFetch || _alwaysFetchSourceSourceAsParent)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceSourceAsParent.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceSourceAsParent);
					}
					_sourceSourceAsParent.SuppressClearInGetMulti = !forceFetch;
					_sourceSourceAsParent.GetMultiManyToOne(this, (SourceEntityBase)null, filter);
					_sourceSourceAsParent.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceSourceAsParent = true;
				}
			}
			return _sourceSourceAsParent;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceSourceCollection GetMultiSourceSourceAsParent(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedSourceSourceAsParent || forceFetch || _alwaysFetchSourceSourceAsParent)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceSourceAsParent.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceSourceAsParent);
					}
					_sourceSourceAsParent.SuppressClearInGetMulti = !forceFetch;
					_sourceSourceAsParent.EntityFactoryToUse = entityFactoryToUse;
					_sourceSourceAsParent.GetMultiManyToOne(this, (SourceEntityBase)null);
					_sourceSourceAsParent.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceSourceAsParent = true;
				}
			}
			return _sourceSourceAsParent;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceSourceCollection GetMultiSourceSourceAsParent(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedSourceSourceAsParent || forceFetch || _alwaysFetchSourceSourceAsParent)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceSourceAsParent.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceSourceAsParent);
					}
					_sourceSourceAsParent.SuppressClearInGetMulti = !forceFetch;
					_sourceSourceAsParent.EntityFactoryToUse = entityFactoryToUse;
					_sourceSourceAsParent.GetMultiManyToOne(this, (SourceEntityBase)null, filter);
					_sourceSourceAsParent.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceSourceAsParent = true;
				}
			}
			return _sourceSourceAsParent;
		}

		/// <summary> Sets the collection parameters for the collection for 'SourceSourceAsParent'.</summary>
		public virtual void SetCollectionParametersSourceSourceAsParent(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_sourceSourceAsParent.SortClauses = sortClauses;
			_sourceSourceAsParent.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceSourceCollection GetMultiSourceSourceAsChild(bool forceFetch)
		{
			if(!_alreadyFetchedSourceSourceAsChild || forceFetch || _alwaysFetchSourceSourceAsChild)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceSourceAsChild.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceSourceAsChild);
					}
					_sourceSourceAsChild.SuppressClearInGetMulti = !forceFetch;
					_sourceSourceAsChild.GetMultiManyToOne((SourceEntityBase)null, this);
					_sourceSourceAsChild.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceSourceAsChild = true;
				}
			}
			return _sourceSourceAsChild;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceSourceCollection GetMultiSourceSourceAsChild(bool forceFetch, IPredicateExpression filter)
		{
			if(!_alreadyFetchedSourceSourceAsChild || forceFetch || _alwaysFetchSourceSourceAsChild)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceSourceAsChild.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceSourceAsChild);
					}
					_sourceSourceAsChild.SuppressClearInGetMulti = !forceFetch;
					_sourceSourceAsChild.GetMultiManyToOne((SourceEntityBase)null, this, filter);
					_sourceSourceAsChild.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceSourceAsChild = true;
				}
			}
			return _sourceSourceAsChild;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceSourceCollection GetMultiSourceSourceAsChild(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(!_alreadyFetchedSourceSourceAsChild || forceFetch || _alwaysFetchSourceSourceAsChild)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceSourceAsChild.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceSourceAsChild);
					}
					_sourceSourceAsChild.SuppressClearInGetMulti = !forceFetch;
					_sourceSourceAsChild.EntityFactoryToUse = entityFactoryToUse;
					_sourceSourceAsChild.GetMultiManyToOne((SourceEntityBase)null, this);
					_sourceSourceAsChild.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceSourceAsChild = true;
				}
			}
			return _sourceSourceAsChild;
		}

		/// <summary> Retrieves all related entities of type 'SourceSourceEntity' using a relation of type '1:n'.</summary>
		public virtual SourceSourceCollection GetMultiSourceSourceAsChild(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if(!_alreadyFetchedSourceSourceAsChild || forceFetch || _alwaysFetchSourceSourceAsChild)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					if(this.ParticipatesInTransaction && !_sourceSourceAsChild.ParticipatesInTransaction)
					{
						this.Transaction.Add(_sourceSourceAsChild);
					}
					_sourceSourceAsChild.SuppressClearInGetMulti = !forceFetch;
					_sourceSourceAsChild.EntityFactoryToUse = entityFactoryToUse;
					_sourceSourceAsChild.GetMultiManyToOne((SourceEntityBase)null, this, filter);
					_sourceSourceAsChild.SuppressClearInGetMulti = false;
					_alreadyFetchedSourceSourceAsChild = true;
				}
			}
			return _sourceSourceAsChild;
		}

		/// <summary> Sets the collection parameters for the collection for 'SourceSourceAsChild'.</summary>
		public virtual void SetCollectionParametersSourceSourceAsChild(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_sourceSourceAsChild.SortClauses = sortClauses;
			_sourceSourceAsChild.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves the related entity of type 'CustomSourceEntity', using a relation of type 'n:1'</summary>
		public virtual CustomSourceEntity GetSingleCustomSource()
		{
			return GetSingleCustomSource(false);
		}

		/// <summary> Retrieves the related entity of type 'CustomSourceEntity', using a relation of type 'n:1', optionally refetching it.</summary>
		/// <param name="forceFetch">When true, the related entity is always refetched from the database.</param>
		public virtual CustomSourceEntity GetSingleCustomSource(bool forceFetch)
		{
			if(!_alreadyFetchedCustomSource || forceFetch || _alwaysFetchCustomSource)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					int idToSet = 0;
					try
					{
						idToSet = CustomSourceID;
					}
					catch
					{
					}
					if(idToSet == 0)
					{
						return null;
					}
					CustomSourceEntity newEntity = new CustomSourceEntity();
					newEntity.FetchUsingPK(CustomSourceID);
					int indexOfInMemoryInstance = CustomSourceDAO.CustomSourceInstances.IndexOf(newEntity);
					if(indexOfInMemoryInstance != -1)
					{
						CustomSource = CustomSourceDAO.CustomSourceInstances[indexOfInMemoryInstance];
					}
					else
					{
						if(this.ParticipatesInTransaction)
						{
							Transaction.Add(newEntity);
						}
						CustomSource = newEntity;
						CustomSourceDAO.CustomSourceInstances.Add(newEntity);
					}
					_alreadyFetchedCustomSource = true;
				}
			}
			return _customSource;
		}

		/// <summary> Retrieves the related entity of type 'DiagramEntity', using a relation of type 'n:1'</summary>
		public virtual DiagramEntity GetSingleDiagram()
		{
			return GetSingleDiagram(false);
		}

		/// <summary> Retrieves the related entity of type 'DiagramEntity', using a relation of type 'n:1', optionally refetching it.</summary>
		/// <param name="forceFetch">When true, the related entity is always refetched from the database.</param>
		public virtual DiagramEntity GetSingleDiagram(bool forceFetch)
		{
			if(!_alreadyFetchedDiagram || forceFetch || _alwaysFetchDiagram)
			{
				if(!IsSerializing && !IsDeserializing)
				{
					int idToSet = 0;
					try
					{
						idToSet = DiagramID;
					}
					catch
					{
					}
					if(idToSet == 0)
					{
						return null;
					}
					DiagramEntity newEntity = new DiagramEntity();
					newEntity.FetchUsingPK(DiagramID);
					int indexOfInMemoryInstance = DiagramDAO.DiagramInstances.IndexOf(newEntity);
					if(indexOfInMemoryInstance != -1)
					{
						Diagram = DiagramDAO.DiagramInstances[indexOfInMemoryInstance];
					}
					else
					{
						if(this.ParticipatesInTransaction)
						{
							Transaction.Add(newEntity);
						}
						Diagram = newEntity;
						DiagramDAO.DiagramInstances.Add(newEntity);
					}
					_alreadyFetchedDiagram = true;
				}
			}
			return _diagram;
		}

		/// <summary>Disconnects all related entities from this entity instance. Used by cascading deletes.</summary>
		/// <returns>True if all disconnects succeeded, otherwise false.</returns>
		public bool UnsetRelatedEntities()
		{
			if(!this.IsNew)
			{
				GetMultiParamValueSource(false);
				GetMultiSourceItems(false);
				GetMultiSourceSourceAsParent(false);
				GetMultiSourceSourceAsChild(false);
			}
			if(_paramValueSource.Count > 0)
			{
				return false;
			}
			if(_sourceItems.Count > 0)
			{
				return false;
			}
			if(_sourceSourceAsParent.Count > 0)
			{
				return false;
			}
			if(_sourceSourceAsChild.Count > 0)
			{
				return false;
			}
			DesetupSyncCustomSource(true);
			DesetupSyncDiagram(true);
			return true;
		}

		/// <summary>Deletes itself from the persistent storage.</summary>
		/// <param name="deleteRestriction">Additional restriction to check before actually deleting this Source.</param>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool toReturn = DAOFactory.CreateSourceDAO().DeleteSource(this.Fields, this.Transaction, deleteRestriction);
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}

		/// <summary> Determines whether the field's original value is null. Unsaved changes are not taken into account.</summary>
		public bool TestOriginalFieldValueForNull(SourceFieldIndex fieldIndex)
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

		/// <summary> Raises the FilterChanged event.</summary>
		protected virtual void OnFilterChanged()
		{
			if(FilterChanged != null)
			{
				FilterChanged(this, new EventArgs());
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

		/// <summary> Raises the AliasChanged event.</summary>
		protected virtual void OnAliasChanged()
		{
			if(AliasChanged != null)
			{
				AliasChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the FilterTypeChanged event.</summary>
		protected virtual void OnFilterTypeChanged()
		{
			if(FilterTypeChanged != null)
			{
				FilterTypeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the CustomSourceIDChanged event.</summary>
		protected virtual void OnCustomSourceIDChanged()
		{
			if(CustomSourceIDChanged != null)
			{
				CustomSourceIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the OriginChanged event.</summary>
		protected virtual void OnOriginChanged()
		{
			if(OriginChanged != null)
			{
				OriginChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the OwnerChanged event.</summary>
		protected virtual void OnOwnerChanged()
		{
			if(OwnerChanged != null)
			{
				OwnerChanged(this, new EventArgs());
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
			return DAOFactory.CreateSourceDAO().AddSource(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage.</summary>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateSourceDAO().UpdateSource(this.Fields, this.Transaction);
		}

		/// <summary> Updates this entity in the persistent storage, using the restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateSourceDAO().UpdateSource(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.SourceEntity);
			base.IsNew = true;
			base.EntityFactoryToUse = entityFactoryToUse;
			base.Validator = new SourceValidator();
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
			_fieldsCustomProperties.Add("Filter", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Alias", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("FilterType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("CustomSourceID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Origin", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Owner", fieldHashtable);
		}
		#endregion

		/// <summary> Initializes the class and fetches the data for the PK value passed in.</summary>
		private void InitClassFetch(System.Int32 rowID, SourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			base.Fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.SourceEntity);
			bool wasSuccesful = Fetch(rowID);
			base.IsNew = !wasSuccesful;
			base.Validator = validator;
			base.EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			_paramValueSource = new ParamValueSourceCollection(propertyDescriptorFactoryToUse, new ParamValueSourceEntityFactory());
			_paramValueSource.SetContainingEntityInfo(this, "Source");
			_alwaysFetchParamValueSource = false;
			_alreadyFetchedParamValueSource = false;
			_sourceItems = new SourceItemCollection(propertyDescriptorFactoryToUse, new SourceItemEntityFactory());
			_sourceItems.SetContainingEntityInfo(this, "Source");
			_alwaysFetchSourceItems = false;
			_alreadyFetchedSourceItems = false;
			_sourceSourceAsParent = new SourceSourceCollection(propertyDescriptorFactoryToUse, new SourceSourceEntityFactory());
			_sourceSourceAsParent.SetContainingEntityInfo(this, "Parent");
			_alwaysFetchSourceSourceAsParent = false;
			_alreadyFetchedSourceSourceAsParent = false;
			_sourceSourceAsChild = new SourceSourceCollection(propertyDescriptorFactoryToUse, new SourceSourceEntityFactory());
			_sourceSourceAsChild.SetContainingEntityInfo(this, "Child");
			_alwaysFetchSourceSourceAsChild = false;
			_alreadyFetchedSourceSourceAsChild = false;
			_customSource = null;
			_alwaysFetchCustomSource = false;
			_alreadyFetchedCustomSource = false;
			_diagram = null;
			_alwaysFetchDiagram = false;
			_alreadyFetchedDiagram = false;
		}

		/// <summary> Removes the sync logic for member _customSource</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncCustomSource(bool signalRelatedEntity)
		{
			if(_customSource != null)
			{
				_customSource.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_customSource.UnsetRelatedEntity(this, "Source");
				}
				base.UnsetEntitySyncInformation("CustomSource", _customSource, SourceEntityBase.Relations.CustomSourceEntityUsingCustomSourceID);
				_customSource = null;
			}
		}

		/// <summary> Sets up the sync logic for member _customSource</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncCustomSource(IEntity relatedEntity)
		{
			DesetupSyncCustomSource(true);
			if(relatedEntity != null)
			{
				_customSource = (CustomSourceEntity)relatedEntity;
				base.SetEntitySyncInformation("CustomSource", _customSource, SourceEntityBase.Relations.CustomSourceEntityUsingCustomSourceID);
				_customSource.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_customSource.IsNew)
				{
					base.SyncFKFields(SourceEntityBase.Relations.CustomSourceEntityUsingCustomSourceID, _customSource);
				}
			}
			_alreadyFetchedCustomSource = (relatedEntity != null);
		}

		/// <summary> Removes the sync logic for member _diagram</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncDiagram(bool signalRelatedEntity)
		{
			if(_diagram != null)
			{
				_diagram.AfterSave -= new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					_diagram.UnsetRelatedEntity(this, "Sources");
				}
				base.UnsetEntitySyncInformation("Diagram", _diagram, SourceEntityBase.Relations.DiagramEntityUsingDiagramID);
				_diagram = null;
			}
		}

		/// <summary> Sets up the sync logic for member _diagram</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncDiagram(IEntity relatedEntity)
		{
			DesetupSyncDiagram(true);
			if(relatedEntity != null)
			{
				_diagram = (DiagramEntity)relatedEntity;
				base.SetEntitySyncInformation("Diagram", _diagram, SourceEntityBase.Relations.DiagramEntityUsingDiagramID);
				_diagram.AfterSave += new EventHandler(OnEntityAfterSave);
				if(!_diagram.IsNew)
				{
					base.SyncFKFields(SourceEntityBase.Relations.DiagramEntityUsingDiagramID, _diagram);
				}
			}
			_alreadyFetchedDiagram = (relatedEntity != null);
		}

		/// <summary> Fetches the entity with PK value(s) specified from the persistent storage, using the current transaction object if present.</summary>
		/// <param name="rowID">PK value for Source which data should be fetched into this Source object</param>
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
			DAOFactory.CreateSourceDAO().FetchSource(this.Fields, this.Transaction, rowID);
			bool fetchResult = false;
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				base.IsNew = false;
				fetchResult = true;
			}
			return fetchResult;
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static SourceRelations Relations
		{
			get { return new SourceRelations(); }
		}
	}
}
