/*
 * Defines two processing exceptions: one that reports a fixed message, and one that wraps a
 * caller's inner exception with the caller's message.
 */
namespace LORBEFEN.Processing
{
    using System;

    public class NoPartOfKeySelectedException : Exception
    {
        public NoPartOfKeySelectedException()
        {
        }

        /// <summary>
        /// Because the getter is overridden, this exception always reports this text.
        /// </summary>
        public override string Message
        {
            get { return "No part of key has been defined."; }
        }
    }

    public class BatchExecutionException : Exception
    {
        public BatchExecutionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
