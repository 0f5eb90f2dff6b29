// Stand-in for the vendor's web service, which can't be had here. It listens on 127.0.0.1 (the
// port from its argument, else from App.config's url) and answers the two requests that the
// program sends: sign-up (/rmobile.asp) and a city's weather (/wather.asp), each reply computed
// from the request. The weather comes from cities.txt beside it: a line a city, as
// "City,Temperature,Condition".
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace WeatherService
{
    public class Service
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : new Uri(ConfigurationManager.AppSettings["url"]).Port;
            Start(port);
            Console.WriteLine("Weather service stand-in on http://127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts answering on 127.0.0.1:port on a background thread, until the listener is stopped.
        /// </summary>
        public static HttpListener Start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(delegate ()
            {
                try
                {
                    while (listener.IsListening)
                    {
                        Answer(listener.GetContext());
                    }
                }
                catch (HttpListenerException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        static void Answer(HttpListenerContext context)
        {
            NameValueCollection query = context.Request.QueryString;
            string reply = "";
            if (context.Request.Url.AbsolutePath == "/rmobile.asp")
            {
                reply = Register(query);
            }
            else if (context.Request.Url.AbsolutePath == "/wather.asp")
            {
                reply = Forecast(query["city"]);
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            byte[] body = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Response 0 where the handset, name, e-mail and country are all given, with a greeting
        /// for the top bar; else a Response that names what is missing.
        /// </summary>
        static string Register(NameValueCollection query)
        {
            string missing = "";
            foreach (string name in new string[] { "ImeiNo", "FirstName", "EmailAddress", "Country" })
            {
                if (string.IsNullOrEmpty(query[name]))
                {
                    missing = missing + " " + name;
                }
            }
            if (missing != "")
            {
                return "<Registration><Response>Registration failed, missing:" + missing + "</Response></Registration>";
            }
            return "<Registration><Response>0</Response><Navigation><NotificationID>0</NotificationID>"
                + "<UserNotification>Welcome, " + query["FirstName"] + "!</UserNotification></Navigation></Registration>";
        }

        /// <summary>
        /// The city's weather from cities.txt, whatever the case of its name, with an ad for the top
        /// bar; an error naming a city that it doesn't know.
        /// </summary>
        static string Forecast(string city)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cities.txt")))
            {
                string[] fields = line.Split(',');
                if (fields.Length == 3 && string.Equals(fields[0], city, StringComparison.OrdinalIgnoreCase))
                {
                    return "<Weather><City>" + fields[0] + "</City><Temperature>" + fields[1] + "</Temperature>"
                        + "<Condition>" + fields[2] + "</Condition><Navigation><NotificationID>1</NotificationID>"
                        + "<AdText>Advertise here to reach " + fields[0] + "'s weather watchers.</AdText></Navigation></Weather>";
                }
            }
            return "<error>No weather is known for the city " + city + ".</error>";
        }
    }
}
