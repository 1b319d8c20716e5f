/*
 * Maps each position in the status list to a status code through a fixed array: the constructor
 * selects the given code's position, and Status reads the code back.
 */
using System;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    public partial class frmStatusDok : Form
    {
        /// <summary>
        /// Statusy kolejnych pozycji listy; -1 to dowolny status.
        /// </summary>
        static readonly int[] m_arStatusy = { -1, 0, 1, 3 };

        public int Status
        {
            get { return m_arStatusy[lbLista.SelectedIndex]; }
        }

        public string Opis
        {
            get { return lbLista.Text; }
        }

        public frmStatusDok(int A_nStatus)
        {
            InitializeComponent();

            // A code missing from the array gives -1, which leaves no item selected.
            lbLista.SelectedIndex = Array.IndexOf(m_arStatusy, A_nStatus);
        } // Konstruktor.
    }
}
