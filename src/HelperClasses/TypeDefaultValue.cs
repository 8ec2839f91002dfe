using System;

namespace LORBEFEN.HelperClasses
{
	/// <summary>Supplies the value a field gets when it is read as NULL: the .NET default of the field's type.</summary>
	[Serializable]
	public class TypeDefaultValue
	{
		/// <summary>Returns the default value for the type of a field: empty string, zero, false, DateTime.MinValue, Guid.Empty or the zero member of an enum.</summary>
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
				case TypeCode.Int16:
					return (short)0;
				case TypeCode.Int32:
					return 0;
				case TypeCode.Double:
					return (double)0;
				case TypeCode.Decimal:
					return 0.0M;
				case TypeCode.DateTime:
					return DateTime.MinValue;
			}
			if(defaultValueType == typeof(Guid))
			{
				return Guid.Empty;
			}
			return null;
		}
	}
}
