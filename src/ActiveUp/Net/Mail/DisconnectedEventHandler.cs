/*
 * Handler signature for the disconnected event, passing DisconnectedEventArgs alongside the
 * sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void DisconnectedEventHandler(object sender, DisconnectedEventArgs e);
