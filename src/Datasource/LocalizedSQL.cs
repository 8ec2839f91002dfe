/*
 * Supplies each SQL dialect's text for queries built elsewhere: identifier quoting tokens,
 * templates for operators, joins and keywords, and the catalog queries that list catalogs, owners,
 * tables, views, columns and primary keys. LocalizedSQL holds the shared behaviour, and each
 * dialect subclass overrides the tokens and metadata strings. The FormatField, FormatSource and
 * PrefixTable methods wrap names in ObjectStartToken/ObjectEndToken and add an owner prefix, and
 * some subclasses also add a database name. The metadata properties return either composite format
 * strings with {0}/{1} slots or finished statements. Several of them embed DefaultOwner when they
 * are read, so DefaultOwner must be set before reading them.
 */
using System;
using System.Text;



namespace LORBEFEN.Datasource
{
	/// <summary>
	/// This is the base class for all SQL Localization. Instances of this
	/// class are supplied with each Query instance, to describe the SQL
	/// functions and operators supported by the target backing (usually
	/// a relational database server).
	/// </summary>
	public abstract class LocalizedSQL
	{
		/// <summary>
		/// Read by LocalizedOracleServer.FormatField(string, Field): non-date fields are wrapped in
		/// NVL or TO_CHAR only while this is true.
		/// </summary>
		public bool IsSelect;
		public bool ToUpper;
		/// <summary>
		/// Empty in the base class; the SQL Server, MySQL, Oracle and DB2 dialects return "sql",
		/// "mysql", "oracle" and "db2".
		/// </summary>
		public virtual string MainType { get { return ""; } }

        /// <summary>
        /// Slot order differs by dialect. For SelectFieldsFormat, {0} is the owner and {1} the
        /// table in every dialect here that uses slots. For SelectPrimaryKeysFormat, SQL Server and
        /// Oracle put the table in {0} and the owner in {1}. Some dialects return null, and
        /// ServiceNow throws NotSupportedException for views and keys.
        /// </summary>
        public abstract string SelectTablesFormat { get; }
        public abstract string SelectViewsFormat { get; }
        public abstract string SelectFieldsFormat { get; }
        public abstract string SelectCatalogsFormat { get; }
        public abstract string SelectOwnersFormat { get; }
        public abstract string SelectPrimaryKeysFormat { get; }

        /// <summary>
        /// Names the object groups a dialect can list: "Tables" and "Views" for most dialects, and
        /// only "Tables" for ServiceNow.
        /// </summary>
        public abstract string[] SourceGroups { get; }

        /// <summary>
        /// Square brackets by default; Oracle, DB2 and Frontbase use double quotes, MySQL uses
        /// backticks, and Access returns "as [" as its caption start.
        /// </summary>
        public virtual string ObjectStartToken { get { return "["; } }
		public virtual string ObjectEndToken { get { return "]"; } }
		public virtual string CaptionStartToken { get { return "["; } }
		public virtual string CaptionEndToken { get { return "]"; } }
		public virtual string TextualToken { get { return "'"; } }
		public virtual string ParameterPlaceHolder { get { return "?"; } }


		/// <summary>
		/// Passes field.Column to the two-string overload through a virtual call, so a dialect's
		/// override of that overload applies here as well.
		/// </summary>
		public virtual string FormatField(string owner, Field field)
		{
			return FormatField(owner, field.Column);
		}
		/// <summary>
		/// Example with the default tokens: owner "dbo", field "Name" and caption "Full Name" give
		/// "dbo.[Name] AS [Full Name]". The owner is quoted only when CheckOwner says so, so owner
		/// "my schema" gives "[my schema].[Name] AS [Full Name]". A null or empty caption or owner
		/// leaves that part out.
		/// </summary>
		public virtual string FormatField(string owner, string field, string caption)
		{
			string result  = this.ObjectStartToken + field + this.ObjectEndToken;

			if(caption != null && caption != "")
				result += " AS " + this.CaptionStartToken + caption + this.CaptionEndToken;

			if(owner != null && owner != "")
			{
				if (CheckOwner(owner))
					owner = this.ObjectStartToken + owner + this.ObjectEndToken;
				
				return owner + "." + result;
			}

			return result;
		}

		/// <summary>
		/// Decides whether an owner must be wrapped in object tokens: true only when it contains a
		/// space or a hyphen. No other character triggers quoting.
		/// </summary>
		private bool CheckOwner(string owner)
		{
			if (owner.Contains(" ") || owner.Contains("-"))
				return true;
			return false;
		}

		/// <summary>
		/// Same as the caption overload without the AS part; for example owner "sales-eu" and field
		/// "Id" give "[sales-eu].[Id]".
		/// </summary>
		public virtual string FormatField(string owner, string field)
		{
			string result  = this.ObjectStartToken + field + this.ObjectEndToken;

			if(owner != null && owner != "")
			{
				if (CheckOwner(owner))
					owner = this.ObjectStartToken + owner + this.ObjectEndToken;
			
				return owner + "." + result;
			}
			
			return result;
		}

		/// <summary>
		/// Quotes both the source and the alias, then puts the owner in front of the whole pair.
		/// For example owner "dbo", source "Orders" and alias "o" give "dbo.[Orders] [o]".
		/// </summary>
		public virtual string FormatSource(string owner, string source, string alias)
		{
			string result = this.ObjectStartToken + source + this.ObjectEndToken + " " + this.ObjectStartToken + alias + this.ObjectEndToken;

			if(owner != null && owner != "")
			{
				if (CheckOwner(owner))
					owner = this.ObjectStartToken + owner + this.ObjectEndToken;
				
				return owner + "." + result;
			}
			
			return result;
		}

		/// <summary>
		/// Owner rules are the same as in FormatField; a null or empty owner returns just the
		/// quoted source name.
		/// </summary>
		public virtual string FormatSource(string owner, string source)
		{
			string result = this.ObjectStartToken + source + this.ObjectEndToken;

			if(owner != null && owner != "")
			{
				if (CheckOwner(owner))
					owner = this.ObjectStartToken + owner + this.ObjectEndToken;
				
				return owner + "." + result;
			}
			
			return result;
		}

		/// <summary>
		/// Takes text that is already formatted, such as the "[Name] " built by Table.ToString, and
		/// only puts the table's owner and a dot in front of it.
		/// </summary>
		public virtual string PrefixTable(Table table, string result)
		{
			string owner = table.Owner;

			if(owner != null && owner != "")
			{
				if (CheckOwner(owner))
					owner = this.ObjectStartToken + owner + this.ObjectEndToken;
				
				return owner + "." + result;
			}
			return result;
		}

		/// <summary>
		/// Puts the timestamp between doubled single quotes. In a .NET custom format string, ':' is
		/// replaced by the current culture's time separator.
		/// </summary>
		public virtual string FormatDate(DateTime date)
		{
			return "''" + date.ToString("yyyy.MM.dd HH:mm:ss") + "''";
		}


		private string _defaultOwner;
		
		/// <summary>
		/// Narrows the table and view listings of several dialects. It is read each time those
		/// properties are read, not stored into them.
		/// </summary>
		public virtual string DefaultOwner
		{
			get { return _defaultOwner; }
			set { _defaultOwner = value; }
		}

		/// <summary>
		/// Doubles single quotes so the owner can sit inside an N'...' or '...' literal; for
		/// example O'Brien becomes O''Brien. A null owner stays null, and concatenating null yields
		/// empty text, so the N'' = N'' test in the listings is true and every owner matches.
		/// </summary>
		protected string EscapedDefaultOwner
		{
			get { return DefaultOwner == null ? null : DefaultOwner.Replace("'", "''"); }
		}

		/// <summary>
		/// Returns composite format strings where {0} is the left operand and {1} the right. Concat
		/// has only {0} and a leading operator, because it is appended after the preceding
		/// expression. LikeUpper applies upper() to both sides. Any operator without a case gives
		/// "".
		/// </summary>
		public virtual string Op(Operator op)
		{
			switch(op)
			{
				case Operator.Equals:
					return "{0} = {1}";
				case Operator.NotEquals:
					return "{0} <> {1}";
				case Operator.Greater:
					return "{0} > {1}";
				case Operator.Lesser:
					return "{0} < {1}";
				case Operator.GreaterEquals:
					return "{0} >= {1}";
				case Operator.LesserEquals:
					return "{0} <= {1}";
				case Operator.Concat:			//overwritten in LocalizedOracleServer.
					return " + {0}";
				case Operator.In:
					return " {0} IN({1})";
				case Operator.NotIn:
					return " {0} Not IN({1})";
				case Operator.Like:
					return " {0} like ({1})";
				case Operator.LikeUpper:
					return " upper({0}) like upper({1})";
				default:
					return "";
			}
		}

		/// <summary>
		/// Unary templates use {0} for the operand; an enum value not listed here falls back to its
		/// own name.
		/// </summary>
		public virtual string Op(UnaryOperator op)
		{
			switch(op)
			{
				case UnaryOperator.None:
					return "";
				case UnaryOperator.IsNull:
					return "{0} IS NULL";
				case UnaryOperator.NotIsNull:
					return "{0} IS NOT NULL";
				case UnaryOperator.Not:
					return "NOT({0})";
				default:
					return op.ToString();
			}
		}

		/// <summary>
		/// Returns the join keyword only; the ON part comes from JoinFormat. Unlisted values fall
		/// back to the enum name.
		/// </summary>
		public virtual string Join(JoinType join)
		{
			switch(join)
			{
				case JoinType.None:
					return "";
				case JoinType.Inner:
					return "INNER JOIN";
				case JoinType.Left:
					return "LEFT JOIN";
				case JoinType.Right:
					return "RIGHT JOIN";
				case JoinType.Outer:
					return "OUTER JOIN";
				default:
					return join.ToString();
			}
		}

		/// <summary>
		/// NoLock returns the table hint text "WITH (NOLOCK)". Any keyword without a case returns
		/// its enum name unchanged.
		/// </summary>
		public virtual string Keyword(Keywords word)
		{
			switch(word)
			{
				case Keywords.None:
					return "";
				case Keywords.Select:
					return "SELECT";
				case Keywords.From:
					return "FROM";
				case Keywords.Where:
					return "WHERE";
				case Keywords.OrderBy:
					return "ORDER BY";
				case Keywords.Distinct:
					return "DISTINCT";
				case Keywords.Update:
					return "UPDATE";
				case Keywords.Delete:
					return "DELETE";
				case Keywords.BeginTrans:
					return "BEGIN TRAN";
				case Keywords.EndTrans:
					return "END TRAN";
				case Keywords.NoLock:
					return "WITH (NOLOCK)";
                default:
					return word.ToString();
			}
		}

		/// <summary>
		/// XorNot places NOT before XOR, unlike AndNot and OrNot, which place it after the
		/// connective.
		/// </summary>
		public virtual string BoolOp(BoolOperator op)
		{
			switch(op)
			{
				case BoolOperator.None:
					return "";
				case BoolOperator.And:
					return "AND";
				case BoolOperator.AndNot:
					return "AND NOT";
				case BoolOperator.Not:
					return "NOT";
				case BoolOperator.Or:
					return "OR";
				case BoolOperator.OrNot:
					return "OR NOT";
				case BoolOperator.Xor:
					return "XOR";
				case BoolOperator.XorNot:
					return "NOT XOR";
				default:
					return op.ToString();
			}
		}
		
		/// <summary>
		/// Five slots with ON before the last one; every rendered join ends with CRLF, so joins
		/// stack one per line.
		/// </summary>
		public virtual string JoinFormat
		{
			get
			{
				return "{0} {1} {2} {3} ON {4}\r\n";
			}
		}

		/// <summary>
		/// None yields an empty string, so an ORDER BY item then carries no direction word.
		/// </summary>
		public virtual string OrderByDirectionText(OrderByDirection direction)
		{
			switch(direction)
			{
				case OrderByDirection.None:
					return "";
				case OrderByDirection.Ascending:
					return "ASC";
				case OrderByDirection.Descending:
					return "DESC";
				default:
					return direction.ToString();
			}
		}
	}

	/// <summary>
	/// Marker class to build OLE DB SQL based classes from.
	/// </summary>
	public abstract class LocalizedOleDBSQL : LocalizedSQL
	{
		/// <summary>
		/// OLE DB dialects can list tables and views unless a subclass narrows this, as ServiceNow
		/// does.
		/// </summary>
		public override string[] SourceGroups
		{
			get	{ return new string[] { "Tables", "Views" }; }
		}
	}

	/// <summary>
	/// This provides the SQL dialect used by Cisco Works LMS.
	/// </summary>
	public class LocalizedCisoWorksServer : LocalizedSQL
	{

		/// <summary>
		/// Returns one fixed row instead of querying the server.
		/// </summary>
		public override string SelectCatalogsFormat { get { return "select 'ani' catalog"; } }

		public override string SelectFieldsFormat
        {
			// {0} is the owner name and {1} the table name. IsIdentity is 1 when bit 0x80 of
			// syscolumns.status is set, and 0 otherwise.
			get	{ return "select c.name, u.name [owner], CASE WHEN c.status&0x80 = 0x80 then 1 else 0 end as IsIdentity " +
							"from sysobjects o " +
							"join dbo.syscolumns c on c.id = o.id " +
							"join sysusers u on o.uid = u.uid " +
							"where u.name = N'{0}' " +
							"and o.name = N'{1}'";}
		}

		/// <summary>
		/// Lists each owner that has at least one user table (type U) or view (type V).
		/// </summary>
		public override string SelectOwnersFormat
		{
			get { return "select distinct u.name F2 " +
							"from sysobjects o " +
							"join sysusers u on o.uid = u.uid " +
							"where type = N'U' or type = N'V'"; }
		}

		public override string SelectPrimaryKeysFormat
		{
			get { return "select cname from sys.[syscolumns] where in_primary_key = N''Y''') AND tname = N'{0}' AND creator = N'{1}'"; }
		}

		public override string SelectTablesFormat
		{
			// When DefaultOwner is null or empty, the second comparison N'' = N'' is true, so
			// tables of every owner are returned.
			get { return "select o.name F1, u.name F2 " +
							"from sysobjects o " +
							"join sysusers u on o.uid = u.uid " +
							"where type = N'U' and (u.name = N'" + EscapedDefaultOwner + "' or N'" + EscapedDefaultOwner + "' = N'')"; }
		}

		public override string SelectViewsFormat
		{
			get { return "select o.name F1, u.name F2 " +
							"from sysobjects o " +
							"join sysusers u on o.uid = u.uid " +
							"where type = N'V' and (u.name = N'" + EscapedDefaultOwner + "' or N'" + EscapedDefaultOwner + "' = N'')"; }
		}

        public override string[] SourceGroups
        {
			get { return new string[] { "Tables", "Views" }; }
        }
    }

	/// <summary>
	/// This provides an interface for the various SQL dialects supported by Microsoft SQL server.
	/// </summary>
	public class LocalizedSQLServer : LocalizedOleDBSQL
	{
		/// <summary>
		/// When set, this is put in front of sources and captioned fields and used to reach the
		/// metadata views of that database.
		/// </summary>
		private string _databaseName;
		/// <summary>
		/// Chooses between the SQL Server 2000 system tables and the sys catalog views used from
		/// 2005 on; any value not listed in a switch makes that property throw when read.
		/// </summary>
		private int _version;
		
		public override string MainType { get {return "sql";} }

		/// <summary>
		/// Nothing is checked here; an unsupported version fails only later, when a
		/// version-switched metadata property is read.
		/// </summary>
		public LocalizedSQLServer(string databaseName, int version) : base()
		{
			_databaseName = databaseName;
			_version = version;
		}

		/// <summary>
		/// Returns the database name wrapped in object tokens, or "" when none is set. For example
		/// "Sales" gives "[Sales]", so the metadata queries read "[Sales]..sysobjects" or
		/// "[Sales].sys.objects".
		/// </summary>
		public string SafeDatabaseName
		{
			get
			{
				if (_databaseName == null || _databaseName == "") 
					return "";
				else 
					return (this.ObjectStartToken + _databaseName + this.ObjectEndToken);
			}
		}

		/// <summary>
		/// Without an owner but with a database name, a single dot is prepended so the database qualifier below yields
		/// "[db]..[Table] ", leaving the schema to the server default. With an owner,
		/// "[db].dbo.[Table] ".
		/// </summary>
		public override string PrefixTable(Table table, string result)
		{
			if(table.Owner != null && table.Owner != "")
				result = base.PrefixTable(table, result);
			else if(_databaseName != null && _databaseName != "")
				result = "." + result;

			if(_databaseName != null && _databaseName != "")
				return this.ObjectStartToken + _databaseName + this.ObjectEndToken + "." + result;
			else
				return result;
		}


		/// <summary>
		/// Only this overload adds the database name; FormatSource with an alias is not overridden
		/// and returns the base output without it.
		/// </summary>
		public override string FormatSource(string owner, string source)
		{
			string result = base.FormatSource(owner, source);
			
			if(_databaseName != null && _databaseName != "")
				return this.ObjectStartToken + _databaseName + this.ObjectEndToken + "." + result;
			else
				return result;
		}


		/// <summary>
		/// Example: database "Sales", owner "dbo", field "Name" and caption "N" give
		/// "[Sales].dbo.[Name] AS [N]". The two-string FormatField is not overridden, so fields
		/// formatted without a caption carry no database name.
		/// </summary>
		public override string FormatField (string owner, string field, string caption)
		{
			string result = base.FormatField(owner, field, caption);
			
			if(_databaseName != null && _databaseName != "")
				return this.ObjectStartToken + _databaseName + this.ObjectEndToken + "." + result;
			else
				return result;
		}

        /// <summary>
        /// Version 2000 reads master.dbo.sysdatabases, and 2005 through 2017 read
        /// master.sys.sysdatabases. Any other value, such as 0, throws an Exception naming the
        /// version.
        /// </summary>
        public override string SelectCatalogsFormat
        {
            get
            {
				switch(_version)
				{
					case 2000:
						return "select name from master.dbo.sysdatabases";
					case 2005:
					case 2008:
					case 2012:
					case 2014:
					case 2016:
					case 2017:
						return "select name from master.sys.sysdatabases";
					default:
						throw new Exception("SQL Version " + _version + " not supported");
				}
			}
        }

        /// <summary>
        /// Version 2000 takes owner names from sysusers and filters on xtype; later versions take
        /// schema names from sys.schemas and filter on type.
        /// </summary>
        public override string SelectOwnersFormat
        {
            get
            {
				switch(_version)
				{
					case 2000:
						return "select distinct u.name F2 " +
									"from " + SafeDatabaseName + "..sysobjects o " +
									"join " + SafeDatabaseName + "..sysusers u on o.uid = u.uid " +
									"where xtype = N'U' or xtype = N'V'";
					case 2005:
					case 2008:
					case 2012:
					case 2014:
					case 2016:
					case 2017:
						return "select distinct s.name F2 " +
									"from " + SafeDatabaseName + ".sys.objects o " +
									"join " + SafeDatabaseName + ".sys.schemas s on o.schema_id = s.schema_id " +
									"where type = N'U' or type = N'V'";
					default:
						throw new Exception("SQL Version " + _version + " not supported");
				}
            }
        }

		/// <summary>
		/// Both branches return the object name as F1 and the owner or schema as F2, and both let
		/// an empty DefaultOwner match every owner.
		/// </summary>
		public override string SelectTablesFormat
		{
			get
			{
				switch(_version)
				{
					case 2000:
						return "select o.name F1, u.name F2 " +
									"from " + SafeDatabaseName + "..sysobjects o " +
									"join " + SafeDatabaseName + "..sysusers u on o.uid = u.uid " +
									"where xtype = N'U' and  (u.name = N'" + EscapedDefaultOwner + "' or N'" + EscapedDefaultOwner + "' = N'')";
					case 2005:
					case 2008:
					case 2012:
					case 2014:
					case 2016:
					case 2017:
						return "select o.name F1, s.name F2 " +
									"from " + SafeDatabaseName + ".sys.objects o " +
									"join " + SafeDatabaseName + ".sys.schemas s on o.schema_id = s.schema_id " +
									"where type = N'U' and  (s.name = N'" + EscapedDefaultOwner + "' or N'" + EscapedDefaultOwner + "' = N'')";
					default:
						throw new Exception("SQL Version " + _version + " not supported");
				}
			}
		}

		public override string SelectViewsFormat
		{
			get
			{
				switch(_version)
				{
					case 2000:
						return "select o.name F1, u.name F2 " +
									"from " + SafeDatabaseName + "..sysobjects o " +
									"join " + SafeDatabaseName + "..sysusers u on o.uid = u.uid " +
									"where xtype = N'V' and  (u.name = N'" + EscapedDefaultOwner + "' or N'" + EscapedDefaultOwner + "' = N'')" ;
					case 2005:
					case 2008:
					case 2012:
					case 2014:
					case 2016:
					case 2017:
						return "select o.name F1, s.name F2 " +
									"from " + SafeDatabaseName + ".sys.objects o " +
									"join " + SafeDatabaseName + ".sys.schemas s on o.schema_id = s.schema_id " +
									"where type = N'V' and  (s.name = N'" + EscapedDefaultOwner + "' or N'" + EscapedDefaultOwner + "' = N'')";
					default:
						throw new Exception("SQL Version " + _version + " not supported");
				}
			}
		}

		/// <summary>
		/// {0} is the schema and {1} the table. Only the 2005+ branch adds a DataType column, taken
		/// from sys.types by matching both the system and the user type ids. The 2000 branch takes
		/// IsIdentity from status bit 0x80.
		/// </summary>
		public override string SelectFieldsFormat
		{
			get
			{
				switch(_version)
				{
					case 2000:
						return "select c.name, u.name [owner], CASE WHEN c.status&0x80 = 0x80 then 1 else 0 end as IsIdentity " +
									"from " + SafeDatabaseName + "..sysobjects o " +
									"join " + SafeDatabaseName + "..syscolumns c on c.id = o.id " +
									" join " + SafeDatabaseName + "..sysusers u on o.uid = u.uid " +
									"where u.name = N'{0}' " +
									"and o.name = N'{1}'";
					case 2005:
					case 2008:
					case 2012:
					case 2014:
					case 2016:
					case 2017:
						return "select c.name, s.name [owner], c.is_identity [IsIdentity], t.name [DataType] " +
									"from " + SafeDatabaseName + ".sys.objects o " +
									"join " + SafeDatabaseName + ".sys.columns c on c.object_id = o.object_id " +
									"join " + SafeDatabaseName + ".sys.types t on c.system_type_id = t.system_type_id and c.user_type_id = t.user_type_id " +
									"join " + SafeDatabaseName + ".sys.schemas s on o.schema_id = s.schema_id " +
									"where s.name = N'{0}' and o.name = N'{1}'";
					default:
						throw new Exception("SQL Version " + _version + " not supported");
				}
			}
		}

		/// <summary>
		/// Not version-switched. {0} is the table name and {1} the schema, and the schema is
		/// checked on both TABLE_CONSTRAINTS and KEY_COLUMN_USAGE.
		/// </summary>
		public override string SelectPrimaryKeysFormat
        {
            get
            {
				return "SELECT kcu.Column_Name " +
										" FROM " + SafeDatabaseName + ".INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc " +
										" INNER JOIN " + SafeDatabaseName + ".INFORMATION_SCHEMA.KEY_COLUMN_USAGE kcu " +
										"  ON tc.CONSTRAINT_NAME = kcu.CONSTRAINT_NAME " +
										" WHERE tc.Table_Name = N'{0}' " +
										"  and tc.CONSTRAINT_SCHEMA = N'{1}' " +
										" and kcu.CONSTRAINT_SCHEMA = N'{1}' "+
										" and tc.CONSTRAINT_TYPE = N'PRIMARY KEY'";
            }
        }
    }

	/// <summary>
	/// This provides an interface for the various SQL dialects supported by Microsoft Access (via OleDB)
	/// </summary>
	public class LocalizedAccess : LocalizedSQL
	{
		/// <summary>
		/// Access defines no catalog listing, and every metadata format here is null.
		/// </summary>
		public override string SelectCatalogsFormat
		{
			get{ return null; }
		}

		/// <summary>
		/// Ignores Table.Owner entirely, so Access tables render as the quoted name alone.
		/// </summary>
		public override string PrefixTable(Table table, string result)
		{
			return result;
		}

		public override string ObjectStartToken
		{
			get { return "["; }
		}

		public override string ObjectEndToken
		{
			get { return "]"; }
		}

		public override string CaptionStartToken
		{
			get { return "as ["; }
		}

		public override string CaptionEndToken
		{
			get { return "]"; }
		}

		public override string SelectTablesFormat
		{
			get{ return null;}
		}

		public override string SelectViewsFormat
		{
			get{ return null;}
		}

		public override string SelectFieldsFormat
		{
			get { return null; }
		}

		public override string SelectPrimaryKeysFormat
		{
			get { return null; }
		}

		public override string SelectOwnersFormat
		{
			get { return null; }
		}

		public override string[] SourceGroups
		{
			get	{ return new string[] { "Tables", "Views" }; }
		}
	}


	/// <summary>
	/// This provides an interface for the various SQL commands supported by MySQL (via OleDB).
	/// </summary>
	public class LocalizedMySql : LocalizedOleDBSQL
	{
		public LocalizedMySql() : base()
		{
		}

		public override string MainType { get { return "mysql"; } }

		/// <summary>
		/// Backticks are used both for identifiers and for captions.
		/// </summary>
		public override string ObjectStartToken
		{
			get { return "`"; }
		}

		public override string ObjectEndToken
		{
			get { return "`"; }
		}

		public override string CaptionStartToken
		{
			get { return "`"; }
		}

		public override string CaptionEndToken
		{
			get { return "`"; }
		}

		public override string SelectCatalogsFormat
		{
			get { return null; }
		}

		public override string SelectTablesFormat
		{
			// Tables and views share one statement. The owner is used here as the database name,
			// quoted as an identifier.
			get { return ShowTablesStatement(); }
		}

		public override string SelectViewsFormat
		{
			get { return ShowTablesStatement(); }
		}

		/// <summary>
		/// Backticks inside the owner are doubled before quoting; for example "my`db" gives "SHOW
		/// TABLES FROM `my``db`". A null or empty owner lists the current database.
		/// </summary>
		private string ShowTablesStatement()
		{
			if (DefaultOwner == null || DefaultOwner == "")
				return "SHOW TABLES";
			return "SHOW TABLES FROM " + ObjectStartToken + DefaultOwner.Replace("`", "``") + ObjectEndToken;
		}

		/// <summary>
		/// In this dialect the owner is the database, so the owner list is the database list.
		/// </summary>
		public override string SelectOwnersFormat
		{
			get { return "SHOW DATABASES"; }
		}

		/// <summary>
		/// {0} is the database and {1} the table; the slots are filled without quoting.
		/// </summary>
		public override string SelectFieldsFormat
		{
			get { return "SHOW COLUMNS FROM {0}.{1}"; }
		}

		public override string SelectPrimaryKeysFormat
		{
			// Reuses the column listing, so its rows cover every column of the table, not only the
			// key columns.
			get { return SelectFieldsFormat; }
		}

		/// <summary>
		/// Enum fields are cast to CHAR. For example owner "t" and column "status" give
		/// "CAST(t.`status` AS CHAR)"; the owner stays bare because it has no space or hyphen.
		/// Fields that are not enums take the base path.
		/// </summary>
		public override string FormatField(string owner, Field field)
		{
			if(field.IsEnum)
				return string.Format("CAST({0} AS CHAR)", base.FormatField(owner, field.Column));

			return base.FormatField(owner, field);
		}

		public override string FormatField(string owner, string field)
		{
			return base.FormatField (owner, field);
		}

		public override string FormatField(string owner, string field, string caption)
		{
			return base.FormatField (owner, field, caption);
		}
	}


	/// <summary>
	/// This provides an interface for the various SQL commands supported by Frontbase server (via OleDB).
	/// </summary>
	public class LocalizedFrontbaseServer : LocalizedOleDBSQL
	{
		/// <summary>
		/// Frontbase quotes identifiers and captions with double quotes.
		/// </summary>
		public override string ObjectStartToken
		{
			get { return "\""; }
		}

		public override string ObjectEndToken
		{
			get { return "\""; }
		}

		public override string CaptionStartToken
		{
			get { return "\""; }
		}

		public override string CaptionEndToken
		{
			get { return "\""; }
		}

		public override string SelectCatalogsFormat
		{
			get { return null; }
		}

		/// <summary>
		/// AppendFormat fills both {0} slots with the escaped DefaultOwner here, so the returned
		/// text has no slots left. A null owner formats as empty, and then '' = '' matches every
		/// schema.
		/// </summary>
		public override string SelectTablesFormat
		{
			get 
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("select \"t\".\"table_name\", \"s\".\"schema_name\" \r\n");
				sb.Append("from \"information_schema\".\"schemata\" \"s\" \r\n");
				sb.Append("inner join \"information_schema\".\"tables\" \"t\" \r\n");
				sb.Append("on \"s\".\"schema_pk\" = \"t\".\"schema_pk\" \r\n");
				sb.AppendFormat("where \"table_type\" = 'BASE TABLE' and ( \"s\".\"schema_name\" = '{0}' or '{0}' = '') \r\n", EscapedDefaultOwner);
				sb.Append("order by \"t\".\"table_name\"");

				return sb.ToString();
			}
		}

		public override string SelectViewsFormat
		{
			get 
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("select \"t\".\"table_name\", \"s\".\"schema_name\" \r\n");
				sb.Append("from \"information_schema\".\"schemata\" \"s\" \r\n");
				sb.Append("inner join \"information_schema\".\"tables\" \"t\" \r\n");
				sb.Append("on \"s\".\"schema_pk\" = \"t\".\"schema_pk\" \r\n");
				sb.AppendFormat("where \"t\".\"table_type\" = 'VIEW' and ( \"s\".\"schema_name\" = '{0}' or '{0}' = '') \r\n", EscapedDefaultOwner);
				sb.Append("order by \"t\".\"table_name\"");

				return sb.ToString();
			}
		}

		/// <summary>
		/// Uses Append, not AppendFormat, so the {0} schema and {1} table slots stay in the
		/// returned text.
		/// </summary>
		public override string SelectFieldsFormat
		{
			get 
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("select \"c\".\"column_name\" \r\n");
				sb.Append("from \"information_schema\".\"schemata\" \"s\" \r\n");
				sb.Append("inner join \"information_schema\".\"tables\" \"t\" \r\n");
				sb.Append("on \"s\".\"schema_pk\" = \"t\".\"schema_pk\" \r\n");
				sb.Append("inner join \"information_schema\".\"columns\" \"c\" \r\n");
				sb.Append("on \"c\".\"table_pk\" = \"t\".\"table_pk\" \r\n");
				sb.Append("where \"s\".\"schema_name\" = '{0}' and \"t\".\"table_name\" ='{1}' \r\n");
				sb.Append("order by \"c\".\"column_name\"");

				return sb.ToString();
			}
		}

		/// <summary>
		/// Takes only the table name in {0} and does not filter on schema.
		/// </summary>
		public override string SelectPrimaryKeysFormat
		{
			get 
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("select \"col\".\"column_name\" from \"INFORMATION_SCHEMA\".\"key_column_usage\" \"kcu\" \r\n");
				sb.Append("inner join \"INFORMATION_SCHEMA\".\"columns\" \"col\" on \"col\".\"column_pk\" = \"kcu\".\"column_pk\" \r\n");
				sb.Append("inner join \"INFORMATION_SCHEMA\".\"tables\" \"tab\" on \"tab\".\"table_pk\" = \"col\".\"table_pk\"");
				sb.Append("where \"tab\".\"table_name\" = '{0}'");
				return sb.ToString();
			}
		}

		public override string SelectOwnersFormat
		{
			get 
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("select \"s\".\"schema_name\" \r\n");
				sb.Append("from \"information_schema\".\"schemata\" \"s\"");

				return sb.ToString();
			}
		}
	}


	/// <summary>
	/// This provides an interface for the various SQL dialects supported by ServiceNow server (via OleDB).
	/// </summary>
	public class LocalizedServiceNowServer : LocalizedOleDBSQL
	{
		/// <summary>
		/// ServiceNow has no catalog listing; reading SelectViewsFormat or SelectPrimaryKeysFormat
		/// throws NotSupportedException.
		/// </summary>
		public override string SelectCatalogsFormat { get { return null; } }

		public override string SelectTablesFormat
		{
			get { return "SELECT TABLE_NAME, TABLE_OWNER FROM OA_TABLES WHERE TABLE_TYPE ='TABLE' "; }
		}

		public override string SelectViewsFormat
		{
			get { throw new NotSupportedException(); }
		}

		public override string SelectFieldsFormat
		{
			get { return "select COLUMN_NAME from OA_COLUMNS WHERE TABLE_OWNER = '{0}' AND TABLE_NAME = '{1}'"; }
		}

		public override string SelectPrimaryKeysFormat
		{
			get { throw new NotSupportedException(); }
		}

		public override string SelectOwnersFormat
		{
			// Only owners whose name contains USER are listed.
			get { return "select DISTINCT TABLE_OWNER from OA_TABLES WHERE TABLE_OWNER LIKE '%USER%'"; }
		}

        public override string[] SourceGroups
        {
			get { return new string[] { "Tables" }; }
        }
    }



	/// <summary>
	/// This provides an interface for the various SQL dialects supported by Oracle server (via OleDB or driver).
	/// </summary>
	public class LocalizedOracleServer : LocalizedOleDBSQL
	{
		/// <summary>
		/// Oracle quotes identifiers and captions with double quotes.
		/// </summary>
		public override string ObjectStartToken
		{
			get { return "\""; }
		}

		public override string ObjectEndToken
		{
			get { return "\""; }
		}

		public override string CaptionStartToken
		{
			get { return "\""; }
		}

		public override string CaptionEndToken
		{
			get { return "\""; }
		}

		public override string MainType { get { return "oracle"; } }

		public override string Op(Operator op)
		{
			if(op == Operator.Concat)
				return " || {0}";
			return base.Op (op);
		}

		/// <summary>
		/// Wraps the timestamp text in TO_DATE with a 24-hour mask; the single quotes are doubled
		/// here, as in the base version.
		/// </summary>
		public override string FormatDate(DateTime date)
		{
			string result = date.ToString("yyyy.MM.dd HH:mm:ss");
			return "TO_DATE(''" + result + "'', ''YYYY-MM-DD HH24:MI:SS'')";

		}

		public override string SelectCatalogsFormat
		{
			get
			{ return null; }
		}

		/// <summary>
		/// When DefaultOwner is null, Ownerr stays "_", so '_' = '_' is true and every owner's
		/// tables are listed. When it is set, Ownerr becomes that owner, and the OWNER test does
		/// the filtering.
		/// </summary>
		public override string SelectTablesFormat
		{
			get 
			{
                string Ownerr = "_";
				if (DefaultOwner != null) Ownerr = EscapedDefaultOwner;
				return "SELECT distinct table_name, OWNER FROM all_tables where OWNER = '" + EscapedDefaultOwner + "' or '" + Ownerr + "' = '_' order by table_name";
			}
		}

		public override string SelectViewsFormat
		{
			get
			{
                string Ownerr = "_";
				if (DefaultOwner != null) Ownerr = EscapedDefaultOwner;
				return "SELECT distinct view_name, OWNER FROM all_views where OWNER = '" + EscapedDefaultOwner + "' or '" + Ownerr + "' = '_' order by view_name"; 
			}
		}

		/// <summary>
		/// {0} is the owner and {1} the table; the data type is returned under the alias DataType.
		/// </summary>
		public override string SelectFieldsFormat
		{
			get 
			{ return "SELECT DISTINCT column_name, data_type \"DataType\" FROM all_tab_columns WHERE owner = '{0}' AND table_name = '{1}' ORDER BY column_name"; }
		}

		public override string SelectOwnersFormat
		{
			// Combines the owners of tables and of views, removes duplicates and sorts by the
			// first column.
			get 
			{ return "SELECT distinct OWNER from all_tables union SELECT distinct OWNER from all_views order by 1"; }
		}

		public override string SelectPrimaryKeysFormat
		{
			// {0} is the table and {1} the owner. Rows come back in key-column position order.
			get 
			{ return "SELECT cols.column_name, cols.table_name, cols.position, cons.status, cons.owner FROM ALL_CONSTRAINTS cons, ALL_CONS_COLUMNS cols WHERE cols.table_name = '{0}' AND cons.constraint_type = 'P' AND cons.constraint_name = cols.constraint_name AND cons.owner = cols.owner AND cons.owner = '{1}' ORDER BY cols.table_name, cols.position"; }
		}

		/// <summary>
		/// Wraps fields only while IsSelect is true. JulianDateHandling fields become TO_CHAR text
		/// with a signed-year mask. Other non-date fields, except SubStringField, get NVL(x, ''),
		/// with a FLOAT cast when IsFloat; for example "CAST(NVL(t.\"Amount\", '') as FLOAT)". Date
		/// fields and every field outside a select take the base path.
		/// </summary>
		public override string FormatField(string owner, Field field)
		{
			if(IsSelect)
			{
				if(field.JulianDateHandling)
					return string.Format("TO_CHAR({0}, 'SYYYY-MM-DD HH24:MI:SS')", base.FormatField(owner, field.Column));
				else if(!field.IsDate)
				{
					if(field is SubStringField)
						return base.FormatField(owner, field);
					else 
						if(field.IsFloat)
							return "CAST(NVL(" + base.FormatField(owner, field) + ", '') as FLOAT)";
                        else
                            return "NVL(" + base.FormatField(owner, field) + ", '')";
				}
			}

			return base.FormatField (owner, field);
		}

		/// <summary>
		/// Calls the two-string FormatField, so none of the IsSelect wrapping of the Field overload
		/// applies here; for example field "Name" with caption "N" gives "\"Name\" AS \"N\"".
		/// </summary>
		public override string FormatField(string owner, string field, string caption)
		{
			string result = FormatField(owner, field);
			
			if(caption != null && caption != "")
				result = result + " AS " + CaptionStartToken + caption + CaptionEndToken;

			return result;
		}
	}


	/// <summary>
	/// This provides an interface for the various SQL dialects supported on the iSeries IBMi server (via OleDB.DB2).
	/// </summary>
	public class LocalizedDB2 : LocalizedOleDBSQL
	{
		public override string MainType { get { return "db2"; } }

        /// <summary>
        /// DB2 quotes identifiers and captions with double quotes.
        /// </summary>
        public override string ObjectStartToken
        {
            get { return "\""; }
        }

        public override string ObjectEndToken
        {
            get { return "\""; }
        }

        public override string CaptionStartToken
        {
            get { return "\""; }
        }

        public override string CaptionEndToken
        {
            get { return "\""; }
        }

		/// <summary>
		/// The aliases here are the reverse of SQL Server's: the object name comes back as F2 and
		/// the schema as F1.
		/// </summary>
		public override string SelectTablesFormat
		{
			get
			{ return "SELECT TABNAME F2, TABSCHEMA F1 FROM SYSCAT.TABLES WHERE TYPE in ('T') AND (TABSCHEMA = '" + EscapedDefaultOwner + "' OR '" + EscapedDefaultOwner + "' = '')"; }
		}

		public override string SelectViewsFormat
		{
			get
			{ return "SELECT TABNAME F2, TABSCHEMA F1 FROM SYSCAT.TABLES WHERE TYPE in ('V') AND (TABSCHEMA = '" + EscapedDefaultOwner + "' OR '" + EscapedDefaultOwner + "' = '')"; }
		}

		public override string SelectFieldsFormat
		{
            // {0} is the creator and {1} the table. IsIdentity is 1 whenever KEYSEQ has a value,
            // and 0 otherwise.
            get { return "SELECT NAME, TBCREATOR, CASE WHEN KEYSEQ IS NOT NULL THEN 1 ELSE 0 END IsIdentity FROM SYSIBM.SYSCOLUMNS WHERE TBCREATOR = '{0}' AND TBNAME = '{1}'"; }
        }

		public override string SelectCatalogsFormat
		{
			// Catalogs and owners both come from SYSIBM.SYSSCHEMATA; only the owner listing
			// removes duplicates.
			get{ return "select name from SYSIBM.SYSSCHEMATA"; }
		}

		public override string SelectOwnersFormat
		{
			get{ return "select distinct name from SYSIBM.SYSSCHEMATA"; }
		}

		public override string SelectPrimaryKeysFormat
		{
			get { return "SELECT COLNAME FROM SYSCAT.KEYCOLUSE a INNER JOIN SYSIBM.SYSTABCONST b ON a.CONSTNAME = b.NAME AND a.TABSCHEMA = b.DEFINER WHERE b.CONSTRAINTYP = ''P'' AND b.TBNAME = '{0}' AND TABSCHEMA = {1} AND DEFINER = {1}"; }
		}
	}
}
