/*
 * Access level of an opened mailbox; ReadOnly is zero, so it is the default.
 */
namespace ActiveUp.Net.Mail;

public enum MailboxPermission
{
    ReadOnly = 0,
    ReadWrite = 1,
    Unknown = 2
}
