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
		private readonly bool _negate;

		protected FieldPredicateBase(IEntityField field, bool negate)
		{
			Field = field;
			_negate = negate;
		}

		protected IEntityField Field { get; private set; }

		public string ToQueryText(IDbCommand command)
		{
			string text = CreateText(command, DynamicQueryEngineHelper.FieldName(Field));
			return _negate ? "NOT (" + text + ")" : text;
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
			_values = values;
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
			return fieldName + " LIKE " + AddParameter(command, _pattern);
		}
	}

	/// <summary>A list of predicates joined with AND, rendered between brackets.</summary>
	[Serializable]
	public class PredicateExpression : IPredicateExpression
	{
		private readonly ArrayList _predicates = new ArrayList();

		public PredicateExpression() { }

		public PredicateExpression(IPredicate predicate)
		{
			Add(predicate);
		}

		public IPredicateExpression Add(IPredicate predicateToAdd)
		{
			if(predicateToAdd != null) { _predicates.Add(predicateToAdd); }
			return this;
		}

		public IPredicateExpression AddWithAnd(IPredicate predicateToAdd)
		{
			return Add(predicateToAdd);
		}

		public string ToQueryText(IDbCommand command)
		{
			StringBuilder sb = new StringBuilder();
			foreach(IPredicate predicate in _predicates)
			{
				string text = predicate.ToQueryText(command);
				if(text.Length == 0) { continue; }
				if(sb.Length > 0) { sb.Append(" AND "); }
				sb.Append(text);
			}
			if(sb.Length == 0) { return string.Empty; }
			return "(" + sb + ")";
		}
	}

	/// <summary>Made by the generated SortClauseFactory; nothing reads it, as no sort expression is ever built.</summary>
	[Serializable]
	public class SortClause : ISortClause
	{
		/// <summary>
		/// This stub drops both the field and the sort operator. The LLBLGen Pro SortClause keeps
		/// them so that they can be used to render an ORDER BY.
		/// </summary>
		public SortClause(IEntityField fieldToSort, SortOperator operatorToUse) { }
	}

	/// <summary>A relation between two entities as the pairs of primary key and foreign key fields.</summary>
	[Serializable]
	public class EntityRelation : IEntityRelation
	{
		/// <summary>
		/// Only the field pairs are kept. The relation type passed to the constructor is dropped,
		/// whereas LLBLGen Pro's EntityRelation keeps it as its TypeOfRelation.
		/// </summary>
		private readonly ArrayList _pkFields = new ArrayList();
		private readonly ArrayList _fkFields = new ArrayList();

		/// <summary>The engine joins both relation types alike (INNER JOIN on the field pairs).</summary>
		public EntityRelation(RelationType typeOfRelation) { }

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
