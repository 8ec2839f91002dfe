/*
 * Wraps one connection to an asset-management API whose implementation class is picked by name at
 * run time, and turns its int handles and status codes into checked .NET calls. Connections,
 * tables, fields, records and links are all plain int handles, where zero means failure. Each
 * failure goes to ShowError, which either throws or passes the text to AddMsg, depending on the
 * caller's raiseError flag. AMLinkContext caches link handles and table names per relation, so
 * CreateLink and DeleteLink resolve a relation only once per context and release those handles
 * when the context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SYVIVO.TraceNamespace;

namespace LORBEFEN.Datasource
{
    /// <summary>
    /// Class to handle passing the link context from caller to callee.
    /// Allocates a lot of small strings, e.g. for each values
    /// </summary>
    public class AMAPI
    {
        /// <summary>
        /// Per-batch cache filled by PrepContext and keyed by relation name: the link handle, plus
        /// the SQL names of the link's source and target tables. Dispose releases each cached link
        /// handle through the owning AMAPI and then nulls the dictionaries, so a second Dispose
        /// returns at once.
        /// </summary>
        public class AMLinkContext : IDisposable
        {
            private AMAPI amapi;

            internal Dictionary<string, int> nameToLinkHandle = new Dictionary<string, int>();
            internal Dictionary<string, string> linkToFromTableName = new Dictionary<string, string>();
            internal Dictionary<string, string> linkToToTableName = new Dictionary<string, string>();

            public AMLinkContext(AMAPI amapi)
            {
                this.amapi = amapi;
            }

            public void Dispose()
            {
                if (nameToLinkHandle == null) return;

                foreach (int h in nameToLinkHandle.Values)
                    amapi.ReleaseHandle(h);

                nameToLinkHandle = null;
                linkToFromTableName = null;
                linkToToTableName = null;
            }
        }

        public delegate void AddMsgDelegate(String msg);
        /// <summary>
        /// Receives the text of errors that were checked with raiseError false; when no handler is
        /// attached, such errors produce no output at all.
        /// </summary>
        public AddMsgDelegate AddMsg;

        private int _handle;
        /// <summary>
        /// Shared output buffer for every API call that writes text: labels, SQL names and error
        /// messages. Its capacity is passed to the API as the maximum length. Getters return a
        /// ToString copy, so later calls that rewrite the buffer do not change strings already
        /// handed out.
        /// </summary>
        StringBuilder _buffer = new StringBuilder(4096);
        private IAmAPI _amapi;

        /// <summary>
        /// Fails with an exception in three cases: no type of that name exists, the type does not
        /// implement IAmAPI, or the connection cannot be opened.
        /// </summary>
        public AMAPI(String connection, string user, string password, string version)
        {
            // The version string picks an implementation class by name within the AMImpl
            // namespace, e.g. "aamapi51" loads LORBEFEN.Datasource.AMImpl.aamapi51.
            Type type = Type.GetType("LORBEFEN.Datasource.AMImpl." + version);
            if (type == null)
            {
                throw new Exception("API '" + version + "' not found!");
            }
            // Activator needs a public parameterless constructor; the 'as' cast yields null when
            // the created object is not an IAmAPI.
            _amapi = Activator.CreateInstance(type) as IAmAPI;
            if (_amapi == null)
            {
                throw new Exception("API '" + version + "' could not be instantiated!");
            }
            // Checked with raiseError true, so a zero connection handle throws with the API's
            // error text and no instance is returned.
            _handle = _amapi.AmApiOpenConnection(connection, user, password);
            CheckHandle(_handle, "OpenConnection", true);
        }

        public bool Connected { get { return _handle != 0; } }

        /// <summary>
        /// Zero means success. Any other value is reported as an error code, and the code appears
        /// in the message.
        /// </summary>
        public void CheckResult(int result, string function, bool raiseError)
        {
            if (result == 0) return;
            ShowError(result, function, raiseError);
        }

        /// <summary>
        /// Non-zero means a valid handle. A zero handle is reported without an error code, because
        /// the code passed on is 0.
        /// </summary>
        public void CheckHandle(int handle, string function, bool raiseError)
        {
            if (handle != 0) return;
            ShowError(handle, function, raiseError);
        }

        /// <summary>
        /// Same pattern as CheckHandle: a count of zero is treated as a failure.
        /// </summary>
        public void CheckCount(int count, string function, bool raiseError)
        {
            if (count != 0) return;
            ShowError(count, function, raiseError);
        }

        /// <summary>
        /// Ticks of 1970-01-01 shifted by the local UTC offset in force when the type is
        /// initialised. It is computed once, so a later offset change such as daylight saving is
        /// not picked up. Example: at +02:00 the base is 1970-01-01 02:00, so N2U of local 02:00:10
        /// on that day gives 10.
        /// </summary>
        static long baseunix = (new DateTime(1970, 1, 1, 0, 0, 0) + TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now)).Ticks;

        /// <summary>
        /// Reads the connection's last error text into _buffer and prefixes the function name.
        /// Example: CheckResult(5, "InsertRecord", false) sends "InsertRecord: Error code 5: "
        /// followed by the API text to AddMsg. With raiseError true, the same text becomes the
        /// exception message and AddMsg is not called.
        /// </summary>
        private void ShowError(int code, string function, bool raiseError)
        {
            _amapi.AmApiLastErrorMsg(_handle, _buffer, _buffer.Capacity);
            if (code != 0)
            {
                _buffer.Insert(0, function + ": Error code " + code + ": ");
            }
            else
            {
                _buffer.Insert(0, function + ": ");
            }

            if (raiseError)
            {
                throw new Exception(_buffer.ToString());
            }

            if (AddMsg != null)
            {
                AddMsg(_buffer.ToString());
            }
        }

        // Create a new record of the given table name
        public int CreateRecord(String tableName)
        {
            int handle = _amapi.AmApiCreateRecord(_handle, tableName);
            CheckHandle(handle, "CreateRecord", true);
            return handle;
        }

        // Returns a AMFieldTypes for a given field
        public AMFieldTypes GetFieldType(int handle)
        {
            // Plain int-to-enum cast, so an unknown type code becomes an AMFieldTypes value with
            // no named member.
            return (AMFieldTypes)_amapi.AmApiGetFieldType(handle);
        }

        // Set a string value for a field
        public void SetFieldStrValue(int handle, string fieldname, string value)
        {
            int result = _amapi.AmApiSetFieldStrValue(handle, fieldname, value);
            // Checked as a status code, so a non-zero return is logged with its error code.
            CheckResult(result, "SetFieldStrValue", false);
        }

        // Set a long value for a field
        public void SetFieldLongValue(int handle, string fieldname, int value)
        {
            // Like the other setters, a failed status is only reported through AddMsg, and the
            // caller carries on.
            int result = _amapi.AmApiSetFieldLongValue(handle, fieldname, value);
            CheckResult(result, "SetFieldLongValue", false);
        }

        // Set a double value for a field
        public void SetFieldDoubleValue(int handle, string fieldname, double value)
        {
            int result = _amapi.AmApiSetFieldDoubleValue(handle, fieldname, value);
            CheckResult(result, "SetFieldDoubleValue", false);
        }

        // Set a date value for a field
        public void SetFieldDateValue(int handle, string fieldname, int value)
        {
            int result = _amapi.AmApiSetFieldDateValue(handle, fieldname, value);
            CheckResult(result, "SetFieldDateValue", false);
        }

        // Insert a new record, closes its handle
        public void InsertRecord(int handle)
        {
            int result = _amapi.AmApiInsertRecord(handle);
            CheckResult(result, "InsertRecord", false);
        }

        // Update the record, which must have been obtained by GetRecordFromMainId, closes its handle
        public void UpdateRecord(int handle)
        {
            int result = _amapi.AmApiUpdateRecord(handle);
            CheckResult(result, "UpdateRecord", false);
        }

        // Close the connection to the database (also closes all handles)
        public void ReleaseConnection()
        {
            // Checked with raiseError true, so a failed release throws. The connection handle
            // itself is not reset, so Connected stays true afterwards.
            int result = _amapi.AmApiReleaseConnection(_handle);
            CheckResult(result, "AmReleaseConnection", true);
        }

        // Close a handle, rather than all handles for the connection
        public void ReleaseHandle(int handle)
        {
            int result = _amapi.AmApiReleaseHandle(handle);
            CheckResult(result, "ReleaseHandle", false);
        }

        public int GetTableCount()
        {
            int count = _amapi.AmApiGetTableCount(_handle);
            // A table count of zero is treated as an error and throws.
            CheckCount(count, "GetTableCount", true);
            return count;
        }

        public int GetTable(int pos)
        {
            int handle = _amapi.AmApiGetTable(_handle, pos);
            CheckHandle(handle, "GetTable", true);
            return handle;
        }

        public String GetTableSqlName(int handle)
        {
            // The name is written into the shared buffer. A failed call throws rather than
            // returning stale buffer contents.
            int result = _amapi.AmApiGetTableSqlName(handle, _buffer, _buffer.Capacity);
            CheckResult(result, "GetTableSqlName", true);
            return _buffer.ToString();
        }

        public int GetFieldCount(int handle)
        {
            int count = _amapi.AmApiGetFieldCount(handle);
            CheckCount(count, "GetFieldCount", true);
            return count;
        }


        public String GetTableLabel(int handle)
        {
            int result = _amapi.AmApiGetTableLabel(handle, _buffer, _buffer.Capacity);
            CheckResult(result, "GetTableLabel", true);
            return _buffer.ToString();
        }

        public String GetFieldLabel(int handle)
        {
            int result = _amapi.AmApiGetFieldLabel(handle, _buffer, _buffer.Capacity);
            CheckResult(result, "GetFieldLabel", true);
            return _buffer.ToString();
        }

        public String GetFieldSqlName(int handle)
        {
            int result = _amapi.AmApiGetFieldSqlName(handle, _buffer, _buffer.Capacity);
            CheckResult(result, "GetFieldSqlName", true);
            return _buffer.ToString();
        }

        public int GetField(int handle, int pos)
        {
            int hnd = _amapi.AmApiGetField(handle, pos);
            CheckHandle(hnd, "GetField", true);
            return hnd;
        }

        // Get a record for the given table name and primary key
        public int GetRecordFromMainId(String tableName, int id)
        {
            int handle = _amapi.AmApiGetRecordFromMainId(_handle, tableName, id);
            // Not raising: when no record has that id, the method returns 0 after reporting
            // through AddMsg, so callers must test for 0.
            CheckHandle(handle, "GetRecordFromMainId", false);
            return handle;
        }

        /// <summary>
        /// Prep the ctx object given the relation name.
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="relationName"></param>
        private void PrepContext(AMLinkContext ctx, string relationName)
        {
            int handle;
            if (!ctx.nameToLinkHandle.TryGetValue(relationName, out handle))
            {
                int tableCount = _amapi.AmApiGetTableCount(this._handle);
                for (int t = 0; t < tableCount; t++)
                {
                    int th = _amapi.AmApiGetTable(_handle, t);
                    handle = _amapi.AmApiGetLinkFromName(th, relationName);
                    if (handle != 0) break;
                    _amapi.AmApiReleaseHandle(th);
                }
                ctx.nameToLinkHandle.Add(relationName, handle);
            }

            string fromTableName;
            if (!ctx.linkToFromTableName.TryGetValue(relationName, out fromTableName))
            {
                // Uses a local 1024-char buffer rather than _buffer, so error text and getter
                // results held in _buffer are not overwritten.
                StringBuilder buffer = new StringBuilder(1024);
                int fromTable = _amapi.AmApiGetSourceTable(handle);
                _amapi.AmApiGetTableSqlName(fromTable, buffer, buffer.Capacity);
                fromTableName = buffer.ToString();
                ctx.linkToFromTableName.Add(relationName, fromTableName);
                _amapi.AmApiReleaseHandle(fromTable);
            }

            string toTableName;
            if (!ctx.linkToToTableName.TryGetValue(relationName, out toTableName))
            {
                StringBuilder buffer = new StringBuilder(1024);
                int fromTable = _amapi.AmApiGetTargetTable(handle);
                _amapi.AmApiGetTableSqlName(fromTable, buffer, buffer.Capacity);
                toTableName = buffer.ToString();
                ctx.linkToToTableName.Add(relationName, toTableName);
                _amapi.AmApiReleaseHandle(fromTable);
            }
        }

        /// <summary>
        /// Looks up both records by primary id in the source and target tables of the relation. It
        /// returns -1 when either record is missing, and otherwise returns the API status, where 0
        /// means success. Both record handles are released on every path that opened them.
        /// </summary>
        public int CreateLink(AMLinkContext ctx, int fromID, int toID, String relationName)
        {
            PrepContext(ctx, relationName);

            String fromTableName = ctx.linkToFromTableName[relationName];
            int recordFromHandle = _amapi.AmApiGetRecordFromMainId(_handle, fromTableName, fromID);

            String toTableName = ctx.linkToToTableName[relationName];
            int recordToHandle = _amapi.AmApiGetRecordFromMainId(_handle, toTableName, toID);

            // Returns -1 without calling the API when either record is missing; any record handle
            // that was opened is released on this path.
            if (recordFromHandle == 0 || recordToHandle == 0)
            {
                if (recordFromHandle != 0) _amapi.AmApiReleaseHandle(recordFromHandle);
                if (recordToHandle != 0) _amapi.AmApiReleaseHandle(recordToHandle);
                return -1;
            }
            // Not raising: a failed link is reported through AddMsg, and its status code is still
            // returned to the caller.
            int result = _amapi.AmApiCreateLink(recordFromHandle, relationName, recordToHandle);
            CheckResult(result, "CreateLink", false);
            _amapi.AmApiReleaseHandle(recordFromHandle);
            _amapi.AmApiReleaseHandle(recordToHandle);

            return result;
        }

        /// <summary>
        /// Same flow and return values as CreateLink, except that the API call removes the link
        /// between the two records.
        /// </summary>
        public int DeleteLink(AMLinkContext ctx, int fromID, int toID, String relationName)
        {
            PrepContext(ctx, relationName);

            String fromTableName = ctx.linkToFromTableName[relationName];
            int recordFromHandle = _amapi.AmApiGetRecordFromMainId(_handle, fromTableName, fromID);

            String toTableName = ctx.linkToToTableName[relationName];
            int recordToHandle = _amapi.AmApiGetRecordFromMainId(_handle, toTableName, toID);

            if (recordFromHandle == 0 || recordToHandle == 0)
            {
                if (recordFromHandle != 0) _amapi.AmApiReleaseHandle(recordFromHandle);
                if (recordToHandle != 0) _amapi.AmApiReleaseHandle(recordToHandle);
                return -1;
            }
            int result = _amapi.AmApiDeleteLink(recordFromHandle, relationName, recordToHandle);
            CheckResult(result, "DeleteLink", false);
            _amapi.AmApiReleaseHandle(recordFromHandle);
            _amapi.AmApiReleaseHandle(recordToHandle);

            return result;
        }
        public bool IsFieldPrimaryKey(int handle)
        {
            // Only a return value of exactly 1 counts as a key; any other value gives false.
            return _amapi.AmApiIsFieldPrimaryKey(handle) == 1;
        }
        // Delete a record, closes its handle
        public void DeleteRecord(int handle)
        {
            int result = _amapi.AmApiDeleteRecord(handle);
            CheckResult(result, "DeleteRecord", false);
        }

        /// <summary>
        /// Convert .net DateTime to asset manager unix type.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int N2U(DateTime dt)
        {
            // Integer division truncates toward zero, so milliseconds are dropped. The unchecked
            // cast to int keeps only the low 32 bits of larger values.
            long newUnixLong = (dt.Ticks - baseunix) / TimeSpan.TicksPerSecond;
            return (int)newUnixLong;
        }

        /// <summary>
        /// Converts text to the setter that matches the field type. Parse errors surface as
        /// FormatException or OverflowException before the API is called.
        /// </summary>
        internal void SetFieldValue(int hRecord, string field, string value, AMFieldTypes fieldType)
        {
            int result = 0;
            switch (fieldType)
            {
                case AMFieldTypes.amByte:
                case AMFieldTypes.amShort:
                case AMFieldTypes.amInt:
                    // Parsed with the current culture. Byte and short fields are still sent
                    // through the long setter.
                    int intValue = int.Parse(value);
                    result = _amapi.AmApiSetFieldLongValue(hRecord, field, intValue);
                    break;
                case AMFieldTypes.amFloat:
                case AMFieldTypes.amDouble:
                    // Current culture decides the decimal separator, so "1,5" and "1.5" can parse
                    // differently on different machines.
                    double dblValue = double.Parse(value);
                    result = _amapi.AmApiSetFieldDoubleValue(hRecord, field, dblValue);
                    break;
                case AMFieldTypes.amString:
                case AMFieldTypes.amLongText:
                    result = _amapi.AmApiSetFieldStrValue(hRecord, field, value);
                    break;
                case AMFieldTypes.amBinary:
                    // Binary fields, and any type not listed here, throw before the API is called.
                    throw new NotImplementedException("Consolidation of " + fieldType.ToString());
                case AMFieldTypes.amDatetime:
                case AMFieldTypes.amDate:
                    // Tried in order with the current culture. Example: "2021.03.04 05:06:07"
                    // matches the second format. A time-only value such as "12:30:00" gets today's
                    // date.
                    string[] fmt = new[] { "yyyy.MM.dd HH:mm:ss.fff", "yyyy.MM.dd HH:mm:ss",
                        "yyyy.MM.dd", "HH:mm:ss.fff", "HH:mm:ss"};
                    DateTime dtValue = DateTime.ParseExact(value, fmt, null, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                    result = _amapi.AmApiSetFieldDateValue(hRecord, field, N2U(dtValue));
                    break;
                default:
                    throw new NotImplementedException("Consolidation of " + fieldType.ToString());
            }
            // Unlike the typed setters above, a failed status here throws.
            CheckResult(result, "SetFieldValue", true);
        }
    }
}
