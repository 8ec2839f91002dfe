// Replaces the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses): the SelfServicing entity collection
// base class (IList + ITypedList for data binding) and the property descriptor of entity fields.
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>
	/// A typed list of entities (CollectionBase, bindable through ITypedList). With SetContainingEntityInfo it is the
	/// member collection of an entity: entities added or removed get that entity set or unset as their related entity.
	/// </summary>
	[Serializable]
	public abstract class EntityCollectionBase : CollectionBase, IEntityCollection, ITypedList, ISerializable
	{
		private readonly IPropertyDescriptorFactory _propertyDescriptorFactory;
		private readonly Type _typeOfCollection;
		private IEntity _containingEntity;
		private string _containingEntityFieldName;
		[NonSerialized] private ITransaction _transaction;

		protected EntityCollectionBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, Type typeOfCollection, IEntityFactory entityFactoryToUse)
			: this(propertyDescriptorFactoryToUse, typeOfCollection, entityFactoryToUse, null) { }

		protected EntityCollectionBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, Type typeOfCollection, IEntityFactory entityFactoryToUse, IValidator validatorToUse)
		{
			_propertyDescriptorFactory = propertyDescriptorFactoryToUse;
			_typeOfCollection = typeOfCollection;
			EntityFactoryToUse = entityFactoryToUse;
			ValidatorToUse = validatorToUse;
		}

		protected EntityCollectionBase(SerializationInfo info, StreamingContext context)
		{
			InnerList.AddRange((ICollection)info.GetValue("_items", typeof(ArrayList)));
			_propertyDescriptorFactory = (IPropertyDescriptorFactory)info.GetValue("_propertyDescriptorFactory", typeof(IPropertyDescriptorFactory));
			_typeOfCollection = (Type)info.GetValue("_typeOfCollection", typeof(Type));
			EntityFactoryToUse = (IEntityFactory)info.GetValue("_entityFactory", typeof(IEntityFactory));
			ValidatorToUse = (IValidator)info.GetValue("_validator", typeof(IValidator));
			_containingEntity = (IEntity)info.GetValue("_containingEntity", typeof(IEntity));
			_containingEntityFieldName = info.GetString("_containingEntityFieldName");
			MaxNumberOfItemsToReturn = info.GetInt64("_maxNumberOfItemsToReturn");
			SuppressClearInGetMulti = info.GetBoolean("_suppressClearInGetMulti");
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_items", InnerList);
			info.AddValue("_propertyDescriptorFactory", _propertyDescriptorFactory, typeof(IPropertyDescriptorFactory));
			info.AddValue("_typeOfCollection", _typeOfCollection);
			info.AddValue("_entityFactory", EntityFactoryToUse, typeof(IEntityFactory));
			info.AddValue("_validator", ValidatorToUse, typeof(IValidator));
			info.AddValue("_containingEntity", _containingEntity, typeof(IEntity));
			info.AddValue("_containingEntityFieldName", _containingEntityFieldName);
			info.AddValue("_maxNumberOfItemsToReturn", MaxNumberOfItemsToReturn);
			info.AddValue("_suppressClearInGetMulti", SuppressClearInGetMulti);
		}

		public IEntityFactory EntityFactoryToUse { get; set; }
		public IValidator ValidatorToUse { get; set; }
		/// <summary>Maximum number of entities a fetch returns; 0 is no limit.</summary>
		public long MaxNumberOfItemsToReturn { get; set; }
		public ISortExpression SortClauses { get; set; }
		/// <summary>When true, GetMulti adds to the current contents instead of replacing them.</summary>
		public bool SuppressClearInGetMulti { get; set; }

		public ITransaction Transaction
		{
			get { return _transaction; }
			set { _transaction = value; }
		}

		public bool ParticipatesInTransaction { get { return _transaction != null; } }

		/// <summary>The entities of the collection.</summary>
		public ArrayList Items { get { return InnerList; } }

		public void SetContainingEntityInfo(IEntity containingEntity, string fieldName)
		{
			_containingEntity = containingEntity;
			_containingEntityFieldName = fieldName;
		}

		private int IndexOfReference(object entity)
		{
			for(int i = 0; i < InnerList.Count; i++) { if(ReferenceEquals(InnerList[i], entity)) { return i; } }
			return -1;
		}

		/// <summary>Adds the entity (once); in a member collection the containing entity becomes its related entity first.</summary>
		public int Add(IEntity entityToAdd)
		{
			int index = IndexOfReference(entityToAdd);
			if(index >= 0) { return index; }
			if(_containingEntity != null) { entityToAdd.SetRelatedEntity(_containingEntity, _containingEntityFieldName); }
			index = IndexOfReference(entityToAdd);
			return index >= 0 ? index : InnerList.Add(entityToAdd);
		}

		public void Insert(int index, IEntity entityToAdd)
		{
			if(IndexOfReference(entityToAdd) >= 0) { return; }
			if(_containingEntity != null) { entityToAdd.SetRelatedEntity(_containingEntity, _containingEntityFieldName); }
			if(IndexOfReference(entityToAdd) < 0) { InnerList.Insert(index, entityToAdd); }
		}

		public void Remove(IEntity entityToRemove)
		{
			int index = IndexOfReference(entityToRemove);
			if(index < 0) { index = InnerList.IndexOf(entityToRemove); }
			if(index >= 0) { RemoveAt(index); }
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if(_containingEntity != null) { ((IEntity)value).UnsetRelatedEntity(_containingEntity, _containingEntityFieldName); }
		}

		protected override void OnInsert(int index, object value)
		{
			if(!(value is IEntity)) { throw new ArgumentException("Only entities can be added.", "value"); }
			if(_containingEntity != null) { ((IEntity)value).SetRelatedEntity(_containingEntity, _containingEntityFieldName); }
		}

		/// <summary>Index of the entity, or of an entity of the same type with the same primary key; -1 if absent.</summary>
		public int IndexOf(IEntity entityToFind)
		{
			return InnerList.IndexOf(entityToFind);
		}

		public bool Contains(IEntity entityToFind)
		{
			return InnerList.Contains(entityToFind);
		}

		/// <summary>Saves every new or changed entity (every entity when recursing) in the collection's transaction; returns how many were written.</summary>
		public virtual int SaveMulti(bool recurse)
		{
			int toReturn = 0;
			foreach(IEntity entity in new ArrayList(InnerList))
			{
				bool dirty = entity.IsNew || entity.IsDirty;
				if(!dirty && !recurse) { continue; }
				if(ParticipatesInTransaction) { _transaction.Add(entity); }
				if(entity.Save(null, recurse) && dirty) { toReturn++; }
			}
			return toReturn;
		}

		/// <summary>Deletes every fetched entity of the collection from the database; returns how many were deleted.</summary>
		public virtual int DeleteMulti()
		{
			int toReturn = 0;
			foreach(IEntity entity in new ArrayList(InnerList))
			{
				if(entity.IsNew) { continue; }
				if(ParticipatesInTransaction) { _transaction.Add(entity); }
				if(entity.Delete()) { toReturn++; }
			}
			return toReturn;
		}

		public virtual XmlNode ToXml() { return ToXml(GetType().Name); }

		/// <summary>The collection as an element with the given name holding the XML of each entity.</summary>
		protected XmlNode ToXml(string elementName)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(elementName);
			doc.AppendChild(root);
			foreach(EntityBase entity in InnerList) { root.AppendChild(doc.ImportNode(entity.ToXml(), true)); }
			return root;
		}

		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			return _typeOfCollection.Name;
		}

		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return _propertyDescriptorFactory.GetItemProperties(_typeOfCollection);
		}
	}

	/// <summary>Binds an entity field as a property of the entity type: reads and writes go through the entity's property.</summary>
	public class EntityPropertyDescriptor : PropertyDescriptor
	{
		private readonly IEntityField _field;
		private readonly Type _entityType;
		private readonly PropertyInfo _property;

		public EntityPropertyDescriptor(IEntityField field, Type entityType) : base(field.Name, null)
		{
			_field = field;
			_entityType = entityType;
			_property = entityType.GetProperty(field.Name, BindingFlags.Public | BindingFlags.Instance);
		}

		public override Type ComponentType { get { return _entityType; } }
		public override bool IsReadOnly { get { return _field.IsReadOnly || (_property != null && !_property.CanWrite); } }
		public override Type PropertyType { get { return _property != null ? _property.PropertyType : _field.DataType; } }
		public override bool CanResetValue(object component) { return false; }
		public override void ResetValue(object component) { }
		public override bool ShouldSerializeValue(object component) { return false; }

		/// <summary>The field's value (its type's default for a NULL field).</summary>
		public override object GetValue(object component)
		{
			return ((IEntity)component).GetCurrentFieldValue(_field.FieldIndex);
		}

		public override void SetValue(object component, object value)
		{
			if(_property != null && _property.CanWrite) { _property.SetValue(component, value, null); }
			else { ((IEntity)component).SetNewFieldValue(_field.FieldIndex, value); }
			OnValueChanged(component, EventArgs.Empty);
		}
	}
}
