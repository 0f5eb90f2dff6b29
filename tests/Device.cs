using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeatherForecast.Tests
{
    /// <summary>
    /// The device's files, where the screens read and write them under MONO_IOMAP=all, and the
    /// screens' own controls and handlers, reached as a user's taps reach them.
    /// </summary>
    static class Device
    {
        public const string Dir = "/Windows/mm2/Weather/";

        public static void Reset(string reply)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            if (Directory.Exists(Dir + "Navigation"))
                Directory.Delete(Dir + "Navigation", true);
            Directory.CreateDirectory(Dir + "Navigation");
            File.WriteAllText(Dir + "FirstRun.txt", "<Country>India</Country>\n");
            File.WriteAllText(Dir + "Wather_Second.txt", reply);
        }

        /// <summary>Starts the service's stand-in on a free port and points Program.url at it.</summary>
        public static HttpListener StartService()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Program.url = "http://127.0.0.1:" + port;
            Program.imeis = "350000000000001";
            Program.imsis = "404000000000001";
            return WeatherService.Service.Start(port);
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static T Shown<T>() where T : Form
        {
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().SingleOrDefault(f => f.Visible && !f.IsDisposed);
        }

        /// <summary>Runs the action, dismisses the MessageBox that it shows and returns its text.</summary>
        public static string Message(Action action)
        {
            string text = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return text;
        }
    }
}
