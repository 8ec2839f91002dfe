// Replaces ActiveUp.Net.Mail (MailSystem.NET) event-data classes that the delegates in
// src/ActiveUp/Net/Mail name; nothing in the project raises these events.
using System;

namespace ActiveUp.Net.Mail
{
    public class AuthenticatedEventArgs : EventArgs { }
    public class AuthenticatingEventArgs : EventArgs { }
    public class ConnectedEventArgs : EventArgs { }
    public class DisconnectedEventArgs : EventArgs { }
    public class HeaderRetrievedEventArgs : EventArgs { }
    public class HeaderRetrievingEventArgs : EventArgs { }
    public class MessageRetrievedEventArgs : EventArgs { }
    public class MessageRetrievingEventArgs : EventArgs { }
    public class MessageSendingEventArgs : EventArgs { }
    public class MessageSentEventArgs : EventArgs { }
    public class NewMessageReceivedEventArgs : EventArgs { }
    public class TcpReadEventArgs : EventArgs { }
    public class TcpWritingEventArgs : EventArgs { }
    public class TcpWrittenEventArgs : EventArgs { }
}
