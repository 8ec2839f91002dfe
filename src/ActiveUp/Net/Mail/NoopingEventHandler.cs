/*
 * Handler signature for the nooping event; it passes only the sender, no arguments.
 */
namespace ActiveUp.Net.Mail;

public delegate void NoopingEventHandler(object sender);
