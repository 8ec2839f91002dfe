// Replaces SYVIVO.Common.TypeMapping of the maker's libraries (not served by any registry), written
// from its callers: the SQL Server column type for a .NET type.
using System;

namespace SYVIVO.Common
{
  public static class TypeMapping
  {
    /// <summary>
    /// SQL Server type name for type. withSize adds the length to the types that take one
    /// ("nvarchar(max)"); without it the bare name is returned and the caller adds the size.
    /// </summary>
    public static string DotNetType2SqlType(Type type, bool withSize)
    {
      type = Nullable.GetUnderlyingType(type) ?? type;
      string name, size = null;
      if (type == typeof(bool)) name = "bit";
      else if (type == typeof(byte)) name = "tinyint";
      else if (type == typeof(sbyte) || type == typeof(short)) name = "smallint";
      else if (type == typeof(ushort) || type == typeof(int)) name = "int";
      else if (type == typeof(uint) || type == typeof(long)) name = "bigint";
      else if (type == typeof(ulong)) { name = "decimal"; size = "(20,0)"; }
      else if (type == typeof(float)) name = "real";
      else if (type == typeof(double)) name = "float";
      else if (type == typeof(decimal)) { name = "decimal"; size = "(38,10)"; }
      else if (type == typeof(DateTime)) name = "datetime";
      else if (type == typeof(DateTimeOffset)) name = "datetimeoffset";
      else if (type == typeof(TimeSpan)) name = "time";
      else if (type == typeof(Guid)) name = "uniqueidentifier";
      else if (type == typeof(char)) { name = "nchar"; size = "(1)"; }
      else if (type == typeof(byte[])) { name = "varbinary"; size = "(max)"; }
      else { name = "nvarchar"; size = "(max)"; }
      return withSize && size != null ? name + size : name;
    }
  }
}
