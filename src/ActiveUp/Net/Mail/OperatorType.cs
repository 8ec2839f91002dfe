/*
 * Serializable comparison operators: four orderings, equality, inequality, and the Exists and
 * NotExists tests.
 */
using System;

namespace ActiveUp.Net.Mail;

[Serializable]
public enum OperatorType
{
    GreaterThan = 0,
    GreaterThanEqual = 1,
    LessThan = 2,
    LessThanEqual = 3,
    Equal = 4,
    NotEqual = 5,
    Exists = 6,
    NotExists = 7
}
