using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization; 
using System.Xml;

using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.EntityClasses;

using System.Text; using LORBEFEN;  using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for storing and transporting a set of ExcelSource objects in an in-memory collection. Collection classes take care of the	proper management of the collection when new instances have to be added or removed from it. On a collection you can call Add, to add a new entity, RemoveAt to remove an entity on a certain position, Remove to remove an entity. To search inside the collection you can rely on the Contains function with a supplied PK. The collection will keep track of all the entities which are stored in it and will manage all memory referenced to the Entity objects.</summary>
	[Serializable]
	public class ExcelSourceCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{ 
		/// <summary>CTor</summary>
		public ExcelSourceCollection() : base( new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(ExcelSourceCollection), new LORBEFEN.FactoryClasses.ExcelSourceEntityFactory())
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The factory to create entity objects with, which are stored in this collection.</param>
		public ExcelSourceCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(ExcelSourceCollection), entityFactoryToUse)
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The factory to create entity objects with, which are stored in this collection.</param>
		/// <param name="validatorToUse">The validator which have to be used by this entity object to validate its fields</param>
		public ExcelSourceCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, ExcelSourceValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(ExcelSourceCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="info">Serialization data</param>
		/// <param name="context">Serialization context</param>
		private ExcelSourceCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>Create XmlNode representation of the collection</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The root element name of the XML node; keep it matching the class name.
			return base.ToXml("ExcelSourceCollection");
		}
		
		/// <summary>Gets a list of all the related entities of type 'TaskEntity' when following the relation 'FKExcelSourceTask'. This operation will replace the content of the list with the found entities.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Uses the stored limit and sort and no extra filter, so only the task relation limits
			// the result.
			return GetMultiManyToOne(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}
		/// <summary>Gets a list of all the related entities of type 'TaskEntity' when following the relation 'FKExcelSourceTask'. This operation will replace the content of the list with the found entities.</summary>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, IPredicateExpression filter)
		{
			// Settings left in MaxNumberOfItemsToReturn and SortClauses apply to this call.
			return GetMultiManyToOne(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}
		
		/// <summary>Gets a list of all the related entities of type 'TaskEntity' when following the relation 'FKExcelSourceTask'. This operation will replace the content of the list with the found entities.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Use this overload to specify a different maximum amount of items to return for this call only.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted. Use this overload to specify a different sort for this call only.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless suppressed, earlier contents are cleared so only sources of this task remain;
			// with suppression set, results are appended.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Runs within the collection's Transaction when set, seeing its uncommitted changes.
			return DAOFactory.CreateExcelSourceDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, filter, taskInstance);
		}
		
		/// <summary>Deletes a list of all the related entities of type 'TaskEntity' when following the relation 'FKExcelSourceTask'.</summary>
		/// <param name="taskInstance">TaskEntity of which the related ExcelSource entities need to be deleted</param>
		/// <returns>The number of deleted ExcelSource entities</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Deletes the task's sources in the database only; loaded entities stay in memory.
			return DAOFactory.CreateExcelSourceDAO().DeleteMulti(Transaction, taskInstance);
		}

		/// <summary>Updates a list of all the entities of type 'ExcelSource' using 'entityWithNewValues' to set the new values and the filter.</summary>
		/// <param name="entityWithNewValues">Entity with fields containing the new values. Only dirty fields are used to set new values.</param>
		/// <param name="taskInstance">TaskEntity instance to be used as a filter in the UPDATE operation</param>
		/// <returns>The number of updated ExcelSource entities</returns>	
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.ExcelSourceEntityBase entityWithNewValues, LORBEFEN.EntityClasses.TaskEntity taskInstance)
		{
			// Only dirty fields of entityWithNewValues are written, to every source of the given
			// task.
			return DAOFactory.CreateExcelSourceDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, taskInstance);
		}

		/// <summary>Retrieves in this Collection all entities of type 'ExcelSource' which have the filter supplied as the only criteria.</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Falls back to the collection's stored limit and sort.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Retrieves in this Collection all entities of type 'ExcelSource' which have the filter supplied as the 
		/// only criteria, limited to the amount specified</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this Collection all entities of type 'ExcelSource' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified, limited to the amount specified</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clearing keeps the contents equal to this query's result, empty if nothing matches.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// A null selectFilter is passed to the DAO unchanged.
			return DAOFactory.CreateExcelSourceDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter);
		}


		/// <summary>Retrieves in this Collection all entities of type 'ExcelSource' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified.  The exclusion list # relations will also be filtered (sub A &lt;- X(exl. filter) -&gt; Y)</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="relations">RelationCollection to specify the relations used to create the join clauses.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Keeps stored limit and sort and adds the join relations.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}


		/// <summary>Retrieves in this Collection all entities of type 'ExcelSource' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified, limited to the amount specified.   
		/// The exclusion list # relations will also be filtered (sub A &lt;- X(exl. filter) -&gt; Y). </summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted.</param>
		/// <param name="relations">RelationCollection to specify the relations used to create the join clauses.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Same clear-before-fetch rule as the other overloads.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Fields of joined entities can be used in the filter only with the matching relations
			// given.
			return DAOFactory.CreateExcelSourceDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter, relations);
		}
		

		/// <summary>Retrieves into a DataTable all entities of type 'ExcelSource' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified, limited to the amount specified.</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted.</param>
		/// <returns>It will return the requested collection as a .NET DataTable instance.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static and therefore outside any transaction of a collection instance.
			return DAOFactory.CreateExcelSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves into a DataTable all entities of type 'ExcelSource' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified, limited to the amount specified. The instances are relatedto each other with the 
		/// specified relations.</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted.</param>
		/// <param name="relations">RelationCollection to specify the relations used to create the join clauses.</param>
		/// <returns>It will return the requested collection as a .NET DataTable instance.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Returns DataTable rows, without entity objects, validation or tracking.
			return DAOFactory.CreateExcelSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		

		/// <summary>Deletes from the persistent storage all entities of type 'ExcelSource' which have the filter supplied as the only
		/// criteria.</summary>
		/// <param name="deleteFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <returns>The number of deleted ExcelSource entities</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// One set-based delete; in-memory entities that match are not removed.
			return DAOFactory.CreateExcelSourceDAO().DeleteMulti(Transaction, deleteFilter);
		}
		
		
		/// <summary>Deletes from the persistent storage all entities of type 'ExcelSource' which have the filter supplied as the only
		/// criteria. The relations are used to construct necessary relations, like exclusion join with subquery # </summary>
		/// <param name="deleteFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="relations">RelationCollection instance which is used to construct extra relations (e.g. exclusion joins or subquery filters) to be used.</param>
		/// <returns>The number of deleted ExcelSource entities</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// Relations let the delete filter use joins or subqueries over other tables.
			return DAOFactory.CreateExcelSourceDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}

		/// <summary>Updates in the persistent storage all entities of type 'ExcelSource' using the field values of the entity
		/// supplied as a new set of values. All entities will be updated which satisfy the filter supplied</summary>
		/// <param name="entityWithNewValues">Entity with fields containing the new values. Only dirty fields are used to set new values.</param>
		/// <param name="updateFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <returns>The number of updated ExcelSource entities</returns>
		public int UpdateMulti(ExcelSourceEntity entityWithNewValues, IPredicate updateFilter)
		{
			// One UPDATE for all matching rows; loaded entities keep their old values.
			return DAOFactory.CreateExcelSourceDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}
		
		
		/// <summary>Updates in the persistent storage all entities of type 'ExcelSource' using the field values of the entity
		/// supplied as a new set of values. All entities will be updated which satisfy the filter supplied. The relations are used to construct 
		/// necessary relations, like exclusion join with subquery #</summary>
		/// <param name="entityWithNewValues">Entity with fields containing the new values. Only dirty fields are used to set new values.</param>
		/// <param name="updateFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="relations">RelationCollection instance which is used to construct extra relations (e.g. exclusion joins or subquery filters) to be used.</param>
		/// <returns>The number of updated ExcelSource entities</returns>
		public int UpdateMulti(ExcelSourceEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// As the two-argument overload, with relations for filters across joined tables.
			return DAOFactory.CreateExcelSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>Performs a save of all new, changed or deleted entities in this collection</summary>
		/// <param name="recurse">Flag which is needed for self-reference support. For internal use.</param>
		/// <returns>The number of entities stored</returns>
		public override int SaveMulti(bool recurse)
		{
			int amountSaved = 0; 
			// Without an outer transaction, a local one makes the save all-or-nothing.
			if(!ParticipatesInTransaction)
			{
				// ReadCommitted keeps other connections' uncommitted rows out of reads during the
				// save.
				Transaction transactionToUse = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection joins before saving so the base save can be rolled back.
				transactionToUse.Add(this);
				try
				{
					amountSaved = base.SaveMulti(recurse);
					// Committed only once every entity is saved.
					transactionToUse.Commit();
				}
				catch
				{
					// Undoes all writes of this call and rethrows the original exception.
					transactionToUse.Rollback();
					throw;
				}
			}
			else
			{
				// Commit and rollback are left to the caller's transaction.
				amountSaved = base.SaveMulti(recurse);
			}
			return amountSaved;
		}

		/// <summary>Deletes all provided entities in this collection from the persistent storage. For internal use</summary>
		/// <returns>The number of entities deleted</returns>
		public override int DeleteMulti()
		{
			int amountDeleted = 0; 
			// A local transaction keeps a failed delete from leaving some rows removed.
			if(!ParticipatesInTransaction)
			{
				Transaction transactionToUse = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				// Joining first puts the base delete on this transaction.
				transactionToUse.Add(this);
				try
				{
					amountDeleted = base.DeleteMulti();
					// Committed only after all deletes succeeded.
					transactionToUse.Commit();
				}
				catch
				{
					// Rolls back every delete of the call, then rethrows unchanged.
					transactionToUse.Rollback();
					throw;
				}
			}
			else
			{
				// The caller's transaction owns commit and rollback.
				amountDeleted = base.DeleteMulti();
			}
			return amountDeleted;
		}
		
		/// <summary>Gets the list name for this list.</summary>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Fixed name for data binding, whatever accessors are passed.
			return "ExcelSourceCollection";
		}
		/// <summary>Will return the entity object with the index specified.</summary>
		public LORBEFEN.EntityClasses.ExcelSourceEntity this[int index]
		{ 
			get
			{
				// The cast holds only while the list contains ExcelSource entities; another type
				// throws InvalidCastException, as does a bad index.
				return (LORBEFEN.EntityClasses.ExcelSourceEntity)base.List[index];
			}
		}
	}
}
