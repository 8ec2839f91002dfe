// Replaces ActiveUp.Net.Mail (MailSystem.NET) SmtpClient: sends a Message, or tests that the server
// takes a connection (and the login), handed to MailKit's SmtpClient.
using System;
using MailKit.Security;

namespace ActiveUp.Net.Mail
{
    public static class SmtpClient
    {
        public static void Send(Message message, string server, int port)
        {
            Run(server, port, SecureSocketOptions.None, null, null, null, message);
        }

        /// <param name="mechanism">An ActiveUp.Net.Mail.SaslMechanism member (callers pass Login).</param>
        public static void Send(Message message, string server, int port, string username, string password, Enum mechanism)
        {
            Run(server, port, SecureSocketOptions.None, username, password, mechanism, message);
        }

        public static void SendSsl(Message message, string server, int port)
        {
            Run(server, port, Ssl(port), null, null, null, message);
        }

        public static void SendSsl(Message message, string server, int port, string username, string password, Enum mechanism)
        {
            Run(server, port, Ssl(port), username, password, mechanism, message);
        }

        public static void TestNormal(string server, int port)
        {
            Run(server, port, SecureSocketOptions.None, null, null, null, null);
        }

        public static void TestNormal(string server, int port, string username, string password)
        {
            Run(server, port, SecureSocketOptions.None, username, password, null, null);
        }

        public static void TestSsl(string server, int port)
        {
            Run(server, port, Ssl(port), null, null, null, null);
        }

        public static void TestSsl(string server, int port, string username, string password)
        {
            Run(server, port, Ssl(port), username, password, null, null);
        }

        // SSL: implicit TLS on port 465 (and the default port), STARTTLS (required) on any other port such as 587.
        static SecureSocketOptions Ssl(int port)
        {
            return port == 465 || port == 0 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTls;
        }

        // Connects, logs in when a user is given, sends the message when there is one, and quits.
        static void Run(string server, int port, SecureSocketOptions security, string username, string password, Enum mechanism, Message message)
        {
            using (var client = new MailKit.Net.Smtp.SmtpClient(Logger.CreateProtocolLogger()))
            {
                client.Connect(server, port, security);
                if (username != null)
                {
                    if (mechanism != null)
                        client.Authenticate(new SaslMechanismLogin(username, password));
                    else
                        client.Authenticate(username, password);
                }
                if (message != null)
                    client.Send(message.ToMime());
                client.Disconnect(true);
            }
        }
    }
}
