// Stand-in for Microsoft.WindowsMobile.Status.SystemState, the handset's status store. ChangeCity
// reads only ConnectionsCount: here, this machine's network interfaces that are up, at each call.
using System.Net.NetworkInformation;

namespace Microsoft.WindowsMobile.Status
{
    public static class SystemState
    {
        public static int ConnectionsCount
        {
            get
            {
                int count = 0;
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (adapter.OperationalStatus == OperationalStatus.Up)
                        count++;
                }
                return count;
            }
        }
    }
}
