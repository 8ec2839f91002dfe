using System;
using System.Threading;

namespace LORBEFEN.CodeLibrary
{
	/// <summary>Runs a catalog query again when it fails (a dropped connection, a deadlock), up to three times.</summary>
	public static class RetryWrapper
	{
		private const int Attempts = 3;

		public static T WithRetry<T>(Func<T> action)
		{
			for (int attempt = 1; ; attempt++)
			{
				try
				{
					return action();
				}
				catch (Exception) when (attempt < Attempts)
				{
					Thread.Sleep(500 * attempt);
				}
			}
		}
	}
}
