using System;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    /// <summary>
    /// Wybór widocznych kolumn zestawienia i ich kolejności.
    /// </summary>
    public partial class frmParametry : Form
    {
        ColumnDescription[] m_arColumns;

        public frmParametry(ref ColumnDescription[] A_arColumns)
        {
            InitializeComponent();

            m_arColumns = A_arColumns;
        } // Konstruktor.

        /// <summary>
        /// Kolumny w kolejności listy, zaznaczone gdy są widoczne.
        /// </summary>
        private void FrmParametryLoad(object sender, EventArgs e)
        {
            foreach (ColumnDescription column in m_arColumns)
                myCheckListBox.Items.Add(column, column.Visible);
        } // FrmParametryLoad.

        /// <summary>
        /// Przesuwa wybraną kolumnę o A_nKierunek miejsc, zachowując jej zaznaczenie.
        /// </summary>
        private void Przesun(int A_nKierunek)
        {
            int nIndex = myCheckListBox.SelectedIndex;
            int nNowy = nIndex + A_nKierunek;

            if (nIndex < 0 || nNowy < 0 || nNowy >= myCheckListBox.Items.Count)
                return;

            object item = myCheckListBox.Items[nIndex];
            bool bChecked = myCheckListBox.GetItemChecked(nIndex);
            myCheckListBox.Items.RemoveAt(nIndex);
            myCheckListBox.Items.Insert(nNowy, item);
            myCheckListBox.SetItemChecked(nNowy, bChecked);
            myCheckListBox.SelectedIndex = nNowy;
        } // Przesun.

        private void CmdGoraClick(object sender, EventArgs e)
        {
            Przesun(-1);
        } // CmdGoraClick.

        private void CmdDolClick(object sender, EventArgs e)
        {
            Przesun(1);
        } // CmdDolClick.

        /// <summary>
        /// Zapisuje widoczność i nowe pozycje w kolumnach listy; Anuluj niczego nie zmienia.
        /// </summary>
        private void CmdOkClick(object sender, EventArgs e)
        {
            for (int i = 0; i < myCheckListBox.Items.Count; ++i)
            {
                ColumnDescription column = (ColumnDescription)myCheckListBox.Items[i];
                column.Visible = myCheckListBox.GetItemChecked(i);
                column.Position = i;
            }
        } // CmdOkClick.
    }
}
