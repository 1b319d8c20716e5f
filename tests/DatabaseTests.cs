using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace SprzedazWgAsortymentuExt.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void WyliczFillsTheGridAndTheTotals()
        {
            Harness.Reset();
            frmMain form = Harness.Open();
            try
            {
                Harness.Click(form, "MnWykonajClick");
                DataView view = Harness.Grid(form).dataView;
                Assert.Equal(7, view.Count);
                Assert.Equal("27,000", Harness.Get<Label>(form, "lIlosc").Text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
