// Stand-in for WindowsMobile.Utilities.DeviceScreen, which reads the handset's screen. Here the
// primary screen's size stands for the device's pixel dimensions, so the virtual screen's size
// picks each form's layout.
using System.Drawing;
using System.Windows.Forms;

namespace WindowsMobile.Utilities
{
    public static class DeviceScreen
    {
        public static Size PixelDimensions
        {
            get { return Screen.PrimaryScreen.Bounds.Size; }
        }
    }
}
