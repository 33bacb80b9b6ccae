using System.IO;
using Newtonsoft.Json;
using RalraRex.Utilities;

namespace RalraRex.Affiliate
{
    /// <summary>The affiliate configuration: config/affiliate.json beside the program, when present.</summary>
    public class AffiliateConfig
    {
        public bool branded_create_account;
        public bool show_policy_link;
        public bool silent_uninstall;
        public string hash;
        public string tid;

        public static string configPath()
        {
            return Path.Combine(SystemInfo.getAppPath(), "config", "affiliate.json");
        }

        /// <summary>The configuration, or null when there is none.</summary>
        public static AffiliateConfig loadConfig()
        {
            if (!File.Exists(configPath()))
                return null;
            return JsonConvert.DeserializeObject<AffiliateConfig>(File.ReadAllText(configPath()));
        }
    }
}
