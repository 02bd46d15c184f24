// Stand-in for the Atp.Excel workbook library (WorkbookManager, Workbook, Worksheet, cells by
// address): reads .xls/.xlsx files through the served ExcelDataReader.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ExcelDataReader;

namespace Atp.Excel
{
    public class WorkbookManager
    {
        public WorkbookCollection Workbooks { get; } = new WorkbookCollection();
    }

    public class WorkbookCollection
    {
        public Workbook Open(string path) => new Workbook(path);
    }

    public class Workbook : IDisposable
    {
        private Stream _stream;

        public List<Worksheet> Worksheets { get; } = new List<Worksheet>();

        internal Workbook(string path)
        {
            _stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using (var reader = ExcelReaderFactory.CreateReader(_stream))
            {
                do
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (var i = 0; i < row.Length; i++) row[i] = reader.GetValue(i);
                        rows.Add(row);
                    }
                    Worksheets.Add(new Worksheet(reader.Name, rows.ToArray()));
                } while (reader.NextResult());
            }
        }

        public void Close()
        {
            _stream?.Dispose();
            _stream = null;
        }

        public void Dispose() => Close();
    }

    public class Worksheet
    {
        public string Name { get; }
        public object[][] Rows { get; }

        internal Worksheet(string name, object[][] rows)
        {
            Name = name;
            Rows = rows;
        }

        /// <summary>
        /// The cell at an A1-style address; one past the sheet's rows or columns reads empty.
        /// </summary>
        public Cell this[string address]
        {
            get
            {
                var i = 0;
                var col = 0;
                while (i < address.Length && char.IsLetter(address[i]))
                    col = col * 26 + char.ToUpperInvariant(address[i++]) - 'A' + 1;
                var row = int.Parse(address.Substring(i), CultureInfo.InvariantCulture) - 1;
                object value = null;
                if (row >= 0 && row < Rows.Length && col - 1 < Rows[row].Length) value = Rows[row][col - 1];
                return new Cell(value);
            }
        }
    }

    public class Cell
    {
        private readonly object _value;

        internal Cell(object value)
        {
            _value = value;
        }

        /// <summary>
        /// The cell as text, "" when empty.
        /// </summary>
        public string Value => Convert.ToString(_value, CultureInfo.InvariantCulture) ?? "";
    }
}
