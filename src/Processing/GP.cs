/*
 * Converts strings to int, uint, long and double through Double.TryParse, reporting success as a
 * bool and putting results in out parameters. Integer variants parse with NumberStyles.Integer, so
 * a decimal point or exponent fails, and a null format provider means the current culture is used.
 * Two-string overloads succeed only when both strings parse. A separate check tells whether a type
 * is string, byte[] or string[].
 */
using System;
using System.Globalization;

namespace LORBEFEN.Processing
{
    public class GP
    {
        public static bool Str2Int(string param, out int intX)
        {
            intX = 0;
            double value;
            // The range test runs before the cast, so out-of-range input returns false instead of
            // being converted; for example "3000000000" parses to 3e9, which exceeds int.MaxValue,
            // so intX stays 0.
            if (Double.TryParse(param, NumberStyles.Integer, null, out value) && value >= int.MinValue && value <= int.MaxValue)
            {
                intX = (int)value;
                return true;
            }
            return false;
        }

        public static bool Str2UInt(string param, out UInt32 intX)
        {
            intX = 0;
            double value;
            // A negative input such as "-1" parses but fails the value >= 0 test, so the method
            // returns false.
            if (Double.TryParse(param, NumberStyles.Integer, null, out value) && value >= 0 && value <= UInt32.MaxValue)
            {
                intX = (UInt32)value;
                return true;
            }
            return false;
        }

        public static bool Str2Int(string paramA, string paramB, out int int1, out int int2)
        {
            int1 = 0;
            int2 = 0;
            double X, Y;
            // Both strings must parse and be within int range; if either fails, both outputs stay
            // 0.
            if (Double.TryParse(paramA, NumberStyles.Integer, null, out X) && Double.TryParse(paramB, NumberStyles.Integer, null, out Y)
                && X >= int.MinValue && X <= int.MaxValue && Y >= int.MinValue && Y <= int.MaxValue)
            {
                int1 = (int)X;
                int2 = (int)Y;
                return true;
            }
            return false;
        }

        public static bool Str2Int64(string paramA, string paramB, out Int64 int1, out Int64 int2)
        {
            int1 = 0;
            int2 = 0;
            double X, Y;
            if (Double.TryParse(paramA, NumberStyles.Integer, null, out X) && Double.TryParse(paramB, NumberStyles.Integer, null, out Y))
            {
                int1 = (Int64)X;
                int2 = (Int64)Y;
                return true;
            }
            return false;
        }

        public static bool Str2Int64(string param, out Int64 intX)
        {
            intX = 0;
            double value;
            if (Double.TryParse(param, NumberStyles.Integer, null, out value))
            {
                intX = (Int64)value;
                return true;
            }
            return false;
        }

        public static bool IsFuncParamType(Type type)
        {
            // Returns true only for exactly these three types; derived or other array types give
            // false.
            return type == typeof(string) || type == typeof(byte[]) || type == typeof(string[]);
        }

        internal static bool Str2Double(string param, out double dX)
        {
            // NumberStyles.Float accepts a decimal point and exponent, so "1.5e3" yields 1500.
            if (Double.TryParse(param, NumberStyles.Float, null, out dX))
            {
                return true;
            }
            return false;
        }

        internal static bool Str2Double(string paramA, string paramB, out double d1, out double d2)
        {
            // d2 is preset because the second parse is skipped when paramA fails, yet out
            // parameters must be assigned.
            d2 = 0;
            if (Double.TryParse(paramA, NumberStyles.Float, null, out d1))
            {
                if (Double.TryParse(paramB, NumberStyles.Float, null, out d2))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
