using System.Globalization;
using System.Text.RegularExpressions;
using ZenmeLix.Server;

namespace ZenmeLix.Tests
{
    public class MenuViewDesignTests : AppTest
    {
        [Fact]
        public void ADesignNumberShowsItsImage()
        {
            Login();
            Run("pick left_drawer ViewDesign01");
            Assert.Contains("imageView2 [no image]", Run("type txtDesign1 D007"));
            Assert.Contains("imageView2 [bitmap 717x1230]", Run("tap btnDispImage"));
        }

        [Fact]
        public void AnUnknownDesignNumberDoesNotCrash()
        {
            Login();
            Run("pick left_drawer ViewDesign01");
            Run("type txtDesign1 X999");
            Assert.Contains("(NavMainAct)", Run("tap btnDispImage"));
        }
    }

    public class MenuNewOrderTests : AppTest
    {
        string OpenNewOrder()
        {
            Login();
            return Run("pick left_drawer NewOrder");
        }

        string ChooseAll()
        {
            Run("pick drpCarat 22");
            Run("pick spnOrdSize 2-4");
            Run("pick spnOrdType Stock");
            return Run("pick txtfilDdisttrib Kanchan Wholesale");
        }

        [Fact]
        public void OpeningFillsTheListsAndShowsToday()
        {
            string screen = OpenNewOrder();
            Assert.Contains("lblFromDate \"" + DateTime.Now.ToString("yyyy-MMM-dd") + "\"", screen);
            Assert.Contains("spnOrdType selected \"\" items(4): \"\" | \"Customer Order\" | \"Stock\" | \"Sample\"", screen);
            Assert.Contains("spnOrdSize selected \"\" items(21): \"\" | \"2-1\"", screen);
            Assert.Contains("drpCarat selected \"\" items(5): \"\" | \"18\" | \"22\" | \"23\" | \"24\"", screen);
            Assert.Contains("txtfilDdisttrib \"\" hint \"Distributor\" items(2): \"Rich Gold Distributors\" | \"Kanchan Wholesale\"", screen);
        }

        [Fact]
        public void APickedDateShowsInTheLabel()
        {
            OpenNewOrder();
            Assert.Contains("date picker " + DateTime.Now.ToString("yyyy-MM-dd"), Run("tap btnFromDate"));
            string screen = Run("date 2025-03-14");
            Assert.Contains("lblFromDate \"" + new DateTime(2025, 3, 14).ToString("yyyy-MMM-dd") + "\"", screen);
            Assert.DoesNotContain("-- dialog", screen);
        }

        [Fact]
        public void ShowDesignFillsThumbnailPiecesWeightAndCarat()
        {
            OpenNewOrder();
            Assert.Contains("Please Enter DesignNo.", Run("tap button1"));
            Run("back");
            Run("type txtOrderDesignNo D007");
            string screen = Run("tap button1");
            Assert.Contains("OrderPic [bitmap 100x100]", screen);
            Assert.Contains("txtGoldPieces \"10\"", screen);
            Assert.Contains("txtNoeFromWeight \"40.11\"", screen);
            Assert.Contains("drpCarat selected \"24\"", screen);
        }

        [Fact]
        public void APhotoFromTheCameraShowsInOrderPic()
        {
            string photo = Path.Combine(Path.GetTempPath(), "menu-photo-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(photo, Answers.Png(400, 300, 120));
            OpenNewOrder();
            Assert.Matches("IMAGE_CAPTURE output=file://\\S+/DCIM/myPhoto_", Run("tap btnUploadImg"));
            string screen = Run("photo " + photo);
            File.Delete(photo);
            Assert.Contains("OrderPic [bitmap 133x100]", screen);
        }

        [Fact]
        public void CreateOrderSavesTheChosenValues()
        {
            OpenNewOrder();
            Run("type txtOrderDesignNo D007");
            Run("tap button1");
            ChooseAll();
            int before = Server.Store.Orders.Count;
            string screen = Run("tap btnCreateOrd");
            Assert.Equal(before + 1, Server.Store.Orders.Count);
            var order = Server.Store.Orders.Last();
            Assert.Contains("-- dialog \"L U M O R A\" --\n   " + order.OrderId, screen.Replace("\r", ""));
            Assert.Equal(("D007", "DIS002", "2", "4", "Stock", "10"), (order.DesignCode, order.DISTCID, order.Carat, order.Size, order.OrderType, order.Pcs));
        }

        [Fact]
        public void AnOrderFromAPhoneInGermanIsDueInThreeDays()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                OpenNewOrder();
                Run("type txtOrderDesignNo D007");
                Run("tap button1");
                ChooseAll();
                Run("tap btnCreateOrd");
            }
            finally { CultureInfo.CurrentCulture = culture; }
            Assert.Equal(DateTime.Today.AddDays(3).ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture), Server.Store.Orders.Last().DueDate);
        }

        [Fact]
        public void EachMissingChoiceHasItsMessage()
        {
            OpenNewOrder();
            int before = Server.Store.Orders.Count;
            foreach (var (message, pick) in new[] { ("Please Select Carat", "drpCarat 22"), ("Please Select Size", "spnOrdSize 2-4"),
                ("Please Select OrderType", "spnOrdType Stock"), ("Please Selecte Distributor", "txtfilDdisttrib Kanchan Wholesale") })
            {
                Assert.Contains(message, Run("tap btnCreateOrd"));
                Run("back");
                Run("pick " + pick);
            }
            Assert.Equal(before, Server.Store.Orders.Count);
        }

        [Fact]
        public void AServerThatCannotBeReachedIsReported()
        {
            Login();
            Server.Dispose();
            string screen = Run("pick left_drawer NewOrder");
            Assert.Contains("-- dialog \"L U M O R A\"", screen);
            Assert.Contains("lblFromDate", screen);
        }

        [Fact]
        public void AServerLostAfterOpeningIsReported()
        {
            OpenNewOrder();
            Run("type txtOrderDesignNo D007");
            ChooseAll();
            Server.Dispose();
            Assert.Contains("refused", Run("tap button1"));
            Run("back");
            string screen = Run("tap btnCreateOrd");
            Assert.Contains("-- dialog \"L U M O R A\"", screen);
            Assert.Contains("refused", screen);
        }

        [Fact]
        public void ADistributorNotInTheListAsksForOne()
        {
            OpenNewOrder();
            ChooseAll();
            Run("type txtfilDdisttrib Kanchan");
            int before = Server.Store.Orders.Count;
            Assert.Contains("Please Selecte Distributor", Run("tap btnCreateOrd"));
            Assert.Equal(before, Server.Store.Orders.Count);
        }
    }

    public class MenuCatalogTests : AppTest
    {
        static List<string> Designs(string screen)
        {
            string list = screen.Split("-- dialog")[0];
            return Regex.Matches(list, "TextView \"(D\\d{3})\"").Select(m => m.Groups[1].Value).ToList();
        }

        static List<decimal> Weights(string screen)
        {
            return Regex.Matches(screen, "TextView \"WT     :\"\\s+#\\d+ TextView \"([\\d.]+)\"")
                .Select(m => decimal.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)).ToList();
        }

        string OpenCatalog()
        {
            Login();
            return Run("pick left_drawer Catalog01");
        }

        string SortByWeightDescending()
        {
            Run("tap btnSubmit00");
            string panel = Phone.Screen();
            string name = Regex.Match(panel, "#(\\d+) Spinner selected \"designno\"").Groups[1].Value;
            string type = Regex.Match(panel, "#(\\d+) Spinner selected \"Asc\"").Groups[1].Value;
            Run("pick #" + name + " towt");
            Run("pick #" + type + " Desc");
            return Run("tap \"Apply Sort\"");
        }

        string Filter(string fromWt, string toWt, string design)
        {
            string panel = Run("tap btnprintImgs");
            var boxes = Regex.Matches(panel, "#(\\d+) EditText \"\"").Select(m => m.Groups[1].Value).ToList();
            if (fromWt != "") Run("type #" + boxes[1] + " " + fromWt);
            if (toWt != "") Run("type #" + boxes[2] + " " + toWt);
            if (design != "") Run("type #" + boxes[4] + " " + design);
            return Run("tap \"Apply Filter\"");
        }

        [Fact]
        public void OpeningShowsTheFirstTenDesignsAndThePages()
        {
            string screen = OpenCatalog();
            Assert.Equal(Enumerable.Range(1, 10).Select(i => "D" + i.ToString("000")), Designs(screen));
            Assert.Contains("drpcatpage selected \"1\" items(5): \"1\" | \"2\" | \"3\" | \"4\" | \"5\"", screen);
            Assert.Matches("ImageView \\[bitmap 100x100\\]\\s+#\\d+ TextView \"DesignNo : \"\\s+#\\d+ TextView \"D001\"\\s+#\\d+ TextView \"Pcs    : \"\\s+#\\d+ TextView \"8\"\\s+#\\d+ TextView \"WT     :\"\\s+#\\d+ TextView \"15.73\"", screen);
        }

        [Fact]
        public void AServerThatCannotBeReachedIsReported()
        {
            Login();
            Server.Dispose();
            string screen = Run("pick left_drawer Catalog01");
            Assert.Contains("-- dialog \"L U M O R A\"", screen);
            Assert.Empty(Designs(screen));
        }

        [Fact]
        public void AServerLostAfterOpeningIsReported()
        {
            OpenCatalog();
            string screen = Run("tap \"D007\"");
            Run("pick #" + Regex.Match(screen, "#(\\d+) Spinner selected \"\" items\\(21\\)").Groups[1].Value + " 2-4");
            Run("pick #" + Regex.Match(screen, "#(\\d+) AutoCompleteTextView \"\"").Groups[1].Value + " Rich Gold Distributors");
            Server.Dispose();
            Assert.Contains("refused", Run("tap \"Create Order\""));
            Run("back");
            Run("back");
            Assert.Contains("refused", Run("tap \"D005\""));
            Run("back");
            screen = Run("pick drpcatpage 2");
            Assert.Contains("refused", screen);
            Assert.Empty(Designs(screen));
            Run("back");
            Assert.Contains("refused", SortByWeightDescending());
        }

        [Fact]
        public void PickingAPageShowsItsDesigns()
        {
            OpenCatalog();
            Assert.Equal(new[] { "D041", "D042", "D043", "D044", "D045" }, Designs(Run("pick drpcatpage 5")));
            Assert.Equal("D021", Designs(Run("pick drpcatpage 3"))[0]);
        }

        [Fact]
        public void PickingPageOneAgainShowsTheFirstDesigns()
        {
            OpenCatalog();
            Run("pick drpcatpage 5");
            Assert.Equal(Enumerable.Range(1, 10).Select(i => "D" + i.ToString("000")), Designs(Run("pick drpcatpage 1")));
        }

        [Fact]
        public void ApplySortOrdersTheList()
        {
            OpenCatalog();
            var weights = Weights(SortByWeightDescending());
            var all = Server.Store.DesignList.Select(d => d.Towt).OrderByDescending(w => w).Take(10);
            Assert.Equal(all, weights);
        }

        [Fact]
        public void PagesKeepTheSort()
        {
            OpenCatalog();
            SortByWeightDescending();
            var weights = Weights(Run("pick drpcatpage 2"));
            Assert.Equal(Server.Store.DesignList.Select(d => d.Towt).OrderByDescending(w => w).Skip(10).Take(10), weights);
        }

        [Fact]
        public void ApplyFilterShowsOnlyTheMatchingDesigns()
        {
            OpenCatalog();
            string screen = Filter("20", "40", "");
            var expected = Server.Store.DesignList.Where(d => d.Towt >= 20 && d.Towt <= 40).Select(d => d.No).ToList();
            Assert.Equal(expected.Take(10), Designs(screen));
            Assert.Contains("drpcatpage selected \"1\" items(2): \"1\" | \"2\"", screen);
            Assert.Equal(expected.Skip(10).Take(10), Designs(Run("pick drpcatpage 2")));
            Assert.Empty(Designs(Filter("", "", "ZZZ")));
        }

        [Fact]
        public void AFilterBoxLeftEmptyDoesNotFilterTheNextSort()
        {
            OpenCatalog();
            string panel = Run("tap btnprintImgs");
            Run("type #" + Regex.Match(panel, "#(\\d+) EditText \"\"").Groups[1].Value + " 8");
            Run("tap \"Apply Filter\"");
            Filter("10", "30", "");
            var expected = Server.Store.DesignList.Select(d => d.Towt).Where(w => w >= 10 && w <= 30).OrderByDescending(w => w).Take(10);
            Assert.Equal(expected, Weights(SortByWeightDescending()));
        }

        [Fact]
        public void QuickOrderFromARowSavesTheOrder()
        {
            OpenCatalog();
            string screen = Run("tap \"D007\"");
            Assert.Matches("TextView \"D007\"\\s+#\\d+ TextView \"Pcs  \"\\s+#\\d+ TextView \"10\"\\s+#\\d+ TextView \"Wt  \"\\s+#\\d+ TextView \"40.11\"", screen);
            string size = Regex.Match(screen, "#(\\d+) Spinner selected \"\" items\\(21\\)").Groups[1].Value;
            string dist = Regex.Match(screen, "#(\\d+) AutoCompleteTextView \"\"").Groups[1].Value;
            Run("pick #" + size + " 2-4");
            Run("pick #" + dist + " Rich Gold Distributors");
            screen = Run("tap \"Create Order\"");
            var order = Server.Store.Orders.Last();
            Assert.Contains("-- dialog \"L U M O R A\" --\n   " + order.OrderId, screen.Replace("\r", ""));
            Assert.Equal(("D007", "RIC011398", "24K", "2-4", "10"), (order.DesignCode, order.DISTCID, order.Carat, order.Size, order.Pcs));
        }

        [Fact]
        public void QuickOrderNeedsSizeAndDistributor()
        {
            OpenCatalog();
            string screen = Run("tap \"D003\"");
            string size = Regex.Match(screen, "#(\\d+) Spinner selected \"\" items\\(21\\)").Groups[1].Value;
            int before = Server.Store.Orders.Count;
            Assert.Contains("Please Select Size !", Run("tap \"Create Order\""));
            Run("back");
            Run("pick #" + size + " 2-5");
            Assert.Contains("Please Select Dist !", Run("tap \"Create Order\""));
            Run("back");
            Run("type #" + Regex.Match(Phone.Screen(), "#(\\d+) AutoCompleteTextView \"\"").Groups[1].Value + " Rich Gold");
            Assert.Contains("Please Select Dist !", Run("tap \"Create Order\""));
            Assert.Equal(before, Server.Store.Orders.Count);
        }

        [Fact]
        public void TappingAThumbnailOpensTheLargeImage()
        {
            string screen = OpenCatalog();
            string image = Regex.Match(screen, "#(\\d+) ImageView \\[bitmap 100x100\\]\\s+#\\d+ TextView \"DesignNo : \"\\s+#\\d+ TextView \"D004\"").Groups[1].Value;
            screen = Run("tap #" + image);
            Assert.Matches("-- dialog --\\s+#\\d+ ImageView \\[bitmap 620x620\\]", screen);
        }
    }
}
