using System.Linq;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    public partial class frmRodzajElem : Form
    {
        /// <summary>
        /// Pola w kolejności rodzajów 1, 2, 4, 8 (T, U, O, K).
        /// </summary>
        CheckBox[] Pola
        {
            get { return new CheckBox[] { chkTowar, chkUsluga, chkOpakowanie, chkKomplet }; }
        }

        public bool[] RodzajeElem
        {
            get { return Pola.Select(A_Pole => A_Pole.Checked).ToArray(); }
        }

        /// <summary>
        /// "(dowolny)", gdy zaznaczone są wszystkie rodzaje, "(żaden)", gdy żaden (etykieta nie może
        /// zostać pusta, bo nie dałoby się jej kliknąć), inaczej nazwy zaznaczonych.
        /// </summary>
        public string Opis
        {
            get
            {
                if (RodzajeElem.All(A_bZaznaczony => A_bZaznaczony))
                    return "(dowolny)";
                string strOpis = string.Join(", ", Pola.Where(A_Pole => A_Pole.Checked).Select(A_Pole => A_Pole.Text));
                return strOpis.Length > 0 ? strOpis : "(żaden)";
            }
        }

        public frmRodzajElem(bool[] A_arRodzajeElem)
        {
            InitializeComponent();

            for (int i = 0; i < Pola.Length; ++i)
                Pola[i].Checked = A_arRodzajeElem[i];
        } // Konstruktor.
    }
}
