/*
 * Handler signature for the message sending event, passing MessageSendingEventArgs with the
 * sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void MessageSendingEventHandler(object sender, MessageSendingEventArgs e);
