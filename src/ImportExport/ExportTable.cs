/*
 * Models one exported table as an ordered field list plus blocked field names. GetValues builds a
 * SELECT over the current fields and routes results through the owning ImportExport's cache, so
 * ReorderFields should run first to align field order and xtype with the real columns.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

using System.Collections.Specialized;

namespace LORBEFEN.ImportExport
{
	public class ExportTable
	{
		private ImportExport _importExport;
		private ArrayList _fields = new ArrayList();
		private ArrayList _blockedFields = new ArrayList();
        
		public String PkName;
		public String Name;

		public ArrayList UsedByTables = new ArrayList();


		public ExportTable(ImportExport importExport, String name)
		{
			Name = name;
			_importExport = importExport;
			importExport.AddExportTable(this);
		}

		public void AddField(ExportField field)
		{
			_fields.Add(field);
		}

		public ArrayList Fields
		{
			get { return _fields; }
		}

		/// <summary>
		/// Fields absent from the given column list or blocked are dropped, and the rest follow the
		/// list's order with their xtype refreshed from it. Names are compared case-insensitively.
		/// </summary>
		public void ReorderFields(ListDictionary fields)
		{
			ArrayList oldFields = _fields;
			_fields = new ArrayList();
			foreach (String columnName in fields.Keys)
			{
				foreach (ExportField field in oldFields)
				{
					if (field.Name.ToLower() == columnName.ToLower())
					{
						_fields.Add(field);
						// Dictionary values must be boxed bytes; any other boxed type makes this
						// unboxing throw.
						field.xtype = (byte)fields[columnName];
						break;
					}
				}
			}
			// Blocked fields are dropped: Export writes no value for them.
			for (int i = _fields.Count - 1; i >= 0; i--)
			{
				// Walking backwards keeps RemoveAt from shifting entries not yet checked.
				if ((_fields[i] as ExportField).Blocked)
					_fields.RemoveAt(i);
			}

		}

		public void BlockField(String fieldName)
		{
			_blockedFields.Add(fieldName);
		}

		public ArrayList BlockedFields
		{
			get { return _blockedFields; }
		}



		public Hashtable GetValues(int rowID)
		{
			// A cached row is returned without touching the database.
			Hashtable ret = _importExport.GetCachedValues(this, rowID);
			if (ret != null) return ret;

			String sql = "SELECT ";
			foreach (ExportField field in _fields)
				sql += "[" + field.Name + "], ";
			// Removes the trailing separator, so "SELECT [A], [B], " becomes "SELECT [A], [B]".
			sql = sql.Substring(0, sql.Length - 2);
			sql += " FROM [" + Name + "] ";
			// A rowID of -1 means load every row of the table.
			if (rowID != -1)
				sql += " WHERE [" + PkName + "] = " + rowID;

			SqlCommand cmd = new SqlCommand(sql, _importExport.Connection);

			SqlDataReader reader = cmd.ExecuteReader();
			if (rowID != -1)
			{
				ret = new Hashtable();
				reader.Read();
				int i = 0;
				foreach (ExportField field in _fields)
					ret.Add(field, reader.GetValue(i++));
				_importExport.AddCachedValues(this, rowID, ret);
			}
			else
			{
				while (reader.Read())
				{
					ret = new Hashtable();
					int i = 0;
					foreach (ExportField field in _fields)
					{
						// The primary-key column must hold an int; its value becomes the cache key
						// for that row.
						if (field.Name == PkName)
						{
							rowID = (int)reader.GetValue(i++);
							ret.Add(field, rowID);
						}
						else
							ret.Add(field, reader.GetValue(i++));
					}
					_importExport.AddCachedValues(this, rowID, ret);
				}
				// In whole-table mode the rows go only into the cache and the caller receives
				// null.
				ret = null;
			}

			reader.Close();
			return ret;
		}

		public ImportExport ImportExport
		{
			get { return _importExport; }
		}


	}
}
