namespace LORBEFEN.Datasource
{
	/// <summary>
	/// A supplier of data. In most cases, this is either a Table, a View,
	/// a subquery or a remote query (e.g. a table in another database 
	/// hosted by another server).
	/// </summary>
	public abstract class Supplier : Clause
	{
		public Supplier(Query query) : base(query)
		{
		}
	}


	/// <summary>
	/// A supplier from a table or any object implementing tabular streams of 0 or more
	///	columns and 0 or more records.
	/// </summary>
	public class Table : Supplier
	{
		/// <summary>
		/// Owner is optional. A null or empty Owner leaves the name unprefixed in the base dialect.
		/// </summary>
		public string Owner;
		public string Name;

		public Table(Query query) : base(query)
		{}
	
		/// <summary>
		/// Chains to the name constructor first, so Name is set before Owner.
		/// </summary>
		public Table(Query query, string name, string owner) : this(query, name)
		{
			Owner = owner;
		}

		public Table(Query query, string name) : base(query)
		{
			Name = name;
		}

		public override string ToString()
		{
			// The name is quoted with the dialect's tokens and followed by a trailing space, then
			// the dialect adds any prefix. With the default tokens, Owner "dbo" and Name "Orders"
			// give "dbo.[Orders] ".
			string result = LQ.ObjectStartToken + Name + LQ.ObjectEndToken + " ";
			result = LQ.PrefixTable(this, result);
			return result;
		}
	}

	/// <summary>
	/// A supplier from a stored procedure or remote query.
	/// </summary>
	public class QuerySupplier : Supplier
	{
		/// <summary>
		/// The nested query that this supplier reads from.
		/// </summary>
		public Query NewQuery;


		public QuerySupplier(Query query) : base(query)
		{
		}
	}


	/// <summary>
	/// A remote query supplier consisting of a distributed provider and a query (SQL).
	/// </summary>
	public class RemoteQuerySupplier : QuerySupplier
	{
		/// <summary>
		/// This is the dialect used for the remote side of the query. It can differ from the
		/// dialect of the enclosing query.
		/// </summary>
		public LocalizedOleDBSQL LocalizeSQL;

		public RemoteQuerySupplier(Query query) : base(query)
		{
		}
	}

	/// <summary>
	/// A supplier from a remote query as a table or view, read through OPENROWSET.
	/// </summary>
	public class OpenRowset : RemoteQuerySupplier
	{
		public OpenRowset(Query query) : base(query)
		{
		}
	}



	/// <summary>
	/// A supplier from a remote query as a table or view, read through OPENQUERY.
	/// </summary>
	public class OpenQuery : RemoteQuerySupplier
	{
		public OpenQuery(Query query) : base(query)
		{
		}
	}


	/// <summary>
	/// A supplier defined as a Query by itself.
	/// </summary>
	public class SubQuery : QuerySupplier
	{
		public SubQuery(Query query) : base(query)
		{
		}
	}
}
