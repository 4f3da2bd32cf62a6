namespace ZenmeLix.Tests
{
    /// <summary>The server's rules, through the app's own calls (ApiValues) as the logged-in seeded user.</summary>
    public class ServerApiTests : AppTest
    {
        ApiValues Api(string password = "demo123") { return new ApiValues("demo", password, Server.Url + "/", "USERNAME="); }

        ZenmeLix.Server.WishList List(string wlid) { return Server.Store.WishLists.Single(w => w.WLID.ToString() == wlid); }

        [Fact]
        public void ANewWishListIsFilledAndEmptied()
        {
            string wlid = Api().SaveNewWishList("Rings");
            Assert.True(int.TryParse(wlid, out _), wlid);
            Assert.Equal("demo", List(wlid).Owner);

            Assert.Equal("M1608", Api().SaveNewWishListData(wlid, "107"));
            Assert.Equal("M1457", Api().SaveNewWishListData(wlid, "107"));
            Assert.Equal(new[] { 107 }, List(wlid).Designs);

            Assert.Equal("M1398", Api().DeleteDesignWishList(wlid, "107"));
            Assert.Empty(List(wlid).Designs);
            Assert.Equal("Design not in wishlist", Api().DeleteDesignWishList(wlid, "107"));
        }

        [Fact]
        public void AWishListNameAlreadyUsedIsRefused()
        {
            int lists = Server.Store.WishLists.Count;
            Assert.Equal("Error To Save:M1457", Api().SaveNewWishList("Favourites"));
            Assert.Equal(lists, Server.Store.WishLists.Count);
        }

        [Fact]
        public void TheWishListLimitIsTenPerUser()
        {
            for (int i = 3; i <= 10; i++) Assert.True(int.TryParse(Api().SaveNewWishList("List" + i), out _));
            Assert.Equal("Error To Save:M2397", Api().SaveNewWishList("List11"));
            Assert.Equal(10, Server.Store.WishLists.Count(w => w.Owner == "demo"));
        }

        [Fact]
        public void ADesignWithoutListGoesToTheNewestList()
        {
            string wlid = Api().SaveNewWishList("Rings");
            Assert.Equal("M1608", Api().SaveNewWishListData("", "D020"));
            Assert.Equal(new[] { 120 }, List(wlid).Designs);
        }

        [Fact]
        public void AnOrderIsSavedWithANewOrderIdAndCheckCode()
        {
            string first = Api().SaveOrder("", "RIC011398", "22", "2", "Customer Order", "D007", "Hallmark", "2-4", "", "12.45");
            string second = Api().SaveOrder("", "DIS002", "18", "1", "Sample", "D012", "", "2-6", "", "8");
            Assert.NotEqual(first, second);

            var o = Server.Store.Orders.Single(x => x.OrderId.ToString() == first);
            Assert.Matches("^[A-Z0-9]{6}$", o.CheckCode);
            Assert.Equal(("demo", "RET001", "RIC011398", "Customer Order", "D007", "22", "2", "12.45", "2-4", "Hallmark", 0),
                (o.Owner, o.RETCID, o.DISTCID, o.OrderType, o.DesignCode, o.Carat, o.Pcs, o.Wt, o.Size, o.strComments, o.IsViewed));
            Assert.Equal(Server.Store.DesignByNo("D007").PC, o.PC);
        }

        [Fact]
        public void AStockOrderTakesTheItemsDesign()
        {
            string id = Api().SaveOrderStock("RIC011398", "1", "2", "7.70");
            var o = Server.Store.Orders.Single(x => x.OrderId.ToString() == id);
            Assert.Equal(("Stock", "D008", "RET001", "RIC011398", 2), (o.OrderType, o.DesignCode, o.RETCID, o.DISTCID, o.StockId));
            Assert.Contains(Server.Store.StockList, s => s.Id == 2);

            int orders = Server.Store.Orders.Count;
            Assert.Equal("", Api().SaveOrderStock("RIC011398", "1", "999", "1"));
            Assert.Equal(orders, Server.Store.Orders.Count);
        }

        [Fact]
        public void WrongCredentialsSaveNothing()
        {
            int orders = Server.Store.Orders.Count, lists = Server.Store.WishLists.Count;
            Assert.Equal("", Api("wrong").SaveOrder("", "RIC011398", "22", "1", "Stock", "D001", "", "", "", "1"));
            Assert.Equal("", Api("wrong").SaveNewWishList("Rings"));
            Assert.Equal((orders, lists), (Server.Store.Orders.Count, Server.Store.WishLists.Count));
        }

        [Fact]
        public void TheMastersListTheirItemsInIdOrder()
        {
            Assert.Equal(new[] { "", "Customer Order", "Stock", "Sample" }, Api().getOrderTypeVal("ordertype"));
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Api().getOrderTypeids("carat"));
            Assert.Equal(new[] { "", "18", "22", "23", "24" }, Api().getOrderTypeVal("carat"));
            Assert.Equal(new[] { "--Select--", "18K", "22K", "23K", "24K" }, Api().getCStamp("carat"));
            Assert.Equal(21, Api().getOrderTypeVal("msize").Count);
            Assert.Equal(new[] { "RIC011398", "DIS002" }, Api().getOrderTypeVal("distributorIds"));

            var ds = Api().GetMasters("MMETAL,MBRAND");
            Assert.Equal(new[] { "", "Gold", "Platinum", "Silver" }, ds.Tables["Metal"].Rows.Cast<System.Data.DataRow>().Select(r => r["metalname"].ToString()));
            Assert.Equal("0", ds.Tables["Brand"].Rows[0]["id"]);
            Assert.Equal(5, ds.Tables["Brand"].Rows.Count);
            Assert.Null(ds.Tables["ISDCode"]);
            Assert.Contains("91", Api().GetMasters("ISDCODE").Tables["ISDCode"].Rows.Cast<System.Data.DataRow>().Select(r => r["ISDCode"].ToString()));
        }
    }
}
