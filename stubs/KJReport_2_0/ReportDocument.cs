// Working replacement of the KJReport_2_0 print library: a PrintDocument that prints a DataView as
// a table under a title and subtitles, page after page, with a footer.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace KJReport_2_0
{
    public enum ColumnJustification
    {
        left,
        right
    }

    /// <summary>
    /// A printed column: header name, width in hundredths of an inch, visibility and alignment.
    /// </summary>
    public class ReportColumn
    {
        public string Name { get; set; }
        public int Width { get; set; } = 100;
        public bool Visible { get; set; } = true;
        public ColumnJustification Align { get; set; } = ColumnJustification.left;
    }

    public class ReportDocument : PrintDocument
    {
        DataView m_DataSource;
        int m_nRow;

        public string Title { get; set; } = string.Empty;
        public string SubTitle { get; set; } = string.Empty;
        public string SubTitle2 { get; set; } = string.Empty;
        public string UpTitleRight { get; set; } = string.Empty;
        public string FooterLeft { get; set; } = string.Empty;

        public Font Font { get; set; } = new Font("Times New Roman", 8f);
        public Font FontTitle { get; set; } = new Font("Times New Roman", 12f, FontStyle.Bold);
        public Font FontSubTitle { get; set; } = new Font("Times New Roman", 9f, FontStyle.Bold);
        public Font FontSubTitle2 { get; set; } = new Font("Times New Roman", 9f, FontStyle.Bold);

        /// <summary>
        /// Margins in hundredths of an inch.
        /// </summary>
        public int MarginLeft { get; set; } = 50;
        public int MarginRight { get; set; } = 50;
        public int MarginTop { get; set; } = 50;
        public int MarginBottom { get; set; } = 50;

        /// <summary>
        /// Height of a table line in percent of the font's height.
        /// </summary>
        public int LineHeightPercent { get; set; } = 100;

        /// <summary>
        /// With AutoDiscover on, setting DataSource makes one column per table column.
        /// </summary>
        public bool AutoDiscover { get; set; }

        public List<ReportColumn> Columns { get; } = new List<ReportColumn>();

        public DataView DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                if (AutoDiscover)
                    DoAutoDiscover(false);
            }
        }

        /// <summary>
        /// Makes the columns from the DataSource's table; with A_bKeep the columns already set keep
        /// their settings and only missing ones are added.
        /// </summary>
        public void DoAutoDiscover(bool A_bKeep)
        {
            if (!A_bKeep)
                Columns.Clear();
            for (int i = Columns.Count; i < m_DataSource.Table.Columns.Count; ++i)
                Columns.Add(new ReportColumn { Name = m_DataSource.Table.Columns[i].ColumnName });
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            m_nRow = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);

            Graphics g = e.Graphics;
            float fLeft = e.PageBounds.Left + MarginLeft;
            float fRight = e.PageBounds.Right - MarginRight;
            float fTop = e.PageBounds.Top + MarginTop;
            float fBottom = e.PageBounds.Bottom - MarginBottom - Font.GetHeight(g);
            float fLine = Font.GetHeight(g) * LineHeightPercent / 100f;
            float y = fTop;

            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far })
                g.DrawString(UpTitleRight, Font, Brushes.Black, new RectangleF(fLeft, y, fRight - fLeft, fLine), right);
            y += fLine;
            y = DrawTitle(g, Title, FontTitle, fLeft, y);
            y = DrawTitle(g, SubTitle, FontSubTitle, fLeft, y);
            y = DrawTitle(g, SubTitle2, FontSubTitle2, fLeft, y) + fLine / 2;

            using (Font header = new Font(Font, FontStyle.Bold))
                DrawLine(g, header, fLeft, y, fLine, i => Columns[i].Name);
            y += fLine;
            g.DrawLine(Pens.Black, fLeft, y, fRight, y);

            // Always at least one row a page, so that a page too small cannot print forever.
            do
            {
                int nRow = m_nRow;
                DrawLine(g, Font, fLeft, y, fLine, i => Convert.ToString(m_DataSource[nRow][i]));
                y += fLine;
                ++m_nRow;
            } while (m_nRow < m_DataSource.Count && y + fLine <= fBottom);

            g.DrawString(FooterLeft, Font, Brushes.Black, fLeft, fBottom);
            e.HasMorePages = m_nRow < m_DataSource.Count;
        }

        float DrawTitle(Graphics g, string A_strText, Font A_Font, float x, float y)
        {
            if (string.IsNullOrEmpty(A_strText))
                return y;
            g.DrawString(A_strText, A_Font, Brushes.Black, x, y);
            return y + A_Font.GetHeight(g);
        }

        /// <summary>
        /// One table line: each visible column's text clipped to its width and aligned.
        /// </summary>
        void DrawLine(Graphics g, Font A_Font, float x, float y, float A_fHeight, Func<int, string> A_Text)
        {
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.Character;
                for (int i = 0; i < Columns.Count; ++i)
                {
                    if (!Columns[i].Visible)
                        continue;
                    format.Alignment = Columns[i].Align == ColumnJustification.right ? StringAlignment.Far : StringAlignment.Near;
                    g.DrawString(A_Text(i), A_Font, Brushes.Black, new RectangleF(x, y, Columns[i].Width, A_fHeight), format);
                    x += Columns[i].Width;
                }
            }
        }
    }
}
