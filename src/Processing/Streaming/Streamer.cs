using LORBEFEN.Processing.Streaming.Meta;
using System;
using System.Collections.Generic;
using System.Data;

namespace LORBEFEN.Processing.Streaming
{
    /// <summary>
    /// Makes a streaming of data between data source and bulk writer
    /// </summary>
    internal class Streamer
    {

        /// <summary>
        /// Execute the task. Reads metadata, creates output and streams data. During streaming the source data can be proxied by 
        /// in mem. queued buffer reader.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="writer"></param>
        /// <param name="useInputQueue"></param>
        /// <param name="identityColumn"></param>
        internal void Execute(IDataReader reader, IBulkWriter writer, bool useInputQueue, string identityColumn = null)
        {
            IDataReader readerToClose = null;

            // if desired, create an intermediate queue filled by another thread with superfast loading pace
            if (useInputQueue)
            {
                // The caller's reader is wrapped but not disposed here; only the wrapper is
                // disposed.
                reader = new QueuedReader(reader);
                readerToClose = reader;
            }

            // process
            using (readerToClose)
            {
                // query the reader metadata
                DataTable schemaTable = reader.GetSchemaTable();
                List<ColumnInfo> columns = new List<ColumnInfo>(reader.FieldCount);
                foreach (DataRow columnInfo in schemaTable.Rows)
                {
                    string name = columnInfo["ColumnName"].ToString();
                    string type;
                    // DataTypeName is used when the schema table has it; otherwise the .NET type
                    // is mapped to an SQL type.
                    if (columnInfo.Table.Columns.Contains("DataTypeName"))
                        type = columnInfo["DataTypeName"].ToString();
                    else
                        type = SYVIVO.Common.TypeMapping.DotNetType2SqlType((Type)columnInfo["DataType"], false);
                    int size = (int)columnInfo["ColumnSize"];

                    columns.Add(new ColumnInfo { Name = name, TypeName = type, Size = size });
                }

                // if requested - add identity column (clearly not a set from metainfo)
                if (identityColumn != null)
                {
                    // The identity column goes last, after the source columns.
                    columns.Add(new ColumnInfo { Name = identityColumn, Size = 4, TypeName = "int identity(1,1)" });
                }

                // create the target table from the column metadata
                writer.SetColumns(columns);

                // set input stream as data source to BulcCopy object
                writer.Initialize(reader);

                // run stream - bulk copier pulls input as needed
                writer.Start();
            }
        }

    }
}
