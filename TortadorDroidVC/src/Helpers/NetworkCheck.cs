/*
 * Answers connectivity questions through Plugin.Connectivity's shared CrossConnectivity.Current:
 * whether the device is connected, whether WiFi or cellular is among its active links, and whether
 * a host can be reached.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using Xamarin.Essentials;

namespace Tortador.DroidVC.Helpers
{
    public class NetworkCheck
    {
        public static bool isConnected()
        {

            var isConnected = false;

            if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
            {
                isConnected = true;
            }

            return isConnected;
        }

        public static bool isWiFi()
        {
            var isWiFi = false;

            if (Plugin.Connectivity.CrossConnectivity.Current.ConnectionTypes.Contains(ConnectionType.WiFi))
            {
                isWiFi = true;
            }

            return isWiFi;
        }

        public static bool isLTE()
        {
            var isLTE = false;
            // Reports true for any cellular link, not only LTE.
            if (Plugin.Connectivity.CrossConnectivity.Current.ConnectionTypes.Contains(ConnectionType.Cellular))
            {
                isLTE = true;
            }

            return isLTE;
        }

        /// <summary>
        /// The only instance method here, so it needs a NetworkCheck object, unlike the static
        /// checks.
        /// </summary>
        public async Task<bool> isReacheable()
        {
            var manufacturer = DeviceInfo.Manufacturer;

            bool isReacheable = false;

            // An exact, case-sensitive match skips the probe and reports reachable.
            if (manufacturer == "HUAWEI")
            {
                isReacheable = true;
            }
            else
            {
                // Probes the host named in VC_PING_HOST, or the literal fallback when that
                // variable is unset, with a 5000 ms timeout.
                isReacheable = await CrossConnectivity.Current.IsReachable(Environment.GetEnvironmentVariable("VC_PING_HOST") ?? "8.8.8.8", 5000);
            }


            return isReacheable;

        }

    }
}
