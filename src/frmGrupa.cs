/*
 * Picker derived from frmSlownik, given the name-sorted sl_GrupaTw query, the "(dowolna)" label,
 * the starting id and a title; IdGrupy returns the base Id.
 */
using System.Data.OleDb;

namespace SprzedazWgAsortymentuExt
{
    public class frmGrupa : frmSlownik
    {
        public int IdGrupy
        {
            get { return Id; }
        }

        public frmGrupa(OleDbConnection A_Connection, int A_nIdGrupy)
            : base(A_Connection, "SELECT grt_Id, grt_Nazwa FROM sl_GrupaTw ORDER BY grt_Nazwa", "(dowolna)", A_nIdGrupy, "Grupa towarów")
        {
        } // Konstruktor.
    }
}
