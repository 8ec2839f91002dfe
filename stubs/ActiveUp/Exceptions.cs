// Replaces ActiveUp.Net.Mail (MailSystem.NET) Pop3Exception and Imap4Exception: the errors of the
// POP3 and IMAP clients, carrying MailKit's error as the inner exception.
using System;

namespace ActiveUp.Net.Mail
{
    public class Pop3Exception : Exception
    {
        public Pop3Exception(string message, Exception inner) : base(message, inner) { }
    }

    public class Imap4Exception : Exception
    {
        public Imap4Exception(string message, Exception inner) : base(message, inner) { }
    }
}
