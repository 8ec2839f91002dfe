using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.EntityClasses;

using LORBEFEN.RelationClasses;

namespace LORBEFEN.DaoClasses
{
	/// <summary>
	/// Generic DAO implementation for the CategoryNodeEntity. This class will be used to convert .NET values to database values and vice-versa using 
	/// several standard database statements. 
	/// </summary>
	public class CategoryNodeDAO : DaoBase
	{
		#region Class Member Declarations
		/// <summary>
		/// Static member to contain all CategoryNode instances fetched by DynamicQueryEngine's since the last flush. Is meant to be used to enable cascading deletes. 
		/// </summary>
		public static CollectionClasses.CategoryNodeCollection CategoryNodeInstances = DbUtils.AddInstancesCollection(new CollectionClasses.CategoryNodeCollection()) as CollectionClasses.CategoryNodeCollection;
		#endregion

		/// <summary>
		/// CTor
		/// </summary>
		public CategoryNodeDAO()
		{
		}

		#region Custom Methods
		/// <summary>
		/// Adds a new CategoryNode to the persistent storage
		/// </summary>
		/// <param name="fields">IEntityFields object to insert into the database</param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool AddCategoryNode(IEntityFields fields, ITransaction containingTransaction)
		{
			// Add, update and delete of a single entity all reject null fields with
			// ArgumentNullException before any query is built.
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			IActionQuery dq = DynamicQueryEngine.CreateInsertDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction));
			// Success means at least one row was inserted. Zero affected rows gives false, not an
			// exception.
			bool success = ((this.ExecuteActionQuery(dq, containingTransaction))>0);
			// Output values, such as a generated identity, are copied back into fields only after
			// a successful insert. On failure, fields keep their pre-insert values.
			if(success)
			{
				// fetch identity value
				dq.ReflectOutputValuesInRelatedFields();
			}
			return success;
		}


		/// <summary>
		/// Updates an existing CategoryNode in the persistent storage, using the specified restriction filter. (Updates the dirty entity fields only)
		/// </summary>
		/// <param name="fields">IEntityFields value object contaiing the entity values to update the database with</param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <returns></returns>
		public bool UpdateCategoryNode(IEntityFields fields, ITransaction containingTransaction)
		{
			// Checked before IsDirty, so null fields throw rather than being treated as nothing to
			// update.
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// A call with nothing dirty reports success without running any query, so true does
			// not prove a row exists for this RowID.
			if(!fields.IsDirty)
			{
				// no fields which fields in the predicate to update, return success
				return true;
			}

			// create a filter for the query to perform
			IPredicateExpression filter = new PredicateExpression();
			// The predicate is built without an explicit value, so the comparison value is taken
			// from the RowID field inside fields itself. The caller must therefore have RowID set
			// to the key of the row to update.
			filter.Add(new FieldCompareValuePredicate(fields[(int)CategoryNodeFieldIndex.RowID], ComparisonOperator.Equal));
			
			// True only when at least one row was affected. A RowID that matches no row gives
			// false, not an exception.
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filter)>0);
		}


		/// <summary>
		/// Updates an existing CategoryNode in the persistent storage, using the specified restriction filter. (Updates the dirty entity fields only)
		/// </summary>
		/// <param name="fields">IEntityFields value object contaiing the entity values to update the database with</param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="updateRestriction">IPredicate to use as extra filter</param>
		/// <returns></returns>
		public bool UpdateCategoryNode(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			// Same null check as the overload without a restriction.
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}

			// As in the other overload, nothing dirty means no query and a true result.
			if(!fields.IsDirty)
			{
				// no fields which fields in the predicate to update, return success
				return true;
			}

			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(fields[(int)CategoryNodeFieldIndex.RowID], ComparisonOperator.Equal));
			// The extra restriction is added next to the RowID predicate, so the update runs only
			// when both hold. If updateRestriction rules the row out, no row changes and false is
			// returned.
			filter.Add(updateRestriction);
			
			return (CreateAndRunUpdateQuery(fields, containingTransaction, filter)>0);
		}
		

		/// <summary>
		/// Fetches the fields of an entity of type CategoryNodeEntity. This is a single entity fetch action.
		/// </summary>
		/// <param name="fieldsToFetch">the fields to fetch</param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="rowID"></param>
		/// <returns>the IEntityFields object with the entity's data.</returns>
		public IEntityFields FetchCategoryNode(IEntityFields fieldsToFetch, ITransaction containingTransaction, System.Int32 rowID)
		{
			PredicateExpression filter;
			// The state is set to Fetched before the query runs, so fieldsToFetch is marked
			// Fetched even if no row matches rowID.
			fieldsToFetch.State = SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched;
			filter = new PredicateExpression();
			// Unlike the update and delete paths, the key here is passed as an explicit value. The
			// RowID already held in fieldsToFetch is not used for the filter.
			filter.Add(new FieldCompareValuePredicate(fieldsToFetch[(int)CategoryNodeFieldIndex.RowID], ComparisonOperator.Equal, rowID));
			CreateAndRunSingleInstanceRetrievalQuery(fieldsToFetch, containingTransaction, filter);
			// The same object that was passed in is filled and returned, not a new one.
			return fieldsToFetch;
		}

		/// <summary>
		/// Deletes a CategoryNode instance from the persistent storage, using the specified restriction. This method doesn't take cascading deletes into account. Use DeleteMulti with a prefetch path
		/// to perform cascading deletes.any cascading action is taken in the database itself. 
		/// </summary>
		/// <param name="fields">IEntityFields object with the fields mapped to columns of the CategoryNode to delete</param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="deleteRestriction">Restricates the items to delete.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool DeleteCategoryNode(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			// Rejected before the RowID field is read from fields.
			if(fields == null)
			{
				throw new System.ArgumentNullException("fields", "fields can't be null");
			}
			IPredicateExpression filter = new PredicateExpression();
			// As in UpdateCategoryNode, the RowID value is read from fields, so fields must carry
			// the key of the row to delete.
			filter.Add(new FieldCompareValuePredicate(fields[(int)CategoryNodeFieldIndex.RowID], ComparisonOperator.Equal));
			// A null restriction is skipped, so the delete is then limited by RowID alone.
			if(deleteRestriction!=null)
			{
				filter.AddWithAnd(deleteRestriction);
			}
			// The RowID field names the target of the delete. The rows themselves are chosen by
			// filter only.
			return (CreateAndRunDeleteQuery(fields[(int)CategoryNodeFieldIndex.RowID], containingTransaction, filter)>0);
		}

		/// <summary>
		/// Retrieves in the calling CategoryNodeCollection object all CategoryNodeEntity objects which are related via a foreign key with the passed in CategoryEntity and CategoryNodeEntity.
		/// If no instances are found, an empty collection is returned.   
		/// <br/><br/>Exact filter expression: CategoryNode.CategoryID = categoryInstance.RowID AND CategoryNode.ParentID = parentInstance.RowID 
		/// </summary>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="collectionToFill">collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses for the query to execute. If empty or null, no sorting is performed</param>
		/// <param name="entityFactoryToUse">Factory object to create the entity objects with while fetching the entity</param>
		/// <param name="categoryInstance">the CategoryEntity instance to use as a filter</param>
		/// <param name="parentInstance">the CategoryNodeEntity instance to use as a filter</param>
		/// <param name="validatorToUse">Validator object to validate all fetched entity instances with</param>
		/// <param name="filter">Extra filter to limit the resultset with</param>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicateExpression filter, CategoryEntityBase categoryInstance, CategoryNodeEntityBase parentInstance)
		{
			// A new field set is created for each call, so queries never share field state.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);
			
			// A null categoryInstance or parentInstance adds no condition for that key. For
			// example, passing only a category returns every node in that category, whatever its
			// parent.
			IPredicateExpression filterToUse = this.CreateFilterUsingForeignKeys(categoryInstance, parentInstance, fieldsToReturn);
			if(filter!=null)
			{
				// The caller's filter is ANDed onto the foreign key conditions, so it can only
				// narrow the result, never widen it.
				filterToUse.AddWithAnd(filter);
			}

			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filterToUse, validatorToUse);
			// Always true. An empty result shows up as an empty collectionToFill, not as false.
			return true;
		}

		/// <summary>
		/// Retrieves in the calling CategoryNodeCollection object all CategoryNodeEntity objects using the passed in filter.
		///  If no instances are found, an empty collection is returned.
		/// </summary>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses for the query to execute. If empty or null, no sorting is performed</param>
		/// <param name="entityFactoryToUse">Factory object to create the entity objects with while fetching the entities</param>
		/// <param name="selectFilter">Predicate or PredicateExpression which should be used as filter for the entities to load.</param>
		/// <param name="validatorToUse">Validator object to validate all fetched entity instances with</param>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter)
		{
			// A fresh field set is used for each query.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);
			// selectFilter is passed through as given, with no foreign key conditions added.
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse);
			return true;
		}

		/// <summary>
		/// Retrieves in the calling CategoryNodeCollection object all CategoryNodeEntity objects using the passed in filter and relations.
		/// If no instances are found, an empty collection is returned.
		/// </summary>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses for the query to execute. If empty or null, no sorting is performed</param>
		/// <param name="entityFactoryToUse">Factory object to create the entity objects with while fetching the entities</param>
		/// <param name="selectFilter">Predicate or PredicateExpression which should be used as filter for the entities to load.</param>
		/// <param name="validatorToUse">Validator object to validate all fetched entity instances with</param>
		/// <param name="relations">RelationCollection with relations.</param>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, IPredicate selectFilter, IRelationCollection relations)
		{
			// Relations allow selectFilter and sortClauses to refer to related entities.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, validatorToUse, relations);
			return true;			
		}

		/// <summary>Gets datatable with entities which match filter specified.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses for the query to execute. If empty or null, no sorting is performed</param>
		/// <param name="selectFilter">The filter to filter the resultset with</param>
		/// <returns>DataTable with the results found</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// The returned table has one column for each CategoryNode field.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Gets datatable with entities which match filter and relations specified.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses for the query to execute. If empty or null, no sorting is performed</param>
		/// <param name="selectFilter">The filter to filter the resultset with</param>
		/// <param name="relations">The relations.</param>
		/// <returns>DataTable with the results found</returns>
		public DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// Relations let selectFilter refer to joined entities while the columns stay those of
			// CategoryNode.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);
			return this.CreateAndRunMultiRowRetrievalQuery(fieldsToReturn, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		

		/// <summary>
		/// Retrieves in the calling CategoryNodeCollection object all CategoryNodeEntity objects which are related to CategoryEntity with CategoryIDUsingCategoryID 
		/// If no instances are found, an empty collection is returned.   
		/// <br/><br/>Exact filter expression: CategoryNode.CategoryID = categoryInstance.RowID 
		/// </summary>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="collectionToFill">collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses for the query to execute. If empty or null, no sorting is performed</param>
		/// <param name="entityFactoryToUse">Factory object to create the entity objects with while fetching the entity</param>
		/// <param name="categoryInstance">CategoryEntity instance to use as a filter for the CategoryNode objects to return</param>
		/// <param name="validatorToUse">Validator object to validate all fetched entity instances with</param>
		public bool GetMultiUsingCategory_(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IValidator validatorToUse, CategoryEntityBase categoryInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);
			RelationCollection relations = new RelationCollection();

			// The parent node and the category are both joined so that the filter below can refer
			// to the Category table's RowID.
			relations.Add(CategoryNodeEntityBase.Relations.CategoryNodeEntityUsingParentID);
			relations.Add(CategoryNodeEntityBase.Relations.CategoryEntityUsingCategoryID);

			IPredicateExpression filter = new PredicateExpression();
			// The comparison is on the Category entity's own RowID field through the join, not on
			// CategoryNode.CategoryID. categoryInstance must not be null, or this line throws
			// NullReferenceException.
			filter.Add(new FieldCompareValuePredicate(categoryInstance.Fields[(int)CategoryFieldIndex.RowID], ComparisonOperator.Equal, categoryInstance.RowID));
 
			CreateAndRunMultiInstanceRetrievalQuery(fieldsToReturn, containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, validatorToUse, relations);
			return true;
		}

		/// <summary>
		/// Deletes entities, using the supplied filter, directly to the persistent entity source.
		/// <br/><br/>
		/// Exact filter expression: CategoryNode.CategoryID = categoryInstance.RowID AND CategoryNode.ParentID = parentInstance.RowID 
		///  <br/><br/>
		/// No state checking is done whatsoever prior to the delete, nor does the action cascade.</summary>
		/// <returns>Amount of entities affected.</returns>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="categoryInstance">the CategoryEntity instance to use as a filter</param>
		/// <param name="parentInstance">the CategoryNodeEntity instance to use as a filter</param>
		public int DeleteMulti(ITransaction containingTransaction, CategoryEntityBase categoryInstance, CategoryNodeEntityBase parentInstance)
		{
			// This field set serves only to build the filter and name the delete target.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);
			
			// When both instances are null, the filter holds no predicates at all.
			IPredicateExpression filter = this.CreateFilterUsingForeignKeys(categoryInstance, parentInstance, fieldsToReturn);

			// The first field of a fresh CategoryNode field set names the target table. Which rows
			// are deleted depends only on filter.
			return CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, filter);
		}


		/// <summary>
		/// Deletes entities, using the supplied filter, directly to the persistent entity source.
		/// <br/><br/>
		/// No state checking is done whatsoever prior to the delete, nor does the action cascade.</summary>
		/// <returns>Amount of entities affected.</returns>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="deleteFilter">Filter for the Delete query</param>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// A fresh field set supplies the target field.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);
			// The returned count is the number of rows the database reports as deleted. The
			// deleteFilter is used exactly as given.
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter);
		}

		/// <summary>
		/// Deletes entities, using the supplied filter, directly to the persistent entity source.
		/// <br/><br/>
		/// No state checking is done whatsoever prior to the delete, nor does the action cascade.</summary>
		/// <returns>Amount of entities affected.</returns>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="deleteFilter">Filter for the Delete query</param>
		/// <param name="relations">Collection with GDModel specific relations to walk (join with)</param>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			// A fresh field set supplies the target field.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);
			// The relations let deleteFilter refer to fields of joined entities while rows are
			// still deleted only from the CategoryNode target.
			return this.CreateAndRunDeleteQuery(fieldsToReturn[0], containingTransaction, deleteFilter, relations);
		}

		/// <summary>
		/// Updates entities directly in the persistent entity source, using the values of the fields of fieldsWithNewValues, using the supplied filter, directly to the persistent entity source.
		/// <br/><br/>
		/// Exact filter expression: CategoryNode.CategoryID = categoryInstance.RowID AND CategoryNode.ParentID = parentInstance.RowID 
		/// <br/><br/>
		/// No state checking is done whatsoever prior to the update, nor does the action cascade.</summary>
		/// <param name="fieldsWithNewValues">IEntityFields object with the field values to update the entities with in the persistent entity source.</param>
		/// <returns>Amount of entities affected.</returns>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="categoryInstance">the CategoryEntity instance to use as a filter</param>
		/// <param name="parentInstance">the CategoryNodeEntity instance to use as a filter</param>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, CategoryEntityBase categoryInstance, CategoryNodeEntityBase parentInstance)
		{
			// fieldsWithNewValues must not be null; unlike the single-entity methods, there is no
			// ArgumentNullException here. With nothing dirty, no query runs and 0 is returned.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields set to update, return.
				return 0;
			}
			// Used only to build the foreign key filter.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.CategoryNodeEntity);

			// A fresh field set is used to build the filter, so the foreign key predicates do not
			// depend on values inside fieldsWithNewValues.
			IPredicateExpression filter = this.CreateFilterUsingForeignKeys(categoryInstance, parentInstance, fieldsToReturn);
			
			// Only the dirty fields of fieldsWithNewValues are written, to every row that matches
			// filter.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, filter);
		}

		
		/// <summary>
		/// Updates entities directly in the persistent entity source, using the values of the fields of fieldsWithNewValues, using the supplied filter, directly to the persistent entity source.
		/// <br/><br/>
		/// No state checking is done whatsoever prior to the update, nor does the action cascade.</summary>
		/// <param name="fieldsWithNewValues">IEntityFields object with the field values to update the entities with in the persistent entity source.</param>
		/// <returns>Amount of entities affected.</returns>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="updateFilter">Filter for the Update query</param>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter) 
		{
			// With no dirty fields, no query runs and 0 is returned, the same result as a filter
			// that matches nothing.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields set to update, return.
				return 0;
			}
			
			// updateFilter is passed through unchanged.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter);
		}

		
		/// <summary>
		/// Updates entities directly in the persistent entity source, using the values of the fields of fieldsWithNewValues, using the supplied filter, directly to the persistent entity source.
		/// <br/><br/>
		/// No state checking is done whatsoever prior to the update, nor does the action cascade.</summary>
		/// <param name="fieldsWithNewValues">IEntityFields object with the field values to update the entities with in the persistent entity source.</param>
		/// <returns>Amount of entities affected.</returns>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="updateFilter">Filter for the Update query</param>
		/// <param name="relations">Collection with GDModel specific relations to walk</param>
		public int UpdateMulti(IEntityFields fieldsWithNewValues, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// Same rule as the other UpdateMulti overloads: nothing dirty gives 0 and no database
			// call.
			if(!fieldsWithNewValues.IsDirty)
			{
				// no fields set to update, return.
				return 0;
			}

			// The relations allow updateFilter to refer to joined entities.
			return CreateAndRunUpdateQuery(fieldsWithNewValues, containingTransaction, updateFilter, relations);
		}

		#region Generic Private methods

		/// <summary>
		/// Builds the delete query and executes it.
		/// </summary>
		/// <param name="fieldInTarget">Field bound to the primary key field in the target </param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="deleteFilter">Predicate with filter to limit the scope of the delete action</param>
		/// <returns>Amount of rows deleted</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter)
		{
			// The connection comes from the transaction when one is passed. Otherwise DbUtils
			// decides which connection to use.
			IActionQuery dq = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter);
			return this.ExecuteActionQuery(dq, containingTransaction);
		}

		/// <summary>
		/// Builds the delete query and executes it.
		/// </summary>
		/// <param name="fieldInTarget">Field bound to the primary key field in the target </param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="deleteFilter">Predicate with filter to limit the scope of the delete action</param>
		/// <param name="relations">RelationCollection with the GDModel specific relations to walk</param>
		/// <returns>Amount of rows deleted</returns>
		private int CreateAndRunDeleteQuery(IEntityField fieldInTarget, ITransaction containingTransaction, IPredicate deleteFilter, IRelationCollection relations)
		{
			// Relations are passed into the delete query so that the filter can span joined
			// tables.
			IActionQuery dq = DynamicQueryEngine.CreateDeleteDQ(fieldInTarget, DbUtils.DetermineConnectionToUse(containingTransaction), deleteFilter, relations);
			return this.ExecuteActionQuery(dq, containingTransaction);
		}

		/// <summary>
		/// Creates and runs the database query for an update to persistent storage.
		/// </summary>
		/// <param name="fields">IEntityFields object with values to update the database with</param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="updateFilter">Filter for the Update query</param>
		/// <returns>The amount of rows updated.</returns>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter)
		{
			// The update query is built from fields, so it carries whatever fields are dirty in
			// that object.
			IActionQuery dq = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter);

			return this.ExecuteActionQuery(dq, containingTransaction);
		}

		/// <summary>
		/// Creates and runs the database query for an update to persistent storage.
		/// </summary>
		/// <param name="fields">IEntityFields object with values to update the database with</param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="updateFilter">Filter for the Update query</param>
		/// <param name="relations">Collection with GDModel specific relations to walk</param>
		/// <returns>The amount of rows updated.</returns>
		private int CreateAndRunUpdateQuery(IEntityFields fields, ITransaction containingTransaction, IPredicate updateFilter, IRelationCollection relations)
		{
			// Relations are passed into the update query so that the filter can span joined
			// tables.
			IActionQuery dq = DynamicQueryEngine.CreateUpdateDQ(fields, DbUtils.DetermineConnectionToUse(containingTransaction), updateFilter, relations);
			return this.ExecuteActionQuery(dq, containingTransaction);
		}

		/// <summary>
		/// Creates and executes the database specific retrieval query for one entity instance. It will use the fieldsToReturn object to dynamically create a query returning
		/// the mapped fields. The fields are then read from the database and placed inside the fieldsToReturn IEntityFields object which are then returned.
		/// </summary>
		/// <param name="fieldsToReturn">IEntityFields object with the fields mapped to database columns to read from the persistent entity storage. After executing this method,
		/// this object will contain the values read from the database.</param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="selectFilter">Predicate or PredicateExpression which should be used as filter for the entities to load.</param>
		private void CreateAndRunSingleInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IPredicate selectFilter)
		{
			// A single-row fetch asks for no row limit (0), no sort clauses and no relations.
			IRetrievalQuery dq = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, 0, null, null);
			this.ExecuteSingleRowRetrievalQuery(dq, containingTransaction, fieldsToReturn);
		}

		/// <summary>
		/// Creates and executes the database specific retrieval query for the amount of CategoryNode entities which should be read given the filter and
		/// sort clauses supplied. The query will return the entity fields specified in fieldsToReturn. The fields are then read from the database,
		/// an array of IEntity objects is created using the passed in entityFactoryToUse and each of them are initialized using their respective
		/// IEntityFields object created for them.
		/// </summary>
		/// <param name="fieldsToReturn">The fields which have to be read from the database. These will be used to build the query so only those
		/// fields which are really used in a query are read from the database, to minimize network traffic and to avoid reading unnecessary data,
		/// e.g. binary data.</param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses for the query to execute. If empty or null, no sorting is performed</param>
		/// <param name="entityFactoryToUse">Factory object to create the entity objects with while fetching the entities</param>
		/// <param name="selectFilter">Predicate which should be used as filter for the entities to load.</param>
		/// <param name="validatorToUse">Validator object to validate all fetched entity instances with</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, 
					long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse)
		{
			// No relations are passed here, so selectFilter may refer only to CategoryNode fields.
			IRetrievalQuery dq = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The collection is filled in place.
			this.ExecuteMultiRowRetrievalQuery(dq, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Every fetched collection is merged into the static CategoryNodeInstances.
			// collectionToFill must be a CategoryNodeCollection, or this cast throws
			// InvalidCastException, after the rows have already been read.
			DbUtils.MergeInstancesCollection(CategoryNodeInstances, (CollectionClasses.CategoryNodeCollection)collectionToFill);
		}


		/// <summary>
		/// Creates and executes the database specific retrieval query for the amount of CategoryNode entities which should be read given the filter,
		/// relations and sort clauses supplied. The query will return the entity fields specified in fieldsToReturn. The fields are then read from the database,
		/// an array of IEntity objects is created using the passed in entityFactoryToUse and each of them are initialized using their respective
		/// IEntityFields object created for them.
		/// </summary>
		/// <param name="fieldsToReturn">The fields which have to be read from the database. These will be used to build the query so only those
		/// fields which are really used in a query are read from the database, to minimize network traffic and to avoid reading unnecessary data,
		/// e.g. binary data.</param>
		/// <param name="containingTransaction">ITransaction object if there's a transaction running. If not, pass null.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses for the query to execute. If empty or null, no sorting is performed</param>
		/// <param name="entityFactoryToUse">Factory object to create the entity objects with while fetching the entities</param>
		/// <param name="selectFilter">Predicate which should be used as filter for the entities to load.</param>
		/// <param name="relations">RelationCollection object containing the set of relations needed to walk the specified relation path</param>
		/// <param name="validatorToUse">Validator object to validate all fetched entity instances with</param>
		private void CreateAndRunMultiInstanceRetrievalQuery(IEntityFields fieldsToReturn, ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IValidator validatorToUse, IRelationCollection relations)
		{
			// This overload adds relations, so the filter and sort clauses may refer to joined
			// entities.
			IRetrievalQuery dq = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.DetermineConnectionToUse(containingTransaction), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, true, null);
			this.ExecuteMultiRowRetrievalQuery(dq, containingTransaction, entityFactoryToUse, collectionToFill, false, validatorToUse);
			// Same merge as the overload without relations, with the same requirement that
			// collectionToFill be a CategoryNodeCollection.
			DbUtils.MergeInstancesCollection(CategoryNodeInstances, (CollectionClasses.CategoryNodeCollection)collectionToFill);
		}

		/// <summary>
		/// Creates and executes the database specific retrieval query to fill a DataTable entity instance given the set of fields specified (fieldsToReturn). Filter
		/// and sort clauses are supplied with selectFilter and sortClauses respectively. 
		/// </summary>
		/// <param name="fieldsToReturn">The fields which have to be read from the database. These will be used to build the query so only those
		/// fields which are really used in a query are read from the database, to minimize network traffic and to avoid reading unnecessary data,
		/// e.g. binary data.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses for the query to execute. If empty or null, no sorting is performed</param>
		/// <param name="selectFilter">Predicate which should be used as filter for the entities to load.</param>
		/// <returns>Datatable with found records.</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter)
		{
			// DataTable queries take no transaction and always open a connection from
			// DbUtils.CreateConnection. They do not see uncommitted changes made inside a running
			// transaction on another connection.
			IRetrievalQuery dq = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
			// The rows go into a DataTable through a new data adapter, and no entities are
			// created. Nothing is merged into CategoryNodeInstances.
			return this.ExecuteMultiRowDataTableRetrievalQuery(dq, DbUtils.CreateDataAdapter());
		}

		/// <summary>
		/// Creates and executes the database specific retrieval query to fill a DataTable entity instance given the set of fields specified (fieldsToReturn). Filter,
		/// sort clauses and relations are supplied with selectFilter, sortClauses and relations respectively. 
		/// </summary>
		/// <param name="fieldsToReturn">The fields which have to be read from the database. These will be used to build the query so only those
		/// fields which are really used in a query are read from the database, to minimize network traffic and to avoid reading unnecessary data,
		/// e.g. binary data.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses for the query to execute. If empty or null, no sorting is performed</param>
		/// <param name="selectFilter">Predicate which should be used as filter for the entities to load.</param>
		/// <param name="relations">RelationCollection object containing the set of relations needed to walk the specified relation path</param>
		/// <returns>Datatable with found records.</returns>
		private DataTable CreateAndRunMultiRowRetrievalQuery(IEntityFields fieldsToReturn, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations)
		{
			// Like the overload above, this one runs outside any transaction on its own
			// connection.
			IRetrievalQuery dq = DynamicQueryEngine.CreateSelectDQ(fieldsToReturn, DbUtils.CreateConnection(), selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, false, null);
			return this.ExecuteMultiRowDataTableRetrievalQuery(dq, DbUtils.CreateDataAdapter());
		}

		/// <summary>
		///	Creates a new predicate expression, originally supplied with fieldsToReturn, which will contain a filter based on the foreign keys this entity type has.
		/// </summary>
		/// <param name="categoryInstance">the CategoryEntity instance to use as a filter</param>
		/// <param name="parentInstance">the CategoryNodeEntity instance to use as a filter</param>
		/// <param name="fieldsToReturn">IEntityFields object to base the construction of the filter on.</param>
		/// <returns></returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(CategoryEntityBase categoryInstance, CategoryNodeEntityBase parentInstance, IEntityFields fieldsToReturn)
		{
			IPredicateExpression filter = new PredicateExpression();
			// Each instance contributes a condition only when it is not null. With one instance,
			// the filter has one predicate, and with both, the two are ANDed.
			if(categoryInstance!=null)
			{
				// The category's RowID is compared with CategoryNode.CategoryID, the foreign key
				// column.
				filter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)CategoryNodeFieldIndex.CategoryID], ComparisonOperator.Equal, categoryInstance.RowID));
			}
			if(parentInstance!=null)
			{
				// The parent node's RowID is compared with CategoryNode.ParentID, so only direct
				// children of parentInstance match.
				filter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)CategoryNodeFieldIndex.ParentID], ComparisonOperator.Equal, parentInstance.RowID));
			}
			// The expression returned is new on each call, so callers may add to it without
			// affecting other queries.
			return filter;
		}			


		#endregion
		#endregion
	}
}
