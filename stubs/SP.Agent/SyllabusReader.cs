// Replaces SP.Agent.SyllabusReader of the maker's Syllabus Plus agent client (not served by any
// registry), written from src/Datasource/SyllabusPlus.cs: a forward-only IDataReader over the rows
// of an agent session, fetched in batches through the caller's proxy runner.
using System;
using System.Collections.Generic;
using System.Data;
using SP.Model;

namespace SP.Agent
{
  public class SyllabusReader : IDataReader
  {
    const int BatchSize = 1000;
    readonly Action<Action<ISyllabusService>> runOnProxy;
    readonly SyllabusObjectSession session;
    readonly string linkName;
    List<object[]> batch = new List<object[]>();
    int batchStart, index = -1;
    object[] row;
    bool closed, done;

    /// <param name="runOnProxy">Runs a call on the agent proxy (with the caller's retry rules).</param>
    /// <param name="linkName">The link to read, or null for the session's entity.</param>
    public SyllabusReader(Action<Action<ISyllabusService>> runOnProxy, SyllabusObjectSession session, int fieldCount, string linkName)
    {
      this.runOnProxy = runOnProxy; this.session = session; FieldCount = fieldCount; this.linkName = linkName;
    }

    public int FieldCount { get; }

    public bool Read()
    {
      if (closed) throw new InvalidOperationException("The reader is closed.");
      if (++index >= batch.Count)
      {
        if (done) return false;
        batchStart += batch.Count;
        List<object[]> next = null;
        runOnProxy(p => next = p.Read(session, linkName, batchStart, BatchSize));
        batch = next ?? new List<object[]>();
        index = 0;
        if (batch.Count < BatchSize) done = true;
        if (batch.Count == 0) { row = null; return false; }
      }
      row = batch[index];
      return true;
    }

    public object GetValue(int i)
    {
      object v = i < row.Length ? row[i] : null;
      return v == null || v is SyllabusSpecialField ? DBNull.Value : v;
    }

    public int GetValues(object[] values)
    {
      int n = Math.Min(values.Length, FieldCount);
      for (int i = 0; i < n; i++) values[i] = GetValue(i);
      return n;
    }

    public bool IsDBNull(int i) => GetValue(i) == DBNull.Value;
    public object this[int i] => GetValue(i);
    public object this[string name] => throw new NotSupportedException("Syllabus rows are read by position.");
    public string GetName(int i) => "F" + i;
    public int GetOrdinal(string name) => throw new NotSupportedException("Syllabus rows are read by position.");
    public Type GetFieldType(int i) => typeof(object);
    public string GetDataTypeName(int i) => GetFieldType(i).Name;
    public bool GetBoolean(int i) => Convert.ToBoolean(GetValue(i));
    public byte GetByte(int i) => Convert.ToByte(GetValue(i));
    public char GetChar(int i) => Convert.ToChar(GetValue(i));
    public DateTime GetDateTime(int i) => Convert.ToDateTime(GetValue(i));
    public decimal GetDecimal(int i) => Convert.ToDecimal(GetValue(i));
    public double GetDouble(int i) => Convert.ToDouble(GetValue(i));
    public float GetFloat(int i) => Convert.ToSingle(GetValue(i));
    public Guid GetGuid(int i) => (Guid)GetValue(i);
    public short GetInt16(int i) => Convert.ToInt16(GetValue(i));
    public int GetInt32(int i) => Convert.ToInt32(GetValue(i));
    public long GetInt64(int i) => Convert.ToInt64(GetValue(i));
    public string GetString(int i) => Convert.ToString(GetValue(i));
    public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) => throw new NotSupportedException();
    public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) => throw new NotSupportedException();
    public IDataReader GetData(int i) => throw new NotSupportedException();

    public int Depth => 0;
    public bool IsClosed => closed;
    public int RecordsAffected => -1;
    public DataTable GetSchemaTable() => null;
    public bool NextResult() => false;
    public void Close() => closed = true;
    public void Dispose() => Close();
  }
}
