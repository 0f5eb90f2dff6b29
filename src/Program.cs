using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace WeatherForecast
{
    /// <summary>
    /// The start. The service's address comes from App.config, and so do the IMEI and IMSI that
    /// stand in for the handset's own.
    /// </summary>
    public class Program
    {
        public static string url = ConfigurationManager.AppSettings["url"];
        public static string imeis = ConfigurationManager.AppSettings["imei"];
        public static string imsis = ConfigurationManager.AppSettings["imsi"];

        /// <summary>
        /// Set by the first Closing handler that ends the program. Under Mono, Application.Exit()
        /// raises Closing on every open form without a guard of its own, so a handler that called
        /// it again would recurse without end.
        /// </summary>
        public static bool exiting = false;

        /// <summary>
        /// A device that holds a successful registration starts at Weather, any other at
        /// UserRegistration. Each screen closes itself when it hands over, so the loop runs with
        /// no main form and ends with Application.Exit().
        /// </summary>
        [STAThread]
        static void Main()
        {
            string reg = @"\Windows\mm2\Weather\Navigation\registered.txt";
            if (File.Exists(reg) && File.ReadAllText(reg).IndexOf("<Response>0</Response>") != -1)
            {
                new Weather().Show();
            }
            else
            {
                new UserRegistration().Show();
            }
            Application.Run();
        }
    }
}
