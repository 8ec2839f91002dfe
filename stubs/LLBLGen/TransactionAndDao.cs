// Replaces the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses): the transaction base class of the
// generated HelperClasses.Transaction and the DAO base class that runs the engine's queries.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>
	/// A database transaction over the connection the derived class creates (CreateConnection): the
	/// constructor opens it and begins the transaction; enlisted elements (Add) run their queries in it
	/// until Commit or Rollback, which end the transaction, release the elements and close the connection.
	/// </summary>
	public abstract class TransactionBase : ITransaction
	{
		private readonly ArrayList _participants = new ArrayList();
		private bool _ended;

		protected TransactionBase(IsolationLevel isolationLevelToUse, string name)
		{
			TransactionIsolationLevel = isolationLevelToUse;
			Name = name;
			ConnectionToUse = CreateConnection();
			if(ConnectionToUse.State != ConnectionState.Open) { ConnectionToUse.Open(); }
			PhysicalTransaction = CreateTransaction();
		}

		public IDbConnection ConnectionToUse { get; private set; }
		public IDbTransaction PhysicalTransaction { get; private set; }
		public IsolationLevel TransactionIsolationLevel { get; private set; }
		public string Name { get; private set; }

		/// <summary>Creates the (not yet opened) connection the transaction runs over.</summary>
		protected abstract IDbConnection CreateConnection();

		/// <summary>Begins the physical transaction on the open connection.</summary>
		protected abstract IDbTransaction CreateTransaction();

		public void Add(ITransactionalElement elementToAdd)
		{
			if(elementToAdd == null || elementToAdd.Transaction == this) { return; }
			elementToAdd.Transaction = this;
			_participants.Add(elementToAdd);
		}

		public virtual void Commit()
		{
			if(_ended) { return; }
			try { PhysicalTransaction.Commit(); }
			finally { End(); }
		}

		public virtual void Rollback()
		{
			if(_ended) { return; }
			try { PhysicalTransaction.Rollback(); }
			finally { End(); }
		}

		private void End()
		{
			_ended = true;
			foreach(ITransactionalElement e in _participants)
			{
				if(e.Transaction == this) { e.Transaction = null; }
			}
			_participants.Clear();
			ConnectionToUse.Close();
		}

		public void Dispose()
		{
			if(!_ended) { Rollback(); }
			PhysicalTransaction.Dispose();
			ConnectionToUse.Dispose();
		}
	}

	/// <summary>Base of the generated DAO classes: runs queries over their connection or the given transaction.</summary>
	public abstract class DaoBase
	{
		/// <summary>Set by the generated DAOFactory; nothing reads it (a NULL field reads as its EntityField's TypeDefaultValue).</summary>
		public object TypeDefaultValueSupplier { get; set; }

		/// <summary>Binds the query to the transaction, or opens its own connection when there is none.</summary>
		private static void Prepare(IQuery query, ITransaction transaction)
		{
			if(transaction != null) { query.Command.Transaction = transaction.PhysicalTransaction; }
			if(query.Connection.State != ConnectionState.Open) { query.Connection.Open(); }
		}

		/// <summary>Closes the query's own connection; a transaction's connection stays open until it ends.</summary>
		private static void Release(IQuery query, ITransaction transaction)
		{
			if(transaction == null) { query.Connection.Dispose(); }
			query.Dispose();
		}

		/// <summary>Runs an INSERT/UPDATE/DELETE and returns the number of rows affected.</summary>
		public int ExecuteActionQuery(IActionQuery queryToExecute, ITransaction containingTransaction)
		{
			Prepare(queryToExecute, containingTransaction);
			try { return queryToExecute.Execute(); }
			finally { Release(queryToExecute, containingTransaction); }
		}

		/// <summary>Reads the first row of the query into the fields; true when a row was read.</summary>
		public bool ExecuteSingleRowRetrievalQuery(IRetrievalQuery queryToExecute, ITransaction containingTransaction, IEntityFields fieldsToFill)
		{
			Prepare(queryToExecute, containingTransaction);
			try
			{
				using(IDataReader reader = Execute(queryToExecute, CommandBehavior.SingleRow))
				{
					if(!reader.Read()) { return false; }
					FillFields(reader, fieldsToFill);
					return true;
				}
			}
			finally { Release(queryToExecute, containingTransaction); }
		}

		/// <summary>Creates an entity per row through the factory, fills it and adds it to the collection (the query's TOP limits the rows).</summary>
		public void ExecuteMultiRowRetrievalQuery(IRetrievalQuery queryToExecute, ITransaction containingTransaction, IEntityFactory entityFactory, IEntityCollection collectionToFill, bool allowDuplicates, IValidator validatorToUse)
		{
			Prepare(queryToExecute, containingTransaction);
			try
			{
				using(IDataReader reader = Execute(queryToExecute, CommandBehavior.Default))
				{
					Hashtable present = new Hashtable();
					foreach(object e in collectionToFill) { present[e] = e; }
					while(reader.Read())
					{
						IEntity entity = entityFactory.Create();
						FillFields(reader, entity.Fields);
						entity.IsNew = false;
						if(validatorToUse != null) { entity.Validator = validatorToUse; }
						if(containingTransaction != null) { containingTransaction.Add(entity); }
						if(allowDuplicates || !present.ContainsKey(entity))
						{
							collectionToFill.Add(entity);
							present[entity] = entity;
						}
					}
				}
			}
			finally { Release(queryToExecute, containingTransaction); }
		}

		/// <summary>Fills a DataTable with the rows of the query through the given adapter.</summary>
		public DataTable ExecuteMultiRowDataTableRetrievalQuery(IRetrievalQuery queryToExecute, DbDataAdapter dataAdapterToUse)
		{
			DataTable toReturn = new DataTable();
			((IDbDataAdapter)dataAdapterToUse).SelectCommand = queryToExecute.Command;
			try { dataAdapterToUse.Fill(toReturn); }
			finally { Release(queryToExecute, null); }
			return toReturn;
		}

		/// <summary>Runs a retrieval query; a database error comes wrapped with the kind of query in its message.</summary>
		private static IDataReader Execute(IRetrievalQuery query, CommandBehavior behavior)
		{
			try { return query.Execute(behavior); }
			catch(DbException ex) { throw new ORMQueryExecutionException("An exception was caught during the execution of a retrieval query: " + ex.Message, ex); }
		}

		private static void FillFields(IDataReader reader, IEntityFields fields)
		{
			for(int i = 0; i < fields.Count && i < reader.FieldCount; i++)
			{
				((EntityField)fields[i]).ForcedValueFromDb(reader.GetValue(i));
			}
			fields.IsDirty = false;
			fields.State = EntityState.Fetched;
		}
	}
}
