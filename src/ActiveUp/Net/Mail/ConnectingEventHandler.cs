/*
 * Handler signature for the connecting event; it passes only the sender, with no event arguments.
 */
namespace ActiveUp.Net.Mail;

public delegate void ConnectingEventHandler(object sender);
