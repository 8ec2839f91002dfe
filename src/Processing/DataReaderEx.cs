using System;
using System.Data;

namespace LORBEFEN.Processing
{
	/// <summary>Wraps a reader and adds the by-column-name getters of IDataReaderEx.</summary>
	public class DataReaderEx : IDataReaderEx
	{
		/// <summary>
		/// This wrapper owns the reader: Close and Dispose are passed on to it.
		/// </summary>
		private readonly IDataReader _reader;

		public DataReaderEx(IDataReader reader)
		{
			_reader = reader;
		}

		/// <summary>
		/// Every by-name getter resolves the ordinal again on each call; in loops over many rows,
		/// call GetOrdinal once and use the int overloads. How names are matched and unknown names
		/// handled is up to the wrapped reader.
		/// </summary>
		public string GetString(string name) { return _reader.GetString(_reader.GetOrdinal(name)); }
		public bool GetBoolean(string name) { return _reader.GetBoolean(_reader.GetOrdinal(name)); }
		public byte GetByte(string name) { return _reader.GetByte(_reader.GetOrdinal(name)); }
		public char GetChar(string name) { return _reader.GetChar(_reader.GetOrdinal(name)); }
		/// <summary>
		/// The typed getters add no null handling; check IsDBNull(name) first for columns that can
		/// hold DBNull.
		/// </summary>
		public DateTime GetDateTime(string name) { return _reader.GetDateTime(_reader.GetOrdinal(name)); }
		public decimal GetDecimal(string name) { return _reader.GetDecimal(_reader.GetOrdinal(name)); }
		public double GetDouble(string name) { return _reader.GetDouble(_reader.GetOrdinal(name)); }
		public float GetFloat(string name) { return _reader.GetFloat(_reader.GetOrdinal(name)); }
		public Guid GetGuid(string name) { return _reader.GetGuid(_reader.GetOrdinal(name)); }
		public short GetInt16(string name) { return _reader.GetInt16(_reader.GetOrdinal(name)); }
		public int GetInt32(string name) { return _reader.GetInt32(_reader.GetOrdinal(name)); }
		public long GetInt64(string name) { return _reader.GetInt64(_reader.GetOrdinal(name)); }
		public bool IsDBNull(string name) { return _reader.IsDBNull(_reader.GetOrdinal(name)); }
		/// <summary>
		/// GetValue returns DBNull itself for null columns, so it can be used without IsDBNull.
		/// </summary>
		public object GetValue(string name) { return _reader.GetValue(_reader.GetOrdinal(name)); }

		public int GetOrdinal(string name) { return _reader.GetOrdinal(name); }
		public object this[int i] { get { return _reader[i]; } }
		/// <summary>
		/// Uses the wrapped reader's own name lookup, the same one GetOrdinal uses.
		/// </summary>
		public object this[string name] { get { return _reader[name]; } }
		public int Depth { get { return _reader.Depth; } }
		public bool IsClosed { get { return _reader.IsClosed; } }
		public int RecordsAffected { get { return _reader.RecordsAffected; } }
		public int FieldCount { get { return _reader.FieldCount; } }
		public void Close() { _reader.Close(); }
		/// <summary>
		/// Disposes the wrapped reader as well, so it must not be used elsewhere afterwards.
		/// </summary>
		public void Dispose() { _reader.Dispose(); }
		public DataTable GetSchemaTable() { return _reader.GetSchemaTable(); }
		public bool NextResult() { return _reader.NextResult(); }
		public bool Read() { return _reader.Read(); }
		public bool GetBoolean(int i) { return _reader.GetBoolean(i); }
		public byte GetByte(int i) { return _reader.GetByte(i); }
		public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) { return _reader.GetBytes(i, fieldOffset, buffer, bufferoffset, length); }
		public char GetChar(int i) { return _reader.GetChar(i); }
		public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) { return _reader.GetChars(i, fieldoffset, buffer, bufferoffset, length); }
		public IDataReader GetData(int i) { return _reader.GetData(i); }
		public string GetDataTypeName(int i) { return _reader.GetDataTypeName(i); }
		public DateTime GetDateTime(int i) { return _reader.GetDateTime(i); }
		public decimal GetDecimal(int i) { return _reader.GetDecimal(i); }
		public double GetDouble(int i) { return _reader.GetDouble(i); }
		public Type GetFieldType(int i) { return _reader.GetFieldType(i); }
		public float GetFloat(int i) { return _reader.GetFloat(i); }
		public Guid GetGuid(int i) { return _reader.GetGuid(i); }
		public short GetInt16(int i) { return _reader.GetInt16(i); }
		public int GetInt32(int i) { return _reader.GetInt32(i); }
		public long GetInt64(int i) { return _reader.GetInt64(i); }
		public string GetName(int i) { return _reader.GetName(i); }
		public string GetString(int i) { return _reader.GetString(i); }
		public object GetValue(int i) { return _reader.GetValue(i); }
		/// <summary>
		/// Fills as many slots as the wrapped reader decides from the array's length.
		/// </summary>
		public int GetValues(object[] values) { return _reader.GetValues(values); }
		public bool IsDBNull(int i) { return _reader.IsDBNull(i); }
	}
}
