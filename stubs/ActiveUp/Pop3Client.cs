// Replaces ActiveUp.Net.Mail (MailSystem.NET) Pop3Client: a TcpClient that reads a POP3 mailbox,
// handed to MailKit's Pop3Client over this client's socket. Message numbers start at 1.
using System;
using System.IO;
using System.Net.Sockets;
using MailKit.Security;

namespace ActiveUp.Net.Mail
{
    public class Pop3Client : TcpClient
    {
        MailKit.Net.Pop3.Pop3Client pop;

        public void Connect(string host, int port, string username, string password)
        {
            Open(host, port == 0 ? 110 : port, SecureSocketOptions.None, username, password);
        }

        public void ConnectSsl(string host, int port, string username, string password)
        {
            Open(host, port == 0 ? 995 : port, SecureSocketOptions.SslOnConnect, username, password);
        }

        void Open(string host, int port, SecureSocketOptions security, string username, string password)
        {
            Do(() =>
            {
                base.Connect(host, port);
                pop = new MailKit.Net.Pop3.Pop3Client(Logger.CreateProtocolLogger());
                pop.Connect(Client, host, port, security);
            });
            try
            {
                pop.Authenticate(username, password);
            }
            catch (AuthenticationException e)
            {
                throw new Pop3Exception("USER/PASS login failed: " + e.Message, e);
            }
            catch (Exception e) when (!(e is Pop3Exception))
            {
                throw new Pop3Exception(e.Message, e);
            }
        }

        /// <summary>Quits the session (which carries out the deletions) and closes the socket.</summary>
        public void Disconnect()
        {
            Do(() =>
            {
                try
                {
                    if (pop != null && pop.IsConnected)
                        pop.Disconnect(true);
                }
                finally
                {
                    pop?.Dispose();
                    pop = null;
                    Client?.Close();
                }
            });
        }

        public int MessageCount => Do(() => pop.Count);

        public Message RetrieveMessageObject(int messageNumber)
        {
            return Do(() =>
            {
                using (var stream = pop.GetStream(messageNumber - 1))
                using (var raw = new MemoryStream())
                {
                    stream.CopyTo(raw);
                    return Message.Parse(raw.ToArray());
                }
            });
        }

        public string GetUniqueId(int messageNumber) => Do(() => pop.GetMessageUid(messageNumber - 1));

        public int GetMessageSize(int messageNumber) => Do(() => pop.GetMessageSize(messageNumber - 1));

        /// <summary>Marks the message for deletion; the server deletes it when the session quits.</summary>
        public void DeleteMessage(int messageNumber)
        {
            Do(() => pop.DeleteMessage(messageNumber - 1));
        }

        static void Do(Action action)
        {
            Do(() => { action(); return 0; });
        }

        static T Do<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception e) when (!(e is Pop3Exception))
            {
                throw new Pop3Exception(e.Message, e);
            }
        }
    }
}
