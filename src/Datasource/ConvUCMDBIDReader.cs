/*
 * Presents each row of the wrapped reader as two columns. Column 0 is the wrapped reader's first
 * value as it is, and column 1 is its text form, built by ToText on each access. Row movement,
 * closing and disposal go to the wrapped reader, whose columns beyond the first are never read.
 * Typed getters other than GetString and GetBytes throw.
 */
using System;
using System.Data;

namespace LORBEFEN.Datasource
{
    /// <summary>
    /// Wraps a reader of one binary uCMDB id column and adds its text form (lower-case hex, the
    /// form uCMDB shows) as column 1, for bulk copying into a binary-to-string lookup table.
    /// </summary>
    public class ConvUCMDBIDReader : IDataReader
    {
        private readonly IDataReader _reader;

        public ConvUCMDBIDReader(IDataReader reader)
        {
            _reader = reader;
        }

        /// <summary>
        /// Byte arrays go through ToHexString and are then lower-cased, so a result of "0AFF"
        /// becomes "0aff". Null and DBNull give null, and any other value gives its ToString.
        /// </summary>
        private static string ToText(object value)
        {
            byte[] bytes = value as byte[];
            if (bytes == null) return value == null || value is DBNull ? null : value.ToString();
            return LORBEFEN.Processing.Imports.ToHexString(bytes).ToLowerInvariant();
        }

        public int FieldCount { get { return 2; } }
        /// <summary>
        /// Any ordinal other than 0 gives the text column, and each call reads column 0 of the
        /// wrapped reader again. A null text becomes DBNull.Value, so the column reads as a
        /// database null.
        /// </summary>
        public object GetValue(int i)
        {
            object value = _reader.GetValue(0);
            if (i == 0) return value;
            return (object)ToText(value) ?? DBNull.Value;
        }
        /// <summary>
        /// Both columns are null together, since ToText gives null just when the binary value is
        /// null or DBNull.
        /// </summary>
        public bool IsDBNull(int i) { return _reader.IsDBNull(0); }
        public bool Read() { return _reader.Read(); }
        public string GetName(int i) { return i == 0 ? "binData" : "StringData"; }
        /// <summary>
        /// The match is case-sensitive: any name but StringData, including an unknown one, maps to
        /// the binary column.
        /// </summary>
        public int GetOrdinal(string name) { return name == "StringData" ? 1 : 0; }
        public Type GetFieldType(int i) { return i == 0 ? typeof(byte[]) : typeof(string); }
        public string GetDataTypeName(int i) { return i == 0 ? "varbinary" : "nvarchar"; }
        public int GetValues(object[] values)
        {
            // Fills at most two slots, fewer when values is shorter, and returns how many were
            // filled.
            int n = Math.Min(values.Length, 2);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }
        /// <summary>
        /// Column 0 holds a byte array, so only column 1 casts to string.
        /// </summary>
        public string GetString(int i) { return (string)GetValue(i); }
        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        /// <summary>
        /// Always reads the binary column, whatever i is.
        /// </summary>
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) { return _reader.GetBytes(0, fieldOffset, buffer, bufferoffset, length); }

        public void Close() { _reader.Close(); }
        public void Dispose() { _reader.Dispose(); }
        public int Depth { get { return _reader.Depth; } }
        public bool IsClosed { get { return _reader.IsClosed; } }
        public int RecordsAffected { get { return _reader.RecordsAffected; } }
        public DataTable GetSchemaTable() { return null; }
        public bool NextResult() { return false; }

        public bool GetBoolean(int i) { throw new InvalidCastException(); }
        public byte GetByte(int i) { throw new InvalidCastException(); }
        public char GetChar(int i) { throw new InvalidCastException(); }
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) { throw new InvalidCastException(); }
        public IDataReader GetData(int i) { throw new NotSupportedException(); }
        public DateTime GetDateTime(int i) { throw new InvalidCastException(); }
        public decimal GetDecimal(int i) { throw new InvalidCastException(); }
        public double GetDouble(int i) { throw new InvalidCastException(); }
        public float GetFloat(int i) { throw new InvalidCastException(); }
        public Guid GetGuid(int i) { throw new InvalidCastException(); }
        public short GetInt16(int i) { throw new InvalidCastException(); }
        public int GetInt32(int i) { throw new InvalidCastException(); }
        public long GetInt64(int i) { throw new InvalidCastException(); }
    }
}
