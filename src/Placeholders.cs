// TEMPORARY: compiling placeholders for the filter and parameter dialogs; each is replaced by its
// own frmX.cs + frmX.Designer.cs, and this file is deleted.
using System.Data.OleDb;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    public class frmParametry : Form { public frmParametry(ref ColumnDescription[] A_ar) { } }
}
