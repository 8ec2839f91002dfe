using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Data.SqlClient;

using LORBEFEN.EntityClasses;
using LORBEFEN.Datasource;
using LORBEFEN.CodeLibrary;
namespace LORBEFEN.Processing
{
    /// <summary>
    /// Class for synchronizing streams of input data and output of results.
    /// It implements buffering - each input thread accumulates input rows in their own buffer and as it fills up
    /// the buffer is ammended to common synchronized buffer. As the common buffer is fille more then maxBufferSize
    /// input thread wait until some size is used by output.
    /// </summary>
    /// 
    public class StreamController
    {
        StateEntryBuffer _buffer = new StateEntryBuffer();          // accumulating buffer
        List<InputStream> _inputs = new System.Collections.Generic.List<LORBEFEN.Processing.InputStream>(); // input threads
        AutoResetEvent _newBufferEvent = new AutoResetEvent(false); // event for sinchronization of both mentioned threads

        bool _lastBuffer = false;                                   // flag as indicator of end of data
        int _inputCount;                                            // number of input threads
        int _doneInputCount;                                        // number of basically finished input threads
        int _bufferSize;                                            // maximum size of buffer

        /// <summary>
        /// Create the controller
        /// </summary>
        public StreamController()
        {
        }
        /// <summary>
        /// Add single input into list of inputs
        /// </summary>
        /// <param name="input"></param>
        public void AddInput(InputStream input)
        {
            lock (_inputs)
            {
                _inputs.Add(input);
                _inputCount = _inputs.Count;
            }
        }
        /// <summary>
        /// Send Start signal to all input threads
        /// </summary>
        public void StartInputs()
        {
            lock (_inputs)
            {
                foreach (var v in _inputs)
                    v.Thread.Start();
            }
        }
        /// <summary>
        /// Maximum size of intermediate buffer
        /// </summary>
        public int BufferSize
        {
            get { return _bufferSize; }
            set { _bufferSize = value; }
        }
        /// <summary>
        /// Final destination orf data.
        /// </summary>
        public IDataReader Output
        { get; set; }

        /// <summary>
        /// The signification of basically finished inputs. If all inputs are finished, the buffer is set as done and the signal for
        /// final processing is sent.
        /// </summary>
        /// <param name="inputStream"></param>
        public void InputDone(InputStream inputStream)
        {
            // Interlocked.Increment makes the count safe when several input threads finish at
            // once; only the thread that brings the count to the number of registered inputs calls
            // Done, so Done runs once. All inputs must be added before any finishes, otherwise the
            // count can reach a smaller total early.
            if (Interlocked.Increment(ref _doneInputCount) == _inputCount)
            {
                // all inputs done - lock the buffer
                Done();
            }
        }

        /// <summary>
        /// Set the buffer as Done - ie. all inputs are done
        /// </summary>
        public void Done()
        {
            // Setting the flag and the event together under one lock keeps a waiting GetBuffer
            // from seeing the signal before the flag.
            lock (_newBufferEvent)
            {
                _lastBuffer = true;
                _newBufferEvent.Set();
            }
        }

        /// <summary>
        /// Add buffers from input threads into containing buffer and send stat signal.
        /// If buffer size is too big block the input thread until some output is sent.
        /// </summary>
        /// <param name="buffer"></param>
        public void AddBuffer(StateEntryBuffer buffer)
        {
            int count;

            // buffer is empty - we are done
            if (buffer.Count == 0)
                return;

            // The shared buffer is swapped by GetBuffer under the same lock, so AddRange and the
            // count must happen inside it.
            lock (this)
            {
                _buffer.AddRange(buffer);
                count = _buffer.Count;
            }
            _newBufferEvent.Set();

            // Back-pressure: once the shared buffer passes BufferSize the input thread polls every
            // millisecond until the consumer has drained it below half. With BufferSize 10000, a
            // producer that pushes it to 10500 waits until it falls to 5000 or less.
            if (count > _bufferSize)
            {
                // we buffer is more then limit - block this input thread to
                // stall it
                while (count > _bufferSize / 2)
                {
                    Thread.Sleep(1);
                    lock (this)
                    {
                        count = _buffer.Count;
                    }
                }
            }
        }

        /// <summary>
        /// Client C# enumerable will wait until there is a buffer to be processed.
        /// </summary>
        /// <returns></returns>
        public StateEntryBuffer GetBuffer()
        {
            // wait some buffer
            _newBufferEvent.WaitOne();
            // The event is auto-reset, so one signal can stand for several AddBuffer calls; the
            // whole accumulated buffer is taken at once.
            lock (this)
            {
                // last time
                if (_lastBuffer)
                {
                    // no more stuf
                    if (_buffer.Count == 0)
                        return null;

                    // After the end flag is set the event is raised again so the next call does
                    // not block and can return null once the buffer is empty.
                    _newBufferEvent.Set();
                }

                // take buffer and create new 
                StateEntryBuffer _localBuffer = _buffer;
                // A new buffer replaces the old one, so the caller owns the returned one without
                // further locking.
                _buffer = new StateEntryBuffer();
                return _localBuffer;
            }
        }

    }
}
