/*
 * Derives a machine identifier by hashing with MD5 the first of these that is available: the
 * contents of a machine-id file, the MachineGuid registry value, or the machine name.
 */
using System;
using System.IO;

namespace RalraRex.Utilities
{
    public class Hardware
    {
        private static readonly string[] MachineIdFiles = { "/etc/machine-id", "/var/lib/dbus/machine-id" };

        /// <summary>A stable id of this machine: the MD5 of its machine id (its name where there is none).</summary>
        public string getUniqueID()
        {
            string source = null;
            foreach (string file in MachineIdFiles)
            {
                // Only the first file that exists is read. If its contents are empty, the registry
                // is tried next.
                if (source == null && File.Exists(file))
                    source = File.ReadAllText(file).Trim();
            }
            if (string.IsNullOrEmpty(source))
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                    source = key == null ? null : key.GetValue("MachineGuid") as string;
            }
            // The same source always gives the same hash, so the id stays the same between runs.
            return EvveLio.Utilities.Hash.MD5(string.IsNullOrEmpty(source) ? Environment.MachineName : source);
        }
    }
}
