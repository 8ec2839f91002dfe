namespace LORBEFEN.CollectionClasses
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Xml;
	using System.Data;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using LORBEFEN;
	using LORBEFEN.EntityClasses;
	using LORBEFEN.FactoryClasses;
	using LORBEFEN.RelationClasses;
	using LORBEFEN.ValidatorClasses;
	using LORBEFEN.HelperClasses;


	/// <summary>Collection class for working with AttributeLoadListEntity objects</summary>
	[Serializable]
	public class AttributeLoadListCollection : EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public AttributeLoadListCollection()
			: base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(LORBEFEN.CollectionClasses.AttributeLoadListCollection), new LORBEFEN.FactoryClasses.AttributeLoadListEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory instance which should be used for constructing IPropertyDescriptor instances.</param>
		/// <param name="entityFactoryToUse">EntityFactory instance to use. </param>
		public AttributeLoadListCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, typeof(LORBEFEN.CollectionClasses.AttributeLoadListCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory instance which should be used for constructing IPropertyDescriptor instances.</param>
		/// <param name="entityFactoryToUse">EntityFactory instance to use. </param>
		/// <param name="validatorToUse">IValidator instance to use</param>
		public AttributeLoadListCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, AttributeLoadListValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(LORBEFEN.CollectionClasses.AttributeLoadListCollection), entityFactoryToUse, validatorToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		private AttributeLoadListCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#region Custom Collection Code
		
		/// <summary>
		/// Kept only for callers of the older XML API; the root element is named after this
		/// collection so the output matches GetListName.
		/// </summary>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			XmlNode entityCollectionNode = this.ToXml("AttributeLoadListCollection");
			return entityCollectionNode;
		}
		
		/// <summary>
		/// Uses the collection's current MaxNumberOfItemsToReturn and SortClauses, so setting those
		/// properties beforehand changes what this overload fetches.
		/// </summary>
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>
		/// Unless SuppressClearInGetMulti is set, the collection is emptied before the fetch, so a
		/// second call replaces the earlier results instead of appending to them.
		/// </summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}			
			// The fetch runs inside this collection's Transaction when it has one, so uncommitted
			// rows from the same transaction are visible to it.
			return DAOFactory.CreateAttributeLoadListDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}
		
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);

		}
		
		/// <summary>
		/// Relations let the filter refer to fields of joined entities; the rows loaded are still
		/// only AttributeLoadList rows.
		/// </summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}			
			return DAOFactory.CreateAttributeLoadListDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}
		
		/// <summary>
		/// Static and outside any transaction: it reads into a new DataTable and leaves every
		/// collection instance untouched.
		/// </summary>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			return DAOFactory.CreateAttributeLoadListDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateAttributeLoadListDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
		/// <summary>
		/// Deletes matching rows straight in the database without loading them, so entities already
		/// held in this collection stay in it; the return value is the affected-row count.
		/// </summary>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			return DAOFactory.CreateAttributeLoadListDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateAttributeLoadListDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		
		/// <summary>
		/// Only the fields changed on entityWithNewValues are written, to every row the filter
		/// matches; that entity itself is never saved.
		/// </summary>
		public int UpdateMulti(AttributeLoadListEntity entityWithNewValues, IPredicate updateFilter)
		{
			return DAOFactory.CreateAttributeLoadListDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}
		
		public int UpdateMulti(AttributeLoadListEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateAttributeLoadListDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>Saves all unsaved entities in this collection to the persistent storage. New,
		/// unchanged and deleted entities are skipped. The collection is traversed recursively, as well as any other related entities
		/// of the entities within the collection. Thus related entity graphs which sit at the many-side of this collection are saved as
		/// well. This method is mainly useful for typed collections which are generated by the LLBLGen Pro generator. 
		/// It will honor the transactional setting of this collection and will create a new transaction object if necessary</summary>
		/// <param name="recurse">When true, it will also save any dirty contained entities.</param>
		public override int SaveMulti(bool recurse)
		{
			// A collection already enlisted in a caller's transaction saves inside it and leaves
			// commit or rollback to that caller. Otherwise it opens its own ReadCommitted
			// transaction, so a batch either saves fully or not at all.
			int savedEntities = 0;
			if(!ParticipatesInTransaction)
			{
				Transaction t = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				t.Add(this);
				try
				{
					savedEntities = base.SaveMulti(recurse);
					t.Commit();
				}
				catch
				{
					// Rolls back every save in the batch, then rethrows so the caller still sees
					// the original exception.
					t.Rollback();
					throw;
				}
			}
			else
			{
				savedEntities = base.SaveMulti(recurse);
			}
			return savedEntities;
		}
		
		/// <summary>Deletes all Entities in this collection from the persistent storage.
		/// It will honor the transactional setting of this collection and will create a new transaction object if necessary</summary>
		public override int DeleteMulti()
		{
			// Uses the same transaction rule as SaveMulti: it opens its own transaction only when
			// no outer one is in use, so a partial failure removes nothing.
			int toReturn = 0;
			if(!ParticipatesInTransaction)
			{
				Transaction t = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				t.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					t.Commit();
				}
				catch
				{
					t.Rollback();
					throw;
				}
			}
			else
			{
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}
		
		/// <summary>
		/// The name is fixed, so data binding sees the same list name whatever accessors are
		/// passed.
		/// </summary>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
            return "AttributeLoadListCollection";
		}

		/// <summary>Gets the AttributeLoadListEntity at the specified index</summary>
		public AttributeLoadListEntity this[int index]
		{
			get
			{
				// The cast assumes every item is an AttributeLoadListEntity; the entity factory
				// makes fetched items that type.
				return (AttributeLoadListEntity)List[index];
			}
		}

		#endregion
	}
}
