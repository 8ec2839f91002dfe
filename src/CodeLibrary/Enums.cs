using System;

namespace LORBEFEN.CodeLibrary
{
	/// <summary>
	/// Direction of a relation
	/// </summary>
	internal enum Direction : int
	{
		/// <summary>
		/// Count is 3, equal to FromTo | ToFrom, so it covers both directions at once.
		/// </summary>
		None		= 0x00,   
		FromTo		= 0x01,
		ToFrom		= 0x02,
		Count		= 0x03
	}
	/// <summary>
	/// Flags for function of param.
	/// </summary>
	[Flags] public enum InputOutput : int
	{
		/// <summary>
		/// Parament gebruikt als input
		/// </summary>
		Input		= 0x01,
		/// <summary>
		/// Parament gebruikt als output
		/// </summary> 
		Output		= 0x02
	}
	/// <summary>
	/// Combinatie van bron plus itemen waar de ParamValue over gaat.
	/// Het kan zijn dat de value uit verschillende itemen wordt opgebouwd
	/// maar dan zijn er meerdere ParamValues gekoppeld.
	/// </summary>
	[Flags] public enum ParamType : int
	{
		/// <summary>
		/// Fixed value no item or bron
		/// </summary>
		Literal			= 0x00, 
		/// <summary>
		/// Sourceitem is coupled to synctarget
		/// </summary>
		SourceItem		= 0x01,
		/// <summary>
		/// Source is coupled (actually only primary key)
		/// </summary> 
		Source			= 0x02,
		/// <summary>
		/// Parameter value comes from functoid
		/// </summary> 
		FunctoidParam	= 0x03,
		/// <summary>
		/// Parameter value comes from custom source
		/// </summary> 
		Custom			= 0x04,
	}
	/// <summary>
	/// Bij de plugin functoids ActiveDirectorySource ,TextFileSource en ExcelSource
	/// </summary>
	public enum TextFileTypes : int
	{
		/// <summary>
		/// Bestandstype ongedefineerd
		/// </summary>
		None = 0,
		/// <summary>
		/// Bestandstype delimited
		/// </summary>
		Delimited = 1,
		/// <summary>
		/// Bestandstype fixedwidth
		/// </summary>
		FixedWidth = 2,
	}
}
