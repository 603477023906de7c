// Stand-in for the commercial mail library's message type: one message held as a MimeKit
// MimeMessage. Save writes the message in MIME form whatever save options are given.
using MimeKit;

namespace Aspose.Email
{
    public class MailMessage
    {
        internal MailMessage(MimeMessage mimeMessage)
        {
            MimeMessage = mimeMessage;
        }

        internal MimeMessage MimeMessage { get; }

        public void Save(string fileName, SaveOptions options)
        {
            MimeMessage.WriteTo(fileName);
        }
    }

    public class SaveOptions
    {
        public static SaveOptions DefaultMsgUnicode { get; } = new SaveOptions();
    }
}

namespace Aspose.Email.Storage.Pst
{
    // Stand-in: the program only names this type as a parameter that it always passes null for.
    public class FolderInfo
    {
    }
}
