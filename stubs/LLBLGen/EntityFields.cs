// Replaces the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses): entity fields with their
// current and database values, written from the generated EntityFieldFactory/EntityFieldsFactory.
using System;
using System.Collections;
using System.Data;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>One field of an entity: its mapping on a table column plus its current and database value.</summary>
	[Serializable]
	public class EntityField : IEntityField
	{
		private object _currentValue, _dbValue;

		public EntityField(string name, Type dataType, bool isPrimaryKey, object typeDefaultValue, string sourceSchemaName, string sourceObjectName,
			string sourceColumnName, bool sourceColumnIsNullable, int sourceColumnDbType, int sourceColumnMaxLength, int sourceColumnScale,
			int sourceColumnPrecision, bool isReadOnly, bool isIdentity, string identityValueSequenceName, int fieldIndex)
		{
			Name = name; DataType = dataType; IsPrimaryKey = isPrimaryKey; TypeDefaultValue = typeDefaultValue;
			SourceSchemaName = sourceSchemaName; SourceObjectName = sourceObjectName; SourceColumnName = sourceColumnName;
			SourceColumnIsNullable = sourceColumnIsNullable; SourceColumnDbType = (SqlDbType)sourceColumnDbType;
			SourceColumnMaxLength = sourceColumnMaxLength; SourceColumnScale = sourceColumnScale; SourceColumnPrecision = sourceColumnPrecision;
			IsReadOnly = isReadOnly; IsIdentity = isIdentity; IdentityValueSequenceName = identityValueSequenceName; FieldIndex = fieldIndex;
		}

		public string Name { get; private set; }
		public Type DataType { get; private set; }
		public bool IsPrimaryKey { get; private set; }
		public object TypeDefaultValue { get; private set; }
		public string SourceSchemaName { get; private set; }
		public string SourceObjectName { get; private set; }
		public string SourceColumnName { get; private set; }
		public bool SourceColumnIsNullable { get; private set; }
		public SqlDbType SourceColumnDbType { get; private set; }
		public int SourceColumnMaxLength { get; private set; }
		public int SourceColumnScale { get; private set; }
		public int SourceColumnPrecision { get; private set; }
		public bool IsReadOnly { get; private set; }
		public bool IsIdentity { get; private set; }
		public string IdentityValueSequenceName { get; private set; }
		public int FieldIndex { get; private set; }
		public bool IsChanged { get; set; }

		/// <summary>The value in memory; DBNull is kept as null.</summary>
		public object CurrentValue
		{
			get { return _currentValue; }
			set { _currentValue = value == DBNull.Value ? null : value; }
		}

		/// <summary>The value last read from or written to the database.</summary>
		public object DbValue
		{
			get { return _dbValue; }
			set { _dbValue = value == DBNull.Value ? null : value; }
		}

		public bool IsNull { get { return _currentValue == null; } }

		/// <summary>Converts a value read from the database to the field's .NET type.</summary>
		internal object ConvertFromDb(object value)
		{
			if(value == null || value == DBNull.Value) { return null; }
			Type target = Nullable.GetUnderlyingType(DataType) ?? DataType;
			if(target.IsInstanceOfType(value)) { return value; }
			if(target.IsEnum) { return Enum.ToObject(target, value); }
			if(target == typeof(Guid)) { return new Guid(value.ToString()); }
			return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>Sets a value read from the database: both current and database value, not changed.</summary>
		internal void ForcedValueFromDb(object value)
		{
			_currentValue = ConvertFromDb(value);
			_dbValue = _currentValue;
			IsChanged = false;
		}

		public override string ToString()
		{
			return Name + "=" + (_currentValue ?? "NULL");
		}
	}

	/// <summary>The fields of one entity, with the entity's fetch state and dirty flag.</summary>
	[Serializable]
	public class EntityFields : IEntityFields
	{
		private readonly IEntityField[] _fields;

		public EntityFields(int amount)
		{
			_fields = new IEntityField[amount];
			State = EntityState.New;
		}

		public IEntityField this[int index]
		{
			get { return _fields[index]; }
			set { _fields[index] = value; }
		}

		public IEntityField this[string name]
		{
			get
			{
				foreach(IEntityField f in _fields)
				{
					if(f != null && string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) { return f; }
				}
				return null;
			}
		}

		public int Count { get { return _fields.Length; } }
		public EntityState State { get; set; }
		public bool IsDirty { get; set; }

		/// <summary>Makes the current values the database values and clears all change flags.</summary>
		internal void AcceptChanges()
		{
			foreach(IEntityField f in _fields)
			{
				if(f == null) { continue; }
				f.DbValue = f.CurrentValue;
				f.IsChanged = false;
			}
			IsDirty = false;
		}

		public IEnumerator GetEnumerator()
		{
			return _fields.GetEnumerator();
		}
	}
}
