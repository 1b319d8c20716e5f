// TEMPORARY: compiling placeholders for the filter and parameter dialogs; each is replaced by its
// own frmX.cs + frmX.Designer.cs, and this file is deleted.
using System.Data.OleDb;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    public class frmDataDok : Form { public frmDataDok(DateContainer A_Date) { } }
    public class frmStatusDok : Form { public frmStatusDok(int A_nStatus) { } public int Status { get; } public string Opis { get; } }
    public class frmRodzajElem : Form { public frmRodzajElem(bool[] A_ar) { } public bool[] RodzajeElem { get; } public string Opis { get; } }
    public class frmGrupa : Form { public frmGrupa(OleDbConnection A_c, int A_n) { } public int IdGrupy { get; } public string Opis { get; } }
    public class frmCecha : Form { public frmCecha(OleDbConnection A_c, int A_n) { } public int IdCechy { get; } public string Opis { get; } }
    public class frmMagazyn : Form { public frmMagazyn(OleDbConnection A_c, int A_n) { } public int IdMagazynu { get; } public string Opis { get; } }
    public class frmTowar : Form { public frmTowar(OleDbConnection A_c, ProduktContainer A_pc) { } }
}
