/*
 * Checks the rows and totals frmMain computes when MnWykonajClick runs, first with the default
 * filters and then with one filter at a time. A filter is set by putting a value straight into a
 * toolbar label's Tag, the way its dialog would, so these tests exercise only the query and totals
 * and not the dialogs. Each test starts with Harness.Reset and a new form. m_Filters holds
 * factories rather than values, so every case gets a fresh object and no change to one carries
 * into the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SprzedazWgAsortymentuExt.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Joins the first 13 columns with "|" and formats numbers with at most two decimals and no
        /// trailing zeros: 147,6000 becomes "147,6" and 22,2222 becomes "22,22". A DBNull formats
        /// as an empty string, as in the service row's blank Symbol.
        /// </summary>
        static string Row(DataRowView A_Row)
        {
            return string.Join("|", Enumerable.Range(0, 13).Select(i => String.Format("{0:0.##}", A_Row[i])));
        }

        [Fact]
        public void WyliczFillsTheGridAndTheTotals()
        {
            Harness.Reset();
            frmMain form = Harness.Open();
            try
            {
                Harness.Click(form, "MnWykonajClick");
                DataView view = Harness.Grid(form).dataView;

                // Ordered by Rodzaj; documents of status 2 and of a purchase type are left out.
                Assert.Equal(new[] { "K", "O", "T", "T", "T", "U", "U" }, view.Cast<DataRowView>().Select(r => r["w_Rodzaj"]));
                // ToDictionary throws on a repeated key, so every product name must occur in only
                // one row.
                Dictionary<string, string> rows = view.Cast<DataRowView>().ToDictionary(r => (string)r["w_Nazwa"], Row);
                // Zysk is Netto minus Koszt (120 - 72 = 48) and Marża is Zysk over Netto in
                // percent (48 / 120 = 40). For the set below, 20 / 90 gives 22,22; the service has
                // no cost, so its Marża is 100.
                Assert.Equal("T|Woda mineralna|WODA-1|Butelka 1,5 l|Napoje|12|szt|147,6|120|72|48|40|120", rows["Woda mineralna"]);
                Assert.Equal("K|Zestaw prezentowy|ZEST-6|Kosz|Prezenty|1|kpl|110,7|90|70|20|22,22|3", rows["Zestaw prezentowy"]);
                Assert.Equal("U|(Usługa jednorazowa)||||1||246|200|0|200|100|0", rows["(Usługa jednorazowa)"]);

                string[] totals = { "lIlosc", "lBrutto", "lNetto", "lKoszt", "lZysk", "lMarza" };
                // lIlosc shows three decimals and the others two. The total Marża is computed from
                // the totals, not summed: 368 / 595 gives 61,85.
                Assert.Equal(new[] { "27,000", "731,85", "595,00", "227,00", "368,00", "61,85" },
                    totals.Select(l => Harness.Get<Label>(form, l).Text));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// The value for each case has the type the matching dialog leaves in its label's Tag. The
        /// bool[] order is Towar, Usługa, Opakowanie, Komplet; ProduktContainer.Type 1 searches by
        /// name, 2 by symbol and 3 by an id list.
        /// </summary>
        static readonly Dictionary<string, Func<object>> m_Filters = new Dictionary<string, Func<object>>
        {
            { "okres", () => new DateContainer { Type = 1, DateFrom = new DateTime(2026, 11, 15), DateTo = new DateTime(2026, 11, 30) } },
            { "typ PA", () => new List<DocType> { new DocType(21, 0, "PA", "Paragon") } },
            { "status 2", () => 2 },
            { "status 0", () => 0 },
            { "rodzaj T", () => new bool[] { true, false, false, false } },
            { "rodzaj U", () => new bool[] { false, true, false, false } },
            { "grupa", () => 1 },
            { "cecha", () => 1 },
            { "cecha bez towarów", () => 2 },
            { "magazyn", () => 2 },
            { "magazyn bez dokumentów", () => 99 },
            { "nazwa od początku", () => new ProduktContainer { Type = 1, Name = "wo", NameStart = true } },
            { "nazwa w środku", () => new ProduktContainer { Type = 1, Name = "OR" } },
            { "nazwa z apostrofem", () => new ProduktContainer { Type = 1, Name = "l'Or" } },
            { "symbol", () => new ProduktContainer { Type = 2, Symbol = "s", SymbolStart = true } },
            { "lista towarów", () => { ProduktContainer pc = new ProduktContainer { Type = 3 }; pc.ProductIds.AddRange(new[] { 2, 6 }); return pc; } },
        };

        [Theory]
        [InlineData("lOkres", "okres", "(Usługa jednorazowa),Czekolada l'Orange,Transport,Woda mineralna", "8,000", 127)]
        [InlineData("lTypDok", "typ PA", "Czekolada l'Orange,Woda mineralna", "6,000", 127)]
        [InlineData("lStatusDok", "status 2", "Woda mineralna", "100,000", 120)]
        [InlineData("lStatusDok", "status 0", "Czekolada l'Orange,Woda mineralna", "6,000", 127)]
        [InlineData("lRodzajElementu", "rodzaj T", "Czekolada l'Orange,Sok jabłkowy,Woda mineralna", "21,000", 177)]
        [InlineData("lRodzajElementu", "rodzaj U", "(Usługa jednorazowa),Transport", "2,000", 0)]
        [InlineData("lGrupa", "grupa", "Sok jabłkowy,Woda mineralna", "17,000", 170)]
        [InlineData("lCecha", "cecha", "Czekolada l'Orange,Woda mineralna", "16,000", 127)]
        [InlineData("lCecha", "cecha bez towarów", "", "0,000", 0)]
        [InlineData("lMagazyn", "magazyn", "Czekolada l'Orange,Skrzynka zwrotna,Woda mineralna,Zestaw prezentowy", "10,000", 27)]
        [InlineData("lMagazyn", "magazyn bez dokumentów", "", "0,000", 0)]
        [InlineData("lTowar", "nazwa od początku", "Woda mineralna", "12,000", 120)]
        [InlineData("lTowar", "nazwa w środku", "(Usługa jednorazowa),Czekolada l'Orange,Transport", "6,000", 7)]
        [InlineData("lTowar", "nazwa z apostrofem", "Czekolada l'Orange", "4,000", 7)]
        [InlineData("lTowar", "symbol", "Skrzynka zwrotna,Sok jabłkowy", "8,000", 50)]
        [InlineData("lTowar", "lista towarów", "Sok jabłkowy,Zestaw prezentowy", "6,000", 53)]
        public void WyliczAppliesEachFilter(string A_strLabel, string A_strFilter, string A_strNames, string A_strIlosc, decimal A_decStan)
        {
            Harness.Reset();
            frmMain form = Harness.Open();
            try
            {
                // Setting Tag skips the dialog; the label name decides which filter the value
                // feeds.
                Harness.Get<ToolStripLabel>(form, A_strLabel).Tag = m_Filters[A_strFilter]();
                Harness.Click(form, "MnWykonajClick");
                DataView view = Harness.Grid(form).dataView;

                // Ordinal order puts "(" before letters, and an empty view joins to "".
                Assert.Equal(A_strNames, string.Join(",", view.Cast<DataRowView>().Select(r => (string)r["w_Nazwa"]).OrderBy(n => n, StringComparer.Ordinal)));
                Assert.Equal(A_strIlosc, Harness.Get<Label>(form, "lIlosc").Text);
                // An empty view sums to 0, and so do the rows of services, which carry no stock.
                Assert.Equal(A_decStan, view.Cast<DataRowView>().Sum(r => (decimal)r["w_Stan"]));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
