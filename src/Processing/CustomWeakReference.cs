using System;

namespace LORBEFEN.Processing
{
	/// <summary>A typed weak reference; the cast gives the target, or null once it has been collected.</summary>
	public class CustomWeakReference<T> : WeakReference where T : class
	{
		public CustomWeakReference(T target) : base(target)
		{
		}

		public static explicit operator T(CustomWeakReference<T> reference)
		{
			return reference == null ? null : reference.Target as T;
		}
	}
}
