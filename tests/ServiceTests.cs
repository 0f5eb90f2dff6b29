using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WeatherForecast.Tests
{
    /// <summary>
    /// Sign-up and change of city through the screens, against the service's stand-in.
    /// </summary>
    public class ServiceTests : IDisposable
    {
        const string Pune = "<Weather><City>Pune</City><Temperature>31</Temperature><Condition>Sunny</Condition></Weather>\r\n";
        readonly HttpListener service = Device.StartService();

        public void Dispose()
        {
            service.Close();
        }

        static string Register(string name, string email)
        {
            UserRegistration registration = new UserRegistration();
            registration.Show();
            Device.Field<TextBox>(registration, "textBox1").Text = name;
            Device.Field<TextBox>(registration, "textBox5").Text = email;
            return Device.Message(Device.Field<Button>(registration, "button1").PerformClick);
        }

        [Fact]
        public void RegisterSavesReplyAndShowsWeather()
        {
            Device.Reset(Pune);
            Assert.Null(Register("Johnny", "johnny@example.com"));

            Assert.Contains("<Response>0</Response>", File.ReadAllText(Device.Dir + "Navigation/registered.txt"));
            Assert.Contains("Welcome, Johnny", File.ReadAllText(Device.Dir + "Navigation/TOPBAR.txt"));
            Assert.NotNull(Device.Shown<Weather>());
            Assert.Null(Device.Shown<UserRegistration>());
        }

        [Theory]
        [InlineData("John", "john@example.com", "Enter minimum 5 characters in Name.")]
        [InlineData("Johnny", "johnny.example.com", "Enter valid email address.")]
        public void RegisterRejectsBadFieldsAndSendsNothing(string name, string email, string message)
        {
            Device.Reset(Pune);
            Assert.Equal(message, Register(name, email));
            Assert.False(File.Exists(Device.Dir + "Navigation/registered.txt"));
        }

        [Fact]
        public void RegisterShowsServiceRefusal()
        {
            Device.Reset(Pune);
            Program.imeis = "";
            Assert.Equal("Registration failed, missing: ImeiNo", Register("Johnny", "johnny@example.com"));
            Assert.NotNull(Device.Shown<UserRegistration>());
        }

        [Fact]
        public void RegisterShowsErrorWhenServiceIsDown()
        {
            Device.Reset(Pune);
            service.Close();
            Assert.NotNull(Register("Johnny", "johnny@example.com"));
            Assert.NotNull(Device.Shown<UserRegistration>());
        }

        [Fact]
        public void RegisterShowsErrorForReplyWithoutResponse()
        {
            Device.Reset(Pune);
            service.Close();
            HttpListener page = new HttpListener();
            page.Prefixes.Add(Program.url + "/");
            page.Start();
            page.BeginGetContext(delegate (IAsyncResult result)
            {
                HttpListenerResponse response = page.EndGetContext(result).Response;
                byte[] body = Encoding.UTF8.GetBytes("<html><body>Service Unavailable</body></html>");
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }, null);

            Assert.Equal("Unable to read response content.", Register("Johnny", "johnny@example.com"));
            Assert.NotNull(Device.Shown<UserRegistration>());
            page.Close();
        }

        static ChangeCity Query(string city, out string message)
        {
            ChangeCity change = new ChangeCity();
            change.Show();
            Device.Field<TextBox>(change, "TextBox1").Text = city;
            message = Device.Message(() => Device.Click(Device.Field<PictureBox>(change, "pictureBox6")));
            return change;
        }

        [Fact]
        public void ChangeCitySavesReplyAndShowsItOnNewWeather()
        {
            Device.Reset(Pune);
            string message;
            ChangeCity change = Query("london", out message);

            Assert.Null(message);
            Assert.True(change.IsDisposed);
            Assert.Contains("<City>London</City>", File.ReadAllText(Device.Dir + "Wather_Second.txt"));
            Assert.Equal("London", Device.Field<Label>(Device.Shown<Weather>(), "label1").Text);
            Assert.Contains("London", File.ReadAllText(Device.Dir + "Navigation/TOPBAR.txt"));
        }

        [Theory]
        [InlineData("Atlantis", "No weather is known for the city Atlantis.")]
        [InlineData("", "Enter city name")]
        public void ChangeCityShowsErrorAndKeepsEarlierCity(string city, string expected)
        {
            Device.Reset(Pune);
            string message;
            ChangeCity change = Query(city, out message);

            Assert.Equal(expected, message);
            Assert.False(change.IsDisposed);
            Assert.Equal(Pune, File.ReadAllText(Device.Dir + "Wather_Second.txt"));
        }

        [Fact]
        public void ChangeCityShowsErrorWhenServiceIsDown()
        {
            Device.Reset(Pune);
            service.Close();
            string message;
            ChangeCity change = Query("London", out message);

            Assert.NotNull(message);
            Assert.False(change.IsDisposed);
            Assert.Equal(Pune, File.ReadAllText(Device.Dir + "Wather_Second.txt"));
        }
    }
}
