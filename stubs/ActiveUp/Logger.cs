// Replaces ActiveUp.Net.Mail (MailSystem.NET) Logger: the file that the mail clients log their
// protocol talk to, handed to MailKit's ProtocolLogger (all clients share one open log file).
using System.IO;
using MailKit;

namespace ActiveUp.Net.Mail
{
    public static class Logger
    {
        static readonly object sync = new object();
        static string logFile;
        static Stream log;

        /// <summary>Path of the protocol log; null or empty logs nothing.</summary>
        public static string LogFile
        {
            get => logFile;
            set
            {
                lock (sync)
                {
                    if (value == logFile)
                        return;
                    log?.Dispose();
                    log = null;
                    logFile = value;
                }
            }
        }

        internal static IProtocolLogger CreateProtocolLogger()
        {
            lock (sync)
            {
                if (string.IsNullOrEmpty(logFile))
                    return new NullProtocolLogger();
                if (log == null)
                    log = Stream.Synchronized(new FileStream(logFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
                return new ProtocolLogger(log, true);
            }
        }
    }
}
