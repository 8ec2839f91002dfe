/*
 * Handler signature for the header retrieved event, passing HeaderRetrievedEventArgs with the
 * sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void HeaderRetrievedEventHandler(object sender, HeaderRetrievedEventArgs e);
