/*
 * Declares the exports of aamapi94.dll as static extern methods on an aamapi subclass; its member
 * list matches aamapi93's one for one. Arguments and results are plain ints, strings, a double or
 * StringBuilder buffers. No state lives in the class, so values threaded between calls stay with
 * the caller. Exports are resolved by method name on first use, since no EntryPoint is given.
 */
using System.Text;
using System.Runtime.InteropServices;
using LORBEFEN.Datasource.AMImpl;

namespace LORBEFEN.Datasource.AMImpl
{
	/// <summary>
	/// Because these are static, an aamapi reference cannot reach them. Code must name aamapi94
	/// itself.
	/// </summary>
	public class aamapi94:aamapi
	{
		/// <summary>
		/// SetLastError=true stores the Win32 error code after each call for
		/// Marshal.GetLastWin32Error. With no CharSet given, every string parameter here is
		/// marshaled as a null-terminated ANSI copy, and a null string becomes a null pointer.
		/// </summary>
		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmOpenConnection(string datasource, string user, string password);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmCreateRecord(int handle, string tableName);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetFieldType(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmSetFieldStrValue(int handle, string fieldname, string value);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmSetFieldLongValue(int handle, string fieldname, int value);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetFieldLongValue(int handle, int pos);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmSetFieldDoubleValue(int handle, string fieldname, double value);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmSetFieldDateValue(int handle, string fieldname, int value);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmInsertRecord(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmUpdateRecord(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmStartTransaction(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmFlushTransAction(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmCommit(int handle);

		/// <summary>
		/// Looked up as AmRollback, the same name aamapi93 and aamapi95 use. aamapi51 names its
		/// rollback export differently.
		/// </summary>
		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmRollback(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmReleaseConnection(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmReleaseHandle(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetTableCount(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetTable(int handle, int pos);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetTableSqlName(int handle, StringBuilder buffer, int bufsize);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetTableLabel(int handle, StringBuilder buffer, int bufsize);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetFieldCount(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetFieldLabel(int handle, StringBuilder buffer, int bufsize);

		/// <summary>
		/// Before the call, size the StringBuilder with a capacity of at least bufsize. The
		/// marshaler allocates the native buffer from that capacity and copies the result back
		/// afterward.
		/// </summary>
		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetFieldSqlName(int handle, StringBuilder buffer, int bufsize);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetField(int handle, int pos);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetLink(int handle, int pos);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetLinkCount(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetLinkDstField(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmLastErrorMsg(int handle, StringBuilder buffer, int bufsize);

		/// <summary>
		/// Takes a table name string and an int id after the first int. No separate table handle is
		/// passed.
		/// </summary>
		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetRecordFromMainId(int hConn, string tableName, int id);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmIsFieldPrimaryKey(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmStartAdbLog(int lLogMask);

    [DllImport(@"aamapi94.dll", SetLastError = true)]
    public static extern int AmDeleteRecord(int handle);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetRelTable(int hApiField);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetSourceTable(int hApiField);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetTargetTable(int hApiField);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmCreateLink(int hApiRecord, string pszLinkName, int hpRecDest);

		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmDeleteLink(int hApiRecord, string pszLinkName, int hpRecDest);

		/// <summary>
		/// AmGetLinkFromName and AmGetLink reach links in two ways: this one by string name, the
		/// other by int position.
		/// </summary>
		[DllImport(@"aamapi94.dll",SetLastError=true)]
		public static extern int AmGetLinkFromName(int hApiTable, string pszName);
}
}
