/*
 * Checks that the grid's column layout reaches the clipboard copy, the sort menu, the totals
 * labels and a newly opened window, both with the default columns and after frmParametry hides and
 * moves some. Each test calls Harness.Reset, opens frmMain, fills it through MnWykonajClick and
 * closes it in finally. The helpers drive the form by handler name through Harness. Parametry
 * registers its dialog answer before clicking the menu handler, and reads the list back once that
 * click returns. The second test opens another window to show that the new layout outlives the
 * first one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SprzedazWgAsortymentuExt.Tests
{
    public class ColumnTests
    {
        /// <summary>
        /// The thirteen data column headers in their default order, compared with the grid headers,
        /// the copied header line and, prefixed with "+", the list frmParametry first shows.
        /// </summary>
        static readonly string[] m_arDomyslne = { "Rodzaj", "Nazwa", "Symbol", "Opis", "Grupa", "Ilość", "J.M.", "Brutto",
            "Netto", "Koszt", "Zysk", "Marża", "Stan" };

        static string[] Naglowki(frmMain A_Form)
        {
            // Skip(1) drops the first column style, which is the marking column and not a data
            // column, so the result lines up with m_arDomyslne.
            return Harness.Grid(A_Form).TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Skip(1)
                .Select(c => c.HeaderText).ToArray();
        }

        /// <summary>
        /// Unmarks all, marks the grid's rows with Space, copies and returns the clipboard's lines split into cells.
        /// </summary>
        static string[][] Kopiuj(frmMain A_Form, params int[] A_arWiersze)
        {
            Dalrilin.GridView grid = Harness.Grid(A_Form);
            // Unmarking everything first makes the copy depend only on A_arWiersze, not on marks
            // left by an earlier call.
            Harness.Click(A_Form, "MnOdznaczWszystkieClick");
            foreach (int nWiersz in A_arWiersze)
            {
                // Space marks the current row, so the row is made current before each key; indexes
                // are positions in the sorted view.
                grid.CurrentRowIndex = nWiersz;
                Harness.Call(A_Form, "MyResultGridKeyDown", grid, new KeyEventArgs(Keys.Space));
            }
            Harness.Click(A_Form, "MnCopyClick");
            // The copied text ends with a line break, so the split leaves a last element of one
            // empty cell, which the tests expect as "". Two marked rows give four elements: the
            // header, two rows and [""].
            return Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None).Select(l => l.Split('\t')).ToArray();
        }

        /// <summary>
        /// In frmParametry: unchecks Brutto, moves Stan up and Rodzaj down, then clicks A_strPrzycisk;
        /// returns the list as first shown ("+" checked, "-" not).
        /// </summary>
        static string[] Parametry(frmMain A_Form, string A_strPrzycisk)
        {
            // Filled inside the callback; it stays null if frmParametry never shows.
            string[] arLista = null;
            Harness.Answer("frmParametry", f =>
            {
                CheckedListBox list = Harness.Get<CheckedListBox>(f, "myCheckListBox");
                arLista = list.Items.Cast<object>().Select((o, i) => (list.GetItemChecked(i) ? "+" : "-") + list.GetItemText(o)).ToArray();
                // Index 7 is Brutto in the default order.
                list.SetItemChecked(7, false);
                // Stan (index 12) moves up past Marża, then Rodzaj (index 0) moves down past
                // Nazwa; together with the hidden Brutto this gives arNowe.
                list.SelectedIndex = 12;
                Harness.Get<Button>(f, "cmdGora").PerformClick();
                list.SelectedIndex = 0;
                Harness.Get<Button>(f, "cmdDol").PerformClick();
                // A_strPrzycisk is cmdOk or cmdCancel, and the test checks that only cmdOk changes
                // the columns.
                Harness.Get<Button>(f, A_strPrzycisk).PerformClick();
                return true;
            });
            // The answer has to be registered before this click, because arLista is read as soon
            // as the click returns.
            Harness.Click(A_Form, "MnParemetryClick");
            return arLista;
        }

        [Fact]
        public void KopiujPutsTheHeaderAndTheMarkedRowsInViewOrderOnTheClipboard()
        {
            Harness.Reset();
            frmMain form = Harness.Open();
            try
            {
                Harness.Click(form, "MnWykonajClick");
                // Rows are marked as 1 then 0, but the copy lists them in view order, K before O.
                string[][] arLinie = Kopiuj(form, 1, 0);
                Assert.Equal(m_arDomyslne, arLinie[0]);
                // Only the first eight cells are compared; quantities and prices are copied with
                // four decimals and a decimal comma.
                Assert.Equal(new[] { "K\tZestaw prezentowy\tZEST-6\tKosz\tPrezenty\t1,0000\tkpl\t110,7000",
                    "O\tSkrzynka zwrotna\tSKRZ\t\t\t3,0000\tszt\t18,4500", "" },
                    arLinie.Skip(1).Select(c => string.Join("\t", c.Take(8))));
                // The O row still has all 13 cells, so its empty Opis and Grupa keep their tab
                // positions.
                Assert.Equal(13, arLinie[2].Length);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ParametryHidesAndMovesColumnsEverywhereAndANewWindowReadsThemBack()
        {
            // Twelve names: Brutto is gone, and Rodzaj/Nazwa and Stan/Marża have traded places.
            string[] arNowe = { "Nazwa", "Rodzaj", "Symbol", "Opis", "Grupa", "Ilość", "J.M.", "Netto", "Koszt", "Zysk", "Stan", "Marża" };
            Harness.Reset();
            frmMain form = Harness.Open();
            try
            {
                Harness.Click(form, "MnWykonajClick");
                // Everything is shown checked at first, and cmdCancel leaves the headers as they
                // were.
                Assert.Equal(m_arDomyslne.Select(s => "+" + s), Parametry(form, "cmdCancel"));
                Assert.Equal(m_arDomyslne, Naglowki(form));

                // The list still opens with all thirteen checked, because Cancel applied nothing.
                Assert.Equal(m_arDomyslne.Select(s => "+" + s), Parametry(form, "cmdOk"));
                Assert.Equal(arNowe, Naglowki(form));
                // Substring(3) drops the three-character accelerator prefix, such as "&8 ", before
                // each menu item's name.
                Assert.Equal(arNowe, Harness.Get<ToolStripMenuItem>(form, "mnUporzadkuj").DropDownItems
                    .Cast<ToolStripItem>().Select(m => m.Text.Substring(3)));
                // The hidden column's total label is hidden too, while a visible column's label
                // stays visible.
                Assert.False(Harness.Get<Label>(form, "lBrutto").Visible);
                Assert.True(Harness.Get<Label>(form, "lNetto").Visible);

                // Sorted by Nazwa now: Zestaw prezentowy is the last row.
                string[][] arLinie = Kopiuj(form, 6);
                Assert.Equal(arNowe, arLinie[0]);
                // The eighth cell is now Netto (90,0000), because Brutto no longer sits before it.
                Assert.Equal(new[] { "Zestaw prezentowy", "K", "ZEST-6", "Kosz", "Prezenty", "1,0000", "kpl", "90,0000" }, arLinie[1].Take(8));
                // In the new order c[10] is Stan (3,0000 for this row). The trailing one-cell line
                // falls back to c[0], which is "".
                Assert.Equal(new[] { "3,0000", "" }, arLinie.Select(c => c.Length > 10 ? c[10] : c[0]).Skip(1));
            }
            finally
            {
                form.Close();
            }

            // There is no Harness.Reset and no MnWykonajClick here, so the headers and hidden
            // label come from what the first window left when it closed.
            form = Harness.Open();
            try
            {
                Assert.Equal(arNowe, Naglowki(form));
                Assert.False(Harness.Get<Label>(form, "lBrutto").Visible);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
