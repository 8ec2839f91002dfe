/*
 * Handler signature for the new message event, passing NewMessageReceivedEventArgs with the
 * sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void NewMessageReceivedEventHandler(object sender, NewMessageReceivedEventArgs e);
