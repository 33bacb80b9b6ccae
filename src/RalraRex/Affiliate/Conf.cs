/*
 * Loads the affiliate configuration lazily through a static getter and caches it in one static
 * field shared by every caller.
 */
#region

using RalraRex.Affiliate;
using System.Windows.Forms;

#endregion

namespace RalraRex.Affiliate
{
    public static class Conf
    {
        /// <summary>
        /// Holds the result of AffiliateConfig.loadConfig and stays null until a load returns a
        /// value.
        /// </summary>
        private static AffiliateConfig _affiliateConfig;
        private static bool loadAttempted = false;

        public static AffiliateConfig affiliateConfig
        {
            get
            {
                if (!loadAttempted && _affiliateConfig == null)
                {
                    _affiliateConfig = AffiliateConfig.loadConfig();
                }
                return _affiliateConfig;
            }
        }

        public static bool HasAffiliateConfig
        {
            get { return affiliateConfig != null; }
        }
    }
}
