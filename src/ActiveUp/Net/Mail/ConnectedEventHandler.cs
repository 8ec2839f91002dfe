/*
 * Handler signature for the connected event, passing ConnectedEventArgs alongside the sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void ConnectedEventHandler(object sender, ConnectedEventArgs e);
