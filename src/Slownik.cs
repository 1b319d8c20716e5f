using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    /// <summary>
    /// Lista słownika (grupy, cechy, magazynu) w oknach wyboru: pozycja "dowolna" i wiersze z bazy.
    /// </summary>
    static class Slownik
    {
        /// <summary>
        /// Wypełnia listę pozycją dowolną (id 0) i wierszami zapytania (id, nazwa); zaznacza pozycję o podanym id.
        /// </summary>
        public static void WypelnijListe(ListBox A_List, OleDbConnection A_Connection, string A_strQuery, string A_strDowolny, int A_nId)
        {
            DataView view = DataInterface.GetDataView(A_Connection, A_strQuery, new string[] { "Id", "Nazwa" });
            DataRow row = view.Table.NewRow();
            row.ItemArray = new object[] { 0, A_strDowolny };
            view.Table.Rows.InsertAt(row, 0);

            A_List.DisplayMember = "Nazwa";
            A_List.ValueMember = "Id";
            A_List.DataSource = view;
            A_List.SelectedValue = A_nId;
        } // WypelnijListe.
    }
}
