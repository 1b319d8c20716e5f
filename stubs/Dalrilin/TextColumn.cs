// Working replacement of the Dalrilin grid library's text column: paints the cell's value through
// String.Format(StringFormat, value), aligned by StringAlignment, in the given font and the table
// style's colours; keeps the width the user gives it through its grid.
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
            // Only a width given once the column is in the grid is the user's.
            WidthChanged += delegate
            {
                if (DataGridTableStyle != null)
                    m_Grid.ColumnWidthChanged(this);
            };
        } // TextColumn.

        string GetText(object A_Value)
        {
            return StringFormat.Length == 0 ? Convert.ToString(A_Value) : String.Format(StringFormat, A_Value);
        } // GetText.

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
        } // Paint.

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            using (Brush back = new SolidBrush(DataGridTableStyle.BackColor))
            using (Brush fore = new SolidBrush(DataGridTableStyle.ForeColor))
                Paint(g, bounds, source, rowNum, back, fore, alignToRight);
        } // Paint.

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        } // Paint.

        protected override void Abort(int rowNum)
        {
        } // Abort.

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            return true;
        } // Commit.

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly,
            string displayText, bool cellIsVisible)
        {
        } // Edit.

        protected override int GetMinimumHeight()
        {
            return m_Font.Height;
        } // GetMinimumHeight.

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return m_Font.Height;
        } // GetPreferredHeight.

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            return new Size(TextRenderer.MeasureText(GetText(value), m_Font).Width, m_Font.Height);
        } // GetPreferredSize.
    }
}
