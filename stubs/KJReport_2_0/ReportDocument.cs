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
        /// <summary>
        /// Page units in the print unit, a hundredth of an inch.
        /// </summary>
        float m_fUnit;

        /// <summary>
        /// Page units of a hundredth of an inch of column width: the columns wider than the room
        /// between the margins are narrowed all by one factor to fill it.
        /// </summary>
        float m_fColumnUnit;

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
        } // DoAutoDiscover.

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            m_nRow = 0;
            base.OnBeginPrint(e);
        } // OnBeginPrint.

        /// <summary>
        /// Mono's preview draws each page on a bitmap of the paper's upright size, so a landscape
        /// page is given to it as an upright paper of the turned size.
        /// </summary>
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            if (PrintController.IsPreview && e.PageSettings.Landscape)
            {
                PaperSize paper = e.PageSettings.PaperSize;
                e.PageSettings.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
                e.PageSettings.Landscape = false;
            }
        } // OnQueryPageSettings.

        /// <summary>
        /// One page: the date line, titles, column header and as many rows as fit, then the footer.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);

            // Mono's libgdiplus places text right on the preview's bitmap only in its pixels (a
            // hundredth of an inch each) and on the printer only in points. Mono's PageBounds stays
            // upright on a landscape page; MarginBounds turns.
            Graphics g = e.Graphics;
            g.PageUnit = PrintController.IsPreview ? GraphicsUnit.Display : GraphicsUnit.Point;
            m_fUnit = PrintController.IsPreview ? 1f : 0.72f;
            float fLeft = MarginLeft * m_fUnit;
            float fRight = (e.MarginBounds.Right + e.PageSettings.Margins.Right - MarginRight) * m_fUnit;
            float fTop = MarginTop * m_fUnit;
            float fBottom = (e.MarginBounds.Bottom + e.PageSettings.Margins.Bottom - MarginBottom) * m_fUnit;
            g.SetClip(RectangleF.FromLTRB(fLeft, fTop, fRight, fBottom));
            int nWidth = 0;
            foreach (ReportColumn column in Columns)
                if (column.Visible)
                    nWidth += column.Width;
            m_fColumnUnit = nWidth * m_fUnit > fRight - fLeft ? (fRight - fLeft) / nWidth : m_fUnit;
            // The rows end above the footer's line.
            fBottom -= Font.GetHeight(g);
            float fLine = Font.GetHeight(g) * LineHeightPercent / 100f;
            float y = fTop;

            DrawCell(g, UpTitleRight, Font, new RectangleF(fLeft, y, fRight - fLeft, fLine), ColumnJustification.right);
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
        } // OnPrintPage.

        float DrawTitle(Graphics g, string A_strText, Font A_Font, float x, float y)
        {
            if (string.IsNullOrEmpty(A_strText))
                return y;
            g.DrawString(A_strText, A_Font, Brushes.Black, x, y);
            return y + A_Font.GetHeight(g);
        } // DrawTitle.

        /// <summary>
        /// One table line: each visible column's text in its width and alignment.
        /// </summary>
        void DrawLine(Graphics g, Font A_Font, float x, float y, float A_fHeight, Func<int, string> A_Text)
        {
            for (int i = 0; i < Columns.Count; ++i)
            {
                if (!Columns[i].Visible)
                    continue;
                DrawCell(g, A_Text(i), A_Font, new RectangleF(x, y, Columns[i].Width * m_fColumnUnit, A_fHeight), Columns[i].Align);
                x += Columns[i].Width * m_fColumnUnit;
            }
        } // DrawLine.

        /// <summary>
        /// A text on one line, clipped to the cell, with a small gap at its sides as in GDI+
        /// (libgdiplus puts right-aligned text flush with the edge and its last letter past it).
        /// </summary>
        void DrawCell(Graphics g, string A_strText, Font A_Font, RectangleF A_Cell, ColumnJustification A_Align)
        {
            using (Region page = g.Clip)
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
            {
                format.Alignment = A_Align == ColumnJustification.right ? StringAlignment.Far : StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                g.IntersectClip(A_Cell);
                g.DrawString(A_strText, A_Font, Brushes.Black, RectangleF.Inflate(A_Cell, -2 * m_fUnit, 0), format);
                g.Clip = page;
            }
        } // DrawCell.
    }
}
