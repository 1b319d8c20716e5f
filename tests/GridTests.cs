/*
 * Tests the frmMain grid's interaction: sorting from the menu and by header clicks, marking rows,
 * dragging a column wider, keeping the totals labels aligned, and storing the row height and
 * window place in the registry. Mouse and key input is delivered by calling Control's protected On
 * methods through reflection, so the events pass through the grid's own handlers without a real
 * pointer or keyboard. Positions are worked out from GetCellBounds, with the header band being the
 * area above row 0. The registry key is written when a window closes and read when the next one
 * opens, which is how the width and row height tests carry settings across windows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Dalrilin;

namespace SprzedazWgAsortymentuExt.Tests
{
    /// <summary>
    /// The grid behind the licence check: sorting, marking, column widths, row height, the totals
    /// under their columns and the window's place, driven through frmMain's handlers and the grid's
    /// own mouse and key input.
    /// </summary>
    public class GridTests
    {
        /// <summary>
        /// Per-user registry key where the window keeps RowHeight, State and its bounds.
        /// </summary>
        static readonly string m_strKey = DataInterface.AppRegistryPath + @"\Zestawienie";

        /// <summary>
        /// Sends the control an input event, e.g. On(grid, "OnKeyDown", new KeyEventArgs(Keys.Space)).
        /// </summary>
        static void On(Control A_Control, string A_strMethod, EventArgs A_Args)
        {
            // GetMethod finds the protected method declared on Control, and Invoke dispatches it
            // virtually, so GridView's own override runs. A name that is not a non-public instance
            // method of Control leaves GetMethod returning null and makes the call throw.
            typeof(Control).GetMethod(A_strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(A_Control, new object[] { A_Args });
        }

        static MouseEventArgs At(int A_nX, int A_nY)
        {
            // Left button, one click, no wheel movement.
            return new MouseEventArgs(MouseButtons.Left, 1, A_nX, A_nY, 0);
        }

        static void Click(Control A_Control, int A_nX, int A_nY)
        {
            // Down, up, then click, in the same order a real click raises them.
            foreach (string strMethod in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                On(A_Control, strMethod, At(A_nX, A_nY));
        }

        static int ColumnIndex(GridView A_Grid, string A_strMapping)
        {
            // A position among all column styles, including the marking column at 0, so it is one
            // above the data index: w_Brutto is style 8 but menu item 7.
            return A_Grid.TableStyles[0].GridColumnStyles.IndexOf(A_Grid.TableStyles[0].GridColumnStyles[A_strMapping]);
        }

        /// <summary>
        /// A click on the column's header.
        /// </summary>
        static void HeaderClick(GridView A_Grid, string A_strMapping)
        {
            // Row 0 starts below the header, so half of its top Y falls inside the header band.
            // The x offset of 5 stays clear of the left border, where a press would start a resize
            // instead.
            Rectangle cell = A_Grid.GetCellBounds(0, ColumnIndex(A_Grid, A_strMapping));
            Click(A_Grid, cell.X + 5, cell.Y / 2);
        }

        /// <summary>
        /// The view is ordered by the column, the menu item of the data column nItem (from 0) and the
        /// direction are the only ones checked.
        /// </summary>
        static void AssertSorted(frmMain A_Form, string A_strMapping, int A_nItem, bool A_bAscent)
        {
            object[] arValues = Harness.Grid(A_Form).dataView.Cast<DataRowView>().Select(r => r[A_strMapping]).ToArray();
            // Both sides hold the same values, so this fails only if the view is not already in
            // the asked order.
            Assert.Equal(A_bAscent ? arValues.OrderBy(v => v) : arValues.OrderByDescending(v => v), arValues);
            ToolStripMenuItem mnUporzadkuj = Harness.Get<ToolStripMenuItem>(A_Form, "mnUporzadkuj");
            // Exactly one column item may be checked, and it must be A_nItem.
            Assert.Equal(new[] { A_nItem }, Enumerable.Range(0, mnUporzadkuj.DropDownItems.Count)
                .Where(i => ((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked));
            Assert.Equal(A_bAscent, Harness.Get<ToolStripMenuItem>(A_Form, "mnRosnaco").Checked);
            Assert.Equal(!A_bAscent, Harness.Get<ToolStripMenuItem>(A_Form, "mnMalejaco").Checked);
        }

        /// <summary>
        /// Each totals label stands under its column, as wide as it.
        /// </summary>
        static void AssertTotalsUnderColumns(frmMain A_Form)
        {
            GridView grid = Harness.Grid(A_Form);
            foreach (string strName in new[] { "Ilosc", "Brutto", "Netto", "Koszt", "Zysk", "Marza" })
            {
                Rectangle cell = grid.GetCellBounds(0, ColumnIndex(grid, "w_" + strName));
                Label label = Harness.Get<Label>(A_Form, "l" + strName);
                // Cell bounds are relative to the grid, so grid.Left is added to compare with the
                // label's Left.
                Assert.Equal(new[] { grid.Left + cell.X, cell.Width }, new[] { label.Left, label.Width });
            }
        }

        /// <summary>
        /// Left open; the caller closes it.
        /// </summary>
        static frmMain OpenFilled()
        {
            Harness.Reset();
            frmMain form = Harness.Open();
            Harness.Click(form, "MnWykonajClick");
            return form;
        }

        [Fact]
        public void SortMenuOrdersTheViewRosnacoMalejacoReverseItAndWyliczSortsByTheFirstColumn()
        {
            frmMain form = OpenFilled();
            try
            {
                ToolStripItem mnBrutto = Harness.Get<ToolStripMenuItem>(form, "mnUporzadkuj").DropDownItems[7];
                // Item 7 is labelled "&8 Brutto"; the accelerator number counts from 1.
                Assert.Equal("&8 Brutto", mnBrutto.Text);
                // One handler serves both the column items and the direction items; the sender
                // decides which changes.
                Action<object> sort = A_Item => Harness.Call(form, "SortList", A_Item, EventArgs.Empty);
                sort(mnBrutto);
                AssertSorted(form, "w_Brutto", 7, true);
                sort(Harness.Get<ToolStripMenuItem>(form, "mnMalejaco"));
                AssertSorted(form, "w_Brutto", 7, false);
                sort(Harness.Get<ToolStripMenuItem>(form, "mnRosnaco"));
                AssertSorted(form, "w_Brutto", 7, true);

                // Even after a descending sort, MnWykonajClick goes back to the first data column,
                // ascending.
                sort(Harness.Get<ToolStripMenuItem>(form, "mnMalejaco"));
                Harness.Click(form, "MnWykonajClick");
                AssertSorted(form, "w_Rodzaj", 0, true);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void HeaderClickSortsASecondReversesAndTheMenuFollows()
        {
            frmMain form = OpenFilled();
            try
            {
                GridView grid = Harness.Grid(form);
                // The first click sorts ascending, a second click on the same header reverses it,
                // the marking column's header changes nothing, and a new column starts ascending.
                HeaderClick(grid, "w_Netto");
                AssertSorted(form, "w_Netto", 8, true);
                HeaderClick(grid, "w_Netto");
                AssertSorted(form, "w_Netto", 8, false);
                HeaderClick(grid, "w_IsSelect");
                AssertSorted(form, "w_Netto", 8, false);
                HeaderClick(grid, "w_Koszt");
                AssertSorted(form, "w_Koszt", 9, true);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void MarksFollowZaznaczOdznaczAClickInTheFirstColumnAndSpace()
        {
            frmMain form = OpenFilled();
            try
            {
                GridView grid = Harness.Grid(form);
                Func<string> marks = () => string.Concat(grid.dataView.Cast<DataRowView>().Select(r => r["w_IsSelect"]));
                Harness.Click(form, "MnOdznaczWszystkieClick");
                // One digit per row, for the seven rows in the view.
                Assert.Equal("0000000", marks());

                Rectangle cell = grid.GetCellBounds(2, 0);
                // A click in the first column toggles that row's mark.
                Click(grid, cell.X + 3, cell.Y + 3);
                Assert.Equal("0010000", marks());
                cell = grid.GetCellBounds(3, 1);
                // A click in another column marks nothing but makes row 3 current, so Space then
                // marks it.
                Click(grid, cell.X + 3, cell.Y + 3);
                Assert.Equal("0010000", marks());
                On(grid, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Assert.Equal("0011000", marks());

                Harness.Click(form, "MnZaznaczWszystkieClick");
                Assert.Equal("1111111", marks());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ColumnWidthTheUserGivesAndTheRowHeightComeBackInTheNextWindow()
        {
            frmMain form = OpenFilled();
            GridView grid = Harness.Grid(form);
            Rectangle cell = grid.GetCellBounds(0, ColumnIndex(grid, "w_Ilosc"));
            // The press lands 2 pixels inside the header's right edge, where a column resize
            // starts, and the drag of 30 pixels widens the column by 30.
            On(grid, "OnMouseDown", At(cell.Right - 2, cell.Y / 2));
            On(grid, "OnMouseMove", At(cell.Right + 28, cell.Y / 2));
            On(grid, "OnMouseUp", At(cell.Right + 28, cell.Y / 2));
            Assert.Equal(cell.Width + 30, grid.GetCellBounds(0, ColumnIndex(grid, "w_Ilosc")).Width);
            AssertTotalsUnderColumns(form);
            form.Close();
            // On close the row height is saved as the font height times 1.25, truncated: a height
            // of 15 gives 18.
            Assert.Equal((int)(form.Font.GetHeight() * 1.25f), Registry.CurrentUser.OpenSubKey(m_strKey).GetValue("RowHeight"));

            // Writing 30 before the next window opens checks that the stored value, not the font,
            // sets the row height there.
            Registry.CurrentUser.CreateSubKey(m_strKey).SetValue("RowHeight", 30);
            form = Harness.Open();
            try
            {
                Harness.Click(form, "MnWykonajClick");
                grid = Harness.Grid(form);
                // The width comes from the first window; row 1 is measured so the header band is
                // not involved.
                Assert.Equal(new[] { cell.Width + 30, 30 },
                    new[] { grid.GetCellBounds(0, ColumnIndex(grid, "w_Ilosc")).Width, grid.GetCellBounds(1, 1).Height });
            }
            finally
            {
                form.Close();
            }
            // Closing again writes the row height in use back to the key.
            Assert.Equal(30, Registry.CurrentUser.OpenSubKey(m_strKey).GetValue("RowHeight"));
        }

        [Fact]
        public void TotalsStayUnderTheirColumnsOnResizeScrollAndWidthChange()
        {
            frmMain form = OpenFilled();
            try
            {
                GridView grid = Harness.Grid(form);
                AssertTotalsUnderColumns(form);
                form.Width = 500;
                // Setting Width does not raise ResizeEnd, so its handler is called by hand.
                Harness.Call(form, "FrmMainResizeEnd", null, EventArgs.Empty);
                AssertTotalsUnderColumns(form);

                ScrollBar bar = grid.Controls.OfType<HScrollBar>().First(b => b.Visible);
                // A click near the right end of the visible horizontal scrollbar scrolls the grid
                // right, moving the column positions the labels must follow.
                Click(bar, bar.Width - 30, bar.Height / 2);
                Assert.True(bar.Value > 0);
                AssertTotalsUnderColumns(form);
                // The labels must also follow a column whose width changes without any form event.
                grid.TableStyles[0].GridColumnStyles["w_Brutto"].Width += 20;
                AssertTotalsUnderColumns(form);

                // Scrolled and then widened, the window must still keep every total under its
                // column.
                Click(bar, bar.Width - 30, bar.Height / 2);
                form.Width = 800;
                Harness.Call(form, "FrmMainResizeEnd", null, EventArgs.Empty);
                AssertTotalsUnderColumns(form);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ZakonczClosesTheWindowAndTheConnectionAndKeepsTheWindowsPlace()
        {
            // Without a window manager under Xvfb the window can be neither maximized nor minimized.
            Harness.Reset();
            frmMain form = Harness.Open();
            form.Bounds = new Rectangle(30, 40, 900, 600);
            // Closing through the menu must dispose the form, close the connection and store the
            // window's place.
            Harness.Click(form, "MnZakonczClick");

            Assert.True(form.IsDisposed);
            // The connection is read from the form's m_Connection field, and its State through the
            // property's getter.
            Assert.Equal(ConnectionState.Closed, Harness.Call(Harness.Get<object>(form, "m_Connection"), "get_State"));
            RegistryKey key = Registry.CurrentUser.OpenSubKey(m_strKey);
            // State 0 is stored together with the exact bounds set above.
            Assert.Equal(new object[] { 0, 30, 40, 900, 600 }, new[] { "State", "X", "Y", "Width", "Height" }.Select(s => key.GetValue(s)));
        }
    }
}
