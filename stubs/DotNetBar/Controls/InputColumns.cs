// Stand-in for DevComponents DotNetBar: numeric DataGridView columns that keep typed values within MinValue..MaxValue.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewDoubleInputColumn : DataGridViewTextBoxColumn
    {
        private readonly ElementStyle FBackgroundStyle = new ElementStyle();

        public DataGridViewDoubleInputColumn()
        {
            CellTemplate = new NumericInputCell();
            ValueType = typeof(double);
            MinValue = double.MinValue;
            MaxValue = double.MaxValue;
            Increment = 1;
        }

        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double Increment { get; set; }

        // Number format of the cells; wins over DefaultCellStyle.Format.
        public string DisplayFormat { get; set; }

        public ElementStyle BackgroundStyle { get { return FBackgroundStyle; } }
    }

    public class DataGridViewIntegerInputColumn : DataGridViewTextBoxColumn
    {
        private readonly ElementStyle FBackgroundStyle = new ElementStyle();

        public DataGridViewIntegerInputColumn()
        {
            CellTemplate = new NumericInputCell();
            ValueType = typeof(int);
            MinValue = int.MinValue;
            MaxValue = int.MaxValue;
        }

        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public ElementStyle BackgroundStyle { get { return FBackgroundStyle; } }
    }

    internal class NumericInputCell : DataGridViewTextBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            DataGridViewDoubleInputColumn column = OwningColumn as DataGridViewDoubleInputColumn;
            if (column != null && !string.IsNullOrEmpty(column.DisplayFormat))
            {
                cellStyle = new DataGridViewCellStyle(cellStyle);
                cellStyle.Format = column.DisplayFormat;
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            double d;
            string s = formattedValue as string;
            if (s != null && double.TryParse(s, NumberStyles.Any, cellStyle.FormatProvider ?? CultureInfo.CurrentCulture, out d))
            {
                DataGridViewDoubleInputColumn dc = OwningColumn as DataGridViewDoubleInputColumn;
                if (dc != null)
                    return Math.Max(dc.MinValue, Math.Min(dc.MaxValue, d));
                DataGridViewIntegerInputColumn ic = OwningColumn as DataGridViewIntegerInputColumn;
                if (ic != null)
                    return (int)Math.Max(ic.MinValue, Math.Min(ic.MaxValue, Math.Round(d)));
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
