// Stand-in for the commercial mail library's mbox reader: MimeKit's parser in mbox mode reads the
// messages one at a time from the given stream.
using System;
using System.IO;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageReader : IDisposable
    {
        private readonly Stream stream;
        private readonly bool leaveOpen;
        private readonly long start;
        private MimeParser parser;

        public MboxrdStorageReader(Stream stream, bool leaveOpen)
        {
            this.stream = stream;
            this.leaveOpen = leaveOpen;
            start = stream.Position;
            parser = new MimeParser(stream, MimeFormat.Mbox);
        }

        // Counts by parsing the whole mailbox, then starts reading again at its first message.
        public int GetTotalItemsCount()
        {
            stream.Position = start;
            var counter = new MimeParser(stream, MimeFormat.Mbox);
            int count = 0;
            for (; !counter.IsEndOfStream; count++)
                counter.ParseMessage();
            stream.Position = start;
            parser = new MimeParser(stream, MimeFormat.Mbox);
            return count;
        }

        public MailMessage ReadNextMessage()
        {
            return parser.IsEndOfStream ? null : new MailMessage(parser.ParseMessage());
        }

        public void Dispose()
        {
            if (!leaveOpen)
                stream.Dispose();
        }
    }
}
