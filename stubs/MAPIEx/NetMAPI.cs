// Plain stand-in for MAPIEx (NetMAPI, MAPIObject, MAPIMessage, MAPIAttachment), the .NET wrapper of
// Outlook's Extended MAPI. MAPI is not on these machines: Init reports that it is not available,
// and the session, message and attachment calls that follow a successful Init throw.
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
    }

    public class MAPIObject
    {
        public enum Importance
        {
            IMPORTANCE_NORMAL
        }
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
    }
}
