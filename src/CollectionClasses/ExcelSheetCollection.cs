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
	/// <summary>Collection class for storing and transporting a set of ExcelSheet objects in an in-memory collection. Collection classes take care of the	proper management of the collection when new instances have to be added or removed from it. On a collection you can call Add, to add a new entity, RemoveAt to remove an entity on a certain position, Remove to remove an entity. To search inside the collection you can rely on the Contains function with a supplied PK. The collection will keep track of all the entities which are stored in it and will manage all memory referenced to the Entity objects.</summary>
	[Serializable]
	public class ExcelSheetCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{ 
		/// <summary>CTor</summary>
		public ExcelSheetCollection() : base( new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(ExcelSheetCollection), new LORBEFEN.FactoryClasses.ExcelSheetEntityFactory())
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The factory to create entity objects with, which are stored in this collection.</param>
		public ExcelSheetCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(ExcelSheetCollection), entityFactoryToUse)
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The factory to create entity objects with, which are stored in this collection.</param>
		/// <param name="validatorToUse">The validator which have to be used by this entity object to validate its fields</param>
		public ExcelSheetCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, ExcelSheetValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(ExcelSheetCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="info">Serialization data</param>
		/// <param name="context">Serialization context</param>
		private ExcelSheetCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>Create XmlNode representation of the collection</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The element name becomes the root of the XML node and should match the class name.
			return base.ToXml("ExcelSheetCollection");
		}
		
		/// <summary>Gets a list of all the related entities of type 'ExcelSourceEntity' when following the relation 'FKExcelSheetExcelSource'. This operation will replace the content of the list with the found entities.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.ExcelSourceEntityBase excelSourceInstance)
		{
			// Uses the collection's own limit and sort and no extra filter, so only the excel
			// source relation restricts the result.
			return GetMultiManyToOne(excelSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}
		/// <summary>Gets a list of all the related entities of type 'ExcelSourceEntity' when following the relation 'FKExcelSheetExcelSource'. This operation will replace the content of the list with the found entities.</summary>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.ExcelSourceEntityBase excelSourceInstance, IPredicateExpression filter)
		{
			// Current MaxNumberOfItemsToReturn and SortClauses apply, so settings left from
			// earlier calls affect this one.
			return GetMultiManyToOne(excelSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}
		
		/// <summary>Gets a list of all the related entities of type 'ExcelSourceEntity' when following the relation 'FKExcelSheetExcelSource'. This operation will replace the content of the list with the found entities.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Use this overload to specify a different maximum amount of items to return for this call only.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted. Use this overload to specify a different sort for this call only.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.ExcelSourceEntityBase excelSourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless suppressed, the old contents are cleared so the collection holds only sheets
			// of this source; with suppression set, results are appended.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// Runs inside the collection's Transaction when one is set, so changes not yet
			// committed in it are visible.
			return DAOFactory.CreateExcelSheetDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, filter, excelSourceInstance);
		}
		
		/// <summary>Deletes a list of all the related entities of type 'ExcelSourceEntity' when following the relation 'FKExcelSheetExcelSource'.</summary>
		/// <param name="excelSourceInstance">ExcelSourceEntity of which the related ExcelSheet entities need to be deleted</param>
		/// <returns>The number of deleted ExcelSheet entities</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.ExcelSourceEntityBase excelSourceInstance)
		{
			// Deletes the sheets of the source in the database only; loaded ExcelSheet entities
			// stay in this collection.
			return DAOFactory.CreateExcelSheetDAO().DeleteMulti(Transaction, excelSourceInstance);
		}

		/// <summary>Updates a list of all the entities of type 'ExcelSheet' using 'entityWithNewValues' to set the new values and the filter.</summary>
		/// <param name="entityWithNewValues">Entity with fields containing the new values. Only dirty fields are used to set new values.</param>
		/// <param name="excelSourceInstance">ExcelSourceEntity instance to be used as a filter in the UPDATE operation</param>
		/// <returns>The number of updated ExcelSheet entities</returns>	
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.ExcelSheetEntityBase entityWithNewValues, LORBEFEN.EntityClasses.ExcelSourceEntity excelSourceInstance)
		{
			// Only dirty fields of entityWithNewValues become SET clauses, and all sheets of the
			// given source are updated.
			return DAOFactory.CreateExcelSheetDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, excelSourceInstance);
		}

		/// <summary>Retrieves in this Collection all entities of type 'ExcelSheet' which have the filter supplied as the only criteria.</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Falls back to the stored limit and sort of the collection.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Retrieves in this Collection all entities of type 'ExcelSheet' which have the filter supplied as the 
		/// only criteria, limited to the amount specified</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this Collection all entities of type 'ExcelSheet' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified, limited to the amount specified</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clearing makes the contents equal this query's result; an empty result leaves the
			// collection empty.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// A null selectFilter is handed to the DAO as it is.
			return DAOFactory.CreateExcelSheetDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter);
		}


		/// <summary>Retrieves in this Collection all entities of type 'ExcelSheet' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified.  The exclusion list # relations will also be filtered (sub A &lt;- X(exl. filter) -&gt; Y)</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="relations">RelationCollection to specify the relations used to create the join clauses.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Stored limit and sort apply; only the join relations are added.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}


		/// <summary>Retrieves in this Collection all entities of type 'ExcelSheet' which have the filter supplied as the 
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
			// The filter may use fields of joined entities only when the matching relations are
			// supplied.
			return DAOFactory.CreateExcelSheetDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter, relations);
		}
		

		/// <summary>Retrieves into a DataTable all entities of type 'ExcelSheet' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified, limited to the amount specified.</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted.</param>
		/// <returns>It will return the requested collection as a .NET DataTable instance.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so no collection Transaction is used; it runs outside any transaction of a
			// collection instance.
			return DAOFactory.CreateExcelSheetDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves into a DataTable all entities of type 'ExcelSheet' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified, limited to the amount specified. The instances are relatedto each other with the 
		/// specified relations.</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted.</param>
		/// <param name="relations">RelationCollection to specify the relations used to create the join clauses.</param>
		/// <returns>It will return the requested collection as a .NET DataTable instance.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Returns plain DataTable rows; no entity objects, validation or change tracking come
			// with them.
			return DAOFactory.CreateExcelSheetDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		

		/// <summary>Deletes from the persistent storage all entities of type 'ExcelSheet' which have the filter supplied as the only
		/// criteria.</summary>
		/// <param name="deleteFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <returns>The number of deleted ExcelSheet entities</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// One set-based delete in the database; matching entities already in memory are kept.
			return DAOFactory.CreateExcelSheetDAO().DeleteMulti(Transaction, deleteFilter);
		}
		
		
		/// <summary>Deletes from the persistent storage all entities of type 'ExcelSheet' which have the filter supplied as the only
		/// criteria. The relations are used to construct necessary relations, like exclusion join with subquery # </summary>
		/// <param name="deleteFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="relations">RelationCollection instance which is used to construct extra relations (e.g. exclusion joins or subquery filters) to be used.</param>
		/// <returns>The number of deleted ExcelSheet entities</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations allow the delete filter to reach other tables via joins or subqueries.
			return DAOFactory.CreateExcelSheetDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}

		/// <summary>Updates in the persistent storage all entities of type 'ExcelSheet' using the field values of the entity
		/// supplied as a new set of values. All entities will be updated which satisfy the filter supplied</summary>
		/// <param name="entityWithNewValues">Entity with fields containing the new values. Only dirty fields are used to set new values.</param>
		/// <param name="updateFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <returns>The number of updated ExcelSheet entities</returns>
		public int UpdateMulti(ExcelSheetEntity entityWithNewValues, IPredicate updateFilter)
		{
			// One UPDATE for all matching rows; loaded entities are not refreshed.
			return DAOFactory.CreateExcelSheetDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}
		
		
		/// <summary>Updates in the persistent storage all entities of type 'ExcelSheet' using the field values of the entity
		/// supplied as a new set of values. All entities will be updated which satisfy the filter supplied. The relations are used to construct 
		/// necessary relations, like exclusion join with subquery #</summary>
		/// <param name="entityWithNewValues">Entity with fields containing the new values. Only dirty fields are used to set new values.</param>
		/// <param name="updateFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="relations">RelationCollection instance which is used to construct extra relations (e.g. exclusion joins or subquery filters) to be used.</param>
		/// <returns>The number of updated ExcelSheet entities</returns>
		public int UpdateMulti(ExcelSheetEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// As the two-argument overload, with relations for filters over joined tables.
			return DAOFactory.CreateExcelSheetDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>Performs a save of all new, changed or deleted entities in this collection</summary>
		/// <param name="recurse">Flag which is needed for self-reference support. For internal use.</param>
		/// <returns>The number of entities stored</returns>
		public override int SaveMulti(bool recurse)
		{
			int amountSaved = 0; 
			// Without an outer transaction a local one is opened so the whole save succeeds or
			// fails as one.
			if(!ParticipatesInTransaction)
			{
				// ReadCommitted keeps uncommitted rows of other connections out of reads during
				// the save.
				Transaction transactionToUse = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// Adding the collection first puts the base save on this transaction's connection;
				// otherwise it could not be rolled back.
				transactionToUse.Add(this);
				try
				{
					amountSaved = base.SaveMulti(recurse);
					// Committed only after all entities were saved.
					transactionToUse.Commit();
				}
				catch
				{
					// Undoes every write of this call, then rethrows the original exception.
					transactionToUse.Rollback();
					throw;
				}
			}
			else
			{
				// Commit and rollback stay with the caller's transaction here.
				amountSaved = base.SaveMulti(recurse);
			}
			return amountSaved;
		}

		/// <summary>Deletes all provided entities in this collection from the persistent storage. For internal use</summary>
		/// <returns>The number of entities deleted</returns>
		public override int DeleteMulti()
		{
			int amountDeleted = 0; 
			// Deletes get their own transaction when none is active, so no partial delete remains
			// after a failure.
			if(!ParticipatesInTransaction)
			{
				Transaction transactionToUse = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				// Must join before deleting so the base delete runs in this transaction.
				transactionToUse.Add(this);
				try
				{
					amountDeleted = base.DeleteMulti();
					// Committed only after every delete succeeded.
					transactionToUse.Commit();
				}
				catch
				{
					// Rolls back all deletes of the call and rethrows unchanged.
					transactionToUse.Rollback();
					throw;
				}
			}
			else
			{
				// The caller's transaction decides commit or rollback.
				amountDeleted = base.DeleteMulti();
			}
			return amountDeleted;
		}
		
		/// <summary>Gets the list name for this list.</summary>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Fixed name shown by data binding, independent of the accessors passed.
			return "ExcelSheetCollection";
		}
		/// <summary>Will return the entity object with the index specified.</summary>
		public LORBEFEN.EntityClasses.ExcelSheetEntity this[int index]
		{ 
			get
			{
				// The cast relies on the list holding only ExcelSheet entities; another type
				// throws InvalidCastException, as does an index out of range.
				return (LORBEFEN.EntityClasses.ExcelSheetEntity)base.List[index];
			}
		}
	}
}
