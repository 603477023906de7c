/*
 * Checks how MainWindow fills its mailbox tree from a source folder, from picked files, and again
 * after Convert Now. Each test writes mbox files under the fixture's temp root with Mailbox,
 * drives the window through LoadFolder, FillTree or a button click, and then compares sorted node
 * texts and the srcMboxFiles list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace MBOXYahooWizard.Tests
{
    public class TreeTests : WindowFixture
    {
        [Fact]
        public void LoadingAFolderShowsItsMailboxesByFileName()
        {
            string inbox = Mailbox("Inbox.mbox", "a");
            string work = Mailbox(Path.Combine("sub", "Work.mbx"), "b");
            // This folder holds only a non-mailbox file, and the assertions below expect it to get
            // no node at all.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(root, "empty")).FullName, "notes.txt"), "x");

            LoadFolder();

            Assert.Equal(root, TreeRoot.Text);
            Assert.Equal(new[] { "Inbox.mbox", "sub" }, Texts(TreeRoot));
            Assert.Equal(new[] { "Work.mbx" }, Texts(TreeRoot.Nodes["sub"]));
            // The list is sorted first because the test does not check the order of the walk; the
            // top-level and the nested mailbox must both be listed by full path.
            Assert.Equal(new[] { inbox, work }, Field<List<string>>("srcMboxFiles").OrderBy(p => p));
        }

        [DllImport("libc")] static extern int chmod(string path, int mode);
        [DllImport("libc")] static extern int seteuid(int euid);

        [Fact]
        public void AFolderThatCannotBeReadHidesNoneOfTheFoldersAfterIt()
        {
            Mailbox(Path.Combine("a", "A.mbox"), "a");
            Mailbox(Path.Combine("b", "B.mbox"), "b");
            // folders[0] is locked and folders[1] is the one that must still appear, so the check
            // below goes by name rather than by order.
            string[] folders = Directory.GetDirectories(root);
            chmod(folders[0], 0);
            // The walk meets the first folder first. Root reads any folder, so the walk runs as
            // nobody while that folder is locked.
            seteuid(65534);
            try
            {
                LoadFolder();
            }
            finally
            {
                // Root comes back first because nobody may not be allowed to chmod a folder it
                // does not own; only then can the folder be unlocked so Dispose can delete the
                // tree.
                seteuid(0);
                chmod(folders[0], 493);
            }

            Assert.Equal(new[] { Path.GetFileName(folders[1]) }, Texts(TreeRoot));
        }

        [Fact]
        public void LoadingPickedFilesShowsThemUnderTheirFolder()
        {
            string[] picked = { Mailbox("Inbox.mbox", "a"), Mailbox("Old.mbx", "b") };
            // Setting the dialog's private fileNames makes FileNames return these paths without
            // showing the dialog.
            OpenFileDialog dialog = Field<OpenFileDialog>("cd2c47a088307ac3ddd66b6eb749801bf");
            typeof(FileDialog).GetField("fileNames", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, picked);
            // Set to true here and to false by LoadFolder, which tells apart the two FillTree
            // cases these tests cover.
            SetField("c5fb4a66a45fd3b37407563d50a379f3e", true);

            window.FillTree();

            Assert.Equal(root, TreeRoot.Text);
            // Inbox.mbox shows as Inbox while Old.mbx keeps its extension, so picked files are
            // named differently from the folder walk.
            Assert.Equal(new[] { "Inbox", "Old.mbx" }, Texts(TreeRoot));
            Assert.Equal(picked, Field<List<string>>("srcMboxFiles"));
        }

        [Fact]
        public void ConvertNowShowsAMailboxAddedAfterTheFirstLoad()
        {
            // The converter is beside the program, not in the current folder.
            Directory.SetCurrentDirectory(root);
            // With the current folder moved to root, this shows the converter is found beside the
            // program.
            Assert.True(File.Exists(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "MboxConverter.exe")));
            Mailbox("Inbox.mbox", "a");
            LoadFolder();
            // Because this mailbox is added after the first load, only a refill by Convert Now can
            // make it show.
            Mailbox("Later.mbox", "b");

            Field<Button>("bt1ConvertNow").PerformClick();

            Assert.Equal(new[] { "Inbox.mbox", "Later.mbox" }, Texts(TreeRoot));
        }
    }
}
