namespace System
{
    public static class d
    {
        /// <summary>
        /// The body is empty, so calls have no effect.
        /// </summary>
        public static void w(string message)
        {
        }
    }
}
