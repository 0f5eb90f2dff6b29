// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the phone's soft keyboard, which this machine
// lacks. ChangeCity only switches it on and off; here nothing appears.
namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        public bool Enabled;
    }
}
