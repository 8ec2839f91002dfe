/*
 * Provides a Write method that takes a message and discards it.
 */
namespace System
{
    public static class DebugOutput
    {
        public static void Write(string message)
        {
        }
    }
}
