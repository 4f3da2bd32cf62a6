using System.Text.RegularExpressions;

namespace ZenmeLix.Tests
{
    /// <summary>The catalogue: NCatalog2 (grid, 15 a page) and NCataloue (list, 10 a page), reached from the drawer.</summary>
    public class CatalogueTests : AppTest
    {
        string OpenGrid()
        {
            Login();
            return Run("pick left_drawer NCatalog2");
        }

        /// <summary>The #n of the field after a label of the filter dialog (its views have no ids).</summary>
        static string Field(string screen, string label)
        {
            return "#" + Regex.Match(screen, "TextView \"" + label + "\"\\r?\\n\\s*#(\\d+)").Groups[1].Value;
        }

        /// <summary>The #n of the dialog's image button showing a drawable (Go, acl).</summary>
        static string Image(string screen, string drawable)
        {
            return "#" + Regex.Match(screen, "#(\\d+) ImageButton \\[@drawable/" + drawable + "\\]").Groups[1].Value;
        }

        static List<string> Designs(string screen)
        {
            return Regex.Matches(screen, @"DESIGNNO=(\w+)").Select(m => m.Groups[1].Value).ToList();
        }

        static List<string> ListRows(string screen)
        {
            return Regex.Matches(screen, @"TextView ""(D\d+)""").Select(m => m.Groups[1].Value).ToList();
        }

        List<string> Seeded(Func<Server.Design, bool> match)
        {
            return Server.Store.DesignList.Where(match).OrderBy(d => d.No, StringComparer.Ordinal).Select(d => d.No).ToList();
        }

        [Fact]
        public void TheGridOpensOnPage1Of3AndSwipesBetweenPages()
        {
            var all = Seeded(d => true);
            string screen = OpenGrid();
            Assert.Contains("lblPageNo \"1 / 3 \"", screen);
            Assert.Equal(all.Take(15), Designs(screen));
            screen = Run("fling left");
            Assert.Contains("lblPageNo \"2 / 3 \"", screen);
            Assert.Equal(all.Skip(15).Take(15), Designs(screen));
            screen = Run("fling right");
            Assert.Contains("lblPageNo \"1 / 3 \"", screen);
            Assert.Equal(all.Take(15), Designs(screen));
        }

        [Fact]
        public void FilterGoShowsPage1OfTheMatchingDesignsAndMarksTheFilter()
        {
            var seeded = Server.Store.DesignList.OrderBy(d => d.No, StringComparer.Ordinal).ToList()[17];
            int from = (int)seeded.Towt - 1, to = (int)seeded.Towt + 1;
            string metal = Server.Store.Metals[seeded.MetalId - 1], brand = Server.Store.Brands[seeded.BrandId - 1];
            OpenGrid();
            string dialog = Run("tap btnFilter");
            Assert.Contains("Spinner selected \"\" items(4): \"\" | \"Gold\" | \"Platinum\" | \"Silver\"", dialog);
            Assert.Contains("Spinner selected \"\" items(5): \"\" | \"Aurum\" | \"Kanak\" | \"Heritage\" | \"Nova\"", dialog);
            Run("type " + Field(dialog, " Design") + " D0");
            Run("type " + Field(dialog, " From Wt") + " " + from);
            Run("type " + Field(dialog, " To Wt") + " " + to);
            Run("type " + Field(dialog, " Pieces") + " " + seeded.Pieces);
            Run("pick " + Field(dialog, " Metal") + " " + metal);
            Run("pick " + Field(dialog, " Brand") + " " + brand);
            string screen = Run("tap " + Image(dialog, "Go"));

            var expected = Seeded(d => d.No.Contains("D0") && d.Towt >= from && d.Towt <= to && d.Pieces == seeded.Pieces
                && d.MetalId == seeded.MetalId && d.BrandId == seeded.BrandId);
            Assert.Contains(seeded.No, expected);
            Assert.DoesNotContain("-- dialog", screen);
            Assert.Contains("lblPageNo \"1 / 1 \"", screen);
            Assert.Equal(expected, Designs(screen));
            Assert.Contains("btnFilter [@drawable/filteruse]", screen);
        }
        [Fact]
        public void FilterRefusesAFromWtGreaterThanTheToWt()
        {
            OpenGrid();
            string dialog = Run("tap btnFilter");
            Run("type " + Field(dialog, " From Wt") + " 40");
            Run("type " + Field(dialog, " To Wt") + " 30");
            string screen = Run("tap " + Image(dialog, "Go"));
            Assert.Contains("FromWt can not be greater than ToWt.", screen);
            Assert.Contains("lblPageNo \"1 / 3 \"", screen);
            Assert.Contains("btnFilter [@drawable/filternotuse]", screen);
        }

        [Fact]
        public void FilterClearEmptiesTheFieldsAndTheFilter()
        {
            OpenGrid();
            string dialog = Run("tap btnFilter");
            Run("type " + Field(dialog, " Design") + " D01");
            Run("type " + Field(dialog, " From Wt") + " 10");
            Run("type " + Field(dialog, " PC") + " A");
            Run("pick " + Field(dialog, " Metal") + " Gold");
            Run("tap " + Image(dialog, "Go"));
            dialog = Run("tap btnFilter");
            Assert.Contains("btnFilter [@drawable/filteruse]", dialog);
            Run("type " + Field(dialog, " Design") + " D01");
            Run("pick " + Field(dialog, " Brand") + " Kanak");
            string screen = Run("tap " + Image(dialog, "acl"));
            foreach (var label in new[] { " Design", " From Wt", " To Wt", " Pieces", " PC" })
                Assert.Contains(Field(screen, label) + " EditText \"\"", screen);
            Assert.Contains(Field(screen, " Metal") + " Spinner selected \"\"", screen);
            Assert.Contains(Field(screen, " Brand") + " Spinner selected \"\"", screen);
            Assert.Contains("btnFilter [@drawable/filternotuse]", screen);
            screen = Run("tap " + Image(screen, "Go"));
            Assert.Contains("lblPageNo \"1 / 3 \"", screen);
            Assert.Equal(Seeded(d => true).Take(15), Designs(screen));
        }

        [Fact]
        public void LongPressOnAGridImageOpensThatDesignInActCatelog1()
        {
            string design = Seeded(d => true)[18];
            OpenGrid();
            string grid = Run("fling left");
            string image = Regex.Match(grid, @"#(\d+) GestureWView url=\S*DESIGNNO=" + design).Groups[1].Value;
            string screen = Run("longpress #" + image);
            Assert.Contains("(Act_Catelog1)", screen);
            Assert.Contains("pcs \"" + design + "\"", screen);
            var intent = Phone.Current.Intent;
            Assert.Equal(new[] { "F2", "2", "4", "15" }, new[] { "Format", "PageNo", "RecNo", "TotRecPerPage" }.Select(intent.GetStringExtra));
        }

        [Fact]
        public void TheListButtonOpensNCataloueWithTheSameFilterAndItsGridButtonReturns()
        {
            var filtered = Seeded(d => d.Towt >= 10 && d.Towt <= 25);
            Assert.InRange(filtered.Count, 11, 20);
            OpenGrid();
            string dialog = Run("tap btnFilter");
            Run("type " + Field(dialog, " From Wt") + " 10");
            Run("type " + Field(dialog, " To Wt") + " 25");
            Run("tap " + Image(dialog, "Go"));

            string screen = Run("tap btnList");
            Assert.Contains("== Catalog (NCataloue) ==", screen);
            Assert.Contains("lblPageNo \"1 / 2 \"", screen);
            Assert.Equal(filtered.Take(10), ListRows(screen));
            screen = Run("fling left");
            Assert.Contains("lblPageNo \"2 / 2 \"", screen);
            Assert.Equal(filtered.Skip(10), ListRows(screen));
            Assert.Equal(filtered.Take(10), ListRows(Run("fling right")));
            Run("fling left");

            screen = Run("tap \"" + filtered[11] + "\"");
            Assert.Contains("(Act_Catelog1)", screen);
            Assert.Contains("pcs \"" + filtered[11] + "\"", screen);
            Assert.Equal("F1", Phone.Current.Intent.GetStringExtra("Format"));
            screen = Run("back");
            Assert.Contains("(NCataloue)", screen);
            Assert.Equal(filtered.Skip(10), ListRows(screen));

            screen = Run("tap btnGrid1");
            Assert.Contains("(NCatalog2)", screen);
            Assert.Equal(filtered.Take(15), Designs(screen));
        }

        [Fact]
        public void ASwipeTheServerDoesNotAnswerIsReportedOnEitherCatalogue()
        {
            OpenGrid();
            Run("tap btnList");
            Server.Dispose();
            string screen = Run("fling left");
            Assert.Contains("(NCataloue) ==", screen);
            Assert.Contains("-- dialog", screen);
            Run("back");
            screen = Run("tap btnGrid1");
            Assert.Contains("(NCatalog2) ==", screen);
            Assert.Contains("-- dialog", screen);
        }

        [Fact]
        public void BackFromEitherCatalogueReachesNavMainAct()
        {
            OpenGrid();
            Assert.Contains("== ORO (NavMainAct) ==", Run("back"));
            Run("pick left_drawer NCatalog2");
            Run("tap btnList");
            string screen = Run("back");
            Assert.Contains("== ORO (NavMainAct) ==", screen);
            Assert.Contains("ListView left_drawer items(19)", screen);
        }

        [Fact]
        public void BackFromNCatalog2KeepsTheCartAndTheCatalogueHandsItBack()
        {
            string grid = OpenGrid();
            Run("longpress " + Regex.Match(grid, @"#\d+(?= GestureWView)").Value);
            Assert.Contains("ratti \"(1)\"", Run("tap ptrn1"));
            Run("back");
            Assert.Contains("== ORO (NavMainAct) ==", Run("back"));
            byte[] cart = Phone.Current.Intent.GetByteArrayExtra("CartList");
            Assert.NotNull(cart);

            grid = Run("pick left_drawer NCatalog2");
            Assert.Equal(cart, Phone.Current.Intent.GetByteArrayExtra("CartList"));
            string screen = Run("longpress " + Regex.Match(grid, @"#\d+(?= GestureWView)").Value);
            Assert.Contains("ratti \"(1)\"", screen);
        }
        [Fact]
        public void AFilterOfAnEarlierVisitDoesNotFollowTheGridOpenedAgain()
        {
            var all = Seeded(d => true);
            OpenGrid();
            string dialog = Run("tap btnFilter");
            Run("type " + Field(dialog, " From Wt") + " 10");
            Run("type " + Field(dialog, " To Wt") + " 25");
            Run("tap " + Image(dialog, "Go"));
            Run("back");

            string screen = Run("pick left_drawer NCatalog2");
            Assert.Contains("btnFilter [@drawable/filternotuse]", screen);
            screen = Run("fling left");
            Assert.Contains("lblPageNo \"2 / 3 \"", screen);
            Assert.Equal(all.Skip(15).Take(15), Designs(screen));
            string image = Regex.Match(screen, @"#(\d+) GestureWView url=\S*DESIGNNO=" + all[16]).Groups[1].Value;
            Assert.Contains("pcs \"" + all[16] + "\"", Run("longpress #" + image));
        }
    }
}
