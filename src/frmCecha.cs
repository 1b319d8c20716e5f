/*
 * Picker derived from frmSlownik, given the name-sorted sl_CechaTw query, the "(dowolna)" label,
 * the starting id and a title; IdCechy returns the base Id.
 */
using System.Data.OleDb;

namespace SprzedazWgAsortymentuExt
{
    public class frmCecha : frmSlownik
    {
        public int IdCechy
        {
            get { return Id; }
        }

        public frmCecha(OleDbConnection A_Connection, int A_nIdCechy)
            : base(A_Connection, "SELECT ctw_Id, ctw_Nazwa FROM sl_CechaTw ORDER BY ctw_Nazwa", "(dowolna)", A_nIdCechy, "Cecha towaru")
        {
        } // Konstruktor.
    }
}
