///////////////////////////////////////////////////////////////
// <summary>
//		This is a generated class and is not intended for modification!  
// </summary>
///////////////////////////////////////////////////////////////
using System;
using System.Xml;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer; 
using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class which represents a typed collection for AuditConsolidateEntity and derives from the abstract base class EntityCollectionBase.</summary>
	[Serializable]
	public class AuditConsolidateCollection : EntityCollectionBase
{
		/// <summary>CTor</summary>
		public AuditConsolidateCollection()
		    :base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(AuditConsolidateCollection), new AuditConsolidateEntityFactory())
		{
		}
		/// <summary>CTor</summary>
		public AuditConsolidateCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		    :base(propertyDescriptorFactoryToUse, typeof(AuditConsolidateCollection), entityFactoryToUse)
		{
		}
		/// <summary>CTor</summary>
		public AuditConsolidateCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, AuditConsolidateValidator validatorToUse)
			:base(propertyDescriptorFactoryToUse, typeof(AuditConsolidateCollection), entityFactoryToUse, validatorToUse)
		{
		}
		
		/// <summary>CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private AuditConsolidateCollection(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>Converts this collection to XML.</summary>
		/// <returns>An XML node representing this collection.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			// The name passed here becomes the root element name of the XML, so renaming it
			// changes the output that readers of this XML expect.
			return base.ToXml("AuditConsolidateCollection");
		}
		
		/// <summary>Gets a collection of AuditConsolidateEntity objects using the passed in filter, relations, maxnumber of items to return and sortclauses. If no filter is available, all objects from the persistent storage are fetched in the collection. If the passed in collection was already filled prior to this call, the original contents are cleared. </summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter)
		{
			// The limit and sort order come from the collection's current properties, so a limit
			// or sort set earlier on this instance also applies to this call.
			return GetMulti(selectFilter, MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of AuditConsolidateEntity objects using the passed in filter, and fills the collection.  If the collection was already filled prior to this call, the original contents are cleared.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Only the limit is taken from the caller; the sort order is still the one already set
			// on the collection.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of AuditConsolidateEntity objects using the passed in filter, relations, maxnumber of items to return and sortclauses. If no filter is available, all objects from the persistent storage are fetched in the collection. If the passed in collection was already filled prior to this call, the original contents are cleared. </summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the to-be-returned elements in the collection after the fetch</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Unless clearing is suppressed, earlier contents are dropped before the fetch, so the
			// collection holds only this query's rows. With SuppressClearInGetMulti set, the
			// fetched rows are added to what is already there.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The fetch runs on this collection's transaction when it has one, so uncommitted
			// changes made in that transaction are visible to the query.
			return DAOFactory.CreateAuditConsolidateDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Gets a collection of AuditConsolidateEntity objects using the passed in filter and relations, and fills the collection.  If the collection was already filled prior to this call, the original contents are cleared.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <param name="relations">The set of relations to walk to eargerly fetch additional data related to the to-be-returned entities.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// The limit and sort order are the collection's own; only the filter and the relations
			// come from the caller.
			return GetMulti(selectFilter, MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Gets a collection of AuditConsolidateEntity objects using the passed in filter and relations, and fills the collection.  If the collection was already filled prior to this call, the original contents are cleared.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the to-be-returned elements in the collection after the fetch</param>
		/// <param name="relations">The set of relations to walk to eargerly fetch additional data related to the to-be-returned entities.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Clearing happens before the query runs, so a fetch that fails still leaves the
			// collection emptied unless clearing is suppressed.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateAuditConsolidateDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves the data of entities of this type as a DataTable.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of rows to return.</param>
		/// <param name="sortClauses">The sort clauses to specify the sortorder of the returned entities.</param>
		/// <returns>A DataTable with the retrieved rows.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This is static and passes no transaction, so it cannot see uncommitted changes made
			// in another collection's transaction. The rows go into a DataTable, not into entity
			// objects.
			return DAOFactory.CreateAuditConsolidateDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		
		/// <summary>Retrieves the data of entities of this type as a DataTable, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of rows to return.</param>
		/// <param name="sortClauses">The sort clauses to specify the sortorder of the returned entities.</param>
		/// <param name="relations">The set of relations to walk to eagerly fetch additional data related to the to-be-returned entities.</param>
		/// <returns>A DataTable with the retrieved rows.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// As with the other overload, no transaction is passed, so the query runs outside any
			// open transaction.
			return DAOFactory.CreateAuditConsolidateDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes entities from the persistent storage using the filter specified. </summary>
		/// <param name="deleteFilter">Filter to limit the scope of the DELETE action (can be empty for all entities in the table)</param>
		/// <returns>The number of rows effected by the delete</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// The delete runs directly in storage on the collection's transaction and does not
			// touch entities already loaded in this collection.
			return DAOFactory.CreateAuditConsolidateDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		/// <summary> Deletes entities from the persistent storage using the filter and collection of relations specified. 
		/// Example: Northwind: Delete all Customer objects which have a related Order object to which an OrderDetail related object exists with
		/// field Amount = 25. For this the filter would be: OrderDetailFields.Amount = 25 and the relation collection would contain the relation
		/// from CustomerEntity (pk) to OrderEntity (fk) and from OrderEntity (pk) to OrderDetailEntity (fk).</summary>
		/// <param name="deleteFilter">Filter to limit the scope of the DELETE action (can be empty for all entities in the table)</param>
		/// <param name="relations">Collection containing the relations to walk.</param>
		/// <returns>The number of rows effected by the delete</returns>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// The relations let the filter refer to fields of joined entities, while only rows of
			// this entity's table are deleted.
			return DAOFactory.CreateAuditConsolidateDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		
		/// <summary> Updates in the persistent storage the entity fields with new field values using the filter specified. 
		/// </summary>
		/// <param name="entityWithNewValues">This entity contains the new field values to set and it's ISet implementation property describes the fields to update in the persistent storage</param> 
		/// <param name="updateFilter">Filter to limit the scope of the UPDATE action (can be empty for all entities in the table)</param>
		/// <returns>The number of rows effected by the update</returns>
		public int UpdateMulti(AuditConsolidateEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only the fields marked as changed on entityWithNewValues are written, and every row
			// matching the filter gets those values.
			return DAOFactory.CreateAuditConsolidateDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}
		
		/// <summary> Updates in the persistent storage the entity fields with new field values using the filter and collection of relations specified.
		/// Example: Northwind: Update the Customer objects which have a related Order object to which an OrderDetail related object exists with
		/// field Amount = 25. For this the filter would be: OrderDetailFields.Amount = 25 and the relation collection would contain the relation
		/// from CustomerEntity (pk) to OrderEntity (fk) and from OrderEntity (pk) to OrderDetailEntity (fk).</summary>
		/// <param name="entityWithNewValues">This entity contains the new field values to set and it's ISet implementation property describes the fields to update in the persistent storage</param> 
		/// <param name="updateFilter">Filter to limit the scope of the UPDATE action (can be empty for all entities in the table)</param>
		/// <param name="relations">Collection containing the relations to walk.</param>
		/// <returns>The number of rows effected by the update</returns>
		public int UpdateMulti(AuditConsolidateEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// The relations allow the filter to test fields of related entities; the update itself
			// still affects only this entity's table.
			return DAOFactory.CreateAuditConsolidateDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>
		/// Saves the collection to the persistent storage, in a new transaction unless the collection already participates in one.
		/// </summary>
		public override int SaveMulti(bool recurse)
		{
			// Zero is returned unchanged if the base save writes nothing.
			int toReturn=0;
			// A collection already added to a caller's transaction saves inside it, and the caller
			// owns the commit and rollback.
			if(!this.ParticipatesInTransaction)
			{
				// ReadCommitted isolation; the name only labels the transaction.
				Transaction transaction = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// The collection must be added before saving so that every entity write goes
				// through this transaction's connection.
				transaction.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// Commit runs only after all saves succeed, so a partial save is never
					// committed.
					transaction.Commit();
				}
				catch
				{
					// Rollback undoes any rows already written before the failure; the original
					// exception is then rethrown with its stack trace kept.
					transaction.Rollback();
					throw;
				}
			}
			else
			{
				// No commit or rollback here; the outer transaction decides the outcome.
				toReturn = base.SaveMulti(recurse);
			}
			
			return toReturn;
		}
		/// <summary>
		/// Deletes the entities held in the collection, wrapped in its own transaction unless the
		/// collection already takes part in one.
		/// </summary>
		public override int DeleteMulti()
		{
			int toReturn = 0;
			
			// With no transaction open, every delete is grouped into one so that either all the
			// entities are removed or none are.
			if(!this.ParticipatesInTransaction)
			{
				Transaction transaction = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				transaction.Add(this);
				try
				{
					// The count returned is the number of rows the base class reports as deleted.
					toReturn = base.DeleteMulti();
					transaction.Commit();
				}
				catch
				{
					// Any delete that failed part way is undone before the exception is rethrown.
					transaction.Rollback();
					throw;
				}
			}
			else
			{
				// The caller's transaction controls whether these deletes are committed.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}

		
		/// <summary> Returns the name of this Collection</summary>
		/// <returns>Name of the collection.</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// This name is used by data binding to identify the list, and it is independent of
			// listAccessors.
			return "AuditConsolidateCollection";
		}

		/// <summary>Gets the entity at the specified index.</summary>
		public AuditConsolidateEntity this[int index] { get { return (AuditConsolidateEntity)base.List[index]; } }


	}
}
