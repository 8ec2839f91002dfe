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
	/// <summary>Collection class which represents a typed collection for AuditRelationEntity and derives from the abstract base class EntityCollectionBase.</summary>
	[Serializable]
	public class AuditRelationCollection : EntityCollectionBase
{
		/// <summary>CTor</summary>
		public AuditRelationCollection()
		    :base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(AuditRelationCollection), new AuditRelationEntityFactory())
		{
		}
		/// <summary>CTor</summary>
		public AuditRelationCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		    :base(propertyDescriptorFactoryToUse, typeof(AuditRelationCollection), entityFactoryToUse)
		{
		}
		/// <summary>CTor</summary>
		public AuditRelationCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, AuditRelationValidator validatorToUse)
			:base(propertyDescriptorFactoryToUse, typeof(AuditRelationCollection), entityFactoryToUse, validatorToUse)
		{
		}
		
		/// <summary>CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private AuditRelationCollection(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>Converts this collection to XML.</summary>
		/// <returns>An XML node representing this collection.</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			// The name given here becomes the root element of the XML produced.
			return base.ToXml("AuditRelationCollection");
		}
		
		/// <summary>Gets a collection of AuditRelationEntity objects related to the passed in instance. If the passed in collection was already filled prior to this call, the original contents are cleared. This method fetches via a M:1 / 1:1 relation, of type 'FK_AuditChanged_Audit'. </summary>
		/// <param name="auditConsolidateInstance">Instance of type AuditConsolidate the entities are related to. For the 1:1 relation subtypes it's an contract violation to pass an instance of a type which is not supported under the 1:1 inheritance hierarchy.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMultiManyToOne(AuditConsolidateEntityBase auditConsolidateInstance)
		{
			// A null filter means only the relation to the given instance restricts the rows, and
			// the limit and sort order are taken from the collection.
			return GetMultiManyToOne(auditConsolidateInstance, MaxNumberOfItemsToReturn, this.SortClauses, null);
		}
		
		/// <summary>Gets a collection of AuditRelationEntity objects related to the passed in instance. If the passed in collection was already filled prior to this call, the original contents are cleared. This method fetches via a M:1 / 1:1 relation, of type 'FK_AuditChanged_Audit'. </summary>
		/// <param name="auditConsolidateInstance">Instance of type AuditConsolidate the entities are related to. For the 1:1 relation subtypes it's an contract violation to pass an instance of a type which is not supported under the 1:1 inheritance hierarchy.</param>
		/// <param name="filter">Extra filter to limit the resultset. (can be null) When this filter references other tables in relations aren't specified will be added into the query's jointables collection.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMultiManyToOne(AuditConsolidateEntityBase auditConsolidateInstance, IPredicateExpression filter)
		{
			// The extra filter is combined with the relation condition, so it narrows the rows
			// related to the instance and cannot widen them.
			return GetMultiManyToOne(auditConsolidateInstance, MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}
		
		/// <summary>Gets a collection of AuditRelationEntity objects related to the passed in instance. If the passed in collection was already filled prior to this call, the original contents are cleared. This method fetches via a M:1 / 1:1 relation, of type 'FK_AuditChanged_Audit'. </summary>
		/// <param name="auditConsolidateInstance">Instance of type AuditConsolidate the entities are related to. For the 1:1 relation subtypes it's an contract violation to pass an instance of a type which is not supported under the 1:1 inheritance hierarchy.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return</param>
		/// <param name="sortClauses">Criteria to sort by</param>
		/// <param name="filter">Extra filter to limit the resultset. (can be null) When this filter references other tables in relations aren't specified will be added into the query's jointables collection.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMultiManyToOne(AuditConsolidateEntityBase auditConsolidateInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Clearing comes first, so the collection ends up holding only the rows related to
			// this instance unless SuppressClearInGetMulti is set.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The instance's key values are what restrict the query; it runs on the collection's
			// transaction when one is present.
			return DAOFactory.CreateAuditRelationDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, filter, auditConsolidateInstance);
		}
		
		/// <summary> Deletes all entities from the persistent storage which are related with the passed in AuditConsolidate instance.</summary>
		/// <param name="auditConsolidateInstance">Instance of type AuditConsolidate to delete related AuditRelationEntity entities from the persistent storage. For the 1:1 relation subtypes it's an contract violation to pass an instance of a type which is not supported under the 1:1 inheritance hierarchy.</param>
		/// <returns>The number of rows effected by the delete</returns>
		public int DeleteMultiManyToOne(AuditConsolidateEntityBase auditConsolidateInstance)
		{
			// This deletes in storage every AuditRelation row whose foreign key matches the
			// instance through FK_AuditChanged_Audit, without loading them first.
			return DAOFactory.CreateAuditRelationDAO().DeleteMulti(this.Transaction, auditConsolidateInstance);
		}

		/// <summary> Updates in the persistent storage the field values with the field values of the passed in entity entityWithNewValues, for the AuditRelationEntity elements
		/// which are related to the passed in AuditConsolidateEntity instance, related through FK_AuditChanged_Audit. This methods doesn't recurse. Only the collection is updated.<br/><br/>
		/// This method updates via a M:1 / 1:1 relation, of type 'FK_AuditChanged_Audit'.
		/// </summary>
		/// <param name="entityWithNewValues">Entity instance which has the new values for the entities to update using the filter specified. This parameter is an instance of type: AuditRelationEntity
		/// and has to have set (in the ISet implementation) the fields which are set and there should be new values for at least 1 field in the entity.</param>
		/// <param name="auditConsolidateInstance">Instance of type AuditConsolidate, which is used to update related AuditRelationEntity elements. For the 1:1 relation subtypes it's an contract violation to pass an instance of a type which is not supported under the 1:1 inheritance hierarchy.</param>
		/// <returns>The number of rows effected by the update</returns>
		public int UpdateMultiManyToOne(AuditRelationEntityBase entityWithNewValues, AuditConsolidateEntity auditConsolidateInstance)
		{
			// The cast picks the DAO overload that takes the base type. Only the changed fields of
			// entityWithNewValues are written to each related row.
			return DAOFactory.CreateAuditRelationDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, (AuditConsolidateEntityBase)auditConsolidateInstance);
		}

		/// <summary>Gets a collection of AuditRelationEntity objects using the passed in filter, relations, maxnumber of items to return and sortclauses. If no filter is available, all objects from the persistent storage are fetched in the collection. If the passed in collection was already filled prior to this call, the original contents are cleared. </summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter)
		{
			// The collection's own limit and sort order are used.
			return GetMulti(selectFilter, MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of AuditRelationEntity objects using the passed in filter, and fills the collection.  If the collection was already filled prior to this call, the original contents are cleared.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// The sort order stays the one already set on the collection.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Gets a collection of AuditRelationEntity objects using the passed in filter, relations, maxnumber of items to return and sortclauses. If no filter is available, all objects from the persistent storage are fetched in the collection. If the passed in collection was already filled prior to this call, the original contents are cleared. </summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the to-be-returned elements in the collection after the fetch</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Previous contents are discarded unless suppression is on, in which case the results
			// are appended.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The fetch goes through the collection's transaction, when one is present.
			return DAOFactory.CreateAuditRelationDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Gets a collection of AuditRelationEntity objects using the passed in filter and relations, and fills the collection.  If the collection was already filled prior to this call, the original contents are cleared.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <param name="relations">The set of relations to walk to eargerly fetch additional data related to the to-be-returned entities.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// The collection's limit and sort order are used together with the caller's relations.
			return GetMulti(selectFilter, MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Gets a collection of AuditRelationEntity objects using the passed in filter and relations, and fills the collection.  If the collection was already filled prior to this call, the original contents are cleared.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the to-be-returned elements in the collection after the fetch</param>
		/// <param name="relations">The set of relations to walk to eargerly fetch additional data related to the to-be-returned entities.</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The clear happens before the query, so a fetch that fails still leaves the
			// collection empty.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The relations join other tables so the filter can test their fields, and only
			// AuditRelation entities are materialised.
			return DAOFactory.CreateAuditRelationDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves the data of entities of this type as a DataTable.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of rows to return.</param>
		/// <param name="sortClauses">The sort clauses to specify the sortorder of the returned entities.</param>
		/// <returns>A DataTable with the retrieved rows.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static and run without a transaction, so uncommitted changes in other transactions
			// are not seen.
			return DAOFactory.CreateAuditRelationDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		
		/// <summary>Retrieves the data of entities of this type as a DataTable, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression used as filter on the entity to load</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of rows to return.</param>
		/// <param name="sortClauses">The sort clauses to specify the sortorder of the returned entities.</param>
		/// <param name="relations">The set of relations to walk to eagerly fetch additional data related to the to-be-returned entities.</param>
		/// <returns>A DataTable with the retrieved rows.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The relations only widen what the filter can refer to; the columns returned are this
			// entity's.
			return DAOFactory.CreateAuditRelationDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary> Deletes entities from the persistent storage using the filter specified. </summary>
		/// <param name="deleteFilter">Filter to limit the scope of the DELETE action (can be empty for all entities in the table)</param>
		/// <returns>The number of rows effected by the delete</returns>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// The delete happens in storage; entities already loaded in this collection stay in
			// it.
			return DAOFactory.CreateAuditRelationDAO().DeleteMulti(this.Transaction, deleteFilter);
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
			// Only rows of the AuditRelation table are deleted, even though the filter may use
			// fields reached through the relations.
			return DAOFactory.CreateAuditRelationDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		
		/// <summary> Updates in the persistent storage the entity fields with new field values using the filter specified. 
		/// </summary>
		/// <param name="entityWithNewValues">This entity contains the new field values to set and it's ISet implementation property describes the fields to update in the persistent storage</param> 
		/// <param name="updateFilter">Filter to limit the scope of the UPDATE action (can be empty for all entities in the table)</param>
		/// <returns>The number of rows effected by the update</returns>
		public int UpdateMulti(AuditRelationEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Every row the filter matches receives the changed field values of
			// entityWithNewValues.
			return DAOFactory.CreateAuditRelationDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}
		
		/// <summary> Updates in the persistent storage the entity fields with new field values using the filter and collection of relations specified.
		/// Example: Northwind: Update the Customer objects which have a related Order object to which an OrderDetail related object exists with
		/// field Amount = 25. For this the filter would be: OrderDetailFields.Amount = 25 and the relation collection would contain the relation
		/// from CustomerEntity (pk) to OrderEntity (fk) and from OrderEntity (pk) to OrderDetailEntity (fk).</summary>
		/// <param name="entityWithNewValues">This entity contains the new field values to set and it's ISet implementation property describes the fields to update in the persistent storage</param> 
		/// <param name="updateFilter">Filter to limit the scope of the UPDATE action (can be empty for all entities in the table)</param>
		/// <param name="relations">Collection containing the relations to walk.</param>
		/// <returns>The number of rows effected by the update</returns>
		public int UpdateMulti(AuditRelationEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// The relations allow filtering on related tables, and the update writes only to this
			// entity's table.
			return DAOFactory.CreateAuditRelationDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>
		/// Saves the collection to the persistent storage, in a new transaction unless the collection already participates in one.
		/// </summary>
		public override int SaveMulti(bool recurse)
		{
			// Zero is returned when nothing is saved.
			int toReturn=0;
			// When the collection is already in a transaction, it saves inside that one and leaves
			// the commit to its owner.
			if(!this.ParticipatesInTransaction)
			{
				Transaction transaction = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// Adding the collection before the save routes all its writes through this
				// transaction.
				transaction.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// Commit is reached only when the whole save succeeded.
					transaction.Commit();
				}
				catch
				{
					// The rollback undoes partial writes, and the bare throw keeps the original
					// exception.
					transaction.Rollback();
					throw;
				}
			}
			else
			{
				// Outcome is decided by the enclosing transaction.
				toReturn = base.SaveMulti(recurse);
			}
			
			return toReturn;
		}
		/// <summary>
		/// Deletes the contained entities, all or nothing when this method opens its own
		/// transaction.
		/// </summary>
		public override int DeleteMulti()
		{
			int toReturn = 0;
			
			// Without an outer transaction, a local one groups every delete so a failure leaves no
			// partial removal.
			if(!this.ParticipatesInTransaction)
			{
				Transaction transaction = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				transaction.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					// The commit follows only after every delete succeeded.
					transaction.Commit();
				}
				catch
				{
					// Rows deleted before the failure are restored, then the exception is
					// rethrown.
					transaction.Rollback();
					throw;
				}
			}
			else
			{
				// The enclosing transaction commits or rolls back these deletes.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}

		
		/// <summary> Returns the name of this Collection</summary>
		/// <returns>Name of the collection.</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// The fixed name is what data binding sees, whatever listAccessors holds.
			return "AuditRelationCollection";
		}

		/// <summary>Gets the entity at the specified index.</summary>
		public AuditRelationEntity this[int index] { get { return (AuditRelationEntity)base.List[index]; } }


	}
}
