/*
 * Implements IAmAPI by reflection over the concrete binding class. Each AmApi* method hands its
 * arguments to Call under the matching Am* name. Call finds the public static method of that name
 * on the runtime type, caches it, invokes it without an instance and returns its int result.
 * Handles returned by one call (connection, record, table, field, link) are the ints passed into
 * later calls. StringBuilder arguments are handed on as the same object, so text the bound method
 * writes reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace LORBEFEN.Datasource.AMImpl
{
	/// <summary>
	/// Base of the per-version bindings (aamapi51, aamapi93, ...). The bindings are static
	/// DllImports named Am*; this base implements IAmAPI by calling the static Am* method of the
	/// concrete class, so AMAPI can pick the version by class name.
	/// </summary>
	public abstract class aamapi : IAmAPI
	{
		/// <summary>
		/// Maps an Am* name to the static method found for it on the runtime type. Call fills it
		/// lazily and nothing clears it, so each entry point is looked up once per instance.
		/// </summary>
		private readonly Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// The wrapper's arguments arrive boxed in the order the wrapper lists them. Invoke passes
		/// them positionally, so that order and their types must match the bound method's
		/// parameters. The bound method must return int, or the unboxing cast fails.
		/// </summary>
		private int Call(string name, params object[] args)
		{
			MethodInfo mi;
			if (!_methods.TryGetValue(name, out mi))
			{
				// GetType() is the concrete binding, so the lookup sees its static methods. A name
				// declared more than once makes GetMethod throw AmbiguousMatchException.
				mi = GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Static);
				// A failed lookup is not cached, so a missing entry point throws again on every
				// call.
				if (mi == null)
					throw new MissingMethodException(GetType().Name, name);
				_methods[name] = mi;
			}
			try
			{
				// The target is null because the bound methods are static.
				return (int)mi.Invoke(null, args);
			}
			catch (TargetInvocationException e)
			{
				// Invoke wraps exceptions from the bound method, so its inner exception is
				// rethrown and callers see the bound call's own exception type.
				throw e.InnerException;
			}
		}

		public int AmApiOpenConnection(string datasource, string user, string password) { return Call("AmOpenConnection", datasource, user, password); }
		public int AmApiCreateRecord(int handle, string tableName) { return Call("AmCreateRecord", handle, tableName); }
		public int AmApiGetFieldType(int handle) { return Call("AmGetFieldType", handle); }
		public int AmApiSetFieldStrValue(int handle, string fieldname, string value) { return Call("AmSetFieldStrValue", handle, fieldname, value); }
		public int AmApiSetFieldLongValue(int handle, string fieldname, int value) { return Call("AmSetFieldLongValue", handle, fieldname, value); }
		public int AmApiGetFieldLongValue(int handle, int pos) { return Call("AmGetFieldLongValue", handle, pos); }
		public int AmApiSetFieldDoubleValue(int handle, string fieldname, double value) { return Call("AmSetFieldDoubleValue", handle, fieldname, value); }
		public int AmApiSetFieldDateValue(int handle, string fieldname, int value) { return Call("AmSetFieldDateValue", handle, fieldname, value); }
		public int AmApiInsertRecord(int handle) { return Call("AmInsertRecord", handle); }
		public int AmApiUpdateRecord(int handle) { return Call("AmUpdateRecord", handle); }
		public int AmApiStartTransaction(int handle) { return Call("AmStartTransaction", handle); }
		public int AmApiFlushTransAction(int handle) { return Call("AmFlushTransAction", handle); }
		public int AmApiCommit(int handle) { return Call("AmCommit", handle); }

		/// <summary>Version 5.1 names this entry point AmRollbackTransAction, the later ones AmRollback.</summary>
		public int AmApiRollback(int handle)
		{
			// This lookup runs on every rollback and is not cached. A binding that declares
			// AmRollback uses it; otherwise Call looks for AmRollbackTransAction and throws
			// MissingMethodException if that is absent too.
			return Call(GetType().GetMethod("AmRollback", BindingFlags.Public | BindingFlags.Static) != null ? "AmRollback" : "AmRollbackTransAction", handle);
		}

		public int AmApiReleaseConnection(int handle) { return Call("AmReleaseConnection", handle); }
		public int AmApiReleaseHandle(int handle) { return Call("AmReleaseHandle", handle); }
		public int AmApiGetTableCount(int handle) { return Call("AmGetTableCount", handle); }
		public int AmApiGetTable(int handle, int pos) { return Call("AmGetTable", handle, pos); }
		/// <summary>
		/// The bound method writes the name into buffer, and bufsize is passed alongside it
		/// unchanged.
		/// </summary>
		public int AmApiGetTableSqlName(int handle, StringBuilder buffer, int bufsize) { return Call("AmGetTableSqlName", handle, buffer, bufsize); }
		public int AmApiGetTableLabel(int handle, StringBuilder buffer, int bufsize) { return Call("AmGetTableLabel", handle, buffer, bufsize); }
		public int AmApiGetFieldCount(int handle) { return Call("AmGetFieldCount", handle); }
		public int AmApiGetFieldLabel(int handle, StringBuilder buffer, int bufsize) { return Call("AmGetFieldLabel", handle, buffer, bufsize); }
		public int AmApiGetFieldSqlName(int handle, StringBuilder buffer, int bufsize) { return Call("AmGetFieldSqlName", handle, buffer, bufsize); }
		public int AmApiGetField(int handle, int pos) { return Call("AmGetField", handle, pos); }
		public int AmApiGetLink(int handle, int pos) { return Call("AmGetLink", handle, pos); }
		public int AmApiGetLinkCount(int handle) { return Call("AmGetLinkCount", handle); }
		public int AmApiGetLinkDstField(int handle) { return Call("AmGetLinkDstField", handle); }
		public int AmApiLastErrorMsg(int handle, StringBuilder buffer, int bufsize) { return Call("AmLastErrorMsg", handle, buffer, bufsize); }
		public int AmApiGetRecordFromMainId(int hConn, string tableName, int id) { return Call("AmGetRecordFromMainId", hConn, tableName, id); }
		public int AmApiIsFieldPrimaryKey(int handle) { return Call("AmIsFieldPrimaryKey", handle); }
		public int AmApiStartAdbLog(int lLogMask) { return Call("AmStartAdbLog", lLogMask); }
		public int AmApiDeleteRecord(int handle) { return Call("AmDeleteRecord", handle); }
		public int AmApiGetRelTable(int hApiField) { return Call("AmGetRelTable", hApiField); }
		public int AmApiGetSourceTable(int hApiField) { return Call("AmGetSourceTable", hApiField); }
		public int AmApiGetTargetTable(int hApiField) { return Call("AmGetTargetTable", hApiField); }
		public int AmApiCreateLink(int hApiRecord, string pszLinkName, int hpRecDest) { return Call("AmCreateLink", hApiRecord, pszLinkName, hpRecDest); }
		public int AmApiDeleteLink(int hApiRecord, string pszLinkName, int hpRecDest) { return Call("AmDeleteLink", hApiRecord, pszLinkName, hpRecDest); }
		public int AmApiGetLinkFromName(int hApiTable, string pszName) { return Call("AmGetLinkFromName", hApiTable, pszName); }
	}
}
