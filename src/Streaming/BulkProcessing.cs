/*
 * Helpers for streaming rows into SQL Server. One builds an unstarted thread that bulk-copies a
 * reader into a table under a table lock, and the other collects cloned rows and hands them to a
 * BufferedReader in batches of 1000.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Data;
using LORBEFEN.Processing;
using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.Core;

namespace LORBEFEN.Streaming
{
    public class BulkProcessing
    {
        public static Thread CreateSqlBulkLoadThread(String destinationTableName, List<int> mappings, IDataReader reader) {
            return new Thread(delegate() {
                using (SqlBulkCopy sbc = new SqlBulkCopy(DataSourceEntity.SqlClientImportConnectionString(null), SqlBulkCopyOptions.TableLock))
                {
                    sbc.DestinationTableName = destinationTableName;
                    for (int i = 0; i < mappings.Count; i++)
                    {
                        int mapping = mappings[i];
                        // Entry i is the source ordinal for destination column i, and -1 leaves
                        // that column unmapped; for example [2, -1, 0] maps source 2 to
                        // destination 0 and source 0 to destination 2.
                        if (mapping != -1)
                        {
                            sbc.ColumnMappings.Add(mapping, i);
                        }
                    }

                    sbc.BulkCopyTimeout = Settings.GetSqlTimeOut_ICM_DATA;
                    // The reader is disposed when the copy finishes or throws.
                    using (reader)
                    {
                        sbc.WriteToServer(reader);
                        sbc.Close();
                    }
                }
                });
        }


        public static void AddBuffer(object[] values, List<object[]> buffer, BufferedReader reader)
        {
            // The clone keeps later writes into the same values array from altering rows already
            // buffered.
            buffer.Add((object[])values.Clone());
            // A batch is handed on at exactly 1000 rows; fewer stay in buffer.
            if (buffer.Count == 1000)
            {
                reader.AddBuffer(buffer);
                buffer.Clear();
            }
        }
    }
}
