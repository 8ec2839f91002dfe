/*
 * Handler signature for the TCP writing event, passing TcpWritingEventArgs alongside the sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void TcpWritingEventHandler(object sender, TcpWritingEventArgs e);
