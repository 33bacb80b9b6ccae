/*
 * Loads certain dependency assemblies by hand when the runtime cannot find them, mapping each
 * requested simple name to a file beside the executing assembly. For the SQLite assembly it swaps
 * the x86 subfolder for the x64 one when the process uses 8-byte pointers. Any other name returns
 * null, so normal resolution failure continues.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using RalraRex.Utilities;

namespace RalraRex
{
    public class AssemblyResolve
    {
        /// <summary>
        /// Keys are simple assembly names and values are paths relative to the executing assembly's
        /// folder; the SQLite value is replaced at runtime in 64-bit processes.
        /// </summary>
        static List<KeyValuePair<string, string>> dlls = new List<KeyValuePair<string, string>> { 
           new KeyValuePair<string, string>("SharedStack", "Shared Stack.dll"), // may be needed for SignupWIzard
           new KeyValuePair<string, string>("System.Data.SQLite", @"x86\System.Data.SQLite.dll"),
            new KeyValuePair<string, string>("System.Data.SQLite.Linq", "System.Data.SQLite.Linq.dll")
        };
        public static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender,
                                          ResolveEventArgs args)
        {
            Logger.logMessage(args.Name, Logger.LogFile.General);
            foreach (KeyValuePair<string, string> kvp in dlls)
            {
                Logger.logMessage(kvp.Key, Logger.LogFile.General);
                // Matching compares the requested assembly's simple name with the key, so
                // "System.Data.SQLite.Linq" finds its own entry, not "System.Data.SQLite".
                if (new AssemblyName(args.Name).Name == kvp.Key)
                {
                    // The base folder is the one holding the executing assembly, not the current
                    // working directory.
                    string filename = Assembly.GetExecutingAssembly().Location;
                    filename = Path.GetDirectoryName(filename);
                    filename = Path.Combine(filename, kvp.Value);
                    Logger.logMessage("64bit = " + Is64Bit.ToString(), Logger.LogFile.General);
                    Logger.logMessage("KVP Key = " + kvp.Key, Logger.LogFile.General);
                    // In a 64-bit process, "System.Data.SQLite" loads from the x64 subfolder; in a
                    // 32-bit process it keeps the x86 path from the table.
                    if (Is64Bit && kvp.Key == "System.Data.SQLite")
                    {
                        filename = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        filename = Path.Combine(filename, @"x64\System.Data.SQLite.dll");
                        Logger.logMessage("attempting to load assembly " + filename, Logger.LogFile.General);
                    }
                    // LoadFrom throws if the file is missing, and that exception leaves this
                    // handler.
                    return Assembly.LoadFrom(filename);
                }
            }
            // Returning null tells the runtime this handler could not supply the assembly.
            return null;
        }
        static bool Is64Bit
        {
            get
            {
                // IntPtr is 8 bytes in a 64-bit process and 4 bytes in a 32-bit one.
                return Marshal.SizeOf(typeof(IntPtr)) == 8;
            }
        }
    }
}
