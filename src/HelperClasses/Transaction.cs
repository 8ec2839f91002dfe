using System;
using System.Data;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.HelperClasses
{
	/// <summary>Transaction over the main SQL Server database: the runtime's TransactionBase with the connection and transaction made by DbUtils.</summary>
	public class Transaction : TransactionBase
	{
		/// <summary>CTor</summary>
		/// <param name="transactionIsolationLevel">IsolationLevel to use in the transaction</param>
		/// <param name="name">The name of the transaction to use.</param>
		public Transaction(IsolationLevel transactionIsolationLevel, string name) : base(transactionIsolationLevel, name)
		{
		}

		/// <summary>Creates a new connection to the main database.</summary>
		protected override IDbConnection CreateConnection()
		{
			return DbUtils.CreateConnection();
		}

		/// <summary>Starts the physical transaction on the connection of this transaction.</summary>
		protected override IDbTransaction CreateTransaction()
		{
			return DbUtils.CreateTransaction(base.ConnectionToUse, base.TransactionIsolationLevel, base.Name);
		}
	}
}
