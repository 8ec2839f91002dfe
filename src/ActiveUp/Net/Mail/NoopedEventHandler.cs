/*
 * Handler signature for the nooped event; it passes only the sender, no arguments.
 */
namespace ActiveUp.Net.Mail;

public delegate void NoopedEventHandler(object sender);
