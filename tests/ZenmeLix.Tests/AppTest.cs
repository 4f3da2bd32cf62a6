using System.Text.RegularExpressions;
using ZenmeLix.Device;
using ZenmeLix.Server;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenmeLix.Tests
{
    /// <summary>Each test: the server stand-in from its seed and the app started from its launcher on the phone.</summary>
    public abstract class AppTest : IDisposable
    {
        protected const string Mobile = "9876543210";
        protected readonly StringWriter Sms = new StringWriter();
        protected readonly ServerStandIn Server;
        protected readonly Phone Phone;

        protected AppTest()
        {
            Server = ServerStandIn.Start("http://127.0.0.1:0/", Sms);
            Phone = Phone.Start(Phone.DefaultImei, Server.Url + "/");
        }

        protected string Run(string command) { return Phone.Run(command); }

        protected string LastOtp()
        {
            return Regex.Matches(Sms.ToString(), @"OTP (\d+)").Last().Groups[1].Value;
        }

        /// <summary>Registration with the seeded contact person's mobile and the OTP the server sent: the main screen.</summary>
        protected string Login()
        {
            Run("type txtMobNo " + Mobile);
            Run("tap btnGetOTP");
            Run("type txtotp " + LastOtp());
            return Run("tap btnSOtp");
        }

        public void Dispose() { Server.Dispose(); }
    }
}
