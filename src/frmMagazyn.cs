using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    public partial class frmMagazyn : Form
    {
        OleDbConnection m_Connection;

        int m_nIdMagazynu;

        public int IdMagazynu
        {
            get { return (int)lbLista.SelectedValue; }
        }

        public string Opis
        {
            get { return lbLista.Text; }
        }

        public frmMagazyn(OleDbConnection A_Connection, int A_nIdMagazynu)
        {
            InitializeComponent();

            m_Connection = A_Connection;
            m_nIdMagazynu = A_nIdMagazynu;
        } // Konstruktor.

        private void FrmMagazynLoad(object sender, EventArgs e)
        {
            Slownik.WypelnijListe(lbLista, m_Connection, "SELECT mag_Id, mag_Nazwa FROM sl_Magazyn ORDER BY mag_Nazwa", "(dowolny)", m_nIdMagazynu);
        } // FrmMagazynLoad.
    }
}
