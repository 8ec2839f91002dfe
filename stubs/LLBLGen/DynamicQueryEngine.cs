// Replaces the LLBLGen Pro runtime (SD.LLBLGen.Pro.DQE.SqlServer): the dynamic query engine that turns
// entity fields, predicates, relations and sort clauses into parameterised SQL Server statements.
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>A command ready to run on its connection; output parameters map back onto entity fields.</summary>
	internal class SqlServerQuery : IActionQuery, IRetrievalQuery
	{
		private readonly ArrayList _outputFields = new ArrayList();
		private readonly ArrayList _outputParameters = new ArrayList();

		public SqlServerQuery(IDbConnection connection, string commandText)
		{
			Connection = connection;
			Command = connection.CreateCommand();
			Command.CommandText = commandText;
		}

		public IDbCommand Command { get; private set; }
		public IDbConnection Connection { get; private set; }

		internal void AddOutputField(IEntityField field, IDbDataParameter parameter)
		{
			_outputFields.Add(field);
			_outputParameters.Add(parameter);
		}

		public int Execute()
		{
			return Command.ExecuteNonQuery();
		}

		public IDataReader Execute(CommandBehavior behavior)
		{
			return Command.ExecuteReader(behavior);
		}

		/// <summary>Copies the values of output parameters (read-back identity values) into their fields.</summary>
		public void ReflectOutputValuesInRelatedFields()
		{
			for(int i = 0; i < _outputFields.Count; i++)
			{
				((EntityField)_outputFields[i]).ForcedValueFromDb(((IDbDataParameter)_outputParameters[i]).Value);
			}
		}

		public void Dispose()
		{
			Command.Dispose();
		}
	}

	/// <summary>Shared SQL text helpers of the query engine and the predicates.</summary>
	internal static class DynamicQueryEngineHelper
	{
		public static string TableName(IFieldPersistenceInfo field)
		{
			return string.IsNullOrEmpty(field.SourceSchemaName) ? "[" + field.SourceObjectName + "]" : "[" + field.SourceSchemaName + "].[" + field.SourceObjectName + "]";
		}

		public static string FieldName(IFieldPersistenceInfo field)
		{
			return TableName(field) + ".[" + field.SourceColumnName + "]";
		}

		/// <summary>Adds a parameter holding the value, typed after the field's column, and returns its name. A value of another
		/// type is converted to the field's type with the current culture, as SqlClient does for a typed parameter.</summary>
		public static string AddParameter(IDbCommand command, IEntityField field, object value)
		{
			IDbDataParameter p = command.CreateParameter();
			p.ParameterName = "@p" + command.Parameters.Count;
			if(value != null && value.GetType().IsEnum) { value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())); }
			Type fieldType = field.DataType.IsEnum ? Enum.GetUnderlyingType(field.DataType) : field.DataType;
			if(value is IConvertible && !(value is DBNull) && value.GetType() != fieldType) { value = Convert.ChangeType(value, fieldType, CultureInfo.CurrentCulture); }
			if(p is SqlParameter sp)
			{
				sp.SqlDbType = field.SourceColumnDbType;
				if(field.SourceColumnDbType == SqlDbType.Decimal && field.SourceColumnPrecision > 0) { sp.Precision = (byte)field.SourceColumnPrecision; sp.Scale = (byte)field.SourceColumnScale; }
			}
			p.Value = value ?? DBNull.Value;
			command.Parameters.Add(p);
			return p.ParameterName;
		}

		/// <summary>Builds the FROM part: the target table inner joined with the tables the relations reach.</summary>
		public static string FromClause(IFieldPersistenceInfo target, IRelationCollection relations)
		{
			StringBuilder sb = new StringBuilder(TableName(target));
			if(relations == null || relations.Count == 0) { return sb.ToString(); }
			ArrayList joined = new ArrayList { TableName(target) };
			ArrayList pending = new ArrayList();
			Hashtable aliases = new Hashtable();	// table of a self relation -> the alias of its second role, which later relations join to
			foreach(IEntityRelation r in relations) { pending.Add(r); }
			bool progress = true;
			while(pending.Count > 0 && progress)
			{
				progress = false;
				for(int i = 0; i < pending.Count; i++)
				{
					IEntityRelation r = (IEntityRelation)pending[i];
					string pkTable = TableName(r.GetPKEntityFieldCore(0));
					string fkTable = TableName(r.GetFKEntityFieldCore(0));
					bool pkIn = joined.Contains(pkTable), fkIn = joined.Contains(fkTable);
					if(!pkIn && !fkIn) { continue; }
					pending.RemoveAt(i--);
					progress = true;
					if(pkIn && fkIn && pkTable != fkTable) { continue; }	// both tables already in the query
					// A relation between two roles of one table (a self relation): the foreign key role joins under an alias of its own.
					string alias = pkIn && fkIn ? "[" + r.GetFKEntityFieldCore(0).SourceObjectName + "_]" : null;
					string newTable = pkIn ? fkTable : pkTable;
					joined.Add(newTable);
					sb.Append(" INNER JOIN ").Append(newTable).Append(alias == null ? "" : " AS " + alias).Append(" ON ");
					for(int f = 0; f < r.AmountFields; f++)
					{
						if(f > 0) { sb.Append(" AND "); }
						sb.Append(alias == null ? RoleName(r.GetPKEntityFieldCore(f), aliases) : FieldName(r.GetPKEntityFieldCore(f))).Append(" = ").Append(alias == null ? RoleName(r.GetFKEntityFieldCore(f), aliases) : alias + ".[" + r.GetFKEntityFieldCore(f).SourceColumnName + "]");
					}
					if(alias != null) { aliases[newTable] = alias; }
				}
			}
			if(pending.Count > 0) { throw new InvalidOperationException("A relation does not connect to " + TableName(target) + " or to a table joined before it."); }
			return sb.ToString();
		}

		/// <summary>The field's column, under the alias of its table's second role where a self relation gave it one.</summary>
		private static string RoleName(IFieldPersistenceInfo field, Hashtable aliases)
		{
			string alias = (string)aliases[TableName(field)];
			return alias == null ? FieldName(field) : alias + ".[" + field.SourceColumnName + "]";
		}

		public static string WhereClause(IDbCommand command, IPredicate filter)
		{
			if(filter == null) { return string.Empty; }
			string text = filter.ToQueryText(command);
			return text.Length == 0 ? string.Empty : " WHERE " + text;
		}
	}
}

namespace SD.LLBLGen.Pro.DQE.SqlServer
{
	/// <summary>Creates the SELECT, INSERT, UPDATE and DELETE statements for SQL Server.</summary>
	public static class DynamicQueryEngine
	{
		private static int _commandTimeOut = 30;

		/// <summary>Timeout in seconds applied to every command created.</summary>
		public static int CommandTimeOut
		{
			get { return _commandTimeOut; }
			set { _commandTimeOut = value; }
		}

		private static SqlServerQuery NewQuery(IDbConnection connection)
		{
			SqlServerQuery q = new SqlServerQuery(connection, string.Empty);
			q.Command.CommandTimeout = _commandTimeOut;
			return q;
		}

		public static IRetrievalQuery CreateSelectDQ(IEntityFields fieldsToFetch, IDbConnection connectionToUse, IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IGroupByCollection groupByClause)
		{
			return CreateSelectDQ(fieldsToFetch, connectionToUse, selectFilter, maxNumberOfItemsToReturn, sortClauses, null, true, groupByClause);
		}

		public static IRetrievalQuery CreateSelectDQ(IEntityFields fieldsToFetch, IDbConnection connectionToUse, IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relationsToWalk, bool allowDuplicates, IGroupByCollection groupByClause)
		{
			SqlServerQuery q = NewQuery(connectionToUse);
			bool hasRelations = relationsToWalk != null && relationsToWalk.Count > 0;
			bool distinct = hasRelations && !allowDuplicates;
			StringBuilder columns = new StringBuilder();
			for(int i = 0; i < fieldsToFetch.Count; i++)
			{
				IEntityField f = fieldsToFetch[i];
				if(i > 0) { columns.Append(", "); }
				columns.Append(DynamicQueryEngineHelper.FieldName(f)).Append(" AS [").Append(f.Name).Append("]");
			}
			StringBuilder sql = new StringBuilder("SELECT ");
			if(distinct) { sql.Append("DISTINCT "); }
			if(maxNumberOfItemsToReturn > 0) { sql.Append("TOP ").Append(maxNumberOfItemsToReturn).Append(" "); }
			sql.Append(columns).Append(" FROM ").Append(DynamicQueryEngineHelper.FromClause(fieldsToFetch[0], relationsToWalk));
			sql.Append(DynamicQueryEngineHelper.WhereClause(q.Command, selectFilter));
			q.Command.CommandText = sql.ToString();
			return q;
		}

		/// <summary>INSERT of the changed fields; an identity field is read back through an output parameter.</summary>
		public static IActionQuery CreateInsertDQ(IEntityFields fieldsToInsert, IDbConnection connectionToUse)
		{
			SqlServerQuery q = NewQuery(connectionToUse);
			StringBuilder cols = new StringBuilder(), values = new StringBuilder(), readBack = new StringBuilder();
			for(int i = 0; i < fieldsToInsert.Count; i++)
			{
				IEntityField f = fieldsToInsert[i];
				if(f.IsIdentity)
				{
					IDbDataParameter p = q.Command.CreateParameter();
					p.ParameterName = "@p" + q.Command.Parameters.Count;
					if(p is SqlParameter sp) { sp.SqlDbType = f.SourceColumnDbType; }
					p.Direction = ParameterDirection.Output;
					q.Command.Parameters.Add(p);
					q.AddOutputField(f, p);
					readBack.Append(";SET ").Append(p.ParameterName).Append(" = ").Append(f.IdentityValueSequenceName);
					continue;
				}
				if(!f.IsChanged) { continue; }
				if(cols.Length > 0) { cols.Append(", "); values.Append(", "); }
				cols.Append("[").Append(f.SourceColumnName).Append("]");
				values.Append(DynamicQueryEngineHelper.AddParameter(q.Command, f, f.CurrentValue));
			}
			string table = DynamicQueryEngineHelper.TableName(fieldsToInsert[0]);
			q.Command.CommandText = (cols.Length == 0 ? "INSERT INTO " + table + " DEFAULT VALUES" : "INSERT INTO " + table + " (" + cols + ") VALUES (" + values + ")") + readBack;
			return q;
		}

		public static IActionQuery CreateUpdateDQ(IEntityFields fieldsToUpdate, IDbConnection connectionToUse, IPredicate updateFilter)
		{
			return CreateUpdateDQ(fieldsToUpdate, connectionToUse, updateFilter, null);
		}

		/// <summary>UPDATE of the changed fields of the rows the filter (over the relations) selects.</summary>
		public static IActionQuery CreateUpdateDQ(IEntityFields fieldsToUpdate, IDbConnection connectionToUse, IPredicate updateFilter, IRelationCollection relations)
		{
			SqlServerQuery q = NewQuery(connectionToUse);
			StringBuilder set = new StringBuilder();
			for(int i = 0; i < fieldsToUpdate.Count; i++)
			{
				IEntityField f = fieldsToUpdate[i];
				if(!f.IsChanged || f.IsIdentity) { continue; }
				set.Append(set.Length == 0 ? " SET " : ", ").Append("[").Append(f.SourceColumnName).Append("] = ");
				set.Append(DynamicQueryEngineHelper.AddParameter(q.Command, f, f.CurrentValue));
			}
			if(set.Length == 0)
			{
				q.Command.CommandText = "SELECT 0 WHERE 1=0";	// nothing changed: affects no row
				return q;
			}
			string table = DynamicQueryEngineHelper.TableName(fieldsToUpdate[0]);
			string where = DynamicQueryEngineHelper.WhereClause(q.Command, updateFilter);
			q.Command.CommandText = relations != null && relations.Count > 0
				? "UPDATE " + table + set + " FROM " + DynamicQueryEngineHelper.FromClause(fieldsToUpdate[0], relations) + where
				: "UPDATE " + table + set + where;
			return q;
		}

		public static IActionQuery CreateDeleteDQ(IFieldPersistenceInfo fieldInTarget, IDbConnection connectionToUse, IPredicate deleteFilter)
		{
			return CreateDeleteDQ(fieldInTarget, connectionToUse, deleteFilter, null);
		}

		/// <summary>DELETE of the rows of the field's table that the filter (over the relations) selects.</summary>
		public static IActionQuery CreateDeleteDQ(IFieldPersistenceInfo fieldInTarget, IDbConnection connectionToUse, IPredicate deleteFilter, IRelationCollection relations)
		{
			SqlServerQuery q = NewQuery(connectionToUse);
			string table = DynamicQueryEngineHelper.TableName(fieldInTarget);
			string where = DynamicQueryEngineHelper.WhereClause(q.Command, deleteFilter);
			q.Command.CommandText = relations != null && relations.Count > 0
				? "DELETE " + table + " FROM " + DynamicQueryEngineHelper.FromClause(fieldInTarget, relations) + where
				: "DELETE FROM " + table + where;
			return q;
		}
	}
}
