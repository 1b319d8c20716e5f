/*
 * Product-filter dialog that edits the caller's ProduktContainer in place. On load it copies the
 * container's choice type and its name and symbol patterns into the controls. It then fills a
 * checked list from tw__Towar, ordered by name, and ticks the ids already chosen. OK writes the
 * controls back. Wybory ties the radio buttons to type numbers 0-3 in both directions.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    public partial class frmTowar : Form
    {
        OleDbConnection m_Connection;

        ProduktContainer m_Produkt;

        /// <summary>
        /// Towary w kolejności pozycji listy.
        /// </summary>
        DataView m_Towary;

        /// <summary>
        /// Przyciski w kolejności typów wyboru 0-3 (dowolny, nazwa, symbol, lista).
        /// </summary>
        RadioButton[] Wybory
        {
            get { return new RadioButton[] { rbDowolny, rbNazwa, rbSymbol, rbLista }; }
        }

        public frmTowar(OleDbConnection A_Connection, ProduktContainer A_Produkt)
        {
            InitializeComponent();

            m_Connection = A_Connection;
            m_Produkt = A_Produkt;
        } // Konstruktor.

        private void FrmTowarLoad(object sender, EventArgs e)
        {
            // Type indexes Wybory directly, so it must lie in 0-3.
            Wybory[m_Produkt.Type].Checked = true;
            txtNazwa.Text = m_Produkt.Name;
            chkNazwaOdPoczatku.Checked = m_Produkt.NameStart;
            txtSymbol.Text = m_Produkt.Symbol;
            chkSymbolOdPoczatku.Checked = m_Produkt.SymbolStart;

            m_Towary = DataInterface.GetDataView(m_Connection, "SELECT tw_Id, tw_Symbol, tw_Nazwa FROM tw__Towar ORDER BY tw_Nazwa",
                new string[] { "tw_Id", "tw_Symbol", "tw_Nazwa" });
            // Items are added in view order, so item i of clbTowary is row i of m_Towary, which
            // lets CmdOkClick map checked indices back to tw_Id.
            foreach (DataRowView row in m_Towary)
                clbTowary.Items.Add(row["tw_Nazwa"] + " (" + row["tw_Symbol"] + ")", m_Produkt.ProductIds.Contains((int)row["tw_Id"]));
        } // FrmTowarLoad.

        /// <summary>
        /// Zapisuje wybór w kontenerze przekazanym przez wywołującego; Anuluj go nie zmienia.
        /// </summary>
        private void CmdOkClick(object sender, EventArgs e)
        {
            // FindIndex returns the position of the first checked button, or -1 when none is
            // checked.
            m_Produkt.Type = Array.FindIndex(Wybory, A_Wybor => A_Wybor.Checked);
            m_Produkt.Name = txtNazwa.Text;
            m_Produkt.NameStart = chkNazwaOdPoczatku.Checked;
            m_Produkt.Symbol = txtSymbol.Text;
            m_Produkt.SymbolStart = chkSymbolOdPoczatku.Checked;

            // The list is cleared before it is refilled, so products unticked in the dialog drop
            // out of the container.
            m_Produkt.ProductIds.Clear();
            foreach (int i in clbTowary.CheckedIndices)
                m_Produkt.ProductIds.Add((int)m_Towary[i]["tw_Id"]);
        } // CmdOkClick.
    }
}
