/*
 * The client's settings: one text value per key, kept in the settings table of the program's
 * SQLite database (RalraRex.DatabaseV2.DB.globalDb), so that they survive a restart. ImportThread
 * asks the backup service for the groups named in its flags and stores what it answers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RalraRex.DatabaseV2;

namespace SharedStack.GlobalSettings
{
    public static class Settings
    {
        public enum SettingKey
        {
            backup_account_guid,
            SyncFolderPath,
            currentBackupSetPath,
            lastUsedBackupVersions,
            excludedFileExtension,
            selectionMode,
            BackupSelectionMode = selectionMode,
            fileSizeLimit,
            currentBackupDatabasePath,
            lastCheckedDatabasePath,
            enableTestMethods,
            AccountId,
            EmailId,
            Username,
            LastUsername = Username,
            HardwareId,
            ComputerName,
            DeviceId,
            LicenceID,
            isTrial,
            IsFreeAccount
        }

        [Flags]
        public enum ImportFlags
        {
            ServerSettings = 1,
            Excludes = 2,
            Promos = 4,
            SetVarsFromDefaultRequestVars = 8,
            VERSION_INFO = 16,
            EMAIL_SETTINGS = 32
        }

        public class Setting
        {
            public string value;
        }

        public class CachedSettings
        {
            public long LicenceID;
            public string UserID;
        }

        public static void SetValue(SettingKey key, string value)
        {
            SetValue(key.ToString(), value);
        }

        private static void SetValue(string name, string value)
        {
            DB.globalDb.execute("INSERT OR REPLACE INTO settings (name, value) VALUES (@p0, @p1)", name, value ?? "");
        }

        /// <summary>The stored value, or "" when the key was never set.</summary>
        public static Setting GetSetting(SettingKey key)
        {
            object value = DB.globalDb.scalar("SELECT value FROM settings WHERE name = @p0", key.ToString());
            return new Setting { value = value as string ?? "" };
        }

        public static CachedSettings cachedSettings
        {
            get
            {
                long licenceId;
                long.TryParse(GetSetting(SettingKey.LicenceID).value, out licenceId);
                return new CachedSettings { LicenceID = licenceId, UserID = GetSetting(SettingKey.AccountId).value };
            }
        }

        public static bool isTrial
        {
            get { return IsTrue(SettingKey.isTrial); }
        }

        public static bool IsFreeAccount
        {
            get { return IsTrue(SettingKey.IsFreeAccount); }
        }

        private static bool IsTrue(SettingKey key)
        {
            return string.Equals(GetSetting(key).value, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Takes the wizard's language from the system's culture.</summary>
        public static void intiateLocale()
        {
            GetText.L.SetLanguage(CultureInfo.CurrentUICulture);
        }

        /// <summary>Asks the service for each group in flags, on the calling thread, and stores the
        /// values it answers. A failure is logged, not thrown.</summary>
        public static void ImportThread(ImportFlags flags)
        {
            foreach (ImportFlags group in Enum.GetValues(typeof(ImportFlags)))
            {
                if ((flags & group) == 0)
                    continue;
                try
                {
                    using (RalraRex.MPBClient client = new RalraRex.MPBClient())
                    {
                        foreach (KeyValuePair<string, string> pair in client.getSettings(group.ToString()))
                            SetValue(pair.Key, pair.Value);
                    }
                }
                catch (Exception e)
                {
                    RalraRex.Utilities.Logger.logException(e, RalraRex.Utilities.Logger.LogFile.General);
                }
            }
        }
    }
}
