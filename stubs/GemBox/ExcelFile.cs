// Replaces GemBox.Spreadsheet (SpreadsheetInfo, ExcelFile, XlsxOptions, ExcelWorksheet, ExcelRow,
// ExcelCell): reads the sheets of an .xls or .xlsx workbook, handed to ExcelDataReader.
// Only reading is replaced; a row's allocated cells run from column A to its last filled cell.
using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace GemBox.Spreadsheet
{
    public static class SpreadsheetInfo
    {
        /// <summary>GemBox's licence key: ExcelDataReader needs none, so the call does nothing.</summary>
        public static void SetLicense(string serialKey) { }
    }

    public enum XlsxOptions
    {
        None
    }

    public class ExcelFile
    {
        public ExcelWorksheetCollection Worksheets { get; } = new ExcelWorksheetCollection();

        public void LoadXls(string fileName)
        {
            Load(fileName, ExcelReaderFactory.CreateBinaryReader);
        }

        public void LoadXlsx(string fileName, XlsxOptions options)
        {
            Load(fileName, ExcelReaderFactory.CreateOpenXmlReader);
        }

        void Load(string fileName, Func<Stream, ExcelReaderConfiguration, IExcelDataReader> open)
        {
            Worksheets.Clear();
            using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = open(stream, null))
            {
                do
                {
                    var sheet = new ExcelWorksheet(reader.Name);
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        for (int i = 0; i < values.Length; i++)
                            values[i] = reader.GetValue(i);
                        sheet.Rows.Add(new ExcelRow(values));
                    }
                    Worksheets.Add(sheet);
                } while (reader.NextResult());
            }
        }
    }

    public class ExcelWorksheetCollection : List<ExcelWorksheet>
    {
        /// <summary>The sheet with this name (case is ignored, as in Excel), or null.</summary>
        public ExcelWorksheet this[string name] => Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public class ExcelWorksheet
    {
        public ExcelWorksheet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public List<ExcelRow> Rows { get; } = new List<ExcelRow>();
    }

    public class ExcelRow
    {
        public ExcelRow(object[] values)
        {
            int last = values.Length - 1;
            while (last >= 0 && (values[last] == null || values[last] is DBNull))
                last--;
            for (int i = 0; i <= last; i++)
                AllocatedCells.Add(new ExcelCell(values[i] is DBNull ? null : values[i]));
            Cells = new ExcelCellCollection(AllocatedCells);
        }

        /// <summary>The cells from the first column to the last one that has a value.</summary>
        public List<ExcelCell> AllocatedCells { get; } = new List<ExcelCell>();

        /// <summary>Every cell of the row by column index; cells after the allocated ones are empty.</summary>
        public ExcelCellCollection Cells { get; }
    }

    public class ExcelCellCollection
    {
        readonly List<ExcelCell> allocated;

        internal ExcelCellCollection(List<ExcelCell> allocated)
        {
            this.allocated = allocated;
        }

        public ExcelCell this[int column] => column < allocated.Count ? allocated[column] : new ExcelCell(null);
    }

    public class ExcelCell
    {
        public ExcelCell(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
