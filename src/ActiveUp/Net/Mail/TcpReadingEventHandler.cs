/*
 * Handler signature for the TCP reading event; it passes only the sender, no arguments.
 */
namespace ActiveUp.Net.Mail;

public delegate void TcpReadingEventHandler(object sender);
