using System.Text.RegularExpressions;
using ZenmeLix.Server;

namespace ZenmeLix.Tests
{
    /// <summary>The screens the drawer opens on the user's own lists: wish lists, contact persons, the app version.</summary>
    public class ListScreensTests : AppTest
    {
        /// <summary>The seeded contact person of the distributor RIC011398, whose user (dist) has no wish lists.</summary>
        const string DistMobile = "9812345678";

        string LoginAs(string mobile)
        {
            Run("type txtMobNo " + mobile);
            Run("tap btnGetOTP");
            Run("type txtotp " + LastOtp());
            return Run("tap btnSOtp");
        }

        /// <summary>The wish-list names in the order of the table's rows.</summary>
        static string Rows(string screen)
        {
            string data = screen.Substring(screen.IndexOf("tblData"));
            return string.Join(",", Regex.Matches(data, @"TableRow\n\s+#\d+ TextView ""\d+""\n\s+#\d+ TextView ""([^""]*)""").Select(m => m.Groups[1].Value));
        }

        static string DeleteIconOf(string screen, string name)
        {
            return "#" + Regex.Match(screen.Substring(screen.IndexOf("\"" + name + "\"")), @"#(\d+) ImageButton").Groups[1].Value;
        }

        [Fact]
        public void OpeningShowsTheUsersListsOneRowEach()
        {
            Login();
            string screen = Run("pick left_drawer Wish_List");
            Assert.Contains("== Wish_List (Wish_List) ==", screen);
            Assert.Equal("Favourites,Bridal", Rows(screen));
            Assert.Matches(@"TextView ""1""\n\s+#\d+ TextView ""Favourites""\n\s+#\d+ TextView ""2024-01-05""\n\s+#\d+ TextView ""3""\n\s+#\d+ ImageButton \[@drawable/clickimage\]", screen);
        }

        [Fact]
        public void TheDateAndCountHeadersSortTheRowsOneWayThenTheOther()
        {
            Login();
            var gifts = Server.Store.NewList(Server.Store.UserByName("demo"), "Gifts", "2023-12-01");
            gifts.Designs.Add(110);
            Assert.Equal("Favourites,Bridal,Gifts", Rows(Run("pick left_drawer Wish_List")));
            Assert.Equal("Gifts,Favourites,Bridal", Rows(Run("tap \"WishDate\"")));
            Assert.Equal("Bridal,Favourites,Gifts", Rows(Run("tap \"WishDate\"")));
            Assert.Equal("Gifts,Bridal,Favourites", Rows(Run("tap \"#D\"")));
            Assert.Equal("Favourites,Bridal,Gifts", Rows(Run("tap \"#D\"")));
        }

        [Fact]
        public void TappingARowOpensTheCatalogueOnThatList()
        {
            Login();
            Run("pick left_drawer Wish_List");
            string screen = Run("tap \"Bridal\"");
            Assert.Contains("(Act_Catelog1) ==", screen);
            Assert.Equal("2", Phone.Current.Intent.GetStringExtra("WLID"));
        }

        [Fact]
        public void TheDeleteIconDeletesTheListOnTheServerAndItsRow()
        {
            Login();
            string screen = Run("pick left_drawer Wish_List");
            screen = Run("tap " + DeleteIconOf(screen, "Favourites"));
            Assert.Contains("Record Deleted Successfully", screen);
            Assert.Equal("Bridal", Rows(screen));
            Assert.DoesNotContain(Server.Store.WishLists, w => w.WLName == "Favourites");
            Assert.Contains(Server.Store.WishLists, w => w.WLName == "Bridal");
        }

        [Fact]
        public void AUserWithNoListsGetsAnEmptyTable()
        {
            LoginAs(DistMobile);
            string screen = Run("pick left_drawer Wish_List");
            Assert.Contains("== Wish_List (Wish_List) ==", screen);
            Assert.Contains("TextView \"WishDate\"", screen);
            Assert.EndsWith("TableLayout tblData", screen.TrimEnd());
        }

        [Fact]
        public void SortingAfterADeleteDoesNotBringTheDeletedListBack()
        {
            Login();
            string screen = Run("pick left_drawer Wish_List");
            Run("tap " + DeleteIconOf(screen, "Favourites"));
            Run("back");
            Assert.Equal("Bridal", Rows(Run("tap \"WishDate\"")));
        }

        [Fact]
        public void TheCountHeaderSortsCountsOfTwoDigitsAsNumbers()
        {
            Login();
            var gifts = Server.Store.NewList(Server.Store.UserByName("demo"), "Gifts", "2023-12-01");
            gifts.Designs.AddRange(Enumerable.Range(101, 12));
            Run("pick left_drawer Wish_List");
            Assert.Equal("Bridal,Favourites,Gifts", Rows(Run("tap \"#D\"")));
            Assert.Equal("Gifts,Favourites,Bridal", Rows(Run("tap \"#D\"")));
        }

        [Fact]
        public void ADeleteTheServerDoesNotAnswerIsReportedAndTheRowStays()
        {
            Login();
            string screen = Run("pick left_drawer Wish_List");
            Server.Dispose();
            screen = Run("tap " + DeleteIconOf(screen, "Favourites"));
            Assert.DoesNotContain("Record Deleted Successfully", screen);
            Assert.Contains("-- dialog", screen);
            Assert.Equal("Favourites,Bridal", Rows(screen));
        }

        [Fact]
        public void ListsTheServerDoesNotSendAreReportedAndTheHeadersSortNothing()
        {
            Login();
            Server.Dispose();
            string screen = Run("pick left_drawer Wish_List");
            Assert.Contains("-- dialog", screen);
            Run("back");
            screen = Run("tap \"#D\"");
            Assert.Contains("== Wish_List (Wish_List) ==", screen);
            Assert.Equal("", Rows(screen));
        }

        void AddPerson(string dob)
        {
            Server.Store.Persons.Add(new Person { PersonId = 9, CID = "RET001", FN = "Vikram", LN = "Shah", Designation = "Sales", ISD = "91", Mobile = "9898989898", Email = "vikram@demo-retail.example", CityId = 2, DOB = dob });
        }

        [Fact]
        public void ViewPersonShowsABlockPerPersonWithThe1900DateBlank()
        {
            Login();
            AddPerson("01/Jan/1900");
            string screen = Run("pick left_drawer ViewPerson");
            Assert.Contains("== Person List (PersonList) ==", screen);
            Assert.Contains("TextView txtName \"demo\"", screen);
            Assert.Matches(@"""Asha Rao""[^#]*#\d+ TextView ""Designation ""[^#]*#\d+ TextView ""Owner""[^#]*#\d+ TextView ""Mobile ""[^#]*#\d+ TextView ""9876543210""" +
                @"[^#]*#\d+ TextView ""Email ""[^#]*#\d+ TextView ""asha@demo-retail.example""[^#]*#\d+ TextView ""DOB ""[^#]*#\d+ TextView ""12/Mar/1985""", screen);
            Assert.Matches(@"""Vikram Shah""(.|\n)*TextView ""DOB ""\n\s+#\d+ TextView """"", screen);
            Assert.Equal(2, Regex.Matches(screen, "TextView \"Name \"").Count);
        }

        [Fact]
        public void ClientListShowsThePersonsInCPersonsFields()
        {
            Login();
            AddPerson("05/Jun/1990");
            string screen = Run("pick left_drawer ClientList");
            Assert.Contains("== Person List (CPerson) ==", screen);
            Assert.Matches(@"txtcount ""1""\n.*TextView010 ""Asha Rao""\n.*TextView011 ""Owner""\n.*TextView012 ""9876543210""\n.*TextView013 ""91""\n" +
                @".*TextView014 ""asha@demo-retail.example""\n.*TextView015 ""Mumbai""", screen);
            Assert.Matches(@"txtcount1 ""9""\n.*TextView016 ""Vikram Shah""\n.*TextView018 ""Sales""\n(.*\n){3}.*TextView022 ""Delhi""", screen);
            Assert.Contains("txtcount2 \"0\"", screen);
        }

        [Fact]
        public void AnUnreachableServerIsReportedOnViewPersonAndClientList()
        {
            Login();
            Server.Dispose();
            string screen = Run("pick left_drawer ViewPerson");
            Assert.Contains("(PersonList)", screen);
            Assert.Matches(@"-- dialog ""ORO"" --\n\s+\S+", screen.Replace("\r", ""));
            Run("back");
            Run("back");
            screen = Run("pick left_drawer ClientList");
            Assert.Contains("(CPerson)", screen);
            Assert.Matches(@"-- dialog ""ORO"" --\n\s+\S+", screen.Replace("\r", ""));
        }

        [Fact]
        public void AClientWithNoPersonsGetsEmptyScreens()
        {
            Login();
            Server.Store.Persons.RemoveAll(p => p.CID == "RET001");
            string screen = Run("pick left_drawer ViewPerson");
            Assert.EndsWith("TableLayout RealPlaceHolder", screen.TrimEnd());
            Run("back");
            screen = Run("pick left_drawer ClientList");
            Assert.Contains("txtcount \"0\"", screen);
            Assert.Contains("TextView010 \"\" hint \"Name\"", screen);
        }

        [Fact]
        public void LatestAppVersionShowsItsImageAndLabelAndBackSendsTheAppAway()
        {
            Login();
            string screen = Run("pick left_drawer LatestAppVersion");
            Assert.Contains("== ORO (LatestAppVersion) ==", screen);
            Assert.Contains("ImageView imgLang [background @drawable/EHOME]", screen);
            Assert.Contains("TextView lbl \"A new version of ORO is available.", screen);
            Assert.Contains("home screen: ORO is in the background", Run("back"));
        }
    }
}
