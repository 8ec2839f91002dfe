// Replaces the LLBLGen Pro runtime (SelfServicing, SD.LLBLGen.Pro.ORMSupportClasses): interfaces,
// enums and exceptions, written from the calls the generated data layer in src/ makes.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public enum EntityState { New, Fetched, OutOfSync }
	public enum ComparisonOperator { Equal, NotEqual, LesserThan, GreaterThan, LessEqual, GreaterEqual }
	public enum SortOperator { Ascending, Descending }
	public enum RelationType { OneToMany, ManyToOne }

	/// <summary>Where a field lives in the database.</summary>
	public interface IFieldPersistenceInfo
	{
		string SourceSchemaName { get; }
		string SourceObjectName { get; }
		string SourceColumnName { get; }
		bool SourceColumnIsNullable { get; }
		SqlDbType SourceColumnDbType { get; }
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
		object DbValue { get; set; }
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
		bool ParticipatesInTransaction { get; }
	}

	public interface ITransaction : IDisposable
	{
		IDbConnection ConnectionToUse { get; }
		IDbTransaction PhysicalTransaction { get; }
		IsolationLevel TransactionIsolationLevel { get; }
		string Name { get; }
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
		IEntityFields Fields { get; set; }
		bool IsNew { get; set; }
		bool IsDirty { get; set; }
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
		PropertyDescriptorCollection GetPropertyDescriptors(IEntity entityToCheck, Type typeOfEntity);
	}

	public interface IEntityCollection : IList, ITransactionalElement
	{
		IEntityFactory EntityFactoryToUse { get; set; }
		IValidator ValidatorToUse { get; set; }
		long MaxNumberOfItemsToReturn { get; set; }
		ISortExpression SortClauses { get; set; }
		bool SuppressClearInGetMulti { get; set; }
		int SaveMulti(bool recurse);
		int DeleteMulti();
		void SetContainingEntityInfo(IEntity containingEntity, string fieldName);
	}

	/// <summary>A filter element that renders itself as a T-SQL boolean expression, adding its values as parameters.</summary>
	public interface IPredicate
	{
		bool Negate { get; set; }
		string ToQueryText(IDbCommand command);
	}

	public interface IPredicateExpression : IPredicate
	{
		int Count { get; }
		IPredicateExpression Add(IPredicate predicateToAdd);
		IPredicateExpression AddWithAnd(IPredicate predicateToAdd);
		IPredicateExpression AddWithOr(IPredicate predicateToAdd);
	}

	public interface ISortClause
	{
		IEntityField FieldToSortCore { get; }
		SortOperator SortOperatorToUse { get; }
	}

	/// <summary>An ordered set of sort clauses.</summary>
	public interface ISortExpression : IEnumerable
	{
		int Count { get; }
	}

	/// <summary>GROUP BY fields; the callers only ever pass null.</summary>
	public interface IGroupByCollection : IEnumerable
	{
	}

	public interface IEntityRelation
	{
		RelationType TypeOfRelation { get; }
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

	/// <summary>Supplies the value a type takes when a field is read as NULL.</summary>
	public interface ITypeDefaultValue
	{
		object DefaultValue(Type defaultValueType);
	}

	[Serializable]
	public class ORMFieldIsNullException : Exception
	{
		public ORMFieldIsNullException(string message) : base(message) { }
		protected ORMFieldIsNullException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
