/*
 * Tests how the host starts the report: the report object's registration values, and Wykonaj with
 * an ADODB connection built from a given string. Start captures the text of the message box shown
 * during Wykonaj, then checks that no frmMain is left open, for both a refused company and an
 * unreachable database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZestManLib;

namespace SprzedazWgAsortymentuExt.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Minimal host data object; it carries only the connection passed to Wykonaj.
        /// </summary>
        class ComDane : IZestawienieComDane
        {
            public object Connection { get; set; }
        }

        /// <summary>
        /// Starts the report as the host does and returns the text of the message box it shows.
        /// </summary>
        static string Start(string A_strConnectionString)
        {
            IZestawienieWlasne zestawienie = new SprzedazWgAsortymentuExt();
            string strMessage = null;
            // Set up before Wykonaj so the message box shown during it is read and closed.
            Harness.Answer("MessageBoxForm", form =>
            {
                strMessage = Harness.MessageText(form);
                form.Close();
                return true;
            });
            zestawienie.Wykonaj(new ComDane { Connection = new ADODB.Connection { ConnectionString = A_strConnectionString } });
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmMain);
            return strMessage;
        }

        [Fact]
        public void HostRegistersTheReportForSubiektOnly()
        {
            IZestawienieWlasne zestawienie = new SprzedazWgAsortymentuExt();
            Assert.Equal("Sprzedaż wg asortymentu - rozszerzone", zestawienie.Nazwa);
            Assert.Equal(1, zestawienie.Programy);
        }

        [Fact]
        public void CompanyNotOnTheListIsRefusedAndTheWindowCloses()
        {
            Harness.Reset();
            Assert.Equal("Zestawienie nie jest przeznaczone do pracy z podmiotem o numerze NIP 123-456-78-90.",
                Start(Harness.OleDbString()));
        }

        [Fact]
        public void UnreachableDatabaseShowsTheErrorAndTheWindowCloses()
        {
            Harness.Reset();
            // Only the opening of the message is fixed; the rest of its text is not checked.
            Assert.StartsWith("Wystąpił błąd.", Start(Harness.OleDbString("brak_takiej_bazy")));
        }
    }
}
