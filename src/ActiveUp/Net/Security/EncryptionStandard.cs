/*
 * Encryption standards; Smime is the only member and also the zero default.
 */
namespace ActiveUp.Net.Security;

public enum EncryptionStandard
{
    Smime = 0
}
