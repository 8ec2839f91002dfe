// Replaces ActiveUp.Net.Mail (MailSystem.NET) Message, MimeBody, Address and AddressCollection:
// the mail model that EmailSender and EmailFolderReader use, read from and written to MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using MimeKit;
using MimeKit.Utils;

namespace ActiveUp.Net.Mail
{
    public class Message
    {
        public Address From { get; set; } = new Address();
        public AddressCollection To { get; } = new AddressCollection();
        public AddressCollection Cc { get; } = new AddressCollection();
        public AddressCollection Bcc { get; } = new AddressCollection();
        public string Subject { get; set; } = string.Empty;
        public DateTime Date { get; set; }
        public DateTime ReceivedDate { get; set; }
        /// <summary>The name of the ActiveUp.Net.Mail.MessagePriority member (High, Low, Normal, Unknown).</summary>
        public string Priority { get; set; } = "Normal";
        public MimeBody BodyText { get; } = new MimeBody();
        public MimeBody BodyHtml { get; } = new MimeBody();
        public AttachmentCollection Attachments { get; } = new AttachmentCollection();
        /// <summary>Parts that have no Content-Disposition (inline parts such as images named by Content-ID).</summary>
        public MimePartCollection UnknownDispositionMimeParts { get; } = new MimePartCollection();
        /// <summary>The message as it came from the server.</summary>
        public byte[] OriginalData { get; private set; }

        internal static Message Parse(byte[] raw)
        {
            MimeMessage mime;
            using (var stream = new MemoryStream(raw))
                mime = MimeMessage.Load(stream);
            var message = new Message { OriginalData = raw, Subject = mime.Subject, Date = mime.Date.LocalDateTime };
            var from = mime.From.Mailboxes.GetEnumerator();
            if (from.MoveNext())
                message.From = new Address(from.Current.Address, from.Current.Name);
            message.To.AddMime(mime.To);
            message.Cc.AddMime(mime.Cc);
            message.Bcc.AddMime(mime.Bcc);
            message.Priority = PriorityOf(mime.Headers);
            message.ReceivedDate = ReceivedDateOf(mime.Headers);
            message.BodyText.Text = mime.TextBody ?? string.Empty;
            message.BodyHtml.Text = mime.HtmlBody ?? string.Empty;
            foreach (var entity in mime.BodyParts)
            {
                var part = entity as MimeKit.MimePart;
                if (part == null || entity is MessagePart)
                    continue;
                if (part.IsAttachment)
                    message.Attachments.Add(new MimePart(part));
                else if (part.ContentDisposition == null && !(part is TextPart))
                    message.UnknownDispositionMimeParts.Add(new MimePart(part));
            }
            return message;
        }

        // X-Priority (1-5) first, then Importance, as mail clients set them.
        static string PriorityOf(HeaderList headers)
        {
            string x = headers[HeaderId.XPriority];
            if (!string.IsNullOrWhiteSpace(x))
            {
                switch (x.Trim()[0])
                {
                    case '1': case '2': return "High";
                    case '3': return "Normal";
                    case '4': case '5': return "Low";
                    default: return "Unknown";
                }
            }
            string importance = headers[HeaderId.Importance];
            if (string.IsNullOrWhiteSpace(importance))
                return "Normal";
            switch (importance.Trim().ToLowerInvariant())
            {
                case "high": return "High";
                case "normal": return "Normal";
                case "low": return "Low";
                default: return "Unknown";
            }
        }

        // The date that the last receiving server stamped: the first Received header, after its ';'.
        static DateTime ReceivedDateOf(HeaderList headers)
        {
            string received = headers[HeaderId.Received];
            int semicolon = received == null ? -1 : received.LastIndexOf(';');
            DateTimeOffset date;
            if (semicolon >= 0 && DateUtils.TryParse(received.Substring(semicolon + 1), out date))
                return date.LocalDateTime;
            return DateTime.MinValue;
        }

        internal MimeMessage ToMime()
        {
            var mime = new MimeMessage { Subject = Subject ?? string.Empty };
            mime.From.Add(From.ToMime());
            foreach (Address a in To) mime.To.Add(a.ToMime());
            foreach (Address a in Cc) mime.Cc.Add(a.ToMime());
            foreach (Address a in Bcc) mime.Bcc.Add(a.ToMime());
            var body = new BodyBuilder();
            if (!string.IsNullOrEmpty(BodyText.Text)) body.TextBody = BodyText.Text;
            if (!string.IsNullOrEmpty(BodyHtml.Text)) body.HtmlBody = BodyHtml.Text;
            foreach (MimePart part in UnknownDispositionMimeParts)
            {
                var linked = body.LinkedResources.Add(part.Filename, part.BinaryContent ?? new byte[0]);
                linked.ContentId = part.ContentId == null ? null : part.ContentId.Trim().Trim('<', '>');
            }
            foreach (MimePart part in Attachments)
                body.Attachments.Add(part.Filename, part.BinaryContent ?? new byte[0]);
            mime.Body = body.ToMessageBody();
            return mime;
        }
    }

    /// <summary>A message body of one kind (text or HTML).</summary>
    public class MimeBody
    {
        public string Text { get; set; } = string.Empty;
    }

    public class Address
    {
        public string Email { get; set; }
        public string Name { get; set; }

        public Address() { }

        public Address(string email, string name)
        {
            Email = email;
            Name = name;
        }

        /// <summary>Reads "Name &lt;mail@host&gt;" or a bare address.</summary>
        public static Address Parse(string input)
        {
            MailboxAddress mailbox;
            if (MailboxAddress.TryParse(input.Trim(), out mailbox))
                return new Address(mailbox.Address, mailbox.Name);
            return new Address(input.Trim(), null);
        }

        internal MailboxAddress ToMime()
        {
            return new MailboxAddress(Name ?? string.Empty, Email);
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? Email : "\"" + Name + "\" <" + Email + ">";
        }
    }

    public class AddressCollection : List<Address>
    {
        public void Add(string address)
        {
            Add(Address.Parse(address));
        }

        internal void AddMime(InternetAddressList list)
        {
            foreach (var mailbox in list.Mailboxes)
                Add(new Address(mailbox.Address, mailbox.Name));
        }
    }
}
