/*
 * Every public method builds its query and hands it to Call, which joins it to BaseUrl and turns
 * the trimmed reply into a bool. BaseUrl is shared static state, so SetNetworkSettings must run
 * before any call.
 */
using System;
using System.Net;

namespace RegistrationAPI
{
    /// <summary>
    /// Client of SynoLin's Mobile Gateway: each call is an HTTP GET of hostUrl:port/MethodName?parameters,
    /// answered by True or False. A call that fails throws.
    /// </summary>
    public static class API
    {
        private static string BaseUrl = "";

        public static void SetNetworkSettings(string hostUrl, uint port)
        {
            BaseUrl = String.Format("{0}:{1}/", hostUrl, port);
        }

        private static bool Call(string method, string query)
        {
            using (WebClient client = new WebClient())
            {
                // bool.Parse accepts True or False in any case, and the Trim drops a trailing
                // newline. Any other reply throws FormatException.
                return bool.Parse(client.DownloadString(BaseUrl + method + "?" + query).Trim());
            }
        }

        public static bool DoesServerHostGUIDExist(Guid hostGuid)
        {
            return Call("DoesServerHostGUIDExist", "hostGuid=" + hostGuid);
        }

        public static bool UpdateServer(Guid hostGuid, string internalIP, string externalIP, uint port)
        {
            // The IP strings are escaped so that an & or = in them can't split the query. A Guid
            // and a uint format without such characters.
            return Call("UpdateServer", String.Format("hostGuid={0}&internalIP={1}&externalIP={2}&port={3}",
                hostGuid, Uri.EscapeDataString(internalIP), Uri.EscapeDataString(externalIP), port));
        }

        public static bool IsServerReachable(string ip, uint port)
        {
            return Call("IsServerReachable", String.Format("ip={0}&port={1}", Uri.EscapeDataString(ip), port));
        }
    }
}
