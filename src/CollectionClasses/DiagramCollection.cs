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
	/// <summary>Collection class for storing and transporting a set of Diagram objects in an in-memory collection. Collection classes take care of the	proper management of the collection when new instances have to be added or removed from it. On a collection you can call Add, to add a new entity, RemoveAt to remove an entity on a certain position, Remove to remove an entity. To search inside the collection you can rely on the Contains function with a supplied PK. The collection will keep track of all the entities which are stored in it and will manage all memory referenced to the Entity objects.</summary>
	[Serializable]
	public class DiagramCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{ 
		/// <summary>CTor</summary>
		public DiagramCollection() : base( new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(DiagramCollection), new LORBEFEN.FactoryClasses.DiagramEntityFactory())
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The factory to create entity objects with, which are stored in this collection.</param>
		public DiagramCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(DiagramCollection), entityFactoryToUse)
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The factory to create entity objects with, which are stored in this collection.</param>
		/// <param name="validatorToUse">The validator which have to be used by this entity object to validate its fields</param>
		public DiagramCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, DiagramValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(DiagramCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="info">Serialization data</param>
		/// <param name="context">Serialization context</param>
		private DiagramCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>Create XmlNode representation of the collection</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			// The element name passed here becomes the root name of the XML node, so it must stay
			// in step with the class name for readers that look it up.
			return base.ToXml("DiagramCollection");
		}
		
		/// <summary>Gets a list of all the related entities of type 'TaskEntity' when following the relation 'FKDiagramTask'. This operation will replace the content of the list with the found entities.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Falls back to the collection's own limit and sort settings and passes no extra
			// filter, so only the task relation restricts the result.
			return GetMultiManyToOne(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}
		/// <summary>Gets a list of all the related entities of type 'TaskEntity' when following the relation 'FKDiagramTask'. This operation will replace the content of the list with the found entities.</summary>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, IPredicateExpression filter)
		{
			// Uses the collection's current limit and sort, so changing MaxNumberOfItemsToReturn
			// or SortClauses beforehand alters what this call returns.
			return GetMultiManyToOne(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}
		
		/// <summary>Gets a list of all the related entities of type 'TaskEntity' when following the relation 'FKDiagramTask'. This operation will replace the content of the list with the found entities.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Use this overload to specify a different maximum amount of items to return for this call only.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted. Use this overload to specify a different sort for this call only.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Unless clearing is suppressed, earlier contents are dropped before the fetch, so the
			// collection holds only the rows found by this query; with suppression set, fetched
			// rows are added to what is already there.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The call runs inside the collection's Transaction when one is set, so the read sees
			// uncommitted changes made within that same transaction.
			return DAOFactory.CreateDiagramDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, filter, taskInstance);
		}
		
		/// <summary>Deletes a list of all the related entities of type 'TaskEntity' when following the relation 'FKDiagramTask'.</summary>
		/// <param name="taskInstance">TaskEntity of which the related Diagram entities need to be deleted</param>
		/// <returns>The number of deleted Diagram entities</returns>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			// Deletes straight in the database by the task relation; entities already loaded in
			// this collection are not removed from memory by this call.
			return DAOFactory.CreateDiagramDAO().DeleteMulti(Transaction, taskInstance);
		}

		/// <summary>Updates a list of all the entities of type 'Diagram' using 'entityWithNewValues' to set the new values and the filter.</summary>
		/// <param name="entityWithNewValues">Entity with fields containing the new values. Only dirty fields are used to set new values.</param>
		/// <param name="taskInstance">TaskEntity instance to be used as a filter in the UPDATE operation</param>
		/// <returns>The number of updated Diagram entities</returns>	
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.DiagramEntityBase entityWithNewValues, LORBEFEN.EntityClasses.TaskEntity taskInstance)
		{
			// Only the dirty fields of entityWithNewValues are written, so a field set back to its
			// original value after loading is not part of the update.
			return DAOFactory.CreateDiagramDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, taskInstance);
		}

		/// <summary>Gets a list of all the related entities of type 'CustomSourceEntityBase' when following the relation 'FKRel_DS_to_Source'. This operation will replace the content of the list with the found entities.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingCustomSource(LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance)
		{
			// Delegates with the collection's own limit and sort, and this path takes no extra
			// filter at all.
			return GetMultiManyToManyUsingCustomSource(customSourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Gets a list of all the related entities of type 'CustomSourceEntityBase' when following the relation 'FKRel_DS_to_Source'. This operation will replace the content of the list with the found entities.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Use this overload to specify a different maximum amount of items to return for this call only.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted. Use this overload to specify a different sort for this call only.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingCustomSource(LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clears first for the same reason as the other fetches: without it, rows from an
			// earlier query would mix with the many-to-many result.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The relation to the custom source is resolved inside the DAO through the link
			// relation, not through a field on Diagram.
			return DAOFactory.CreateDiagramDAO().GetMultiUsingCustomSource(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, customSourceInstance);
		}
		

		/// <summary>Retrieves in this Collection all entities of type 'Diagram' which have the filter supplied as the only criteria.</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter)
		{
			// Uses the collection's stored limit and sort, so state left from an earlier call
			// carries into this one.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Retrieves in this Collection all entities of type 'Diagram' which have the filter supplied as the 
		/// only criteria, limited to the amount specified</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this Collection all entities of type 'Diagram' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified, limited to the amount specified</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Clearing before the fetch keeps the contents equal to this filter's result; an empty
			// result therefore leaves the collection empty.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// A null selectFilter is passed on unchanged to the DAO, which decides what an
			// unfiltered query returns.
			return DAOFactory.CreateDiagramDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter);
		}


		/// <summary>Retrieves in this Collection all entities of type 'Diagram' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified.  The exclusion list # relations will also be filtered (sub A &lt;- X(exl. filter) -&gt; Y)</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="relations">RelationCollection to specify the relations used to create the join clauses.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// Keeps the stored limit and sort and only adds the join relations to the query.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}


		/// <summary>Retrieves in this Collection all entities of type 'Diagram' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified, limited to the amount specified.   
		/// The exclusion list # relations will also be filtered (sub A &lt;- X(exl. filter) -&gt; Y). </summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted.</param>
		/// <param name="relations">RelationCollection to specify the relations used to create the join clauses.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Same clear-before-fetch rule as the other GetMulti overloads, so relation-based
			// queries also replace the contents.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The relations drive the join clauses; the filter may refer to fields of joined
			// entities only if those relations are present.
			return DAOFactory.CreateDiagramDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter, relations);
		}
		

		/// <summary>Retrieves into a DataTable all entities of type 'Diagram' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified, limited to the amount specified.</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted.</param>
		/// <returns>It will return the requested collection as a .NET DataTable instance.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so it uses no collection Transaction and runs outside any transaction this
			// collection may belong to.
			return DAOFactory.CreateDiagramDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves into a DataTable all entities of type 'Diagram' which have the filter supplied as the 
		/// only criteria, with the sort clauses specified, limited to the amount specified. The instances are relatedto each other with the 
		/// specified relations.</summary>
		/// <param name="selectFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to specify in which way the resultset of the query should be sorted.</param>
		/// <param name="relations">RelationCollection to specify the relations used to create the join clauses.</param>
		/// <returns>It will return the requested collection as a .NET DataTable instance.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Also static and transaction-free; the rows come back as a DataTable, not as
			// entities, so no entity validation or tracking applies.
			return DAOFactory.CreateDiagramDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		

		/// <summary>Deletes from the persistent storage all entities of type 'Diagram' which have the filter supplied as the only
		/// criteria.</summary>
		/// <param name="deleteFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <returns>The number of deleted Diagram entities</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// Runs as one set-based delete in the database; in-memory entities matching the filter
			// stay in this collection.
			return DAOFactory.CreateDiagramDAO().DeleteMulti(Transaction, deleteFilter);
		}
		
		
		/// <summary>Deletes from the persistent storage all entities of type 'Diagram' which have the filter supplied as the only
		/// criteria. The relations are used to construct necessary relations, like exclusion join with subquery # </summary>
		/// <param name="deleteFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="relations">RelationCollection instance which is used to construct extra relations (e.g. exclusion joins or subquery filters) to be used.</param>
		/// <returns>The number of deleted Diagram entities</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations let the delete filter refer to other tables through joins or
			// subqueries.
			return DAOFactory.CreateDiagramDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}

		/// <summary>Updates in the persistent storage all entities of type 'Diagram' using the field values of the entity
		/// supplied as a new set of values. All entities will be updated which satisfy the filter supplied</summary>
		/// <param name="entityWithNewValues">Entity with fields containing the new values. Only dirty fields are used to set new values.</param>
		/// <param name="updateFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <returns>The number of updated Diagram entities</returns>
		public int UpdateMulti(DiagramEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Runs one UPDATE statement for all matching rows; entities already loaded are not
			// refreshed with the new values.
			return DAOFactory.CreateDiagramDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}
		
		
		/// <summary>Updates in the persistent storage all entities of type 'Diagram' using the field values of the entity
		/// supplied as a new set of values. All entities will be updated which satisfy the filter supplied. The relations are used to construct 
		/// necessary relations, like exclusion join with subquery #</summary>
		/// <param name="entityWithNewValues">Entity with fields containing the new values. Only dirty fields are used to set new values.</param>
		/// <param name="updateFilter">Predicate expression which will act as the where clause in the query, using the class defined with the Field() objects</param>
		/// <param name="relations">RelationCollection instance which is used to construct extra relations (e.g. exclusion joins or subquery filters) to be used.</param>
		/// <returns>The number of updated Diagram entities</returns>
		public int UpdateMulti(DiagramEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// Like the two-argument overload, but the relations allow the update filter to reach
			// joined tables.
			return DAOFactory.CreateDiagramDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>Performs a save of all new, changed or deleted entities in this collection</summary>
		/// <param name="recurse">Flag which is needed for self-reference support. For internal use.</param>
		/// <returns>The number of entities stored</returns>
		public override int SaveMulti(bool recurse)
		{
			// Holds the count returned by the base save so it can be returned after a commit.
			int amountSaved = 0; 
			// A save that is not already part of a caller's transaction gets its own, so either
			// all entities are stored or none are.
			if(!ParticipatesInTransaction)
			{
				// ReadCommitted avoids reading uncommitted data from other connections while the
				// save is running.
				Transaction transactionToUse = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection has to join the transaction before saving, or the base save would
				// run outside it and could not be rolled back.
				transactionToUse.Add(this);
				try
				{
					amountSaved = base.SaveMulti(recurse);
					// Commit only after every entity was saved without exception.
					transactionToUse.Commit();
				}
				catch
				{
					// Any failure undoes the entities already written in this call, then the
					// original exception is rethrown with its stack trace.
					transactionToUse.Rollback();
					throw;
				}
			}
			else
			{
				// When a caller's transaction is in use, committing or rolling back is left to
				// that caller.
				amountSaved = base.SaveMulti(recurse);
			}
			return amountSaved;
		}

		/// <summary>Deletes all provided entities in this collection from the persistent storage. For internal use</summary>
		/// <returns>The number of entities deleted</returns>
		public override int DeleteMulti()
		{
			// Holds the number of deleted entities so it can be returned after the commit.
			int amountDeleted = 0; 
			// Deletes run in their own transaction unless the collection already takes part in
			// one, so a partial delete cannot be left behind.
			if(!ParticipatesInTransaction)
			{
				Transaction transactionToUse = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				// The collection must be added before deleting so the base delete uses this
				// transaction's connection.
				transactionToUse.Add(this);
				try
				{
					amountDeleted = base.DeleteMulti();
					// Committed only after every entity was deleted.
					transactionToUse.Commit();
				}
				catch
				{
					// Rolls back all deletes of this call on any exception and rethrows it
					// unchanged.
					transactionToUse.Rollback();
					throw;
				}
			}
			else
			{
				// The outer transaction owns commit and rollback in this branch.
				amountDeleted = base.DeleteMulti();
			}
			return amountDeleted;
		}
		
		/// <summary>Gets the list name for this list.</summary>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// The fixed name is what data binding shows for this list, whatever accessors are
			// passed.
			return "DiagramCollection";
		}
		/// <summary>Will return the entity object with the index specified.</summary>
		public LORBEFEN.EntityClasses.DiagramEntity this[int index]
		{ 
			get
			{
				// The cast holds because the default factory creates only Diagram entities; an
				// entity of another type put in the list would make this throw
				// InvalidCastException, and an index out of range throws as well.
				return (LORBEFEN.EntityClasses.DiagramEntity)base.List[index];
			}
		}
	}
}
