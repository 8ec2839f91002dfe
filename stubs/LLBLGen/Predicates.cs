// Replaces the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses): filter predicates, sort
// clauses and relations, rendered as parameterised T-SQL for SQL Server.
using System;
using System.Collections;
using System.Data;
using System.Text;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Base of the single-field predicates: renders the field and adds values as parameters.</summary>
	[Serializable]
	public abstract class FieldPredicateBase : IPredicate
	{
		protected FieldPredicateBase(IEntityField field, bool negate)
		{
			Field = field;
			Negate = negate;
		}

		public IEntityField Field { get; private set; }
		public bool Negate { get; set; }

		public string ToQueryText(IDbCommand command)
		{
			string text = CreateText(command, DynamicQueryEngineHelper.FieldName(Field));
			return Negate ? "NOT (" + text + ")" : text;
		}

		protected abstract string CreateText(IDbCommand command, string fieldName);

		protected string AddParameter(IDbCommand command, object value)
		{
			return DynamicQueryEngineHelper.AddParameter(command, Field, value);
		}
	}

	[Serializable]
	public class FieldCompareValuePredicate : FieldPredicateBase
	{
		private readonly ComparisonOperator _operator;
		private readonly object _value;
		private readonly bool _useFieldValue;

		/// <summary>Compares the field with its own current value.</summary>
		public FieldCompareValuePredicate(IEntityField field, ComparisonOperator operatorToUse) : base(field, false)
		{
			_operator = operatorToUse;
			_useFieldValue = true;
		}

		public FieldCompareValuePredicate(IEntityField field, ComparisonOperator operatorToUse, object value) : this(field, operatorToUse, value, false) { }

		public FieldCompareValuePredicate(IEntityField field, ComparisonOperator operatorToUse, object value, bool negate) : base(field, negate)
		{
			_operator = operatorToUse;
			_value = value;
		}

		protected override string CreateText(IDbCommand command, string fieldName)
		{
			object value = _useFieldValue ? Field.CurrentValue : _value;
			string op;
			switch(_operator)
			{
				case ComparisonOperator.NotEqual: op = " <> "; break;
				case ComparisonOperator.LesserThan: op = " < "; break;
				case ComparisonOperator.GreaterThan: op = " > "; break;
				case ComparisonOperator.LessEqual: op = " <= "; break;
				case ComparisonOperator.GreaterEqual: op = " >= "; break;
				default: op = " = "; break;
			}
			return fieldName + op + AddParameter(command, value);
		}
	}

	[Serializable]
	public class FieldCompareNullPredicate : FieldPredicateBase
	{
		public FieldCompareNullPredicate(IEntityField field) : base(field, false) { }
		public FieldCompareNullPredicate(IEntityField field, bool negate) : base(field, negate) { }

		protected override string CreateText(IDbCommand command, string fieldName)
		{
			return fieldName + " IS NULL";
		}
	}

	[Serializable]
	public class FieldCompareRangePredicate : FieldPredicateBase
	{
		private readonly object[] _values;

		public FieldCompareRangePredicate(IEntityField field, params object[] values) : this(field, false, values) { }

		public FieldCompareRangePredicate(IEntityField field, bool negate, params object[] values) : base(field, negate)
		{
			ArrayList flat = new ArrayList();
			foreach(object v in values ?? new object[0])
			{
				// A single collection argument supplies the range itself.
				if(v is ICollection && !(v is string) && !(v is byte[])) { flat.AddRange((ICollection)v); }
				else { flat.Add(v); }
			}
			_values = flat.ToArray();
		}

		protected override string CreateText(IDbCommand command, string fieldName)
		{
			if(_values.Length == 0) { return "1=0"; }
			StringBuilder sb = new StringBuilder(fieldName).Append(" IN (");
			for(int i = 0; i < _values.Length; i++)
			{
				if(i > 0) { sb.Append(", "); }
				sb.Append(AddParameter(command, _values[i]));
			}
			return sb.Append(")").ToString();
		}
	}

	[Serializable]
	public class FieldBetweenPredicate : FieldPredicateBase
	{
		private readonly object _valueBegin, _valueEnd;

		public FieldBetweenPredicate(IEntityField field, object valueBegin, object valueEnd) : this(field, valueBegin, valueEnd, false) { }

		public FieldBetweenPredicate(IEntityField field, object valueBegin, object valueEnd, bool negate) : base(field, negate)
		{
			_valueBegin = valueBegin;
			_valueEnd = valueEnd;
		}

		protected override string CreateText(IDbCommand command, string fieldName)
		{
			return fieldName + " BETWEEN " + AddParameter(command, _valueBegin) + " AND " + AddParameter(command, _valueEnd);
		}
	}

	[Serializable]
	public class FieldLikePredicate : FieldPredicateBase
	{
		private readonly string _pattern;

		public FieldLikePredicate(IEntityField field, string pattern) : this(field, pattern, false) { }

		public FieldLikePredicate(IEntityField field, string pattern, bool negate) : base(field, negate)
		{
			_pattern = pattern;
		}

		protected override string CreateText(IDbCommand command, string fieldName)
		{
			IDbDataParameter p = command.CreateParameter();
			p.ParameterName = "@p" + command.Parameters.Count;
			p.DbType = DbType.String;
			p.Value = (object)_pattern ?? DBNull.Value;
			command.Parameters.Add(p);
			return fieldName + " LIKE " + p.ParameterName;
		}
	}

	/// <summary>A list of predicates joined with AND / OR, rendered between brackets.</summary>
	[Serializable]
	public class PredicateExpression : IPredicateExpression
	{
		private readonly ArrayList _predicates = new ArrayList();
		private readonly ArrayList _operators = new ArrayList();

		public PredicateExpression() { }

		public PredicateExpression(IPredicate predicate)
		{
			Add(predicate);
		}

		public bool Negate { get; set; }
		public int Count { get { return _predicates.Count; } }

		public IPredicateExpression Add(IPredicate predicateToAdd)
		{
			return AddWithAnd(predicateToAdd);
		}

		public IPredicateExpression AddWithAnd(IPredicate predicateToAdd)
		{
			return AddWith(predicateToAdd, " AND ");
		}

		public IPredicateExpression AddWithOr(IPredicate predicateToAdd)
		{
			return AddWith(predicateToAdd, " OR ");
		}

		private IPredicateExpression AddWith(IPredicate predicateToAdd, string op)
		{
			if(predicateToAdd != null)
			{
				_predicates.Add(predicateToAdd);
				_operators.Add(op);
			}
			return this;
		}

		public string ToQueryText(IDbCommand command)
		{
			StringBuilder sb = new StringBuilder();
			for(int i = 0; i < _predicates.Count; i++)
			{
				string text = ((IPredicate)_predicates[i]).ToQueryText(command);
				if(text.Length == 0) { continue; }
				if(sb.Length > 0) { sb.Append((string)_operators[i]); }
				sb.Append(text);
			}
			if(sb.Length == 0) { return string.Empty; }
			return (Negate ? "NOT (" : "(") + sb + ")";
		}
	}

	[Serializable]
	public class SortClause : ISortClause
	{
		public SortClause(IEntityField fieldToSort, SortOperator operatorToUse)
		{
			FieldToSortCore = fieldToSort;
			SortOperatorToUse = operatorToUse;
		}

		public IEntityField FieldToSortCore { get; private set; }
		public SortOperator SortOperatorToUse { get; private set; }
	}

	/// <summary>A relation between two entities as the pairs of primary key and foreign key fields.</summary>
	[Serializable]
	public class EntityRelation : IEntityRelation
	{
		private readonly ArrayList _pkFields = new ArrayList();
		private readonly ArrayList _fkFields = new ArrayList();

		public EntityRelation(RelationType typeOfRelation)
		{
			TypeOfRelation = typeOfRelation;
		}

		public RelationType TypeOfRelation { get; private set; }
		public int AmountFields { get { return _pkFields.Count; } }
		public IEntityField GetPKEntityFieldCore(int index) { return (IEntityField)_pkFields[index]; }
		public IEntityField GetFKEntityFieldCore(int index) { return (IEntityField)_fkFields[index]; }

		public void AddEntityFieldPair(IEntityField primaryKeyField, IEntityField foreignKeyField)
		{
			_pkFields.Add(primaryKeyField);
			_fkFields.Add(foreignKeyField);
		}
	}

	[Serializable]
	public class RelationCollection : IRelationCollection
	{
		private readonly ArrayList _relations = new ArrayList();

		public RelationCollection() { }

		public int Count { get { return _relations.Count; } }

		public int Add(IEntityRelation relationToAdd)
		{
			return _relations.Add(relationToAdd);
		}

		public IEnumerator GetEnumerator()
		{
			return _relations.GetEnumerator();
		}
	}
}
