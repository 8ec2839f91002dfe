// Replaces the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses): the SelfServicing entity base class
// with field values, state, validation, saving/deleting through the generated DAO hooks, related-entity
// synchronisation, XML and ISerializable support, written from the generated EntityClasses.
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Xml;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Which related entity supplies key values to which relation of an entity.</summary>
	[Serializable]
	public class EntitySyncInfoSS
	{
		public EntitySyncInfoSS(string fieldName, IEntity dataSupplyingEntity, IEntityRelation relation)
		{
			FieldName = fieldName;
			DataSupplyingEntity = dataSupplyingEntity;
			Relation = relation;
		}

		public string FieldName { get; private set; }
		public IEntity DataSupplyingEntity { get; private set; }
		public IEntityRelation Relation { get; private set; }
	}

	[Serializable]
	public abstract class EntityBase : IEntity, ISerializable, IDeserializationCallback
	{
		private IEntityFields _fields;
		private bool _isNew = true;
		private bool _isSaving, _isRefetching;
		[NonSerialized] private ITransaction _transaction;
		private Hashtable _syncInfo = new Hashtable();

		/// <summary>Raised after the entity was inserted or updated, so related entities can take over its key values.</summary>
		public event EventHandler AfterSave;

		protected EntityBase() { }

		protected EntityBase(SerializationInfo info, StreamingContext context)
		{
			IsDeserializing = true;
			_fields = (IEntityFields)info.GetValue("_fields", typeof(IEntityFields));
			_isNew = info.GetBoolean("_isNew");
			Validator = (IValidator)info.GetValue("_validator", typeof(IValidator));
			EntityFactoryToUse = (IEntityFactory)info.GetValue("_entityFactory", typeof(IEntityFactory));
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			IsSerializing = true;
			try
			{
				info.AddValue("_fields", _fields, typeof(IEntityFields));
				info.AddValue("_isNew", _isNew);
				info.AddValue("_validator", Validator, typeof(IValidator));
				info.AddValue("_entityFactory", EntityFactoryToUse, typeof(IEntityFactory));
			}
			finally { IsSerializing = false; }
		}

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			IsDeserializing = false;
		}

		public IEntityFields Fields
		{
			get { return _fields; }
			set { _fields = value; }
		}

		public bool IsNew
		{
			get { return _isNew; }
			set { _isNew = value; }
		}

		public bool IsDirty
		{
			get { return _fields != null && _fields.IsDirty; }
			set { if(_fields != null) { _fields.IsDirty = value; } }
		}

		protected bool IsSerializing { get; private set; }
		protected bool IsDeserializing { get; private set; }
		public IValidator Validator { get; set; }
		public IEntityFactory EntityFactoryToUse { get; set; }

		public ITransaction Transaction
		{
			get { return _transaction; }
			set { _transaction = value; }
		}

		public bool ParticipatesInTransaction { get { return _transaction != null; } }

		/// <summary>Current value of the field; an entity out of sync after a save is refetched first.
		/// A NULL field reads as its type's default value (callers test for null or empty; IsNull tells NULL apart).</summary>
		public object GetCurrentFieldValue(int fieldIndex)
		{
			if(_fields.State == EntityState.OutOfSync && !_isNew && !_isRefetching && !IsSerializing && !IsDeserializing)
			{
				_isRefetching = true;
				try { Refetch(); }
				finally { _isRefetching = false; }
			}
			IEntityField field = _fields[fieldIndex];
			return field.IsNull ? field.TypeDefaultValue : field.CurrentValue;
		}

		/// <summary>Sets the field's value after the validator accepts it; marks field and entity changed. False when refused.</summary>
		public bool SetNewFieldValue(int fieldIndex, object value)
		{
			if(Validator != null && !Validator.Validate(fieldIndex, value)) { return false; }
			IEntityField field = _fields[fieldIndex];
			field.CurrentValue = value;
			field.IsChanged = true;
			_fields.IsDirty = true;
			return true;
		}

		/// <summary>Marks the current values as the saved ones: not new, not dirty, in sync.</summary>
		public void FlagAsSaved()
		{
			((EntityFields)_fields).AcceptChanges();
			_fields.State = EntityState.Fetched;
			_isNew = false;
		}

		/// <summary>Copies the primary key values of the supplying entity into this entity's foreign key fields of the relation.</summary>
		protected void SyncFKFields(IEntityRelation relation, IEntity dataSupplyingEntity)
		{
			for(int i = 0; i < relation.AmountFields; i++)
			{
				IEntityField pk = relation.GetPKEntityFieldCore(i), fk = relation.GetFKEntityFieldCore(i);
				object value = dataSupplyingEntity.Fields[pk.FieldIndex].CurrentValue;
				if(!Equals(_fields[fk.FieldIndex].CurrentValue, value)) { SetNewFieldValue(fk.FieldIndex, value); }
			}
		}

		protected void SetEntitySyncInformation(string fieldName, IEntity dataSupplyingEntity, IEntityRelation relation)
		{
			_syncInfo[fieldName] = new EntitySyncInfoSS(fieldName, dataSupplyingEntity, relation);
		}

		protected void UnsetEntitySyncInformation(string fieldName, IEntity dataSupplyingEntity, IEntityRelation relation)
		{
			_syncInfo.Remove(fieldName);
		}

		/// <summary>The sync information (field name to EntitySyncInfoSS) of the relations the given entity supplies.</summary>
		protected Hashtable GetEntitySyncInformation(IEntity dataSupplyingEntity)
		{
			Hashtable toReturn = new Hashtable();
			foreach(DictionaryEntry e in _syncInfo)
			{
				if(ReferenceEquals(((EntitySyncInfoSS)e.Value).DataSupplyingEntity, dataSupplyingEntity)) { toReturn.Add(e.Key, e.Value); }
			}
			return toReturn;
		}

		public bool Save() { return Save(null, false); }
		public bool Save(bool recurse) { return Save(null, recurse); }

		/// <summary>
		/// Saves the entity: with recurse, first the entities it depends on, then itself (insert when new,
		/// update when dirty), then the entities and collections depending on it; all in its transaction.
		/// </summary>
		public virtual bool Save(IPredicate updateRestriction, bool recurse)
		{
			if(_isSaving) { return true; }
			_isSaving = true;
			try
			{
				if(recurse)
				{
					foreach(IEntity related in GetDependentRelatedEntities()) { SaveRelated(related); }
				}
				bool wasNew = _isNew, wasDirty = IsDirty;
				bool toReturn = true;
				if(wasNew) { toReturn = InsertEntity(); }
				else if(wasDirty) { toReturn = updateRestriction == null ? UpdateEntity() : UpdateEntity(updateRestriction); }
				if(!toReturn) { return false; }
				if(wasNew || wasDirty)
				{
					((EntityFields)_fields).AcceptChanges();
					_fields.State = EntityState.OutOfSync;
					_isNew = false;
					if(AfterSave != null) { AfterSave(this, EventArgs.Empty); }
				}
				if(recurse)
				{
					foreach(IEntity related in GetDependingRelatedEntities()) { SaveRelated(related); }
					foreach(IEntityCollection collection in GetMemberEntityCollections())
					{
						if(collection == null || collection.Count == 0) { continue; }
						if(ParticipatesInTransaction) { _transaction.Add(collection); }
						collection.SaveMulti(true);
					}
				}
				return true;
			}
			finally { _isSaving = false; }
		}

		private void SaveRelated(IEntity related)
		{
			if(related == null || !(related.IsNew || related.IsDirty)) { return; }
			if(ParticipatesInTransaction) { _transaction.Add(related); }
			related.Save(null, true);
		}

		public bool Delete() { return Delete(null); }

		/// <summary>Called by the generated Delete after the DAO removed the row: the entity becomes new again.</summary>
		public virtual bool Delete(IPredicate deleteRestriction)
		{
			_isNew = true;
			_fields.State = EntityState.New;
			return true;
		}

		/// <summary>Reloads the entity; overridden by the generated classes.</summary>
		public virtual bool Refetch() { return false; }
		protected virtual bool InsertEntity() { return false; }
		protected virtual bool UpdateEntity() { return false; }
		protected virtual bool UpdateEntity(IPredicate updateRestriction) { return UpdateEntity(); }

		public virtual void SetRelatedEntity(IEntity relatedEntity, string fieldName) { }
		public virtual void UnsetRelatedEntity(IEntity relatedEntity, string fieldName) { }
		public virtual ArrayList GetDependingRelatedEntities() { return new ArrayList(); }
		public virtual ArrayList GetDependentRelatedEntities() { return new ArrayList(); }
		public virtual ArrayList GetMemberEntityCollections() { return new ArrayList(); }

		public virtual XmlNode ToXml() { return ToXml(GetType().Name); }

		private const string MemberCollectionElement = "_MemberCollection";

		/// <summary>The entity as an element with the given name: its state, one child element per field and the entities of its member collections.</summary>
		protected XmlNode ToXml(string elementName)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(elementName);
			root.SetAttribute("IsNew", XmlConvert.ToString(_isNew));
			root.SetAttribute("IsDirty", XmlConvert.ToString(IsDirty));
			root.SetAttribute("State", _fields.State.ToString());
			for(int i = 0; i < _fields.Count; i++)
			{
				IEntityField f = _fields[i];
				XmlElement e = doc.CreateElement(f.Name);
				e.SetAttribute("IsChanged", XmlConvert.ToString(f.IsChanged));
				if(f.IsNull) { e.SetAttribute("IsNull", "true"); }
				else { e.InnerText = ValueToText(f.CurrentValue); }
				root.AppendChild(e);
			}
			ArrayList collections = GetMemberEntityCollections();
			for(int i = 0; i < collections.Count; i++)
			{
				EntityCollectionBase collection = collections[i] as EntityCollectionBase;
				if(collection == null || collection.Count == 0) { continue; }
				XmlElement c = doc.CreateElement(MemberCollectionElement);
				c.SetAttribute("index", XmlConvert.ToString(i));
				foreach(EntityBase member in collection) { c.AppendChild(doc.ImportNode(member.ToXml(), true)); }
				root.AppendChild(c);
			}
			doc.AppendChild(root);
			return root;
		}

		/// <summary>Reads state, field values and member collection entities written by ToXml.</summary>
		public virtual void ReadXml(XmlNode node)
		{
			if(node.Attributes["IsNew"] != null) { _isNew = XmlConvert.ToBoolean(node.Attributes["IsNew"].Value); }
			if(node.Attributes["State"] != null) { _fields.State = (EntityState)Enum.Parse(typeof(EntityState), node.Attributes["State"].Value); }
			foreach(XmlNode child in node.ChildNodes)
			{
				if(child.Name == MemberCollectionElement)
				{
					IEntityCollection collection = (IEntityCollection)GetMemberEntityCollections()[XmlConvert.ToInt32(child.Attributes["index"].Value)];
					foreach(XmlNode memberNode in child.ChildNodes)
					{
						if(memberNode.NodeType != XmlNodeType.Element) { continue; }
						IEntity member = collection.EntityFactoryToUse.Create();
						((EntityBase)member).ReadXml(memberNode);
						collection.Add(member);
					}
					continue;
				}
				IEntityField f = child.NodeType == XmlNodeType.Element ? _fields[child.Name] : null;
				if(f == null) { continue; }
				bool isNull = child.Attributes["IsNull"] != null && XmlConvert.ToBoolean(child.Attributes["IsNull"].Value);
				f.CurrentValue = isNull ? null : TextToValue(child.InnerText, f.DataType);
				f.IsChanged = child.Attributes["IsChanged"] != null && XmlConvert.ToBoolean(child.Attributes["IsChanged"].Value);
			}
			if(node.Attributes["IsDirty"] != null) { _fields.IsDirty = XmlConvert.ToBoolean(node.Attributes["IsDirty"].Value); }
		}

		private static string ValueToText(object value)
		{
			switch(value)
			{
				case DateTime d: return XmlConvert.ToString(d, XmlDateTimeSerializationMode.RoundtripKind);
				case byte[] b: return Convert.ToBase64String(b);
				case IFormattable fm when !(value is Enum): return fm.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
				default: return value.ToString();
			}
		}

		private static object TextToValue(string text, Type type)
		{
			if(type == typeof(string)) { return text; }
			if(type == typeof(DateTime)) { return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind); }
			if(type == typeof(byte[])) { return Convert.FromBase64String(text); }
			if(type == typeof(Guid)) { return new Guid(text); }
			if(type.IsEnum) { return Enum.Parse(type, text); }
			return Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>Entities are equal when they are of the same type and have equal, non-null primary key values.</summary>
		public override bool Equals(object obj)
		{
			if(ReferenceEquals(this, obj)) { return true; }
			EntityBase other = obj as EntityBase;
			if(other == null || other.GetType() != GetType() || _fields == null || other._fields == null) { return false; }
			bool hasPk = false;
			for(int i = 0; i < _fields.Count; i++)
			{
				if(!_fields[i].IsPrimaryKey) { continue; }
				hasPk = true;
				if(_fields[i].IsNull || !Equals(_fields[i].CurrentValue, other._fields[i].CurrentValue)) { return false; }
			}
			return hasPk;
		}

		public override int GetHashCode()
		{
			int hash = GetType().GetHashCode();
			if(_fields == null) { return hash; }
			for(int i = 0; i < _fields.Count; i++)
			{
				if(_fields[i].IsPrimaryKey && !_fields[i].IsNull) { hash ^= _fields[i].CurrentValue.GetHashCode(); }
			}
			return hash;
		}
	}
}
