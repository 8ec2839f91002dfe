using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Data;
using System.Data.Sql;

using LORBEFEN.EntityClasses;
using LORBEFEN.Datasource;
using System.Data.OleDb;
namespace LORBEFEN.Processing
{
    /// <summary>
    /// Common part of info for data readers
    /// </summary>
    public class InputStreamInfo
    {
        /// <summary>
        /// Dtat reader info for all threads.
        /// </summary>
        public StreamController Controller;

        /// <summary>
        /// Connection string for target table
        /// </summary>
        public string Target;

    }

    /// <summary>
    /// Base of the input threads which feed the StreamController.
    /// </summary>
    public abstract class InputStream
    {
        /// <summary>
        /// Shared settings; subclasses cast it to their own info type.
        /// </summary>
        protected InputStreamInfo _info;
        protected StateEntryBuffer _buffer = new StateEntryBuffer();

        public InputStream(InputStreamInfo info)
        { _info = info; }

        /// <summary>
        /// Execute the Reader - will be called from within a thread
        /// </summary>
        public abstract void Execute();

        /// <summary>
        /// Thread which will execute the reader
        /// </summary>
        public Thread Thread { get; set; }
    }

    /// <summary>
    /// Input stream exposing an IDataReader.
    /// </summary>
    public abstract class DataReaderInputStream :InputStream
    {
        public DataReaderInputStream(InputStreamInfo info)
            : base(info)
        {
        }

        protected IDataReader _reader;

        public IDataReader Reader
        { get { return _reader; } }

    }

    /// <summary>
    /// Output stream partitioning input based on index/pk segmented by StreamBufferSize property
    /// </summary>
    public class SimplePartionInputStreamForStates : DataReaderInputStream
    {
        /// <summary>
        /// Extension of InputStreamInfo for specialized reader
        /// </summary>

        public class StreamInfo : InputStreamInfo
        {
            public int Count = 0;       // number of reader threads
            public string ConnectionString;
            public string TableName;
            public MappingEntity Mappings;
            public int StreamBufferSize = 1000;  // buffer size (local)
        }

        /// <summary>
        /// Return InputStreamInfo cast as StreamInfo
        /// </summary>
        StreamInfo Info
        {
            get{ return (StreamInfo) _info; }
        }

        int _startID;
        int _stopID;

        /// <summary>
        /// Create and execute one reader - record IDs from startId to stopId
        /// </summary>
        /// <param name="_info"></param>
        /// <param name="startID"></param>
        /// <param name="stopID"></param>
        public SimplePartionInputStreamForStates(StreamInfo _info, int startID, int stopID)
            :base(_info)
        {
            _startID = startID;
            _stopID = stopID;
        }

        /// <summary>
        /// Execute the reader and buffer results to StreamController
        /// </summary>
        public override void Execute()
        {
            using (SqlConnection cn = new SqlConnection(Info.ConnectionString))
            {
                cn.Open();
                // The table name is bracket-quoted with closing brackets doubled; the range is
                // half-open, start included and stop excluded, so adjacent slices never share a
                // row.
                using (SqlCommand cm = new SqlCommand(String.Format("SELECT * from [{0}] WHERE ICM_RowID >= {1} AND ICM_RowID < {2}",
                                                        Info.TableName.Replace("]", "]]"), _startID, _stopID), cn))
                using (SqlDataReader reader = cm.ExecuteReader(CommandBehavior.SequentialAccess | CommandBehavior.CloseConnection))
                {
                    // get ordinal for output
                    int pos = reader.GetOrdinal("ICM_RowID");

                    // arrayfor processing
                    object[] values = new object[reader.FieldCount];
                    // Column names are read once and reused by every Pivot built below.
                    string[] names = new string[reader.FieldCount];
                    // names of columns
                    for (int i = 0; i < names.Length; i++)
                        names[i] = reader.GetName(i);

                    // pivot params
                    MappingEntity mappings = Info.Mappings;

                    // temporary buffer
                    var _buffer = new StateEntryBuffer();

                    // reading...
                    while (reader.Read())
                    {
                        // load the bublic values
                        reader.GetValues(values);

                        // create pivot for comparison
                        var pivot = new Pivot(names, values, mappings.MappingLink, mappings.DiffNullAndEmpty
                                                                                 , mappings.NewLineCorrection);

                        // if there is an change (ie.. new, updated, deleted - state not unchanged
                        if (pivot.State != AttributeState.Empty &&
                               pivot.State != AttributeState.Unchanged)
                        {
                            // The ID column is read by a direct cast, so ICM_RowID has to be an
                            // int column.
                            Int32 id = (Int32)values[pos];

                            // cteate buffer entry and accumulate the buffer
                            StateEntry _se;
                            _se.RowID = id;
                            _se.State = (int)pivot.State;

                            _buffer.Add(_se);

                            // A full local buffer is handed over and cleared; AddBuffer copies its
                            // entries into the shared buffer, so clearing and reusing it is
                            // allowed. AddBuffer can block here while the consumer catches up.
                            if (_buffer.Count == Info.StreamBufferSize)
                            {
                                // when buffe is fuul send into controller and reinit buufer
                                Info.Controller.AddBuffer(_buffer);
                                _buffer.Clear();
                            }
                        }
                    }
                    // send final data from buffer into controller
                    Info.Controller.AddBuffer(_buffer);
                    // The last partial buffer is sent even when empty; AddBuffer returns at once
                    // for an empty buffer.
                    _buffer.Clear();
                }
            }
            // signal controller this input has finished
            Info.Controller.InputDone(this);
        }

        /// <summary>
        /// Create and partition input pipes
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool CreateReaders(StreamInfo info)
        {
            // stop and start rowid
            using (SqlConnection cn = new SqlConnection(info.ConnectionString))
            {
                cn.Open();
                object val;
                using (SqlCommand cm = new SqlCommand(String.Format("SELECT MAX(ICM_RowID) MaxID FROM [{0}]",
                                                            info.TableName.Replace("]", "]]")), cn))
                {
                    // get maximum row id from the table
                    val = cm.ExecuteScalar();
                }
                // An empty table gives NULL for MAX, and then no readers are created.
                if ((val is DBNull) || val == null)
                    return false;

                int maxId = (int)val;
                int delta;
                int count;
                // Tables with a maximum ID up to StreamBufferSize get one reader, since splitting
                // them gains little.
                if (maxId <= info.StreamBufferSize)
                {
                    // small table
                    count = 1;
                    delta = maxId;
                }
                else
                {
                    // big table, we need to enforce thread spreading for thread.
                    count = info.Count;
                    // The slice width is truncated, so the last slice takes the remainder. For
                    // maxId 10500 and 4 readers, delta is 2625 and the slices are 1–2625,
                    // 2626–5250, 5251–7875, 7876–10500.
                    delta = (int)((float)maxId / (float)count);
                }

                // initial ids
                int startID = 1;

                // for each thread define start and stop rowid
                // and first
                for (int i = 0; i < count; i++)
                {
                    int stopID = startID + delta;

                    // the last in loop has stopid set to maxId
                    if (i == (count - 1))
                        stopID = maxId + 1;

                    // create input stream
                    InputStream inputStream = new SimplePartionInputStreamForStates(info, startID, stopID);

                    // create the thread for that input stream
                    // from executing Execute method
                    inputStream.Thread = new Thread(inputStream.Execute);

                    // get start id fopr the next loop
                    startID = startID + delta;

                    // add input
                    info.Controller.AddInput(inputStream);
                }
                return true;
            }
        }
    }

    /// <summary>
    /// Exposes the controller's state entries as a two-column reader: column 0 is RowID and any
    /// other index gives State.
    /// </summary>
    public class BufferReader : CustomDataReader
    {
        public BufferReader(int fieldCount, SimplePartionInputStreamForStates.StreamInfo info)
            : base(fieldCount)
        {
            _info = info;
            _idx = -1;
        }
        SimplePartionInputStreamForStates.StreamInfo _info;
        StateEntryBuffer _buffer;
        int _idx=-1;

        /// <summary>
        /// Read a row
        /// </summary>
        /// <returns></returns>
        public override bool Read()
        {
            _idx++;
            // When the current buffer is used up, the next one is fetched and _idx is reset to 0.
            if (_buffer == null || _idx == _buffer.Count)
            {
                if (!getBuffer())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Get a buffer of rows.
        /// </summary>
        /// <returns></returns>
        bool getBuffer()
        {
            // get a non-empty buffer
            do
            {
                // Blocks until the controller has data or signals the end; empty buffers are
                // skipped.
                _buffer = _info.Controller.GetBuffer();

                // no more buffers
                // we are at EOF
                if (_buffer == null)
                {
                    // set to a valid reader state...
                    return false;
                }

            } while (_buffer.Count == 0);

            _idx = 0;

            return true;
        }

        public override object GetValue(int i)
        {
            if( i == 0)
                return _buffer[_idx].RowID;
            return _buffer[_idx].State;
        }
    }

    /// <summary>
    /// Reader fed by a producer thread through AddBuffer; a null row marks the end of data.
    /// </summary>
    public class BufferedReader : CustomDataReader
    {
        public BufferedReader(int fieldCount)
            : base(fieldCount)
        {
            _idx = -1;
            _dataReady = new AutoResetEvent(false);
            _throttleWait = new AutoResetEvent(false);
        }

        public const int maxQueueSize = 100;
        public const int maxInputBufferSize = 1000;
        const int queueBufferCapacity = 1110;

        List<object[]> _queuedBuffer = new List<object[]>(queueBufferCapacity);
        List<object[]> _currentBuffer;

        int _idx = -1;
        AutoResetEvent _dataReady;

        public int RowsRead { get { return _read; } }
        public int RowsWritten { get { return _written; } }
        public int MaxRowsQueued { get { return maxBufCount; } }

        /// <summary>
        /// The static field holds the highest queue length across all instances, not just this one.
        /// </summary>
        static int maxBufCount;

        int _read, _written;

        /// <summary>
        /// Read a row
        /// </summary>
        /// <returns></returns>
        public override bool Read()
        {
            _idx++;
            if (_currentBuffer == null || _idx == _currentBuffer.Count)
            {
                FetchBuffer();
            }
            _read++;
            // A null row, added by Finalize, is the end marker, and Read returns false for it.
            return _currentBuffer[_idx] != null;
        }

        /// <summary>
        /// Add a buffer from a DataReader translation thread.
        /// </summary>
        /// <param name="buffer"></param>
        public void AddBuffer(List<object[]> buffer)
        {
            bool slowDown = false;

            lock (this)
            {
                _queuedBuffer.AddRange(buffer);
                if (_queuedBuffer.Count > maxBufCount)
                    maxBufCount = _queuedBuffer.Count;
                _written += buffer.Count;

                // Once the queue reaches maxQueueSize the producer is blocked until the consumer
                // takes the queue in FetchBuffer.
                if (_queuedBuffer.Count >= maxQueueSize)
                {
                    slowDown = true;
                    // lock the input process until buffer is consumed and buffer ready for next chunk.
                    throttle = true;
                }
            }

            // Data is signalled before the producer waits, so the consumer can wake and release
            // it.
            _dataReady.Set();

            if (slowDown)
            {
                _throttleWait.WaitOne();
            }
        }

        /// <summary>
        /// Signal EOF.
        /// </summary>
        /// <param name="lastBuffer"></param>
        public void Finalize(List<object[]> lastBuffer)
        {
            // The null row tells Read that there is no more data.
            lastBuffer.Add(null);
            AddBuffer(lastBuffer);
        }
 
        bool throttle;
        AutoResetEvent _throttleWait;

        /// <summary>
        /// Get a buffer of rows.
        /// </summary>
        /// <returns></returns>
        void FetchBuffer()
        {
            bool checkThrottle = false;
            List<object[]> localBuffer=null;
            do
            {
                // wait until the next buffer is ready
                _dataReady.WaitOne();
                // get it
                lock (this)
                {
                    // The event is auto-reset and may have covered several additions; an empty
                    // queue means waiting again.
                    if (_queuedBuffer.Count > 0)
                    {
                        localBuffer = _queuedBuffer;
                        _queuedBuffer = new List<object[]>(queueBufferCapacity);
                        if (throttle)
                        {
                            checkThrottle = true;
                            throttle = false;
                        }
                    }
                }
            } while (localBuffer == null);

            // set our buffer to output
            _currentBuffer = localBuffer;
            _idx = 0;

            // Only the fetch that took a throttled queue releases the waiting producer.
            if (checkThrottle)
            {
                _throttleWait.Set();
            }
        }

        public override object GetValue(int i)
        {
            return _currentBuffer[_idx][i];
        }
    }
}
