// ReSharper disable once CheckNamespace
namespace LORBEFEN.CodeLibrary
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Cuts each value formatted through it to at most _length characters. The format string is
    /// ignored.
    /// </summary>
    public class CustomStringFormatProvider : System.IFormatProvider, System.ICustomFormatter
    {
        private int _length;
        public CustomStringFormatProvider(int length)
        {
            _length = length;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            string value = Convert.ToString(arg);
            // A null argument becomes an empty string. With length 3, "abcdef" becomes "abc" and
            // "ab" passes unchanged.
            return value.Length > _length ? value.Substring(0, _length) : value;
        }

        public object GetFormat(Type formatType)
        {
            // Only custom-formatter requests are answered, so string.Format sends every argument
            // to Format.
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }

            return null;
        }
    }
}
