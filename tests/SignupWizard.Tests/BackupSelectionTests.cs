/*
 * Exercises the backup selection form and panel through real Windows Forms controls, using folders
 * made under a fixed temporary directory. The first two tests check folders in the form's tree,
 * then either save them with the form's button or close without saving, and read the result back
 * through StatePersistence. The third test stores a selection mode with Settings.SetValue before
 * building the panel, and checks that the panel reports it and then switches to "auto". Each test
 * calls Ui.Reset first, then waits on the forms with Ui.Pump and Ui.WaitFor.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalraRex;
using RalraRex.DatabaseV2;
using RalraRex.V2.Panels;
using SharedStack.GlobalSettings;
using Xunit;

namespace SignupWizard.Tests
{
    public class BackupSelectionTests
    {
        /// <summary>
        /// Every test shares this folder, and Directory.CreateDirectory leaves an existing folder
        /// in place, so folders made by one test can still be there in the next.
        /// </summary>
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "selection-test");

        private static TreeNode Expand(TreeNodeCollection nodes, string name)
        {
            // Single throws when no node, or more than one node, has this text, so a folder that
            // is missing from the tree fails the test at this step.
            TreeNode node = nodes.Cast<TreeNode>().Single(n => n.Text == name);
            node.Expand();
            return node;
        }

        /// <summary>Walks the browser's tree from the file system root down to Root.</summary>
        private static TreeNode RootNode(BackupSelectionForm form)
        {
            TreeView tree = form.Controls.Find("fileSystemBrowser", true)[0].Controls.OfType<TreeView>().Single();
            TreeNode node = Expand(tree.Nodes, "/");
            // For example, a Root of "/tmp/selection-test" gives the parts "tmp" and
            // "selection-test", which are expanded one after the other below "/".
            foreach (string part in Root.Trim('/').Split('/'))
                node = Expand(node.Nodes, part);
            return node;
        }

        private static BackupSelectionForm Open()
        {
            BackupSelectionForm form = new BackupSelectionForm(true);
            form.Show();
            Ui.Pump(200);
            return form;
        }

        [Fact]
        public void Custom_selection_is_saved_and_shown_again()
        {
            Ui.Reset();
            foreach (string dir in new[] { "a", "b", "c" })
                Directory.CreateDirectory(Path.Combine(Root, dir));

            BackupSelectionForm form = Open();
            TreeNode root = RootNode(form);
            root.Nodes.Cast<TreeNode>().Single(n => n.Text == "a").Checked = true;
            root.Nodes.Cast<TreeNode>().Single(n => n.Text == "c").Checked = true;
            // Single also fails the test if the form holds more than one button directly among its
            // controls.
            form.Controls.OfType<System.Windows.Forms.Button>().Single().PerformClick();
            // The stored state is only read after the form has closed or hidden itself.
            Assert.True(Ui.WaitFor(() => form.IsDisposed || !form.Visible));

            var stored = StatePersistence.getStatePersistence();
            Assert.True(stored.getDirCheckState(Path.Combine(Root, "a")));
            Assert.False(stored.getDirCheckState(Path.Combine(Root, "b")));

            // A new form is opened, so the checks it shows must come from the stored state. They
            // are expected in the order a, b, c.
            form = Open();
            Assert.Equal(new[] { true, false, true }, RootNode(form).Nodes.Cast<TreeNode>().Select(n => n.Checked));
            form.Dispose();
        }

        [Fact]
        public void Closing_with_unsaved_changes_asks_and_No_drops_them()
        {
            Ui.Reset();
            Directory.CreateDirectory(Path.Combine(Root, "a"));
            BackupSelectionForm form = Open();
            RootNode(form).Nodes.Cast<TreeNode>().Single(n => n.Text == "a").Checked = true;

            using (var cancel = new MessageBoxAnswerer("Cancel"))
            {
                form.Close();
                // The dialog must appear exactly once. Answering Cancel leaves the form open, as
                // the next line checks.
                Assert.True(Ui.WaitFor(() => cancel.Captions.Count == 1));
            }
            Assert.True(form.Visible);
            using (var no = new MessageBoxAnswerer("No"))
            {
                form.Close();
                // Answering No closes the form without saving, so "a" stays unchecked in the
                // store.
                Assert.True(Ui.WaitFor(() => no.Captions.Count == 1 && form.IsDisposed));
            }
            Assert.False(StatePersistence.getStatePersistence().getDirCheckState(Path.Combine(Root, "a")));
        }

        [Fact]
        public void Panel_reads_the_stored_mode_and_the_automatic_label_leaves_custom_unchecked()
        {
            Ui.Reset();
            // The value is stored before the panel is created, so the panel is expected to read
            // "manual" when it loads.
            Settings.SetValue(Settings.SettingKey.selectionMode, "manual");
            int selectorsOpened = 0;
            using (Form host = new Form())
            using (var selectorCloser = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // a selector opened by mistake is counted and closed, so that it fails the test instead of hanging it
                selectorCloser.Tick += (s, e) =>
                {
                    foreach (BackupSelectionForm selector in Application.OpenForms.OfType<BackupSelectionForm>().ToList())
                    {
                        selectorsOpened++;
                        selector.Close();
                    }
                };
                selectorCloser.Start();
                BackupSelectionPanel panel = new BackupSelectionPanel();
                host.Controls.Add(panel);
                host.Show();
                Ui.Pump(100);
                Assert.Equal("manual", panel.getSelectionMode());

                // The handler named autoSelectionLabel_MouseClick is called directly, with a
                // single left click at (1, 1).
                Ui.Call(panel, "autoSelectionLabel_MouseClick", panel, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Ui.Pump(300);
                Assert.Equal("auto", panel.getSelectionMode());
                // After the click, focus moves to the automatic option and the edit button is
                // turned off.
                Assert.Same(Ui.Find<Control>(panel, "autoSelectionOption"), panel.ActiveControl);
                Assert.False(Ui.Find<Control>(panel, "editSelectionButton").Enabled);
            }
            // The label click must not have opened any selector. A selector that opened would have
            // been counted and closed by the timer above.
            Assert.Equal(0, selectorsOpened);
        }
    }
}
