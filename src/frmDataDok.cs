/*
 * Dialog for a DateContainer owned by the caller: the constructor copies its values into the
 * controls and OK writes them back, so the caller sees the changes in the same object.
 */
using System;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    public partial class frmDataDok : Form
    {
        DateContainer m_Date;

        public frmDataDok(DateContainer A_Date)
        {
            InitializeComponent();

            m_Date = A_Date;
            rbDowolna.Checked = A_Date.Type == 0;
            rbOkres.Checked = A_Date.Type > 0;
            dtpOd.Value = A_Date.DateFrom;
            dtpDo.Value = A_Date.DateTo;
        } // Konstruktor.

        /// <summary>
        /// Zapisuje wybór w kontenerze przekazanym przez wywołującego; Anuluj go nie zmienia.
        /// </summary>
        private void CmdOkClick(object sender, EventArgs e)
        {
            m_Date.Type = rbOkres.Checked ? 1 : 0;
            // Date drops the time part, so both period bounds hold whole days.
            m_Date.DateFrom = dtpOd.Value.Date;
            m_Date.DateTo = dtpDo.Value.Date;
        } // CmdOkClick.
    }
}
