using System;
using System.Diagnostics;
using System.Threading;
using RalraRex.Brands;
using RalraRex.Utilities;

namespace RalraRex
{
    /// <summary>Opens a page of the brand's site in the default browser.</summary>
    public static class Website
    {
        public static string pageUrl(long partnerId, string page)
        {
            return "https://" + Brand.websiteUrl + "/" + page + "?partner=" + partnerId;
        }

        public static void LaunchWebsite(long partnerId, string page)
        {
            try
            {
                Process.Start(pageUrl(partnerId, page));
            }
            catch (Exception e)
            {
                Logger.logException(e, Logger.LogFile.APPLICATION);
            }
        }

        public static void LaunchWebsiteAsync(long partnerId, string page)
        {
            new Thread(() => LaunchWebsite(partnerId, page)).Start(); // a foreground thread: the process waits for it at exit
        }
    }
}
