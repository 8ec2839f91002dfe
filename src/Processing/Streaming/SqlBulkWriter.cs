using System;
using System.Collections.Generic;
using LORBEFEN.Processing.Streaming.Meta;
using System.Data.SqlClient;
using System.Data;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing.Consolidation;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Datasource;
using System.Data.SqlTypes;
using ColumnInfo = LORBEFEN.Processing.Streaming.Meta.ColumnInfo;

namespace LORBEFEN.Processing.Streaming
{
    /// <summary>
    /// Implemtation of IBulkWriter for SQL Server.
    /// Perform operations required by the Streamed and Bulk Copy Writer.
    /// </summary>
    internal class SqlBulkWriter : IBulkWriter, IDisposable
    {
        private SqlConnection connection;
        private IDataReader reader;
        private string targetTable;

        /// <summary>
        /// Create a connection to the database, and get ready to write to a table.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="targetTable"></param>
        internal SqlBulkWriter(string connectionString, string targetTable)
        {
            connection = new SqlConnection(connectionString);
            connection.Open();
            this.targetTable = targetTable;
        }

        /// <summary>
        /// Supply the data source for the Bulk Copy operation when ready.
        /// </summary>
        /// <param name="sourceReader"></param>
        public void Initialize(IDataReader sourceReader)
        {
            reader = sourceReader;
        }

        /// <summary>
        /// Do bulk copy
        /// </summary>
        public void Start()
        {
            // TableLock and an internal transaction per batch; with a null external transaction
            // each batch of 10000 rows commits on its own.
            using (var bulkCopier = new SqlBulkCopy(connection, SqlBulkCopyOptions.TableLock | SqlBulkCopyOptions.UseInternalTransaction, null))
            {
                bulkCopier.BatchSize = 10000;
                // The timeout is in seconds, so one hour.
                bulkCopier.BulkCopyTimeout = 3600;
                bulkCopier.DestinationTableName = targetTable;
                // streaming lets the bulk copy pull rows from the reader as they come
                // instead of loading them all into memory first.
                bulkCopier.EnableStreaming = true;
                bulkCopier.WriteToServer(reader);
            }
        }

        public void Dispose()
        {
            // Dispose can be called more than once; after the first call the connection is null.
            if (connection == null)
                return;

            connection.Dispose();
            connection = null;
            reader = null;
            targetTable = null;
        }

        /// <summary>
        /// Drop a table and recreate it. This is used before Bulk Copy operation
        /// to makeshute the target table is in the required state.
        /// </summary>
        /// <param name="columns"></param>
        public void SetColumns(List<ColumnInfo> columns)
        {
            // Drops and recreates the target table, so any data already in it is lost.
            SqlTable.CreateTable(connection, targetTable, columns);
        }
    }
}
