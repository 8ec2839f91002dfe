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
		private object _currentValue;

		public EntityField(string name, Type dataType, bool isPrimaryKey, object typeDefaultValue, string sourceSchemaName, string sourceObjectName,
			string sourceColumnName, bool sourceColumnIsNullable, int sourceColumnDbType, int sourceColumnMaxLength, int sourceColumnScale,
			int sourceColumnPrecision, bool isReadOnly, bool isIdentity, string identityValueSequenceName, int fieldIndex)
		{
			Name = name; DataType = dataType; IsPrimaryKey = isPrimaryKey; TypeDefaultValue = typeDefaultValue;
			SourceSchemaName = sourceSchemaName; SourceObjectName = sourceObjectName; SourceColumnName = sourceColumnName;
			SourceColumnIsNullable = sourceColumnIsNullable; SourceColumnDbType = (SqlDbType)sourceColumnDbType; SourceColumnMaxLength = sourceColumnMaxLength; SourceColumnScale = sourceColumnScale; SourceColumnPrecision = sourceColumnPrecision;
			IsReadOnly = isReadOnly; IsIdentity = isIdentity; IdentityValueSequenceName = identityValueSequenceName; FieldIndex = fieldIndex;
		}

		public string Name { get; private set; }
		public Type DataType { get; private set; }
		public bool IsPrimaryKey { get; private set; }
		public object TypeDefaultValue { get; private set; }
		public string SourceSchemaName { get; private set; }
		public string SourceObjectName { get; private set; }
		public string SourceColumnName { get; private set; }
		public SqlDbType SourceColumnDbType { get; private set; }
		public bool SourceColumnIsNullable { get; private set; }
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

		public bool IsNull { get { return _currentValue == null; } }

		/// <summary>Converts a value read from the database to the field's .NET type.</summary>
		internal object ConvertFromDb(object value)
		{
			if(value == null || value == DBNull.Value) { return null; }
			if(DataType.IsInstanceOfType(value)) { return value; }
			if(DataType.IsEnum) { return value is string text ? Enum.Parse(DataType, text) : Enum.ToObject(DataType, value); }
			return Convert.ChangeType(value, DataType, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>Sets a value read from the database, not changed.</summary>
		internal void ForcedValueFromDb(object value)
		{
			_currentValue = ConvertFromDb(value);
			IsChanged = false;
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

		/// <summary>Clears all change flags.</summary>
		internal void AcceptChanges()
		{
			foreach(IEntityField f in _fields)
			{
				if(f != null) { f.IsChanged = false; }
			}
			IsDirty = false;
		}

		public IEnumerator GetEnumerator()
		{
			return _fields.GetEnumerator();
		}
	}
}
