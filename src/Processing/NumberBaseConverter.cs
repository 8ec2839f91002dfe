/*
 * Converts unsigned 64-bit numbers to and from text in bases 2 to 62. Digits run 0-9, then
 * upper-case letters, then lower-case letters. GetConverter hands out one shared instance per
 * base, creating it on first request under a lock on the cache.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace LORBEFEN.Processing
{
  internal class NumberBaseConverter
  {

    readonly int radix;

    /// <summary>
    /// A digit's value is its position here, so 'A' is 10 and 'a' is 36, and parsing is
    /// case-sensitive.
    /// </summary>
    const string Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
    Dictionary<char, UInt64> baseNums;

    static Dictionary<UInt64, NumberBaseConverter> _converters =
      new Dictionary<UInt64, NumberBaseConverter>(62);
  
    internal static NumberBaseConverter GetConverter(int baseSize)
    {
      if (baseSize < 2 || baseSize > Digits.Length)
      {
        throw new ArgumentException("The baseSize must be >= 2 and <= " + Digits.Length.ToString());
      }
      NumberBaseConverter converter;
      lock (_converters)
      {
        if (!_converters.TryGetValue((UInt64)baseSize, out converter))
        {
          converter = new NumberBaseConverter(baseSize);
          _converters[(UInt64)baseSize] = converter;
        }
      }
      return converter;
  }

    NumberBaseConverter(int numbase)
    {
      radix = numbase;
      baseNums = new Dictionary<char, UInt64>(Digits.Length);
      for (int i = 0; i < Digits.Length; i++)
        baseNums[Digits[i]] = (UInt64)i;
    }

    internal string DecimalToOther(UInt64 uintNumber)
    {
      if (uintNumber == 0)
        return "0";

      // Fills the 64-char buffer from the right, which fits the largest UInt64 in base 2. For 255
      // in base 16, remainder 15 gives 'F', quotient 15 gives another 'F', then 0 stops, giving
      // "FF".
      int indexBeforeFirstChar = 63;

      char[] toBase = new char[64];
      while (uintNumber != 0)
      {
        int rem = (int)(uintNumber % (UInt64)radix);
        toBase[indexBeforeFirstChar--] = Digits[rem];
        uintNumber = uintNumber / (UInt64)radix;
      }
      return new string(toBase, indexBeforeFirstChar + 1, 64 - indexBeforeFirstChar - 1);
    }

    internal UInt64 OtherToDecimal(string otherNumber)
    {
      UInt64 fromBase = 0;
      UInt64 power = 1;

      // Walks right to left, multiplying each digit's value by a growing power of radix. A
      // character outside Digits throws KeyNotFoundException, and digits are not checked against
      // radix.
      for (int i = otherNumber.Length - 1; i >= 0; i--)
      {
        UInt64 inc = (UInt64)baseNums[otherNumber[i]];
        fromBase = fromBase + (UInt64)(inc * power);
        power = power * (UInt64)radix;
      }

      return fromBase;
    }
  }
}
