/*
 * SASL authentication mechanisms, implicitly numbered from zero, which makes Login the default
 * value.
 */
namespace ActiveUp.Net.Mail;

public enum SaslMechanism
{
    Login,
    CramMd5
}
