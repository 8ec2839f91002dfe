/*
 * Five virus verdict levels, from Virus at zero through to NonVirus at four.
 */
namespace ActiveUp.Net.Mail;

public enum CtchVod
{
    Virus = 0,
    High = 1,
    Medium = 2,
    Unknown = 3,
    NonVirus = 4
}
