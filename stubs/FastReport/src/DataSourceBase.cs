// Stand-in for FastReport's data source (FastReport is not served here): the rows given to
// Report.RegisterData, read by column name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace FastReport.Data
{
    public class DataSourceBase
    {
        internal readonly List<object> Rows;

        internal DataSourceBase(string name, IEnumerable rows)
        {
            Name = name;
            Rows = rows.Cast<object>().ToList();
        }

        public string Name { get; }

        // A registered source feeds bands and expressions only once enabled.
        public bool Enabled { get; set; }

        // A DataTable column, or a property of the row object by name or DisplayName.
        internal object GetValue(object row, string column)
        {
            if (row is DataRow dataRow)
            {
                if (!dataRow.Table.Columns.Contains(column))
                    throw new InvalidOperationException("Column \"" + column + "\" not found in \"" + Name + "\"");
                return dataRow[column];
            }
            var properties = TypeDescriptor.GetProperties(row);
            var property = properties.Find(column, true) ??
                properties.Cast<PropertyDescriptor>().FirstOrDefault(p => p.DisplayName == column);
            if (property == null)
                throw new InvalidOperationException("Column \"" + column + "\" not found in \"" + Name + "\"");
            return property.GetValue(row);
        }
    }
}
