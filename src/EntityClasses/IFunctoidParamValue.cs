/*
 * Contract for reading a parameter's value, in plain or system form, from a DataRow.
 */
using System.Data;
using LORBEFEN.CodeLibrary;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Interface voor FunctoidParamValue
	/// </summary>
	public interface IFunctoidParamValue
	{
		int ParamCode { get; }
		object GetValue(DataRow row);
		object GetSysValue(DataRow row);
	}
}
