/*
 * Answers two connectivity questions: IsConnected asks the Android ConnectivityManager whether an
 * active network exists and is connected, and IsRemoteReachable tries to open a connection to a
 * given URL and reports any exception as unreachable.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Java.Net;

namespace Truck
{
    /// <summary>
    /// Check internet connection
    /// </summary>
    class ConexionInternet
    {

        public ConexionInternet()
        {
        }

        public static ConexionInternet Instance = new ConexionInternet();

        public bool IsConnected
        {
            get
            {
                var cm = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
                var activeNetwork = cm.ActiveNetworkInfo;
                // With no active network this is null, which reads as not connected instead of
                // throwing.
                return activeNetwork != null && activeNetwork.IsConnected;
            }
        }
        
        public async Task<bool> IsRemoteReachable(string url)
        {
            try
            {
                URL myUrl = new URL(url);
                URLConnection connection = myUrl.OpenConnection();
                // Setting 3 seconds timeout. Fast and enough for a TCP connection test.
                // Mind that available WebServices may operate way slower.
                connection.ConnectTimeout = 3000;
                await connection.ConnectAsync();
                // Reaching this line means the connection opened within the timeout.
                return true;
            }
            catch (Exception)
            {
                // Any failure is reported as false, including a malformed URL, a refused
                // connection or a timeout, so callers can't tell why the address was unreachable.
                return false;
            }
        }
    }
}
