/*
 * Static helpers that run SQL over an OleDbConnection. Each one opens the connection when it is
 * not already open, builds an adapter or command with a timeout, and then fills a table, returns a
 * reader or scalar, or runs a non-query. The batch overload of ExecuteNonQuery splits marked
 * command text into segments and runs each one through the parameter-array overload. For each
 * segment it records the option name and a follow-up row count on the static Context, which every
 * caller in the process shares. Provider reads one key out of a connection string.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;

namespace LORBEFEN.CodeLibrary
{	
	public class OleDbHelper
	{
        /// <summary>
        /// A batch segment has the form cSplitterStart + option text + cSplitterEnd + SQL. The
        /// option text is either a name or "name$$table".
        /// </summary>
        public const string cSplitterStart = "/*\u0001";
        public const string cSplitterEnd = "\u0002*/";

        private static LORBEFEN.Processing.Context _context;
        /// <summary>
        /// The getter never returns null: until a value is assigned, and after null is assigned, it
        /// yields Context.Empty.
        /// </summary>
        public static LORBEFEN.Processing.Context Context
        {
            get
            {
                if (_context != null)
                {
                    return _context;
                }
                else
                {
                    return LORBEFEN.Processing.Context.Empty;
                }
            }
            set
            {
                _context = value;
            }
        }
		
		public static DataTable OpenDataTable(OleDbConnection connection, string commandText)
		{
			return OpenDataTable(connection, commandText, LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA);
		}

		/// <summary>
		/// The connection is opened if needed but is left open afterwards. The timeout goes to the
		/// select command, which Fill runs to load every returned row.
		/// </summary>
		public static DataTable OpenDataTable(OleDbConnection connection, string commandText, int timeout)
		{
			DataTable dataTable = new DataTable();

            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
			OleDbDataAdapter adaptor = new OleDbDataAdapter(commandText, connection);
			adaptor.SelectCommand.CommandTimeout = timeout;

			adaptor.Fill(dataTable);
			return dataTable;
		}

        /// <summary>
        /// FillSchema with SchemaType.Source loads only the column structure the query would
        /// return, with no rows, using the default timeout from Settings.
        /// </summary>
        public static DataTable OpenDataTableSchema(OleDbConnection connection, string commandText)
        {
            DataTable dataTable = new DataTable();

            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            OleDbDataAdapter adaptor = new OleDbDataAdapter(commandText, connection);
            adaptor.SelectCommand.CommandTimeout = LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA;
           
            adaptor.FillSchema(dataTable, SchemaType.Source);
            return dataTable;
        }

        /// <summary>
        /// Runs the command on the connection it already carries, so that connection must be open
        /// before the call.
        /// </summary>
        public static void ExecuteNonQuery(OleDbCommand command)
        {
            string commandText = command.CommandText;
            command.CommandText = commandText;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Parameters are added in array order. OleDb binds them by position, so the order must
        /// match the placeholders. With the default closeConnection the connection is closed
        /// afterwards, including on every call made by the batch overload, and the next call
        /// reopens it.
        /// </summary>
        public static void ExecuteNonQuery(OleDbConnection connection, string commandText, CommandType commandType, int timeOut, OleDbParameter[] paramArray, bool closeConnection = true)
        {
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            if (connection.State == System.Data.ConnectionState.Open)
            {
                using (IDbCommand command = new OleDbCommand(commandText, connection))
                {
                    command.CommandTimeout = timeOut;
                    command.CommandType = commandType;
                    if (paramArray != null)
                    {
                        foreach (object parm in paramArray)
                        {
                            command.Parameters.Add(parm);
                        }
                    }
                    command.ExecuteNonQuery();
                }
                if (closeConnection)
                {
                    connection.Close();
                }
            }
        }

       
        /// <summary>
        /// Reads "General.DBCCTRACEONHack" with a default of "False". The comparison is
        /// case-insensitive, so "TRUE" also enables the prefix.
        /// </summary>
        private static bool ApplyTRACEON7311
        {
            get
            {
                return LORBEFEN.Core.Settings.Setting("General.DBCCTRACEONHack", "False").ToLower() == "true";
            }
        }

        public static void ExecuteNonQuery(OleDbConnection connection, string commandText, CommandType commandType)
        {
            if (commandText.Contains(OleDbHelper.cSplitterStart))
            {
                // Any text before the first marker also becomes a segment. A segment is skipped
                // silently unless splitting on cSplitterEnd gives exactly two non-empty parts, so
                // a segment with empty SQL is also skipped.
                foreach (string sCommand in commandText.Split(new string[] { OleDbHelper.cSplitterStart }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (string.IsNullOrWhiteSpace(sCommand) == false)
                    {
                        string[] sArgs = sCommand.Split(new string[] { OleDbHelper.cSplitterEnd }, StringSplitOptions.RemoveEmptyEntries);
                        if (sArgs.Length == 2)
                        {
                            // The count of 2 splits only at the first "$$", so a table name that
                            // itself contains "$$" stays whole in sOptions[1].
                            string[] sOptions = sArgs[0].Split(new string[]{"$$"}, 2, StringSplitOptions.RemoveEmptyEntries);

                            // The option is registered with a row count of -1 before its SQL runs,
                            // so a failed or uncounted segment keeps -1.
                            Context.UpdateOption(sOptions[0], -1);
                            
                            try
                            {
                                string sOpenRowSetLowerCase = sArgs[1].ToLower();

                                // The prefix is added only when the setting is on and the segment
                                // mentions openrowset or openquery in any letter case.
                                string sNewCommandText = OleDbHelper.ApplyTRACEON7311 && (sOpenRowSetLowerCase.Contains("openrowset") || sOpenRowSetLowerCase.Contains("openquery")) ? "DBCC TRACEON(7311) " + sArgs[1] : sArgs[1];

                                OleDbHelper.ExecuteNonQuery(connection, sNewCommandText, commandType, LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA, null);
                            }
                            catch (Exception exp)
                            {
                                // The error is stored on the shared Context and then rethrown, so
                                // the segments that follow are not run.
                                Context.SetOptionError(exp);
                                throw exp;
                            }

                            try
                            {                                
                                if (sOptions.Length > 1)
                                {
                                    // Doubling "]" keeps the name inside the bracketed identifier;
                                    // for example, a]b becomes [a]]b].
                                    string sTableName = sOptions[1].Replace("]", "]]");
                                    string sSQL = string.Format("SELECT COUNT(1) FROM [{0}]", sTableName);

                                    // Any failure here, including a count that is not an int, is
                                    // swallowed by the empty catch, and the option keeps its -1.
                                    int iRowCount = (int)OleDbHelper.ExecuteScaler(connection, sSQL, CommandType.Text, LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA, null);

                                    Context.UpdateOption(null,iRowCount);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else
            {                
                // Unlike the batch path, this path checks only for "openrowset", not "openquery".
                string sNewCommandText = ( OleDbHelper.ApplyTRACEON7311 && commandText.ToLower().Contains("openrowset") ? "DBCC TRACEON(7311) " +commandText : commandText);
                OleDbHelper.ExecuteNonQuery(connection, sNewCommandText, commandType, LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA, null);
            }
        }

        public static void ExecuteNonQuery(OleDbConnection connection, string commandText, CommandType commandType, int timeout, bool closeConnection = true)
		{
			OleDbHelper.ExecuteNonQuery(connection, commandText, commandType, timeout, null, closeConnection);
		}

        public static IDataReader ExecuteReader(OleDbCommand command)
        {
            string commandText = command.CommandText;
            command.CommandText = commandText;
            return command.ExecuteReader();
        }

        /// <summary>
        /// CommandBehavior.CloseConnection makes closing the returned reader close the connection
        /// as well. Any failure is wrapped with the original as its inner exception. The method
        /// returns null if the connection is still not open after Open.
        /// </summary>
        public static IDataReader ExecuteReader(OleDbConnection connection, string commandText, CommandType commandType, int timeOut)
        {
            try
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    using (IDbCommand command = new OleDbCommand(commandText, connection))
                    {
                        command.CommandTimeout = timeOut;
                        command.CommandType = commandType;
                        return command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                    }
                }
            }
            catch (Exception exception)
            {
                throw new Exception("Could Not Execute ExecuteReader", exception);
            }
            return null;
        }

        /// <summary>
        /// Both short overloads use the timeout from Settings. The first passes no parameters.
        /// </summary>
        public static object ExecuteScaler(OleDbConnection connection, string commandText, CommandType commandType)
        {
            return ExecuteScaler(connection, commandText, commandType, LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA, (OleDbParameter[])null);
        }

        public static object ExecuteScaler(OleDbConnection connection, string commandText, CommandType commandType, OleDbParameter[] paramArray)
        {
            return ExecuteScaler(connection, commandText, commandType, LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA, paramArray);
        }

        /// <summary>
        /// This returns the first column of the first row, or null when there are no rows. The
        /// connection is left open. Any failure surfaces as a new Exception with a fixed message
        /// and no inner exception.
        /// </summary>
        public static object ExecuteScaler(OleDbConnection connection, string commandText, CommandType commandType, int timeOut, OleDbParameter[] paramArray)
        {
            try
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    using (IDbCommand command = new OleDbCommand(commandText, connection))
                    {
                        command.CommandTimeout = timeOut;
                        command.CommandType = commandType;
                        if ((paramArray != null) && (paramArray.Length > 0))
                        {
                            foreach(object para in paramArray)
                            {
                                command.Parameters.Add(para);
                            }                            
                        }
                        return command.ExecuteScalar();
                    }
                }
            }
            catch
            {
                throw new Exception("Could Not Execute ExceuteScaler");
            }
            return null;
        }

        /// <summary>
        /// Pairs are split on ';' and then on '=', and only the first two pieces are kept, so
        /// "a=b=c" stores "b". A repeated key throws from Hashtable.Add. The lookup is case- and
        /// space-sensitive, so "Provider=X;Data Source=y" gives "X" but " provider=X" gives null.
        /// </summary>
        public static string Provider(string OleDbConnectionString)
        {
            Hashtable myHashTable = new Hashtable();
            string[] sParms = OleDbConnectionString.Split(';');
            foreach (string sParm in sParms)
            {
                string[] sPair = sParm.Split('=');
                if (sPair.Length > 1)
                {
                    myHashTable.Add(sPair[0], sPair[1]);
                }
            }
            if (myHashTable["Provider"] != null)
            {
                return myHashTable["Provider"].ToString();
            }
            return null;
        }
		  
	}
}
