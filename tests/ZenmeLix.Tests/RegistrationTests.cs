namespace ZenmeLix.Tests
{
    public class RegistrationTests : AppTest
    {
        const string NewMobile = "9000000001";

        /// <summary>Registration with a mobile the server does not know, then "Add Profile": the Register screen.</summary>
        string OpenAddPerson(string mobile = NewMobile)
        {
            Run("type txtMobNo " + mobile);
            Run("tap btnGetOTP");
            return Run("button \"Add Profile\"");
        }

        string Fill(string mobile = NewMobile, string city = "Delhi", string skip = null)
        {
            var fields = new[] { ("txtCompAdd", "Nova Gems"), ("txtFNAdd", "Ravi"), ("txtLNAdd", "Kumar"), ("txtDesigAdd", "Owner"),
                ("txtMobileAdd", mobile), ("txtEmailAdd", "ravi@nova.example") };
            foreach (var (id, text) in fields) Run("type " + id + " " + (id == skip ? "" : text));
            return city == null ? Run("screen") : Run("pick txtAddCity " + city);
        }

        ZenmeLix.Server.Person NewPerson() { return Server.Store.Persons.SingleOrDefault(p => p.Mobile == NewMobile); }

        [Fact]
        public void AnUnknownMobileOpensRegisterWithIsdCodesAndCities()
        {
            string screen = OpenAddPerson();
            Assert.Contains("== Register (AddPerson) ==", screen);
            Assert.Contains("Spinner drpCode selected \"91\" items(4): \"91\" | \"1\" | \"44\" | \"971\"", screen);
            Assert.Contains("txtAddCity \"\" hint \"City\" items(4): \"Mumbai\" | \"Delhi\" | \"Chennai\" | \"Kolkata\"", screen);
        }

        [Fact]
        public void TheCalendarButtonPicksTheDateOfBirth()
        {
            OpenAddPerson();
            Assert.Contains("date picker", Run("tap btnpopupCalendar1"));
            string screen = Run("date 1990-04-05");
            Assert.DoesNotContain("date picker", screen);
            Assert.Contains("txtDOB \"05/Apr/1990\"", screen);
        }

        [Fact]
        public void AFilledProfileIsRegisteredAndItsOtpLogsIn()
        {
            OpenAddPerson();
            Run("tap btnpopupCalendar1");
            Run("date 1990-04-05");
            Fill();
            Assert.Contains("(phoneVerification)", Run("tap btnRegisterSave"));

            var person = NewPerson();
            Assert.NotNull(person);
            Assert.Equal(("Ravi", "Kumar", "Owner", "91", "ravi@nova.example", 2, "05/Apr/1990"),
                (person.FN, person.LN, person.Designation, person.ISD, person.Email, person.CityId, person.DOB));
            var client = Server.Store.ClientOf(person.CID);
            Assert.Equal("Nova Gems", client.Company);
            Assert.Contains("RIC011398", client.Links);
            Assert.Matches(@"SMS to 91" + NewMobile + @": OTP \d{6}", Sms.ToString());

            Run("type txtotp " + LastOtp());
            Assert.Contains("(NavMainAct)", Run("tap btnSOtp"));
            Assert.Equal("91" + NewMobile, Phone.Current.Intent.GetStringExtra("UName"));
            Assert.Equal(person.CID, Phone.Current.Intent.GetStringExtra("CID"));
        }

        [Fact]
        public void ARegisteredMobileShowsTheServersStatus()
        {
            OpenAddPerson();
            Fill(Mobile);
            int clients = Server.Store.Clients.Count;
            string screen = Run("tap btnRegisterSave");
            Assert.Contains("(AddPerson)", screen);
            Assert.Contains("   E101\n   Mobile number already registered", screen.Replace("\r", ""));
            Assert.Equal(clients, Server.Store.Clients.Count);
            Assert.Equal("", Sms.ToString());
        }

        [Fact]
        public void AnUnreachableServerOnOpeningRegisterIsReported()
        {
            Run("type txtMobNo " + NewMobile);
            Run("tap btnGetOTP");
            Server.Dispose();
            string screen = Run("button \"Add Profile\"");
            Assert.Contains("(AddPerson)", screen);
            Assert.Matches(@"-- dialog ""Northwind"" --\n\s+\S+", screen.Replace("\r", ""));
        }

        [Fact]
        public void AnUnreachableServerOnSaveIsReportedAndTheFormKept()
        {
            OpenAddPerson();
            Fill();
            Server.Dispose();
            string screen = Run("tap btnRegisterSave");
            Assert.Contains("(AddPerson)", screen);
            Assert.Contains("txtFNAdd \"Ravi\"", screen);
            Assert.Matches(@"-- dialog ""Northwind"" --\n\s+\S+", screen.Replace("\r", ""));
        }

        [Fact]
        public void ARequiredFieldLeftEmptySendsNothing()
        {
            OpenAddPerson();
            int clients = Server.Store.Clients.Count;
            foreach (string field in new[] { "txtCompAdd", "txtFNAdd", "txtLNAdd", "txtDesigAdd", "txtMobileAdd" })
            {
                Fill(skip: field);
                string screen = Run("tap btnRegisterSave");
                Assert.Contains("(AddPerson)", screen);
                Assert.DoesNotContain("-- dialog", screen);
            }
            Assert.Equal(clients, Server.Store.Clients.Count);
            Assert.Null(NewPerson());
        }

        [Fact]
        public void AnEmptyCitySendsNoCity()
        {
            OpenAddPerson();
            Fill(city: null);
            Run("tap btnRegisterSave");
            Assert.Equal(0, NewPerson().CityId);
        }

        [Fact]
        public void AfterAWrongOtpAndCancelAProfileCanStillBeRegistered()
        {
            Run("type txtMobNo " + Mobile);
            Run("tap btnGetOTP");
            Run("type txtotp 000000");
            Run("tap btnSOtp");
            Run("button Cancel");
            OpenAddPerson();
            Fill();
            Assert.Contains("(phoneVerification)", Run("tap btnRegisterSave"));
            Assert.NotNull(NewPerson());
        }
    }
}
