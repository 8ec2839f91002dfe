// Replaces ActiveUp.Net.Mail (MailSystem.NET) MimePart, MimePartCollection and AttachmentCollection:
// one decoded MIME part (from a MimeKit part, or built for sending) and the lists of them.
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace ActiveUp.Net.Mail
{
    public class MimePart
    {
        public string Filename { get; set; }
        public string ContentId { get; set; }
        public string ContentName { get; set; }
        public string ContentLocation { get; set; }
        public string ContentDescription { get; set; }
        /// <summary>The media type, such as application/pdf.</summary>
        public string ContentType { get; set; }
        /// <summary>attachment, inline, or empty when the part has no Content-Disposition.</summary>
        public string ContentDisposition { get; set; }
        /// <summary>The name of the ActiveUp.Net.Mail.ContentTransferEncoding member.</summary>
        public string ContentTransferEncoding { get; set; }
        /// <summary>The decoded content.</summary>
        public byte[] BinaryContent { get; set; }

        internal MimePart(byte[] content, string filename, string contentId)
        {
            BinaryContent = content;
            Filename = filename;
            ContentName = filename;
            ContentId = contentId;
        }

        internal MimePart(MimeKit.MimePart part)
        {
            Filename = part.FileName;
            ContentId = part.ContentId;
            ContentName = part.ContentType.Name;
            ContentLocation = part.ContentLocation == null ? null : part.ContentLocation.ToString();
            ContentDescription = part.Headers[HeaderId.ContentDescription];
            ContentType = part.ContentType.MimeType;
            ContentDisposition = part.ContentDisposition == null ? string.Empty : part.ContentDisposition.Disposition;
            ContentTransferEncoding = EncodingName(part.ContentTransferEncoding);
            using (var decoded = new MemoryStream())
            {
                if (part.Content != null)
                    part.Content.DecodeTo(decoded);
                BinaryContent = decoded.ToArray();
            }
        }

        static string EncodingName(ContentEncoding encoding)
        {
            switch (encoding)
            {
                case ContentEncoding.Default: return "None";
                case ContentEncoding.SevenBit: return "SevenBits";
                case ContentEncoding.EightBit: return "EightBits";
                case ContentEncoding.Binary: return "Binary";
                case ContentEncoding.Base64: return "Base64";
                case ContentEncoding.QuotedPrintable: return "QuotedPrintable";
                default: return "Unknown";
            }
        }

        /// <summary>Writes the decoded content to the file, creating its folder.</summary>
        public void StoreToFile(string path)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            File.WriteAllBytes(path, BinaryContent ?? new byte[0]);
        }
    }

    public class MimePartCollection : List<MimePart>
    {
        public void Add(byte[] content, string filename, string contentId)
        {
            Add(new MimePart(content, filename, contentId));
        }
    }

    public class AttachmentCollection : MimePartCollection { }
}
