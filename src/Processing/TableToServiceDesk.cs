using System;
using System.Data;
using System.IO;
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
			b.AppendFormat(ServiceDeskConsolidation.CIMBody, DateTime.Now, "ICM");
			int id = 0;
			foreach (DataRow row in table.Rows)
			{
				b.AppendFormat(ServiceDeskConsolidation.CIMInstance, ServiceDeskConsolidation.FixXML(className));
				b.AppendFormat(ServiceDeskConsolidation.CIMProperty, "ID", id++);
				foreach (DataColumn column in table.Columns)
				{
					if (row.IsNull(column))
						continue;
					b.AppendFormat(ServiceDeskConsolidation.CIMProperty, ServiceDeskConsolidation.FixXML(column.ColumnName), ServiceDeskConsolidation.FixXML(Convert.ToString(row[column])));
				}
				b.Append(ServiceDeskConsolidation.CIMEndInstance);
			}
			b.Append(ServiceDeskConsolidation.CIMEndBody);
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
