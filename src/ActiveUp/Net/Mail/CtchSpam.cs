/*
 * Five spam verdict levels, from Confirmed at zero through to NonSpam at four.
 */
namespace ActiveUp.Net.Mail;

public enum CtchSpam
{
    Confirmed = 0,
    Bulk = 1,
    Suspected = 2,
    Unknown = 3,
    NonSpam = 4
}
