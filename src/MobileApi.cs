using System;
using System.Net;

namespace Pluto.MSL.Api
{
    /// <summary>
    /// Client of the local Mobile Api Service: each call is an HTTP GET of http://host:port/MethodName,
    /// answered by the body as text. A call that fails throws.
    /// </summary>
    public static class API
    {
        private static string BaseUrl = "";

        public static void SetNetworkSettings(string host, uint port)
        {
            BaseUrl = String.Format("http://{0}:{1}/", host, port);
        }

        private static string Call(string method)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(BaseUrl + method);
            }
        }

        public static string GetHostGUID() { return Call("GetHostGUID"); }
        public static string GetLocalIP() { return Call("GetLocalIP"); }
        public static string GetExternalIP() { return Call("GetExternalIP"); }
        public static string GetAPIVersion() { return Call("GetAPIVersion"); }

        /// <summary>
        /// The external port of the Service, -1 when it has none
        /// </summary>
        public static int GetExternalPort() { return int.Parse(Call("GetExternalPort")); }
    }
}
