/*
 * Uploads test mailboxes through the IMAP client and MainWindow.ReadFolderStructure to a local
 * server on port 1143, then reads the result back with a separate MailKit client. Each upload goes
 * to a folder named with a new GUID, so runs never see each other's messages.
 */
using System;
using System.Linq;
using Aspose.Email.Clients.Imap;
using MailKit;
using Xunit;

namespace MBOXYahooWizard.Tests
{
    /// <summary>
    /// Needs the account server's stand-in running: stubs/imap-server/start.sh.
    /// </summary>
    public class UploadTests : WindowFixture
    {
        const string Host = "127.0.0.1", User = "demo@localhost", Password = "demo-password";
        const int Port = 1143;

        // Uploads an mbox of the given subjects as ExecuteWorkerThread does for one mailbox and
        // returns the subjects that the remote folder then holds.
        string[] Upload(string[] subjects)
        {
            // This path has two levels, and CreateFolder makes both of them because the client
            // splits the path on '/'.
            string folder = "Tests-" + Guid.NewGuid().ToString("N") + "/Inbox";
            string path = Mailbox("Inbox.mbox", subjects);
            SetField("ca7221f4d0a5ba14a7487bd071b32d590", true);
            using (var client = new ImapClient(Host, Port, User, Password))
            {
                client.CreateFolder(folder);
                window.ReadFolderStructure(11, null, folder, path, "Inbox", client);
            }

            using (var check = new MailKit.Net.Imap.ImapClient())
            {
                // No TLS is used here, matching the wizard's client, which off port 993 uses
                // STARTTLS only where the server offers it.
                check.Connect(Host, Port, MailKit.Security.SecureSocketOptions.None);
                check.Authenticate(User, Password);
                IMailFolder remote = check.GetFolder(folder);
                remote.Open(FolderAccess.ReadOnly);
                // Fetching from 0 to -1 reads the envelope of every message in the folder.
                return remote.Fetch(0, -1, MessageSummaryItems.Envelope).Select(m => m.Envelope.Subject).ToArray();
            }
        }

        [Fact]
        public void EveryMessageOfAMailboxIsAppended()
        {
            string[] subjects = { "first", "second", "third" };
            Assert.Equal(subjects, Upload(subjects));
        }

        [Fact]
        public void AFailedAppendOrAMailboxThatCannotBeOpenedIsReported()
        {
            string path = Mailbox("Inbox.mbox", "first");
            SetField("ca7221f4d0a5ba14a7487bd071b32d590", true);
            using (var client = new ImapClient(Host, Port, User, Password))
            {
                // This folder named with a fresh GUID was never created, so AppendMessage throws
                // FolderNotFoundException and the window must record it in bUploadFailed.
                window.ReadFolderStructure(11, null, "Missing-" + Guid.NewGuid().ToString("N"), path, "Inbox", client);
                Assert.True(Field<bool>("bUploadFailed"));

                // The flag is cleared so the next assertion passes only if this call sets it
                // again.
                SetField("bUploadFailed", false);
                // No file has this name with .gone added, which covers a mailbox that cannot be
                // opened.
                window.ReadFolderStructure(11, null, "Missing", path + ".gone", "Inbox", client);
                Assert.True(Field<bool>("bUploadFailed"));
            }
        }

        [Fact]
        public void TheTrialAppendsAtMost25MessagesAMailbox()
        {
            // Thirty messages against an expected 25 checks both where the cut falls and that the
            // first 25 are the ones kept.
            string[] subjects = Enumerable.Range(1, 30).Select(i => "message " + i).ToArray();
            Assert.Equal(subjects.Take(25), Upload(subjects));
        }
    }
}
