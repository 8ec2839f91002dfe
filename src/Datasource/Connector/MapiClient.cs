using System;
using System.IO;
using ActiveUp.Net.Mail;
using LORBEFEN.Datasource;
using LORBEFEN.Datasource.Connector;

namespace LORBEFEN.Library.MAPIEx
{
    public class MapiException : Exception
    {
        public MapiException(string message) : base(message) { }
    }

    /// <summary>
    /// Mail access through the Outlook profile of the service account (Extended MAPI, through
    /// the MAPIEx wrapper). Login opens the default message store; folders are named by their
    /// path in it, the parts joined by '/', and the messages of the selected folder are read
    /// in turn.
    /// </summary>
    public class MapiClient
    {
        private global::MAPIEx.NetMAPI _mapi;
        private global::MAPIEx.MAPIFolder _folder;

        public bool Connected { get { return _mapi != null; } }
        public bool OnlyProcessUnseen { get; set; }
        public bool KeepMessagesUnread { get; set; }
        public int MailBoxMessageCount { get; private set; }

        public void Login()
        {
            if (!global::MAPIEx.NetMAPI.Init())
                throw new MapiException("MAPI could not be initialised.");
            global::MAPIEx.NetMAPI mapi = new global::MAPIEx.NetMAPI();
            if (!mapi.Login() || !mapi.OpenMessageStore())
                throw new MapiException("MAPI login failed.");
            _mapi = mapi;
        }

        public void Disconnect()
        {
            if (_mapi == null) return;
            _mapi.Logout();
            _mapi = null;
            _folder = null;
            global::MAPIEx.NetMAPI.Term();
        }

        /// <summary>Opens a folder by its path: the top folder by name, then each subfolder.</summary>
        private global::MAPIEx.MAPIFolder OpenFolder(string path)
        {
            string[] parts = path.Split('/');
            global::MAPIEx.MAPIFolder folder = _mapi.OpenFolder(parts[0]);
            for (int i = 1; i < parts.Length && folder != null; i++)
                folder = folder.OpenSubFolder(parts[i]);
            if (folder == null)
                throw new MapiException("MAPI folder not found: " + path);
            return folder;
        }

        /// <summary>The folder and its subfolders, each a source named by its path.</summary>
        public Sources ParseMapiFolder(string boxName, string user, Catalog catalog)
        {
            return ParseMapiFolder(OpenFolder(boxName), boxName, user, catalog);
        }

        private Sources ParseMapiFolder(global::MAPIEx.MAPIFolder folder, string path, string user, Catalog catalog)
        {
            Sources subs = new Sources();
            subs.Add(new EmailSource(path, user, catalog));
            global::MAPIEx.MAPIFolder sub;
            string name;
            if (folder.GetHierarchy())
                while (folder.GetNextSubFolder(out sub, out name))
                    subs.AddRange(ParseMapiFolder(sub, path + "/" + name, user, catalog));
            return subs;
        }

        /// <summary>Selects the folder whose messages GetActiveMessage reads, and counts them.</summary>
        public void SelectMailbox(string name)
        {
            _folder = OpenFolder(name);
            MailBoxMessageCount = _folder.GetContents() ? _folder.GetRowCount() : 0;
        }

        /// <summary>
        /// The next message of the selected folder. When only unseen messages are processed, one
        /// already read comes back empty and seen; the others are read whole and then marked read,
        /// unless the messages are kept unread.
        /// </summary>
        public LorbefenMailMessage GetActiveMessage()
        {
            global::MAPIEx.MAPIMessage message;
            if (_folder == null || !_folder.GetNextMessage(out message))
                throw new MapiException("No further message in the MAPI folder.");
            using (message)
            {
                if (OnlyProcessUnseen && !message.IsUnread())
                    return new LorbefenMailMessage { Unseen = false };

                Message mail = new Message
                {
                    From = new Address(message.GetSenderEmail(), message.GetSenderName()),
                    Subject = message.GetSubject(),
                    Date = message.GetSubmitTime(),
                    ReceivedDate = message.GetReceivedTime(),
                };
                global::MAPIEx.MAPIObject.Importance importance = message.GetImportance();
                mail.Priority = importance == global::MAPIEx.MAPIObject.Importance.IMPORTANCE_HIGH ? "High"
                    : importance == global::MAPIEx.MAPIObject.Importance.IMPORTANCE_LOW ? "Low" : "Normal";
                mail.BodyText.Text = message.GetBody() ?? string.Empty;
                mail.BodyHtml.Text = message.GetHTML() ?? string.Empty;

                string name, email;
                global::MAPIEx.MAPIMessage.RecipientType type;
                if (message.GetRecipients())
                    while (message.GetNextRecipient(out name, out email, out type))
                    {
                        AddressCollection addresses = type == global::MAPIEx.MAPIMessage.RecipientType.TO ? mail.To
                            : type == global::MAPIEx.MAPIMessage.RecipientType.CC ? mail.Cc : mail.Bcc;
                        addresses.Add(new Address(email, name));
                    }

                for (int i = 0; i < message.GetAttachmentCount(); i++)
                {
                    global::MAPIEx.MAPIAttachment attachment = message.OpenAttachment(i);
                    MemoryStream data = new MemoryStream();
                    byte[] buffer = new byte[8192];
                    attachment.OpenStream(false);
                    for (int n; (n = attachment.Read(buffer, buffer.Length)) > 0; )
                        data.Write(buffer, 0, n);
                    attachment.CloseStream();
                    mail.Attachments.Add(data.ToArray(), attachment.GetLongFileName(), attachment.GetCID());
                    mail.Attachments[i].ContentType = attachment.GetMimeTag();
                    mail.Attachments[i].ContentDisposition = "attachment";
                }

                if (!KeepMessagesUnread)
                    message.MarkAsRead();
                return new LorbefenMailMessage { UID = message.GetEntryID(), Size = message.GetMessageSize(), Message = mail };
            }
        }
    }
}
