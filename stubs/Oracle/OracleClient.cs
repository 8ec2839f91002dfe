// Replaces Oracle.ManagedDataAccess.Client (ODP.NET managed driver): OracleConnection, OracleCommand
// (with array binding), OracleParameter(Collection), OracleTransaction, OracleDataAdapter and
// OracleDbType, handed to System.Data.OracleClient. That driver has no array binding, so a command
// with ArrayBindCount runs once a row, and the row counts are added up.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using OC = System.Data.OracleClient;

#pragma warning disable 618 // System.Data.OracleClient is marked obsolete; it is the driver that .NET Framework and Mono carry.
namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>Oracle column types. The values are those of System.Data.OracleClient.OracleType, so the
    /// ProviderType of a reader's schema table reads as an OracleDbType.</summary>
    public enum OracleDbType
    {
        Varchar2 = (int)OC.OracleType.VarChar
    }

    /// <summary>
    /// Unlike ODP.NET, whose OracleConnection derives from DbConnection, this one is only
    /// IDisposable with Open, BeginTransaction and Dispose, so it cannot be passed where a
    /// DbConnection is expected.
    /// </summary>
    public sealed class OracleConnection : IDisposable
    {
        internal readonly OC.OracleConnection Inner;

        public OracleConnection(string connectionString)
        {
            Inner = new OC.OracleConnection(connectionString);
        }

        public void Open() => Inner.Open();

        public OracleTransaction BeginTransaction() => new OracleTransaction(Inner.BeginTransaction());

        public void Dispose() => Inner.Dispose();
    }

    /// <summary>
    /// ODP.NET's OracleTransaction derives from DbTransaction and is disposable; this one has only
    /// Commit and Rollback.
    /// </summary>
    public sealed class OracleTransaction
    {
        internal readonly OC.OracleTransaction Inner;

        internal OracleTransaction(OC.OracleTransaction inner)
        {
            Inner = inner;
        }

        public void Commit() => Inner.Commit();

        public void Rollback() => Inner.Rollback();
    }

    public sealed class OracleParameter
    {
        public string ParameterName { get; set; }
        public OracleDbType OracleDbType { get; set; }
        public ParameterDirection Direction { get; set; }
        /// <summary>The value; with array binding, an array holding one value a row.</summary>
        public object Value { get; set; }
    }

    public sealed class OracleParameterCollection : List<OracleParameter>
    {
        public OracleParameter Add(string name, OracleDbType dbType, object value, ParameterDirection direction)
        {
            var parameter = new OracleParameter { ParameterName = name, OracleDbType = dbType, Value = value, Direction = direction };
            Add(parameter);
            return parameter;
        }
    }

    public sealed class OracleCommand : DbCommand
    {
        readonly OC.OracleCommand inner = new OC.OracleCommand();
        OracleConnection connection;
        OracleTransaction transaction;

        public OracleCommand() { }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public new OracleParameterCollection Parameters { get; } = new OracleParameterCollection();

        /// <summary>Number of rows bound; each parameter's Value is then an array of that length.</summary>
        public int ArrayBindCount { get; set; }

        public new OracleConnection Connection
        {
            get => connection;
            set { connection = value; inner.Connection = value?.Inner; }
        }

        public new OracleTransaction Transaction
        {
            get => transaction;
            set { transaction = value; inner.Transaction = value?.Inner; }
        }

        public override string CommandText { get => inner.CommandText; set => inner.CommandText = value; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override bool DesignTimeVisible { get => inner.DesignTimeVisible; set => inner.DesignTimeVisible = value; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
        protected override DbConnection DbConnection { get => inner.Connection; set => inner.Connection = (OC.OracleConnection)value; }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = (OC.OracleTransaction)value; }

        public override void Cancel() => inner.Cancel();
        public override void Prepare() => inner.Prepare();
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Bind(-1);
            return inner.ExecuteReader(behavior);
        }

        public override object ExecuteScalar()
        {
            Bind(-1);
            return inner.ExecuteScalar();
        }

        public override int ExecuteNonQuery()
        {
            if (ArrayBindCount <= 0)
            {
                Bind(-1);
                return inner.ExecuteNonQuery();
            }
            int rows = 0;
            for (int row = 0; row < ArrayBindCount; row++)
            {
                Bind(row);
                rows += inner.ExecuteNonQuery();
            }
            return rows;
        }

        // Copies the parameters to the driver's command: the values of one row, or (row -1) as they are.
        void Bind(int row)
        {
            if (Parameters.Count == 0)
                return;
            // Output values are not copied back, because the driver gets new parameter objects on
            // each bind, so an OracleParameter keeps its own Value after execution, unlike
            // ODP.NET, which fills output parameters in.
            inner.Parameters.Clear();
            foreach (OracleParameter p in Parameters)
            {
                object value = row < 0 ? p.Value : ((Array)p.Value).GetValue(row);
                inner.Parameters.Add(new OC.OracleParameter(p.ParameterName, (OC.OracleType)p.OracleDbType)
                {
                    Direction = p.Direction,
                    Value = value ?? DBNull.Value
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Unlike ODP.NET's OracleDataAdapter, which derives from DbDataAdapter, this one offers only
    /// Fill into a DataTable and Dispose.
    /// </summary>
    public sealed class OracleDataAdapter : IDisposable
    {
        readonly OC.OracleDataAdapter inner;

        public OracleDataAdapter(string selectCommandText, OracleConnection connection)
        {
            inner = new OC.OracleDataAdapter(selectCommandText, connection.Inner);
        }

        public int Fill(DataTable dataTable) => inner.Fill(dataTable);

        public void Dispose() => inner.Dispose();
    }
}
