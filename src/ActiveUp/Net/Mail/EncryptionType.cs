/*
 * Connection security choice of none, SSL or TLS, with None as the zero default.
 */
namespace ActiveUp.Net.Mail;

public enum EncryptionType
{
    None = 0,
    SSL = 1,
    TLS = 2
}
