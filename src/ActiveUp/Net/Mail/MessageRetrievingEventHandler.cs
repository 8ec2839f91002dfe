/*
 * Handler signature for the message retrieving event, passing MessageRetrievingEventArgs with the
 * sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void MessageRetrievingEventHandler(object sender, MessageRetrievingEventArgs e);
