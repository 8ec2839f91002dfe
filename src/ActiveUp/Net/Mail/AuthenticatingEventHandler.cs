/*
 * Handler signature for the authenticating event, passing AuthenticatingEventArgs alongside the
 * sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void AuthenticatingEventHandler(object sender, AuthenticatingEventArgs e);
