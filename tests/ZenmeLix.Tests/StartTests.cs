namespace ZenmeLix.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void TheAppOpensOnRegistration()
        {
            Assert.Contains("== Registration (PhoneRegistration) ==", Phone.Screen());
        }

        [Fact]
        public void AKnownMobileGetsAnOtpAndOpensVerification()
        {
            Run("type txtMobNo " + Mobile);
            string screen = Run("tap btnGetOTP");
            Assert.Contains("(phoneVerification)", screen);
            Assert.Matches(@"SMS to 9876543210: OTP \d{6}", Sms.ToString());
        }

        [Fact]
        public void AnUnknownMobileOffersToRegister()
        {
            Run("type txtMobNo 9000000001");
            string screen = Run("tap btnGetOTP");
            Assert.Contains("Not a registered mobile no.", screen);
            Assert.Contains("\"Add Profile\"", screen);
            screen = Run("button Cancel");
            Assert.DoesNotContain("-- dialog", screen);
            Assert.Contains("(PhoneRegistration)", screen);
        }

        [Fact]
        public void AnEmptyMobileSendsNothing()
        {
            string screen = Run("tap btnGetOTP");
            Assert.Contains("(PhoneRegistration)", screen);
            Assert.Equal("", Sms.ToString());
        }

        [Fact]
        public void AnUnreachableServerOnGetOtpIsReportedOnRegistration()
        {
            Run("type txtMobNo " + Mobile);
            Server.Dispose();
            string screen = Run("tap btnGetOTP");
            Assert.Contains("(PhoneRegistration)", screen);
            Assert.Matches(@"-- dialog ""ORO"" --\n\s+\S+(.|\n)*buttons: \[1\] ""OK""", screen.Replace("\r", ""));
        }

        [Fact]
        public void TheRightOtpLogsIn()
        {
            string screen = Login();
            Assert.Contains("(NavMainAct)", screen);
            Assert.Equal("demo", Phone.Current.Intent.GetStringExtra("UName"));
            Assert.Equal("RET001", Phone.Current.Intent.GetStringExtra("CID"));
        }

        [Fact]
        public void AWrongOtpIsRefusedAndCancelReturnsToRegistration()
        {
            Run("type txtMobNo " + Mobile);
            Run("tap btnGetOTP");
            Run("type txtotp 000000");
            string screen = Run("tap btnSOtp");
            Assert.Contains("Improper verification code", screen);
            screen = Run("button Cancel");
            Assert.Contains("(PhoneRegistration)", screen);
        }

        [Fact]
        public void AnUnreachableServerOnVerifyIsReportedOnVerification()
        {
            Run("type txtMobNo " + Mobile);
            Run("tap btnGetOTP");
            Run("type txtotp " + LastOtp());
            Server.Dispose();
            string screen = Run("tap btnSOtp");
            Assert.Contains("(phoneVerification)", screen);
            Assert.Matches(@"-- dialog ""ORO"" --\n\s+\S+", screen.Replace("\r", ""));
            Assert.DoesNotContain("Improper verification code", screen);
        }
    }
}
