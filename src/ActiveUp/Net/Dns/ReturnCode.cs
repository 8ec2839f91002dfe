/*
 * Result codes of a DNS reply, numbered 0 to 6, with Success as zero.
 */
namespace ActiveUp.Net.Dns;

public enum ReturnCode
{
    Success = 0,
    FormatError = 1,
    ServerFailure = 2,
    NameError = 3,
    NotImplemented = 4,
    Refused = 5,
    Other = 6
}
