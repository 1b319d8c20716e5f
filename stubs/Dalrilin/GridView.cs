// Working replacement of the Dalrilin grid library: a DataGrid bound to a DataView that sorts by
// a data column through SortedColumn/SortAscent/MakeSort (also on a header click), keeps the
// widths the user gives its columns in the registry, and sets its row height.
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Dalrilin
{
    public class GridView : DataGrid
    {
        HScrollBar m_HScroll = new HScrollBar { Visible = false, Maximum = Int32.MaxValue };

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

        /// <summary>
        /// The height of the rows, given to each table style added; the rows take it when they are
        /// made (on binding and on sorting).
        /// </summary>
        public int RowHeight { get; set; }

        public int Count
        {
            get { return dataView.Count; }
        }

        public GridView()
        {
            RowHeight = PreferredRowHeight;
            // Set without the change event: Mono's DataGrid, on it, ends the edit of the current
            // (checkbox) cell and fails when the grid has no rows.
            TableStyles.CollectionChanged += delegate (object sender, CollectionChangeEventArgs e)
            {
                if (e.Action == CollectionChangeAction.Add)
                    typeof(DataGridTableStyle).GetField("preferredrow_height", BindingFlags.Instance | BindingFlags.NonPublic)
                        .SetValue(e.Element, RowHeight);
            };

            // frmMain takes the horizontal offset from the grid's child of type HScrollBar and follows
            // Scroll; Mono's DataGrid has a scroll bar of its own type and raises no Scroll, so a hidden
            // HScrollBar carries the offset and Scroll is raised when it changes.
            Controls.Add(m_HScroll);
            HorizScrollBar.ValueChanged += delegate
            {
                m_HScroll.Value = HorizScrollBar.Value;
                OnScroll(EventArgs.Empty);
            };
        } // GridView.

        protected override void OnDataSourceChanged(EventArgs e)
        {
            dataView = DataSource as DataView;
            base.OnDataSourceChanged(e);
        } // OnDataSourceChanged.

        /// <summary>
        /// Mono's DataGrid starts editing the current cell on entering and fails when the grid has no rows.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (dataView?.Count != 0)
                base.OnEnter(e);
        } // OnEnter.

        /// <summary>
        /// Orders the view by the SortedColumn-th data column, ascending or descending by SortAscent.
        /// </summary>
        public void MakeSort()
        {
            string strSort = string.Empty;
            int nColumn = 0;

            foreach (DataGridColumnStyle column in TableStyles[0].GridColumnStyles)
            {
                if (column.HeaderText.Length > 0 && ++nColumn == SortedColumn)
                    strSort = column.MappingName + (SortAscent ? " ASC" : " DESC");
            }
            dataView.Sort = strSort;
            Invalidate();

            SortChanged?.Invoke(this, EventArgs.Empty);
        } // MakeSort.

        /// <summary>
        /// A click on a data column's header sorts by it; a second click on the sorted column reverses the order.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            HitTestInfo hit = HitTest(e.X, e.Y);
            GridColumnStylesCollection columns = TableStyles[0].GridColumnStyles;
            if (e.Button != MouseButtons.Left || hit.Type != HitTestType.ColumnHeader || columns[hit.Column].HeaderText.Length == 0)
                return;

            int nColumn = 0;
            for (int i = 0; i <= hit.Column; ++i)
            {
                if (columns[i].HeaderText.Length > 0)
                    ++nColumn;
            }
            SortAscent = nColumn != SortedColumn || !SortAscent;
            SortedColumn = nColumn;
            MakeSort();
        } // OnMouseDown.

        /// <summary>
        /// Mono's DataGrid shows its first columns again after a layout (a resize, a column width
        /// change) but leaves its scroll bar where it was; the bar goes back to the start too.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            HorizScrollBar.Value = 0;
        } // OnLayout.

        /// <summary>
        /// Keeps the width the user gave a column.
        /// </summary>
        internal void ColumnWidthChanged(DataGridColumnStyle A_Column)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegisterPrefsPath))
                key.SetValue(A_Column.HeaderText, A_Column.Width);
        } // ColumnWidthChanged.
    }
}
