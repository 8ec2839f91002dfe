/*
 * Declares the calls into the AssetManager API that the data sources use. They open and release
 * connections, read table, field and link metadata, create, update and delete records and links,
 * and control transactions. Every member returns an int, and objects are passed between calls as
 * int handles.
 */
using System.Text;

namespace LORBEFEN.Datasource
{
	/// <summary>
	/// Interface voor de AssetManager API aanroepen
	/// </summary>
	internal interface IAmAPI
	{
		int AmApiOpenConnection(string datasource, string user, string password);
		int AmApiCreateRecord(int handle, string tableName);
		int AmApiGetFieldType(int handle);
		int AmApiSetFieldStrValue(int handle, string fieldname, string value);
		int AmApiSetFieldLongValue(int handle, string fieldname, int value);
		/// <summary>
		/// Unlike the setters, which take a field name, this one reads by position.
		/// </summary>
		int AmApiGetFieldLongValue(int handle, int pos);
		int AmApiSetFieldDoubleValue(int handle, string fieldname, double value);
		/// <summary>
		/// Dates are passed as an int, not as a DateTime.
		/// </summary>
		int AmApiSetFieldDateValue(int handle, string fieldname, int value);
		int AmApiInsertRecord(int handle);
		int AmApiUpdateRecord(int handle);
		int AmApiStartTransaction(int handle);
		int AmApiFlushTransAction(int handle);
		int AmApiCommit(int handle);
		int AmApiRollback(int handle);
		int AmApiReleaseConnection(int handle);
		int AmApiReleaseHandle(int handle);
		int AmApiGetTableCount(int handle);
		int AmApiGetTable(int handle, int pos);
		/// <summary>
		/// Text results are written into a StringBuilder that the caller supplies, with bufsize
		/// giving its capacity; the same pattern serves labels, SQL names and the last error
		/// message.
		/// </summary>
		int AmApiGetTableSqlName(int handle, StringBuilder buffer, int bufsize);
		int AmApiGetTableLabel(int handle, StringBuilder buffer, int bufsize);
		int AmApiGetFieldCount(int handle);
		int AmApiGetFieldLabel(int handle, StringBuilder buffer, int bufsize);
		int AmApiGetFieldSqlName(int handle, StringBuilder buffer, int bufsize);
		int AmApiGetField(int handle, int pos);
		int AmApiGetLink(int handle, int pos);
		int AmApiGetLinkCount(int handle);
		int AmApiGetLinkDstField(int handle);
		int AmApiLastErrorMsg(int handle, StringBuilder buffer, int bufsize);
		int AmApiGetRecordFromMainId(int hConn, string tableName, int id);
		int AmApiIsFieldPrimaryKey(int handle);
		int AmApiStartAdbLog(int lLogMask);
		int AmApiDeleteRecord(int handle);
		int AmApiGetRelTable(int hApiField);
		int AmApiGetSourceTable(int hApiField);
		int AmApiGetTargetTable(int hApiField);
		int AmApiCreateLink(int hApiRecord, string pszLinkName, int hpRecDest);
		int AmApiDeleteLink(int hApiRecord, string pszLinkName, int hpRecDest);
		int AmApiGetLinkFromName(int hApiTable, string pszName);
	}
}
