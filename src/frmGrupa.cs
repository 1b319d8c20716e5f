using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    public partial class frmGrupa : Form
    {
        OleDbConnection m_Connection;

        int m_nIdGrupy;

        public int IdGrupy
        {
            get { return (int)lbLista.SelectedValue; }
        }

        public string Opis
        {
            get { return lbLista.Text; }
        }

        public frmGrupa(OleDbConnection A_Connection, int A_nIdGrupy)
        {
            InitializeComponent();

            m_Connection = A_Connection;
            m_nIdGrupy = A_nIdGrupy;
        } // Konstruktor.

        private void FrmGrupaLoad(object sender, EventArgs e)
        {
            Slownik.WypelnijListe(lbLista, m_Connection, "SELECT grt_Id, grt_Nazwa FROM sl_GrupaTw ORDER BY grt_Nazwa", "(dowolna)", m_nIdGrupy);
        } // FrmGrupaLoad.
    }
}
