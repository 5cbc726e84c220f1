/*
 * Reports network availability by asking Android's connectivity service whether an active network
 * exists and is connected.
 */
using Android.App;
using Android.Content;
using Android.Net;
using TeltaTia.Common.Interfaces;

namespace TeltaTia.App.FenbeBex.Droid.Common
{
    public class DeviceInformation : IDeviceInformation
    {
        public bool IsNetworkAvailable
        {
            get
            {
                // Without an application context the service cannot be reached, so no network is
                // reported.
                if (Application.Context == null) return false;
                var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
                // ActiveNetworkInfo is null when no network is active, hence the check before
                // IsConnected.
                return connectivityManager.ActiveNetworkInfo != null && connectivityManager.ActiveNetworkInfo.IsConnected;
            }
        }
    }
}
