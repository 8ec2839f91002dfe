/*
 * Writes consolidation results (inserts, updates and deletes) into one Oracle target table
 * described by a diagram. Options on the target datasource choose one of three write paths. With
 * SingleTableConsolidation set, rows go through parameterized commands: either ODP.NET array
 * binding, which sends every row in one execution when EnableArrayBinding is set, or one OLE DB
 * execution per row. Without it, each batch is rendered as literal SQL inside a single PL/SQL
 * BEGIN...END block. Every path first reads TargetColumns or FindTargetDiagram, which re-resolve
 * _targetDiagram and refill _sourceItemMappings; that lookup turns each mapping link's
 * TargetColumn caption into a real column name. Column types come from an empty-result schema
 * query, and DATE or TIMESTAMP columns are bound as strings and wrapped in TO_TIMESTAMP.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;
using System.Text.RegularExpressions;
using Oracle.ManagedDataAccess.Client;
using qx.license;
using SYVIVO.Common;
using LORBEFEN.EntityClasses;

namespace LORBEFEN.Processing
{
    [ModuleRequireLicense(ModuleType.ICM, LicenseType.ViewOnly)]
    [LORBEFENModule(4, "TableOracle")]
    public class TableConsolidationOracle : ConsolidationServiceBase, IConsolidationService, IMappingMetaService
    {
        #region member vars
        public ArrayList keyIdx = new ArrayList();
        public ArrayList realkeys = new ArrayList();
        /// <summary>
        /// Target diagram from the last FindTargetDiagram call. Each lookup first resets it to
        /// null, and it stays null when no task's first diagram matches the mapping target. Readers
        /// must therefore call FindTargetDiagram, directly or through TargetColumns, TargetDiagram
        /// or TargetTask, before dereferencing it.
        /// </summary>
        public DiagramEntity _targetDiagram;
        /// <summary>
        /// Opening of the anonymous PL/SQL block built by the regular update and delete paths. The
        /// finished text is compared against it to detect that no statement was appended, in which
        /// case nothing is executed.
        /// </summary>
        internal const string CON_ORACLE_BEGIN = "BEGIN\r\n";
        /// <summary>
        /// Lazily built cache of primary key column names per target SourceEntity, filled by
        /// TargetPrimaryKeys. FindTargetDiagram clears it on every call, so it only lives until the
        /// next diagram lookup.
        /// </summary>
        private Hashtable _targetPrimaryKeys;
        #endregion

        #region constructor(s)
        ///<summary>Creates a new instance of TableConsolidationOracle</summary>
        public TableConsolidationOracle(Context context):base(context)
        {
        }
        #endregion
        #region IConsolidationAction implementation
        #region array bound methods

        /// <summary>
        /// Inserts all actions with one ODP.NET array-bound execution. Each non-auxiliary mapping
        /// link gets one parameter whose value is an array with one slot per action, and
        /// ArrayBindCount makes the provider run the statement once per slot. For example, 3
        /// actions and 2 non-auxiliary links give 2 parameters of 3 elements each, and a single
        /// round trip inserts 3 rows. The whole batch runs in one transaction, so a failing row
        /// rolls back every row of the batch.
        /// </summary>
        public void ConsolidateArrayBoundInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            // Read for its side effects. The getter re-resolves _targetDiagram and refills
            // _sourceItemMappings, and the lines below need both to reach the target source and to
            // translate each link's TargetColumn caption.
            List<string> targetColumns = TargetColumns;
            // Only the first source of the diagram is written; its Owner and Name form the quoted
            // target table reference.
            SourceEntity targetSource = this._targetDiagram.Sources[0];
            Dictionary<string, OracleDbType> oracleDbTypes = new Dictionary<string, OracleDbType>();
            Dictionary<string, Type> clrTypes = new Dictionary<string, Type>();
            Datasource.OLEDBDataSource ds = this.TargetDataSource as Datasource.OLEDBDataSource;
            // ODP.NET needs its own connection string, so one is assembled from the datasource's
            // User ID, Password and Data Source options. The "as" cast above requires the target
            // datasource to be an OLEDBDataSource; otherwise ds is null and this line throws.
            string oracleConnectionString = string.Format("User Id={0};Password={1};Data Source={2}", ds.Options["User ID"], ds.Options["Password"], ds.Options["Data Source"]);
            // Fills both name-keyed lookups from the table schema read through ODP.NET. DateTime
            // columns come back as Varchar2/string; see GetTypes.
            GetTypes(GetTargetTableSchema(oracleConnectionString), oracleDbTypes, clrTypes);
            // Names of the columns whose Oracle data type is DATE or TIMESTAMP. Their placeholders
            // are wrapped in TO_TIMESTAMP, so the string bound for them is parsed on the server.
            List<string> targetDateColumns = GetTargetDateColumns(targetSource, ds);

            using (OracleConnection con = new OracleConnection(oracleConnectionString))
            {
                con.Open();
                // On success the finally block commits. Any exception rolls back in the catch,
                // then nulls the variable so the finally block does not also commit, and rethrows
                // to the caller.
                OracleTransaction transaction = con.BeginTransaction();
                try
                {
                    using (OracleCommand insertCommand = new OracleCommand())
                    {
                        StringBuilder sqlInsert = new StringBuilder();
                        sqlInsert.AppendFormat("INSERT INTO \"{0}\".\"{1}\" (", targetSource.Owner, targetSource.Name);
                        // The column list follows link order and skips auxiliary links. A caption
                        // missing from _sourceItemMappings casts to null, and reading Name on it
                        // then fails.
                        for (int j = 0; j < MappingLinks.Count; j++)
                        {
                            MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                            if (!mappingLinkEntity.Auxiliary)
                            {
                                string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                sqlInsert.AppendFormat("\"{0}\", ", column);
                            }
                        }
                        // Drops the trailing ", " after the last column, which assumes at least
                        // one non-auxiliary link was appended.
                        sqlInsert.Length -= 2;
                        sqlInsert.Append(") VALUES (");
                        // Placeholders are named :p{j} after the link index j, so with an
                        // auxiliary first link they start at :p1. ODP.NET binds by position unless
                        // BindByName is set, and this command never sets it. What matters is that
                        // parameters are added in the same order as their placeholders appear in
                        // the text.
                        for (int j = 0; j < MappingLinks.Count; j++)
                        {
                            MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                            if (!mappingLinkEntity.Auxiliary)
                            {
                                string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                if (targetDateColumns.Contains(column))
                                {
                                    // For date columns the bound string must match 'SYYYY.MM.DD
                                    // HH24:MI:SS.FF3': an optionally signed four-digit year,
                                    // dotted month and day, 24-hour time and three fractional
                                    // digits.
                                    sqlInsert.AppendFormat("TO_TIMESTAMP(:p{0}, 'SYYYY.MM.DD HH24:MI:SS.FF3'), ", j);
                                }
                                else
                                {
                                    sqlInsert.AppendFormat(":p{0}, ", j);
                                }

                                OracleDbType columnType = GetColumnOracleDBType(oracleDbTypes, column);
                                Type columnClrType = GetColumnType(clrTypes, column);
                                // Each parameter value is an array of the column's CLR type with
                                // one element per action. The row loop below fills element i for
                                // action i.
                                insertCommand.Parameters.Add("p" + j, columnType, Array.CreateInstance(columnClrType, actions.Count), ParameterDirection.Input);
                            }
                        }
                        sqlInsert.Length -= 2;
                        sqlInsert.Append(")");

                        insertCommand.Connection = con;
                        insertCommand.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
                        insertCommand.CommandText = sqlInsert.ToString();
                        insertCommand.Transaction = transaction;
                        // Tells ODP.NET that every parameter array holds actions.Count rows, so
                        // the single ExecuteNonQuery below runs the INSERT that many times.
                        insertCommand.ArrayBindCount = actions.Count;
                        for (int i = 0; i < actions.Count; i++)
                        {
                            // NewValues is indexed by the link index j, while parameterIndex
                            // counts only non-auxiliary links, matching the order in which
                            // parameters were added. With links [A auxiliary, B, C], B is
                            // parameter 0 and is filled from NewValues[1]; C is parameter 1 and is
                            // filled from NewValues[2].
                            Pivot rec = actions[i];
                            int parameterIndex = 0; //only the links that are not auxiliary have a parameter
                            for (int j = 0; j < MappingLinks.Count; j++)
                            {
                                MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                                if (!mappingLinkEntity.Auxiliary)
                                {
                                    string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                    string value = rec.NewValues[j];
                                    Type columnType = GetColumnType(clrTypes, column);
                                    // Null or empty text becomes a null element. byte[] columns go
                                    // through Encryption.StringToBytes. Other columns go through
                                    // Convert.ChangeType, which parses with the current culture
                                    // and throws on text that does not fit the column type, which
                                    // rolls back the whole batch.
                                    if (!string.IsNullOrEmpty(value) && columnType != null)
                                    {
                                        if (columnType == typeof(byte[]))
                                        {
                                            ((Array)insertCommand.Parameters[parameterIndex].Value).SetValue(Encryption.StringToBytes(value), i);
                                        }
                                        else
                                        {
                                            ((Array)insertCommand.Parameters[parameterIndex].Value).SetValue(Convert.ChangeType(value, columnType), i);
                                        }
                                    }
                                    else
                                    {
                                        ((Array)insertCommand.Parameters[parameterIndex].Value).SetValue(null, i);
                                    }
                                    parameterIndex++;
                                }
                            }
                        }

                        insertCommand.ExecuteNonQuery();
                        // Progress advances once by the full batch size, and only after the single
                        // execution succeeded.
                        progressEntry.AddAmount(actions.Count);
                    }
                }
                catch
                {
                    transaction.Rollback();
                    transaction = null;
                    throw;
                }
                finally
                {
                    if (transaction != null)
                    {
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Updates all actions with one array-bound UPDATE. Its SET list holds the non-key,
        /// non-auxiliary links, and its WHERE clause matches every non-auxiliary key link.
        /// Parameters are added and filled in the order their placeholders appear in the text: all
        /// SET columns in link order, then all key columns in link order, because binding here is
        /// positional. Key values are taken from NewValues, like the SET values.
        /// </summary>
        public void ConsolidateArrayBoundUpdates(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            List<string> targetColumns = TargetColumns;
            Datasource.OLEDBDataSource ds = this.TargetDataSource as Datasource.OLEDBDataSource;
            string oracleConnectionString = string.Format("User Id={0};Password={1};Data Source={2}", ds.Options["User ID"], ds.Options["Password"], ds.Options["Data Source"]);
            DataTable schema = GetTargetTableSchema(oracleConnectionString);
            FindTargetDiagram();
            SourceEntity targetSource = this._targetDiagram.Sources[0];
            List<string> targetDateColumns = GetTargetDateColumns(targetSource, ds);
            Dictionary<string, OracleDbType> oracleDbTypes = new Dictionary<string, OracleDbType>();
            Dictionary<string, Type> clrTypes = new Dictionary<string, Type>();
            GetTypes(schema, oracleDbTypes, clrTypes);


            using (OracleConnection con = new OracleConnection(oracleConnectionString))
            {
                con.Open();
                OracleTransaction transaction = con.BeginTransaction();
                try
                {
                    using (OracleCommand updateCommand = new OracleCommand())
                    {
                        StringBuilder sqlUpdate = new StringBuilder();
                        StringBuilder sqlWhere = new StringBuilder();
                        sqlUpdate.AppendFormat("UPDATE \"{0}\".\"{1}\" SET ", targetSource.Owner, targetSource.Name);

                        // One pass splits the links. Key links only add a WHERE term here, while
                        // non-key links add a SET term and their parameter at once. Key parameters
                        // are added by the second loop, so they come after every SET parameter.
                        for (int j = 0; j < MappingLinks.Count; j++)
                        {
                            MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                            if (!mappingLinkEntity.Auxiliary)
                            {
                                string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                if (mappingLinkEntity.IsKey)
                                {
                                    if (targetDateColumns.Contains(column))
                                    {
                                        // Example with key ID at link 0 and date key D at link 2:
                                        // the WHERE text becomes "ID" = :p0 AND "D" =
                                        // TO_TIMESTAMP(:p2, ...) AND, and the final AND is trimmed
                                        // later.
                                        sqlWhere.AppendFormat("\"{0}\" = TO_TIMESTAMP(:p{1}, 'SYYYY.MM.DD HH24:MI:SS.FF3') AND ", column, j);
                                    }
                                    else
                                    {
                                        sqlWhere.AppendFormat("\"{0}\" = :p{1} AND ", column, j);
                                    }
                                }
                                else
                                {
                                    sqlUpdate.AppendFormat("\"{0}\" = ", column);
                                    if (targetDateColumns.Contains(column))
                                    {
                                        sqlUpdate.AppendFormat("TO_TIMESTAMP(:p{0}, 'SYYYY.MM.DD HH24:MI:SS.FF3'), ", j);
                                    }
                                    else
                                    {
                                        sqlUpdate.AppendFormat(":p{0}, ", j);
                                    }

                                    OracleDbType columnType = GetColumnOracleDBType(oracleDbTypes, column);
                                    Type columnClrType = GetColumnType(clrTypes, column);
                                    updateCommand.Parameters.Add("p" + j, columnType, Array.CreateInstance(columnClrType, actions.Count), ParameterDirection.Input);
                                }
                            }
                        }

                        //Add key columns of MappingLinkEntity to where clause
                        for (int j = 0; j < MappingLinks.Count; j++)
                        {
                            // The second pass adds the key parameters after all SET parameters.
                            // This mirrors the WHERE placeholders that follow the SET list in the
                            // statement text.
                            MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                            if (!mappingLinkEntity.Auxiliary && mappingLinkEntity.IsKey)
                            {
                                string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;

                                OracleDbType columnType = GetColumnOracleDBType(oracleDbTypes, column);
                                Type columnClrType = GetColumnType(clrTypes, column);
                                updateCommand.Parameters.Add("p" + j, columnType, Array.CreateInstance(columnClrType, actions.Count), ParameterDirection.Input);
                            }
                        }
                        // Cuts the ", " after the last SET term, so at least one non-key,
                        // non-auxiliary link must exist for the SET list to be valid.
                        sqlUpdate.Length -= 2;
                        // Removing four characters drops "AND " and keeps the space before it. For
                        // example, "ID" = :p0 AND  becomes "ID" = :p0 with a trailing space, which
                        // SQL ignores.
                        sqlWhere.Length -= 4; //hack to cut off " AND "
                        sqlUpdate.Append(" WHERE ");
                        sqlUpdate.Append(sqlWhere.ToString());

                        updateCommand.Connection = con;
                        updateCommand.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
                        updateCommand.CommandText = sqlUpdate.ToString();
                        updateCommand.Transaction = transaction;
                        updateCommand.ArrayBindCount = actions.Count;
                        // For each row, the first inner loop fills SET parameters 0..n-1 and the
                        // second continues from n with key parameters. parameterIndex must
                        // therefore carry over between the two loops and is only reset per row.
                        for (int i = 0; i < actions.Count; i++)
                        {
                            Pivot rec = actions[i];
                            int parameterIndex = 0; //HACK: Enables assuring the order of the parameters as added to the OracleCommand
                            for (int j = 0; j < MappingLinks.Count; j++)
                            {
                                MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                                if (!mappingLinkEntity.Auxiliary && !mappingLinkEntity.IsKey)
                                {
                                    string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                    string value = rec.NewValues[j];
                                    // Empty text becomes a null element. The column's CLR type is
                                    // only looked up when there is a value to convert.
                                    if (!string.IsNullOrEmpty(value))
                                    {
                                        Type columnType = GetColumnType(clrTypes, column);
                                        if (columnType == typeof(byte[]))
                                        {
                                            ((Array)updateCommand.Parameters[parameterIndex].Value).SetValue(Encryption.StringToBytes(value), i);
                                        }
                                        else
                                        {
                                            ((Array)updateCommand.Parameters[parameterIndex].Value).SetValue(Convert.ChangeType(value, columnType), i);
                                        }
                                    }
                                    else
                                    {
                                        ((Array)updateCommand.Parameters[parameterIndex].Value).SetValue(null, i);
                                    }
                                    parameterIndex++;
                                }
                            }

                            //Add key columns of MappingLinkEntity to where clause
                            for (int j = 0; j < MappingLinks.Count; j++)
                            {
                                MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                                if (!mappingLinkEntity.Auxiliary && mappingLinkEntity.IsKey)
                                {
                                    string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                    Type columnType = GetColumnType(clrTypes, column);
                                    string value = rec.NewValues[j]; //HACK: Oracle.ManagedDataAccess.Client.OraclePrimitive does not support DBNull value yet!
                                    // An empty key value is skipped, so that element keeps the
                                    // array's initial default: null for string or byte[] elements
                                    // and zero for numeric ones.
                                    if (!string.IsNullOrEmpty(value))
                                    {
                                        ((Array)updateCommand.Parameters[parameterIndex].Value).SetValue(Convert.ChangeType(value, columnType), i);
                                    }
                                    parameterIndex++;
                                }
                            }
                        }

                        // A single execution applies every row. A row whose key matches nothing
                        // updates zero rows and raises no error.
                        updateCommand.ExecuteNonQuery();
                        progressEntry.AddAmount(actions.Count);
                    }
                }
                catch
                {
                    transaction.Rollback();
                    transaction = null;
                    throw;
                }
                finally
                {
                    if (transaction != null)
                    {
                        transaction.Commit();
                    }
                }
            }

        }

        /// <summary>
        /// Deletes all actions with one array-bound DELETE whose WHERE clause compares every key
        /// link to its old value. Here every IsKey link takes part, whether auxiliary or not.
        /// Placeholders and parameters share a running counter, so they are :p0, :p1, ... in link
        /// order with no gaps.
        /// </summary>
        public void ConsolidateArrayBoundDelete(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            List<string> targetColumns = TargetColumns;
            FindTargetDiagram();
            SourceEntity targetSource = this._targetDiagram.Sources[0];
            Dictionary<string, OracleDbType> oracleDbTypes = new Dictionary<string, OracleDbType>();
            Dictionary<string, Type> clrTypes = new Dictionary<string, Type>();
            Datasource.OLEDBDataSource ds = this.TargetDataSource as Datasource.OLEDBDataSource;
            string oracleConnectionString = string.Format("User Id={0};Password={1};Data Source={2}", ds.Options["User ID"], ds.Options["Password"], ds.Options["Data Source"]);
            GetTypes(GetTargetTableSchema(oracleConnectionString), oracleDbTypes, clrTypes);
            List<string> targetDateColumns = GetTargetDateColumns(targetSource, ds);

            using (OracleConnection con = new OracleConnection(oracleConnectionString))
            {
                con.Open();
                OracleTransaction transaction = con.BeginTransaction();
                try
                {
                    using (OracleCommand deleteCommand = new OracleCommand())
                    {
                        StringBuilder sqlDelete = new StringBuilder();
                        StringBuilder sqlWhere = new StringBuilder();
                        sqlDelete.AppendFormat("DELETE FROM \"{0}\".\"{1}\" ", targetSource.Owner, targetSource.Name);

                        // Running counter used for both placeholder and parameter names while the
                        // statement is built, and reused as the fill position per row below.
                        int parameterIndex = 0;
                        for (int j = 0; j < MappingLinks.Count; j++)
                        {
                            MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                            if (mappingLinkEntity.IsKey)
                            {
                                string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                if (targetDateColumns.Contains(column))
                                {
                                    sqlWhere.AppendFormat("\"{0}\" = TO_TIMESTAMP(:p{1}, 'SYYYY.MM.DD HH24:MI:SS.FF3') AND ", column, parameterIndex);
                                }
                                else
                                {
                                    sqlWhere.AppendFormat("\"{0}\" = :p{1} AND ", column, parameterIndex);
                                }

                                OracleDbType columnType = GetColumnOracleDBType(oracleDbTypes, column);
                                Type columnClrType = GetColumnType(clrTypes, column);
                                deleteCommand.Parameters.Add("p" + parameterIndex++, columnType, Array.CreateInstance(columnClrType, actions.Count), ParameterDirection.Input);
                            }
                        }
                        // Drops the final "AND ". With no key links sqlWhere is empty, so setting
                        // a negative length throws and the transaction rolls back.
                        sqlWhere.Length -= 4; //hack to cut off " AND "
                        sqlDelete.Append(" WHERE ");
                        sqlDelete.Append(sqlWhere.ToString());

                        deleteCommand.Connection = con;
                        deleteCommand.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
                        deleteCommand.CommandText = sqlDelete.ToString();
                        deleteCommand.Transaction = transaction;
                        deleteCommand.ArrayBindCount = actions.Count;
                        for (int i = 0; i < actions.Count; i++)
                        {
                            Pivot rec = actions[i];
                            parameterIndex = 0;
                            for (int j = 0; j < MappingLinks.Count; j++)
                            {
                                MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                                if (mappingLinkEntity.IsKey)
                                {
                                    string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                    // Deletes locate rows by OldValues, the values before the
                                    // change, whereas both update paths match keys on NewValues.
                                    string value = rec.OldValues[j];
                                    Type columnType = GetColumnType(clrTypes, column);
                                    if (!string.IsNullOrEmpty(value) && columnType != null)
                                    {
                                        if (columnType == typeof(byte[]))
                                        {
                                            ((Array)deleteCommand.Parameters[parameterIndex].Value).SetValue(Encryption.StringToBytes(value), i);
                                        }
                                        else
                                        {
                                            ((Array)deleteCommand.Parameters[parameterIndex].Value).SetValue(Convert.ChangeType(value, columnType), i);
                                        }
                                    }
                                    else
                                    {
                                        ((Array)deleteCommand.Parameters[parameterIndex].Value).SetValue(null, i);
                                    }
                                    parameterIndex++;
                                }
                            }
                        }

                        deleteCommand.ExecuteNonQuery();
                        progressEntry.AddAmount(actions.Count);
                    }
                }
                catch
                {
                    transaction.Rollback();
                    transaction = null;
                    throw;
                }
                finally
                {
                    if (transaction != null)
                    {
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a column's OracleDbType by exact, case-sensitive name. A mapped column absent
        /// from the table schema throws, which inside the consolidate methods rolls back the batch
        /// before any row is sent.
        /// </summary>
        private OracleDbType GetColumnOracleDBType(Dictionary<string, OracleDbType> oracleDbTypes, string realColumnName)
        {
            if (oracleDbTypes.ContainsKey(realColumnName))
            {
                return oracleDbTypes[realColumnName];
            }

            throw new Exception("Could not determine correct OracleDbType for Column: " + realColumnName);
        }

        /// <summary>
        /// Builds name-keyed lookups from a GetSchemaTable result: ProviderType is cast to
        /// OracleDbType, and DataType holds the CLR type. DateTime columns are remapped to
        /// Varchar2/string because their placeholders are wrapped in TO_TIMESTAMP and the values
        /// stay as text. Duplicate column names make Dictionary.Add throw.
        /// </summary>
        private static void GetTypes(DataTable schema, Dictionary<string, OracleDbType> oracleDbTypes, Dictionary<string, Type> clrTypes)
        {
            foreach (DataRow row in schema.Rows)
            {
                OracleDbType oracleDbType = (OracleDbType)row["ProviderType"];
                Type clrType = (Type)row["DataType"]; //Indeed, must be the right TYPE
                if (clrType == typeof(DateTime))
                {
                    oracleDbType = OracleDbType.Varchar2;
                    clrType = typeof(String); //Dates from database are passed as string to the binding!
                }
                oracleDbTypes.Add((string)row["ColumnName"], oracleDbType);
                clrTypes.Add((string)row["ColumnName"], clrType);
            }
        }

        /// <summary>
        /// Reads the target table's column metadata through ODP.NET, so ProviderType holds
        /// OracleDbType codes that the Oracle GetTypes overload can cast. WHERE 1=2 returns no
        /// rows; only the reader's schema is used. The table is the first source of TargetTask's
        /// first diagram, escaped by EscapedFQN.
        /// </summary>
        private DataTable GetTargetTableSchema(string connectionString)
        {
            StringBuilder sqlSchema = new StringBuilder();
            sqlSchema.AppendFormat("Select * from {0}", this.TargetTask.Diagram[0].Sources[0].EscapedFQN(new Datasource.LocalizedOracleServer()));
            sqlSchema.Append(" WHERE 1=2");

            using (OracleConnection oracleConnection = new OracleConnection(connectionString))
            {
                oracleConnection.Open();
                using (OracleCommand oracleCommand = new OracleCommand(sqlSchema.ToString(), oracleConnection))
                {
                    using (IDataReader dataReader = oracleCommand.ExecuteReader())
                    {
                        // GetSchemaTable yields a standalone DataTable, so it remains usable after
                        // the reader, command and connection are disposed.
                        return dataReader.GetSchemaTable();
                    }
                }
            }
        }
        #endregion

        #region non array bound methods
        /// <summary>
        /// Per-row OLE DB insert. The statement is built once with positional ? markers and then
        /// executed for every action with fresh parameter values, all inside one transaction. OLE
        /// DB binds ? markers purely by position, so the "p"+j names are only labels, and parameter
        /// order must match marker order. Progress advances by one per executed row.
        /// </summary>
        public void ConsolidateInsert(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            LORBEFEN.Datasource.DatasourceBase.WriteLog(48, "\r\nConsolidateInsert Start\r\n", "", "ICM.Processing.TableConsolidationOracle.ConsolidateInsert");

            List<string> targetColumns = TargetColumns;
            // The no-argument overload reads the schema through the diagram's own datasource, so
            // ProviderType can be cast to OleDbType by the matching GetTypes overload.
            DataTable schema = GetTargetTableSchema();
            // _targetDiagram is already set here: both the TargetColumns read and
            // GetTargetTableSchema (through TargetTask) resolve it, although this method never
            // calls FindTargetDiagram itself.
            SourceEntity targetSource = this._targetDiagram.Sources[0];

            Dictionary<string, OleDbType> oleDbTypes = new Dictionary<string, OleDbType>();
            Dictionary<string, Type> clrTypes = new Dictionary<string, Type>();
            GetTypes(schema, oleDbTypes, clrTypes);

            Datasource.OLEDBDataSource ds = this.TargetDataSource as Datasource.OLEDBDataSource;
            List<string> targetDateColumns = GetTargetDateColumns(targetSource, ds);

            // Connects with the datasource's OLE DB connection string, unlike the array-bound
            // paths, which build an ODP.NET string from its options.
            using (OleDbConnection con = new OleDbConnection(ds.OLEDBConnectionString))
            {
                con.Open();
                OleDbTransaction transaction = con.BeginTransaction();
                try
                {
                    using (OleDbCommand insertCommand = new OleDbCommand())
                    {
                        StringBuilder sqlInsert = new StringBuilder();
                        sqlInsert.AppendFormat("INSERT INTO \"{0}\".\"{1}\" (", targetSource.Owner, targetSource.Name);
                        for (int j = 0; j < MappingLinks.Count; j++)
                        {
                            MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                            if (!mappingLinkEntity.Auxiliary)
                            {
                                string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                sqlInsert.AppendFormat("\"{0}\", ", column);
                            }
                        }
                        sqlInsert.Length -= 2;
                        sqlInsert.Append(") VALUES (");
                        for (int j = 0; j < MappingLinks.Count; j++)
                        {
                            MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                            if (!mappingLinkEntity.Auxiliary)
                            {
                                string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                if (targetDateColumns.Contains(column))
                                {
                                    sqlInsert.Append("TO_TIMESTAMP(?, 'SYYYY.MM.DD HH24:MI:SS.FF3'), ");
                                }
                                else
                                {
                                    sqlInsert.Append("?, ");
                                }
                                
                                OleDbType columnType = GetColumnOleDBType(oleDbTypes, column);
                                insertCommand.Parameters.Add("p" + j, columnType);
                            }
                        }
                        sqlInsert.Length -= 2;
                        sqlInsert.Append(")");

                        insertCommand.Connection = con;
                        insertCommand.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
                        insertCommand.CommandText = sqlInsert.ToString();
                        insertCommand.Transaction = transaction;
                        // The finished statement text is logged once, before any row runs.
                        LORBEFEN.Datasource.DatasourceBase.WriteLog(49, "\r\n" + sqlInsert.ToString() + "\r\n", "", "ICM.Processing.TableConsolidationOracle.ConsolidateInsert");

                        for (int i = 0; i < actions.Count; i++)
                        {
                            Pivot rec = actions[i];
                            int parameterIndex = 0; //only the links that are not auxiliary have a parameter
                            for (int j = 0; j < MappingLinks.Count; j++)
                            {
                                MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                                if (!mappingLinkEntity.Auxiliary)
                                {
                                    string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                    string value = rec.NewValues[j];
                                    Type columnType = GetColumnType(clrTypes, column);
                                    if (!string.IsNullOrEmpty(value) && columnType != null)
                                    {
                                        if (columnType == typeof(byte[]))
                                        {
                                            insertCommand.Parameters[parameterIndex].Value = Encryption.StringToBytes(value);
                                        }
                                        else
                                        {
                                            insertCommand.Parameters[parameterIndex].Value = Convert.ChangeType(value, columnType);
                                        }
                                    }
                                    else 
                                    {
                                        insertCommand.Parameters[parameterIndex].Value = null;
                                    }
                                    parameterIndex++;
                                }
                            }
                            // Each action is its own round trip. A failing row stops the loop and
                            // rolls back the rows already inserted by this call.
                            insertCommand.ExecuteNonQuery();
                            progressEntry.AddAmount(1);
                        }

                    }
                }
                catch
                {
                    transaction.Rollback();
                    transaction = null;
                    throw;
                }
                finally
                {
                    if (transaction != null)
                    {
                        transaction.Commit();
                    }
                }
            }

        }

        /// <summary>
        /// Per-row OLE DB counterpart of ConsolidateArrayBoundUpdates. SET markers for non-key
        /// links come first and WHERE markers for key links follow, and parameters are added and
        /// filled in exactly that order because ? markers bind by position. Unlike the array-bound
        /// update, an empty key value here is bound as null.
        /// </summary>
        public void ConsolidateUpdate(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            LORBEFEN.Datasource.DatasourceBase.WriteLog(50, "\r\nConsolidateUpdate Start\r\n", "", "ICM.Processing.TableConsolidationOracle.ConsolidateInsert");

            List<string> targetColumns = TargetColumns;
            DataTable schema = GetTargetTableSchema();
            FindTargetDiagram();
            SourceEntity targetSource = this._targetDiagram.Sources[0];
            Datasource.OLEDBDataSource ds = this.TargetDataSource as Datasource.OLEDBDataSource;
            List<string> targetDateColumns = GetTargetDateColumns(targetSource, ds);

            Dictionary<string, OleDbType> oleDbTypes = new Dictionary<string, OleDbType>();
            Dictionary<string, Type> clrTypes = new Dictionary<string, Type>();
            GetTypes(schema, oleDbTypes, clrTypes);

            using (OleDbConnection con = new OleDbConnection(ds.OLEDBConnectionString))
            {
                con.Open();
                OleDbTransaction transaction = con.BeginTransaction();
                try
                {
                    using (OleDbCommand updateCommand = new OleDbCommand())
                    {
                        StringBuilder sqlUpdate = new StringBuilder();
                        StringBuilder whereUpdate = new StringBuilder();
                        sqlUpdate.AppendFormat("UPDATE \"{0}\".\"{1}\" SET ", targetSource.Owner, targetSource.Name);

                        for (int j = 0; j < MappingLinks.Count; j++)
                        {
                            MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                            if (!mappingLinkEntity.Auxiliary)
                            {
                                string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                if (mappingLinkEntity.IsKey)
                                {
                                    if (targetDateColumns.Contains(column))
                                    {
                                        // Example with keys ID and D, where D is a date column:
                                        // the clause grows to "ID" = ? AND "D" = TO_TIMESTAMP(?,
                                        // ...) AND, and the final AND is trimmed after both loops.
                                        whereUpdate.AppendFormat("\"{0}\" = TO_TIMESTAMP(?, 'SYYYY.MM.DD HH24:MI:SS.FF3') AND ", column);
                                    }
                                    else
                                    {
                                        whereUpdate.AppendFormat("\"{0}\" = ? AND ", column);
                                    }
                                }
                                else
                                {
                                    sqlUpdate.AppendFormat("\"{0}\" = ", column);
                                    if (targetDateColumns.Contains(column))
                                    {
                                        sqlUpdate.Append("TO_TIMESTAMP(?, 'SYYYY.MM.DD HH24:MI:SS.FF3'), ");
                                    }
                                    else
                                    {
                                        sqlUpdate.Append("?, ");
                                    }

                                    OleDbType columnType = GetColumnOleDBType(oleDbTypes, column);
                                    updateCommand.Parameters.Add("p" + j, columnType);
                                }
                            }
                        }

                        //Add key columns of MappingLinkEntity to where clause
                        for (int j = 0; j < MappingLinks.Count; j++)
                        {
                            // Key parameters are appended only after every SET parameter,
                            // mirroring the WHERE markers that end the statement.
                            MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                            if (!mappingLinkEntity.Auxiliary)
                            {
                                string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                if (mappingLinkEntity.IsKey)
                                {
                                    OleDbType columnType = GetColumnOleDBType(oleDbTypes, column);
                                    updateCommand.Parameters.Add("p" + j, columnType);
                                }
                            }
                        }
                        sqlUpdate.Length -= 2;
                        whereUpdate.Length -= 4; //hack to cut off " AND "
                        sqlUpdate.Append(" WHERE ");
                        sqlUpdate.Append(whereUpdate.ToString());

                        updateCommand.Connection = con;
                        updateCommand.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
                        updateCommand.CommandText = sqlUpdate.ToString();
                        updateCommand.Transaction = transaction;
                        LORBEFEN.Datasource.DatasourceBase.WriteLog(51, "\r\n" + sqlUpdate.ToString() + "\r\n", "", "ICM.Processing.TableConsolidationOracle.ConsolidateUpdate");

                        // For each action, SET values fill parameters 0..n-1 and key values
                        // continue from n, so parameterIndex is reset only here, once per row.
                        for (int i = 0; i < actions.Count; i++)
                        {
                            Pivot rec = actions[i];
                            int parameterIndex = 0; //HACK: Enables assuring the order of the parameters as added to the OracleCommand
                            for (int j = 0; j < MappingLinks.Count; j++)
                            {
                                MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                                if (!mappingLinkEntity.Auxiliary)
                                {
                                    string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                    if (!mappingLinkEntity.IsKey)
                                    {
                                        string value = rec.NewValues[j];
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            Type columnType = GetColumnType(clrTypes, column);
                                            if (columnType == typeof(byte[]))
                                            {
                                                updateCommand.Parameters[parameterIndex].Value = Encryption.StringToBytes(value);
                                            }
                                            else
                                            {
                                                updateCommand.Parameters[parameterIndex].Value = Convert.ChangeType(value, columnType);
                                            }
                                        }
                                        else
                                        {
                                            updateCommand.Parameters[parameterIndex].Value = null;
                                        }
                                        parameterIndex++;
                                    }
                                }
                            }

                            //Add key columns of MappingLinkEntity to where clause
                            for (int j = 0; j < MappingLinks.Count; j++)
                            {
                                MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                                if (!mappingLinkEntity.Auxiliary && mappingLinkEntity.IsKey)
                                {
                                    string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                    Type columnType = GetColumnType(clrTypes, column);
                                    string value = rec.NewValues[j]; //HACK: Oracle.ManagedDataAccess.Client.OraclePrimitive does not support DBNull value yet!
                                    if (!string.IsNullOrEmpty(value))
                                    {
                                        updateCommand.Parameters[parameterIndex].Value = Convert.ChangeType(value, columnType);
                                    }
                                    else
                                    {
                                        updateCommand.Parameters[parameterIndex].Value = null;
                                    }
                                    parameterIndex++;
                                }
                            }

                            // One UPDATE per action inside the shared transaction; a key that
                            // matches no row leaves the table unchanged without an error.
                            updateCommand.ExecuteNonQuery();
                            progressEntry.AddAmount(1);
                        }
                    }
                }
                catch
                {
                    transaction.Rollback();
                    transaction = null;
                    throw;
                }
                finally
                {
                    if (transaction != null)
                    {
                        transaction.Commit();
                    }
                }
            }

        }

        /// <summary>
        /// Per-row OLE DB delete that matches each key link against its old value. As in the
        /// array-bound delete, every IsKey link takes part, whether auxiliary or not.
        /// </summary>
        public void ConsolidateDelete(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            LORBEFEN.Datasource.DatasourceBase.WriteLog(52, "\r\nConsolidateDelete Start\r\n", "", "ICM.Processing.TableConsolidationOracle.ConsolidateDelete");

            List<string> targetColumns = TargetColumns;
            DataTable schema = GetTargetTableSchema();
            FindTargetDiagram();
            SourceEntity targetSource = this._targetDiagram.Sources[0];

            Dictionary<string, OleDbType> oleDbTypes = new Dictionary<string, OleDbType>();
            Dictionary<string, Type> clrTypes = new Dictionary<string, Type>();
            GetTypes(schema, oleDbTypes, clrTypes);

            Datasource.OLEDBDataSource ds = this.TargetDataSource as Datasource.OLEDBDataSource;
            List<string> targetDateColumns = GetTargetDateColumns(targetSource, ds);

            using (OleDbConnection con = new OleDbConnection(ds.OLEDBConnectionString))
            {
                con.Open();
                OleDbTransaction transaction = con.BeginTransaction();
                try
                {
                    using (OleDbCommand deleteCommand = new OleDbCommand())
                    {
                        StringBuilder sqlDelete = new StringBuilder();
                        StringBuilder whereDelete = new StringBuilder();
                        sqlDelete.AppendFormat("DELETE FROM \"{0}\".\"{1}\" ", targetSource.Owner, targetSource.Name);

                        int parameterIndex = 0;
                        for (int j = 0; j < MappingLinks.Count; j++)
                        {
                            MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                            if (mappingLinkEntity.IsKey)
                            {
                                string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                if (targetDateColumns.Contains(column))
                                {
                                    whereDelete.AppendFormat("\"{0}\" = TO_TIMESTAMP(?, 'SYYYY.MM.DD HH24:MI:SS.FF3') AND ", column);
                                }
                                else
                                {
                                    whereDelete.AppendFormat("\"{0}\" = ? AND ", column);
                                }

                                OleDbType columnType = GetColumnOleDBType(oleDbTypes, column);
                                deleteCommand.Parameters.Add("p" + parameterIndex++, columnType);
                            }
                        }
                        // Drops the final "AND ". With no key links the builder is empty, so the
                        // negative length throws and the transaction rolls back.
                        whereDelete.Length -= 4; //hack to cut off " AND "
                        sqlDelete.Append(" WHERE ");
                        sqlDelete.Append(whereDelete.ToString());

                        deleteCommand.Connection = con;
                        deleteCommand.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
                        deleteCommand.CommandText = sqlDelete.ToString();
                        deleteCommand.Transaction = transaction;
                        LORBEFEN.Datasource.DatasourceBase.WriteLog(53, "\r\n" + sqlDelete.ToString() + "\r\n", "", "ICM.Processing.TableConsolidationOracle.ConsolidateDelete");

                        for (int i = 0; i < actions.Count; i++)
                        {
                            Pivot rec = actions[i];
                            parameterIndex = 0;
                            for (int j = 0; j < MappingLinks.Count; j++)
                            {
                                MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                                if (mappingLinkEntity.IsKey)
                                {
                                    string column = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                    // Old values identify the row to delete, so rows are matched
                                    // on their state before the change.
                                    string value = rec.OldValues[j];
                                    Type columnType = GetColumnType(clrTypes, column);
                                    if (!string.IsNullOrEmpty(value) && columnType != null)
                                    {
                                        if (columnType == typeof(byte[]))
                                        {
                                            deleteCommand.Parameters[parameterIndex].Value = Encryption.StringToBytes(value);
                                        }
                                        else
                                        {
                                            deleteCommand.Parameters[parameterIndex].Value = Convert.ChangeType(value, columnType);
                                        }
                                    }
                                    else
                                    {
                                        deleteCommand.Parameters[parameterIndex].Value = null;
                                    }
                                    parameterIndex++;
                                }
                            }
                            deleteCommand.ExecuteNonQuery();
                            progressEntry.AddAmount(1);
                        }
                    }
                }
                catch
                {
                    transaction.Rollback();
                    transaction = null;
                    throw;
                }
                finally
                {
                    if (transaction != null)
                    {
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Same empty-result schema query as the ODP.NET overload, but run through the target
        /// diagram's datasource, whose ProviderType values the OleDb GetTypes overload casts to
        /// OleDbType.
        /// </summary>
        private DataTable GetTargetTableSchema()
        {
            StringBuilder sqlSchema = new StringBuilder();
            sqlSchema.AppendFormat("Select * from {0}", this.TargetTask.Diagram[0].Sources[0].EscapedFQN(new Datasource.LocalizedOracleServer()));
            sqlSchema.Append(" WHERE 1=2");

            using (IDataReader dataReader = this.TargetTask.Diagram[0].DSB.ExecuteReader(sqlSchema.ToString()))
            {
                return dataReader.GetSchemaTable();
            }
        }

        /// <summary>
        /// Returns the CLR type recorded by GetTypes, which is string for date columns. A name that
        /// is not in the schema throws.
        /// </summary>
        private Type GetColumnType(Dictionary<string, Type> clrTypes, string realColumnName)
        {
            if (clrTypes.ContainsKey(realColumnName))
            {
                return clrTypes[realColumnName];
            }

            throw new Exception("Could not determine correct Type for Column: " + realColumnName);
        }

        /// <summary>
        /// OLE DB twin of GetColumnOracleDBType, with the same exact-name lookup and the same
        /// failure for unknown columns.
        /// </summary>
        private OleDbType GetColumnOleDBType(Dictionary<string, OleDbType> oleDbTypes, string realColumnName)
        {
            if (oleDbTypes.ContainsKey(realColumnName))
            {
                return oleDbTypes[realColumnName];
            }

            throw new Exception("Could not determine correct OleDbType for Column: " + realColumnName);
        }

        /// <summary>
        /// Lists the target table's DATE and TIMESTAMP columns from Oracle's ALL_TAB_COLUMNS view;
        /// LIKE 'TIMESTAMP%' also catches precision and time zone variants. Owner and name are
        /// spliced in as literals with single quotes doubled and compared exactly, so they must
        /// match the case stored in the dictionary. A null owner or name is searched as empty text.
        /// </summary>
        private static List<string> GetTargetDateColumns(SourceEntity targetSource, Datasource.OLEDBDataSource ds)
        {
            string query = "SELECT COLUMN_NAME FROM all_tab_columns WHERE owner = '{0}' AND table_name = '{1}' AND (DATA_TYPE = 'DATE' OR DATA_TYPE LIKE 'TIMESTAMP%')";

            List<string> targetDateColumns = new List<string>();
            using (IDataReader idr = ds.ExecuteReader(string.Format(query, (targetSource.Owner ?? "").Replace("'", "''"), (targetSource.Name ?? "").Replace("'", "''"))))
            {
                while (idr.Read())
                {
                    string colName = idr.GetString(0);
                    targetDateColumns.Add(colName);
                }
            }
            return targetDateColumns;
        }

        /// <summary>
        /// Same mapping as the Oracle overload, but with OleDbType: DateTime columns become
        /// VarChar/string so the TO_TIMESTAMP-wrapped markers receive text.
        /// </summary>
        private static void GetTypes(DataTable schema, Dictionary<string, OleDbType> oleDbTypes, Dictionary<string, Type> clrTypes)
        {
            foreach (DataRow row in schema.Rows)
            {
                OleDbType oleDbType = (OleDbType)row["ProviderType"];
                Type clrType = (Type)row["DataType"]; //Indeed, must be the right TYPE
                if (clrType == typeof(DateTime))
                {
                    oleDbType = OleDbType.VarChar;
                    clrType = typeof(String); //Dates from database are passed as string to the binding!
                }
                oleDbTypes.Add((string)row["ColumnName"], oleDbType);
                clrTypes.Add((string)row["ColumnName"], clrType);
            }
        }
        #endregion
        #endregion

        #region IConsolidationService implementation
        #region properties
        /// <summary>
        /// Resolves the target diagram on every read and returns its DSB. A LinkedServer is
        /// returned as itself, not as its Direct datasource. If no diagram matches the mapping
        /// target, _targetDiagram is null and this getter throws.
        /// </summary>
        public override Datasource.DatasourceBase TargetDataSource
        {
            get
            {
                FindTargetDiagram();
                Datasource.DatasourceBase ds = _targetDiagram.DSB;
                if (ds is Datasource.LinkedServer)
                {
                    return ds as Datasource.LinkedServer;
                }
                return _targetDiagram.DSB;
            }
        }

        public String ConsolidationPrefix
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Names of the first diagram of each task whose ClassName is "diagram" in any casing and
        /// which has at least one diagram, sorted with the default string comparer.
        /// </summary>
        public List<string> Targets
        {
            get
            {
                List<string> targets = new List<string>();
                foreach (TaskEntity task in Core.Settings.Solution.Tasks)
                {
                    if (task.ClassName.ToLower() == "diagram" && task.Diagram.Count > 0)
                    {
                        DiagramEntity diagram = task.Diagram[0];
                        targets.Add(task.Diagram[0].Name);
                    }
                }
                targets.Sort();
                return targets;
            }
        }
        public bool SupportTargetFilter
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Captions of the selected items across all sources of the target diagram. As a side
        /// effect it resolves _targetDiagram and rebuilds _sourceItemMappings from caption to
        /// SourceItemEntity, which every consolidate method relies on. Two selected items with the
        /// same caption make Hashtable.Add throw.
        /// </summary>
        public List<string> TargetColumns
        {
            get
            {
                FindTargetDiagram();
                // Cleared first so entries from an earlier target or selection do not remain. When
                // no diagram is found, the lookup is left empty and the list returned is empty.
                _sourceItemMappings.Clear();
                List<string> columns = new List<string>();
                if (_targetDiagram != null)
                {
                    foreach (SourceEntity source in _targetDiagram.Sources)
                    {
                        foreach (SourceItemEntity item in source.SourceItems)
                        {
                            if (item.IsSelected)
                            {
                                columns.Add(item.Caption);
                                _sourceItemMappings.Add(item.Caption, item);
                            }
                        }
                    }
                }
                return columns;
            }
        }
        /// <summary>
        /// Re-runs the lookup on every read, which also discards the TargetPrimaryKeys cache.
        /// </summary>
        public DiagramEntity TargetDiagram
        {
            get
            {
                return FindTargetDiagram();
            }
        }
        /// <summary>
        /// Throws when no target diagram is found, because TargetDiagram then returns null.
        /// </summary>
        public TaskEntity TargetTask
        {
            get
            {
                return this.TargetDiagram.Task;
            }
        }
        /// <summary>
        /// Lazily maps each target SourceEntity to an ArrayList of primary key column names taken
        /// from the datasource catalog. Any failure, for example a source missing from the catalog,
        /// yields an empty Hashtable instead of an exception. That empty result is cached as well
        /// until the next FindTargetDiagram call.
        /// </summary>
        public Hashtable TargetPrimaryKeys
        {
            get
            {
                if (_targetPrimaryKeys == null)
                {
                    try
                    {
                        // The diagram must be fetched before the Hashtable is created, because
                        // FindTargetDiagram resets _targetPrimaryKeys to null; in the opposite
                        // order the table just built would be discarded.
                        DiagramEntity diagram = TargetDiagram;
                        _targetPrimaryKeys = new Hashtable();
                        Datasource.Catalog c = diagram.DSB.Catalog;
                        foreach (SourceEntity src in diagram.Sources)
                        {
                            // If a source appears twice in Sources, its existing list is reused,
                            // so Hashtable.Add is never called twice with the same key.
                            ArrayList pkList = _targetPrimaryKeys[src] as ArrayList;
                            if (pkList == null)
                            {
                                pkList = new ArrayList();
                                _targetPrimaryKeys.Add(src, pkList);
                            }
                            Datasource.PrimaryKeys p = c.FindDSSource(src.Name,src.Owner).PrimaryKeys;
                            if (p != null)
                            {
                                foreach (Datasource.dsPrimaryKey k in p)
                                {
                                    pkList.Add(k.Name);
                                }
                            }
                        }
                    }
                    catch
                    {
                        _targetPrimaryKeys = new Hashtable();
                    }
                }
                return _targetPrimaryKeys;
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// Scans the solution's tasks and picks the first task whose first diagram is named like
        /// the mapping target, ignoring case, storing it in _targetDiagram. The primary key cache
        /// is reset too. A failed lookup leaves _targetDiagram null and returns null, so callers
        /// that dereference Sources[0] then throw.
        /// </summary>
        public DiagramEntity FindTargetDiagram()
        {
            _targetDiagram = null;
            _targetPrimaryKeys = null;
            foreach (TaskEntity task in Core.Settings.Solution.Tasks)
            {
                if (task.Diagram.Count > 0)
                {
                    DiagramEntity d = task.Diagram[0];
                    if (d.Name.ToLower() == _mappings.Target.ToLower())
                    {
                        _targetDiagram = d;
                        return d;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs one non-query on a fresh connection of the matching kind: OLE DB for an
        /// OLEDBDataSource, ODP.NET for an OracleDirectDatasource. For any other datasource type
        /// the query is not run. No transaction is opened here.
        /// </summary>
        private void ExecuteNQ(Datasource.DatasourceBase ds, string query)
        {
            if (ds is Datasource.OLEDBDataSource)
            {
                using (OleDbConnection con = new OleDbConnection((ds as Datasource.OLEDBDataSource).OLEDBConnectionString))
                {
                    con.Open();
                    OleDbCommand cmd = new OleDbCommand(query, con);
                    cmd.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
                    cmd.ExecuteNonQuery();
                }
            }
            else if (ds is Datasource.OracleDirectDatasource)
            {
                using (OracleConnection con = (ds as Datasource.OracleDirectDatasource).GetConnection())
                {
                    con.Open();
                    DbCommand cmd = new OracleCommand(query, con);
                    cmd.CommandTimeout = Core.Settings.GetSqlTimeOut_ICM_DATA;
                    cmd.ExecuteNonQuery();
                }
            }
        }
        #region preparation
        /// <summary>
        /// When useTruncate is set, empties the table of the task whose Name exactly equals the
        /// first mapping's target, using TRUNCATE TABLE. Every failure, including the no-target
        /// exception thrown below, is caught and written to the log, so the caller carries on as if
        /// the truncate had run.
        /// </summary>
        public void TruncateTargetTable(bool useTruncate)
        {
            if (useTruncate)
            {
                try
                {
                    TaskEntity target = null;
                    foreach (TaskEntity t in MainTask.Solution.Tasks)
                    {
                        if (t.Name == this.MainTask.Mapping[0].Target)
                        {
                            target = t;
                            break;
                        }
                    }
                    if (target != null)
                    {
                        string sql = string.Format(@"TRUNCATE TABLE ""{0}"".""{1}""", target.Diagram[0].Sources[0].Owner, target.Diagram[0].Sources[0].Name);
                        // Picks the datasource to execute on. An OLEDBDataSource DSB is used as
                        // is; a LinkedServer gives its Direct datasource when that is non-null;
                        // otherwise the DSB itself is used. The same chain appears wherever this
                        // class runs SQL through ExecuteNQ.
                        Datasource.DatasourceBase d = (target.Diagram[0].DSB as Datasource.OLEDBDataSource) ?? ((target.Diagram[0].DSB as Datasource.LinkedServer) == null ? null : (target.Diagram[0].DSB as Datasource.LinkedServer).Direct) ?? target.Diagram[0].DSB;
                        ExecuteNQ(d, sql);
                    }
                    else
                    {
                        throw new Exception("No target table found to truncate!");
                    }
                }
                catch (Exception ex)
                {
                    LORBEFEN.Datasource.DatasourceBase.WriteLog(26, "An exception occurred during the truncate action:\r\n" + ex.Message, "", "TrancateTargetTable", true);
                }
            }
        }
        /// <summary>
        /// Prepares the target before the batches run: optionally creates an index over the key
        /// columns, then evaluates the single-table option.
        /// </summary>
        public void StartConsolidate()
        {
            SourceEntity src = FindTargetDiagram().Sources[0];
            // Empty text means the consolidation task's DB options do not ask for an index.
            string createIndex = getCreateIndexString(src.Owner);
            if (createIndex != "")
            {
                try
                {
                    // Any failure to create the index is swallowed, so consolidation continues
                    // without it.
                    Datasource.DatasourceBase ds = (_targetDiagram.DSB as Datasource.OLEDBDataSource) ?? ((_targetDiagram.DSB as Datasource.LinkedServer) == null ? null : (_targetDiagram.DSB as Datasource.LinkedServer).Direct) ?? _targetDiagram.DSB;
                    ExecuteNQ(ds, createIndex);
                }
                catch
                {
                }
            }
            // Evaluated for its re-resolution of the target diagram; the returned flag is not
            // kept.
            UseSingleTableConsolidation();
        }
        public void FinishConsolidate()
        {
        }
        /// <summary>
        /// Looks up the target diagram and runs Imports.RecursiveImport on its task with
        /// ForceRecurse.
        /// </summary>
        public override void CreateAndImportTarget(string targetFilter, bool isServerFilter)
        {
            DiagramEntity diagram = FindTargetDiagram();
            Imports i = new Imports(MainTask, the_context);
            i.RecursiveImport(diagram.Task, true, RecurseFlags.ForceRecurse);
        }
        #endregion
        #region regular methods
        /// <summary>
        /// Dispatches on the target datasource's options. SingleTableConsolidation selects the
        /// parameterized paths, and within them EnableArrayBinding picks ODP.NET array binding over
        /// per-row OLE DB. Without the single-table option, inserts go to
        /// ConsolidateUpdates_Regular, which renders INSERT statements when modification is Insert.
        /// </summary>
        public void ConsolidateInserts(ModificationType modification, ConsolidationActions inserts, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            if (UseSingleTableConsolidation())
            {
                if (UseArrayBoundTableConsolidation())
                    ConsolidateArrayBoundInserts(modification, inserts, consolidateType, progressEntry);
                else
                    ConsolidateInsert(modification, inserts, consolidateType, progressEntry);
            }
            else ConsolidateUpdates_Regular(modification, inserts, consolidateType, progressEntry);
        }
        /// <summary>
        /// Same option dispatch as ConsolidateInserts, with the regular path handling updates.
        /// </summary>
        public void ConsolidateUpdates(ModificationType modification, ConsolidationActions updates, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            if (UseSingleTableConsolidation())
            {
                if (UseArrayBoundTableConsolidation())
                    ConsolidateArrayBoundUpdates(modification, updates, consolidateType, progressEntry);
                else
                    ConsolidateUpdate(modification, updates, consolidateType, progressEntry);
            }
            else ConsolidateUpdates_Regular(modification, updates, consolidateType, progressEntry);
        }

        /// <summary>
        /// True only when the resolved datasource's options contain SingleTableConsolidation and
        /// its text is exactly "True". Other casing, any other value or a missing key give false.
        /// Each call also re-resolves the target diagram.
        /// </summary>
        private bool UseSingleTableConsolidation()
        {
            FindTargetDiagram();
            Datasource.DatasourceBase ds = (_targetDiagram.DSB as Datasource.OLEDBDataSource) ?? ((_targetDiagram.DSB as Datasource.LinkedServer) == null ? null : (_targetDiagram.DSB as Datasource.LinkedServer).Direct) ?? _targetDiagram.DSB;

            if (ds.Options.ContainsKey("SingleTableConsolidation") && ds.Options["SingleTableConsolidation"].ToString() == "True")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same test as UseSingleTableConsolidation, for the EnableArrayBinding option; only the
        /// exact text "True" enables array binding.
        /// </summary>
        private bool UseArrayBoundTableConsolidation()
        {
            FindTargetDiagram();
            Datasource.DatasourceBase ds = (_targetDiagram.DSB as Datasource.OLEDBDataSource) ?? ((_targetDiagram.DSB as Datasource.LinkedServer) == null ? null : (_targetDiagram.DSB as Datasource.LinkedServer).Direct) ?? _targetDiagram.DSB;

            if (ds.Options.ContainsKey("EnableArrayBinding") && ds.Options["EnableArrayBinding"].ToString() == "True")
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Deletes records
        /// </summary>
        /// <param name="modification"></param>
        /// <param name="deletes"></param>
        /// <param name="consolidateType"></param>
        public void ConsolidateDeletes(ModificationType modification, ConsolidationActions deletes, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            // Regular deletes go to ConsolidateDeletes_Regular when the single-table option is
            // off.
            if (UseSingleTableConsolidation())
            {
                if (UseArrayBoundTableConsolidation())
                    ConsolidateArrayBoundDelete(modification, deletes, consolidateType, progressEntry);
                else
                    ConsolidateDelete(modification, deletes, consolidateType, progressEntry);
            }
            else ConsolidateDeletes_Regular(modification, deletes, consolidateType, progressEntry);
        }
        /// <summary>
        /// Updates records
        /// </summary>
        /// <param name="updates">records to update</param>
        /// <param name="consolidateType">type of consolidation</param>
        public void ConsolidateUpdates_Regular(ModificationType modification, ConsolidationActions updates, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            // TargetColumns is read first to refresh _sourceItemMappings. All records are rendered
            // as literal SQL statements into one PL/SQL block that starts with CON_ORACLE_BEGIN
            // and ends with END;. The block is sent with a single ExecuteNQ call, and progress
            // then advances by the whole batch.
            List<string> targetColumns = TargetColumns;
            StringBuilder sql = new StringBuilder();
            sql.Append(CON_ORACLE_BEGIN);
            //We know there is only 1 source that is used in mapping
            Hashtable values = new Hashtable();
            // Per-record accumulators keyed by SourceEntity: values holds the SET list, while
            // insertFields and insertValues hold the column and value lists of an INSERT. All of
            // them are cleared after each record.
            Hashtable insertFields = new Hashtable();
            Hashtable insertValues = new Hashtable();
            Hashtable rows = new Hashtable();
            SourceEntity src = FindTargetDiagram().Sources[0];
            // Walks up through SourceSourceAsChild to the root source of the diagram. The loop
            // body is empty; the iterator does the walking.
            for (; src.SourceSourceAsChild.Count > 0; src = src.SourceSourceAsChild[0].Parent)
            {
            }
            // Only a root table without child relations is supported. Otherwise nothing is written
            // and the exception reaches the caller.
            if (hasChildren(src))
                throw new Exception("There are related tables in the diagram, this is not allowed");
            else
            {
                for (int f = 0; f < updates.Count; f++)
                {
                    Pivot rec = updates[f];
                    System.Collections.ArrayList eoi = new System.Collections.ArrayList();
                    for (int j = 0; j < MappingLinks.Count; j++)
                    {
                        MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                        if (!mappingLinkEntity.Auxiliary)
                        {
                            bool changed = false;
                            // For inserts every non-auxiliary column counts as changed. For
                            // updates only the columns GetChanged reports are used, plus the
                            // export-only ones collected in eoi.
                            if (modification == ModificationType.Insert) changed = true;
                            else
                            {
                                changed = rec.GetChanged(j);
                                // Export-only links are remembered here and added to the SET list
                                // after the loop, whether or not they changed.
                                if (mappingLinkEntity.ExportOnly)
                                {
                                    ExportOnlyItem eo = new ExportOnlyItem(mappingLinkEntity, j);
                                    eoi.Add(eo);
                                }
                            }
                            SourceItemEntity item = _sourceItemMappings[mappingLinkEntity.TargetColumn] as SourceItemEntity;
                            SourceEntity newSrc = item.Source;
                            if (changed)
                            {
                                if (modification != ModificationType.Insert)
                                {
                                    // formatValue turns the new value into an SQL literal: either
                                    // a quoted string or a to_timestamp call.
                                    string strVal = formatValue(rec, j);
                                    string columnValue = string.Format("\"{0}\" = {1}", item.Name, strVal);
                                    // The first column of a source starts its SET list and later
                                    // ones are appended with ", ", giving for example "A" = '1',
                                    // "B" = '2'.
                                    if (!values.ContainsKey(newSrc))
                                        values.Add(newSrc, columnValue);
                                    else
                                        values[newSrc] = (string)values[newSrc] + ", " + columnValue;
                                }
                                else
                                {
                                    string strVal = formatValue(rec, j);
                                    // Holds the real column name, which becomes the quoted INSERT
                                    // column, while strVal becomes the matching VALUES entry.
                                    string value = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                    if (!insertValues.ContainsKey(newSrc))
                                    {
                                        insertValues.Add(newSrc, strVal);
                                        insertFields.Add(newSrc, @"""" + value + @"""");
                                    }
                                    else
                                    {
                                        insertValues[newSrc] = (string)insertValues[newSrc] + ", " + strVal;
                                        insertFields[newSrc] = (string)insertFields[newSrc] + @", """ + value + @"""";
                                    }
                                }
                            }
                        }
                    }
                    foreach (ExportOnlyItem eoItem in eoi)
                    {
                        SourceItemEntity item = _sourceItemMappings[eoItem.MappingLinkEntityItem.TargetColumn] as SourceItemEntity;
                        SourceEntity newSrc = item.Source;
                        string strVal = formatValue(rec, eoItem.IndexOfItem);
                        string columnValue = string.Format("\"{0}\" = {1}", item.Name, strVal);
                        if (!values.ContainsKey(newSrc))
                            values.Add(newSrc, columnValue);
                        else
                            values[newSrc] = (string)values[newSrc] + ", " + columnValue;
                    }
                    // One UPDATE per source that collected SET terms. A record with neither
                    // changed nor export-only columns produces no UPDATE.
                    foreach (SourceEntity src2 in values.Keys)
                    {
                        StringBuilder whereClause = new StringBuilder("WHERE");
                        TaskEntity task = TargetTask;
                        string colX = "";
                        for (int i = 0; i < MappingLinks.Count; i++)
                        {
                            MappingLinkEntity mappingLinkEntity = MappingLinks[i];
                            if (mappingLinkEntity.IsKey)
                            {
                                colX = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                                // Key terms are quoted literals taken from NewValues with single
                                // quotes doubled; a null key value is written as ''.
                                whereClause.AppendFormat(" \"{0}\" = '{1}' AND", colX, (rec.NewValues[i] ?? "").Replace("'", "''"));
                            }
                        }
                        whereClause.Length -= 4; //HACK TO CUT OFF " AND "
                        // With no key links the text is just "WHERE", which the cut above shrinks
                        // to "W". This check then clears it, so the UPDATE is emitted without a
                        // WHERE clause.
                        if (whereClause.Length < (5))
                        {
                            whereClause.Length = 0;
                            whereClause.Append("");
                        }
                        // With an empty owner the table is referenced by name alone and resolves
                        // in the connected user's schema.
                        if (src2.Owner == null || src2.Owner == "")
                        {
                            sql.AppendFormat("UPDATE \"{0}\" SET {1} {2};\r\n", src2.Name, values[src2], whereClause.ToString());
                        }
                        else
                        {
                            sql.AppendFormat("UPDATE \"{0}\".\"{1}\" SET {2} {3};\r\n", src2.Owner, src2.Name, values[src2], whereClause.ToString());
                        }
                    }
                    // An INSERT is written only for the root source src, using the field and value
                    // lists collected for it.
                    if (insertValues.ContainsKey(src))
                    {
                        if (src.Owner == null || src.Owner == "")
                        {
                            sql.AppendFormat("INSERT INTO \"{0}\" ({1}) VALUES ({2});\r\n", src.Name, (string)insertFields[src], (string)insertValues[src]);
                        }
                        else
                        {
                            sql.AppendFormat("INSERT INTO \"{0}\".\"{1}\" ({2}) VALUES ({3});\r\n", src.Owner, src.Name, (string)insertFields[src], (string)insertValues[src]);
                        }
                    }
                    //After the querry is done we clear the arraylists
                    values.Clear();
                    insertValues.Clear();
                    insertFields.Clear();
                    rows.Clear();
                }
            }
            // A builder still equal to CON_ORACLE_BEGIN means no statement was added, and the next
            // check returns without touching the database. Otherwise END; closes the block, for
            // example BEGIN, two UPDATE lines, END;.
            if (sql.ToString() != CON_ORACLE_BEGIN)
                sql.Append("END;");
            string query = sql.ToString();
            if (query == CON_ORACLE_BEGIN || query == "") return;
            else
            {
                Datasource.DatasourceBase ds = (_targetDiagram.DSB as Datasource.OLEDBDataSource) ?? ((_targetDiagram.DSB as Datasource.LinkedServer) == null ? null : (_targetDiagram.DSB as Datasource.LinkedServer).Direct) ?? _targetDiagram.DSB;
                ExecuteNQ(ds, query);
                // Progress advances by the full batch once the block has run.
                progressEntry.AddAmount(updates.Count);
            }
        }
        /// <summary>
        /// Deletes records
        /// </summary>
        /// <param name="deletes">records to delete</param>
        /// <param name="consolidateType">type of consolidation</param>
        public void ConsolidateDeletes_Regular(ModificationType modification, ConsolidationActions deletes, ConsolidateType consolidateType, ProgressEntryBase progressEntry)
        {
            // Renders one DELETE per record into a single PL/SQL block that is executed once,
            // matching each key link's old value as a quoted literal with quotes doubled. Each
            // key's OldValues entry must be non-null here, because Replace is called on it
            // directly.
            List<string> targetColumns = TargetColumns;
            StringBuilder sql = new StringBuilder();
            sql.Append(CON_ORACLE_BEGIN);
            //this should only be 1 sourceentity because this is not a mapping
            SourceEntity src = FindTargetDiagram().Sources[0];
            for (; src.SourceSourceAsChild.Count > 0; src = src.SourceSourceAsChild[0].Parent)
            {
            }
            if (hasChildren(src))
                throw new Exception("There are related tables in the diagram, this is not allowed");
            else
            {
                for (int f = 0; f < deletes.Count; f++)
                {
                    Pivot rec = deletes[f];
                    StringBuilder eoiOldValue = new StringBuilder("WHERE");
                    for (int i = 0; i < MappingLinks.Count; i++)
                    {
                        MappingLinkEntity mappingLinkEntity = MappingLinks[i];
                        if (mappingLinkEntity.IsKey)
                        {
                            string col = ((SourceItemEntity)_sourceItemMappings[mappingLinkEntity.TargetColumn]).Name;
                            eoiOldValue.AppendFormat(" \"{0}\" = '{1}' AND", col, rec.OldValues[i].Replace("'","''"));
                        }
                    }
                    eoiOldValue.Length -= 4;
                    if (src.Owner == null || src.Owner == "")
                    {
                        sql.AppendFormat("DELETE FROM \"{0}\" {1};\r\n", src.Name, eoiOldValue.ToString());
                    }
                    else
                    {
                        sql.AppendFormat("DELETE FROM \"{0}\".\"{1}\" {2};\r\n", src.Owner, src.Name, eoiOldValue.ToString());
                    }
                }
            }
            // With zero deletes the builder still equals CON_ORACLE_BEGIN, and the method returns
            // without executing anything.
            if (sql.ToString() != CON_ORACLE_BEGIN)
                sql.Append("END;");
            else return;
            Datasource.DatasourceBase ds = (_targetDiagram.DSB as Datasource.OLEDBDataSource) ?? ((_targetDiagram.DSB as Datasource.LinkedServer) == null ? null : (_targetDiagram.DSB as Datasource.LinkedServer).Direct) ?? _targetDiagram.DSB;
            ExecuteNQ(ds, sql.ToString());
            progressEntry.AddAmount(deletes.Count);
        }

        /// <summary>
        /// Fetches the target table's current key values by temporarily relabeling the diagram,
        /// importing it into a work table and reading that table back. Primary key, child-relation
        /// and parent-relation items are selected and captioned with P, F and R; every other item
        /// is deselected. The items behind key mapping links are then captioned K_0, K_1, ... in
        /// link order. Original selection and captions are restored before the rows are scanned,
        /// and the work table is dropped at the end.
        /// </summary>
        private Hashtable GetPrimairyKeys()
        {
            FindTargetDiagram();
            // Saved before the temporary relabeling; the items are flagged as saved again once
            // their captions are restored further down.
            _targetDiagram.Save(true);
            List<string> targetColumns = TargetColumns;
            Hashtable sourceInfo = new Hashtable();
            //make the caption that we need to import to primairy keys
            //Because we have a side by side mapping we know that there are no related tables
            foreach (SourceEntity source in _targetDiagram.Sources)
            {
                int kCount = 0;
                int fCount = 0;
                int rCount = 0;
                ArrayList targetKeys = TargetPrimaryKeys[source] as ArrayList;
                if (targetKeys == null)
                    targetKeys = new ArrayList();
                foreach (SourceItemEntity item in source.SourceItems)
                {
                    // Original selection state and caption per item, used to undo the relabeling
                    // after the import.
                    sourceInfo.Add(item, new object[] { item.IsSelected, item.Caption });
                    if (targetKeys != null && targetKeys.Contains(item.Name))
                    {
                        item.IsSelected = true;
                        // Counters run per source. For example, a source with TempName X and two
                        // primary key columns gets captions PX_0 and PX_1.
                        item.Caption = "P" + source.TempName + "_" + (kCount++).ToString();
                    }
                    else
                    {
                        if (item.SourceRelationsAsChild.Count > 0)
                        {
                            item.IsSelected = true;
                            item.Caption = "F" + source.TempName + "_" + (fCount++).ToString();
                        }
                        else if (item.SourceRelationsAsParent.Count > 0)
                        {
                            item.IsSelected = true;
                            item.Caption = "R" + source.TempName + "_" + (rCount++).ToString();
                        }
                        else
                        {
                            item.IsSelected = false;
                        }
                    }
                }
            }
            int mk = 0;
            int lengthKEY = MappingLinks.Count;
            ArrayList possibleDoubleMappings = new ArrayList(lengthKEY);
            ArrayList possibleDoubleMappingsColumnNames = new ArrayList(lengthKEY);
            for (int j = 0; j < lengthKEY; j++)
            {
                MappingLinkEntity mappingLinkEntity = MappingLinks[j];
                if (mappingLinkEntity.IsKey)
                {
                    if (!possibleDoubleMappings.Contains(mappingLinkEntity.TargetColumn))
                    {
                        possibleDoubleMappings.Add(mappingLinkEntity.TargetColumn);
                    }
                    SourceItemEntity item = _sourceItemMappings[mappingLinkEntity.TargetColumn] as SourceItemEntity;
                    item.IsSelected = true;
                    // Key captions K_0, K_1, ... follow the order of the key links, and this is
                    // how the imported table's K_ columns are read back below. Captions set here
                    // override any P, F or R caption given to the same item above.
                    item.Caption = "K_" + (mk++).ToString();
                    if (!possibleDoubleMappingsColumnNames.Contains(item.Caption))
                    {
                        possibleDoubleMappingsColumnNames.Add(item.Caption);
                    }
                }
            }
            Imports i = new Imports(MainTask, the_context);
            i.ImportDiagram(_targetDiagram, _targetDiagram.Name + "__$PRIMARY_KEYS");
            string tableName = System.Prefix.Value + "IMPORTED_" + _targetDiagram.Name + "__$PRIMARY_KEYS";
            DataTable dtKeys = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(-1), "SELECT * FROM \"" + tableName + "\" order by 1,2");
            Hashtable hKeys = new Hashtable();
            string rowValues = "";
            foreach (SourceItemEntity item in sourceInfo.Keys)
            {
                item.IsSelected = (bool)((object[])sourceInfo[item])[0];
                item.Caption = (string)((object[])sourceInfo[item])[1];
                item.FlagAsSaved();
            }
            // Each row is keyed by its non-empty K_ values, each followed by #, for example
            // "12#A#". A key is added after every K_ column, so prefixes such as "12#" are stored
            // too, and the first row to reach a key keeps it.
            foreach (DataRow row in dtKeys.Rows)
            {
                rowValues = "";
                for (int k = 0; k < dtKeys.Columns.Count; k++)
                {
                    if (row.Table.Columns.Contains("K_" + k))
                    {
                        string rowVal = row["K_" + k].ToString();
                        if (rowVal != "")
                            rowValues += rowVal + "#";
                        if (!hKeys.ContainsKey(rowValues))
                        {
                            hKeys.Add(rowValues, row);
                        }
                    }
                }
            }
            // The work table is dropped only after all rows have been collected into hKeys.
            i.ExecuteSQL("DROP TABLE \"" + tableName + "\"");
            return hKeys;
        }

        /// <summary>
        /// Builds a NOLOGGING CREATE INDEX statement. keyList must end with ", "; with an empty
        /// list Substring throws. Example: table T and keyList "A", "B", give the column list "A",
        /// "B" and the index name T_A_ B_idx, because commas become underscores and quotes are
        /// removed while the space stays.
        /// </summary>
        private string createIndex(string tableName, string keyList, string owner)
        {
            //We leave the 2 last chars off (,_)
            keyList = keyList.Substring(0, keyList.Length - 2);
            string nm = keyList.Replace(",", "_").Replace("\"", "");
            return string.Format(@"CREATE INDEX ""{0}_{1}_idx""
on ""{3}"".""{0}"" ({2})
NOLOGGING", tableName, nm, keyList, owner);
        }

        /// <summary>
        /// Key links that are not DisplayOnly contribute their TargetColumn text, quoted, as index
        /// columns. Unlike the write paths, the caption is not translated through
        /// _sourceItemMappings.
        /// </summary>
        private string getCreateIndexAndKeys(string indexTable, string owner)
        {
            string keyList = "";
            foreach (MappingLinkEntity mappingLinkEntity in MappingLinks)
            {
                if (!mappingLinkEntity.DisplayOnly)
                {
                    if (mappingLinkEntity.IsKey)
                    {
                        keyList += @"""" + mappingLinkEntity.TargetColumn + @""", ";
                    }
                }
            }
            return createIndex(indexTable, keyList, owner);
        }

        /// <summary>
        /// Reads the first consolidation task's DB options. When useIndex is set, the index is
        /// built on the target diagram's first source under the given owner.
        /// </summary>
        private string getCreateIndexString(string owner)
        {
            bool useIndex = false;
            int indexAfter = 0;
            bool allColumns = false;
            MainTask.ConsolidationTask[0].GetDBOptions(out useIndex, out indexAfter, out allColumns);
            if (useIndex)
            {
                string tableName = FindTargetDiagram().Sources[0].Name;
                return getCreateIndexAndKeys(tableName, owner);
            }

            return "";
        }

        /// <summary>
        /// return if the table has children
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private bool hasChildren(SourceEntity source)
        {
            if (source.SourceSourceAsParent.Count > 0) return true;
            return false;
        }
        /// <summary>
        /// Picks the literal for NewValues[j] from the type stored in rec.ColumnTypes: first under
        /// "T"+j, then under "S"+j when that entry is missing or DBNull. Non-empty DateTime values,
        /// and any value shaped like the timestamp pattern below, become to_timestamp calls.
        /// Everything else becomes a single-quoted string.
        /// </summary>
        private string formatValue(Pivot rec, int j)
        {
            string val = "";
            string T = "T" + j;
            string S = "S" + j;
            object o = rec.ColumnTypes[T];
            if (o == null || o.ToString() == "System.DBNull")
            {
                o = rec.ColumnTypes[S];
            }
            if (o.ToString() == "System.DateTime" && !string.IsNullOrEmpty(rec.NewValues[j]))
            {
                val = formatValueDateTime(rec, j);
            }
            else
            {
                // Four digits, two two-digit groups, a space, then hh:mm:ss and three fraction
                // digits. The unescaped dots match any single character, so the separators are not
                // fixed.
                Regex r = new Regex(@"^[0-9]{4}.[0-1][0-9].[0-3][0-9]\s[0-2][0-9]:[0-5][0-9]:[0-5][0-9].[0-9]{3}$");
                if (r.IsMatch(rec.NewValues[j] ?? ""))
                {
                    val = formatValueDateTime(rec, j);
                }
                else
                {
                    // Single quotes are doubled and null becomes ''. For example, O'Brien is
                    // written as 'O''Brien'.
                    val = string.Format("'{0}'", (rec.NewValues[j] ?? "").Replace("'", "''"));
                }
            }
            return val;
        }

        /// <summary>
        /// Splits the value at its first space into a date part and a time part. The value must
        /// contain a space, otherwise date[1] does not exist and indexing throws. Dots in the date
        /// part become hyphens, and both parts, with single quotes doubled, go into a to_timestamp
        /// call with the mask 'YYYY.MM.DD HH24:MI:SS.FF3'.
        /// </summary>
        private string formatValueDateTime(Pivot rec, int j)
        {
            char[] splitter = { ' ' };
            string[] date = rec.NewValues[j].Split(splitter, 2);
            return "to_timestamp('" + date[0].Replace(".", "-").Replace("'", "''") + " " + date[1].Replace("'", "''") + "', 'YYYY.MM.DD HH24:MI:SS.FF3')";
        }
        #endregion
        #endregion
        #endregion
    }
}
