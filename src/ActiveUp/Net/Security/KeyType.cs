/*
 * Key kinds numbered from 1, Rsa then Other, so zero matches no named member.
 */
namespace ActiveUp.Net.Security;

public enum KeyType
{
    Rsa = 1,
    Other
}
