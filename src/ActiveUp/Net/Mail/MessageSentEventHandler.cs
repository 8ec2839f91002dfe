/*
 * Handler signature for the message sent event, passing MessageSentEventArgs with the sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void MessageSentEventHandler(object sender, MessageSentEventArgs e);
