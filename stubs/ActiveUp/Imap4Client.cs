// Replaces ActiveUp.Net.Mail (MailSystem.NET) Imap4Client, Mailbox, Fetch, Flag and IFlag: a TcpClient
// that reads IMAP folders, handed to MailKit's ImapClient over this client's socket.
// Message numbers are IMAP sequence numbers and start at 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;

namespace ActiveUp.Net.Mail
{
    public class Imap4Client : TcpClient
    {
        ImapClient imap;

        public new void Connect(string host, int port)
        {
            Open(host, port == 0 ? 143 : port, SecureSocketOptions.None);
        }

        public void ConnectSsl(string host, int port)
        {
            Open(host, port == 0 ? 993 : port, SecureSocketOptions.SslOnConnect);
        }

        void Open(string host, int port, SecureSocketOptions security)
        {
            Do(() =>
            {
                base.Connect(host, port);
                imap = new ImapClient(Logger.CreateProtocolLogger());
                imap.Connect(Client, host, port, security);
            });
        }

        public void Login(string username, string password)
        {
            Do(() => imap.Authenticate(username, password));
        }

        /// <summary>Logs out and closes the socket.</summary>
        public void Disconnect()
        {
            Do(() =>
            {
                try
                {
                    if (imap != null && imap.IsConnected)
                        imap.Disconnect(true);
                }
                finally
                {
                    imap?.Dispose();
                    imap = null;
                    Client?.Close();
                }
            });
        }

        /// <summary>Selects the folder (read-write) with the given full name.</summary>
        public Mailbox SelectMailbox(string name)
        {
            return Do(() =>
            {
                IMailFolder folder = imap.GetFolder(name);
                if (!folder.IsOpen || folder.Access != FolderAccess.ReadWrite)
                    folder.Open(FolderAccess.ReadWrite);
                return new Mailbox(folder);
            });
        }

        /// <summary>The folders directly below the folder named <paramref name="reference"/> whose name
        /// matches <paramref name="pattern"/> (IMAP wildcards * and %).</summary>
        public List<Mailbox> GetMailboxes(string reference, string pattern)
        {
            // The pattern is matched here, ignoring case, only against the names of the folders
            // one level below reference, so * reaches no deeper level. In ActiveUp an IMAP LIST is
            // sent instead, and the server matches * across the hierarchy delimiter and % only
            // within one level.
            var match = new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace("%", ".*") + "$", RegexOptions.IgnoreCase);
            return Do(() => imap.GetFolder(reference).GetSubfolders(false)
                .Where(f => match.IsMatch(f.Name)).Select(f => new Mailbox(f)).ToList());
        }

        internal static void Do(Action action)
        {
            Do(() => { action(); return 0; });
        }

        internal static T Do<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception e) when (!(e is Imap4Exception))
            {
                throw new Imap4Exception(e.Message, e);
            }
        }
    }

    public class Mailbox
    {
        readonly IMailFolder folder;

        internal Mailbox(IMailFolder folder)
        {
            this.folder = folder;
            Fetch = new Fetch(folder);
        }

        /// <summary>The full name (path) of the folder.</summary>
        public string Name => folder.FullName;

        public int MessageCount => folder.Count;

        public Fetch Fetch { get; }
    }

    /// <summary>Reads single messages of a selected mailbox.</summary>
    public class Fetch
    {
        readonly IMailFolder folder;

        internal Fetch(IMailFolder folder)
        {
            this.folder = folder;
        }

        IMessageSummary Summary(int messageNumber, MessageSummaryItems items)
        {
            return folder.Fetch(new[] { messageNumber - 1 }, new FetchRequest(items)).Single();
        }

        /// <summary>The message's flags, named without the leading backslash and in lower case ("seen").</summary>
        public List<Flag> Flags(int messageNumber)
        {
            return Imap4Client.Do(() =>
            {
                var summary = Summary(messageNumber, MessageSummaryItems.Flags);
                var flags = new List<Flag>();
                MessageFlags set = summary.Flags ?? MessageFlags.None;
                foreach (MessageFlags flag in Enum.GetValues(typeof(MessageFlags)))
                    if (flag != MessageFlags.None && flag != MessageFlags.UserDefined && set.HasFlag(flag))
                        flags.Add(new Flag(flag.ToString().ToLowerInvariant()));
                if (summary.Keywords != null)
                    flags.AddRange(summary.Keywords.Select(k => new Flag(k.TrimStart('\\').ToLowerInvariant())));
                return flags;
            });
        }

        public uint Uid(int messageNumber)
        {
            return Imap4Client.Do(() => Summary(messageNumber, MessageSummaryItems.UniqueId).UniqueId.Id);
        }

        public int Size(int messageNumber)
        {
            return Imap4Client.Do(() => (int)(Summary(messageNumber, MessageSummaryItems.Size).Size ?? 0));
        }

        /// <summary>Reads the whole message; like a FETCH of BODY[], this marks it \Seen.</summary>
        public Message MessageObject(int messageNumber)
        {
            return Imap4Client.Do(() =>
            {
                Message message;
                using (var stream = folder.GetStream(messageNumber - 1))
                using (var raw = new MemoryStream())
                {
                    stream.CopyTo(raw);
                    message = Message.Parse(raw.ToArray());
                }
                folder.AddFlags(messageNumber - 1, MessageFlags.Seen, true);
                return message;
            });
        }
    }

    public interface IFlag { }

    public class Flag
    {
        public Flag(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
