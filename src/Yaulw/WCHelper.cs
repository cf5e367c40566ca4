using System;
using System.IO;
using System.Net;

namespace Yaulw.Net
{
    public static class WCHelper
    {
        /// <summary>
        /// The text of the page at the url, empty when it can't be had
        /// </summary>
        public static string ScreenScrapeFromURL(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return client.DownloadString(url);
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Downloads the url into fileNameNPath; true when the file was written
        /// </summary>
        public static bool DownloadFileFromURL(string url, string fileNameNPath, bool bOverwriteExisting)
        {
            if (!bOverwriteExisting && File.Exists(fileNameNPath))
                return false;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, fileNameNPath);
                }
                return File.Exists(fileNameNPath);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
