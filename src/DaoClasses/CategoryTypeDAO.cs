using System;
using System.Data;

using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

using LORBEFEN;
using LORBEFEN.CollectionClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.RelationClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>DAO class for the table 'CategoryType'. Contains all SQL querying and retrieval methods for the entity CategoryType.</summary>
	public class CategoryTypeDAO : DaoBase
	{
		/// <summary>The in-memory instances of CategoryType, merged with every multi-entity fetch.</summary>
		public static CategoryTypeCollection CategoryTypeInstances = DbUtils.AddInstancesCollection(new CategoryTypeCollection()) as CategoryTypeCollection;

		/// <summary>CTor</summary>
		public CategoryTypeDAO() : base()
		{
		}

		/// <summary>Inserts a new CategoryType entity in the database using the passed in fields.</summary>
		/// <param name="fields">Fields to insert.</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool AddCategoryType(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			IActionQuery q = DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));
			bool toReturn = (ExecuteActionQuery(q, containingTransaction) > 0);
			if(toReturn)
			{
				q.ReflectOutputValuesInRelatedFields();
			}
			return toReturn;
		}

		/// <summary>Updates an existing CategoryType entity in the database using the field values passed.</summary>
		public bool UpdateCategoryType(IEntityFields fields, ITransaction containingTransaction)
		{
			if(fields == null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			if(!fields.IsDirty)
			{
				return true;
			}
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0);
		}

		/// <summary>Updates an existing CategoryType entity in the database using the field values passed and the extra restriction.</summary>
		public bool UpdateCategoryType(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			if(fields == null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			if(!fields.IsDirty)
			{
				return true;
			}
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(updateRestriction != null)
			{
				filter.AddWithAnd(updateRestriction);
			}
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filter) > 0);
		}

		/// <summary>Fetches the CategoryType with the PK value specified into the fields passed in.</summary>
		/// <param name="rowID">PK value to match</param>
		/// <returns>the passed in fields object, filled with the fetched values</returns>
		public IEntityFields FetchCategoryType(IEntityFields fieldsToFetch, ITransaction containingTransaction, System.Int32 rowID)
		{
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.New;
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			return fieldsToFetch;
		}

		/// <summary>Deletes an existing CategoryType using the passed in fields and the optional deleteRestriction.</summary>
		public bool DeleteCategoryType(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			if(fields == null)
			{
				throw new ArgumentNullException("fields", "fields can't be null");
			}
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(fields[0], ComparisonOperator.Equal));
			if(deleteRestriction != null)
			{
				filter.AddWithAnd(deleteRestriction);
			}
			return (CreateAndRunDeleteQuery(fields[0], containingTransaction, filter) > 0);
		}

		/// <summary>Retrieves in a collection the CategoryType entities which are related to the passed in instances, with the extra filter.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, CategoryGroupEntityBase categoryGroupInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryTypeEntity);
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(categoryGroupInstance, fieldsToReturn);
			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>Retrieves in a collection the CategoryType entities selected using the filter.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryTypeEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>Retrieves in a collection the CategoryType entities selected using the filter, joining the relations passed in.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryTypeEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a datatable which is not typed the CategoryType rows selected using the filter.</summary>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryTypeEntity);
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return ExecuteMultiRowDataTableRetrievalQuery(q, DbUtils.CreateDataAdapter());
		}

		/// <summary>Retrieves in a datatable which is not typed the CategoryType rows selected using the filter, joining the relations passed in.</summary>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryTypeEntity);
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return ExecuteMultiRowDataTableRetrievalQuery(q, DbUtils.CreateDataAdapter());
		}

		/// <summary>Deletes the CategoryType entities which are related to the passed in instances.</summary>
		public int DeleteMulti(ITransaction containingTransaction, CategoryGroupEntityBase categoryGroupInstance)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryTypeEntity);
			IPredicateExpression deleteFilter = CreateFilterUsingForeignKeys(categoryGroupInstance, fields);
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes the CategoryType entities selected by the filter.</summary>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryTypeEntity);
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes the CategoryType entities selected by the filter, joining the relations passed in.</summary>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryTypeEntity);
			IActionQuery q = DynamicQueryEngine.CreateDeleteDQ(fields[0], DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Updates the CategoryType entities which are related to the passed in instances with the changed values in fieldsWithNewValues.</summary>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, CategoryGroupEntityBase categoryGroupInstance)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryTypeEntity);
			IPredicateExpression updateFilter = CreateFilterUsingForeignKeys(categoryGroupInstance, fields);
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates the CategoryType entities selected by the filter with the changed values in fieldsWithNewValues.</summary>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates the CategoryType entities selected by the filter, joining the relations passed in, with the changed values in fieldsWithNewValues.</summary>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			IActionQuery q = DynamicQueryEngine.CreateUpdateDQ(fieldsWithNewValues, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Deletes the CategoryType rows selected by deleteFilter.</summary>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IActionQuery q = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Updates the CategoryType rows selected by updateFilter with the changed values in fields.</summary>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			IActionQuery q = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Retrieves the CategoryType row selected by selectFilter into the fields passed in.</summary>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			ExecuteSingleRowRetrievalQuery(q, containingTransaction, fieldsToReturn);
		}

		/// <summary>Retrieves the CategoryType entities selected by selectFilter into the collection and merges them with the in-memory instances.</summary>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			DbUtils.MergeInstancesCollection(CategoryTypeInstances, (CategoryTypeCollection)collectionToFill);
		}

		/// <summary>Retrieves the CategoryType entities selected by selectFilter, joining the relations passed in, into the collection and merges them with the in-memory instances.</summary>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			DbUtils.MergeInstancesCollection(CategoryTypeInstances, (CategoryTypeCollection)collectionToFill);
		}

		/// <summary>Creates the filter on the foreign key fields of CategoryType for the instances passed in; a null instance adds no condition.</summary>
		private IPredicateExpression CreateFilterUsingForeignKeys(CategoryGroupEntityBase categoryGroupInstance, IEntityFields fieldsToReturn)
		{
			IPredicateExpression selectFilter = new PredicateExpression();
			if(categoryGroupInstance != null)
			{
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)CategoryTypeFieldIndex.GroupID], ComparisonOperator.Equal, categoryGroupInstance.RowID));
			}
			return selectFilter;
		}
	}
}
