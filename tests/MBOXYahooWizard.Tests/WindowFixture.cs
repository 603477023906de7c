/*
 * Base class for the window tests: each test instance gets a new shown MainWindow and its own temp
 * folder, and Dispose removes both. Field and SetField reach the window's private fields by
 * reflection. Mailbox writes mbox files, and LoadFolder sets the fields that FillTree reads for a
 * chosen folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MBOXYahooWizard;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MBOXYahooWizard.Tests
{
    /// <summary>
    /// A shown MainWindow over a fresh temp folder, with access to the window's private fields.
    /// </summary>
    public abstract class WindowFixture : IDisposable
    {
        protected readonly MainWindow window = new MainWindow();
        /// <summary>
        /// A GUID in the name keeps roots apart, and since parallel runs are turned off for the
        /// assembly, changes to process-wide state such as the current directory or effective user
        /// cannot reach another test.
        /// </summary>
        protected readonly string root = Path.Combine(Path.GetTempPath(), "mbyw-" + Guid.NewGuid().ToString("N"));

        protected WindowFixture()
        {
            Directory.CreateDirectory(root);
            // Show creates the window's handle and raises Load before any test touches the
            // controls.
            window.Show();
        }

        public void Dispose()
        {
            window.Dispose();
            Directory.Delete(root, true);
        }

        protected T Field<T>(string name)
        {
            // A wrong name makes GetField return null and this line throw, so a renamed field
            // fails the test at once.
            return (T)typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
        }

        protected void SetField(string name, object value)
        {
            typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, value);
        }

        protected TreeNode TreeRoot
        {
            // Single makes the test fail here unless the tree holds exactly one top-level node.
            get { return Field<TreeView>("cda10453e3889fb8f0a3f4030e66333dc").Nodes.Cast<TreeNode>().Single(); }
        }

        protected static string[] Texts(TreeNode node)
        {
            // Sorting by text keeps assertions independent of the order in which nodes were added.
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray();
        }

        /// <summary>Writes an mbox of messages with the given subjects; returns its path.</summary>
        protected string Mailbox(string relativePath, params string[] subjects)
        {
            string path = Path.Combine(root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Each message begins with an mbox From separator line and has a blank line between
            // headers and body; with no subjects the file is empty.
            File.WriteAllText(path, string.Concat(subjects.Select(s =>
                "From sender@example.com Mon Dec  7 10:00:00 2026\nFrom: sender@example.com\nTo: demo@localhost\n" +
                "Subject: " + s + "\n\nBody of " + s + "\n\n")));
            return path;
        }

        /// <summary>What the source folder Browse does once a folder is chosen.</summary>
        protected void LoadFolder()
        {
            SetField("c5fb4a66a45fd3b37407563d50a379f3e", false);
            SetField("strSourceDirectory", root);
            Field<TextBox>("c9692fd492a4c0150fcbca1aa3e1bfad6").Text = root;
            // This value is stored with surrounding quotes, unlike strSourceDirectory and the text
            // box.
            SetField("c6dfb28636413b95ffbfa3aa42ac653b4", "\"" + root + "\"");
            window.FillTree();
        }
    }
}
