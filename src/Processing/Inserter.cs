/*
 * Copies rows into a local SQL Server table over OLE DB, in one of two modes chosen by the
 * constructor. Remote mode reads a remote query, builds CREATE TABLE from the reader's schema
 * table by mapping OleDbType to SQL types, creates the table, and inserts each row through a
 * parameterised VALUES statement. Row mode takes given DataRows and runs an INSERT … SELECT that
 * copies a row already in the same table, found by ICM_RowID, with a parameter in place of a
 * "[Transpose]" column. _meta carries column metadata between the SQL builders and must be filled
 * before CreateCreateSQL or CreateInsertSQLRemote runs. Subclasses can override creation and
 * insertion.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using LORBEFEN;


namespace LORBEFEN.Processing
{
	public class Inserter
	{
		/// <summary>
		/// In remote mode this is the reader's schema table. In row mode it is a one-column
		/// "ColumnName" table built from the first row.
		/// </summary>
		public DataTable _meta;
		public bool _isRemoteQuery;
		public string _tableName;
		private string _remoteQuery;
		protected ICollection _rowsToInsert;
		private Hashtable _translate;
		
		private System.Data.OleDb.OleDbConnection _remoteConnection;
		protected System.Data.OleDb.OleDbConnection _localConnection;

		public Inserter(string tableName, string remoteQuery, OleDbConnection remoteConnection, OleDbConnection localConnection)
		{
			_isRemoteQuery = true;
			_tableName = tableName;
			_remoteQuery = remoteQuery;
			_remoteConnection = remoteConnection;
			_localConnection = localConnection;

		}
		public Inserter(string tableName, OleDbConnection localConnection, ICollection rows, Hashtable translate)
		{
			_isRemoteQuery = false;
			_tableName = tableName;
			_localConnection = localConnection;
			_rowsToInsert = rows;
			_translate = translate;
		}


		/// <summary>
		/// Emits a drop-if-exists, then CREATE TABLE with a leading ICM_RowID identity and one
		/// definition per _meta row. It removes any source column named ICM_RowID
		/// (case-insensitively) from _meta first, so that column is not declared twice. Because
		/// _meta is changed, a CreateInsertSQLRemote call made afterwards leaves that column out.
		/// </summary>
		public virtual string CreateCreateSQL()
		{
			StringBuilder sbSQL = new StringBuilder();
			sbSQL.AppendFormat("IF (SELECT COUNT(1) FROM sysobjects WHERE name = '{0}') = 1 DROP TABLE {0}", _tableName);
			sbSQL.AppendFormat("\r\nCREATE TABLE dbo.[{0}] (ICM_RowID INT IDENTITY(1,1)", _tableName);
	
			foreach (DataRow colInfo in _meta.Rows)
			{		
				string colname = (string)colInfo["ColumnName"];
				if(colname.ToLower() == "icm_rowid")
				{
					_meta.Rows.Remove(colInfo);
					// The loop stops right after the removal, because continuing to enumerate a
					// row collection that was just changed would throw. Only the first match is
					// removed.
					break;
				}
			}
			
			foreach (DataRow colInfo in _meta.Rows)
			{		
				sbSQL.AppendFormat(", {0}", CreateColumn(colInfo));
			}
			sbSQL.Append(")");
			
			return sbSQL.ToString();
		}

		/// <summary>
		/// Maps one schema row to "[name] type" in three passes. The first pass handles fixed types
		/// with no size. The second handles Decimal and Numeric, adding (precision,scale), e.g. 18
		/// and 2 give decimal(18,2). The third handles sized types, adding (ColumnSize), e.g.
		/// VarWChar of size 50 gives nvarchar(50). Some types map to "", which leaves only the
		/// bracketed name.
		/// </summary>
		private string CreateColumn(DataRow colInfo)
		{
			string columnName = (string) colInfo["ColumnName"];
			OleDbType providerType = (OleDbType) colInfo["ProviderType"];
			
			string dataType = "[" + columnName + "] ";
			// Records whether the current pass matched. False hands the column to the next pass.
			// After the last pass, false also suppresses the length suffix.
			bool executed = true;
			
			switch (providerType)
			{
				case OleDbType.BigInt:
					dataType += "bigint";
					break;
				case OleDbType.Boolean:
					dataType += "bit";
					break;
				case OleDbType.Currency:
					dataType += "money";
					break;
				case OleDbType.Date:
					dataType += "datetime";
					break;
				case OleDbType.DBDate:
					dataType += "datetime";
					break;
				case OleDbType.DBTime:
					dataType += "datetime";
					break;
				case OleDbType.DBTimeStamp:
					dataType += "datetime";
					break;
				case OleDbType.Double:
					dataType += "float";
					break;
				case OleDbType.Empty:
					dataType += "";
					break;
				case OleDbType.Error:
					dataType += "int";
					break;
				case OleDbType.Filetime:
					dataType += "date";
					break;
				case OleDbType.Guid:
					dataType += "";
					break;
				case OleDbType.IDispatch:
					dataType += "";
					break;
				case OleDbType.Integer:
					dataType += "int";
					break;
				case OleDbType.IUnknown:
					dataType += "";
					break;
				case OleDbType.PropVariant:
					dataType += "";
					break;
				case OleDbType.Single:
					dataType += "real";
					break;
				case OleDbType.SmallInt:
					dataType += "smallint";
					break;
				case OleDbType.TinyInt:
					dataType += "tinyint";
					break;
				case OleDbType.UnsignedBigInt:
					dataType += "bigint";
					break;
				case OleDbType.UnsignedInt:
					dataType += "int";
					break;
				case OleDbType.UnsignedSmallInt:
					dataType += "smallint";
					break;
				case OleDbType.UnsignedTinyInt:
					dataType += "tinyint";
					break;
				default:
					executed = false;
					break;
			}
			
			if (!executed)
			{
				executed = true;
				switch (providerType)
				{
					case OleDbType.Decimal:
						dataType += "decimal";
						break;
					case OleDbType.Numeric:
						dataType += "decimal";
						break;
					default:
						executed = false;
						break;
				}
				if(executed)
				{
					short precision = (short) colInfo["NumericPrecision"];
					short scale = (short) colInfo["NumericScale"];
					dataType += "(" + precision + "," + scale + ")";
				}
			}
			
			if (!executed)
			{
				executed = true;
				int length = (int) colInfo["ColumnSize"];
				// Any column reaching this pass with size over 8000 becomes text with no length,
				// whatever its provider type.
				if (length > 8000)
				{
					dataType += "text";
					executed = false;
				}
				else
				{
					switch (providerType)
					{
						case OleDbType.Binary:
							dataType += "binary";
							break;
						case OleDbType.BSTR:
							dataType += "char";
							break;
						case OleDbType.Char:
							dataType += "char";
							break;
						case OleDbType.LongVarBinary: 
							dataType += "varbinary";
							break;
						case OleDbType.LongVarChar:
							dataType += "varchar";
							break;
						case OleDbType.LongVarWChar:
							dataType += "nvarchar";
							break;
						case OleDbType.VarBinary:
							dataType += "varbinary";
							break;
						case OleDbType.VarChar:
							dataType += "varchar";
							break;
						case OleDbType.Variant:
							dataType += "";
							break;
						case OleDbType.VarNumeric:
							dataType += "decimal";
							break;
						case OleDbType.VarWChar:
							dataType += "nvarchar";
							break;
						case OleDbType.WChar:
							dataType += "nvarchar";
							break;
						default:
							// Types not listed become nvarchar(max). Setting the flag false keeps
							// "(size)" from being appended.
							dataType += "nvarchar(max)";
							executed = false;
							break;
					}
					if (executed)
					{
						dataType += "(" + length + ")";
					}
				}
			}
			
			return dataType;
		}


		public virtual string CreateInsertSQL()
		{
			if (_isRemoteQuery)
				return CreateInsertSQLRemote();
			else
				return CreateInsertSQLRows();
		}
		/// <summary>
		/// Reads the table's column names other than ICM_RowID from syscolumns. It lists them as
		/// the INSERT targets and selects them again from the same table, with "[Transpose]"
		/// replaced by a parameter. Columns A, Transpose, B give INSERT INTO[T] ([A], [Transpose],
		/// [B])SELECT [A], ? , [B] FROM [T] WHERE ICM_RowID = ?. The table must exist and have
		/// another column, because trimming ", " from an empty list sets a negative length and
		/// throws.
		/// </summary>
		public string CreateInsertSQLRows()
		{
			StringBuilder sbSQL = new StringBuilder("INSERT INTO");
			StringBuilder colNames = new StringBuilder();

			sbSQL.AppendFormat("[{0}] \r\n(", _tableName);
			OleDbCommand cmd = new OleDbCommand("SELECT c.name FROM syscolumns c JOIN sysobjects o on o.id = c.id where o.name = ? and c.Name <> 'ICM_RowID'", _localConnection);
			cmd.Parameters.Add(new OleDbParameter("name", _tableName));
			using(IDataReader dr = cmd.ExecuteReader())
			{
				while(dr.Read())
					colNames.AppendFormat("[{0}], ", dr.GetString(0));
				dr.Close();
				colNames.Length = colNames.Length - 2;
				sbSQL.Append(colNames.ToString());
				
				sbSQL.Append(")");
				sbSQL.Append("SELECT ");
				sbSQL.Append(colNames.ToString().Replace("[Transpose]", "? "));

				sbSQL.AppendFormat("FROM [{0}] WHERE ICM_RowID = ?", _tableName);

				
				return sbSQL.ToString();
			}
		}
		/// <summary>
		/// Lists each _meta column and adds one positional marker per column. Three columns A, B, C
		/// give INSERT INTO[T] ([A], [B], [C]) VALUES(?, ?, ?).
		/// </summary>
		public string CreateInsertSQLRemote()
		{
			StringBuilder sbSQL = new StringBuilder("INSERT INTO");
			sbSQL.AppendFormat("[{0}] \r\n(", _tableName);
			foreach(DataRow row in _meta.Rows)
			{
				sbSQL.AppendFormat("[{0}], ", (string)row["ColumnName"]);
			}
			sbSQL.Length = sbSQL.Length - 2;
			sbSQL.Append(")\r\nVALUES(");
			for (int i = 0; i < _meta.Rows.Count; i++)
			{
				sbSQL.Append("?, ");
			}
			sbSQL.Length = sbSQL.Length - 2;
			sbSQL.Append(")");
			return sbSQL.ToString();
		}



		public void Execute()
		{
			if(_isRemoteQuery)
				RemoteQueryExecute();
			else
				RowsExecute();
		}

		/// <summary>
		/// Opens both connections if needed. The reader uses SequentialAccess, so fields must be
		/// read in ascending order, as the loops do. CloseConnection closes the remote connection
		/// together with the reader. _meta is taken from the reader before the SQL is built, and
		/// the table is created before any insert.
		/// </summary>
		public virtual void RemoteQueryExecute()
		{
			if (_localConnection.State != ConnectionState.Open)
			{
				_localConnection.Open();
			}
			if (_remoteConnection.State != ConnectionState.Open)
			{
				_remoteConnection.Open();
			}
			
			using (OleDbCommand getDataCmd = new OleDbCommand(_remoteQuery, _remoteConnection))
			using(IDataReader rdr = getDataCmd.ExecuteReader(CommandBehavior.SequentialAccess | CommandBehavior.CloseConnection))
			{
				_meta = rdr.GetSchemaTable();
				
				string createSQL = CreateCreateSQL();
				string insertSQL = CreateInsertSQL();
	
				OleDbCommand createCmd = new OleDbCommand(createSQL, _localConnection);
				createCmd.ExecuteNonQuery();
				
				OleDbCommand insertCmd = new OleDbCommand(insertSQL, _localConnection);
				
				while (rdr.Read()) 
				{
					// The first row creates parameters x0, x1, …. Later rows only replace values,
					// so one command is reused. OLE DB binds these parameters by position, not by
					// name.
					if(insertCmd.Parameters.Count == 0)
						for (int x = 0; x < rdr.FieldCount; x++)
						{
							insertCmd.Parameters.Add(new OleDbParameter("x" + x, rdr.GetValue(x)));
						}
					else
						for (int x = 0; x < rdr.FieldCount; x++)
						{
							insertCmd.Parameters[x].Value = rdr.GetValue(x);
						}
					insertCmd.ExecuteNonQuery();
				}
				rdr.Close();
			}
		}


		public virtual void  GetThoseColumns(DataRow  row, int x)
		{
		}


		/// <summary>
		/// False here. InserterExt returns true.
		/// </summary>
		public virtual bool isTextImport
		{
			get{return false;}
		}
	
		/// <summary>
		/// Row mode appends copies of rows already in the target table. For the first row it puts
		/// only the ICM_RowID column into _meta, builds the INSERT … SELECT and binds two
		/// parameters: the row's "__SYS_ICM_FN1" value to the Transpose slot and its ICM_RowID to
		/// the WHERE clause. Later rows reuse the command with new values. Every row needs both
		/// columns, and fn1RowID is taken from the first row's table. An empty collection does
		/// nothing.
		/// </summary>
		public virtual void RowsExecute()
		{
			if (_localConnection.State != ConnectionState.Open)
			{
				_localConnection.Open();
			}
			
			int columnCount = 0;
			int fn1RowID = -1;
			OleDbCommand insertCmd = null;
			foreach (DataRow row in _rowsToInsert)
			{
				if (insertCmd == null)
				{
					columnCount = row.Table.Columns.Count;
					_meta = new DataTable();
					_meta.Columns.Add("ColumnName");
					
					for (int x = 0; x < columnCount; x++)
					{
						if(row.Table.Columns[x].ColumnName == "ICM_RowID")
						{
							fn1RowID = x;
							_meta.Rows.Add(new object[] {row.Table.Columns[x].ColumnName});
						}
					}
					string insertSQL = CreateInsertSQL();
				
					insertCmd = new OleDbCommand(insertSQL, _localConnection);

					insertCmd.Parameters.Add(new OleDbParameter("x", row["__SYS_ICM_FN1"]));

					for (int x = 0; x < columnCount; x++)
					{
						if(x == fn1RowID)
							insertCmd.Parameters.Add(new OleDbParameter("p", row[fn1RowID]));
					}
					
					columnCount = insertCmd.Parameters.Count;
					insertCmd.ExecuteNonQuery();

				}
				else
				{
					insertCmd.Parameters[0].Value = row["__SYS_ICM_FN1"];
					insertCmd.Parameters[1].Value = row[fn1RowID];
					string cmdText = insertCmd.CommandText;
					insertCmd.CommandText = cmdText;
					insertCmd.ExecuteNonQuery();
				}
			}
		}
	}
}
