/*
 * Substring that clamps instead of throwing: null gives null, a start past the end gives "", and
 * "abc".SafeSubstring(1, 9) gives "bc".
 */
using System;
using System.Linq;

namespace LORBEFEN.Processing
{
    public static class StringExtentions
    {
        public static string SafeSubstring(this string input, int index, int length = Int32.MaxValue)
        {
            if (input == null)
                return null;

            if (index >= input.Length)
                return "";

            int len = Math.Min(length, input.Length - index);
            if (len == 0)
                return "";
            return input.Substring(index, len);
        }
    }
}
