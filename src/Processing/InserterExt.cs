/*
 * Text-import variant of the row inserter. It creates the target table with every source column as
 * nvarchar(255), then inserts each DataRow's own values through the inherited VALUES builder.
 * Table creation happens inside RowsExecute, before any row is written.
 */
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace LORBEFEN.Processing
{
	public class InserterExt : Inserter
	{
		public InserterExt(string tableName, OleDbConnection localConnection, ICollection rows, Hashtable translate) : base(tableName, localConnection, rows, translate)
		{
		}

		/// <summary>
		/// Takes the columns from the first row's table, so _rowsToInsert must be a non-empty
		/// ArrayList of DataRows. An ICM_RowID identity is added only when the source lacks that
		/// column. Otherwise ICM_RowID is declared nvarchar(255) like the rest. The separator puts
		/// a comma only between definitions.
		/// </summary>
		public override string CreateCreateSQL()
		{
			StringBuilder sbSQL = new StringBuilder();
			sbSQL.AppendFormat("IF (SELECT COUNT(1) FROM sysobjects WHERE name = '{0}') = 1 DROP TABLE {0}", _tableName);
			DataTable sourceTable = ((_rowsToInsert as ArrayList)[0] as DataRow).Table;
			bool hasRowID = sourceTable.Columns.Contains("ICM_RowID");
			sbSQL.AppendFormat("\r\nCREATE TABLE dbo.[{0}] ({1}", _tableName, hasRowID ? "" : "ICM_RowID INT IDENTITY(1,1)");
			string separator = hasRowID ? "" : ",";
			foreach(DataColumn dc in sourceTable.Columns)
			{
				sbSQL.Append(separator + "\r\n [" + dc.Caption.Replace("]", "]]") + "] nvarchar(255)");
				separator = ",";
			}
			sbSQL.Append(")");
			return sbSQL.ToString();
		}

		/// <summary>
		/// For each row it rebuilds _meta from that row's column names and builds a new command
		/// with one positional parameter per column, in column order. The definitions use Caption
		/// while the inserts use ColumnName; the two match when captions keep their DataColumn
		/// default, the column name.
		/// </summary>
		public override void RowsExecute()
		{
			if (_localConnection.State != ConnectionState.Open)
			{
				_localConnection.Open();
			}
			int columnCount = 0;

			OleDbCommand insertCmd = null;

			OleDbCommand createCmd = new OleDbCommand(CreateCreateSQL(), _localConnection);
			createCmd.ExecuteNonQuery();

			foreach (DataRow row in _rowsToInsert)
			{
				columnCount = row.Table.Columns.Count;
				_meta = new DataTable();
				_meta.Columns.Add("ColumnName");
					
				for (int y = 0; y < columnCount; y++)
				{
					if(row.Table.Columns[y].ColumnName == "ICM_RowID")
						_meta.Rows.Add(new object[] {row.Table.Columns[y].ColumnName});
					else
					{
						string colName = row.Table.Columns[y].ColumnName;
						_meta.Rows.Add(new object[] {colName});
					}
				}

				insertCmd = new OleDbCommand(CreateInsertSQL(), _localConnection);
				for (int x = 0; x < columnCount; x++)
				{
					insertCmd.Parameters.Add(new OleDbParameter("p", row[x]));
				}
				columnCount = insertCmd.Parameters.Count;
				insertCmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Rows carry their own values, so the VALUES form is used instead of the base class's
		/// INSERT … SELECT.
		/// </summary>
		public override string CreateInsertSQL()
		{
			return CreateInsertSQLRemote();
		}
		
		public override bool isTextImport
		{
			get{return true;}
		}
	}
}
