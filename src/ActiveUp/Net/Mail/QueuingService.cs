/*
 * Serializable mail queue services, numbered implicitly from zero, so ActiveQ is the default
 * value.
 */
using System;

namespace ActiveUp.Net.Mail;

[Serializable]
public enum QueuingService
{
    ActiveQ,
    MicrosoftSmtp,
    IpSwitchIMail
}
