/*
 * Serializable side, left or right, on which padding goes; Left is zero, the default.
 */
using System;

namespace ActiveUp.Net.Mail;

[Serializable]
public enum PaddingDirection
{
    Left = 0,
    Right = 1
}
