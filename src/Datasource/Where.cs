/*
 * Renders the WHERE and ORDER BY clauses of a Query through its dialect object LQ. Each clause
 * registers itself on the query when it is constructed. ToStringNA puts the join conditions into
 * the WHERE clause and ANDs them with the clause's own condition. OrderBy refers to selected
 * fields by their position in the select list.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;

namespace LORBEFEN.Datasource
{
	public class Where : Clause
	{
		public ConditionBase Condition;
		public bool MarkStart;
		/// <summary>
		/// Written right after WHERE when MarkStart is true; as an SQL comment it leaves the
		/// query's meaning unchanged.
		/// </summary>
		public const string cStartTag = "/*STARTWHERE*/";

		public Where(Query query) : base(query)
		{
			query.Where = this;
		}

		public Where(Query query, ConditionBase condition) : this(query)
		{
			Condition = condition;
		}

		/// <summary>
		/// Returns "" without a condition, so no bare WHERE keyword is written.
		/// </summary>
		public override string ToString() 
		{
			if(Condition == null)
				return "";

			StringBuilder result = new StringBuilder(LQ.Keyword(Keywords.Where) + " ");
			if(MarkStart)
				result.Append(cStartTag);
			result.Append(Condition);
			result.Append("\r\n");

			return result.ToString();
		}

		/// <summary>
		/// For example, two joins and a condition give "WHERE (j1\r\n AND j2\r\n) AND c\r\n". With
		/// no joins the result matches ToString, and with no condition only the join group is
		/// returned.
		/// </summary>
		public string ToStringNA(From from)
		{
			StringBuilder joinstr = null; 
			if(from.Joins.Count > 0)
			{	
				joinstr = new StringBuilder(LQ.Keyword(Keywords.Where) + " (");
				if(MarkStart)
					joinstr.Append(cStartTag);

				ArrayList joinlist = new ArrayList();
				Join first = (Join)from.Joins[0];
				foreach(Join join in from.Joins)
				{
					// The same list is cleared, filled with this join's outer-join fields and
					// stored as JoinList before that join's condition is appended.
					joinlist.Clear();
					join.JoinCondition.AddOuterJoinFieldsToList(joinlist, join.JoinType, join);

					(LQ as LocalizedOracleNAServer).JoinList = joinlist;

					if(join != first)
						joinstr.Append(" " + LQ.BoolOp(BoolOperator.And) + " ");

					joinstr.Append(join.JoinCondition);
					joinstr.Append("\r\n");
				}

				joinstr.Append(")");
			}

			if(Condition == null)
				if(joinstr == null)		
					return "";
				else
					return joinstr.ToString();

			StringBuilder result = joinstr;
			if(joinstr == null)
			{
				result = new StringBuilder(LQ.Keyword(Keywords.Where) + " ");
				if(MarkStart)
					result.Append(cStartTag);
			}
			else
				result.Append(" " + LQ.BoolOp(BoolOperator.And) + " ");

			result.Append(Condition);
			result.Append("\r\n");

			return result.ToString();
		}
	}

	public struct OrderByField
	{
		public FieldBase Field;
		public OrderByDirection Direction;

		public OrderByField(FieldBase field, OrderByDirection direction)
		{
			Field = field;
			Direction = direction;
		}
	}

	public class OrderBy : Clause
	{
		public ArrayList Fields = new ArrayList();

		public OrderBy(Query query) : base(query)
		{
			query.OrderBy = this;
		}

		public override string ToString()
		{
			if(Fields.Count == 0)
				return "";

			string result = LQ.Keyword(Keywords.OrderBy);
			
			foreach(OrderByField ordField in Fields)
			{		
				FieldBase field = ordField.Field;
				
				// Fields found in the select list are written as their 1-based position; for
				// example the third selected field sorted descending becomes " 3 DESC,".
				int order = Query.Select.Fields.IndexOf(field);

				if(order >= 0)
					result += string.Format(" {0} {1},", (order + 1), LQ.OrderByDirectionText(ordField.Direction));
				else
					result += string.Format(" {0} {1},", ordField.Field.ToString(), LQ.OrderByDirectionText(ordField.Direction));
			}

			// Removes the trailing comma left by the last item.
			result = result.Remove(result.Length - 1, 1) + "\r\n";

			return result;
		}
	}
}
