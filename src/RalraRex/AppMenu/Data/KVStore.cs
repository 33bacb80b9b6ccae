using RalraRex.DatabaseV2;

namespace RalraRex.AppMenu.Data
{
    /// <summary>Values the main application reads: the kv_store table of the program's database.</summary>
    public static class KVStore
    {
        public enum KVKey
        {
            FeatureMode
        }

        public static void SetValue(KVKey key, string value)
        {
            DB.globalDb.execute("INSERT OR REPLACE INTO kv_store (key, value) VALUES (@p0, @p1)", key.ToString(), value);
        }
    }
}
