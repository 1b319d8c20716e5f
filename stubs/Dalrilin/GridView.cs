// Working replacement of the Dalrilin grid library: a DataGrid bound to a DataView that sorts by
// a data column through SortedColumn/SortAscent/MakeSort (also on a header click), keeps the
// widths the user gives its columns in the registry, and sets its row height.
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Dalrilin
{
    public class GridView : DataGrid
    {
        int m_nRowHeight;

        /// <summary>
        /// The view that DataSource was set to: row i of the view is row i of the grid.
        /// </summary>
        public DataView dataView { get; private set; }

        /// <summary>
        /// Raised by MakeSort after the view's order changed.
        /// </summary>
        public event EventHandler SortChanged;

        public bool SortAscent { get; set; } = true;

        /// <summary>
        /// The sorted data column, counted from 1 without the checkbox column (empty header); 0 for no order.
        /// </summary>
        public int SortedColumn { get; set; }

        /// <summary>
        /// Registry key under HKEY_CURRENT_USER where the widths the user gives the columns are kept,
        /// value name = header text.
        /// </summary>
        public string RegisterPrefsPath { get; set; }

        public int RowLines { get; set; } = 1;

        public int RowHeight
        {
            get { return m_nRowHeight; }
            set
            {
                m_nRowHeight = value;
                PreferredRowHeight = value;
                foreach (DataGridTableStyle style in TableStyles)
                    style.PreferredRowHeight = value;
            }
        }

        public int Count
        {
            get { return dataView == null ? 0 : dataView.Count; }
        }

        public GridView()
        {
            m_nRowHeight = PreferredRowHeight;
            TableStyles.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs e)
            {
                DataGridTableStyle style = e.Element as DataGridTableStyle;
                if (e.Action == System.ComponentModel.CollectionChangeAction.Add && style != null)
                    style.PreferredRowHeight = m_nRowHeight;
            };
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            dataView = DataSource as DataView;
            base.OnDataSourceChanged(e);
        }

        /// <summary>
        /// Orders the view by the SortedColumn-th data column, ascending or descending by SortAscent.
        /// </summary>
        public void MakeSort()
        {
            DataGridColumnStyle column = DataColumnStyle(SortedColumn);

            if (dataView != null)
                dataView.Sort = column == null ? string.Empty : column.MappingName + (SortAscent ? " ASC" : " DESC");
            Invalidate();

            SortChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The nIndex-th column with a header (from 1), or null.
        /// </summary>
        DataGridColumnStyle DataColumnStyle(int A_nIndex)
        {
            if (A_nIndex < 1 || TableStyles.Count < 1)
                return null;
            foreach (DataGridColumnStyle column in TableStyles[0].GridColumnStyles)
            {
                if (column.HeaderText.Length > 0 && --A_nIndex == 0)
                    return column;
            }
            return null;
        }

        /// <summary>
        /// A click on a data column's header sorts by it; a second click on the sorted column reverses the order.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            HitTestInfo hit = HitTest(e.X, e.Y);
            if (e.Button != MouseButtons.Left || hit.Type != HitTestType.ColumnHeader || TableStyles.Count < 1)
                return;

            int nIndex = 0;
            for (int i = 0; i <= hit.Column && i < TableStyles[0].GridColumnStyles.Count; ++i)
            {
                if (TableStyles[0].GridColumnStyles[i].HeaderText.Length > 0)
                    ++nIndex;
            }
            if (TableStyles[0].GridColumnStyles[hit.Column].HeaderText.Length == 0)
                return;

            SortAscent = nIndex == SortedColumn ? !SortAscent : true;
            SortedColumn = nIndex;
            MakeSort();
        }

        /// <summary>
        /// Keeps a width the user gave a column (called by the column once it is in the grid).
        /// </summary>
        internal void SaveColumnWidth(string A_strHeader, int A_nWidth)
        {
            if (string.IsNullOrEmpty(RegisterPrefsPath) || A_strHeader.Length == 0)
                return;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegisterPrefsPath))
                key.SetValue(A_strHeader, A_nWidth);
        }
    }
}
