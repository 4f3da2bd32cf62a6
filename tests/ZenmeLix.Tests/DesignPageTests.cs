using System.Text.RegularExpressions;

namespace ZenmeLix.Tests
{
    public class DesignPageTests : AppTest
    {
        /// <summary>Long press on the design's image in NCatalog2's grid.</summary>
        string OpenDesign(string no)
        {
            string grid = Run("pick left_drawer NCatalog2");
            return Run("longpress " + Num(grid, @"GestureWView url=\S+DESIGNNO=" + no + "\n"));
        }

        string OpenWishList(string name)
        {
            Run("pick left_drawer Wish_List");
            return Run("tap \"" + name + "\"");
        }

        /// <summary>The number of the last view on the screen whose line matches the pattern.</summary>
        static string Num(string screen, string pattern)
        {
            return "#" + Regex.Matches(screen, @"#(\d+) " + pattern).Last().Groups[1].Value;
        }

        /// <summary>The view right after a label.</summary>
        static string Field(string screen, string label)
        {
            return "#" + Regex.Match(screen, @"TextView """ + label + @"""\n\s+#(\d+) ").Groups[1].Value;
        }

        static string Shown(string screen)
        {
            return Regex.Match(screen, @"TextView pcs ""(.*)""").Groups[1].Value;
        }

        /// <summary>The cart dialog's lines: SL, design, pcs, wt, size, karat, status.</summary>
        static List<string> CartLines(string screen)
        {
            return Regex.Matches(screen, @"TableRow\n((?:    #\d+ TextView "".*""\n)+)    #\d+ ImageButton \[@drawable/ImgDel\]")
                .Select(m => string.Join("|", Regex.Matches(m.Groups[1].Value, @"""(.*)""").Select(t => t.Groups[1].Value)))
                .ToList();
        }

        static string Del(string screen, string design)
        {
            return "#" + Regex.Match(screen, @"TextView """ + design + @"""\n(?:    .*\n)*?    #(\d+) ImageButton \[@drawable/ImgDel\]").Groups[1].Value;
        }

        static string Send(string screen) { return Num(screen, @"ImageButton \[@drawable/sendbutton1\]"); }

        /// <summary>Adds the shown design and the next ones to the cart, then opens the cart dialog.</summary>
        string CartOf(int designs)
        {
            for (int i = 0; i < designs; i++)
            {
                if (i > 0) Run("fling left");
                Run("tap ptrn1");
            }
            return Run("tap ptrn4");
        }

        [Fact]
        public void OpenFromTheGridShowsTheDesignAndSwipesToTheNextAndPrevious()
        {
            Login();
            string screen = OpenDesign("D004");
            Assert.Contains("TextView pcs \"D004\"", screen);
            Assert.Contains("TextView pcs_click \"9\"", screen);
            Assert.Contains("TextView wt_click \"57\"", screen);
            Assert.Contains("TextView shop \"C1\"", screen);
            Assert.Matches(@"GestureWeb url=\S+/GetDesignImage\.aspx\?\S+&DESIGNNO=D004\n", screen);
            Assert.Equal("D005", Shown(Run("fling left")));
            Assert.Equal("D006", Shown(Run("fling left")));
            Assert.Equal("D005", Shown(Run("fling right")));
        }

        [Fact]
        public void RequestsTheServerDoesNotAnswerAreReportedAndTheCartAndTheDesignStay()
        {
            Login();
            OpenDesign("D004");
            Run("tap ptrn1");
            string screen = Run("tap ptrn4");
            Run("pick " + Num(screen, @"Spinner selected ""[^""]*"" items\(3\): ""Distributor""") + " Kanchan Wholesale");
            Server.Dispose();
            screen = Run("tap " + Send(screen));
            Assert.DoesNotContain("Status column is updated with orderID", screen);
            Assert.Equal(new[] { "1|D004|9|56.92|2-4|22|" }, CartLines(Run("back")));
            Run("back");
            screen = Run("fling left");
            Assert.Equal("D004", Shown(screen));
            Assert.Contains("-- dialog", screen);
        }

        [Fact]
        public void AddToCartShowsTheCountAndTheInCartMark()
        {
            Login();
            Assert.DoesNotContain("btnImgChk", OpenDesign("D004"));
            string screen = Run("tap ptrn1");
            Assert.Contains("TextView ratti \"(1)\"", screen);
            Assert.Contains("ImageButton btnImgChk", screen);
            Assert.DoesNotContain("btnImgChk", Run("fling left"));
            screen = Run("tap ptrn1");
            Assert.Contains("TextView ratti \"(2)\"", screen);
            Assert.Contains("ImageButton btnImgChk", screen);
        }

        [Fact]
        public void WishListAddToNewCreatesTheListWithTheDesign()
        {
            Login();
            Assert.Contains("ImageButton ptrn2 [@drawable/wishzylist]", OpenDesign("D004"));
            string screen = Run("tap ptrn2");
            Assert.Contains("TextView \"Add to Exist\"", screen);
            screen = Run("tap \"Add to new\"");
            Run("type " + Field(screen, "WishList Name:") + " Rings");
            screen = Run("tap " + Regex.Match(screen, @"WishList Name:""\n\s+#\d+ EditText.*\n\s+(#\d+) ImageButton").Groups[1].Value);
            Assert.Contains("Wishlist updated", screen);
            Assert.Contains("ImageButton ptrn2 [@drawable/wishzylist2]", screen);
            var list = Server.Store.WishLists.Single(w => w.WLName == "Rings");
            Assert.Equal("demo", list.Owner);
            Assert.Equal(new[] { 104 }, list.Designs);
        }

        [Fact]
        public void WishListAddToExistAddsTheDesignOnceOnly()
        {
            Login();
            OpenDesign("D004");
            Run("tap ptrn2");
            string screen = Run("tap \"Add to Exist\"");
            screen = Run("tap " + Regex.Match(screen, @"TextView ""Bridal""\n(?:.*\n)*?\s+(#\d+) ImageButton \[@drawable/plusnew\]").Groups[1].Value);
            Assert.Contains("Wishlist updated", screen);
            Assert.Contains(104, Server.Store.WishLists.Single(w => w.WLName == "Bridal").Designs);
            Run("back");
            Assert.Contains("Design already in wishlist", Run("tap ptrn2"));
            Assert.Single(Server.Store.WishLists.Single(w => w.WLName == "Bridal").Designs, 104);
        }

        [Fact]
        public void AWishListTheServerDoesNotSaveIsReported()
        {
            Login();
            OpenDesign("D004");
            Run("tap ptrn2");
            string screen = Run("tap \"Add to new\"");
            Run("type " + Field(screen, "WishList Name:") + " Rings");
            Server.Dispose();
            screen = Run("tap " + Regex.Match(screen, @"WishList Name:""\n\s+#\d+ EditText.*\n\s+(#\d+) ImageButton").Groups[1].Value);
            Assert.Contains("-- dialog \"O R O\" --\n   Connection refused", screen.Replace("\r", ""));
            Assert.DoesNotContain("Wishlist updated", screen);
            Assert.Contains("ImageButton ptrn2 [@drawable/wishzylist]", screen);
        }

        [Fact]
        public void OpenedFromAWishListShowsItsDesignsAndDeletesTheShownOne()
        {
            Login();
            Assert.Equal("D003", Shown(OpenWishList("Favourites")));
            Assert.Equal("D007", Shown(Run("fling left")));
            Assert.Equal("D012", Shown(Run("fling left")));
            Assert.Equal("D012", Shown(Run("fling left")));
            Assert.Equal("D007", Shown(Run("fling right")));
            Assert.Contains("Do you want to delete design from wishList ?", Run("tap ptrn2"));
            Assert.Contains("Design deleted successfully", Run("button Yes"));
            Assert.Equal(new[] { 103, 112 }, Server.Store.WishLists.Single(w => w.WLName == "Favourites").Designs);
        }

        [Fact]
        public void FilterListsMetalsAndBrandsAndShowsOnlyMatchingDesigns()
        {
            Login();
            OpenDesign("D004");
            string screen = Run("tap ptrn3");
            Assert.Contains("Spinner selected \"\" items(4): \"\" | \"Gold\" | \"Platinum\" | \"Silver\"", screen);
            Assert.Contains("Spinner selected \"\" items(5): \"\" | \"Aurum\" | \"Kanak\" | \"Heritage\" | \"Nova\"", screen);
            Run("type " + Field(screen, " From Wt") + " 10");
            Run("type " + Field(screen, " To Wt") + " 40");
            Run("pick " + Field(screen, " Metal") + " Gold");
            Run("pick " + Field(screen, " Brand") + " Nova");
            var seen = Walk(Run("tap " + Num(screen, @"ImageButton \[@drawable/back1\]")));
            var expected = Server.Store.DesignList.Where(d => d.Towt >= 10 && d.Towt <= 40 && d.MetalId == 1 && d.BrandId == 4).Select(d => d.No);
            Assert.Equal(expected, seen);

            screen = Run("tap ptrn3");
            Run("type " + Field(screen, " Design No.") + " D02");
            Run("type " + Field(screen, " Pieces") + " 8");
            seen = Walk(Run("tap " + Num(screen, @"ImageButton \[@drawable/back1\]")));
            Assert.Equal(Server.Store.DesignList.Where(d => d.No.Contains("D02") && d.Pieces == 8).Select(d => d.No), seen);
            Assert.NotEmpty(seen);
        }

        /// <summary>The designs shown from the first by swiping left until the last.</summary>
        List<string> Walk(string screen)
        {
            Assert.Contains("ImageButton ptrn3 [@drawable/Filter2]", screen);
            var seen = new List<string> { Shown(screen) };
            for (string next = Shown(Run("fling left")); next != seen.Last(); next = Shown(Run("fling left")))
                seen.Add(next);
            return seen;
        }

        [Fact]
        public void CartDialogShowsTheLinesWithTotalsAndDeletesAndEditsThem()
        {
            Login();
            OpenDesign("D004");
            string screen = CartOf(3);
            Assert.Equal(new[] { "1|D004|9|56.92|2-4|22|", "2|D005|6|12.65|2-4|22|", "3|D006|3|26.38|2-4|22|" }, CartLines(screen));
            Assert.Contains("TextView \"D:#3\"", screen);
            Assert.Contains("TextView \"Pcs:#18\"", screen);
            Assert.Contains("TextView \"Wt:95.95\"", screen);

            screen = Run("tap " + Del(screen, "D004"));
            Assert.Equal(new[] { "1|D005|6|12.65|2-4|22|", "2|D006|3|26.38|2-4|22|" }, CartLines(screen));
            Assert.Contains("TextView \"D:#2\"", screen);
            Assert.Contains("TextView \"Pcs:#9\"", screen);
            Assert.Contains("TextView \"Wt:39.03\"", screen);

            screen = Run("tap \"D005\"");
            Run("type " + Field(screen, " Pieces") + " 4");
            Run("pick " + Field(screen, " Size") + " 2-6");
            Run("pick " + Field(screen, " Karat") + " 18");
            string wt = Regex.Match(Run("screen"), @"TextView "" Wt""\n\s+#\d+ EditText ""(.*)""").Groups[1].Value;
            screen = Run("tap " + Send(screen));
            Assert.DoesNotContain("Change order", screen);
            Assert.Equal(new[] { "1|D005|4|" + wt + "|2-6|18|", "2|D006|3|26.38|2-4|22|" }, CartLines(screen));
            Assert.Contains("TextView \"Pcs:#7\"", screen);
        }

        [Fact]
        public void ALineOpenedForChangeShowsItsOwnSizeAndKarat()
        {
            Login();
            OpenDesign("D004");
            CartOf(1);
            string screen = Run("tap \"D004\"");
            Assert.Matches(@"Spinner selected ""2-4""(.|\n)*Spinner selected ""22""", screen);
            Assert.Matches(@"^1\|D004\|9\|.*\|2-4\|22\|$", Assert.Single(CartLines(Run("tap " + Send(screen)))));
        }

        [Fact]
        public void ADistributorsStockOrderNeedsNoRetailer()
        {
            Run("type txtMobNo 9812345678");
            Run("tap btnGetOTP");
            Run("type txtotp " + LastOtp());
            Run("tap btnSOtp");
            OpenDesign("D004");
            string screen = CartOf(1);
            Run("pick " + Num(screen, @"Spinner selected ""Customer Order""") + " Stock");
            Run("pick " + Num(screen, @"Spinner selected ""[^""]*"" items\(\d+\): ""Retailer""") + " 0");
            int before = Server.Store.Orders.Count;
            Assert.Contains("Status column is updated with orderID", Run("tap " + Send(screen)));
            var order = Server.Store.Orders.Skip(before).Single();
            Assert.Equal(("Stock", "", "RIC011398", "D004"), (order.OrderType, order.RETCID, order.DISTCID, order.DesignCode));
        }

        [Fact]
        public void ALineAddedAfterADeleteIsTheOneItsDeleteRemoves()
        {
            Login();
            OpenDesign("D004");
            Run("tap " + Del(CartOf(3), "D004"));
            Run("back");
            Run("fling left");
            string screen = CartOf(1);
            Assert.Equal(new[] { "1|D005|6|12.65|2-4|22|", "2|D006|3|26.38|2-4|22|" }, CartLines(Run("tap " + Del(screen, "D007"))));
        }

        [Fact]
        public void OpenedFromAWishListTheCartDialogAfterNoShowsOnlyTheCart()
        {
            Login();
            OpenWishList("Favourites");
            Run("tap ptrn1");
            Run("tap ptrn2");
            Run("button No");
            string screen = Run("tap ptrn4");
            Assert.DoesNotContain("delete design from wishList", screen);
            Assert.Equal(new[] { "1|D003|2|43.19|2-4|22|" }, CartLines(screen));
        }

        [Fact]
        public void SendPlacesOneOrderPerLineShowsTheIdsAndEmptiesTheCart()
        {
            Login();
            OpenDesign("D004");
            string screen = CartOf(3);
            screen = Run("tap " + Del(screen, "D004"));
            Assert.Contains("selected \"Customer Order\"", screen);
            Run("pick " + Num(screen, @"Spinner selected ""[^""]*"" items\(3\): ""Distributor""") + " Kanchan Wholesale");
            int before = Server.Store.Orders.Count;
            screen = Run("tap " + Send(screen));
            Assert.Contains("Status column is updated with orderID", screen);
            var orders = Server.Store.Orders.Skip(before).ToList();
            Assert.Equal(new[] { "D005", "D006" }, orders.Select(o => o.DesignCode));
            Assert.All(orders, o => Assert.Equal(("Customer Order", "RET001", "DIS002", "2-4", "22"), (o.OrderType, o.RETCID, o.DISTCID, o.Size, o.Carat)));
            Assert.Equal(new[] { "1|D005|6|12.65|2-4|22|" + orders[0].OrderId, "2|D006|3|26.38|2-4|22|" + orders[1].OrderId }, CartLines(screen));
            Run("button OK");
            screen = Run("back");
            Assert.DoesNotContain("ratti", screen);
            Assert.Contains("Cart is Empty", Run("tap ptrn4"));
        }

        [Fact]
        public void SendWithoutAnOrderTypeIsRefused()
        {
            Login();
            OpenDesign("D004");
            string screen = CartOf(1);
            Run("pick " + Num(screen, @"Spinner selected ""[^""]*"" items\(4\): "" """) + " 0");
            int before = Server.Store.Orders.Count;
            Assert.Contains("Please, select order type", Run("tap " + Send(screen)));
            Assert.Equal(before, Server.Store.Orders.Count);
        }

        [Fact]
        public void BackToTheMainScreenCarriesTheCartToTheCatalogue()
        {
            Login();
            OpenWishList("Favourites");
            Run("tap ptrn1");
            Assert.Contains("== ORO (NavMainAct) ==", Run("back"));
            string screen = OpenDesign("D003");
            Assert.Contains("TextView ratti \"(1)\"", screen);
            Assert.Contains("ImageButton btnImgChk", screen);
        }
    }
}
