/*
 * Picker derived from frmSlownik, given the name-sorted sl_Magazyn query, the "(dowolny)" label,
 * the starting id and a title; IdMagazynu returns the base Id.
 */
using System.Data.OleDb;

namespace SprzedazWgAsortymentuExt
{
    public class frmMagazyn : frmSlownik
    {
        public int IdMagazynu
        {
            get { return Id; }
        }

        public frmMagazyn(OleDbConnection A_Connection, int A_nIdMagazynu)
            : base(A_Connection, "SELECT mag_Id, mag_Nazwa FROM sl_Magazyn ORDER BY mag_Nazwa", "(dowolny)", A_nIdMagazynu, "Magazyn")
        {
        } // Konstruktor.
    }
}
