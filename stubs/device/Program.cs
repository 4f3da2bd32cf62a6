// The phone stand-in: starts the app's launcher and reads commands (taps, typing, swipes, Back, camera) from stdin.
using System;

namespace ZenmeLix.Device
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string imei = Phone.DefaultImei, server = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--imei") imei = args[i + 1];
                if (args[i] == "--server") server = args[i + 1];
            }
            var phone = Phone.Start(imei, server);
            Console.WriteLine(phone.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "") continue;
                if (line == "quit") break;
                Console.WriteLine(phone.Try(line));
            }
            return 0;
        }
    }
}
