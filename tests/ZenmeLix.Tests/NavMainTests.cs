namespace ZenmeLix.Tests
{
    public class NavMainTests : AppTest
    {
        [Fact]
        public void TheDrawerListsTheEntriesAndShowsIntroFirst()
        {
            string screen = Login();
            Assert.Contains("ListView left_drawer items(19): \"Intro\" | \"ViewDesign01\"", screen);
            Assert.Contains("url=http://portal.example/apisupport2/intro.aspx", screen);
        }

        [Fact]
        public void ThePortalSectionsLoadTheirPageWithTheUsersParameters()
        {
            Login();
            foreach (var (entry, page) in new[] { ("ViewDesign", "viewDesign"), ("NewOrder01", "NOrder"), ("ViewOrder", "OrdersSupport"), ("Catalog", "catsupport"), ("Catalog2", "catsupport2") })
            {
                string screen = Run("pick left_drawer " + entry);
                Assert.Matches("url=http://portal.example/apisupport2/" + page + @"\.aspx\?VURL=", screen);
            }
        }

        [Fact]
        public void IntrooldAndGainsShowTheirWelcomeText()
        {
            Login();
            Assert.Contains("Welcome to Lumora world", Run("pick left_drawer Introold"));
            Assert.Contains("Welcome to Gains world", Run("pick left_drawer Gains"));
        }
    }
}
