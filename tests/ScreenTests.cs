using System.Windows.Forms;
using Xunit;

namespace WeatherForecast.Tests
{
    public class ScreenTests
    {
        const string Pune = "<Weather><City>Pune</City><Temperature>31</Temperature><Condition>Sunny</Condition></Weather>\r\n";

        [Fact]
        public void AboutBackHandsOverToNewWeather()
        {
            Device.Reset(Pune);
            About about = new About();
            about.Show();
            Device.Field<MenuItem>(about, "menuItem1").PerformClick();

            Assert.True(about.IsDisposed);
            Assert.NotNull(Device.Shown<Weather>());
        }

        [Fact]
        public void WeatherShowsSavedCityAndOpensChangeCity()
        {
            Device.Reset(Pune);
            Weather weather = new Weather();
            weather.Show();

            Assert.Equal("Pune", Device.Field<Label>(weather, "label1").Text);
            Assert.Equal("31 °C", Device.Field<Label>(weather, "label2").Text);
            Assert.Equal("Sunny", Device.Field<Label>(weather, "label3").Text);

            Device.Field<MenuItem>(weather, "menuItem1").PerformClick();
            Assert.True(weather.IsDisposed);
            Assert.NotNull(Device.Shown<ChangeCity>());
        }

        [Fact]
        public void WeatherShowsEmptyLabelsForAReplyWithoutWeather()
        {
            Device.Reset("<error>x</error>\r\n");
            Weather weather = new Weather();
            weather.Show();

            Assert.Equal("", Device.Field<Label>(weather, "label1").Text);
            Assert.Equal("", Device.Field<Label>(weather, "label2").Text);
        }
    }
}
