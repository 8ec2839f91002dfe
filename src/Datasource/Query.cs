/*
 * Builds an SQL SELECT statement as a tree of objects and renders it through a LocalizedSQL
 * dialect, which supplies keywords, operator formats, quoting tokens and join formats. A Query
 * holds one Select, From, Where and OrderBy plus a flat list of the Fields created for it. Every
 * clause and field keeps a back-reference to its Query and reads the dialect through Query.LQ, so
 * rendering must start from Query.ToString(lq), which sets LQ first. Constructors wire the tree:
 * Select and From assign themselves to the query, each Join appends itself to its From, and each
 * Field registers with its Source and the query. Conditions form a tree of comparisons, IN lists,
 * free-text filters and boolean groups, and can collect the fields that touch an outer-joined
 * source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml.Serialization;

using LORBEFEN;

namespace LORBEFEN.Datasource
{
  public class Query
  {
    #region Fields

    /// <summary>
    /// Each Field constructor appends here, whatever its source; this list is separate from
    /// Select.Fields, which decides what is rendered.
    /// </summary>
    public List<Field> Fields = new List<Field>();
    /// <summary>
    /// Null until ToString(lq) runs; every Clause.LQ read dereferences this field.
    /// </summary>
    public LocalizedSQL LQ;
    /// <summary>
    /// From and Join rendering read this flag to append the dialect's NoLock keyword after each
    /// alias.
    /// </summary>
    public bool EnableNoLock = false;
    public Select Select = null;
    public From From = null;
    public Where Where = null;
    public OrderBy OrderBy = null;
    
    #endregion Fields

    #region CTOR
    public Query()
    {
    }
    #endregion CTOR

    /// <summary>
    /// Stores lq before rendering because each clause reads the dialect through this.LQ; the parts
    /// are concatenated in the fixed order Select, From, Where, OrderBy.
    /// </summary>
    public string ToString(LocalizedSQL lq)
    {
      this.LQ = lq;

      StringBuilder sb= new StringBuilder();
      if (this.Select != null)
      {
        sb.Append(this.Select.ToString());
      }
      // oracle na server
      if (this.LQ.GetType() == typeof(LocalizedOracleNAServer))
      {
        // Taken only when the dialect's runtime type is exactly LocalizedOracleNAServer; a
        // subclass goes to the general branch.
        if (this.From != null)
        {
          sb.Append(this.From.ToStringNA());
        }
        // In this branch a Where clause is always rendered; an empty one is created and left on
        // the query, so later renders reuse it.
        if (this.Where == null)
        {
          this.Where = new Where(this);
        }
        sb.Append(this.Where.ToStringNA(this.From));
      }
      else
      {
        if (this.From != null)
        {
          sb.Append(this.From.ToString());
        }
        if (this.Where != null)
        {
          sb.Append(this.Where.ToString());
        }
      }
      if (this.OrderBy != null)
      {
        sb.Append(this.OrderBy.ToString());
      }

      string sqlStatement = sb.ToString();
      // Uppercases the whole statement, quoted literals included.
      if(lq.ToUpper) 
        return sqlStatement.ToUpper();
      return sqlStatement;
    }

    public void CheckCollationOfNames(Query query)
    {
    }
  }

  public class Clause
  {
    public Query Query;
    public Clause(Query query) { this.Query = query; }
    /// <summary>
    /// Valid only after Query.ToString(lq) has set Query.LQ; before that it returns null.
    /// </summary>
    public LocalizedSQL LQ { get { return Query.LQ; } }
  }

  public class Select : Clause
  {
    public List<FieldBase> Fields = new List<FieldBase>();
    public bool Distinct;

    public Select(Query query) 
      : base(query) 
    {
      // A second Select built for the same query replaces the first.
      query.Select = this;
    }
    
    public override string ToString()
    {
      // IsSelect stays true only while the field list renders, so the dialect's field formatting
      // can tell it is inside a select list.
      LQ.IsSelect = true;
      StringBuilder statement = new StringBuilder(LQ.Keyword(Keywords.Select) + " ");
      if (this.Distinct)
        statement.Append(LQ.Keyword(Keywords.Distinct) + " ");
      if (this.Fields.Count > 0)
      {
        foreach (FieldBase field in this.Fields)
        {
          statement.AppendFormat("{0}, ", field.ToStringAsSelect());
        }
        // Each field was followed by ", ", so the last two characters are cut; fields a and b give
        // "a, b".
        statement.Length = statement.Length - 2;
      }
      else
      {
        // With no fields, a quoted placeholder aliased as Dummy keeps the select list non-empty.
        statement.AppendFormat("'no fields select' {0}Dummy{1}", LQ.ObjectStartToken, LQ.ObjectEndToken);
      }
      statement.Append("\r\n");
      LQ.IsSelect = false;
      return statement.ToString();
    }
  }

  public abstract class FieldBase : Clause
  {
    public string Alias;
    public string Origin;
    public abstract void CorrectName(Catalog catalog);
    public FieldBase(Query query) 
      : base(query) {}
    /// <summary>
    /// With Alias "Total", renders the field text, a space, then Total wrapped in the dialect's
    /// caption tokens; a null or empty alias adds nothing.
    /// </summary>
    public string ToStringAsSelect()
    {
      if (this.Alias != null && this.Alias != String.Empty)
        return this.ToString() + " " + LQ.CaptionStartToken + this.Alias + LQ.CaptionEndToken;
      return this.ToString();
    }
  }

  public class Field : FieldBase
  {
    private Source _source;
    public string Column;
    public DSField SourceField;
    /// <summary>
    /// Moving a field detaches it from the old source's Fields and adds it to the new one; the
    /// query check is made against the old source only.
    /// </summary>
    public Source Source 
    { 
      get { return this._source;} 
      set 
      { 
        if (_source != null)
        {
          if (_source.Query != this.Query)
          {
            throw new Exception("Cannot change to source of a different query");
          }
          _source.Fields.Remove(this);
        }

        this._source = value;
        if (_source != null)
        {
          _source.Fields.Add(this);
        }
      }
    }
    /// <summary>
    /// These type flags read SourceField, which CorrectName fills; until then each returns false.
    /// </summary>
    public bool JulianDateHandling
    {
      get
      {
        return this.SourceField != null && this.SourceField.JulianDateHandling; 
      }
    }
    public bool IsDate
    {
      get
      {
        return this.SourceField != null && this.SourceField.IsDate;
      }
    }
    public bool IsFloat
    {
      get
      {
        return this.SourceField != null && this.SourceField.IsFloat;
      }
    }
    public bool IsEnum
    {
      get
      {
        if ((this.SourceField != null) && (this.SourceField.DataType != null))
          return this.SourceField.DataType.ToLower().StartsWith("enum");

        return false;
      }
    }
    /// <summary>
    /// Any data type ending in "clob", "nclob" included, counts; the case is ignored.
    /// </summary>
    public bool IsA_CLOB
    {
      get
      {
        if ((this.SourceField != null) && (this.SourceField.DataType != null))
          return (this.SourceField.DataType.ToLower().EndsWith("clob"));

        return false;
      }
    }
    public bool IsUnicodeCLOB
    {
      get
      {
        if ((this.SourceField != null) && (this.SourceField.DataType != null))
          return (this.SourceField.DataType.ToLower() == "nclob");

        return false;
      }
    }

    /// <summary>
    /// The Source setter already adds the field to source.Fields, so the Contains check stops a
    /// second entry; a null source throws at that check.
    /// </summary>
    public Field(Query query, Source source, string column)
      : base(query)
    {
      this.Column = column;
      this.Source = source;
      if (!this.Source.Fields.Contains(this))
        this.Source.Fields.Add(this);
      query.Fields.Add(this);
    }

    public Field(Query query, Source source, string column, string alias)
      : this(query, source, column)
    {
      this.Alias = alias;
    }

    /// <summary>
    /// The supplier must be a Table, or the cast throws. The key joins owner, table and column with
    /// "###", for example "DBO###ORDERS###id"; the catalog returns the column's case-sensitive
    /// spelling, which is then used to find the DSField behind the type flags.
    /// </summary>
    public override void CorrectName(Catalog catalog)
    {
      Table tab = (Table)this.Source.Supplier;
      string key = tab.Owner + "###" + tab.Name + "###" + this.Column;
      this.Column = catalog.GetFieldCaseSensitiveName(tab.Name, tab.Owner, key);
      DSField f = catalog.FindDSSource(tab.Name, tab.Owner).Fields.FindField(this.Column);
      this.SourceField = f;
    }

    public override string ToString()
    {
      string fieldString = LQ.FormatField(this.Source.Alias,this);
      return fieldString;
    }

    /// <summary>
    /// Empty string when the field has no source.
    /// </summary>
    public string Owner
    {
      get
      {
        if (this.Source != null)
          return this.Source.Owner;

        return "";
      }
    }
  }

  public class SubStringField : Field
  {
    public int Size;
    public int OffsetOneBased;
    public SubStringField(Query query, Source source, int size, int offsetOneBased, string column)
      : base(query, source, column)
    {
      this.Size = size;
      this.OffsetOneBased = offsetOneBased;
    }
    public SubStringField(Query query, Source source, int size, int offsetOneBased, string column, string alias)
      : base(query, source, column, alias)
    {
      this.Size = size;
      this.OffsetOneBased = offsetOneBased;
    }
    /// <summary>
    /// Writes dbms_lob.substr whatever the dialect is; Size 4000 and OffsetOneBased 1 give
    /// dbms_lob.substr(&lt;field&gt;, 4000, 1).
    /// </summary>
    public override string ToString()
    {
      return String.Format("dbms_lob.substr({0}, {1}, {2})", LQ.FormatField(this.Source.Alias, this), Size, OffsetOneBased);
    }
  }

  public class CompositeField : FieldBase
  {
    private ArrayList _fields = new ArrayList();
    public CompositeField(Query query) 
      : base(query) {}
    public void AddField(FieldBase field)
    {
      _fields.Add(field);
    }
    /// <summary>
    /// Passes the catalog to every part, so nested fields are corrected too.
    /// </summary>
    public override void CorrectName(Catalog catalog)
    {
      foreach (FieldBase f in this._fields)
      f.CorrectName(catalog);
    }
    public FieldBase GetField(int index)
    {
      return (FieldBase)this._fields[index];
    }
    public ArrayList Fields
    {
      get { return this._fields; }
    }
    /// <summary>
    /// LQ.Op(Concat) is a format with {0}; each field is formatted into it, then the text of the
    /// format with an empty argument is cut from the front. If it were " || {0}", fields a and b
    /// give " || a || b", then "a || b", then "(a || b)".
    /// </summary>
    public override string ToString()
    {
      string fieldString = "";
      string op = LQ.Op(Operator.Concat);
      foreach (FieldBase field in this._fields)
      {
        fieldString += String.Format(op, field);
      }
      // With no fields, the cut runs on an empty string and throws whenever the format has text
      // besides {0}.
      fieldString = fieldString.Substring(String.Format(op, "").Length);
      fieldString = "(" + fieldString + ")";
      return fieldString;
    }
  }

  public class LiteralField : FieldBase
  {
    private object _field;
    public LiteralField(Query query, object sValue) 
      : base(query) 
    {
      this._field = sValue;
    }
    public override void CorrectName(Catalog catalog) {}
    /// <summary>
    /// Null renders as NULL. A string is wrapped in the dialect's textual token with embedded
    /// tokens doubled, so with ' as the token, O'Brien becomes 'O''Brien'. Any other value uses its
    /// ToString without quotes.
    /// </summary>
    public override string ToString()
    {
      if (this._field == null)
        return "NULL";
      else if (this._field is string)
      {
        string token = LQ.TextualToken;
        return token + this._field.ToString().Replace(token, token+token) + token;
      }
      return this._field.ToString();
    }
    public object Field
    {
      get { return this._field; }
      set { this._field = value; }
    }
  }

  public abstract class Source : Clause
  {
    /// <summary>
    /// Static, so it is shared by every query; it holds fallback aliases for sources outside their
    /// query's From and Joins, and entries are never removed.
    /// </summary>
    internal static Hashtable _aliases = new Hashtable();
    public Supplier Supplier;
    public ArrayList Fields = new ArrayList();
    public string Origin;
    protected internal string _alias;

    public Source(Query query) : base(query) { }
    public Source(Query query, string alias) : this(query) { this._alias = alias; }

    public Source(Query query, Supplier supplier) : base(query)
    {
      this.Supplier = supplier;
    }

    public Source(Query query, string alias, Supplier supplier) : this(query, supplier)
    {
      this._alias = alias;
    }

    /// <summary>
    /// Get alias
    /// </summary>
    internal string GetAlias()
    {
      // The From gets "a0" and the join at index i gets "a" + (i + 1). Any exception, a missing
      // From included, falls back to the static table, where a new entry takes "aa" plus the count
      // before insertion, so the first one is "aa0".
      try
      {
        int joinIndex = this.Query.From.Joins.IndexOf(this);
        if (this != this.Query.From && joinIndex < 0)
          throw new InvalidOperationException("Source is not part of the query's From or Joins");
        return (this == this.Query.From ? "a0" : ("a" + (joinIndex + 1)));
      }
      catch
      {
        string alias = _aliases[this] as string;
        if (alias == null)
        {
          _aliases[this] = "aa" + _aliases.Count;
          alias = (string)_aliases[this];
        }
        return alias;
      }
    }

    public string Alias
    {
      get
      {
        // An explicit alias wins; otherwise the first computed alias is cached, so adding joins
        // later does not change it.
        _alias = (_alias != null) ? _alias : GetAlias();
        return _alias;
      }
      set
      {
        _alias = value;
      }
    }

    public string Name       // HACK (at least if Supplier is a Join)
    {
      get { return (Supplier is Table) ? ((Table)Supplier).Name : ""; }
      set { if (Supplier is Table) ((Table)Supplier).Name = value; }
    }

    public string Owner       // HACK (at least if Supplier is a Join)
    {
      get { return (Supplier is Table) ? ((Table)Supplier).Owner : ""; }
      set { if (Supplier is Table) ((Table)Supplier).Owner = value; }
    }

    /// <summary>
    /// Case-sensitive match on Column; the first match wins.
    /// </summary>
    private Field internalGetField(string fieldName)
    {
      foreach (Field field in this.Fields)
      {
        if (field.Column == fieldName)
        {
          return field;
        }
      }
      return null;
    }

    /// <summary>
    /// Creating a missing field also registers it with this source and with the query's Fields.
    /// </summary>
    public Field GetField(string fieldName)
    {
      Field field = internalGetField(fieldName);
      if (field == null)
      {
        field = new Field(this.Query, this, fieldName);
      }
      return field;
    }

    /// <summary>
    /// An existing field whose Alias differs, null and "" included, raises ArgumentException
    /// instead of being re-aliased.
    /// </summary>
    public Field GetField(string fieldName, string alias)
    {
      Field field = internalGetField(fieldName);
      if (field == null)
      {
        field = new Field(this.Query, this, fieldName, alias);
      }
      else if (field.Alias != alias)
      {
        throw new System.ArgumentException("alias mismatch", "alias");
      }
      return field;
    }
  }

  public class From : Source
  {
    public ArrayList Joins = new ArrayList();
    public From(Query query, Supplier supplier) : base(query, supplier)
    {
      query.From = this;
    }

    public From(Query query): base (query)
    {
      query.From = this;
    }

    public From(Query query, string alias) : this(query) { this._alias = alias; }

    /// <summary>
    /// Renders keyword, supplier, alias and optional NoLock on one line ending in CRLF, then
    /// appends each join's text in list order.
    /// </summary>
    public override string ToString()
    {
      string noLock = (this.Query.EnableNoLock ? LQ.Keyword(Keywords.NoLock) : "");
      string stm = String.Format("{0} {1} {2} {3}\r\n"
        , LQ.Keyword(Keywords.From)
        , Supplier
        , Alias
        , noLock);
      foreach (Source join in Joins)
      {
        stm += join;
      }

      return stm;
    }

    public string ToStringNA()
    {
      return ToString();
    }
  }

  public class Join : Source
  {
    public readonly JoinType JoinType;
    public readonly Source JoinTo;
    public ConditionBase JoinCondition;

    /// <summary>
    /// Appending itself to the From's Joins is also what fixes its alias: the first join built
    /// becomes "a1", the second "a2".
    /// </summary>
    public Join(Query query, From joinTo, JoinType joinType) : base(query)
    {
      this.JoinType = joinType;
      this.JoinTo = joinTo;
      joinTo.Joins.Add(this);
    }

    public Join(Query query, string alias, From joinTo, JoinType joinType) : this(query, joinTo, joinType)
    {
      this._alias = alias;
    }

    public Join(Query query, From joinTo, JoinType joinType, Supplier supplier) : this(query, joinTo, joinType)
    {
      this.Supplier = supplier;
    }

    public Join(Query query, string alias, From joinTo, JoinType joinType, Supplier supplier) : this(query, alias, joinTo, joinType)
    {
      this.Supplier = supplier;
    }

    public override string ToString()
    {
      string noLock = (this.Query.EnableNoLock ? LQ.Keyword(Keywords.NoLock) : "");
      // The dialect's JoinFormat decides where the five pieces go: join keyword {0}, supplier {1},
      // alias {2}, NoLock {3}, condition {4}.
      return string.Format(LQ.JoinFormat, LQ.Join(this.JoinType), this.Supplier, Alias, noLock, this.JoinCondition);
    }
  }

  public class ConditionBase : Clause
  {
    /// <summary>
    /// CompositCondition sets this, and its ToString reads it.
    /// </summary>
    public BoolOperator BoolOp;
    public ConditionBase(Query query) : base(query) { }
    public virtual void AddOuterJoinFieldsToList(ArrayList list, JoinType joinType, Source source) { }
    /// <summary>
    /// Walks composite fields down to plain Fields and ignores literals. For a Left join it
    /// collects fields of the given source; for a Right join it collects fields of any other
    /// source; other join types collect nothing.
    /// </summary>
    public virtual void checkSource(ArrayList list, JoinType jType, Source source, Object field)
    {
      CompositeField cf = field as CompositeField;
      if (cf != null)
      {
        foreach (Object o in cf.Fields)
          checkSource(list, jType, source, o);
        return;
      }
      Field ff = field as Field;
      if (ff == null)
        return;
      if ((ff.Source == source) && (jType == JoinType.Left))
        list.Add(ff);
      if ((ff.Source != source) && (jType == JoinType.Right))
        list.Add(ff);
    }
  }

  public class UnaryCondition : ConditionBase
  {
    public readonly UnaryOperator Operator;
    public readonly object Operand;
    public UnaryCondition(Query query, object operand, UnaryOperator op)
      : base(query)
    {
      this.Operator = op;
      this.Operand = operand;
    }
    /// <summary>
    /// Operands that are not a Field or a condition are quoted as text, numbers included, so 5
    /// becomes '5'; values starting with "?" are query variables and go in unquoted.
    /// </summary>
    public override string ToString()
    {
      string token = LQ.TextualToken;
      string oper;
      if (!(Operand is Field || Operand is ConditionBase))
      {
        // if operand is query variable
        if (Operand.ToString().StartsWith("?"))
        {
          oper = Operand.ToString();
        }
        else
        {
          oper = token + Operand.ToString().Replace(token, token + token) + token;
        }
      }
      else
        oper = Operand.ToString();
      return String.Format(LQ.Op(Operator), oper);
    }
    public override void AddOuterJoinFieldsToList(ArrayList list, JoinType jType, Source source)
    {
      if (jType == JoinType.Outer)
        throw new Exception("Full outer join not implemented!");
      checkSource(list, jType, source, Operand);
    }

  }

  public class Condition : ConditionBase
  {
    public readonly Operator Operator;
    public readonly object LeftOperand;
    public readonly object RightOperand;
    /// <summary>
    /// Any operand that is not a FieldBase, null included, becomes a LiteralField, so strings
    /// render quoted and null renders as NULL.
    /// </summary>
    public Condition(Query query, object leftOperand, Operator op, object rightOperand) : base(query)
    {
      if (leftOperand is FieldBase)
      {
        this.LeftOperand = leftOperand;
      }
      else
      {
        this.LeftOperand = new LiteralField(query, leftOperand);
      }
      Operator = op;
      if (rightOperand is FieldBase)
      {
        this.RightOperand = rightOperand;
      }
      else
      {
        this.RightOperand = new LiteralField(query, rightOperand);
      }
    }
    #region ConditionBase Members
    public override void AddOuterJoinFieldsToList(ArrayList list, JoinType jType, Source source)
    {
      if (jType == JoinType.Outer)
        throw new Exception("Full outer join not implemented!");
      checkSource(list, jType, source, LeftOperand);
      checkSource(list, jType, source, RightOperand);
    }
    #endregion
    public override string ToString()
    {
      string token = LQ.TextualToken;
      string left = this.LeftOperand.ToString();
      string right = this.RightOperand.ToString();
      // LQ.Op(Operator) is a format with {0} for the left operand and {1} for the right.
      return String.Format(LQ.Op(Operator), left, right);
    }
  }

  /// <summary>
  /// Either takes explicit right-hand values or builds a count of dialect parameter placeholders.
  /// </summary>
  public class InCondition : ConditionBase
  {
    public readonly Operator Operator;
    private int _numberOfPlaceHolders;
    public readonly object LeftOperand;
    private object[] _rightOperand;

    /// <summary>
    /// Fills RightOperand with NumberOfPlaceHolders copies of the dialect's placeholder; while LQ
    /// is null it does nothing and leaves the work to the RightOperand getter.
    /// </summary>
    private void CreateParameters(Query query)
    {
        if (LQ == null)
            return;

        string holder = LQ.ParameterPlaceHolder;
        List<Object> parameters = new List<Object>();
        for (int i = 0; i < NumberOfPlaceHolders; i++)
        {
            parameters.Add(holder);
        }
        RightOperand = parameters.ToArray();
    }

    public InCondition(Query query, object leftOperand, object[] rightOperand) : base(query)
    {
      this.LeftOperand = leftOperand;
      Operator = LORBEFEN.Datasource.Operator.In;
      RightOperand = rightOperand;
    }
    public InCondition(Query query, object leftOperand, int numberOfPlaceHolders) : base(query)
    {
      this.LeftOperand = leftOperand;
      this.Operator = LORBEFEN.Datasource.Operator.In;
      NumberOfPlaceHolders = numberOfPlaceHolders;
    }

    #region ConditionBase Members
    /// <summary>
    /// Reading RightOperand here can trigger placeholder creation.
    /// </summary>
    public override void AddOuterJoinFieldsToList(ArrayList list, JoinType jType, Source source)
    {
      if (jType == JoinType.Outer)
        throw new Exception("Full outer join not implemented!");

      foreach (object o in RightOperand)
        checkSource(list, jType, source, o);
      checkSource(list, jType, source, LeftOperand);
    }
    public int NumberOfPlaceHolders
    {
      get { return _numberOfPlaceHolders; }

      // Each assignment rebuilds the placeholder array and replaces any explicit values.
      set
      {
        _numberOfPlaceHolders = value;
        this.CreateParameters(Query);
      }
    }

    public Object[] RightOperand
    {
      get 
      {
          // Re-runs the setter to build placeholders once the dialect is known; if LQ is still
          // null, null is returned.
          if (this._rightOperand == null)
          {
              NumberOfPlaceHolders = _numberOfPlaceHolders;
          }
          return _rightOperand;
      }

      set { _rightOperand = value; }
    }
    #endregion
    /// <summary>
    /// Values are joined with commas and not quoted; three "?" placeholders give "?,?,?". An empty
    /// array makes Substring get length -1 and throw.
    /// </summary>
    public override string ToString()
    {
        string left = this.LeftOperand.ToString();
        string right="";
        for (int i = 0; i < RightOperand.Length; i++)
        {
            right += RightOperand[i]+",";
        }
        right = right.Substring(0, right.Length-1);
        return String.Format(LQ.Op(Operator), left, right);
    }
  }

  /// <summary>
  /// Free-text filter in which names that match the given SourceFields, by Name or by Caption, are
  /// qualified with their source's alias.
  /// </summary>
  public class CustomCondition : ConditionBase
  {
    public readonly string Filter;
    public readonly SourceField[] SourceFields;
#pragma warning disable IDE1006 // Naming Styles
    /// <summary>
    /// Keywords, quoted strings and parenthesised IN or comparison groups are matched by their own
    /// alternatives, so only bare identifiers and bracketed names reach the "field" group.
    /// </summary>
    const string filterRegexp = @"(AND|OR|XOR|NOT|LIKE)|(\""[^\""]*\"")|(\'[^\']*\')|((IN|EXISTS|ANY|SOME|ALL|<>|=|>|<|>=|<=)(\s|\n)*\([^\)]*\))|(?<field>[a-zA-Z_][a-zA-Z0-9_\-]*)|(\[(?<field>[^\]]*)\])";
    static System.Text.RegularExpressions.Regex _regex = new System.Text.RegularExpressions.Regex(filterRegexp, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
#pragma warning restore IDE1006 // Naming Styles
    public CustomCondition(Query query, string filter, params SourceField[] sourceFields): base(query)
    {
      Filter = filter;
      SourceFields = sourceFields;
    }
    private string ProcessFilter()
    {
      string result = Filter;

      System.Text.RegularExpressions.MatchCollection matches = _regex.Matches(Filter);
      // Matches are handled from last to first, so text inserted at one match does not move the
      // indexes of earlier ones.
      for (int count = matches.Count - 1; count >= 0; count--)
      {
        foreach (System.Text.RegularExpressions.Capture capt in matches[count].Groups["field"].Captures)
        {
          string s = capt.Value;
          int index = capt.Index;
          bool found = false;

          foreach (SourceField sourceField in SourceFields)
          {
            if (string.Compare(s, sourceField.Name, true) == 0)
            {
              if (index > 0 && result[index - 1] == '[')
              {
                result = result.Insert(index - 1, sourceField.Source.Alias + ".");
              }
              else
              {
                // For a bare name, the closing bracket goes in first, then the opening bracket and
                // the alias; "Qty > 5" with a source aliased a1 becomes "[Qty] > 5", then
                // "a1.[Qty] > 5".
                result = result.Insert(index + s.Length, "]");
                result = result.Insert(index, "[");
                result = result.Insert(index, sourceField.Source.Alias + ".");
              }
              found = true;
              break;
            }
          }
          // A caption match replaces the caption with the field name; "[Quantity]" with caption
          // Quantity and name Qty becomes "a1.[Qty]".
          if (!found)
          {
            foreach (SourceField sourceField in SourceFields)
            {
              if (string.Compare(s, sourceField.Caption, true) == 0)
              {
                result = result.Remove(index, s.Length);
                if (index > 0 && result[index - 1] == '[')
                {
                  result = result.Insert(index, sourceField.Name);
                  result = result.Insert(index - 1, sourceField.Source.Alias + ".");
                  break;
                }
                result = result.Insert(index, sourceField.Source.Alias + ".[" + sourceField.Name + "]");
                break;
              }
            }
          }
        }
      }
      return result;
    }
    public override string ToString()
    {
      return "(" + ProcessFilter() + ")";
    }
  }

  public class CompositCondition : ConditionBase
  {
    public ArrayList Conditions = new ArrayList();
    public CompositCondition(Query query) : base(query) { }
    /// <summary>
    /// The first condition has nothing before it, so And, Or and None become None, and Nand, Nor
    /// and Not become Not; later conditions keep their operator.
    /// </summary>
    public void AddCondition(ConditionBase condition, BoolOperator op)
    {
      Conditions.Add(condition);
      if (this.Conditions.Count == 1)
      {
        switch (op)
        {
          case BoolOperator.None:
          case BoolOperator.And:
          case BoolOperator.Or:
            op = BoolOperator.None;
            break;
          case BoolOperator.Nand:
          case BoolOperator.Nor:
          case BoolOperator.Not:
            op = BoolOperator.Not;
            break;
        }
      }
      condition.BoolOp = op;
    }
    /// <summary>
    /// Each condition is prefixed by the dialect's text for its BoolOp, inside " ( ... ) "; with no
    /// conditions the result is " () ".
    /// </summary>
    public override string ToString()
    {
      string result = "";
      foreach (ConditionBase c in Conditions)
      {
        result += String.Format(" {0} {1}", LQ.BoolOp(c.BoolOp), c);
      }
      return " (" + result + ") ";
    }
    public override void AddOuterJoinFieldsToList(ArrayList list, JoinType jType, Source source)
    {
      foreach (ConditionBase cond in this.Conditions)
        cond.AddOuterJoinFieldsToList(list, jType, source);
    }
  }
}
