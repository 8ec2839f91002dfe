/*
 * Serializable choice between plain text and HTML bodies; Text is zero, so it is the default.
 */
using System;

namespace ActiveUp.Net.Mail;

[Serializable]
public enum BodyFormat
{
    Text = 0,
    Html = 1
}
