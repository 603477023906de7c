// Stand-in for the commercial mail library's IMAP client: MailKit's client does the work. It
// connects and signs in on first use: TLS from the start on port 993, otherwise STARTTLS where the
// server offers it and plain where it offers none. Folder paths are split on '/'.
using System;
using MailKit;
using MailKit.Security;

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient : IDisposable
    {
        private readonly MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient();
        private readonly string host;
        private readonly int port;
        private readonly string username;
        private readonly string password;

        public ImapClient(string host, int port, string username, string password)
        {
            this.host = host;
            this.port = port;
            this.username = username;
            this.password = password;
        }

        /// <summary>Milliseconds that one network operation may take.</summary>
        public int Timeout
        {
            get { return client.Timeout; }
            set { client.Timeout = value; }
        }

        public bool ExistFolder(string folderName)
        {
            return Folder(folderName, false) != null;
        }

        public void CreateFolder(string folderName)
        {
            Folder(folderName, true);
        }

        public void AppendMessage(string folderName, MailMessage message)
        {
            IMailFolder folder = Folder(folderName, false);
            if (folder == null)
                throw new FolderNotFoundException(folderName);
            folder.Append(message.MimeMessage);
        }

        public void Dispose()
        {
            if (client.IsConnected)
                client.Disconnect(true);
            client.Dispose();
        }

        // Walks the path from the personal namespace's root; a missing part is created when asked,
        // otherwise the walk gives null.
        private IMailFolder Folder(string path, bool create)
        {
            if (!client.IsConnected)
                client.Connect(host, port, port == 993 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTlsWhenAvailable);
            if (!client.IsAuthenticated)
                client.Authenticate(username, password);
            IMailFolder folder = client.GetFolder(client.PersonalNamespaces[0]);
            foreach (string name in path.Split('/'))
            {
                IMailFolder next = null;
                foreach (IMailFolder child in folder.GetSubfolders())
                    if (child.Name == name)
                        next = child;
                if (next == null && create)
                    next = folder.Create(name, true);
                if (next == null)
                    return null;
                folder = next;
            }
            return folder;
        }
    }
}
