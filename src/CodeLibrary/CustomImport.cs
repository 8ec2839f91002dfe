/*
 * Reads tabular data from delimited text files or from a DataTable into lists of object arrays.
 * TextImport opens the file through a ConverterStream that re-encodes it to UTF-8. Its Import
 * skips StartRow lines and then HeaderCount lines, joins physical lines until the literal
 * characters balance, passes each record to the subclass's ParseRow, and closes the stream at the
 * end. ReadValues is a second path that splits a whole byte buffer into rows through the BDA
 * controller and processor. DelimitedText supplies the splitting and stores settings as entities,
 * and CleanupValue strips quoting from each field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Data;
using System.IO;
using LORBEFEN.EntityClasses;
using SYVIVO.BDA;
using LORBEFEN.Processing;

namespace LORBEFEN.CodeLibrary
{
    internal static class TextHelper
    {
        /// <summary>
        /// Only a value wrapped in lit at both ends is changed: the outer pair is dropped and a
        /// backslash makes the next character literal. Example: "a\"b" becomes a"b, while a doubled
        /// literal such as "a""b" stays a""b. Values without the wrapping come back unchanged.
        /// </summary>
        internal static string CleanupValue(this string val, char lit, bool keepNewLines)
        {
            var litPos = val.Length;
            if (litPos >= 2 && val[0] == lit && val[litPos - 1] == lit)
            {
                var b = new StringBuilder();
                var escapeNext = false;
                for (var i = 1; i < litPos - 1; i++)
                {
                    var c = val[i];
                    if (escapeNext)
                    {
                        b.Append(c);
                        escapeNext = false;
                    }
                    else if (c == '\\')
                    {
                        // A backslash that is the last inner character is dropped, because nothing
                        // follows it.
                        escapeNext = true;
                    }
                    else
                    {
                        if (keepNewLines)
                        {
                            b.Append(c);
                        }
                        else
                        {
                            // Without keepNewLines, unescaped CR and LF are dropped. An escaped
                            // one is still kept by the branch above.
                            if (c == '\r' || c == '\n')
                            {
                                continue;
                            }

                            b.Append(c);
                        }
                    }
                }
                return b.ToString();
            }
            return val;
        }
    }

    public class DataBlock
    {
        public readonly List<object[]> Data;
        public readonly ColumnInfo[] Meta;
        public string Name;
        public string TableName;
        public bool FixCollations;

        public DataBlock(int cols, string name)
            : this(cols, name, name)
        {
        }

        public DataBlock(int cols, string name, string tableName)
        {
            Data = new List<object[]>();
            Meta = new ColumnInfo[cols];
            for (var i = 0; i < cols; i++)
                Meta[i] = new ColumnInfo(null, typeof(string), 8000);
            Name = name;
            TableName = tableName;
        }

        /// <summary>
        /// This constructor creates an empty Data list and copies the given column infos.
        /// </summary>
        public DataBlock(IList<ColumnInfo> infos, string tableName)
        {
            Data = new List<object[]>();
            Meta = new ColumnInfo[infos.Count];
            infos.CopyTo(Meta, 0);
            Name = tableName;
            TableName = tableName;
        }

        public ColumnInfo this[int index]
        {
            get { return Meta[index]; }
        }

        /// <summary>
        /// Each SetColumnInfo overload sets only the fields it receives on the ColumnInfo at index
        /// and returns that ColumnInfo. An index outside Meta throws.
        /// </summary>
        public ColumnInfo SetColumnInfo(int index, string name, Type type, int length)
        {
            var ci = this[index];
            ci.Length = length;
            ci.Name = name;
            ci.Type = type;
            return ci;
        }

        public ColumnInfo SetColumnInfo(int index, string name, Type type)
        {
            var ci = this[index];
            ci.Name = name;
            ci.Type = type;
            return ci;
        }


        public ColumnInfo SetColumnInfo(int index, Type type)
        {
            var ci = this[index];
            ci.Type = type;
            return ci;
        }

        public ColumnInfo SetColumnInfo(int index, string name)
        {
            var ci = this[index];
            ci.Name = name;
            return ci;
        }

        public ColumnInfo SetColumnInfo(int index, string name, int length)
        {
            var ci = this[index];
            ci.Length = length;
            ci.Name = name;
            return ci;
        }

        /// <summary>
        /// Stores the array as given; its length is not checked against Meta.
        /// </summary>
        public void AddRow(params object[] values)
        {
            Data.Add(values);
        }

        /// <summary>
        /// Adds a row of nulls sized to Meta and returns it for the caller to fill.
        /// </summary>
        public object[] AddRow()
        {
            var r = NewRow();
            Data.Add(r);
            return r;
        }

        protected object[] NewRow()
        {
            return new object[Meta.Length];
        }
    }

    public abstract class CustomImport
    {
        /// <summary>
        /// Number of lines skipped after the StartRow lines before data starts.
        /// </summary>
        public int HeaderCount = 1;
        public int StartRow;
        /// <summary>
        /// Upper bound on the rows added by one Import call.
        /// </summary>
        public int MaxRows = int.MaxValue;
        public bool TrimData = false;
        public char LiteralToken = '"';
        public char DelimiterToken = ',';
        public bool FirstRowAreHeaders = true;
        public string FileName = null;
        /// <summary>
        /// Number of fields per row. A value of -1 means not yet known, and DelimitedText.ParseRow
        /// turns it into 1.
        /// </summary>
        public int ColumnCount = -1;


        public bool KeepNewLines = false;

        public abstract void Import(ArrayList result);

        public abstract string[] ScanHeaders();
        public abstract int ScanColumnCount();
    }

    public abstract class TextImport : CustomImport
    {
        #region Fields

        private int bufferLen = -1;

        private int bufferPos;

        SYVIVO.BDA.Controller _BDAController;
        SYVIVO.BDA.Processor _BDAProcessor;

        protected SYVIVO.BDA.Controller BDAController
        {
            get
            {
                // Created on first use and tied to the Stream current at that moment. Batches are
                // 10 MiB (10,485,760 bytes), which also limits the longest line ReadValues can
                // find.
                if (_BDAController == null)
                {
                    _BDAController = new SYVIVO.BDA.Controller();
                    _BDAController.BatchSize = 1024 * 1024 * 10;
                    _BDAController.Stream = Stream;
                }
                return (_BDAController);
            }
        }

        protected SYVIVO.BDA.Processor BDAProcessor
        {
            get
            {
                if (_BDAProcessor == null)
                {
                    _BDAProcessor = new SYVIVO.BDA.Processor();
                }
                return (_BDAProcessor);
            }
        }


        protected ConverterStream Stream;

        private string[] Lines = new string[128];
        private int MaxLine = -1;
        private int CurrentLine = 0;

        private Encoding fileEncoding;

        List<object[]> _bdaRows = new List<object[]>();

        #endregion

        public TextImport(string fileName, Encoding enc)
        {
            FileEncoding = enc;
            FileName = fileName;
            Open();
        }

        private void Open()
        {
            // Needs both a non-empty file name and an encoding. The file is decoded with
            // fileEncoding and exposed as UTF-8.
            if (FileName != string.Empty && FileEncoding != null)
                Stream = new ConverterStream(System.IO.File.OpenRead(FileName), fileEncoding, Encoding.UTF8);
        }

        public static string FilePreview(string fileName, int lines, int skipLines)
        {
            Encoding enc = null;
            return (FilePreview(fileName, lines, skipLines, ref enc, true));
        }

        public static string FilePreview(string fileName, int lines, int skipLines, Encoding enc)
        {
            return (FilePreview(fileName, lines, skipLines, ref enc, false));
        }

        /// <summary>
        /// Returns up to lines lines after skipping skipLines lines, each ended with CRLF. With
        /// probeEncoding, the reader detects the encoding from a byte order mark and reports it
        /// through enc. A null or empty name gives an empty string.
        /// </summary>
        public static string FilePreview(string fileName, int lines, int skipLines, ref Encoding enc, bool probeEncoding)
        {
            if (string.IsNullOrEmpty(fileName))
                return (string.Empty);

            var s = string.Empty;
            string nextLn;
            using (var sr = probeEncoding ? new StreamReader(fileName, true) : new StreamReader(fileName, enc, false))
            {
                var idx = 0;

                // Skips exactly skipLines lines. For skipLines = 2, idx 0 and 1 each read a line
                // and idx 2 breaks; end of file stops the loop early.
                do
                {
                    if (idx++ >= skipLines)
                        break;
                    nextLn = sr.ReadLine();

                } while (nextLn != null);

                idx = 0;
                while ((nextLn = sr.ReadLine()) != null)
                {
                    s += nextLn.Replace("\r", "").Replace("\n", "") + "\r\n";
                    // A lines value of 0 or less never matches, so the rest of the file is
                    // returned.
                    if ((++idx) == lines)
                        break;
                }
                // Read after the lines so that detection has already seen the start of the file.
                if (probeEncoding)
                    enc = sr.CurrentEncoding;
                sr.Close();
            }
            return (s);
        }

        public string ReadLine()
        {
            // The literal token is passed as a byte, which keeps only its low 8 bits.
            return (Stream.ReadLine((byte)LiteralToken));
        }

        public Encoding FileEncoding
        {
            get
            {
                return (fileEncoding);
            }
            set
            {
                // Setting the same encoding does nothing. Otherwise an open stream is replaced by
                // one that reads the file from the start with the new encoding, and the buffer
                // counters are reset. When there is no stream yet, as in the constructor, only the
                // value is stored.
                if (Equals(value, fileEncoding))
                    return;
                fileEncoding = value;
                if (Stream != null)
                {
                    Stream.Dispose();

                    Stream = new ConverterStream(System.IO.File.OpenRead(FileName), fileEncoding, Encoding.UTF8);
                    bufferLen = -1;
                    bufferPos = 0;
                }
            }
        }

        public virtual void Close()
        {
            // Stream becomes null, so a later Import reopens the file through Open.
            if (Stream != null && FileName != null)
            {
                Stream.Close();
                Stream.Dispose();
                Stream = null;
            }
            CurrentLine = 0;
        }

        /// <summary>
        /// Returns to the start of the stream and skips StartRow lines; Init then skips the header
        /// lines.
        /// </summary>
        public void Reset()
        {
            MaxLine = -1;
            CurrentLine = 0;
            FileEncoding = FileEncoding;
            if (Stream != null)
            {
                Stream.Position = 0;
                for (var i = 0; i < StartRow; i++)
                    ReadLine();
            }
        }

      
        public override void Import(ArrayList result)
        {
           // Reopens the file when a previous Import or Close has released it.
           if (Stream == null)
               Open();
            try
            {
                Init();
                var rows = 0;
                try
                {
                    string line;
                    // The end of the file ends the import; a blank line is skipped.
                    while ((line = ReadLine()) != null)
                    {
                        if (line.Length == 0)
                            continue;
                        // A record whose literal characters are unbalanced continues on the next
                        // line, which is appended with no separator. At end of file the partial
                        // record is parsed as it is.
                        while (!isRecordComplete(line))
                        {
                            var nextLine = ReadLine();
                            if (nextLine == null)
                                break;
                            line += nextLine;
                        }
                        var row = ParseRow(line);
                        result.Add(row);
                        if (++rows >= MaxRows)
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Errors stop the import and are logged rather than thrown. The number
                    // reported is result.Count, the rows already in the list, not the line in the
                    // file.
                    Core.Settings.AddError("Exception at line " + result.Count + ":\r\n" + ex.Message);
                }
            }
            finally
            {
                // Runs even after an error, so the file is released in every case.
                Close();
            }
        }

        public void Init()
        {
            Reset();
            // Example: StartRow 2 and HeaderCount 1 make the fourth line of the file the first one
            // parsed.
            for (var i = 0; i < HeaderCount; i++)
                ReadLine();
        }

        int _currentBdaRow;
        public object[] ReadValues()
        {
            // Rows from the last buffer are handed out one per call before another buffer is read.
            if (_currentBdaRow < _bdaRows.Count)
                return (_bdaRows[_currentBdaRow++]);

            _currentBdaRow = 0;
            _bdaRows.Clear();

            // False means there is no more data, and the sequence ends with null.
            if (!BDAController.ReadBuffer())
                return (null);

            // Every column is checked for literals. ColumnCount must first be set to zero or more,
            // because new bool[-1] throws.
            var checkLiterals = new bool[ColumnCount];
            for (var i = 0; i < ColumnCount; i++)
                checkLiterals[i] = true;

            BDAController.CheckLiterals = checkLiterals;
            BDAController.Delimiter = (byte)DelimiterToken;
            BDAController.Literal = (byte)LiteralToken;

            List<int> offsets;
            List<int> sizes;

            BDAController.SplitBufferFullScan(1, out offsets, out sizes);

            // A zero size means no line end was found within one batch.
            if (sizes[0] == 0)
                throw new ApplicationException("Unable to scan for new lines, max linesize is " + BDAController.BatchSize);

            var ctx = new SYVIVO.BDA.Processor.Context { ColumnCount = ColumnCount, FieldDelimiter = (byte)DelimiterToken, FieldDelimiterBytes = Encoding.UTF8.GetBytes(DelimiterToken.ToString()), LiteralByte = (byte)LiteralToken, Data = BDAController.Buffer, CheckLiterals = checkLiterals, Offset = offsets[0], Size = sizes[0] };
            // BDAProcessLine is called for each line end and fills _bdaRows. A buffer that yields
            // no row returns null.
            BDAProcessor.ProcessData(ctx, BDAProcessLine);

            if (_currentBdaRow < _bdaRows.Count)
            {
                return (_bdaRows[_currentBdaRow++]);
            }

            return (null);
        }

        private void BDAProcessLine(Processor.Context ctx, ref int i, ref int index, ref int start)
        {
            var b = ctx.Data;
            var fieldIndexes = ctx.FieldIndexes;
            var fieldLengths = ctx.FieldLengths;

            // i points at the line-end byte and start at the current field. A preceding CR (13) is
            // left out, so CRLF lines give the same field as LF lines.
            var fieldLen = i - start;
            if (b[i - 1] == 13)
                fieldLen--;

            // The last field is stored only when the row has room for it; extra fields are
            // ignored.
            if (index < fieldIndexes.Length)
            {
                fieldIndexes[index] = start; //amount of bytes since the data buffer, needed for string creation
                fieldLengths[index] = fieldLen;

            }

            var idxLen = fieldIndexes.Length;

            index++;

            // Slots after the last field are zeroed, so a short line gives empty strings there
            // instead of values left over from the previous line.
            for (int idx = index; idx < idxLen; idx++)
            {
                fieldIndexes[idx] = 0;
                fieldLengths[idx] = 0;
            }

            var encoding = Encoding.UTF8;
            var row = new object[ColumnCount];
            var literalChar = (char)ctx.LiteralByte;

            for (int idx = 0; idx < idxLen; idx++)
            {
                // Offsets index the UTF-8 buffer, so each field is decoded as UTF-8 and then
                // stripped of its quoting.
                var value = encoding.GetString(b, fieldIndexes[idx], fieldLengths[idx]);
                value = value.CleanupValue(literalChar, KeepNewLines);
                row[idx] = value;
            }
            _bdaRows.Add(row);
            // Moves the field state to the byte after the line end, so the next line starts there.
            index = 0;
            start = i + 1;

            ctx.LineStart = i + 1;
            ctx.RowCount++;
            ctx.NewRow();
        }

        public virtual ArrayList Import()
        {
            var result = new ArrayList();
            Import(result);
            return (result);
        }

        protected abstract object[] ParseRow(string line);
        protected abstract bool isRecordComplete(string line);
    }

    public class DelimitedText : TextImport
    {
        public DelimitedText(string fileName) : base(fileName, Encoding.UTF8)
        {
        }

        /// <summary>
        /// The value is stored as its ToString text, so true becomes True and a comma token becomes
        /// a single comma character.
        /// </summary>
        private void AddImportSetting(CustomImportSourceEntity source, string name, object value)
        {
            var setting = new CustomImportSettingEntity();
            setting.CustomImportSource = source;
            setting.SettingName = name;
            setting.SettingValue = value.ToString();
        }

        private string GetImportSetting(CustomImportSourceEntity source, string name)
        {
            foreach (CustomImportSettingEntity e in source.CustomImportSetting)
            {
                // Names compare case-insensitively. The first match wins, and null means the
                // setting is absent.
                if (e.SettingName.ToLower() == name.ToLower())
                    return e.SettingValue;
            }
            return null;
        }

        public void LoadSettings(CustomImportSourceEntity source)
        {
            var val = GetImportSetting(source, "LiteralToken");
            if (val != null)
                LiteralToken = val[0];

            val = GetImportSetting(source, "DelimiterToken");
            if (val != null)
                DelimiterToken = val[0];

            val = GetImportSetting(source, "StartRow");
            if (val != null)
                StartRow = Convert.ToInt32((val));

            val = GetImportSetting(source, "HeaderCount");
            if (val != null)
                HeaderCount = Convert.ToInt32((val));

            val = GetImportSetting(source, "Encoding");
            // Stored as a code page number. Assigning FileEncoding reopens the file when the
            // encoding differs.
            if (val != null)
                FileEncoding = Encoding.GetEncoding(Convert.ToInt32((val)));

            val = GetImportSetting(source, "KeepNewLines");
            if (val != null)
            {
                var v = val.ToString().ToLower();
                // Accepts any text that starts with 1 or t after lowercasing, so the saved True
                // reads back as true.
                KeepNewLines = v.Length > 0 && (v[0] == '1' || v[0] == 't');
            }

            // The column count comes from the number of configured fields, not from the file.
            ColumnCount = source.CustomImportField.Count;
        }

        public void SaveSettings(CustomImportSourceEntity source)
        {
            // Deletes from the end so indexes stay valid if Delete removes an entity from the
            // collection. It then clears the list before writing the current values.
            for (var i = source.CustomImportSetting.Count - 1; i >= 0; i--)
                source.CustomImportSetting[i].Delete();
            source.CustomImportSetting.Clear();

            AddImportSetting(source, "FirstRowAreHeaders", FirstRowAreHeaders);
            AddImportSetting(source, "LiteralToken", LiteralToken);
            AddImportSetting(source, "DelimiterToken", DelimiterToken);
            AddImportSetting(source, "StartRow", StartRow);
            AddImportSetting(source, "HeaderCount", HeaderCount);
            AddImportSetting(source, "Encoding", FileEncoding.CodePage);
            AddImportSetting(source, "KeepNewLines", KeepNewLines);
        }

        /// <summary>
        /// A record is complete when its literal character count is even: a,"b has one and needs
        /// the next line, while a,"b" has two.
        /// </summary>
        protected override bool isRecordComplete(string line)
        {
            var numberOfLiterals = 0;
            foreach (var c in line)
            {
                numberOfLiterals += c == LiteralToken ? 1 : 0;
            }
            return (numberOfLiterals%2 == 0);
        }

        protected override object[] ParseRow(string line)
        {
            // An unset column count is fixed at 1, both for this row and for later rows.
            if (ColumnCount == -1)
                ColumnCount = 1;
            var result = new object[ColumnCount];
            var resultIndex = 0;
            var sb = new StringBuilder();
            var escapeLit = false;
            var lineLen = line.Length;
            for (var i = 0; i < lineLen; i++)
            {
                var c = line[i];
                if (!escapeLit)
                {
                    // Outside a literal, the literal character opens one; inside, the next literal
                    // character closes it. A doubled literal therefore closes and reopens, and
                    // delimiters inside a literal stay text.
                    escapeLit = c == LiteralToken;
                    if (!escapeLit)
                    {
                        if (c == DelimiterToken)
                        {
                            result[resultIndex++] = sb.ToString().CleanupValue(LiteralToken, KeepNewLines);
                            // Once every column has a value, the rest of the line is ignored.
                            if (resultIndex == result.Length)
                                return (result);
                            sb.Clear();
                        }
                        else
                        {
                            sb.Append(c);
                        }
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
                else
                {
                    escapeLit = !(c == LiteralToken);
                    sb.Append(c);
                }
            }
            // Example with ColumnCount 3: 1,"x,y",z gives 1, x,y and z, while a line holding just
            // a gives a followed by two nulls.
            if (resultIndex < result.Length)
                result[resultIndex++] = sb.ToString().CleanupValue(LiteralToken, KeepNewLines);
            return (result);
        }

        public override int ScanColumnCount()
        {
            throw new Exception("Dont use");
        }

        public override string[] ScanHeaders()
        {
            // Positions the stream after the StartRow lines so the header is scanned from there.
            Reset();

            var text = SYVIVO.BDA.Controller.ScanHeader(null, DelimiterToken, LiteralToken, Stream).ToArray();

            for (int i = 0; i < text.Length; i++)
            {
                text[i] = text[i].CleanupValue(LiteralToken, KeepNewLines);
            }
            return text;
        }
    }

    public class DataTableImport : CustomImport
    {
        protected DataTable Table;

        public DataTableImport(DataTable table)
        {
            Table = table;
        }

        protected bool tableFilled;

        /// <summary>
        /// The base only marks the table as filled. The import methods call it first so that a
        /// subclass can load Table here.
        /// </summary>
        protected virtual void FillTable()
        {
            tableFilled = true;
        }

        public override void Import(ArrayList result)
        {
            FillTable();

            var r = 0;
            // ItemArray gives each row's values as an object array, and at most MaxRows rows are
            // added.
            foreach (DataRow row in Table.Rows)
            {
                result.Add(row.ItemArray);
                if ((++r) >= MaxRows)
                    break;
            }
        }

        public override string[] ScanHeaders()
        {
            FillTable();
            ScanColumnCount();
            var res = new string[ColumnCount];
            for (var i = 0; i < ColumnCount; i++)
                res[i] = Table.Columns[i].ColumnName;

            return (res);
        }

        /// <summary>
        /// meta needs at least one entry per table column, matched by position; otherwise an index
        /// error is thrown.
        /// </summary>
        public void SetColumnInfos(ColumnInfo[] meta)
        {
            var i = 0;
            foreach (DataColumn c in Table.Columns)
            {
                var inf = meta[i++];
                inf.Name = c.ColumnName;
                inf.Type = c.DataType;
            }
        }

        public override int ScanColumnCount()
        {
            FillTable();
            ColumnCount = Table.Columns.Count;
            return (ColumnCount);
        }

        /// <summary>
        /// Copies the names and types of all columns and every row, ignoring MaxRows. The block's
        /// name and table name are both empty.
        /// </summary>
        public DataBlock GetDataBlock()
        {
            var db = new DataBlock(Table.Columns.Count, string.Empty);

            var j = 0;
            foreach (DataColumn c in Table.Columns)
                db.SetColumnInfo(j++, c.ColumnName, c.DataType);

            foreach (DataRow r in Table.Rows)
                db.Data.Add(r.ItemArray);

            return (db);
        }
    }
}
