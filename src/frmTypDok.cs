/*
 * Lets the user pick which sales document types to include. The caller passes a list and an
 * all-selected flag. On load, the checklist is rebuilt with thirteen fixed DocType entries, each
 * checked if the flag is set or the list holds a matching Type and SubType. On OK, the same list
 * object is cleared and refilled with the checked entries, and AllSelected becomes true only when
 * every entry is checked; the caller reads both after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SprzedazWgAsortymentuExt
{
    public partial class frmTypDok : Form
    {
        /// <summary>
        /// This is the caller's own list, not a copy: CmdOkClick clears and refills it, and nothing
        /// else here modifies it, so Cancel leaves it as passed.
        /// </summary>
        List<DocType> m_DocTypes;

        /// <summary>
        /// When true on entry, Load checks every entry whatever the list holds.
        /// </summary>
        bool m_bAllSelected;

        public List<DocType> DocTypes
        {
            get { return m_DocTypes; }
        }

        public bool AllSelected
        {
            get { return m_bAllSelected; }
        }

        public frmTypDok(List<DocType> A_DocTypes, bool A_bAllSelected)
        {
            InitializeComponent();

            m_DocTypes = A_DocTypes;

            m_bAllSelected = A_bAllSelected;
        }

        private void FrmTypDokLoad(object sender, EventArgs e)
        {
            // The designer fills the box with plain strings. Clearing them and adding DocType
            // objects is what lets CmdOkClick cast checked items to DocType; a leftover string
            // that was checked would make that cast throw.
            myCheckListBox.Items.Clear();

            // Matching uses Type and SubType only. For example, a passed DocType with Type 21 and
            // SubType 1 checks the fiscal receipt entry. Display order follows insertion order, so
            // invoice SubType 3 appears before SubType 2.
            myCheckListBox.Items.Add(new DocType(2, 0, "FS", "Faktura VAT sprzedaży"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 2 && A_DocType.SubType == 0));
            myCheckListBox.Items.Add(new DocType(2, 1, "FSd", "Faktura sprzedaży detaliczna"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 2 && A_DocType.SubType == 1));
            myCheckListBox.Items.Add(new DocType(2, 3, "FSzal", "Faktura sprzedaży zaliczkowa"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 2 && A_DocType.SubType == 3));
            myCheckListBox.Items.Add(new DocType(2, 2, "FSz", "Faktura sprzedaży zbiorcza"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 2 && A_DocType.SubType == 2));
            myCheckListBox.Items.Add(new DocType(4, 0, "RS", "Rachunek sprzedaży"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 4 && A_DocType.SubType == 0));
            myCheckListBox.Items.Add(new DocType(6, 0, "KFS", "Korekta faktury VAT sprzedaży"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 6 && A_DocType.SubType == 0));
            myCheckListBox.Items.Add(new DocType(6, 1, "KFSn", "Korekta faktury sprzedaży do nieistniejącego"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 6 && A_DocType.SubType == 1));
            myCheckListBox.Items.Add(new DocType(21, 0, "PA", "Paragon"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 21 && A_DocType.SubType == 0));
            myCheckListBox.Items.Add(new DocType(21, 2, "PAi", "Paragon imienny"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 21 && A_DocType.SubType == 2));
            myCheckListBox.Items.Add(new DocType(21, 1, "PAf", "Paragon fiskalny"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 21 && A_DocType.SubType == 1));
            myCheckListBox.Items.Add(new DocType(21, 3, "PAk", "Paragon odebrany z kasy"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 21 && A_DocType.SubType == 3));
            myCheckListBox.Items.Add(new DocType(14, 0, "ZW", "Zwrot ze sprzedaży detalicznej"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 14 && A_DocType.SubType == 0));
            myCheckListBox.Items.Add(new DocType(14, 1, "ZWn", "Zwrot do nieistniejącego"), m_bAllSelected || m_DocTypes.Exists(A_DocType => A_DocType.Type == 14 && A_DocType.SubType == 1));
        }

        /// <summary>
        /// Checking or unchecking here only changes the boxes; m_DocTypes is updated solely when OK
        /// passes validation.
        /// </summary>
        private void LinkZaznaczLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //zaznaczamy wszystko
            for (int j = 0; j < myCheckListBox.Items.Count; j++)
            {
                myCheckListBox.SetItemChecked(j, true);
            }
        }

        private void LinkOdznaczLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int j = 0; j < myCheckListBox.Items.Count; j++)
            {
                myCheckListBox.SetItemChecked(j, false);
            }
        }

        private void CmdOkClick(object sender, EventArgs e)
        {
            // This first pass only checks that at least one item is ticked, so an empty selection
            // returns before the caller's list is cleared.
            bool bCoJest = false;

            for (int i = 0; i < myCheckListBox.Items.Count; i++)
            {
                if (myCheckListBox.GetItemChecked(i))
                {
                    bCoJest = true;
                    break;
                }
            }

            if (!bCoJest)
            {
                MessageBox.Show(this, "Należy wybrać conajmniej jeden typ dokumentu.", "Brak wartości", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // No result is set, so ShowDialog does not return; OK is set below, once a type
                // is chosen.
                DialogResult = DialogResult.None;
                return;
            }
            // The list is cleared before refilling, so it ends up holding exactly the checked
            // entries, in checklist order.
            m_DocTypes.Clear();

            m_bAllSelected = false;

            for (int i = 0; i < myCheckListBox.Items.Count; i++)
            {
                if (myCheckListBox.GetItemChecked(i))
                {
                    m_DocTypes.Add((DocType)myCheckListBox.Items[i]);
                }
            }

            // For example, with all 13 checked, Count 13 equals Items.Count and AllSelected
            // becomes true; with 12 of 13 it stays false.
            if (m_DocTypes.Count == myCheckListBox.Items.Count)
            {
                m_bAllSelected = true;
            }
            // The button itself has no DialogResult: Mono closes a modal form as soon as one is set.
            DialogResult = DialogResult.OK;
        }
    }
}
