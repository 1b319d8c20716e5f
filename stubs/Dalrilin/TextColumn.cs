// Working replacement of the Dalrilin grid library's text column: paints the cell's value through
// String.Format(StringFormat, value), aligned by StringAlignment, in the given font.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalrilin
{
    public class TextColumn : DataGridColumnStyle
    {
        GridView m_Grid;
        Font m_Font;

        /// <summary>
        /// The column's index in the table.
        /// </summary>
        public int ListNumber { get; set; }

        public StringAlignment StringAlignment { get; set; } = StringAlignment.Near;

        /// <summary>
        /// Composite format of the value, e.g. "{0:#,##0.00}"; empty for plain text.
        /// </summary>
        public string StringFormat { get; set; } = string.Empty;

        public TextColumn(GridView A_Grid, Font A_Font)
        {
            m_Grid = A_Grid;
            m_Font = A_Font;
            WidthChanged += delegate
            {
                // Only a width given once the column is in the grid is the user's.
                if (DataGridTableStyle != null)
                    m_Grid.SaveColumnWidth(HeaderText, Width);
            };
        }

        internal string GetText(object A_Value)
        {
            if (A_Value == null || A_Value is DBNull)
                return string.Empty;
            return StringFormat.Length == 0 ? A_Value.ToString() : String.Format(StringFormat, A_Value);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum,
            Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            g.FillRectangle(backBrush, bounds);
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.Alignment = StringAlignment;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(GetText(GetColumnValueAtRow(source, rowNum)), m_Font, foreBrush, bounds, format);
            }
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            DataGridTableStyle style = DataGridTableStyle;
            using (Brush back = new SolidBrush(rowNum % 2 == 1 ? style.AlternatingBackColor : style.BackColor))
            using (Brush fore = new SolidBrush(style.ForeColor))
                Paint(g, bounds, source, rowNum, back, fore, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Abort(int rowNum)
        {
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly,
            string displayText, bool cellIsVisible)
        {
        }

        protected override int GetMinimumHeight()
        {
            return m_Font.Height;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return m_Font.Height;
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            return new Size(TextRenderer.MeasureText(GetText(value), m_Font).Width, m_Font.Height);
        }
    }
}
