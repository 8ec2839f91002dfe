using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.ComponentModel;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.ValidatorClasses; 
using LORBEFEN.RelationClasses;


namespace LORBEFEN.CollectionClasses
{
	/// <summary>
	/// Collection class for storing and retrieving <see cref="SolutionEntity"/> objects.<br/><br/>
	/// </summary>
	[Serializable]
	public class SolutionCollection : EntityCollectionBase
	{
        /// <summary> CTor</summary>
		public SolutionCollection():base(new PropertyDescriptorFactory(), typeof(SolutionCollection), new SolutionEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">Entity factory to use.</param>
		public SolutionCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse,
					IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, typeof(SolutionCollection), entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">Entity factory to use.</param>
		/// <param name="validatorToUse">Validator to use.</param>
		public SolutionCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse,
					IEntityFactory entityFactoryToUse, SolutionValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(SolutionCollection), entityFactoryToUse, validatorToUse)
		{
		}

        /// <summary>Constructor which takes a <see cref="SerializationInfo"/> object and a <see cref="StreamingContext"/></summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		private SolutionCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		
#if !CF
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)] 
		public override XmlNode ToXml()
		{
			return base.ToXml("SolutionCollection");
		}
#endif

        /// <summary>Directly fills this SolutionCollection with the entities from the persistent storage which are related to the entity passed in.
        /// The collection is cleared before retrieval unless SuppressClearInGetMulti is set. </summary>
        public bool GetMultiManyToOne(TaskEntityBase startupTaskInstance)
        {
            return GetMultiManyToOne(startupTaskInstance, base.MaxNumberOfItemsToReturn, this.SortClauses, null);
        }

        /// <summary>Directly fills this SolutionCollection with the entities from the persistent storage which are related to the entity passed in
        /// and which satisfy the filter. The collection is cleared before retrieval unless SuppressClearInGetMulti is set. </summary>
        public bool GetMultiManyToOne(TaskEntityBase startupTaskInstance, IPredicateExpression filter)
        {
            return GetMultiManyToOne(startupTaskInstance, base.MaxNumberOfItemsToReturn, this.SortClauses, filter);
        }


        /// <summary>Directly fills this SolutionCollection with the entities from the persistent storage which are related to the entity passed in
        /// and which satisfy the filter. The collection is cleared before retrieval unless SuppressClearInGetMulti is set. </summary>
        public bool GetMultiManyToOne(TaskEntityBase startupTaskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
        {
            if(!base.SuppressClearInGetMulti) { this.Clear(); }
            return DAOFactory.CreateSolutionDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, startupTaskInstance);
        }

        /// <summary>Deletes directly from the persistent storage all entities which are DIRECTLY related to the entity passed in. </summary>
        public int DeleteMultiManyToOne(TaskEntityBase startupTaskInstance)
        {
            return DAOFactory.CreateSolutionDAO().DeleteMulti(this.Transaction, startupTaskInstance);
        }

        /// <summary>Updates in the persistent storage all entities of this type using the fields supplied. </summary>
        public int UpdateMultiManyToOne(SolutionEntityBase entityWithNewValues, TaskEntity startupTaskInstance)
        {
            return DAOFactory.CreateSolutionDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, startupTaskInstance);
        }

        /// <summary>Directly fills this SolutionCollection with the entities from the persistent storage which are INDIRECTLY related
        /// to the data source passed in. The collection is cleared before retrieval unless SuppressClearInGetMulti is set. </summary>
        public bool GetMultiManyToManyUsingDataSource(DataSourceEntityBase dataSourceInstance)
        {
            return GetMultiManyToManyUsingDataSource(dataSourceInstance, base.MaxNumberOfItemsToReturn, this.SortClauses);
        }

        /// <summary>Directly fills this SolutionCollection with the entities from the persistent storage which are INDIRECTLY related
        /// to the data source passed in. The collection is cleared before retrieval unless SuppressClearInGetMulti is set. </summary>
        public bool GetMultiManyToManyUsingDataSource(DataSourceEntityBase dataSourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
        {
            if(!base.SuppressClearInGetMulti) { this.Clear(); }
            return DAOFactory.CreateSolutionDAO().GetMultiUsingDataSource(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, dataSourceInstance);
        }


		/// <summary>Retrieves in this collection all Solution entities which satisfy the predicate expression given as parameter, and sorts them according to the sort clauses of this collection.</summary>
		/// <param name="selectFilter">Expression used for entity selection.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, this.SortClauses);
		}


		/// <summary>Retrieves in this collection all Solution entities which satisfy the predicate expression given as parameter, and sorts them according to the sort clauses of this collection.
		/// Limits the amount of entities fetched to the amount specified.</summary>
		/// <param name="selectFilter">Expression used for entity selection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <returns>True if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this collection all Solution entities which satisfy the predicate expression given as parameter, and sorts them according to the sort clauses specified in sortClauses.
		/// Limits the amount of entities fetched to the amount specified.</summary>
		/// <param name="selectFilter">Expression used for entity selection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">Clauses used for sorting.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
            if(!base.SuppressClearInGetMulti) { this.Clear(); }
            return DAOFactory.CreateSolutionDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}


		/// <summary>Retrieves in this collection all Solution entities which satisfy the predicate expression given as parameter, using the relations specified in the relations object, and sorts them according to the sort clauses of this collection.</summary>
		/// <param name="selectFilter">Expression used for entity selection.</param>
		/// <param name="relations">The set of relations to walk to execute this query.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}


		/// <summary>Retrieves in this collection all Solution entities which satisfy the predicate expression given as parameter, using the relations specified in the relations object, and sorts them according to the sort clauses specified in sortClauses.
		/// Limits the amount of entities fetched to the amount specified.</summary>
		/// <param name="selectFilter">Expression used for entity selection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">Clauses used for sorting.</param>
		/// <param name="relations">The set of relations to walk to execute this query.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
            if(!base.SuppressClearInGetMulti) { this.Clear(); }
            return DAOFactory.CreateSolutionDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}


        /// <summary>Retrieves all Solution entities in a datatable which satisfy the predicate expression given as parameter, and sorts them according to the sort clauses specified in sortClauses.
        /// Limits the amount of entities fetched to the amount specified.</summary>
        /// <param name="selectFilter">Expression used for entity selection.</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
        /// <param name="sortClauses">Clauses used for sorting.</param>
        /// <returns>DataTable</returns>
        public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
        {
            return DAOFactory.CreateSolutionDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
        }

        /// <summary>Retrieves all Solution entities in a datatable which satisfy the predicate expression given as parameter, using the relations specified in the relations object, and sorts them according to the sort clauses specified in sortClauses.
        /// Limits the amount of entities fetched to the amount specified.</summary>
        /// <param name="selectFilter">Expression used for entity selection.</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
        /// <param name="sortClauses">Clauses used for sorting.</param>
        /// <param name="relations">The set of relations to walk to execute this query.</param>
        /// <returns>DataTable</returns>
        public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
        {
            return DAOFactory.CreateSolutionDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
        }

		/// <summary>Deletes from the persistent storage all Solution entities which satisfy the predicate given. Deletion
        /// is done through the sql 'Delete' statement with the filter expressed in the passed in predicate. This method is
        /// equal to SolutionDAO.DeleteMulti(predicate), and exists for completeness</summary>
		/// <param name="deleteFilter">Contains the filter to select the Solution entities to delete</param>
		/// <returns>Amount of deleted entities</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
            return DAOFactory.CreateSolutionDAO().DeleteMulti(this.Transaction, deleteFilter);
		}


		/// <summary>Deletes from the persistent storage all Solution entities which satisfy the predicate given. Deletion
        /// is done through the sql 'Delete' statement with the filter expressed in the passed in predicate. This method is
        /// equal to SolutionDAO.DeleteMulti(predicate), and exists for completeness</summary>
		/// <param name="deleteFilter">Contains the filter to select the Solution entities to delete</param>
		/// <param name="relations">The set of relations to walk to execute this query.</param>
		/// <returns>Amount of deleted entities</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
            return DAOFactory.CreateSolutionDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}


        /// <summary>Updates in the persistent storage all Solution entities with the entity values. All entities will be updated when
        /// they meet the updateFilter expression. Update uses the passed in entities values to update all
        /// elements of the Solution type. Due the nature of this query (which is Sql update 'Solution set field1=@field1', field2=@field2 where &lt;filter expression>) it's handy to use the UpdateValues field in
        /// entity to update to indicate which fields need updates and which fields should be skipped.
        /// Passing in * as filter expression will update all Solution entities in the persistent storage.</summary>
        /// <param name="entityWithNewValues">Entity which contains the new values for all elements of type Solution which are to be updated. </param>
		/// <param name="updateFilter">Expression used for entity selection.</param>
		/// <returns>Amount of updated entities</returns>
		public int UpdateMulti(SolutionEntity entityWithNewValues, IPredicate updateFilter)
		{
            return DAOFactory.CreateSolutionDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}


		/// <summary>Updates in the persistent storage all Solution entities with the entity values. All entities will be updated when
		/// they meet the updateFilter expression. Update uses the passed in entities values to update all
		/// elements of the Solution type. Due the nature of this query (which is Sql update 'Solution set field1=@field1', field2=@field2 where &lt;filter expression>) it's handy to use the UpdateValues field in
		/// entity to update to indicate which fields need updates and which fields should be skipped.
		/// The relations specified in the relations collection object declare which tables have to be joined to create the correct SQL query. For example,
        /// creating a relation X-Y can declare that the update for X will be joined with Y and therefore allow filtering on columns from Y. 
        /// Passing in * as filter expression will update all Solution entities in the persistent storage.</summary>
		/// <param name="entityWithNewValues">Entity which contains the new values for all elements of type Solution which are to be updated. </param>
		/// <param name="updateFilter">Expression used for entity selection.</param>
		/// <param name="relations">The set of relations to walk to execute this query. </param>
		/// <returns>Amount of updated entities</returns>
		public int UpdateMulti(SolutionEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
            return DAOFactory.CreateSolutionDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

        /// <summary> Saves to the persistent storage all Solution entities in this collection, inside a new transaction
        /// unless the collection already participates in one.</summary>
        /// <param name="recurse">if set to true, related entities are saved as well</param>
        /// <returns>The number of affected rows</returns>
		public override int SaveMulti(bool recurse){
		  int affectedRows = 0;
		  if(!this.ParticipatesInTransaction) {
			Transaction toCommit = new Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
			toCommit.Add(this);
			try
			{
				affectedRows = base.SaveMulti(recurse);
				toCommit.Commit();
			}
			catch
			{
				toCommit.Rollback();
				throw;
			}
		  }
		  else
		  {
            // no transaction necessary
            affectedRows = base.SaveMulti(recurse);
          }
		  return affectedRows;
		}



        /// <summary>Deletes from the persistent storage all Solution entities in the collection </summary>
        /// <returns>returned integer value by DAO class</returns>
        public override int DeleteMulti()
        {
			int affectedRows = 0;
			if(!this.ParticipatesInTransaction) { 
               Transaction toCommit = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
               toCommit.Add(this);
				try
				{
					affectedRows = base.DeleteMulti();
					toCommit.Commit();
				}
				catch
				{
					toCommit.Rollback();
					throw;
				}
            }
			else {
                // no transaction necessary
                affectedRows = base.DeleteMulti();
            }
			return affectedRows;
        }


        /// <summary>
		/// Returns the name of this list.
		/// </summary>
		/// <returns>string representing this class name</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "SolutionCollection";
		}

		#region Class Property Declarations
		/// <summary>Indexer property for the underlying list, passes the value requested to the List indexer</summary>
		public SolutionEntity this[int index]
		{
			get { return (SolutionEntity)List[index];}
		}

		#endregion		
	}
}
