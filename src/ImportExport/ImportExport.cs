/*
 * Copies a Solution row and every row linked to it between a SQL Server database and a binary
 * file. Initialize must run first: it reads the schema catalog into the ExportTable and
 * ExportField objects held in _tables, and records which tables reference which. Export starts
 * from a root row and walks references with ProcessRecord to collect Record objects. It then
 * writes a header, the column layout, the data source names, the records and the CAT_ asset
 * tables. Import reads the same layout and builds one T-SQL script, in which each new identity
 * value is kept in a variable. It runs that script in up to two transactions, then recreates the
 * asset tables and rewrites literals that hold task ids.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Threading;
using System.Collections.Specialized;
using LORBEFEN.EntityClasses;
using LORBEFEN.Core;
using LORBEFEN.HelperClasses;
using SYVIVO.Common;

namespace LORBEFEN.ImportExport
{
	/// <summary>
	/// No member here clears _records, _recordsHash or the caches, so an instance keeps everything
	/// it has collected across calls.
	/// </summary>
	public class ImportExport
    {
        #region Members

        /// <summary>
        /// Path that ObjectName and Import open with Reader and that Export overwrites with Writer;
        /// no file is touched until one of those runs.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// Set by Initialize; every method that queries reopens it when it is not open instead of
        /// creating a new one.
        /// </summary>
        public SqlConnection Connection;
        
        /// <summary>
        /// Two-level lookup: table, then row id, then a Hashtable of values. Returns null when the
        /// table has no entry or the row id is absent.
        /// </summary>
        public Hashtable GetCachedValues(ExportTable table, int rowID)
        {
            Hashtable rowIDs = _cachedValues[table] as Hashtable;
            
            if (rowIDs != null)
            {
                rowIDs = rowIDs[rowID] as Hashtable;
            }
            
            return rowIDs;
        }
        
        /// <summary>
        /// Creates the per-table Hashtable on first use. Adding the same rowID twice for one table
        /// throws, because Hashtable.Add rejects duplicate keys.
        /// </summary>
        public void AddCachedValues(ExportTable table, int rowID, Hashtable values)
        {
            Hashtable rowIDs = _cachedValues[table] as Hashtable;
            
            if (rowIDs == null)
            {
                rowIDs = new Hashtable();
                _cachedValues[table] = rowIDs;
            }
            
            rowIDs.Add(rowID, values);
        }

        /// <summary>
        /// The key has the same "Table###RowID" form that AddRecord stores, e.g. "Task###42".
        /// Returns null when that row has not been collected.
        /// </summary>
        public Record FindRecord(string tableName, int rowID)
        {
            return _recordsHash[tableName + "###" + rowID] as Record;
        }

        #region "Solution"

        /// <summary>
        /// Cached by ObjectName; Import overwrites it with the name it reads.
        /// </summary>
        private string _objectName;
        /// <summary>
        /// In Export, maps the DataSource RowID to its lowercased name. Import only resets it.
        /// </summary>
        private Hashtable allDatasources;
        /// <summary>
        /// In Import, maps the lowercased DataSource name to its RowID in the target database.
        /// </summary>
        private Hashtable availDatasources;

        /// <summary>
        /// Collected records in the order they are added. Export writes them in exactly this order,
        /// and Import processes them in the order read.
        /// </summary>
        private ArrayList _records = new ArrayList();

        /// <summary>
        /// Key "Table###OldRowID" to Record, used by FindRecord so a row is collected at most once.
        /// </summary>
        private Hashtable _recordsHash = new Hashtable();

        /// <summary>
        /// Table name to ExportTable. GetTable reads it and AddExportTable fills it.
        /// </summary>
        private Hashtable _tables = new Hashtable();

        /// <summary>
        /// ExportTable to a Hashtable of row id to value Hashtable; used by GetCachedValues and
        /// AddCachedValues.
        /// </summary>
        private Hashtable _cachedValues = new Hashtable();
        /// <summary>
        /// Key "PkName###Table###Column" to a Hashtable that maps a referenced id to an ArrayList
        /// of referencing primary keys. It is filled lazily by ProcessRecord.
        /// </summary>
        private Hashtable _cachedUsedByValues = new Hashtable();

        /// <summary>
        /// Names appended by BlockTable, duplicates included. They are exposed only through
        /// BlockedTables.
        /// </summary>
        private ArrayList _blockedTables = new ArrayList();

        /// <summary>
        /// Optional task filter set by Export. When null, all Task rows reachable from the root are
        /// exported.
        /// </summary>
        private ArrayList _selection;

        public void BlockTable(string tableName)
        {
            _blockedTables.Add(tableName);
        }

        public ArrayList BlockedTables
        {
            get { return _blockedTables; }
        }
		
        #endregion

        #endregion

        #region Methods

        #region "Common"
        /// <summary>
        /// Only stores the path; no database or file access happens here.
        /// </summary>
        public ImportExport(string fileName)
        {
            _fileName = fileName;
        }

        /// <summary>
        /// Loads the schema of every user table into ExportTable and ExportField objects. It then
        /// fills each table's UsedByTables, which ProcessRecord walks to find child rows.
        /// </summary>
        public void Initialize()
        {
            // An already-open connection is reused as it is.
            Connection = DbUtils.CreateConnection();

            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }

            // Returns one row per column of each user table (xtype 'U'). It gives the type code,
            // nullability and identity flag, where status bit 0x80 is read as identity. For a
            // referencing column it also gives the target table and column, and whether the target
            // is an identity column. Sorting by table then column keeps each table's rows
            // together.
            SqlCommand cmd = new SqlCommand(
              @"select o.name TableName, c.name ColumnName, cast(c.xtype as int) xtype, CAST(c.IsNullable as bit), 
CAST(case when (c.status & 0x80) = 0x80 then 1 else 0 end as bit) as Autonumber, 
rf.name ToTable, rfc.Name ToColumn, cast(case when (rfc.status & 0x80) = 0x80 then 1 else 0 end as bit) as ToAutonumber 
from syscolumns c 
join sysobjects o on o.id = c.id 
left join sysforeignkeys f on f.fkeyid = o.id and c.colid = f.fkey 
left join sysobjects rf on rf.id = f.rkeyid 
left join syscolumns rfc on rf.id = rfc.id and f.rkey = rfc.colid 
where o.xtype = N'U' 
order by 1,2 
",
              Connection);
            SqlDataReader sdr = cmd.ExecuteReader();

            //create tables and fields
            String tableName = "";
            ExportTable table = null;
            // A new ExportTable starts whenever the table name changes. This relies on the ORDER
            // BY; without it one table would be split into several objects.
            while (sdr.Read())
            {
                string createTable = sdr.GetString(0);
                if (createTable != tableName)
                {
                    table = new ExportTable(this, createTable);
                    tableName = createTable;
                }
                // Fields arrive in alphabetical order here. Import later calls ReorderFields so
                // they follow the order stored in the file.
                ExportField field = new ExportField(table, sdr.GetString(1));
                field.xtype = sdr.GetInt32(2);

                field.Isnullable = sdr.GetBoolean(3);
                field.Autonumber = sdr.GetBoolean(4);
                if (!sdr.IsDBNull(5)) field.ToTable = sdr.GetString(5);
                if (!sdr.IsDBNull(6)) field.ToColumn = sdr.GetString(6);

                field.ToAutonumber = sdr.GetBoolean(7);
                // The identity column becomes the table's primary key name. That name is used in
                // UPDATE statements and in child lookups.
                if (field.Autonumber) table.PkName = field.Name;
            }
            // The reader is closed before the connection is used again, since a SqlConnection
            // allows one open reader by default.
            sdr.Close();

            //set UsedByTables
            foreach (ExportTable tbl in _tables.Values)
            {
                foreach (ExportField f in tbl.Fields)
                {
                    if (f.ToColumn != null)
                    {
                        // Throws if the referenced table was not read above.
                        ExportTable t = this.GetTable(f.ToTable);
                        foreach (ExportField f2 in t.Fields)
                        {
                            if (f2.Name == f.ToColumn)
                            {
                                if (!t.UsedByTables.Contains(tbl))
                                    t.UsedByTables.Add(tbl);

                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the file header to return the stored object name, and caches it so later
        /// calls skip the file. It applies the same signature and version checks as Import.
        /// </summary>
        public string ObjectName()
        {
            if (_objectName != null) return _objectName;

            Reader sr = new Reader(_fileName);

            try
            {
                //Binary identification
                if (sr.ReadInteger() != 558711625)
                    throw new Exception("Specified file is not an ETL file");
                if (sr.ReadChar() != 'B')
                    throw new Exception("Specified file is not an ETL binary file");

                //compatibillity
                int version = sr.ReadInteger();
                if (version > 4)
                    throw new Exception("Specified file is not compatible with this version of ETL");
                if (version >= 4)
                {
                    // For version 4, a non-zero flag byte means 80 bytes follow. They are skipped
                    // here, while Import passes them to its callback.
                    if (sr.ReadByte() != 0)
                        sr.ReadBytes(80);
                }

                //creation properties
                sr.ReadLong();
                sr.ReadString();
                string objectType = sr.ReadString();
                if (objectType != "Solution")
                    throw new Exception("The import type " + objectType + " is not supported");
                
                _objectName = sr.ReadString();

                return _objectName;
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// A target of -1 means the main record is inserted as a new row rather than mapped onto an
        /// existing one.
        /// </summary>
        public int Import(Func<Byte[], bool> nameAndvalidate)
        {
            return Import(-1, nameAndvalidate);
        }

        public int Import(int targetSolution, Func<Byte[], bool> nameAndvalidate)
        {
            // The thread culture is swapped for a copy that uses '.' and '-'. Doubles appended to
            // the script then form valid T-SQL literals, e.g. 1.5 rather than 1,5. The outer
            // finally restores the original culture.
            var currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            var cloneCulture = (System.Globalization.CultureInfo)currentCulture.Clone();
            cloneCulture.NumberFormat.CurrencyDecimalSeparator = ".";
            cloneCulture.NumberFormat.NumberDecimalSeparator = ".";
            cloneCulture.NumberFormat.PercentDecimalSeparator = ".";
            cloneCulture.NumberFormat.NegativeSign = "-";
            System.Threading.Thread.CurrentThread.CurrentCulture = cloneCulture;

            try
            {
                Reader sr = new Reader(_fileName);
                StringBuilder sb = new StringBuilder("SET NOCOUNT ON\r\n");
                Dictionary<string, string> replaceIds = new Dictionary<string, string>();

                // Lookup of the byte values of the hex digits 0-9, a-f and A-F. It is used to
                // recognise 34-character Literal values of the form '#' plus 32 hex digits plus
                // '#'.
                bool[] mapping = new bool[256];
                mapping.Initialize();
                for (byte i = (byte)'0'; i <= (byte)'9'; i++) mapping[i] = true;
                for (byte i = (byte)'a'; i <= (byte)'f'; i++) mapping[i] = true;
                for (byte i = (byte)'A'; i <= (byte)'F'; i++) mapping[i] = true;

                try
                {
                    //Binary identification
                    if (sr.ReadInteger() != 558711625)
                        throw new Exception("Specified file is not an ETL file");
                    if (sr.ReadChar() != 'B')
                        throw new Exception("Specified file is not an ETL binary file");

                    //compatibillity
                    int version = sr.ReadInteger();
                    if (version > 4)
                        throw new Exception("Specified file is not compatible with this version of ETL");

                    // The callback is called exactly once before any database write. It gets the
                    // 80-byte block when the version 4 flag byte is 1, and null otherwise. A false
                    // result aborts the import.
                    bool nameAndValidateApplied = false;
                    if (version >= 4)
                    {
                        if (sr.ReadByte() == 1)
                        {
                            Byte[] seed = sr.ReadBytes(80);
                            if (!nameAndvalidate(seed))
                                throw new Exception("Import failed");
                            nameAndValidateApplied = true;
                        }
                    }

                    if (!nameAndValidateApplied)
                        if (!nameAndvalidate(null))
                            throw new Exception("Import failed");
                   
                    //creation properties
                    DateTime creationDate = DateTime.FromFileTimeUtc(sr.ReadLong());
                    string author = sr.ReadString();
                    string objectType = sr.ReadString();
                    if (objectType != "Solution")
                        throw new Exception("The import type " + objectType + " is not supported");

                    _objectName = sr.ReadString();
                    // Old RowID and table name of the main record. A record whose table matches
                    // tableName triggers the mid-import commit.
                    int mainRowID = sr.ReadInteger();
                    string tableName = sr.ReadString();

                    //columns in file
                    int tablesCount = sr.ReadInteger();
                    Hashtable orders = new Hashtable();
                    for (int i = 0; i < tablesCount; i++)
                    {
                        string table = sr.ReadString();
                        ListDictionary order = new ListDictionary();
                        int columnsCount = sr.ReadInteger();
                        for (int j = 0; j < columnsCount; j++)
                        {
                            string column = sr.ReadString();
                            Byte xtype = sr.ReadByte();

                            order.Add(column, xtype);
                        }
                        orders.Add(table, order);
                    }

                    foreach (string table in orders.Keys)
                    {
                        ExportTable order = _tables[table] as ExportTable;
                        if (order == null)
                            throw new Exception("Invalid importfile for this version of the ICM: Table " + table + " does not exist");
                        // Aligns Fields with the file order, so the value loop below reads each
                        // value into the right column.
                        order.ReorderFields(orders[table] as ListDictionary);
                    }

                    // When two data sources share a lowercased name, the first RowID read is kept.
                    availDatasources = new Hashtable();
                    if (Connection.State != ConnectionState.Open)
                        Connection.Open();
                    var datasourcesCommand = new SqlCommand("select RowID, Name from DataSource", Connection);
                    var reader = datasourcesCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        var name = reader.GetString(1).ToLower();
                        var value = reader.GetInt32(0);
                        if (!availDatasources.ContainsKey(name))
                            availDatasources.Add(name, value);
                    }
                    reader.Close();

                    // Every data source name in the file must exist here; the lookup uses the name
                    // exactly as stored. All missing names are gathered so one exception lists
                    // them all.
                    int missingCount = sr.ReadInteger();
                    allDatasources = new Hashtable();
                    var missingSources = new ArrayList();
                    for (int i = 0; i < missingCount; i++)
                    {
                        var dataSource = sr.ReadString();
                        if (!availDatasources.ContainsKey(dataSource))
                            missingSources.Add(dataSource);
                    }
                    if (missingSources.Count > 0)
                    {
                        var str = "The following DataSource are missing from this system:\r\n";
                        foreach (string s in missingSources)
                            str += "- " + s + "\r\n";
                        str += "Import cannot continue";
                        throw new Exception(str);
                    }

                    //read file and insert records
                    Hashtable mappingCategoryNodeIDs = new Hashtable();
                    Hashtable mappingTaskIDs = new Hashtable();
                    
                    // Rows of @tmp_trans are (old id, new id, type); type 1 is CategoryNode and
                    // type 2 is Task. The script selects this table at the end of each batch.
                    sb.Append("DECLARE @tmp_trans TABLE (oldID int, newID int, type int)\r\n");

                    // inserted holds the "Table###oldID" keys already emitted. refUpdate maps a
                    // key not yet emitted to the Updaters waiting for it. updateValues holds the
                    // Updaters created for the record being read.
                    ArrayList inserted = new ArrayList();
                    Hashtable refUpdate = new Hashtable();
                    ArrayList updateValues = new ArrayList();
                    int newSolutionID = -1;

                    sb.Append("BEGIN TRAN\r\n");
                    int recordsCount = sr.ReadInteger();
                    for (int i = 0; i < recordsCount; i++)
                    {
                        string recordTable = sr.ReadString();

                        // When importing into an existing solution, the main record gets no
                        // INSERT. Its values are still read so the file position stays aligned,
                        // and its variable is set to targetSolution.
                        bool isSolution = (targetSolution != -1) && (recordTable == tableName);

                        ExportTable table = this._tables[recordTable] as ExportTable;
                        
                        // The column list omits identity columns; the trailing ", " is removed by
                        // cutting two characters.
                        if (!isSolution)
                            sb.AppendFormat("INSERT INTO [{0}] (", recordTable);
                        foreach (ExportField fi in table.Fields)
                            if (!isSolution)
                            {
                                if (!fi.Autonumber)
                                    sb.AppendFormat("[{0}], ", fi.Name);
                            }
                        if (!isSolution)
                            sb.Length = sb.Length - 2;
                        if (!isSolution)
                            sb.Append(") VALUES (");
                        // Holds the record's old identity value from the file. It stays -1 when
                        // the table has no identity column.
                        int newID = -1;
                        foreach (ExportField field in table.Fields)
                        {
                            // Each field starts with a presence flag. For the identity column an
                            // integer follows regardless of the flag.
                            bool hasValue = sr.ReadBoolean();

                            if (field.Autonumber)
                            {
                                newID = sr.ReadInteger();
                            }
                            else
                            {
                                if (hasValue)
                                {
                                    switch (field.Type)
                                    {
                                        case SQLType.sql_bit:
                                            bool b = sr.ReadBoolean();
                                            if (!isSolution) sb.Append(b ? 1 : 0);
                                            break;

                                        case SQLType.sql_char:
                                            if (!isSolution) sb.Append("'" + sr.ReadString().Replace("'", "''") + "'");
                                            else sr.ReadString();
                                            break;

                                        case SQLType.sql_int:
                                            if (field.ToAutonumber)
                                            {
                                                // Data source references are stored by name and
                                                // replaced with the local RowID found above.
                                                if (field.ToTable.ToLower() == "datasource")
                                                {
                                                    var dataSourceName = sr.ReadString();
                                                    if (!isSolution)
                                                        sb.Append(availDatasources[dataSourceName].ToString());
                                                }
                                                else
                                                {
                                                    int dataValue = sr.ReadInteger();
                                                    string referenceKey = field.ToTable + "###" + dataValue;
                                                    
                                                    if (!isSolution)
                                                    {
                                                        // If the referenced row is already in the script,
                                                        // its variable is used. Otherwise NULL is written
                                                        // and an Updater is queued under the target's key.
                                                        // For example, a reference to CategoryNode 7 not yet
                                                        // inserted waits in refUpdate["CategoryNode###7"].
                                                        if (inserted.Contains(referenceKey))
                                                        {
                                                            sb.AppendFormat("@RowID_{0}_{1}", (uint)field.ToTable.GetHashCode(), dataValue);
                                                        }
                                                        else
                                                        {
                                                            ArrayList key = refUpdate[referenceKey] as ArrayList;
                                                            if (key == null)
                                                            {
                                                                key = new ArrayList();
                                                                refUpdate.Add(referenceKey, key);
                                                            }

                                                            Updater updater = new Updater(field);
                                                            key.Add(updater);
                                                            updateValues.Add(updater);

                                                            sb.Append("NULL");
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (!isSolution)
                                                    sb.Append(sr.ReadInteger());
                                                else sr.ReadInteger();
                                            }
                                            break;

                                        case SQLType.sql_smallint:
                                            if (!isSolution)
                                                sb.Append(sr.ReadInteger());
                                            else sr.ReadInteger();
                                            break;

                                        case SQLType.sql_varchar:
                                            string val = sr.ReadString();

                                            bool orig = false;
                                            // Candidates are GID values of non-main records, and
                                            // Literal values with exactly 34 characters and '#' at
                                            // both ends. A Literal also needs hex digits in
                                            // positions 1 to 32.
                                            if ((!isSolution && field.Name == "GID") || (field.Name == "Literal" && val.Length == 34 && val[0] == '#' && val[33] == '#'))
                                            {
                                                orig = true;
                                                if (field.Name == "Literal")
                                                {
                                                    byte[] bytes = Encoding.ASCII.GetBytes(val);
                                                    for (int j = 1; j < 33; j++)
                                                    {
                                                        if (!mapping[bytes[j]])
                                                        {
                                                            orig = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            // replaceIds gives each distinct old value one new
                                            // value, so equal values in different rows stay equal.
                                            // Guid format "N" yields 32 hex digits, so the
                                            // replacement keeps the #...# shape.
                                            if (orig)
                                            {
                                                string gid;
                                                if (!replaceIds.TryGetValue(val, out gid))
                                                {
                                                    gid = "#" + Guid.NewGuid().ToString("N") + "#";
                                                    replaceIds[val] = gid;
                                                }
                                                sb.Append("'" + gid + "'");
                                            }
                                            else
                                            {
                                                if (!isSolution)
                                                    sb.Append("'" + val.Replace("'", "''") + "'");
                                            }
                                            break;

                                        case SQLType.sql_tinyint:
                                            if (!isSolution)
                                                sb.Append(sr.ReadByte());
                                            else sr.ReadByte();
                                            break;

                                        case SQLType.sql_nvarchar:
                                            string val2 = sr.ReadString();
                                            if (!isSolution)
                                                sb.Append("'" + val2.Replace("'", "''") + "'");
                                            break;

                                        case SQLType.sql_double:
                                            if (!isSolution)
                                                sb.Append(sr.ReadDouble());
                                            else sr.ReadDouble();
                                            break;

                                        case SQLType.sql_uniqueidentifier:
                                            string val3 = sr.ReadString();
                                            if (!isSolution)
                                            {
                                                // A column named UID gets a fresh newid(); other
                                                // uniqueidentifier values are copied from the file.
                                                if (field.Name == "UID") sb.Append("newid()");
                                                else sb.AppendFormat("'{0}'", val3.Replace("'", "''"));
                                            }
                                            break;

                                        default: if (!isSolution) sb.Append("type " + field.Type.ToString()); break;
                                    }
                                }
                                else
                                {
                                    if (!isSolution)
                                        sb.Append("NULL");
                                }

                                // Every non-identity field is followed by ", ", which is removed
                                // after the loop.
                                if (!isSolution)
                                    sb.Append(", ");
                            }
                        }

                        // The Updaters created for this record learn its old id, so the later
                        // UPDATE can target it through its @RowID_ variable.
                        foreach (Updater u in updateValues)
                            u.RefRowID = newID;
                        updateValues.Clear();

                        if (!isSolution)
                        {
                            sb.Length = sb.Length - 2;
                            sb.Append(")\r\n");
                        }

                        // The variable name is @RowID_ followed by the unsigned hash of the table
                        // name and the old id. It is set from SCOPE_IDENTITY() right after the
                        // INSERT, or to targetSolution for the kept main record. The name is
                        // rebuilt the same way wherever a reference needs it within this run.
                        if (newID != -1)
                        {
                            sb.AppendFormat("DECLARE @RowID_{0}_{1} INT\r\nSET @RowID_{0}_{1} = {2}\r\n",
                            (uint)recordTable.GetHashCode(), newID, isSolution ? "" + targetSolution : "SCOPE_IDENTITY()");

                            // Only CategoryNode and Task rows are written to @tmp_trans, which
                            // maps their old ids to their new ones.
                            if (recordTable == "CategoryNode" || recordTable == "Task")
                            {
                                int tmpType = 0;
                                switch (recordTable)
                                {
                                    case "CategoryNode":
                                        tmpType = 1;
                                        break;
                                    case "Task":
                                        tmpType = 2;
                                        break;
                                }
                                sb.AppendFormat("INSERT INTO @tmp_trans VALUES({0}, @RowID_{1}_{0}, {2})\r\n", newID, (uint) recordTable.GetHashCode(), tmpType);
                            }

                            // Marks this row as inserted and emits an UPDATE for each earlier row
                            // waiting on it. Each UPDATE sets the waiting column to this row's
                            // variable and finds the waiting row by its own variable.
                            string key = recordTable + "###" + newID;
                            inserted.Add(key);

                            ArrayList updaters = refUpdate[key] as ArrayList;
                            if (updaters != null)
                            {
                                foreach (Updater u in updaters)
                                {
                                    ExportField field = u.Field;
                                    int p = u.RefRowID;

                                    sb.AppendFormat("UPDATE [{0}] SET [{1}] = @RowID_{2}_{3} WHERE [{4}] = @RowID_{5}_{6}\r\n",
                                    field.Table.Name, field.Name, (uint) recordTable.GetHashCode(), newID, field.Table.PkName, 
                                    (uint) field.Table.Name.GetHashCode(), p);
                                }
                            }
                        }

                        // When the main record is reached, the script so far is closed and run. A
                        // marker row (new main id, 99999, 99999) reports the new RowID. The script
                        // is then restarted with a new transaction and the main variable declared
                        // again. A second main record throws.
                        if (recordTable == tableName)
                        {
                            if (newSolutionID != -1)
                                throw new Exception("Main record already inserted");

                            sb.AppendFormat("INSERT INTO @tmp_trans VALUES(@RowID_{0}_{1}, 99999, 99999)\r\n", (uint)tableName.GetHashCode(), mainRowID);
                            sb.AppendFormat("select * from @tmp_trans\r\n");
                            sb.Append("COMMIT TRAN\r\n");

                            if (Connection.State != ConnectionState.Open)
                                Connection.Open();

                            var cmdMain = new SqlCommand(sb.ToString(), Connection);
                            SqlDataReader sdrMain = cmdMain.ExecuteReader();
                            while (sdrMain.Read())
                            {
                                int oldID = sdrMain.GetInt32(0);
                                int mappedID = sdrMain.GetInt32(1);
                                int type = sdrMain.GetInt32(2);

                                // The marker is recognised by 99999 in the new-id column, and its
                                // first column holds the main RowID. For example, if the main row
                                // gets identity 305, the marker is (305, 99999, 99999).
                                if (mappedID == 99999)
                                    newSolutionID = oldID;
                                else if (type == 1)
                                    mappingCategoryNodeIDs.Add(oldID, mappedID);
                                else if (type == 2)
                                    mappingTaskIDs.Add(oldID, mappedID);
                            }
                            sdrMain.Close();

                            // Passes the old and new main-id suffixes to the reader, e.g. "_42$"
                            // and "_305$". This is the form that appears in the CAT_<rowID>$ asset
                            // table names that Export collects.
                            sr.AddReplace("_" + mainRowID + "$", "_" + newSolutionID + "$");

                            // The variables of the first batch do not survive into the next one.
                            // Only the main record's variable is declared again, because later
                            // references use only that one.
                            sb.Length = 0;
                            sb.Append("SET NOCOUNT ON\r\nBEGIN TRAN\r\n");
                            sb.Append("DECLARE @tmp_trans TABLE (oldID int, newID int, type int)\r\n");
                            sb.AppendFormat("DECLARE @RowID_{0}_{1} as int\r\n", (uint)tableName.GetHashCode(), mainRowID);
                            sb.AppendFormat("SET @RowID_{0}_{1} = {2}\r\n", (uint)tableName.GetHashCode(), mainRowID, newSolutionID);
                        }
                    }

                    // Runs the rest of the script, or all of it if no main record was found. In
                    // that case newSolutionID stays -1. This batch uses the configured timeout,
                    // and the translation rows it returns extend both mappings.
                    sb.AppendFormat("select * from @tmp_trans\r\n");
                    sb.Append("COMMIT TRAN\r\n");

                    if (Connection.State != ConnectionState.Open)
                        Connection.Open();

                    var translationCommand =  new SqlCommand(sb.ToString(), Connection);
                    translationCommand.CommandTimeout = Settings.GetSqlTimeOut_ICM_DATA;
                    SqlDataReader translationReader = translationCommand.ExecuteReader();
                    while (translationReader.Read())
                    {
                        int oldID = translationReader.GetInt32(0);
                        int newID = translationReader.GetInt32(1);
                        int type = translationReader.GetInt32(2);

                        if (type == 1)
                            mappingCategoryNodeIDs.Add(oldID, newID);
                        else if (type == 2)
                            mappingTaskIDs.Add(oldID, newID);
                    }
                    translationReader.Close();

                    //Assets
                    OleDbConnection oconn = DataSourceEntity.ImportConnection(-1);
                    oconn.Open();
                    int assetsCount = sr.ReadInteger();
                    for (int i = 0; i < assetsCount; i++)
                    {
                        string key = sr.ReadString();
                        string quotedKey = "[" + key.Replace("]", "]]") + "]";

                        string sql = "CREATE TABLE " + quotedKey + " (RowID int identity(1,1), ParentID int, Caption nvarchar(1000), IconIndex int)";
                        new OleDbCommand(sql, oconn).ExecuteNonQuery();

                        sql = "";
                        int rowID = sr.ReadInteger();
                        while (rowID != -1)
                        {
                            int parentID = sr.ReadInteger();

                            int parentNewID = 0;
                            try
                            {
                                // ParentID is mapped through the CategoryNode ids. An unmapped
                                // parent makes the cast throw, and the catch turns that into 0.
                                parentNewID = (int)mappingCategoryNodeIDs[parentID];
                            }
                            catch
                            {
                                parentNewID = 0;
                            }

                            string caption = sr.ReadString();
                            int iconIndex = sr.ReadInteger();

                            sql += string.Format("INSERT INTO {0}(ParentID, Caption, IconIndex) VALUES ({1}, '{2}', {3} )\r\n",
                            quotedKey, parentNewID, caption.Replace("'", "''"), iconIndex);

                            rowID = sr.ReadInteger();
                        }
                        // All inserts for one table are sent as a single command, and only when
                        // the table has rows.
                        if (sql != "")
                            new OleDbCommand(sql, oconn).ExecuteNonQuery();
                    }

                    //Change ICMIns$cat$ to refer to new ICMIns$cat
                    string sqlUpdate2 = "";

                    // CategoryNode ids are no longer needed after the assets. The query picks the
                    // literals of Unify functoids in the new solution's diagrams.
                    mappingCategoryNodeIDs.Clear();
                    sqlUpdate2 += @" select p.RowID, p.Literal
from Functoid f
join ParamValueLiteral p on p.FunctoidID = f.RowID
join Diagram d on f.DiagramID = d.RowID
join Task t on t.RowID = d.TaskID
where t.SolutionID = " + newSolutionID + " and f.ClassName = 'Unify' AND Literal IS NOT NULL\r\n";

                    SqlCommand literalCommand = new SqlCommand(sqlUpdate2, Connection);
                    SqlDataReader literalReader = literalCommand.ExecuteReader();
                    sqlUpdate2 = "";
                    while (literalReader.Read())
                    {
                        int rowID = literalReader.GetInt32(0);
                        string literal = literalReader.GetString(1);
                        // The literal is read as "<task id>;rest". A mapped id has every "<id>;"
                        // occurrence replaced, e.g. "12;abc" becomes "57;abc" when 12 maps to 57.
                        // Unparsable literals are skipped silently.
                        int index = literal.IndexOf(";");

                        try
                        {
                            if (index != -1)
                            {
                                int literalCategoryNodeId = int.Parse(literal.Substring(0, index));
                                if (mappingTaskIDs.ContainsKey(literalCategoryNodeId))
                                {
                                    literal = literal.Replace(literalCategoryNodeId + ";", mappingTaskIDs[literalCategoryNodeId] + ";");
                                    sqlUpdate2 += "UPDATE ParamValueLiteral SET Literal = '" + literal.Replace("'", "''") + "' WHERE RowID = " + rowID + "\r\n";
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // UPDATEs are collected while the reader is open and run only after it is
                    // closed.
                    literalReader.Close();

                    if (sqlUpdate2 != "")
                        new SqlCommand(sqlUpdate2, Connection).ExecuteNonQuery();


                    // With a target solution, the main variable was set to targetSolution, so this
                    // returns that value.
                    return newSolutionID;
                }
                finally
                {
                    sr.Close();
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }

        /// <summary>
        /// A reference that waits for its target row. Field is the column to patch, and RefRowID is
        /// the old identity of the row that holds it.
        /// </summary>
        public class Updater
        {
            public Updater(ExportField field)
            {
                this.Field = field;
            }

            public ExportField Field;
            public int RefRowID;
        }

        public void Export(string tableName, int rowID, string objectName, SolutionEntity sol)
        {
            Export(tableName, rowID, objectName, null, sol);
        }

        /// <summary>
        /// Collects the root row and everything reachable from it, then writes the file sections in
        /// the order Import reads them.
        /// </summary>
        public void Export(string tableName, int rowID, string objectName, ArrayList selection, SolutionEntity sol)
        {
            _selection = selection;
            ProcessRecord(tableName, rowID);

            Writer wr = new Writer(_fileName);

            try
            {
                // Signature, format letter and version 4 are the values that Import and ObjectName
                // check.
                wr.WriteInteger(558711625);
                wr.WriteChar('B');
                
                //compatibillity
                wr.WriteInteger(4);
                // Flag 0 means no password block. Otherwise flag 1 is followed by 80 bytes: the
                // first 16 and the last 64 bytes of the stored password bytes. Import passes these
                // to its callback.
                if (sol.ValidatePW(""))
                {
                    wr.WriteByte(0);
                }
                else
                {
                    wr.WriteByte(1);

                    Byte[] inb = SYVIVO.Common.Encryption.StringToBytes(sol.Password);

                    Byte[] newb = SYVIVO.Common.Encryption.Concat(
                        SYVIVO.Common.Encryption.Sub(inb, 0, 16)
                        , SYVIVO.Common.Encryption.Sub(inb, inb.Length - 64, 64)
                        );

                    wr.WriteBytes(newb);
                }

                //creation properties
                DateTime now = DateTime.Now;
                // Stored as a UTC file time, which Import reads back with FromFileTimeUtc.
                wr.WriteLong(now.ToFileTimeUtc());

                // Fills the slot that Import reads as the author string.
                wr.WriteString("2.4.1821.1");

                wr.WriteString("Solution");
                wr.WriteString(objectName);

                wr.WriteInteger(rowID);
                wr.WriteString(tableName);

                //columns in file
                ArrayList tables = new ArrayList();
                foreach (Record record in _records)
                {
                    if (!tables.Contains(record.Table))
                        tables.Add(record.Table);
                }
                wr.WriteInteger(tables.Count);
                foreach (ExportTable table in tables)
                {
                    wr.WriteString(table.Name);
                    wr.WriteInteger(table.Fields.Count);
                    foreach (ExportField field in table.Fields)
                    {
                        wr.WriteString(field.Name);
                        wr.WriteByte((byte)field.xtype);
                    }
                }

                //export data sources
                allDatasources = new Hashtable();
                if (Connection.State != ConnectionState.Open) Connection.Open();
                var datasourcesCommand = new SqlCommand("select distinct d.RowID, d.Name \r\nfrom Solution s \r\njoin Task t on s.RowID = t.SolutionID \r\njoin DataSource d on d.RowID = t.DataSourceID \r\nwhere s.RowID = " + rowID, Connection);
                var reader = datasourcesCommand.ExecuteReader();
                while (reader.Read())
                {
                    allDatasources.Add(reader.GetInt32(0), reader.GetString(1).ToLower());
                }
                reader.Close();

                wr.WriteInteger(allDatasources.Count);
                foreach (int dataSourceID in allDatasources.Keys)
                    wr.WriteString(allDatasources[dataSourceID].ToString().ToLower());

                //records
                wr.WriteInteger(_records.Count);
                foreach (Record record in _records)
                {
                    wr.WriteString(record.Table.Name);

                    foreach (ExportField field in record.Table.Fields)
                    {
                        if (!field.Blocked)
                        {
                            object value = record.Data[field];
                            if (value == null || value == System.DBNull.Value)
                            {
                                wr.WriteBoolean(false);
                            }
                            else
                            {
                                wr.WriteBoolean(true);

                                if (field.ToTable != null && field.ToTable.ToLower() == "datasource")
                                {
                                    wr.WriteString(allDatasources[value].ToString());
                                }
                                else
                                    switch (field.Type)
                                    {
                                        case SQLType.sql_bit:
                                            wr.WriteBoolean((bool)value);
                                            break;
                                        case SQLType.sql_char:
                                            wr.WriteString((string)value);
                                            break;
                                        case SQLType.sql_int:
                                            wr.WriteInteger((int)value);
                                            break;
                                        case SQLType.sql_varchar:
                                            wr.WriteString((string)value);
                                            break;
                                        case SQLType.sql_tinyint:
                                            wr.WriteByte((byte)value);
                                            break;
                                        case SQLType.sql_smallint:
                                            wr.WriteInteger((short)value);
                                            break;
                                        case SQLType.sql_nvarchar:
                                            wr.WriteString((string)value);
                                            break;
                                        case SQLType.sql_double:
                                            wr.WriteDouble((double)value);
                                            break;
                                        case SQLType.sql_uniqueidentifier:
                                            wr.WriteString(((Guid)value).ToString());
                                            break;
                                    }
                            }
                        }
                    }
                }

                //assets
                OleDbConnection oconn = DataSourceEntity.ImportConnection(-1);
                oconn.Open();
                OleDbCommand ocmd = new OleDbCommand("SELECT [name] FROM sysobjects where name like 'CAT[_]" + rowID + "$%'", oconn);
                ArrayList names = new ArrayList();
                IDataReader idr = ocmd.ExecuteReader();
                while (idr.Read())
                    names.Add(idr.GetString(0));
                idr.Close();
                wr.WriteInteger(names.Count);
                foreach (string name in names)
                {
                    wr.WriteString(name);
                    idr = new OleDbCommand("SELECT RowID, ParentID, Caption, IconIndex FROM [" + name + "]", oconn).ExecuteReader();
                    while (idr.Read())
                    {
                        int curRecordID = idr.GetInt32(0);
                        wr.WriteInteger(curRecordID);//record ID
                        int curParentID = idr.GetInt32(1);
                        wr.WriteInteger(curParentID);//record parent ID
                        if (idr.IsDBNull(2))
                            wr.WriteString("");
                        else
                        {
                            string curCaption = idr.GetString(2);//record caption
                            wr.WriteString(curCaption);
                        }
                        int curIconIndex = idr.GetInt32(3);//icon index
                        wr.WriteInteger(curIconIndex);
                    }
                    idr.Close();
                    wr.WriteInteger(-1);
                }
            }
            finally
            {
                wr.Close();
            }
        }

        #endregion

        #region "Find/create items"

        /// <summary>
        /// Collects a row and, recursively, its required parents, its optional referenced rows and
        /// its child rows. Records are keyed by table and old RowID, so each row is visited once.
        /// References to datasource, schedulejob and schedulestep are not followed.
        /// </summary>
        public Record ProcessRecord(string tableName, int rowID)
        {
            Record record = FindRecord(tableName, rowID);
            if (record != null) return record;

            ExportTable table = GetTable(tableName);
            ExportField field1 = table.Fields[0] as ExportField;
            // A blocked first field stops the whole row and yields null.
            if (field1.Blocked) return null;

            Hashtable values = table.GetValues(rowID);

            //create pk parents
            foreach (ExportField field in table.Fields)
            {
                if (!field.Blocked)
                {
                    if (field.ToTable != null)
                    {
                        string lwr = field.ToTable.ToLower();
                        if (lwr == "datasource" || lwr == "schedulejob" || lwr == "schedulestep" )
                            continue;
                    }
                    // A non-nullable reference to an identity column is processed before this
                    // record is created.
                    if (field.ToAutonumber && !field.Isnullable)
                    {
                        ProcessRecord(field.ToTable, (int)values[field]);
                    }
                }
            }

            // The recursion above can come back to this row through child walks, so it may already
            // exist.
            record = FindRecord(tableName, rowID);
            if (record != null) return record;

            record = new Record(table, rowID, values);

            //create fk parents
            foreach (ExportField field in table.Fields)
            {
                if (!field.Blocked)
                {
                    if (field.ToTable != null)
                    {
                        string lwr = field.ToTable.ToLower();
                        if (lwr == "datasource" || lwr == "schedulejob" || lwr == "schedulestep")
                            continue;
                    }
                    // Nullable references are followed only when set, after this record exists.
                    // Import covers rows that come later with NULL placeholders and UPDATEs.
                    if (field.ToColumn != null && field.Isnullable && values[field] != DBNull.Value)
                    {
                        this.ProcessRecord(field.ToTable, (int)values[field]);
                    }
                }
            }

            //create uses
            foreach (ExportTable t in table.UsedByTables)
            {
                foreach (ExportField f in t.Fields)
                {
                    if (!f.Blocked)
                    {
                        if (f.ToTable == tableName)
                        {
                            ArrayList rowids;
                            // One query per child table and column loads all (pk, fk) pairs, with
                            // NULL read as 0. ORDER BY 2 keeps equal fk values adjacent so they
                            // group. For example, (5,1), (6,1), (9,3) give {1:[5,6], 3:[9]}. The
                            // result is cached for later rows.
                            string joinid = t.PkName + "###" + t.Name + "###" + f.Name;
                            Hashtable hash = _cachedUsedByValues[joinid] as Hashtable;
                            if (hash == null)
                            {
                                string sql = "SELECT [" + t.PkName + "], ISNULL([" + f.Name + "], 0) remField FROM [" + t.Name + "] ORDER BY 2\r\n";
                                hash = new Hashtable();
                                _cachedUsedByValues.Add(joinid, hash);

                                if (Connection.State != ConnectionState.Open)
                                    Connection.Open();
                                SqlCommand cmd = new SqlCommand(sql, Connection);
                                SqlDataReader dr = cmd.ExecuteReader();
                                int lastID = -1;
                                rowids = null;
                                while (dr.Read())
                                {
                                    int newRowID = dr.GetInt32(0);
                                    int lastRowID = dr.GetInt32(1);
                                    if (lastID != lastRowID)
                                    {
                                        lastID = lastRowID;
                                        rowids = new ArrayList();
                                        hash.Add(lastRowID, rowids);
                                    }
                                    rowids.Add(newRowID);
                                }
                                dr.Close();
                            }
                            rowids = hash[rowID] as ArrayList;
                            if (rowids != null)
                            {
                                foreach (int newRowid in rowids)
                                {
                                    // Task children are followed only when there is no selection,
                                    // or when the selection contains a TaskEntity built from that
                                    // id.
                                    if (_selection == null || t.Name != "Task" || (t.Name == "Task" && _selection.Contains(new TaskEntity(newRowid))))
                                    {
                                        this.ProcessRecord(t.Name, newRowid);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return record;
        }

        /// <summary>
        /// Throws for a name that is not in _tables.
        /// </summary>
        public ExportTable GetTable(string tablename)
        {
            if (_tables.ContainsKey(tablename))
            {
                return _tables[tablename] as ExportTable;
            }
            throw new Exception("Table should have been created");
        }

        /// <summary>
        /// Throws if a table with the same name was already added.
        /// </summary>
        public void AddExportTable(ExportTable table)
        {
            _tables.Add(table.Name, table);
        }

        /// <summary>
        /// Adds the record to both stores under the key FindRecord uses. Adding the same table and
        /// row twice throws on the Hashtable.
        /// </summary>
        public void AddRecord(Record record)
        {
            _records.Add(record);
            _recordsHash.Add(record.Table.Name + "###" + record.OldRowID, record);
        }
        #endregion

        #endregion
    }
}
