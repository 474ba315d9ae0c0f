// Stand-in for LumiSoft.Net's MIME message classes (LumiSoft.Net is served by no registry here): only what
// VellaRio.NET/VELLATRA_EMAIL reads from a fetched mail, parsed by MimeKit.
using LumiSoft.Net.MIME;
using MimeKit;
using System.IO;
using System.Linq;
using System.Text;

namespace LumiSoft.Net.Mail
{
    /// <summary>A parsed mail: its bodies, their charsets and its attachments.</summary>
    public class Mail_Message
    {
        readonly MimeMessage message;

        Mail_Message(MimeMessage message)
        {
            this.message = message;
        }

        public static Mail_Message ParseFromStream(Stream stream)
        {
            return new Mail_Message(MimeMessage.Load(stream));
        }

        /// <summary>The parts marked as attachments (Content-Disposition: attachment).</summary>
        public MIME_Entity[] Attachments
        {
            get { return message.Attachments.Select(a => new MIME_Entity(a)).ToArray(); }
        }

        /// <summary>The plain-text body decoded with its charset as sent (line ends kept, a leading byte order
        /// mark dropped), null when the mail has none.</summary>
        public string BodyText { get { return Text(false); } }
        public string BodyHtmlText { get { return Text(true); } }
        /// <summary>The charset of the plain-text body, null when there is no such body or it names none.</summary>
        public Encoding BodyTextEncoding { get { return Charset(false); } }
        public Encoding BodyHtmlTextEncoding { get { return Charset(true); } }

        TextPart Part(bool html)
        {
            return message.BodyParts.OfType<TextPart>().FirstOrDefault(p => (html ? p.IsHtml : p.IsPlain) && !p.IsAttachment);
        }

        Encoding Charset(bool html)
        {
            TextPart part = Part(html);
            return part == null ? null : part.ContentType.CharsetEncoding;
        }

        string Text(bool html)
        {
            TextPart part = Part(html);
            if (part == null)
                return null;
            MemoryStream ms = new MemoryStream();
            part.Content.DecodeTo(ms);
            ms.Position = 0;
            using (StreamReader reader = new StreamReader(ms, Charset(html) ?? Encoding.UTF8, true))
                return reader.ReadToEnd();
        }
    }
}

namespace LumiSoft.Net.MIME
{
    /// <summary>One MIME part.</summary>
    public class MIME_Entity
    {
        internal MIME_Entity(MimeEntity entity)
        {
            if (entity.ContentDisposition != null)
                ContentDisposition = new MIME_h_ContentDisposition(entity.ContentDisposition.FileName);
            Body = entity is MimePart ? new MIME_b_SinglepartBase((MimePart)entity) : new MIME_b();
        }
        /// <summary>Null when the part has no Content-Disposition header.</summary>
        public MIME_h_ContentDisposition ContentDisposition { get; private set; }
        public MIME_b Body { get; private set; }
    }

    /// <summary>The Content-Disposition header.</summary>
    public class MIME_h_ContentDisposition
    {
        internal MIME_h_ContentDisposition(string fileName) { Param_FileName = fileName; }
        /// <summary>The filename parameter (decoded), null when absent.</summary>
        public string Param_FileName { get; private set; }
    }

    /// <summary>A part's body; a multipart or message body stays this base type.</summary>
    public class MIME_b { }

    /// <summary>A single-part body.</summary>
    public class MIME_b_SinglepartBase : MIME_b
    {
        readonly MimePart part;
        internal MIME_b_SinglepartBase(MimePart part) { this.part = part; }

        /// <summary>The body's bytes with its transfer encoding (base64, quoted-printable) undone.</summary>
        public byte[] Data
        {
            get
            {
                MemoryStream ms = new MemoryStream();
                part.Content.DecodeTo(ms);
                return ms.ToArray();
            }
        }
    }
}
