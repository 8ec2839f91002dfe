/*
 * Serializable priority levels; High is zero, so an unset value reads as High, not Normal.
 */
using System;

namespace ActiveUp.Net.Mail;

[Serializable]
public enum MessagePriority
{
    High = 0,
    Low = 1,
    Normal = 2,
    Unknown = 3
}
