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
	/// <summary>Collection class for managing SettingGroupEntity objects. This class provides support for two-way databinding inside Win-Forms.</summary>
	[Serializable]
	public class SettingGroupCollection : EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public SettingGroupCollection() : base(new PropertyDescriptorFactory(), typeof(SettingGroupCollection), new SettingGroupEntityFactory())
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">the property descriptor factory to use to create property descriptors.</param>
		/// <param name="entityFactoryToUse">the factory to use to create new entity instances for this collection.</param>
		public SettingGroupCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(SettingGroupCollection), entityFactoryToUse)
		{
		}
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">the property descriptor factory to use to create property descriptors.</param>
		/// <param name="entityFactoryToUse">the factory to use to create new entity instances for this collection.</param>
		/// <param name="validatorToUse">the validator object used to validate domain logic of entities when queued in a dirty collection queue</param>
		public SettingGroupCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, LORBEFEN.ValidatorClasses.SettingGroupValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(SettingGroupCollection), entityFactoryToUse, validatorToUse)
		{
		}
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private SettingGroupCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#region Overridden ToXml from EntityCollectionBase
		/// <summary>Obsolete, only used by legacy code.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
 			// The type name is used as the XML root element name.
 			return this.ToXml("SettingGroupCollection");
		}
		#endregion
		
		#region Custom Methods
		/// <summary>Retrieves in this SettingGroupCollection all SettingGroupEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		public bool GetMulti(IPredicate selectFilter)
		{
			// This overload uses the collection's limit and sort clauses.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this SettingGroupCollection all SettingGroupEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			// The caller supplies only the limit; the sort comes from SortClauses.
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>Retrieves in this SettingGroupCollection all SettingGroupEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="sortClauses">Sort clauses to apply to the result</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Unless SuppressClearInGetMulti is set, existing groups are discarded and the fetch
			// replaces them. Otherwise results are appended.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			// This loads into this instance within its current Transaction.
			return DAOFactory.CreateSettingGroupDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}

		/// <summary>Retrieves in this SettingGroupCollection all SettingGroupEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="relations">Hierarchical object containing the relations to walk to retrieve the entity set named 'SettingGroupCollection'</param>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			// This overload uses the collection's limit and sort clauses together with the given
			// relations.
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this SettingGroupCollection all SettingGroupEntity entities, using the relations specified.</summary>
		/// <param name="selectFilter">Predicate expression to use as the filter for the entities to return</param>
		/// <param name="sortClauses">Sort clauses to apply to the result</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return</param>
		/// <param name="relations">Hierarchical object containing the relations to walk to retrieve the entity set named 'SettingGroupCollection'</param>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Unless SuppressClearInGetMulti is set, the collection is emptied before the
			// relation-based fetch.
			if(!this.SuppressClearInGetMulti) { this.Clear();}
			return DAOFactory.CreateSettingGroupDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves the data for all entities in a DataTable, using the filter specified.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This is static and passes no Transaction, so it does not see any collection's open
			// transaction.
			return DAOFactory.CreateSettingGroupDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves the data for all entities in a DataTable, using the filter specified.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// This is static with no Transaction. The relations are passed on with the filter.
			return DAOFactory.CreateSettingGroupDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes multiple entities directly in the database.</summary>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			// This deletes matching rows directly. The collection's contents are neither used nor
			// removed.
			return DAOFactory.CreateSettingGroupDAO().DeleteMulti(Transaction, deleteFilter);
		}

		/// <summary>Deletes multiple entities directly in the database. Using this overload of delete multi, using relations, is less efficient than the overload without relations.</summary>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			// This is the relation-walking variant; the collection's contents are still ignored.
			return DAOFactory.CreateSettingGroupDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}

		/// <summary>Updates multiple entities directly in the database</summary>
		public int UpdateMulti(LORBEFEN.EntityClasses.SettingGroupEntity entityWithNewValues, IPredicate updateFilter)
		{
			// A null entityWithNewValues throws on .Fields before the database is reached.
			return DAOFactory.CreateSettingGroupDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}

		/// <summary>Updates multiple entities directly in the database</summary>
		public int UpdateMulti(LORBEFEN.EntityClasses.SettingGroupEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			// This is the same as above, with the filter allowed to span the relations.
			return DAOFactory.CreateSettingGroupDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter, relations);
		}

		/// <summary>Persists the entities currently in the collection. Inverse of SettingGroupCollection.SaveMulti. In a 2 way set, this method will persist the entities in this collection to the persistent storage.</summary>
		/// <param name="recurse">When true, the complete entity tree, related with this collection, will be persisted</param>
		public override int SaveMulti(bool recurse)
		{
			int toReturn = 0;
			// Only an unenlisted collection gets its own ReadCommitted transaction; otherwise the
			// caller's transaction governs.
			if(!this.ParticipatesInTransaction)
			{
				// no parent transaction, start a transacted save process now. 
				LORBEFEN.HelperClasses.Transaction txToUse = new LORBEFEN.HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				// Enlisting first makes the whole save one unit that can be rolled back.
				txToUse.Add(this);
				try
				{
					toReturn = base.SaveMulti(recurse);
					// This commits only after every save has succeeded.
					txToUse.Commit();
				}
				catch
				{
					// This undoes everything saved in this call.
					txToUse.Rollback();
					// A bare throw keeps the original exception and stack trace.
					throw;
				}
			}
			else
			{
				// The caller must commit or roll back.
				toReturn = base.SaveMulti(recurse);
			}
			return toReturn;
		}

		/// <summary>Deletes from the persistent storage the entities currently in the collection. So inverse of SettingGroupCollection.SaveMulti. If the collection has no primary key fields set, the method will do nothing.</summary>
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
				// The caller's transaction owns commit and rollback.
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
			// listAccessors is ignored; the name is the same at every binding level.
			return "SettingGroupCollection";
		}
		#endregion

		#region Indexer
		/// <summary>Gets the SettingGroupEntity at the given index.</summary>
		/// <param name="index">The zero-based index of the entity to get.</param>
		public LORBEFEN.EntityClasses.SettingGroupEntity this[int index]
		{
			get
			{
				// An out-of-range index throws from List, and a wrongly typed element makes the
				// cast throw.
				return (LORBEFEN.EntityClasses.SettingGroupEntity)this.List[index];
			}
		}
		#endregion
	}
}
