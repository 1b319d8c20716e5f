/*
 * Tests that follow Wylicz with the preview and print commands and check the resulting
 * ReportDocument and the printed PDF against the form's grid and total labels. The preview test
 * captures the document from the preview dialog. The print test finds the newest PDF in the
 * queue's output folder and reads it back as text. The third test checks that, with no result yet,
 * neither dialog opens. Each test resets the harness, opens a fresh frmMain and closes it in
 * finally, so no window carries over into the next test.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using KJReport_2_0;
using Xunit;

namespace SprzedazWgAsortymentuExt.Tests
{
    /// <summary>
    /// Podgląd wydruku and Drukuj after Wylicz; Drukuj prints to the CUPS PDF queue (the default printer).
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// Names of the six total labels, in the same order as the w_ total columns compared
        /// against them below.
        /// </summary>
        static readonly string[] m_arTotals = { "lIlosc", "lBrutto", "lNetto", "lKoszt", "lZysk", "lMarza" };

        [Fact]
        public void PodgladShowsTheReportOfTheView()
        {
            Harness.Reset();
            frmMain form = Harness.Open();
            try
            {
                Harness.Click(form, "MnWykonajClick");
                ReportDocument doc = null;
                // The handler is set up before the click so it is in place when the preview
                // appears; it keeps the dialog's document and closes the dialog.
                Harness.Answer("PrintPreviewDialog", f =>
                {
                    doc = (ReportDocument)((PrintPreviewDialog)f).Document;
                    f.Close();
                    return true;
                });
                Harness.Click(form, "MnPrintPreviewClick");

                DataView grid = Harness.Grid(form).dataView, view = doc.DataSource;
                // The report source has one row per grid row plus two more: an underline row at
                // index grid.Count and a totals row after it.
                Assert.Equal(grid.Count + 2, view.Count);
                for (int i = 0; i < grid.Count; ++i)
                {
                    Assert.Equal((i + 1).ToString(), view[i]["w_Lp"]);
                    Assert.Equal(grid[i]["w_Nazwa"], view[i]["w_Nazwa"]);
                }
                Assert.Equal(new[] { "LP", "Rodzaj", "Nazwa", "Symbol", "Opis", "Grupa", "Ilość", "Jm", "Brutto", "Netto", "Koszt", "Zysk", "Marża", "Stan" },
                    doc.Columns.Where(c => c.Visible).Select(c => c.Name));
                // Widths are read from every column, visible or not, so this also fixes the column
                // count at the same 14 as the visible names.
                Assert.Equal(new[] { 20, 43, 162, 86, 141, 86, 65, 32, 86, 86, 86, 86, 86, 86 }, doc.Columns.Select(c => c.Width));
                Assert.Equal("______________", view[grid.Count]["w_Ilosc"]);
                // The totals row must show exactly the text of the six labels, column by column in
                // m_arTotals order.
                Assert.Equal(m_arTotals.Select(l => Harness.Get<Label>(form, l).Text),
                    new[] { "w_Ilosc", "w_Brutto", "w_Netto", "w_Koszt", "w_Zysk", "w_Marza" }.Select(c => view[grid.Count + 1][c]));
                Assert.Equal("Data dokumentu: (dowolna); typ dokumentu: (dowolny dokument sprzedaży); status dokumentu: (dowolny)", doc.SubTitle);
                Assert.Equal("Rodzaj elementu: (dowolny); grupa: (dowolna); cecha: (dowolna); towar: (dowolny); magazyn: (dowolny)", doc.SubTitle2);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void DrukujPrintsTheReportToThePdfQueue()
        {
            Harness.Reset();
            frmMain form = Harness.Open();
            try
            {
                Harness.Click(form, "MnWykonajClick");
                // cups-pdf writes to ~/PDF of the job's user, with the home directory from /etc/passwd
                // (not $HOME); the newest PDF since the print is read until its text is complete.
                string strDir = Path.Combine(File.ReadLines("/etc/passwd").Select(l => l.Split(':'))
                    .First(p => p[0] == Environment.UserName)[5], "PDF");
                // One second earlier, so a PDF stamped within the same second as the start still
                // passes the >= filter.
                DateTime dtStart = DateTime.Now.AddSeconds(-1);
                // Accepts the print dialog through its AcceptButton, keeping its default choices.
                Harness.Answer("DialogForm", f =>
                {
                    ((Button)f.AcceptButton).PerformClick();
                    return true;
                });
                Harness.Click(form, "MnPrintClick");

                string strText = string.Empty;
                // Polls up to 60 times at 500 ms, about 30 seconds, until the title appears; a
                // partly written file yields incomplete text and is read again.
                for (int i = 0; i < 60 && !strText.Contains("Sprzedaż wg towarów"); ++i)
                {
                    Thread.Sleep(500);
                    // Null while the folder does not exist yet or no PDF is newer than dtStart;
                    // otherwise the PDF with the latest write time.
                    FileInfo pdf = !Directory.Exists(strDir) ? null : new DirectoryInfo(strDir).GetFiles("*.pdf")
                        .Where(p => p.LastWriteTime >= dtStart).OrderBy(p => p.LastWriteTime).LastOrDefault();
                    if (pdf == null)
                        continue;
                    // -layout keeps each printed row on one text line in column order, which the
                    // EndsWith checks below depend on; "-" sends the text to standard output.
                    Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf.FullName + "\" -")
                        { UseShellExecute = false, RedirectStandardOutput = true });
                    // Output is read to the end before WaitForExit, so a full pipe cannot block
                    // the child while the test waits for it.
                    strText = pdftotext.StandardOutput.ReadToEnd();
                    pdftotext.WaitForExit();
                }
                Assert.Contains("Sprzedaż wg towarów", strText);
                // Every row, and with the default columns the last one, Stan, fits inside the right margin too.
                string[] arLines = strText.Split('\n').Select(l => l.TrimEnd()).ToArray();
                Assert.Contains(arLines, l => l.EndsWith("Stan"));
                // Each grid row must share a line with its stock value as the last field, e.g.
                // 1234.5 formatted "#,##0.00" gives 1,234.50 under comma grouping.
                foreach (DataRowView row in Harness.Grid(form).dataView)
                    Assert.Contains(arLines, l => l.Contains(row["w_Nazwa"].ToString())
                        && l.EndsWith(" " + ((decimal)row["w_Stan"]).ToString("#,##0.00")));
                // The six label texts only have to occur somewhere in the PDF text.
                foreach (string strLabel in m_arTotals)
                    Assert.Contains(Harness.Get<Label>(form, strLabel).Text, strText);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void EmptyResultOpensNeitherPreviewNorPrintDialog()
        {
            Harness.Reset();
            frmMain form = Harness.Open();
            try
            {
                // The result before Wylicz is empty.
                Assert.Equal(0, Harness.Grid(form).dataView.Count);
                string strOpened = null;
                // Each handler records which dialog type opened; strOpened stays null if neither
                // appears.
                foreach (string strType in new[] { "PrintPreviewDialog", "DialogForm" })
                    Harness.Answer(strType, f => { strOpened = strType; f.Close(); return true; }, 1000);
                Harness.Click(form, "MnPrintPreviewClick");
                Harness.Click(form, "MnPrintClick");
                // Lets the timers end before the next test.
                for (DateTime dtEnd = DateTime.Now.AddSeconds(1.5); DateTime.Now < dtEnd; Thread.Sleep(50))
                    Application.DoEvents();
                Assert.Null(strOpened);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
