/*
 * Handler signature for the TCP written event, passing TcpWrittenEventArgs alongside the sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void TcpWrittenEventHandler(object sender, TcpWrittenEventArgs e);
