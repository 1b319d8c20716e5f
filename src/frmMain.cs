/*
 * Builds a per-product sales summary over an OLE DB connection whose connection string comes from
 * an ADODB connection. On load it checks the NIP number stored in the database against a list of
 * MD5 hashes and a cutoff date, then prepares the column list and grid and restores the window's
 * size and position from the registry. Each filter link label keeps its current choice in Tag, set
 * through a modal dialog. GetData reads all of those Tags, runs one grouped query over document
 * positions plus one stock query, and fills a table whose layout comes from GetTableStructure.
 * FormatGrid turns the visible entries of m_listColumns into grid column styles, and
 * SetControlPositionAndWidth lines the total labels up under the numeric columns by summing column
 * widths. Printing and clipboard copy work from the grid's current data view, and window
 * placement, column widths and row height are kept under one registry path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.Win32;

using ADODB;
using Dalrilin;

namespace SprzedazWgAsortymentuExt {
    /// <summary>
    /// Zestawienie sprzedaży wg towarów - rozszerzone
    /// </summary>
    public class frmMain : Form {
        /// <summary>
        /// Default window width and height, used when the registry holds no saved Width or Height
        /// value.
        /// </summary>
        private const int m_StartWidth = 1100;
        private const int m_StartHeight = 450;

        /// <summary>
        /// Width of the checkbox column in the grid and of the LP column in printouts;
        /// PrintDocument also counts it into its fixed width total.
        /// </summary>
        private const int m_MinColumnWidth = 20;

        private DateTime m_dtDateFrom = DateTime.Today;
        private DateTime m_dtDateTo = DateTime.Today;
        /// <summary>
        /// Połączenie z bazą danych.
        /// </summary>
        private OleDbConnection m_Connection;

        /// <summary>
        /// Re-entry guard shared by GetData and MnCopyClick. It is set while work runs, because the
        /// Application.DoEvents calls inside GetData let further menu clicks and key presses arrive
        /// before the method finishes.
        /// </summary>
        private bool m_bProcessing;
        /// <summary>
        /// Stays false until FrmMainLoad has built the grid. SetControlPositionAndWidth returns at
        /// once while it is false, so scroll or WidthChanged events fired during setup do not touch
        /// the total labels.
        /// </summary>
        private bool m_bSetControls;

        /// <summary>
        /// Column list in display order. Each entry's SourceName names a column of
        /// GetTableStructure. Its order and Visible flags drive the grid styles, the sort menu, the
        /// positions of the total labels and the printed columns, so all of these stay in step only
        /// through this one array.
        /// </summary>
        private ColumnDescription[] m_listColumns;
        private System.ComponentModel.IContainer components;
        private MenuStrip myMainMenu;
        private ToolStripMenuItem mnZestawienie;
        private ToolStripMenuItem mnWykonaj;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnPrint;
        private ToolStripMenuItem mnPrintPreview;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem mnCopy;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnParemetry;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem mnZakoncz;
        private ToolStripMenuItem mnEdycja;
        private ToolStripMenuItem mnZaznaczWszystkie;
        private ToolStripMenuItem mnOdznaczWszystkie;
        private ToolStrip myToolStrip;
        private ToolStripLabel toolStripLabel2;
        /// <summary>
        /// lOkres and the other filter link labels keep their current selection in Tag. A null Tag
        /// means the default shown in the label text, and GetData reads these Tags when it builds
        /// the query.
        /// </summary>
        private ToolStripLabel lOkres;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel lTypDok;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel lStatusDok;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel lRodzajElementu;
        private Label lWait;
        /// <summary>
        /// Result grid. Its data view is the source for row selection, copying and printing, and
        /// the column position helpers read its first table style.
        /// </summary>
        private Dalrilin.GridView myResultGrid;
        private ToolStrip myToolStrip2;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel lGrupa;
        private ToolStripLabel toolStripLabel6;
        private ToolStripLabel lCecha;
        private ToolStripLabel toolStripLabel7;
        private ToolStripLabel lTowar;
        private ToolStripLabel toolStripLabel8;
        private ToolStripLabel lMagazyn;
        private Panel panelWait;
        private ProgressBar myProgressBar;
        private ImageList myImageList;
        private ToolStripMenuItem mnWidok;
        private ToolStripMenuItem mnUporzadkuj;
        private ToolStripMenuItem mnRodzaj;
        private ToolStripMenuItem mnNazwa;
        private ToolStripMenuItem mnSymbol;
        private ToolStripMenuItem mnOpis;
        private ToolStripMenuItem mnGrupa;
        private ToolStripMenuItem mnIlosc;
        private ToolStripMenuItem mnJM;
        private ToolStripMenuItem mnBrutto;
        private ToolStripMenuItem mnNetto;
        private ToolStripMenuItem mnKoszt;
        private ToolStripMenuItem mnZysk;
        private ToolStripMenuItem mnMarza;
        private ToolStripMenuItem mnStan;
        private ToolStripMenuItem mnRosnaco;
        private ToolStripMenuItem mnMalejaco;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tbtnWykonaj;
        /// <summary>
        /// Panel docked under the grid that holds the total labels; SetControlPositionAndWidth
        /// moves each label so it sits under its column.
        /// </summary>
        private Panel panelRazem;
        private Label lMarza;
        private Label lZysk;
        private Label lKoszt;
        private Label lNetto;
        private Label lBrutto;
        private Label lIlosc;
        private DataGridTableStyle dataGridTableStyle1;
        private PrintDialog myPrintDialog;
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="con">Otwarte połączenie z wykorzystaniem obiektu Connection z ADODB.</param>
        public frmMain(Connection con) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The last-character check needs a non-empty connection string. A separator is added
            // only when one is missing, so the appended options start a new key, e.g. "...;Data
            // Source=x" becomes "...;Data Source=x;" before the extra keys.
            string strConn = con.ConnectionString;
            if (!strConn[strConn.Length - 1].Equals(';'))
                strConn += ";";
            // Connection string obiektu OLEDB powstaje na bazie obiektu ADODB.
            //  Dlatego do connection stringa dopisywane są jeszcze parametry obiektu OLEDB.
            strConn += "Connection Timeout=100;Current Language=Polish;";

            // The connection is only created here. FrmMainLoad opens it, the filter dialogs
            // receive it, and FrmMainFormClosed closes and disposes it.
            m_Connection = new OleDbConnection(strConn);
        } // Konstruktor.


        /// <summary>
        /// Sprawdzenie numeru NIP podmiotu, przygotowanie listy kolumn i siatki, odczyt położenia okna z rejestru.
        /// </summary>
        private void FrmMainLoad(object sender, EventArgs e) {
            OleDbCommand cmd = null;
            RegistryKey myKey = null;
            DateTime dtDataWersji = DateTime.Today;
            // Fixed cutoff date. Once today or the newest data in the database is later than this,
            // the form opens only for NIP numbers whose hash is listed in hashNIP.
            DateTime dtCompare = DateTime.ParseExact("2010-05-21", "yyyy-MM-dd",
                new CultureInfo("pl-PL", true));                    // Dozwolona wersja - 21 maj 2010.

            // MD5 hashes of allowed NIP numbers, compared as strings with DataInterface.MD5 of the
            // digits-only NIP read from the database.
            string[] hashNIP = new string[] {
                "NIP_MD5_PLACEHOLDER_1",
                "NIP_MD5_PLACEHOLDER_2"
            };
            string strNumberNIP = "";
            string strPodmiotNIP = "";
            string strQuery = "";
            // The same registry path is used by FormatGrid, WriteToRegistry and the grid's
            // RegisterPrefsPath, so window placement, column widths and row height share one key.
            string strRegistryPath = DataInterface.AppRegistryPath + @"\Zestawienie";
            Object oRetVal = null;
            int size = 0;
            DateTime dtProductData;
            DateTime dtDocumentData;

            try {
                // Można dodać nowe połączenie, ale nie ma to większego sensu - wszystkie połączenia i tak idą do
                // tej samej bazy.
                m_Connection.Open();
                // One command object is reused for the three scalar queries below by replacing
                // CommandText each time; the using block disposes it before the NIP check.
                using (cmd = new OleDbCommand()) {
                    cmd.Connection = m_Connection;
                    // Reads the NIP stored for address type 8 and object id 1. A NULL or empty
                    // result leaves strNumberNIP empty.
                    strQuery = "SELECT adr_NIP FROM adr__Ewid";
                    strQuery += " WHERE (adr_TypAdresu = 8)";
                    strQuery += " AND (adr_IdObiektu = 1)";
                    cmd.CommandText = strQuery;
                    oRetVal = cmd.ExecuteScalar();
                    if (!Convert.IsDBNull(oRetVal) && oRetVal.ToString().Length > 0) {
                        strNumberNIP = oRetVal.ToString();
                    }

                    // Both dates default to today, so a missing maximum cannot move dtDataWersji
                    // earlier than today.
                    dtProductData = DateTime.Today;
                    dtDocumentData = DateTime.Today;
                    strQuery = "SELECT MAX(dok_DataWyst) FROM dok__Dokument";
                    cmd.CommandText = strQuery;
                    oRetVal = cmd.ExecuteScalar();
                    if (!Convert.IsDBNull(oRetVal) && oRetVal.ToString().Length > 0) {
                        // Parsing requires the scalar's string form to match "yyyy-MM-dd HH:mm:ss"
                        // exactly. Any other form throws FormatException, which the outer catch
                        // reports before it closes the form.
                        dtDocumentData = DateTime.ParseExact(oRetVal.ToString(), "yyyy-MM-dd HH:mm:ss",
                            new CultureInfo("pl-PL", true));
                    }
                    // Newest date from nz__Finanse, read and parsed the same way as the newest
                    // document date.
                    strQuery = "SELECT MAX(nzf_Data) FROM nz__Finanse";
                    cmd.CommandText = strQuery;
                    oRetVal = cmd.ExecuteScalar();
                    if (!Convert.IsDBNull(oRetVal) && oRetVal.ToString().Length > 0) {
                        dtProductData = DateTime.ParseExact(oRetVal.ToString(), "yyyy-MM-dd HH:mm:ss",
                            new CultureInfo("pl-PL", true));
                    }


                    // dtDataWersji ends up as the latest of today, the newest document date and
                    // the newest nz__Finanse date, so a document dated in the future outranks
                    // today.
                    if (DateTime.Compare(dtDocumentData, dtDataWersji) > 0)
                        dtDataWersji = dtDocumentData;
                    if (DateTime.Compare(dtProductData, dtDataWersji) > 0)
                        dtDataWersji = dtProductData;
                } // using.

                // Keeps only the digits before hashing, e.g. "123-456-78-90" becomes "1234567890",
                // so separators in the stored NIP do not change the hash.
                for (int i = 0; i < strNumberNIP.Length; ++i) {
                    if (Char.IsDigit(strNumberNIP, i))
                        strPodmiotNIP += strNumberNIP[i];
                }
                // An empty digit string is not hashed and stays empty, so it can match no entry of
                // hashNIP.
                if (strPodmiotNIP.Length > 0)
                    strPodmiotNIP = DataInterface.MD5(strPodmiotNIP);

                // sprawdzić czy jest w dozwolonyc NIP,
                // jeżeli nie, to sprawdzić czy data bieżąca lub data najnowszych danych jest > od dozwolonej

                if (Array.FindIndex<string>(hashNIP, delegate(string A_strNIP) { return A_strNIP == strPodmiotNIP; }) == -1) {
                    DateTime dt = DateTime.Today;                                                   
                    if (dt.CompareTo(dtCompare) > 0 || dtDataWersji.CompareTo(dtCompare) > 0) {
                        // The message shows the NIP as stored, with its separators, not the digit
                        // string that was hashed.
                        MessageBox.Show(this, "Zestawienie nie jest przeznaczone do pracy z podmiotem o numerze NIP " + strNumberNIP + ".",
                            "Niepoprawny numer NIP", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Close is followed by return so that none of the grid, sort menu or
                        // registry setup runs for a rejected NIP.
                        Close();
                        return;
                    }
                }

                // Default list with one entry per data column of GetTableStructure and all entries
                // visible; the last argument counts up from 0 in array order.
                m_listColumns = new ColumnDescription[] {
                    new ColumnDescription("w_Rodzaj", "Rodzaj", true, 0),
                    new ColumnDescription("w_Nazwa", "Nazwa", true, 1),
                    new ColumnDescription("w_Symbol", "Symbol", true, 2),
                    new ColumnDescription("w_Opis", "Opis", true, 3),
                    new ColumnDescription("w_Grupa", "Grupa", true, 4),
                    new ColumnDescription("w_Ilosc", "Ilość", true, 5),
                    new ColumnDescription("w_Jm", "J.M.", true, 6),
                    new ColumnDescription("w_Brutto", "Brutto", true, 7),
                    new ColumnDescription("w_Netto", "Netto", true, 8),
                    new ColumnDescription("w_Koszt", "Koszt", true, 9),
                    new ColumnDescription("w_Zysk", "Zysk", true, 10),
                    new ColumnDescription("w_Marza", "Marża", true, 11),
                    new ColumnDescription("w_Stan", "Stan", true, 12)
                };

                // The array is passed by ref, so saved settings can change its contents before the
                // grid is built; its order and Visible flags are not fixed after this call.
                DataInterface.ReadColumnDataFromRegistry(ref m_listColumns);

                // An empty table with the full structure is bound first, so FormatGrid can resolve
                // column indexes and map styles before any data is loaded.
                myResultGrid.DataSource = GetTableStructure();
                FormatGrid(myResultGrid);

                ActiveControl = myResultGrid;
                myResultGrid.Focus();

                // SortChanged is attached before the first SortList call, so the check marks in
                // the menu follow the grid's sort state from the start.
                myResultGrid.SortChanged += new EventHandler(SortChanged);
                // At this point the sort menu still holds the designer items, whose first text "&1
                // Rodzaj" SortList cuts to "Rodzaj". UpdateGUI below rebuilds the menu from
                // m_listColumns.
                SortList(mnUporzadkuj.DropDownItems[0], null);

                // Informuje metodę SetControlPositionAndWidth czy ma zmodyfikować kontrolki.
                m_bSetControls = true;

                // UpdateGUI formats the grid again, rebuilds the sort menu, sets the visibility of
                // the total labels and, now that m_bSetControls is true, places them.
                UpdateGUI();

                // OpenSubKey opens the key read-only here. The key is created when missing, so the
                // reads below return their defaults.
                myKey = Registry.CurrentUser.OpenSubKey(strRegistryPath);
                if (myKey == null)
                    myKey = Registry.CurrentUser.CreateSubKey(strRegistryPath);

                if (myKey != null) {
                    // State defaults to Normal. Only a stored Maximized value maximizes the
                    // window; any other value leads to restoring the saved size and position.
                    oRetVal = myKey.GetValue("State", FormWindowState.Normal);
                    if ((int)oRetVal == (int)FormWindowState.Maximized) {
                        this.WindowState = FormWindowState.Maximized;
                    }
                    else {
                        size = m_StartWidth;
                        oRetVal = myKey.GetValue("Width", size);
                        // A stored value that does not parse makes TryParse set size to 0, so the
                        // default applies only when the value is absent.
                        Int32.TryParse(oRetVal.ToString(), out size);
                        Width = size;

                        size = m_StartHeight;
                        oRetVal = myKey.GetValue("Height", size);
                        Int32.TryParse(oRetVal.ToString(), out size);
                        Height = size;

                        // The default position centres the window on the primary screen, e.g.
                        // screen width 1920 and Width 1100 give Left 410.
                        size = (Screen.PrimaryScreen.Bounds.Width - Width) / 2;
                        oRetVal = myKey.GetValue("X", size);
                        Int32.TryParse(oRetVal.ToString(), out size);
                        Left = size;

                        size = (Screen.PrimaryScreen.Bounds.Height - Height) / 2;
                        oRetVal = myKey.GetValue("Y", size);
                        Int32.TryParse(oRetVal.ToString(), out size);
                        Top = size;
                    }

                    // Called directly with null arguments so the wait panel is centred and the
                    // total labels are placed for the restored window size.
                    FrmMainResizeEnd(null, null);
                }
            }
            catch (Exception err) {
                // Any failure while loading, including connection, query, parse or registry
                // errors, shows the message and closes the form.
                MessageBox.Show(this, "Wystąpił błąd.\n" + err.Message,
                    "Błąd krytyczny", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        } // FrmMainLoad.


        /// <summary>
        /// Zwolnienie kontrolek, zamknięcie manipulatorów do bazy danych.
        /// </summary>
        private void FrmMainFormClosed(object sender, FormClosedEventArgs e) {
            // The connection is closed only when open, then disposed. WriteToRegistry runs
            // afterwards and does not use the connection.
            if (m_Connection != null) {
                if (m_Connection.State == ConnectionState.Open)
                    m_Connection.Close();
                m_Connection.Dispose();
            }
            WriteToRegistry();
        } // FrmMainFormClosed.


        /// <summary>
        /// Ustawianie odpowiednich wymiarów kontrolek.
        /// </summary>
        private void FrmMainResizeEnd(object sender, EventArgs e) {
            // Centres the wait panel over the grid, e.g. grid height 316 and panel height 52 give
            // Top = grid Top + 132.
            panelWait.Top = myResultGrid.Top + (myResultGrid.Height - panelWait.Height) / 2;
            panelWait.Left = myResultGrid.Left + (myResultGrid.Width - panelWait.Width) / 2;

            // The total labels are re-aligned under their columns after the resize.
            SetControlPositionAndWidth(null, null);
        } // FrmMainResizeEnd.


        /// <summary>
        /// Aktualizacja położenia etykiet sum przy przewijaniu siatki.
        /// </summary>
        private void MyResultGridScroll(object sender, EventArgs e) {
            // Horizontal scrolling shifts the columns, and GetColumnPosition subtracts the
            // scrollbar value, so the labels are recomputed on each scroll.
            SetControlPositionAndWidth(null, null);
        } // MyResultGridScroll.


        /// <summary>
        /// Zaznacza lub odznacza wybrany wiersz na żądanie użytkownika.
        /// </summary>
        private void MyResultGridMouseClick(object sender, MouseEventArgs e) {
            // Only left clicks toggle; CheckUnCheckRow then hit-tests the click point.
            if (e.Button == MouseButtons.Left)
                CheckUnCheckRow(true, e.X, e.Y);
        } // MyResultGridMouseClick.


        /// <summary>
        /// Zaznacza lub odznacza wybrany wiersz na żądanie użytkownika.
        /// </summary>
        private void MyResultGridKeyDown(object sender, KeyEventArgs e) {
            // Space toggles the current row whichever column holds the focus.
            if (e.KeyCode == Keys.Space)
                CheckUnCheckRow(false, 0, 0);
        } // MyResultGridKeyDown.


        /// <summary>
        /// Zakończenie pracy z programem.
        /// </summary>
        private void MnZakonczClick(object sender, EventArgs e) {
            // Closing raises FormClosed, where FrmMainFormClosed releases the connection and saves
            // the window settings.
            Close();
        } // MnZakonczClick.


        /// <summary>
        /// Wydruk wyników.
        /// </summary>
        private void MnPrintClick(object sender, EventArgs e) {
            // Nothing is printed for an empty view; PrintDocument repeats the same check.
            if (myResultGrid.dataView.Count == 0)
                return;
            PrintDocument(false);
        } // MnPrintClick.


        /// <summary>
        /// Podgląd wydruku wyników.
        /// </summary>
        private void MnPrintPreviewClick(object sender, EventArgs e) {
            if (myResultGrid.dataView.Count == 0)
                return;
            PrintDocument(true);
        } // MnPrintPreviewClick.


        /// <summary>
        /// Wykonanie zestawienia.
        /// </summary>
        private void MnWykonajClick(object sender, EventArgs e) {
            // Shared by the menu item (F5) and the toolbar button; GetData itself ignores calls
            // while m_bProcessing is set.
            GetData();
        } // MnWykonajClick.


        /// <summary>
        /// Dialog celem wybrania okresu na potrzeby zestawienia.
        /// </summary>
        private void LOkresClick(object sender, EventArgs e) {
            // A fresh DateContainer is used until a period has been confirmed once. After that the
            // stored instance is passed back, so the dialog starts from the previous choice.
            DateContainer dt = new DateContainer();
            if (lOkres.Tag != null)
                dt = (DateContainer)lOkres.Tag;

            using (frmDataDok frmDataDok = new frmDataDok(dt)) {
                if (frmDataDok.ShowDialog(this) == DialogResult.OK) {
                    // The result is read from dt itself rather than from a dialog property, and
                    // the same instance is kept in Tag for GetData and for the next dialog.
                    lOkres.Tag = dt;
                    lOkres.Text = dt.Description;
                }
            }
        } // LOkresClick.


        /// <summary>
        /// Dialog celem wybrania typu dokumentu na potrzeby zestawienia.
        /// </summary>
        private void LTypDokClick(object sender, EventArgs e) {
            // A null Tag means no explicit selection yet, so the dialog is told to select all
            // types. Once a choice has been confirmed, the stored list is passed back.
            List<DocType> listDocTypes = new List<DocType>();
            bool bSelectAll = false;
            if (lTypDok.Tag != null)
                listDocTypes = (List<DocType>)lTypDok.Tag;
            else
                bSelectAll = true;

            using (frmTypDok frmTypDok = new frmTypDok(listDocTypes, bSelectAll)) {
                if (frmTypDok.ShowDialog(this) == DialogResult.OK) {
                    // After OK the Tag is never null again, so GetData builds the type filter from
                    // this list even when all types were chosen.
                    lTypDok.Tag = frmTypDok.DocTypes;
                    if (frmTypDok.AllSelected) {
                        lTypDok.Text = "(dowolny dokument sprzedaży)";
                    }
                    else {
                        // Builds a comma-separated list of aliases, e.g. three types give "A,B,C"
                        // with no trailing comma.
                        lTypDok.Text = string.Empty;

                        for (int i = 0; i < frmTypDok.DocTypes.Count; ++i) {
                            if (lTypDok.Text.Length > 0)
                                lTypDok.Text += ",";
                            lTypDok.Text += frmTypDok.DocTypes[i].Alias;
                        }
                    }
                }
            }
        } // LTypDokClick.


        /// <summary>
        /// Dialog celem wybrania statusu dokumentu na potrzeby zestawienia.
        /// </summary>
        private void LStatusDokClick(object sender, EventArgs e) {
            // -1 stands for any status, in which case GetData limits documents to statuses 0, 1
            // and 3.
            int nDocumentStatus = -1;
            if (lStatusDok.Tag != null)
                Int32.TryParse(lStatusDok.Tag.ToString(), out nDocumentStatus);

            using (frmStatusDok frmStatusDok = new frmStatusDok(nDocumentStatus)) {
                if (frmStatusDok.ShowDialog(this) == DialogResult.OK) {
                    lStatusDok.Tag = frmStatusDok.Status;
                    lStatusDok.Text = frmStatusDok.Opis;
                }
            }
        } // LStatusDokClick.

        /// <summary>
        /// Dialog celem wybrania rodzaju elementu na potrzeby zestawienia.
        /// </summary>
        private void LRodzajElementuClick(object sender, EventArgs e) {
            // Four flags, one per element kind, which GetData maps in order to tw_Rodzaj values 1,
            // 2, 4 and 8; all true means no kind is excluded.
            bool[] arRodzajeElem = new bool[] { true, true, true, true };
            if (lRodzajElementu.Tag != null)
                arRodzajeElem = (bool[])lRodzajElementu.Tag;

            using (frmRodzajElem frmRodzajElem = new frmRodzajElem(arRodzajeElem)) {
                if (frmRodzajElem.ShowDialog(this) == DialogResult.OK) {
                    lRodzajElementu.Tag = frmRodzajElem.RodzajeElem;
                    lRodzajElementu.Text = frmRodzajElem.Opis;
                }
            }
        } // LRodzajElementuClick.


        /// <summary>
        /// Dialog celem wybrania grupy towarów na potrzeby zestawienia.
        /// </summary>
        private void LGrupaClick(object sender, EventArgs e) {
            // 0 means no group filter; the dialog receives the open shared connection.
            int nGroup = 0;
            if (lGrupa.Tag != null)
                Int32.TryParse(lGrupa.Tag.ToString(), out nGroup);

            using (frmGrupa frmGrupa = new frmGrupa(m_Connection, nGroup)) {
                if (frmGrupa.ShowDialog(this) == DialogResult.OK) {
                    lGrupa.Tag = frmGrupa.IdGrupy;
                    lGrupa.Text = frmGrupa.Opis;
                }
            }
        } // LGrupaClick.


        /// <summary>
        /// Dialog celem wybrania cechy na potrzeby zestawienia.
        /// </summary>
        private void LCechaClick(object sender, EventArgs e) {
            // 0 means no feature filter; GetData runs the feature query only when the id is above
            // 0.
            int nCecha = 0;
            if (lCecha.Tag != null)
                Int32.TryParse(lCecha.Tag.ToString(), out nCecha);

            using (frmCecha frmCecha = new frmCecha(m_Connection, nCecha)) {
                if (frmCecha.ShowDialog(this) == DialogResult.OK) {
                    lCecha.Tag = frmCecha.IdCechy;
                    lCecha.Text = frmCecha.Opis;
                }
            }
        } // LCechaClick.


        /// <summary>
        /// Dialog celem wybrania magazynu na potrzeby zestawienia.
        /// </summary>
        private void LMagazynClick(object sender, EventArgs e) {
            // 0 means every warehouse. A positive id limits both the document query and the stock
            // sum in GetData.
            int idWarehouse = 0;
            if (lMagazyn.Tag != null)
                Int32.TryParse(lMagazyn.Tag.ToString(), out idWarehouse);

            using (frmMagazyn frmMagazyn = new frmMagazyn(m_Connection, idWarehouse)) {
                if (frmMagazyn.ShowDialog(this) == DialogResult.OK) {
                    lMagazyn.Tag = frmMagazyn.IdMagazynu;
                    lMagazyn.Text = frmMagazyn.Opis;
                }
            }
        } // LMagazynClick.


        /// <summary>
        /// Dialog celem wybrania towaru na potrzeby zestawienia.
        /// </summary>
        private void LTowarClick(object sender, EventArgs e) {
            // As with the period, the ProduktContainer instance itself carries the result; it is
            // stored in Tag only after OK.
            ProduktContainer pc = new ProduktContainer();

            if (lTowar.Tag != null)
                pc = (ProduktContainer)lTowar.Tag;

            using (frmTowar frmTowar = new frmTowar(m_Connection, pc)) {
                if (frmTowar.ShowDialog(this) == DialogResult.OK) {
                    lTowar.Tag = pc;
                    lTowar.Text = pc.Description;
                }
            }
        } // LTowarClick.


        /// <summary>
        /// Kopiowanie do schowka wyników zestawienia.
        /// </summary>
        private void MnCopyClick(object sender, EventArgs e) {
            // Shares m_bProcessing with GetData, so copying cannot overlap a running calculation.
            if (m_bProcessing)
                return;
            m_bProcessing = true;

            Cursor lastCursor = Cursor;

            // Refresh makes the wait label paint before the clipboard work starts.
            lWait.Visible = true;
            this.Refresh();

            // The text is built by DataInterface.TableToString from the grid and the current
            // column list. Passing true keeps the data on the clipboard after the program exits.
            Clipboard.SetDataObject(DataInterface.TableToString(myResultGrid, m_listColumns), true);

            this.Cursor = lastCursor;
            lWait.Visible = false;
            this.Refresh();

            m_bProcessing = false;
        } // MnCopyClick.


        /// <summary>
        /// Obsługa parametrów programu, m.in lista kolumn.
        /// </summary>
        private void MnParemetryClick(object sender, EventArgs e) {
            // The array is passed by ref, so the dialog works on the same column list that the
            // form uses.
            using (frmParametry frm = new frmParametry(ref m_listColumns)) {
                if (frm.ShowDialog() == DialogResult.OK) {
                    // After OK the list is sorted with ColumnDescription's own comparison, saved,
                    // and then the grid, sort menu and total labels are rebuilt from it.
                    Array.Sort<ColumnDescription>(m_listColumns);
                    DataInterface.WriteColumnDataFromRegistry(m_listColumns);
                    UpdateGUI();
                }
            }
        } // MnParemetryClick.


        /// <summary>
        /// Zaznacza wszystkie wiersze w siatce.
        /// </summary>
        private void MnZaznaczWszystkieClick(object sender, EventArgs e) {
            // Clears every table row first, then marks only the rows in the current view, so rows
            // outside a view filter end up unselected.
            for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; ++i)
                myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
            for (int i = 0; i < myResultGrid.dataView.Count; ++i)
                myResultGrid.dataView[i]["w_IsSelect"] = 1;

            myResultGrid.Invalidate();
        } // MnZaznaczWszystkieClick.


        /// <summary>
        /// Odznacza wszystkie wiersze w siatce.
        /// </summary>
        private void MnOdznaczWszystkieClick(object sender, EventArgs e) {
            // Clears the flag on all table rows, including any hidden by a view filter.
            for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; ++i)
                myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;

            myResultGrid.Invalidate();
        } // MnOdznaczWszystkieClick.


        /// <summary>
        /// Podaje strukturę tabeli używaną do zestawienia. Struktura tabeli jest wymagana w procesie formatowania kontrolki
        /// w sposób przedstawiający wyniki.
        /// </summary>
        /// <returns>Jedna tabela w obiekcie DataView</returns>
        private DataView GetTableStructure() {
            // The column order here fixes the indexes that GetData writes into curRow: 0 for
            // Rodzaj through 12 for Stan, then w_IsSelect at 13.
            DataView dw = new DataView();
            DataColumn dc = null;
            dw.Table = new DataTable("tabela");

            dc = new DataColumn("w_Rodzaj", Type.GetType("System.String"));
            dc.Caption = "Rodzaj";
            dw.Table.Columns.Add(dc);
            dc = new DataColumn("w_Nazwa", Type.GetType("System.String"));
            dc.Caption = "Nazwa";
            dw.Table.Columns.Add(dc);
            dc = new DataColumn("w_Symbol", Type.GetType("System.String"));
            dc.Caption = "Symbol";
            dw.Table.Columns.Add(dc);
            dc = new DataColumn("w_Opis", Type.GetType("System.String"));
            dc.Caption = "Opis";
            dw.Table.Columns.Add(dc);
            dc = new DataColumn("w_Grupa", Type.GetType("System.String"));
            dc.Caption = "Grupa";
            dw.Table.Columns.Add(dc);
            // Numeric columns are Decimal, so sorting and formatting treat them as numbers, not as
            // text.
            dc = new DataColumn("w_Ilosc", Type.GetType("System.Decimal"));
            dc.Caption = "Ilość";
            dw.Table.Columns.Add(dc);
            dc = new DataColumn("w_Jm", Type.GetType("System.String"));
            dc.Caption = "J.M.";
            dw.Table.Columns.Add(dc);
            dc = new DataColumn("w_Brutto", Type.GetType("System.Decimal"));
            dc.Caption = "Brutto";
            dw.Table.Columns.Add(dc);
            dc = new DataColumn("w_Netto", Type.GetType("System.Decimal"));
            dc.Caption = "Netto";
            dw.Table.Columns.Add(dc);
            dc = new DataColumn("w_Koszt", Type.GetType("System.Decimal"));
            dc.Caption = "Koszt";
            dw.Table.Columns.Add(dc);
            dc = new DataColumn("w_Zysk", Type.GetType("System.Decimal"));
            dc.Caption = "Zysk";
            dw.Table.Columns.Add(dc);
            dc = new DataColumn("w_Marza", Type.GetType("System.Decimal"));
            dc.Caption = "Marża";
            dw.Table.Columns.Add(dc);
            dc = new DataColumn("w_Stan", Type.GetType("System.Decimal"));
            dc.Caption = "Stan";
            dw.Table.Columns.Add(dc);
            // w_IsSelect has no caption. It holds 1 or 0 and is bound to the checkbox column that
            // FormatGrid adds first.
            dw.Table.Columns.Add(new DataColumn("w_IsSelect", Type.GetType("System.Int32")));

            // The returned view has no rows; GetData builds a fresh one for each run.
            return dw;
        } // GetTableStructure.


        /// <summary>
        /// Przygotowanie tekstu do wstawienia w literał SQL.
        /// </summary>
        private static string EscapeSql(string A_strValue) {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null becomes an empty string.
            return (A_strValue ?? string.Empty).Replace("'", "''");
        } // EscapeSql.


        /// <summary>
        /// Pobranie danych do zestawienia.
        /// </summary>
        private void GetData() {
            DataView hdTable = null;
            DataView hdliPositionTable = null;
            DataView stanTable = null;
            DataView todTable = null;
            Cursor lastCursor = Cursor;
            object[] curRow = null;
            string strProduct = string.Empty;
            string strTypDok = string.Empty;
            string strQuery = string.Empty;

            // Re-entry guard; the flag is cleared only at the end of the method.
            if (m_bProcessing)
                return;

            m_bProcessing = true;

            int nIdWarehouse;
            int nGroup;
            int nCecha;
            int nStatus = -1;
            bool bAlldocuments = false;

            // Defaults match the labels' defaults. The four flags map in order to tw_Rodzaj 1, 2,
            // 4 and 8 in the element kind condition, e.g. only the first and last set give
            // IN(1,8,0); the trailing 0 keeps the list non-empty, and positions without a product
            // count as kind 2.
            bool[] arRodzajElem = new bool[] { true, true, true, true };
            List<DocType> arTypDok = new List<DocType>();
            DateContainer dt = new DateContainer();
            ProduktContainer pc = new ProduktContainer();

            nIdWarehouse = 0;
            nGroup = 0;
            nCecha = 0;

            if (lCecha.Tag != null)
                Int32.TryParse(lCecha.Tag.ToString(), out nCecha);

		    // Each filter is read from its label's Tag; a null Tag keeps the default set above.
		    if (lTowar.Tag != null)
                pc = (ProduktContainer)lTowar.Tag;

            if (lRodzajElementu.Tag != null)
                arRodzajElem = (bool[])lRodzajElementu.Tag;

            if (lOkres.Tag != null)
                dt = (DateContainer)lOkres.Tag;

            // bAlldocuments is true only while no type selection has ever been confirmed.
            if (lTypDok.Tag != null) {
                arTypDok = (List<DocType>)lTypDok.Tag;
            }
            else
                bAlldocuments = true;

            if (lStatusDok.Tag != null)
                Int32.TryParse(lStatusDok.Tag.ToString(), out nStatus);

            if (lGrupa.Tag != null)
                Int32.TryParse(lGrupa.Tag.ToString(), out nGroup);

            if (lMagazyn.Tag != null)
                Int32.TryParse(lMagazyn.Tag.ToString(), out nIdWarehouse);

            // The wait panel is shown without the progress bar while the queries run; the bar
            // appears once the row count is known.
            this.Cursor = Cursors.WaitCursor;
            myProgressBar.Visible = false;
            panelWait.Visible = true;
            this.Refresh();

            // The feature query runs before the main query because the product ids it returns are
            // appended to that query as an IN list.
            if (nCecha > 0) {
                strQuery = "SELECT cht_IdTowar FROM tw_CechaTw";
                // Wyszukuje wszystkie towary powiązane z wymaganą cechą.
                strQuery += " WHERE cht_IdCecha = " + nCecha.ToString();

                todTable = DataInterface.GetDataView(m_Connection, strQuery, new string[] { "cht_IdTowar" });
                // DoEvents between the queries keeps the window painting; m_bProcessing stops a
                // second run from starting meanwhile.
                Application.DoEvents();
            }

            // Zestawienie jest generowane w oparciu o pozycje dokumentów pogrupowane wg towaru.
            strQuery = "SELECT ISNULL(ob_TowId, 0) AS w_TowId, MIN(CASE tw_Rodzaj WHEN 1 THEN 'T' WHEN 2 THEN 'U' WHEN 4 THEN 'O' WHEN 8 THEN 'K' ELSE 'U' END) AS w_Rodzaj, MIN(ISNULL(tw_Nazwa, '(Usługa jednorazowa)')) AS w_Nazwa,";
            // Positions are grouped by product. The text fields use MIN because they are constant
            // within one product, and positions without a product fall into one group that shows
            // '(Usługa jednorazowa)'.
            strQuery += " MIN(ISNULL(tw_Symbol, '')) AS tw_Symbol, MIN(ISNULL(tw_Opis, '')) AS w_Opis, MIN(ISNULL(grt_Nazwa, '')) AS w_Grupa, MIN(ISNULL(tw_IdGrupa, 0)) AS w_IdGrupa, MIN(ISNULL(tw_JednMiary, '')) AS w_JednMiary,";
            strQuery += " SUM(ob_IloscMag) AS w_IloscMag, SUM(ob_WartBrutto) AS w_WartBrutto, SUM(ob_WartNetto) AS w_WartNetto,";
            // Zysk is net value minus warehouse value. Marza per product is that profit as a
            // percentage of net and is 0 when net is not positive, e.g. net 200 and cost 150 give
            // 25.
            strQuery += " SUM(ob_WartMag) AS w_Koszt, SUM(ob_WartNetto - ob_WartMag) AS w_Zysk, (CASE WHEN SUM(ob_WartNetto) > 0 THEN SUM(ob_WartNetto - ob_WartMag) / SUM(ob_WartNetto) * 100 ELSE 0 END) AS w_Marza";
            // The INNER JOIN keeps only positions that belong to a document, while the LEFT JOINs
            // keep positions that have no product or no group.
            strQuery += " FROM dok_Pozycja LEFT JOIN tw__Towar ON dok_Pozycja.ob_TowId = tw__Towar.tw_Id INNER JOIN dok__Dokument ON dok_Pozycja.ob_DokHanId = dok__Dokument.dok_Id";
            strQuery += " LEFT JOIN sl_GrupaTw ON tw__Towar.tw_IdGrupa = sl_GrupaTw.grt_Id";
            strQuery += " WHERE (ISNULL(ob_TowId, 0) IS NOT NULL)";
            // The warehouse filter is applied to the document through dok_MagId, not to the
            // product.
            if (nIdWarehouse > 0)
                strQuery += " AND (dok_MagId = " + nIdWarehouse.ToString() + ")";
            if (nGroup > 0)
                strQuery += " AND (ISNULL(tw_IdGrupa, 0) = " + nGroup.ToString() + ")";
            // Przy dowolnym statusie wyszukiwane są dokumenty o statusach 0, 1 i 3.
            if (nStatus > -1)
                strQuery += " AND (dok_Status = " + nStatus.ToString() + ")";
            else
                strQuery += " AND (dok_Status IN (0,1,3))";

            // With no confirmed type selection, a fixed set of document type and subtype pairs
            // stands for all sales documents.
            if (bAlldocuments) {
                // Dla wszystkich dokumentów sprzedaży
                strTypDok = "((dok_Typ = 2) AND (dok_Podtyp = 0))";
                strTypDok += " OR ((dok_Typ = 2) AND (dok_Podtyp = 1))";
                strTypDok += " OR ((dok_Typ = 2) AND (dok_Podtyp = 3))";
                strTypDok += " OR ((dok_Typ = 2) AND (dok_Podtyp = 2))";
                strTypDok += " OR ((dok_Typ = 4) AND (dok_Podtyp = 0))";
                strTypDok += " OR ((dok_Typ = 6) AND (dok_Podtyp = 0))";
                strTypDok += " OR ((dok_Typ = 6) AND (dok_Podtyp = 1))";
                strTypDok += " OR ((dok_Typ = 21) AND (dok_Podtyp = 0))";
                strTypDok += " OR ((dok_Typ = 21) AND (dok_Podtyp = 2))";
                strTypDok += " OR ((dok_Typ = 21) AND (dok_Podtyp = 1))";
                strTypDok += " OR ((dok_Typ = 21) AND (dok_Podtyp = 3))";
                strTypDok += " OR ((dok_Typ = 14) AND (dok_Podtyp = 0))";
                strTypDok += " OR ((dok_Typ = 14) AND (dok_Podtyp = 1))";
            }
            else {
                // Each chosen DocType adds one type and subtype pair joined with OR. An empty list
                // leaves strTypDok empty, and then no type condition is added.
                for (int i = 0; i < arTypDok.Count; ++i) {
                    if (strTypDok.Length > 0)
                        strTypDok += " OR ";
                    strTypDok += "((dok_Typ = " + arTypDok[i].Type.ToString() + ") AND (dok_Podtyp = " + arTypDok[i].SubType.ToString() + "))";
                }
            }
            // The OR chain is wrapped in parentheses so it does not bind with the AND conditions
            // before it.
            if (strTypDok.Length > 0)
                strQuery += " AND (" + strTypDok + ")";

            // dt.Type 0 means any date. Otherwise both bounds are inclusive and written as
            // dd-MM-yyyy literals.
            if (dt.Type > 0) {
                strQuery += " AND (dok_DataWyst >= '" + dt.DateFrom.ToString("dd-MM-yyyy") + "')";
                strQuery += " AND (dok_DataWyst <= '" + dt.DateTo.ToString("dd-MM-yyyy") + "')";
            }

            // Filtr rodzaju elementu - lista wybranych rodzajów towaru.
            strQuery += " AND (ISNULL(tw_Rodzaj, 2) IN(" + (arRodzajElem[0] ? "1," : "") + (arRodzajElem[1] ? "2," : "") +
                (arRodzajElem[2] ? "4," : "") + (arRodzajElem[3] ? "8," : "") + "0))";

            // pc.Type picks one product filter: 1 by name, 2 by symbol, 3 by an explicit id list;
            // any other value adds no condition.
            switch (pc.Type) {
                case 1:
                    // NameStart chooses a prefix match such as "abc%" over a contains match such
                    // as "%abc%"; the text is passed through EscapeSql first.
                    strQuery += " AND (ISNULL(tw_Nazwa, '(Usługa jednorazowa)') LIKE '" + (pc.NameStart ? EscapeSql(pc.Name) : "%" + EscapeSql(pc.Name)) + "%')";
                    break;
                case 2:
                    // The same rule applies to the symbol, with SymbolStart choosing the prefix
                    // form.
                    strQuery += " AND (ISNULL(tw_Symbol, '') LIKE '" + (pc.SymbolStart ? EscapeSql(pc.Symbol) : "%" + EscapeSql(pc.Symbol)) + "%')";
                    break;
                case 3:
                    // Product ids are joined with commas into an IN list. An empty list adds no
                    // condition, so every product passes.
                    for (int i = 0; i < pc.ProductIds.Count; ++i) {
                        if (strProduct.Length > 0)
                            strProduct += ",";
                        strProduct += pc.ProductIds[i];
                    }
                    if (strProduct.Length > 0)
                        strQuery += " AND (ISNULL(ob_TowId, 0) IN (" + strProduct + "))";
                    break;
            }

            // todTable exists only when nCecha > 0, which is the same condition it was filled
            // under at the top. If no product has the feature, strProduct stays empty and the
            // filter lets no position through.
            if (nCecha > 0) {
                // Dodatkowe filtrowanie po cesze towaru.
                strProduct = string.Empty;
                // Builds a comma list of every product id that carries the feature, e.g. ids 5 and
                // 9 give "5,9".
                for (int i = 0; i < todTable.Count; ++i) {
                    if (strProduct.Length > 0)
                        strProduct += ",";

                    strProduct += todTable[i]["cht_IdTowar"].ToString();
                }

                if (strProduct.Length > 0)
                    strQuery += " AND (ISNULL(ob_TowId, 0) IN (" + strProduct + "))";
                else
                    strQuery += " AND 1 = 0";
            }

            // Grouping by ob_TowId matches the per-product aggregates in the SELECT list.
            strQuery += " GROUP BY ob_TowId";

            // The list of column names is passed to DataInterface.GetDataView together with the
            // query; the loop below reads the rows by these names.
            hdliPositionTable = DataInterface.GetDataView(m_Connection, strQuery, new string[] {
                "w_TowId", "w_Rodzaj", "w_Nazwa", 
                "w_Symbol", "w_Opis", "w_Grupa", "w_IdGrupa", 
                "w_JednMiary", "w_IloscMag", "w_WartBrutto", "w_WartNetto",
                "w_Koszt", "w_Zysk", "w_Marza"});
            Application.DoEvents();

            // Odczyt stanu.
            strQuery = "SELECT SUM(st_Stan) AS st_Stan, st_TowId FROM tw_Stan";
            // Stock is summed per product over all warehouses, or over the chosen one only, and
            // loaded once. The loop then filters this view per product instead of running a query
            // per row.
            if (nIdWarehouse > 0)
                strQuery += " WHERE st_MagId = " + nIdWarehouse.ToString();
            strQuery += " GROUP BY st_TowId";

            stanTable = DataInterface.GetDataView(m_Connection, strQuery, new string[] { "st_Stan", "st_TowId" });
            Application.DoEvents();

            // A fresh table from GetTableStructure guarantees the column order that the curRow
            // indexes below rely on.
            hdTable = GetTableStructure();
            hdTable.Table.Clear();

            // BeginLoadData suspends notifications and constraints while rows are added;
            // EndLoadData after the loop turns them back on.
            hdTable.Table.BeginLoadData();
            myProgressBar.Minimum = 0;
            // Progress runs from 0 to the number of grouped products, one step per row.
            myProgressBar.Maximum = hdliPositionTable.Count;
            myProgressBar.Value = myProgressBar.Minimum;

            myProgressBar.Visible = true;

            // Running totals for the footer labels. The margin is not summed but derived from the
            // totals after the loop.
            Decimal decIlosc = 0, decBrutto = 0, decNetto = 0,
                decKoszt = 0, decZysk = 0, decMarza = 0, decRetVal = 0;

            for (int i = 0; i < hdliPositionTable.Count; ++i) {
                // DoEvents on each row keeps the progress bar painting during long loads.
                Application.DoEvents();
                myProgressBar.Value = i + 1;
                curRow = new object[hdTable.Table.Columns.Count];

                curRow[0] = hdliPositionTable[i]["w_Rodzaj"];
                curRow[1] = hdliPositionTable[i]["w_Nazwa"];
                curRow[2] = hdliPositionTable[i]["w_Symbol"];
                curRow[3] = hdliPositionTable[i]["w_Opis"];
                curRow[4] = hdliPositionTable[i]["w_Grupa"];

                decRetVal = 0;
                // A value that does not parse counts as 0, both in the row and in the total.
                Decimal.TryParse(hdliPositionTable[i]["w_IloscMag"].ToString(), out decRetVal);
                decIlosc += decRetVal;
                curRow[5] = decRetVal;

                curRow[6] = hdliPositionTable[i]["w_JednMiary"];

                decRetVal = 0;
                Decimal.TryParse(hdliPositionTable[i]["w_WartBrutto"].ToString(), out decRetVal);
                decBrutto += decRetVal;
                curRow[7] = decRetVal;

                decRetVal = 0;
                Decimal.TryParse(hdliPositionTable[i]["w_WartNetto"].ToString(), out decRetVal);
                decNetto += decRetVal;
                curRow[8] = decRetVal;

                decRetVal = 0;
                Decimal.TryParse(hdliPositionTable[i]["w_Koszt"].ToString(), out decRetVal);
                decKoszt += decRetVal;
                curRow[9] = decRetVal;

                decRetVal = 0;
                Decimal.TryParse(hdliPositionTable[i]["w_Zysk"].ToString(), out decRetVal);
                decZysk += decRetVal;
                curRow[10] = decRetVal;

                // Marża nie jest sumowana i nie potrzeba jej sumować.
                curRow[11] = hdliPositionTable[i]["w_Marza"];

                // The RowFilter selects this product's stock sum, and a product with no stock row
                // gets 0. For the group without a product, w_TowId is 0, so the filter becomes
                // st_TowId = 0.
                stanTable.RowFilter = "st_TowId = " + hdliPositionTable[i]["w_TowId"].ToString();
                decRetVal = 0;
                if (stanTable.Count > 0)
                    Decimal.TryParse(stanTable[0]["st_Stan"].ToString(), out decRetVal);
                curRow[12] = decRetVal;

                // New rows start selected, matching the checkbox column's TrueValue of 1.
                curRow[13] = 1;

                hdTable.Table.Rows.Add(curRow);
            }

            hdTable.Table.EndLoadData();

            // The total margin is total profit over total net, e.g. net 1000 and profit 150 give
            // 15.00; with net 0 or less it stays 0.
            if (decNetto > 0)
                decMarza = decZysk / decNetto * 100;

            // Footer texts use fixed decimals, three for quantity and two for money. PrintDocument
            // copies these texts into its totals row.
            lIlosc.Text = decIlosc.ToString("0.000");
            lBrutto.Text = decBrutto.ToString("0.00");
            lNetto.Text = decNetto.ToString("0.00");
            lKoszt.Text = decKoszt.ToString("0.00");
            lZysk.Text = decZysk.ToString("0.00");
            lMarza.Text = decMarza.ToString("0.00");

            Application.DoEvents();

            // Binding the new table and formatting again are needed because FormatGrid maps its
            // styles to the bound table's columns.
            myResultGrid.DataSource = hdTable;
            FormatGrid(myResultGrid);

            // Each run resets the sort to ascending by grid column 1, the first column after the
            // checkbox.
            myResultGrid.SortAscent = true;
            myResultGrid.SortedColumn = 1;
            myResultGrid.MakeSort();

            ActiveControl = myResultGrid;
            myResultGrid.Focus();

            Application.DoEvents();

            // The cursor and wait panel are restored and m_bProcessing is cleared only at the end,
            // after the grid has been filled.
            this.Cursor = lastCursor;
            panelWait.Visible = false;
            myProgressBar.Visible = false;

            m_bProcessing = false;
            this.Refresh();
            myResultGrid.Focus();
        } // GetData.


        /// <summary>
        /// Metoda służy do wykonania formatowania siatki. Metoda odczytuje wszystkie niezbędne parametry
        /// dla poszczególnych kolumn takie jak: szerokość, sposób wyrównania i format liczb, a także ustala wysokość „wiersza”.
        /// </summary>
        /// <param name="gv">Formatowana siatka.</param>
        private void FormatGrid(GridView gv) {
            // A new table style is built on each call and replaces any existing one further down.
            DataGridTableStyle myGridStyle = new DataGridTableStyle();
            DataGridColumnStyle myColStyle;

            RegistryKey myKey = null;
            object oRetVal = null;
            int size = 0;

            // The grid gets the same registry path that this method reads column widths and row
            // height from.
            gv.RegisterPrefsPath = DataInterface.AppRegistryPath + @"\Zestawienie";

            myKey = Registry.CurrentUser.OpenSubKey(gv.RegisterPrefsPath);
            if (myKey == null)
                myKey = Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);

            // The checkbox column always comes first and is always added, whatever m_listColumns
            // holds. Column positions elsewhere count it as index 0.
            myColStyle = new DataGridBoolColumn();
            myColStyle.Width = m_MinColumnWidth;
            myColStyle.MappingName = "w_IsSelect";
            myColStyle.HeaderText = string.Empty;
            myColStyle.ReadOnly = false;
            ((DataGridBoolColumn)myColStyle).AllowNull = false;
            ((DataGridBoolColumn)myColStyle).TrueValue = 1;
            ((DataGridBoolColumn)myColStyle).FalseValue = 0;
            myGridStyle.GridColumnStyles.Add(myColStyle);

            // Visible columns are added in m_listColumns order, so grid index n+1 belongs to the
            // n-th visible entry.
            for (int i = 0; i < m_listColumns.Length; ++i) {
                if (!m_listColumns[i].Visible)
                    continue;

                switch (m_listColumns[i].SourceName) {
                    case "w_Rodzaj":
                        // ListNumber is the column's index in the bound table, found by name, so
                        // it stays correct whatever the display order.
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Rodzaj");
                        myColStyle.MappingName = "w_Rodzaj";
                        myColStyle.HeaderText = "Rodzaj";

                        // Each width is read from the registry under the header text, with a
                        // default per column; a stored value that fails to parse becomes 0.
                        size = 30;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;
                
                    case "w_Nazwa":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Nazwa");
                        myColStyle.MappingName = "w_Nazwa";
                        myColStyle.HeaderText = "Nazwa";

                        size = 150;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;
                
                    case "w_Symbol":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Symbol");
                        myColStyle.MappingName = "w_Symbol";
                        myColStyle.HeaderText = "Symbol";

                        size = 100;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;
                
                    case "w_Opis":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Opis");
                        myColStyle.MappingName = "w_Opis";
                        myColStyle.HeaderText = "Opis";

                        size = 150;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;

                    case "w_Grupa":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Grupa");
                        myColStyle.MappingName = "w_Grupa";
                        myColStyle.HeaderText = "Grupa";

                        size = 100;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;

                    // Numeric columns are right-aligned with thousands separators; quantity keeps
                    // three decimals and the money columns keep two.
                    case "w_Ilosc":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Ilosc");
                        myColStyle.MappingName = "w_Ilosc";
                        myColStyle.HeaderText = "Ilość";
                        ((Dalrilin.TextColumn)myColStyle).StringAlignment = StringAlignment.Far;
                        ((Dalrilin.TextColumn)myColStyle).StringFormat = "{0:#,##0.000}";

                        size = 60;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;
                        // Resizing a numeric column that has a total label re-aligns all the
                        // labels through SetControlPositionAndWidth.
                        myColStyle.WidthChanged += new EventHandler(SetControlPositionAndWidth);

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;
                        
                    case "w_Jm":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Jm");
                        myColStyle.MappingName = "w_Jm";
                        myColStyle.HeaderText = "J.M.";

                        size = 30;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;
                
                    case "w_Brutto":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Brutto");
                        myColStyle.MappingName = "w_Brutto";
                        myColStyle.HeaderText = "Brutto";
                        ((Dalrilin.TextColumn)myColStyle).StringAlignment = StringAlignment.Far;
                        ((Dalrilin.TextColumn)myColStyle).StringFormat = "{0:#,##0.00}";

                        size = 70;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;
                        myColStyle.WidthChanged += new EventHandler(SetControlPositionAndWidth);

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;
                
                    case "w_Netto":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Netto");
                        myColStyle.MappingName = "w_Netto";
                        myColStyle.HeaderText = "Netto";
                        ((Dalrilin.TextColumn)myColStyle).StringAlignment = StringAlignment.Far;
                        ((Dalrilin.TextColumn)myColStyle).StringFormat = "{0:#,##0.00}";

                        size = 70;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;
                        myColStyle.WidthChanged += new EventHandler(SetControlPositionAndWidth);

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;
                
                    case "w_Koszt":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Koszt");
                        myColStyle.MappingName = "w_Koszt";
                        myColStyle.HeaderText = "Koszt";
                        ((Dalrilin.TextColumn)myColStyle).StringAlignment = StringAlignment.Far;
                        ((Dalrilin.TextColumn)myColStyle).StringFormat = "{0:#,##0.00}";

                        size = 70;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;
                        myColStyle.WidthChanged += new EventHandler(SetControlPositionAndWidth);

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;
                
                    case "w_Zysk":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Zysk");
                        myColStyle.MappingName = "w_Zysk";
                        myColStyle.HeaderText = "Zysk";
                        ((Dalrilin.TextColumn)myColStyle).StringAlignment = StringAlignment.Far;
                        ((Dalrilin.TextColumn)myColStyle).StringFormat = "{0:#,##0.00}";

                        size = 70;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;
                        myColStyle.WidthChanged += new EventHandler(SetControlPositionAndWidth);

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;
                
                    case "w_Marza":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Marza");
                        myColStyle.MappingName = "w_Marza";
                        myColStyle.HeaderText = "Marża";
                        ((Dalrilin.TextColumn)myColStyle).StringAlignment = StringAlignment.Far;
                        ((Dalrilin.TextColumn)myColStyle).StringFormat = "{0:#,##0.00}";

                        size = 70;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;
                        myColStyle.WidthChanged += new EventHandler(SetControlPositionAndWidth);

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;
                
                    // Stan has no total label, so no WidthChanged handler is attached to it.
                    case "w_Stan":
                        myColStyle = new Dalrilin.TextColumn(gv, gv.Font);
                        ((Dalrilin.TextColumn)myColStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Stan");
                        myColStyle.MappingName = "w_Stan";
                        myColStyle.HeaderText = "Stan";
                        ((Dalrilin.TextColumn)myColStyle).StringAlignment = StringAlignment.Far;
                        ((Dalrilin.TextColumn)myColStyle).StringFormat = "{0:#,##0.00}";

                        size = 70;
                        if (myKey != null) {
                            oRetVal = myKey.GetValue(myColStyle.HeaderText, size);
                            Int32.TryParse(oRetVal.ToString(), out size);
                        }
                        myColStyle.Width = size;

                        myColStyle.ReadOnly = false;
                        myGridStyle.GridColumnStyles.Add(myColStyle);
                        break;
                
                    // Entries with any other SourceName add no grid column.
                    default :
                        break;
                } // switch.
            }

            // Ustalanie wysokości „wiersza”, poprzez 1,25 * wielkość fontu.
            size = (int)(Font.GetHeight() * 1.25f) * gv.RowLines;

            // The computed height is only the default for the stored RowHeight, e.g. a font height
            // of 13 gives (int)16.25 = 16 per text line, times gv.RowLines.
            oRetVal = myKey.GetValue("RowHeight", size);
            Int32.TryParse(oRetVal.ToString(), out size);
            // The key was opened read-only and is only read here, so it is closed before the style
            // is applied.
            myKey.Close();

            gv.RowHeight = size;

            // Clearing first leaves exactly one table style, which GetColumnPosition,
            // GetColumnWidth and SortList read as TableStyles[0].
            gv.TableStyles.Clear();

            myGridStyle.AllowSorting = false;
            myGridStyle.AlternatingBackColor = Color.FromArgb(240, 240, 240);
            myGridStyle.BackColor = Color.White;
            myGridStyle.ColumnHeadersVisible = true;
            myGridStyle.DataGrid = gv;
            myGridStyle.ForeColor = gv.ForeColor;
            myGridStyle.GridLineColor = Color.FromArgb(231, 231, 234);
            myGridStyle.HeaderBackColor = Color.Gray;
            myGridStyle.HeaderForeColor = Color.FromArgb(255, 255, 255);
            // MappingName must equal the bound table's name for the style to apply.
            myGridStyle.MappingName = gv.dataView.Table.TableName;
            myGridStyle.RowHeadersVisible = false;
            myGridStyle.RowHeaderWidth = 0;
            myGridStyle.SelectionBackColor = Color.FromArgb(12, 7, 169);
            myGridStyle.SelectionForeColor = Color.FromArgb(255, 255, 255);

            gv.TableStyles.Add(myGridStyle);
 
        } // FormatGrid.


        /// <summary>
        /// Ustalanie położenia i szerokości kolumny. Kolumna nie przechowuje swojego położenia, dlatego
        /// ustala się je pośrednio przez sumę szerokości poprzedzających kolumn.
        /// </summary>
        /// <param name="name">Nazwa kolumny</param>
        private Rectangle GetColumnBounds(string name) {
            // Walks the styles in order, adding widths until it reaches the named column, e.g.
            // widths 20, 30 and 150 with the third one named give Rectangle(50, 0, 150, 0). An
            // unknown name returns the total width as X and a width of 0.
            int nIndex = 0;
            int nWidth = 0;
            foreach (DataGridColumnStyle curColumn in myResultGrid.TableStyles[0].GridColumnStyles) {
                if (curColumn.MappingName == name) {
                    nWidth = curColumn.Width;
                    break;
                }
                nIndex += curColumn.Width;
            }

            return new Rectangle(nIndex, 0, nWidth, 0);
        } // GetColumnBounds.


        /// <summary>
        /// Metoda wychwytuje żądanie użytkownika dotyczące porządkowania kolumn. Ustala odpowiednie atrybuty poszczególnych elementów
        /// menu.
        /// </summary>
        /// <param name="sender">Element źródłowy - wybrana pozycja menu</param>
        /// <param name="arg">Argumenty zdarzenia</param>
        private void SortList(Object sender, EventArgs arg) {
            // The direction items only flip SortAscent and their check marks; the sort column
            // stays as it was.
            if (sender.Equals(mnRosnaco)) {
                mnRosnaco.Checked = true;
                mnMalejaco.Checked = false;
                myResultGrid.SortAscent = true;
            }
            else if (sender.Equals(mnMalejaco)) {
                mnRosnaco.Checked = false;
                mnMalejaco.Checked = true;
                myResultGrid.SortAscent = false;
            }
            else {
                int nDataGridIndex = 0, nSortColumn = 0;
                // The trimmed remainder must equal a grid column's HeaderText, which FormatGrid
                // sets from fixed strings, for the match below to succeed.
                string strHeader = ((ToolStripMenuItem)sender).Text;
                // Obcinam początkowe trzy znaki z numerem pozycji menu, np. "&1 " lub "10 ".
                strHeader = strHeader.Substring(3, strHeader.Length - 3).Trim();

                // Counts only columns that have a header, skipping the checkbox column, so the
                // count equals the grid column index, e.g. "Nazwa" as the second visible column
                // gives 2.
                foreach (DataGridColumnStyle curColumn in myResultGrid.TableStyles[0].GridColumnStyles) {
                    if (curColumn.HeaderText.Length == 0)
                        continue;

                    ++nDataGridIndex;
                    if (curColumn.HeaderText == strHeader) {
                        ((ToolStripMenuItem)sender).Checked = true;
                        nSortColumn = nDataGridIndex;
                    }
                }
                // If no header matched, nSortColumn stays 0.
                myResultGrid.SortedColumn = nSortColumn;
            }

            // MakeSort applies both SortedColumn and SortAscent as they are now set.
            myResultGrid.MakeSort();
        } // SortList.


        /// <summary>
        /// Metoda wychwytuje zdarzenie zmiany porządku sortowania i zmienia stan poszczególnych
        /// pozycji menu odpowiadających sposobom sortowania.
        /// </summary>
        /// <param name="sender">Element źródłowy - obiekt wychwytujący zdarzenie</param>
        /// <param name="arg">Argumenty zdarzenia</param>
        private void SortChanged(Object sender, EventArgs arg) {
            // Menu item i stands for grid column i + 1, because grid column 0 is the checkbox,
            // e.g. SortedColumn 3 checks the third item.
            for (int i = 0; i < mnUporzadkuj.DropDownItems.Count; ++i) {
                if (i == myResultGrid.SortedColumn - 1)
                    ((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = true;
                else
                    ((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = false;
            }

            if (myResultGrid.SortAscent) {
                mnRosnaco.Checked = true;
                mnMalejaco.Checked = false;
            }
            else {
                mnRosnaco.Checked = false;
                mnMalejaco.Checked = true;
            }
        } // SortChanged.
        
        
        /// <summary>
        /// Metoda służy do przechowywania bieżących ustawień kontrolki oraz głównego okna form w podsystemie rejestru. 
        /// </summary>
        private void WriteToRegistry() {
            RegistryKey myKey = null;
            string strRegistryPath = DataInterface.AppRegistryPath + @"\Zestawienie";

            // Placement is skipped while minimized. Size and position are saved only in the Normal
            // state, so a maximized window keeps its last normal bounds in the registry.
            if (WindowState != FormWindowState.Minimized) {
                // Opened writable; the key is created when missing.
                myKey = Registry.CurrentUser.OpenSubKey(strRegistryPath, true);
                if (myKey == null)
                    myKey = Registry.CurrentUser.CreateSubKey(strRegistryPath);

                if (myKey != null) {
                    myKey.SetValue("State", (int)WindowState);
                    if (WindowState == FormWindowState.Normal) {
                        myKey.SetValue("X", Left);
                        myKey.SetValue("Y", Top);
                        myKey.SetValue("Width", Width);
                        myKey.SetValue("Height", Height);
                    }
                    myKey.Close();
                }
            }

            // Osobne else nie wchodzi w grę, okno może być zminimalizowane, ale wysokość "wiersza"
            // zapisywana jest zawsze - niezależnie od stanu okna.

            myKey = Registry.CurrentUser.OpenSubKey(strRegistryPath, true);
            if (myKey == null)
                myKey = Registry.CurrentUser.CreateSubKey(strRegistryPath);

            if (myKey != null) {
                myKey.SetValue("RowHeight", myResultGrid.RowHeight);
                myKey.Close();
            }

        } // WriteToRegistry.
        

        /// <summary>
        /// Metoda służy do ustalania właściwego wymiaru i lokalizacji etykiet sum na podstawie bieżących szerokości kolumn.
        /// </summary>
        private void SetControlPositionAndWidth(Object sender, EventArgs e) {
            // Kontrolki ustawiane są dopiero po zakończeniu inicjalizacji okna.
            if (!m_bSetControls)
                return;

            int nColumn = 0;

            // nColumn counts the visible entries from 1, which equals the grid style index because
            // the checkbox column sits at index 0.
            for (int i = 0; i < m_listColumns.Length; ++i) {
                if (!m_listColumns[i].Visible)
                    continue;

                ++nColumn;
                // Only columns that have a total label are placed, but every other visible column
                // still advances nColumn.
                switch (m_listColumns[i].SourceName) {
                    case "w_Ilosc":
                        // With all columns visible at default widths, Ilosc is column 6, so its
                        // Left is grid Left - scroll + 20+30+150+100+150+100 = grid Left - scroll
                        // + 550, with width 60.
                        lIlosc.Left = GetColumnPosition(nColumn);
                        lIlosc.Width = GetColumnWidth(nColumn);
                        break;
                
                    case "w_Brutto":
                        lBrutto.Left = GetColumnPosition(nColumn);
                        lBrutto.Width = GetColumnWidth(nColumn);
                        break;
                
                    case "w_Netto":
                        lNetto.Left = GetColumnPosition(nColumn);
                        lNetto.Width = GetColumnWidth(nColumn);
                        break;
                
                    case "w_Koszt":
                        lKoszt.Left = GetColumnPosition(nColumn);
                        lKoszt.Width = GetColumnWidth(nColumn);
                        break;
                
                    case "w_Zysk":
                        lZysk.Left = GetColumnPosition(nColumn);
                        lZysk.Width = GetColumnWidth(nColumn);
                        break;
                
                    case "w_Marza":
                        lMarza.Left = GetColumnPosition(nColumn);
                        lMarza.Width = GetColumnWidth(nColumn);
                        break;
                
                    default :
                        break;
                }
            }
        } // SetControlPositionAndWidth.


        /// <summary>
        /// Obliczanie zmienionej pozycji etykiet. Istotne przy obsłudze horyzontalnego scrollbara.
        /// </summary>
        /// <param name="A_nIndexColumn">Indeks kolumny.</param>
        /// <returns>Lokalizacja kolumny</returns>
        private int GetColumnPosition(int A_nIndexColumn) {
            int nRetVal = 0;
            int i = 0;
            int nHorScroll = 0;

            // The horizontal scroll offset is taken from the grid's HScrollBar child control;
            // without one it stays 0.
            foreach (Control curControl in myResultGrid.Controls) {
                if (curControl.GetType().Equals(typeof(HScrollBar)))
                    nHorScroll = ((HScrollBar)curControl).Value;
            }
            
            // Without a table style every column position is 0.
            if (myResultGrid.TableStyles.Count < 1)
                return nRetVal;

            // Sums the widths of all styles before the requested index, stopping at the number of
            // styles.
            for (i = 0; i < A_nIndexColumn; ++i) {
                if (i < myResultGrid.TableStyles[0].GridColumnStyles.Count)
                    nRetVal += myResultGrid.TableStyles[0].GridColumnStyles[i].Width;
            }

            // Adds the grid's Left and subtracts the scroll offset, which gives the label's Left.
            nRetVal = myResultGrid.Left - nHorScroll + nRetVal;

            return nRetVal;
        } // GetColumnPosition.


        /// <summary>
        /// Obliczanie szerokości kolumny.
        /// </summary>
        /// <param name="A_nIndexColumn">Indeks kolumny.</param>
        /// <returns>Szerokość kolumny</returns>
        private int GetColumnWidth(int A_nIndexColumn) {
            int nRetVal = 0;

            if (myResultGrid.TableStyles.Count < 1)
                return nRetVal;

            // An index past the last style yields a width of 0.
            if (A_nIndexColumn >= myResultGrid.TableStyles[0].GridColumnStyles.Count)
                return nRetVal;

            nRetVal = myResultGrid.TableStyles[0].GridColumnStyles[A_nIndexColumn].Width;

            return nRetVal;
        } // GetColumnWidth.


        /// <summary>
        /// Wydrukowanie lub podgląd wydruku.
        /// Podgląd wydruku nie wymaga podania drukarki, zazwyczaj, wydruk wymaga.
        /// </summary>
        /// <param name="A_bPreview">Wybór między podglądem wydruku a wydrukiem.</param>
        private void PrintDocument(bool A_bPreview) {
            // Empty results print nothing; both callers also check this.
            if (myResultGrid.dataView.Count < 1)
                return;

            KJReport_2_0.ReportDocument doc = new KJReport_2_0.ReportDocument();
            if (doc == null)
                return;

            // Oczywiście na drukarkach sieciowych to się może wysypać, jeżeli nie ma uprawnień.
            if (doc.PrinterSettings.PrinterName.Length == 0) {
                // An empty printer name in the document's default settings ends the method with a
                // message, for preview as well as for printing.
                MessageBox.Show(this, "Brak zainstalowanej drukarki.", 
                    "Błąd wydruku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataView dv = new DataView();
            object[] curRow = null;
            string strText = string.Empty;
            int nColumn = 0;

            // The print table holds only text columns: LP first, then the visible columns in
            // m_listColumns order, with numbers formatted into strings beforehand.
            dv.Table = new DataTable("tabela");

            dv.Table.Columns.Add(new DataColumn("w_Lp", Type.GetType("System.String")));
            for (int i = 0; i < m_listColumns.Length; ++i) {
                if (!m_listColumns[i].Visible)
                    continue;

                switch (m_listColumns[i].SourceName) {
                    case "w_Rodzaj":
                        dv.Table.Columns.Add(new DataColumn("w_Rodzaj", Type.GetType("System.String")));
                        break;
                    case "w_Nazwa":
                        dv.Table.Columns.Add(new DataColumn("w_Nazwa", Type.GetType("System.String")));
                        break;
                    case "w_Symbol":
                        dv.Table.Columns.Add(new DataColumn("w_Symbol", Type.GetType("System.String")));
                        break;
                    case "w_Opis":
                        dv.Table.Columns.Add(new DataColumn("w_Opis", Type.GetType("System.String")));
                        break;
                    case "w_Grupa":
                        dv.Table.Columns.Add(new DataColumn("w_Grupa", Type.GetType("System.String")));
                        break;
                    case "w_Ilosc":
                        dv.Table.Columns.Add(new DataColumn("w_Ilosc", Type.GetType("System.String")));
                        break;
                    case "w_Jm":
                        dv.Table.Columns.Add(new DataColumn("w_Jm", Type.GetType("System.String")));
                        break;
                    case "w_Brutto":
                        dv.Table.Columns.Add(new DataColumn("w_Brutto", Type.GetType("System.String")));
                        break;
                    case "w_Netto":
                        dv.Table.Columns.Add(new DataColumn("w_Netto", Type.GetType("System.String")));
                        break;
                    case "w_Koszt":
                        dv.Table.Columns.Add(new DataColumn("w_Koszt", Type.GetType("System.String")));
                        break;
                    case "w_Zysk":
                        dv.Table.Columns.Add(new DataColumn("w_Zysk", Type.GetType("System.String")));
                        break;
                    case "w_Marza":
                        dv.Table.Columns.Add(new DataColumn("w_Marza", Type.GetType("System.String")));
                        break;
                    case "w_Stan":
                        dv.Table.Columns.Add(new DataColumn("w_Stan", Type.GetType("System.String")));
                        break;
                    default:
                        break;
                }
            }

            dv.Table.Clear();

            dv.Table.BeginLoadData();
            for (int i = 0; i < myResultGrid.dataView.Count; ++i) {
                Decimal decRetVal = 0;

                curRow = new object[dv.Table.Columns.Count];
                // LP is the 1-based position in the grid's current view, so the printed order
                // follows the on-screen sort; the int goes into a string column.
                curRow[0] = i + 1;

                // Each value is copied only if its column is in the print table; IndexOf returns
                // -1 for hidden columns.
                nColumn = dv.Table.Columns.IndexOf("w_Rodzaj");
                if (nColumn > -1)
                    curRow[nColumn] = myResultGrid.dataView[i]["w_Rodzaj"];
                nColumn = dv.Table.Columns.IndexOf("w_Nazwa");
                if (nColumn > -1)
                    curRow[nColumn] = myResultGrid.dataView[i]["w_Nazwa"];
                nColumn = dv.Table.Columns.IndexOf("w_Symbol");
                if (nColumn > -1)
                    curRow[nColumn] = myResultGrid.dataView[i]["w_Symbol"];
                nColumn = dv.Table.Columns.IndexOf("w_Opis");
                if (nColumn > -1)
                    curRow[nColumn] = myResultGrid.dataView[i]["w_Opis"];
                nColumn = dv.Table.Columns.IndexOf("w_Grupa");
                if (nColumn > -1)
                    curRow[nColumn] = myResultGrid.dataView[i]["w_Grupa"];
                nColumn = dv.Table.Columns.IndexOf("w_Ilosc");
                if (nColumn > -1) {
                    decRetVal = 0;
                    // Liczby formatowane są bezpośrednio w tekście.
                    Decimal.TryParse(myResultGrid.dataView[i]["w_Ilosc"].ToString(), out decRetVal);
                    // Formats with the current culture's group separator and three decimals, e.g.
                    // 1234.5 gives "1,234.500" under an English culture.
                    curRow[nColumn] = decRetVal.ToString("#,##0.000");
                }
                nColumn = dv.Table.Columns.IndexOf("w_Jm");
                if (nColumn > -1)
                    curRow[nColumn] = myResultGrid.dataView[i]["w_Jm"];
                nColumn = dv.Table.Columns.IndexOf("w_Brutto");
                if (nColumn > -1) {
                    decRetVal = 0;
                    Decimal.TryParse(myResultGrid.dataView[i]["w_Brutto"].ToString(), out decRetVal);
                    curRow[nColumn] = decRetVal.ToString("#,##0.00");
                }
                nColumn = dv.Table.Columns.IndexOf("w_Netto");
                if (nColumn > -1) {
                    decRetVal = 0;
                    Decimal.TryParse(myResultGrid.dataView[i]["w_Netto"].ToString(), out decRetVal);
                    curRow[nColumn] = decRetVal.ToString("#,##0.00");
                }
                nColumn = dv.Table.Columns.IndexOf("w_Koszt");
                if (nColumn > -1) {
                    decRetVal = 0;
                    Decimal.TryParse(myResultGrid.dataView[i]["w_Koszt"].ToString(), out decRetVal);
                    curRow[nColumn] = decRetVal.ToString("#,##0.00");
                }
                nColumn = dv.Table.Columns.IndexOf("w_Zysk");
                if (nColumn > -1) {
                    decRetVal = 0;
                    Decimal.TryParse(myResultGrid.dataView[i]["w_Zysk"].ToString(), out decRetVal);
                    curRow[nColumn] = decRetVal.ToString("#,##0.00");
                }
                nColumn = dv.Table.Columns.IndexOf("w_Marza");
                if (nColumn > -1) {
                    decRetVal = 0;
                    Decimal.TryParse(myResultGrid.dataView[i]["w_Marza"].ToString(), out decRetVal);
                    curRow[nColumn] = decRetVal.ToString("#,##0.00");
                }
                nColumn = dv.Table.Columns.IndexOf("w_Stan");
                if (nColumn > -1) {
                    decRetVal = 0;
                    Decimal.TryParse(myResultGrid.dataView[i]["w_Stan"].ToString(), out decRetVal);
                    curRow[nColumn] = decRetVal.ToString("#,##0.00");
                }

                dv.Table.Rows.Add(curRow);
            }

            // The totals take two extra rows: first an underline row under each summed column,
            // then the footer label texts.
            curRow = new object[dv.Table.Columns.Count];
            for (int i = 0; i < dv.Table.Columns.Count; ++i)
                curRow[i] = "";
            nColumn = dv.Table.Columns.IndexOf("w_Ilosc");
            if (nColumn > -1)
                curRow[nColumn] = "______________";
            nColumn = dv.Table.Columns.IndexOf("w_Brutto");
            if (nColumn > -1)
                curRow[nColumn] = "______________";
            nColumn = dv.Table.Columns.IndexOf("w_Netto");
            if (nColumn > -1)
                curRow[nColumn] = "______________";
            nColumn = dv.Table.Columns.IndexOf("w_Koszt");
            if (nColumn > -1)
                curRow[nColumn] = "______________";
            nColumn = dv.Table.Columns.IndexOf("w_Zysk");
            if (nColumn > -1)
                curRow[nColumn] = "______________";
            nColumn = dv.Table.Columns.IndexOf("w_Marza");
            if (nColumn > -1)
                curRow[nColumn] = "______________";

            // Rows.Add copies the array's values into the new row, so curRow can be reused for the
            // totals row that follows.
            dv.Table.Rows.Add(curRow);

            // The other cells keep their empty strings from the underline row.
            nColumn = dv.Table.Columns.IndexOf("w_Ilosc");
            if (nColumn > -1)
                curRow[nColumn] = lIlosc.Text;
            nColumn = dv.Table.Columns.IndexOf("w_Brutto");
            if (nColumn > -1)
                curRow[nColumn] = lBrutto.Text;
            nColumn = dv.Table.Columns.IndexOf("w_Netto");
            if (nColumn > -1)
                curRow[nColumn] = lNetto.Text;
            nColumn = dv.Table.Columns.IndexOf("w_Koszt");
            if (nColumn > -1)
                curRow[nColumn] = lKoszt.Text;
            nColumn = dv.Table.Columns.IndexOf("w_Zysk");
            if (nColumn > -1)
                curRow[nColumn] = lZysk.Text;
            nColumn = dv.Table.Columns.IndexOf("w_Marza");
            if (nColumn > -1)
                curRow[nColumn] = lMarza.Text;

            dv.Table.Rows.Add(curRow);

            dv.Table.EndLoadData();

		    doc.DefaultPageSettings.Landscape = true;
		    doc.Title = "Sprzedaż wg towarów";
		    // The subtitles repeat the current filter label texts, so the printout lists the
		    // filters shown on screen.
		    strText = "Data dokumentu: " + lOkres.Text + "; typ dokumentu: " + lTypDok.Text + "; status dokumentu: " + lStatusDok.Text;
		    doc.SubTitle = strText;
		    strText = "Rodzaj elementu: " + lRodzajElementu.Text + "; grupa: " + lGrupa.Text + "; cecha: " + lCecha.Text + "; towar: " + lTowar.Text +
                "; magazyn: " + lMagazyn.Text;
    		doc.SubTitle2 = strText;
    		// The top-right header shows today's date as dd-MM-yyyy.
    		doc.UpTitleRight = String.Format("{0:dd-MM-yyyy}", DateTime.Today);
    		doc.FooterLeft = " ";
    		doc.Font = new Font("Times New Roman", 8f);
    		doc.FontTitle = new Font("Times New Roman", 12f, FontStyle.Bold);
    		doc.FontSubTitle = new Font("Times New Roman", 9f, FontStyle.Bold);
    		doc.FontSubTitle2 = new Font("Times New Roman", 9f, FontStyle.Bold);
    		doc.MarginLeft = 50;
    		doc.MarginRight = 50;
    		doc.MarginTop = 50;
    		doc.MarginBottom = 50;
    		doc.LineHeightPercent = 150;
    		doc.AutoDiscover = true;
            doc.DataSource = dv;

            // Each print column has a fixed base width, and the page width left over is split
            // among the columns in proportion to those bases.
            int nSize = 1170;           // Szerokość strony wyrażona w pikselach.
            int nTakenWidth = 0;        // Tyle pikseli zajmują kolumny o ustalonym, na sztywno, rozmiarze.

		    // Sums the base widths of the columns present in the print table; the same bases are
		    // used when the widths are set below.
		    for (int i = 0; i < dv.Table.Columns.Count; ++i) {
    		    switch (dv.Table.Columns[i].ColumnName) {
    			    case "w_Lp":
    				    nTakenWidth += m_MinColumnWidth;
    				    break;
    			    case "w_Rodzaj":
    				    nTakenWidth += 40;
    				    break;
    			    case "w_Nazwa":
    				    nTakenWidth += 150;
    				    break;
    			    case "w_Symbol":
    				    nTakenWidth += 80;
    				    break;
    			    case "w_Opis":
    				    nTakenWidth += 130;
    				    break;
    			    case "w_Grupa":
    				    nTakenWidth += 80;
    				    break;
    			    case "w_Ilosc":
    				    nTakenWidth += 60;
    				    break;
    			    case "w_Jm":
    				    nTakenWidth += 30;
    				    break;
    			    case "w_Brutto":
    				    nTakenWidth += 80;
    				    break;
    			    case "w_Netto":
    				    nTakenWidth += 80;
    				    break;
    			    case "w_Koszt":
    				    nTakenWidth += 80;
    				    break;
    			    case "w_Zysk":
    				    nTakenWidth += 80;
    				    break;
    			    case "w_Marza":
    				    nTakenWidth += 80;
    				    break;
    			    case "w_Stan":
    				    nTakenWidth += 80;
    				    break;
    		    }
		    }

            // With all columns visible the bases total 1070, which leaves 100, and Nazwa then gets
            // 150 + 100*150/1170 = 162 with integer division, while LP stays at m_MinColumnWidth.
            int nPleftSize = nSize - nTakenWidth;

            // doc.Columns is addressed with the same indexes as dv.Table.Columns, and column 0 is
            // always LP.
            doc.Columns[0].Width = m_MinColumnWidth;
            doc.Columns[0].Name = "LP";
            doc.Columns[0].Visible = true;

            nColumn = dv.Table.Columns.IndexOf("w_Rodzaj");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 40 + (nPleftSize * 40 / nSize);
                doc.Columns[nColumn].Name = "Rodzaj";
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Nazwa");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 150 + (nPleftSize * 150 / nSize);
                doc.Columns[nColumn].Name = "Nazwa";
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Symbol");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 80 + (nPleftSize * 80 / nSize);
                doc.Columns[nColumn].Name = "Symbol";
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Opis");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 130 + (nPleftSize * 130 / nSize);
                doc.Columns[nColumn].Name = "Opis";
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Grupa");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 80 + (nPleftSize * 80 / nSize);
                doc.Columns[nColumn].Name = "Grupa";
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Ilosc");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 60 + (nPleftSize * 60 / nSize);
                doc.Columns[nColumn].Name = "Ilość";
                doc.Columns[nColumn].Align = KJReport_2_0.ColumnJustification.right;
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Jm");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 30 + (nPleftSize * 30 / nSize);
                doc.Columns[nColumn].Name = "Jm";
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Brutto");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 80 + (nPleftSize * 80 / nSize);
                doc.Columns[nColumn].Name = "Brutto";
                doc.Columns[nColumn].Align = KJReport_2_0.ColumnJustification.right;
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Netto");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 80 + (nPleftSize * 80 / nSize);
                doc.Columns[nColumn].Name = "Netto";
                doc.Columns[nColumn].Align = KJReport_2_0.ColumnJustification.right;
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Koszt");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 80 + (nPleftSize * 80 / nSize);
                doc.Columns[nColumn].Name = "Koszt";
                doc.Columns[nColumn].Align = KJReport_2_0.ColumnJustification.right;
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Zysk");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 80 + (nPleftSize * 80 / nSize);
                doc.Columns[nColumn].Name = "Zysk";
                doc.Columns[nColumn].Align = KJReport_2_0.ColumnJustification.right;
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Marza");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 80 + (nPleftSize * 80 / nSize);
                doc.Columns[nColumn].Name = "Marża";
                doc.Columns[nColumn].Align = KJReport_2_0.ColumnJustification.right;
                doc.Columns[nColumn].Visible = true;
            }
            nColumn = dv.Table.Columns.IndexOf("w_Stan");
            if (nColumn > -1) {
                doc.Columns[nColumn].Width = 80 + (nPleftSize * 80 / nSize);
                doc.Columns[nColumn].Name = "Stan";
                doc.Columns[nColumn].Align = KJReport_2_0.ColumnJustification.right;
                doc.Columns[nColumn].Visible = true;
            }

            doc.DoAutoDiscover(true);

            // Preview shows the document maximized and returns without asking for a printer.
            if (A_bPreview) {
                PrintPreviewDialog previewDialog = new PrintPreviewDialog();
                previewDialog.Document = doc;
                previewDialog.WindowState = FormWindowState.Maximized;
                previewDialog.ShowDialog();
                previewDialog.Dispose();
                return;
            }

            // Printing asks for a printer first and prints only when the chosen settings are
            // valid; otherwise it names the printer in an error message.
            if (myPrintDialog.ShowDialog(this) == DialogResult.OK) {
                doc.PrinterSettings = myPrintDialog.PrinterSettings;
                if (doc.PrinterSettings.IsValid)
                    doc.Print();
                else
                    MessageBox.Show(this, "Drukarka " + doc.PrinterSettings.PrinterName + " jest nieprawidłowa.",
                        "Błąd wydruku", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // PrintDocument.


        /// <summary>
        /// Metoda służy do wykonywania odpowiednich zmian w interfejsie programu po zmianie listy kolumn
        /// zawierających wyniki zestawienia.
        /// </summary>
        private void UpdateGUI() {
            // The grid is formatted first so that SortList, which reads header texts from
            // TableStyles[0], sees the current columns.
            FormatGrid(myResultGrid);

            int nSortNo = 0;

            // The sort menu is rebuilt with one item per visible column, numbered from 1.
            mnUporzadkuj.DropDownItems.Clear();
            for (int i = 0; i < m_listColumns.Length; ++i) {
                if (m_listColumns[i].Visible) {
                    ++nSortNo;
                    // Items 1 to 9 get an & accelerator and from 10 on there is none, so every
                    // text has a three-character prefix, e.g. "&3 Symbol" and "10 Koszt". The item
                    // name replaces w_ with mn, e.g. w_Nazwa becomes mnNazwa.
                    mnUporzadkuj.DropDownItems.Add(new ToolStripMenuItem($"{(nSortNo < 10 ? "&" : "")}{nSortNo} {m_listColumns[i].Name}",
                        null, new EventHandler(SortList),
                        m_listColumns[i].SourceName.Replace("w_", "mn")));
                }
            }

            // The first item is checked and applied, which resets the sort to the first visible
            // column whenever the column list changes.
            if (mnUporzadkuj.DropDownItems.Count > 0) {
                ((ToolStripMenuItem)mnUporzadkuj.DropDownItems[0]).Checked = true;
                SortList(mnUporzadkuj.DropDownItems[0], null);
            }

            // Widoczność etykiet sum odpowiada widoczności kolumn.
            for (int i = 0; i < m_listColumns.Length; ++i) {
                switch (m_listColumns[i].SourceName) {
                    case "w_Ilosc":
                        lIlosc.Visible = m_listColumns[i].Visible;
                        break;
                    case "w_Brutto":
                        lBrutto.Visible = m_listColumns[i].Visible;
                        break;
                    case "w_Netto":
                        lNetto.Visible = m_listColumns[i].Visible;
                        break;
                    case "w_Koszt":
                        lKoszt.Visible = m_listColumns[i].Visible;
                        break;
                    case "w_Zysk":
                        lZysk.Visible = m_listColumns[i].Visible;
                        break;
                    case "w_Marza":
                        lMarza.Visible = m_listColumns[i].Visible;
                        break;
                    default:
                        break;
                }
            }

            // The labels are placed last, once visibility and styles are final.
            SetControlPositionAndWidth(null, null);
        } // UpdateGUI.


        /// <summary>
        /// Zaznaczenie lub odznaczenie bieżącego wiersza.
        /// </summary>
        /// <param name="A_bHitTest">Decyduje czy rozwiązanie ma być z myszą czy klawiszem spacji.</param>
        /// <param name="A_x">Położenie osi x w siatce.</param>
        /// <param name="A_y">Położenie osi y w siatce.</param>
        private void CheckUnCheckRow(bool A_bHitTest, int A_x, int A_y) {
            // Mouse path: only a click on a cell of the checkbox column, index 0, toggles, and
            // only when the grid has rows.
            if (A_bHitTest) {
                if (myResultGrid.HitTest(A_x, A_y).Type != DataGrid.HitTestType.Cell)
                    return;

                if (myResultGrid.Count == 0)
                    return;

                DataGridCell curCell = myResultGrid.CurrentCell;
                if (curCell.ColumnNumber != 0)
                    return;
            }
            else {
                // Keyboard path: any column of the current row, as long as rows exist and a row is
                // current.
                if (myResultGrid.Count == 0 || myResultGrid.CurrentCell.RowNumber < 0)
                    return;
            }

            // Toggle: a stored 1 becomes 0, and anything else, including 0 or DBNull, becomes 1.
            if (myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"].ToString() == "1") {
                myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 0;
            }
            else {
                myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 1;
            }
            // Invalidate repaints the checkbox, because the value was changed in the data view
            // directly.
            myResultGrid.Invalidate();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
			// Disposes the designer container, which owns the image list; the form's controls are
			// released by base.Dispose.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		} // Dispose.

	    #region Windows designer


	    /// <summary>
	    /// Designer layout: builds the menus, both filter toolbars, the grid, the wait and totals
	    /// panels and the print dialog, and wires the event handlers used above. UpdateGUI replaces
	    /// the sort menu items created here.
	    /// </summary>
	    private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.myMainMenu = new System.Windows.Forms.MenuStrip();
            this.mnZestawienie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWykonaj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnParemetry = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnZakoncz = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEdycja = new System.Windows.Forms.ToolStripMenuItem();
            this.mnZaznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOdznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWidok = new System.Windows.Forms.ToolStripMenuItem();
            this.mnUporzadkuj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRodzaj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNazwa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOpis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnGrupa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnIlosc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnJM = new System.Windows.Forms.ToolStripMenuItem();
            this.mnBrutto = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNetto = new System.Windows.Forms.ToolStripMenuItem();
            this.mnKoszt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnZysk = new System.Windows.Forms.ToolStripMenuItem();
            this.mnMarza = new System.Windows.Forms.ToolStripMenuItem();
            this.mnStan = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRosnaco = new System.Windows.Forms.ToolStripMenuItem();
            this.mnMalejaco = new System.Windows.Forms.ToolStripMenuItem();
            this.myToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.lOkres = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.lTypDok = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lStatusDok = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.lRodzajElementu = new System.Windows.Forms.ToolStripLabel();
            this.lWait = new System.Windows.Forms.Label();
            this.myResultGrid = new Dalrilin.GridView();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.myToolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.lGrupa = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.lCecha = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.lTowar = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.lMagazyn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnWykonaj = new System.Windows.Forms.ToolStripButton();
            this.panelWait = new System.Windows.Forms.Panel();
            this.myProgressBar = new System.Windows.Forms.ProgressBar();
            this.myImageList = new System.Windows.Forms.ImageList(this.components);
            this.panelRazem = new System.Windows.Forms.Panel();
            this.lMarza = new System.Windows.Forms.Label();
            this.lZysk = new System.Windows.Forms.Label();
            this.lKoszt = new System.Windows.Forms.Label();
            this.lNetto = new System.Windows.Forms.Label();
            this.lBrutto = new System.Windows.Forms.Label();
            this.lIlosc = new System.Windows.Forms.Label();
            this.myPrintDialog = new System.Windows.Forms.PrintDialog();
            this.myMainMenu.SuspendLayout();
            this.myToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
            this.myToolStrip2.SuspendLayout();
            this.panelWait.SuspendLayout();
            this.panelRazem.SuspendLayout();
            this.SuspendLayout();
            // 
            // myMainMenu
            // 
            this.myMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnZestawienie,
            this.mnEdycja,
            this.mnWidok});
            this.myMainMenu.Location = new System.Drawing.Point(0, 0);
            this.myMainMenu.Name = "myMainMenu";
            this.myMainMenu.Size = new System.Drawing.Size(892, 24);
            this.myMainMenu.TabIndex = 0;
            this.myMainMenu.Text = "menuStrip1";
            // 
            // mnZestawienie
            // 
            this.mnZestawienie.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnWykonaj,
            this.toolStripMenuItem1,
            this.mnPrint,
            this.mnPrintPreview,
            this.toolStripMenuItem3,
            this.mnCopy,
            this.toolStripMenuItem2,
            this.mnParemetry,
            this.toolStripMenuItem4,
            this.mnZakoncz});
            this.mnZestawienie.Name = "mnZestawienie";
            this.mnZestawienie.Size = new System.Drawing.Size(76, 20);
            this.mnZestawienie.Text = "&Zestawienie";
            // 
            // mnWykonaj
            // 
            this.mnWykonaj.Image = ((System.Drawing.Image)(resources.GetObject("mnWykonaj.Image")));
            this.mnWykonaj.Name = "mnWykonaj";
            this.mnWykonaj.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnWykonaj.Size = new System.Drawing.Size(212, 22);
            this.mnWykonaj.Text = "&Wylicz";
            this.mnWykonaj.Click += new System.EventHandler(this.MnWykonajClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(209, 6);
            // 
            // mnPrint
            // 
            this.mnPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnPrint.Image")));
            this.mnPrint.Name = "mnPrint";
            this.mnPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnPrint.Size = new System.Drawing.Size(212, 22);
            this.mnPrint.Text = "&Drukuj...";
            this.mnPrint.Click += new System.EventHandler(this.MnPrintClick);
            // 
            // mnPrintPreview
            // 
            this.mnPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("mnPrintPreview.Image")));
            this.mnPrintPreview.Name = "mnPrintPreview";
            this.mnPrintPreview.Size = new System.Drawing.Size(212, 22);
            this.mnPrintPreview.Text = "&Podgląd wydruku...";
            this.mnPrintPreview.Click += new System.EventHandler(this.MnPrintPreviewClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(209, 6);
            // 
            // mnCopy
            // 
            this.mnCopy.Image = ((System.Drawing.Image)(resources.GetObject("mnCopy.Image")));
            this.mnCopy.Name = "mnCopy";
            this.mnCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnCopy.Size = new System.Drawing.Size(212, 22);
            this.mnCopy.Text = "&Kopiuj do schowka";
            this.mnCopy.Click += new System.EventHandler(this.MnCopyClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(209, 6);
            // 
            // mnParemetry
            // 
            this.mnParemetry.Image = ((System.Drawing.Image)(resources.GetObject("mnParemetry.Image")));
            this.mnParemetry.Name = "mnParemetry";
            this.mnParemetry.Size = new System.Drawing.Size(212, 22);
            this.mnParemetry.Text = "Parametry...";
            this.mnParemetry.Click += new System.EventHandler(this.MnParemetryClick);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(209, 6);
            // 
            // mnZakoncz
            // 
            this.mnZakoncz.Image = ((System.Drawing.Image)(resources.GetObject("mnZakoncz.Image")));
            this.mnZakoncz.Name = "mnZakoncz";
            this.mnZakoncz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.mnZakoncz.Size = new System.Drawing.Size(212, 22);
            this.mnZakoncz.Text = "&Zakończ";
            this.mnZakoncz.Click += new System.EventHandler(this.MnZakonczClick);
            // 
            // mnEdycja
            // 
            this.mnEdycja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnZaznaczWszystkie,
            this.mnOdznaczWszystkie});
            this.mnEdycja.Name = "mnEdycja";
            this.mnEdycja.Size = new System.Drawing.Size(51, 20);
            this.mnEdycja.Text = "&Edycja";
            // 
            // mnZaznaczWszystkie
            // 
            this.mnZaznaczWszystkie.Name = "mnZaznaczWszystkie";
            this.mnZaznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnZaznaczWszystkie.Size = new System.Drawing.Size(213, 22);
            this.mnZaznaczWszystkie.Text = "&Zaznacz wszystkie";
            this.mnZaznaczWszystkie.Click += new System.EventHandler(this.MnZaznaczWszystkieClick);
            // 
            // mnOdznaczWszystkie
            // 
            this.mnOdznaczWszystkie.Name = "mnOdznaczWszystkie";
            this.mnOdznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnOdznaczWszystkie.Size = new System.Drawing.Size(213, 22);
            this.mnOdznaczWszystkie.Text = "&Odznacz wszystkie";
            this.mnOdznaczWszystkie.Click += new System.EventHandler(this.MnOdznaczWszystkieClick);
            // 
            // mnWidok
            // 
            this.mnWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnUporzadkuj,
            this.mnRosnaco,
            this.mnMalejaco});
            this.mnWidok.Name = "mnWidok";
            this.mnWidok.Size = new System.Drawing.Size(48, 20);
            this.mnWidok.Text = "&Widok";
            // 
            // mnUporzadkuj
            // 
            this.mnUporzadkuj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnRodzaj,
            this.mnNazwa,
            this.mnSymbol,
            this.mnOpis,
            this.mnGrupa,
            this.mnIlosc,
            this.mnJM,
            this.mnBrutto,
            this.mnNetto,
            this.mnKoszt,
            this.mnZysk,
            this.mnMarza,
            this.mnStan});
            this.mnUporzadkuj.Name = "mnUporzadkuj";
            this.mnUporzadkuj.Size = new System.Drawing.Size(156, 22);
            this.mnUporzadkuj.Text = "&Uporządkuj wg";
            // 
            // mnRodzaj
            // 
            this.mnRodzaj.Checked = true;
            this.mnRodzaj.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnRodzaj.Name = "mnRodzaj";
            this.mnRodzaj.Size = new System.Drawing.Size(129, 22);
            this.mnRodzaj.Text = "&1 Rodzaj";
            this.mnRodzaj.Click += new System.EventHandler(this.SortList);
            // 
            // mnNazwa
            // 
            this.mnNazwa.Name = "mnNazwa";
            this.mnNazwa.Size = new System.Drawing.Size(129, 22);
            this.mnNazwa.Text = "&2 Nazwa";
            this.mnNazwa.Click += new System.EventHandler(this.SortList);
            // 
            // mnSymbol
            // 
            this.mnSymbol.Name = "mnSymbol";
            this.mnSymbol.Size = new System.Drawing.Size(129, 22);
            this.mnSymbol.Text = "&3 Symbol";
            this.mnSymbol.Click += new System.EventHandler(this.SortList);
            // 
            // mnOpis
            // 
            this.mnOpis.Name = "mnOpis";
            this.mnOpis.Size = new System.Drawing.Size(129, 22);
            this.mnOpis.Text = "&4 Opis";
            // 
            // mnGrupa
            // 
            this.mnGrupa.Name = "mnGrupa";
            this.mnGrupa.Size = new System.Drawing.Size(129, 22);
            this.mnGrupa.Text = "&5 Grupa";
            this.mnGrupa.Click += new System.EventHandler(this.SortList);
            // 
            // mnIlosc
            // 
            this.mnIlosc.Name = "mnIlosc";
            this.mnIlosc.Size = new System.Drawing.Size(129, 22);
            this.mnIlosc.Text = "&6 Ilość";
            this.mnIlosc.Click += new System.EventHandler(this.SortList);
            // 
            // mnJM
            // 
            this.mnJM.Name = "mnJM";
            this.mnJM.Size = new System.Drawing.Size(129, 22);
            this.mnJM.Text = "&7 J.M.";
            this.mnJM.Click += new System.EventHandler(this.SortList);
            // 
            // mnBrutto
            // 
            this.mnBrutto.Name = "mnBrutto";
            this.mnBrutto.Size = new System.Drawing.Size(129, 22);
            this.mnBrutto.Text = "&8 Brutto";
            this.mnBrutto.Click += new System.EventHandler(this.SortList);
            // 
            // mnNetto
            // 
            this.mnNetto.Name = "mnNetto";
            this.mnNetto.Size = new System.Drawing.Size(129, 22);
            this.mnNetto.Text = "&9 Netto";
            this.mnNetto.Click += new System.EventHandler(this.SortList);
            // 
            // mnKoszt
            // 
            this.mnKoszt.Name = "mnKoszt";
            this.mnKoszt.Size = new System.Drawing.Size(129, 22);
            this.mnKoszt.Text = "10 Koszt";
            this.mnKoszt.Click += new System.EventHandler(this.SortList);
            // 
            // mnZysk
            // 
            this.mnZysk.Name = "mnZysk";
            this.mnZysk.Size = new System.Drawing.Size(129, 22);
            this.mnZysk.Text = "11 Zysk";
            this.mnZysk.Click += new System.EventHandler(this.SortList);
            // 
            // mnMarza
            // 
            this.mnMarza.Name = "mnMarza";
            this.mnMarza.Size = new System.Drawing.Size(129, 22);
            this.mnMarza.Text = "12 Marża";
            this.mnMarza.Click += new System.EventHandler(this.SortList);
            // 
            // mnStan
            // 
            this.mnStan.Name = "mnStan";
            this.mnStan.Size = new System.Drawing.Size(129, 22);
            this.mnStan.Text = "13 Stan";
            this.mnStan.Click += new System.EventHandler(this.SortList);
            // 
            // mnRosnaco
            // 
            this.mnRosnaco.Checked = true;
            this.mnRosnaco.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnRosnaco.Image = ((System.Drawing.Image)(resources.GetObject("mnRosnaco.Image")));
            this.mnRosnaco.Name = "mnRosnaco";
            this.mnRosnaco.Size = new System.Drawing.Size(156, 22);
            this.mnRosnaco.Text = "&Rosnąco";
            this.mnRosnaco.Click += new System.EventHandler(this.SortList);
            // 
            // mnMalejaco
            // 
            this.mnMalejaco.Image = ((System.Drawing.Image)(resources.GetObject("mnMalejaco.Image")));
            this.mnMalejaco.Name = "mnMalejaco";
            this.mnMalejaco.Size = new System.Drawing.Size(156, 22);
            this.mnMalejaco.Text = "&Malejąco";
            this.mnMalejaco.Click += new System.EventHandler(this.SortList);
            // 
            // myToolStrip
            // 
            this.myToolStrip.CanOverflow = false;
            this.myToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.lOkres,
            this.toolStripLabel3,
            this.lTypDok,
            this.toolStripLabel1,
            this.lStatusDok,
            this.toolStripLabel4,
            this.lRodzajElementu});
            this.myToolStrip.Location = new System.Drawing.Point(0, 24);
            this.myToolStrip.Name = "myToolStrip";
            this.myToolStrip.Size = new System.Drawing.Size(892, 25);
            this.myToolStrip.TabIndex = 1;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(86, 22);
            this.toolStripLabel2.Text = "Data dokumentu";
            // 
            // lOkres
            // 
            this.lOkres.IsLink = true;
            this.lOkres.Name = "lOkres";
            this.lOkres.Size = new System.Drawing.Size(55, 22);
            this.lOkres.Text = "(dowolna)";
            this.lOkres.Click += new System.EventHandler(this.LOkresClick);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(79, 22);
            this.toolStripLabel3.Text = "typ dokumentu";
            // 
            // lTypDok
            // 
            this.lTypDok.IsLink = true;
            this.lTypDok.Name = "lTypDok";
            this.lTypDok.Size = new System.Drawing.Size(157, 22);
            this.lTypDok.Text = "(dowolny dokument sprzedaży)";
            this.lTypDok.Click += new System.EventHandler(this.LTypDokClick);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(93, 22);
            this.toolStripLabel1.Text = "status dokumentu";
            // 
            // lStatusDok
            // 
            this.lStatusDok.IsLink = true;
            this.lStatusDok.Name = "lStatusDok";
            this.lStatusDok.Size = new System.Drawing.Size(55, 22);
            this.lStatusDok.Text = "(dowolny)";
            this.lStatusDok.Click += new System.EventHandler(this.LStatusDokClick);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(84, 22);
            this.toolStripLabel4.Text = "rodzaj elementu";
            // 
            // lRodzajElementu
            // 
            this.lRodzajElementu.IsLink = true;
            this.lRodzajElementu.Name = "lRodzajElementu";
            this.lRodzajElementu.Size = new System.Drawing.Size(55, 22);
            this.lRodzajElementu.Text = "(dowolny)";
            this.lRodzajElementu.Click += new System.EventHandler(this.LRodzajElementuClick);
            // 
            // lWait
            // 
            this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lWait.Dock = System.Windows.Forms.DockStyle.Top;
            this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWait.Location = new System.Drawing.Point(0, 0);
            this.lWait.Name = "lWait";
            this.lWait.Size = new System.Drawing.Size(167, 33);
            this.lWait.TabIndex = 0;
            this.lWait.Text = "Proszę czekać ...";
            this.lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myResultGrid
            // 
            this.myResultGrid.AllowSorting = false;
            this.myResultGrid.AlternatingBackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            this.myResultGrid.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.myResultGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.myResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.myResultGrid.CaptionVisible = false;
            this.myResultGrid.DataMember = "";
            this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myResultGrid.FlatMode = true;
            this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(231, 231, 234);
            this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(190, 190, 194);
            this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.myResultGrid.Location = new System.Drawing.Point(0, 74);
            this.myResultGrid.Name = "myResultGrid";
            this.myResultGrid.ReadOnly = true;
            this.myResultGrid.RowHeadersVisible = false;
            this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(178, 180, 191);
            this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.myResultGrid.Size = new System.Drawing.Size(892, 316);
            this.myResultGrid.TabIndex = 0;
            this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.myResultGrid.TabStop = false;
            this.myResultGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyResultGridMouseClick);
            this.myResultGrid.Scroll += new System.EventHandler(this.MyResultGridScroll);
            this.myResultGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyResultGridKeyDown);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.AllowSorting = false;
            this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridTableStyle1.BackColor = System.Drawing.Color.White;
            this.dataGridTableStyle1.DataGrid = this.myResultGrid;
            this.dataGridTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(231, 231, 234);
            this.dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(190, 190, 194);
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dataGridTableStyle1.ReadOnly = true;
            this.dataGridTableStyle1.RowHeadersVisible = false;
            this.dataGridTableStyle1.RowHeaderWidth = 0;
            this.dataGridTableStyle1.SelectionBackColor = System.Drawing.Color.MediumOrchid;
            this.dataGridTableStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
            // 
            // myToolStrip2
            // 
            this.myToolStrip2.CanOverflow = false;
            this.myToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel5,
            this.lGrupa,
            this.toolStripLabel6,
            this.lCecha,
            this.toolStripLabel7,
            this.lTowar,
            this.toolStripLabel8,
            this.lMagazyn,
            this.toolStripSeparator1,
            this.tbtnWykonaj});
            this.myToolStrip2.Location = new System.Drawing.Point(0, 49);
            this.myToolStrip2.Name = "myToolStrip2";
            this.myToolStrip2.Size = new System.Drawing.Size(892, 25);
            this.myToolStrip2.TabIndex = 3;
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(36, 22);
            this.toolStripLabel5.Text = "Grupa";
            // 
            // lGrupa
            // 
            this.lGrupa.IsLink = true;
            this.lGrupa.Name = "lGrupa";
            this.lGrupa.Size = new System.Drawing.Size(55, 22);
            this.lGrupa.Text = "(dowolna)";
            this.lGrupa.Click += new System.EventHandler(this.LGrupaClick);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(35, 22);
            this.toolStripLabel6.Text = "cecha";
            // 
            // lCecha
            // 
            this.lCecha.IsLink = true;
            this.lCecha.Name = "lCecha";
            this.lCecha.Size = new System.Drawing.Size(55, 22);
            this.lCecha.Text = "(dowolna)";
            this.lCecha.Click += new System.EventHandler(this.LCechaClick);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(35, 22);
            this.toolStripLabel7.Text = "towar";
            // 
            // lTowar
            // 
            this.lTowar.IsLink = true;
            this.lTowar.Name = "lTowar";
            this.lTowar.Size = new System.Drawing.Size(55, 22);
            this.lTowar.Text = "(dowolny)";
            this.lTowar.Click += new System.EventHandler(this.LTowarClick);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel8.Text = "magazyn";
            // 
            // lMagazyn
            // 
            this.lMagazyn.IsLink = true;
            this.lMagazyn.Name = "lMagazyn";
            this.lMagazyn.Size = new System.Drawing.Size(55, 22);
            this.lMagazyn.Text = "(dowolny)";
            this.lMagazyn.Click += new System.EventHandler(this.LMagazynClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnWykonaj
            // 
            this.tbtnWykonaj.Image = ((System.Drawing.Image)(resources.GetObject("tbtnWykonaj.Image")));
            this.tbtnWykonaj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnWykonaj.Name = "tbtnWykonaj";
            this.tbtnWykonaj.Size = new System.Drawing.Size(80, 22);
            this.tbtnWykonaj.Text = "Wylicz [F5]";
            this.tbtnWykonaj.Click += new System.EventHandler(this.MnWykonajClick);
            // 
            // panelWait
            // 
            this.panelWait.Controls.Add(this.myProgressBar);
            this.panelWait.Controls.Add(this.lWait);
            this.panelWait.Location = new System.Drawing.Point(363, 182);
            this.panelWait.Name = "panelWait";
            this.panelWait.Size = new System.Drawing.Size(167, 52);
            this.panelWait.TabIndex = 4;
            this.panelWait.Visible = false;
            // 
            // myProgressBar
            // 
            this.myProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myProgressBar.Location = new System.Drawing.Point(0, 33);
            this.myProgressBar.Name = "myProgressBar";
            this.myProgressBar.Size = new System.Drawing.Size(167, 19);
            this.myProgressBar.TabIndex = 1;
            this.myProgressBar.Visible = false;
            // 
            // myImageList
            // 
            this.myImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myImageList.ImageStream")));
            this.myImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.myImageList.Images.SetKeyName(0, "empty.ico");
            this.myImageList.Images.SetKeyName(1, "");
            // 
            // panelRazem
            // 
            this.panelRazem.Controls.Add(this.lMarza);
            this.panelRazem.Controls.Add(this.lZysk);
            this.panelRazem.Controls.Add(this.lKoszt);
            this.panelRazem.Controls.Add(this.lNetto);
            this.panelRazem.Controls.Add(this.lBrutto);
            this.panelRazem.Controls.Add(this.lIlosc);
            this.panelRazem.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRazem.Location = new System.Drawing.Point(0, 390);
            this.panelRazem.Name = "panelRazem";
            this.panelRazem.Size = new System.Drawing.Size(892, 26);
            this.panelRazem.TabIndex = 6;
            // 
            // lMarza
            // 
            this.lMarza.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lMarza.Location = new System.Drawing.Point(718, 6);
            this.lMarza.Name = "lMarza";
            this.lMarza.Size = new System.Drawing.Size(47, 16);
            this.lMarza.TabIndex = 5;
            this.lMarza.Text = "0,00";
            this.lMarza.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lZysk
            // 
            this.lZysk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lZysk.Location = new System.Drawing.Point(649, 6);
            this.lZysk.Name = "lZysk";
            this.lZysk.Size = new System.Drawing.Size(47, 16);
            this.lZysk.TabIndex = 4;
            this.lZysk.Text = "0,00";
            this.lZysk.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lKoszt
            // 
            this.lKoszt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lKoszt.Location = new System.Drawing.Point(586, 6);
            this.lKoszt.Name = "lKoszt";
            this.lKoszt.Size = new System.Drawing.Size(47, 16);
            this.lKoszt.TabIndex = 3;
            this.lKoszt.Text = "0,00";
            this.lKoszt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lNetto
            // 
            this.lNetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNetto.Location = new System.Drawing.Point(533, 6);
            this.lNetto.Name = "lNetto";
            this.lNetto.Size = new System.Drawing.Size(47, 16);
            this.lNetto.TabIndex = 2;
            this.lNetto.Text = "0,00";
            this.lNetto.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lBrutto
            // 
            this.lBrutto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lBrutto.Location = new System.Drawing.Point(480, 6);
            this.lBrutto.Name = "lBrutto";
            this.lBrutto.Size = new System.Drawing.Size(47, 16);
            this.lBrutto.TabIndex = 1;
            this.lBrutto.Text = "0,00";
            this.lBrutto.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lIlosc
            // 
            this.lIlosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lIlosc.Location = new System.Drawing.Point(416, 6);
            this.lIlosc.Name = "lIlosc";
            this.lIlosc.Size = new System.Drawing.Size(47, 16);
            this.lIlosc.TabIndex = 0;
            this.lIlosc.Text = "0,000";
            this.lIlosc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myPrintDialog
            // 
            this.myPrintDialog.UseEXDialog = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 416);
            this.Controls.Add(this.panelWait);
            this.Controls.Add(this.myResultGrid);
            this.Controls.Add(this.panelRazem);
            this.Controls.Add(this.myToolStrip2);
            this.Controls.Add(this.myToolStrip);
            this.Controls.Add(this.myMainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.myMainMenu;
            this.MinimumSize = new System.Drawing.Size(550, 360);
            this.Name = "frmMain";
            this.Text = "Sprzedaż wg asortymentu - rozszerzone";
            this.Load += new System.EventHandler(this.FrmMainLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMainFormClosed);
            this.ResizeEnd += new System.EventHandler(this.FrmMainResizeEnd);
            this.myMainMenu.ResumeLayout(false);
            this.myMainMenu.PerformLayout();
            this.myToolStrip.ResumeLayout(false);
            this.myToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
            this.myToolStrip2.ResumeLayout(false);
            this.myToolStrip2.PerformLayout();
            this.panelWait.ResumeLayout(false);
            this.panelRazem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


	    #endregion Windows designer
    } // frmMain.
}
