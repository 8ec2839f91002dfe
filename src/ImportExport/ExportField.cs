/*
 * Describes one source column for export, with its name, nullability, autonumber flag, mapping
 * target and raw xtype code, which Type casts to SQLType. Blocked is true when either the field or
 * its whole table is blocked.
 */
using System;
using System.Data.SqlClient;

namespace LORBEFEN.ImportExport
{
	public class ExportField
	{
		private ExportTable _table;

		public String Name;
        public bool Isnullable;
        public bool Autonumber;

		// mapping attributes
		public String ToTable = null;
		public String ToColumn = null;
		public ExportField ToField;
		public bool ToAutonumber = false;

		public int xtype;

		public ExportField(ExportTable table, String name)
		{
			_table = table;
			Name = name;
			// Each constructed field is appended to its table's field list in creation order.
			_table.AddField(this);
		}

		public ExportTable Table
		{
			get { return _table; }
		}

		public SQLType Type
		{
			get { return (SQLType)xtype; }
		}

		public bool Blocked
		{
			get 
            {
                return _table.BlockedFields.Contains(Name) ||
                _table.ImportExport.BlockedTables.Contains(_table.Name); 
            }
		}

	}
}
