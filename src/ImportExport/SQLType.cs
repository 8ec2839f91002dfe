namespace LORBEFEN.ImportExport
{
  /// <summary>
  /// The ODBC data types supported here.
  /// The numbers are the same values as the
  /// documented values in the Defines.h file of ODBC
  /// </summary>
  public enum SQLType
  {
    /// <summary>
    /// The values are explicit SQL type codes and are not in order, so do not compare them by size.
    /// </summary>
    sql_bit = 104, 
    sql_char = 175, 
    sql_int = 56, 
    sql_tinyint = 48, 
    sql_varchar = 167, 
    sql_smallint = 52, 
    sql_nvarchar = 231,
    sql_double = 62,
    sql_uniqueidentifier = 36
  }
}
