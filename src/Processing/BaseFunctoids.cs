using System;
using System.Collections;
using System.Globalization;

namespace LORBEFEN.Processing
{
	/// <summary>
	/// The scalar functoids: FunctoidFactory registers every public static method whose first
	/// parameter is a string, byte[] or string[]; FunctoidEntity.ClassName picks one by name.
	/// </summary>
	public class BaseFunctoids
	{
		private BaseFunctoids()
		{
		}

		/// <summary>
		/// Per-run state, keyed by the thread that calculates the functoids (set by ProcessFunctoids).
		/// </summary>
		public static Hashtable RunHT = Hashtable.Synchronized(new Hashtable());

		/// <summary>
		/// Returned by a functoid for a real NULL result (an empty string stays empty).
		/// </summary>
		public static readonly object NullValue = new object();

		/// <summary>
		/// "1" for a true value (1, true, yes, y, on or any non-zero number), otherwise "0".
		/// </summary>
		public static string BoolValue(string Value)
		{
			string v = (Value ?? string.Empty).Trim().ToLowerInvariant();
			double number;
			if (double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				return number != 0 ? "1" : "0";
			}
			return (v == "true" || v == "yes" || v == "y" || v == "on") ? "1" : "0";
		}

		/// <summary>
		/// Splits Value on Separator; the row is repeated once per part. An empty value gives one
		/// empty part, so the row is kept.
		/// </summary>
		public static string[] Transpose(string Value, string Separator)
		{
			if (string.IsNullOrEmpty(Value))
			{
				return new string[] { string.Empty };
			}
			if (string.IsNullOrEmpty(Separator))
			{
				return new string[] { Value };
			}
			return Value.Split(new string[] { Separator }, StringSplitOptions.None);
		}

		/// <summary>
		/// The current time as seconds since 1970-01-01 UTC.
		/// </summary>
		public static string SysDateUnixSeconds()
		{
			return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString(CultureInfo.InvariantCulture);
		}
	}
}
