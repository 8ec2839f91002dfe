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
	/// <summary>DAO class for the table 'ScheduleJob'. Contains all SQL querying and retrieval methods for the entity ScheduleJob.</summary>
	public class ScheduleJobDAO : DaoBase
	{
		/// <summary>The in-memory instances of ScheduleJob, merged with every multi-entity fetch.</summary>
		public static ScheduleJobCollection ScheduleJobInstances = DbUtils.AddInstancesCollection(new ScheduleJobCollection()) as ScheduleJobCollection;

		/// <summary>CTor</summary>
		public ScheduleJobDAO() : base()
		{
		}

		/// <summary>Inserts a new ScheduleJob entity in the database using the passed in fields.</summary>
		/// <param name="fields">Fields to insert.</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool AddScheduleJob(IEntityFields fields, ITransaction containingTransaction)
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

		/// <summary>Updates an existing ScheduleJob entity in the database using the field values passed.</summary>
		public bool UpdateScheduleJob(IEntityFields fields, ITransaction containingTransaction)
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

		/// <summary>Updates an existing ScheduleJob entity in the database using the field values passed and the extra restriction.</summary>
		public bool UpdateScheduleJob(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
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

		/// <summary>Fetches the ScheduleJob with the PK value specified into the fields passed in.</summary>
		/// <param name="rowID">PK value to match</param>
		/// <returns>the passed in fields object, filled with the fetched values</returns>
		public IEntityFields FetchScheduleJob(IEntityFields fieldsToFetch, ITransaction containingTransaction, System.Int32 rowID)
		{
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.New;
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			return fieldsToFetch;
		}

		/// <summary>Deletes an existing ScheduleJob using the passed in fields and the optional deleteRestriction.</summary>
		public bool DeleteScheduleJob(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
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

		/// <summary>Retrieves in a collection the ScheduleJob entities which are related to the CustomAction instance passed in, over an m:n relation.</summary>
		public bool GetMultiUsingCustomAction(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, CustomActionEntityBase customActionInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleJobEntity);
			RelationCollection relations = new RelationCollection();
			relations.Add(ScheduleJobEntityBase.Relations.ScheduleStepEntityUsingJobID);
			relations.Add(ScheduleStepEntityBase.Relations.CustomActionEntityUsingCustomActionID);
			IPredicateExpression selectFilter = new PredicateExpression();
			selectFilter.Add(new FieldCompareValuePredicate(customActionInstance.Fields[0], ComparisonOperator.Equal, customActionInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a collection the ScheduleJob entities which are related to the JobGroup instance passed in, over an m:n relation.</summary>
		public bool GetMultiUsingJobGroup(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, JobGroupEntityBase jobGroupInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleJobEntity);
			RelationCollection relations = new RelationCollection();
			relations.Add(ScheduleJobEntityBase.Relations.JobGroupItemEntityUsingJobID);
			relations.Add(JobGroupItemEntityBase.Relations.JobGroupEntityUsingGroupID);
			IPredicateExpression selectFilter = new PredicateExpression();
			selectFilter.Add(new FieldCompareValuePredicate(jobGroupInstance.Fields[0], ComparisonOperator.Equal, jobGroupInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a collection the ScheduleJob entities which are related to the ScheduleStep instance passed in, over an m:n relation.</summary>
		public bool GetMultiUsingScheduleStep_(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, ScheduleStepEntityBase scheduleStepInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleJobEntity);
			RelationCollection relations = new RelationCollection();
			relations.Add(ScheduleJobEntityBase.Relations.ScheduleStepEntityUsingJobID);
			IPredicateExpression selectFilter = new PredicateExpression();
			selectFilter.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(ScheduleStepFieldIndex.ErrorHandlingID), ComparisonOperator.Equal, scheduleStepInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a collection the ScheduleJob entities which are related to the Task instance passed in, over an m:n relation.</summary>
		public bool GetMultiUsingTask(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, TaskEntityBase taskInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleJobEntity);
			RelationCollection relations = new RelationCollection();
			relations.Add(ScheduleJobEntityBase.Relations.ScheduleStepEntityUsingJobID);
			relations.Add(ScheduleStepEntityBase.Relations.TaskEntityUsingTaskID);
			IPredicateExpression selectFilter = new PredicateExpression();
			selectFilter.Add(new FieldCompareValuePredicate(taskInstance.Fields[0], ComparisonOperator.Equal, taskInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a collection the ScheduleJob entities selected using the filter.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleJobEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>Retrieves in a collection the ScheduleJob entities selected using the filter, joining the relations passed in.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleJobEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a datatable which is not typed the ScheduleJob rows selected using the filter.</summary>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleJobEntity);
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return ExecuteMultiRowDataTableRetrievalQuery(q, DbUtils.CreateDataAdapter());
		}

		/// <summary>Retrieves in a datatable which is not typed the ScheduleJob rows selected using the filter, joining the relations passed in.</summary>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleJobEntity);
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return ExecuteMultiRowDataTableRetrievalQuery(q, DbUtils.CreateDataAdapter());
		}

		/// <summary>Deletes the ScheduleJob entities selected by the filter.</summary>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleJobEntity);
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes the ScheduleJob entities selected by the filter, joining the relations passed in.</summary>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.ScheduleJobEntity);
			IActionQuery q = DynamicQueryEngine.CreateDeleteDQ(fields[0], DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Updates the ScheduleJob entities selected by the filter with the changed values in fieldsWithNewValues.</summary>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates the ScheduleJob entities selected by the filter, joining the relations passed in, with the changed values in fieldsWithNewValues.</summary>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			IActionQuery q = DynamicQueryEngine.CreateUpdateDQ(fieldsWithNewValues, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Deletes the ScheduleJob rows selected by deleteFilter.</summary>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IActionQuery q = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Updates the ScheduleJob rows selected by updateFilter with the changed values in fields.</summary>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			IActionQuery q = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Retrieves the ScheduleJob row selected by selectFilter into the fields passed in.</summary>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			ExecuteSingleRowRetrievalQuery(q, containingTransaction, fieldsToReturn);
		}

		/// <summary>Retrieves the ScheduleJob entities selected by selectFilter into the collection and merges them with the in-memory instances.</summary>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			DbUtils.MergeInstancesCollection(ScheduleJobInstances, (ScheduleJobCollection)collectionToFill);
		}

		/// <summary>Retrieves the ScheduleJob entities selected by selectFilter, joining the relations passed in, into the collection and merges them with the in-memory instances.</summary>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			DbUtils.MergeInstancesCollection(ScheduleJobInstances, (ScheduleJobCollection)collectionToFill);
		}
	}
}
