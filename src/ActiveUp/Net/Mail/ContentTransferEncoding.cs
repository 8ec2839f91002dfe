/*
 * Serializable MIME transfer encodings, with None as zero and Unknown kept as its own value.
 */
using System;

namespace ActiveUp.Net.Mail;

[Serializable]
public enum ContentTransferEncoding
{
    None = 0,
    Unknown = 1,
    Base64 = 2,
    QuotedPrintable = 3,
    SevenBits = 4,
    EightBits = 5,
    Binary = 6
}
