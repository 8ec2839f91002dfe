// Plain stand-in for MAPIEx (NetMAPI, MAPIObject, MAPIFolder, MAPIMessage, MAPIAttachment), the .NET
// wrapper of Outlook's Extended MAPI. MAPI is not on these machines: Init reports that it is not
// available, and the session, message and attachment calls that follow a successful Init throw.
// There is no message store: the folder and message readers find nothing.
using System;

namespace MAPIEx
{
    public class NetMAPI
    {
        internal static Exception NotAvailable()
        {
            return new PlatformNotSupportedException("MAPI is not available on this machine.");
        }

        /// <summary>Loads MAPI; false, because MAPI is not installed here.</summary>
        public static bool Init()
        {
            return false;
        }

        public static void Term() { }

        public bool Login() { throw NotAvailable(); }
        public bool OpenMessageStore() { throw NotAvailable(); }
        public bool OpenOutbox() { throw NotAvailable(); }
        public void Logout() { throw NotAvailable(); }
        /// <summary>A top folder of the message store by name.</summary>
        public MAPIFolder OpenFolder(string name) { return null; }
    }

    public class MAPIObject
    {
        public enum Importance
        {
            IMPORTANCE_LOW,
            IMPORTANCE_NORMAL,
            IMPORTANCE_HIGH
        }

        public string GetEntryID() { return null; }
    }

    public class MAPIFolder : MAPIObject
    {
        public MAPIFolder OpenSubFolder(string name) { return null; }
        public bool GetHierarchy() { return false; }
        public bool GetNextSubFolder(out MAPIFolder folder, out string name) { folder = null; name = null; return false; }
        public bool GetContents() { return false; }
        public int GetRowCount() { return 0; }
        public bool GetNextMessage(out MAPIMessage message) { message = null; return false; }
    }

    public class MAPIMessage : MAPIObject, IDisposable
    {
        public enum RecipientType
        {
            TO,
            CC,
            BCC
        }

        public bool Create(NetMAPI mapi, Importance importance) { throw NetMAPI.NotAvailable(); }
        public void SetSubject(string subject) { throw NetMAPI.NotAvailable(); }
        public void SetBody(string body) { throw NetMAPI.NotAvailable(); }
        public void SetHTML(string html) { throw NetMAPI.NotAvailable(); }
        public void AddRecipient(string email, RecipientType type) { throw NetMAPI.NotAvailable(); }
        public void AddAttachment(out MAPIAttachment attachment) { throw NetMAPI.NotAvailable(); }
        public void Send() { throw NetMAPI.NotAvailable(); }
        /// <summary>
        /// These readers return fixed values whatever the message is: false, null, zero,
        /// DateTime.MinValue or normal importance. MarkAsRead and Dispose do nothing. In MAPIEx
        /// these calls read from or act on the opened message.
        /// </summary>
        public bool IsUnread() { return false; }
        public void MarkAsRead() { }
        public string GetSenderName() { return null; }
        public string GetSenderEmail() { return null; }
        public string GetSubject() { return null; }
        public DateTime GetSubmitTime() { return DateTime.MinValue; }
        public DateTime GetReceivedTime() { return DateTime.MinValue; }
        public Importance GetImportance() { return Importance.IMPORTANCE_NORMAL; }
        public int GetMessageSize() { return 0; }
        public string GetBody() { return null; }
        public string GetHTML() { return null; }
        public bool GetRecipients() { return false; }
        public bool GetNextRecipient(out string name, out string email, out RecipientType type) { name = null; email = null; type = RecipientType.TO; return false; }
        public int GetAttachmentCount() { return 0; }
        public MAPIAttachment OpenAttachment(int index) { return null; }
        public void Dispose() { }
    }

    public class MAPIAttachment : MAPIObject
    {
        public void SetFileName(string name) { throw NetMAPI.NotAvailable(); }
        public void SetLongFileName(string name) { throw NetMAPI.NotAvailable(); }
        public void SetCID(string contentId) { throw NetMAPI.NotAvailable(); }
        public void SetDisplayName(string name) { throw NetMAPI.NotAvailable(); }
        public void OpenStream(bool create) { throw NetMAPI.NotAvailable(); }
        public void Write(byte[] data, int count) { throw NetMAPI.NotAvailable(); }
        public void CloseStream() { throw NetMAPI.NotAvailable(); }
        public void Save() { throw NetMAPI.NotAvailable(); }
        public string GetLongFileName() { return null; }
        public string GetCID() { return null; }
        public string GetMimeTag() { return null; }
        public int Read(byte[] buffer, int count) { return 0; }
    }
}
