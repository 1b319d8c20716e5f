/*
 * Plugs a report into the host through IZestawienieWlasne by supplying a display name, a
 * description and a program mask. When the host calls Wykonaj, it opens frmMain modally over the
 * host's ADODB connection and disposes the form once the dialog closes.
 */
using ZestManLib;
using ADODB;

namespace SprzedazWgAsortymentuExt
{
    public class SprzedazWgAsortymentuExt : IZestawienieWlasne
    {
        /// <summary>
        /// These are distinct powers of two, so each occupies its own bit; Programy reports only
        /// Subiekt.
        /// </summary>
        const int Subiekt = 1;
        const int Rachmistrz_KPIR = 2;
        const int Rachmistrz_Ryczalt = 4;
        const int mikroGratyfikant = 8;

        public string Nazwa
        {
            get
            {
                return "Sprzedaż wg asortymentu - rozszerzone";
            }
        }
        public string Opis
        {
            get
            {
                return "Zestawienie prezentujące wartości sprzedaży poszczególnych towarów w wybranym okresie czasu.";
            }
        }
        public int Programy
        {
            get
            {
                return Subiekt;
            }
        }
        public void Wykonaj(IZestawienieComDane pZestawienieComDane)
        {
            frmMain f = new frmMain((Connection)pZestawienieComDane.Connection);
            f.ShowDialog();
            f.Dispose();
        }
    }
}
