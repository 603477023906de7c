/*
 * Collects .mbox/.mbx mailbox files, either by scanning a chosen folder tree or from a
 * multi-select file dialog, shows them in a tree view, and uploads their messages over IMAP into
 * folders on a configured server. Tree filling runs through convert and FillTree, which insert
 * each node through AddNode by Control.Invoke and then read the new node back from a shared field.
 * The Start button runs GmailOption on a background worker, which stores the account and sets a
 * run flag; StartWorkerThread then starts a thread running ExecuteWorkerThread. That thread opens
 * one IMAP client per mailbox and hands it to ReadFolderStructure, which streams and appends the
 * messages. filesConversionfinished clears the thread field and re-enables the controls, and the
 * Stop button clears the run flag so both loops end early.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Aspose.Email.Clients.Imap;
using Aspose.Email;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;

namespace MBOXYahooWizard
{
    /// <summary>
    /// Implementation for main window
    /// </summary>
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Signature of AddNode, used with Control.Invoke so node insertion runs on the tree's UI
        /// thread.
        /// </summary>
        public delegate void Add(TreeNode treeNodeParent, string strSource, int iImage, int iSelectedImage);
        /// <summary>
        /// Lets StartWorkerThread run itself again through Invoke when it is called off the UI
        /// thread.
        /// </summary>
        public delegate void StartWorkerThreadCallback();

        /// <summary>
        /// Last node created by AddNode. Callers read it right after their Invoke returns to get
        /// the node they just added, so it only holds that node until the next AddNode call.
        /// </summary>
        private TreeNode c9849d953dc32008e1fd2531bcedb17b3 = null;
        /// <summary>
        /// The conversion thread. It is non-null while a run is active, which btnStart_Click and
        /// MainWindow_closing test, and filesConversionfinished sets it back to null.
        /// </summary>
        private System.Threading.Thread c0fc74fb8bae4af1110802863a78580a1 = null;
        /// <summary>
        /// Run flag. GmailOption sets it true before the thread starts and the Stop click clears
        /// it. ExecuteWorkerThread and ReadFolderStructure poll it, and the final report uses it to
        /// choose between the completed and stopped messages.
        /// </summary>
        private bool ca7221f4d0a5ba14a7487bd071b32d590 = false;
        // Trial: each mailbox is capped at 25 messages.
        private bool c13e81825b7814362eaf55018abcb76b8 = true;
        /// <summary>
        /// When true, FillTreeRecursive stops adding files from the folder it is scanning.
        /// </summary>
        private bool cb630f30c1764dee5b5056f497a286d9c = false;
        /// <summary>
        /// Source mode: false after a folder is browsed, so the tree is built by scanning, and true
        /// after files are picked in the file dialog. FillTree branches on it.
        /// </summary>
        private bool c5fb4a66a45fd3b37407563d50a379f3e = false;
        /// <summary>
        /// Count of mailbox files found by the folder scan; FillTree resets it to zero in folder
        /// mode.
        /// </summary>
        private int cac9c2aae2fd9976a0419a59622f54813 = 0;
        /// <summary>
        /// Chooses the destination dialog in btnBrowseFolder_Click: 0 and 12 open the save-file
        /// dialog, 12 with a PST filter, and any other value opens the folder dialog.
        /// changeSelectionInTree sets it back to 0.
        /// </summary>
        private int c8054667969f6041404063d528f717cd3 = 0;
        /// <summary>
        /// Set to a fixed code string by btnBrowseFolder_Click, one value per kind of dialog that
        /// supplied the destination.
        /// </summary>
        private string c4a721838206e24b70c531e8fe23b179b = string.Empty;
        /// <summary>
        /// IMAP user name, copied from the form by GmailOption and passed to every ImapClient the
        /// run creates.
        /// </summary>
        private string cd45ea90f96d8340b0499fd7a757b8437 = string.Empty;
        /// <summary>
        /// IMAP password, copied and used the same way as the user name above.
        /// </summary>
        private string c4e476df0146e4428b4bb730cdea0b7ed = string.Empty;
        /// <summary>
        /// File name, with its extension, of the mailbox being uploaded; SetProgress puts it before
        /// the message number.
        /// </summary>
        private string ca871a0ead7c7fc085905888bce08b542 = string.Empty;
        /// <summary>
        /// Full path of the mailbox being uploaded, set before each ReadFolderStructure call.
        /// </summary>
        private string c513a8f662614b2146697f1941800d75c = string.Empty;
        /// <summary>
        /// Window title saved at construction and used as the caption of the message boxes.
        /// </summary>
        private string c234ac7635898f48828a4634161fb05c6 = string.Empty;
        /// <summary>
        /// Source folder wrapped in double quotes, passed as the argument to the external
        /// converter; the quotes keep a path with spaces as one argument.
        /// </summary>
        private string c6dfb28636413b95ffbfa3aa42ac653b4 = string.Empty;
        /// <summary>
        /// Path of the first file picked in file mode, stored once FillTree has listed the
        /// selection.
        /// </summary>
        private string c66f1402d85d50988321a811925e68323 = string.Empty;
        /// <summary>
        /// Label of the root tree node: the browsed folder, or in file mode the folder of the first
        /// picked file.
        /// </summary>
        private string strSourceDirectory = string.Empty;
        /// <summary>
        /// Mailbox paths queued for upload, in tree order. convert clears it before each refill and
        /// both fill paths append to it, so ExecuteWorkerThread uploads exactly what the tree
        /// lists.
        /// </summary>
        private List<string> srcMboxFiles = new List<string>();
        /// <summary>
        /// Set when a message append or a whole mailbox fails in ReadFolderStructure. It is reset
        /// at the start of each run and changes the wording of the final report.
        /// </summary>
        private bool bUploadFailed = false;

        public MainWindow()
        {
            InitializeComponent();
            // Read after InitializeComponent so the title set in the designer becomes the caption.
            c234ac7635898f48828a4634161fb05c6 = this.Text;
        }

        /// <summary>
        /// Add node at tree view
        /// </summary>
        /// <param name="treeNodeParent"></param>
        /// <param name="strSource"></param>
        /// <param name="iImage"></param>
        /// <param name="iSelectedImage"></param>
        public void AddNode(TreeNode treeNodeParent, string strSource, int iImage, int iSelectedImage)
        {
            // The status label shows each entry's name as it is added.
            c8334751d8cf6c0ca19c231993cfbaf05.Text = strSource + " : Parsing...";
            // The first node added to an empty tree becomes the root whatever treeNodeParent is,
            // which is why FillTree can pass null for it. Every later call needs a non-null
            // parent.
            if (cda10453e3889fb8f0a3f4030e66333dc.Nodes.Count == 0)
            {
                // Key and text are both strSource, so FillTreeRecursiveEx can find existing
                // children by name with ContainsKey and the string indexer.
                c9849d953dc32008e1fd2531bcedb17b3 = cda10453e3889fb8f0a3f4030e66333dc.Nodes.Add(strSource, strSource, iImage, iSelectedImage);
                cda10453e3889fb8f0a3f4030e66333dc.SelectedNode = cda10453e3889fb8f0a3f4030e66333dc.Nodes[0];

                cda10453e3889fb8f0a3f4030e66333dc.Focus();
            }
            else
            {
                c9849d953dc32008e1fd2531bcedb17b3 = treeNodeParent.Nodes.Add(strSource, strSource, iImage, iSelectedImage);
            }
            // Expanding after every insertion keeps all levels open as the tree grows.
            cda10453e3889fb8f0a3f4030e66333dc.ExpandAll();
        }

        /// <summary>
        /// Adds the mailbox files of one folder and then recurses into each subfolder that holds a
        /// mailbox anywhere beneath it. For example, a root with a.mbox and X/Y/b.mbx adds a.mbox,
        /// then X; the call for X adds Y, and the call for Y adds b.mbx.
        /// </summary>
        private void FillTreeRecursive(string stringSourcePath, TreeNode treeNodecurrent)
        {
            // An I/O failure in this folder itself silently ends the walk for this branch only; a
            // subfolder that can't be scanned, such as an access-denied one, is skipped below.
            try
            {
                string strFile = string.Empty;
                string[] filesroot;
                TreeNode tmpTreeNodeNew = null;

                // Only this folder's own files are listed here; subfolders are handled in the
                // second loop.
                filesroot = System.IO.Directory.GetFiles(stringSourcePath, "*.*", System.IO.SearchOption.TopDirectoryOnly);

                for (int i = 0; i < filesroot.Length; i++)
                {
                    if (cb630f30c1764dee5b5056f497a286d9c)
                    {
                        break;
                    }
                    strFile = filesroot[i];

                    // ToLower makes the extension test case-insensitive, so "A.MBOX" also matches.
                    // Each match is counted and queued for upload before its node is added.
                    if ((strFile.ToLower().EndsWith(".mbox")) || (strFile.ToLower().EndsWith(".mbx")))
                    {
                        cac9c2aae2fd9976a0419a59622f54813 = cac9c2aae2fd9976a0419a59622f54813 + 1;
                        srcMboxFiles.Add(strFile);

                        string strTmpNew = string.Empty;

                        // The node label is the text after the last separator; a path with no
                        // separator gets an empty label.
                        int iPositoinDirectory = strFile.LastIndexOf(Path.DirectorySeparatorChar);
                        if (iPositoinDirectory != -1)
                        {
                            strTmpNew = strFile.Substring(iPositoinDirectory + 1);
                        }

                        // AddNode runs on the tree's UI thread; Invoke blocks until it finishes, so
                        // the shared node field is set before the next line reads it.
                        this.cda10453e3889fb8f0a3f4030e66333dc.Invoke(new Add(AddNode), new object[] { treeNodecurrent, strTmpNew, 19, 20 });

                        tmpTreeNodeNew = c9849d953dc32008e1fd2531bcedb17b3;
                    }
                }
                strFile = string.Empty;

                string[] dirsroot;
                // Subfolders are listed one level at a time, and the recursion supplies the depth.
                dirsroot = System.IO.Directory.GetDirectories(stringSourcePath, "*.*", System.IO.SearchOption.TopDirectoryOnly);

                for (int i = 0; i < dirsroot.Length; i++)
                {
                    strFile = dirsroot[i];

                    string strTmpNew = string.Empty;

                    int iPositoinDirectory = strFile.LastIndexOf(Path.DirectorySeparatorChar);
                    if (iPositoinDirectory != -1)
                    {
                        strTmpNew = strFile.Substring(iPositoinDirectory + 1);
                    }

                    string[] filesDir;
                    try
                    {
                        // The whole subtree of each subfolder is listed only to decide whether it
                        // gets a node, so a branch with no mailbox anywhere below it is left out.
                        filesDir = System.IO.Directory.GetFiles(strFile, "*.*", System.IO.SearchOption.AllDirectories);
                    }
                    catch
                    {
                        continue;
                    }

                    if (filesDir.Length > 0)
                    {
                        bool bExist = false;
                        for (int j = 0; j < filesDir.Length; j++)
                        {
                            string strFileNow = filesDir[j];

                            if ((strFileNow.ToLower().EndsWith(".mbox")) || (strFileNow.ToLower().EndsWith(".mbx")))
                            {
                                bExist = true;
                                break;
                            }
                        }
                        if (bExist)
                        {
                            // The folder node, image 6, is added before the recursion so the
                            // recursive call has it as its parent.
                            this.cda10453e3889fb8f0a3f4030e66333dc.Invoke(new Add(AddNode), new object[] { treeNodecurrent, strTmpNew, 6, 6 });

                            tmpTreeNodeNew = c9849d953dc32008e1fd2531bcedb17b3;

                            FillTreeRecursive(strFile, tmpTreeNodeNew);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a chain of nodes under treeNodeTemp from a slash-separated path, reusing a child
        /// whose key matches and picking an image for each segment from keywords in its name. For
        /// example, "Inbox/Work" contains "inbox" in its first segment, so it gets image 3 and is
        /// added only if missing; "Work" then recurses under that node and keeps the default image
        /// 6.
        /// </summary>
        private void FillTreeRecursiveEx(string strTreeCreatePath, TreeNode treeNodeTemp)
        {
            try
            {
                string strTmpPath = string.Empty;
                bool bCheck = true;
                while (bCheck)
                {
                    // The first segment ends at the first '/', or is the whole remaining path when
                    // there is none.
                    int iSep = strTreeCreatePath.IndexOf('/', 0);
                    if (iSep != -1)
                    {
                        bCheck = true;
                        strTmpPath = strTreeCreatePath.Substring(0, iSep);
                    }
                    else
                    {
                        bCheck = false;
                        strTmpPath = strTreeCreatePath;
                    }

                    string strKeyCheck = strTmpPath;
                    int iImage = 6;
                    // The keyword tests are case-insensitive substring checks tried in a fixed
                    // order, and the first match wins. "Sent Archive" gets 2 from "sent", not 5
                    // from "archive", and a name with no keyword keeps 6, the same image as folder
                    // nodes.
                    if ((strKeyCheck.ToLower().Trim().Contains("inbox"))
                        || (strKeyCheck.ToLower().Trim().Contains("notifiedphotos"))
                        || (strKeyCheck.ToLower().Trim().Contains("messages")))
                    {
                        iImage = 3;
                    }
                    else
                    {
                        if (strKeyCheck.ToLower().Trim().Contains("sent"))
                        {
                            iImage = 2;
                        }
                        else
                        {
                            if (strKeyCheck.ToLower().Trim().Contains("drafts"))
                            {
                                iImage = 4;
                            }
                            else
                            {
                                if (strKeyCheck.ToLower().Trim().Contains("archive"))
                                {
                                    iImage = 5;
                                }
                                else
                                {
                                    if (strKeyCheck.ToLower().Trim().Contains("bulk"))
                                    {
                                        iImage = 8;
                                    }
                                    else
                                    {
                                        if (strKeyCheck.ToLower().Trim().Contains("trash"))
                                        {
                                            iImage = 17;
                                        }
                                        else
                                        {
                                            if (strKeyCheck.ToLower().Trim().Contains("spam"))
                                            {
                                                iImage = 13;
                                            }
                                            else
                                            {
                                                if (strKeyCheck.ToLower().Trim().Contains("custom"))
                                                {
                                                    iImage = 18;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    TreeNode treeUse = null;
                    // Reusing a child with the same key lets paths that share a prefix merge into
                    // one branch instead of repeating nodes.
                    if (!treeNodeTemp.Nodes.ContainsKey(strTmpPath))
                    {
                        this.cda10453e3889fb8f0a3f4030e66333dc.Invoke(new Add(AddNode), new object[] { treeNodeTemp, strTmpPath, iImage, iImage });

                        treeUse = c9849d953dc32008e1fd2531bcedb17b3;
                    }
                    else
                        treeUse = treeNodeTemp.Nodes[strTmpPath];

                    if (bCheck)
                    {
                        // Drops the segment and its slash. A trailing slash, as in "A/", leaves an
                        // empty rest, so the loop ends without adding an empty node.
                        strTreeCreatePath = strTreeCreatePath.Remove(0, iSep + 1);
                        if (strTreeCreatePath.Length > 0)
                        {
                            FillTreeRecursiveEx(strTreeCreatePath, treeUse);
                            // The recursive call handles the rest of the path, so the loop ends
                            // here and processes no segment twice.
                            break;
                        }
                        bCheck = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Start worker thread for conversion
        /// </summary>
        private void StartWorkerThread()
        {
            try
            {
                // Controls may only be changed on their UI thread. Called from the background
                // worker, this method runs itself again through Invoke and does its work there.
                if (!c621e55882c7137c305063369fe95533d.InvokeRequired)
                {
                    // btnStart_Click disabled this button; it is re-enabled here so the same
                    // button works as Stop while the thread runs.
                    ca39883675fb119995e5f4e6e4f89ea5d.Enabled = true;
                    c0fc74fb8bae4af1110802863a78580a1 = new System.Threading.Thread(new System.Threading.ThreadStart(ExecuteWorkerThread));
                    if (c0fc74fb8bae4af1110802863a78580a1 != null)
                    {
                        ca39883675fb119995e5f4e6e4f89ea5d.Text = "Stop";
                        // The three other controls stay disabled for the run until
                        // filesConversionfinished turns them back on.
                        c47438d7f3c6138b7e6476ce3edec56f7.Enabled = false;
                        c129ccee7436c207608163dd07493e65f.Enabled = false;
                        c418e8124d913bad78c8ab8f97555b77b.Enabled = false;
                    }
                    // The thread starts only after the controls are in their running state.
                    c0fc74fb8bae4af1110802863a78580a1.Start();
                }
                else
                {
                    this.Invoke(new StartWorkerThreadCallback(StartWorkerThread));
                }
            }
            catch
            {
                // If the thread can't be created or started, the controls return to their idle
                // state.
                filesConversionfinished();
            }
        }

        /// <summary>
        /// Background work for account option
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // DoWork runs on a thread-pool thread, so the StartWorkerThread call inside
                // GmailOption goes through Invoke.
                GmailOption();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Browse Source MBOX File button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowseFolder_Click(object sender, System.EventArgs e)
        {
            // Picks the destination by the mode field. Any value but 0 or 12 uses the folder
            // dialog and makes a new folder named after the selection; 0 and 12 preset a
            // timestamped name in the save dialog, and 12 adds a PST filter. For example, a
            // selected folder Out becomes "Out - Converted Mails [dd-MM-yy hh-mm-ss]" with the
            // current time filled in, where hh is on a 12-hour clock.
            if ((c8054667969f6041404063d528f717cd3 != 0) && (c8054667969f6041404063d528f717cd3 != 12))
            {
                if (ccee98d532c2c385f4ab6c05f1199ad41.ShowDialog() == DialogResult.OK)
                {
                    DateTime dt = DateTime.Now;

                    string strVal = dt.ToString("[dd-MM-yy hh-mm-ss]");

                    string strPathValue = ccee98d532c2c385f4ab6c05f1199ad41.SelectedPath;
                    strPathValue += " - Converted Mails " + strVal;
                    // The folder is created at once, so it exists even if no conversion follows.
                    System.IO.Directory.CreateDirectory(strPathValue);

                    // ExecuteWorkerThread later uses this text as the prefix of every remote
                    // folder path, and the final report shows it.
                    c6e6fe60202f208f33591df11e907b96a.Text = strPathValue;
                    c4a721838206e24b70c531e8fe23b179b = "1337";
                }
            }
            else
            {
                if (c8054667969f6041404063d528f717cd3 == 0)
                {
                    DateTime dt = DateTime.Now;

                    string strVal = dt.ToString("[dd-MM-yy hh-mm-ss]");

                    string strDest = "output - " + strVal;
                    c2e705b8f4769fdf861cf4648a808512e.FileName = strDest;
                    if (c2e705b8f4769fdf861cf4648a808512e.ShowDialog() == DialogResult.OK)
                    {
                        c6e6fe60202f208f33591df11e907b96a.Text = c2e705b8f4769fdf861cf4648a808512e.FileName;
                        c4a721838206e24b70c531e8fe23b179b = "4444";
                    }
                }
                else
                {
                    if (c8054667969f6041404063d528f717cd3 == 12)
                    {
                        DateTime dt = DateTime.Now;

                        // Unlike the other two branches, this timestamp has no year.
                        string strVal = dt.ToString("[dd-MM hh-mm-ss]");

                        string strDest = "output - " + strVal;
                        c2e705b8f4769fdf861cf4648a808512e.FileName = strDest;
                        c2e705b8f4769fdf861cf4648a808512e.Filter = "Personal Storage Files (*.pst)|*.pst";
                        if (c2e705b8f4769fdf861cf4648a808512e.ShowDialog() == DialogResult.OK)
                        {
                            c6e6fe60202f208f33591df11e907b96a.Text = c2e705b8f4769fdf861cf4648a808512e.FileName;
                            c4a721838206e24b70c531e8fe23b179b = "4444";
                        }
                    }
                }
            }
        }

        private bool changeSelectionInTree()
        {
            try
            {
                // Puts the destination mode back to 0, so the next destination browse opens the
                // save-file dialog.
                c8054667969f6041404063d528f717cd3 = 0;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Execute Worker thread for Conversion
        /// </summary>
        private void ExecuteWorkerThread()
        {
            // Handles each queued mailbox in order with a new ImapClient built from the ImapHost
            // and ImapPort appSettings and the stored account. It creates "<destination
            // text>/<mailbox name>" when that folder is missing, uploads through
            // ReadFolderStructure, then disposes the client. An exception in one mailbox's setup
            // shows its message, resets the controls and ends the whole run with no summary.
            try
            {
                bUploadFailed = false;
                for (int iMailboxCount = 0; iMailboxCount < srcMboxFiles.Count; iMailboxCount++)
                {
                    try
                    {
                        // int.Parse throws when ImapPort is missing or not a number, which lands
                        // in the per-mailbox catch and ends the run.
                        ImapClient clientImap = new ImapClient(ConfigurationManager.AppSettings["ImapHost"], int.Parse(ConfigurationManager.AppSettings["ImapPort"]), cd45ea90f96d8340b0499fd7a757b8437, c4e476df0146e4428b4bb730cdea0b7ed);
                        // 400000 milliseconds is 400 seconds.
                        clientImap.Timeout = 400000;

                        // Checked after the client is built, so a stop request still creates one
                        // unused client, disposed before the loop ends.
                        if (ca7221f4d0a5ba14a7487bd071b32d590 == false)
                        {
                            clientImap.Dispose();
                            break;
                        }
                        string strFolderName = string.Empty;

                        // Example: "C:\M\Old.MBX" gives "Old.MBX" for the progress label; it does
                        // not end in ".mbox" in lower case, so four characters go and the remote
                        // folder name is "Old".
                        int iPositoinDirectory = srcMboxFiles[iMailboxCount].LastIndexOf(Path.DirectorySeparatorChar);
                        if (iPositoinDirectory != -1)
                        {
                            strFolderName = srcMboxFiles[iMailboxCount].Substring(iPositoinDirectory + 1);
                            ca871a0ead7c7fc085905888bce08b542 = strFolderName;

                            // Strips the extension to get the remote folder name: 5 characters for
                            // ".mbox", otherwise 4 for ".mbx". A path with no separator leaves the
                            // name empty.
                            if (strFolderName.ToLower().EndsWith(".mbox"))
                                strFolderName = strFolderName.Substring(0, strFolderName.Length - 5);
                            else
                                strFolderName = strFolderName.Substring(0, strFolderName.Length - 4);
                        }

                        string strFolderPathTmp = c6e6fe60202f208f33591df11e907b96a.Text;
                        string strCreateFileValue = string.Empty;
                        try
                        {
                            // Example: destination text "Out" and mailbox "Inbox" give the remote
                            // path "Out/Inbox".
                            strFolderPathTmp = strFolderPathTmp + "/" + strFolderName;

                            // A failed check or create is ignored and the upload still targets
                            // this path; a failed append then sets bUploadFailed.
                            if (!clientImap.ExistFolder(strFolderPathTmp))
                            {
                                clientImap.CreateFolder(strFolderPathTmp);
                            }
                        }
                        catch
                        {
                        }

                        this.c513a8f662614b2146697f1941800d75c = srcMboxFiles[iMailboxCount];
                        this.ReadFolderStructure(11, null, strFolderPathTmp, srcMboxFiles[iMailboxCount], strFolderName, clientImap);

                        try
                        {
                            // A failure while disposing the client is ignored, so the next mailbox
                            // still runs.
                            clientImap.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    catch (System.Exception exp)
                    {
                        // Reached only for errors outside ReadFolderStructure's own handlers, and
                        // it returns before the summary below.
                        System.Windows.Forms.MessageBox.Show(exp.Message);
                        filesConversionfinished();
                        return;
                    }
                }

                string strMessage = string.Empty;
                // The run flag is still true only when no Stop was clicked; a stop seen by either
                // loop gives the stopped message.
                if (ca7221f4d0a5ba14a7487bd071b32d590)
                    strMessage = bUploadFailed ? "Conversion finished, but some messages could not be uploaded." : "Conversion completed successfully.";
                else
                    strMessage = "Conversion was stopped.";

                string strOutputMboxFolder = this.c6e6fe60202f208f33591df11e907b96a.Text.Trim();
                strMessage += "\n\n" + "Resultant PST is saved @ " + strOutputMboxFolder;

                // The controls are reset before the message box, which blocks this thread until it
                // is closed.
                filesConversionfinished();
                MainWindow.TopMostMessageBox.Show(strMessage, c234ac7635898f48828a4634161fb05c6);
                // In trial mode a second message box follows the summary.
                if (c13e81825b7814362eaf55018abcb76b8)
                {
                    strMessage = "http://www.mailtools.example";
                    MainWindow.TopMostMessageBox.Show(strMessage, c234ac7635898f48828a4634161fb05c6);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                filesConversionfinished();
            }
        }

        /// <summary>
        /// Read folder structure for MBox
        /// </summary>
        /// <param name="iSavingType"></param>
        /// <param name="folderInfo_Write"></param>
        /// <param name="folderPath"></param>
        /// <param name="strTreePath"></param>
        /// <param name="strCurrentFolder"></param>
        /// <param name="clientImap"></param>
        public void ReadFolderStructure(int iSavingType, FolderInfo folderInfo_Write, string folderPath, string strTreePath, string strCurrentFolder, ImapClient clientImap)
        {
            // Streams one mbox file message by message with Aspose's MboxrdStorageReader and
            // appends each message to folderPath through the given client; the progress value is
            // the 1-based number of the message being handled. The loop ends at the end of the
            // file, when the run flag is cleared, or in trial mode once 25 messages have been
            // counted.
            FileStream fsMboxStream = null;
            try
            {
                // Resets the label to "name : 0" before the file is opened.
                SetProgress(0);

                int countMessages = 0;
                fsMboxStream = new FileStream(strTreePath, FileMode.Open, FileAccess.Read);
                // The stream is opened read-only and passed in; only the reader is disposed
                // afterwards, or the stream itself when reading fails.
                MboxrdStorageReader mboxReader = new MboxrdStorageReader(fsMboxStream, false);

                mboxReader.GetTotalItemsCount();

                // Read First Message
                MailMessage msg = mboxReader.ReadNextMessage();
                // Each message gets its own try block so one failed save or append skips only that
                // message; the counter still advances, which keeps the progress value moving. A
                // failed append, like a mailbox that can't be read, is told in the final report.
                while (msg != null)
                {
                    try
                    {
                        if (ca7221f4d0a5ba14a7487bd071b32d590 == false)
                        {
                            break;
                        }
                        // countMessages counts every message read, so in trial mode messages 0 to
                        // 24 are handled and the 26th ends the loop.
                        if (c13e81825b7814362eaf55018abcb76b8 && countMessages >= 25)
                            break;
                        SetProgress(countMessages + 1);

                        #region Check if message size is less than 25 MB

                        // Each message is saved as a Unicode MSG file and measured, and only files
                        // under 26214400 bytes (25 × 1024 × 1024) are appended. A larger message,
                        // or one whose save throws, is skipped without setting bUploadFailed.
                        bool isMessageSizeOk = false;
                        try
                        {
                            // Save Message to Temp location, check it's size and delete it
                            string tempLocation = Path.GetTempPath();
                            // The temp file is named after the message index and deleted right
                            // after it is measured.
                            tempLocation = tempLocation + "\\" + countMessages.ToString() + ".msg";
                            msg.Save(tempLocation, Aspose.Email.SaveOptions.DefaultMsgUnicode);
                            FileInfo fi = new FileInfo(tempLocation);
                            if (fi.Length < 26214400L)
                                isMessageSizeOk = true;
                            File.Delete(tempLocation);
                        }
                        catch
                        { }

                        #endregion

                        #region Append to Folder if its size is less than allowed
                        if (isMessageSizeOk)
                        {
                            // Only an exception from the append reaches the handler below and
                            // marks the run as partly failed.
                            clientImap.AppendMessage(folderPath, msg);
                        }
                        #endregion
                    }
                    catch
                    {
                        bUploadFailed = true;
                    }

                    try
                    {
                        // Read Next Message
                        msg = mboxReader.ReadNextMessage();
                    }
                    catch
                    {
                        // A failed read is retried once outside any handler, so a second failure
                        // leaves the loop and is caught by the outer catch, ending this mailbox
                        // early.
                        msg = mboxReader.ReadNextMessage();
                    }
                    // The counter advances for skipped and failed messages too.
                    countMessages++;
                } // End While Loop

                mboxReader.Dispose();
            }
            catch
            {
                // A failure to open or read the file marks the run as partly failed; the stream is
                // disposed here because the reader may never have been created.
                bUploadFailed = true;
                if (fsMboxStream != null)
                    fsMboxStream.Dispose();
            }
        }

        /// <summary>
        /// On closing window, save dialog
        /// </summary>
        private void MainWindow_closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // While the thread field is set, closing is refused: the thread is paused during
                // the warning, resumed after it, and e.Cancel keeps the window open.
                if (c0fc74fb8bae4af1110802863a78580a1 != null)
                {
                    c0fc74fb8bae4af1110802863a78580a1.Suspend();

                    string strMessage = "Conversion is in progress. Please wait until it is finished.";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;

                    MessageBox.Show(strMessage, c234ac7635898f48828a4634161fb05c6, btnMessageBox, MessageBoxIcon.Warning);

                    c0fc74fb8bae4af1110802863a78580a1.Resume();

                    e.Cancel = true;
                    return;
                }

                string strConfirmMessage = "Are you sure you want to exit?";
                MessageBoxButtons btnConfirmBox = MessageBoxButtons.YesNo;

                DialogResult dResult = System.Windows.Forms.MessageBox.Show(strConfirmMessage, c234ac7635898f48828a4634161fb05c6, btnConfirmBox, MessageBoxIcon.Question);

                // On Yes, every running process whose lower-case name contains "crush" is killed
                // before the window closes. A failing Kill jumps to the outer catch, which ends
                // the loop there and still lets the window close.
                if (dResult == DialogResult.Yes)
                {
                    var allProcesses = System.Diagnostics.Process.GetProcesses();

                    for (int processNum = 0; processNum < allProcesses.Length; processNum++)
                    {
                        var currentProcess = allProcesses[processNum];
                        var currentProcessName = currentProcess.ProcessName.ToLower();
                        if (currentProcessName.Contains("crush"))
                        {
                            currentProcess.Kill();
                        }
                    }
                }
                else
                {
                    // Answering No keeps the window open.
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// On text change in form
        /// </summary>
        private void label1_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// On load of form
        /// </summary>
        private void MainWindow_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// On paint of form
        /// </summary>
        private void MainWindow_Paint(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Convert button click
        /// </summary>
        private void bt1ConvertNow_Click(object sender, System.EventArgs e)
        {
            try
            {
                // When the converter file is missing, the click does nothing.
                string strConverter = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MboxConverter.exe");
                if (System.IO.File.Exists(strConverter))
                {
                    // The external converter must be in the program's folder; the UI thread
                    // blocks until it exits before the tree is refreshed.
                    System.Diagnostics.Process procValue = System.Diagnostics.Process.Start(strConverter, c6dfb28636413b95ffbfa3aa42ac653b4);
                    procValue.WaitForExit();

                    // The tree is rebuilt from the source as it stands after the converter exits,
                    // and then the destination mode is reset.
                    convert();
                    changeSelectionInTree();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Help button click
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // The page address is opened through shell execution, which hands it to its registered
            // handler.
            ProcessStartInfo processInfo = new ProcessStartInfo("http://www.mailtools.example/workflow-mbox-converter.htm");
            System.Diagnostics.Process.Start(processInfo);
        }

        /// <summary>
        /// Fill tree for main folder structure
        /// </summary>
        public void FillTree()
        {
            // In folder mode the root is labelled with strSourceDirectory and the scan reads the
            // source text box; btnBrowseSource_Click sets both together. In file mode the root is
            // the folder of the first picked file, and every picked file is queued and added under
            // it with no extension filter.
            try
            {
                TreeNode tmpTreeNode = null;
                if (c5fb4a66a45fd3b37407563d50a379f3e == false)
                {
                    cac9c2aae2fd9976a0419a59622f54813 = 0;
                    this.cda10453e3889fb8f0a3f4030e66333dc.Invoke(new Add(AddNode), new object[] { null, strSourceDirectory, 0, 0 });

                    tmpTreeNode = c9849d953dc32008e1fd2531bcedb17b3;

                    string fullFilePath = c9692fd492a4c0150fcbca1aa3e1bfad6.Text;
                    this.FillTreeRecursive(fullFilePath, tmpTreeNode);

                    fillTreeFinished();
                }
                else
                {
                    string strFile = string.Empty;
                    string[] openedFiles = cd2c47a088307ac3ddd66b6eb749801bf.FileNames;
                    int totalSrcFiles = openedFiles.Length;

                    // With no files picked, nothing is added and the status label keeps its text.
                    if (openedFiles.Length > 0)
                    {
                        int iPositoinDirectory = openedFiles[0].LastIndexOf(Path.DirectorySeparatorChar);
                        // If the first path has no separator, no node is added and nothing is
                        // queued, but the status still updates, reading "Mailboxes found: 0".
                        if (iPositoinDirectory != -1)
                        {
                            strSourceDirectory = openedFiles[0].Substring(0, iPositoinDirectory);

                            this.cda10453e3889fb8f0a3f4030e66333dc.Invoke(new Add(AddNode), new object[] { null, strSourceDirectory, 0, 0 });

                            tmpTreeNode = c9849d953dc32008e1fd2531bcedb17b3;

                            for (int iFileCount = 0; iFileCount < totalSrcFiles; iFileCount++)
                            {
                                strFile = openedFiles[iFileCount];
                                srcMboxFiles.Add(strFile);

                                string strTmpNew = string.Empty;

                                int iPositoinDirectoryNew = strFile.LastIndexOf(Path.DirectorySeparatorChar);
                                if (iPositoinDirectoryNew != -1)
                                {
                                    strTmpNew = strFile.Substring(iPositoinDirectoryNew + 1);
                                }

                                // Example: "Inbox.mbox" (10 characters) ends in ".mbox", so its
                                // label is "Inbox". A ".mbx" name, a name of five characters or
                                // fewer, or upper-case "A.MBOX" keeps its label. Replace removes
                                // every ".mbox" in the name, not only the last one.
                                if (strTmpNew.Length > 5)
                                {
                                    string strExtPath = strTmpNew.Substring(strTmpNew.Length - 5, 5);
                                    if (strExtPath == ".mbox")
                                        strTmpNew = strTmpNew.Replace(".mbox", "");
                                }

                                this.cda10453e3889fb8f0a3f4030e66333dc.Invoke(new Add(AddNode), new object[] { tmpTreeNode, strTmpNew, 19, 20 });
                            }
                        }

                        // The dialog's FileName is set back to the first picked file, which is
                        // also stored for later use.
                        cd2c47a088307ac3ddd66b6eb749801bf.FileName = openedFiles[0];
                        c66f1402d85d50988321a811925e68323 = cd2c47a088307ac3ddd66b6eb749801bf.FileName;

                        fillTreeFinished();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Browse source folder button
        /// </summary>
        private void btnBrowseSource_Click(object sender, System.EventArgs e)
        {
            if (ccee98d532c2c385f4ab6c05f1199ad41.ShowDialog() == DialogResult.OK)
            {
                // Switching to folder mode also refreshes the converter argument, and convert
                // rebuilds the tree at once.
                c5fb4a66a45fd3b37407563d50a379f3e = false;
                strSourceDirectory = ccee98d532c2c385f4ab6c05f1199ad41.SelectedPath;
                c9692fd492a4c0150fcbca1aa3e1bfad6.Text = strSourceDirectory;
                c6dfb28636413b95ffbfa3aa42ac653b4 = "\"" + strSourceDirectory + "\"";
                convert();
            }
        }

        /// <summary>
        /// Select source MBOX files button
        /// </summary>
        private void btnSelectFiles_Click(object sender, System.EventArgs e)
        {
            if (cd2c47a088307ac3ddd66b6eb749801bf.ShowDialog() == DialogResult.OK)
            {
                // The file dialog's selection stays in the dialog, where FillTree reads FileNames
                // during the rebuild.
                c5fb4a66a45fd3b37407563d50a379f3e = true;
                convert();
            }
        }

        /// <summary>
        /// Start button; while converting it reads Stop and ends the run
        /// </summary>
        private void btnStart_Click(object sender, System.EventArgs e)
        {
            // The same button acts as Stop: during a run a click only clears the run flag, and the
            // thread sees it at the next mailbox or message and ends with the stopped message.
            if (c0fc74fb8bae4af1110802863a78580a1 != null)
            {
                ca7221f4d0a5ba14a7487bd071b32d590 = false;
                return;
            }
            // Disabled so it can't be clicked again before StartWorkerThread re-enables it as
            // Stop.
            ca39883675fb119995e5f4e6e4f89ea5d.Enabled = false;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Take the account from the form and start the conversion thread
        /// </summary>
        private void GmailOption()
        {
            // The account is read from the form's e-mail and password boxes each time a run
            // starts.
            cd45ea90f96d8340b0499fd7a757b8437 = txtYahooEmail.Text;
            c4e476df0146e4428b4bb730cdea0b7ed = txtYahooPassword.Text;
            // The flag must be true before the thread starts, or ExecuteWorkerThread stops at the
            // first mailbox.
            ca7221f4d0a5ba14a7487bd071b32d590 = true;
            StartWorkerThread();
        }

        /// <summary>
        /// Show the mailbox being uploaded and the message number
        /// </summary>
        public void SetProgress(int iProgress)
        {
            // Called from the conversion thread, so it runs itself again on the UI thread. Example
            // text: "Inbox.mbox : 3".
            if (c621e55882c7137c305063369fe95533d.InvokeRequired)
                this.Invoke(new Action<int>(SetProgress), new object[] { iProgress });
            else
                c621e55882c7137c305063369fe95533d.Text = ca871a0ead7c7fc085905888bce08b542 + " : " + iProgress.ToString();
        }

        /// <summary>
        /// Reset the buttons once conversion ends
        /// </summary>
        private void filesConversionfinished()
        {
            // May be called from the conversion thread, so it runs itself again on the UI thread.
            if (ca39883675fb119995e5f4e6e4f89ea5d.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(filesConversionfinished));
                return;
            }
            // Clearing the thread field lets the next Start click begin a new run and lets the
            // window close.
            c0fc74fb8bae4af1110802863a78580a1 = null;
            ca39883675fb119995e5f4e6e4f89ea5d.Text = "Start";
            ca39883675fb119995e5f4e6e4f89ea5d.Enabled = true;
            c47438d7f3c6138b7e6476ce3edec56f7.Enabled = true;
            c129ccee7436c207608163dd07493e65f.Enabled = true;
            c418e8124d913bad78c8ab8f97555b77b.Enabled = true;
        }

        /// <summary>
        /// Show how many mailboxes the tree holds
        /// </summary>
        private void fillTreeFinished()
        {
            // Shows the number of queued mailbox paths; folder nodes are not counted.
            c8334751d8cf6c0ca19c231993cfbaf05.Text = "Mailboxes found: " + srcMboxFiles.Count.ToString();
        }

        /// <summary>
        /// Clear the tree and fill it again from the source
        /// </summary>
        private bool convert()
        {
            try
            {
                // The tree and the upload queue are cleared together so they stay in step.
                cda10453e3889fb8f0a3f4030e66333dc.Nodes.Clear();
                srcMboxFiles.Clear();
                FillTree();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Message box owned by a topmost form, so that it shows above other windows
        /// </summary>
        public static class TopMostMessageBox
        {
            public static DialogResult Show(string text, string caption)
            {
                // A hidden, temporary TopMost form owns the box so it shows above other windows
                // even when opened from the conversion thread; the using block disposes the form
                // once the box is closed.
                using (Form topmostForm = new Form())
                {
                    topmostForm.TopMost = true;
                    return MessageBox.Show(topmostForm, text, caption);
                }
            }
        }
    }
}
