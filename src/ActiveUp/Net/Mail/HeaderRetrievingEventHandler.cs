/*
 * Handler signature for the header retrieving event, passing HeaderRetrievingEventArgs with the
 * sender.
 */
namespace ActiveUp.Net.Mail;

public delegate void HeaderRetrievingEventHandler(object sender, HeaderRetrievingEventArgs e);
