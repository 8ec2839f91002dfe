using System;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.HelperClasses
{
	/// <summary>Supplies the value a field gets when it is read as NULL: the .NET default of the field's type.</summary>
	[Serializable]
	public class TypeDefaultValue : ITypeDefaultValue
	{
		/// <summary>Returns the default value for the type passed in.</summary>
		public object DefaultValue(Type defaultValueType)
		{
			return TypeDefaultValue.GetDefaultValue(defaultValueType);
		}

		/// <summary>Returns the default value for the type passed in: empty string, zero, false, DateTime.MinValue, Guid.Empty, an empty byte array, the zero member of an enum, or null for other reference types.</summary>
		public static object GetDefaultValue(Type defaultValueType)
		{
			if(defaultValueType.IsEnum)
			{
				return Enum.ToObject(defaultValueType, 0);
			}
			switch(Type.GetTypeCode(defaultValueType))
			{
				case TypeCode.String:
					return string.Empty;
				case TypeCode.Boolean:
					return false;
				case TypeCode.Byte:
					return (byte)0;
				case TypeCode.SByte:
					return (sbyte)0;
				case TypeCode.Int16:
					return (short)0;
				case TypeCode.UInt16:
					return (ushort)0;
				case TypeCode.Int32:
					return 0;
				case TypeCode.UInt32:
					return (uint)0;
				case TypeCode.Int64:
					return (long)0;
				case TypeCode.UInt64:
					return (ulong)0;
				case TypeCode.Single:
					return (float)0;
				case TypeCode.Double:
					return (double)0;
				case TypeCode.Decimal:
					return 0.0M;
				case TypeCode.DateTime:
					return DateTime.MinValue;
				case TypeCode.Char:
					return '\0';
			}
			if(defaultValueType == typeof(Guid))
			{
				return Guid.Empty;
			}
			if(defaultValueType == typeof(byte[]))
			{
				return new byte[0];
			}
			return null;
		}
	}
}
