/*
 * Handler signature for the authenticated event, passing AuthenticatedEventArgs alongside the
 * sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void AuthenticatedEventHandler(object sender, AuthenticatedEventArgs e);
