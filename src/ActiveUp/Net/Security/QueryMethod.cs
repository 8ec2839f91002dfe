/*
 * Query methods numbered from 1, Dns then Other, so zero matches no member.
 */
namespace ActiveUp.Net.Security;

public enum QueryMethod
{
    Dns = 1,
    Other
}
