/*
 * Signing policies All, Some and OtherOrNoPolicy, numbered 1 to 3; zero names none.
 */
namespace ActiveUp.Net.Security;

public enum OutboundSigningPolicy
{
    All = 1,
    Some,
    OtherOrNoPolicy
}
