/*
 * Copies each worksheet of an Excel workbook into its own SQL Server table. Import first checks
 * that the file opens through the Jet OLE DB provider, then reads the sheet names from the schema
 * and loads each sheet into a DataTable. For each sheet it drops and recreates a table that has an
 * identity key plus one nvarchar(1000) column per sheet column, then inserts the rows in batches
 * of 100. The Header property is shared state: Import sets it for each sheet and ReturnConnection
 * reads it. ExcelImportGB separately loads a workbook through GemBox, choosing the loader by file
 * extension.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;
using System.Collections;


using LORBEFEN.EntityClasses;

using LORBEFEN.CodeLibrary;

namespace LORBEFEN.CodeLibrary
{
	
	public class ExcelImport
	{
		private bool m_Header;                                                                                                 
		private string m_Filename;                                                                                                 
		private string m_DatabaseConnectionString;
		
		/// <summary>
		/// Maps a sheet name, as the provider reports it, to a bool that says whether that sheet's
		/// first row holds column names. A sheet with no entry is read without a header.
		/// </summary>
		public Hashtable Headers = new Hashtable();
		/// <summary>
		/// Must hold an entry for each sheet that yields columns before Import runs. Import
		/// replaces each entry with the final sanitized, prefixed table name.
		/// </summary>
		public Hashtable TableNames = new Hashtable();
		
		public bool Header {
			get {
				return m_Header;
			}
			set {
				m_Header = value;
			}
		}
		
		public string Filename {
			get {
				return m_Filename;
			}
			set {
				m_Filename = value;
			}
		}
		
		public string DatabaseConnectionstring {
			get {
				return m_DatabaseConnectionString;
			}
			set {
				m_DatabaseConnectionString = value;
			}
		}
		
		/// <summary>
		/// The connection for each sheet is opened only after that sheet has been read. Every
		/// statement for the sheet runs on that one connection, and the same command object is
		/// reused.
		/// </summary>
		public void Import()
		{
			if (TestFile())
			{
			    string[] strSheets = LoadSchemaFromFile();

			    for(int i = 0; i < strSheets.Length; i++)
			    { 
			        if (Headers.ContainsKey(strSheets[i]))
			        {
			            // Must be set before LoadSpecifiedSheet, because ReturnConnection builds
			            // the HDR option from it.
			            Header = (bool)Headers[strSheets[i]];
			        }
			        else
			        {
			            Header = false;
			        }
			        DataTable tableXl = LoadSpecifiedSheet(strSheets[i]);
			        // Sheets that come back empty or without columns are skipped, and no table is
			        // created for them.
			        if (tableXl != null && tableXl.Columns.Count > 0)
			        {
			            StringBuilder sb = new StringBuilder();
			            // A sheet named "My Sheet$" becomes "My_Sheet": the '$' is removed and
			            // spaces, quotes and ']' become '_'. Prefix.Value is then put in front.
			            string tableName = TableNames[strSheets[i]].ToString();
			            tableName = tableName.Replace("$", string.Empty);
			            tableName = tableName.Replace(" ", "_");
			            tableName = tableName.Replace("'", "_");
			            tableName = tableName.Replace("]", "_");
			            tableName = Prefix.Value + tableName;
				    
			            TableNames[strSheets[i]] = tableName;
			    
			            // Looks up an object of that name in sysobjects and joins sysusers to get
			            // its owner. The drop runs only when exactly one row matched, so the first
			            // import of a sheet does not fail.
			            sb.Append("DECLARE @sql nvarchar(1000) ");
			            sb.Append("SELECT @sql ='DROP TABLE [' + u.name + '].[' + o.name + ']'  ");
			            sb.Append("FROM dbo.sysobjects o join sysusers u on u.uid = o.uid ");
			            sb.Append("where o.name = '" + tableName + "' ");
			            sb.Append("if @@ROWCOUNT = 1 EXEC(@SQL)" + "\r\n");
			            sb.Append("CREATE TABLE [dbo].[" + tableName + "](" + "\r\n");
			            // The identity column comes first, so each INSERT must supply values for
			            // the sheet columns only, in sheet order.
			            sb.Append("[ICM_RowID] [int] IDENTITY (1, 1) PRIMARY KEY" + "\r\n" + "\r\n");

			            foreach (DataColumn dc in tableXl.Columns)
			            {
			                // Each ']' in a column name is doubled so the name stays inside its
			                // bracketed identifier.
			                sb.Append(",[" + dc.ColumnName.Replace("]", "]]") + "] [nvarchar] (1000) NULL");
			                sb.Append("\r\n");
			            }

			            sb.Append(")");
			            sb.Append("\r\n");

			            IDbConnection conn;
			            conn = new SqlConnection(LORBEFEN.EntityClasses.DataSourceEntity.SqlClientImportConnectionString(DatabaseConnectionstring));
			            conn.Open();            
			            
                        IDbCommand cmd = new SqlCommand();
			            cmd.Connection = conn;
			            cmd.CommandType = CommandType.Text;			    
			            cmd.CommandText = sb.ToString();
			    
			            cmd.ExecuteNonQuery();
			            sb.Length = 0;
			    
			            int colCount = tableXl.Columns.Count;
			            int count = 0;
			            foreach (DataRow dr in tableXl.Rows)
			            {
			                sb.AppendFormat("INSERT INTO [{0}] VALUES (", tableName);
			                for (int j = 0; j < colCount; j++)
			                {
			                    object o = dr[j];
			                    // DBNull cells become SQL NULL. Other cells become N'' Unicode
			                    // literals with single quotes doubled. The last column gets no
			                    // trailing comma.
			                    if (o.GetType()!= typeof(DBNull))
			                    {
			                        string tmp = o.ToString().Replace("'","''");
			                        if (j==(colCount - 1))
			                        {
			                            sb.AppendFormat("N'{0}'", tmp);                        
			                        }
			                        else
			                        {
			                            sb.AppendFormat("N'{0}', ", tmp);
			                        } 
			                    }
			                    else
			                    {
			                        if (j==(colCount - 1))
			                        {
			                            sb.Append("NULL");
			                        }
			                        else
			                        {
			                            sb.Append("NULL, ");
			                        }                    
			                    }
			                }
			                sb.Append(")");
			                sb.Append("\r\n");
			                count++;
			                // Every 100 rows the buffered INSERTs run as one command and the
			                // buffer is cleared. For 250 rows that gives batches of 100 and 100,
			                // and the final 50 run after the loop.
			                if (count == 100)
			                {
			                    cmd.CommandText = sb.ToString();
			                    cmd.ExecuteNonQuery();
			                    sb.Length = 0;
			                    count = 0;
			                }
			            }   
			            // Sends the rows left over from the last partial batch.
			            if (count > 0)
			            {
			                cmd.CommandText = sb.ToString();
			                cmd.ExecuteNonQuery();
			                sb.Length = 0;
			            }
			            conn.Close();            
			        }
			    }
			}
			else
			{
				throw new Exception("The excel file '" + Filename + "' could not be found, import aborted");
			}
		}        
        
		public OleDbConnection ReturnConnection()
		{
			// With Header false, HDR=NO makes the first row data, so the provider assigns default
			// column names. IMEX=1 asks the provider to read mixed-type columns as text.
			if (Header)
			{
				return new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Filename + ";" + 
							            "Extended Properties=\"Excel 8.0;IMEX=1\"");
			}
			else
			{
				return new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Filename + ";" +
					"Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\"");			
			}								   				  				
		}
      
		/// <summary>
		/// Any failure while opening counts as "file not usable", and Import then throws its own
		/// message.
		/// </summary>
		public bool TestFile()
		{
			try
			{
				OleDbConnection objConn = ReturnConnection();
				objConn.Open();
				objConn.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Returns null when the schema lists no tables. Otherwise it returns one name per schema
		/// row, in the order the provider reports them.
		/// </summary>
		public string[] LoadSchemaFromFile()
		{
			string[] sheetNames = null;
			OleDbConnection objConn = ReturnConnection();
			try
			{
				//Open The Connection
				objConn.Open();
				// Get The Table Collection
				DataTable objDataTable = objConn.GetOleDbSchemaTable(
					OleDbSchemaGuid.Tables, new object[] {null});
				// Add The Sheet Name To The String Array.
				if (objDataTable.Rows.Count > 0)
				{
					sheetNames = new string[objDataTable.Rows.Count];
					int i = 0;
					foreach (DataRow drSheetName in objDataTable.Rows)
					{
						// These names keep the provider's decoration, such as a trailing '$'. They
						// are passed unchanged to LoadSpecifiedSheet and used as the keys for
						// Headers and TableNames.
						sheetNames[i] = drSheetName["TABLE_NAME"].ToString();
						i++;
					}
				}
			}            
			catch (Exception ex)            
			{     
				throw ex;
			}
			finally
			{
				// Clean Up
				if(objConn != null && objConn.State == ConnectionState.Open)
				{
					// The connection is closed and disposed only when it is still open.
					objConn.Close();
					objConn.Dispose();
				}
			}
			return sheetNames;
		}

		/// <summary>
		/// Reads every row of one sheet into a new DataTable through a fresh connection. Any error
		/// is rethrown after the connection is cleaned up.
		/// </summary>
		public DataTable LoadSpecifiedSheet(string sheetName)
		{								
			OleDbConnection objConn = ReturnConnection();
			DataTable objDataTable = null;
			try
			{
				//Open The Connection
				objConn.Open();
				// Get The Specified Sheet
				OleDbDataAdapter objAdapter = new OleDbDataAdapter(
					"select * from [" + sheetName + "]", objConn);
				// Fill creates the columns from the sheet, so their names follow the HDR setting.
				objDataTable = new DataTable();
				objAdapter.Fill(objDataTable);                                   
			}            
			catch
			{
				throw;
			}
			finally
			{
				// Clean Up
				if(objConn != null && objConn.State == ConnectionState.Open)
				{
					objConn.Close();
					objConn.Dispose();
				}
			}
			return objDataTable;
		}
	} 
	
    public class ExcelImportGB
    {
        GemBox.Spreadsheet.ExcelFile _excelFile;
        public ExcelImportGB(string name)
        {
            GemBox.Spreadsheet.SpreadsheetInfo.SetLicense("YOUR-GEMBOX-LICENSE-KEY");
            _excelFile = new GemBox.Spreadsheet.ExcelFile();
            // ".xls" is checked first. Names with neither ending leave an empty, unloaded
            // ExcelFile.
            if (name.ToLower().EndsWith(".xls"))
            {
                _excelFile.LoadXls(name);                                
            }
            else if (name.ToLower().EndsWith("xlsx"))
            {
                _excelFile.LoadXlsx(name,GemBox.Spreadsheet.XlsxOptions.None);
            }

        }

        public GemBox.Spreadsheet.ExcelFile File
        {
            get
            {
                return _excelFile;
            }
        }
    }
} 
