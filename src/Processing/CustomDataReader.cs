/*
 * Exposes in-memory data as IDataReader rows. CustomDataReader gives every reader a field count
 * from its constructor and leaves Read abstract; most other members throw NotImplementedException,
 * so a subclass must override any it relies on. TreeReader walks batches of rows that a subclass
 * decodes. EnumarableDataReader turns each element of a sequence into one row through FillValues,
 * and KeyValueReader uses it to make two-column rows. StringListReader yields one integer per
 * comma-separated item. In each reader GetValue only returns meaningful data after Read has
 * returned true, because the row state is set there.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LORBEFEN.Processing
{
  public abstract class CustomDataReader : IDataReader
  {
    protected int _fieldCount;

    public abstract bool Read();

    public CustomDataReader(int fieldCount)
    {
      if (_fieldCount < 0)
      {
        throw new ArgumentException("must be positive", "fieldCount");
      }
      _fieldCount = fieldCount;
    }

    #region IDataReader Members

    /// <summary>
    /// Close does nothing here and Dispose only calls it, so disposing a reader releases nothing
    /// unless a subclass overrides Close.
    /// </summary>
    public virtual void Close()
    {
    }

    public virtual int Depth
    {
      get { throw new NotImplementedException(); }
    }

    public virtual DataTable GetSchemaTable()
    {
      throw new NotImplementedException();
    }

    public virtual bool IsClosed
    {
      get { throw new NotImplementedException(); }
    }

    public virtual bool NextResult()
    {
      throw new NotImplementedException();
    }

    public virtual int RecordsAffected
    {
      get { throw new NotImplementedException(); }
    }

    #endregion
    #region IDisposable Members

    public virtual void Dispose()
    {
      Close();
    }

    #endregion

    #region IDataRecord Members

    /// <summary>
    /// Returns the count given to the constructor; TreeReader overrides this.
    /// </summary>
    public virtual int FieldCount
    {
      get { return _fieldCount; }
    }

    public virtual bool GetBoolean(int i)
    {
      throw new NotImplementedException();
    }

    public virtual byte GetByte(int i)
    {
      throw new NotImplementedException();
    }

    public virtual long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
    {
      throw new NotImplementedException();
    }

    public virtual char GetChar(int i)
    {
      throw new NotImplementedException();
    }

    public virtual long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
    {
      throw new NotImplementedException();
    }

    public virtual IDataReader GetData(int i)
    {
      throw new NotImplementedException();
    }

    public virtual string GetDataTypeName(int i)
    {
      throw new NotImplementedException();
    }

    public virtual DateTime GetDateTime(int i)
    {
      throw new NotImplementedException();
    }

    public virtual decimal GetDecimal(int i)
    {
      throw new NotImplementedException();
    }

    public virtual double GetDouble(int i)
    {
      throw new NotImplementedException();
    }

    public virtual Type GetFieldType(int i)
    {
      throw new NotImplementedException();
    }

    public virtual float GetFloat(int i)
    {
      throw new NotImplementedException();
    }

    public virtual Guid GetGuid(int i)
    {
      throw new NotImplementedException();
    }

    public virtual short GetInt16(int i)
    {
      throw new NotImplementedException();
    }

    public virtual int GetInt32(int i)
    {
      throw new NotImplementedException();
    }

    public virtual long GetInt64(int i)
    {
      throw new NotImplementedException();
    }

    public virtual string GetName(int i)
    {
      throw new NotImplementedException();
    }

    public virtual int GetOrdinal(string name)
    {
      throw new NotImplementedException();
    }

    public virtual string GetString(int i)
    {
      throw new NotImplementedException();
    }

    public virtual object GetValue(int i)
    {
      throw new NotImplementedException();
    }

    public virtual int GetValues(object[] values)
    {
      throw new NotImplementedException();
    }

    public virtual bool IsDBNull(int i)
    {
      throw new NotImplementedException();
    }

    public virtual object this[string name]
    {
      get { throw new NotImplementedException(); }
    }

    public virtual object this[int i]
    {
      get { throw new NotImplementedException(); }
    }

    #endregion
  }

  /// <summary>
  /// Passes 0 to the base, so the stored count goes unused and FieldCount comes from
  /// _selectedFields, which must be set before FieldCount is read.
  /// </summary>
  public abstract class TreeReader : CustomDataReader
  {
    /// <summary>
    /// Holds the batch from the last DecodeRow; _currentRowIdx points into it, and -1 means no
    /// batch is loaded.
    /// </summary>
    protected List<object[]> _currentRows;
    public List<LORBEFEN.Datasource.DSField> _selectedFields;

    protected int _currentRowIdx = -1;


    public TreeReader() : base(0)
    {

    }

    /// <summary>
    /// Reads column i of the current row in the current batch.
    /// </summary>
    public override object GetValue(int i)
    {
      return _currentRows[_currentRowIdx][i];
    }

    public override int FieldCount
    {
      get { return _selectedFields.Count; }
    }

    public override bool Read()
    {
      // DecodeRow is asked for a batch only when none is loaded, and false from it ends the
      // reader.
      if (_currentRowIdx == -1 && !DecodeRow())
      {
        return false;
      }

      _currentRowIdx++;
      // Past the end of the batch the index goes back to -1 and Read recurses to fetch the next
      // batch. With a batch of 2 rows, the first Read decodes and lands on index 0 and the second
      // on 1. The third reaches 2, resets and decodes again. An empty batch goes straight on to
      // another DecodeRow, and each such batch adds a level of recursion.
      if (_currentRowIdx == _currentRows.Count)
      {
        _currentRowIdx = -1;
        return Read();
      }

      return true;
    }

    protected abstract bool DecodeRow();
  }

  public abstract class EnumarableDataReader<T> : CustomDataReader
  {
    /// <summary>
    /// Taken once in the constructor, so the sequence is walked a single time and the reader cannot
    /// restart.
    /// </summary>
    IEnumerator<T> _enumarator;
    /// <summary>
    /// One buffer of fieldCount slots. FillValues overwrites it on every row, so values read
    /// earlier change when Read moves on.
    /// </summary>
    protected object[] _values;

    public EnumarableDataReader(int fieldCount, IEnumerable<T> enumerable)
      : base(fieldCount)
    {
      _values = new object[fieldCount];
      _enumarator = enumerable.GetEnumerator();
    }

    public override bool Read()
    {
      // At the end of the sequence this returns false and leaves _values holding the last row.
      if (!_enumarator.MoveNext())
      {
        return false;
      }
      FillValues(_enumarator.Current);
      return true;
    }

    public override object GetValue(int i)
    {
      return _values[i];
    }

    protected abstract void FillValues(T obj);
  }

  public class KeyValueReader<TKey, TValue> : EnumarableDataReader<KeyValuePair<TKey, TValue>>
  {
    public KeyValueReader(IEnumerable<KeyValuePair<TKey, TValue>> enumerable)
      : base(2, enumerable) { }

    protected override void FillValues(KeyValuePair<TKey, TValue> obj)
    {
      // Key becomes column 0 and value column 1.
      _values[0] = obj.Key;
      _values[1] = obj.Value;
    }
  }

  public class StringListReader : CustomDataReader
  {
    string input;
    /// <summary>
    /// Start of the next unread item; value holds the last parsed integer and is 0 before the first
    /// Read.
    /// </summary>
    int currentIdx;

    int value;

    public StringListReader(string list)
      : base(1)
    {
      input = list;
    }

    public override object GetValue(int i)
    {
      // Ignores i because the reader has one column, and returns the integer boxed.
      return value;
    }

    public override bool Read()
    {
      // Once currentIdx reaches the end, the list is used up. A trailing comma, as in "1,2,", ends
      // the list after the 2.
      if (currentIdx >= input.Length)
      {
        return false;
      }

      int nextCommaIdx = input.IndexOf(',', currentIdx);
      if (nextCommaIdx == -1)
      {
        // The last item is trimmed; a blank tail gives false instead of a parse error, and
        // currentIdx jumps to the end.
        string valStr = input.Substring(currentIdx).Trim();
        if (valStr == "")
        {
          return false;
        }
        value = int.Parse(valStr);
        currentIdx = input.Length;
      }
      else
      {
        // The item is passed untrimmed. int.Parse with default styles accepts surrounding spaces,
        // so "1, 2" yields 1 and then 2, but an empty item as in "1,,2" throws FormatException.
        string valStr = input.Substring(currentIdx, nextCommaIdx - currentIdx);
        value = int.Parse(valStr);
        currentIdx = nextCommaIdx + 1;
      }

      return true;
    }
  }
}
