using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.RelationClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for managing SettingEntity objects. This class provides support for two-way databinding inside Win-Forms.</summary>
	[Serializable]
	public class SettingCollection : EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public SettingCollection() : base(new PropertyDescriptorFactory(), typeof(SettingCollection), new SettingEntityFactory())
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">the property descriptor factory to use to create property descriptors.</param>
		/// <param name="entityFactoryToUse">the factory to use to create new entity instances for this collection.</param>
		public SettingCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(SettingCollection), entityFactoryToUse)
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">the property descriptor factory to use to create property descriptors.</param>
		/// <param name="entityFactoryToUse">the factory to use to create new entity instances for this collection.</param>
		/// <param name="validatorToUse">the validator object used to validate domain logic of entities when queued in a dirty collection queue</param>
		public SettingCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.SettingValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(SettingCollection), entityFactoryToUse, validatorToUse)
		{
		}
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private SettingCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#region Overridden ToXml from EntityCollectionBase
		/// <summary>Obsolete, only used by legacy code.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
 			// The type name is used as the XML root element name.
 			return this.ToXml("SettingCollection");
		}
		#endregion
		
		#region Custom Methods
		/// <summary>Retrieves in this SettingCollection all SettingEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		public bool GetMulti(IPredicate selectFilter)
		{
			// This overload uses the collection's MaxNumberOfItemsToReturn and SortClauses.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this SettingCollection all SettingEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// Only the limit is given; the sort comes from SortClauses.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Retrieves in this SettingCollection all SettingEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="sortClauses">Sort clauses to apply to the result</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Unless SuppressClearInGetMulti is set, the collection is emptied so the fetch
			// replaces its contents. Otherwise results are appended.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// This loads into this instance within its current Transaction.
			return DAOFactory.CreateSettingDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Retrieves in this SettingCollection all SettingEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="relations">Hierarchical object containing the relations to walk to retrieve the entity set named 'SettingCollection'</param>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// This overload uses the collection's limit and sort clauses together with the given
			// relations.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this SettingCollection all SettingEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="sortClauses">Sort clauses to apply to the result</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return</param>
		/// <param name="relations">Hierarchical object containing the relations to walk to retrieve the entity set named 'SettingCollection'</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Unless SuppressClearInGetMulti is set, the collection is emptied before the
			// relation-based fetch.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateSettingDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves the data for all entities in a DataTable, using the filter specified.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This is static and passes no Transaction, so it runs apart from any collection's
			// transaction.
			return DAOFactory.CreateSettingDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves the data for all entities in a DataTable, using the filter specified.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// This is static and passes no Transaction. The relations go to the DAO with the
			// filter.
			return DAOFactory.CreateSettingDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes multiple entities directly in the database.</summary>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// This deletes the rows matched by the filter. The collection's entities are not
			// touched.
			return DAOFactory.CreateSettingDAO().DeleteMulti(Transaction, deleteFilter);
		}

		/// <summary>Deletes multiple entities directly in the database. Using this overload of delete multi, using relations, is less efficient than the overload without relations.</summary>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// This is the relation-walking variant; it still ignores the collection's contents.
			return DAOFactory.CreateSettingDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}

		/// <summary>Updates multiple entities directly in the database</summary>
		public int UpdateMulti(LORBEFEN.EntityClasses.SettingEntity entityWithNewValues, IPredicate updateFilter)
		{
			// Only entityWithNewValues.Fields is used, so a null entity throws before any update.
			return DAOFactory.CreateSettingDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}

		/// <summary>Updates multiple entities directly in the database</summary>
		public int UpdateMulti(LORBEFEN.EntityClasses.SettingEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// This is the same as above, with the filter allowed to span the given relations.
			return DAOFactory.CreateSettingDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter, relations);
		}

		/// <summary>Persists the entities currently in the collection. Inverse of SettingCollection.SaveMulti. In a 2 way set, this method will persist the entities in this collection to the persistent storage.</summary>
		/// <param name="recurse">When true, the complete entity tree, related with this collection, will be persisted</param>
		public override int SaveMulti(bool recurse)
		{
			int toReturn = 0;
			// A new transaction is made only when no caller transaction exists, so a caller's
			// commit or rollback is never pre-empted.
			if(!this.ParticipatesInTransaction)
			{
				// no parent transaction, start a transacted save process now. 
				LORBEFEN.HelperClasses.Transaction txToUse = new LORBEFEN.HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// Enlisting first puts every entity save in one unit that can be rolled back as a
				// whole.
				txToUse.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// This commits only after every save has succeeded.
					txToUse.Commit();
				}
				catch
				{
					// This undoes all saves from this call.
					txToUse.Rollback();
					// A bare throw keeps the original exception and stack trace.
					throw;
				}
			}
			else
			{
				// The caller's transaction decides commit or rollback.
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;
		}

		/// <summary>Deletes from the persistent storage the entities currently in the collection. So inverse of SettingCollection.SaveMulti. If the collection has no primary key fields set, the method will do nothing.</summary>
		public override int DeleteMulti()
		{
			int toReturn = 0;
			// The same transaction rule as SaveMulti applies to deletes.
			if(!this.ParticipatesInTransaction)
			{
				// no parent transaction, start a transacted save process now. 
				LORBEFEN.HelperClasses.Transaction txToUse = new LORBEFEN.HelperClasses.Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				// Enlisting makes all deletes in this call atomic.
				txToUse.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					txToUse.Commit();
				}
				catch
				{
					// This restores rows deleted earlier in this call before the exception
					// propagates.
					txToUse.Rollback();
					throw;
				}
			}
			else
			{
				// The caller owns commit and rollback here.
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}

		#endregion
		
		#region Custom IBindingList event invocators

		/// <summary>Gets the name of a list using the given list accessors. Used in Databinding.Win bound controls in n-level hierarchies.</summary>
		/// <param name="listAccessors">The list accessors.</param>
		/// <returns>The name of the list.</returns>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			// listAccessors is ignored; the name is fixed at every binding level.
			return "SettingCollection";
		}
		#endregion

		#region Indexer
		/// <summary>Gets the SettingEntity at the given index.</summary>
		/// <param name="index">The zero-based index of the entity to get.</param>
		public LORBEFEN.EntityClasses.SettingEntity this[int index]
		{
			get
			{
				// An out-of-range index throws from List, and a non-SettingEntity element makes
				// the cast throw.
				return (LORBEFEN.EntityClasses.SettingEntity)this.List[index];
			}
		}
		#endregion
	}
}
