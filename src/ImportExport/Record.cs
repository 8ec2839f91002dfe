/*
 * Holds one row's values under its old row id, with NewRowID starting at -1. The constructor
 * throws if the owner already has a record with this table name and old id, otherwise it registers
 * itself.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace LORBEFEN.ImportExport
{
	public class Record
	{
		private ExportTable _table;
		public int OldRowID;
		public int NewRowID = -1;
		public Hashtable Data;

		public Record(ExportTable table, int oldRowID, Hashtable data)
		{
			if (table.ImportExport.FindRecord(table.Name, oldRowID) != null)
				throw new Exception("Record already here!");

			_table = table;
			OldRowID = oldRowID;
			Data = data;
			table.ImportExport.AddRecord(this);
		}

		public ExportTable Table
		{
			get { return _table; }
		}

	}
}
