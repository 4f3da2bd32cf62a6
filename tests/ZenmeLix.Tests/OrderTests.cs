using System.Text.RegularExpressions;

namespace ZenmeLix.Tests
{
    public class OrderTests : AppTest
    {
        /// <summary>The drawer's OrderList after the registration login.</summary>
        string OpenOrders()
        {
            Login();
            return Run("pick left_drawer OrderList");
        }

        /// <summary>The texts of the order list's rows, one string a row ("100002|D012|12-Feb-2024|15/Feb/2024|New").</summary>
        static List<string> Rows(string screen)
        {
            return Regex.Matches(screen, @"TableRow\n((?:    #\d+ TextView "".*""\n)+)")
                .Select(m => string.Join("|", Regex.Matches(m.Groups[1].Value, @"""(.*)""").Select(t => t.Groups[1].Value)))
                .ToList();
        }

        static string Image(string screen)
        {
            return "#" + Regex.Match(screen, @"#(\d+) GestureWeb").Groups[1].Value;
        }

        [Fact]
        public void OrderListShowsTheSeededOrdersAndAnOrderPlacedSince()
        {
            Login();
            string placed = new ApiValues("demo", "demo123", Server.Url + "/", "USERNAME=")
                .SaveOrder("", "RIC011398", "22", "3", "Customer Order", "D007", "", "2-4", "2-4", "12.5");
            string screen = Run("pick left_drawer OrderList");
            Assert.Contains("== Order List (OrderList) ==", screen);
            string today = DateTime.Now.ToString("dd-MMM-yyyy");
            Assert.Equal(new[] { placed + "|D007|" + today + "|" + DateTime.Now.AddDays(3).ToString("dd/MMM/yyyy") + "|New",
                "100003||01-Mar-2024|04/Mar/2024|New", "100002|D012|12-Feb-2024|15/Feb/2024|New", "100001|D007|05-Jan-2024|08/Jan/2024|" },
                Rows(screen));
        }

        [Fact]
        public void TappingAnOrderShowsItsCardAndMarksItViewed()
        {
            OpenOrders();
            string card = Run("tap \"100002\"");
            Assert.Contains("== Order Details (OLPopUp) ==", card);
            foreach (string text in new[] { "P3N8WD", "100002", "Sample", "D012", "15/Feb/2024", "12-Feb-2024", "Kanchan Wholesale", "A1", "5", "2-6", "50.76", "18", "Matt finish" })
                Assert.Contains("TextView \"" + text + "\"", card);
            Assert.Contains("GetDesignImage.aspx?USERNAME=demo&PASSWORD=demo123&HEIGHT=147&WIDTH=147&DESIGNNO=D012", card);
            Assert.Equal(1, Server.Store.Orders.Single(o => o.OrderId == 100002).IsViewed);
            Assert.Contains("100002|D012|12-Feb-2024|15/Feb/2024|", Rows(Run("back")));
        }

        [Fact]
        public void SwipingTheCardShowsTheNextAndPreviousOrder()
        {
            OpenOrders();
            Run("tap \"100002\"");
            Assert.Contains("TextView \"K7Q2XM\"", Run("fling left tbl001"));
            Assert.Contains("TextView \"P3N8WD\"", Run("fling right tbl001"));
            string photo = Run("fling right tbl001");
            Assert.Contains("TextView \"Z4TB9R\"", photo);
            Assert.Contains("HEIGHT=147&WIDTH=147&OrderId=100003", photo);
        }

        [Fact]
        public void LongPressOnTheImageShowsItLargeAndTapOrBackReturnsToTheCard()
        {
            OpenOrders();
            string card = Run("tap \"100002\"");
            string large = Run("longpress " + Image(card));
            Assert.Contains("== ImagePopupcs (ImagePopupcs) ==", large);
            Assert.Contains("GestureWeb url=" + Server.Url + "/GetDesignImage.aspx?USERNAME=demo&PASSWORD=demo123&HEIGHT=300&WIDTH=300&DESIGNNO=D012", large);
            card = Run("tap tdv010");
            Assert.Contains("== Order Details (OLPopUp) ==", card);
            Assert.Contains("TextView \"P3N8WD\"", card);
            Run("longpress " + Image(card));
            card = Run("back");
            Assert.Contains("== Order Details (OLPopUp) ==", card);
            Assert.Contains("TextView \"P3N8WD\"", card);
        }

        [Fact]
        public void TheInfoBlockAndBackReturnToTheOrderList()
        {
            OpenOrders();
            Run("tap \"100002\"");
            Assert.Contains("== Order List (OrderList) ==", Run("tap \"OType\""));
            Run("tap \"100001\"");
            string list = Run("back");
            Assert.Contains("== Order List (OrderList) ==", list);
            Assert.Equal(3, Rows(list).Count);
            Assert.Contains("== ORO (NavMainAct) ==", Run("back"));
        }

        [Fact]
        public void SwipingPastTheFirstOrLastOrderKeepsTheCard()
        {
            OpenOrders();
            Run("tap \"100003\"");
            Assert.Contains("TextView \"Z4TB9R\"", Run("fling right tbl001"));
            Run("fling left tbl001");
            Run("fling left tbl001");
            Assert.Contains("TextView \"K7Q2XM\"", Run("fling left tbl001"));
        }

        [Fact]
        public void AServerThatCannotBeReachedIsReportedOnTheOrderList()
        {
            Login();
            Server.Dispose();
            string screen = Run("pick left_drawer OrderList");
            Assert.Contains("== Order List (OrderList) ==", screen);
            Assert.Contains("-- dialog \"ORO\" --", screen);
            Assert.Empty(Rows(screen));
        }
    }
}
