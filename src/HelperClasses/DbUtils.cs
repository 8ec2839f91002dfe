/*
 * Provides static database helpers: a process-wide dirty flag with a change event, a registry of
 * entity collections that can be cleared or merged, SQL Server connections, stored procedure
 * calls, and single-field reads and writes. The connection string comes from the ICM.exe.config
 * file next to the assembly and is read once. CreateConnection() fills that cached string, and
 * UsableConnectionString() and the stored procedure and field helpers depend on it. The command
 * timeout is shared with the query engine through the CommandTimeOut property.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Xml;
using SYVIVO.Common;
using SD.LLBLGen.Pro.DQE.SqlServer;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.HelperClasses;

/// <summary>Class containing temporarily helper functions for the generated code</summary>
public class DbUtils
{
    /// <summary>
    /// Set by OnChange and reset by OnClearDirty. DirtyChanged fires only when those two methods
    /// flip it, not when the field is assigned directly.
    /// </summary>
    public static bool Dirty = false;
    public static event EventHandler? DirtyChanged;
    /// <summary>
    /// Every item registered here must be an EntityCollectionBase, because ClearAllInstances casts
    /// each one in its loop.
    /// </summary>
    public static ArrayList InstancesCollections = new();

    /// <summary>
    /// Raises DirtyChanged only on the false-to-true transition, so repeated changes while already
    /// dirty fire no further events. The sender passed is null.
    /// </summary>
    public static void OnChange()
    {
        if (!DbUtils.Dirty)
        {
            DbUtils.Dirty = true;
            if (DirtyChanged != null)
                DirtyChanged(null, EventArgs.Empty);
        }
    }
    /// <summary>
    /// Mirror of OnChange: the event fires only when the flag actually goes from true to false.
    /// </summary>
    public static void OnClearDirty()
    {
        if (DbUtils.Dirty)
        {
            DbUtils.Dirty = false;
            if (DirtyChanged != null)
                DirtyChanged(null, EventArgs.Empty);
        }
    }
    /// <summary>
    /// Returns its argument unchanged so a caller can register and assign in one expression.
    /// Duplicates are stored again, since ArrayList does not check for them.
    /// </summary>
    public static object? AddInstancesCollection(object? instancesCollection)
    {
        InstancesCollections.Add(instancesCollection);
        return instancesCollection;
    }
    public static void ClearAllInstances()
    {
        foreach (EntityCollectionBase x in InstancesCollections)
        {
            x.Clear();
        }
    }

    /// <summary>
    /// Makes collection reuse the entity objects already held in instances, and adds unseen ones to
    /// instances. IndexOf matches by entity equality, and a match is swapped in at the same
    /// position, so the count and loop index stay aligned. Example: instances [A1] and collection
    /// [A2, B], with A2 equal to A1, give collection [A1, B] and instances [A1, B].
    /// </summary>
    public static void MergeInstancesCollection(EntityCollectionBase instances, EntityCollectionBase collection)
    {
        for (int i = 0; i < collection.Count; i++)
        {
            int fidx = instances.IndexOf((IEntity)collection.Items[i]);
            if (fidx != -1)
            {
                collection.RemoveAt(i);
                collection.Insert(i, (IEntity)instances.Items[fidx]);
            }
            else
            {
                instances.Add((IEntity)collection.Items[i]);
            }
        }
    }

    private const string connectionKeyString = "Main.ConnectionString";

    /// <summary>
    /// Seconds, as SqlCommand.CommandTimeout expects. The stored procedure helpers read it
    /// directly, while the query engine only receives it when CommandTimeOut is set.
    /// </summary>
    private static int _commandTimeOut = 30;
    private DbUtils() { }

    public static SqlConnection CreateConnection(string connectionString) => new SqlConnection(connectionString);

    /// <summary>
    /// Filled on first use by CreateConnection() and read by UsableConnectionString(). It is never
    /// reset, so a changed config file is only seen in a new process.
    /// </summary>
    private static string? _cachedConnectionString = null;
    public static SqlConnection CreateConnection()
    {
        if (_cachedConnectionString == null)    // only determine once
        {
            // should fit for client and server...
            string exeName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ICM");
            // Path.ChangeExtension appends the extension to the extensionless name, giving
            // ICM.exe.config in the assembly's directory.
            string configPath = Path.ChangeExtension(exeName, "exe.config");

            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            doc.XmlResolver = null;
            doc.Load(configPath);

            // Matches any element whose key attribute equals the plain key, wherever it sits in
            // the file. The plain entry is used in preference to the encrypted one.
            string xPath = "//*[@key='Main.ConnectionString']";
            XmlNode? node = doc.SelectSingleNode(xPath);
            if (node != null)
                _cachedConnectionString = (node.Attributes!["value"]!.Value);
            else
            {
                xPath = "//*[@key='Main.ConnectionString.Encrypted']";
                node = doc.SelectSingleNode(xPath);
                // Without either key, a marker text is cached as the connection string, so the
                // problem only surfaces when that string is used for a connection.
                if (node == null)
                    _cachedConnectionString = "NO CONNECTIONSTRING IN CONFIGFILE!";
                else
                {
                    // The stored value is passed through Encryption.DecryptAsHex before caching,
                    // so only the result of that call is kept.
                    _cachedConnectionString = Encryption.DecryptAsHex((node.Attributes!["value"]!.Value));
                }
            }
        }
        return CreateConnection(_cachedConnectionString);
    }

    /// <summary>Determines the connection to use given an <see cref="ITransaction"/> object, which is allowed to be null. 
    /// If the transaction object in question is null, a new connection is created using <see cref="CreateConnection()"/>,
    /// otherwise <i>transaction.ConnectionToUse</i> is returned.</summary>
    /// <param name="containingTransaction">Transaction object.</param>
    public static IDbConnection DetermineConnectionToUse(ITransaction containingTransaction)
    {
        // With a transaction, its connection is shared and stays under the transaction's control.
        // Otherwise the caller gets a new, unopened connection and must open and dispose it.
        if (containingTransaction != null)
            return containingTransaction.ConnectionToUse;
        else
            return CreateConnection();
    }

    public static SqlDataAdapter CreateDataAdapter() => new SqlDataAdapter();

    /// <summary>
    /// The connection must be a SqlConnection, or the cast throws, and it must already be open for
    /// BeginTransaction to succeed.
    /// </summary>
    public static SqlTransaction CreateTransaction(IDbConnection connectionToUse, IsolationLevel isolationLevelToUse, string name) => ((SqlConnection)connectionToUse).BeginTransaction(isolationLevelToUse, name);


    public static int CommandTimeOut
    {
        get { return _commandTimeOut; }
        set
        {
            _commandTimeOut = value;
            // Pushing the value into the static DynamicQueryEngine makes generated queries use it
            // too. DbUtilsComPlus writes the same engine setting, so whichever setter ran last
            // decides it.
            DynamicQueryEngine.CommandTimeOut = _commandTimeOut;
        }
    }

    /// <summary>Calls the stored procedure specified with the SqlParameter objects specified in the parameters array and returns the number of rows affected or -1 on error.</summary>
    /// <param name="storedProcedureToCall">Name of the stored procedure to call.</param>
    /// <param name="parameters">The SqlParameter objects array with which the stored procedure should be called</param>
    /// <returns>The number of rows affected or -1 on error.</returns>
    public static int CallActionStoredProcedure(string storedProcedureToCall, SqlParameter[] parameters)
    {
        // create a command for SQL Server
        SqlCommand storedProcedureCommand = new SqlCommand(storedProcedureToCall, DbUtils.CreateConnection());
        storedProcedureCommand.CommandType = CommandType.StoredProcedure;
        storedProcedureCommand.CommandTimeout = _commandTimeOut;
        // Stays -1 only if ExecuteNonQuery itself reports -1. An exception skips the return and
        // propagates after finally closes the connection.
        int toReturn = -1;
        try
        {
            for (int i = 0; i < parameters.Length; i++)
            {
                // A SqlParameter can belong to only one command's parameter collection at a time,
                // so the objects passed here cannot be added to another command while this one
                // holds them.
                storedProcedureCommand.Parameters.Add(parameters[i]);
            }
            storedProcedureCommand.Connection.Open();

            toReturn = storedProcedureCommand.ExecuteNonQuery();
        }
        finally
        {
            storedProcedureCommand.Connection.Close();
        }
        return toReturn;
    }



    /// <summary>
    /// Fill opens the connection when it is closed and closes it again afterwards, so no explicit
    /// Open is needed. The result is always true, because failures propagate as exceptions.
    /// </summary>
    public static bool CallRetrievalStoredProcedure(string storedProcedureToCall, SqlParameter[] parameters, DataTable tableToFill)
    {
        // create a command for SQL Server
        SqlCommand storedProcedureCommand = new (storedProcedureToCall, DbUtils.CreateConnection());
        storedProcedureCommand.CommandType = CommandType.StoredProcedure;
        storedProcedureCommand.CommandTimeout = _commandTimeOut;
        SqlDataAdapter dataAdapter = new (storedProcedureCommand);

        for (int i = 0; i < parameters.Length; i++)
        {
            storedProcedureCommand.Parameters.Add(parameters[i]);
        }

        dataAdapter.Fill(tableToFill);

        return true;
    }

    /// <summary>
    /// Works like the DataTable overload, but each result set of the procedure fills its own table
    /// in the DataSet.
    /// </summary>
    public static bool CallRetrievalStoredProcedure(string storedProcedureToCall, SqlParameter[] parameters, DataSet dataSetToFill)
    {
        // create a command for SQL Server
        SqlCommand storedProcedureCommand = new (storedProcedureToCall, DbUtils.CreateConnection());
        storedProcedureCommand.CommandType = CommandType.StoredProcedure;
        storedProcedureCommand.CommandTimeout = _commandTimeOut;
        SqlDataAdapter dataAdapter = new SqlDataAdapter(storedProcedureCommand);

        for (int i = 0; i < parameters.Length; i++)
        {
            storedProcedureCommand.Parameters.Add(parameters[i]);
        }
        dataAdapter.Fill(dataSetToFill);
        return true;
    }


    #region Database Utility Methods

    /// <summary>
    /// Holds the message of the last failed connection test and is cleared at the start of each
    /// test.
    /// </summary>
    static string _connErrorMessage = string.Empty;
    /// <summary>
    /// Reuses the cached string when present. Otherwise it calls CreateConnection() only for its
    /// side effect of reading the config file, and discards the unopened connection.
    /// </summary>
    public static bool UsableConnectionString()
    {
        if (!String.IsNullOrEmpty(_cachedConnectionString))
            return UsableConnectionString(_cachedConnectionString);

        CreateConnection(); // will determine and cache the connectionstring
        return UsableConnectionString(_cachedConnectionString);
    }

    /// <summary>
    /// Tests by opening and closing a real connection. Only a SqlException becomes false with its
    /// message saved; other exceptions, such as one from a malformed connection string, propagate.
    /// </summary>
    public static bool UsableConnectionString(string connectionString)
    {
        _connErrorMessage = string.Empty;
        using (SqlConnection connection = new SqlConnection(connectionString))
        {
            try
            {
                connection.Open();
                connection.Close();
                return true;
            }
            catch (SqlException e)
            {
                _connErrorMessage = e.Message;
                return false;
            }
        }
    }

    /// <summary>
    /// Returns empty after a successful test, since each test clears the message first.
    /// </summary>
    public static string GetLastConnectionErrorMessage()
    {
        if (String.IsNullOrEmpty(_connErrorMessage)) return string.Empty;
            return _connErrorMessage;
    }
    #endregion

    #region Generic functions

    public object GetValue(string table, string field, int rowID)
    {
        using SqlConnection connection = DbUtils.CreateConnection();
        {
            connection.Open();
            // Closing brackets in the names are doubled so each name stays one bracketed
            // identifier, and the int row ID is formatted as digits. ExecuteScalar yields the
            // first column of the first row, or null when no row matches.
            string commandString = string.Format("SELECT [{0}] FROM [{1}] WHERE RowID = {2}", field?.Replace("]", "]]"), table?.Replace("]", "]]"), rowID);

            SqlCommand command = new SqlCommand(commandString, connection);
            return command.ExecuteScalar();
        }
    }

    public bool SetIntValue(string table, string field, int rowID, int value)
    {
        try
        {
            using SqlConnection connection = DbUtils.CreateConnection();
            connection.Open();
            // Uses the same quoting as GetValue. The row count is not checked, so true means the
            // statement ran even if no row matched, and any exception becomes false.
            string commandString = string.Format("UPDATE [{0}] SET [{1}]={2} WHERE RowID = {3}", table?.Replace("]", "]]"), field?.Replace("]", "]]"), value, rowID);

            SqlCommand command = new SqlCommand(commandString, connection);
            command.ExecuteNonQuery();
            return true;
        }
        catch
        {
            return false;
        }
    }
    #endregion
}
