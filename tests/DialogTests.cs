/*
 * Drives each filter link's click handler on frmMain and answers the dialog it opens from a
 * callback registered with Harness.Answer, then checks the text and Tag the link's label is left
 * with. Run gives every test a fresh form that is closed at the end, and Pick registers a one-shot
 * answer that sets the dialog up and presses one button before clicking the handler. Several tests
 * open a dialog a second time to show that it starts from the label's current choice, and that
 * cmdCancel leaves Text and Tag as they were. The frmTypDok test chains three answers, so that a
 * warning message box can be handled while that dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SprzedazWgAsortymentuExt.Tests
{
    /// <summary>
    /// Each filter link through frmMain's handler, its dialog answered from a timer.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// The form is closed in finally, so a failed assertion does not leave a window behind for
        /// the next test.
        /// </summary>
        static void Run(Action<frmMain> A_Test)
        {
            Harness.Reset();
            frmMain form = Harness.Open();
            try
            {
                A_Test(form);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Clicks the link's handler; A_Answer sets the dialog, then its A_strButton is clicked.
        /// </summary>
        static void Pick(frmMain A_Form, string A_strHandler, string A_strDialog, Action<Form> A_Answer, string A_strButton = "cmdOk")
        {
            // Registered before the click, because the handler opens the dialog and the answer
            // must already be waiting for it. The button defaults to cmdOk.
            Harness.Answer(A_strDialog, f =>
            {
                A_Answer(f);
                Harness.Get<Button>(f, A_strButton).PerformClick();
                return true;
            });
            Harness.Click(A_Form, A_strHandler);
        }

        static T Get<T>(Form A_Form, string A_strName)
        {
            return Harness.Get<T>(A_Form, A_strName);
        }

        [Fact]
        public void TypDokWarnsOnEmptySelectionAndShowsTheChosenAliases()
        {
            Run(form =>
            {
                ToolStripLabel label = Harness.Get<ToolStripLabel>(form, "lTypDok");
                string strMessage = null;
                Harness.Answer("frmTypDok", f =>
                {
                    // With nothing checked, the OK below triggers the warning.
                    Harness.Call(f, "LinkOdznaczLinkClicked", null, null);
                    // BeginInvoke queues the click to run after this callback returns, so the
                    // warning it raises appears outside the callback, where the next answer can
                    // take it.
                    f.BeginInvoke((Action)Get<Button>(f, "cmdOk").PerformClick);
                    return true;
                });
                Harness.Answer("MessageBoxForm", f =>
                {
                    // The warning text is kept for the assertion, then the box is closed so the
                    // dialog can carry on.
                    strMessage = Harness.MessageText(f);
                    f.Close();
                    return true;
                });
                // The same dialog, still open after the warning.
                Harness.Answer("frmTypDok", f =>
                {
                    // Until the warning text has been captured this answer does nothing and
                    // returns false.
                    if (strMessage == null)
                        return false;
                    // Checking items 0 and 7 yields the two aliases asserted below.
                    Get<CheckedListBox>(f, "myCheckListBox").SetItemChecked(0, true);
                    Get<CheckedListBox>(f, "myCheckListBox").SetItemChecked(7, true);
                    Get<Button>(f, "cmdOk").PerformClick();
                    return true;
                });
                Harness.Click(form, "LTypDokClick");
                Assert.Equal("Należy wybrać conajmniej jeden typ dokumentu.", strMessage);
                Assert.Equal("FS,PA", label.Text);
                Assert.Equal(new[] { "FS", "PA" }, ((List<DocType>)label.Tag).Select(d => d.Alias));

                // Checking every type replaces the list of aliases with the generic label text,
                // while Tag holds all 13 types.
                Pick(form, "LTypDokClick", "frmTypDok", f => Harness.Call(f, "LinkZaznaczLinkClicked", null, null));
                Assert.Equal("(dowolny dokument sprzedaży)", label.Text);
                Assert.Equal(13, ((List<DocType>)label.Tag).Count);
            });
        }

        [Theory]
        [InlineData("LStatusDokClick", "frmStatusDok", "lStatusDok", 4, 2, "wykonany", 1)]
        [InlineData("LGrupaClick", "frmGrupa", "lGrupa", 3, 2, "Prezenty", 2)]
        [InlineData("LCechaClick", "frmCecha", "lCecha", 3, 1, "Nowość", 2)]
        [InlineData("LMagazynClick", "frmMagazyn", "lMagazyn", 3, 2, "Sklep", 2)]
        public void ListDialogOffersItsEntriesAndKeepsTheChoice(string A_strHandler, string A_strDialog, string A_strLabel,
            int A_nCount, int A_nIndex, string A_strOpis, int A_nId)
        {
            Run(form =>
            {
                ToolStripLabel label = Harness.Get<ToolStripLabel>(form, A_strLabel);
                // strAny is the label's starting text, and the dialog's list must open with that
                // entry selected.
                string strAny = label.Text, strStart = null;
                int nCount = 0, nIndexAgain = -1;
                Pick(form, A_strHandler, A_strDialog, f =>
                {
                    ListBox list = Get<ListBox>(f, "lbLista");
                    nCount = list.Items.Count;
                    strStart = list.Text;
                    list.SelectedIndex = A_nIndex;
                });
                Assert.Equal(A_nCount, nCount);
                Assert.Equal(strAny, strStart);
                Assert.Equal(A_strOpis, label.Text);
                Assert.Equal(A_nId, label.Tag);

                // Opened again it selects the current entry; Anuluj leaves Tag and Text.
                Pick(form, A_strHandler, A_strDialog, f => nIndexAgain = Get<ListBox>(f, "lbLista").SelectedIndex, "cmdCancel");
                Assert.Equal(A_nIndex, nIndexAgain);
                Assert.Equal(A_strOpis, label.Text);
                Assert.Equal(A_nId, label.Tag);
            });
        }

        [Fact]
        public void RodzajElemKeepsTheCheckedKinds()
        {
            Run(form =>
            {
                ToolStripLabel label = Harness.Get<ToolStripLabel>(form, "lRodzajElementu");
                // Unchecking Usługa and Komplet leaves Towar and Opakowanie, and Tag keeps all
                // four flags in checkbox order.
                Pick(form, "LRodzajElementuClick", "frmRodzajElem", f =>
                {
                    Get<CheckBox>(f, "chkUsluga").Checked = false;
                    Get<CheckBox>(f, "chkKomplet").Checked = false;
                });
                Assert.Equal("Towar, Opakowanie zwrotne", label.Text);
                Assert.Equal(new[] { true, false, true, false }, (bool[])label.Tag);

                // Starting at true, this proves that the dialog opened with Usługa unchecked, as
                // it was left.
                bool bUsluga = true;
                Pick(form, "LRodzajElementuClick", "frmRodzajElem", f =>
                {
                    bUsluga = Get<CheckBox>(f, "chkUsluga").Checked;
                    // With every kind checked, the label shows the "any" text instead of a list.
                    Get<CheckBox>(f, "chkUsluga").Checked = Get<CheckBox>(f, "chkKomplet").Checked = true;
                });
                Assert.False(bUsluga);
                Assert.Equal("(dowolny)", label.Text);

                // With no kind the label keeps a text to click.
                Pick(form, "LRodzajElementuClick", "frmRodzajElem", f =>
                    Get<CheckBox>(f, "chkTowar").Checked = Get<CheckBox>(f, "chkUsluga").Checked =
                    Get<CheckBox>(f, "chkOpakowanie").Checked = Get<CheckBox>(f, "chkKomplet").Checked = false);
                Assert.Equal("(żaden)", label.Text);
            });
        }

        [Fact]
        public void DataDokSetsThePeriodAndAnulujLeavesIt()
        {
            Run(form =>
            {
                ToolStripLabel label = Harness.Get<ToolStripLabel>(form, "lOkres");
                Pick(form, "LOkresClick", "frmDataDok", f =>
                {
                    // The dates come back in the label as dd-MM-yyyy joined by " - ", and Type 1
                    // marks a period.
                    Get<RadioButton>(f, "rbOkres").Checked = true;
                    Get<DateTimePicker>(f, "dtpOd").Value = new DateTime(2026, 11, 1);
                    Get<DateTimePicker>(f, "dtpDo").Value = new DateTime(2026, 11, 30);
                });
                DateContainer dt = (DateContainer)label.Tag;
                Assert.Equal("01-11-2026 - 30-11-2026", label.Text);
                Assert.Equal(1, dt.Type);

                // Cancel keeps both the same DateContainer object and the text.
                Pick(form, "LOkresClick", "frmDataDok", f => Get<RadioButton>(f, "rbDowolna").Checked = true, "cmdCancel");
                Assert.Same(dt, label.Tag);
                Assert.Equal("01-11-2026 - 30-11-2026", label.Text);

                // OK with rbDowolna changes the same object in place, so the earlier reference dt
                // now reads Type 0.
                Pick(form, "LOkresClick", "frmDataDok", f => Get<RadioButton>(f, "rbDowolna").Checked = true);
                Assert.Equal("(dowolna)", label.Text);
                Assert.Equal(0, dt.Type);
            });
        }

        [Fact]
        public void TowarKeepsTheChoiceAndAnulujLeavesIt()
        {
            Run(form =>
            {
                ToolStripLabel label = Harness.Get<ToolStripLabel>(form, "lTowar");
                int nCount = 0, nChecked = 0;
                Pick(form, "LTowarClick", "frmTowar", f =>
                {
                    // Six products are listed, and the two are picked by a symbol found in the
                    // item's text.
                    CheckedListBox list = Get<CheckedListBox>(f, "clbTowary");
                    nCount = list.Items.Count;
                    Get<RadioButton>(f, "rbLista").Checked = true;
                    for (int i = 0; i < list.Items.Count; ++i)
                        list.SetItemChecked(i, list.Items[i].ToString().Contains("WODA-1") || list.Items[i].ToString().Contains("CZEK-3"));
                });
                // With rbLista, Type is 3 and ProductIds holds the checked ids, whose order is not
                // fixed, hence OrderBy.
                ProduktContainer pc = (ProduktContainer)label.Tag;
                Assert.Equal(6, nCount);
                Assert.Equal("wybrane towary (2)", label.Text);
                Assert.Equal(new[] { 1, 3 }, pc.ProductIds.OrderBy(n => n));

                Pick(form, "LTowarClick", "frmTowar", f =>
                {
                    // Reopening shows the two checks again; switching to rbNazwa and cancelling
                    // must keep Type 3.
                    nChecked = Get<CheckedListBox>(f, "clbTowary").CheckedItems.Count;
                    Get<RadioButton>(f, "rbNazwa").Checked = true;
                }, "cmdCancel");
                Assert.Equal(2, nChecked);
                Assert.Equal(3, pc.Type);
                Assert.Equal("wybrane towary (2)", label.Text);

                Pick(form, "LTowarClick", "frmTowar", f =>
                {
                    Get<RadioButton>(f, "rbNazwa").Checked = true;
                    Get<TextBox>(f, "txtNazwa").Text = "Sok";
                    Get<CheckBox>(f, "chkNazwaOdPoczatku").Checked = true;
                });
                // OK with a name search reuses the same ProduktContainer, and the label quotes the
                // name.
                Assert.Same(pc, label.Tag);
                Assert.Equal("nazwa zaczyna się od \"Sok\"", label.Text);
            });
        }
    }
}
