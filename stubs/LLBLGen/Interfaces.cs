// Replaces the LLBLGen Pro runtime (SelfServicing, SD.LLBLGen.Pro.ORMSupportClasses): interfaces,
// enums and exceptions, written from the calls the generated data layer in src/ makes.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public enum EntityState { New, Fetched, OutOfSync }
	public enum ComparisonOperator { Equal, NotEqual, LesserThan }
	public enum SortOperator { Ascending, Descending }
	public enum RelationType { OneToMany, ManyToOne }

	/// <summary>Where a field lives in the database.</summary>
	public interface IFieldPersistenceInfo
	{
		string SourceSchemaName { get; }
		string SourceObjectName { get; }
		string SourceColumnName { get; }
		SqlDbType SourceColumnDbType { get; }
		bool SourceColumnIsNullable { get; }
		int SourceColumnMaxLength { get; }
		int SourceColumnScale { get; }
		int SourceColumnPrecision { get; }
		bool IsIdentity { get; }
		string IdentityValueSequenceName { get; }
	}

	public interface IEntityFieldCore
	{
		string Name { get; }
		Type DataType { get; }
		int FieldIndex { get; }
		bool IsPrimaryKey { get; }
		bool IsReadOnly { get; }
		object CurrentValue { get; set; }
		bool IsNull { get; }
		bool IsChanged { get; set; }
		object TypeDefaultValue { get; }
	}

	public interface IEntityField : IEntityFieldCore, IFieldPersistenceInfo
	{
	}

	public interface IEntityFields : IEnumerable
	{
		IEntityField this[int index] { get; set; }
		IEntityField this[string name] { get; }
		int Count { get; }
		EntityState State { get; set; }
		bool IsDirty { get; set; }
	}

	public interface ITransactionalElement
	{
		ITransaction Transaction { get; set; }
	}

	public interface ITransaction : IDisposable
	{
		IDbConnection ConnectionToUse { get; }
		IDbTransaction PhysicalTransaction { get; }
		void Add(ITransactionalElement elementToAdd);
		void Commit();
		void Rollback();
	}

	public interface IValidator
	{
		bool Validate(int fieldIndex, object value);
	}

	public interface IEntity : ITransactionalElement
	{
		IEntityFields Fields { get; }
		bool IsNew { get; set; }
		bool IsDirty { get; }
		IValidator Validator { get; set; }
		bool Save(IPredicate updateRestriction, bool recurse);
		bool Delete();
		object GetCurrentFieldValue(int fieldIndex);
		bool SetNewFieldValue(int fieldIndex, object value);
		void SetRelatedEntity(IEntity relatedEntity, string fieldName);
		void UnsetRelatedEntity(IEntity relatedEntity, string fieldName);
	}

	public interface IEntityFactory
	{
		IEntity Create();
	}

	public interface IPropertyDescriptorFactory
	{
		PropertyDescriptorCollection GetItemProperties(Type typeOfCollection);
	}

	public interface IEntityCollection : IList, ITransactionalElement
	{
		IEntityFactory EntityFactoryToUse { get; }
		int SaveMulti(bool recurse);
	}

	/// <summary>A filter element that renders itself as a T-SQL boolean expression, adding its values as parameters.</summary>
	public interface IPredicate
	{
		string ToQueryText(IDbCommand command);
	}

	public interface IPredicateExpression : IPredicate
	{
		IPredicateExpression Add(IPredicate predicateToAdd);
		IPredicateExpression AddWithAnd(IPredicate predicateToAdd);
	}

	public interface ISortClause
	{
	}

	/// <summary>Sort clauses of a fetch; nothing builds one, the callers pass null.</summary>
	public interface ISortExpression
	{
	}

	/// <summary>GROUP BY fields; the callers only ever pass null.</summary>
	public interface IGroupByCollection
	{
	}

	public interface IEntityRelation
	{
		int AmountFields { get; }
		IEntityField GetPKEntityFieldCore(int index);
		IEntityField GetFKEntityFieldCore(int index);
		void AddEntityFieldPair(IEntityField primaryKeyField, IEntityField foreignKeyField);
	}

	public interface IRelationCollection : IEnumerable
	{
		int Count { get; }
		int Add(IEntityRelation relationToAdd);
	}

	public interface IQuery : IDisposable
	{
		IDbCommand Command { get; }
		IDbConnection Connection { get; }
		void ReflectOutputValuesInRelatedFields();
	}

	public interface IActionQuery : IQuery
	{
		int Execute();
	}

	public interface IRetrievalQuery : IQuery
	{
		IDataReader Execute(CommandBehavior behavior);
	}

	public class ORMFieldIsNullException : Exception
	{
		public ORMFieldIsNullException(string message) : base(message) { }
	}

	/// <summary>A database error while a query ran; its message names the kind of query (Versioning.Check reads it).</summary>
	public class ORMQueryExecutionException : Exception
	{
		public ORMQueryExecutionException(string message, Exception inner) : base(message, inner) { }
	}
}
