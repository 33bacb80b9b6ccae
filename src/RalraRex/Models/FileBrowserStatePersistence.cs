using System;
using System.Collections.Generic;
using System.IO;

namespace RalraRex.Models
{
    /// <summary>The check state of folders in the backup selection, keyed by full path. A folder
    /// without a state of its own takes its nearest parent's.</summary>
    public class FileBrowserStatePersistence : IDisposable
    {
        private readonly Dictionary<string, bool> _states = new Dictionary<string, bool>(StringComparer.Ordinal);

        public bool changesMade { get; set; }

        public IEnumerable<KeyValuePair<string, bool>> states
        {
            get { return _states; }
        }

        public void setDirCheckState(string path, bool isChecked)
        {
            _states[normalize(path)] = isChecked;
            changesMade = true;
        }

        /// <summary>True when the folder, or its nearest parent that has a state, is checked.</summary>
        public bool getDirCheckState(string path)
        {
            for (string dir = normalize(path); !string.IsNullOrEmpty(dir); dir = Path.GetDirectoryName(dir))
            {
                bool isChecked;
                if (_states.TryGetValue(dir, out isChecked))
                    return isChecked;
            }
            return false;
        }

        private static string normalize(string path)
        {
            string full = Path.GetFullPath(path);
            string root = Path.GetPathRoot(full);
            return full.Length > root.Length ? full.TrimEnd(Path.DirectorySeparatorChar) : full;
        }

        public void Dispose() { }
    }
}
