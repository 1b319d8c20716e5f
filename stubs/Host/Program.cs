// The start: a short program that does the host program's part and no more. It lists the report
// (Nazwa, Opis), offers it only to Subiekt (the Programy bit 1) and starts it with Wykonaj on an
// ADODB connection holding the OLE DB string given as the first argument.
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using ZestManLib;

namespace Host
{
    class ZestawienieComDane : IZestawienieComDane
    {
        public object Connection { get; set; }
    }

    static class Program
    {
        const int Subiekt = 1;

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Użycie: Host.exe \"Provider=SQLOLEDB;Data Source=...;Initial Catalog=...;User ID=...;Password=...\"");
                return 2;
            }

            // The Polish culture with the date and time patterns of the host's machines.
            CultureInfo culture = (CultureInfo)new CultureInfo("pl-PL").Clone();
            culture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            culture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            Application.EnableVisualStyles();

            IZestawienieWlasne zestawienie = new SprzedazWgAsortymentuExt.SprzedazWgAsortymentuExt();
            Console.WriteLine(zestawienie.Nazwa);
            Console.WriteLine(zestawienie.Opis);
            if ((zestawienie.Programy & Subiekt) == 0)
            {
                Console.WriteLine("Zestawienie nie jest przeznaczone dla programu Subiekt.");
                return 1;
            }

            zestawienie.Wykonaj(new ZestawienieComDane { Connection = new ADODB.Connection { ConnectionString = args[0] } });
            return 0;
        }
    }
}
