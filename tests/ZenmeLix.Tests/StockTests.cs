using System.Text.RegularExpressions;

namespace ZenmeLix.Tests
{
    public class StockTests : AppTest
    {
        /// <summary>The contact person of RET003, a retailer linked to no distributor.</summary>
        const string NoDistributorMobile = "9822233344";

        string OpenStock()
        {
            Login();
            return Run("pick left_drawer Stock");
        }

        /// <summary>The number of the last view on the screen whose line matches the pattern.</summary>
        static string Num(string screen, string pattern)
        {
            return "#" + Regex.Matches(screen, @"#(\d+) " + pattern).Last().Groups[1].Value;
        }

        /// <summary>The cart dialog's lines: design, pcs, wt, size, karat, status.</summary>
        static List<string> CartLines(string screen)
        {
            return Regex.Matches(screen, @"TableRow\n((?:    #\d+ TextView "".*""\n)+)    #\d+ ImageButton \[@drawable/trash\]")
                .Select(m => string.Join("|", Regex.Matches(m.Groups[1].Value, @"""(.*)""").Select(t => t.Groups[1].Value)))
                .ToList();
        }

        static string Trash(string screen, string design)
        {
            return "#" + Regex.Match(screen, @"TextView """ + design + @"""\n(?:    .*\n)*?    #(\d+) ImageButton \[@drawable/trash\]").Groups[1].Value;
        }

        static string Continue(string screen) { return Num(screen, @"ImageButton \[@drawable/continue2\]"); }

        static void AssertDesign(string screen, string no, string pc, string pcs, string wt)
        {
            Assert.Contains("TextView txt01 \"" + no + "\"", screen);
            Assert.Contains("TextView txt05 \"" + pc + "\"", screen);
            Assert.Contains("TextView txt07 \"" + pcs + "\"", screen);
            Assert.Contains("TextView txt09 \"" + wt + "\"", screen);
            Assert.Matches(@"GestureWeb url=\S+/GetDesignImage\.aspx\?USERNAME=demo&PASSWORD=demo123&HEIGHT=360&WIDTH=360&DESIGNNO=" + no + "\n", screen);
        }

        [Fact]
        public void OpeningListsTheDistributorsAndShowsTheFirstOnesStockThenAnotherOnes()
        {
            string screen = OpenStock();
            Assert.Contains("== Stock (Stock) ==", screen);
            Assert.Contains("Spinner spDist selected \"Rich Gold Distributors\" items(2): \"Rich Gold Distributors\" | \"Kanchan Wholesale\"", screen);
            AssertDesign(screen, "D003", "B2", "2", "43.19");
            AssertDesign(Run("pick spDist Kanchan Wholesale"), "D005", "C3", "6", "12.65");
        }

        [Fact]
        public void SwipingPagesThroughTheChosenDistributorsStock()
        {
            OpenStock();
            Run("pick spDist Kanchan Wholesale");
            AssertDesign(Run("fling left"), "D017", "C3", "2", "3.41");
            AssertDesign(Run("fling left"), "D039", "B2", "4", "15.47");
            AssertDesign(Run("fling right"), "D017", "C3", "2", "3.41");
        }

        [Fact]
        public void PickingAnotherDistributorAfterSwipingShowsItsFirstDesign()
        {
            OpenStock();
            Run("fling left");
            Run("fling left");
            AssertDesign(Run("pick spDist Kanchan Wholesale"), "D005", "C3", "6", "12.65");
        }

        [Fact]
        public void RequestsTheServerDoesNotAnswerAreReported()
        {
            OpenStock();
            Run("tap iBSCart");
            Server.Dispose();
            string screen = Run("fling left");
            AssertDesign(screen, "D003", "B2", "2", "43.19");
            Assert.Contains("-- dialog", screen);
            Run("back");
            screen = Run("tap " + Continue(Run("tap iBS")));
            Assert.Contains("-- dialog", screen);
            Assert.Equal(new[] { "D003|2|43.19|2-4|22|" }, CartLines(Run("back")));
            Run("back");
            Run("back");
            Run("back");
            screen = Run("pick left_drawer Stock");
            Assert.Contains("== Stock (Stock) ==", screen);
            Assert.Contains("-- dialog", screen);
        }

        [Fact]
        public void AddingToTheCartCountsADesignOnceAndMarksIt()
        {
            OpenStock();
            string screen = Run("tap iBSCart");
            Assert.Contains("TextView txCnt \"(1)\"", screen);
            Assert.Contains("ImageButton btnSavedChk", screen);
            screen = Run("tap iBSCart");
            Assert.Contains("Oreder Already in Cart.", screen);
            Assert.Contains("TextView txCnt \"(1)\"", screen);
            Run("back");
            screen = Run("fling left");
            Assert.DoesNotContain("btnSavedChk", screen);
            Assert.Contains("TextView txCnt \"(1)\"", screen);
        }

        [Fact]
        public void TheCartShowsTheLinesWithTotalsDeletingChangesThemAndALineShowsItsDetails()
        {
            OpenStock();
            Run("tap iBSCart");
            Run("fling left");
            Run("tap iBSCart");
            string cart = Run("tap iBS");
            Assert.Equal(new[] { "D003|2|43.19|2-4|22|", "D008|1|7.7|2-4|22|" }, CartLines(cart));
            Assert.Contains("TextView \"D:#2\"", cart);
            Assert.Contains("TextView \"PCs:#3\"", cart);
            Assert.Contains("TextView \"Wt:#50.89\"", cart);

            cart = Run("tap " + Trash(cart, "D003"));
            Assert.Equal(new[] { "D008|1|7.7|2-4|22|" }, CartLines(cart));
            Assert.Contains("TextView \"#Pcs:1\"", cart);
            Assert.Contains("TextView \"#Wt:7.7", cart);
            Assert.Contains("TextView txCnt \"(1)\"", cart);

            string details = Run("tap \"D008\"");
            Assert.Contains("EditText \"1\" (disabled)", details);
            Assert.Contains("EditText \"7.7\" (disabled)", details);
            Assert.Contains("TextView \"Karat\"", details);
            Assert.StartsWith("D008|1|7.7|", Assert.Single(CartLines(Run("tap " + Continue(details)))));
        }

        [Fact]
        public void ALinesDetailsKeepItsSizeAndKarat()
        {
            OpenStock();
            Run("tap iBSCart");
            Run("tap iBS");
            string details = Run("tap \"D003\"");
            Assert.Matches("Spinner selected \"2-4\"(.|\n)*Spinner selected \"22\"", details);
            Assert.Equal(new[] { "D003|2|43.19|2-4|22|" }, CartLines(Run("tap " + Continue(details))));
        }

        [Fact]
        public void PlacingTheOrdersShowsEachLinesNewOrderIdAndEmptiesTheCart()
        {
            OpenStock();
            Run("tap iBSCart");
            Run("fling left");
            Run("tap iBSCart");
            string screen = Run("tap " + Continue(Run("tap iBS")));
            var placed = Server.Store.Orders.Where(o => o.StockId != 0).OrderBy(o => o.StockId).ToList();
            Assert.Equal(new[] { "1|D003|2|43.19", "2|D008|1|7.7" }, placed.Select(o => o.StockId + "|" + o.DesignCode + "|" + o.Pcs + "|" + o.Wt));
            Assert.All(placed, o => Assert.Equal("Stock", o.OrderType));
            Assert.Equal(new[] { "D003|2|43.19|2-4|22|" + placed[0].OrderId, "D008|1|7.7|2-4|22|" + placed[1].OrderId }, CartLines(screen));
            Assert.DoesNotContain("txCnt", screen);
            Run("back");
            Assert.Contains("Sorry,No Item in Cart", Run("tap iBS"));
        }

        [Fact]
        public void AUserWithNoDistributorIsToldSoAndOkReturnsToTheMainScreen()
        {
            Run("type txtMobNo " + NoDistributorMobile);
            Run("tap btnGetOTP");
            Run("type txtotp " + LastOtp());
            Run("tap btnSOtp");
            string screen = Run("pick left_drawer Stock");
            Assert.Contains("Spinner spDist selected \"No Distributor\"", screen);
            Assert.Contains("Sorry,No Distributor.", screen);
            screen = Run("button Ok");
            Assert.Contains("== ORO (NavMainAct) ==", screen);
            Assert.DoesNotContain("-- dialog", screen);
            Assert.Equal("solo", Phone.Current.Intent.GetStringExtra("UName"));
        }

        [Fact]
        public void TheCartIsStillThereAfterBackAndStockAgain()
        {
            OpenStock();
            Run("tap iBSCart");
            Assert.Contains("== ORO (NavMainAct) ==", Run("back"));
            string screen = Run("pick left_drawer Stock");
            Assert.Contains("TextView txCnt \"(1)\"", screen);
            Assert.Contains("ImageButton btnSavedChk", screen);
            Assert.Equal(new[] { "D003|2|43.19|2-4|22|" }, CartLines(Run("tap iBS")));
        }

        [Fact]
        public void OrdersFromACartReopenedAfterDeletesReachTheirOwnLinesAndANewLineHasItsOwnTrash()
        {
            OpenStock();
            Run("tap iBSCart");
            Run("fling left");
            Run("tap iBSCart");
            Run("fling left");
            Run("tap iBSCart");
            Run("tap " + Trash(Run("tap iBS"), "D003"));
            Run("back");
            Run("fling left");
            Run("tap iBSCart");
            Run("tap " + Trash(Run("tap iBS"), "D020"));
            Run("back");
            string screen = Run("tap " + Continue(Run("tap iBS")));
            var ids = Server.Store.Orders.Where(o => o.StockId != 0).ToDictionary(o => o.DesignCode, o => o.OrderId);
            Assert.Equal(new[] { "D008|1|7.7|2-4|22|" + ids["D008"], "D012|3|50.76|2-4|22|" + ids["D012"] }, CartLines(screen));
        }
    }
}
