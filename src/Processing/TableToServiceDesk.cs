using System;
using System.Data;
using System.IO;
using System.Security;
using System.Text;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Core;

namespace LORBEFEN.Processing
{
	/// <summary>Sends a table to Service Desk: a CIM-XML data file of its rows, loaded by the sd_import batch.</summary>
	public static class TableToServiceDesk
	{
		/// <summary>Writes one instance of className per row (one property per column) to a file in CMDB.ImportFolder; returns its path.</summary>
		public static string GenerateFile(DataTable table, string className)
		{
			StringBuilder b = new StringBuilder();
			b.Append("<?xml version=\"1.0\" encoding='UTF-8'?>\r\n<CIM CIMVERSION=\"2.0\" DTDVERSION=\"2.2\">\r\n<DECLARATION>\r\n<DECLGROUP>\r\n<VALUE.OBJECT>\r\n");
			b.AppendFormat("<INSTANCE CLASSNAME=\"Header\">\r\n <PROPERTY NAME=\"Date\" TYPE=\"string\">\r\n  <VALUE>{0}</VALUE>\r\n </PROPERTY>\r\n <PROPERTY NAME=\"Application\" TYPE=\"string\">\r\n  <VALUE>ICM</VALUE>\r\n </PROPERTY>\r\n</INSTANCE>\r\n</VALUE.OBJECT>\r\n<VALUE.OBJECT>\r\n", DateTime.Now);
			int id = 0;
			foreach (DataRow row in table.Rows)
			{
				b.AppendFormat("<INSTANCE CLASSNAME=\"{0}\">\r\n", SecurityElement.Escape(className));
				b.AppendFormat(" <PROPERTY NAME=\"ID\" TYPE=\"string\">  <VALUE>{0}</VALUE> </PROPERTY>\r\n", id++);
				foreach (DataColumn column in table.Columns)
				{
					if (row.IsNull(column))
						continue;
					b.AppendFormat(" <PROPERTY NAME=\"{0}\" TYPE=\"string\">  <VALUE>{1}</VALUE> </PROPERTY>\r\n",
						SecurityElement.Escape(column.ColumnName), SecurityElement.Escape(Convert.ToString(row[column])));
				}
				b.Append("</INSTANCE>\r\n");
			}
			b.Append("</VALUE.OBJECT>\r\n</DECLGROUP>\r\n</DECLARATION>\r\n</CIM>\r\n");
			string fileName = Path.Combine(Settings.Setting("CMDB.ImportFolder", "."), className + ".xml");
			File.WriteAllText(fileName, b.ToString(), new UTF8Encoding(false));
			return fileName;
		}

		/// <summary>Loads dataFile into Service Desk with the given sd_import mapping and waits for it.</summary>
		public static void ExportFileToServiceDesk(string dataFile, string mapping)
		{
			new ServiceDesk().StartImport(mapping, dataFile, "ICM_TableToServiceDesk_" + DateTime.Now.ToString("yyyyMMddHHmmss"), null, null);
		}
	}
}
