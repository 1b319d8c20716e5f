using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    /// <summary>
    /// Okno wyboru pozycji słownika (grupy, cechy, magazynu): pozycja dowolna (id 0) i wiersze z bazy.
    /// </summary>
    public partial class frmSlownik : Form
    {
        OleDbConnection m_Connection;

        string m_strQuery;

        string m_strDowolny;

        int m_nId;

        protected int Id
        {
            get { return (int)lbLista.SelectedValue; }
        }

        public string Opis
        {
            get { return lbLista.Text; }
        }

        /// <param name="A_strQuery">Zapytanie zwracające identyfikator i nazwę pozycji.</param>
        /// <param name="A_strDowolny">Tekst pozycji dowolnej.</param>
        /// <param name="A_nId">Identyfikator zaznaczanej pozycji.</param>
        protected frmSlownik(OleDbConnection A_Connection, string A_strQuery, string A_strDowolny, int A_nId, string A_strTytul)
        {
            InitializeComponent();

            Text = A_strTytul;
            m_Connection = A_Connection;
            m_strQuery = A_strQuery;
            m_strDowolny = A_strDowolny;
            m_nId = A_nId;
        } // Konstruktor.

        private void FrmSlownikLoad(object sender, EventArgs e)
        {
            DataView view = DataInterface.GetDataView(m_Connection, m_strQuery, new string[] { "Id", "Nazwa" });
            DataRow row = view.Table.NewRow();
            row.ItemArray = new object[] { 0, m_strDowolny };
            view.Table.Rows.InsertAt(row, 0);

            lbLista.DisplayMember = "Nazwa";
            lbLista.ValueMember = "Id";
            lbLista.DataSource = view;
            lbLista.SelectedValue = m_nId;
        } // FrmSlownikLoad.
    }
}
