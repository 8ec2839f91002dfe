/*
 * Collects enumerations and one struct for data sources: field type codes, record value type
 * codes, query-building operators and keywords, key types, and Planon source and base types.
 */
using System;

namespace LORBEFEN.Datasource
{
	#region AdvantItem
	public enum AMConvertSourceNames
	{
		None,
		FriendlyToSql, 
		SqlToFriendly
	}

	/// <summary>
	/// The codes are explicit and not contiguous: 8 and 11 are undefined, so casting one of those
	/// numbers gives a value with no name.
	/// </summary>
	public enum AMFieldTypes
	{
		amByte=1, 
		amShort=2, 
		amInt=3, 
		amFloat=4, 
		amDouble=5, 
		amString=6, 
		amDatetime=7, 
		amBinary=9, 
		amDate=10, 
		amLongText=12
	}
	#endregion

	/// <summary>
	/// None is 255, while Number1 starts at 0 and each later member counts up by one, so String3 is
	/// 15 and None cannot clash with any of them.
	/// </summary>
	public enum RcfmType { None=255, Number1=0, Number2, String1, DateTime, Boolean, Label, Record, Number3, Array, Structure, Expression, Bytes, Number4, String2, Number_I8NS, String3 }
	//================================================

	enum BlockTags { None=0, StartArray=0x80, EndArray=0x81, StartStructure=0x90, EndStructure=0x91 }
	//============================================================================

	public enum BoolOperator { None, And=0x1, Or=0x2, Xor=0x3, AndNot=0x4, OrNot=0x5, XorNot=0x6, Not=0x7, Nand=0x8, Nor=0x9 }
	//============================================================================

	public enum UnaryOperator { None, IsNull, NotIsNull, Not }
	//============================================================================

	public enum JoinType { None, Inner=0x1, Left=0x2, Right=0x3, Outer=0x4 }
	//============================================================================

	public enum Operator { None, Equals, NotEquals, Greater, Lesser, GreaterEquals, LesserEquals, Concat, In, NotIn, Like, LikeUpper }
	//============================================================================

	public enum OrderByDirection { None, Ascending, Descending }
	//============================================================================

	public enum Keywords { None, Select, From, Where, OrderBy, Distinct, Update, Delete, Insert, BeginTrans, EndTrans, NoLock }

    /// <summary>
    /// The values are products: NullAndDuplicates is 0, NoNulls is 4, Unknown3 is 8, Primairy is 12
    /// and Unknown4 is 64. In bits, 12 equals 4 | 8, and Unknown is -1.
    /// </summary>
    public enum KeyTypes
    {
        Unknown=-1,
        NullAndDuplicates=0x0001 * 0,
        NoNulls=0x0001 * 4, 
        Unknown3=0x0001 * 8, 
        Primairy=0x0002 * 6, 
        Unknown4=0x0001 * 64
    }

	public struct SourceField
	{
		public readonly Source Source;
		public readonly string Name;
		public readonly string Caption;
	}
	//============================================================================

	public enum ODBC_DRIVERS { SQL_SERVER }

	public enum PlanonSourceType
	{
		None,
		System,
		User,
		Asset
	}

	public enum PlanonBaseType
	{
	    None,
		Other,
		Integer,
		String,
		BigDecimal,
		Boolean,
		DateTime,
		DateTimeNeutral,
		DateNeutral,
		TimeNeutral,
		ProxyList
	}
}
