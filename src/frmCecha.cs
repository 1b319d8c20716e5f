using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    public partial class frmCecha : Form
    {
        OleDbConnection m_Connection;

        int m_nIdCechy;

        public int IdCechy
        {
            get { return (int)lbLista.SelectedValue; }
        }

        public string Opis
        {
            get { return lbLista.Text; }
        }

        public frmCecha(OleDbConnection A_Connection, int A_nIdCechy)
        {
            InitializeComponent();

            m_Connection = A_Connection;
            m_nIdCechy = A_nIdCechy;
        } // Konstruktor.

        private void FrmCechaLoad(object sender, EventArgs e)
        {
            Slownik.WypelnijListe(lbLista, m_Connection, "SELECT ctw_Id, ctw_Nazwa FROM sl_CechaTw ORDER BY ctw_Nazwa", "(dowolna)", m_nIdCechy);
        } // FrmCechaLoad.
    }
}
