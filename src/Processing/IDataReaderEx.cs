/*
 * Extends IDataReader so that each typed getter can take a column name instead of an ordinal.
 */
namespace LORBEFEN.Processing {
  using System;
  using System.Data;

  public interface IDataReaderEx:IDataReader {
    string GetString(string name);
    bool GetBoolean(string name);
    byte GetByte(string name);
    char GetChar(string name);
    DateTime GetDateTime(string name);
    decimal GetDecimal(string name);
    double GetDouble(string name);
    float GetFloat(string name);
    Guid GetGuid(string name);
    short GetInt16(string name);
    int GetInt32(string name);
    long GetInt64(string name);
    bool IsDBNull(string name);
    object GetValue(string name);
    /// <summary>
    /// Maps a column name to the index that the inherited ordinal-based getters expect.
    /// </summary>
    int GetOrdinal(string name);
  }

}
