using System;
using System.Net;

namespace RenbeZo
{
    public static class WebUtils
    {
        /// <summary>
        /// Downloads url to path. False when the download fails.
        /// </summary>
        public static bool GetImageFromURL(string url, ref string path)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, path);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
