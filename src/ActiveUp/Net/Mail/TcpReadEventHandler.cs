/*
 * Handler signature for the TCP read event, passing TcpReadEventArgs alongside the sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void TcpReadEventHandler(object sender, TcpReadEventArgs e);
