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
	/// <summary>DAO class for the table 'Diagram'. Contains all SQL querying and retrieval methods for the entity Diagram.</summary>
	public class DiagramDAO : DaoBase
	{
		/// <summary>The in-memory instances of Diagram, merged with every multi-entity fetch.</summary>
		public static DiagramCollection DiagramInstances = DbUtils.AddInstancesCollection(new DiagramCollection()) as DiagramCollection;

		/// <summary>CTor</summary>
		public DiagramDAO() : base()
		{
		}

		/// <summary>Inserts a new Diagram entity in the database using the passed in fields.</summary>
		/// <param name="fields">Fields to insert.</param>
		/// <param name="containingTransaction">The transaction the actions provided by this DAO have to be part of.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool AddDiagram(IEntityFields fields, ITransaction containingTransaction)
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

		/// <summary>Updates an existing Diagram entity in the database using the field values passed.</summary>
		public bool UpdateDiagram(IEntityFields fields, ITransaction containingTransaction)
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

		/// <summary>Updates an existing Diagram entity in the database using the field values passed and the extra restriction.</summary>
		public bool UpdateDiagram(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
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

		/// <summary>Fetches the Diagram with the PK value specified into the fields passed in.</summary>
		/// <param name="rowID">PK value to match</param>
		/// <returns>the passed in fields object, filled with the fetched values</returns>
		public IEntityFields FetchDiagram(IEntityFields fieldsToFetch, ITransaction containingTransaction, System.Int32 rowID)
		{
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.New;
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(fieldsToFetch[0], ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			return fieldsToFetch;
		}

		/// <summary>Deletes an existing Diagram using the passed in fields and the optional deleteRestriction.</summary>
		public bool DeleteDiagram(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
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

		/// <summary>Retrieves in a collection the Diagram entities which are related to the passed in instances, with the extra filter.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, TaskEntityBase taskInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DiagramEntity);
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(taskInstance, fieldsToReturn);
			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>Retrieves in a collection the Diagram entities which are related to the CustomSource instance passed in, over an m:n relation.</summary>
		public bool GetMultiUsingCustomSource(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, CustomSourceEntityBase customSourceInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DiagramEntity);
			RelationCollection relations = new RelationCollection();
			relations.Add(DiagramEntityBase.Relations.SourceEntityUsingDiagramID);
			relations.Add(SourceEntityBase.Relations.CustomSourceEntityUsingCustomSourceID);
			IPredicateExpression selectFilter = new PredicateExpression();
			selectFilter.Add(new FieldCompareValuePredicate(customSourceInstance.Fields[0], ComparisonOperator.Equal, customSourceInstance.RowID));
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a collection the Diagram entities selected using the filter.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DiagramEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>Retrieves in a collection the Diagram entities selected using the filter, joining the relations passed in.</summary>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DiagramEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;
		}

		/// <summary>Retrieves in a datatable which is not typed the Diagram rows selected using the filter.</summary>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DiagramEntity);
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			return ExecuteMultiRowDataTableRetrievalQuery(q, DbUtils.CreateDataAdapter());
		}

		/// <summary>Retrieves in a datatable which is not typed the Diagram rows selected using the filter, joining the relations passed in.</summary>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DiagramEntity);
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return ExecuteMultiRowDataTableRetrievalQuery(q, DbUtils.CreateDataAdapter());
		}

		/// <summary>Deletes the Diagram entities which are related to the passed in instances.</summary>
		public int DeleteMulti(ITransaction containingTransaction, TaskEntityBase taskInstance)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DiagramEntity);
			IPredicateExpression deleteFilter = CreateFilterUsingForeignKeys(taskInstance, fields);
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes the Diagram entities selected by the filter.</summary>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DiagramEntity);
			return CreateAndRunDeleteQuery(fields[0], containingTransaction, deleteFilter);
		}

		/// <summary>Deletes the Diagram entities selected by the filter, joining the relations passed in.</summary>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DiagramEntity);
			IActionQuery q = DynamicQueryEngine.CreateDeleteDQ(fields[0], DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Updates the Diagram entities which are related to the passed in instances with the changed values in fieldsWithNewValues.</summary>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, TaskEntityBase taskInstance)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.DiagramEntity);
			IPredicateExpression updateFilter = CreateFilterUsingForeignKeys(taskInstance, fields);
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates the Diagram entities selected by the filter with the changed values in fieldsWithNewValues.</summary>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		/// <summary>Updates the Diagram entities selected by the filter, joining the relations passed in, with the changed values in fieldsWithNewValues.</summary>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			if(!fieldsWithNewValues.IsDirty)
			{
				return 0;
			}
			IActionQuery q = DynamicQueryEngine.CreateUpdateDQ(fieldsWithNewValues, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Deletes the Diagram rows selected by deleteFilter.</summary>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IActionQuery q = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Updates the Diagram rows selected by updateFilter with the changed values in fields.</summary>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			IActionQuery q = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);
			return ExecuteActionQuery(q, containingTransaction);
		}

		/// <summary>Retrieves the Diagram row selected by selectFilter into the fields passed in.</summary>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			ExecuteSingleRowRetrievalQuery(q, containingTransaction, fieldsToReturn);
		}

		/// <summary>Retrieves the Diagram entities selected by selectFilter into the collection and merges them with the in-memory instances.</summary>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			DbUtils.MergeInstancesCollection(DiagramInstances, (DiagramCollection)collectionToFill);
		}

		/// <summary>Retrieves the Diagram entities selected by selectFilter, joining the relations passed in, into the collection and merges them with the in-memory instances.</summary>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			IRetrievalQuery q = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			ExecuteMultiRowRetrievalQuery(q, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			DbUtils.MergeInstancesCollection(DiagramInstances, (DiagramCollection)collectionToFill);
		}

		/// <summary>Creates the filter on the foreign key fields of Diagram for the instances passed in; a null instance adds no condition.</summary>
		private IPredicateExpression CreateFilterUsingForeignKeys(TaskEntityBase taskInstance, IEntityFields fieldsToReturn)
		{
			IPredicateExpression selectFilter = new PredicateExpression();
			if(taskInstance != null)
			{
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)DiagramFieldIndex.TaskID], ComparisonOperator.Equal, taskInstance.RowID));
			}
			return selectFilter;
		}
	}
}
