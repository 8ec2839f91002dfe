using System;
using System.Globalization;

namespace LORBEFEN.Processing
{
    /// <summary>
    /// Walks a source and a target reader, both sorted on their key columns, in step (a merge
    /// join) and tells per step what the current rows are: insert, update, delete or exception.
    /// The key comparison follows the ORDER BY that ConsolidationEngine builds: NULL first,
    /// strings ordinal (binary collation), upper-cased unless case-sensitive, values of differing
    /// types compared as text, and so are keys that it casts to text (same column name, differing
    /// SQL types).
    /// </summary>
    public class CompareContext
    {
        private const int ReportInterval = 1000;

        private readonly IDataReaderEx _source;
        private readonly IDataReaderEx _target;
        private readonly int[] _sourceKey;
        private readonly int[] _targetKey;
        private readonly FieldCompareOptions[] _options;
        private readonly bool[] _keyAsText;
        private readonly int[] _orElseTarget;
        private readonly NullKeyHandling _nullKeyHandling;
        private readonly NumberFormatInfo _numberFormat;
        private readonly Context _context;

        private object[] _sourceValues;
        private object[] _previousSourceValues;
        private object[] _targetValues;
        private object[] _nextTargetValues;
        private CompareResult _last = CompareResult.None;
        private int _rowsRead;

        public CompareContext(IDataReaderEx sourceReader, IDataReaderEx targetReader, int[] sourceKey, int[] targetKey,
            FieldCompareOptions[] options, NullKeyHandling nullKeyHandling, string decimalSeparator, Context context,
            int[] mandatorySource, int[] mandatorySourceOrElseTarget)
        {
            _source = sourceReader;
            _target = targetReader;
            _sourceKey = sourceKey;
            _targetKey = targetKey;
            _options = options;
            _nullKeyHandling = nullKeyHandling;
            _context = context;
            MandatorySource = mandatorySource;

            // mandatorySourceOrElseTarget holds pairs: the field's position in the source row, then in the target row.
            MandatorySourceOrElseTarget = new int[mandatorySourceOrElseTarget.Length / 2];
            _orElseTarget = new int[MandatorySourceOrElseTarget.Length];
            for (int i = 0; i < MandatorySourceOrElseTarget.Length; i++)
            {
                MandatorySourceOrElseTarget[i] = mandatorySourceOrElseTarget[2 * i];
                _orElseTarget[i] = mandatorySourceOrElseTarget[2 * i + 1];
            }

            // FormatReadOrderByField sorts a key as text (CAST AS VARCHAR) where source and target
            // have it under the same name with differing SQL types.
            _keyAsText = new bool[sourceKey.Length];
            for (int i = 0; i < sourceKey.Length; i++)
            {
                _keyAsText[i] = _source.GetName(sourceKey[i]) == _target.GetName(targetKey[i])
                    && _source.GetDataTypeName(sourceKey[i]) != _target.GetDataTypeName(targetKey[i]);
            }

            // Numbers compared as text are written the way the server casts them to varchar.
            _numberFormat = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
            if (!string.IsNullOrEmpty(decimalSeparator))
            {
                _numberFormat.NumberDecimalSeparator = decimalSeparator;
            }

            SourceLength = _source.FieldCount;
            TargetLength = _target.FieldCount;

            _sourceValues = ReadRow(_source);
            _targetValues = ReadRow(_target);
            _nextTargetValues = _targetValues == null ? null : ReadRow(_target);
        }

        /// <summary>The current source row, or null when the source is exhausted.</summary>
        public object[] SourceValues { get { return _sourceValues; } }

        /// <summary>The current target row, or null when the target is exhausted.</summary>
        public object[] TargetValues { get { return _targetValues; } }

        public int SourceLength { get; private set; }
        public int TargetLength { get; private set; }

        /// <summary>Ordinals (in the source row) of the fields that the source must fill.</summary>
        public int[] MandatorySource { get; private set; }

        /// <summary>Ordinals (in the source row) of the fields that the source must fill, or else the matching target.</summary>
        public int[] MandatorySourceOrElseTarget { get; private set; }

        public bool SourceOrTargetAvailable { get { return _sourceValues != null || _targetValues != null; } }

        public void AdvanceSource()
        {
            _previousSourceValues = _sourceValues;
            _sourceValues = ReadRow(_source);
        }

        public void AdvanceTarget()
        {
            _targetValues = _nextTargetValues;
            _nextTargetValues = _targetValues == null ? null : ReadRow(_target);
        }

        /// <summary>Reports the number of rows read from both readers as progress.</summary>
        public void ReportAmount()
        {
            _context.UpdateAmount(_rowsRead, false);
        }

        /// <summary>
        /// Classifies the current rows. The caller advances the reader(s) the result names.
        /// </summary>
        public CompareResult CompareKeys()
        {
            _last = Classify();
            return _last;
        }

        private CompareResult Classify()
        {
            if (_sourceValues != null)
            {
                if (IsNullKey(_sourceValues, _sourceKey))
                {
                    return CompareResult.SourceNullKeyEx;
                }

                if (_previousSourceValues != null && CompareRows(_sourceValues, _sourceKey, _previousSourceValues, _sourceKey) == 0)
                {
                    return CompareResult.SourceDupEx;
                }
            }

            if (_targetValues != null && IsNullKey(_targetValues, _targetKey))
            {
                return CompareResult.SkipTarget;
            }

            if (_sourceValues == null)
            {
                return CompareResult.Delete;
            }

            if (_targetValues == null)
            {
                return CompareResult.Insert;
            }

            int c = CompareRows(_sourceValues, _sourceKey, _targetValues, _targetKey);
            if (c < 0)
            {
                return CompareResult.Insert;
            }

            if (c > 0)
            {
                return CompareResult.Delete;
            }

            // A target key that occurs again in the next row keeps the source row for that one too.
            if (_nextTargetValues != null && CompareRows(_targetValues, _targetKey, _nextTargetValues, _targetKey) == 0)
            {
                return CompareResult.UpdateKeepSource;
            }

            return CompareResult.Update;
        }

        /// <summary>
        /// True when one of the fields at indexes (source ordinals) is empty in values and, where
        /// orElseValues is given and the rows matched on their keys, also in the target row.
        /// </summary>
        public bool CheckMandatory(int[] indexes, object[] values, object[] orElseValues)
        {
            if (indexes == null || values == null)
            {
                return false;
            }

            bool matched = _last == CompareResult.Update || _last == CompareResult.UpdateKeepSource;
            for (int i = 0; i < indexes.Length; i++)
            {
                if (IsEmpty(values[indexes[i]]) && (orElseValues == null || !matched || IsEmpty(orElseValues[_orElseTarget[i]])))
                {
                    return true;
                }
            }

            return false;
        }

        private static bool IsEmpty(object value)
        {
            return value == null || value == DBNull.Value || (value is string && ((string)value).Length == 0);
        }

        private object[] ReadRow(IDataReaderEx reader)
        {
            if (!reader.Read())
            {
                return null;
            }

            object[] values = new object[reader.FieldCount];
            reader.GetValues(values);
            _rowsRead++;
            if (_rowsRead % ReportInterval == 0)
            {
                ReportAmount();
            }

            return values;
        }

        private bool IsNullKey(object[] row, int[] key)
        {
            if (_nullKeyHandling != NullKeyHandling.MoveIfAny && _nullKeyHandling != NullKeyHandling.MoveIfAll)
            {
                return false;
            }

            int nulls = 0;
            for (int i = 0; i < key.Length; i++)
            {
                if (Normalize(row[key[i]], _options[i]) == null)
                {
                    nulls++;
                }
            }

            return _nullKeyHandling == NullKeyHandling.MoveIfAny ? nulls > 0 : (nulls > 0 && nulls == key.Length);
        }

        private int CompareRows(object[] left, int[] leftKey, object[] right, int[] rightKey)
        {
            for (int i = 0; i < leftKey.Length; i++)
            {
                int c = CompareValues(left[leftKey[i]], right[rightKey[i]], _options[i], _keyAsText[i]);
                if (c != 0)
                {
                    return c;
                }
            }

            return 0;
        }

        private static object Normalize(object value, FieldCompareOptions options)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            string s = value as string;
            if (s != null)
            {
                if (s.Length == 0 && (options & FieldCompareOptions.TreatEmptyAsNull) != 0)
                {
                    return null;
                }

                if ((options & FieldCompareOptions.NewLineCorrection) != 0)
                {
                    return s.Replace("\r\n", "\r");
                }
            }

            return value;
        }

        private int CompareValues(object a, object b, FieldCompareOptions options, bool asText)
        {
            a = Normalize(a, options);
            b = Normalize(b, options);
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }

            if ((options & FieldCompareOptions.AsDateTime) != 0)
            {
                DateTime da, db;
                if (ToDateTime(a, out da) && ToDateTime(b, out db))
                {
                    return da.CompareTo(db);
                }
            }

            bool ignoreCase = (options & FieldCompareOptions.CaseSensitive) == 0;
            if (asText || a is string || b is string || a is Guid || b is Guid)
            {
                // Both sides are sorted as text (CAST ... AS VARCHAR, UPPER for guids and a
                // case-insensitive server, binary collation).
                string sa = ToText(a), sb = ToText(b);
                if (ignoreCase || a is Guid || b is Guid)
                {
                    sa = sa.ToUpperInvariant();
                    sb = sb.ToUpperInvariant();
                }

                return Math.Sign(string.CompareOrdinal(sa, sb));
            }

            if (IsNumber(a) && IsNumber(b))
            {
                try
                {
                    return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
                }
                catch (OverflowException)
                {
                    return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
                }
            }

            if (a.GetType() == b.GetType() && a is IComparable)
            {
                return Math.Sign(((IComparable)a).CompareTo(b));
            }

            return Math.Sign(string.CompareOrdinal(ToText(a), ToText(b)));
        }

        private static bool IsNumber(object value)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        private string ToText(object value)
        {
            if (value is IFormattable && IsNumber(value))
            {
                return ((IFormattable)value).ToString(null, _numberFormat);
            }

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static bool ToDateTime(object value, out DateTime result)
        {
            if (value is DateTime)
            {
                result = (DateTime)value;
                return true;
            }

            return DateTime.TryParse(Convert.ToString(value), out result);
        }
    }
}
