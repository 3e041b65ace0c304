// A small replacement for the parts of Aspose.Email that OLM File Exporter calls, written from those calls:
// writing messages to an mboxrd file.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public abstract class MboxStorageWriter : IDisposable
    {
        public abstract void WriteMessage(MailMessage message);

        public abstract void Dispose();
    }

    /// <summary>
    /// Writes the mboxrd format: a "From " line before each message, every line of the message that matches
    /// ^>*From quoted by one more '>', LF line endings, and an empty line after each message.
    /// </summary>
    public class MboxrdStorageWriter : MboxStorageWriter
    {
        private static readonly DateTime NoDate = new DateTime(1970, 1, 1);

        private readonly Stream _stream;

        /// <summary>The writer owns the file at <paramref name="path"/>, which it creates or overwrites; leaveOpen is not used for a path.</summary>
        public MboxrdStorageWriter(string path, bool leaveOpen)
        {
            _stream = new FileStream(path, FileMode.Create, FileAccess.Write);
        }

        public override void WriteMessage(MailMessage message)
        {
            string sender = message.From == null ? string.Empty : message.From.Address;
            if (string.IsNullOrEmpty(sender) || sender.Any(char.IsWhiteSpace))
            {
                sender = "MAILER-DAEMON";
            }
            DateTime date = message.Date == DateTime.MinValue ? NoDate : message.Date;
            string fromLine = string.Format(CultureInfo.InvariantCulture, "From {0} {1:ddd MMM} {2,2} {1:HH:mm:ss yyyy}\n", sender, date, date.Day);

            // The whole message is made before anything is written, so that a failure leaves the file whole.
            byte[] mime;
            using (MemoryStream buffer = new MemoryStream())
            {
                FormatOptions format = FormatOptions.Default.Clone();
                format.NewLineFormat = NewLineFormat.Unix;
                Mime.ToMimeMessage(message).WriteTo(format, buffer);
                mime = buffer.ToArray();
            }

            byte[] fromBytes = Encoding.UTF8.GetBytes(fromLine);
            _stream.Write(fromBytes, 0, fromBytes.Length);

            int start = 0;
            while (start < mime.Length)
            {
                int end = Array.IndexOf(mime, (byte)'\n', start);
                int next = end < 0 ? mime.Length : end + 1;
                if (IsFromLine(mime, start))
                {
                    _stream.WriteByte((byte)'>');
                }
                _stream.Write(mime, start, next - start);
                start = next;
            }
            if (mime.Length > 0 && mime[mime.Length - 1] != '\n')
            {
                _stream.WriteByte((byte)'\n');
            }
            _stream.WriteByte((byte)'\n');
        }

        public override void Dispose()
        {
            _stream.Dispose();
        }

        private static bool IsFromLine(byte[] data, int start)
        {
            int i = start;
            while (i < data.Length && data[i] == '>')
            {
                i++;
            }
            return i + 5 <= data.Length
                && data[i] == 'F' && data[i + 1] == 'r' && data[i + 2] == 'o' && data[i + 3] == 'm' && data[i + 4] == ' ';
        }
    }
}
