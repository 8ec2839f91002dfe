using System.IO;
using System.Text;

namespace LORBEFEN
{
    /// <summary>
    /// A StreamWriter that also copies everything written (the outgoing SOAP message) to a debug
    /// file, appended per message.
    /// </summary>
    public class StreamWriterLogger : StreamWriter
    {
        private readonly StreamWriter _debug;

        public StreamWriterLogger(Stream stream, Encoding encoding, int bufferSize, string debugFile)
            : base(stream, encoding, bufferSize)
        {
            // The debug file is opened in append mode, so each message adds to it and nothing
            // earlier is overwritten.
            _debug = new StreamWriter(debugFile, true, encoding);
        }

        public override void Write(char value)
        {
            base.Write(value);
            _debug.Write(value);
        }

        public override void Write(char[] buffer, int index, int count)
        {
            base.Write(buffer, index, count);
            _debug.Write(buffer, index, count);
        }

        public override void Write(string value)
        {
            base.Write(value);
            _debug.Write(value);
        }

        public override void Flush()
        {
            base.Flush();
            _debug.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The blank line separates one message from the next in the debug file.
                _debug.WriteLine();
                _debug.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
