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
	/// <summary>DAO class for the table 'DaylightSavingTimeZone'. Contains all SQL querying and retrieval methods for the entity DaylightSavingTimeZone.</summary>
	public class DaylightSavingTimeZoneDAO : DaoBase
	{
		/// <summary>The in-memory instances of DaylightSavingTimeZone, merged with every multi-entity fetch.</summary>
		public static DaylightSavingTimeZoneCollection DaylightSavingTimeZoneInstances = DbUtils.AddInstancesCollection(new DaylightSavingTimeZoneCollection()) as DaylightSavingTimeZoneCollection;

		/// <summary>CTor</summary>
		public DaylightSavingTimeZoneDAO() : base()
		{
		}

		/// <summary>Inserts a new DaylightSavingTimeZone entity in the database using the passed in fields.</summary>
		/// <param name="fields">Fields to insert.</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool AddDaylightSavingTimeZone(IEntityFields fields, ITransaction containingTransaction)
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

		/// <summary>Updates an existing DaylightSavingTimeZone entity in the database using the field values passed.</summary>
		public bool UpdateDaylightSavingTimeZone(IEntityFields fields, ITransaction containingTransaction)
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

		/// <summary>Updates an existing DaylightSavingTimeZone entity in the database using the field values passed and the extra restriction.</summary>
		public bool UpdateDaylightSavingTimeZone(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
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

		/// <summary>Fetches the DaylightSavingTimeZone with the PK value specified into the fields passed in.</summary>
		/// <param name="rowID">PK value to match</param>
		/// <returns>the passed in fields object, filled with the fetched values</returns>
		public IEntityFields FetchDaylightSavingTimeZone(IEntityFields fieldsToFetch, ITransaction containingTransaction, System.Int32 rowID)
		{
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.New;
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			return fieldsToFetch;
		}

		/// <summary>Deletes an existing DaylightSavingTimeZone using the passed in fields and the optional deleteRestriction.</summary>
		public bool DeleteDaylightSavingTimeZone(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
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

		/// <summary>Retrieves in a collection the DaylightSavingTimeZone entities which are related to the passed in instances, with the extra filter.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, DaylightSavingRuleEntityBase daylightSavingRuleInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingTimeZoneEntity);
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(daylightSavingRuleInstance, fieldsToReturn);
			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>Retrieves in a collection the DaylightSavingTimeZone entities selected using the filter.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingTimeZoneEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>Retrieves in a collection the DaylightSavingTimeZone entities selected using the filter, joining the relations passed in.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingTimeZoneEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a datatable which is not typed the DaylightSavingTimeZone rows selected using the filter.</summary>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingTimeZoneEntity);
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return ExecuteMultiRowDataTableRetrievalQuery(q, DbUtils.CreateDataAdapter());
		}

		/// <summary>Retrieves in a datatable which is not typed the DaylightSavingTimeZone rows selected using the filter, joining the relations passed in.</summary>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingTimeZoneEntity);
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return ExecuteMultiRowDataTableRetrievalQuery(q, DbUtils.CreateDataAdapter());
		}

		/// <summary>Deletes the DaylightSavingTimeZone entities which are related to the passed in instances.</summary>
		public int DeleteMulti(ITransaction containingTransaction, DaylightSavingRuleEntityBase daylightSavingRuleInstance)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingTimeZoneEntity);
			IPredicateExpression deleteFilter = CreateFilterUsingForeignKeys(daylightSavingRuleInstance, fields);
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes the DaylightSavingTimeZone entities selected by the filter.</summary>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingTimeZoneEntity);
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes the DaylightSavingTimeZone entities selected by the filter, joining the relations passed in.</summary>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingTimeZoneEntity);
			IActionQuery q = DynamicQueryEngine.CreateDeleteDQ(fields[0], DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Updates the DaylightSavingTimeZone entities which are related to the passed in instances with the changed values in fieldsWithNewValues.</summary>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, DaylightSavingRuleEntityBase daylightSavingRuleInstance)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DaylightSavingTimeZoneEntity);
			IPredicateExpression updateFilter = CreateFilterUsingForeignKeys(daylightSavingRuleInstance, fields);
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates the DaylightSavingTimeZone entities selected by the filter with the changed values in fieldsWithNewValues.</summary>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates the DaylightSavingTimeZone entities selected by the filter, joining the relations passed in, with the changed values in fieldsWithNewValues.</summary>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			IActionQuery q = DynamicQueryEngine.CreateUpdateDQ(fieldsWithNewValues, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Deletes the DaylightSavingTimeZone rows selected by deleteFilter.</summary>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IActionQuery q = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Updates the DaylightSavingTimeZone rows selected by updateFilter with the changed values in fields.</summary>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			IActionQuery q = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Retrieves the DaylightSavingTimeZone row selected by selectFilter into the fields passed in.</summary>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			ExecuteSingleRowRetrievalQuery(q, containingTransaction, fieldsToReturn);
		}

		/// <summary>Retrieves the DaylightSavingTimeZone entities selected by selectFilter into the collection and merges them with the in-memory instances.</summary>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			DbUtils.MergeInstancesCollection(DaylightSavingTimeZoneInstances, (DaylightSavingTimeZoneCollection)collectionToFill);
		}

		/// <summary>Retrieves the DaylightSavingTimeZone entities selected by selectFilter, joining the relations passed in, into the collection and merges them with the in-memory instances.</summary>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			DbUtils.MergeInstancesCollection(DaylightSavingTimeZoneInstances, (DaylightSavingTimeZoneCollection)collectionToFill);
		}

		/// <summary>Creates the filter on the foreign key fields of DaylightSavingTimeZone for the instances passed in; a null instance adds no condition.</summary>
		private IPredicateExpression CreateFilterUsingForeignKeys(DaylightSavingRuleEntityBase daylightSavingRuleInstance, IEntityFields fieldsToReturn)
		{
			IPredicateExpression selectFilter = new PredicateExpression();
			if(daylightSavingRuleInstance != null)
			{
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)DaylightSavingTimeZoneFieldIndex.DaylightSavingRuleID], ComparisonOperator.Equal, daylightSavingRuleInstance.RowID));
			}
			return selectFilter;
		}
	}
}
