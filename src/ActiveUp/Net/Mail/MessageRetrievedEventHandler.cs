/*
 * Handler signature for the message retrieved event, passing MessageRetrievedEventArgs with the
 * sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void MessageRetrievedEventHandler(object sender, MessageRetrievedEventArgs e);
