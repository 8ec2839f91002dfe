using LORBEFEN.Processing.Streaming.Meta;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace LORBEFEN.Processing.Streaming
{
    /// <summary>
    /// IDataReader which implements multi-threaded buffering. Loader thread is reading input data and
    /// pushing them into a queue, main thread is just fetching values from that queue.
    /// </summary>
    internal class QueuedReader : IDataReader
    {
        /// <summary>
        /// Max amonut of buffer in the queue.
        /// </summary>
        public const int maxQueueSize = 1000;

        /// <summary>
        /// The loader thread reads baseReader while the caller reads the queue, so only this reader
        /// touches baseReader after construction.
        /// </summary>
        IDataReader baseReader;
        ConcurrentQueue<object[]> rowQueue = new System.Collections.Concurrent.ConcurrentQueue<object[]>();
        Thread loaderThread;
        volatile bool stopRequested;
        Exception errorInLoader;
        int columnCount;
        object [] _singleCurrentBuffer;

        // for debugging
        long checks;
        long queueFullCounter;
        long queueWaitDropCounter;
        long queueEmptyCounter;

        public QueuedReader(IDataReader baseReader)
        {
            this.baseReader = baseReader;
            // The field count is taken before the loader starts and fixes the array size of every
            // row.
            columnCount = baseReader.FieldCount;
            // create loader thread
            loaderThread = new Thread(Loader);
            loaderThread.Priority = ThreadPriority.Highest;

            // ok, go
            loaderThread.Start();
        }

        /// <summary>
        /// Loader thread body - push input to queue until there is some data,
        /// the stop by inserting null 
        /// </summary>
        void Loader()
        {
            try
            {
                int checkLoad = 0;
                while (!stopRequested && baseReader.Read())
                {
                    checkLoad++;
                    // Queue length is checked only once every maxQueueSize rows, so the queue can
                    // go past the limit by up to that many rows before the loader waits.
                    if (checkLoad >= maxQueueSize)
                    {
                        checks++;
                        if (rowQueue.Count > maxQueueSize)
                        {
                            queueFullCounter++;

                            // if queue has some content, wait a little bit and drop
                            while (rowQueue.Count > (maxQueueSize /2) && !stopRequested)
                            {
                                Thread.Sleep(2);
                                queueWaitDropCounter++;
                            }
                        }
                        checkLoad = 0;
                    }

                    // we need to copy the values otherwise they will be discarted by the next Read operation
                    object[] localBuffer = new object[columnCount];
                    baseReader.GetValues(localBuffer);
                    rowQueue.Enqueue(localBuffer);
                }
                Terminate();
            }
            catch (Exception e)
            {
                errorInLoader = e;
                // The null end marker is queued on error too, and the stored exception is rethrown
                // to the consumer by Read.
                Terminate();
            }
        }
        #region private methods

        /// <summary>
        /// Get data from the current buffer by index
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public object GetValue(int i)
        {
            return _singleCurrentBuffer[i];
        }

        /// <summary>
        /// Get all data from the current buffer
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int GetValues(object[] values)
        {
            _singleCurrentBuffer.CopyTo(values, 0);

            return columnCount;
        }

        /// <summary>
        /// Is the value NULL oor DBNull - per current buffer and index
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool IsDBNull(int i)
        {
            object val;
            val = _singleCurrentBuffer[i];
            return val == null || val is DBNull;
        }
        /// <summary>
        /// Read a row. This process dequeues the row from the queue.
        /// </summary>
        /// <returns></returns>
        public bool Read()
        {
            // ok, this will make queued reading a bit, say slower then asynchronous reading, 
            // but there is hardly way how could the queue has been in-sync emptY, so there is
            // no bail-out...

            while (!rowQueue.TryDequeue(out _singleCurrentBuffer)
                                   && errorInLoader == null)
            { 
                queueEmptyCounter++;
                Thread.Sleep(1);
            }

            // A loader error is rethrown even if rows are still queued.
            if (errorInLoader != null)
                throw errorInLoader;

            // The null from Terminate marks the end of data.
            if (_singleCurrentBuffer == null)
            {
                // terminal value, no more data
                return false;
            }
                
            return true;
        }

        /// <summary>
        /// Insert the null to the queue as an indicator Of terminate data.
        /// </summary>
        public void Terminate()
        {
            rowQueue.Enqueue(null);
        }

        public int RecordsAffected
        {
            get { throw new NotImplementedException("6"); }
        }

        public void Dispose()
        {
            stopRequested = true;
            loaderThread.Join();
        }

        public int FieldCount => columnCount;

        public bool GetBoolean(int i)
        {
            throw new NotImplementedException("9");
        }

        public byte GetByte(int i)
        {
            throw new NotImplementedException("10");
        }

        public long GetBytes(
            int i,
            long fieldOffset,
            byte[] buffer,
            int bufferoffset,
            int length
        )
        {
            throw new NotImplementedException("11");
        }

        public char GetChar(int i)
        {
            throw new NotImplementedException("12");
        }

        public long GetChars(
            int i,
            long fieldoffset,
            char[] buffer,
            int bufferoffset,
            int length
        )
        {
            throw new NotImplementedException("13");
        }

        public IDataReader GetData(int i)
        {
            throw new NotImplementedException("14");
        }

        public string GetDataTypeName(int i)
        {
            throw new NotImplementedException("15");
        }

        public DateTime GetDateTime(int i)
        {
            throw new NotImplementedException("16");
        }

        public decimal GetDecimal(int i)
        {
            throw new NotImplementedException("17");
        }

        public double GetDouble(int i)
        {
            throw new NotImplementedException("18");
        }

        public Type GetFieldType(int i)
        {
            throw new NotImplementedException("19");
        }

        public float GetFloat(int i)
        {
            throw new NotImplementedException("20");
        }

        public Guid GetGuid(int i)
        {
            throw new NotImplementedException("21");
        }

        public short GetInt16(int i)
        {
            throw new NotImplementedException("22");
        }

        public int GetInt32(int i)
        {
            throw new NotImplementedException("23");
        }

        public long GetInt64(int i)
        {
            throw new NotImplementedException("24");
        }

        public string GetName(int i)
        {
            throw new NotImplementedException("25");
        }

        public int GetOrdinal(string name)
        {
            throw new NotImplementedException("26");
        }

        public string GetString(int i)
        {
            throw new NotImplementedException("27");
        }

        public object this[string name] => throw new NotImplementedException("31");

        public object this[int i] => throw new NotImplementedException("32");

        public void Close()
        {
        }

        public int Depth
        {
            get { throw new NotImplementedException("1"); }
        }

        public DataTable GetSchemaTable()
        {
            // The schema comes from the wrapped reader, so column metadata is the same as the
            // source's.
            return baseReader.GetSchemaTable();
        }

        public bool IsClosed
        {
            get { throw new NotImplementedException("3"); }
        }

        public bool NextResult()
        {
            throw new NotImplementedException("4");
        }

        #endregion
    }
}
